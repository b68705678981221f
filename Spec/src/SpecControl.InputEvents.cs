/*
 * Event handlers for a specification entry control whose tab pages cover groups, standard items,
 * stainless, aluminium, own products and machine work. Most keyboard handlers do one thing: Enter
 * (KeyChar 13) in an input field calls PrepareListviewAdd with the article type of that field's
 * tab, so a row can be added without the mouse. The cutting-type handlers enable or disable the
 * cut-angle boxes and may rewrite the dimension text, and the Leave handlers validate or normalise
 * what was typed. Radio-button handlers pass the chosen insert mode to three shared methods, and
 * the navigation buttons save before moving on. The handlers share fields such as _steelCategory,
 * the _lastAdded values, _previousTab, _dsSpecHasChanges, _hasSaved and _globalFileName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.ApplicationInsights;
using NLog;
using Util;


namespace Spec
{
    public partial class SpecControl : System.Windows.Forms.UserControl
    {
        #region rbMontage Radio changed
        /// <summary>
        /// The montage and price-index handlers below only set _dsSpecHasChanges to true and never
        /// read which button is checked. Click fires even on a button that is already checked, so
        /// re-clicking the current choice still sets the flag, and none of these handlers ever
        /// clears it.
        /// </summary>
        private void rbMontageYes_Click(object sender, System.EventArgs e)
        {
            _dsSpecHasChanges = true;

        }

        private void rbMontageNo_Click(object sender, System.EventArgs e)
        {
            _dsSpecHasChanges = true;

        }

        private void rbPrisIndex1_Click(object sender, System.EventArgs e)
        {
            _dsSpecHasChanges = true;
        }

        private void rbPrisIndex2_Click(object sender, System.EventArgs e)
        {
            _dsSpecHasChanges = true;

        }

        private void rbPrisIndex3_Click(object sender, System.EventArgs e)
        {
            _dsSpecHasChanges = true;

        }

        private void rbPrisIndex4_Click(object sender, System.EventArgs e)
        {
            _dsSpecHasChanges = true;

        }

        private void rbPriceIndexNo_Click(object sender, System.EventArgs e)
        {
            _dsSpecHasChanges = true;
        }
        #endregion

        #region Class Tab Rostfritt specifics
        /// <summary>
        /// Button path for adding a stainless row; the same PrepareListviewAdd call is also reached
        /// by pressing Enter in most stainless input fields further down.
        /// </summary>
        private void btnRfAddToGrid_Click(object sender, System.EventArgs e)
        {
            PrepareListviewAdd(TypeOfArticle.Stainless);
        }

        /// <summary>
        /// Typing '*' in the stainless littra box is a shortcut to the group tab. _previousTab is
        /// set before the switch, so it already holds Stainless when the tab change is handled.
        /// Setting SelectedTab raises tcSpecInput_SelectedIndexChanged, which moves focus to
        /// txtGroupName.
        /// </summary>
        private void txtRfLittra_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '*')
            {
                _previousTab = TypeOfArticle.Stainless;
                tcSpecInput.SelectedTab = tabGroup;
                // The littra text is cleared only after the tab switch has been requested.
                txtRfLittra.Text = "";
            }
        }

        #endregion

        #region Context Menu Event Handling
        /// <summary>
        /// The context menu entries map one-to-one onto the row operations. They pass no arguments,
        /// so the row each operation acts on is decided inside MoveRowUp, MoveRowDown and DelRow.
        /// </summary>
        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            MoveRowUp();
        }

        private void menuItem3_Click(object sender, System.EventArgs e)
        {
            MoveRowDown();
        }

        private void menuItem4_Click(object sender, System.EventArgs e)
        {
            DelRow();
        }
        #endregion

        #region Class Tab Aluminium Specifics
        /// <summary>
        /// Aluminium counterpart of the stainless add button, with the same PrepareListviewAdd
        /// entry point.
        /// </summary>
        private void btnAluAddToGrid_Click(object sender, System.EventArgs e)
        {
            PrepareListviewAdd(TypeOfArticle.Aluminum);
        }

        /// <summary>
        /// Same '*' shortcut as the stainless littra box, but it records Aluminum in _previousTab
        /// before switching to the group tab.
        /// </summary>
        private void txtAluLittra_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '*')
            {
                _previousTab = TypeOfArticle.Aluminum;
                tcSpecInput.SelectedTab = tabGroup;
                txtAluLittra.Text = "";
            }
        }

        /// <summary>
        /// KeyChar 13 is the carriage return sent by Enter. Pressing it in the stainless length box
        /// adds the row straight away without leaving the field.
        /// </summary>
        private void txtRfLength_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.Stainless);
            }
        }

        #endregion

        #region tab Changed Event
        /// <summary>
        /// Tabs are matched by their Name strings, so renaming a tab page in the designer stops the
        /// matching branch from running. Selecting the own-products tab calls LoadOwn every time.
        /// The group and standard tabs only move focus to their first input, and the other tabs do
        /// nothing here.
        /// </summary>
        private void tcSpecInput_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (tcSpecInput.SelectedTab.Name == "tabOwnProducts")	//OWN PROFILES
            {
                LoadOwn();
            }
            else if (tcSpecInput.SelectedTab.Name == "tabGroup")	//GROUPS
            {
                txtGroupName.Focus();
            }
            else if (tcSpecInput.SelectedTab.Name == "tabStandard")
            {
                txtLittra.Focus();
            }
        }
        #endregion

        #region Text Changed Events rostfritt/aluminium

        /// <summary>
        /// Runs on every edit of the stainless cutting-type box. A first switch decides which cut
        /// angles (KMA, KMB) and the V combo apply to the code. A second switch runs only when
        /// _steelCategory starts with "PLÅT"; for round cuts it overrides the angles and rewrites
        /// the dimension text. Any exception is logged at Debug level with the product version and
        /// is otherwise swallowed.
        /// </summary>
        private void txtRfCuttingType_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (txtRfCuttingType.Text.Length > 0)
                {
                    // The code is upper-cased first, so "pa" and "PA" take the same branch; the
                    // switch upper-cases it again, which makes no difference.
                    string cutType = txtRfCuttingType.Text;
                    cutType = cutType.ToUpper();

                    switch (cutType.ToUpper())
                    {
                        // These four codes take neither angle: both angles are forced to "0" and
                        // disabled, and the V combo is disabled too.
                        case "A":
                        case "PA":
                        case "T":
                        case "HR":
                            txtRfKMA.Text = "0";
                            txtRfKMA.Enabled = false;
                            txtRfKMB.Text = "0";
                            txtRfKMB.Enabled = false;
                            cboRfV.Enabled = false;
                            break;
                        // Angle A only: KMA keeps whatever was typed and is enabled, while KMB is
                        // reset to "0" and disabled.
                        case "B":
                        case "C":
                        case "F":
                        case "I":
                        case "RX":
                            txtRfKMA.Enabled = true;
                            txtRfKMB.Text = "0";
                            txtRfKMB.Enabled = false;
                            cboRfV.Enabled = true;
                            break;
                        // Angle B only, the mirror image of the previous group: KMA is reset and
                        // disabled, and KMB is enabled.
                        case "D":
                        case "E":
                        case "G":
                        case "H":
                            txtRfKMA.Text = "0";
                            txtRfKMA.Enabled = false;
                            txtRfKMB.Enabled = true;
                            cboRfV.Enabled = true;
                            break;
                        // Any other code, including "R" and codes not listed at all, enables all
                        // three inputs. The PLÅT block below may then disable the angles again.
                        default:
                            txtRfKMA.Enabled = true;
                            txtRfKMB.Enabled = true;
                            cboRfV.Enabled = true;
                            break;
                    }

                    // _steelCategory is upper-cased before the prefix test, so the category is
                    // matched regardless of its case.
                    if (_steelCategory.ToUpper().StartsWith("PLÅT"))
                    {
                        switch (cutType.ToUpper())
                        {
                            // For R, RX and HR both angles are zeroed and disabled. cboRfV is not
                            // touched here, so it keeps the state the first switch gave it:
                            // enabled for R and RX, disabled for HR.
                            case "R":
                            case "RX":
                            case "HR":
                                txtRfKMA.Text = "0";
                                txtRfKMA.Enabled = false;
                                txtRfKMB.Text = "0";
                                txtRfKMB.Enabled = false;

                                if (cboRfDimension.Text.IndexOf("ø") == -1)	//värdes ej redan ø
                                {
                                    cboRfDimension.Text += "ø";
                                }
                                // Worked example: "2*100" has no ø, so the previous step makes it
                                // "2*100ø". It then contains '*', so everything from the '*'
                                // onward is replaced and the text becomes "2ø". For HR, the next
                                // step turns it into "2ø/2".
                                if (cboRfDimension.Text.IndexOf("*") != -1)	// *-Tecken i texten
                                {
                                    cboRfDimension.Text = cboRfDimension.Text.Substring(0, cboRfDimension.Text.IndexOf("*")) + "ø";
                                }
                                // "/2" is added only for HR, and only inside a PLÅT category.
                                // Outside PLÅT, HR just zeroes the angles in the first switch.
                                if (cutType.ToUpper() == "HR" && !cboRfDimension.Text.EndsWith("/2"))	//värdes ej redan "/2"
                                {
                                    cboRfDimension.Text += "/2";
                                }
                                break;
                        }
                    }
                }
                else
                {
                    // An empty cut type zeroes and disables both angles. The V combo is left in
                    // whatever state the last non-empty code gave it.
                    txtRfKMA.Text = "0";
                    txtRfKMA.Enabled = false;
                    txtRfKMB.Text = "0";
                    txtRfKMB.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // The error is only logged and no dialog is shown, so a failure partway through
                // leaves the controls in whatever state had already been set.
                _theLogger.Debug(ex, Application.ProductVersion);
            }
        }

        /// <summary>
        /// Aluminium twin of the stainless handler above. It uses the same code tables and the same
        /// PLÅT dimension rewrite on the Alu controls and reads the same shared _steelCategory. A
        /// change to one table has to be repeated in the other to keep both tabs consistent.
        /// </summary>
        private void txtAluCuttingType_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (txtAluCuttingType.Text.Length > 0)
                {
                    string cutType = txtAluCuttingType.Text;
                    cutType = cutType.ToUpper();
                    switch (cutType.ToUpper())
                    {
                        case "A":
                        case "PA":
                        case "T":
                        case "HR":
                            txtAluKMA.Text = "0";
                            txtAluKMA.Enabled = false;
                            txtAluKMB.Text = "0";
                            txtAluKMB.Enabled = false;
                            cboAluV.Enabled = false;
                            break;
                        case "B":
                        case "C":
                        case "F":
                        case "I":
                        // RX appears here and again in the PLÅT switch. Under a PLÅT category it
                        // first enables KMA and then has it zeroed and disabled, while cboAluV
                        // stays enabled.
                        case "RX":
                            txtAluKMA.Enabled = true;
                            txtAluKMB.Text = "0";
                            txtAluKMB.Enabled = false;
                            cboAluV.Enabled = true;
                            break;
                        case "D":
                        case "E":
                        case "G":
                        case "H":
                            txtAluKMA.Text = "0";
                            txtAluKMA.Enabled = false;
                            txtAluKMB.Enabled = true;
                            cboAluV.Enabled = true;
                            break;
                        default:
                            txtAluKMA.Enabled = true;
                            txtAluKMB.Enabled = true;
                            cboAluV.Enabled = true;
                            break;
                    }

                    if (_steelCategory.ToUpper().StartsWith("PLÅT"))
                    {
                        switch (cutType.ToUpper())
                        {
                            case "R":
                            case "RX":
                            case "HR":
                                txtAluKMA.Text = "0";
                                txtAluKMA.Enabled = false;
                                txtAluKMB.Text = "0";
                                txtAluKMB.Enabled = false;

                                if (cboAluDimension.Text.IndexOf("ø") == -1)	//värdes ej redan ø
                                {
                                    cboAluDimension.Text += "ø";
                                }
                                // Same rewrite as on the stainless tab: for example "3*50" becomes
                                // "3*50ø" and then "3ø", with "/2" added afterwards only for HR.
                                if (cboAluDimension.Text.IndexOf("*") != -1)	// *-Tecken i texten
                                {
                                    cboAluDimension.Text = cboAluDimension.Text.Substring(0, cboAluDimension.Text.IndexOf("*")) + "ø";
                                }
                                if (cutType.ToUpper() == "HR" && !cboAluDimension.Text.EndsWith("/2"))	//värdes ej redan "/2"
                                {
                                    cboAluDimension.Text += "/2";
                                }
                                break;
                        }
                    }
                }
                else
                {
                    txtAluKMA.Text = "0";
                    txtAluKMA.Enabled = false;
                    txtAluKMB.Text = "0";
                    txtAluKMB.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                _theLogger.Debug(ex, Application.ProductVersion);
            }
        }
        #endregion

        #region ComboBox Key Down/Key Press
        /// <summary>
        /// Up or Down opens the drop-down so the arrow keys browse a visible list. The KeyPress
        /// handlers check DroppedDown, so Enter while the list is open selects an item instead of
        /// adding a row.
        /// </summary>
        private void cboRfProfile_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                cboRfProfile.DroppedDown = true;
            }
        }

        private void cboAluProfile_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                cboAluProfile.DroppedDown = true;
            }
        }


        /// <summary>
        /// Enter adds a stainless row only when the profile list is closed; with the list open,
        /// Enter is left to the combo box.
        /// </summary>
        private void cboRfProfile_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13 && !cboRfProfile.DroppedDown)
            {
                PrepareListviewAdd(TypeOfArticle.Stainless);
            }
        }

        /// <summary>
        /// Aluminium version of the closed-list Enter rule for the profile combo.
        /// </summary>
        private void cboAluProfile_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13 && !cboAluProfile.DroppedDown)
            {
                PrepareListviewAdd(TypeOfArticle.Aluminum);
            }
        }
        /// <summary>
        /// Own-profile fields: Enter in the amount box adds an own-profile row, as Enter in txtLen
        /// does further down.
        /// </summary>
        private void txtAmou_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.OwnProfile);
            }
        }
        /// <summary>
        /// Enter in the stainless amount box adds the row at once, like the length box.
        /// </summary>
        private void txtRfAmount_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.Stainless);
            }
        }
        /// <summary>
        /// Enter in the aluminium length box or, below, the aluminium amount box adds an aluminium
        /// row.
        /// </summary>
        private void txtAluLength_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.Aluminum);
            }
        }

        private void txtAluAmount_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.Aluminum);
            }
        }
        private void txtLen_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.OwnProfile);
            }
        }
        #endregion
        #region MachineLabour controller
        /// <summary>
        /// Enter in any of the three machine time boxes adds a machine row through the same
        /// PrepareListviewAdd entry point.
        /// </summary>
        private void txtMachineRunPutTime_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.Machine);
            }
        }

        private void txtMachinePutTime_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.Machine);
            }
        }

        private void txtMachineTime_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.Machine);
            }
        }
        #endregion
        #region Dimension/profiles Combobox key press
        /// <summary>
        /// 'x', 'X' and '*' are treated as the separator between dimension parts. KeyPress is
        /// raised before the typed character reaches the text, so cboRfDimension.Text still holds
        /// only the part before the separator when it is compared with _lastAddedDimension.
        /// FilterQuality runs first, so the Items check sees the filtered list. The last quality is
        /// restored only if that filtered list still contains it.
        /// </summary>
        private void cboRfDimension_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 'x' || e.KeyChar == 'X' || e.KeyChar == '*')
            {
                FilterQuality(TypeOfArticle.Stainless);

                if (cboRfDimension.Text == _lastAddedDimension && cboRfQuality.Items.Contains(_lastAddedQuality))
                {
                    cboRfQuality.Text = _lastAddedQuality;
                }
            }
            else
            {
                // Any other key: Enter adds a stainless row, but only while the dimension list is
                // closed.
                if (e.KeyChar == 13 && !cboRfDimension.DroppedDown)
                {
                    PrepareListviewAdd(TypeOfArticle.Stainless);
                }
            }
        }

        /// <summary>
        /// Aluminium version of the separator handling: the quality list is filtered first, then
        /// the last quality is restored when the dimension typed so far equals the last added one.
        /// </summary>
        private void cboAluDimension_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 'x' || e.KeyChar == 'X' || e.KeyChar == '*')
            {
                FilterQuality(TypeOfArticle.Aluminum);
                if (cboAluDimension.Text == _lastAddedDimension && cboAluQuality.Items.Contains(_lastAddedQuality))
                {
                    cboAluQuality.Text = _lastAddedQuality;
                }

            }
            else
            {
                if (e.KeyChar == 13 && !cboAluDimension.DroppedDown)
                {
                    PrepareListviewAdd(TypeOfArticle.Aluminum);
                }
            }
        }
        #endregion

        #region KM A/B Key Press
        /// <summary>
        /// Enter in the stainless cut-type box or either angle box adds a row directly from that
        /// field.
        /// </summary>
        private void txtRfCuttingType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.Stainless);
            }
        }

        private void txtRfKMA_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.Stainless);
            }
        }

        private void txtRfKMB_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.Stainless);
            }
        }
        #endregion

        #region Enter/Leave Textfields/Comboboxes
        /// <summary>
        /// A new stainless profile refilters the dimensions before anything else, so the dimension
        /// text set below is applied against the new list.
        /// </summary>
        private void cboRfProfile_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            FilterRfDimension();

            //When keypress is ENTER and the chosen profile happens to be the same as the previous profile - the relevant dimension should be selected again  
            if (cboRfProfile.Text == _lastAddedProfile)
            {
                cboRfDimension.Text = _lastAddedDimension;
                cboRfQuality.Text = _lastAddedQuality;
            }

            // The stainless label test is an exact comparison with "RFR PLÅT" after upper-casing.
            // The aluminium label and the cutting-type handlers use a "starts with PLÅT" test
            // instead.
            lblRfDimension.Text = _steelCategory.ToUpper() == "RFR PLÅT" ? "Tjocklek*Bredd" : "Dimension";
        }
        /// <summary>
        /// Ctrl+F1 to Ctrl+F6 switch the input tab while the spec list has focus: F1 group, F2
        /// standard, F3 aluminium, F4 stainless, F5 own products, F6 machine. Each switch raises
        /// tcSpecInput_SelectedIndexChanged, so F1 and F2 also move focus and F5 reloads own
        /// products.
        /// </summary>
        private void listViewSpec_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.Control)
            {
                return;
            }
            if (e.Control && e.KeyCode == Keys.F1)
            {
                tcSpecInput.SelectedTab = tabGroup;
            }
            else if (e.Control && e.KeyCode == Keys.F2)
            {
                tcSpecInput.SelectedTab = tabStandard;
            }
            else if (e.Control && e.KeyCode == Keys.F4)
            {
                tcSpecInput.SelectedTab = tabStainless;
            }
            else if (e.Control && e.KeyCode == Keys.F3)
            {
                tcSpecInput.SelectedTab = tabAluminium;
            }
            else if (e.Control && e.KeyCode == Keys.F5)
            {
                tcSpecInput.SelectedTab = tabOwnProducts;
            }
            else if (e.Control && e.KeyCode == Keys.F6)
            {
                tcSpecInput.SelectedTab = tabMachine;
            }
        }

        /// <summary>
        /// The same shortcuts apply when the tab control itself has focus, but here F3 selects the
        /// stainless tab and F4 the aluminium tab, the reverse of the spec list mapping.
        /// </summary>
        private void tcSpecInput_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.None)
            {
                return;
            }
            if (e.Control && e.KeyCode == Keys.F1)
            {
                tcSpecInput.SelectedTab = tabGroup;
            }
            else if (e.Control && e.KeyCode == Keys.F2)
            {
                tcSpecInput.SelectedTab = tabStandard;
            }
            else if (e.Control && e.KeyCode == Keys.F3)
            {
                tcSpecInput.SelectedTab = tabStainless;
            }
            else if (e.Control && e.KeyCode == Keys.F4)
            {
                tcSpecInput.SelectedTab = tabAluminium;
            }
            else if (e.Control && e.KeyCode == Keys.F5)
            {
                tcSpecInput.SelectedTab = tabOwnProducts;
            }
            else if (e.Control && e.KeyCode == Keys.F6)
            {
                tcSpecInput.SelectedTab = tabMachine;
            }
        }
        #endregion

        #region Click Event button btnMm2Degr

        /// <summary>
        /// Single delegation: GridToDegrees does the whole conversion of the grid.
        /// </summary>
        private void btnMm2Degr_Click(object sender, System.EventArgs e)
        {
            GridToDegrees();
        }

        #endregion

        #region Enter/Leave Events textfields/combobox

        /// <summary>
        /// Selecting all text on entry lets the first keystroke replace the old value instead of
        /// being appended to it. The other Enter handlers in this file use the same pattern.
        /// </summary>
        private void txtRfLittra_Enter(object sender, System.EventArgs e)
        {
            txtRfLittra.SelectAll();
        }

        private void txtAluLittra_Enter(object sender, System.EventArgs e)
        {
            txtAluLittra.SelectAll();
        }

        /// <summary>
        /// Aluminium profile change: the dimensions are refiltered first, then the last added
        /// dimension and quality are restored when the profile matches _lastAddedProfile.
        /// </summary>
        private void cboAluProfile_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            FilterAlDimension();

            //When keypress is ENTER and the chosen profile happens to be the same as the previous profile - the relevant dimension should be selected again  
            if (cboAluProfile.Text == _lastAddedProfile)
            {
                cboAluDimension.Text = _lastAddedDimension;
                cboAluQuality.Text = _lastAddedQuality;
            }

            // The label switches to the thickness-by-width caption for any category starting with
            // PLÅT.
            lblAluDimension.Text = _steelCategory.ToUpper().StartsWith("PLÅT") ? "Tjocklek*Bredd" : "Dimension";
        }
        #endregion

        #region KeyDown Events Combobox/textfield
        /// <summary>
        /// Arrow keys open the dimension list, which pairs with the DroppedDown check in the
        /// dimension KeyPress handlers.
        /// </summary>
        private void cboRfDimension_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                cboRfDimension.DroppedDown = true;
            }
        }

        private void cboAluDimension_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                cboAluDimension.DroppedDown = true;
            }
        }
        #endregion

        #region TextBox Enter(reset) and Check onLeave
        private void txtRfLength_Enter(object sender, System.EventArgs e)
        {
            txtRfLength.SelectAll();
        }

        private void txtAluLength_Enter(object sender, System.EventArgs e)
        {
            txtAluLength.SelectAll();
        }

        /// <summary>
        /// On leaving, the box is overwritten with whatever ValidateLength returns for its text
        /// under the shared _nfi number format. Any normalisation or correction made by the
        /// validator therefore appears directly in the field.
        /// </summary>
        private void txtRfLength_Leave(object sender, System.EventArgs e)
        {
            txtRfLength.Text = Util.Validation.ValidateLength(txtRfLength.Text, _nfi);
        }

        private void txtAluLength_Leave(object sender, System.EventArgs e)
        {
            txtAluLength.Text = Util.Validation.ValidateLength(txtAluLength.Text, _nfi);
        }
        #endregion

        #region TextBox TextChanged and keypress handling

        /// <summary>
        /// A trailing '*' in the length box is a shortcut: it fills the note with the "Platsmått"
        /// placeholder, removes the '*' and jumps to the amount box. For example, "1250*" becomes
        /// "1250". Any note typed earlier is overwritten.
        /// </summary>
        private void txtRfLength_TextChanged(object sender, System.EventArgs e)
        {
            if (txtRfLength.Text.EndsWith("*"))
            {
                txtRfNote.Text = "Platsmått: ___________";
                // Assigning Text raises TextChanged again. That nested call sees no trailing '*'
                // unless several were typed, so the recursion stops after at most one pass per
                // asterisk.
                txtRfLength.Text = txtRfLength.Text.Remove(txtRfLength.Text.Length - 1, 1);
                txtRfAmount.Focus();
            }
        }

        /// <summary>
        /// Aluminium twin of the '*' note shortcut, ending in the aluminium amount box.
        /// </summary>
        private void txtAluLength_TextChanged(object sender, System.EventArgs e)
        {
            if (txtAluLength.Text.EndsWith("*"))
            {
                txtAluNote.Text = "Platsmått: ___________";
                txtAluLength.Text = txtAluLength.Text.Remove(txtAluLength.Text.Length - 1, 1);
                txtAluAmount.Focus();
            }
        }

        private void txtRfAmount_Enter(object sender, System.EventArgs e)
        {
            txtRfAmount.SelectAll();
        }

        private void txtAluAmount_Enter(object sender, System.EventArgs e)
        {
            txtAluAmount.SelectAll();
        }

        /// <summary>
        /// Shows a cut-type figure on entry. Which label appears depends on _steelCategory at that
        /// moment. BringToFront keeps it above overlapping controls until the Leave handler hides
        /// both labels.
        /// </summary>
        private void txtRfCuttingType_Enter(object sender, System.EventArgs e)
        {
            txtRfCuttingType.SelectAll();

            if (_steelCategory.ToUpper().StartsWith("PLÅT"))
            {
                lblCyttingTypesImage2.Visible = true;
                lblCyttingTypesImage2.BringToFront();
            }
            else
            {
                lblCuttingTypesImage.Visible = true;
                lblCuttingTypesImage.BringToFront();
            }
        }

        private void txtAluCuttingType_Enter(object sender, System.EventArgs e)
        {
            txtAluCuttingType.SelectAll();

            if (_steelCategory.ToUpper().StartsWith("PLÅT"))
            {
                lblCyttingTypesImage2.Visible = true;
                lblCyttingTypesImage2.BringToFront();
            }
            else
            {
                lblCuttingTypesImage.Visible = true;
                lblCuttingTypesImage.BringToFront();
            }
        }

        /// <summary>
        /// Enter in the aluminium cut-type box adds an aluminium row.
        /// </summary>
        private void txtAluCuttingType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.Aluminum);
            }
        }

        /// <summary>
        /// The code is upper-cased first, so GetPreviousCutType and ValidateCutType see the stored
        /// form. If the case actually changes, writing Text raises TextChanged, which re-applies
        /// the angle rules.
        /// </summary>
        private void txtRfCuttingType_Leave(object sender, System.EventArgs e)
        {
            txtRfCuttingType.Text = txtRfCuttingType.Text.ToUpper();

            // A blank cut type is refilled from GetPreviousCutType before validation, so the check
            // runs on the refilled value.
            if (string.IsNullOrWhiteSpace(txtRfCuttingType.Text))
            {
                GetPreviousCutType(TypeOfArticle.Stainless);
            }
            

            // ValidateCutType also receives the category, so a code allowed for one category can
            // be rejected for another. A rejection only shows a message; focus is not returned
            // here, unlike in the angle boxes.
            if (!Util.Validation.ValidateCutType(_steelCategory, txtRfCuttingType.Text))
            {
                MessageBox.Show(this, "Angiven kaptyp är ej tillåten.\r\nVälj önskad kaptyp enligt kapfigurerna.",
                    "Felaktig inmatning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Both figure labels are hidden regardless of which one Enter showed or whether
            // validation passed.
            lblCuttingTypesImage.Visible = false;
            lblCyttingTypesImage2.Visible = false;
        }

        /// <summary>
        /// Aluminium twin of the stainless cut-type Leave handler: upper-case, refill if blank,
        /// validate against the category, then hide the figures.
        /// </summary>
        private void txtAluCuttingType_Leave(object sender, System.EventArgs e)
        {
            txtAluCuttingType.Text = txtAluCuttingType.Text.ToUpper();

            if (string.IsNullOrWhiteSpace(txtAluCuttingType.Text))
            {
                GetPreviousCutType(TypeOfArticle.Aluminum);
            }

            if (!Util.Validation.ValidateCutType(_steelCategory, txtAluCuttingType.Text))
            {
                MessageBox.Show(this, "Angiven kaptyp är ej tillåten.\r\nVälj önskad kaptyp enligt kapfigurerna.",
                    "Felaktig inmatning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            lblCuttingTypesImage.Visible = false;
            lblCyttingTypesImage2.Visible = false;
        }

        private void txtRfKMA_Enter(object sender, System.EventArgs e)
        {
            txtRfKMA.SelectAll();
        }

        private void txtAluKMA_Enter(object sender, System.EventArgs e)
        {
            txtAluKMA.SelectAll();
        }

        private void txtAluKMA_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.Aluminum);
            }
        }

        /// <summary>
        /// A blank angle is set to "0" so an untouched box passes the check. IsNumerical is called
        /// with false here and with true in txtAmount_Leave; the messages pair false with "whole
        /// numbers" and true with "whole numbers above 0". On failure the typed text is kept and
        /// Select() puts focus back into the box.
        /// </summary>
        private void txtRfKMA_Leave(object sender, System.EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtRfKMA.Text))
            {
                txtRfKMA.Text = "0";
            }

            if (!Util.Validation.IsNumerical(txtRfKMA.Text, false))
            {
                MessageBox.Show(this, "Kapvinkel (A) är angiven i ett otillåtet format. Endast heltal är tillåtna",
                    "Felaktig inmatning", MessageBoxButtons.OK, MessageBoxIcon.Error);

                txtRfKMA.Select();
            }
        }

        /// <summary>
        /// Same rule as the stainless KMA box: blank becomes "0", and invalid text keeps focus in
        /// the field.
        /// </summary>
        private void txtAluKMA_Leave(object sender, System.EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtAluKMA.Text))
            {
                txtAluKMA.Text = "0";
            }

            if (!Util.Validation.IsNumerical(txtAluKMA.Text, false))
            {
                MessageBox.Show(this, "Kapvinkel (A) är angiven i ett otillåtet format. Endast heltal är tillåtna",
                    "Felaktig inmatning", MessageBoxButtons.OK, MessageBoxIcon.Error);

                txtAluKMA.Select();
            }
        }

        private void txtRfKMB_Enter(object sender, System.EventArgs e)
        {
            txtRfKMB.SelectAll();
        }

        private void txtAluKMB_Enter(object sender, System.EventArgs e)
        {
            txtAluKMB.SelectAll();
        }

        private void txtAluKMB_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.Aluminum);
            }
        }

        /// <summary>
        /// Angle B follows the same blank-to-"0" and refocus rule as angle A.
        /// </summary>
        private void txtRfKMB_Leave(object sender, System.EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtRfKMB.Text))
            {
                txtRfKMB.Text = "0";
            }

            if (!Util.Validation.IsNumerical(txtRfKMB.Text, false))
            {
                MessageBox.Show(this, "Kapvinkel (B) är angivet i ett otillåtet format. Endast heltal är tillåtna",
                    "Felaktig inmatning", MessageBoxButtons.OK, MessageBoxIcon.Error);

                txtRfKMB.Select();
            }
        }

        private void txtAluKMB_Leave(object sender, System.EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtAluKMB.Text))
            {
                txtAluKMB.Text = "0";
            }

            if (!Util.Validation.IsNumerical(txtAluKMB.Text, false))
            {
                MessageBox.Show(this, "Kapvinkel (B) är angivet i ett otillåtet format. Endast heltal är tillåtna",
                    "Felaktig inmatning", MessageBoxButtons.OK, MessageBoxIcon.Error);

                txtAluKMB.Select();
            }
        }

        /// <summary>
        /// Enter in the V, M, C and quality combos and in the note boxes adds a row for that tab.
        /// Unlike the profile and dimension combos, these handlers do not check DroppedDown.
        /// </summary>
        private void cboRfV_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.Stainless);
            }
        }

        private void cboAluV_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.Aluminum);
            }
        }

        private void cboRfM_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.Stainless);
            }
        }

        private void cboAluM_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.Aluminum);
            }
        }

        private void cboRfC_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.Stainless);
            }
        }

        private void cboAluC_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.Aluminum);
            }
        }

        private void cboRfQuality_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.Stainless);
            }
        }

        private void cboAluQuality_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.Aluminum);
            }
        }

        private void txtRfNote_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.Stainless);
            }
        }

        private void txtAluNote_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                PrepareListviewAdd(TypeOfArticle.Aluminum);
            }
        }

        /// <summary>
        /// A blank amount is accepted as it is and is not replaced with "0". Non-blank text must
        /// pass IsNumerical with true, and a failure returns focus to the box.
        /// </summary>
        private void txtAmount_Leave(object sender, System.EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtAmount.Text))
            {
                return;
            }

            if (!Util.Validation.IsNumerical(txtAmount.Text, true))
            {
                MessageBox.Show(this, "Antal är angivet i ett otillåtet format. Endast heltal över 0 är tillåtna",
                    "Felaktig inmatning", MessageBoxButtons.OK, MessageBoxIcon.Error);

                txtAmount.Select();
            }
        }
        #endregion

        #region RadioButtons
        /// <summary>
        /// CheckedChanged fires both for the button being checked and for the one being unchecked.
        /// The Checked guard makes only the newly chosen button act. Every tab has its own trio
        /// (last or add after, replace, insert), and all trios call the same three methods, so the
        /// insert mode is handled in one place.
        /// </summary>
        private void rbGroupReplace_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbGroupReplace.Checked)
            {
                CheckReplacedRadioButtons();
            }
        }

        private void rbGroupLast_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbGroupLast.Checked)
            {
                CheckAddAfterRadioButtons();
            }
        }

        private void rbGroupInsert_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbGroupInsert.Checked)
            {
                CheckInsertAtRadioButtons();
            }
        }

        private void rbAddAfter_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbAddAfter.Checked)
            {
                CheckAddAfterRadioButtons();
            }
        }

        private void rbReplace_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbReplace.Checked)
            {
                CheckReplacedRadioButtons();
            }
        }

        private void rbInsertAt_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbInsertAt.Checked)
            {
                CheckInsertAtRadioButtons();
            }
        }

        private void rbRfAddAfter_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbRfAddAfter.Checked)
            {
                CheckAddAfterRadioButtons();
            }
        }

        private void rbRfReplace_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbRfReplace.Checked)
            {
                CheckReplacedRadioButtons();
            }
        }

        private void rbRfInsertAt_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbRfInsertAt.Checked)
            {
                CheckInsertAtRadioButtons();
            }
        }

        private void rbAluAddAfter_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbAluAddAfter.Checked)
            {
                CheckAddAfterRadioButtons();
            }
        }

        private void rbAluReplace_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbAluReplace.Checked)
            {
                CheckReplacedRadioButtons();
            }
        }

        private void rbAluInsertAt_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbAluInsertAt.Checked)
            {
                CheckInsertAtRadioButtons();
            }
        }

        private void rbOwnLast_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbOwnLast.Checked)
            {
                CheckAddAfterRadioButtons();
            }
        }

        private void rbOwnReplace_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbOwnReplace.Checked)
            {
                CheckReplacedRadioButtons();
            }
        }

        private void rbOwnInsert_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbOwnInsert.Checked)
            {
                CheckInsertAtRadioButtons();
            }
        }

        private void rbMachineLast_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbMachineLast.Checked)
            {
                CheckAddAfterRadioButtons();
            }
        }

        private void rbMachineReplace_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbMachineReplace.Checked)
            {
                CheckReplacedRadioButtons();
            }
        }

        private void rbMachineInsert_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbMachineInsert.Checked)
            {
                CheckInsertAtRadioButtons();
            }
        }
        #endregion

        #region  Navigation
        /// <summary>
        /// If the specification has been saved and a file name exists, it goes straight to print.
        /// Otherwise it saves first with SaveObjToFile(true, false) and navigates only when that
        /// call returns true, reading _globalFileName after the save. A false result leaves the
        /// user on this control.
        /// </summary>
        private void btnNavigateToPrint_Click(object sender, System.EventArgs e)
        {
            if (_hasSaved && _globalFileName.Length > 0)
            {
                NavigateTo(_globalFileName, Global.VelmeNixPart.SpecPrint);
            }
            else
            {
                if (SaveObjToFile(true, false))
                {
                    NavigateTo(_globalFileName, Global.VelmeNixPart.SpecPrint);
                }
            }
        }

        /// <summary>
        /// Same save-before-leaving rule as the print button, but the target is the CNCGen part.
        /// </summary>
        private void btnNavigateToOptimization_Click(object sender, System.EventArgs e)
        {
            if (_hasSaved && _globalFileName.Length > 0)
            {
                NavigateTo(_globalFileName, Global.VelmeNixPart.CNCGen);
            }
            else
            {
                if (SaveObjToFile(true, false))
                {
                    NavigateTo(_globalFileName, Global.VelmeNixPart.CNCGen);
                }
            }
        }

        #endregion


    }
}
