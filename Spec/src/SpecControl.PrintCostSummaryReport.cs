/*
 * Draws one page of a cost summary report onto the print graphics, and is re-entered for each
 * further page until every section is done. Each page gets a footer with the page number and a
 * centred version string. The first page also gets a header block with the date, company, project,
 * description and file name. Sections follow in a fixed order: steel material, own products,
 * machines, processing, manufacturing, mounting, paint and miscellaneous. Each has a header,
 * striped item rows, addon rows and a section sum, and a grand total block closes the report.
 * Progress is kept on the report's section objects (Index, HeaderPrinted, AddonsPrinted), while
 * the fields _caret_Y, _rowHeight and _pageBottom carry the vertical layout shared with NewLine,
 * EndOfPage, FitOnPage and NextPage.
 */
namespace Spec
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using Microsoft.ApplicationInsights;
    using NLog;
    using ObreTraFileControl;
    using Util;
    using Spec.Models;
    using System.Linq;

    public partial class SpecControl : UserControl
    {
        /// <summary>
        /// Each call restarts _caret_Y at the top margin and skips whatever the section flags
        /// already mark as done, so a section cut off by an early return resumes on the next call
        /// at its stored Index. The method only reaches its final line, and sets HasMorePages to
        /// false, when no NextPage check along the way returned true.
        /// </summary>
        private void PrintCostSummaryReport(PrintPageEventArgs e)
        {
            int top = e.PageSettings.Margins.Top;
            int left = e.PageSettings.Margins.Left;
            // right is the printable right edge, the page bounds minus the right margin: a bounds
            // right of 850 with a 50 margin gives 800. Every full-width stripe below spans from
            // left to right.
            int right = e.PageSettings.Bounds.Right - e.PageSettings.Margins.Right;
            // Stored in a field rather than a local and recomputed on every page from the current
            // page settings, so the bottom limit follows the page being printed.
            _pageBottom = e.PageSettings.Bounds.Bottom - e.PageSettings.Margins.Bottom;

            // Fixed per page at 100 below the top margin and passed unchanged to every
            // printSectionSum call.
            int sectionRightPost = top + 100;

            // tabs positions the header block, addon rows, service rows and row sums, while sizes
            // positions the item columns of the steel and own-product sections.
            int[] tabs = GetTabs(e);
            int[] sizes = SetTabSize(e, report);

            // Row height is the base2Font line height plus 5 units of spacing, so a 15-unit font
            // height gives 20-unit rows. Every stripe fill below uses this height.
            _rowHeight = (int)this.base2Font.GetHeight() + 5;

            // Comparing _caret_Y with top later tells whether anything has been drawn on this page
            // yet. That decides whether separators and marker bars are emitted.
            _caret_Y = top;

            // The page number sits 100 units in from the right page edge and 40 up from the bottom
            // page edge, in dark gray, on every page.
            e.Graphics.DrawString("Sida " + reportPageCounter.ToString(), base1Font, Brushes.DarkGray, e.PageSettings.Bounds.Right - 100, (e.PageSettings.Bounds.Bottom - 40));

            var value = "Velmenix Euro " + RegistryHelper.GetValue("Version", RegKey.DeploymentInfo);
            // Half the measured width is subtracted from the horizontal middle of the page to
            // centre the footer. For a page right edge of 850 and text 120 wide, x = 425 - 60 =
            // 365. Bounds.Right / 2 is integer division, so an odd width drops half a unit.
            var stringSize = e.Graphics.MeasureString(value, base1Font);
            var textCenter = stringSize.Width / 2;

            e.Graphics.DrawString(value, base1Font, System.Drawing.Brushes.LightGray, (e.PageSettings.Bounds.Right / 2) - textCenter, (e.PageSettings.Bounds.Bottom - 40));

            this.PrintTemplateVersion(e, "0.90 2021-05-02", -1, -1);

            // Only the first page carries the header block. Later pages start their sections
            // directly at the top margin.
            if (reportPageCounter == 1)
            {
                // The date uses the current culture's short date pattern and is right-aligned to
                // the printable right edge on the top line. The company name starts at tabs[3] on
                // that same line.
                printValue(e, DateTime.Now.ToShortDateString(), right, top, Align.Right, header3Font, Brushes.DarkGray);

                printValue(e, report.Company, tabs[3], _caret_Y, Align.Left, header1Font, Brushes.Black);

                NewLine(1); // Objektsnamn
                printValue(e, "Project: ", tabs[1], _caret_Y, Align.Left, base2Font, Brushes.Black);
                printValue(e, report.ObjectName, tabs[3], _caret_Y, Align.Left, base1Font, Brushes.Black);

                NewLine(1); // Beskrtivning
                printValue(e, "Beskrivning: ", tabs[1], _caret_Y, Align.Left, base2Font, Brushes.Black);
                // The description goes through printText with the right edge as a limit, unlike
                // the single-value fields around it.
                printText(e, report.Description, tabs[3], _caret_Y, right, base1Font, Brushes.Black);

                NewLine(1); // Filnamn
                printValue(e, "Fil: ", tabs[1], _caret_Y, Align.Left, base2Font, Brushes.Black);
                printValue(e, report.FileName, tabs[3], _caret_Y, Align.Left, base1Font, Brushes.Black);

                // A 4-unit-wide accent bar runs down at tabs[0] from the top margin. Its height is
                // _caret_Y - 25, so it grows with how far the header lines moved the caret.
                e.Graphics.FillRectangle(primaryBrush, new Rectangle(tabs[0], top, 4, _caret_Y - 25));

                // Two blank lines separate the header block from the first section.
                NewLine(2);
            }

            // The steel material section is skipped entirely when it has no items, so its addons
            // and sum are not printed either.
            if (report.ProductSection.Items.Count > 0)
            {
                // The header flag lives on the section object, so a section resumed on a later
                // page does not repeat its title.
                if (!report.ProductSection.HeaderPrinted)
                {
                    printHeader(e, "Stålmaterial", tabs[1], _caret_Y, left, right - left);
                    report.ProductSection.HeaderPrinted = true;
                }

                // Rows are drawn while the section is unfinished and EndOfPage says the caret plus
                // 40 units is still on the page. Index advances once per row, so after a page
                // break the next call continues from the first undrawn item.
                while (!report.ProductSection.Printed && !EndOfPage(_caret_Y + 40))
                {
                    ProductItem item = report.ProductSection.Items[report.ProductSection.Index];

                    NewLine(1);

                    // Striping comes from the item index, not the page, so alternation carries on
                    // unbroken across page breaks: index 0 uses evenBrush, 1 oddBrush, 2
                    // evenBrush.
                    e.Graphics.FillRectangle((report.ProductSection.Index % 2 == 0) ? evenBrush : oddBrush, new Rectangle(left, _caret_Y, right - left, _rowHeight));

                    printValue(e, item.Name, sizes[1], _caret_Y, Align.Left);
                    printValue(e, item.Dimension, sizes[2], _caret_Y, Align.Left, base1Font);
                    printValue(e, item.Quality, sizes[3], _caret_Y, Align.Left, base1Font);
                    // PriceBasedOnLength picks both the quantity and its unit together, length in
                    // metres or weight in kilograms, so the rate printed next to it matches the
                    // quantity.
                    var quantity = report.ProductSection.PriceBasedOnLength ? item.Length : item.Weight;
                    var unit = report.ProductSection.PriceBasedOnLength ? "m" : "kg";

                    // The quantity is right-aligned and the price left-aligned at the same
                    // tabs[13] position, so the two meet at that column. With length 12 and price
                    // 85 the row reads "12 m á" followed by "85.00 kr/m", with separators from the
                    // current culture.
                    printValue(e, string.Format("{0:N0} {1} á", quantity, unit), tabs[13], _caret_Y, Align.Right, base1Font);
                    printValue(e, string.Format("{0:N2} kr/{1}", item.Price, unit), tabs[13], _caret_Y, Align.Left, base1Font);

                    // The row total at tabs[12] is the item's Cost rounded to whole units by the
                    // N0 format.
                    printRowSum(e, string.Format("{0:N0}", item.Cost).ToString(), tabs[12], _caret_Y, right, _rowHeight, base1Font);

                    report.ProductSection.Index++;
                }

                // NextPage is told whether this section still has rows left. When it returns true
                // the method returns at once, leaving the rest of this section and all later
                // sections to the next call.
                if (this.NextPage(e, !report.ProductSection.Printed))
                {
                    return;
                }

                // Before the addons, a 4-unit steel-blue bar is drawn at the right edge, one row
                // down. It is skipped when the caret is still at the top margin.
                if (!report.ProductSection.AddonsPrinted && (this._caret_Y != top))
                {
                    this.NewLine(1);

                    e.Graphics.FillRectangle(Brushes.SteelBlue, new Rectangle(right - 4, this._caret_Y, 4, this._rowHeight));
                }

                // The addons and the section sum are drawn as one block, and only when five rows'
                // height still fits below the caret. Otherwise AddonsPrinted stays false and the
                // whole block is tried again on the next call.
                if (!report.ProductSection.AddonsPrinted && !this.EndOfPage(this._caret_Y + (5 * this._rowHeight)))
                {
                    // odd starts true and is flipped before each row, so the first addon gets
                    // evenBrush, the second oddBrush, and so on.
                    odd = true;
                    foreach (ProductExtra addon in report.ProductSection.Addons)
                    {
                        NewLine(1);
                        odd = !odd;

                        e.Graphics.FillRectangle(odd ? oddBrush : evenBrush, new Rectangle(left, _caret_Y, right - left, _rowHeight));

                        printValue(e, addon.Name, tabs[1], _caret_Y);

                        if (addon.Percentage > 0)
                        {
                            // The percentage goes through its string form and Parse.StringToFloat
                            // before N0 formatting, then is right-aligned at tabs[13]. A
                            // percentage of zero or below leaves that column empty.
                            printValue(e, string.Format("{0:N0}", Parse.StringToFloat(addon.Percentage.ToString())) + "%", tabs[13], _caret_Y, Align.Right, base1Font);
                        }

                        if (addon.OfValue > 0)
                        {
                            // The base value is left-aligned at the same tabs[13] point, so with
                            // both present the row reads like "5%" followed by "av 1200kr".
                            printValue(e, string.Format("av {0:N0}", Parse.StringToFloat(addon.OfValue.ToString())) + "kr", tabs[13], _caret_Y, Align.Left, base1Font);
                        }

                        printRowSum(e, string.Format("{0:N0}", addon.Cost).ToString(), tabs[12], _caret_Y, right, _rowHeight, base1Font);
                    }

                    NewLine(1);
                    // After a blank line the section total is printed from TotalCost as given; it
                    // is not summed from the rows above.
                    printSectionSum(e, string.Format("{0:N0}", report.ProductSection.TotalCost), right, this._caret_Y, sectionRightPost);

                    report.ProductSection.AddonsPrinted = true;
                }

                // If the addon block did not fit, the next call re-enters this section, passes
                // over the finished header and rows, and tries the addon block again.
                if (this.NextPage(e, !report.ProductSection.AddonsPrinted))
                {
                    return;
                }

                // Three blank lines separate sections, except when nothing has been drawn yet on
                // this page.
                if (this._caret_Y != top)
                {
                    this.NewLine(3);
                }
            }

            // Own
            if (report.OwnProductSection.Items.Count > 0)
            {
                // Own-product items take two rows each, so the fit check asks for Items.Count * 2
                // rows before the section starts. If NextPage then returns true, the whole section
                // waits for the next page.
                if (this.NextPage(e, !this.FitOnPage(report.OwnProductSection.Items.Count * 2, true, false)))
                {
                    return;
                }

                if (!report.OwnProductSection.HeaderPrinted && !this.EndOfPage(this._caret_Y))
                {
                    printHeader(e, report.OwnProductSection.Name, tabs[1], this._caret_Y, left, right - left);
                    report.OwnProductSection.HeaderPrinted = true;
                }

                // The 60-unit reserve is larger than the steel section's 40 because each
                // own-product item draws two rows before Index advances.
                while (!report.OwnProductSection.Printed && !this.EndOfPage(this._caret_Y + 60))
                {
                    OwnProductItem item = report.OwnProductSection.Items[report.OwnProductSection.Index];

                    this.NewLine(1);

                    e.Graphics.FillRectangle((report.OwnProductSection.Index % 2 == 0) ? evenBrush : oddBrush, new Rectangle(left, this._caret_Y, right - left, this._rowHeight));

                    printValue(e, item.Name, sizes[1], this._caret_Y, Align.Left);
                    printValue(e, item.Dimension, sizes[4], this._caret_Y, Align.Left, base1Font);
                    printValue(e, item.Quality, sizes[5], this._caret_Y, Align.Left, base1Font);
                    // Quantity is left-aligned at sizes[6] and length right-aligned at sizes[6] +
                    // 90, so the two numbers sit side by side in a 90-unit slot.
                    printValue(e, string.Format("{0:N0}st", item.Quantity), sizes[6], this._caret_Y, Align.Left, base1Font);
                    printValue(e, string.Format("{0:N0}mm", item.Length), sizes[6] + 90, this._caret_Y, Align.Right, base1Font);
                    // Weight and price per kilo meet at sizes[7], the same right/left pairing the
                    // steel rows use.
                    printValue(e, string.Format("{0:N0} kg á", item.Weight), sizes[7], this._caret_Y, Align.Right, base1Font);
                    printValue(e, string.Format("{0:N2} kr/kg", item.UnitPrice), sizes[7], this._caret_Y, Align.Left, base1Font);

                    printRowSum(e, string.Format("{0:N0}", item.RowPrice).ToString(), tabs[12], this._caret_Y, right, this._rowHeight, base1Font);

                    // second row
                    this.NewLine(1);

                    // The second row reuses the first row's stripe brush, so both rows of one item
                    // read as a single band.
                    e.Graphics.FillRectangle((report.OwnProductSection.Index % 2 == 0) ? evenBrush : oddBrush, new Rectangle(left, this._caret_Y, right - left, this._rowHeight));

                    printValue(e, "Påslag", tabs[1], this._caret_Y, Align.Left);
                    // The markup line shows RowAdditionPercent and the RowPrice it refers to, for
                    // example "10% av 5000kr", with RowAddition as its row total.
                    printValue(e, string.Format("{0:N0}% av {1:N0}kr", item.RowAdditionPercent, item.RowPrice), tabs[6], this._caret_Y, Align.Left, base1Font);

                    printRowSum(e, string.Format("{0:N0}", item.RowAddition).ToString(), tabs[12], this._caret_Y, right, this._rowHeight, base1Font);

                    report.OwnProductSection.Index++;
                }

                if (this.NextPage(e, !report.OwnProductSection.Printed))
                {
                    return;
                }

                // Own products print no addon rows. This block only prints the section sum, behind
                // a fit check on the addon count.
                if (!report.OwnProductSection.AddonsPrinted && this.FitOnPage(report.OwnProductSection.Addons.Count, false, true))
                {
                    this.NewLine(1);

                    // The printed sum adds every item's RowAddition to TotalCost. With TotalCost
                    // 8000 and additions of 500 and 300, the section sum reads 8800.
                    var addition = 0f;

                    foreach (OwnProductItem item in report.OwnProductSection.Items)
                    {
                        addition += item.RowAddition;
                    }

                    printSectionSum(e, string.Format("{0:N0}", report.OwnProductSection.TotalCost + addition), right, this._caret_Y, sectionRightPost);

                    report.OwnProductSection.AddonsPrinted = true;
                }

                if (this.NextPage(e, !report.OwnProductSection.AddonsPrinted))
                {
                    return;
                }

                if (this._caret_Y != top)
                {
                    this.NewLine(3);
                }
            }

            // Machines
            if (report.MachineSection.Items.Count > 0)
            {
                // Machine items take four rows each, plus one row per addon and one more. For
                // example, 3 machines and 2 addons ask for 3 * 4 + 2 + 1 = 15 rows.
                if (this.NextPage(e, !this.FitOnPage(report.MachineSection.Items.Count * 4 + report.MachineSection.Addons.Count + 1, true)))
                {
                    return;
                }

                // From this section on, header and row loops also check _morepages and draw
                // nothing while it is set.
                if (!report.MachineSection.HeaderPrinted && !_morepages)
                {
                    printHeader(e, report.MachineSection.Name, tabs[1], this._caret_Y, left, right - left);
                    report.MachineSection.HeaderPrinted = true;
                }

                // The loop asks EndOfPage about the caret itself, with no added reserve, before
                // starting each four-row machine block.
                while (!report.MachineSection.Printed && !_morepages && !this.EndOfPage(this._caret_Y))
                {
                    MachineItem item = report.MachineSection.Items[report.MachineSection.Index];

                    this.NewLine(1);

                    e.Graphics.FillRectangle((report.MachineSection.Index % 2 == 0) ? evenBrush : oddBrush, new Rectangle(left, this._caret_Y, right - left, this._rowHeight));

                    // First row
                    printValue(e, item.Name, tabs[1], this._caret_Y, Align.Left);
                    // The first row holds name and notes, and printRowSum gets an empty string, so
                    // the total column shows no amount on this row.
                    printValue(e, item.Notes, tabs[5], this._caret_Y, Align.Left, base1Font);

                    // Rad totalt
                    printRowSum(e, string.Empty, tabs[12], this._caret_Y, right, this._rowHeight, base1Font);

                    // Second row
                    this.NewLine(1);

                    e.Graphics.FillRectangle((report.MachineSection.Index % 2 == 0) ? evenBrush : oddBrush, new Rectangle(left, this._caret_Y, right - left, this._rowHeight));

                    printValue(e, string.Format("Antal {0}", item.Quantity), tabs[5], this._caret_Y, Align.Left, base1Font);
                    printValue(e, "Maskintid", tabs[6], this._caret_Y, Align.Left, base1Font);
                    // Each cost line shows time in minutes at an hourly rate, such as "30 min á
                    // 600kr/h". The row total is the item's own cost field and is not computed
                    // here.
                    printValue(e, string.Format("{0:N0} min á {1:N0}kr/h", item.OperationTime, item.OperationFee), tabs[8], this._caret_Y, Align.Left, base1Font);

                    // Rad totalt
                    printRowSum(e, string.Format("{0:N0}", item.OperationCost).ToString(), tabs[12], this._caret_Y, right, this._rowHeight, base1Font);

                    // Third row
                    this.NewLine(1);

                    e.Graphics.FillRectangle((report.MachineSection.Index % 2 == 0) ? evenBrush : oddBrush, new Rectangle(left, this._caret_Y, right - left, this._rowHeight));

                    printValue(e, "Ställtid", tabs[6], this._caret_Y, Align.Left, base1Font);
                    printValue(e, string.Format("{0:N0} min á {1:N0}kr/h", item.SetTime, item.SetFee), tabs[8], this._caret_Y, Align.Left, base1Font);

                    // Rad totalt
                    printRowSum(e, string.Format("{0:N0}", item.SetCost).ToString(), tabs[12], this._caret_Y, right, this._rowHeight, base1Font);

                    // Fourth row
                    this.NewLine(1);
                    e.Graphics.FillRectangle((report.MachineSection.Index % 2 == 0) ? evenBrush : oddBrush, new Rectangle(left, this._caret_Y, right - left, this._rowHeight));

                    printValue(e, "Ställtid i drift", tabs[6], this._caret_Y, Align.Left, base1Font);
                    printValue(e, string.Format("{0:N0} min á {1:N0}kr/h", item.SetInOperationTime, item.SetInOperationFee), tabs[8], this._caret_Y, Align.Left, base1Font);

                    // Rad totalt
                    printRowSum(e, string.Format("{0:N0}", item.SetInOperationCost).ToString(), tabs[12], this._caret_Y, right, this._rowHeight, base1Font);

                    report.MachineSection.Index++;
                }

                if (this.NextPage(e, !report.MachineSection.Printed))
                {
                    return;
                }

                // The right-edge marker and the addon block use separate FitOnPage calls with
                // different arguments, made at different caret positions.
                if (!report.MachineSection.AddonsPrinted && this.FitOnPage(report.MachineSection.Addons.Count))
                {
                    this.NewLine(1);

                    e.Graphics.FillRectangle(Brushes.SteelBlue, new Rectangle(right - 4, this._caret_Y, 4, this._rowHeight));
                }

                if (!report.MachineSection.AddonsPrinted && this.FitOnPage(report.MachineSection.Addons.Count, false, true))
                {
                    odd = true;
                    foreach (ProductExtra addon in report.MachineSection.Addons)
                    {
                        NewLine(1);
                        odd = !odd;

                        e.Graphics.FillRectangle(odd ? oddBrush : evenBrush, new Rectangle(left, _caret_Y, right - left, _rowHeight));

                        printValue(e, addon.Name, tabs[1], _caret_Y);

                        if (addon.Percentage > 0)
                        {
                            printValue(e, string.Format("{0:N0}", Parse.StringToFloat(addon.Percentage.ToString())) + "%", tabs[13], _caret_Y, Align.Right, base1Font);
                        }

                        if (addon.OfValue > 0)
                        {
                            printValue(e, string.Format("av {0:N0}", Parse.StringToFloat(addon.OfValue.ToString())) + "kr", tabs[13], _caret_Y, Align.Left, base1Font);
                        }

                        printRowSum(e, string.Format("{0:N0}", addon.Cost).ToString(), tabs[12], _caret_Y, right, _rowHeight, base1Font);
                    }

                    NewLine(1);
                    printSectionSum(e, string.Format("{0:N0}", report.MachineSection.TotalCost), right, this._caret_Y, sectionRightPost);

                    report.MachineSection.AddonsPrinted = true;
                }

                if (this.NextPage(e, !report.MachineSection.AddonsPrinted))
                {
                    return;
                }

                if (this._caret_Y != top)
                {
                    this.NewLine(3);
                }
            }

            // Skärning
            if (report.ProcessingSection.Items.Count > 0)
            {
                // Processing adds 2 to its row estimate, covering the header and the column
                // caption row drawn beneath it.
                if (this.NextPage(e, !this.FitOnPage(report.ProcessingSection.Items.Count + report.ProcessingSection.Addons.Count + 2, true, false)))
                {
                    return;
                }

                if (!report.ProcessingSection.HeaderPrinted && !_morepages)
                {
                    printHeader(e, report.ProcessingSection.Name, tabs[1], this._caret_Y, left, right - left);
                    this.NewLine(1);

                    // The caption row is filled with secondaryBrush, starting 2 units higher and 2
                    // units taller than a normal row, with a steel-blue bar at the right. It
                    // labels the columns at tabs[5], tabs[6] and tabs[8].
                    e.Graphics.FillRectangle(secondaryBrush, new Rectangle(left, this._caret_Y - 2, right - left, this._rowHeight + 2));
                    e.Graphics.FillRectangle(Brushes.SteelBlue, new Rectangle(right - 4, this._caret_Y - 2, 4, this._rowHeight + 2));

                    printValue(e, "Poskostnad", tabs[5], this._caret_Y, Align.Left, base3Font);
                    printValue(e, "Ställkostnad", tabs[6], this._caret_Y, Align.Left, base3Font);
                    printValue(e, "Kapkostnad", tabs[8], this._caret_Y, Align.Left, base3Font);

                    report.ProcessingSection.HeaderPrinted = true;
                }

                while (!report.ProcessingSection.Printed && !_morepages && !this.EndOfPage(this._caret_Y))
                {
                    ProcessingItem item = report.ProcessingSection.Items[report.ProcessingSection.Index];

                    this.NewLine(1);

                    e.Graphics.FillRectangle((report.ProcessingSection.Index % 2 == 0) ? evenBrush : oddBrush, new Rectangle(left, this._caret_Y, right - left, this._rowHeight));
                    printValue(e, item.Name, tabs[1], this._caret_Y, Align.Left);
                    // Each processing row puts SetCost, SetInOperationCost and OperationCost under
                    // the three caption positions, with Cost as the row total.
                    printValue(e, string.Format("{0:N0}", item.SetCost).ToString(), tabs[5], this._caret_Y, Align.Left, base1Font);
                    printValue(e, string.Format("{0:N0}", item.SetInOperationCost).ToString(), tabs[6], this._caret_Y, Align.Left, base1Font);
                    printValue(e, string.Format("{0:N0}", item.OperationCost).ToString(), tabs[8], this._caret_Y, Align.Left, base1Font);

                    // Rad totalt
                    printRowSum(e, string.Format("{0:N0}", item.Cost).ToString(), tabs[12], this._caret_Y, right, this._rowHeight, base1Font);

                    report.ProcessingSection.Index++;
                }

                if (this.NextPage(e, !report.ProcessingSection.Printed))
                {
                    return;
                }

                if (!report.ProcessingSection.AddonsPrinted && this.FitOnPage(report.ProcessingSection.Addons.Count))
                {
                    this.NewLine(1);

                    e.Graphics.FillRectangle(Brushes.SteelBlue, new Rectangle(right - 4, this._caret_Y, 4, this._rowHeight));
                }

                if (!report.ProcessingSection.AddonsPrinted && this.FitOnPage(report.ProcessingSection.Addons.Count, false, true))
                {
                    odd = true;
                    foreach (ProductExtra addon in report.ProcessingSection.Addons)
                    {
                        NewLine(1);
                        odd = !odd;

                        e.Graphics.FillRectangle(odd ? oddBrush : evenBrush, new Rectangle(left, _caret_Y, right - left, _rowHeight));

                        printValue(e, addon.Name, tabs[1], _caret_Y);

                        if (addon.Percentage > 0)
                        {
                            printValue(e, string.Format("{0:N0}", Parse.StringToFloat(addon.Percentage.ToString())) + "%", tabs[13], _caret_Y, Align.Right, base1Font);
                        }

                        if (addon.OfValue > 0)
                        {
                            printValue(e, string.Format("av {0:N0}", Parse.StringToFloat(addon.OfValue.ToString())) + "kr", tabs[13], _caret_Y, Align.Left, base1Font);
                        }

                        printRowSum(e, string.Format("{0:N0}", addon.Cost).ToString(), tabs[12], _caret_Y, right, _rowHeight, base1Font);
                    }

                    NewLine(1);
                    printSectionSum(e, string.Format("{0:N0}", report.ProcessingSection.TotalCost), right, this._caret_Y, sectionRightPost);

                    report.ProcessingSection.AddonsPrinted = true;
                }

                if (this.NextPage(e, !report.ProcessingSection.AddonsPrinted))
                {
                    return;
                }

                if (this._caret_Y != top)
                {
                    this.NewLine(3);
                }
            }

            // Tillverkning
            if (report.ManufacuringSection.Items.Count > 0)
            {
                // Manufacturing asks for one row per item and per addon, plus one.
                if (this.NextPage(e, !this.FitOnPage(report.ManufacuringSection.Items.Count + report.ManufacuringSection.Addons.Count + 1, true)))
                {
                    return;
                }

                if (!report.ManufacuringSection.HeaderPrinted)
                {
                    printHeader(e, report.ManufacuringSection.Name, tabs[1], this._caret_Y, left, right - left);
                    report.ManufacuringSection.HeaderPrinted = true;
                }

                while (!report.ManufacuringSection.Printed && !_morepages && !this.EndOfPage(this._caret_Y))
                {
                    ServiceItem item = report.ManufacuringSection.Items[report.ManufacuringSection.Index];

                    this.NewLine(1);

                    e.Graphics.FillRectangle((report.ManufacuringSection.Index % 2 == 0) ? evenBrush : oddBrush, new Rectangle(left, this._caret_Y, right - left, this._rowHeight));
                    printValue(e, item.Name, tabs[1], this._caret_Y, Align.Left);
                    // Service rows show hours and an hourly rate on a single line at tabs[8].
                    printValue(e, string.Format("{0:N0} h á {1:N0}kr/h", item.OperationTime, item.OperationFee), tabs[8], this._caret_Y, Align.Left, base1Font);

                    // Rad totalt
                    printRowSum(e, string.Format("{0:N0}", item.Cost).ToString(), tabs[12], this._caret_Y, right, this._rowHeight, base1Font);

                    report.ManufacuringSection.Index++;
                }

                if (this.NextPage(e, !report.ManufacuringSection.Printed))
                {
                    return;
                }

                // The marker bar here uses the same FitOnPage arguments as the addon block below
                // it.
                if (!report.ManufacuringSection.AddonsPrinted && this.FitOnPage(report.ManufacuringSection.Addons.Count, false, true))
                {
                    this.NewLine(1);

                    e.Graphics.FillRectangle(Brushes.SteelBlue, new Rectangle(right - 4, this._caret_Y, 4, this._rowHeight));
                }

                if (!report.ManufacuringSection.AddonsPrinted && this.FitOnPage(report.ManufacuringSection.Addons.Count, false, true))
                {
                    odd = true;
                    foreach (ProductExtra addon in report.ManufacuringSection.Addons)
                    {
                        NewLine(1);
                        odd = !odd;

                        e.Graphics.FillRectangle(odd ? oddBrush : evenBrush, new Rectangle(left, _caret_Y, right - left, _rowHeight));

                        printValue(e, addon.Name, tabs[1], _caret_Y);

                        if (addon.Percentage > 0)
                        {
                            printValue(e, string.Format("{0:N0}", Parse.StringToFloat(addon.Percentage.ToString())) + "%", tabs[13], _caret_Y, Align.Right, base1Font);
                        }

                        if (addon.OfValue > 0)
                        {
                            printValue(e, string.Format("av {0:N0}", Parse.StringToFloat(addon.OfValue.ToString())) + "kr", tabs[13], _caret_Y, Align.Left, base1Font);
                        }

                        printRowSum(e, string.Format("{0:N0}", addon.Cost).ToString(), tabs[12], _caret_Y, right, _rowHeight, base1Font);
                    }

                    NewLine(1);
                    printSectionSum(e, string.Format("{0:N0}", report.ManufacuringSection.TotalCost), right, this._caret_Y, sectionRightPost);

                    report.ManufacuringSection.AddonsPrinted = true;
                }

                if (this.NextPage(e, !report.ManufacuringSection.AddonsPrinted))
                {
                    return;
                }

                if (this._caret_Y != top)
                {
                    this.NewLine(3);
                }
            }

            // Montering
            if (report.MountingSection.Items.Count > 0)
            {
                if (this.NextPage(e, !this.FitOnPage(report.MountingSection.Items.Count + report.MountingSection.Addons.Count + 1, true)))
                {
                    return;
                }

                if (!report.MountingSection.HeaderPrinted && !_morepages)
                {
                    printHeader(e, report.MountingSection.Name, tabs[1], this._caret_Y, left, right - left);
                    report.MountingSection.HeaderPrinted = true;
                }

                // This loop tests only Printed and the page end, not _morepages.
                while (!report.MountingSection.Printed && !this.EndOfPage(this._caret_Y))
                {
                    ServiceItem item = report.MountingSection.Items[report.MountingSection.Index];

                    this.NewLine(1);

                    e.Graphics.FillRectangle((report.MountingSection.Index % 2 == 0) ? evenBrush : oddBrush, new Rectangle(left, this._caret_Y, right - left, this._rowHeight));
                    printValue(e, item.Name, tabs[1], this._caret_Y, Align.Left);
                    printValue(e, string.Format("{0:N0} h á {1:N0} kr/h", item.OperationTime, item.OperationFee), tabs[8], this._caret_Y, Align.Left, base1Font);

                    // Rad totalt
                    printRowSum(e, string.Format("{0:N0}", item.Cost).ToString(), tabs[12], this._caret_Y, right, this._rowHeight, base1Font);

                    report.MountingSection.Index++;
                }

                if (this.NextPage(e, !report.MountingSection.Printed))
                {
                    return;
                }

                if (!report.MountingSection.AddonsPrinted && this.FitOnPage(report.MountingSection.Addons.Count))
                {
                    this.NewLine(1);

                    e.Graphics.FillRectangle(Brushes.SteelBlue, new Rectangle(right - 4, this._caret_Y, 4, this._rowHeight));
                }

                if (!report.MountingSection.AddonsPrinted && this.FitOnPage(report.MountingSection.Addons.Count, false, true))
                {
                    odd = true;
                    foreach (ProductExtra addon in report.MountingSection.Addons)
                    {
                        NewLine(1);
                        odd = !odd;

                        e.Graphics.FillRectangle(odd ? oddBrush : evenBrush, new Rectangle(left, _caret_Y, right - left, _rowHeight));

                        printValue(e, addon.Name, tabs[1], _caret_Y);

                        if (addon.Percentage > 0)
                        {
                            printValue(e, string.Format("{0:N0}", Parse.StringToFloat(addon.Percentage.ToString())) + "%", tabs[13], _caret_Y, Align.Right, base1Font);
                        }

                        if (addon.OfValue > 0)
                        {
                            printValue(e, string.Format("av {0:N0}", Parse.StringToFloat(addon.OfValue.ToString())) + "kr", tabs[13], _caret_Y, Align.Left, base1Font);
                        }

                        printRowSum(e, string.Format("{0:N0}", addon.Cost).ToString(), tabs[12], _caret_Y, right, _rowHeight, base1Font);
                    }

                    NewLine(1);
                    printSectionSum(e, string.Format("{0:N0}", report.MountingSection.TotalCost), right, this._caret_Y, sectionRightPost);

                    report.MountingSection.AddonsPrinted = true;
                }

                if (this.NextPage(e, !report.MountingSection.AddonsPrinted))
                {
                    return;
                }

                if (this._caret_Y != top)
                {
                    this.NewLine(3);
                }
            }
            // Förbehandling
            if (report.PaintSection.Items.Count > 0 || report.PaintSection.Addons.Count > 0)
            {
                if (this.NextPage(e, !this.FitOnPage(report.PaintSection.Items.Count + report.PaintSection.Addons.Count + 1, true, false)))
                {
                    return;
                }

                if (!report.PaintSection.HeaderPrinted && !_morepages)
                {
                    printHeader(e, report.PaintSection.Name, tabs[1], this._caret_Y, left, right - left);
                    report.PaintSection.HeaderPrinted = true;
                }

                // The row loop is guarded by Items.Count because with only addons there is no item
                // to index.
                if (report.PaintSection.Items.Count > 0)
                {
                    while (!report.PaintSection.Printed && !_morepages && !this.EndOfPage(this._caret_Y))
                    {
                        ServiceItem item = report.PaintSection.Items[report.PaintSection.Index];

                        this.NewLine(1);

                        e.Graphics.FillRectangle((report.PaintSection.Index % 2 == 0) ? evenBrush : oddBrush, new Rectangle(left, this._caret_Y, right - left, this._rowHeight));
                        printValue(e, item.Name, tabs[1], this._caret_Y, Align.Left);

                        // A name starting with "*" switches the unit from square metres to
                        // kilograms. OperationTime holds the amount in either unit, shown with one
                        // decimal, as in "12.5 m² á 90 kr/m²".
                        if (item.Name.StartsWith("*"))
                        {
                            printValue(e, string.Format("{0:N1} kg á {1:N0} kr/kg", item.OperationTime, item.OperationFee), tabs[8], this._caret_Y, Align.Left, base1Font);
                        }
                        else
                        {
                            printValue(e, string.Format("{0:N1} m² á {1:N0} kr/m²", item.OperationTime, item.OperationFee), tabs[8], this._caret_Y, Align.Left, base1Font);
                        }

                        // Rad totalt
                        printRowSum(e, string.Format("{0:N0}", item.Cost).ToString(), tabs[12], this._caret_Y, right, this._rowHeight, base1Font);

                        report.PaintSection.Index++;
                    }
                }

                if (this.NextPage(e, !report.PaintSection.Printed))
                {
                    return;
                }

                if (!report.PaintSection.AddonsPrinted && this.FitOnPage(report.PaintSection.Addons.Count) && report.PaintSection.Items.Count < 0)
                {
                    this.NewLine(1);

                    e.Graphics.FillRectangle(Brushes.SteelBlue, new Rectangle(right - 4, this._caret_Y, 4, this._rowHeight));
                }

                if (!report.PaintSection.AddonsPrinted && this.FitOnPage(report.PaintSection.Addons.Count, false, true))
                {
                    odd = true;
                    foreach (ProductExtra addon in report.PaintSection.Addons)
                    {
                        NewLine(1);
                        odd = !odd;

                        e.Graphics.FillRectangle(odd ? oddBrush : evenBrush, new Rectangle(left, _caret_Y, right - left, _rowHeight));

                        printValue(e, addon.Name, tabs[1], _caret_Y);

                        // Paint addons may carry hours and an hourly price, shown at tabs[8] when
                        // Quantity is above zero, next to the percentage columns every section
                        // uses.
                        if (addon.Quantity > 0)
                        {
                            printValue(e, string.Format("{0:N1}h á {1:N0}kr/h", addon.Quantity, addon.Price), tabs[8], _caret_Y, Align.Left, base1Font);
                        }

                        if (addon.Percentage > 0)
                        {
                            printValue(e, string.Format("{0:N0}", Parse.StringToFloat(addon.Percentage.ToString())) + "%", tabs[13], _caret_Y, Align.Right, base1Font);
                        }

                        if (addon.OfValue > 0)
                        {
                            printValue(e, string.Format("av {0:N0}", Parse.StringToFloat(addon.OfValue.ToString())) + "kr", tabs[13], _caret_Y, Align.Left, base1Font);
                        }

                        printRowSum(e, string.Format("{0:N0}", addon.Cost).ToString(), tabs[12], _caret_Y, right, _rowHeight, base1Font);
                    }

                    NewLine(1);
                    printSectionSum(e, string.Format("{0:N0}", report.PaintSection.TotalCost), right, this._caret_Y, sectionRightPost);

                    report.PaintSection.AddonsPrinted = true;
                }

                if (this.NextPage(e, !report.PaintSection.AddonsPrinted))
                {
                    return;
                }

                if (this._caret_Y != top)
                {
                    this.NewLine(3);
                }
            }

            // Övrigt
            if (report.MiscSection.Items.Count > 0)
            {
                // Miscellaneous asks for one row per item and per addon, plus one, before it
                // starts.
                if (this.NextPage(e, !this.FitOnPage(report.MiscSection.Items.Count + report.MiscSection.Addons.Count + 1, true, false)))
                {
                    return;
                }

                if (!report.MiscSection.HeaderPrinted && !_morepages)
                {
                    printHeader(e, report.MiscSection.Name, tabs[1], this._caret_Y, left, right - left);
                    report.MiscSection.HeaderPrinted = true;
                }

                while (!report.MiscSection.Printed && !_morepages && !this.EndOfPage(this._caret_Y))
                {
                    MiscItem item = report.MiscSection.Items[report.MiscSection.Index];

                    this.NewLine(1);

                    e.Graphics.FillRectangle((report.MiscSection.Index % 2 == 0) ? evenBrush : oddBrush, new Rectangle(left, this._caret_Y, right - left, this._rowHeight));
                    printValue(e, item.Name, tabs[1], this._caret_Y, Align.Left);

                    // Quantity and unit price, with two decimals, appear only when Quantity is
                    // positive. Otherwise the row shows just name and total.
                    if (item.Quantity > 0)
                    {
                        printValue(e, string.Format("{0:N0} st á {1:N2}kr", item.Quantity, item.Price).ToString(), tabs[8], this._caret_Y, Align.Left, base1Font);
                    }

                    // Rad totalt
                    printRowSum(e, string.Format("{0:N0}", item.Cost).ToString(), tabs[12], this._caret_Y, right, this._rowHeight, base1Font);

                    report.MiscSection.Index++;
                }

                if (this.NextPage(e, !report.MiscSection.Printed))
                {
                    return;
                }

                if (!report.MiscSection.AddonsPrinted && this.FitOnPage(report.MiscSection.Addons.Count))
                {
                    this.NewLine(1);

                    e.Graphics.FillRectangle(Brushes.SteelBlue, new Rectangle(right - 4, this._caret_Y, 4, this._rowHeight));
                }

                if (!report.MiscSection.AddonsPrinted && this.FitOnPage(report.MiscSection.Addons.Count, false, true))
                {
                    odd = true;
                    foreach (ProductExtra addon in report.MiscSection.Addons)
                    {
                        NewLine(1);
                        odd = !odd;

                        e.Graphics.FillRectangle(odd ? oddBrush : evenBrush, new Rectangle(left, _caret_Y, right - left, _rowHeight));

                        printValue(e, addon.Name, tabs[1], _caret_Y);

                        if (addon.Percentage > 0)
                        {
                            printValue(e, string.Format("{0:N0}", Parse.StringToFloat(addon.Percentage.ToString())) + "%", tabs[13], _caret_Y, Align.Right, base1Font);
                        }

                        if (addon.OfValue > 0)
                        {
                            printValue(e, string.Format("av {0:N0}", Parse.StringToFloat(addon.OfValue.ToString())) + "kr", tabs[13], _caret_Y, Align.Left, base1Font);
                        }

                        printRowSum(e, string.Format("{0:N0}", addon.Cost).ToString(), tabs[12], _caret_Y, right, _rowHeight, base1Font);
                    }

                    NewLine(1);
                    printSectionSum(e, string.Format("{0:N0}", report.MiscSection.TotalCost), right, this._caret_Y, sectionRightPost);

                    report.MiscSection.AddonsPrinted = true;
                }

                if (this.NextPage(e, !report.MiscSection.AddonsPrinted))
                {
                    return;
                }

                if (this._caret_Y != top)
                {
                    this.NewLine(3);
                }
            }

            // Totalsumma

            // The steel weight is summed from the material rows here instead of
            // being taken from the calculated total weight

            var steelCost = Parse.StringToFloat(_theSpecObject.GetTheResult(9)) +
                            Parse.StringToFloat(_theSpecObject.GetTheResultAddition(9)) -
                            Parse.StringToFloat(_theSpecObject.GetTheResult(8)) -
                            Parse.StringToFloat(_theSpecObject.GetTheResultAddition(8));

            // Steel weight is rebuilt on every call from both the steel rows and the own-product
            // rows, and divides the steelCost computed just above from results 9 and 8 and their
            // additions.
            _weightSteelkg = 0f;

            foreach (var item in report.ProductSection.Items)
            {
                _weightSteelkg += item.Weight;
            }

            foreach (var item in report.OwnProductSection.Items)
            {
                _weightSteelkg += item.Weight;
            }

            // The note "(other costs are excluded)" is drawn 14 units below the per-kilo line that
            // follows. Both start at tabs[1].
            printValue(e, "(övriga kostnader är exkluderade)", tabs[1], this._caret_Y + 14, Align.Left, base1Font);
            // For rows weighing 500 and 300 kg, _weightSteelkg is 800. With a steelCost of 12000,
            // the line reads "Totalt kilopris 15 kr/kg", rounded by N0.
            printValue(e, string.Format("Totalt kilopris {0:N0} kr/kg", steelCost / _weightSteelkg), tabs[1], this._caret_Y, Align.Left);

            // märk kolumnen
            var msg = string.Format("{0:N0} kr", report.TotalCost);

            // TotalAddons is labelled as the part of the total that is markup.
            var msgPowerMark = string.Format("Varav påslag {0:N0} kr", report.TotalAddons);
            var finalFont = new Font("Calibri", 14, FontStyle.Bold);

            // rektangel
            e.Graphics.FillRectangle(Brushes.SteelBlue, new Rectangle(right - 170, this._caret_Y, 170, 50));

            // totalt
            this.NewLine(1);
            // Measuring the amount lets it be right-aligned 15 units inside the right edge of the
            // 170-wide box. An amount 90 units wide starts at right - 105.
            stringSize = e.Graphics.MeasureString(msg, finalFont);
            var offsetMsg = stringSize.Width;

            // "TOTALT" is drawn 255 units in from the right edge, left of the box, in steel blue.
            // The amount is drawn in white over the steel-blue box, and both are lifted 8 units.
            e.Graphics.DrawString("TOTALT", finalFont, Brushes.SteelBlue, right - 255, this._caret_Y - 8);
            e.Graphics.DrawString(msg, finalFont, Brushes.White, right - offsetMsg - 15, this._caret_Y - 8);

            // varav påslag
            this.NewLine(2);
            // The markup line is right-aligned the same way, 15 units from the right edge. It sits
            // two rows further down and is lifted 12 units.
            stringSize = e.Graphics.MeasureString(msgPowerMark, base1Font);
            var offsetPowerMarkMsg = stringSize.Width;
            e.Graphics.DrawString(msgPowerMark, base1Font, Brushes.SteelBlue, right - offsetPowerMarkMsg - 15, this._caret_Y - 12);

            // In demo mode three faint "DEMOVERSION" watermarks are drawn over the finished page.
            // A brush alpha of 25 out of 255 keeps them translucent over the report.
            if (IsDemo)
            {
                // Portrait draws them vertically at x 150, 350 and 550 with y 150. Landscape draws
                // them horizontally at y 150, 350 and 550 with x 150.
                if (!e.PageSettings.Landscape)
                {
                    var verticalStringFormat = new StringFormat(StringFormatFlags.DirectionVertical);

                    e.Graphics.DrawString("DEMOVERSION", _demoFont, new SolidBrush(Color.FromArgb(25, 50, 50, 50)), 150, 150, verticalStringFormat);
                    e.Graphics.DrawString("DEMOVERSION", _demoFont, new SolidBrush(Color.FromArgb(25, 50, 50, 50)), 350, 150, verticalStringFormat);
                    e.Graphics.DrawString("DEMOVERSION", _demoFont, new SolidBrush(Color.FromArgb(25, 50, 50, 50)), 550, 150, verticalStringFormat);
                }
                else
                {
                    e.Graphics.DrawString("DEMOVERSION", _demoFont, new SolidBrush(Color.FromArgb(25, 50, 50, 50)), 150, 150);
                    e.Graphics.DrawString("DEMOVERSION", _demoFont, new SolidBrush(Color.FromArgb(25, 50, 50, 50)), 150, 350);
                    e.Graphics.DrawString("DEMOVERSION", _demoFont, new SolidBrush(Color.FromArgb(25, 50, 50, 50)), 150, 550);
                }
            }

            // The accumulated page count is copied to prtPrevCont.Rows once the whole report has
            // been drawn.
            prtPrevCont.Rows = _pagecount;

            // Reaching this line means every section returned no page break, so no further
            // PrintPage call is requested.
            e.HasMorePages = false;
        }
    }
}
