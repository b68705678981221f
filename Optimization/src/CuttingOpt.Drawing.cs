/*
 * Draws, recomputes and prints the results of a one-dimensional bar cutting optimization inside a
 * WinForms control. DoOptimize runs OptimizeCurrentBeamGroup, which feeds the stock lengths from
 * the five combo boxes to a Packer and retries with a longer first stock length when no layout
 * fits. It then stores the cut rows, the waste array and the cut result in per-group lists at
 * _optimizationIndex and hands them to DrawOptimization. Trim and NewTrimOptimization rewrite the
 * current group's waste array in place and redraw, while CalculateWaste and CalcPurchase read
 * every group's waste array to price the waste and build the purchase list. PrintWorkOrder and
 * UpdateWorkOrder prepare the same page header and cut list before printing or previewing.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Collections;
using System.Resources;

using ObreTraFileControl;
using VelmeNix.SpecObject;
using Util;

using Optimizing;
using System.Security.Permissions;
using Optimization.DrawingObjects;
using Optimization;

namespace Optimization
{
	/// <summary>
	/// 1D profile optimization (bar optimization)
	/// </summary>
	public partial class CuttingOpt : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Slot index that CalculateWaste passes to _theSpec.SetTheHourCostAry for the total waste
        /// cost.
        /// </summary>
        private const int MaterialCostIndex = 2;
        /// <summary>
        /// Slot index that CalculateWaste passes to _theSpec.SetTheResult for the same total.
        /// </summary>
        private const int CostResultIndex = 7;

        #region Optimizing
        /// <summary>
        /// Renders the current group into an off-screen bitmap the size of panelBeams and copies it
        /// onto the panel. Each row of beamSet is one stock bar whose cut lengths in mm fill the
        /// columns up to the first 0; the row's waste comes from _waste[row, 0], not from beamSet.
        /// Drawing starts at row scrollBar.Value, and the method also updates _totalLength, _items,
        /// _totalWaste, _totalBeams and sel_length as it goes.
        /// </summary>
        private void DrawOptimization(int[,] beamSet, CutResultClass cut)
        {
            Bitmap bm = new Bitmap(panelBeams.Width, panelBeams.Height);
            Graphics g = Graphics.FromImage(bm);

            int w = panelBeams.Width;
            int h = panelBeams.Height;
            _totalLength = 0;

            int rowCnt = 0;
            // Counts leading rows until one starts with 0; the loop stops before the last row
            // index, so that row is never counted.
            for (int rc = 0; rc < beamSet.GetUpperBound(0); rc++)
                if (beamSet[rc, 0] == 0)
                    break;
                else
                    rowCnt++;

            // Rows are drawn 14 px apart; the scroll bar's maximum is the counted rows and it is
            // enabled above 36 rows.
            scrollBar.Maximum = rowCnt;
            scrollBar.Enabled = rowCnt > 36;
            int[,] usedBeams = GetUsedBeams();


            // The 96 px to the right of fx hold the waste column: the 'Spill' heading, each row's
            // waste number and the warning box are all drawn from fx.
            float fx = (w - 96);
            int tmp = usedBeams[0, 0];
            int calcLength = 100000;

            // Picks the smallest of 25000, 50000, 75000 or 100000 mm that covers the first entry
            // of GetUsedBeams; anything above 75000 gets 100000. Example: with a panel 800 px wide
            // and a first entry of 30000, calcLength is 50000 and _fx = 704 / 50000 ≈ 0.0141 px
            // per mm, so a 6000 mm piece is about 85 px long.
            if (tmp <= 25000)
                calcLength = 25000;
            else if (tmp <= 50000)
                calcLength = 50000;
            else if (tmp <= 75000)
                calcLength = 75000;

            _fx = fx / calcLength;

            float y = 0f, x = y;
            Rectangle background = new Rectangle(0, 0, w - 20, h - 5);

            g.FillRectangle(Brushes.WhiteSmoke, background);
            g.DrawRectangle(new Pen(Color.DarkGray, 2f), background);

            g.DrawLine(new Pen(Brushes.DarkGray, 1), 5, 20, 5, h - 10);

            // idx starts at the scroll position so drawing begins at the first visible row, while
            // cnt counts the drawn rows and sets their y position.
            int bi = 0,
                idx = scrollBar.Value,
                cnt = 0;
            _items = 0;

            // Marks five stock lengths with a label and a vertical line at the length plus the
            // over-measure; a second column of 0 gives a gray line, 1 a blue line, and any other
            // value a label with no line.
            for (int ci = 0; ci < 5; ci++)
            {
                float beamLine = (usedBeams[ci, 0] + _cutResult.OverMeasure) * _fx;
                g.DrawString(usedBeams[ci, 0].ToString() + "mm", new Font("Verdana", 7f), new SolidBrush(Color.Black), beamLine - 50, 12f);
                if (usedBeams[ci, 1] == 0)
                    g.DrawLine(new Pen(Brushes.DarkGray, 1), beamLine, 20, beamLine, h - 10);
                else if (usedBeams[ci, 1] == 1)
                    g.DrawLine(new Pen(Brushes.Blue, 1), beamLine, 20, beamLine, h - 10);
            }

            g.DrawString("Sågbredd: " + _cutResult.SawWidth + "mm, Övermått. " + _cutResult.OverMeasure + "mm", new Font("Verdana", 7f), new SolidBrush(Color.Black), 3f, 3f);
            g.DrawString("Spill", new Font("Verdana", 8f), new SolidBrush(Color.Black), fx, 0f);

            // A result set with a single row whose first cell is 5 is reported as an error here,
            // and drawing then carries on.
            if (beamSet.GetUpperBound(0) == 0 && beamSet[0, 0] == 5)
                DrawErrorMessage("Ett fel upstod - Optimeringen kan ej slutföras\nKontrollera att önskad balklängd ryms i den \nstörsta lagerbalken");

            // Each pass draws one stock bar; the loop ends at the last row index or at the first
            // row whose first cell is not positive.
            while (idx < beamSet.GetUpperBound(0) && beamSet[idx, 0] > 0)
            {
                y = cnt * 14 + 30;
                x = 5f;
                float end = 0f;

                while (bi <= beamSet.GetUpperBound(1) && beamSet[idx, bi] > 0)
                {
                    _totalLength += beamSet[idx, bi];
                    // end accumulates from 0 while x starts at 5 and moves to end + 1 after each
                    // piece, so each piece spans its length plus one saw width. Example: with _fx
                    // ≈ 0.0141 and a saw width of 4, pieces of 2000 and 3000 end at about 28.2 and
                    // 70.5 px.
                    end += (beamSet[idx, bi] + cut.SawWidth) * _fx;

                    // A wide dark line under a narrower light one gives each piece a framed bar.
                    g.DrawLine(new Pen(Brushes.DarkGray, 8f), x, y, end, y);
                    g.DrawLine(new Pen(Brushes.LightGray, 6f), x, y, end, y);

                    g.DrawString(beamSet[idx, bi].ToString(), new Font("Small Fonts", 7f), new SolidBrush(Color.DimGray), x + (end - x) / 2f - 7f, y - 6f);

                    g.DrawLine(new Pen(Brushes.DarkGray, 1), x, y - 3f, x, y + 2f);
                    g.DrawLine(new Pen(Brushes.DarkGray, 1), end, y - 3f, end, y + 2f);

                    // The piece picked as drag origin is redrawn in tomato over a whitesmoke
                    // underlay, and its pixel width is kept in sel_length for the drop placeholder
                    // and the cursor copy drawn further down.
                    if ((_origin.Row != -1) && _origin.Row == idx && _origin.Index == bi)
                    {
                        g.DrawLine(new Pen(Brushes.WhiteSmoke, 8f), x - 1, y, end + 1, y);
                        g.DrawLine(new Pen(Brushes.Tomato, 3f), x, y, end, y);
                        sel_length = end - x;
                    }
                    _items++;

                    bi++; x = end + 1;
                }

                // Waste is drawn as a tomato line after the last piece; a negative waste, where
                // pieces and saw cuts exceed the stock length, gets a red and yellow warning box
                // in the waste column instead.
                end = x + _waste[idx, 0] * _fx;
                if (_waste[idx, 0] < 0)
                {
                    g.FillRectangle(new SolidBrush(Color.Red), fx - 7f, y - 7f, 14, 14);
                    g.FillRectangle(new SolidBrush(Color.Yellow), fx - 5f, y - 5f, 10, 10);
                    g.DrawString("!", new Font("Verdana", 9f, FontStyle.Bold), new SolidBrush(Color.Black), fx - 4f, y - 7f);
                }
                else
                    g.DrawLine(new Pen(Brushes.Tomato, 3f), x, y, end, y);

                g.DrawString((idx + 1).ToString(), new Font("Courier New", 8f), new SolidBrush(Color.DarkGray), 6f, y - 7f);
                g.DrawString(_waste[idx, 0].ToString().PadLeft(8), new Font("Courier New", 8f), (_waste[idx, 0] < 0) ? new SolidBrush(Color.Red) : new SolidBrush(Color.Black), fx, y - 7f);
                g.DrawLine(new Pen(Brushes.Gray, 1), 0, y - 3f * _fx, 0, y + 2f * _fx);

                // While dragging onto another row, a white placeholder the width of the selected
                // piece is drawn after that row's last piece; selections of 10 px or less get no
                // placeholder.
                if ((_destination.Row != -1) && _destination.Row == idx && _origin.Row != _destination.Row && sel_length > 10f)
                {
                    g.DrawLine(new Pen(Brushes.Gray, 8f), x, y, x + sel_length, y);
                    g.DrawLine(new Pen(Brushes.White, 6f), x, y, x + sel_length, y);
                    g.DrawLine(new Pen(Brushes.Gray, 1), x, y - 3f, x, y + 2f);
                    g.DrawLine(new Pen(Brushes.Gray, 1), x + sel_length, y - 3f, x + sel_length, y + 2f);
                }
                if (beamSet[idx, 0] < 1)
                    break;

                bi = 0;
                cnt++;
                idx++;
            }

            // idx is the index after the last drawn row, so the count includes rows scrolled off
            // above. Example: scrolled to 10 with 20 rows drawn gives '30 st'.
            lblQuantity.Text = idx.ToString() + " st ";
            _totalWaste = GetWasteOfCurrentOptGroup();
            // _totalBeams receives the number of pieces drawn from the scroll position, not the
            // number of stock bars.
            _totalBeams  = _items;
            g.DrawString("Summa:", new Font("Courier New", 8f), new SolidBrush(Color.Black), fx - 25, y + 12f);
            g.DrawString(_totalWaste.ToString().PadLeft(8), new Font("Courier New", 8f), new SolidBrush(Color.Black), fx, y + 12f);

            // With a piece selected, a copy of it is drawn centred on the mouse position in panel
            // coordinates. sel_length is not reset in this method, so it keeps its last value
            // until other code changes it.
            if (sel_length >= 10)
            {
                Point mousepos = panelBeams.PointToClient(MousePosition);
                g.DrawLine(new Pen(Brushes.DarkGray, 8f), mousepos.X - sel_length / 2, mousepos.Y, mousepos.X + sel_length / 2, mousepos.Y);
                g.DrawLine(new Pen(Brushes.LightGray, 6f), mousepos.X - sel_length / 2, mousepos.Y, mousepos.X + sel_length / 2, mousepos.Y);
                g.DrawLine(new Pen(Brushes.DarkGray, 1), mousepos.X - sel_length / 2, mousepos.Y - 3, mousepos.X - sel_length / 2, mousepos.Y + 2);
                g.DrawLine(new Pen(Brushes.DarkGray, 1), mousepos.X + sel_length / 2, mousepos.Y - 3, mousepos.X + sel_length / 2, mousepos.Y + 2);
            }

            // The bitmap is drawn once onto the panel's surface and not kept in a field, so
            // showing it again means running this method again.
            panelBeams.CreateGraphics().DrawImageUnscaled(bm, 0, 0);
            g.Dispose();
            // This text is also written at the top of the image made by
            // DrawOptimizationToImageFile.
            lblCutInfo.Text = GetWasteInformation();

            // Draw error message (if any)
            if (_currentOptData.FailedOptimization && !optimizationMessageShown)
            {
                // The flag makes the failure message appear once after OptimizeCurrentBeamGroup
                // marked the group as failed in its retry path.
                optimizationMessageShown = true;
                DrawErrorMessage("Optimeringen misslyckades", "Det gick inte att finna en optimal kapoptimering för att en eller flera önskade längder är längre än alla befintliga lagerlängder.\n\n(Maxlängden är justerad så att optimeringen ger ett resultat)");
            }
        }


        /// <summary>
        /// Draws the same bars as DrawOptimization on an 800 px wide bitmap whose height grows with
        /// the row count, with the lblCurrentBeams and lblCutInfo text as a header and everything
        /// shifted 50 px down, and saves it when a file name is given. It draws no drop placeholder
        /// or cursor copy, but still highlights the drag origin, starts at scrollBar.Value and
        /// updates the same totals fields.
        /// </summary>
        private void DrawOptimizationToImageFile(int[,] beamSet, CutResultClass cut, string screenShotFileName = null)
        {
            int rowCnt = 0;
            for (int rc = 0; rc < beamSet.GetUpperBound(0); rc++)
                if (beamSet[rc, 0] == 0)
                    break;
                else
                    rowCnt++;


            // 14 px per row plus 100 px for header and total line; 20 rows give a 380 px high
            // image.
            int h2 = rowCnt * 14 + 100;

            Bitmap bm = new Bitmap(800, h2);
            Graphics g = Graphics.FromImage(bm);

            int w = 800;
            int h = h2;
            _totalLength = 0;

            int[,] usedBeams = GetUsedBeams();

            float fx = (w - 96);
            int tmp = usedBeams[0, 0];
            int calcLength = 100000;

            if (tmp <= 25000)
                calcLength = 25000;
            else if (tmp <= 50000)
                calcLength = 50000;
            else if (tmp <= 75000)
                calcLength = 75000;

            _fx = fx / calcLength;

            float y = 0f, x = y;
            Rectangle background = new Rectangle(0, 0, w, h);

            g.FillRectangle(Brushes.White, background);
            g.DrawRectangle(new Pen(Color.DarkGray, 2f), background);

            g.DrawLine(new Pen(Brushes.DarkGray, 1), 5, 70, 5, h - 10);

            int bi = 0,
                idx = scrollBar.Value,
                cnt = 0;
            _items = 0;

            for (int ci = 0; ci < 5; ci++)
            {
                float beamLine = (usedBeams[ci, 0] + _cutResult.OverMeasure) * _fx;
                g.DrawString(usedBeams[ci, 0].ToString() + "mm", new Font("Verdana", 7f), new SolidBrush(Color.Black), beamLine - 50, 62f);
                if (usedBeams[ci, 1] == 0)
                    g.DrawLine(new Pen(Brushes.DarkGray, 1), beamLine, 70, beamLine, h - 10);
                else if (usedBeams[ci, 1] == 1)
                    g.DrawLine(new Pen(Brushes.Blue, 1), beamLine, 70, beamLine, h - 10);
            }

            g.DrawString(lblCurrentBeams.Text, new Font("Verdana", 12f), new SolidBrush(Color.Black), 5f, 10f);
            g.DrawString(lblCutInfo.Text.Trim(), new Font("Verdana", 12f), new SolidBrush(Color.Black), 5f, 30f);
            g.DrawString("Sågbredd: " + _cutResult.SawWidth + "mm, Övermått. " + _cutResult.OverMeasure + "mm", new Font("Verdana", 7f), new SolidBrush(Color.Black), 3f, 53f);
            g.DrawString("Spill", new Font("Verdana", 8f), new SolidBrush(Color.Black), fx, 50f);

            if (beamSet.GetUpperBound(0) == 0 && beamSet[0, 0] == 5)
                DrawErrorMessage("Ett fel upstod - Optimeringen kan ej slutföras\nKontrollera att önskad balklängd ryms i den \nstörsta lagerbalken");

            while (idx < beamSet.GetUpperBound(0) && beamSet[idx, 0] > 0)
            {
                y = cnt * 14 + 80;
                x = 5f;
                float end = 0f;

                while (bi <= beamSet.GetUpperBound(1) && beamSet[idx, bi] > 0)
                {
                    _totalLength += beamSet[idx, bi];
                    end += (beamSet[idx, bi] + cut.SawWidth) * _fx;

                    g.DrawLine(new Pen(Brushes.DarkGray, 8f), x, y, end, y);
                    g.DrawLine(new Pen(Brushes.LightGray, 6f), x, y, end, y);

                    g.DrawString(beamSet[idx, bi].ToString(), new Font("Small Fonts", 7f), new SolidBrush(Color.DimGray), x + (end - x) / 2f - 7f, y - 6f);

                    g.DrawLine(new Pen(Brushes.DarkGray, 1), x, y - 3f, x, y + 2f);
                    g.DrawLine(new Pen(Brushes.DarkGray, 1), end, y - 3f, end, y + 2f);

                    if ((_origin.Row != -1) && _origin.Row == idx && _origin.Index == bi)
                    {
                        g.DrawLine(new Pen(Brushes.WhiteSmoke, 8f), x - 1, y, end + 1, y);
                        g.DrawLine(new Pen(Brushes.Tomato, 3f), x, y, end, y);
                        sel_length = end - x;
                    }
                    _items++;

                    bi++; x = end + 1;
                }

                end = x + _waste[idx, 0] * _fx;
                if (_waste[idx, 0] < 0)
                {
                    g.FillRectangle(new SolidBrush(Color.Red), fx - 7f, y - 7f, 14, 14);
                    g.FillRectangle(new SolidBrush(Color.Yellow), fx - 5f, y - 5f, 10, 10);
                    g.DrawString("!", new Font("Verdana", 9f, FontStyle.Bold), new SolidBrush(Color.Black), fx - 4f, y - 7f);
                }
                else
                    g.DrawLine(new Pen(Brushes.Tomato, 3f), x, y, end, y);

                g.DrawString((idx + 1).ToString(), new Font("Courier New", 8f), new SolidBrush(Color.DarkGray), 6f, y - 7f);
                g.DrawString(_waste[idx, 0].ToString().PadLeft(8), new Font("Courier New", 8f), (_waste[idx, 0] < 0) ? new SolidBrush(Color.Red) : new SolidBrush(Color.Black), fx, y - 7f);
                g.DrawLine(new Pen(Brushes.Gray, 1), 0, y - 3f * _fx, 0, y + 2f * _fx);
                if (beamSet[idx, 0] < 1)
                    break;

                bi = 0;
                cnt++;
                idx++;
            }

            _totalWaste = GetWasteOfCurrentOptGroup();
            _totalBeams  = _items;
            g.DrawString("Summa:", new Font("Courier New", 8f), new SolidBrush(Color.Black), fx - 25, y + 12f);
            g.DrawString(_totalWaste.ToString().PadLeft(8), new Font("Courier New", 8f), new SolidBrush(Color.Black), fx, y + 12f);

            //Saving the image
            if (!String.IsNullOrEmpty(screenShotFileName))
                bm.Save(screenShotFileName);

            g.Dispose();
        }




    /// <summary>
    /// Copies the current saw width and over-measure into the group's data, optimizes it and stores
    /// rows, waste and cut result under _optimizationIndex before drawing. The scroll bar is reset
    /// first so the new result is drawn from its first row. A null _optArr, as left by an
    /// OptimizationException in OptimizeCurrentBeamGroup, shows an error box instead of a drawing.
    /// </summary>
    private void DoOptimize()
        {
            Cursor.Current = Cursors.AppStarting;
            try
            {
                scrollBar.Value = 0;
                _currentOptData.OverMeasure = OverMeasure;
                _currentOptData.SawWidth = SawWidth;
                _currentOptData.clearLeftovers();
                _optimizationBeams[_optimizationIndex] = OptimizeCurrentBeamGroup();
                OptimizationWaste[_optimizationIndex] = _waste;
                // The cut result gets the current saw width and over-measure so the drawn heading
                // and stock markers use them.
                _cutResult.SawWidth = SawWidth;
                _cutResult.OverMeasure = OverMeasure;
                _optimizationCutRes[_optimizationIndex] = _cutResult;

                if (_optArr != null)
                    DrawOptimization(_optArr, _cutResult);
                else
                    MessageBox.Show(this, "Ett fel upstod\nOptimeringen kan ej slutföras", "Optimeringsfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(this, "Ett fel upstod. Optimeringen kan ej slutföras", "Optimeringsfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                logger.Debug(e, "");
            }
        }


        /// <summary>
        /// Initialize optimization data and do the optimization.
        /// </summary>
        /// <returns></returns>
        private int[,] OptimizeCurrentBeamGroup()
        {
            try
            {
                // The chosen stock lengths are recorded in _ext for this group before the packer
                // runs.
                _ext.AddOptimizationSetup(_optimizationIndex, cboBeam1.Text, cboBeam2.Text, cboBeam3.Text, cboBeam4.Text, cboBeam5.Text);
                _currentOptData.availableLengths = GetStockBeamSizes();
                Packer fwp = new Optimizing.Packer(_currentOptData);

                _optArr = fwp.optimize();
                                
                // A null result is treated as no layout fitting the stock: the first stock length
                // becomes the longest wanted length plus two saw widths minus the over-measure,
                // capped at 100000, and the packer runs again with FailedOptimization set so
                // DrawOptimization reports it. Example: longest 12000, saw width 4, over-measure
                // 10 gives 11998.
                if (_optArr == null)
                {
                    int nextOpt;
                    nextOpt = _currentOptData.getLength().Max() + SawWidth * 2 - OverMeasure;
                    cboBeam1.Text = nextOpt <= 100000 ? nextOpt.ToString() : "100000";
                    _ext.AddOptimizationSetup(_optimizationIndex, cboBeam1.Text, cboBeam2.Text, cboBeam3.Text, cboBeam4.Text, cboBeam5.Text);

                    _currentOptData.availableLengths = GetStockBeamSizes();
                    fwp = new Optimizing.Packer(_currentOptData);
                    _optArr = fwp.optimize();
                    _currentOptData.FailedOptimization = true;
                }
                else
                {
                    _currentOptData.FailedOptimization = false;
                }

                _waste = null;
                // Waste and cut result come from whichever packer ran last, so after a retry they
                // describe the retried layout.
                _waste = fwp.getWasteArray();
                _cutResult = fwp.getCutResult();

                // Each run that gets this far is also added to _theSpec with its profile,
                // dimension and quality.
                _theSpec.addOptimization(_currentOptData.Profile, _currentOptData.Dimension, _currentOptData.Quality, _optArr, _waste, _cutResult, SawWidth, OverMeasure);
            }
            catch (OptimizationException e)
            {
                logger.Debug(e);
                _optArr = null;
                // On an OptimizationException the waste becomes a single zero row and _arrayDecoy
                // is returned, while _optArr is set to null so DoOptimize shows its error instead
                // of drawing.
                _waste = new int[1, 2];
                return _arrayDecoy;
            }

            return _optArr;
	    }



        /// <summary>
        /// Returns a one-element array holding the length typed in the combo box at availableIndex.
        /// A text with a comma after its first character only produces a message; that case, a
        /// parse failure or an index outside 0 to 4 leaves the element at 0.
        /// </summary>
        private int[] GetSingleStockSize(int availableIndex)
        {
            int[] availableLengths = new int[1];

            try
            {
                string[] inputs = new string[5] { cboBeam1.Text, cboBeam2.Text, cboBeam3.Text, cboBeam4.Text, cboBeam5.Text };
                //Prevent optimizing to only rester
                if (inputs[availableIndex].IndexOf(",") > 0)
                    MessageBox.Show(this, "Klicka på optimera knappen till höger.\nDet går inte att optimera enbart restbalkar.", "Optimera", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    availableLengths[0] = Int32.Parse(inputs[availableIndex]);
            }
            catch (Exception e)
            {
                logger.Debug(e, "1.2.3");
            }
            return availableLengths;
        }

        /// <summary>
        /// Sum up the total waste in all optimization sets and calculate the cost of the wasted material.
        /// </summary>
        private void CalculateWaste()
        {
            ArrayList optWasteAry = OptimizationWaste;
            ArrayList optBeams = _optimizationGroups;

            float totalWaste = 0;
            string kgPerMeter = "0";

            // OptimizationWaste and _optimizationGroups are read by the same index, so their
            // entries must line up group by group.
            for (int optimizationSet = 0; optimizationSet < optWasteAry.Count; optimizationSet++)
            {
                OptimizationData optInput = (OptimizationData) optBeams[optimizationSet];
                // _totalWaste is reset per group, so after the loop it holds the last group's sum;
                // the sum stops before the last row index.
                _totalWaste = 0;

                int[,] waste = (int[,]) optWasteAry[optimizationSet];
                for (int i = 0; i < waste.GetUpperBound(0); i++)
                    _totalWaste += waste[i, 0];

                // Reads the highest krperm value for the group's profile, dimension and quality;
                // no row gives null and a database null gives an empty string, and both cost 0
                // below.
                using (OleDbConnection connection = new OleDbConnection(_conString))
                using (OleDbCommand cmdKrPerM = new OleDbCommand("SELECT TOP 1 krperm FROM SpecData WHERE profil = ? AND dimension = ? AND kvalitet = ? ORDER BY krperm DESC", connection))
                {
                    cmdKrPerM.Parameters.AddWithValue("profil", optInput.Profile ?? string.Empty);
                    cmdKrPerM.Parameters.AddWithValue("dimension", optInput.Dimension ?? string.Empty);
                    cmdKrPerM.Parameters.AddWithValue("kvalitet", optInput.Quality ?? string.Empty);
                    connection.Open();
                    object cmdKrPerMResult = cmdKrPerM.ExecuteScalar();
                    // kgPerMeter holds this krperm value despite its name; dots become commas
                    // before it is parsed with _nfi.
                    kgPerMeter = (cmdKrPerMResult != null ? cmdKrPerMResult.ToString() : string.Empty).Replace(".", ",");
                }

                float penaltyCost = kgPerMeter.Length > 0 ? float.Parse(kgPerMeter, _nfi) : 0;
                // Waste in mm is divided by 1000 and multiplied by the krperm value: 2500 mm with
                // 120 gives 2.5 × 120 = 300.
                float penalty = ((float) _totalWaste / 1000) * penaltyCost;
                totalWaste += penalty;
            }
            // The summed cost of all groups is stored as text in two slots of _theSpec.
            _theSpec.SetTheHourCostAry(MaterialCostIndex, totalWaste.ToString());
            _theSpec.SetTheResult(CostResultIndex, totalWaste.ToString());
        }


        /// <summary>
        /// Copies the work order fields into _ext, builds header, cut list and page breaks for the
        /// chosen orientation, zeroes the paging fields and prints after the user confirms the
        /// dialog. Any exception is only logged.
        /// </summary>
        private void PrintWorkOrder()
        {
            try
            {
                // Get extra information to print
                _ext.customer = txtCustomer.Text;
                _ext.workorderHeading = txtWorkOrder.Text;
                _ext.workorderRemark = txtWorkOrderNote.Text;
                _ext.deliveryTime = txtDeliverytime.Text;

                CreatePageHead();
                BuildCutListObject();
                // Page breaks depend on the landscape choice, so they are recomputed for every
                // print.
                NrOfPages = InsertBrakepoints_v2(rbLandscape.Checked);
                PageCounter = 0;

                // These fields are zeroed before each print, the same way UpdateWorkOrder does
                // before a preview.
                _oid = 0;
                _sbid = 0;
                _bid = 0;
                _sid = 0;
                _pagecnt = 0;
                prtDoc.DefaultPageSettings.Landscape = rbLandscape.Checked;
                prtDialog.Document = prtDoc;
                prtDialog.Document.DocumentName = "Kaplista";

                if (prtDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Mono's preview leaves its own print controller on the document.
                    prtDoc.PrintController = new StandardPrintController();
                    prtDoc.Print();
                }
            }
            catch (Exception e)
            {
                logger.Debug(e);
            }
        }

        /// <summary>
        /// Builds a new page header created with a Graphics from the preview control and filled
        /// from the work order text boxes.
        /// </summary>
        private void CreatePageHead()
        {
            pageHead = new PageHeader(prtPreview.CreateGraphics());
            // Printable width is the page width minus left and right margins, in hundredths of an
            // inch; a page 827 wide with margins of 100 gives 627.
            pageHead.WorkOrderDescription.PageWidth = prtDoc.DefaultPageSettings.Bounds.Width - prtDoc.DefaultPageSettings.Margins.Left - prtDoc.DefaultPageSettings.Margins.Right;
            pageHead.WorkOrderDescription.Title = txtWorkOrderNote.Text;
            pageHead.WorkOrder.Title = txtWorkOrder.Text;
            pageHead.DeliveryTime.Title = txtDeliverytime.Text;
            pageHead.Customer.Title = txtCustomer.Text;
        }

        /// <summary>
        /// Prepares the same header, cut list and page breaks as PrintWorkOrder and shows them in
        /// the print preview on tabPage3. The preparation runs outside the try block, so its
        /// exceptions reach the caller, while errors in the preview part are only logged.
        /// </summary>
        private void UpdateWorkOrder()
        {
            CreatePageHead();
            BuildCutListObject();
            NrOfPages = InsertBrakepoints_v2(rbLandscape.Checked);
            PageCounter = 0;

            try
            {
                _oid = 0;
                _sbid = 0;
                _bid = 0;
                _sid = 0;
                _pagecnt = 0;
                prtDoc.DefaultPageSettings.Landscape = rbLandscape.Checked;
                // Mono's preview keeps a print controller that an earlier preview left on the document.
                prtDoc.PrintController = new StandardPrintController();
                prtPreview.Document = prtDoc;
                prtPreview.InvalidatePreview(); // Mono keeps the old pages when Document is set again.
                prtPreview.Refresh();
                tabControl1.SelectedTab = tabPage3;
            }
            catch (Exception e)
            {
                logger.Debug(e);
            }
        }

        #region Trimming
        /// <summary>
        /// Trim the selected beam.
        /// </summary>
        /// <param name="theRow"></param>
        private void Trim(int theRow)
        {
            int actualSpace = 0;
            if (theRow < 0) theRow = 0;

            try
            {
                panelBeams.Cursor = Cursors.AppStarting;

                // m_parBalans is the array held in OptimizationWaste and is changed in place; when
                // it is the _waste array stored by DoOptimize, the redraw below shows the change.
                int[,] m_parBalans = (int[,]) OptimizationWaste[_optimizationIndex];
                int[,] beamList = (int[,]) _optimizationBeams[_optimizationIndex];
                int[] availableLengths = GetStockBeamSizes();
                // actualSpace sums the row's pieces and totalBeams counts them, both stopping at
                // the first 0.
                int totalBeams = 0;

                // Get number of beams with the selected length
                for (int i = 0; i <= beamList.GetUpperBound(1); i++)
                {
                    //Count total used space and number of elements on one beam
                    actualSpace += beamList[theRow, i];

                    //Break loop for total beams length
                    if (beamList[theRow, i] == 0) break;

                    totalBeams++;

                }

                // Keeps the last index whose stock length still holds actualSpace, stopping at the
                // first that does not; with lengths in descending order this is the shortest
                // fitting stock. Example: 12000, 9000, 6000 and 7000 mm of pieces give index 1, so
                // 9000. If even the first length is too short, index 0 stays and the waste turns
                // negative.
                int lowestAvailable = 0;
                for (int i = 0; i <= availableLengths.GetUpperBound(0); i++)
                {
                    if (actualSpace > availableLengths[i])
                    {
                        break;
                    }
                    else
                    {
                        lowestAvailable = i;
                    }
                }

                //Length 
                m_parBalans[theRow, 1] = availableLengths[lowestAvailable] + OverMeasure - SawWidth;

                //Leftover length
                m_parBalans[theRow, 0] = m_parBalans[theRow, 1] - (actualSpace + (totalBeams * SawWidth));
                // Column 1 was set to the stock length plus over-measure minus one saw width and
                // column 0 to the waste: 9000, over-measure 10, saw width 4 and three pieces
                // totalling 7000 give 9006 − (7000 + 12) = 1994.
                OptimizationWaste[_optimizationIndex] = m_parBalans;
                DrawOptimization(_optArr, _cutResult);
            }
            catch (Exception e)
            {
                MessageBox.Show(this, "Ett fel upstod\nTrimmning kan ej slutföras\n\n(" + e.Message + ")\n" + e.StackTrace, "Optimeringsfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Applies Trim's calculation to every row of the current group, using the saw width and
        /// over-measure stored in _currentOptData rather than the current properties. Rows are
        /// handled until the last row index, a row with no pieces, or a row whose new waste is
        /// exactly 0; later rows keep their old values.
        /// </summary>
        private void NewTrimOptimization()
        {
            try
            {
                panelBeams.Cursor = Cursors.AppStarting;

                // waste is changed in place, as in Trim, before being stored back and redrawn.
                int[,] waste = (int[,]) OptimizationWaste[_optimizationIndex];
                int[,] beamList = (int[,]) _optimizationBeams[_optimizationIndex];
                int[] availableLengths = GetStockBeamSizes();
                int beamLength = 0;
                int totalBeams = 0;

                // Get number of beams with the selected length
                for (int theRow = 0; theRow < waste.GetUpperBound(0); theRow++)
                {
                    beamLength = 0;
                    totalBeams = 0;
                    for (int i = 0; i <= beamList.GetUpperBound(1); i++)
                    {
                        //Count total used space and number of elements on one beam
                        beamLength += beamList[theRow, i];

                        //Break loop for total beams length
                        if (beamList[theRow, i] == 0) break;

                        totalBeams++;

                    }

                    //Quit loop if nothing is placed on a beam
                    if (beamLength < 1) break;

                    int lowestAvailable = 0;
                    for (int i = 0; i <= availableLengths.GetUpperBound(0); i++)
                    {
                        if (beamLength > availableLengths[i])
                        {
                            break;
                        }
                        else
                        {
                            lowestAvailable = i;
                        }
                    }

                    //Length 
                    waste[theRow, 1] = availableLengths[lowestAvailable] + _currentOptData.OverMeasure - _currentOptData.SawWidth;

                    //Leftover length
                    waste[theRow, 0] = waste[theRow, 1] - (beamLength + (totalBeams * _currentOptData.SawWidth));

                    //Quit loop if no leftover length
                    if (waste[theRow, 0] == 0) break;
                }

                OptimizationWaste[_optimizationIndex] = waste;
                DrawOptimization(_optArr, _cutResult);
            }
            catch (Exception e)
            {
                MessageBox.Show(this, "Ett fel upstod\nTrimmning kan ej slutföras\n\n(" + e.Message + ")\n" + e.StackTrace, "Optimeringsfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #endregion


        private void DrawErrorMessage(string message)
        {
            MessageBox.Show(this, message, "Optimeringsfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Unlike the one-argument overload, the caption comes first and the message second.
        /// </summary>
        private void DrawErrorMessage(string caption, string message)
        {
            MessageBox.Show(this, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #region Work order
        /// <summary>
        /// Rebuilds the purchase list, then shows the work order panel filling the control and
        /// reads the company name. CalcPurchase runs outside this try block but catches its own
        /// exceptions.
        /// </summary>
        private void ShowWorkOrder()
        {
            CalcPurchase();
            try
            {
                panelWorkOrder.BringToFront();
                panelWorkOrder.Visible = true;
                panelWorkOrder.Dock = DockStyle.Fill;
                _companyName = GetCompanyName();
            }
            catch (Exception e)
            {
                logger.Debug(e);
            }
        }

        /// <summary>
        /// Returns the kgperm value of the first matching SpecData row as text, "0" when no row
        /// matches, and an empty string when the query throws. The connection is kept in
        /// _dbConnection; CalcPurchase calls this once per purchase line, so each line costs one
        /// query.
        /// </summary>
        public string GetWeight(string profil, string dimension, string quality)
        {
            string kgPerMeter = "";
            try
            {
                _dbConnection = new OleDbConnection(_conString);
                OleDbCommand cmdKgPerM = new OleDbCommand("SELECT kgperm FROM SpecData WHERE (((SpecData.profil)=?) AND ((SpecData.dimension)=?) AND ((SpecData.kvalitet)=?))", _dbConnection);
                cmdKgPerM.Parameters.AddWithValue("profil", profil ?? string.Empty);
                cmdKgPerM.Parameters.AddWithValue("dimension", dimension ?? string.Empty);
                cmdKgPerM.Parameters.AddWithValue("kvalitet", quality ?? string.Empty);

                _dbConnection.Open();
                Object cmdKgPerMResult = cmdKgPerM.ExecuteScalar();
                if (cmdKgPerMResult != null)
                    kgPerMeter = cmdKgPerMResult.ToString();
                else
                    kgPerMeter = "0";
                _dbConnection.Close();
            }
            catch (Exception e)
            {
                logger.Debug(e, "", false);
            }
            return kgPerMeter;
        }

        /// <summary>
        /// Fills lvPurchase with one line per distinct stock length in each group, with how many
        /// bars of that length the group uses.
        /// </summary>
        private void CalcPurchase()
        {
            try
            {
                // purchaseList is created if missing, and the list view is cleared so repeated
                // calls do not stack lines.
                if (_theSpec.purchaseList == null) _theSpec.purchaseList = new ArrayList();
                lvPurchase.Items.Clear();

                for (int opt = 0; opt < OptimizationWaste.Count; opt++)
                {
                    int[,] waste = (int[,]) OptimizationWaste[opt];
                    OptimizationData inData = (OptimizationData) _optimizationGroups[opt];

                    // Each row's stock length is recovered from waste column 1 by undoing Trim's
                    // formula, subtracting the over-measure and adding the saw width back: 9006
                    // with over-measure 10 and saw width 4 gives 9000. The scan stops at the first
                    // row that is 0 or would give no positive length.
                    List<int> optimizationBalance = new List<int>();
                    for (int i = 0; i < waste.GetLength(0); i++)
                    {
                        int recept = waste[i, 1];
                        if (recept != 0 && recept - inData.OverMeasure + inData.SawWidth > 0)
                            optimizationBalance.Add((recept - inData.OverMeasure + inData.SawWidth));
                        else
                            break;
                    }

                    // After sorting, equal lengths sit next to each other, so one pass counts each
                    // run. Example: 6000, 6000, 9000 gives 6000 × 2 and 9000 × 1.
                    optimizationBalance.Sort();

                    //Count beam pieces
                    var length = 0;
                    for (var i = 0; i < optimizationBalance.Count; i++)
                    {
                        int beamSize = optimizationBalance[i];
                        length++;
                        if (i == optimizationBalance.Count - 1 || beamSize != optimizationBalance[i + 1])
                        {
                            // The count fills two columns, followed by the fixed type "Balk" and
                            // the weight from GetWeight.
                            ListViewItem li = new ListViewItem(new string[] {inData.Profile,
                                                                             inData.Dimension,
                                                                             inData.Quality,
                                                                             beamSize.ToString(),
                                                                             length.ToString(),
                                                                             length.ToString(),
                                                                             "Balk",
                                                                             GetWeight(inData.Profile, inData.Dimension, inData.Quality)});
                            lvPurchase.Items.Add(li);
                            length = 0;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Debug(e);
            }
        }
        #endregion
    }
}
