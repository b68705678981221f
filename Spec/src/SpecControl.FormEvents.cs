/*
 * Handles the UI events of the specification control: first-time setup, steel and machine row
 * entry, cutting-type rules, pricing and hour-cost fields, paint options, saving with telemetry,
 * print previews and the cut list. Most handlers are thin: they read a text box or combo, store
 * the value on the shared _theSpecObject and then call recalculation helpers such as
 * UpdateHourCosts, UpdateResult or UpdateTotal, which live elsewhere in the partial class.
 * SpecControl_Load opens the database connection, creates _dbComponent, fills the supplier list
 * and reads stored settings that later handlers rely on. State shared across handlers includes
 * _hasSaved, _isLoaded, _steelCategory, the last added profile, dimension and quality, and the
 * print counters that are reset before each preview.
 */
namespace Spec
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Windows.Forms;
    using NLog;
    using Util;
    using DBController = VelmeNix.DB.DBController;

    public partial class SpecControl : UserControl
    {

        /// <summary>
        /// An already saved spec with a file name is opened directly. Otherwise SaveObjToFile(true)
        /// runs first, and navigation happens only if it returns true. This also covers the case
        /// where _hasSaved is true but the file name is empty.
        /// </summary>
        private void btnNavigateToInquiry_Click(object sender, EventArgs e) {
			if (_hasSaved && _globalFileName.Length > 0) NavigateTo(_globalFileName, Global.VelmeNixPart.Forfragan);
			else if (SaveObjToFile(true))                NavigateTo(_globalFileName, Global.VelmeNixPart.Forfragan);				
		}

		/// <summary>
		/// Database access is set up before any query runs. The handler then fills the machine and
		/// supplier lists and loads the spec data unless revising. It reads the paint, saw and
		/// colour settings, and reopens the last file only at the end, once all lists are in place.
		/// </summary>
		private void SpecControl_Load(object sender, EventArgs e)
		{
			// Looks up a non-public field and method of PrintPreviewControl by reflection and
			// keeps them in m_Position and m_SetPositionMethod. GetField and GetMethod return null
			// instead of throwing when no member matches these names and flags.
			Type t = typeof(PrintPreviewControl);
			m_Position = t.GetField("position", System.Reflection.BindingFlags.ExactBinding | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			m_SetPositionMethod = t.GetMethod("SetPositionNoInvalidate", System.Reflection.BindingFlags.ExactBinding | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

			// In demo mode the print button is disabled.
			if (IsDemo) btnPrint.Enabled = false;

			// The database path is wrapped in quotes so paths containing spaces still form a valid
			// Jet OLE DB connection string. Open is called only when the connection is closed.
			_theDbConn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + velmeNixDatabasePath + "\"";
			if (_theDbConn.State == ConnectionState.Closed) _theDbConn.Open();

			_isLoaded = false; //Statusbyte för om speckontroll initierats
			_dbComponent = new DBController(velmeNixDatabasePath); 

			LoadMachines();
			// A failure to read suppliers is logged at Debug level with the product version. The
			// control then finishes loading without a supplier data source.
			try {
				_dsSupplier = _dbComponent.GetDataSet("SELECT * FROM Leverantorer ORDER BY Leverantor", "Supplier");
				cboSupplier.DataSource = _dsSupplier.Tables["Supplier"];
				cboSupplier.DisplayMember = "Leverantor";
			} catch (Exception ex) {
				_theLogger.Debug(ex,Application.ProductVersion);
			}

			txtObjectName.Focus();
			// Spec data is not loaded when _strRevidera equals "Revidera".
			if (_strRevidera != "Revidera") LoadTheSpecData();

			FillPaintStuffz();
			ReadSawAndOwerMeasure();
			GetColorsFromRegistry();

			// A missing or blank TeklaActivated value leaves Tekla import disabled. Any other
			// value goes through bool.Parse, which accepts "True" or "false" in any letter case
			// and throws FormatException for text such as "1".
			var showTekla = false;
			var teklaActivated = RegistryHelper.GetValue("TeklaActivated", RegKey.Base);
			if (!string.IsNullOrWhiteSpace(teklaActivated))	showTekla = bool.Parse(teklaActivated);
			btnTeklaImport.Enabled = showTekla;

		    // When autoOpenLastUsedFile is set, the file history control is pointed at
		    // specificationFilePath and told to open it.
		    if (autoOpenLastUsedFile) {
		        fileHistory1.FilePath = specificationFilePath;
                fileHistory1.OpenSelectedFile();
            }
		}

		#region Specification handling

        private void btnToSpec_Click(object sender, EventArgs e) {		
			// Enabled only when the supplier text contains "Selledor" (case-sensitive). Visibility
			// is set separately below from the registry flag, so the button can be visible yet
			// disabled.
			btnSelledor.Enabled = cboSupplier.Text.Contains("Selledor");
            // The Selledor button, the three external-data boxes and their labels are shown only
            // when SelledorUser is exactly "1". Any other value, including a missing one, hides
            // all seven.
            var selledorUser = RegistryHelper.GetValue("SelledorUser", RegKey.Settings);
            if (selledorUser == "1") {
                btnSelledor.Visible = true;
                txtExtData.Visible = true;
                txtRfExtData.Visible = true;
                txtAluExtData.Visible = true;
                lblExtData.Visible = true;
                lblRfrExtData.Visible = true;
                lblAluExtData.Visible = true;
            } else {
                btnSelledor.Visible = false;
                txtExtData.Visible = false;
                txtRfExtData.Visible = false;
                txtAluExtData.Visible = false;
                lblExtData.Visible = false;
                lblRfrExtData.Visible = false;
                lblAluExtData.Visible = false;
            }

            // Saw width and overmeasure are written back only when the saw-width box is not blank.
            // After that the standard input tab is selected and the list columns are sized to
            // their content.
            GoToSpec();
			panelSpec.Dock = DockStyle.Fill;
			panelSpec.Visible = true;
			if (!string.IsNullOrWhiteSpace(txtSawWidth.Text)) WriteSawandOvermeasure();

			tcSpecInput.SelectedTab = tabStandard;
			AutoResizeColumns(); // Auto column width
		}

		#endregion

		#region Pricing control

        /// <summary>
        /// This handler and rbPriceCalcYes_CheckedChanged switch the same six controls: the
        /// montage, price-index and waste groups, the discount box and its label, and the
        /// steel-price-per-metre checkbox. Each acts only when its own button becomes checked, so
        /// the unchecking event raised by the other button does nothing.
        /// </summary>
        private void rbPriceCalcNo_CheckedChanged(object sender, EventArgs e) { 
			if (rbPriceCalcNo.Checked)
			{
				gbMontage.Visible = false;
				gbPriceIndex.Visible = false;
				gbWasteCalc.Visible = false;
				txtDiscount.Visible = false;
				lblPerCentDiscount.Visible = false;
				chkSteelPriceKrPerM.Visible = false;
			}
		}

		private void rbPriceCalcYes_CheckedChanged(object sender, EventArgs e)
		{
			if (rbPriceCalcYes.Checked)
			{
				gbMontage.Visible = true;
				gbPriceIndex.Visible = true;
				gbWasteCalc.Visible = true;
				txtDiscount.Visible = true;
				lblPerCentDiscount.Visible = true;
				chkSteelPriceKrPerM.Visible = true;
			}
		} 
		
		#endregion

		#region Paint handling

        /// <summary>
        /// Adds the selected paint option with its cost to the paint set, then refreshes the paint
        /// list.
        /// </summary>
        private void btnAddPaint_Click(object sender, EventArgs e) {
			AddToPaintSet(cboPaintOption.Text, txtPaintCost.Text); // Lägg till ev. målning i målningsstruktur
			RefreshLbPaint(true);				  // Läs om lbPaintCost
		}

        private void btnRemovePaint_Click(object sender, EventArgs e) {
			RemoveFromPaintSet();
		}

        /// <summary>
        /// If the chosen profile is the one last added, its last dimension and quality are restored
        /// after filtering. The dimension label reads "Tjocklek*Bredd" when _steelCategory starts
        /// with "PLÅT", compared case-insensitively through ToUpper, and "Dimension" otherwise.
        /// </summary>
        private void cboProfile_SelectedIndexChanged(object sender, EventArgs e) {
			FilterDimension();
			if (cboProfile.Text == _lastAddedProfile) {
				cboDimension.Text = _lastAddedDimension;
				cboQuality.Text = _lastAddedQuality;
			}
			lblDimension.Text = _steelCategory.ToUpper().StartsWith("PLÅT") ? "Tjocklek*Bredd" : "Dimension";
		}

		/// <summary>
		/// Each dimension combo refilters the quality list for its own article type: black steel,
		/// aluminium or stainless.
		/// </summary>
		private void cboDimension_SelectedIndexChanged(object sender, EventArgs e)
		{
			FilterQuality(TypeOfArticle.BlackSteel);
		}

		private void cboAluDimension_SelectedIndexChanged(object sender, EventArgs e)
		{
			FilterQuality(TypeOfArticle.Aluminum);
		}

		private void cboRfDimension_SelectedIndexChanged(object sender, EventArgs e)
		{
			FilterQuality(TypeOfArticle.Stainless);
		}

		/// <summary>
		/// Enables or clears the KM A and KM B boxes and the V combo to match the cutting-type
		/// code, ignoring letter case. For example "b" becomes "B": KM A is enabled, KM B is set to
		/// "0" and disabled, and V is enabled. Unknown codes enable all three. Empty text disables
		/// both KM boxes with "0" and leaves V as it was. Any exception is logged at Debug level.
		/// </summary>
		private void txtCuttingType_TextChanged(object sender, EventArgs e)
		{
			try {
				if (txtCuttingType.Text.Length > 0) {
					string cType = txtCuttingType.Text; cType = cType.ToUpper();

					switch (cType.ToUpper()) {
						case "A":
                        case "PA":
                        case "T":
                        case "HR":
                            txtKMA.Text = "0";
                            txtKMA.Enabled = false;
                            txtKMB.Text = "0";
                            txtKMB.Enabled = false;
                            cboV.Enabled = false;
                            break;
                        case "B":
                        case "C":  
                        case "F":
                        case "I":
                        case "RX":
                            txtKMA.Enabled = true;
                            txtKMB.Text = "0";
                            txtKMB.Enabled = false;
                            cboV.Enabled = true;
                            break;
                        case "D":
                        case "E":
                        case "G":
                        case "H":
                            txtKMA.Text = "0";
                            txtKMA.Enabled = false;
                            txtKMB.Enabled = true;
                            cboV.Enabled = true;
                            break;
                        default:
                            txtKMA.Enabled = true;
                            txtKMB.Enabled = true;
                            cboV.Enabled = true;
                            break;
					}
					// For sheet categories, codes "R" and "HR" force both KM boxes to "0" and turn
					// the dimension into a round one. This overrides the default branch that
					// enabled them for "R". Worked example for "10*200": 'ø' is appended, giving
					// "10*200ø". Everything from the first '*' onward is then replaced by "ø",
					// giving "10ø". For "HR", "/2" is added, giving "10ø/2". Running the handler
					// again leaves a value that is already converted unchanged.
					if (_steelCategory.ToUpper().StartsWith("PLÅT")) {
						cType = cType.ToUpper();
						if (cType == "R" || cType == "HR") {
							txtKMA.Text = "0";
							txtKMA.Enabled = false;
							txtKMB.Text = "0";
							txtKMB.Enabled = false;
							if (cboDimension.Text.IndexOf('ø') == -1)
								cboDimension.Text = cboDimension.Text + 'ø';
							if (cboDimension.Text.IndexOf('*') != -1)
								cboDimension.Text = cboDimension.Text.Substring(0, cboDimension.Text.IndexOf("*")) + "ø";
							if (cType.ToUpper() == "HR" && !cboDimension.Text.EndsWith("/2"))
								cboDimension.Text += "/2";
						}
					}
				}else {
					txtKMA.Text = "0";
					txtKMA.Enabled = false;
					txtKMB.Text = "0";
					txtKMB.Enabled = false;
				}
			} catch (Exception ex) {
				_theLogger.Debug(ex,Application.ProductVersion);
			}
		} 
		#endregion

		#region ListView handling

        /// <summary>
        /// Adds the current black steel input as a row.
        /// </summary>
        private void btnAddToGrid_Click(object sender, EventArgs e) {
			PrepareListviewAdd(TypeOfArticle.BlackSteel);
		}

        /// <summary>
        /// Adds a group header row, then returns to the tab recorded in _previousTab.
        /// </summary>
        private void btnAddGroupRow_Click(object sender, EventArgs e) {
			PrepareListviewAdd(TypeOfArticle.Header);
			SelectPreviousTab();
		} 

		/// <summary>
		/// Typing '*' in the littra box jumps to the group tab and records black steel as the tab
		/// to return to after the header is added. The key press itself is not marked handled.
		/// </summary>
		private void txtLittra_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '*') {
				_previousTab = TypeOfArticle.BlackSteel;
				tcSpecInput.SelectedTab = tabGroup;
				return;
			}
		}
		#endregion

		#region Results and Print

        /// <summary>
        /// An empty spec is refused with an information box. During calculation the button is
        /// disabled and the AppStarting cursor is shown. _showResultGUI is set true here, while
        /// SpecControl_Leave sets it false before making the same call.
        /// </summary>
        private void btnShowResult_Click(object sender, EventArgs e) {
			if (listViewSpec.Items.Count <= 0) {
				MessageBox.Show("Din spec innehåller inga artiklar. Var vänlig slutför inmatning innan du fortsätter till resultatet.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			Cursor = Cursors.AppStarting;
			btnShowResult.Enabled = false;
			_showResultGUI = true;
			ShowResultButtonClick();
			panelSpec.Focus();
			btnShowResult.Enabled = true;
			Cursor = Cursors.Default;
		}

        private void dgIncrease_Leave(object sender, EventArgs e) {
			ModifiedIncrease();
		}

        private void txtLength_Enter(object sender, EventArgs e) {
			txtLength.SelectAll();
		}

        private void txtAmount_Enter(object sender, EventArgs e) {
			txtAmount.SelectAll();
		}

		/// <summary>
		/// The cutting-type picture is placed relative to the control's centre at (Width/2 − 200,
		/// Height/2 − 280). For example, a 1000×800 control places it at (300, 120). Sheet
		/// categories show the second picture. txtCuttingType_Leave hides both pictures again.
		/// </summary>
		private void txtCuttingType_Enter(object sender, EventArgs e)
		{
			txtCuttingType.SelectAll();

			var x = this.Width / 2;
			var y = this.Height / 2;

			if (_steelCategory.ToUpper().StartsWith("PLÅT")) {
				lblCyttingTypesImage2.Location = new Point(x - 200, y - 280);
				lblCyttingTypesImage2.Visible = true;
				lblCyttingTypesImage2.BringToFront();
			} else {
			    lblCuttingTypesImage.Location = new Point(x - 200, y - 280);
			    lblCuttingTypesImage.Visible = true;
			    lblCuttingTypesImage.BringToFront();
            }
		}

        /// <summary>
        /// Changes to workshop time or workshop rate recalculate "workshop" costs, and changes to
        /// montage time or rate recalculate "mounting". Blank text is ignored.
        /// </summary>
        private void txtWorkShopTime_TextChanged(object sender, EventArgs e) {
			if (txtWorkShopTime.Text.Length > 0)	UpdateHourCosts("workshop");
		}

        private void txtMontageTime_TextChanged(object sender, EventArgs e) {
			if (txtMontageTime.Text.Length > 0)		UpdateHourCosts("mounting");
		}

        private void txtKrHour1_TextChanged(object sender, EventArgs e) {
			if (txtKrHour1.Text.Length > 0)			UpdateHourCosts("workshop");
		}

        private void txtKrHour2_TextChanged(object sender, EventArgs e) {
			if (txtKrHour2.Text.Length > 0)			UpdateHourCosts("mounting");
		}

        /// <summary>
        /// Painting time recalculates painting when the box is not blank. The text is then stored
        /// in hour-cost slot 7 even when it is blank.
        /// </summary>
        private void txtPaintingTime_TextChanged(object sender, EventArgs e) {
			if (txtPaintingTime.Text.Length > 0)	UpdateHourCosts("painting");
			_theSpecObject.SetTheHourCostAry(7, txtPaintingTime.Text);
		}

        /// <summary>
        /// The painting rate is stored in hour-cost slot 5 only when the box is not blank. Painting
        /// is recalculated after that in every case.
        /// </summary>
        private void txtKrHour3_TextChanged(object sender, EventArgs e) {
			if (txtKrHour3.Text.Length > 0)			_theSpecObject.SetTheHourCostAry(5, txtKrHour3.Text);
			UpdateHourCosts("painting");
		}

        /// <summary>
        /// Non-blank waste text recalculates waste, then is stored in hour-cost slot 2 and as
        /// WastePercent.
        /// </summary>
        private void txtWaste_TextChanged(object sender, EventArgs e) {
			if (txtWaste.Text.Length > 0) {
				UpdateHourCosts("waste");
				_theSpecObject.SetTheHourCostAry(2, txtWaste.Text);
				_theSpecObject.WastePercent = txtWaste.Text;
			}
		}

        private void txtProcessingDiscount_TextChanged(object sender, EventArgs e) {
			UpdateTotal();
		}

        /// <summary>
        /// Processing costs are recalculated, then the result, and only then is the processing
        /// array stored.
        /// </summary>
        private void txtStraightStall_Leave(object sender, EventArgs e) {
			UpdateProcessingCosts();
			UpdateResult();
			SetTheProcessingAry();
		}

		#region Save spec
        /// <summary>
        /// Save As and Save both disable both save buttons during the save and fill in the company
        /// name first. Save As passes true as a second argument to SaveObjToFile. Only plain Save
        /// sends telemetry afterwards.
        /// </summary>
        private void btnSaveSpecAs_Click(object sender, EventArgs e) {
			Cursor.Current = Cursors.WaitCursor;
			btnSaveSpec.Enabled = false;
			btnSaveSpecAs.Enabled = false;
			_theSpecObject.CompanyName = GetCompanyName();
            SaveObjToFile(false, true);
			btnSaveSpec.Enabled = true;
			btnSaveSpecAs.Enabled = true;
			Cursor.Current = Cursors.Default;
		}

        private void btnSaveSpec_Click(object sender, EventArgs e) {
			Cursor.Current = Cursors.WaitCursor;
			btnSaveSpec.Enabled = false;
			btnSaveSpecAs.Enabled = false;
			_theSpecObject.CompanyName = GetCompanyName();
		    SaveObjToFile(false);
			btnSaveSpec.Enabled = true;
			btnSaveSpecAs.Enabled = true;
			Cursor.Current = Cursors.Default;
			TrackSpecMetrics();
		}

        /// <summary>
        /// Sends a "FileSave" telemetry event with the supplier as a property and the totals as
        /// metrics. GetTheResult slots map as follows: 0 steel, 1 machine, 2 cutting, 3 paint, 4
        /// workshop, 5 montage, 6 shipping, 7 spill, 8 misc, 9 total, 10 own profiles. Each slot is
        /// parsed to float and widened to double. Only the TrackEvent call is guarded, and its
        /// exceptions are logged at Debug level.
        /// </summary>
        private void TrackSpecMetrics() {
            var eventProperties = new Dictionary<string, string>();
            var eventMetrics = new Dictionary<string, double>();

            eventProperties["Supplier"] = _theSpecObject.Supplier;
            eventMetrics["TotalWeight"] = (double)_theSpecObject.TotalWeight;
            eventMetrics["TotalSurface"] = (double)_theSpecObject.TotalSurface;
            eventMetrics["TotalCost"] = (double)Parse.StringToFloat(_theSpecObject.GetTheResult(9));
            eventMetrics["SteelCost"] = (double)Parse.StringToFloat(_theSpecObject.GetTheResult(0));
            eventMetrics["MachineCost"] = (double)Parse.StringToFloat(_theSpecObject.GetTheResult(1));
            eventMetrics["CuttingCust"] = (double)Parse.StringToFloat(_theSpecObject.GetTheResult(2));
            eventMetrics["PaintCost"] = (double)Parse.StringToFloat(_theSpecObject.GetTheResult(3));
            eventMetrics["WorkshopCost"] = (double)Parse.StringToFloat(_theSpecObject.GetTheResult(4));
            eventMetrics["MontageCost"] = (double)Parse.StringToFloat(_theSpecObject.GetTheResult(5));
            eventMetrics["ShippingCost"] = (double)Parse.StringToFloat(_theSpecObject.GetTheResult(6));
            eventMetrics["SpillCost"] = (double)Parse.StringToFloat(_theSpecObject.GetTheResult(7));
            eventMetrics["MiscCost"] = (double)Parse.StringToFloat(_theSpecObject.GetTheResult(8));
            eventMetrics["OwnProfilesCost"] = (double)Parse.StringToFloat(_theSpecObject.GetTheResult(10));

            try {
                _telemetryClient.TrackEvent("FileSave", eventProperties, eventMetrics);
            }
            catch (Exception ex) {
                _theLogger.Debug(ex);
            }
        }

		#endregion

        /// <summary>
        /// Leaving the workshop-time box stores the whole hour-cost array.
        /// </summary>
        private void txtWorkShopTime_Leave(object sender, EventArgs e) {
			SetTheHourCostAry();
		}

        private void txtLength_TextChanged(object sender, EventArgs e) {
			/* Snabbkommando för att snabbt lägga in platsmått. "*"-tecknet i längd-fältet skriver som default in "Platsmått: ______________" i anteckningsfältet.
             * Det platsmäts. Indatan markeras och cursorn hoppar till antal.
             */
			if (!txtLength.Text.EndsWith("*")) return;
			// For example, typing "120*" fills the note with the site-measure placeholder, strips
			// the star to leave "120" and moves focus to the amount box. Removing the star raises
			// TextChanged again, but the text no longer ends with '*', so that second call returns
			// at once.
			txtNote.Text = "Platsmått: ___________";
			txtLength.Text = txtLength.Text.Remove(txtLength.Text.Length - 1, 1);
			txtAmount.Focus();
		}

        /// <summary>
        /// If the spec has no rows, the spec-button handler is invoked with null arguments, which
        /// it does not use, to rebuild the input view.
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e) {
			_isLoaded = true;
			_hasReturned = true;
			panelSpec.Visible = true;
			panelSpec.BringToFront();
			panelResult.SendToBack();
			if (listViewSpec.Items.Count < 1) btnToSpec_Click(null, null);
		}

		#region Paint handling

        private void tabCtrl_SelectedIndexChanged(object sender, EventArgs e) {
			// Paint data is reloaded whenever the paint tab is selected.
			if (tabCtrl.SelectedTab == tabPaint) FillPaintStuffz();
		}

        /// <summary>
        /// The price is taken from the same position in _paintCostAry as the option's position in
        /// _paintAry. An option not found there gives index −1, and the resulting exception is
        /// logged with "1.2". Options starting with "*" are priced per kg, all others per m².
        /// </summary>
        private void cboPaintOption_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				txtPaintCost.Text = _paintCostAry[Array.IndexOf(_paintAry, cboPaintOption.Text)];
				lblPaintPrice.Text = cboPaintOption.Text.StartsWith("*") ? "kr/kg" : "kr/m²";
			} catch (Exception ex) {
				_theLogger.Debug(ex,"1.2");
			}
		}

        /// <summary>
        /// Moves to the next settings tab.
        /// </summary>
        private void btnNextTab1_Click(object sender, EventArgs e) {
			if (tabCtrl.SelectedIndex < tabCtrl.TabCount) tabCtrl.SelectedIndex++;
		}

		#endregion

		#region Print Preview

        /// <summary>
        /// Each preview choice resets the group and row counters to zero, so paging starts at the
        /// first row, and then scrolls to the top. The report choice also resets reportPageCounter
        /// to 1, builds the report once and afterwards reuses it through Reset. With no option
        /// checked nothing happens.
        /// </summary>
        private void btnShowPreview_Click(object sender, EventArgs e) {
			if (rbIndata.Checked) {
				_thingGroupCounter = 0;
				_rowListCounter    = 0;
				ShowInDataPreview();
				GoToTop();
			} else if (rbCostSummary.Checked) {
				_thingGroupCounter = 0;
				_rowListCounter    = 0;
				ShowCostSummaryPreview();
				GoToTop();
			} else if (rbWeights.Checked) {
				_thingGroupCounter = 0;
				_rowListCounter    = 0;
				ShowWeightsMasses();
				GoToTop();
            } else if (rbReport.Checked) {
                reportPageCounter = 1;
                if (report == null) report = BuildReport();
                else report.Reset();
                _thingGroupCounter = 0;
				_rowListCounter    = 0;
				ShowCostSummaryPreview2();
				GoToTop();
			}
		}

        /// <summary>
        /// Each PrintPage handler delegates the page drawing to its matching print routine.
        /// </summary>
        private void printDocIndata_PrintPage(object sender, PrintPageEventArgs e) {
			PrintCostSummaryReport(e);
		}

		private void prtLandscapeDoc_PrintPage(object sender, PrintPageEventArgs ev) {
			PrintLandscape(ev);
		}

		private void prtPortraitDoc_PrintPage(object sender, PrintPageEventArgs ev) {
			PrintKostnadssammandrag(ev);
			// specificationBindingSource1 is rebound to _theSpecObject after every portrait page
			// is drawn.
			specificationBindingSource1.DataSource = _theSpecObject;
		}

		private void prtPrintMasses_PrintPage(object sender, PrintPageEventArgs ev) {
			PrintMasses(ev);
		}

        private void btnPrint_Click(object sender, EventArgs e) {
			PrintClick();
		}

        /// <summary>
        /// The zoom menu items set fixed factors, and their numbers do not follow the factor order:
        /// item 11 is 1.25 and item 10 is 1.75. Setting Zoom switches PrintPreviewControl's
        /// AutoZoom off, which the auto-zoom item turns back on.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e) {
			prtPrevCont.Zoom = 0.5;
		}

        private void toolStripMenuItem3_Click(object sender, EventArgs e) {
			prtPrevCont.Zoom = 0.6;
		}

        private void toolStripMenuItem4_Click(object sender, EventArgs e) {
			prtPrevCont.Zoom = 0.7;
		}

        private void toolStripMenuItem5_Click(object sender, EventArgs e) {
			prtPrevCont.Zoom = 0.8;
		}

        private void toolStripMenuItem6_Click(object sender, EventArgs e) {
			prtPrevCont.Zoom = 0.9;
		}

        private void toolStripMenuItem7_Click(object sender, EventArgs e) {
			prtPrevCont.Zoom = 1.0;
		}

        private void toolStripMenuItem8_Click(object sender, EventArgs e) {
			prtPrevCont.Zoom = 1.5;
		}

        private void toolStripMenuItem11_Click(object sender, EventArgs e) {
			prtPrevCont.Zoom = 1.25;
		}

        private void toolStripMenuItem10_Click(object sender, EventArgs e) {
			prtPrevCont.Zoom = 1.75;
		}

        private void toolStripMenuItem9_Click(object sender, EventArgs e) {
			prtPrevCont.Zoom = 2.0;
		}

        private void autoZoomToolStripMenuItem_Click(object sender, EventArgs e) {
			prtPrevCont.AutoZoom = true;
		}

        private void skrivUtToolStripMenuItem_Click(object sender, EventArgs e) {
			PrintClick();
		}

		#endregion

		#region Onchange event
        /// <summary>
        /// Spill changes recalculate waste only when txtWaste, not the spill box itself, is not
        /// blank.
        /// </summary>
        private void txtSpillStuff_TextChanged(object sender, EventArgs e) {
			if (txtWaste.Text.Length > 0) UpdateHourCosts("waste");
		}

        /// <summary>
        /// Shipping is recalculated only when _dsSpecHasChanges is set. btnBack_Click clears that
        /// flag.
        /// </summary>
        private void txtShippingCost_TextChanged(object sender, EventArgs e)		{
			if (txtShippingCost.Text.Length > 0 && _dsSpecHasChanges) UpdateHourCosts("shipping");
		}

        /// <summary>
        /// Non-blank machine cost is stored in result slot 1. The result is recalculated only when
        /// Validation.IsNumerical accepts the text.
        /// </summary>
        private void txtMaskinCost_Leave(object sender, EventArgs e)	{
			if (!string.IsNullOrWhiteSpace(txtMaskinCost.Text)) { _theSpecObject.SetTheResult(1, txtMaskinCost.Text); }
			if (Validation.IsNumerical(txtMaskinCost.Text, true)) { UpdateResult(); }
		}

        private void txtPaintDiscount_TextChanged(object sender, EventArgs e)	{
			UpdatePaintDiscount();
		}

        /// <summary>
        /// Text that cannot be parsed shows a warning with the exception message. The discount is
        /// then reset to 0 both on the object and in the box, and the box is selected for re-entry.
        /// </summary>
        private void txtPaintDiscount_Leave(object sender, EventArgs e) {
			try { _theSpecObject.PaintDiscount = Parse.StringToFloat(txtPaintDiscount.Text);}
			catch (Exception ex)
			{
				MessageBox.Show("Felaktigt format, ange endast siffror. Använd decimalkomma.\n\n" + ex.Message, "Felaktigt indataformat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				_theSpecObject.PaintDiscount = 0.0f; txtPaintDiscount.Text = "0"; txtPaintDiscount.SelectAll();
			}
		}

        /// <summary>
        /// Leaving with unsaved changes asks Yes/No/Cancel. Yes recalculates without showing
        /// results and saves. No sets _hasSaved so the question is not asked again. Cancel moves
        /// focus to the littra box and then to the save button, and keeps _hasSaved false.
        /// </summary>
        private void SpecControl_Leave(object sender, EventArgs e) {
			if (_hasSaved) return;
			var reply = MessageBox.Show("Vill Du spara de ändringar som gjorts i projekt\"" + _theSpecObject.ObjectName + "\"", "Data kan gå förlorad!", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
			switch (reply) {
				case DialogResult.Yes:
					_showResultGUI = false;
					ShowResultButtonClick();
					SaveObjToFile(false);
					return;
				case DialogResult.No:
					_hasSaved = true;
					return;
				case DialogResult.Cancel:
					txtLittra.Focus();
					btnSaveSpec.Focus();
					_hasSaved = false;
					return;
			}
		}

        /// <summary>
        /// Up and down arrows open the profile drop-down.
        /// </summary>
        private void cboProfile_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
				cboProfile.DroppedDown = true;
		}

        private void cboDimension_TextChanged(object sender, EventArgs e) {
			// The label reads "Diam." only when 'ø' appears at index 2 or later. "10ø" gives
			// "Diam.", while "ø10" (index 0) gives "Längd".
			lblLength.Text = cboDimension.Text.IndexOf('ø') > 1 ? "Diam." : "Längd";
		}

        /// <summary>
        /// Returns to the tab-control panel and clears _dsSpecHasChanges, so shipping edits no
        /// longer recalculate until the flag is set again.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e) {
			panelSpec.Visible = false;
			panelResult.Visible = false;
			panelTabCtrl.Visible = true;
			panelTabCtrl.BringToFront();
			_dsSpecHasChanges = false;
		}

        /// <summary>
        /// Length text is normalised with the number format held in _nfi.
        /// </summary>
        private void txtLength_Leave(object sender, EventArgs e) {
			txtLength.Text = Validation.ValidateLength(txtLength.Text, _nfi);
		}

        private void dgMiscCost_CurrentCellChanged(object sender, EventArgs e) {
			/* Cellbytet läser in en eventuell ändring av kostnaden för "övriga kostnader"
			 * och räknar om tabellen. Också modifieringen triggas av cellbytet.
			 */
			if (dgMiscCost.CurrentCell.RowNumber > 14) SendKeys.Send("{TAB}");
			if (_theSpecObject.PriceCalculation)	 ModifiedMiscCost2();
		}

        private void dgMiscCost_Leave(object sender, EventArgs e) {
			if (_theSpecObject.PriceCalculation)	 ModifiedMiscCost2();
		}

        private void dgIncrease_CurrentCellChanged(object sender, EventArgs e) {
			// In the increase grid, Tab is sent past row index 5. The increase is then re-read on
			// every cell change.
			if (dgIncrease.CurrentCell.RowNumber > 5) SendKeys.Send("{TAB}");
			ModifiedIncrease();
		}

        private void btnRowUp_Click(object sender, EventArgs e) {
			MoveRowUp();
		}

        private void btnRowDown_Click(object sender, EventArgs e) {
			MoveRowDown();
		}

        /// <summary>
        /// Paste is enabled only when rows have been copied into _theLvIs. Copy is enabled only
        /// when at least one row is checked.
        /// </summary>
        private void gridContext_Popup(object sender, EventArgs e) {
			mnuPaste.Enabled = _theLvIs != null;
			mnuCopy.Enabled = listViewSpec.CheckedItems.Count > 0;
		}

        /// <summary>
        /// Blank text leaves Discount unchanged. Text int.Parse rejects, such as "5,5", sets it to
        /// 0.
        /// </summary>
        private void TxtDiscount_TextChanged(object sender, EventArgs e) {
			/* Eventhändelse som läser rabatten som lagts in i textrutan.
			 * Om användaren går vidare i programmet ska detta värde sparas.
			 */

			if (!string.IsNullOrWhiteSpace(txtDiscount.Text.Trim()))
				try { _theSpecObject.Discount = int.Parse(txtDiscount.Text); }
				catch (Exception) 
				{ _theSpecObject.Discount = 0; } // Förklaringen till felet kan vara att någon skrivt in ord i rabattfältet
		}

        private void mnuCopy_Click(object sender, EventArgs e) {
			GridCopy();
		}

        /// <summary>
        /// After pasting, the list is repainted and the totals are recomputed.
        /// </summary>
        private void mnuPaste_Click(object sender, EventArgs e) {
			GridPaste();
			RepaintListView();
			UpdateTotals();
		}

        private void rTxtNotes_Leave(object sender, EventArgs e) {
			_theSpecObject.Notes = rTxtNotes.Text;
		}

        private void txtResultDiscount_TextChanged(object sender, EventArgs e) {
			var _sDiscount = txtResultDiscount.Text;	
			if (string.IsNullOrWhiteSpace(_sDiscount)) _sDiscount = "0";
			// Blank counts as 0. Non-integer text also counts as 0, as in
			// TxtDiscount_TextChanged.
			int discount;
			if (!int.TryParse(_sDiscount, out discount)) discount = 0;
			_theSpecObject.Discount = discount;
			// The discounted steel price is refreshed before the overall result.
			UpdateSteelPriceIncludingDiscount();
			UpdateResult();
		}

        /// <summary>
        /// Unlike the TextChanged handler, Leave also writes "0" back into the box for blank or
        /// non-integer text. For example, "abc" becomes "0" and Discount becomes 0.
        /// </summary>
        private void txtResultDiscount_Leave(object sender, EventArgs e) {
			var sDiscount = txtResultDiscount.Text;
			if (string.IsNullOrWhiteSpace(txtResultDiscount.Text)) { txtResultDiscount.Text = "0"; sDiscount = "0"; }
			int discount;
			if (!int.TryParse(sDiscount, out discount)) { txtResultDiscount.Text = "0"; discount = 0; }
			_theSpecObject.Discount = discount;
			UpdateSteelPriceIncludingDiscount();
			UpdateResult();
		}

        /// <summary>
        /// A given price other than blank or "0" overrides result slot 0 and grossistPrice and is
        /// shown unformatted. Otherwise grossistPrice is cleared and slot 0 is refilled. It takes
        /// the shown total when the result discount parses above 0, or _theSpecData.getTotal() when
        /// it does not. The label then shows that value with two decimals.
        /// </summary>
        private void txtGivenSteelPrice_Leave(object sender, EventArgs e)	{
			btnSaveSpec.Focus();
			if (!string.IsNullOrWhiteSpace(txtGivenSteelPrice.Text) && txtGivenSteelPrice.Text != "0") {
				_theSpecObject.SetTheResult(0, txtGivenSteelPrice.Text);
				_theSpecObject.grossistPrice = Parse.StringToFloat(txtGivenSteelPrice.Text);
				lblTotalResult.Text = _theSpecObject.grossistPrice.ToString();
			} else if (string.IsNullOrWhiteSpace(txtGivenSteelPrice.Text) || txtGivenSteelPrice.Text == "0") {
				_theSpecObject.SetTheResult(0, Parse.StringToFloat(txtResultDiscount.Text) > 0 ? lblTotalResult.Text : _theSpecData.getTotal().ToString());
				_theSpecObject.grossistPrice = 0.0f;
				lblTotalResult.Text = $"{Parse.StringToFloat(_theSpecObject.GetTheResult(0)):N2}";
			}
			UpdateResult();
		}

        /// <summary>
        /// The code is upper-cased. Blank text falls back to the previous black-steel cut type
        /// before validation against _steelCategory. An invalid code shows an error and returns
        /// focus to the box. Both cutting-type pictures are hidden either way.
        /// </summary>
        private void txtCuttingType_Leave(object sender, EventArgs e) {
			txtCuttingType.Text = txtCuttingType.Text.ToUpper();
			if (string.IsNullOrWhiteSpace(txtCuttingType.Text)) GetPreviousCutType(TypeOfArticle.BlackSteel);
			if (!Validation.ValidateCutType(_steelCategory, txtCuttingType.Text))
			{
				MessageBox.Show(this, "Angiven kaptyp är ej tillåten.\r\nVälj önskad kaptyp enligt kapfigurerna.", "Felaktig inmatning", MessageBoxButtons.OK, MessageBoxIcon.Error);
				txtCuttingType.Focus();
			}
			lblCuttingTypesImage.Visible = false;
			lblCyttingTypesImage2.Visible = false;
		}

		/// <summary>
		/// Both own-profile buttons open the same own-profile loader.
		/// </summary>
		private void btnOwnProfiles_Click(object sender, EventArgs e) {
			LoadOwn();
		}

		private void btnTheOwn_Click(object sender, EventArgs e) {
			LoadOwn();
		}

		private void dgMiscActivity_Leave(object sender, EventArgs e)
		{
			/* Skickar vidare till den del som räknar om specen med nya "övriga kostnader" om detta värde skiljer sig från tidigare tid. */
			if (_theSpecObject.PriceCalculation) ModifiedMiscCost2();
		}

        /// <summary>
        /// Tab is sent past row index 14. Misc costs are recalculated only when price calculation
        /// is on.
        /// </summary>
        private void dgMiscActivity_CurrentCellChanged(object sender, EventArgs e) {
			if (dgMiscActivity.CurrentCell.RowNumber > 14) SendKeys.Send("{TAB}");
			if (_theSpecObject.PriceCalculation) ModifiedMiscCost2();
		}

        /// <summary>
        /// Adds the current machine input as a row.
        /// </summary>
        private void btnAddMachine_Click(object sender, EventArgs e) {
			PrepareListviewAdd(TypeOfArticle.Machine);
		}

        private void btnCutSpecClose_Click(object sender, EventArgs e) {
			gbCutSpec.Visible = false;
			gbCutSpec.SendToBack();
		}

        /// <summary>
        /// Each non-null entry in the completed and not-completed cut lists is split on ';' into
        /// one list row. The first part becomes the item text and the rest become subitems, so
        /// "A;B;C" gives item "A" with subitems "B" and "C". Both lists are cleared first, so
        /// repeated clicks do not duplicate rows.
        /// </summary>
        private void btnCutSpec_Click(object sender, EventArgs e) {
			gbCutSpec.Visible = true;
			gbCutSpec.BringToFront();
			char[] delimiter = ";".ToCharArray();
			lvCutsDone.Items.Clear();
			lvCutsNotDone.Items.Clear();

			var doneList =
			    from t in _theSpecObject.cutsCompleted
			    where t != null
			    select t.Split(delimiter)
			    into cutsDone
			    select new ListViewItem(cutsDone);

			foreach (var lvi in doneList)
				lvCutsDone.Items.Add(lvi);

			var notDoneList =
			    from t in _theSpecObject.cutsNotCompleted
			    where t != null
			    select t.Split(delimiter)
			    into cutsNotDone
			    select new ListViewItem(cutsNotDone);
				
			foreach (var lv in notDoneList)
				lvCutsNotDone.Items.Add(lv);
		}
		#endregion

		#region Article keypressed

        private void cboProfile_KeyPress(object sender, KeyPressEventArgs e) {
			// Enter adds a row only while the drop-down is closed. With the drop-down open, Enter
			// just picks the item.
			if (e.KeyChar == '\r' && !cboProfile.DroppedDown) PrepareListviewAdd(TypeOfArticle.BlackSteel);
		}

        /// <summary>
        /// KeyPress runs before the typed character reaches Text. So 'x', 'X' or '*' refilters
        /// quality and compares the dimension as it stood before the key. If that equals the last
        /// added dimension and its quality is still listed, that quality is restored and Enter
        /// handling is skipped.
        /// </summary>
        private void cboDimension_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == 'x' || e.KeyChar == 'X' || e.KeyChar == '*') {
				FilterQuality(TypeOfArticle.BlackSteel);
				if (cboDimension.Text == _lastAddedDimension)
					if (cboQuality.Items.Contains(_lastAddedQuality)) {
						cboQuality.Text = _lastAddedQuality;
						return;
					}
			}
			if (e.KeyChar == '\r' && !cboDimension.DroppedDown) PrepareListviewAdd(TypeOfArticle.BlackSteel);
		}

        private void txtLength_KeyPress(object sender, KeyPressEventArgs e) {
			// Enter in the length box adds the black steel row.
			if (e.KeyChar == '\r') PrepareListviewAdd(TypeOfArticle.BlackSteel);
		}

        #endregion

        #endregion

    }
}
