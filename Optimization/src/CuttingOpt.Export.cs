/*
 * Handles the export and editing actions of the cutting-optimization control. The Excel button
 * rebuilds the page head and the cut list into _theList before handing it to an Exporter. The
 * purchase button copies each row of lvPurchase into a string array, computes a total weight on
 * the way, and passes the arrays to an Exporter. Both exporters write into the folder derived from
 * the opened file's path. An inline text box commits edits back into the list view cell it was
 * placed over.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using Optimization;

namespace Optimization
{
    public partial class CuttingOpt : UserControl
    {
        #region events

        private void imageLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            // Hands the project folder path to the shell, so it opens in the system's default
            // handler rather than as a program.
            System.Diagnostics.Process.Start(new ProcessStartInfo(GetProjectFolder(openFileCtrl.FilePath)));

        }

        private void btnExpToExcel_Click(object sender, EventArgs e)
        {

            try
            {
                string fPath = GetProjectFolder(openFileCtrl.FilePath);
                Cursor.Current = Cursors.WaitCursor;
                // The page head and the cut list object must be built first, because ExportCutList
                // reads the refreshed _theList.
                CreatePageHead();
                BuildCutListObject();
                Exporter exp = new Exporter(fPath);
                exp.ExportCutList(_theList);
                Cursor.Current = Cursors.Default;
            }
            catch (System.Runtime.InteropServices.COMException cmex)
            {
                logger.Debug(cmex);
                MessageBox.Show(this, "Ett fel uppstod vid användning av Excel, Kontrollera att Microsoft Excel är korrekt installerad.", "Excel fel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                logger.Debug(ex);
            }

        }

        private void btnExportPurchaseList_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                List<string[]> lstPurchases = new List<string[]>();

                foreach (ListViewItem item in this.lvPurchase.Items)
                {


                    // Each row gets a fixed ten-slot array, one slot per subitem in column order.
                    string[] arr = new string[10];
                    int k = 0;
                    foreach (ListViewItem.ListViewSubItem sub in item.SubItems)
                    {
                        // Column 6 is replaced by a computed value. Slots 0 to 5 are already
                        // filled here, because subitems are copied in order.
                        if (k == 6)
                        {
                            float itemWeight = float.Parse(GetWeight(arr[0], arr[1], arr[2]));
                            int itemNr = int.Parse(arr[5]);
                            int itemLgth = int.Parse(arr[3]);
                            // Example: a GetWeight result of 2.5, a count of 4 and a length of
                            // 1500 give 2.5 × 4 × 1.5 = 15, which rounds up to "15".
                            float totalWeight = itemWeight * itemNr * ((float)itemLgth / 1000);
                            arr[k] = Math.Ceiling(totalWeight).ToString().ToString().Replace(",", ".");
                        }
                        else
                        {
                            arr[k] = sub.Text;
                        }
                        k++;
                    }
                    lstPurchases.Add(arr);
                }

                Exporter purchaseExp = new Exporter(GetProjectFolder(openFileCtrl.FilePath));
                purchaseExp.ExportPurchaseList(lstPurchases);

            }
            catch (System.Runtime.InteropServices.COMException cmex)
            {
                logger.Debug(cmex);
                MessageBox.Show(this, "Ett fel uppstod vid användning av Excel, Kontrollera att Microsoft Excel är korrekt installerad", "Excel fel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                logger.Debug(ex);
                Cursor.Current = Cursors.Default;
            }

            Cursor.Current = Cursors.Default;
        }

        private void txtEdit_Leave(object sender, EventArgs e)
        {
            try
            {
                // Writes the edited text into the selected subitem, so the value is kept when
                // focus leaves; any exception is logged.
                _lvItem.SubItems[_theSelectedCell].Text = txtEdit.Text;
                txtEdit.Hide();
            }
            catch (Exception ex)
            { logger.Debug(ex); }

        }

        private void txtEdit_KeyUp(object sender, KeyEventArgs e)
        {
            // Return commits the edit just as leaving the box does, while Escape only hides the
            // box and leaves the cell unchanged.
            if (e.KeyCode == Keys.Return)
            {
                _lvItem.SubItems[_theSelectedCell].Text = txtEdit.Text;
                txtEdit.Hide();
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtEdit.Hide();
            }
        }
        #endregion


        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
