/*
 * A Windows Forms control that lets the user open a specification from a file history panel, then
 * preview, print or export to Excel a cut list of the rows whose category mentions plates. Opening
 * a file swaps the file panel for the plate panel, scans the specification for plate rows and, if
 * it finds any, enables the buttons and renders the preview. Preview and printing share one
 * PrintDocument. Its page handler walks the groups and rows using counters kept in fields, so
 * every preview or print run must reset those counters first. In demo mode the print button and
 * export stay disabled, and the context-menu print shows a notice instead.
 */
namespace Review
{
    using Microsoft.ApplicationInsights;
    using NLog;
    using ObreTraFileControl;
    using VelmeNix.Extended;
    using VelmeNix.SpecObject;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class ReviewControl : UserControl
    {
        private static Logger _theLogger = LogManager.GetCurrentClassLogger();
        private readonly Font _headerFont = new Font("Consolas", 10f, FontStyle.Bold);
        private readonly Font _defaultFont = new Font("Consolas", 10f);
        /// <summary>
        /// Counts the pages drawn in the current run. It numbers the footer, and on the last page
        /// it sets how many pages the preview shows.
        /// </summary>
        private int _pagecnt = 0;
        private Specification _theSpec;
        /// <summary>
        /// Together with _rowCounter, marks where the page handler resumes in the specification.
        /// Both survive between PrintPage calls, so a page that fills up continues on the next
        /// page.
        /// </summary>
        private int _groupCounter;
        private int _rowCounter;
        /// <summary>
        /// Set by PlateCheck when any row's category contains "PLÅT". Preview and printing refuse
        /// to run without it.
        /// </summary>
        private bool _platesExist = false;
        private bool IsDemo;
        private readonly TelemetryClient _telemetryClient;
        private string _settingsPath = "";
        private IContainer components;
        private GroupBox gbPlateCutList;
        private Button updatePlatCutlist;
        private Label lblao;
        private TextBox txtDeliverytime;
        private TextBox txtWorkOrderNote;
        private Button btnWorkOrder;
        private Label lbldt;
        private TextBox txtWorkOrder;
        private Label lblNote;
        private Label lblco;
        private TextBox txtCustomer;
        private Button btnPreview;
        private PrintDocument prtPlateCutlist;
        private PrintPreviewControl prtPreview;
        private Panel panelPlate;
        private ImageList ilPlates;
        private ImageList ilMiniPlates;
        /// <summary>
        /// Selects the small figure images and 30-unit rows. The designer leaves it checked, hidden
        /// and disabled, so the small layout is the one in effect.
        /// </summary>
        private CheckBox chkMini;
        private PrintDialog prtDialog;
        private ContextMenuStrip previewCMenu;
        private ToolStripMenuItem skrivUtToolStripMenuItem;
        private ToolStripMenuItem zoomToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem autoToolStripMenuItem;
        private FileHistory fileHistory1;
        private Button btnExportPlateList;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;

        /// <summary>
        /// InitializeComponent must run first because it creates fileHistory1. The title set here
        /// replaces the one assigned in the designer code.
        /// </summary>
        public ReviewControl(string settingsDbPath, string bar, string baz, bool isDemo, TelemetryClient telemetryClient)
        {
            this.InitializeComponent();
            this._settingsPath = settingsDbPath;
            this.fileHistory1.Title = "Öppna skärlista";
            // fileHistory1 calls back with the loaded specification. That callback is the only
            // place _theSpec is assigned, so every plate feature depends on it having run.
            this.fileHistory1.FileCallbackV1 = new FileOpenedV1(this.FileCallbackV1);
            this.fileHistory1.BringToFront();
            this.fileHistory1.Visible = true;
            this.IsDemo = isDemo;
            this._telemetryClient = telemetryClient;
        }

        /// <summary>
        /// Keeps the loaded specification and hides the file history so the plate panel with the
        /// preview is shown. It then checks for plate rows, which also renders the first preview.
        /// </summary>
        private void FileCallbackV1(Specification fileObject, Ext extendedObject)
        {
            this._theSpec = fileObject;
            this.fileHistory1.SendToBack();
            this.fileHistory1.Visible = false;
            this.panelPlate.Visible = true;
            this.panelPlate.BringToFront();
            this.PlateCheck();
        }

        private void UpdatePlateCutlist()
        {
            try
            {
                if (this._platesExist)
                {
                    // The page handler resumes from these fields. Without the reset, a preview
                    // after an earlier run would start where that run ended and show no rows.
                    this._pagecnt = 0;
                    this._groupCounter = 0;
                    this._rowCounter = 0;
                    this.prtPlateCutlist.DefaultPageSettings.Landscape = true;
                    this.prtPreview.Document = this.prtPlateCutlist;
                    // Invalidating makes the preview control regenerate its pages, which raises
                    // PrintPage again from the reset counters.
                    this.prtPreview.InvalidatePreview();
                    this.prtPreview.Refresh();
                }
                else
                {
                    MessageBox.Show(this, "Det finns inga plåtar i specifikationen", "Inga plåtar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                // Failures are only logged at debug level with the product version; the user sees
                // no message.
                _theLogger.Debug(exception, Application.ProductVersion);
            }
        }

        /// <summary>
        /// Maps a cut type code to an index into the 13-image figure lists (0 to 12). PB and PC
        /// share index 1.
        /// </summary>
        private int GetFigureIndex(string cutType, int a)
        {
            int figureIndex = 0;
            switch (cutType)
            {
                case "PA":
                    return 0;

                case "PB":
                case "PC":
                    return 1;

                case "PD":
                    return 2;

                case "PE":
                    return 3;

                case "PX":
                    return 4;

                case "T":
                    return 5;

                // For F, the A measure picks the figure: "F" with a = 0 gives 7, and "F" with a =
                // 25 gives 6.
                case "F":
                    if (a <= 0)
                    {
                        return 7;
                    }
                    return 6;

                case "R":
                    return 8;

                case "HR":
                    return 9;

                case "RX":
                    return 10;

                case "L":
                    return 11;

                case "LR":
                    return 12;
            }
            // Codes not listed, including a null code, fall out of the switch and get 0, the same
            // figure as PA.
            return figureIndex;
        }

        /// <summary>
        /// Uses the same plate rule as the page handler and the export: the upper-cased category
        /// must contain "PLÅT".
        /// </summary>
        private void PlateCheck()
        {
            foreach (ThingGroup group in this._theSpec.thingGroupsArray)
            {
                foreach (SpecRow row in group.theRowList)
                {
                    if (row.Category.ToUpper().IndexOf("PLÅT") != -1)
                    {
                        this._platesExist = true;
                        // This break leaves only the inner loop, so the remaining groups are still
                        // scanned; the flag is already set by then.
                        break;
                    }
                }
            }
            if (this._platesExist)
            {
                this.updatePlatCutlist.Enabled = true;
                // Demo mode keeps printing and export off even when plates exist.
                this.btnWorkOrder.Enabled = !this.IsDemo;
                this.UpdatePlateCutlist();
                this.btnExportPlateList.Enabled = !this.IsDemo;
            }
            else
            {
                MessageBox.Show(this, "Det finns inga plåtar i specifikationen", "Inga plåtar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void BtnWorkOrderClick(object sender, EventArgs e)
        {
            this.PrintOrder();
        }

        /// <summary>
        /// Resets the resume counters like the preview does, then prints only if the user confirms
        /// the print dialog.
        /// </summary>
        private void PrintOrder()
        {
            try
            {
                if (this._platesExist)
                {
                    this._pagecnt = 0;
                    this._groupCounter = 0;
                    this._rowCounter = 0;
                    this.prtPlateCutlist.DefaultPageSettings.Landscape = true;
                    this.prtDialog.Document = this.prtPlateCutlist;
                    // On cancel nothing is printed, and the counters stay at their reset values.
                    if (this.prtDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Mono's preview leaves its own print controller on the document.
                        this.prtPlateCutlist.PrintController = new StandardPrintController();
                        this.prtPlateCutlist.Print();
                    }
                }
                else
                {
                    MessageBox.Show(this, "Det finns inga plåtar i specifikationen", "Inga plåtar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                _theLogger.Debug(exception, Application.ProductVersion);
            }
        }

        /// <summary>
        /// Draws one landscape page: a framed header with the order fields and the word-wrapped
        /// note, column titles, up to 15 plate rows, and a footer. Plate rows are taken from where
        /// _groupCounter and _rowCounter point. HasMorePages asks for another call, which continues
        /// from the same counters.
        /// </summary>
        private void PrtPlateCutlistPrintPage(object sender, PrintPageEventArgs e)
        {
            ThingGroup group;
            SpecRow row;
            Font smallFont = new Font("Small Fonts", 6f);
            SolidBrush brush = new SolidBrush(Color.Black);
            float top = 60f;
            // The right and bottom edges keep fixed margins from the page bounds, and the footer
            // is placed relative to bottom.
            float right = e.PageBounds.Right - 60;
            float bottom = e.PageBounds.Height - 100;
            SolidBrush grayBrush = new SolidBrush(Color.Gray);
            e.Graphics.DrawString("Ver: 1.1 2017-09-06", smallFont, grayBrush, right - 100f, bottom + 15f);
            bool morePages = false;
            // Starts at 2, which sizes the frame for the first note line below the work order and
            // customer lines. Each extra line adds 20 units: with 2 lines the frame ends at top +
            // 45 + 40 = 145.
            int noteLines = 2;
            e.Graphics.DrawString("", this._headerFont, brush, 60f, top - 20f);
            e.Graphics.DrawString("Arbetsorder: " + this.txtWorkOrder.Text, this._defaultFont, brush, 65f, top + 20f);
            e.Graphics.DrawString("Leveranstid: " + this.txtDeliverytime.Text, this._defaultFont, brush, (right / 2f) + 100f, top + 20f);
            e.Graphics.DrawString("Kund: " + this.txtCustomer.Text, this._defaultFont, brush, 65f, top + 40f);
            string text = "Anmärkning: " + this.txtWorkOrderNote.Text;
            // Wraps the note at 75 columns by inserting "\n" at the last space on the current
            // line. A newline already in the text starts a new line and resets the column.
            int maxLineLength = 75;
            int column = 0;
            int lastSpace = 0;
            int lineStart = 0;
            // The bound is re-read on every pass, so it grows as newlines are inserted. The last
            // character is never examined.
            for (int i = 0; i < (text.Length - 1); i++)
            {
                if (text.Substring(i, 1) == " ")
                {
                    lastSpace = i + 1;
                }
                if (text.Substring(i, 1) == "\n")
                {
                    noteLines++;
                    column = 0;
                    lineStart = i + 1;
                }
                if (column == maxLineLength)
                {
                    // With no space since the line started, the break falls at the current
                    // position, in the middle of a word.
                    if (lastSpace <= lineStart)
                    {
                        lastSpace = i;
                    }
                    text = text.Insert(lastSpace, "\n");
                    // Jumping to the inserted newline means the next pass starts on the first
                    // character of the new line.
                    i = lastSpace;
                    lineStart = lastSpace + 1;
                    noteLines++;
                    column = 0;
                }
                column++;
            }
            e.Graphics.DrawString(text, this._defaultFont, brush, 65f, top + 60f);
            e.Graphics.DrawLine(new Pen(Brushes.Gray, 1f), 60f, top + 20f, right, top + 20f);
            e.Graphics.DrawLine(new Pen(Brushes.Gray, 1f), right, top + 20f, right, (top + 45f) + (noteLines * 20));
            e.Graphics.DrawLine(new Pen(Brushes.Gray, 1f), 60f, (top + 45f) + (noteLines * 20), right, (top + 45f) + (noteLines * 20));
            e.Graphics.DrawLine(new Pen(Brushes.Gray, 1f), 60f, top + 20f, 60f, (top + 45f) + (noteLines * 20));
            // Shrinks the count used for layout by one sixth, rounded down: 6 lines give 5 and 12
            // give 10. The frame above has already been drawn with the full count.
            noteLines -= noteLines / 6;
            // With 2 note lines, top becomes 60 + 65 + 40 = 165. The column titles sit there,
            // above the first row at slot * rowHeight + 180.
            top = (top + 65f) + (noteLines * 20);
            e.Graphics.DrawString("LITTRA", this._defaultFont, brush, 60f, top);
            e.Graphics.DrawString("PROFIL-DIMENSION", this._defaultFont, brush, 210f, top);
            e.Graphics.DrawString("LÄNGD", this._defaultFont, brush, 380f, top);
            e.Graphics.DrawString("ANTAL", this._defaultFont, brush, 450f, top);
            e.Graphics.DrawString("KVALITET", this._defaultFont, brush, 510f, top);
            e.Graphics.DrawString("CHARGENR", this._defaultFont, brush, 610f, top);
            e.Graphics.DrawString("KAPTYP", this._defaultFont, brush, 770f, top);
            e.Graphics.DrawString("A", this._defaultFont, brush, 840f, top);
            e.Graphics.DrawString("B", this._defaultFont, brush, 870f, top);
            e.Graphics.DrawString("FIGUR", this._defaultFont, brush, 910f, top);
            e.Graphics.DrawString("TILLV.  SIGN.", this._defaultFont, brush, 1000f, top);
            e.Graphics.DrawLine(new Pen(Brushes.Gray, 1f), 60f, top + 22f, right, top + 22f);
            int rowHeight = 56;
            if (this.chkMini.Checked)
            {
                rowHeight = 30;
            }
            // The lines after the first two push the first row down by whole row slots of
            // rowHeight. Example with 30-unit rows: 2 lines give 0, and 6 lines (reduced to 5)
            // give 60 / 30 = 2. rowIndex is raised before each row is drawn, so the first row uses
            // slot rowIndex + 1.
            int rowIndex = ((noteLines - 2) * 20) / rowHeight;
            group = null;
            row = null;
            // Continues from the counters left by the previous page, or from zero after a reset.
            while (this._groupCounter < this._theSpec.thingGroupsArray.Count)
            {
                group = (ThingGroup) this._theSpec.thingGroupsArray[this._groupCounter];
                while (this._rowCounter < group.theRowList.Count)
                {
                    row = (SpecRow) group.theRowList[this._rowCounter];
                    if (row.Category.ToUpper().IndexOf("PLÅT") != -1)
                    {
                        rowIndex++;
                        // Slot 16 does not fit. The break skips _rowCounter++, so this row is
                        // drawn first on the next page. With 2 note lines a page holds slots 1 to
                        // 15, which is 15 rows.
                        if (rowIndex >= 16)
                        {
                            morePages = true;
                            break;
                        }
                        // With 30-unit rows, slot 1 draws at y = 210, and the remark goes 12 units
                        // lower, under the littra.
                        e.Graphics.DrawString(row.Littra, this._defaultFont, brush, 60f, (rowIndex * rowHeight) + 180);
                        e.Graphics.DrawString(row.Remark ?? "", this._defaultFont, brush, 60f, (rowIndex * rowHeight) + 192);
                        e.Graphics.DrawString(row.Profile + " - " + row.Dimension, this._defaultFont, brush, 210f, (rowIndex * rowHeight) + 180);
                        e.Graphics.DrawString(row.Length.ToString(), this._defaultFont, brush, 380f, (rowIndex * rowHeight) + 180);
                        e.Graphics.DrawString(row.Quantity.ToString(), this._defaultFont, brush, 460f, (rowIndex * rowHeight) + 180);
                        e.Graphics.DrawString(row.Quality, this._defaultFont, brush, 510f, (rowIndex * rowHeight) + 180);
                        // Blank lines left for the charge number, and later for the making and
                        // signing entries, to be filled in by hand.
                        e.Graphics.DrawString("_____________", this._defaultFont, brush, 610f, (rowIndex * rowHeight) + 180);
                        e.Graphics.DrawString(row.K, this._defaultFont, brush, 770f, (rowIndex * rowHeight) + 180);
                        e.Graphics.DrawString(row.KMA.ToString(), this._defaultFont, brush, 840f, (rowIndex * rowHeight) + 180);
                        e.Graphics.DrawString(row.KMB.ToString(), this._defaultFont, brush, 870f, (rowIndex * rowHeight) + 180);
                        if (this.chkMini.Checked)
                        {
                            // The figure comes from the cut type (K) and the A measure (KMA)
                            // through GetFigureIndex.
                            e.Graphics.DrawImage(this.ilMiniPlates.Images[this.GetFigureIndex(row.K, row.KMA)], 910f, (float) ((rowIndex * rowHeight) + 180));
                        }
                        else
                        {
                            e.Graphics.DrawImage(this.ilPlates.Images[this.GetFigureIndex(row.K, row.KMA)], 910f, (float) ((rowIndex * rowHeight) + 180));
                        }
                        e.Graphics.DrawString("_____ _____", this._defaultFont, brush, 1000f, (rowIndex * rowHeight) + 180);
                    }
                    this._rowCounter++;
                }
                // Keeps both counters as they are, so the next page resumes at the row that did
                // not fit.
                if (morePages)
                {
                    break;
                }
                this._rowCounter = 0;
                this._groupCounter++;
            }
            this._pagecnt++;
            e.Graphics.DrawString("Datum: " + DateTime.Now.ToShortDateString(), this._defaultFont, brush, 70f, bottom - 25f);
            e.Graphics.DrawString("Sida: " + this._pagecnt.ToString(), this._defaultFont, brush, right - 100f, bottom - 25f);
            e.Graphics.DrawLine(new Pen(Brushes.Gray, 1f), 60f, bottom, right, bottom);
            e.Graphics.DrawLine(new Pen(Brushes.Gray, 1f), right, bottom, right, bottom - 30f);
            e.Graphics.DrawLine(new Pen(Brushes.Gray, 1f), 60f, bottom - 30f, right, bottom - 30f);
            e.Graphics.DrawLine(new Pen(Brushes.Gray, 1f), 60f, bottom, 60f, bottom - 30f);
            if (morePages)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
                // On the last page the preview shows all pages stacked vertically. The counters
                // are not reset here; the next run depends on its caller resetting them.
                this.prtPreview.Rows = this._pagecnt;
            }
        }

        private void UpdatePlatCutlistClick(object sender, EventArgs e)
        {
            this.UpdatePlateCutlist();
        }

        /// <summary>
        /// Each zoom item sets a fixed scale on the preview. The Auto item instead lets the control
        /// fit the page to its area.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.prtPreview.Zoom = 0.5;
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            this.prtPreview.Zoom = 0.6;
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            this.prtPreview.Zoom = 0.8;
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            this.prtPreview.Zoom = 1.0;
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            this.prtPreview.Zoom = 0.9;
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            this.prtPreview.Zoom = 0.7;
        }

        private void autoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.prtPreview.AutoZoom = true;
        }

        /// <summary>
        /// The context menu stays reachable even when the print button is disabled, so demo mode is
        /// checked again here.
        /// </summary>
        private void skrivUtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.IsDemo)
            {
                MessageBox.Show(this, "Utskrifter är inaktiverade i DEMO versionen", "DEMO meddelande", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                this.PrintOrder();
            }
        }

        private void ReviewControl_Load(object sender, EventArgs e)
        {
            try
            {
                // Telemetry failures are logged so that loading the control continues.
                _telemetryClient.TrackPageView(GetType().Name);
            }
            catch (Exception ex)
            {
                _theLogger.Debug(ex);
            }

            if (IsDemo)
            {
                // Disables printing from the start in demo mode, before any file is opened.
                btnWorkOrder.Enabled = false;
            }
        }

        /// <summary>
        /// Sends the plate rows, selected by the same "PLÅT" rule, and the order fields to
        /// Exporter.
        /// </summary>
        private void btnExportPlateList_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the order fields in a fixed order: work order, delivery time, customer,
                // note.
                var workOrderData = new List<string>();
                workOrderData.Add(txtWorkOrder.Text);
                workOrderData.Add(txtDeliverytime.Text);
                workOrderData.Add(txtCustomer.Text);
                workOrderData.Add(txtWorkOrderNote.Text);

                var plateSpecRows = new List<SpecRow>();
                foreach (ThingGroup group in _theSpec.thingGroupsArray)
                {
                    foreach (SpecRow row in group.theRowList)
                    {
                        // Export takes rows whose upper-cased category contains "PLÅT", the same
                        // rule as the plate check and the page renderer.
                        if (row.Category.ToUpper().IndexOf("PLÅT") == -1)
                            continue;

                        plateSpecRows.Add(row);
                    }
                }

                var exporter = new Exporter();
                exporter.ExportPlateList(plateSpecRows, workOrderData);

            }
            catch (COMException comException)
            {
                // A COMException is the one failure reported to the user, as an Excel problem;
                // other exceptions at 470 are only logged.
                _theLogger.Debug(comException);
                MessageBox.Show(
                    this,
                    "Ett fel uppstod vid användning av Excel, Kontrollera att Microsoft Excel är korekt installerad.",
                    "Excel fel",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                _theLogger.Debug(exception);
            }
        }

        /// <summary>
        /// The 150% and 200% items enlarge the page beyond its actual size.
        /// </summary>
        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            this.prtPreview.Zoom = 1.5;
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            this.prtPreview.Zoom = 2.0;
        }

        /// <summary>
        /// Disposes the designer-created components, such as the image lists and the context menu,
        /// before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The plate panel starts hidden and the file history fills the control
        /// until a file is loaded. The print, preview and export buttons start disabled and are
        /// enabled by PlateCheck.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReviewControl));
            this.prtPreview = new System.Windows.Forms.PrintPreviewControl();
            this.previewCMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.skrivUtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.autoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gbPlateCutList = new System.Windows.Forms.GroupBox();
            this.btnExportPlateList = new System.Windows.Forms.Button();
            this.chkMini = new System.Windows.Forms.CheckBox();
            this.updatePlatCutlist = new System.Windows.Forms.Button();
            this.lblao = new System.Windows.Forms.Label();
            this.txtDeliverytime = new System.Windows.Forms.TextBox();
            this.txtWorkOrderNote = new System.Windows.Forms.TextBox();
            this.btnWorkOrder = new System.Windows.Forms.Button();
            this.lbldt = new System.Windows.Forms.Label();
            this.txtWorkOrder = new System.Windows.Forms.TextBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblco = new System.Windows.Forms.Label();
            this.txtCustomer = new System.Windows.Forms.TextBox();
            this.btnPreview = new System.Windows.Forms.Button();
            this.prtPlateCutlist = new System.Drawing.Printing.PrintDocument();
            this.panelPlate = new System.Windows.Forms.Panel();
            this.ilPlates = new System.Windows.Forms.ImageList(this.components);
            this.ilMiniPlates = new System.Windows.Forms.ImageList(this.components);
            this.prtDialog = new System.Windows.Forms.PrintDialog();
            this.fileHistory1 = new ObreTraFileControl.FileHistory();
            this.previewCMenu.SuspendLayout();
            this.gbPlateCutList.SuspendLayout();
            this.panelPlate.SuspendLayout();
            this.SuspendLayout();
            // 
            // prtPreview
            // 
            this.prtPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.prtPreview.AutoZoom = false;
            this.prtPreview.ContextMenuStrip = this.previewCMenu;
            this.prtPreview.Location = new System.Drawing.Point(0, 115);
            this.prtPreview.Name = "prtPreview";
            this.prtPreview.Size = new System.Drawing.Size(1615, 963);
            this.prtPreview.TabIndex = 1;
            this.prtPreview.Zoom = 1;
            // 
            // previewCMenu
            // 
            this.previewCMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.skrivUtToolStripMenuItem,
            this.zoomToolStripMenuItem});
            this.previewCMenu.Name = "previewCMenu";
            this.previewCMenu.Size = new System.Drawing.Size(114, 48);
            // 
            // skrivUtToolStripMenuItem
            // 
            this.skrivUtToolStripMenuItem.Name = "skrivUtToolStripMenuItem";
            this.skrivUtToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.skrivUtToolStripMenuItem.Text = "Skriv ut";
            this.skrivUtToolStripMenuItem.Click += new System.EventHandler(this.skrivUtToolStripMenuItem_Click);
            // 
            // zoomToolStripMenuItem
            // 
            this.zoomToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.autoToolStripMenuItem});
            this.zoomToolStripMenuItem.Name = "zoomToolStripMenuItem";
            this.zoomToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.zoomToolStripMenuItem.Text = "Zoom";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem2.Text = "50%";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem3.Text = "60%";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem4.Text = "70%";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem5.Text = "80%";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem6.Text = "90%";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem7.Text = "100%";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem8.Text = "150%";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem9.Text = "200%";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // autoToolStripMenuItem
            // 
            this.autoToolStripMenuItem.Name = "autoToolStripMenuItem";
            this.autoToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.autoToolStripMenuItem.Text = "Auto";
            this.autoToolStripMenuItem.Click += new System.EventHandler(this.autoToolStripMenuItem_Click);
            // 
            // gbPlateCutList
            // 
            this.gbPlateCutList.Controls.Add(this.btnExportPlateList);
            this.gbPlateCutList.Controls.Add(this.chkMini);
            this.gbPlateCutList.Controls.Add(this.updatePlatCutlist);
            this.gbPlateCutList.Controls.Add(this.lblao);
            this.gbPlateCutList.Controls.Add(this.txtDeliverytime);
            this.gbPlateCutList.Controls.Add(this.txtWorkOrderNote);
            this.gbPlateCutList.Controls.Add(this.btnWorkOrder);
            this.gbPlateCutList.Controls.Add(this.lbldt);
            this.gbPlateCutList.Controls.Add(this.txtWorkOrder);
            this.gbPlateCutList.Controls.Add(this.lblNote);
            this.gbPlateCutList.Controls.Add(this.lblco);
            this.gbPlateCutList.Controls.Add(this.txtCustomer);
            this.gbPlateCutList.Controls.Add(this.btnPreview);
            this.gbPlateCutList.Location = new System.Drawing.Point(3, 3);
            this.gbPlateCutList.Name = "gbPlateCutList";
            this.gbPlateCutList.Size = new System.Drawing.Size(1061, 106);
            this.gbPlateCutList.TabIndex = 10;
            this.gbPlateCutList.TabStop = false;
            this.gbPlateCutList.Text = "Skärlista";
            // 
            // btnExportPlateList
            // 
            this.btnExportPlateList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExportPlateList.Enabled = false;
            this.btnExportPlateList.Image = ((System.Drawing.Image)(resources.GetObject("btnExportPlateList.Image")));
            this.btnExportPlateList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportPlateList.Location = new System.Drawing.Point(943, 64);
            this.btnExportPlateList.Name = "btnExportPlateList";
            this.btnExportPlateList.Size = new System.Drawing.Size(112, 29);
            this.btnExportPlateList.TabIndex = 122;
            this.btnExportPlateList.Text = "     Excel export";
            this.btnExportPlateList.Click += new System.EventHandler(this.btnExportPlateList_Click);
            // 
            // chkMini
            // 
            this.chkMini.Checked = true;
            this.chkMini.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMini.Enabled = false;
            this.chkMini.Location = new System.Drawing.Point(256, 72);
            this.chkMini.Name = "chkMini";
            this.chkMini.Size = new System.Drawing.Size(136, 24);
            this.chkMini.TabIndex = 14;
            this.chkMini.Text = "Små kapfigurer";
            this.chkMini.Visible = false;
            // 
            // updatePlatCutlist
            // 
            this.updatePlatCutlist.Enabled = false;
            this.updatePlatCutlist.Location = new System.Drawing.Point(765, 19);
            this.updatePlatCutlist.Name = "updatePlatCutlist";
            this.updatePlatCutlist.Size = new System.Drawing.Size(112, 29);
            this.updatePlatCutlist.TabIndex = 13;
            this.updatePlatCutlist.Text = "Förhandsgranska";
            this.updatePlatCutlist.Click += new System.EventHandler(this.UpdatePlatCutlistClick);
            // 
            // lblao
            // 
            this.lblao.Location = new System.Drawing.Point(24, 24);
            this.lblao.Name = "lblao";
            this.lblao.Size = new System.Drawing.Size(72, 16);
            this.lblao.TabIndex = 2;
            this.lblao.Text = "Arbetsorder";
            // 
            // txtDeliverytime
            // 
            this.txtDeliverytime.Location = new System.Drawing.Point(112, 72);
            this.txtDeliverytime.Name = "txtDeliverytime";
            this.txtDeliverytime.Size = new System.Drawing.Size(136, 20);
            this.txtDeliverytime.TabIndex = 6;
            // 
            // txtWorkOrderNote
            // 
            this.txtWorkOrderNote.Location = new System.Drawing.Point(479, 21);
            this.txtWorkOrderNote.MaxLength = 600;
            this.txtWorkOrderNote.Multiline = true;
            this.txtWorkOrderNote.Name = "txtWorkOrderNote";
            this.txtWorkOrderNote.Size = new System.Drawing.Size(280, 72);
            this.txtWorkOrderNote.TabIndex = 7;
            // 
            // btnWorkOrder
            // 
            this.btnWorkOrder.Enabled = false;
            this.btnWorkOrder.Location = new System.Drawing.Point(765, 64);
            this.btnWorkOrder.Name = "btnWorkOrder";
            this.btnWorkOrder.Size = new System.Drawing.Size(112, 29);
            this.btnWorkOrder.TabIndex = 8;
            this.btnWorkOrder.Text = "Skriv ut";
            this.btnWorkOrder.Click += new System.EventHandler(this.BtnWorkOrderClick);
            // 
            // lbldt
            // 
            this.lbldt.Location = new System.Drawing.Point(24, 72);
            this.lbldt.Name = "lbldt";
            this.lbldt.Size = new System.Drawing.Size(72, 16);
            this.lbldt.TabIndex = 4;
            this.lbldt.Text = "Leveranstid";
            // 
            // txtWorkOrder
            // 
            this.txtWorkOrder.Location = new System.Drawing.Point(112, 24);
            this.txtWorkOrder.Name = "txtWorkOrder";
            this.txtWorkOrder.Size = new System.Drawing.Size(280, 20);
            this.txtWorkOrder.TabIndex = 0;
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(412, 26);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(72, 16);
            this.lblNote.TabIndex = 5;
            this.lblNote.Text = "Anmärkning";
            // 
            // lblco
            // 
            this.lblco.Location = new System.Drawing.Point(24, 48);
            this.lblco.Name = "lblco";
            this.lblco.Size = new System.Drawing.Size(72, 16);
            this.lblco.TabIndex = 3;
            this.lblco.Text = "Kund";
            // 
            // txtCustomer
            // 
            this.txtCustomer.Location = new System.Drawing.Point(112, 48);
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.Size = new System.Drawing.Size(280, 20);
            this.txtCustomer.TabIndex = 1;
            // 
            // btnPreview
            // 
            this.btnPreview.Enabled = false;
            this.btnPreview.Location = new System.Drawing.Point(943, 19);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(112, 29);
            this.btnPreview.TabIndex = 12;
            this.btnPreview.Text = "Granska...";
            this.btnPreview.Visible = false;
            // 
            // prtPlateCutlist
            // 
            this.prtPlateCutlist.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrtPlateCutlistPrintPage);
            // 
            // panelPlate
            // 
            this.panelPlate.Controls.Add(this.gbPlateCutList);
            this.panelPlate.Controls.Add(this.prtPreview);
            this.panelPlate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPlate.Location = new System.Drawing.Point(0, 0);
            this.panelPlate.Name = "panelPlate";
            this.panelPlate.Size = new System.Drawing.Size(1618, 1081);
            this.panelPlate.TabIndex = 4;
            this.panelPlate.Visible = false;
            // 
            // ilPlates
            // 
            this.ilPlates.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilPlates.ImageStream")));
            this.ilPlates.TransparentColor = System.Drawing.Color.Transparent;
            // The .resx holds no ImageStream (Mono cannot write one): 13 blank figures stand in.
            for (int i = 0; i < 13; i++) this.ilPlates.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.ilPlates.Images.SetKeyName(0, "0.png");
            this.ilPlates.Images.SetKeyName(1, "1.png");
            this.ilPlates.Images.SetKeyName(2, "2.png");
            this.ilPlates.Images.SetKeyName(3, "3.png");
            this.ilPlates.Images.SetKeyName(4, "4.png");
            this.ilPlates.Images.SetKeyName(5, "5.png");
            this.ilPlates.Images.SetKeyName(6, "6.png");
            this.ilPlates.Images.SetKeyName(7, "7.png");
            this.ilPlates.Images.SetKeyName(8, "8.png");
            this.ilPlates.Images.SetKeyName(9, "9.png");
            this.ilPlates.Images.SetKeyName(10, "10.png");
            this.ilPlates.Images.SetKeyName(11, "11.png");
            this.ilPlates.Images.SetKeyName(12, "12.png");
            // 
            // ilMiniPlates
            // 
            this.ilMiniPlates.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilMiniPlates.ImageStream")));
            this.ilMiniPlates.TransparentColor = System.Drawing.Color.Transparent;
            // The .resx holds no ImageStream (Mono cannot write one): 13 blank figures stand in.
            for (int i = 0; i < 13; i++) this.ilMiniPlates.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.ilMiniPlates.Images.SetKeyName(0, "0.png");
            this.ilMiniPlates.Images.SetKeyName(1, "1.png");
            this.ilMiniPlates.Images.SetKeyName(2, "2.png");
            this.ilMiniPlates.Images.SetKeyName(3, "3.png");
            this.ilMiniPlates.Images.SetKeyName(4, "4.png");
            this.ilMiniPlates.Images.SetKeyName(5, "5.png");
            this.ilMiniPlates.Images.SetKeyName(6, "6.png");
            this.ilMiniPlates.Images.SetKeyName(7, "7.png");
            this.ilMiniPlates.Images.SetKeyName(8, "8.png");
            this.ilMiniPlates.Images.SetKeyName(9, "9.png");
            this.ilMiniPlates.Images.SetKeyName(10, "10.png");
            this.ilMiniPlates.Images.SetKeyName(11, "11.png");
            this.ilMiniPlates.Images.SetKeyName(12, "12.png");
            // 
            // fileHistory1
            // 
            this.fileHistory1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileHistory1.FileDialogExtentionFilter = "VelmeNix Euro specifikationsfiler (*.euro)|*.euro";
            this.fileHistory1.FilePath = "";
            this.fileHistory1.Location = new System.Drawing.Point(0, 0);
            this.fileHistory1.Name = "fileHistory1";
            this.fileHistory1.Size = new System.Drawing.Size(1618, 1081);
            this.fileHistory1.TabIndex = 12;
            this.fileHistory1.Title = "Öppna specifikation";
            // 
            // ReviewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelPlate);
            this.Controls.Add(this.fileHistory1);
            this.Name = "ReviewControl";
            this.Size = new System.Drawing.Size(1618, 1081);
            this.Load += new System.EventHandler(this.ReviewControl_Load);
            this.previewCMenu.ResumeLayout(false);
            this.gbPlateCutList.ResumeLayout(false);
            this.gbPlateCutList.PerformLayout();
            this.panelPlate.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
