/*
 * Creates the control's child controls, data sets and print objects, sets up the spec table and
 * result tabs, then continues setup in four further calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using NLog;
using ObreTraFileControl;
using Util;

namespace Spec
{
    public partial class SpecControl : UserControl
    {
        /// <summary>
        /// Suspends layout and begins init on many components without resuming them here; the
        /// trailing InitializeComponentPart calls continue from that suspended state.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecControl));
            this.dsSpec = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.gbMain = new System.Windows.Forms.GroupBox();
            this.panelResult = new System.Windows.Forms.Panel();
            this.btnSaveSpecAs = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btnNavigateToInquiry = new System.Windows.Forms.Button();
            this.btnNavigateToOptimization = new System.Windows.Forms.Button();
            this.btnNavigateToPrint = new System.Windows.Forms.Button();
            this.tabResults = new System.Windows.Forms.TabControl();
            this.tpSteelPrice = new System.Windows.Forms.TabPage();
            this.lblOrderDiscountLabell = new System.Windows.Forms.Label();
            this.lblOrderDiscountKrLabel = new System.Windows.Forms.Label();
            this.lblOrderDiscount2 = new System.Windows.Forms.Label();
            this.gbDiscount = new System.Windows.Forms.GroupBox();
            this.lblOrderDiscountInfo = new System.Windows.Forms.Label();
            this.lblOrderDiscount = new System.Windows.Forms.Label();
            this.lblKr2 = new System.Windows.Forms.Label();
            this.lblTotalResult = new System.Windows.Forms.Label();
            this.lblResTotal = new System.Windows.Forms.Label();
            this.lblPercent2 = new System.Windows.Forms.Label();
            this.txtResultDiscount = new System.Windows.Forms.TextBox();
            this.lblWrittenDiscount = new System.Windows.Forms.Label();
            this.lblKr = new System.Windows.Forms.Label();
            this.lblSubSum = new System.Windows.Forms.Label();
            this.lblTot = new System.Windows.Forms.Label();
            this.gbGivenSteelPrice = new System.Windows.Forms.GroupBox();
            this.btnFake = new System.Windows.Forms.Button();
            this.txtGivenSteelPrice = new System.Windows.Forms.TextBox();
            this.lvResult = new System.Windows.Forms.ListView();
            this.chProfil = new System.Windows.Forms.ColumnHeader();
            this.chKvalite = new System.Windows.Forms.ColumnHeader();
            this.chVikt = new System.Windows.Forms.ColumnHeader();
            this.chLpris = new System.Windows.Forms.ColumnHeader();
            this.chAdition = new System.Windows.Forms.ColumnHeader();
            this.chDiscount = new System.Windows.Forms.ColumnHeader();
            this.chProductDiscount = new System.Windows.Forms.ColumnHeader();
            this.chKr = new System.Windows.Forms.ColumnHeader();
            this.chTotal = new System.Windows.Forms.ColumnHeader();
            this.tpCutting = new System.Windows.Forms.TabPage();
            this.gbCuttingResult = new System.Windows.Forms.GroupBox();
            this.btnCutSpec = new System.Windows.Forms.Button();
            this.lblPerCentSign = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblProcessingDiscount = new System.Windows.Forms.Label();
            this.txtProcessingDiscount = new System.Windows.Forms.TextBox();
            this.lblSumSum = new System.Windows.Forms.Label();
            this.lblSumProcessing = new System.Windows.Forms.Label();
            this.lblSumPos = new System.Windows.Forms.Label();
            this.lblSumStall = new System.Windows.Forms.Label();
            this.gbProcess = new System.Windows.Forms.GroupBox();
            this.txtWindProcessing = new System.Windows.Forms.TextBox();
            this.txtMiscProcessing = new System.Windows.Forms.TextBox();
            this.txtStraightProcessing = new System.Windows.Forms.TextBox();
            this.gbPut = new System.Windows.Forms.GroupBox();
            this.txtWindStall = new System.Windows.Forms.TextBox();
            this.txtMiscStall = new System.Windows.Forms.TextBox();
            this.txtStraightStall = new System.Windows.Forms.TextBox();
            this.lblSumMisc = new System.Windows.Forms.Label();
            this.lblSumWind = new System.Windows.Forms.Label();
            this.lblSumStraight = new System.Windows.Forms.Label();
            this.lblStraight = new System.Windows.Forms.Label();
            this.lblMisc = new System.Windows.Forms.Label();
            this.lblskew = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.gbPos = new System.Windows.Forms.GroupBox();
            this.txtWindPos = new System.Windows.Forms.TextBox();
            this.txtMiscPos = new System.Windows.Forms.TextBox();
            this.txtStraightPos = new System.Windows.Forms.TextBox();
            this.gbPaintResult = new System.Windows.Forms.GroupBox();
            this.lvPaintList = new System.Windows.Forms.ListView();
            this.paintColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.paintColumnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.paintColumnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.paintColumnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.paintColumnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.paintColumnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.lblPaintPercent = new System.Windows.Forms.Label();
            this.lblPaintFirstTotal = new System.Windows.Forms.Label();
            this.lblPaintTotal1 = new System.Windows.Forms.Label();
            this.lblThePaintTotal = new System.Windows.Forms.Label();
            this.lblPaintDiscount = new System.Windows.Forms.Label();
            this.lblPaintTotal = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPaintDiscount = new System.Windows.Forms.TextBox();
            this.tpMachineCost = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.lblCalculatedMachineCost = new System.Windows.Forms.Label();
            this.txtMaskinCost = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.lvMachines = new System.Windows.Forms.ListView();
            this.ch1 = new System.Windows.Forms.ColumnHeader();
            this.chAntal = new System.Windows.Forms.ColumnHeader();
            this.ch3 = new System.Windows.Forms.ColumnHeader();
            this.chMaskin = new System.Windows.Forms.ColumnHeader();
            this.ch4 = new System.Windows.Forms.ColumnHeader();
            this.ch7 = new System.Windows.Forms.ColumnHeader();
            this.ch5 = new System.Windows.Forms.ColumnHeader();
            this.ch8 = new System.Windows.Forms.ColumnHeader();
            this.chTotalt = new System.Windows.Forms.ColumnHeader();
            this.chAnm = new System.Windows.Forms.ColumnHeader();
            this.tpOwn = new System.Windows.Forms.TabPage();
            this.lblOwnAdjustTotal = new System.Windows.Forms.Label();
            this.lblOwnTotalSum = new System.Windows.Forms.Label();
            this.txtOwnAdjusted = new System.Windows.Forms.TextBox();
            this.lblOwnTotal = new System.Windows.Forms.Label();
            this.lvOwn = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.tpHourCost = new System.Windows.Forms.TabPage();
            this.lblShippingInfo = new System.Windows.Forms.Label();
            this.gbShipping = new System.Windows.Forms.GroupBox();
            this.txtShippingCost = new System.Windows.Forms.TextBox();
            this.lblShippingTheShipping = new System.Windows.Forms.Label();
            this.lblShippingWeight = new System.Windows.Forms.Label();
            this.lblShippingTheWeight = new System.Windows.Forms.Label();
            this.lblShippingSupplier = new System.Windows.Forms.Label();
            this.lblSupp = new System.Windows.Forms.Label();
            this.gbHour = new System.Windows.Forms.GroupBox();
            this.lblSumPainting = new System.Windows.Forms.Label();
            this.lblKrHour3 = new System.Windows.Forms.Label();
            this.txtKrHour3 = new System.Windows.Forms.TextBox();
            this.lblHour3 = new System.Windows.Forms.Label();
            this.txtPaintingTime = new System.Windows.Forms.TextBox();
            this.lblPaintingTime = new System.Windows.Forms.Label();
            this.lblSpillKg = new System.Windows.Forms.Label();
            this.lblSpillStuffMore = new System.Windows.Forms.Label();
            this.txtSpillStuff = new System.Windows.Forms.TextBox();
            this.lblSpillStuff = new System.Windows.Forms.Label();
            this.lblLine = new System.Windows.Forms.Label();
            this.lblSumTimeCost = new System.Windows.Forms.Label();
            this.lblSumWaste = new System.Windows.Forms.Label();
            this.lblSumMontageTime = new System.Windows.Forms.Label();
            this.lblSumWorkShopTime = new System.Windows.Forms.Label();
            this.lblSumFreightCost = new System.Windows.Forms.Label();
            this.lblFreightCost = new System.Windows.Forms.Label();
            this.lblhour2 = new System.Windows.Forms.Label();
            this.lblhour1 = new System.Windows.Forms.Label();
            this.lblWaste = new System.Windows.Forms.Label();
            this.lblKrHour2 = new System.Windows.Forms.Label();
            this.lblKrHour1 = new System.Windows.Forms.Label();
            this.lblMontageTime = new System.Windows.Forms.Label();
            this.lblWorkshopTime = new System.Windows.Forms.Label();
            this.txtWaste = new System.Windows.Forms.TextBox();
            this.txtKrHour2 = new System.Windows.Forms.TextBox();
            this.txtKrHour1 = new System.Windows.Forms.TextBox();
            this.txtMontageTime = new System.Windows.Forms.TextBox();
            this.txtWorkShopTime = new System.Windows.Forms.TextBox();
            this.dgIncrease = new System.Windows.Forms.DataGrid();
            this.tpMiscCost = new System.Windows.Forms.TabPage();
            this.dgMiscActivity = new System.Windows.Forms.DataGrid();
            this.lblSumMiscCost = new System.Windows.Forms.Label();
            this.lblMiscTotal = new System.Windows.Forms.Label();
            this.dgMiscCost = new System.Windows.Forms.DataGrid();
            this.tpNotes = new System.Windows.Forms.TabPage();
            this.rTxtNotes = new System.Windows.Forms.RichTextBox();
            this.btnReturn = new System.Windows.Forms.Button();
            this.btnSaveSpec = new System.Windows.Forms.Button();
            this.gbSummary = new System.Windows.Forms.GroupBox();
            this.lblIncreaseOwn = new System.Windows.Forms.Label();
            this.lblSummaryOwn = new System.Windows.Forms.Label();
            this.lblResultOwn = new System.Windows.Forms.Label();
            this.lblKr3 = new System.Windows.Forms.Label();
            this.lblTheFinalTotal = new System.Windows.Forms.Label();
            this.lblDash = new System.Windows.Forms.Label();
            this.lblSubTotalStd = new System.Windows.Forms.Label();
            this.lblIncreaseMisc = new System.Windows.Forms.Label();
            this.lblSummaryMisc = new System.Windows.Forms.Label();
            this.lblResultMisc = new System.Windows.Forms.Label();
            this.lblResultSpill = new System.Windows.Forms.Label();
            this.lblSummaryResult = new System.Windows.Forms.Label();
            this.lblResultShipping = new System.Windows.Forms.Label();
            this.lblResultMountingCost = new System.Windows.Forms.Label();
            this.lblResultWorkshopCost = new System.Windows.Forms.Label();
            this.lblResultPaintingCost = new System.Windows.Forms.Label();
            this.lblResultCutCost = new System.Windows.Forms.Label();
            this.lblResultSteelPrice = new System.Windows.Forms.Label();
            this.lblResultMachineCost = new System.Windows.Forms.Label();
            this.lblIncreaseSpill = new System.Windows.Forms.Label();
            this.lblIncreaseShipping = new System.Windows.Forms.Label();
            this.lblIncreaseMounting = new System.Windows.Forms.Label();
            this.lblIncreaseWorkshop = new System.Windows.Forms.Label();
            this.lblIncreasePaint = new System.Windows.Forms.Label();
            this.lblIncreaseCutting = new System.Windows.Forms.Label();
            this.lblIncreaseMachine = new System.Windows.Forms.Label();
            this.lblIncreaseSteel = new System.Windows.Forms.Label();
            this.lblSummarySpill = new System.Windows.Forms.Label();
            this.lblSummaryShipping = new System.Windows.Forms.Label();
            this.lblSummaryMounting = new System.Windows.Forms.Label();
            this.lblSummaryWorkshopCost = new System.Windows.Forms.Label();
            this.lblSummaryPaintCost = new System.Windows.Forms.Label();
            this.lblSummaryCuttingCost = new System.Windows.Forms.Label();
            this.lblSummaryMachineCost = new System.Windows.Forms.Label();
            this.lblSummarySteelPrice = new System.Windows.Forms.Label();
            this.lblSubTotalTb = new System.Windows.Forms.Label();
            this.gbCutSpec = new System.Windows.Forms.GroupBox();
            this.lvCutsNotDone = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.lvCutsDone = new System.Windows.Forms.ListView();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chQuality = new System.Windows.Forms.ColumnHeader();
            this.chAmount = new System.Windows.Forms.ColumnHeader();
            this.chLength = new System.Windows.Forms.ColumnHeader();
            this.chKT = new System.Windows.Forms.ColumnHeader();
            this.chA = new System.Windows.Forms.ColumnHeader();
            this.chB = new System.Windows.Forms.ColumnHeader();
            this.btnCutSpecClose = new System.Windows.Forms.Button();
            this.lblCutsNotDone = new System.Windows.Forms.Label();
            this.lblCutsDone = new System.Windows.Forms.Label();
            this.panelSpec = new System.Windows.Forms.Panel();
            this.listViewSpec = new System.Windows.Forms.ListView();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
            this.gridContext = new System.Windows.Forms.ContextMenu();
            this.mnuCopy = new System.Windows.Forms.MenuItem();
            this.mnuPaste = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.btnExpToExcel = new System.Windows.Forms.Button();
            this.gbTeklaImport = new System.Windows.Forms.GroupBox();
            this.btnSelledor = new System.Windows.Forms.Button();
            this.btnTeklaImport = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTotalSurface = new System.Windows.Forms.Label();
            this.lblTotalWeight = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cboFontSize = new System.Windows.Forms.ComboBox();
            this.bgMMtoDegr = new System.Windows.Forms.GroupBox();
            this.btnMm2Degr = new System.Windows.Forms.Button();
            this.btnDegr2mm = new System.Windows.Forms.Button();
            this.gbNav = new System.Windows.Forms.GroupBox();
            this.btnRowDown = new System.Windows.Forms.Button();
            this.btnRowUp = new System.Windows.Forms.Button();
            this.btnDeleteSelected = new System.Windows.Forms.Button();
            this.btnShowResult = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.lblObject = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.tcSpecInput = new System.Windows.Forms.TabControl();
            this.tabGroup = new System.Windows.Forms.TabPage();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.rbGroupInsert = new System.Windows.Forms.RadioButton();
            this.rbGroupLast = new System.Windows.Forms.RadioButton();
            this.rbGroupReplace = new System.Windows.Forms.RadioButton();
            this.lblRubrik = new System.Windows.Forms.Label();
            this.btnAddGroupRow = new System.Windows.Forms.Button();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.tabStandard = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtExtData = new System.Windows.Forms.TextBox();
            this.lblExtData = new System.Windows.Forms.Label();
            this.txtCuttingType = new System.Windows.Forms.TextBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblKMA = new System.Windows.Forms.Label();
            this.lblQuality = new System.Windows.Forms.Label();
            this.lblC = new System.Windows.Forms.Label();
            this.lblCuttingType = new System.Windows.Forms.Label();
            this.lblM = new System.Windows.Forms.Label();
            this.lblLength = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblV = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lblKMB = new System.Windows.Forms.Label();
            this.btnAddToGrid = new System.Windows.Forms.Button();
            this.cboM = new System.Windows.Forms.ComboBox();
            this.cboQuality = new System.Windows.Forms.ComboBox();
            this.lblDimension = new System.Windows.Forms.Label();
            this.cboDimension = new System.Windows.Forms.ComboBox();
            this.lblProfile = new System.Windows.Forms.Label();
            this.cboC = new System.Windows.Forms.ComboBox();
            this.txtLength = new System.Windows.Forms.TextBox();
            this.lblLittra = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.cboProfile = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbInsertAt = new System.Windows.Forms.RadioButton();
            this.rbAddAfter = new System.Windows.Forms.RadioButton();
            this.rbReplace = new System.Windows.Forms.RadioButton();
            this.cboV = new System.Windows.Forms.ComboBox();
            this.txtKMB = new System.Windows.Forms.TextBox();
            this.txtLittra = new System.Windows.Forms.TextBox();
            this.txtKMA = new System.Windows.Forms.TextBox();
            this.tabAluminium = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblAluExtData = new System.Windows.Forms.Label();
            this.txtAluCuttingType = new System.Windows.Forms.TextBox();
            this.lblAluNote = new System.Windows.Forms.Label();
            this.lblAluKMA = new System.Windows.Forms.Label();
            this.lblAluQuality = new System.Windows.Forms.Label();
            this.lblAluC = new System.Windows.Forms.Label();
            this.lblAluCuttingType = new System.Windows.Forms.Label();
            this.lblAluLength = new System.Windows.Forms.Label();
            this.txtAluAmount = new System.Windows.Forms.TextBox();
            this.lblAluV = new System.Windows.Forms.Label();
            this.lblAluAmount = new System.Windows.Forms.Label();
            this.lblAluKMB = new System.Windows.Forms.Label();
            this.btnAluAddToGrid = new System.Windows.Forms.Button();
            this.cboAluM = new System.Windows.Forms.ComboBox();
            this.cboAluQuality = new System.Windows.Forms.ComboBox();
            this.lblAluDimension = new System.Windows.Forms.Label();
            this.cboAluDimension = new System.Windows.Forms.ComboBox();
            this.lblAluProfile = new System.Windows.Forms.Label();
            this.cboAluC = new System.Windows.Forms.ComboBox();
            this.txtAluLength = new System.Windows.Forms.TextBox();
            this.lblAluLittra = new System.Windows.Forms.Label();
            this.txtAluNote = new System.Windows.Forms.TextBox();
            this.cboAluProfile = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbAluInsertAt = new System.Windows.Forms.RadioButton();
            this.rbAluAddAfter = new System.Windows.Forms.RadioButton();
            this.rbAluReplace = new System.Windows.Forms.RadioButton();
            this.cboAluV = new System.Windows.Forms.ComboBox();
            this.txtAluKMB = new System.Windows.Forms.TextBox();
            this.txtAluLittra = new System.Windows.Forms.TextBox();
            this.txtAluKMA = new System.Windows.Forms.TextBox();
            this.lblAluM = new System.Windows.Forms.Label();
            this.txtAluExtData = new System.Windows.Forms.TextBox();
            this.tabStainless = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblRfrExtData = new System.Windows.Forms.Label();
            this.lblRfM = new System.Windows.Forms.Label();
            this.txtRfCuttingType = new System.Windows.Forms.TextBox();
            this.lblRfNote = new System.Windows.Forms.Label();
            this.lblRfKMA = new System.Windows.Forms.Label();
            this.lblRfQuality = new System.Windows.Forms.Label();
            this.lblRfC = new System.Windows.Forms.Label();
            this.lblRfCuttingType = new System.Windows.Forms.Label();
            this.lblRfLength = new System.Windows.Forms.Label();
            this.txtRfAmount = new System.Windows.Forms.TextBox();
            this.lblRfV = new System.Windows.Forms.Label();
            this.lblRfAmount = new System.Windows.Forms.Label();
            this.lblRfKMB = new System.Windows.Forms.Label();
            this.btnRfAddToGrid = new System.Windows.Forms.Button();
            this.cboRfM = new System.Windows.Forms.ComboBox();
            this.cboRfQuality = new System.Windows.Forms.ComboBox();
            this.lblRfDimension = new System.Windows.Forms.Label();
            this.cboRfDimension = new System.Windows.Forms.ComboBox();
            this.lblRfProfile = new System.Windows.Forms.Label();
            this.cboRfC = new System.Windows.Forms.ComboBox();
            this.txtRfLength = new System.Windows.Forms.TextBox();
            this.lblRfLittra = new System.Windows.Forms.Label();
            this.txtRfNote = new System.Windows.Forms.TextBox();
            this.cboRfProfile = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbRfInsertAt = new System.Windows.Forms.RadioButton();
            this.rbRfAddAfter = new System.Windows.Forms.RadioButton();
            this.rbRfReplace = new System.Windows.Forms.RadioButton();
            this.cboRfV = new System.Windows.Forms.ComboBox();
            this.txtRfKMB = new System.Windows.Forms.TextBox();
            this.txtRfLittra = new System.Windows.Forms.TextBox();
            this.txtRfKMA = new System.Windows.Forms.TextBox();
            this.txtRfExtData = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.tabOwnProducts = new System.Windows.Forms.TabPage();
            this.cboQual = new System.Windows.Forms.ComboBox();
            this.cboDim = new System.Windows.Forms.ComboBox();
            this.cboProf = new System.Windows.Forms.ComboBox();
            this.txtAmou = new System.Windows.Forms.TextBox();
            this.txtLen = new System.Windows.Forms.TextBox();
            this.cboCat = new System.Windows.Forms.ComboBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.rbOwnInsert = new System.Windows.Forms.RadioButton();
            this.rbOwnLast = new System.Windows.Forms.RadioButton();
            this.rbOwnReplace = new System.Windows.Forms.RadioButton();
            this.lblQual = new System.Windows.Forms.Label();
            this.lblDim = new System.Windows.Forms.Label();
            this.lblProf = new System.Windows.Forms.Label();
            this.lblAmou = new System.Windows.Forms.Label();
            this.txtNot = new System.Windows.Forms.TextBox();
            this.lblNot = new System.Windows.Forms.Label();
            this.lblLeng = new System.Windows.Forms.Label();
            this.lblCat = new System.Windows.Forms.Label();
            this.btnAddOwn = new System.Windows.Forms.Button();
            this.tabMachine = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.rbMachineInsert = new System.Windows.Forms.RadioButton();
            this.rbMachineLast = new System.Windows.Forms.RadioButton();
            this.rbMachineReplace = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.txtMachineAmount = new System.Windows.Forms.TextBox();
            this.txtMachineNotes = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtMachineRunPutTime = new System.Windows.Forms.TextBox();
            this.txtMachinePutTime = new System.Windows.Forms.TextBox();
            this.txtMachineTime = new System.Windows.Forms.TextBox();
            this.cboMachine = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblMachineTime = new System.Windows.Forms.Label();
            this.lblMachine = new System.Windows.Forms.Label();
            this.btnAddMachine = new System.Windows.Forms.Button();
            this.lblCyttingTypesImage2 = new System.Windows.Forms.Label();
            this.lblCuttingTypesImage = new System.Windows.Forms.Label();
            this.panelTabCtrl = new System.Windows.Forms.Panel();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.gbLittra = new System.Windows.Forms.GroupBox();
            this.rbLitNone = new System.Windows.Forms.RadioButton();
            this.rbLitAuto = new System.Windows.Forms.RadioButton();
            this.rbLitManuell = new System.Windows.Forms.RadioButton();
            this.btnToSpec = new System.Windows.Forms.Button();
            this.btnNextTab1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtObjectInfo = new System.Windows.Forms.TextBox();
            this.lblObjectName = new System.Windows.Forms.Label();
            this.gbPrice = new System.Windows.Forms.GroupBox();
            this.cboSupplier = new System.Windows.Forms.ComboBox();
            this.lblPerCentDiscount = new System.Windows.Forms.Label();
            this.chkSteelPriceKrPerM = new System.Windows.Forms.CheckBox();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.gbMontage = new System.Windows.Forms.GroupBox();
            this.rbMontageNo = new System.Windows.Forms.RadioButton();
            this.rbMontageYes = new System.Windows.Forms.RadioButton();
            this.gbPriceCalc = new System.Windows.Forms.GroupBox();
            this.rbPriceCalcNo = new System.Windows.Forms.RadioButton();
            this.rbPriceCalcYes = new System.Windows.Forms.RadioButton();
            this.gbPaint = new System.Windows.Forms.GroupBox();
            this.chkPaintDisabled = new System.Windows.Forms.CheckBox();
            this.rbPaintNo = new System.Windows.Forms.RadioButton();
            this.rbPaintManual = new System.Windows.Forms.RadioButton();
            this.rbPaintSys1 = new System.Windows.Forms.RadioButton();
            this.gbWasteCalc = new System.Windows.Forms.GroupBox();
            this.lblKrKg = new System.Windows.Forms.Label();
            this.txtWasteCost = new System.Windows.Forms.TextBox();
            this.lblperCent = new System.Windows.Forms.Label();
            this.txtWastePercent = new System.Windows.Forms.TextBox();
            this.rbWastePercent = new System.Windows.Forms.RadioButton();
            this.rbWasteCalcDisabeled = new System.Windows.Forms.RadioButton();
            this.rbWasteCalcByApp = new System.Windows.Forms.RadioButton();
            this.gbPriceIndex = new System.Windows.Forms.GroupBox();
            this.rbPriceIndexNo = new System.Windows.Forms.RadioButton();
            this.rbPrisIndex4 = new System.Windows.Forms.RadioButton();
            this.rbPrisIndex3 = new System.Windows.Forms.RadioButton();
            this.rbPrisIndex2 = new System.Windows.Forms.RadioButton();
            this.rbPrisIndex1 = new System.Windows.Forms.RadioButton();
            this.gbCutting = new System.Windows.Forms.GroupBox();
            this.lblSawWidth = new System.Windows.Forms.Label();
            this.txtSawWidth = new System.Windows.Forms.TextBox();
            this.txtOvermeasure = new System.Windows.Forms.TextBox();
            this.lblOverMeasure = new System.Windows.Forms.Label();
            this.chkCutStatedInDegrees = new System.Windows.Forms.CheckBox();
            this.chkCutList = new System.Windows.Forms.CheckBox();
            this.rbCutNo = new System.Windows.Forms.RadioButton();
            this.rbCutManual = new System.Windows.Forms.RadioButton();
            this.rbCutDiagonal = new System.Windows.Forms.RadioButton();
            this.rbCutStraight = new System.Windows.Forms.RadioButton();
            this.txtObjectName = new System.Windows.Forms.TextBox();
            this.tabPaint = new System.Windows.Forms.TabPage();
            this.lblPaintSupplier = new System.Windows.Forms.Label();
            this.btnNextTab2 = new System.Windows.Forms.Button();
            this.btnRemovePaint = new System.Windows.Forms.Button();
            this.btnAddPaint = new System.Windows.Forms.Button();
            this.lbPaint = new System.Windows.Forms.ListBox();
            this.txtPaintCost = new System.Windows.Forms.TextBox();
            this.lblPaintPrice = new System.Windows.Forms.Label();
            this.cboPaintOption = new System.Windows.Forms.ComboBox();
            this.tabText = new System.Windows.Forms.TabPage();
            this.txtSpecText = new System.Windows.Forms.RichTextBox();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this._dsRecent = new System.Data.DataSet();
            this.chG = new System.Windows.Forms.ColumnHeader();
            this.chPrev = new System.Windows.Forms.ColumnHeader();
            this.dgStyle = new System.Windows.Forms.DataGridTableStyle();
            this.styleLittra = new System.Windows.Forms.DataGridTextBoxColumn();
            this.styleProfil = new System.Windows.Forms.DataGridTextBoxColumn();
            this.styleDimension = new System.Windows.Forms.DataGridTextBoxColumn();
            this.styleLength = new System.Windows.Forms.DataGridTextBoxColumn();
            this.styleQuantity = new System.Windows.Forms.DataGridTextBoxColumn();
            this.styleCuttingType = new System.Windows.Forms.DataGridTextBoxColumn();
            this.styleKMA = new System.Windows.Forms.DataGridTextBoxColumn();
            this.styleKMB = new System.Windows.Forms.DataGridTextBoxColumn();
            this.styleV = new System.Windows.Forms.DataGridTextBoxColumn();
            this.styleM = new System.Windows.Forms.DataGridTextBoxColumn();
            this.styleC = new System.Windows.Forms.DataGridTextBoxColumn();
            this.styleQuality = new System.Windows.Forms.DataGridTextBoxColumn();
            this.styleWeight = new System.Windows.Forms.DataGridTextBoxColumn();
            this.styleSurface = new System.Windows.Forms.DataGridTextBoxColumn();
            this.styleNotes = new System.Windows.Forms.DataGridTextBoxColumn();
            this._theAdapter = new OleDbDataAdapter();
            this._theSelectCmd = new OleDbCommand();
            this._theDbConn = new OleDbConnection();
            this._dsSupplier = new System.Data.DataSet();
            this._dsResult = new System.Data.DataSet();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panelOpenSpec = new System.Windows.Forms.Panel();
            this.gbHowToOpen = new System.Windows.Forms.GroupBox();
            this.chkUpdatePrice = new System.Windows.Forms.CheckBox();
            this.rbToResult = new System.Windows.Forms.RadioButton();
            this.rbToSpecData = new System.Windows.Forms.RadioButton();
            this.fileHistory1 = new ObreTraFileControl.FileHistory();
            this.panelOpenPreview = new System.Windows.Forms.Panel();
            this.prtPrevCont = new System.Windows.Forms.PrintPreviewControl();
            this.previewCMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.orienteringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.porträttToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.landskapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.autoZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.skrivUtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exporteraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnExportToExcel = new System.Windows.Forms.Button();
            this.rbReport = new System.Windows.Forms.RadioButton();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnShowPreview = new System.Windows.Forms.Button();
            this.rbWeights = new System.Windows.Forms.RadioButton();
            this.rbCostSummary = new System.Windows.Forms.RadioButton();
            this.rbIndata = new System.Windows.Forms.RadioButton();
            this.prtLandscapeDoc = new System.Drawing.Printing.PrintDocument();
            this.theSettingsConnection = new OleDbConnection();
            this.prtpreviewdialog = new System.Windows.Forms.PrintPreviewDialog();
            this.prtPortraitDoc = new System.Drawing.Printing.PrintDocument();
            this.prtPreviewPortrait = new System.Windows.Forms.PrintPreviewDialog();
            this.prtPrintMasses = new System.Drawing.Printing.PrintDocument();
            this.prtPreviewMasses = new System.Windows.Forms.PrintPreviewDialog();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocIndata = new System.Drawing.Printing.PrintDocument();
            this.specificationBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.SpecificationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dsSpec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            this.gbMain.SuspendLayout();
            this.panelResult.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabResults.SuspendLayout();
            this.tpSteelPrice.SuspendLayout();
            this.gbDiscount.SuspendLayout();
            this.gbGivenSteelPrice.SuspendLayout();
            this.tpCutting.SuspendLayout();
            this.gbCuttingResult.SuspendLayout();
            this.gbProcess.SuspendLayout();
            this.gbPut.SuspendLayout();
            this.gbPos.SuspendLayout();
            this.gbPaintResult.SuspendLayout();
            this.tpMachineCost.SuspendLayout();
            this.tpOwn.SuspendLayout();
            this.tpHourCost.SuspendLayout();
            this.gbShipping.SuspendLayout();
            this.gbHour.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgIncrease)).BeginInit();
            this.tpMiscCost.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMiscActivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMiscCost)).BeginInit();
            this.tpNotes.SuspendLayout();
            this.gbSummary.SuspendLayout();
            this.gbCutSpec.SuspendLayout();
            this.panelSpec.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.gbTeklaImport.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.bgMMtoDegr.SuspendLayout();
            this.gbNav.SuspendLayout();
            this.tcSpecInput.SuspendLayout();
            this.tabGroup.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.tabStandard.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabAluminium.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabStainless.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabOwnProducts.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tabMachine.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.panelTabCtrl.SuspendLayout();
            this.tabCtrl.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbLittra.SuspendLayout();
            this.gbPrice.SuspendLayout();
            this.gbMontage.SuspendLayout();
            this.gbPriceCalc.SuspendLayout();
            this.gbPaint.SuspendLayout();
            this.gbWasteCalc.SuspendLayout();
            this.gbPriceIndex.SuspendLayout();
            this.gbCutting.SuspendLayout();
            this.tabPaint.SuspendLayout();
            this.tabText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dsRecent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dsSupplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dsResult)).BeginInit();
            this.panelOpenSpec.SuspendLayout();
            this.gbHowToOpen.SuspendLayout();
            this.panelOpenPreview.SuspendLayout();
            this.previewCMenu.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.specificationBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpecificationBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // dsSpec
            // 
            this.dsSpec.DataSetName = "theDataSet";
            this.dsSpec.Locale = new System.Globalization.CultureInfo("sv-SE");
            this.dsSpec.Tables.AddRange(new System.Data.DataTable[] {
                this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
                this.dataColumn1,
                this.dataColumn2,
                this.dataColumn3,
                this.dataColumn4,
                this.dataColumn5,
                this.dataColumn6,
                this.dataColumn7,
                this.dataColumn8,
                this.dataColumn9,
                this.dataColumn10,
                this.dataColumn11,
                this.dataColumn12,
                this.dataColumn13,
                this.dataColumn14,
                this.dataColumn15});
            this.dataTable1.TableName = "TheDefaultTable";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "Littra";
            this.dataColumn1.ColumnName = "Littra";
            this.dataColumn1.DefaultValue = "";
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "Profil";
            this.dataColumn2.ColumnName = "Profil";
            this.dataColumn2.DefaultValue = "";
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "Dimension";
            this.dataColumn3.ColumnName = "Dimension";
            this.dataColumn3.DefaultValue = "";
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "Längd";
            this.dataColumn4.ColumnName = "Längd";
            this.dataColumn4.DefaultValue = "";
            // 
            // dataColumn5
            // 
            this.dataColumn5.Caption = "Ant";
            this.dataColumn5.ColumnName = "Ant";
            this.dataColumn5.DefaultValue = "";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "KT";
            this.dataColumn6.DefaultValue = "";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "KMA";
            this.dataColumn7.DefaultValue = "";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "KMB";
            this.dataColumn8.DefaultValue = "";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "V";
            this.dataColumn9.DefaultValue = "";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "M";
            this.dataColumn10.DefaultValue = "";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "C";
            this.dataColumn11.DefaultValue = "";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "Kvalitet";
            this.dataColumn12.DefaultValue = "";
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "Vikt";
            this.dataColumn13.DefaultValue = "";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "Yta";
            this.dataColumn14.DefaultValue = "";
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "Anmärkning";
            this.dataColumn15.DefaultValue = "";
            // 
            // gbMain
            // 
            this.gbMain.Controls.Add(this.panelResult);
            this.gbMain.Controls.Add(this.panelSpec);
            this.gbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMain.Location = new System.Drawing.Point(0, 0);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new System.Drawing.Size(1167, 717);
            this.gbMain.TabIndex = 0;
            this.gbMain.TabStop = false;
            this.gbMain.SizeChanged += new System.EventHandler(this.gbMain_SizeChanged);
            this.gbMain.Resize += new System.EventHandler(this.gbMain_Resize);
            // 
            // panelResult
            // 
            this.panelResult.Controls.Add(this.btnSaveSpecAs);
            this.panelResult.Controls.Add(this.groupBox7);
            this.panelResult.Controls.Add(this.tabResults);
            this.panelResult.Controls.Add(this.btnReturn);
            this.panelResult.Controls.Add(this.btnSaveSpec);
            this.panelResult.Controls.Add(this.gbSummary);
            this.panelResult.Controls.Add(this.gbCutSpec);
            this.panelResult.Location = new System.Drawing.Point(9, 16);
            this.panelResult.Name = "panelResult";
            this.panelResult.Size = new System.Drawing.Size(936, 663);
            this.panelResult.TabIndex = 3;
            this.panelResult.Visible = false;
            // 
            // btnSaveSpecAs
            // 
            this.btnSaveSpecAs.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveSpecAs.Image")));
            this.btnSaveSpecAs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveSpecAs.Location = new System.Drawing.Point(821, 608);
            this.btnSaveSpecAs.Name = "btnSaveSpecAs";
            this.btnSaveSpecAs.Size = new System.Drawing.Size(98, 32);
            this.btnSaveSpecAs.TabIndex = 123;
            this.btnSaveSpecAs.Text = "Spara som...";
            this.btnSaveSpecAs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaveSpecAs.UseVisualStyleBackColor = true;
            this.btnSaveSpecAs.Click += new System.EventHandler(this.btnSaveSpecAs_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btnNavigateToInquiry);
            this.groupBox7.Controls.Add(this.btnNavigateToOptimization);
            this.groupBox7.Controls.Add(this.btnNavigateToPrint);
            this.groupBox7.Location = new System.Drawing.Point(24, 592);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(434, 63);
            this.groupBox7.TabIndex = 122;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Navigera direkt till";
            // 
            // btnNavigateToInquiry
            // 
            this.btnNavigateToInquiry.Image = ((System.Drawing.Image)(resources.GetObject("btnNavigateToInquiry.Image")));
            this.btnNavigateToInquiry.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNavigateToInquiry.Location = new System.Drawing.Point(296, 24);
            this.btnNavigateToInquiry.Name = "btnNavigateToInquiry";
            this.btnNavigateToInquiry.Size = new System.Drawing.Size(115, 24);
            this.btnNavigateToInquiry.TabIndex = 121;
            this.btnNavigateToInquiry.Text = "Förfrågan";
            this.btnNavigateToInquiry.Click += new System.EventHandler(this.btnNavigateToInquiry_Click);
            // 
            // btnNavigateToOptimization
            // 
            this.btnNavigateToOptimization.Image = ((System.Drawing.Image)(resources.GetObject("btnNavigateToOptimization.Image")));
            this.btnNavigateToOptimization.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNavigateToOptimization.Location = new System.Drawing.Point(160, 24);
            this.btnNavigateToOptimization.Name = "btnNavigateToOptimization";
            this.btnNavigateToOptimization.Size = new System.Drawing.Size(115, 24);
            this.btnNavigateToOptimization.TabIndex = 120;
            this.btnNavigateToOptimization.Text = "Kapoptimering";
            this.btnNavigateToOptimization.Click += new System.EventHandler(this.btnNavigateToOptimization_Click);
            // 
            // btnNavigateToPrint
            // 
            this.btnNavigateToPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnNavigateToPrint.Image")));
            this.btnNavigateToPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNavigateToPrint.Location = new System.Drawing.Point(24, 24);
            this.btnNavigateToPrint.Name = "btnNavigateToPrint";
            this.btnNavigateToPrint.Size = new System.Drawing.Size(115, 24);
            this.btnNavigateToPrint.TabIndex = 119;
            this.btnNavigateToPrint.Text = "Utskrift";
            this.btnNavigateToPrint.Click += new System.EventHandler(this.btnNavigateToPrint_Click);
            // 
            // tabResults
            // 
            this.tabResults.Controls.Add(this.tpSteelPrice);
            this.tabResults.Controls.Add(this.tpCutting);
            this.tabResults.Controls.Add(this.tpMachineCost);
            this.tabResults.Controls.Add(this.tpOwn);
            this.tabResults.Controls.Add(this.tpHourCost);
            this.tabResults.Controls.Add(this.tpMiscCost);
            this.tabResults.Controls.Add(this.tpNotes);
            this.tabResults.Location = new System.Drawing.Point(8, 15);
            this.tabResults.Name = "tabResults";
            this.tabResults.SelectedIndex = 0;
            this.tabResults.Size = new System.Drawing.Size(704, 563);
            this.tabResults.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabResults.TabIndex = 0;
            // 
            // tpSteelPrice
            // 
            this.tpSteelPrice.Controls.Add(this.lblOrderDiscountLabell);
            this.tpSteelPrice.Controls.Add(this.lblOrderDiscountKrLabel);
            this.tpSteelPrice.Controls.Add(this.lblOrderDiscount2);
            this.tpSteelPrice.Controls.Add(this.gbDiscount);
            this.tpSteelPrice.Controls.Add(this.lblKr2);
            this.tpSteelPrice.Controls.Add(this.lblTotalResult);
            this.tpSteelPrice.Controls.Add(this.lblResTotal);
            this.tpSteelPrice.Controls.Add(this.lblPercent2);
            this.tpSteelPrice.Controls.Add(this.txtResultDiscount);
            this.tpSteelPrice.Controls.Add(this.lblWrittenDiscount);
            this.tpSteelPrice.Controls.Add(this.lblKr);
            this.tpSteelPrice.Controls.Add(this.lblSubSum);
            this.tpSteelPrice.Controls.Add(this.lblTot);
            this.tpSteelPrice.Controls.Add(this.gbGivenSteelPrice);
            this.tpSteelPrice.Controls.Add(this.lvResult);
            this.tpSteelPrice.Location = new System.Drawing.Point(4, 22);
            this.tpSteelPrice.Name = "tpSteelPrice";
            this.tpSteelPrice.Size = new System.Drawing.Size(696, 537);
            this.tpSteelPrice.TabIndex = 0;
            this.tpSteelPrice.Text = "Stålpriser";
            // 
            // lblOrderDiscountLabell
            // 
            this.lblOrderDiscountLabell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderDiscountLabell.Location = new System.Drawing.Point(477, 424);
            this.lblOrderDiscountLabell.Name = "lblOrderDiscountLabell";
            this.lblOrderDiscountLabell.Size = new System.Drawing.Size(80, 16);
            this.lblOrderDiscountLabell.TabIndex = 1001;
            this.lblOrderDiscountLabell.Text = "Orderrabatt";
            this.lblOrderDiscountLabell.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblOrderDiscountLabell.Visible = false;
            // 
            // lblOrderDiscountKrLabel
            // 
            this.lblOrderDiscountKrLabel.Location = new System.Drawing.Point(662, 424);
            this.lblOrderDiscountKrLabel.Name = "lblOrderDiscountKrLabel";
            this.lblOrderDiscountKrLabel.Size = new System.Drawing.Size(16, 16);
            this.lblOrderDiscountKrLabel.TabIndex = 1000;
            this.lblOrderDiscountKrLabel.Text = "kr";
            this.lblOrderDiscountKrLabel.Visible = false;
            // 
            // lblOrderDiscount2
            // 
            this.lblOrderDiscount2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderDiscount2.Location = new System.Drawing.Point(566, 424);
            this.lblOrderDiscount2.Name = "lblOrderDiscount2";
            this.lblOrderDiscount2.Size = new System.Drawing.Size(88, 16);
            this.lblOrderDiscount2.TabIndex = 30;
            this.lblOrderDiscount2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbDiscount
            // 
            this.gbDiscount.Controls.Add(this.lblOrderDiscountInfo);
            this.gbDiscount.Controls.Add(this.lblOrderDiscount);
            this.gbDiscount.Location = new System.Drawing.Point(24, 416);
            this.gbDiscount.Name = "gbDiscount";
            this.gbDiscount.Size = new System.Drawing.Size(248, 96);
            this.gbDiscount.TabIndex = 29;
            this.gbDiscount.TabStop = false;
            this.gbDiscount.Text = "Kvantitetsrabatt per order";
            this.gbDiscount.Visible = false;
            // 
            // lblOrderDiscountInfo
            // 
            this.lblOrderDiscountInfo.Location = new System.Drawing.Point(8, 16);
            this.lblOrderDiscountInfo.Name = "lblOrderDiscountInfo";
            this.lblOrderDiscountInfo.Size = new System.Drawing.Size(232, 48);
            this.lblOrderDiscountInfo.TabIndex = 1;
            // 
            // lblOrderDiscount
            // 
            this.lblOrderDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.lblOrderDiscount.Location = new System.Drawing.Point(64, 72);
            this.lblOrderDiscount.Name = "lblOrderDiscount";
            this.lblOrderDiscount.Size = new System.Drawing.Size(176, 16);
            this.lblOrderDiscount.TabIndex = 0;
            this.lblOrderDiscount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblKr2
            // 
            this.lblKr2.Location = new System.Drawing.Point(662, 496);
            this.lblKr2.Name = "lblKr2";
            this.lblKr2.Size = new System.Drawing.Size(16, 16);
            this.lblKr2.TabIndex = 12;
            this.lblKr2.Text = "kr";
            // 
            // lblTotalResult
            // 
            this.lblTotalResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalResult.Location = new System.Drawing.Point(566, 496);
            this.lblTotalResult.Name = "lblTotalResult";
            this.lblTotalResult.Size = new System.Drawing.Size(88, 16);
            this.lblTotalResult.TabIndex = 11;
            this.lblTotalResult.Text = "0";
            this.lblTotalResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblResTotal
            // 
            this.lblResTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResTotal.Location = new System.Drawing.Point(518, 496);
            this.lblResTotal.Name = "lblResTotal";
            this.lblResTotal.Size = new System.Drawing.Size(40, 16);
            this.lblResTotal.TabIndex = 10;
            this.lblResTotal.Text = "Totalt:";
            this.lblResTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPercent2
            // 
            this.lblPercent2.Location = new System.Drawing.Point(662, 472);
            this.lblPercent2.Name = "lblPercent2";
            this.lblPercent2.Size = new System.Drawing.Size(16, 16);
            this.lblPercent2.TabIndex = 9;
            this.lblPercent2.Text = "%";
            // 
            // txtResultDiscount
            // 
            this.txtResultDiscount.Location = new System.Drawing.Point(629, 472);
            this.txtResultDiscount.Name = "txtResultDiscount";
            this.txtResultDiscount.Size = new System.Drawing.Size(24, 20);
            this.txtResultDiscount.TabIndex = 999;
            this.txtResultDiscount.TabStop = false;
            this.txtResultDiscount.Text = "0";
            this.txtResultDiscount.TextChanged += new System.EventHandler(this.txtResultDiscount_TextChanged);
            this.txtResultDiscount.Leave += new System.EventHandler(this.txtResultDiscount_Leave);
            // 
            // lblWrittenDiscount
            // 
            this.lblWrittenDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWrittenDiscount.Location = new System.Drawing.Point(477, 472);
            this.lblWrittenDiscount.Name = "lblWrittenDiscount";
            this.lblWrittenDiscount.Size = new System.Drawing.Size(80, 16);
            this.lblWrittenDiscount.TabIndex = 7;
            this.lblWrittenDiscount.Text = "Angiven rabatt";
            this.lblWrittenDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKr
            // 
            this.lblKr.Location = new System.Drawing.Point(662, 401);
            this.lblKr.Name = "lblKr";
            this.lblKr.Size = new System.Drawing.Size(16, 16);
            this.lblKr.TabIndex = 3;
            this.lblKr.Text = "kr";
            // 
            // lblSubSum
            // 
            this.lblSubSum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubSum.Location = new System.Drawing.Point(566, 400);
            this.lblSubSum.Name = "lblSubSum";
            this.lblSubSum.Size = new System.Drawing.Size(88, 16);
            this.lblSubSum.TabIndex = 2;
            this.lblSubSum.Text = "0";
            this.lblSubSum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTot
            // 
            this.lblTot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTot.Location = new System.Drawing.Point(501, 400);
            this.lblTot.Name = "lblTot";
            this.lblTot.Size = new System.Drawing.Size(56, 16);
            this.lblTot.TabIndex = 3;
            this.lblTot.Text = "Summa";
            this.lblTot.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbGivenSteelPrice
            // 
            this.gbGivenSteelPrice.Controls.Add(this.btnFake);
            this.gbGivenSteelPrice.Controls.Add(this.txtGivenSteelPrice);
            this.gbGivenSteelPrice.Location = new System.Drawing.Point(296, 440);
            this.gbGivenSteelPrice.Name = "gbGivenSteelPrice";
            this.gbGivenSteelPrice.Size = new System.Drawing.Size(128, 72);
            this.gbGivenSteelPrice.TabIndex = 2;
            this.gbGivenSteelPrice.TabStop = false;
            this.gbGivenSteelPrice.Text = "Stålpris från grossist";
            // 
            // btnFake
            // 
            this.btnFake.Location = new System.Drawing.Point(12, 41);
            this.btnFake.Name = "btnFake";
            this.btnFake.Size = new System.Drawing.Size(104, 23);
            this.btnFake.TabIndex = 14;
            this.btnFake.Text = "Lagra";
            // 
            // txtGivenSteelPrice
            // 
            this.txtGivenSteelPrice.Location = new System.Drawing.Point(12, 16);
            this.txtGivenSteelPrice.Name = "txtGivenSteelPrice";
            this.txtGivenSteelPrice.Size = new System.Drawing.Size(104, 20);
            this.txtGivenSteelPrice.TabIndex = 1;
            this.txtGivenSteelPrice.TabStop = false;
            this.txtGivenSteelPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGivenSteelPrice.Leave += new System.EventHandler(this.txtGivenSteelPrice_Leave);
            // 
            // lvResult
            // 
            this.lvResult.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lvResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.chProfil,
                this.chKvalite,
                this.chVikt,
                this.chLpris,
                this.chAdition,
                this.chDiscount,
                this.chProductDiscount,
                this.chKr,
                this.chTotal});
            this.lvResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvResult.FullRowSelect = true;
            this.lvResult.GridLines = true;
            this.lvResult.HideSelection = false;
            this.lvResult.Location = new System.Drawing.Point(0, 8);
            this.lvResult.MultiSelect = false;
            this.lvResult.Name = "lvResult";
            this.lvResult.Size = new System.Drawing.Size(688, 384);
            this.lvResult.TabIndex = 0;
            this.lvResult.UseCompatibleStateImageBehavior = false;
            this.lvResult.View = System.Windows.Forms.View.Details;
            this.lvResult.DoubleClick += new System.EventHandler(this.lvResult_DoubleClick);
            this.lvResult.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvResult_MouseDown);
            // 
            // chProfil
            // 
            this.chProfil.Text = "Profil";
            this.chProfil.Width = 120;
            // 
            // chKvalite
            // 
            this.chKvalite.Text = "Kvalitet";
            this.chKvalite.Width = 90;
            // 
            // chVikt
            // 
            this.chVikt.Text = "Vikt";
            this.chVikt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chVikt.Width = 75;
            // 
            // chLpris
            // 
            this.chLpris.Text = "Grundpris";
            this.chLpris.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chLpris.Width = 48;
            // 
            // chAdition
            // 
            this.chAdition.Text = "Tillägg";
            // 
            // chDiscount
            // 
            this.chDiscount.Text = "Rabatt 1";
            // 
            // chProductDiscount
            // 
            this.chProductDiscount.Text = "Rabatt 2";
            // 
            // chKr
            // 
            this.chKr.Text = "Kr";
            // 
            // chTotal
            // 
            this.chTotal.Text = "Totalt";
            this.chTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chTotal.Width = 88;
            // 
            // tpCutting
            // 
            this.tpCutting.Controls.Add(this.gbCuttingResult);
            this.tpCutting.Controls.Add(this.gbPaintResult);
            this.tpCutting.Location = new System.Drawing.Point(4, 22);
            this.tpCutting.Name = "tpCutting";
            this.tpCutting.Size = new System.Drawing.Size(696, 537);
            this.tpCutting.TabIndex = 1;
            this.tpCutting.Text = "Kapning/målning";
            // 
            // gbCuttingResult
            // 
            this.gbCuttingResult.Controls.Add(this.btnCutSpec);
            this.gbCuttingResult.Controls.Add(this.lblPerCentSign);
            this.gbCuttingResult.Controls.Add(this.label24);
            this.gbCuttingResult.Controls.Add(this.label4);
            this.gbCuttingResult.Controls.Add(this.lblTotal);
            this.gbCuttingResult.Controls.Add(this.lblProcessingDiscount);
            this.gbCuttingResult.Controls.Add(this.txtProcessingDiscount);
            this.gbCuttingResult.Controls.Add(this.lblSumSum);
            this.gbCuttingResult.Controls.Add(this.lblSumProcessing);
            this.gbCuttingResult.Controls.Add(this.lblSumPos);
            this.gbCuttingResult.Controls.Add(this.lblSumStall);
            this.gbCuttingResult.Controls.Add(this.gbProcess);
            this.gbCuttingResult.Controls.Add(this.gbPut);
            this.gbCuttingResult.Controls.Add(this.lblSumMisc);
            this.gbCuttingResult.Controls.Add(this.lblSumWind);
            this.gbCuttingResult.Controls.Add(this.lblSumStraight);
            this.gbCuttingResult.Controls.Add(this.lblStraight);
            this.gbCuttingResult.Controls.Add(this.lblMisc);
            this.gbCuttingResult.Controls.Add(this.lblskew);
            this.gbCuttingResult.Controls.Add(this.label8);
            this.gbCuttingResult.Controls.Add(this.gbPos);
            this.gbCuttingResult.Location = new System.Drawing.Point(16, 11);
            this.gbCuttingResult.Name = "gbCuttingResult";
            this.gbCuttingResult.Size = new System.Drawing.Size(664, 232);
            this.gbCuttingResult.TabIndex = 25;
            this.gbCuttingResult.TabStop = false;
            this.gbCuttingResult.Text = "Kapning";
            
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
