/*
 * Handles the events of the specification editor. Each article type has its own input tab. Enter
 * in a field, or the add button, passes the tab's type to PrepareListviewAdd. Selecting a row in
 * listViewSpec does the reverse: it reads the type name stored in the row and copies the row's
 * cells back into that tab. Leave handlers tidy the input (upper-case profiles, '*' as the
 * dimension separator, "0" for blank numbers), then refresh the dimension and quality filters.
 * Cost fields push their values into _theSpecObject and recompute the result. The result list is
 * edited in place through a floating _editBox. The mouse-down handler records the hit item and the
 * pointer position, and the double-click handler reads that state back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VelmeNix.SpecObject;

using Spec.Exporters;
using Spec.Models;
using Util;
using Action = System.Action;
using Application = System.Windows.Forms.Application;
using Microsoft.ApplicationInsights;
using NLog;

namespace Spec
{
    public partial class SpecControl : UserControl
    {
        #region ENUMERATORS

        public enum SpecFileMode
        {
            Create = 0,
            Revise = 10,
            Review = 20
        }

        private enum AddRowAction
        {
            AddNew = 0,
            InsertAbove = 1,
            Replace = 2
        }

        private enum Align
        {
            Right = 0,
            Left = 1
        }

        /// <summary>
        /// The member names are compared as strings with sub-item 15 of each listViewSpec row.
        /// Renaming a member stops existing rows from matching their branch in
        /// listViewSpec_SelectedIndexChanged.
        /// </summary>
        public enum TypeOfArticle
        {
            Header = 0,
            BlackSteel = 1,
            Stainless = 2,
            Aluminum = 3,
            OwnProfile = 4,
            Machine = 5
        }

        #endregion

        /// <summary>
        /// Signature for a callback that receives a file name and a VelmeNixPart value.
        /// </summary>
        public delegate void LoadComponentDelegate(string actualFileName, Util.Global.VelmeNixPart whatPart);

        /// <summary>
        /// A single NLog logger shared by the class. Most handlers below catch exceptions and log
        /// them at Debug level, often with the application's product version, instead of showing
        /// them.
        /// </summary>
        private static Logger _theLogger = LogManager.GetCurrentClassLogger();

        #region events

        /// <summary>
        /// Reloads the own-profile list from the category text each time a different category is
        /// picked.
        /// </summary>
        private void cboCat_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadOwnProfiles(cboCat.Text);
        }

        /// <summary>
        /// A new profile refreshes both dimensions and qualities. Dimensions are loaded first;
        /// cboDim_SelectedIndexChanged then covers the case where only the dimension changes.
        /// </summary>
        private void cboProf_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadOwnDimensions();
            LoadOwnQualities();
        }

        private void cboDim_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadOwnQualities();
        }

        /// <summary>
        /// A blank length is replaced with "0" when focus leaves, so the field is never left empty.
        /// txtAmou_Leave does the same for the amount.
        /// </summary>
        private void txtLen_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtLen.Text))
            {
                txtLen.Text = @"0";
            }
        }

        private void txtAmou_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtAmou.Text))
            {
                txtAmou.Text = @"0";
            }
        }

        private void btnAddOwn_Click(object sender, EventArgs e)
        {
            PrepareListviewAdd(TypeOfArticle.OwnProfile);
        }

        /// <summary>
        /// Loads a clicked specification row back into the input tab for its article type, so the
        /// row can be edited. The first check also guards the index read from SelectedIndices.
        /// </summary>
        private void listViewSpec_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (listViewSpec.SelectedItems.Count == 1 && listViewSpec.SelectedIndices[0] < listViewSpec.Items.Count)
                {
                    try
                    {
                        // The item is kept before the selection is cleared. Clearing raises this
                        // handler again with no selected item; that call takes the else branch and
                        // only moves focus.
                        ListViewItem iCurrentItem = listViewSpec.SelectedItems[0];
                        listViewSpec.SelectedItems.Clear();
                        iCurrentItem.Checked = true;

                        try
                        {
                            // Sub-item 15 holds the article type name, such as "BlackSteel".
                            // Columns 1–11, 14 and 16 carry profile, dimension, length, amount,
                            // cut type, the two cut angles, the three option boxes, quality, note
                            // and extra data.
                            if (iCurrentItem.SubItems[15].Text == TypeOfArticle.BlackSteel.ToString())
                            {
                                tcSpecInput.SelectedTab = tabStandard;

                                txtLittra.Text = iCurrentItem.Text;
                                cboProfile.Text = iCurrentItem.SubItems[1].Text;
                                cboDimension.Text = iCurrentItem.SubItems[2].Text;
                                txtLength.Text = iCurrentItem.SubItems[3].Text;
                                txtAmount.Text = iCurrentItem.SubItems[4].Text;
                                txtCuttingType.Text = iCurrentItem.SubItems[5].Text;
                                txtKMA.Text = iCurrentItem.SubItems[6].Text;
                                txtKMB.Text = iCurrentItem.SubItems[7].Text;
                                cboV.Text = iCurrentItem.SubItems[8].Text;
                                cboM.Text = iCurrentItem.SubItems[9].Text;
                                cboC.Text = iCurrentItem.SubItems[10].Text;
                                cboQuality.Text = iCurrentItem.SubItems[11].Text;
                                txtNote.Text = iCurrentItem.SubItems[14].Text;
                                txtExtData.Text = iCurrentItem.SubItems[16].Text;

                                // After the fields are filled, the quality list is filtered to
                                // match the restored profile and dimension.
                                FilterQuality(TypeOfArticle.BlackSteel);
                            }
                            else if (iCurrentItem.SubItems[15].Text == TypeOfArticle.Stainless.ToString())
                            {
                                tcSpecInput.SelectedTab = tabStainless;

                                txtRfLittra.Text = iCurrentItem.Text;
                                cboRfProfile.Text = iCurrentItem.SubItems[1].Text;
                                cboRfDimension.Text = iCurrentItem.SubItems[2].Text;
                                txtRfLength.Text = iCurrentItem.SubItems[3].Text;
                                txtRfAmount.Text = iCurrentItem.SubItems[4].Text;
                                txtRfCuttingType.Text = iCurrentItem.SubItems[5].Text;
                                txtRfKMA.Text = iCurrentItem.SubItems[6].Text;
                                txtRfKMB.Text = iCurrentItem.SubItems[7].Text;
                                cboRfV.Text = iCurrentItem.SubItems[8].Text;
                                cboRfM.Text = iCurrentItem.SubItems[9].Text;
                                cboRfC.Text = iCurrentItem.SubItems[10].Text;
                                cboRfQuality.Text = iCurrentItem.SubItems[11].Text;
                                txtRfNote.Text = iCurrentItem.SubItems[14].Text;
                                txtRfExtData.Text = iCurrentItem.SubItems[16].Text;

                                FilterQuality(TypeOfArticle.Stainless);
                            }
                            else if (iCurrentItem.SubItems[15].Text == TypeOfArticle.Aluminum.ToString())
                            {
                                tcSpecInput.SelectedTab = tabAluminium;

                                txtAluLittra.Text = iCurrentItem.Text;
                                cboAluProfile.Text = iCurrentItem.SubItems[1].Text;
                                cboAluDimension.Text = iCurrentItem.SubItems[2].Text;
                                txtAluLength.Text = iCurrentItem.SubItems[3].Text;
                                txtAluAmount.Text = iCurrentItem.SubItems[4].Text;
                                txtAluCuttingType.Text = iCurrentItem.SubItems[5].Text;
                                txtAluKMA.Text = iCurrentItem.SubItems[6].Text;
                                txtAluKMB.Text = iCurrentItem.SubItems[7].Text;
                                cboAluV.Text = iCurrentItem.SubItems[8].Text;
                                cboAluM.Text = iCurrentItem.SubItems[9].Text;
                                cboAluC.Text = iCurrentItem.SubItems[10].Text;
                                cboAluQuality.Text = iCurrentItem.SubItems[11].Text;
                                txtAluNote.Text = iCurrentItem.SubItems[14].Text;
                                txtAluExtData.Text = iCurrentItem.SubItems[16].Text;

                                FilterQuality(TypeOfArticle.Aluminum);
                            }
                            else if (iCurrentItem.SubItems[15].Text == TypeOfArticle.Machine.ToString())
                            {
                                // Machine rows reuse the same column positions with another
                                // meaning. Column 3 is time, 4 is amount, 6 and 7 are the two
                                // set-up times, and 14 is notes.
                                tcSpecInput.SelectedTab = tabMachine;

                                cboMachine.Text = iCurrentItem.SubItems[1].Text;
                                txtMachineTime.Text = iCurrentItem.SubItems[3].Text;
                                txtMachineAmount.Text = iCurrentItem.SubItems[4].Text;
                                txtMachinePutTime.Text = iCurrentItem.SubItems[6].Text;
                                txtMachineRunPutTime.Text = iCurrentItem.SubItems[7].Text;
                                txtMachineNotes.Text = iCurrentItem.SubItems[14].Text;
                            }
                            else if (iCurrentItem.SubItems[15].Text == TypeOfArticle.OwnProfile.ToString())
                            {
                                tcSpecInput.SelectedTab = tabOwnProducts;

                                cboProf.Text = iCurrentItem.SubItems[1].Text;
                                cboDim.Text = iCurrentItem.SubItems[2].Text;
                                txtLen.Text = iCurrentItem.SubItems[3].Text;
                                txtAmou.Text = iCurrentItem.SubItems[4].Text;
                                cboQual.Text = iCurrentItem.SubItems[11].Text;
                                txtNot.Text = iCurrentItem.SubItems[14].Text;
                            }
                            else if (iCurrentItem.SubItems[15].Text == TypeOfArticle.Header.ToString())
                            {
                                // A header row's text contains asterisks. They are stripped so
                                // only the bare group name is shown for editing.
                                tcSpecInput.SelectedTab = tabGroup;

                                txtGroupName.Text = iCurrentItem.Text.Replace("*", "");
                            }

                            listViewSpec.Focus();
                        }
                        catch (Exception x)
                        {
                            // Errors while copying cells, such as a row with fewer sub-items than
                            // expected, are only logged. The row still counts as a change below.
                            _theLogger.Debug(x, Application.ProductVersion);
                        }

                        // Any row loaded for editing marks the specification as changed, whether
                        // or not every field copied.
                        _dsSpecHasChanges = true;
                    }
                    catch (Exception x)
                    {
                        MessageBox.Show("Du har matat in ett värde som inte är giltigt.\n\n" + x.Message,
                            @"Inmatningsfel",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // With no single row selected, focus goes to the first editable black-steel
                    // field. That is txtLittra when it is enabled, otherwise cboProfile.
                    if (txtLittra.Enabled)
                    {
                        txtLittra.Focus();
                    }
                    else
                    {
                        cboProfile.Focus();
                    }
                }
            }
            catch (Exception x)
            {
                _theLogger.Debug(x, Application.ProductVersion);
            }
        }

        private void cboFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeListViewSpecFont();
        }

        /// <summary>
        /// The text is stored in result slot 10 whenever it is not blank, even if it is not
        /// numeric. UpdateResult runs only when Validation.IsNumerical accepts the text.
        /// </summary>
        private void txtOwnAdjusted_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtOwnAdjusted.Text))
            {
                _theSpecObject.SetTheResult(10, txtOwnAdjusted.Text);
            }

            if (Validation.IsNumerical(txtOwnAdjusted.Text, true))
            {
                UpdateResult();
            }
        }

        /// <summary>
        /// The up and down arrow keys open the dimension drop-down, so the list shows while the
        /// user steps through it.
        /// </summary>
        private void cboDimension_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                cboDimension.DroppedDown = true;
            }
        }

        /// <summary>
        /// When the profile equals _lastAddedProfile, the handler returns early. Leaving an
        /// unchanged field then keeps the current dimension filter and cut type, instead of
        /// filtering and looking up the cut type again.
        /// </summary>
        private void cboProfile_Leave(object sender, EventArgs e)
        {
            if (cboProfile.Text == _lastAddedProfile)
            {
                return;
            }

            cboProfile.Text = cboProfile.Text.ToUpper();
            FilterDimension();
            GetPreviousCutType(TypeOfArticle.BlackSteel);
        }

        /// <summary>
        /// Each hour-cost field rebuilds the hour-cost array when focus leaves it. The same step
        /// runs for montage time, the second rate and waste.
        /// </summary>
        private void txtKrHour1_Leave(object sender, EventArgs e)
        {
            SetTheHourCostAry();
        }

        private void txtMontageTime_Leave(object sender, EventArgs e)
        {
            SetTheHourCostAry();
        }

        private void txtKrHour2_Leave(object sender, EventArgs e)
        {
            SetTheHourCostAry();
        }

        private void txtWaste_Leave(object sender, EventArgs e)
        {
            SetTheHourCostAry();
        }

        /// <summary>
        /// Shipping cost also goes into result slot 6, after the hour costs are set. The result is
        /// then recomputed so the total includes it.
        /// </summary>
        private void txtShippingCost_Leave(object sender, EventArgs e)
        {
            SetTheHourCostAry();
            _theSpecObject.SetTheResult(6, txtShippingCost.Text);
            UpdateResult();
        }

        /// <summary>
        /// DoubleClick gives no pointer position, so this handler keeps the hit item and the
        /// coordinates for lvResult_DoubleClick. _lvItem is reset first, so a click on empty space
        /// or a failed lookup leaves it null.
        /// </summary>
        private void lvResult_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                _lvItem = null;

                _lvItem = lvResult.GetItemAt(e.X, e.Y);

                _xPos = e.X;
                _yPos = e.Y;
            }
            catch (Exception x)
            {
                _theLogger.Debug(x, Application.ProductVersion);
            }
        }

        private void cboFontSize_Leave(object sender, EventArgs e)
        {
            ChangeListViewSpecFont();
        }

        /// <summary>
        /// Returns when txtWaste is empty. Otherwise it recalculates with the "waste" key and
        /// stores txtWaste in hour-cost slot 2. WasteCost takes the text of txtSpillStuff, not
        /// txtWaste.
        /// </summary>
        private void txtSpillStuff_TextChanged_1(object sender, EventArgs e)
        {
            if (txtWaste.Text.Length <= 0)
            {
                return;
            }

            UpdateHourCosts("waste");
            _theSpecObject.SetTheHourCostAry(2, txtWaste.Text);
            _theSpecObject.WasteCost = txtSpillStuff.Text;
        }

        /// <summary>
        /// Exports every row of listViewSpec through SpecExport, built with the specification file
        /// path. A COMException is reported as an Excel installation problem; any other exception
        /// is only logged.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                SpecExport exporter = new SpecExport(specificationFilePath);
                exporter.ExportDataGrid(listViewSpec.Items, "", "");

                Cursor.Current = Cursors.Default;
            }
            catch (COMException x)
            {
                _theLogger.Debug(x);
                MessageBox.Show(this, @"Ett fel uppstod vid användning av Excel, Kontrollera att Microsoft Excel är korrekt installerad.", @"Excel fel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception x)
            {
                _theLogger.Debug(x);
            }
        }

        private void btnDegr2mm_Click(object sender, EventArgs e)
        {
            GridToMm(true);
        }

        /// <summary>
        /// Prefixing "0" means an empty box parses as 0. For example "" becomes "0", which gives 0,
        /// and "12" becomes "012", which gives 12. The cell therefore always holds a formatted
        /// number. Prices are then updated, and waste is recalculated from the new prices.
        /// </summary>
        private void editBox_Leave(object sender, EventArgs e)
        {
            _lvItem.SubItems[_theSelectedCell].Text = (Parse.StringToFloat(@"0" + _editBox.Text.Trim())).ToString();
            _editBox.Hide();
            HandlePriceUpdates();

            CalculateWaste();
        }

        /// <summary>
        /// Only Return commits the edit. This path writes the text exactly as typed, without the
        /// parsing that editBox_Leave applies. Other keys return at once and are typed into the box
        /// as usual.
        /// </summary>
        private void editBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Return)
            {
                return;
            }

            _lvItem.SubItems[_theSelectedCell].Text = _editBox.Text;
            _editBox.Hide();
            HandlePriceUpdates();

            CalculateWaste();
        }

        /// <summary>
        /// Finds the column that was double-clicked by adding up column widths. Column i covers the
        /// pixels strictly between iPreSize and width. With 100-pixel columns and x = 750, i = 7
        /// gives 700 &lt; 750 &lt; 800, so cell 7 is chosen. Only columns 7 and 8 open the edit
        /// box. A click on an exact column border matches no column.
        /// </summary>
        private void lvResult_DoubleClick(object sender, EventArgs e)
        {
            #region calculate which subitem has been hit
            int xpos = _xPos;
            int iPreSize = 0, width = 0;

            try
            {
                for (int i = 0; i < lvResult.Columns.Count; i++)
                {
                    width += lvResult.Columns[i].Width;

                    if (xpos > iPreSize)
                    {
                        if (xpos < width)
                        {
                            if (i == 7 || i == 8)
                            {
                                _theSelectedCell = i;
                                _editBox.Show();
                                break;
                            }
                        }
                    }
                    iPreSize = width;
                }
                // If no editable column was hit, _theSelectedCell keeps its value from the last
                // edit, and that cell's text is read.
                _subItemText = _lvItem.SubItems[_theSelectedCell].Text;
            }
            catch (Exception x)
            {
                _theLogger.Debug(x);
            }
            #endregion

            #region defin placement and size for the edit box
            // The fixed offsets 47 and 15 are added to panelResult's position, so the box can be
            // placed in the control's coordinates over the list cell.
            int toplefty = 47 + panelResult.Location.Y;
            int toplexD = 15 + panelResult.Location.X;
            int lastX = width;

            // The box spans the column from iPreSize to width, minus one pixel, and takes the
            // height of the item's row. For the example above it is 99 pixels wide.
            _editBox.Size = new Size(lastX - iPreSize - 1, _lvItem.Bounds.Bottom - _lvItem.Bounds.Top);
            _editBox.Location = new Point(toplexD + iPreSize, _lvItem.Bounds.Y + toplefty);

            _editBox.BringToFront();
            _editBox.Text = _subItemText;
            _editBox.SelectAll();
            _editBox.Focus();
            #endregion
        }

        /// <summary>
        /// Saving needs at least one row; an empty specification only shows a message. Otherwise
        /// the result is computed with its display turned off, after the company name is set, and
        /// then the object is written to file.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (listViewSpec.Items.Count <= 0)
                {
                    MessageBox.Show(@"Din spec innehåller inga artiklar. Var vänlig slutför inmatning innan du sparar.", @"Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    _showResultGUI = false;
                    _theSpecObject.CompanyName = GetCompanyName();
                    ShowResultButtonClick();
                    SaveObjToFile(false, false);
                }
            }
            catch (Exception k)
            {
                _theLogger.Debug(k, Application.ProductVersion);
            }
        }

        /// <summary>
        /// DetermineBlackSteelCategory must run first because every check below reads
        /// _steelCategory. "x" and "X" become "*", so "40x40" is stored as "40*40".
        /// </summary>
        private void cboDimension_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(cboDimension.Text))
            {
                return;
            }

            DetermineBlackSteelCategory(cboProfile.Text);

            cboDimension.Text = cboDimension.Text.Replace("x", "*").Replace("X", "*");
            // FindString matches list entries that start with the text. Profiles whose category
            // starts with "PLÅT" are plate: their dimension may carry extra parts, so only the
            // thickness before the first '*' is looked up. For "5*1000" that is "5". Both checks
            // only warn; the value is kept.
            if (cboDimension.FindString(cboDimension.Text) == -1 && !_steelCategory.ToUpper().StartsWith("PLÅT"))
            {
                MessageBox.Show(@"Angiven dimension existerar inte i listan. Om Du väljer att fortsätta ändå, kan fel uppstå.", @"Varning, fel dimension.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (_steelCategory.ToUpper().StartsWith("PLÅT"))
            {
                var iStrAry = cboDimension.Text.Split('*');
                if (cboDimension.FindString(iStrAry[0]) == -1)
                {
                    MessageBox.Show(@"Angiven tjocklek existerar inte i listan. Om Du väljer att fortsätta ändå, kan fel uppstå.", @"Varning, fel tjocklek.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            if (cboDimension.Text == _lastAddedDimension)
            {
                return;
            }

            // Plate profiles skip the quality filter. Other profiles refresh it unless the
            // dimension equals _lastAddedDimension.
            if (!_steelCategory.ToUpper().StartsWith("PLÅT"))
            {
                FilterQuality(TypeOfArticle.BlackSteel);
            }
        }

        /// <summary>
        /// Same flow as cboDimension_Leave for the stainless tab. Here the missing-dimension
        /// warning is skipped only for the exact category "PLÅT RFR", not for every "PLÅT" prefix.
        /// </summary>
        private void cboRfDimension_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(cboRfDimension.Text))
            {
                return;
            }

            DetermineBlackSteelCategory(cboRfProfile.Text);

            cboRfDimension.Text = cboRfDimension.Text.Replace("x", "*").Replace("X", "*");
            if (cboRfDimension.FindString(cboRfDimension.Text) == -1 && _steelCategory.ToUpper() != "PLÅT RFR")
            {
                MessageBox.Show(@"Angiven dimension existerar inte i listan. Om Du väljer att fortsätta ändå, kan fel uppstå.", @"Varning, fel dimension.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (_steelCategory.ToUpper().StartsWith("PLÅT"))
            {
                var iStrAry = cboRfDimension.Text.Split('*');
                if (cboRfDimension.FindString(iStrAry[0]) == -1)
                {
                    MessageBox.Show(@"Angiven tjocklek existerar inte i listan. Om Du väljer att fortsätta ändå, kan fel uppstå.", @"Varning, fel tjocklek.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            if (cboRfDimension.Text == _lastAddedDimension)
            {
                return;
            }

            //Vid RF plåt kan längd matas in med '*'
            if (!_steelCategory.ToUpper().StartsWith("PLÅT") || cboRfDimension.Text.IndexOf(@"*") < 1)
            {
                FilterQuality(TypeOfArticle.Stainless);
            }
        }

        /// <summary>
        /// Aluminium version of the same flow. The missing-dimension warning is skipped only for
        /// the exact category "PLÅT AL", and the quality refresh follows the stainless rule.
        /// </summary>
        private void cboAluDimension_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(cboAluDimension.Text))
            {
                return;
            }

            DetermineBlackSteelCategory(cboAluProfile.Text);

            cboAluDimension.Text = cboAluDimension.Text.Replace("x", "*").Replace("X", "*");
            if (cboAluDimension.FindString(cboAluDimension.Text) == -1 && _steelCategory.ToUpper() != "PLÅT AL")
            {
                MessageBox.Show(@"Angiven dimension existerar inte i listan. Om Du väljer att fortsätta ändå, kan fel uppstå.", @"Varning, fel dimension.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (_steelCategory.ToUpper().StartsWith("PLÅT"))
            {
                var iStrAry = cboAluDimension.Text.Split('*');
                if (cboAluDimension.FindString(iStrAry[0]) == -1)
                {
                    MessageBox.Show(@"Angiven tjocklek existerar inte i listan. Om Du väljer att fortsätta ändå, kan fel uppstå.", @"Varning, fel tjocklek.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            if (cboAluDimension.Text != _lastAddedDimension)
            {
                //Vid plåt kan längd matas in med '*'
                if (!_steelCategory.ToUpper().StartsWith("PLÅT") || cboAluDimension.Text.IndexOf(@"*") < 1)
                {
                    FilterQuality(TypeOfArticle.Aluminum);
                }
            }
        }

        /// <summary>
        /// Entering these fields selects their whole content, so typing replaces the old value.
        /// </summary>
        private void cboPaintOption_Enter(object sender, EventArgs e)
        {
            cboPaintOption.SelectAll();
        }

        private void txtLittra_Enter(object sender, EventArgs e)
        {
            txtLittra.SelectAll();
        }

        /// <summary>
        /// Clicking the cut-type image label hides it. There is no path back to visible in this
        /// handler.
        /// </summary>
        private void lblCyttingTypesImage2_Click(object sender, EventArgs e)
        {
            if (lblCyttingTypesImage2.Visible)
            {
                lblCyttingTypesImage2.Visible = false;
            }
        }

        private void txtKMA_Enter(object sender, EventArgs e)
        {
            txtKMA.SelectAll();
        }

        private void txtKMB_Enter(object sender, EventArgs e)
        {
            txtKMB.SelectAll();
        }

        private void btnDeleteSelected_Click(object sender, EventArgs e)
        {
            DelRow();
        }

        /// <summary>
        /// The percent option enables both waste fields and moves focus to the percent box. Any
        /// other choice disables them.
        /// </summary>
        private void rbWastePercent_CheckedChanged(object sender, EventArgs e)
        {
            if (rbWastePercent.Checked)
            {
                txtWasteCost.Enabled = true;
                txtWastePercent.Enabled = true;
                txtWastePercent.Focus();
            }
            else
            {
                txtWasteCost.Enabled = false;
                txtWastePercent.Enabled = false;
            }
        }

        /// <summary>
        /// Return in most black-steel fields adds or updates the row from the standard tab.
        /// (char)Keys.Return is 13, the same character as '\r' in the handlers below.
        /// </summary>
        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                PrepareListviewAdd(TypeOfArticle.BlackSteel);
            }
        }

        private void txtCuttingType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                PrepareListviewAdd(TypeOfArticle.BlackSteel);
            }
        }

        private void txtKMA_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                PrepareListviewAdd(TypeOfArticle.BlackSteel);
            }
        }

        private void cboV_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                PrepareListviewAdd(TypeOfArticle.BlackSteel);
            }
        }

        private void cboM_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                PrepareListviewAdd(TypeOfArticle.BlackSteel);
            }
        }

        private void cboC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                PrepareListviewAdd(TypeOfArticle.BlackSteel);
            }
        }

        private void cboQuality_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                PrepareListviewAdd(TypeOfArticle.BlackSteel);
            }
        }

        private void txtNote_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                PrepareListviewAdd(TypeOfArticle.BlackSteel);
            }
        }

        /// <summary>
        /// Return in the group-name field adds a header row, then switches back to the tab used
        /// before the group tab.
        /// </summary>
        private void txtGroupName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
            {
                return;
            }

            PrepareListviewAdd(TypeOfArticle.Header);
            SelectPreviousTab();
        }

        private void txtKMB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                PrepareListviewAdd(TypeOfArticle.BlackSteel);
            }
        }

        /// <summary>
        /// Stainless and aluminium profiles follow cboProfile_Leave. Each uses its own dimension
        /// filter and passes its own article type to the cut-type lookup.
        /// </summary>
        private void cboRfProfile_Leave(object sender, EventArgs e)
        {
            if (cboRfProfile.Text == _lastAddedProfile)
            {
                return;
            }

            cboRfProfile.Text = cboRfProfile.Text.ToUpper();
            FilterRfDimension();
            GetPreviousCutType(TypeOfArticle.Stainless);
        }

        private void cboAluProfile_Leave(object sender, EventArgs e)
        {
            if (cboAluProfile.Text == _lastAddedProfile)
            {
                return;
            }

            cboAluProfile.Text = cboAluProfile.Text.ToUpper();
            FilterAlDimension();
            GetPreviousCutType(TypeOfArticle.Aluminum);
        }

        /// <summary>
        /// A blank cut angle becomes "0" before it is validated. Validation.IsNumerical is called
        /// with false, and the message states that only whole numbers are allowed. On failure the
        /// field is selected again so the user can correct it. txtKMA_Leave does the same for angle
        /// A.
        /// </summary>
        private void txtKMB_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtKMB.Text))
            {
                txtKMB.Text = @"0";
            }

            if (Validation.IsNumerical(txtKMB.Text, false))
            {
                return;
            }

            MessageBox.Show(this, @"Kapvinkel (B) är angivet i ett otillåtet format. Endast heltal är tillåtna", @"Felaktig inmatning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            txtKMB.Select();
        }

        private void txtKMA_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtKMA.Text))
            {
                txtKMA.Text = @"0";
            }

            if (Validation.IsNumerical(txtKMA.Text, false))
            {
                return;
            }

            MessageBox.Show(this, @"Kapvinkel (A) är angiven i ett otillåtet format. Endast heltal är tillåtna", @"Felaktig inmatning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            txtKMA.Select();
        }
        #endregion
    }
}
