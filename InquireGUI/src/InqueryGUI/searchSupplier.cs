/*
 * Lets the user pick a supplier contact from an Access database, read through the Jet OLE DB
 * provider, and copies that contact's company and personal details into a string array owned by
 * the caller. On Load the form builds its connection from the given path and fills a tree with one
 * root node per company name, each holding child nodes for that company's distinct cities.
 * Selecting a root node lists the company's contacts, and selecting a city node limits the list to
 * that city. Pressing OK looks the selected row up again by name and e-mail and writes eight
 * fields into the array. The one shared connection is opened before and closed after each query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using NLog;

namespace InqueryGUI
{
    public class searchSupplier : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnOk;
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.ListView lvContacts;
        /// <summary>
        /// Created only in searchSupplier_Load, so every handler that queries depends on Load
        /// having run first.
        /// </summary>
        OleDbConnection theDBConnection;
        private System.Windows.Forms.TreeView tvSuppliers;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chPhone;
        private System.Windows.Forms.ColumnHeader chFax;
        private System.Windows.Forms.ColumnHeader chEMail;
        /// <summary>
        /// Holds the same array object the caller passed, so element writes in btnOk_Click are
        /// visible to the caller; it must be long enough for every eSuppCompanyInfo index used
        /// there.
        /// </summary>
        private string[] supplierInfo;
        private System.Windows.Forms.Button btnCancel;
        private string databasePath = "";
        private Label label1;
        private Label label2;

        /// <summary>
        /// Stores the caller's array and database path; nothing is read from the database until the
        /// form loads.
        /// </summary>
        public searchSupplier(ref string[] supplierArr, string thePath)
        {
            InitializeComponent();
            supplierInfo = supplierArr;
            this.databasePath = thePath;
        }

        private static NLog.Logger theLogger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Builds the two-level tree with one query for company names and then one query per
        /// company for its cities.
        /// </summary>
        private void loadSupplierTreeView()
        {
            try
            {
                // GROUP BY returns each company name once, so each name becomes exactly one root
                // node.
                OleDbCommand DBCommand = new OleDbCommand("SELECT Foretagsnamn FROM ForetagsKontakt GROUP By Foretagsnamn", theDBConnection);
                if (theDBConnection.State == ConnectionState.Closed)
                {
                    theDBConnection.Open();
                }
                OleDbDataReader Data = DBCommand.ExecuteReader();

                // All names are buffered and the connection is closed before the per-company
                // queries run, so only one reader is open at a time.
                List<string> theSuppliers = new List<string>();
                while (Data.Read())
                {
                    theSuppliers.Add(Data["Foretagsnamn"].ToString());
                }

                theDBConnection.Close();
                Data = null;
                // k is the index of the root just added; it matches because roots are appended in
                // list order, which assumes the tree starts empty.
                int k = 0;

                foreach (string theSupplier in theSuppliers)
                {
                    tvSuppliers.Nodes.Add(theSupplier);

                    // OLE DB binds "?" markers by position, so the parameter name passed to
                    // AddWithValue only documents the value.
                    DBCommand = new OleDbCommand("SELECT Ort FROM ForetagsKontakt WHERE Foretagsnamn = ? GROUP By Ort", theDBConnection);
                    DBCommand.Parameters.AddWithValue("@Foretagsnamn", theSupplier);
                    if (theDBConnection.State == ConnectionState.Closed)
                    {
                        theDBConnection.Open();
                    }
                    Data = DBCommand.ExecuteReader();

                    List<string> theCity = new List<string>();
                    while (Data.Read())
                    {
                        theCity.Add(Data["Ort"].ToString());
                    }

                    theDBConnection.Close();
                    Data = null;

                    foreach (string city in theCity)
                    {
                        // With names ["A","B"], the second pass has k = 1, so B's cities go under
                        // Nodes[1], the root added just before.
                        tvSuppliers.Nodes[k].Nodes.Add(city);
                    }
                    k++;
                    theCity = null;
                }
            }
            catch (Exception exc)
            {
                // Any database error is only logged at Debug level, and the tree keeps whatever
                // nodes were added before the failure.
                theLogger.Debug(exc, Application.ProductVersion);
            }
        }

        private void searchSupplier_Load(object sender, System.EventArgs e)
        {
            theDBConnection = new OleDbConnection();
            // The path is wrapped in double quotes inside the connection string, so a path that
            // contains spaces still parses.
            theDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + databasePath + "\"";
            loadSupplierTreeView();
        }

        /// <summary>
        /// If no row is selected nothing is written; the button's DialogResult closes the dialog
        /// either way.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (lvContacts.SelectedItems.Count > 0)
                {
                    string TheSelectedContact = lvContacts.SelectedItems[0].Text;
                    // SubItems[3] is the E-Post column filled from Epost in treeView1_AfterSelect;
                    // name plus e-mail is used as the lookup key for the contact.
                    string TheEmail = lvContacts.SelectedItems[0].SubItems[3].Text;

                    // IIf(IsNull(...),'',...) turns a NULL e-mail into an empty string, so a
                    // contact shown with a blank E-Post cell still matches the '' read from the
                    // list.
                    OleDbCommand DBCommand = new OleDbCommand("SELECT ForetagsKontakt.Foretagsnamn, ForetagsKontakt.Postadress, ForetagsKontakt.Postnr, ForetagsKontakt.Ort, ForetagskontaktPersoner.Kontaktnamn, ForetagskontaktPersoner.Telefon, ForetagskontaktPersoner.Fax, ForetagskontaktPersoner.Epost FROM ForetagskontaktPersoner INNER JOIN ForetagsKontakt ON ForetagskontaktPersoner.KontaktID = ForetagsKontakt.KontaktID WHERE (((ForetagskontaktPersoner.Kontaktnamn)=?) AND (IIf(IsNull(ForetagskontaktPersoner.Epost),'',ForetagskontaktPersoner.Epost)=?))", theDBConnection);
                    DBCommand.Parameters.AddWithValue("@Kontaktnamn", TheSelectedContact);
                    DBCommand.Parameters.AddWithValue("@Epost", TheEmail);

                    if (theDBConnection.State == ConnectionState.Closed)
                    {
                        theDBConnection.Open();
                    }
                    OleDbDataReader Data = DBCommand.ExecuteReader();
                    // The selected text was copied into locals above, so clearing the list here
                    // does not lose the lookup values.
                    lvContacts.Items.Clear();

                    // Only the first matching row is used, even when several contacts share the
                    // same name and e-mail.
                    Data.Read();

                    // Each field is written to the slot given by its eSuppCompanyInfo value, which
                    // is the layout the caller reads back.
                    supplierInfo[(int)eSuppCompanyInfo.Foretagsnamn] = Data["Foretagsnamn"].ToString();
                    supplierInfo[(int)eSuppCompanyInfo.Postadress] = Data["Postadress"].ToString();
                    supplierInfo[(int)eSuppCompanyInfo.Postnr] = Data["Postnr"].ToString();
                    supplierInfo[(int)eSuppCompanyInfo.Ort] = Data["Ort"].ToString();
                    supplierInfo[(int)eSuppCompanyInfo.Kontaktnamn] = Data["Kontaktnamn"].ToString();
                    supplierInfo[(int)eSuppCompanyInfo.Telefon] = Data["Telefon"].ToString();
                    supplierInfo[(int)eSuppCompanyInfo.Fax] = Data["Fax"].ToString();
                    supplierInfo[(int)eSuppCompanyInfo.Epost] = Data["Epost"].ToString();
                    theDBConnection.Close();
                }
            }
            catch (Exception exc)
            {
                theLogger.Debug(exc, Application.ProductVersion);
            }
        }

        /// <summary>
        /// A node with a parent is a city node under a company; a root node is the company itself.
        /// </summary>
        private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            string city = "";
            string supplier = "";

            try
            {
                ListViewItem listItem = null;
                // The four entries line up with the columns Namn, Telefon, Fax and E-Post, and
                // btnOk_Click depends on this order.
                string[] listRow = new string[4];
                OleDbCommand DBCommand;
                OleDbDataReader Data;

                if (tvSuppliers.SelectedNode.Parent != null)
                {
                    supplier = tvSuppliers.SelectedNode.Parent.Text;
                    city = tvSuppliers.SelectedNode.Text;

                    // Filters by both the company (the parent node text) and the city (the
                    // selected node text).
                    DBCommand = new OleDbCommand("SELECT ForetagsKontakt.Foretagsnamn, ForetagsKontakt.Ort, ForetagsKontakt.Postadress, ForetagsKontakt.Postnr, ForetagsKontakt.Besoksadress, ForetagskontaktPersoner.Kontaktnamn, ForetagskontaktPersoner.Telefon, ForetagskontaktPersoner.Fax, ForetagskontaktPersoner.Epost FROM ForetagsKontakt INNER JOIN ForetagskontaktPersoner ON ForetagsKontakt.KontaktID = ForetagskontaktPersoner.KontaktID WHERE (((ForetagsKontakt.Foretagsnamn)=?) AND ((ForetagsKontakt.Ort)=?))", theDBConnection);
                    DBCommand.Parameters.AddWithValue("@Foretagsnamn", supplier);
                    DBCommand.Parameters.AddWithValue("@Ort", city);
                    if (theDBConnection.State == ConnectionState.Closed)
                    {
                        theDBConnection.Open();
                    }
                    Data = DBCommand.ExecuteReader();

                    // The list is cleared only after the query has run, so a failed query leaves
                    // the earlier contacts on screen.
                    lvContacts.Items.Clear();

                    while (Data.Read())
                    {
                        listRow[0] = Data["Kontaktnamn"].ToString();
                        listRow[1] = Data["Telefon"].ToString();
                        listRow[2] = Data["Fax"].ToString();
                        listRow[3] = Data["Epost"].ToString();

                        listItem = new ListViewItem(listRow);
                        lvContacts.Items.Add(listItem);
                        listItem = null;
                    }
                    theDBConnection.Close();
                }
                else
                {
                    supplier = tvSuppliers.SelectedNode.Text;

                    // The same join with only the company filter, so contacts from all of the
                    // company's cities are listed.
                    DBCommand = new OleDbCommand("SELECT ForetagsKontakt.Foretagsnamn, ForetagsKontakt.Ort, ForetagsKontakt.Postadress, ForetagsKontakt.Postnr, ForetagsKontakt.Besoksadress, ForetagskontaktPersoner.Kontaktnamn, ForetagskontaktPersoner.Telefon, ForetagskontaktPersoner.Fax, ForetagskontaktPersoner.Epost FROM ForetagsKontakt INNER JOIN ForetagskontaktPersoner ON ForetagsKontakt.KontaktID = ForetagskontaktPersoner.KontaktID WHERE (((ForetagsKontakt.Foretagsnamn)=?))", theDBConnection);
                    DBCommand.Parameters.AddWithValue("@Foretagsnamn", supplier);
                    if (theDBConnection.State == ConnectionState.Closed)
                    {
                        theDBConnection.Open();
                    }
                    Data = DBCommand.ExecuteReader();
                    lvContacts.Items.Clear();

                    while (Data.Read())
                    {
                        listRow[0] = Data["Kontaktnamn"].ToString();
                        listRow[1] = Data["Telefon"].ToString();
                        listRow[2] = Data["Fax"].ToString();
                        listRow[3] = Data["Epost"].ToString();

                        listItem = new ListViewItem(listRow);
                        lvContacts.Items.Add(listItem);
                        listItem = null;
                    }
                    theDBConnection.Close();
                }
            }
            catch (Exception exc)
            {
                theLogger.Debug(exc, "2008-01-25", true);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing; the database connection is not
            // part of components.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.btnOk = new System.Windows.Forms.Button();
            this.tvSuppliers = new System.Windows.Forms.TreeView();
            this.lvContacts = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chPhone = new System.Windows.Forms.ColumnHeader();
            this.chFax = new System.Windows.Forms.ColumnHeader();
            this.chEMail = new System.Windows.Forms.ColumnHeader();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(464, 256);
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tvSuppliers
            // 
            this.tvSuppliers.ImageIndex = -1;
            this.tvSuppliers.Location = new System.Drawing.Point(8, 24);
            this.tvSuppliers.Name = "tvSuppliers";
            this.tvSuppliers.SelectedImageIndex = -1;
            this.tvSuppliers.Size = new System.Drawing.Size(160, 216);
            this.tvSuppliers.TabIndex = 11;
            this.tvSuppliers.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // lvContacts
            // 
            this.lvContacts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chPhone,
            this.chFax,
            this.chEMail});
            this.lvContacts.FullRowSelect = true;
            this.lvContacts.GridLines = true;
            this.lvContacts.Location = new System.Drawing.Point(184, 24);
            this.lvContacts.MultiSelect = false;
            this.lvContacts.Name = "lvContacts";
            this.lvContacts.Size = new System.Drawing.Size(440, 216);
            this.lvContacts.TabIndex = 12;
            this.lvContacts.View = System.Windows.Forms.View.Details;
            // 
            // chName
            // 
            this.chName.Text = "Namn";
            this.chName.Width = 100;
            // 
            // chPhone
            // 
            this.chPhone.Text = "Telefon";
            this.chPhone.Width = 70;
            // 
            // chFax
            // 
            this.chFax.Text = "Fax";
            this.chFax.Width = 70;
            // 
            // chEMail
            // 
            this.chEMail.Text = "E-Post";
            this.chEMail.Width = 196;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(552, 256);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Avbryt";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 16;
            this.label1.Text = "Leverantörer";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(184, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 17;
            this.label2.Text = "Kontaktpersoner";
            // 
            // searchSupplier
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(640, 294);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lvContacts);
            this.Controls.Add(this.tvSuppliers);
            this.Controls.Add(this.btnOk);
            this.Name = "searchSupplier";
            this.Text = "Sök Leverantör";
            this.Load += new System.EventHandler(this.searchSupplier_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
