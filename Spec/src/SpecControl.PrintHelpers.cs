/*
 * Draws the pieces of the control's paged print output, all on the Graphics and page settings of a
 * PrintPageEventArgs. Column x positions come either from fixed offsets off the left margin or
 * from measuring the report's item text. Vertical layout runs through shared fields: _caret_Y is
 * the current y, it is advanced by _rowHeight per row, and it is checked against _pageBottom
 * before a block is placed. When a page is closed, the demo watermark is stamped if needed, the
 * page counters are bumped and HasMorePages is set so another page is requested. The drawing
 * helpers put in default fonts and brushes when none are passed.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Spec.Models;

namespace Spec
{
    public partial class SpecControl : UserControl
    {
        /// <summary>
        /// Get all tabs for the TAB-ENGINE
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private static int[] GetTabs(PrintPageEventArgs e)
        {
            // Every column except slot 12 is a fixed offset from the left margin; slot 12 sits 15
            // units inside the right margin. Landscape differs from portrait only in slots 5, 6,
            // 8, 10 and 13, which are wider apart. The slots are not in ascending x order, so each
            // one is a fixed column position looked up by its index.
            var leftMargin = e.PageSettings.Margins.Left;
            var rightMargin = e.PageSettings.Bounds.Right - e.PageSettings.Margins.Right;

            if (e.PageSettings.Landscape)
            {
                return new int[]
                {
                    leftMargin,
                    leftMargin + 15,
                    leftMargin + 55,
                    leftMargin + 115,
                    leftMargin + 125,
                    leftMargin + 340,
                    leftMargin + 470,
                    leftMargin + 210,
                    leftMargin + 600,
                    leftMargin + 290,
                    leftMargin + 675,
                    leftMargin + 638,
                    rightMargin - 15,
                    leftMargin + 650,
                    leftMargin + 590
                };
            }

            return new int[]
            {
                leftMargin,
                leftMargin + 15,
                leftMargin + 55,
                leftMargin + 115,
                leftMargin + 125,
                leftMargin + 190,
                leftMargin + 320,
                leftMargin + 210,
                leftMargin + 450,
                leftMargin + 290,
                leftMargin + 525,
                leftMargin + 638,
                rightMargin - 15,
                leftMargin + 500,
                leftMargin + 590
            };
        }

        /// <summary>
        /// Prints the template-version in the left margin.
        /// </summary>
        /// <param name="e">The <see cref="PrintPageEventArgs"/> instance containing the event data.</param>
        /// <param name="revision">The revision.</param>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        private void PrintTemplateVersion(PrintPageEventArgs e, string revision, int x = -1, int y = -1)
        {
            var revBrush = new SolidBrush(Color.LightGray);
            // Only positive values override the defaults, so a 0 passed in also falls back to 10
            // left of the left margin or 130 above the page bottom.
            var xValue = x > 0 ? x : e.PageSettings.Margins.Left - 10;
            var yValue = y > 0 ? y : e.PageSettings.Bounds.Bottom - 130;

            // The text is drawn vertically, running down the margin from yValue.
            var revFormat = new StringFormat(StringFormatFlags.DirectionVertical);
            e.Graphics.DrawString("Ver: " + revision, _microFont, revBrush, xValue, yValue, revFormat);
        }

        private bool FitOnPage(int lines,bool header = true,bool noBreak= false)
        {
            // A block with a header needs 65 units of extra room and one without needs 25; the
            // rows need _rowHeight each.
            var height = header ? 65 : 25;
            var fit = _pageBottom > _caret_Y + height + _rowHeight * lines;

            // && binds tighter than ||, so the method returns true when the block fits, or when it
            // does not fit but has more than ten rows and noBreak is false. Example with
            // _pageBottom 1000, _caret_Y 800, _rowHeight 20 and a header: 8 rows need
            // 800+65+160=1025 and return false, while 12 rows need 1105 and still return true.
            return !noBreak && !fit && lines > 10 || fit;
        }

        /// <summary>
        /// SetTabSize meassures the OWNPRODUCT and PRODUCT-section for actual width
        /// </summary>
        /// <param name="e"></param>
        /// <param name="report"></param>
        /// <returns></returns>
        private int[] SetTabSize(PrintPageEventArgs e, SummaryReport report)
        {
            // Set correct TAB-ENGINE for OwnProduct-section
            var leftMargin = e.PageSettings.Margins.Left;
            var rightMargin = e.PageSettings.Bounds.Right - e.PageSettings.Margins.Right;

            var ownProductName = 0.0f;
            var ownProductDim = 0.0f;
            var ownProductQuality = 0.0f;

            // Each maximum keeps the measured width plus 4 of padding. The comparison is made
            // against that padded value, so an item at most 4 wider than the current widest does
            // not raise it.
            foreach (var item in report.OwnProductSection.Items)
            {
                var i = e.Graphics.MeasureString(item.Name, base2Font).Width;
                if (i > ownProductName)
                    ownProductName = i + 4;

                i = e.Graphics.MeasureString(item.Dimension, base2Font).Width;
                if (i > ownProductDim)
                    ownProductDim = i + 4;

                i = e.Graphics.MeasureString(item.Quality, base2Font).Width;
                if (i > ownProductQuality)
                    ownProductQuality = i + 4;
            }

            // Meassure json-product-section
            var productName = 0.0f;
            var productDim = 0.0f;

            foreach (var item in report.ProductSection.Items)
            {
                var i = e.Graphics.MeasureString(item.Name, base2Font).Width;
                if (i > productName)
                    productName = i + 4;

                i = e.Graphics.MeasureString(item.Dimension, base2Font).Width;
                if (i > productDim)
                    productDim = i + 4;
            }

            // now calculate tabs
            var tabs = new int[8];
            tabs[0] = e.PageSettings.Margins.Left;
            tabs[1] = e.PageSettings.Margins.Left + 15;

            tabs[2] = tabs[1] + 150;
            tabs[3] = tabs[2] + 150;

            // The right-hand columns are laid out leftward from the right margin with gaps of 150,
            // 170, 100 and 50, and then narrowed below to fit the measured text.
            tabs[7] = rightMargin - 150; // ktype    
            tabs[6] = tabs[7] - 170;        // torq
            tabs[5] = tabs[6] - 100;        // exte
            tabs[4] = tabs[5] - 50;        // workpieceDim        

            // the widths above are the minums
            // compare them with the actual words and find out if they fit
            tabs[2] = (int)(productName + tabs[1]);
            tabs[3] = (int)(productDim + tabs[2]);

            // Column 4 is pulled left to end the own-product name column, but only if that makes
            // it narrower; the same applies to column 5 with the dimension column.
            if (tabs[4] > ownProductName + tabs[1])
                tabs[4] = (int)(ownProductName + tabs[1]);
            if (tabs[5] > ownProductDim + tabs[4])
                tabs[5] = (int)(ownProductDim + tabs[4]);

            if (tabs[6] > ownProductQuality + tabs[5])
            {
                // One third of the slack goes to the quality column and the rest closes the gap on
                // the right. Example: tabs[5]=300, quality 60, tabs[6]=420 give
                // move=(420-60-300)/3=20, so tabs[6]=380 and tabs[7] moves 20 to the left.
                var move = (tabs[6] - ownProductQuality - tabs[5])/3;
                tabs[6] = (int)(ownProductQuality + tabs[5] + move);
                tabs[7] = tabs[7] - (int)move;
            }

            return tabs;
        }

        private bool EndOfPage(int y)
        {
            // A y exactly on _pageBottom already counts as past the end.
            return y >= _pageBottom;
        }

        private void NewLine(int lines = 1)
        {
            // The caret moves in whole rows; a negative count moves it up.
            _caret_Y = _caret_Y + _rowHeight * lines;
        }

        /// <summary>
        /// NexPage skips to next page, resets _printed-lines and counts the page
        /// </summary>
        /// <returns>Returns true if there is another page</returns>
        private bool NextPage(PrintPageEventArgs e, bool skipToNextPage)
        {
            // When no skip is asked for, it returns false at once and leaves the counters and
            // HasMorePages as they are.
            if (skipToNextPage == false) return skipToNextPage;

            // The watermark goes onto the page being finished, before the counters move on. A
            // brush alpha of 25 keeps it faint. Portrait gets three vertical stamps at x 150, 350
            // and 550, and landscape gets three horizontal ones at y 150, 350 and 550.
            if (IsDemo)
            {
                if (e.PageSettings.Landscape == false)
                {
                    var vFormat = new StringFormat(StringFormatFlags.DirectionVertical);
                    e.Graphics.DrawString("DEMOVERSION", _demoFont,
                        new SolidBrush(Color.FromArgb(25, 50, 50, 50)), 150, 150, vFormat);
                    e.Graphics.DrawString("DEMOVERSION", _demoFont,
                        new SolidBrush(Color.FromArgb(25, 50, 50, 50)), 350, 150, vFormat);
                    e.Graphics.DrawString("DEMOVERSION", _demoFont,
                        new SolidBrush(Color.FromArgb(25, 50, 50, 50)), 550, 150, vFormat);
                }
                else
                {
                    e.Graphics.DrawString("DEMOVERSION", _demoFont,
                        new SolidBrush(Color.FromArgb(25, 50, 50, 50)), 150, 150);
                    e.Graphics.DrawString("DEMOVERSION", _demoFont,
                        new SolidBrush(Color.FromArgb(25, 50, 50, 50)), 150, 350);
                    e.Graphics.DrawString("DEMOVERSION", _demoFont,
                        new SolidBrush(Color.FromArgb(25, 50, 50, 50)), 150, 550);
                }
            }

            _printedRows = 0;

            reportPageCounter = reportPageCounter + 1;

            _pagecount = _pagecount + 1;
            _morepages = false; // vi har printat hela reportshowstoppen på senaste sidan alltså ska inte morepages vara true - aja det problemet som fanns sista sidan på fliptopped blev duplicerad

            // Setting HasMorePages makes the PrintDocument raise PrintPage again for the next
            // page.
            e.HasMorePages = true;

            return skipToNextPage;
        }
        /// <summary>
        /// Prints a header text on a filled background
        /// </summary>
        /// <param name="e"></param>
        /// <param name="header"></param>
        /// <param name="X">Leftside of header-text</param>
        /// <param name="Y">Start height of header-text</param>
        /// <param name="bgX">Leftside of background</param>
        /// <param name="bgL">Length of background</param>
        /// <param name="font">The font of the header-text</param>
        /// <param name="textBrush">The color of the text. Example Brushes.WHITE</param>
        /// <param name="bgBrush">The color of the background. Example Brushes.BLUE</param>
        private void printHeader(PrintPageEventArgs e, string header, int X, int Y, int bgX, int bgL,
            Font font = null,
            Brush textBrush = null, Brush bgBrush = null)
        {
            if (textBrush == null)
                textBrush = Brushes.White;
            if(bgBrush == null)
                bgBrush = Brushes.SteelBlue;
            // When no font is passed, a new font is created on every call.
            if(font == null)
                font = new Font("Calibri", 14, FontStyle.Bold);

            // rectangle
            e.Graphics.FillRectangle(bgBrush, new Rectangle(bgX, Y - 5, bgL, 25));
            e.Graphics.DrawString(header, font, textBrush, X, Y - 5);
        }

        private void printSectionSum(PrintPageEventArgs e, 
                                        string formattedString, int X, int Y, int YStartOfSection,
                                        int teXtmargin = 15,
                                        Font font = null)
        {
            if (font == null)
                font = new Font("Calibri", 12, FontStyle.Bold);
            
            // X is the right edge. The value sits on a 130-wide, 40-high band that ends at X. The
            // "SUMMA" label starts 200 left of X in the band's colour, so it begins 70 units
            // before the band.
            e.Graphics.FillRectangle(Brushes.SteelBlue, new Rectangle(X - 130, Y, 130, 40));
            e.Graphics.DrawString("SUMMA", font, Brushes.SteelBlue, X - 200, Y + 10);
            var tabSum = e.Graphics.MeasureString(formattedString, font).Width;
            // The value is right-aligned so that it ends teXtmargin units inside the band's right
            // edge.
            e.Graphics.DrawString(formattedString, font, Brushes.White, X - tabSum - teXtmargin, Y + 10);
        }

        private void printRowSum(PrintPageEventArgs e, 
                                    string formattedString, int X, int Y,
                                    int lineX = -1, int rowheight = 20,
                                    Font font = null,
                                    Brush brush = null)
        {
            if (brush == null) 
                brush = Brushes.Black;
            if (font == null)
                font = new Font("Calibri", 10, FontStyle.Bold);
            
            // The text is right-aligned so that it ends at X.
            var tabSum = e.Graphics.MeasureString(formattedString, font).Width;
            e.Graphics.DrawString(formattedString, font, brush, X - tabSum, Y);
            // A positive lineX adds a 4-wide vertical bar that ends at lineX. It runs from 3 above
            // Y down to the bottom of the row.
            if (lineX > 0)
                e.Graphics.FillRectangle(Brushes.SteelBlue, new Rectangle(lineX - 4, Y - 3, 4, rowheight + 3));

        }

        private void printValue(PrintPageEventArgs e, string formattedString, int X, int Y,
            Align align = Align.Left,
            Font font = null,
            Brush brush = null)
        {
            if (brush == null) 
                brush = Brushes.Black;
            if (font == null)
                font = new Font("Calibri", 10, FontStyle.Bold);

            // Only Align.Right right-aligns the text to end at X; every other value draws it
            // starting at X.
            if (align == Align.Right)
            {
                var tabSum = e.Graphics.MeasureString(formattedString, font).Width;
                e.Graphics.DrawString(formattedString, font, brush, X - tabSum, Y);
            }
            else
            {
                e.Graphics.DrawString(formattedString, font, brush, X, Y);
            }
        }

        private void printText(PrintPageEventArgs e, string formattedString, int X, int Y, int MaxX = -1,
            Font font = null,
            Brush brush = null)
        {
            if (brush == null)
                brush = Brushes.Black;
            if (font == null)
                font = new Font("Calibri", 10, FontStyle.Bold);

			// special treatment som vi kan print ordbrytning med i under verkstads text
			var lines = formattedString.Split(' ');

			var xy = new Point(X, Y);
            const TextFormatFlags stringFormat = TextFormatFlags.NoPadding;
            var proposedSize = new Size(500, 300);

            foreach (var line in lines)
            {
                // Each width includes the trailing space, so adding it to xy.X also leaves the gap
                // before the next word.
                var tw = TextRenderer.MeasureText(e.Graphics, line + " ", font, proposedSize, stringFormat).Width;
                // With MaxX left at -1 this test holds for every word, so each word goes on its
                // own row, the first one included.
                if (xy.X + tw > MaxX) // om ordet skulle gå utanför maxx på pappret går vi ned på ny rad
                {
                    // Wrapping moves the shared _caret_Y, so after the call it points to the last
                    // row the text used.
                    NewLine();
                    xy.Y = _caret_Y;
                    xy.X = X;
                }

				e.Graphics.DrawString(line, font, brush, xy);
				xy.X = xy.X + tw; // inkrement för varje ord
			}
        }
    }
}
