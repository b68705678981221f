/*
 * Fills the quality drop-downs from the SpecData table, paints and adds rows in the spec list
 * view, steps the trailing number of the littra text, and computes a row's weight. The weight
 * comes either from a kg-per-metre value in the database or, for plate, from the dimension text, a
 * per-profile factor and a cut type. PrepareListviewAdd is the main path: it reads the controls of
 * the chosen article type, has GetArticleItems or GetHeaderItems build a 17-column string array,
 * and writes it through AddItemsToListView according to _addAction. It then clears the note
 * fields, increments the littra, updates totals, repaints and scrolls. GetArticleItems stores
 * _lastAddedQuality, which UpdateQualityDropDown reads to keep the same quality selected.
 * GetWeight reads _steelCategory, which PrepareListviewAdd sets for own and machine rows, and its
 * PC, PB and L cut types write _totalSurface.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using NLog;
using VelmeNix.SpecObject;
using Sorter;
using Util;
using Validation = Util.Validation;
using Math = Util.Math;

namespace Spec
{
  public partial class SpecControl : UserControl
  {
#region Private methods

#region Filter Qualities
    /// <summary>
    /// Reads the profile and dimension text for black steel, stainless or aluminium and lists the
    /// matching qualities for the current supplier in that type's quality drop-down. Any other
    /// article type returns at once without a query.
    /// </summary>
    private void FilterQuality(TypeOfArticle typeOfProduct = TypeOfArticle.BlackSteel)
    {
      string tmpProfile;
      string tmpDimension;

      if (typeOfProduct == TypeOfArticle.BlackSteel)
      {
        tmpProfile = cboProfile.Text;
        // For profile text containing "PLÅT", only the part before the first '*', 'ø', 'x' or 'X'
        // is matched, so a dimension of "4*180" is looked up as "4".
        tmpDimension = tmpProfile.ToUpper().Contains("PLÅT") ? cboDimension.Text.Split('*', 'ø', 'x', 'X')[0] : cboDimension.Text;
      }
      else if (typeOfProduct == TypeOfArticle.Stainless)
      {
        tmpProfile = cboRfProfile.Text;
        tmpDimension = tmpProfile.ToUpper().Contains("PLÅT") ? cboRfDimension.Text.Split('*', 'ø', 'x', 'X')[0] : cboRfDimension.Text;
      }
      else if (typeOfProduct == TypeOfArticle.Aluminum)
      {
        tmpProfile = cboAluProfile.Text;
        tmpDimension = tmpProfile.ToUpper().Contains("PLÅT") ? cboAluDimension.Text.Split('*', 'ø', 'x', 'X')[0] : cboAluDimension.Text;
      }
      else
        return;

      // Without both a profile and a dimension no query is run and the drop-down keeps its items.
      if (tmpProfile == "" || tmpDimension == "") return;

      try
      {
        using (var db = new Util.DB(_theDbConn.ConnectionString, Util.DB.Database.OleDb))
        {
          // Unless zero prices are included, rows whose krperm or krperkilo text is '0' are left
          // out; the values are compared as strings.
          var zeroPriceFilter = "";
          if (!_includeZeroPrices)
          {
            zeroPriceFilter = " AND (krperm <> '0' AND krperkilo <> '0')";
          }
          // Every user value goes through SqlQuote. DISTINCT applies to the pair of quality and
          // price, so a quality with two prices can come back twice; the price order is kept.
          var sqlQualities = string.Format("SELECT DISTINCT kvalitet, krperm FROM SpecData WHERE profil = '{0}' AND dimension = '{1}' AND kvalitet <> '' AND leverantor = '{2}'{3}{4}", SqlQuote(tmpProfile), SqlQuote(tmpDimension), SqlQuote(Convert.ToString(_theSpecObject.Supplier)), zeroPriceFilter, " ORDER BY krperm DESC");
          // Distinct removes repeated strings and keeps the first of each in its original order.
          var qualities = db.GetStringAryFromSql(sqlQualities)?.ToList().Distinct();

          if (qualities == null) return;
          if (typeOfProduct == TypeOfArticle.BlackSteel)
          {
            if (tmpProfile == "HEA" || tmpProfile == "IPE" || tmpProfile == "UPE" || tmpProfile == "HEB")
            {
              // For these beam profiles the price order is reversed, so the cheapest quality ends
              // up first. This happens before the quality text is selected from the list.
              qualities = qualities.Reverse();
            }
            UpdateQualityDropDown(cboQuality, qualities);
          }
          else if (typeOfProduct == TypeOfArticle.Stainless)
          {
            UpdateQualityDropDown(cboRfQuality, qualities);
          }
          else if (typeOfProduct == TypeOfArticle.Aluminum)
          {
            UpdateQualityDropDown(cboAluQuality, qualities);
          }
        }
      }
      catch (Exception error)
      {
        // A database or drop-down failure is only logged, and the drop-down may be left partly
        // filled.
        _theLogger.Debug(error, Application.ProductVersion);
      }
    }

    /// <summary>
    /// Doubles each single quote so the value fits inside a quoted SQL literal, for example a'b
    /// becomes a''b; null stays null.
    /// </summary>
    private static string SqlQuote(string value)
    {
      return value?.Replace("'", "''");
    }

    private void UpdateQualityDropDown(ComboBox qualityDropDown, IEnumerable<string> qualities)
    {
      // BeginUpdate here is paired with EndUpdate in the finally block, so the combo box redraws
      // again even when selecting an item throws.
      qualityDropDown.BeginUpdate();
      try
      {
        qualityDropDown.Items.Clear();

        foreach (var quality in qualities)
        {
          qualityDropDown.Items.Add(quality);
        }
        // The last added quality is kept if this profile offers it, otherwise the first one is
        // chosen. An empty result throws on Items[0], the update still ends, and the caller's
        // catch logs it.
        qualityDropDown.Text = qualityDropDown.Items.Contains(_lastAddedQuality) ? _lastAddedQuality : qualityDropDown.Items[0].ToString();
      }
      finally
      {
        qualityDropDown.EndUpdate();
      }
    }
    #endregion

#region SelectPreviousTab
    /// <summary>
    /// Returns to the input tab of the last added row type. It gives the littra text box focus only
    /// for black steel, stainless, aluminium and the default case, and only while that box is
    /// enabled.
    /// </summary>
    private void SelectPreviousTab()
    {
      try
      {
        switch (_previousTab)
        {
          case TypeOfArticle.BlackSteel:
            tcSpecInput.SelectedTab = tabStandard;
            if (txtLittra.Enabled) txtLittra.Focus();
            break;
          case TypeOfArticle.Stainless:
            tcSpecInput.SelectedTab = tabStainless;
            if (txtRfLittra.Enabled) txtRfLittra.Focus();
            break;
          case TypeOfArticle.Machine:
            tcSpecInput.SelectedTab = tabMachine;
            break;
          case TypeOfArticle.Aluminum:
            tcSpecInput.SelectedTab = tabAluminium;
            if (txtAluLittra.Enabled) txtAluLittra.Focus();
            break;
          case TypeOfArticle.OwnProfile:
            tcSpecInput.SelectedTab = tabOwnProducts;
            break;
          default:
            tcSpecInput.SelectedTab = tabStandard;
            if (txtLittra.Enabled) txtLittra.Focus();
            break;
        }
      }
      catch (Exception error)
      {
        _theLogger.Debug(error);

      }
    }
    #endregion

#region RepaintListView

    /// <summary>
    /// Header rows are found by the text "Header" in column 15 and get the group colour. Every
    /// other row alternates by its index, so index 0 is WhiteSmoke and 1 is Lavender, and header
    /// rows still count toward that alternation.
    /// </summary>
    public void RepaintListView()
    {
      listViewSpec.BeginUpdate();
      try
      {
        for (var i = 0; i < listViewSpec.Items.Count; i++)
        {
          // A row with fewer than 16 subitems throws here. The catch logs it and leaves the later
          // rows unpainted.
          if (listViewSpec.Items[i].SubItems[15].Text == TypeOfArticle.Header.ToString())
          {
            listViewSpec.Items[i].BackColor = _clrSpecGroup;
          }
          else
            listViewSpec.Items[i].BackColor = i % 2 == 0 ? Color.WhiteSmoke : Color.Lavender;
        }
      }
      catch (Exception exc)
      {
        _theLogger.Debug(exc);
      }
      // EndUpdate sits after the try/catch, so it runs both after a normal pass and after a caught
      // exception.
      listViewSpec.EndUpdate();
    }

    /// <summary>
    /// Same alternating colours for any list view, without the header check.
    /// </summary>
    private void RepaintListView(ListView aListView)
    {
      aListView.BeginUpdate();
      try
      {
        for (var i = 0; i < aListView.Items.Count; i++)
        {
          aListView.Items[i].BackColor = i % 2 == 0 ? Color.WhiteSmoke : Color.Lavender;
        }
      }
      catch (Exception exc)
      {
        _theLogger.Debug(exc);
      }
      aListView.EndUpdate();
    }

#endregion

#region Swedish> Hämta färgerna från registret 

    /// <summary>
    /// Reads six colours from a read-only HKLM key. When the key is absent, every colour keeps its
    /// current value.
    /// </summary>
    private void GetColorsFromRegistry()
    {
      try
      {
        var theColorsReg = Registry.LocalMachine.OpenSubKey(@"Software\VelmeNix\Colors", false);
        if (theColorsReg != null)
        {
          // A missing value is null, and Convert.ToInt32(null) gives 0, so that colour becomes
          // fully transparent black. A value that can't be converted throws, and the colours after
          // it keep their old values.
          _clrSpecGroup = Color.FromArgb(Convert.ToInt32(theColorsReg.GetValue("SpecGroup")));
          _clrStandard = Color.FromArgb(Convert.ToInt32(theColorsReg.GetValue("Standard")));
          _clrStainless = Color.FromArgb(Convert.ToInt32(theColorsReg.GetValue("Stainless")));
          _clrAluminium = Color.FromArgb(Convert.ToInt32(theColorsReg.GetValue("Aluminium")));
          _clrOwnProduct = Color.FromArgb(Convert.ToInt32(theColorsReg.GetValue("OwnProduct")));
          _clrMachine = Color.FromArgb(Convert.ToInt32(theColorsReg.GetValue("Machine")));
        }
      }
      catch (Exception error)
      {
        _theLogger.Debug(error);
      }
    }
#endregion

#region Swedish> Förbered Listview > Förbered Listview för tillägg 

    /// <summary>
    /// Builds, validates and adds one row for the given article type, then resets the input fields
    /// for the next entry.
    /// </summary>
    private void PrepareListviewAdd(TypeOfArticle aTypeOfProduct)
    {
      try
      {
        SetAddRowAction(aTypeOfProduct);

        string[] items = null;
        switch (aTypeOfProduct)
        {
          case TypeOfArticle.Header:
            items = GetHeaderItems(txtGroupName.Text);
            break;
          case TypeOfArticle.BlackSteel:
            // A non-numeric amount makes int.Parse throw. The catch below logs it, no row is
            // added, and the cut type and auto-save steps at the end still run.
            items = GetArticleItems(txtLittra.Text, cboProfile.Text, cboDimension.Text, Parse.StringToFloat(txtLength.Text), int.Parse(Validation.CheckEmptyInt(txtAmount.Text)), txtCuttingType.Text.ToUpper(), txtKMA.Text, txtKMB.Text, cboV.Text.ToUpper(), cboM.Text, cboC.Text, cboQuality.Text, txtNote.Text, aTypeOfProduct, txtExtData.Text);
            if (txtLittra.Enabled) 
            {
              txtLittra.Focus();
            }
            break;
          case TypeOfArticle.Stainless:
            items = GetArticleItems(txtRfLittra.Text, cboRfProfile.Text, cboRfDimension.Text, Parse.StringToFloat(txtRfLength.Text), int.Parse(Validation.CheckEmptyInt(txtRfAmount.Text)), txtRfCuttingType.Text.ToUpper(), txtRfKMA.Text, txtRfKMB.Text, cboRfV.Text.ToUpper(), cboRfM.Text, cboRfC.Text, cboRfQuality.Text, txtRfNote.Text, aTypeOfProduct, txtRfExtData.Text);
            if (txtRfLittra.Enabled) 
            {
              txtRfLittra.Focus();
            }
            break;
          case TypeOfArticle.Aluminum:
            items = GetArticleItems(txtAluLittra.Text, cboAluProfile.Text, cboAluDimension.Text, Parse.StringToFloat(txtAluLength.Text), int.Parse(Validation.CheckEmptyInt(txtAluAmount.Text)), txtAluCuttingType.Text.ToUpper(), txtAluKMA.Text, txtAluKMB.Text, cboAluV.Text.ToUpper(), cboAluM.Text, cboAluC.Text, cboAluQuality.Text, txtAluNote.Text, aTypeOfProduct, txtAluExtData.Text);
            if (txtAluLittra.Enabled) 
            {
              txtAluLittra.Focus();
            }
            break;
          case TypeOfArticle.OwnProfile:
            // Own profiles set _steelCategory before GetArticleItems, which checks it, and
            // GetWeight is not used for them.
            _steelCategory = "Own";
            // Own rows get "~" as littra and no cut type, KMA, KMB, angle, paint, certificate or
            // external data.
            items = GetArticleItems("~", cboProf.Text, cboDim.Text, Parse.StringToFloat(txtLen.Text), int.Parse(Validation.CheckEmptyInt(txtAmou.Text)), "", "", "", "", "", "", cboQual.Text, txtNot.Text, aTypeOfProduct, "");
            break;
          case TypeOfArticle.Machine:
            _steelCategory = "Machine";
            // Machine rows get "^" as littra. The machine name goes into the profile column and
            // the machine time into the length column, and the two put times fill the KMA and KMB
            // columns.
            items = GetArticleItems("^", cboMachine.Text, "", Parse.StringToFloat(txtMachineTime.Text), int.Parse(Validation.CheckEmptyInt(txtMachineAmount.Text)), "", txtMachinePutTime.Text, txtMachineRunPutTime.Text, "", "", "", cboQual.Text, txtMachineNotes.Text, aTypeOfProduct, "");
            break;
        }
        // Null means validation failed and a message box was already shown, so nothing else
        // changes.
        if (items != null)
        {
          AddItemsToListView(items, aTypeOfProduct);
          _hasSaved = false;
          _dsSpecHasChanges = true;
          _previousTab = aTypeOfProduct;
          // Notes and external data are cleared on every tab, not only the one just used.
          txtNote.Text = "";
          txtRfNote.Text = "";
          txtAluNote.Text = "";
          txtNot.Text = "";
          txtMachineNotes.Text = "";
          txtRfExtData.Text = "";
          txtExtData.Text = "";
          txtAluExtData.Text = "";
          // The littra is stepped only after a successful add, so a rejected row keeps its number.
          PerformAutoLittra(aTypeOfProduct);
          UpdateTotals();
          RepaintListView();
          EnsureVisible();
        }
      }
      catch (Exception exc) { _theLogger.Debug(exc); }

      // These two calls run after any outcome, including a rejected row or a caught exception.
      SetPreviousCutType(aTypeOfProduct);
      AutoSaveFile();
    }

    /// <summary>
    /// Validates the inputs, computes weight and surface, and returns the 17 column values, or null
    /// after showing an error. Ordinary rows need profile, dimension, a positive amount and a
    /// quality; machine rows need only profile and a positive amount.
    /// </summary>
    private string[] GetArticleItems(string aLittra, string aProfile, string aDimension, float aLength, int aAmount, string aCutType, string aKma, string aKmb, string aAngleOrDegrees, string aPaint, string aCertificate, string aQuality, string aNote, TypeOfArticle aTypeOfProduct, string aExternalData)
    {
      if ((aProfile.Length > 0 && aDimension.Length > 0 && aAmount > 0 && aQuality.Length > 0) || (aTypeOfProduct == TypeOfArticle.Machine && aProfile.Length > 0 && aAmount > 0))
      {
        // With a steel category starting with "PLÅT", every cut type except R, HR and RX must have
        // a '*' in the dimension, as in "4*180".
        if (_steelCategory.ToUpper().StartsWith("PLÅT") && (aCutType != "R" && aCutType != "HR" && aCutType != "RX") && !aDimension.Contains("*"))
        {
          MessageBox.Show(this, "Tjocklek och bredd är angivet i ett otillåtet format.\r\nTjocklek och bredd separeras med * eller ø, Ex: 4*180 ", "Felaktig inmatning", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return null;
        }
        float aWeight;
        float surface;

        // Own profiles take weight and surface from their own lookup, machine rows have neither,
        // and every other type goes through GetWeight and GetSurface.
        switch (aTypeOfProduct)
        {
          case TypeOfArticle.OwnProfile:
            var weightAndSurface = GetOwnWeightAndSurface(aProfile, aDimension, aLength, aAmount, aQuality);
            aWeight = weightAndSurface[0];
            surface = weightAndSurface[1];
            break;
          case TypeOfArticle.Machine:
            aWeight = 0;
            surface = 0;
            break;

          default:
            aWeight = GetWeight(aAmount, aLength, aProfile, aDimension, aQuality, false, aKma, aKmb);
            surface = GetSurface(aAmount, aLength, aProfile, aDimension, false, aKma, aKmb);
            break;
        }

        // The array length follows the list view's column count, and indices 0 to 16 are written,
        // so the view needs at least 17 columns.
        var items = new string[listViewSpec.Columns.Count];
        items[0] = aLittra;
        items[1] = aProfile;
        items[2] = aDimension;
        items[3] = aLength.ToString();
        items[4] = aAmount.ToString();
        items[5] = aCutType;
        items[6] = aKma;
        items[7] = aKmb;
        items[8] = aAngleOrDegrees;
        items[9] = aPaint;
        items[10] = aCertificate;
        items[11] = aQuality;
        // Weight and surface are stored as text with two decimals in the current culture's number
        // format.
        items[12] = $"{aWeight:N2}";
        items[13] = $"{surface:N2}";
        items[14] = aNote;
        items[15] = aTypeOfProduct.ToString();
        items[16] = aExternalData;

        // Remembered so the next quality list can keep this quality selected.
        _lastAddedProfile = aProfile;
        _lastAddedDimension = aDimension;
        _lastAddedQuality = aQuality;

        return items;
      }
      MessageBox.Show(this, "Något av följande fält saknas:\r\nProfil, Dimension, Antal eller kvalitet.", "Inmatningsfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
      return null;
    }

    /// <summary>
    /// Builds a group header row whose first column starts with "*". It rejects empty text with a
    /// message box and returns null.
    /// </summary>
    private string[] GetHeaderItems(string aHeader)
    {
      if (aHeader.Length > 0)
      {
        var items = new string[listViewSpec.Columns.Count];
        items[0] = "*" + aHeader;
        // Column 15 holds the selected tab's Name, and RepaintListView compares this column with
        // the text "Header".
        items[15] = tcSpecInput.SelectedTab.Name; //typeOfProduct

        // Each existing row whose text equals the current header gets a random number from 1000 to
        // 9998 appended. "*Frame" next to an existing "*Frame" becomes, say, "*Frame -identisk-
        // 4821", and later rows are compared with the renamed text.
        var rnd = new Random();
          foreach (ListViewItem theItem in listViewSpec.Items)
          {
            if (theItem.Text == items[0])
            {
              var rndInt = rnd.Next(1000, 9999);
              items[0] = $"{items[0]} -identisk- {rndInt}";
            }
          }


        return items;
      }
      MessageBox.Show(this, "Rubrikraden kan ej vara tom.", "Inmatningsfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
      return null;
    }

    /// <summary>
    /// Writes the row in one of three ways. Replace overwrites the single checked row, but only
    /// when exactly one row is checked. InsertAbove puts the row before the first checked row, or
    /// at the end when none is checked. Every other case, including Replace with zero or several
    /// checked rows, appends. The image index is the article type's enum value.
    /// </summary>
    private void AddItemsToListView(string[] items, TypeOfArticle aTypeOfProduct)
    {
      try
      {
        listViewSpec.BeginUpdate();
        if (_addAction == AddRowAction.Replace && (listViewSpec.CheckedItems.Count == 1))
        {
          if (listViewSpec.CheckedItems[0].Index < listViewSpec.Items.Count)
          {
            // Replace assumes the checked row has at least 17 subitems; a shorter row throws and
            // is logged.
            listViewSpec.CheckedItems[0].SubItems[0].Text = items[0];
            listViewSpec.CheckedItems[0].SubItems[1].Text = items[1];
            listViewSpec.CheckedItems[0].SubItems[2].Text = items[2];
            listViewSpec.CheckedItems[0].SubItems[3].Text = items[3];
            listViewSpec.CheckedItems[0].SubItems[4].Text = items[4];
            listViewSpec.CheckedItems[0].SubItems[5].Text = items[5];
            listViewSpec.CheckedItems[0].SubItems[6].Text = items[6];
            listViewSpec.CheckedItems[0].SubItems[7].Text = items[7];
            listViewSpec.CheckedItems[0].SubItems[8].Text = items[8];
            listViewSpec.CheckedItems[0].SubItems[9].Text = items[9];
            listViewSpec.CheckedItems[0].SubItems[10].Text = items[10];
            listViewSpec.CheckedItems[0].SubItems[11].Text = items[11];
            listViewSpec.CheckedItems[0].SubItems[12].Text = items[12];
            listViewSpec.CheckedItems[0].SubItems[13].Text = items[13];
            listViewSpec.CheckedItems[0].SubItems[14].Text = items[14];
            listViewSpec.CheckedItems[0].SubItems[15].Text = items[15];
            listViewSpec.CheckedItems[0].SubItems[16].Text = items[16];
          }
        }
        else if (_addAction == AddRowAction.InsertAbove)
        {
          if (listViewSpec.CheckedItems.Count > 0)
          {
            listViewSpec.Items.Insert(listViewSpec.CheckedItems[0].Index, new ListViewItem(items, (int)aTypeOfProduct));
          }
          else
          {
            listViewSpec.Items.Add(new ListViewItem(items, (int)aTypeOfProduct));
          }
        }
        else
        {
          listViewSpec.Items.Add(new ListViewItem(items, (int)aTypeOfProduct));
        }
        listViewSpec.EndUpdate();
      }
      catch (Exception error) { _theLogger.Debug(error, Application.ProductVersion);
      }
    }
#endregion

#region Ensure visible

    /// <summary>
    /// Scrolls to the first checked row, or to the last row when none is checked, and then unchecks
    /// every checked row so the next add starts from a plain selection.
    /// </summary>
    public void EnsureVisible()
    {
      if (listViewSpec.CheckedItems.Count > 0)
      {
        listViewSpec.EnsureVisible(listViewSpec.CheckedIndices[0]);
      }
      else
      {
        listViewSpec.EnsureVisible(listViewSpec.Items.Count - 1);
      }

      foreach (ListViewItem item in listViewSpec.CheckedItems)
      {
        listViewSpec.Items[item.Index].Checked = false;
      }
    }
#endregion

#region Auto littra
    /// <summary>
    /// Increments the trailing digits of the littra for the three tab types that have one, when
    /// auto-littra is on. For example "A12" becomes "A13", and "A09" becomes "A10".
    /// </summary>
    private void PerformAutoLittra(TypeOfArticle aTypeOfProduct)
    {
      string aLittra = "";

      aLittra = GetALittra(aLittra, aTypeOfProduct);
      if (_autoLittra && aLittra.Length > 0)
      {
        try
        {
          var littraString = aLittra;

          // Only a run of digits at the very end matches, so "12A" has no match and is left as it
          // is.
          var re = new Regex("([0-9])+$");
          var m = re.Match(littraString);
          var tmpString = m.Value;
          if (tmpString.Length > 0)
          {
            var theNumber = int.Parse(tmpString);
            theNumber++;
            // String.Replace changes every occurrence of the digits, so "12-12" becomes "13-13". A
            // run too long for an int makes int.Parse throw, and the exception is logged.
            SetALittra(littraString.Replace(tmpString, theNumber.ToString()), aTypeOfProduct);
          }
        }
        catch (Exception error)
        {
          _theLogger.Debug(error);
        }
      }
    }

    /// <summary>
    /// Returns the littra text of the type's tab. For own, machine and header rows it returns the
    /// incoming value, which PerformAutoLittra passes as empty, so nothing is stepped.
    /// </summary>
    private string GetALittra(string aLittra, TypeOfArticle aTypeOfProduct)
    {
      switch (aTypeOfProduct)
      {
        case TypeOfArticle.BlackSteel:
          aLittra = txtLittra.Text;
          break;
        case TypeOfArticle.Stainless:
          aLittra = txtRfLittra.Text;
          break;
        case TypeOfArticle.Aluminum:
          aLittra = txtAluLittra.Text;
          break;
      }
      return aLittra;
    }

    private void SetALittra(string aLittra, TypeOfArticle aTypeOfProduct)
    {
      switch (aTypeOfProduct)
      {
        case TypeOfArticle.BlackSteel:
          txtLittra.Text = aLittra;
          break;
        case TypeOfArticle.Stainless:
          txtRfLittra.Text = aLittra;
          break;
        case TypeOfArticle.Aluminum:
          txtAluLittra.Text = aLittra;
          break;
      }
    }
#endregion

#region Get Weight
    /// <summary>
    /// Returns the total weight of amount pieces. Non-plate rows use the largest kgperm in
    /// SpecData, so 3 pieces of length 6000 at 10 kg/m give 3 * 6 * 10 = 180. Plate rows, chosen by
    /// _steelCategory starting with "PLÅT" or a profile of "PLÅT", use the dimension text and the
    /// cut type.
    /// </summary>
    public float GetWeight(int amount, float length, string aProfil, string dimension, string kvalitet,
      bool isTeklaImport, string kmaText, string kmbText)
    {
      var aWeight = 0.0f;
      var kgperm = 0.0f;
      var width = 0f;
      var thickness = 0.0f;
      var sThickness = "";
      // When the import flag is set, KMA and KMB are treated as "0" and the cut type as "PA"
      // instead of reading the form.
      var aKMA = isTeklaImport ? "0" : kmaText;
      var aKMB = isTeklaImport ? "0" : kmbText;
      var aCutType = isTeklaImport ? "PA" : GetCutType();
      if ((_steelCategory.ToUpper().StartsWith("PLÅT") || aProfil.ToUpper() == "PLÅT") == false)
      {
        string sqlCommando = $"SELECT TOP 1 kgperm FROM SpecData WHERE profil = '{SqlQuote(aProfil)}' AND dimension = '{SqlQuote(dimension)}' AND kvalitet = '{SqlQuote(kvalitet)}' ORDER BY kgperm DESC";

        try
        {
          using (var db = new Util.DB(_theDbConn.ConnectionString, Util.DB.Database.OleDb))
          {
            var kgpermString = db.GetStringFromSql(sqlCommando);
            // The database text is turned into comma decimals before Parse.StringToFloat. Blank
            // text gives 0 kg/m and so a weight of 0.
            kgpermString = kgpermString.Replace(".", ",");
            kgperm = !string.IsNullOrWhiteSpace(kgpermString) ? Parse.StringToFloat(kgpermString) : 0.0f;
          }
          aWeight = amount * (length / 1000) * kgperm;
        }
        catch (Exception error)
        {
          // On any lookup failure the weight stays 0 and the failure is logged with the profile,
          // dimension and quality.
          _theLogger.Debug(error, $"Failed to get Weight for '{aProfil}' '{dimension}' '{kvalitet}'", new object[] { true });
        }
      }
      else
      {
        try
        {
          var aCutSurface = 0.0f;
          var kma = Parse.StringToFloat(aKMA);
          var kma2 = Parse.StringToFloat(aKMB);
          // The thickness is the part before '*' or 'ø', cut at a '/' if present, so "4/5*200"
          // gives thickness 4 and width 200. A non-numeric thickness stays 0, which makes the
          // weight 0.
          var theD = dimension.Split('*', 'ø');
          if (theD[0].IndexOf("/") > 0)
            theD[0] = theD[0].Substring(0, theD[0].IndexOf("/"));
          if (string.IsNullOrWhiteSpace(theD[0]) == false && Validation.IsNumerical(theD[0], true))
          {
            thickness = Parse.StringToFloat(theD[0]);
            sThickness = theD[0];
          }
          // A missing, empty or non-numeric width falls back to the length, so "5" or "5*" with
          // length 300 is treated as 5 x 300 x 300.
          if (theD.Length > 1 && string.IsNullOrWhiteSpace(theD[1]) == false && Validation.IsNumerical(theD[1], true))
          {
            width = Parse.StringToFloat(theD[1]);
          }
          else
          {
            width = length;
          }

          // The weight is thickness * width * length * a factor that depends on the profile, the
          // quality text and the exact thickness text. A plain plate 5*1000 with length 2000 gives
          // 5 * 1000 * 2000 * 0.000008 = 80.
          if (aProfil.ToLower() == "durk")
          {
            if (kvalitet.EndsWith("RUT"))
            {
              switch (sThickness)
              {
                case "4":
                  aWeight = thickness * width * length * Parse.StringToFloat("0,000009");
                  break;
                case "5":
                  aWeight = thickness * width * length * Parse.StringToFloat("0,0000088");
                  break;
                case "6":
                  aWeight = thickness * width * length * Parse.StringToFloat("0,0000086");
                  break;
                case "8":
                  aWeight = thickness * width * length * Parse.StringToFloat("0,0000085");
                  break;
                case "10":
                  aWeight = thickness * width * length * Parse.StringToFloat("0,0000084");
                  break;
                default:
                  aWeight = thickness * width * length * Parse.StringToFloat("0,0000086");
                  break;
              }
            }
            else
            {
              switch (sThickness)
              {
                case "4":
                  aWeight = thickness * width * length * Parse.StringToFloat("0,0000086");
                  break;
                case "5":
                  aWeight = thickness * width * length * Parse.StringToFloat("0,0000084");
                  break;
                case "6":
                  aWeight = thickness * width * length * Parse.StringToFloat("0,0000083");
                  break;
                default:
                  aWeight = thickness * width * length * Parse.StringToFloat("0,0000084");
                  break;
              }
            }
          }
          else if (aProfil.ToLower() == "perfplåt")
          {
            if (kvalitet == "Klöver" || kvalitet == "Stjärna")
            {
              if (sThickness == "1")
                aWeight = thickness * width * length * Parse.StringToFloat("0,0000045");
              else if (sThickness == "2")
                aWeight = thickness * width * length * Parse.StringToFloat("0,00000425");
              else
                aWeight = thickness * width * length * Parse.StringToFloat("0,0000043333");
            }
            else if (kvalitet.StartsWith("Runt 3"))
              aWeight = thickness * width * length * Parse.StringToFloat("0,0000055");
            else if (kvalitet.StartsWith("Runt 5"))
            {
              if (sThickness == "1")
                aWeight = thickness * width * length * Parse.StringToFloat("0,000005");
              else
                aWeight = thickness * width * length * Parse.StringToFloat("0,00000466666");
            }
            else if (kvalitet.StartsWith("Fyrkant"))
              aWeight = thickness * width * length * Parse.StringToFloat("0,000004");
            else
              aWeight = thickness * width * length * Parse.StringToFloat("0,0000046");
          }
          else if (_steelCategory.EndsWith("AL"))
            aWeight = ((thickness * width * length) / 1000 * Parse.StringToFloat("2,7")) / 1000;
          else
            aWeight = thickness * width * length * Parse.StringToFloat("0,000008");
          // Weight of one piece per unit of area, which every cut type below scales. Zero width or
          // length gives Infinity or NaN in float arithmetic instead of an exception.
          var kgperm2 = aWeight / (width * length);
          aWeight = aWeight * amount;

          // Each cut type replaces the full-rectangle weight with the weight of a reduced area. An
          // unknown cut type keeps the full rectangle times amount.
          switch (aCutType.ToUpper())
          {
            case "T":
              aCutSurface = (width * length) / 2;
              aWeight = kgperm2 * aCutSurface * amount;
              break;
            // Subtracts an inner rectangle reduced by 2*KMA in width and 2*KMB in length. For 1000
            // x 2000 with 100 and 100, that is 2,000,000 - 800 * 1800 = 560,000.
            case "PX":
              aCutSurface = width * length;
              width -= (kma * 2);
              length -= (kma2 * 2);
              float aCut2Surface = width * length;
              var aCut3Surface = aCutSurface - aCut2Surface;
              aWeight = kgperm2 * aCut3Surface * amount;
              break;
            case "HR":
              // HR uses half the area Math.GetCircleArea returns for the length, R uses the whole
              // area, and RX subtracts the area for length minus 2*KMA.
              aCutSurface = Math.GetCircleArea(length, false) / 2;
              aWeight = kgperm2 * aCutSurface * amount;
              break;
            case "R":
              aCutSurface = Math.GetCircleArea(length, false);
              aWeight = kgperm2 * aCutSurface * amount;
              break;
            case "RX":
              aCutSurface = Math.GetCircleArea(length, false) - Math.GetCircleArea(length - kma * 2, false);
              aWeight = kgperm2 * aCutSurface * amount;
              break;
            case "PC":
            case "PB":

              // Stores the full area in the shared _totalSurface and subtracts KMA squared and KMB
              // squared.
              _totalSurface = (width * length);
              kma *= kma;
              kma2 *= kma2;
              var KMAKMB = _totalSurface - kma - kma2;

              aWeight = KMAKMB * kgperm2 * amount;
              break;
            case "L":
              // Also overwrites _totalSurface, then subtracts KMA*(KMA/2) and KMB*(KMB/2) from the
              // full area.
              float kma3 = _totalSurface = width * length;
              kma *= kma / 2;
              kma2 *= kma2 / 2;

              aWeight = (kma3 - (kma + kma2)) * kgperm2 * amount;

              break;
            case "PD":
              aCutSurface = width * length;
              // Each piece is half of a square with side 2*KMA or 2*KMB minus the circle area for
              // that side. Here amount is applied to the area before multiplying by kgperm2.
              var firstPiece = (((kma * 2) * (kma * 2)) - Math.GetCircleArea(kma * 2, false)) / 2;
              var secondPiece = (((kma2 * 2) * (kma2 * 2)) - Math.GetCircleArea(kma2 * 2, false)) / 2;
              aCut3Surface = (aCutSurface - firstPiece - secondPiece) * amount;
              aWeight = aCut3Surface * kgperm2;
              break;
            case "LR":
              var thirdPiece2 = width * length;
              // LR removes a quarter of the circle area for KMA and for KMB.
              kma = Math.GetCircleArea(kma, false) / 4;
              kma2 = Math.GetCircleArea(kma2, false) / 4;
              var fourthPiece = thirdPiece2 - kma - kma2;
              aWeight = kgperm2 * fourthPiece * amount;
              break;
            case "PE":
              var thirdPiece = (width * length);
              // PE subtracts two triangles over the width: one for KMA and one for the length left
              // after KMA and KMB.
              var leng = (length - kma2 - kma);
              var firstTriangle = Math.GetTriangleArea(width, kma, false);
              var secondTriangle = Math.GetTriangleArea(width, leng, false);
              aWeight = (thirdPiece - firstTriangle - secondTriangle) * kgperm2 * amount;
              break;
            case "F":

              // A positive KMA sums the two triangles that split the length at KMA. Zero or
              // negative KMA is negated, and the triangle for KMA is subtracted from the one for
              // KMA plus length.
              if (kma > 0)
              {
                firstTriangle = Math.GetTriangleArea(width, kma, false);
                secondTriangle = Math.GetTriangleArea(width, length - kma, false);
                var totalcutTriangleArea = firstTriangle + secondTriangle;
                aWeight = totalcutTriangleArea * kgperm2 * amount;
              }
              else
              {
                kma *= -1;
                firstTriangle = Math.GetTriangleArea(width, kma + length, false);
                secondTriangle = Math.GetTriangleArea(width, kma, false);
                var totalcutTriangleArea = firstTriangle - secondTriangle;
                aWeight = totalcutTriangleArea * kgperm2 * amount;
              }
              break;
          }
        }
        catch (Exception error)
        {
          // Logs every intermediate value. The weight returned below is whatever was computed
          // before the exception, which may be 0.
          _theLogger.Info("Case 39 info: amount: " + amount.ToString() + " length: " + length.ToString() + " aProfil: " + aProfil + " dimension: " + dimension + " kvalitet: " + kvalitet + " aWeight: " + aWeight.ToString() + " kgperm: " + kgperm.ToString() + " width: " + width.ToString() + " thickness: " + thickness.ToString() + " sThickness: " + sThickness, "20050530");
          _theLogger.Debug(error, Application.ProductVersion + " plåt, metod 1");
        }
      }
      return aWeight;
    }
#endregion

    #endregion
    }
}
