/*
 * Shows supplier prices from an Access database as a category tree plus a price list. On load,
 * each distinct category becomes a tree node with one empty placeholder child, so it can be
 * expanded; expanding it swaps the placeholder for that category's profiles. Selecting a node with
 * no children loads that profile's rows, filtered by the three supplier checkboxes, and toggling
 * any checkbox reloads the grid for the selected node. Every query uses the connection string
 * built in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Globalization;
using NLog;
using Util;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;

namespace PriceList
{
  public partial class PriceListModule : UserControl
  {
    private readonly TelemetryClient _telemetryClient;
    #region fields

    string CONSTRING_SCE = "";
    /// <summary>
    /// Price strings get '.' replaced by ',' before float.Parse with this format, so its decimal
    /// separator must stay ','. The constructor sets it explicitly because the culture is created
    /// with user overrides enabled.
    /// </summary>
    NumberFormatInfo NFI = new CultureInfo("sv-SE", true).NumberFormat;

    #endregion

    #region construction

    public PriceListModule(string VelmeNixPath, TelemetryClient telemetryClient)
    {
      _telemetryClient = telemetryClient;

      InitializeComponent();
      // The path is quoted so that a Data Source containing spaces stays one value.
      CONSTRING_SCE = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=""" + VelmeNixPath + @"""";
      NFI.NumberDecimalSeparator = ",";
    }

    #endregion

    #region methods

    /// <summary>
    /// Runs one query per supplier, and each label shows whatever revDate text comes back.
    /// </summary>
    private void FillLastUpdated()
    {
      using (DB SceDB = new DB(CONSTRING_SCE, DB.Database.Access))
      {
        lblLastUpdatedBE.Text = SceDB.GetStringFromSql("SELECT revDate FROM PrislistaReviderad WHERE Supplier = 'BE Group Sverige AB'");
        lblLastUpdatedStena.Text = SceDB.GetStringFromSql("SELECT revDate FROM PrislistaReviderad WHERE Supplier = 'Stena Stål AB'");
        lblLastUpdatedSelledor.Text = SceDB.GetStringFromSql("SELECT revDate FROM PrislistaReviderad WHERE Supplier = 'Selledor AB'");
      }
    }

    /// <summary>
    /// Alternates row colours by index: rows 0 and 2 get WhiteSmoke, rows 1 and 3 get Lavender. It
    /// must run after rows are added or removed, because the colours are stored on the items.
    /// </summary>
    private void repaintListView()
    {
      lvPrice.BeginUpdate();
      for (int i = 0; i < lvPrice.Items.Count; i++)
      {
        if (i % 2 == 0)
        {
          lvPrice.Items[i].BackColor = Color.WhiteSmoke;
        }
        else
        {
          lvPrice.Items[i].BackColor = Color.Lavender;
        }
      }
      lvPrice.EndUpdate();
    }

    /// <summary>
    /// The profile is bound to the positional '?' placeholder, since OleDb matches parameters by
    /// order, not by name. The supplier filter is appended as literal SQL. The first list column
    /// shows only the supplier image, so the six text values become sub-items.
    /// </summary>
    private void FillPriceListGrid(string aProfil)
    {
      lblProfile.Text = aProfil;
      lvPrice.Items.Clear();

      string sql = String.Format("SELECT DISTINCT leverantor, dimension, kvalitet, langd, kgperm, krperkilo, krperm FROM SpecData WHERE profil = ? {0} ORDER BY dimension, kvalitet, langd, leverantor", GetSupplierFilter());

      using (OleDbConnection conn = new OleDbConnection(CONSTRING_SCE))
      {
        using (OleDbCommand cmd = new OleDbCommand(sql, conn))
        {
          cmd.Parameters.AddWithValue("@profil", aProfil ?? "");
          conn.Open();
          OleDbDataReader dr = cmd.ExecuteReader();

          // Reusing one array is fine, because AddRange creates new sub-items from the strings.
          string[] row = new string[6];
          lvPrice.BeginUpdate();
          try
          {
          while (dr.Read())
          {
            row[0] = dr.GetString((dr.GetOrdinal("dimension")));
            row[1] = dr.GetString(dr.GetOrdinal("kvalitet"));
            row[2] = dr.GetValue(dr.GetOrdinal("langd")).ToString();
            // For example, "12.5" becomes "12,5" and parses to 12.5. It is then formatted with two
            // decimals in the current culture.
            row[3] = String.Format("{0:N2}", float.Parse(dr.GetString(dr.GetOrdinal("kgperm")).Replace(".", ","), NFI));
            row[4] = String.Format("{0:N2}", float.Parse(dr.GetString(dr.GetOrdinal("krperkilo")).Replace(".", ","), NFI));
            row[5] = String.Format("{0:N2}", float.Parse(dr.GetString(dr.GetOrdinal("krperm")).Replace(".", ","), NFI));

            string supp = dr.GetString(dr.GetOrdinal("leverantor"));
            // Indexes match imageList1 order (0 BE, 1 Stena, 2 Selledor). An unknown supplier falls
            // back to index 0.
            int supplerImage = 0;
            if (supp == "BE Group Sverige AB")
            {
              supplerImage = 0;
            }
            else if (supp == "Stena Stål AB")
            {
              supplerImage = 1;
            }
            else if (supp == "Selledor AB")
            {
              supplerImage = 2;
            }
            lvPrice.Items.Add("", supplerImage).SubItems.AddRange(row);            
          }
          }
          catch
          {
            // Ends the update before rethrowing, so a failed read does not leave the list view
            // with drawing suspended.
            lvPrice.EndUpdate();
            throw;
          }
        }
      }
      repaintListView();
      // This closes the BeginUpdate opened before the read loop, and repaintListView nests its own
      // update pair inside it.
      lvPrice.EndUpdate();
    }

    /// <summary>
    /// Returns either an empty string or a clause that starts with " AND (". The clause sits after
    /// "profil = ?", with one OR term for each checked supplier.
    /// </summary>
    private string GetSupplierFilter()
    {
      string where = "";
      int checkedBoxes = 0;

      if (chkBE.Checked)
      {
        where += " AND (leverantor = 'BE Group Sverige AB'";
        checkedBoxes++;
      }

      if (chkStena.Checked)
      {
        if (checkedBoxes > 0)
        {
          where += " OR leverantor = 'Stena Stål AB'";
        }
        else
        {
          where += " AND (leverantor = 'Stena Stål AB'";
        }
        checkedBoxes++;
      }

      if (chkSelledor.Checked)
      {
        if (checkedBoxes > 0)
        {
          where += " OR leverantor = 'Selledor AB'";
        }
        else
        {
          where += " AND (leverantor = 'Selledor AB'";
        }
        checkedBoxes++;
      }

      // All boxes or none checked means no filter, so unchecking everything shows every supplier.
      // For BE and Selledor the result is " AND (leverantor = 'BE Group Sverige AB' OR leverantor =
      // 'Selledor AB')".
      if (checkedBoxes == 3 || checkedBoxes == 0)
      {
        where = "";
      }
      else
      {
        where += ")";
      }

      return where;
    }

    #endregion

    #region events

    private void PriceListModule_Load(object sender, EventArgs e)
    {
      try
      {
        // Telemetry failures are swallowed so that the control still loads.
        _telemetryClient.TrackPageView(GetType().Name);
      }
      catch (Exception)
      {
        //Do nothing
      }



      string sql = "SELECT DISTINCT kategori FROM SpecData ORDER BY kategori";

      string[] kategorier = null;

      using (DB scedb = new DB(CONSTRING_SCE, DB.Database.Access))
      {
        kategorier = scedb.GetStringAryFromSql(sql);
      }

      foreach (string str in kategorier)
      {
        TreeNode node = new TreeNode(str);
        // The empty child makes the node show an expand button, and tvItems_BeforeExpand uses it
        // to spot a category that is not yet loaded.
        node.Nodes.Add("");

        tvItems.Nodes.Add(node);
      }

      repaintListView();
      FillLastUpdated();
    }


    private void tvItems_BeforeExpand(object sender, TreeViewCancelEventArgs e)
    {
      // Profiles load only once, because the placeholder is removed here. A category with no
      // profiles ends up with no children.
      if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Text == "")
      {
        e.Node.Nodes.Clear();

        // Doubling single quotes keeps a category name like O'X inside the string literal.
        string sql = "SELECT DISTINCT profil FROM SpecData WHERE kategori = '" + (e.Node.Text ?? "").Replace("'", "''") + "' ORDER BY profil";

        string[] profiler = null;

        using (DB scedb = new DB(CONSTRING_SCE, DB.Database.Access))
        {
          profiler = scedb.GetStringAryFromSql(sql);
        }

        foreach (string str in profiler)
        {
          TreeNode node = new TreeNode(str);

          e.Node.Nodes.Add(node);
        }
      }
    }

    private void tvItems_BeforeSelect(object sender, TreeViewCancelEventArgs e)
    {
      // An unexpanded category still holds its placeholder, which gives a count of 1, so only
      // nodes with no children at all fill the grid.
      if (e.Node.GetNodeCount(true) == 0)
      {
        FillPriceListGrid(e.Node.Text);
      }
    }

    /// <summary>
    /// Reloads the grid so the new filter takes effect at once. Before any node is selected, it
    /// does nothing.
    /// </summary>
    private void chkBE_CheckedChanged(object sender, EventArgs e)
    {
      if (tvItems.SelectedNode != null)
      {
        FillPriceListGrid(tvItems.SelectedNode.Text);
      }

    }

    private void chkStena_CheckedChanged(object sender, EventArgs e)
    {
      if (tvItems.SelectedNode != null)
      {
        FillPriceListGrid(tvItems.SelectedNode.Text);
      }
    }

    private void chkSelledor_CheckedChanged(object sender, EventArgs e)
    {
      if (tvItems.SelectedNode != null)
      {
        FillPriceListGrid(tvItems.SelectedNode.Text);
      }
    }

    #endregion
  }
}
