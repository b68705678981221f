using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using NLog;
using ObreTraFileControl;
using PrintDialog = System.Windows.Forms.PrintDialog;
using Timer = System.Windows.Forms.Timer;

namespace Optimization
{
    public partial class CuttingOpt
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._connection = new OleDbConnection();
            this.openFileCtrl = new FileHistory();
            this.prtDoc = new PrintDocument();
            this.prtDoc2 = new PrintDocument();
            this.prtDoc3 = new PrintDocument();
            this.prtPreview = new PreviewControl();
            this.prtPreview2 = new PrintPreviewDialog();
            this.prtDialog = new PrintDialog();
            this.beampainter = new Timer(this.components);
            this.imgListButtons = new ImageList(this.components);
            this.imgListCutTypes = new ImageList(this.components);
            this.middlePic = new ImageList(this.components);
            this.cutAngles = new ImageList(this.components);
            this.panelCover = new Panel();
            this.label5 = new Label();
            this.progressBar1 = new ProgressBar();
            this.progressBar2 = new ProgressBar();
            this.panelTheOptimization = new Panel();
            this.theToolbar = new ToolBar();
            this.toolBarButton1 = new ToolBarButton();
            this.toolBarButton2 = new ToolBarButton();
            this.toolBarButton3 = new ToolBarButton();
            this.toolBarButton4 = new ToolBarButton();
            this.toolBarButton5 = new ToolBarButton();
            this.panelTopControls = new Panel();
            this.gbToolbar = new GroupBox();
            this.btnPreBeamGrp = new Button();
            this.lblCurrentBeams = new Label();
            this.btnNextBeamGrp = new Button();
            this.label6 = new Label();
            this.cboBeam1 = new ComboBox();
            this.cboBeam2 = new ComboBox();
            this.cboBeam3 = new ComboBox();
            this.cboBeam4 = new ComboBox();
            this.cboBeam5 = new ComboBox();
            this.btnBeam1 = new Button();
            this.btnBeam2 = new Button();
            this.btnBeam3 = new Button();
            this.btnBeam4 = new Button();
            this.btnBeam5 = new Button();
            this.btnDoOptimize = new Button();
            this.label7 = new Label();
            this.txtSawWidth = new TextBox();
            this.label8 = new Label();
            this.txtOverMeasure = new TextBox();
            this.panelBottomControls = new Panel();
            this.lblCutInfo = new Label();
            this.lblQuantity = new Label();
            this.button3 = new Button();
            this.button4 = new Button();
            this.button5 = new Button();
            this.imageLink = new LinkLabel();
            this.scrollBar = new VScrollBar();
            this.panelBeams = new Panel();
            this.panelWorkOrder = new Panel();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.txtWorkOrder = new TextBox();
            this.label2 = new Label();
            this.txtCustomer = new TextBox();
            this.label3 = new Label();
            this.txtDeliverytime = new TextBox();
            this.label4 = new Label();
            this.txtWorkOrderNote = new TextBox();
            this.gbPrint = new GroupBox();
            this.rbPortrait = new RadioButton();
            this.rbLandscape = new RadioButton();
            this.groupBox2 = new GroupBox();
            this.label9 = new Label();
            this.cboPrintTemplate = new ComboBox();
            this.btnList = new Button();
            this.btnUpdate = new Button();
            this.btnPreview = new Button();
            this.btnWorkOrder = new Button();
            this.btnExpToExcel = new Button();
            this.updatecc = new Button();
            this.button1 = new Button();
            this.btnBack01 = new Button();
            this.tabPage2 = new TabPage();
            this.gbPurchase = new GroupBox();
            this.lvPurchase = new ListView();
            this.colProfile = new ColumnHeader();
            this.colDimension = new ColumnHeader();
            this.colQuality = new ColumnHeader();
            this.colLength = new ColumnHeader();
            this.colQuantity = new ColumnHeader();
            this.colRevAntal = new ColumnHeader();
            this.colType = new ColumnHeader();
            this.txtEdit = new TextBox();
            this.chkWeight = new CheckBox();
            this.btnUpdatePurchase = new Button();
            this.btnPreviewPurchase = new Button();
            this.btnPrintPurchase = new Button();
            this.btnExportPurchaseList = new Button();
            this.btnSaveInq = new Button();
            this.btnBack002 = new Button();
            this.tabPage3 = new TabPage();
            this.button2 = new Button();
            this.cmPrint = new ContextMenu();
            this.menuItem1 = new MenuItem();
            this.menuItem2 = new MenuItem();
            this.menuItem3 = new MenuItem();
            this.menuItem4 = new MenuItem();
            this.menuItem5 = new MenuItem();
            this.menuItem6 = new MenuItem();
            this.menuItem7 = new MenuItem();
            this.menuItem8 = new MenuItem();
            this.menuItem9 = new MenuItem();
            this.menuItem10 = new MenuItem();
            this.menuItem11 = new MenuItem();
            this.menuItem12 = new MenuItem();
            this.menuItem13 = new MenuItem();
            this.menuItem14 = new MenuItem();
            this.menuItem15 = new MenuItem();
            this.menuItem16 = new MenuItem();
            this.menuItem17 = new MenuItem();
            this.menuItem18 = new MenuItem();
            this.SuspendLayout();
            //
            // image lists (blank images: the pictures are not shipped)
            //
            for (int i = 0; i < 5; i++) this.imgListButtons.Images.Add(new Bitmap(16, 16));
            for (int i = 0; i < 7; i++) this.cutAngles.Images.Add(new Bitmap(16, 16));
            for (int i = 0; i < 21; i++) this.middlePic.Images.Add(new Bitmap(16, 16));
            //
            // print documents
            //
            this.prtDoc.DocumentName = "Kaplista";
            this.prtDoc.PrintPage += new PrintPageEventHandler(this.PrtDocPrintPage);
            this.prtDoc2.DocumentName = "Inköpslista";
            this.prtDoc2.PrintPage += new PrintPageEventHandler(this.PrtDoc2PrintPage);
            this.prtDoc3.DocumentName = "Plåtlista";
            this.prtDoc3.PrintPage += new PrintPageEventHandler(this.PrtDoc3PrintPage);
            this.prtPreview2.Text = "Förhandsgranskning";
            this.prtDialog.UseEXDialog = true;
            this.beampainter.Interval = 50;
            this.beampainter.Tick += new System.EventHandler(this.beampainter_Tick);
            //
            // openFileCtrl
            //
            this.openFileCtrl.Dock = DockStyle.Fill;
            //
            // panelCover
            //
            this.panelCover.Dock = DockStyle.Fill;
            this.panelCover.Controls.AddRange(new Control[] { this.label5, this.progressBar1, this.progressBar2 });
            this.label5.Text = "Optimerar...";
            this.label5.SetBounds(20, 20, 300, 20);
            this.progressBar1.SetBounds(20, 45, 300, 15);
            this.progressBar1.Visible = false;
            this.progressBar2.SetBounds(20, 65, 300, 15);
            this.progressBar2.Visible = false;
            //
            // panelTheOptimization: toolbar, stock lengths, the bars
            //
            this.panelTheOptimization.Dock = DockStyle.Fill;
            this.panelTheOptimization.Visible = false;
            this.panelTheOptimization.Controls.AddRange(new Control[] { this.panelBeams, this.scrollBar, this.panelBottomControls, this.panelTopControls, this.theToolbar });
            this.theToolbar.Appearance = ToolBarAppearance.Flat;
            this.theToolbar.ImageList = this.imgListButtons;
            this.theToolbar.TextAlign = ToolBarTextAlign.Right;
            this.theToolbar.Buttons.AddRange(new ToolBarButton[] { this.toolBarButton1, this.toolBarButton2, this.toolBarButton3, this.toolBarButton4, this.toolBarButton5 });
            this.theToolbar.ButtonClick += new ToolBarButtonClickEventHandler(this.TheToolbarButtonClick);
            SetToolBarButton(this.toolBarButton1, "Spara", "Save", 0, true);
            SetToolBarButton(this.toolBarButton2, "Kaplista", "Print", 1, true);
            SetToolBarButton(this.toolBarButton3, "Antal", "Change", 2, false);
            SetToolBarButton(this.toolBarButton4, "Radera", "Remove", 3, false);
            SetToolBarButton(this.toolBarButton5, "Radera alla", "Remove all", 4, true);
            this.panelTopControls.Dock = DockStyle.Top;
            this.panelTopControls.Height = 120;
            this.panelTopControls.Controls.Add(this.gbToolbar);
            this.gbToolbar.Dock = DockStyle.Fill;
            this.gbToolbar.Text = "Kapoptimering";
            this.gbToolbar.Paint += new PaintEventHandler(this.GbToolbarPaint);
            this.gbToolbar.Controls.AddRange(new Control[] { this.btnPreBeamGrp, this.lblCurrentBeams, this.btnNextBeamGrp, this.label6,
                this.cboBeam1, this.cboBeam2, this.cboBeam3, this.cboBeam4, this.cboBeam5,
                this.btnBeam1, this.btnBeam2, this.btnBeam3, this.btnBeam4, this.btnBeam5,
                this.btnDoOptimize, this.label7, this.txtSawWidth, this.label8, this.txtOverMeasure });
            SetButton(this.btnPreBeamGrp, "<", 10, 20, 30, this.BtnPreBeamGrpClick);
            this.btnPreBeamGrp.Enabled = false;
            this.lblCurrentBeams.SetBounds(45, 24, 300, 20);
            this.lblCurrentBeams.Font = new Font("Verdana", 9F, FontStyle.Bold);
            SetButton(this.btnNextBeamGrp, ">", 350, 20, 30, this.BtnNextBeamGrpClick);
            this.btnNextBeamGrp.Enabled = false;
            this.label6.Text = "Lagerlängder:";
            this.label6.SetBounds(10, 58, 85, 20);
            ComboBox[] boxes = { this.cboBeam1, this.cboBeam2, this.cboBeam3, this.cboBeam4, this.cboBeam5 };
            Button[] beamButtons = { this.btnBeam1, this.btnBeam2, this.btnBeam3, this.btnBeam4, this.btnBeam5 };
            System.EventHandler[] beamClicks = { this.BtnBeam1Click, this.BtnBeam2Click, this.BtnBeam3Click, this.BtnBeam4Click, this.BtnBeam5Click };
            for (int i = 0; i < 5; i++)
            {
                boxes[i].SetBounds(95 + i * 95, 55, 90, 21);
                SetButton(beamButtons[i], "Optimera", 95 + i * 95, 82, 90, beamClicks[i]);
            }
            SetButton(this.btnDoOptimize, "Optimera alla", 575, 53, 100, this.BtnDoOptimizeClick);
            this.label7.Text = "Sågbredd:";
            this.label7.SetBounds(700, 58, 70, 20);
            this.txtSawWidth.SetBounds(770, 55, 40, 20);
            this.txtSawWidth.Text = "5";
            this.label8.Text = "Övermått:";
            this.label8.SetBounds(700, 85, 70, 20);
            this.txtOverMeasure.SetBounds(770, 82, 40, 20);
            this.txtOverMeasure.Text = "30";
            this.panelBottomControls.Dock = DockStyle.Bottom;
            this.panelBottomControls.Height = 34;
            this.panelBottomControls.Controls.AddRange(new Control[] { this.lblCutInfo, this.lblQuantity, this.button3, this.button4, this.button5, this.imageLink });
            this.lblCutInfo.SetBounds(10, 9, 260, 20);
            this.lblQuantity.SetBounds(275, 9, 70, 20);
            SetButton(this.button3, "Spara", 350, 5, 90, this.button3_Click);
            SetButton(this.button4, "Spara bild", 445, 5, 90, this.button4_Click);
            SetButton(this.button5, "", 540, 5, 90, null);
            this.button5.Visible = false;
            this.imageLink.Text = "Öppna bildmappen";
            this.imageLink.SetBounds(545, 9, 150, 20);
            this.imageLink.Visible = false;
            this.imageLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.imageLink_LinkClicked);
            this.scrollBar.Dock = DockStyle.Right;
            this.scrollBar.Scroll += new ScrollEventHandler(this.ScrollBarScroll);
            this.panelBeams.Dock = DockStyle.Fill;
            this.panelBeams.BackColor = Color.WhiteSmoke;
            this.panelBeams.Paint += new PaintEventHandler(this.panelBeams_Paint);
            this.panelBeams.MouseDown += new MouseEventHandler(this.panelBeams_MouseDown);
            this.panelBeams.MouseUp += new MouseEventHandler(this.PanelBeamsMouseUp);
            //
            // panelWorkOrder: work order, purchase list and print preview
            //
            this.panelWorkOrder.Dock = DockStyle.Fill;
            this.panelWorkOrder.Visible = false;
            this.panelWorkOrder.Controls.Add(this.tabControl1);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Controls.AddRange(new Control[] { this.tabPage1, this.tabPage2, this.tabPage3 });
            this.tabPage1.Text = "Arbetsorder";
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Resize += new System.EventHandler(this.tabPage1_Resize);
            this.groupBox1.Text = "Arbetsorder";
            this.groupBox1.Size = new Size(560, 330);
            this.groupBox1.Controls.AddRange(new Control[] { this.label1, this.txtWorkOrder, this.label2, this.txtCustomer, this.label3, this.txtDeliverytime,
                this.label4, this.txtWorkOrderNote, this.gbPrint, this.groupBox2, this.btnList, this.btnUpdate, this.btnPreview,
                this.btnWorkOrder, this.btnExpToExcel, this.updatecc, this.button1, this.btnBack01 });
            SetField(this.label1, "Arbetsorder:", this.txtWorkOrder, 25);
            SetField(this.label2, "Kund:", this.txtCustomer, 52);
            SetField(this.label3, "Leveranstid:", this.txtDeliverytime, 79);
            SetField(this.label4, "Notering:", this.txtWorkOrderNote, 106);
            this.txtWorkOrderNote.Multiline = true;
            this.txtWorkOrderNote.Height = 70;
            this.gbPrint.Text = "Orientering";
            this.gbPrint.SetBounds(15, 185, 170, 75);
            this.gbPrint.Controls.AddRange(new Control[] { this.rbPortrait, this.rbLandscape });
            this.rbPortrait.Text = "Stående";
            this.rbPortrait.SetBounds(10, 20, 120, 22);
            this.rbPortrait.Checked = true;
            this.rbLandscape.Text = "Liggande";
            this.rbLandscape.SetBounds(10, 45, 120, 22);
            this.groupBox2.Text = "Utskriftsmall";
            this.groupBox2.SetBounds(195, 185, 220, 75);
            this.groupBox2.Controls.AddRange(new Control[] { this.label9, this.cboPrintTemplate });
            this.label9.Text = "Mall:";
            this.label9.SetBounds(10, 25, 40, 20);
            this.cboPrintTemplate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPrintTemplate.Items.AddRange(new object[] { "Version 1 - Consolas", "Version 2 - Arial", "Version 3 - Större text" });
            this.cboPrintTemplate.SelectedIndex = 1;
            this.cboPrintTemplate.SetBounds(50, 22, 160, 21);
            SetButton(this.btnList, "Visa kaplista", 430, 20, 115, this.BtnListClick);
            SetButton(this.btnUpdate, "Uppdatera", 430, 50, 115, this.BtnUpdateClick);
            SetButton(this.btnPreview, "Förhandsgranska", 430, 80, 115, this.BtnNextPrevClick);
            SetButton(this.btnWorkOrder, "Skriv ut", 430, 110, 115, this.BtnWorkOrderClick);
            SetButton(this.btnExpToExcel, "Till Excel", 430, 140, 115, this.btnExpToExcel_Click);
            SetButton(this.updatecc, "Plåtlista", 430, 185, 115, this.UpdateccClick);
            SetButton(this.button1, "Test", 430, 215, 115, this.Button1Click1);
            this.button1.Visible = false;
            SetButton(this.btnBack01, "Tillbaka", 430, 290, 115, this.BtnBack01Click);
            this.tabPage2.Text = "Inköpslista";
            this.tabPage2.Controls.Add(this.gbPurchase);
            this.tabPage2.Resize += new System.EventHandler(this.tabPage2_Resize);
            this.gbPurchase.Text = "Inköpslista";
            this.gbPurchase.Size = new Size(640, 380);
            this.gbPurchase.Controls.AddRange(new Control[] { this.txtEdit, this.lvPurchase, this.chkWeight, this.btnUpdatePurchase,
                this.btnPreviewPurchase, this.btnPrintPurchase, this.btnExportPurchaseList, this.btnSaveInq, this.btnBack002 });
            this.lvPurchase.View = View.Details;
            this.lvPurchase.FullRowSelect = true;
            this.lvPurchase.GridLines = true;
            this.lvPurchase.SetBounds(10, 20, 490, 350);
            this.lvPurchase.Columns.AddRange(new ColumnHeader[] { this.colProfile, this.colDimension, this.colQuality, this.colLength, this.colQuantity, this.colRevAntal, this.colType });
            SetColumn(this.colProfile, "Profil", 80);
            SetColumn(this.colDimension, "Dimension", 90);
            SetColumn(this.colQuality, "Kvalitet", 70);
            SetColumn(this.colLength, "Längd", 60);
            SetColumn(this.colQuantity, "Antal", 50);
            SetColumn(this.colRevAntal, "Rev. antal", 70);
            SetColumn(this.colType, "Typ", 45);
            this.lvPurchase.DoubleClick += new System.EventHandler(this.LvPurchaseDoubleClick);
            this.lvPurchase.MouseDown += new MouseEventHandler(this.LvPurchaseMouseDown);
            this.txtEdit.Visible = false;
            this.txtEdit.Leave += new System.EventHandler(this.txtEdit_Leave);
            this.txtEdit.KeyUp += new KeyEventHandler(this.txtEdit_KeyUp);
            this.chkWeight.Text = "Visa vikt";
            this.chkWeight.SetBounds(510, 20, 120, 22);
            SetButton(this.btnUpdatePurchase, "Visa inköpslista", 510, 50, 120, this.BtnUpdatePurchaseClick);
            SetButton(this.btnPreviewPurchase, "Förhandsgranska", 510, 80, 120, this.BtnPreviewPurchaseClick);
            SetButton(this.btnPrintPurchase, "Skriv ut", 510, 110, 120, this.BtnPrintPurchaseClick);
            SetButton(this.btnExportPurchaseList, "Till Excel", 510, 140, 120, this.btnExportPurchaseList_Click);
            SetButton(this.btnSaveInq, "Spara", 510, 185, 120, this.BtnSaveInqClick);
            SetButton(this.btnBack002, "Tillbaka", 510, 340, 120, this.btnBack002_Click);
            this.tabPage3.Text = "Förhandsgranskning";
            this.tabPage3.Controls.AddRange(new Control[] { this.prtPreview, this.button2 });
            this.prtPreview.Dock = DockStyle.Fill;
            this.prtPreview.AutoZoom = true;
            this.prtPreview.ContextMenu = this.cmPrint;
            this.button2.Text = "Tillbaka till optimeringen";
            this.button2.Dock = DockStyle.Bottom;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            //
            // cmPrint
            //
            this.cmPrint.MenuItems.AddRange(new MenuItem[] { this.menuItem5, this.menuItem6, this.menuItem1, this.menuItem3,
                this.menuItem9, this.menuItem7, this.menuItem4, this.menuItem8, this.menuItem2 });
            SetMenuItem(this.menuItem5, "Skriv ut kaplista", this.MenuItem5Click);
            SetMenuItem(this.menuItem6, "Skriv ut inköpslista", this.MenuItem6Click);
            SetMenuItem(this.menuItem1, "-", null);
            SetMenuItem(this.menuItem3, "Byt orientering", this.MenuItem3Click);
            SetMenuItem(this.menuItem9, "Zoom", null);
            this.menuItem9.MenuItems.AddRange(new MenuItem[] { this.menuItem10, this.menuItem11, this.menuItem12, this.menuItem13,
                this.menuItem14, this.menuItem15, this.menuItem17, this.menuItem18, this.menuItem16 });
            SetMenuItem(this.menuItem10, "50 %", this.menuItem10_Click);
            SetMenuItem(this.menuItem11, "60 %", this.menuItem11_Click);
            SetMenuItem(this.menuItem12, "70 %", this.menuItem12_Click);
            SetMenuItem(this.menuItem13, "80 %", this.menuItem13_Click);
            SetMenuItem(this.menuItem14, "90 %", this.menuItem14_Click);
            SetMenuItem(this.menuItem15, "100 %", this.menuItem15_Click);
            SetMenuItem(this.menuItem17, "150 %", this.menuItem17_Click);
            SetMenuItem(this.menuItem18, "200 %", this.menuItem18_Click);
            SetMenuItem(this.menuItem16, "Anpassa", this.menuItem16_Click);
            SetMenuItem(this.menuItem7, "-", null);
            SetMenuItem(this.menuItem4, "Spara optimering", this.MenuItem4Click);
            SetMenuItem(this.menuItem8, "-", null);
            SetMenuItem(this.menuItem2, "Stäng", this.MenuItem2Click);
            //
            // CuttingOpt
            //
            this.Controls.AddRange(new Control[] { this.openFileCtrl, this.panelCover, this.panelWorkOrder, this.panelTheOptimization });
            this.Name = "CuttingOpt";
            this.Size = new Size(1000, 700);
            this.Load += new System.EventHandler(this.CuttingOpt_Load);
            this.Paint += new PaintEventHandler(this.CuttingOpt_Paint);
            this.ResumeLayout(false);
        }

        private static void SetButton(Button button, string text, int x, int y, int width, System.EventHandler click)
        {
            button.Text = text;
            button.SetBounds(x, y, width, 24);
            if (click != null)
                button.Click += click;
        }

        private static void SetField(Label label, string text, TextBox textBox, int y)
        {
            label.Text = text;
            label.SetBounds(15, y + 3, 85, 20);
            textBox.SetBounds(100, y, 300, 20);
        }

        private static void SetColumn(ColumnHeader column, string text, int width)
        {
            column.Text = text;
            column.Width = width;
        }

        private static void SetMenuItem(MenuItem item, string text, System.EventHandler click)
        {
            item.Text = text;
            if (click != null)
                item.Click += click;
        }

        private static void SetToolBarButton(ToolBarButton button, string text, string tag, int image, bool visible)
        {
            button.Text = text;
            button.Tag = tag;
            button.ImageIndex = image;
            button.Visible = visible;
        }

        #endregion
    }
}
