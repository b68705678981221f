#region

using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using NLog;
using System.Drawing;
using Microsoft.ApplicationInsights;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Util;
using VelmeNix.StandardSpec;

#endregion

namespace UserSettings
{
    public class UserSettings : UserControl
	{
		#region Member declarations and initialization

		private readonly string _filePath;
		private readonly TelemetryClient _telemetryClient;

		private DataSet _dsActivity;
		private DataSet _dsCost;
		private StdSpec _theStdSpec = new StdSpec();

		private DataSet _dsUserSetting;
		private DataSet _dsUserSetting1;
		private DataSet _dsCompanyGridUpdate;
		private DataSet _dsPriceIndex1;
		private DataSet _dsPriceIndex2;
		private DataSet _dsPriceIndex3;
		private DataSet _dsPriceIndex4;
		private DataSet _dsJtal;

		private OleDbDataAdapter _theCompanySettingAdapter;
		private OleDbDataAdapter _theCompanyGridUpdateAdapter;
		private OleDbDataAdapter _theCompanyCoeffAdapter;

		private OleDbDataAdapter _thePriceIndex1Adapter;
		private OleDbDataAdapter _thePriceIndex2Adapter;
		private OleDbDataAdapter _thePriceIndex3Adapter;
		private OleDbDataAdapter _thePriceIndex4Adapter;
		private OleDbDataAdapter _theJtalAdapter;
		private OleDbConnection _theSettingConnection;
		private OleDbConnection _theVelmeNixConnection;

		/// <summary>
		/// The order must match the Installningar columns after the first.
		/// </summary>
		private TextBox[] _txtCompanySettingsArray;

		/// <summary>
		/// The order must match the Timkostnader columns after the first.
		/// </summary>
		private TextBox[] _txtCompanyCostArray;

		/// <summary>
		/// This flag and _dbOpenFail are set when a database path is missing or a load fails.
		/// Either one set at load skips every page.
		/// </summary>
		private bool _dbWrongFileError;

		private bool _dbOpenFail;
        private readonly bool _settings;
        private readonly bool _costs;
        private readonly bool _standard;
        private readonly bool _database;
        private readonly bool _priceindex;
        private readonly bool _machinecost;
        private readonly bool _steelspec;
        /// <summary>
        /// True means the next costs Save writes the hour costs; false means it writes the painting
        /// grids.
        /// </summary>
        private bool _paintCostorHourCost;

		private string _settingsDatabasePath;
		private string _velmeNixDatabasePath;
		private string _conSettingString;
		private string _conVelmeNixString;
        private static Logger _theLogger = LogManager.GetCurrentClassLogger();
		#endregion

		#region Designer Declerations

		private System.ComponentModel.IContainer components;
		private GroupBox grbPriceIndexes;
		private GroupBox grbPainting;
		private GroupBox grbJtal;
		private Label lblPriceIndex;
		private Label lblDatabaseSetting;
		private Label lblDatabaseVelmeNix;
		private Label lblStandardSupplier;
		private Panel panelCompanyStandardText;
		private Panel panelCompanyMachinecost;
		private GroupBox grbStandarSpec;
		private Label lblObjectName;
		private GroupBox gbPrice;
		private Label lblPerCentDiscount;
		private CheckBox chkSteelPriceKrPerM;
		private TextBox txtDiscount;
		private ComboBox cboSupplier;
		private GroupBox gbMontage;
		private RadioButton rbMontageNo;
		private RadioButton rbMontageYes;
		private GroupBox gbPriceCalc;
		private RadioButton rbPriceCalcNo;
		private RadioButton rbPriceCalcYes;
		private GroupBox gbPaint;
		private RadioButton rbPaintNo;
		private RadioButton rbPaintManual;
		private RadioButton rbPaintSys1;
		private GroupBox gbWasteCalc;
		private Label lblKrKg;
		private TextBox txtWasteCost;
		private Label lblperCent;
		private TextBox txtWastePercent;
		private RadioButton rbWastePercent;
		private RadioButton rbWasteCalcDisabeled;
		private RadioButton rbWasteCalcByApp;
		private GroupBox gbPriceIndex;
		private RadioButton rbPriceIndexNo;
		private RadioButton rbPrisIndex4;
		private RadioButton rbPrisIndex3;
		private RadioButton rbPrisIndex2;
		private RadioButton rbPrisIndex1;
		private GroupBox gbCutting;
		private CheckBox chkCutStatedInDegrees;
		private CheckBox chkCutList;
		private RadioButton rbCutNo;
		private RadioButton rbCutManual;
		private RadioButton rbCutDiagonal;
		private RadioButton rbCutStraight;
		private GroupBox grbDatabaseSettings;
		private GroupBox gbDataBaseSettings;
		private Button btnBrowseSettings;
		private TextBox txtSettingsDB;
		private GroupBox gbDatabaseVelmeNix;
		private Button btnBrowseVelmeNix;
		private GroupBox grbMachineCosts;
		private Label lblMachinecost;
		private Button btnSaveMachineCost;
		private DataGrid dgCompanyMachinecost;
		private Panel panelCompanyStandardSpec;
		private Button btnSaveCompanyHourCost;
		private Panel panelCompanySettings;
		private Panel panelCompanyCosts;
		private GroupBox grbCostsPerHour;
		private Label lblAdditionMiscHour;
		private Label lblAdditionMontageHour;
		private Label lblAdditionManufacturingHour;
		private Label lblAdditionPaintingHour;
		private Label lblProcessingHour;
		private Label lblAdditionSteelHour;
		private Label lblMileageHour;
		private Label lblPerDiemHour;
		private Label lblPaintingHour;
		private Label lblMontageHour;
		private Label lblWorkShopHour;
		private TextBox txtAdditionMiscHourCost;
		private Label lblAdditionMiscHourCost;
		private TextBox txtAdditionMontageHourCost;
		private Label lblAdditionMontageHourCost;
		private TextBox txtAdditionManufacturingHourCost;
		private Label lblAdditionManufacturingHourCost;
		private TextBox txtAdditionPaintingHourCost;
		private Label lblAdditionPaintingHourCost;
		private TextBox txtProcessingHourCost;
		private Label lblProcessingHourCost;
		private TextBox txtAdditionSteelHourCost;
		private Label lblAdditionSteelHourCost;
		private TextBox txtMileageHourCost;
		private Label lblMileageHourCost;
		private TextBox txtPerDiemHourCost;
		private Label lblPerDiemHourCost;
		private TextBox txtPaintingHourCost;
		private Label lblPaintingHourCost;
		private TextBox txtMontageHourCost;
		private Label lblMontageHourCost;
		private TextBox txtWorkshopHourCost;
		private Label lblWorkshopHourCost;
		private Button btnSaveSettings;
		private GroupBox gbCompanyInfo;
		private TextBox txtCompanySettingCompanySeat;
		private Label lblCompanySettingCompanySeat;
		private TextBox txtCompanySettingOrganizationNumber;
		private Label lblCompanySettingOrganizationNumber;
		private TextBox txtCompanySettingHandler;
		private Label lblCompanySettingHandler;
		private TextBox txtCompanySettingEmail;
		private Label lblCompanySettingEmail;
		private TextBox txtCompanySettingFax;
		private Label lblCompanySettingFax;
		private TextBox txtCompanySettingPhone;
		private Label lblCompanySettingPhone;
		private TextBox txtCompanySettingCity;
		private Label lblCompanySettingCity;
		private TextBox txtCompanySettingZipCode;
		private Label lblCompanySettingZip;
		private TextBox txtCompanySettingAddress;
		private Label lblCompanySettingAddress;
		private TextBox txtCompanySettingCompanyName;
		private Label lblCompanySettingCompayName;
		private Panel panelCompanyDatabase;
		private Panel panelCompanyPriceindex;
		private GroupBox gbUserSetting;
		private DataGridTableStyle dataGridTableStyle1;
		private DataGridTextBoxColumn dataGridTextBoxColumn1;
		private DataGridTextBoxColumn dataGridTextBoxColumn2;
		private DataGridTextBoxColumn dataGridTextBoxColumn3;
		private DataGridTextBoxColumn dataGridTextBoxColumn4;
		private OpenFileDialog ofdSettingsDialog;
		private DataGrid dgKoefficient;
		private Label lblMachine;
		private Label lblFixingTime;
		private Label lblMachineTime;
		private Label lblFixingTimeRunning;
		private DataGrid dgPaintingCost;
		private GroupBox grbPriceIndexJtal;
		private DataGrid dgPriceindexJtal;
		private GroupBox grbPriceIndex1;
		private DataGrid dgPriceIndex1;
		private GroupBox grbPriceIndex2;
		private DataGrid dgPriceIndex2;
		private GroupBox grbPriceIndex4;
		private DataGrid dgPriceIndex4;
		private GroupBox grbPriceIndex3;
		private DataGrid dgPriceIndex3;
		private TextBox txtStandardFolder;
		private Button btnBrowse;
		private Button btnPriceIndex;
		private FolderBrowserDialog ofBrowserDialog;
		private CheckBox chkPaintDisabled;
		private DataGrid dgMiscActivity;
		private DataGrid dgMiscCost;
		private Button btnSave;
		private TextBox txtVelmeNixDB;
		private TextBox txtOvermeasure;
		private TextBox txtSawWidth;
		private Label lblOverMeasure;
		private Label lblSawWidth;
		private TextBox txtCompanySettingDelivery;
		private Label lblCompanySettingDelivery;
		private Label lblCaption;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label1;
		private Label label2;

		#endregion

		#region Initialisations

        /// <summary>
        /// operation selects the single page this instance shows. An unrecognised value sets no
        /// flag, so Load opens no page. The page view is recorded under the type name plus the
        /// page, for example "UserSettings.Costs".
        /// </summary>
        public UserSettings(string operation, string openFilePath, TelemetryClient telemetryClient)
		{
			_filePath = openFilePath;
			_telemetryClient = telemetryClient;
			InitializeComponent();

			switch (operation)
			{
				case "Settings":
					TrackUserSettings(GetType().Name + ".Settings");
					_settings = true;
					break;
				case "Costs":
					TrackUserSettings(GetType().Name + ".Costs");
					_costs = true;
					break;
				case "Database":
					TrackUserSettings(GetType().Name + ".Database");
					_database = true;
					break;
				case "Priceindex":
					TrackUserSettings(GetType().Name + ".Priceindex");
					_priceindex = true;
					break;
				case "Standardtext":
					TrackUserSettings(GetType().Name + ".Standardtext");
					_standard = true;
					break;
				case "Machinecost":
					TrackUserSettings(GetType().Name + ".Machinecost");
					_machinecost = true;
					break;
				case "Steel":
					TrackUserSettings(GetType().Name + ".Steel");
					_steelspec = true;
					break;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			dataGridTableStyle1 = new DataGridTableStyle();
			dataGridTextBoxColumn1 = new DataGridTextBoxColumn();
			dataGridTextBoxColumn2 = new DataGridTextBoxColumn();
			dataGridTextBoxColumn3 = new DataGridTextBoxColumn();
			dataGridTextBoxColumn4 = new DataGridTextBoxColumn();
			ofdSettingsDialog = new OpenFileDialog();
			gbUserSetting = new GroupBox();
			panelCompanySettings = new Panel();
			label6 = new Label();
			gbCompanyInfo = new GroupBox();
			txtCompanySettingDelivery = new TextBox();
			txtCompanySettingCompanySeat = new TextBox();
			lblCompanySettingCompanySeat = new Label();
			txtCompanySettingOrganizationNumber = new TextBox();
			lblCompanySettingOrganizationNumber = new Label();
			txtCompanySettingHandler = new TextBox();
			lblCompanySettingHandler = new Label();
			txtCompanySettingEmail = new TextBox();
			lblCompanySettingEmail = new Label();
			txtCompanySettingFax = new TextBox();
			lblCompanySettingFax = new Label();
			txtCompanySettingPhone = new TextBox();
			lblCompanySettingPhone = new Label();
			txtCompanySettingCity = new TextBox();
			lblCompanySettingCity = new Label();
			txtCompanySettingZipCode = new TextBox();
			lblCompanySettingZip = new Label();
			txtCompanySettingAddress = new TextBox();
			lblCompanySettingAddress = new Label();
			txtCompanySettingCompanyName = new TextBox();
			lblCompanySettingCompayName = new Label();
			lblCompanySettingDelivery = new Label();
			btnSaveSettings = new Button();
			panelCompanyDatabase = new Panel();
			label1 = new Label();
			grbDatabaseSettings = new GroupBox();
			gbDataBaseSettings = new GroupBox();
			btnBrowseSettings = new Button();
			txtSettingsDB = new TextBox();
			lblDatabaseSetting = new Label();
			gbDatabaseVelmeNix = new GroupBox();
			lblDatabaseVelmeNix = new Label();
			btnBrowseVelmeNix = new Button();
			txtVelmeNixDB = new TextBox();
			panelCompanyMachinecost = new Panel();
			label2 = new Label();
			grbMachineCosts = new GroupBox();
			lblFixingTimeRunning = new Label();
			lblMachineTime = new Label();
			lblFixingTime = new Label();
			lblMachine = new Label();
			lblMachinecost = new Label();
			dgCompanyMachinecost = new DataGrid();
			btnSaveMachineCost = new Button();
			panelCompanyStandardText = new Panel();
			label3 = new Label();
			btnSave = new Button();
			dgMiscActivity = new DataGrid();
			dgMiscCost = new DataGrid();
			panelCompanyPriceindex = new Panel();
			label4 = new Label();
			grbPriceIndexes = new GroupBox();
			grbPriceIndexJtal = new GroupBox();
			dgPriceindexJtal = new DataGrid();
			grbPriceIndex1 = new GroupBox();
			dgPriceIndex1 = new DataGrid();
			grbPriceIndex2 = new GroupBox();
			dgPriceIndex2 = new DataGrid();
			grbPriceIndex4 = new GroupBox();
			dgPriceIndex4 = new DataGrid();
			grbPriceIndex3 = new GroupBox();
			dgPriceIndex3 = new DataGrid();
			lblPriceIndex = new Label();
			btnPriceIndex = new Button();
			panelCompanyCosts = new Panel();
			label5 = new Label();
			grbPainting = new GroupBox();
			dgPaintingCost = new DataGrid();
			grbJtal = new GroupBox();
			dgKoefficient = new DataGrid();
			btnSaveCompanyHourCost = new Button();
			grbCostsPerHour = new GroupBox();
			lblAdditionMiscHour = new Label();
			lblAdditionMontageHour = new Label();
			lblAdditionManufacturingHour = new Label();
			lblAdditionPaintingHour = new Label();
			lblProcessingHour = new Label();
			lblAdditionSteelHour = new Label();
			lblMileageHour = new Label();
			lblPerDiemHour = new Label();
			lblPaintingHour = new Label();
			lblMontageHour = new Label();
			lblWorkShopHour = new Label();
			txtAdditionMiscHourCost = new TextBox();
			lblAdditionMiscHourCost = new Label();
			txtAdditionMontageHourCost = new TextBox();
			lblAdditionMontageHourCost = new Label();
			txtAdditionManufacturingHourCost = new TextBox();
			lblAdditionManufacturingHourCost = new Label();
			txtAdditionPaintingHourCost = new TextBox();
			lblAdditionPaintingHourCost = new Label();
			txtProcessingHourCost = new TextBox();
			lblProcessingHourCost = new Label();
			txtAdditionSteelHourCost = new TextBox();
			lblAdditionSteelHourCost = new Label();
			txtMileageHourCost = new TextBox();
			lblMileageHourCost = new Label();
			txtPerDiemHourCost = new TextBox();
			lblPerDiemHourCost = new Label();
			txtPaintingHourCost = new TextBox();
			lblPaintingHourCost = new Label();
			txtMontageHourCost = new TextBox();
			lblMontageHourCost = new Label();
			txtWorkshopHourCost = new TextBox();
			lblWorkshopHourCost = new Label();
			panelCompanyStandardSpec = new Panel();
			lblCaption = new Label();
			grbStandarSpec = new GroupBox();
			btnBrowse = new Button();
			lblObjectName = new Label();
			gbPrice = new GroupBox();
			lblPerCentDiscount = new Label();
			chkSteelPriceKrPerM = new CheckBox();
			txtDiscount = new TextBox();
			cboSupplier = new ComboBox();
			lblStandardSupplier = new Label();
			gbMontage = new GroupBox();
			rbMontageNo = new RadioButton();
			rbMontageYes = new RadioButton();
			gbPriceCalc = new GroupBox();
			rbPriceCalcNo = new RadioButton();
			rbPriceCalcYes = new RadioButton();
			gbPaint = new GroupBox();
			chkPaintDisabled = new CheckBox();
			rbPaintNo = new RadioButton();
			rbPaintManual = new RadioButton();
			rbPaintSys1 = new RadioButton();
			gbWasteCalc = new GroupBox();
			lblKrKg = new Label();
			txtWasteCost = new TextBox();
			lblperCent = new Label();
			txtWastePercent = new TextBox();
			rbWastePercent = new RadioButton();
			rbWasteCalcDisabeled = new RadioButton();
			rbWasteCalcByApp = new RadioButton();
			gbPriceIndex = new GroupBox();
			rbPriceIndexNo = new RadioButton();
			rbPrisIndex4 = new RadioButton();
			rbPrisIndex2 = new RadioButton();
			rbPrisIndex1 = new RadioButton();
			rbPrisIndex3 = new RadioButton();
			gbCutting = new GroupBox();
			chkCutStatedInDegrees = new CheckBox();
			chkCutList = new CheckBox();
			rbCutNo = new RadioButton();
			rbCutManual = new RadioButton();
			rbCutDiagonal = new RadioButton();
			rbCutStraight = new RadioButton();
			lblSawWidth = new Label();
			txtSawWidth = new TextBox();
			txtOvermeasure = new TextBox();
			lblOverMeasure = new Label();
			txtStandardFolder = new TextBox();
			ofBrowserDialog = new FolderBrowserDialog();
			gbUserSetting.SuspendLayout();
			panelCompanySettings.SuspendLayout();
			gbCompanyInfo.SuspendLayout();
			panelCompanyDatabase.SuspendLayout();
			grbDatabaseSettings.SuspendLayout();
			gbDataBaseSettings.SuspendLayout();
			gbDatabaseVelmeNix.SuspendLayout();
			panelCompanyMachinecost.SuspendLayout();
			grbMachineCosts.SuspendLayout();
			dgCompanyMachinecost.BeginInit();
			panelCompanyStandardText.SuspendLayout();
			dgMiscActivity.BeginInit();
			dgMiscCost.BeginInit();
			panelCompanyPriceindex.SuspendLayout();
			grbPriceIndexes.SuspendLayout();
			grbPriceIndexJtal.SuspendLayout();
			dgPriceindexJtal.BeginInit();
			grbPriceIndex1.SuspendLayout();
			dgPriceIndex1.BeginInit();
			grbPriceIndex2.SuspendLayout();
			dgPriceIndex2.BeginInit();
			grbPriceIndex4.SuspendLayout();
			dgPriceIndex4.BeginInit();
			grbPriceIndex3.SuspendLayout();
			dgPriceIndex3.BeginInit();
			panelCompanyCosts.SuspendLayout();
			grbPainting.SuspendLayout();
			dgPaintingCost.BeginInit();
			grbJtal.SuspendLayout();
			dgKoefficient.BeginInit();
			grbCostsPerHour.SuspendLayout();
			panelCompanyStandardSpec.SuspendLayout();
			grbStandarSpec.SuspendLayout();
			gbPrice.SuspendLayout();
			gbMontage.SuspendLayout();
			gbPriceCalc.SuspendLayout();
			gbPaint.SuspendLayout();
			gbWasteCalc.SuspendLayout();
			gbPriceIndex.SuspendLayout();
			gbCutting.SuspendLayout();
			SuspendLayout();
			// 
			// dataGridTableStyle1
			// 
			dataGridTableStyle1.DataGrid = null;
			dataGridTableStyle1.HeaderForeColor = SystemColors.ControlText;
			// 
			// dataGridTextBoxColumn1
			// 
			dataGridTextBoxColumn1.Format = "";
			dataGridTextBoxColumn1.FormatInfo = null;
			dataGridTextBoxColumn1.Width = -1;
			// 
			// dataGridTextBoxColumn2
			// 
			dataGridTextBoxColumn2.Format = "";
			dataGridTextBoxColumn2.FormatInfo = null;
			dataGridTextBoxColumn2.Width = -1;
			// 
			// dataGridTextBoxColumn3
			// 
			dataGridTextBoxColumn3.Format = "";
			dataGridTextBoxColumn3.FormatInfo = null;
			dataGridTextBoxColumn3.Width = -1;
			// 
			// dataGridTextBoxColumn4
			// 
			dataGridTextBoxColumn4.Format = "";
			dataGridTextBoxColumn4.FormatInfo = null;
			dataGridTextBoxColumn4.Width = -1;
			// 
			// ofdSettingsDialog
			// 
			ofdSettingsDialog.DefaultExt = "mdb";
			ofdSettingsDialog.Filter = "Databasfiler|*.mdb";
			ofdSettingsDialog.InitialDirectory = "C:\\Program\\VelmeNix Euro\\Database";
			ofdSettingsDialog.Title = "Välj fil...";
			ofdSettingsDialog.FileOk += new System.ComponentModel.CancelEventHandler(ofDialog_FileOk);
			// 
			// gbUserSetting
			// 
			gbUserSetting.Controls.Add(panelCompanySettings);
			gbUserSetting.Controls.Add(panelCompanyDatabase);
			gbUserSetting.Controls.Add(panelCompanyMachinecost);
			gbUserSetting.Controls.Add(panelCompanyStandardText);
			gbUserSetting.Controls.Add(panelCompanyPriceindex);
			gbUserSetting.Controls.Add(panelCompanyCosts);
			gbUserSetting.Dock = DockStyle.Fill;
			gbUserSetting.Location = new Point(0, 0);
			gbUserSetting.Name = "gbUserSetting";
			gbUserSetting.Size = new Size(1920, 1200);
			gbUserSetting.TabIndex = 2;
			gbUserSetting.TabStop = false;
			gbUserSetting.Visible = false;
			// 
			// panelCompanySettings
			// 
			panelCompanySettings.Controls.Add(label6);
			panelCompanySettings.Controls.Add(gbCompanyInfo);
			panelCompanySettings.Controls.Add(btnSaveSettings);
			panelCompanySettings.Dock = DockStyle.Fill;
			panelCompanySettings.Location = new Point(3, 16);
			panelCompanySettings.Name = "panelCompanySettings";
			panelCompanySettings.Size = new Size(1914, 1181);
			panelCompanySettings.TabIndex = 3;
			panelCompanySettings.Visible = false;
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
			label6.ForeColor = Color.SteelBlue;
			label6.Location = new Point(4, 1);
			label6.Name = "label6";
			label6.Size = new Size(171, 20);
			label6.TabIndex = 12;
			label6.Text = "Företagsinformation";
			// 
			// gbCompanyInfo
			// 
			gbCompanyInfo.Controls.Add(txtCompanySettingDelivery);
			gbCompanyInfo.Controls.Add(txtCompanySettingCompanySeat);
			gbCompanyInfo.Controls.Add(lblCompanySettingCompanySeat);
			gbCompanyInfo.Controls.Add(txtCompanySettingOrganizationNumber);
			gbCompanyInfo.Controls.Add(lblCompanySettingOrganizationNumber);
			gbCompanyInfo.Controls.Add(txtCompanySettingHandler);
			gbCompanyInfo.Controls.Add(lblCompanySettingHandler);
			gbCompanyInfo.Controls.Add(txtCompanySettingEmail);
			gbCompanyInfo.Controls.Add(lblCompanySettingEmail);
			gbCompanyInfo.Controls.Add(txtCompanySettingFax);
			gbCompanyInfo.Controls.Add(lblCompanySettingFax);
			gbCompanyInfo.Controls.Add(txtCompanySettingPhone);
			gbCompanyInfo.Controls.Add(lblCompanySettingPhone);
			gbCompanyInfo.Controls.Add(txtCompanySettingCity);
			gbCompanyInfo.Controls.Add(lblCompanySettingCity);
			gbCompanyInfo.Controls.Add(txtCompanySettingZipCode);
			gbCompanyInfo.Controls.Add(lblCompanySettingZip);
			gbCompanyInfo.Controls.Add(txtCompanySettingAddress);
			gbCompanyInfo.Controls.Add(lblCompanySettingAddress);
			gbCompanyInfo.Controls.Add(txtCompanySettingCompanyName);
			gbCompanyInfo.Controls.Add(lblCompanySettingCompayName);
			gbCompanyInfo.Controls.Add(lblCompanySettingDelivery);
			gbCompanyInfo.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			gbCompanyInfo.Location = new Point(271, 169);
			gbCompanyInfo.Name = "gbCompanyInfo";
			gbCompanyInfo.Size = new Size(376, 283);
			gbCompanyInfo.TabIndex = 4;
			gbCompanyInfo.TabStop = false;
			// 
			// txtCompanySettingDelivery
			// 
			txtCompanySettingDelivery.Location = new Point(144, 72);
			txtCompanySettingDelivery.Name = "txtCompanySettingDelivery";
			txtCompanySettingDelivery.Size = new Size(216, 20);
			txtCompanySettingDelivery.TabIndex = 2;
			// 
			// txtCompanySettingCompanySeat
			// 
			txtCompanySettingCompanySeat.Location = new Point(144, 240);
			txtCompanySettingCompanySeat.Name = "txtCompanySettingCompanySeat";
			txtCompanySettingCompanySeat.Size = new Size(216, 20);
			txtCompanySettingCompanySeat.TabIndex = 10;
			// 
			// lblCompanySettingCompanySeat
			// 
			lblCompanySettingCompanySeat.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblCompanySettingCompanySeat.Location = new Point(16, 240);
			lblCompanySettingCompanySeat.Name = "lblCompanySettingCompanySeat";
			lblCompanySettingCompanySeat.Size = new Size(96, 16);
			lblCompanySettingCompanySeat.TabIndex = 38;
			lblCompanySettingCompanySeat.Text = "Företagets säte:";
			// 
			// txtCompanySettingOrganizationNumber
			// 
			txtCompanySettingOrganizationNumber.Location = new Point(144, 216);
			txtCompanySettingOrganizationNumber.Name = "txtCompanySettingOrganizationNumber";
			txtCompanySettingOrganizationNumber.Size = new Size(216, 20);
			txtCompanySettingOrganizationNumber.TabIndex = 9;
			// 
			// lblCompanySettingOrganizationNumber
			// 
			lblCompanySettingOrganizationNumber.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblCompanySettingOrganizationNumber.Location = new Point(16, 216);
			lblCompanySettingOrganizationNumber.Name = "lblCompanySettingOrganizationNumber";
			lblCompanySettingOrganizationNumber.Size = new Size(136, 16);
			lblCompanySettingOrganizationNumber.TabIndex = 36;
			lblCompanySettingOrganizationNumber.Text = "Organisationsnummer:";
			// 
			// txtCompanySettingHandler
			// 
			txtCompanySettingHandler.Location = new Point(144, 192);
			txtCompanySettingHandler.Name = "txtCompanySettingHandler";
			txtCompanySettingHandler.Size = new Size(216, 20);
			txtCompanySettingHandler.TabIndex = 8;
			// 
			// lblCompanySettingHandler
			// 
			lblCompanySettingHandler.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblCompanySettingHandler.Location = new Point(16, 192);
			lblCompanySettingHandler.Name = "lblCompanySettingHandler";
			lblCompanySettingHandler.Size = new Size(96, 16);
			lblCompanySettingHandler.TabIndex = 34;
			lblCompanySettingHandler.Text = "Handläggare:";
			// 
			// txtCompanySettingEmail
			// 
			txtCompanySettingEmail.Location = new Point(144, 168);
			txtCompanySettingEmail.Name = "txtCompanySettingEmail";
			txtCompanySettingEmail.Size = new Size(216, 20);
			txtCompanySettingEmail.TabIndex = 7;
			// 
			// lblCompanySettingEmail
			// 
			lblCompanySettingEmail.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblCompanySettingEmail.Location = new Point(16, 168);
			lblCompanySettingEmail.Name = "lblCompanySettingEmail";
			lblCompanySettingEmail.Size = new Size(96, 16);
			lblCompanySettingEmail.TabIndex = 32;
			lblCompanySettingEmail.Text = "E-post:";
			// 
			// txtCompanySettingFax
			// 
			txtCompanySettingFax.Location = new Point(144, 144);
			txtCompanySettingFax.Name = "txtCompanySettingFax";
			txtCompanySettingFax.Size = new Size(216, 20);
			txtCompanySettingFax.TabIndex = 6;
			// 
			// lblCompanySettingFax
			// 
			lblCompanySettingFax.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblCompanySettingFax.Location = new Point(16, 144);
			lblCompanySettingFax.Name = "lblCompanySettingFax";
			lblCompanySettingFax.Size = new Size(96, 16);
			lblCompanySettingFax.TabIndex = 30;
			lblCompanySettingFax.Text = "Telefax:";
			// 
			// txtCompanySettingPhone
			// 
			txtCompanySettingPhone.Location = new Point(144, 120);
			txtCompanySettingPhone.Name = "txtCompanySettingPhone";
			txtCompanySettingPhone.Size = new Size(216, 20);
			txtCompanySettingPhone.TabIndex = 5;
			// 
			// lblCompanySettingPhone
			// 
			lblCompanySettingPhone.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblCompanySettingPhone.Location = new Point(16, 120);
			lblCompanySettingPhone.Name = "lblCompanySettingPhone";
			lblCompanySettingPhone.Size = new Size(96, 16);
			lblCompanySettingPhone.TabIndex = 28;
			lblCompanySettingPhone.Text = "Telefon:";
			// 
			// txtCompanySettingCity
			// 
			txtCompanySettingCity.Location = new Point(224, 96);
			txtCompanySettingCity.Name = "txtCompanySettingCity";
			txtCompanySettingCity.Size = new Size(136, 20);
			txtCompanySettingCity.TabIndex = 4;
			// 
			// lblCompanySettingCity
			// 
			lblCompanySettingCity.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblCompanySettingCity.Location = new Point(192, 96);
			lblCompanySettingCity.Name = "lblCompanySettingCity";
			lblCompanySettingCity.Size = new Size(26, 16);
			lblCompanySettingCity.TabIndex = 26;
			lblCompanySettingCity.Text = "Ort:";
			// 
			// txtCompanySettingZipCode
			// 
			txtCompanySettingZipCode.Location = new Point(144, 96);
			txtCompanySettingZipCode.Name = "txtCompanySettingZipCode";
			txtCompanySettingZipCode.Size = new Size(40, 20);
			txtCompanySettingZipCode.TabIndex = 3;
			// 
			// lblCompanySettingZip
			// 
			lblCompanySettingZip.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblCompanySettingZip.Location = new Point(16, 96);
			lblCompanySettingZip.Name = "lblCompanySettingZip";
			lblCompanySettingZip.Size = new Size(96, 16);
			lblCompanySettingZip.TabIndex = 24;
			lblCompanySettingZip.Text = "Postnummer:";
			// 
			// txtCompanySettingAddress
			// 
			txtCompanySettingAddress.Location = new Point(144, 48);
			txtCompanySettingAddress.Name = "txtCompanySettingAddress";
			txtCompanySettingAddress.Size = new Size(216, 20);
			txtCompanySettingAddress.TabIndex = 1;
			// 
			// lblCompanySettingAddress
			// 
			lblCompanySettingAddress.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblCompanySettingAddress.Location = new Point(16, 48);
			lblCompanySettingAddress.Name = "lblCompanySettingAddress";
			lblCompanySettingAddress.Size = new Size(96, 16);
			lblCompanySettingAddress.TabIndex = 22;
			lblCompanySettingAddress.Text = "Postadress:";
			// 
			// txtCompanySettingCompanyName
			// 
			txtCompanySettingCompanyName.Location = new Point(144, 24);
			txtCompanySettingCompanyName.Name = "txtCompanySettingCompanyName";
			txtCompanySettingCompanyName.Size = new Size(216, 20);
			txtCompanySettingCompanyName.TabIndex = 0;
			// 
			// lblCompanySettingCompayName
			// 
			lblCompanySettingCompayName.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblCompanySettingCompayName.Location = new Point(16, 24);
			lblCompanySettingCompayName.Name = "lblCompanySettingCompayName";
			lblCompanySettingCompayName.Size = new Size(96, 16);
			lblCompanySettingCompayName.TabIndex = 20;
			lblCompanySettingCompayName.Text = "Företagsnamn:";
			// 
			// lblCompanySettingDelivery
			// 
			lblCompanySettingDelivery.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblCompanySettingDelivery.Location = new Point(16, 71);
			lblCompanySettingDelivery.Name = "lblCompanySettingDelivery";
			lblCompanySettingDelivery.Size = new Size(96, 16);
			lblCompanySettingDelivery.TabIndex = 40;
			lblCompanySettingDelivery.Text = "Leveransadress:";
			// 
			// btnSaveSettings
			// 
			btnSaveSettings.Location = new Point(526, 466);
			btnSaveSettings.Name = "btnSaveSettings";
			btnSaveSettings.Size = new Size(124, 32);
			btnSaveSettings.TabIndex = 11;
			btnSaveSettings.Text = "Spara";
			btnSaveSettings.Click += new EventHandler(btnSaveSettings_Click_1);
			// 
			// panelCompanyDatabase
			// 
			panelCompanyDatabase.Controls.Add(label1);
			panelCompanyDatabase.Controls.Add(grbDatabaseSettings);
			panelCompanyDatabase.Dock = DockStyle.Fill;
			panelCompanyDatabase.Location = new Point(3, 16);
			panelCompanyDatabase.Name = "panelCompanyDatabase";
			panelCompanyDatabase.Size = new Size(1914, 1181);
			panelCompanyDatabase.TabIndex = 2;
			panelCompanyDatabase.Visible = false;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
			label1.ForeColor = Color.SteelBlue;
			label1.Location = new Point(4, 1);
			label1.Name = "label1";
			label1.Size = new Size(77, 20);
			label1.TabIndex = 8;
			label1.Text = "Databas";
			// 
			// grbDatabaseSettings
			// 
			grbDatabaseSettings.Controls.Add(gbDataBaseSettings);
			grbDatabaseSettings.Controls.Add(gbDatabaseVelmeNix);
			grbDatabaseSettings.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			grbDatabaseSettings.Location = new Point(239, 202);
			grbDatabaseSettings.Name = "grbDatabaseSettings";
			grbDatabaseSettings.Size = new Size(440, 280);
			grbDatabaseSettings.TabIndex = 7;
			grbDatabaseSettings.TabStop = false;
			grbDatabaseSettings.Text = "Sökvägar";
			// 
			// gbDataBaseSettings
			// 
			gbDataBaseSettings.Controls.Add(btnBrowseSettings);
			gbDataBaseSettings.Controls.Add(txtSettingsDB);
			gbDataBaseSettings.Controls.Add(lblDatabaseSetting);
			gbDataBaseSettings.Location = new Point(16, 152);
			gbDataBaseSettings.Name = "gbDataBaseSettings";
			gbDataBaseSettings.Size = new Size(408, 104);
			gbDataBaseSettings.TabIndex = 7;
			gbDataBaseSettings.TabStop = false;
			gbDataBaseSettings.Text = "Inställningar";
			// 
			// btnBrowseSettings
			// 
			btnBrowseSettings.Location = new Point(320, 72);
			btnBrowseSettings.Name = "btnBrowseSettings";
			btnBrowseSettings.Size = new Size(75, 23);
			btnBrowseSettings.TabIndex = 5;
			btnBrowseSettings.Text = "Bläddra";
			btnBrowseSettings.Click += new EventHandler(btnBrowseSettings_Click_1);
			// 
			// txtSettingsDB
			// 
			txtSettingsDB.Location = new Point(8, 40);
			txtSettingsDB.Name = "txtSettingsDB";
			txtSettingsDB.Size = new Size(392, 20);
			txtSettingsDB.TabIndex = 4;
			// 
			// lblDatabaseSetting
			// 
			lblDatabaseSetting.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblDatabaseSetting.Location = new Point(8, 24);
			lblDatabaseSetting.Name = "lblDatabaseSetting";
			lblDatabaseSetting.Size = new Size(128, 16);
			lblDatabaseSetting.TabIndex = 3;
			lblDatabaseSetting.Text = "Databas som används:";
			// 
			// gbDatabaseVelmeNix
			// 
			gbDatabaseVelmeNix.Controls.Add(lblDatabaseVelmeNix);
			gbDatabaseVelmeNix.Controls.Add(btnBrowseVelmeNix);
			gbDatabaseVelmeNix.Controls.Add(txtVelmeNixDB);
			gbDatabaseVelmeNix.Location = new Point(16, 32);
			gbDatabaseVelmeNix.Name = "gbDatabaseVelmeNix";
			gbDatabaseVelmeNix.Size = new Size(408, 104);
			gbDatabaseVelmeNix.TabIndex = 8;
			gbDatabaseVelmeNix.TabStop = false;
			gbDatabaseVelmeNix.Text = "VelmeNix";
			// 
			// lblDatabaseVelmeNix
			// 
			lblDatabaseVelmeNix.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblDatabaseVelmeNix.Location = new Point(8, 24);
			lblDatabaseVelmeNix.Name = "lblDatabaseVelmeNix";
			lblDatabaseVelmeNix.Size = new Size(128, 16);
			lblDatabaseVelmeNix.TabIndex = 4;
			lblDatabaseVelmeNix.Text = "Databas som används:";
			// 
			// btnBrowseVelmeNix
			// 
			btnBrowseVelmeNix.Location = new Point(320, 72);
			btnBrowseVelmeNix.Name = "btnBrowseVelmeNix";
			btnBrowseVelmeNix.Size = new Size(75, 23);
			btnBrowseVelmeNix.TabIndex = 1;
			btnBrowseVelmeNix.Text = "Bläddra";
			btnBrowseVelmeNix.Click += new EventHandler(btnBrowseVelmeNix_Click);
			// 
			// txtVelmeNixDB
			// 
			txtVelmeNixDB.Location = new Point(8, 40);
			txtVelmeNixDB.Name = "txtVelmeNixDB";
			txtVelmeNixDB.Size = new Size(392, 20);
			txtVelmeNixDB.TabIndex = 0;
			// 
			// panelCompanyMachinecost
			// 
			panelCompanyMachinecost.Controls.Add(label2);
			panelCompanyMachinecost.Controls.Add(grbMachineCosts);
			panelCompanyMachinecost.Controls.Add(btnSaveMachineCost);
			panelCompanyMachinecost.Dock = DockStyle.Fill;
			panelCompanyMachinecost.Location = new Point(3, 16);
			panelCompanyMachinecost.Name = "panelCompanyMachinecost";
			panelCompanyMachinecost.Size = new Size(1914, 1181);
			panelCompanyMachinecost.TabIndex = 12;
			panelCompanyMachinecost.Visible = false;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
			label2.ForeColor = Color.SteelBlue;
			label2.Location = new Point(3, 0);
			label2.Name = "label2";
			label2.Size = new Size(145, 20);
			label2.TabIndex = 19;
			label2.Text = "Maskinkostnader";
			// 
			// grbMachineCosts
			// 
			grbMachineCosts.Controls.Add(lblFixingTimeRunning);
			grbMachineCosts.Controls.Add(lblMachineTime);
			grbMachineCosts.Controls.Add(lblFixingTime);
			grbMachineCosts.Controls.Add(lblMachine);
			grbMachineCosts.Controls.Add(lblMachinecost);
			grbMachineCosts.Controls.Add(dgCompanyMachinecost);
			grbMachineCosts.Location = new Point(226, 161);
			grbMachineCosts.Name = "grbMachineCosts";
			grbMachineCosts.Size = new Size(464, 320);
			grbMachineCosts.TabIndex = 17;
			grbMachineCosts.TabStop = false;
			// 
			// lblFixingTimeRunning
			// 
			lblFixingTimeRunning.BorderStyle = BorderStyle.FixedSingle;
			lblFixingTimeRunning.Location = new Point(333, 64);
			lblFixingTimeRunning.Name = "lblFixingTimeRunning";
			lblFixingTimeRunning.Size = new Size(95, 23);
			lblFixingTimeRunning.TabIndex = 23;
			lblFixingTimeRunning.Text = "Ställtid drift";
			lblFixingTimeRunning.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblMachineTime
			// 
			lblMachineTime.BorderStyle = BorderStyle.FixedSingle;
			lblMachineTime.Location = new Point(143, 64);
			lblMachineTime.Name = "lblMachineTime";
			lblMachineTime.Size = new Size(95, 23);
			lblMachineTime.TabIndex = 22;
			lblMachineTime.Text = "Maskintid";
			lblMachineTime.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblFixingTime
			// 
			lblFixingTime.BorderStyle = BorderStyle.FixedSingle;
			lblFixingTime.Location = new Point(238, 64);
			lblFixingTime.Name = "lblFixingTime";
			lblFixingTime.Size = new Size(95, 23);
			lblFixingTime.TabIndex = 21;
			lblFixingTime.Text = "Ställtid";
			lblFixingTime.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblMachine
			// 
			lblMachine.BorderStyle = BorderStyle.FixedSingle;
			lblMachine.Location = new Point(48, 64);
			lblMachine.Name = "lblMachine";
			lblMachine.Size = new Size(95, 23);
			lblMachine.TabIndex = 20;
			lblMachine.Text = "Maskin";
			lblMachine.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblMachinecost
			// 
			lblMachinecost.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblMachinecost.Location = new Point(80, 32);
			lblMachinecost.Name = "lblMachinecost";
			lblMachinecost.Size = new Size(296, 23);
			lblMachinecost.TabIndex = 19;
			lblMachinecost.Text = "Kostnad Kr/timme";
			lblMachinecost.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// dgCompanyMachinecost
			// 
			dgCompanyMachinecost.AlternatingBackColor = Color.Lavender;
			dgCompanyMachinecost.BackColor = Color.WhiteSmoke;
			dgCompanyMachinecost.BackgroundColor = Color.LightGray;
			dgCompanyMachinecost.BorderStyle = BorderStyle.None;
			dgCompanyMachinecost.CaptionBackColor = Color.LightSteelBlue;
			dgCompanyMachinecost.CaptionFont = new Font("Microsoft Sans Serif", 8F);
			dgCompanyMachinecost.CaptionForeColor = Color.MidnightBlue;
			dgCompanyMachinecost.CaptionVisible = false;
			dgCompanyMachinecost.ColumnHeadersVisible = false;
			dgCompanyMachinecost.DataMember = "";
			dgCompanyMachinecost.FlatMode = true;
			dgCompanyMachinecost.Font = new Font("Microsoft Sans Serif", 8F);
			dgCompanyMachinecost.ForeColor = Color.MidnightBlue;
			dgCompanyMachinecost.GridLineColor = Color.Gainsboro;
			dgCompanyMachinecost.HeaderBackColor = Color.MidnightBlue;
			dgCompanyMachinecost.HeaderFont = new Font("Microsoft Sans Serif", 8F);
			dgCompanyMachinecost.HeaderForeColor = Color.WhiteSmoke;
			dgCompanyMachinecost.LinkColor = Color.Teal;
			dgCompanyMachinecost.Location = new Point(9, 88);
			dgCompanyMachinecost.Name = "dgCompanyMachinecost";
			dgCompanyMachinecost.ParentRowsBackColor = Color.Gainsboro;
			dgCompanyMachinecost.ParentRowsForeColor = Color.MidnightBlue;
			dgCompanyMachinecost.ParentRowsVisible = false;
			dgCompanyMachinecost.PreferredColumnWidth = 100;
			dgCompanyMachinecost.SelectionBackColor = Color.CadetBlue;
			dgCompanyMachinecost.SelectionForeColor = Color.WhiteSmoke;
			dgCompanyMachinecost.Size = new Size(435, 216);
			dgCompanyMachinecost.TabIndex = 17;
			// 
			// btnSaveMachineCost
			// 
			btnSaveMachineCost.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnSaveMachineCost.Location = new Point(566, 491);
			btnSaveMachineCost.Name = "btnSaveMachineCost";
			btnSaveMachineCost.Size = new Size(124, 32);
			btnSaveMachineCost.TabIndex = 18;
			btnSaveMachineCost.Text = "Spara";
			btnSaveMachineCost.Click += new EventHandler(btnSaveMachineCost_Click);
			// 
			// panelCompanyStandardText
			// 
			panelCompanyStandardText.Controls.Add(label3);
			panelCompanyStandardText.Controls.Add(btnSave);
			panelCompanyStandardText.Controls.Add(dgMiscActivity);
			panelCompanyStandardText.Controls.Add(dgMiscCost);
			panelCompanyStandardText.Dock = DockStyle.Fill;
			panelCompanyStandardText.Location = new Point(3, 16);
			panelCompanyStandardText.Name = "panelCompanyStandardText";
			panelCompanyStandardText.Size = new Size(1914, 1181);
			panelCompanyStandardText.TabIndex = 10;
			panelCompanyStandardText.Visible = false;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
			label3.ForeColor = Color.SteelBlue;
			label3.Location = new Point(4, 1);
			label3.Name = "label3";
			label3.Size = new Size(145, 20);
			label3.TabIndex = 8;
			label3.Text = "Övriga kostnader";
			// 
			// btnSave
			// 
			btnSave.Location = new Point(636, 502);
			btnSave.Name = "btnSave";
			btnSave.Size = new Size(124, 32);
			btnSave.TabIndex = 7;
			btnSave.Text = "Spara";
			btnSave.Click += new EventHandler(btnSave_Click);
			// 
			// dgMiscActivity
			// 
			dgMiscActivity.AllowSorting = false;
			dgMiscActivity.AlternatingBackColor = Color.White;
			dgMiscActivity.BackColor = Color.White;
			dgMiscActivity.BackgroundColor = Color.Ivory;
			dgMiscActivity.BorderStyle = BorderStyle.FixedSingle;
			dgMiscActivity.CaptionBackColor = Color.DarkSlateBlue;
			dgMiscActivity.CaptionFont = new Font("Microsoft Sans Serif", 8F);
			dgMiscActivity.CaptionForeColor = Color.Lavender;
			dgMiscActivity.CaptionText = "Kostnader med beräkning";
			dgMiscActivity.DataMember = "";
			dgMiscActivity.FlatMode = true;
			dgMiscActivity.Font = new Font("Microsoft Sans Serif", 8F);
			dgMiscActivity.ForeColor = Color.Black;
			dgMiscActivity.GridLineColor = Color.Wheat;
			dgMiscActivity.HeaderBackColor = Color.CadetBlue;
			dgMiscActivity.HeaderFont = new Font("Microsoft Sans Serif", 8F);
			dgMiscActivity.HeaderForeColor = Color.Black;
			dgMiscActivity.LinkColor = Color.DarkSlateBlue;
			dgMiscActivity.Location = new Point(432, 168);
			dgMiscActivity.Name = "dgMiscActivity";
			dgMiscActivity.ParentRowsBackColor = Color.Ivory;
			dgMiscActivity.ParentRowsForeColor = Color.Black;
			dgMiscActivity.SelectionBackColor = Color.Wheat;
			dgMiscActivity.SelectionForeColor = Color.DarkSlateBlue;
			dgMiscActivity.Size = new Size(328, 320);
			dgMiscActivity.TabIndex = 5;
			dgMiscActivity.CurrentCellChanged += new EventHandler(dgMiscActivity_CurrentCellChanged);
			// 
			// dgMiscCost
			// 
			dgMiscCost.AllowSorting = false;
			dgMiscCost.AlternatingBackColor = Color.White;
			dgMiscCost.BackColor = Color.White;
			dgMiscCost.BackgroundColor = Color.Ivory;
			dgMiscCost.BorderStyle = BorderStyle.FixedSingle;
			dgMiscCost.CaptionBackColor = Color.DarkSlateBlue;
			dgMiscCost.CaptionFont = new Font("Microsoft Sans Serif", 8F);
			dgMiscCost.CaptionForeColor = Color.Lavender;
			dgMiscCost.CaptionText = "Enskilda kostnader";
			dgMiscCost.DataMember = "";
			dgMiscCost.FlatMode = true;
			dgMiscCost.Font = new Font("Microsoft Sans Serif", 8F);
			dgMiscCost.ForeColor = Color.Black;
			dgMiscCost.GridLineColor = Color.Wheat;
			dgMiscCost.HeaderBackColor = Color.CadetBlue;
			dgMiscCost.HeaderFont = new Font("Microsoft Sans Serif", 8F);
			dgMiscCost.HeaderForeColor = Color.Black;
			dgMiscCost.LinkColor = Color.DarkSlateBlue;
			dgMiscCost.Location = new Point(136, 168);
			dgMiscCost.Name = "dgMiscCost";
			dgMiscCost.ParentRowsBackColor = Color.Ivory;
			dgMiscCost.ParentRowsForeColor = Color.Black;
			dgMiscCost.SelectionBackColor = Color.Wheat;
			dgMiscCost.SelectionForeColor = Color.DarkSlateBlue;
			dgMiscCost.Size = new Size(264, 320);
			dgMiscCost.TabIndex = 4;
			dgMiscCost.CurrentCellChanged += new EventHandler(dgMiscCost_CurrentCellChanged);
			// 
			// panelCompanyPriceindex
			// 
			panelCompanyPriceindex.Controls.Add(label4);
			panelCompanyPriceindex.Controls.Add(grbPriceIndexes);
			panelCompanyPriceindex.Controls.Add(btnPriceIndex);
			panelCompanyPriceindex.Dock = DockStyle.Fill;
			panelCompanyPriceindex.Location = new Point(3, 16);
			panelCompanyPriceindex.Name = "panelCompanyPriceindex";
			panelCompanyPriceindex.Size = new Size(1914, 1181);
			panelCompanyPriceindex.TabIndex = 7;
			panelCompanyPriceindex.Visible = false;
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
			label4.ForeColor = Color.SteelBlue;
			label4.Location = new Point(4, 1);
			label4.Name = "label4";
			label4.Size = new Size(81, 20);
			label4.TabIndex = 38;
			label4.Text = "Prisindex";
			// 
			// grbPriceIndexes
			// 
			grbPriceIndexes.Controls.Add(grbPriceIndexJtal);
			grbPriceIndexes.Controls.Add(grbPriceIndex1);
			grbPriceIndexes.Controls.Add(grbPriceIndex2);
			grbPriceIndexes.Controls.Add(grbPriceIndex4);
			grbPriceIndexes.Controls.Add(grbPriceIndex3);
			grbPriceIndexes.Controls.Add(lblPriceIndex);
			grbPriceIndexes.Location = new Point(159, 114);
			grbPriceIndexes.Name = "grbPriceIndexes";
			grbPriceIndexes.Size = new Size(600, 414);
			grbPriceIndexes.TabIndex = 0;
			grbPriceIndexes.TabStop = false;
			// 
			// grbPriceIndexJtal
			// 
			grbPriceIndexJtal.Controls.Add(dgPriceindexJtal);
			grbPriceIndexJtal.Location = new Point(16, 53);
			grbPriceIndexJtal.Name = "grbPriceIndexJtal";
			grbPriceIndexJtal.Size = new Size(80, 344);
			grbPriceIndexJtal.TabIndex = 32;
			grbPriceIndexJtal.TabStop = false;
			grbPriceIndexJtal.Text = "J-tal";
			// 
			// dgPriceindexJtal
			// 
			dgPriceindexJtal.AllowNavigation = false;
			dgPriceindexJtal.AllowSorting = false;
			dgPriceindexJtal.AlternatingBackColor = Color.Lavender;
			dgPriceindexJtal.BackColor = Color.WhiteSmoke;
			dgPriceindexJtal.BackgroundColor = Color.LightGray;
			dgPriceindexJtal.BorderStyle = BorderStyle.None;
			dgPriceindexJtal.CaptionBackColor = Color.LightSteelBlue;
			dgPriceindexJtal.CaptionFont = new Font("Microsoft Sans Serif", 8F);
			dgPriceindexJtal.CaptionForeColor = Color.MidnightBlue;
			dgPriceindexJtal.CaptionVisible = false;
			dgPriceindexJtal.DataMember = "";
			dgPriceindexJtal.FlatMode = true;
			dgPriceindexJtal.Font = new Font("Microsoft Sans Serif", 8F);
			dgPriceindexJtal.ForeColor = Color.MidnightBlue;
			dgPriceindexJtal.GridLineColor = Color.Gainsboro;
			dgPriceindexJtal.GridLineStyle = DataGridLineStyle.None;
			dgPriceindexJtal.HeaderBackColor = Color.MidnightBlue;
			dgPriceindexJtal.HeaderFont = new Font("Microsoft Sans Serif", 8F);
			dgPriceindexJtal.HeaderForeColor = Color.WhiteSmoke;
			dgPriceindexJtal.LinkColor = Color.Teal;
			dgPriceindexJtal.Location = new Point(8, 27);
			dgPriceindexJtal.Name = "dgPriceindexJtal";
			dgPriceindexJtal.ParentRowsBackColor = Color.Gainsboro;
			dgPriceindexJtal.ParentRowsForeColor = Color.MidnightBlue;
			dgPriceindexJtal.ParentRowsVisible = false;
			dgPriceindexJtal.PreferredColumnWidth = 64;
			dgPriceindexJtal.PreferredRowHeight = 20;
			dgPriceindexJtal.RowHeadersVisible = false;
			dgPriceindexJtal.SelectionBackColor = Color.CadetBlue;
			dgPriceindexJtal.SelectionForeColor = Color.WhiteSmoke;
			dgPriceindexJtal.Size = new Size(64, 304);
			dgPriceindexJtal.TabIndex = 10;
			dgPriceindexJtal.CurrentCellChanged += new EventHandler(dgPriceindexJtal_CurrentCellChanged);
			// 
			// grbPriceIndex1
			// 
			grbPriceIndex1.Controls.Add(dgPriceIndex1);
			grbPriceIndex1.Location = new Point(112, 53);
			grbPriceIndex1.Name = "grbPriceIndex1";
			grbPriceIndex1.Size = new Size(112, 344);
			grbPriceIndex1.TabIndex = 33;
			grbPriceIndex1.TabStop = false;
			grbPriceIndex1.Text = "Prisindex 1";
			// 
			// dgPriceIndex1
			// 
			dgPriceIndex1.AllowNavigation = false;
			dgPriceIndex1.AllowSorting = false;
			dgPriceIndex1.AlternatingBackColor = Color.Lavender;
			dgPriceIndex1.BackColor = Color.WhiteSmoke;
			dgPriceIndex1.BackgroundColor = Color.LightGray;
			dgPriceIndex1.BorderStyle = BorderStyle.None;
			dgPriceIndex1.CaptionBackColor = Color.LightSteelBlue;
			dgPriceIndex1.CaptionFont = new Font("Microsoft Sans Serif", 8F);
			dgPriceIndex1.CaptionForeColor = Color.MidnightBlue;
			dgPriceIndex1.CaptionVisible = false;
			dgPriceIndex1.DataMember = "";
			dgPriceIndex1.FlatMode = true;
			dgPriceIndex1.Font = new Font("Microsoft Sans Serif", 8F);
			dgPriceIndex1.ForeColor = Color.MidnightBlue;
			dgPriceIndex1.GridLineColor = Color.Gainsboro;
			dgPriceIndex1.GridLineStyle = DataGridLineStyle.None;
			dgPriceIndex1.HeaderBackColor = Color.MidnightBlue;
			dgPriceIndex1.HeaderFont = new Font("Microsoft Sans Serif", 8F);
			dgPriceIndex1.HeaderForeColor = Color.WhiteSmoke;
			dgPriceIndex1.LinkColor = Color.Teal;
			dgPriceIndex1.Location = new Point(16, 27);
			dgPriceIndex1.Name = "dgPriceIndex1";
			dgPriceIndex1.ParentRowsBackColor = Color.Gainsboro;
			dgPriceIndex1.ParentRowsForeColor = Color.MidnightBlue;
			dgPriceIndex1.ParentRowsVisible = false;
			dgPriceIndex1.PreferredColumnWidth = 43;
			dgPriceIndex1.PreferredRowHeight = 20;
			dgPriceIndex1.RowHeadersVisible = false;
			dgPriceIndex1.SelectionBackColor = Color.CadetBlue;
			dgPriceIndex1.SelectionForeColor = Color.WhiteSmoke;
			dgPriceIndex1.Size = new Size(86, 302);
			dgPriceIndex1.TabIndex = 11;
			dgPriceIndex1.CurrentCellChanged += new EventHandler(dgPriceIndex1_CurrentCellChanged);
			// 
			// grbPriceIndex2
			// 
			grbPriceIndex2.Controls.Add(dgPriceIndex2);
			grbPriceIndex2.Location = new Point(232, 53);
			grbPriceIndex2.Name = "grbPriceIndex2";
			grbPriceIndex2.Size = new Size(112, 344);
			grbPriceIndex2.TabIndex = 34;
			grbPriceIndex2.TabStop = false;
			grbPriceIndex2.Text = "Prisindex 2";
			// 
			// dgPriceIndex2
			// 
			dgPriceIndex2.AllowNavigation = false;
			dgPriceIndex2.AllowSorting = false;
			dgPriceIndex2.AlternatingBackColor = Color.Lavender;
			dgPriceIndex2.BackColor = Color.WhiteSmoke;
			dgPriceIndex2.BackgroundColor = Color.LightGray;
			dgPriceIndex2.BorderStyle = BorderStyle.None;
			dgPriceIndex2.CaptionBackColor = Color.LightSteelBlue;
			dgPriceIndex2.CaptionFont = new Font("Microsoft Sans Serif", 8F);
			dgPriceIndex2.CaptionForeColor = Color.MidnightBlue;
			dgPriceIndex2.CaptionVisible = false;
			dgPriceIndex2.DataMember = "";
			dgPriceIndex2.FlatMode = true;
			dgPriceIndex2.Font = new Font("Microsoft Sans Serif", 8F);
			dgPriceIndex2.ForeColor = Color.MidnightBlue;
			dgPriceIndex2.GridLineColor = Color.Gainsboro;
			dgPriceIndex2.GridLineStyle = DataGridLineStyle.None;
			dgPriceIndex2.HeaderBackColor = Color.MidnightBlue;
			dgPriceIndex2.HeaderFont = new Font("Microsoft Sans Serif", 8F);
			dgPriceIndex2.HeaderForeColor = Color.WhiteSmoke;
			dgPriceIndex2.LinkColor = Color.Teal;
			dgPriceIndex2.Location = new Point(16, 27);
			dgPriceIndex2.Name = "dgPriceIndex2";
			dgPriceIndex2.ParentRowsBackColor = Color.Gainsboro;
			dgPriceIndex2.ParentRowsForeColor = Color.MidnightBlue;
			dgPriceIndex2.ParentRowsVisible = false;
			dgPriceIndex2.PreferredColumnWidth = 43;
			dgPriceIndex2.PreferredRowHeight = 20;
			dgPriceIndex2.RowHeadersVisible = false;
			dgPriceIndex2.SelectionBackColor = Color.CadetBlue;
			dgPriceIndex2.SelectionForeColor = Color.WhiteSmoke;
			dgPriceIndex2.Size = new Size(86, 302);
			dgPriceIndex2.TabIndex = 12;
			dgPriceIndex2.CurrentCellChanged += new EventHandler(dgPriceIndex2_CurrentCellChanged);
			// 
			// grbPriceIndex4
			// 
			grbPriceIndex4.Controls.Add(dgPriceIndex4);
			grbPriceIndex4.Location = new Point(472, 53);
			grbPriceIndex4.Name = "grbPriceIndex4";
			grbPriceIndex4.Size = new Size(112, 344);
			grbPriceIndex4.TabIndex = 36;
			grbPriceIndex4.TabStop = false;
			grbPriceIndex4.Text = "Prisindex 4";
			// 
			// dgPriceIndex4
			// 
			dgPriceIndex4.AllowNavigation = false;
			dgPriceIndex4.AllowSorting = false;
			dgPriceIndex4.AlternatingBackColor = Color.Lavender;
			dgPriceIndex4.BackColor = Color.WhiteSmoke;
			dgPriceIndex4.BackgroundColor = Color.LightGray;
			dgPriceIndex4.BorderStyle = BorderStyle.None;
			dgPriceIndex4.CaptionBackColor = Color.LightSteelBlue;
			dgPriceIndex4.CaptionFont = new Font("Microsoft Sans Serif", 8F);
			dgPriceIndex4.CaptionForeColor = Color.MidnightBlue;
			dgPriceIndex4.CaptionVisible = false;
			dgPriceIndex4.DataMember = "";
			dgPriceIndex4.FlatMode = true;
			dgPriceIndex4.Font = new Font("Microsoft Sans Serif", 8F);
			dgPriceIndex4.ForeColor = Color.MidnightBlue;
			dgPriceIndex4.GridLineColor = Color.Gainsboro;
			dgPriceIndex4.GridLineStyle = DataGridLineStyle.None;
			dgPriceIndex4.HeaderBackColor = Color.MidnightBlue;
			dgPriceIndex4.HeaderFont = new Font("Microsoft Sans Serif", 8F);
			dgPriceIndex4.HeaderForeColor = Color.WhiteSmoke;
			dgPriceIndex4.LinkColor = Color.Teal;
			dgPriceIndex4.Location = new Point(16, 28);
			dgPriceIndex4.Name = "dgPriceIndex4";
			dgPriceIndex4.ParentRowsBackColor = Color.Gainsboro;
			dgPriceIndex4.ParentRowsForeColor = Color.MidnightBlue;
			dgPriceIndex4.ParentRowsVisible = false;
			dgPriceIndex4.PreferredColumnWidth = 43;
			dgPriceIndex4.PreferredRowHeight = 20;
			dgPriceIndex4.RowHeadersVisible = false;
			dgPriceIndex4.SelectionBackColor = Color.CadetBlue;
			dgPriceIndex4.SelectionForeColor = Color.WhiteSmoke;
			dgPriceIndex4.Size = new Size(86, 302);
			dgPriceIndex4.TabIndex = 14;
			dgPriceIndex4.CurrentCellChanged += new EventHandler(dgPriceIndex4_CurrentCellChanged);
			// 
			// grbPriceIndex3
			// 
			grbPriceIndex3.Controls.Add(dgPriceIndex3);
			grbPriceIndex3.Location = new Point(352, 53);
			grbPriceIndex3.Name = "grbPriceIndex3";
			grbPriceIndex3.Size = new Size(112, 344);
			grbPriceIndex3.TabIndex = 35;
			grbPriceIndex3.TabStop = false;
			grbPriceIndex3.Text = "Prisindex 3";
			// 
			// dgPriceIndex3
			// 
			dgPriceIndex3.AllowNavigation = false;
			dgPriceIndex3.AllowSorting = false;
			dgPriceIndex3.AlternatingBackColor = Color.Lavender;
			dgPriceIndex3.BackColor = Color.WhiteSmoke;
			dgPriceIndex3.BackgroundColor = Color.LightGray;
			dgPriceIndex3.BorderStyle = BorderStyle.None;
			dgPriceIndex3.CaptionBackColor = Color.LightSteelBlue;
			dgPriceIndex3.CaptionFont = new Font("Microsoft Sans Serif", 8F);
			dgPriceIndex3.CaptionForeColor = Color.MidnightBlue;
			dgPriceIndex3.CaptionVisible = false;
			dgPriceIndex3.DataMember = "";
			dgPriceIndex3.FlatMode = true;
			dgPriceIndex3.Font = new Font("Microsoft Sans Serif", 8F);
			dgPriceIndex3.ForeColor = Color.MidnightBlue;
			dgPriceIndex3.GridLineColor = Color.Gainsboro;
			dgPriceIndex3.GridLineStyle = DataGridLineStyle.None;
			dgPriceIndex3.HeaderBackColor = Color.MidnightBlue;
			dgPriceIndex3.HeaderFont = new Font("Microsoft Sans Serif", 8F);
			dgPriceIndex3.HeaderForeColor = Color.WhiteSmoke;
			dgPriceIndex3.LinkColor = Color.Teal;
			dgPriceIndex3.Location = new Point(16, 27);
			dgPriceIndex3.Name = "dgPriceIndex3";
			dgPriceIndex3.ParentRowsBackColor = Color.Gainsboro;
			dgPriceIndex3.ParentRowsForeColor = Color.MidnightBlue;
			dgPriceIndex3.ParentRowsVisible = false;
			dgPriceIndex3.PreferredColumnWidth = 43;
			dgPriceIndex3.PreferredRowHeight = 20;
			dgPriceIndex3.RowHeadersVisible = false;
			dgPriceIndex3.SelectionBackColor = Color.CadetBlue;
			dgPriceIndex3.SelectionForeColor = Color.WhiteSmoke;
			dgPriceIndex3.Size = new Size(86, 302);
			dgPriceIndex3.TabIndex = 13;
			dgPriceIndex3.CurrentCellChanged += new EventHandler(dgPriceIndex3_CurrentCellChanged);
			// 
			// lblPriceIndex
			// 
			lblPriceIndex.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblPriceIndex.ForeColor = Color.SteelBlue;
			lblPriceIndex.Location = new Point(32, 24);
			lblPriceIndex.Name = "lblPriceIndex";
			lblPriceIndex.Size = new Size(552, 23);
			lblPriceIndex.TabIndex = 31;
			lblPriceIndex.Text = "Timmar per ton";
			lblPriceIndex.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// btnPriceIndex
			// 
			btnPriceIndex.Location = new Point(635, 534);
			btnPriceIndex.Name = "btnPriceIndex";
			btnPriceIndex.Size = new Size(124, 32);
			btnPriceIndex.TabIndex = 37;
			btnPriceIndex.Text = "Spara";
			btnPriceIndex.Click += new EventHandler(btnPriceIndex_Click);
			// 
			// panelCompanyCosts
			// 
			panelCompanyCosts.Controls.Add(label5);
			panelCompanyCosts.Controls.Add(grbPainting);
			panelCompanyCosts.Controls.Add(btnSaveCompanyHourCost);
			panelCompanyCosts.Controls.Add(grbCostsPerHour);
			panelCompanyCosts.Dock = DockStyle.Fill;
			panelCompanyCosts.Location = new Point(3, 16);
			panelCompanyCosts.Name = "panelCompanyCosts";
			panelCompanyCosts.Size = new Size(1914, 1181);
			panelCompanyCosts.TabIndex = 8;
			panelCompanyCosts.Visible = false;
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
			label5.ForeColor = Color.SteelBlue;
			label5.Location = new Point(4, 1);
			label5.Name = "label5";
			label5.Size = new Size(91, 20);
			label5.TabIndex = 8;
			label5.Text = "Kostnader";
			// 
			// grbPainting
			// 
			grbPainting.Controls.Add(dgPaintingCost);
			grbPainting.Controls.Add(grbJtal);
			grbPainting.Location = new Point(159, 75);
			grbPainting.Name = "grbPainting";
			grbPainting.Size = new Size(600, 304);
			grbPainting.TabIndex = 5;
			grbPainting.TabStop = false;
			grbPainting.Text = "Målningskostnader";
			// 
			// dgPaintingCost
			// 
			dgPaintingCost.AlternatingBackColor = Color.Lavender;
			dgPaintingCost.BackColor = Color.WhiteSmoke;
			dgPaintingCost.BackgroundColor = Color.LightGray;
			dgPaintingCost.BorderStyle = BorderStyle.None;
			dgPaintingCost.CaptionBackColor = Color.LightSteelBlue;
			dgPaintingCost.CaptionFont = new Font("Microsoft Sans Serif", 8F);
			dgPaintingCost.CaptionForeColor = Color.MidnightBlue;
			dgPaintingCost.CaptionVisible = false;
			dgPaintingCost.DataMember = "";
			dgPaintingCost.FlatMode = true;
			dgPaintingCost.Font = new Font("Microsoft Sans Serif", 8F);
			dgPaintingCost.ForeColor = Color.MidnightBlue;
			dgPaintingCost.GridLineColor = Color.Gainsboro;
			dgPaintingCost.HeaderBackColor = Color.MidnightBlue;
			dgPaintingCost.HeaderFont = new Font("Microsoft Sans Serif", 8F);
			dgPaintingCost.HeaderForeColor = Color.WhiteSmoke;
			dgPaintingCost.LinkColor = Color.Teal;
			dgPaintingCost.Location = new Point(16, 40);
			dgPaintingCost.Name = "dgPaintingCost";
			dgPaintingCost.ParentRowsBackColor = Color.Gainsboro;
			dgPaintingCost.ParentRowsForeColor = Color.MidnightBlue;
			dgPaintingCost.PreferredColumnWidth = 127;
			dgPaintingCost.RowHeadersVisible = false;
			dgPaintingCost.SelectionBackColor = Color.CadetBlue;
			dgPaintingCost.SelectionForeColor = Color.WhiteSmoke;
			dgPaintingCost.Size = new Size(408, 248);
			dgPaintingCost.TabIndex = 7;
			dgPaintingCost.CurrentCellChanged += new EventHandler(dgPaintingCost_CurrentCellChanged);
			// 
			// grbJtal
			// 
			grbJtal.Controls.Add(dgKoefficient);
			grbJtal.Location = new Point(440, 16);
			grbJtal.Name = "grbJtal";
			grbJtal.Size = new Size(144, 272);
			grbJtal.TabIndex = 50;
			grbJtal.TabStop = false;
			grbJtal.Text = "Jämförelsetal";
			// 
			// dgKoefficient
			// 
			dgKoefficient.AlternatingBackColor = Color.Lavender;
			dgKoefficient.BackColor = Color.WhiteSmoke;
			dgKoefficient.BackgroundColor = Color.LightGray;
			dgKoefficient.BorderStyle = BorderStyle.None;
			dgKoefficient.CaptionBackColor = Color.LightSteelBlue;
			dgKoefficient.CaptionFont = new Font("Microsoft Sans Serif", 8F);
			dgKoefficient.CaptionForeColor = Color.MidnightBlue;
			dgKoefficient.CaptionVisible = false;
			dgKoefficient.DataMember = "";
			dgKoefficient.FlatMode = true;
			dgKoefficient.Font = new Font("Microsoft Sans Serif", 8F);
			dgKoefficient.ForeColor = Color.MidnightBlue;
			dgKoefficient.GridLineColor = Color.Gainsboro;
			dgKoefficient.HeaderBackColor = Color.MidnightBlue;
			dgKoefficient.HeaderFont = new Font("Microsoft Sans Serif", 8F);
			dgKoefficient.HeaderForeColor = Color.WhiteSmoke;
			dgKoefficient.LinkColor = Color.Teal;
			dgKoefficient.Location = new Point(16, 24);
			dgKoefficient.Name = "dgKoefficient";
			dgKoefficient.ParentRowsBackColor = Color.Gainsboro;
			dgKoefficient.ParentRowsForeColor = Color.MidnightBlue;
			dgKoefficient.PreferredColumnWidth = 57;
			dgKoefficient.RowHeadersVisible = false;
			dgKoefficient.SelectionBackColor = Color.CadetBlue;
			dgKoefficient.SelectionForeColor = Color.WhiteSmoke;
			dgKoefficient.Size = new Size(120, 240);
			dgKoefficient.TabIndex = 8;
			dgKoefficient.CurrentCellChanged += new EventHandler(dgKoefficient_CurrentCellChanged);
			// 
			// btnSaveCompanyHourCost
			// 
			btnSaveCompanyHourCost.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnSaveCompanyHourCost.Location = new Point(635, 587);
			btnSaveCompanyHourCost.Name = "btnSaveCompanyHourCost";
			btnSaveCompanyHourCost.Size = new Size(124, 32);
			btnSaveCompanyHourCost.TabIndex = 7;
			btnSaveCompanyHourCost.Text = "Spara";
			btnSaveCompanyHourCost.Click += new EventHandler(btnSaveCompanyHourCost_Click);
			// 
			// grbCostsPerHour
			// 
			grbCostsPerHour.Controls.Add(lblAdditionMiscHour);
			grbCostsPerHour.Controls.Add(lblAdditionMontageHour);
			grbCostsPerHour.Controls.Add(lblAdditionManufacturingHour);
			grbCostsPerHour.Controls.Add(lblAdditionPaintingHour);
			grbCostsPerHour.Controls.Add(lblProcessingHour);
			grbCostsPerHour.Controls.Add(lblAdditionSteelHour);
			grbCostsPerHour.Controls.Add(lblMileageHour);
			grbCostsPerHour.Controls.Add(lblPerDiemHour);
			grbCostsPerHour.Controls.Add(lblPaintingHour);
			grbCostsPerHour.Controls.Add(lblMontageHour);
			grbCostsPerHour.Controls.Add(lblWorkShopHour);
			grbCostsPerHour.Controls.Add(txtAdditionMiscHourCost);
			grbCostsPerHour.Controls.Add(lblAdditionMiscHourCost);
			grbCostsPerHour.Controls.Add(txtAdditionMontageHourCost);
			grbCostsPerHour.Controls.Add(lblAdditionMontageHourCost);
			grbCostsPerHour.Controls.Add(txtAdditionManufacturingHourCost);
			grbCostsPerHour.Controls.Add(lblAdditionManufacturingHourCost);
			grbCostsPerHour.Controls.Add(txtAdditionPaintingHourCost);
			grbCostsPerHour.Controls.Add(lblAdditionPaintingHourCost);
			grbCostsPerHour.Controls.Add(txtProcessingHourCost);
			grbCostsPerHour.Controls.Add(lblProcessingHourCost);
			grbCostsPerHour.Controls.Add(txtAdditionSteelHourCost);
			grbCostsPerHour.Controls.Add(lblAdditionSteelHourCost);
			grbCostsPerHour.Controls.Add(txtMileageHourCost);
			grbCostsPerHour.Controls.Add(lblMileageHourCost);
			grbCostsPerHour.Controls.Add(txtPerDiemHourCost);
			grbCostsPerHour.Controls.Add(lblPerDiemHourCost);
			grbCostsPerHour.Controls.Add(txtPaintingHourCost);
			grbCostsPerHour.Controls.Add(lblPaintingHourCost);
			grbCostsPerHour.Controls.Add(txtMontageHourCost);
			grbCostsPerHour.Controls.Add(lblMontageHourCost);
			grbCostsPerHour.Controls.Add(txtWorkshopHourCost);
			grbCostsPerHour.Controls.Add(lblWorkshopHourCost);
			grbCostsPerHour.Location = new Point(160, 385);
			grbCostsPerHour.Name = "grbCostsPerHour";
			grbCostsPerHour.Size = new Size(600, 192);
			grbCostsPerHour.TabIndex = 6;
			grbCostsPerHour.TabStop = false;
			grbCostsPerHour.Text = "Timkostnader";
			grbCostsPerHour.Enter += new EventHandler(grbCostsPerHour_Enter);
			// 
			// lblAdditionMiscHour
			// 
			lblAdditionMiscHour.Location = new Point(537, 146);
			lblAdditionMiscHour.Name = "lblAdditionMiscHour";
			lblAdditionMiscHour.Size = new Size(16, 16);
			lblAdditionMiscHour.TabIndex = 72;
			lblAdditionMiscHour.Text = "%";
			// 
			// lblAdditionMontageHour
			// 
			lblAdditionMontageHour.Location = new Point(537, 122);
			lblAdditionMontageHour.Name = "lblAdditionMontageHour";
			lblAdditionMontageHour.Size = new Size(16, 16);
			lblAdditionMontageHour.TabIndex = 71;
			lblAdditionMontageHour.Text = "%";
			// 
			// lblAdditionManufacturingHour
			// 
			lblAdditionManufacturingHour.Location = new Point(537, 98);
			lblAdditionManufacturingHour.Name = "lblAdditionManufacturingHour";
			lblAdditionManufacturingHour.Size = new Size(16, 16);
			lblAdditionManufacturingHour.TabIndex = 70;
			lblAdditionManufacturingHour.Text = "%";
			// 
			// lblAdditionPaintingHour
			// 
			lblAdditionPaintingHour.Location = new Point(537, 74);
			lblAdditionPaintingHour.Name = "lblAdditionPaintingHour";
			lblAdditionPaintingHour.Size = new Size(16, 16);
			lblAdditionPaintingHour.TabIndex = 69;
			lblAdditionPaintingHour.Text = "%";
			// 
			// lblProcessingHour
			// 
			lblProcessingHour.Location = new Point(537, 50);
			lblProcessingHour.Name = "lblProcessingHour";
			lblProcessingHour.Size = new Size(16, 16);
			lblProcessingHour.TabIndex = 68;
			lblProcessingHour.Text = "%";
			// 
			// lblAdditionSteelHour
			// 
			lblAdditionSteelHour.Location = new Point(537, 26);
			lblAdditionSteelHour.Name = "lblAdditionSteelHour";
			lblAdditionSteelHour.Size = new Size(16, 16);
			lblAdditionSteelHour.TabIndex = 67;
			lblAdditionSteelHour.Text = "%";
			// 
			// lblMileageHour
			// 
			lblMileageHour.Location = new Point(224, 120);
			lblMileageHour.Name = "lblMileageHour";
			lblMileageHour.Size = new Size(54, 16);
			lblMileageHour.TabIndex = 66;
			lblMileageHour.Text = "kr / mil";
			lblMileageHour.Visible = false;
			// 
			// lblPerDiemHour
			// 
			lblPerDiemHour.Location = new Point(224, 96);
			lblPerDiemHour.Name = "lblPerDiemHour";
			lblPerDiemHour.Size = new Size(54, 16);
			lblPerDiemHour.TabIndex = 65;
			lblPerDiemHour.Text = "kr / dag";
			lblPerDiemHour.Visible = false;
			// 
			// lblPaintingHour
			// 
			lblPaintingHour.Location = new Point(224, 72);
			lblPaintingHour.Name = "lblPaintingHour";
			lblPaintingHour.Size = new Size(54, 16);
			lblPaintingHour.TabIndex = 64;
			lblPaintingHour.Text = "kr / timma";
			// 
			// lblMontageHour
			// 
			lblMontageHour.Location = new Point(224, 48);
			lblMontageHour.Name = "lblMontageHour";
			lblMontageHour.Size = new Size(54, 16);
			lblMontageHour.TabIndex = 63;
			lblMontageHour.Text = "kr / timma";
			// 
			// lblWorkShopHour
			// 
			lblWorkShopHour.Location = new Point(224, 24);
			lblWorkShopHour.Name = "lblWorkShopHour";
			lblWorkShopHour.Size = new Size(54, 16);
			lblWorkShopHour.TabIndex = 62;
			lblWorkShopHour.Text = "kr / timma";
			// 
			// txtAdditionMiscHourCost
			// 
			txtAdditionMiscHourCost.Location = new Point(465, 146);
			txtAdditionMiscHourCost.Name = "txtAdditionMiscHourCost";
			txtAdditionMiscHourCost.Size = new Size(64, 20);
			txtAdditionMiscHourCost.TabIndex = 46;
			txtAdditionMiscHourCost.TextAlign = HorizontalAlignment.Right;
			// 
			// lblAdditionMiscHourCost
			// 
			lblAdditionMiscHourCost.Location = new Point(345, 146);
			lblAdditionMiscHourCost.Name = "lblAdditionMiscHourCost";
			lblAdditionMiscHourCost.Size = new Size(112, 16);
			lblAdditionMiscHourCost.TabIndex = 60;
			lblAdditionMiscHourCost.Text = "Påslag övrigt:";
			// 
			// txtAdditionMontageHourCost
			// 
			txtAdditionMontageHourCost.Location = new Point(465, 122);
			txtAdditionMontageHourCost.Name = "txtAdditionMontageHourCost";
			txtAdditionMontageHourCost.Size = new Size(64, 20);
			txtAdditionMontageHourCost.TabIndex = 45;
			txtAdditionMontageHourCost.TextAlign = HorizontalAlignment.Right;
			// 
			// lblAdditionMontageHourCost
			// 
			lblAdditionMontageHourCost.Location = new Point(345, 122);
			lblAdditionMontageHourCost.Name = "lblAdditionMontageHourCost";
			lblAdditionMontageHourCost.Size = new Size(112, 16);
			lblAdditionMontageHourCost.TabIndex = 58;
			lblAdditionMontageHourCost.Text = "Påslag montage:";
			// 
			// txtAdditionManufacturingHourCost
			// 
			txtAdditionManufacturingHourCost.Location = new Point(465, 98);
			txtAdditionManufacturingHourCost.Name = "txtAdditionManufacturingHourCost";
			txtAdditionManufacturingHourCost.Size = new Size(64, 20);
			txtAdditionManufacturingHourCost.TabIndex = 44;
			txtAdditionManufacturingHourCost.TextAlign = HorizontalAlignment.Right;
			// 
			// lblAdditionManufacturingHourCost
			// 
			lblAdditionManufacturingHourCost.Location = new Point(345, 98);
			lblAdditionManufacturingHourCost.Name = "lblAdditionManufacturingHourCost";
			lblAdditionManufacturingHourCost.Size = new Size(113, 16);
			lblAdditionManufacturingHourCost.TabIndex = 56;
			lblAdditionManufacturingHourCost.Text = "Påslag tillverkning:";
			// 
			// txtAdditionPaintingHourCost
			// 
			txtAdditionPaintingHourCost.Location = new Point(465, 74);
			txtAdditionPaintingHourCost.Name = "txtAdditionPaintingHourCost";
			txtAdditionPaintingHourCost.Size = new Size(64, 20);
			txtAdditionPaintingHourCost.TabIndex = 43;
			txtAdditionPaintingHourCost.TextAlign = HorizontalAlignment.Right;
			// 
			// lblAdditionPaintingHourCost
			// 
			lblAdditionPaintingHourCost.Location = new Point(345, 74);
			lblAdditionPaintingHourCost.Name = "lblAdditionPaintingHourCost";
			lblAdditionPaintingHourCost.Size = new Size(112, 16);
			lblAdditionPaintingHourCost.TabIndex = 54;
			lblAdditionPaintingHourCost.Text = "Påslag målning:";
			// 
			// txtProcessingHourCost
			// 
			txtProcessingHourCost.Location = new Point(465, 50);
			txtProcessingHourCost.Name = "txtProcessingHourCost";
			txtProcessingHourCost.Size = new Size(64, 20);
			txtProcessingHourCost.TabIndex = 42;
			txtProcessingHourCost.TextAlign = HorizontalAlignment.Right;
			// 
			// lblProcessingHourCost
			// 
			lblProcessingHourCost.Location = new Point(345, 50);
			lblProcessingHourCost.Name = "lblProcessingHourCost";
			lblProcessingHourCost.Size = new Size(112, 16);
			lblProcessingHourCost.TabIndex = 52;
			lblProcessingHourCost.Text = "Påslag bearbetning:";
			// 
			// txtAdditionSteelHourCost
			// 
			txtAdditionSteelHourCost.Location = new Point(465, 26);
			txtAdditionSteelHourCost.Name = "txtAdditionSteelHourCost";
			txtAdditionSteelHourCost.Size = new Size(64, 20);
			txtAdditionSteelHourCost.TabIndex = 41;
			txtAdditionSteelHourCost.TextAlign = HorizontalAlignment.Right;
			// 
			// lblAdditionSteelHourCost
			// 
			lblAdditionSteelHourCost.Location = new Point(345, 26);
			lblAdditionSteelHourCost.Name = "lblAdditionSteelHourCost";
			lblAdditionSteelHourCost.Size = new Size(112, 16);
			lblAdditionSteelHourCost.TabIndex = 50;
			lblAdditionSteelHourCost.Text = "Påslag stålmaterial:";
			// 
			// txtMileageHourCost
			// 
			txtMileageHourCost.Location = new Point(152, 120);
			txtMileageHourCost.Name = "txtMileageHourCost";
			txtMileageHourCost.Size = new Size(64, 20);
			txtMileageHourCost.TabIndex = 40;
			txtMileageHourCost.TextAlign = HorizontalAlignment.Right;
			txtMileageHourCost.Visible = false;
			// 
			// lblMileageHourCost
			// 
			lblMileageHourCost.Location = new Point(32, 120);
			lblMileageHourCost.Name = "lblMileageHourCost";
			lblMileageHourCost.Size = new Size(112, 16);
			lblMileageHourCost.TabIndex = 48;
			lblMileageHourCost.Text = "Bilersättning:";
			lblMileageHourCost.Visible = false;
			// 
			// txtPerDiemHourCost
			// 
			txtPerDiemHourCost.Location = new Point(152, 96);
			txtPerDiemHourCost.Name = "txtPerDiemHourCost";
			txtPerDiemHourCost.Size = new Size(64, 20);
			txtPerDiemHourCost.TabIndex = 39;
			txtPerDiemHourCost.TextAlign = HorizontalAlignment.Right;
			txtPerDiemHourCost.Visible = false;
			// 
			// lblPerDiemHourCost
			// 
			lblPerDiemHourCost.Location = new Point(32, 96);
			lblPerDiemHourCost.Name = "lblPerDiemHourCost";
			lblPerDiemHourCost.Size = new Size(112, 16);
			lblPerDiemHourCost.TabIndex = 46;
			lblPerDiemHourCost.Text = "Traktamente:";
			lblPerDiemHourCost.Visible = false;
			// 
			// txtPaintingHourCost
			// 
			txtPaintingHourCost.Location = new Point(152, 72);
			txtPaintingHourCost.Name = "txtPaintingHourCost";
			txtPaintingHourCost.Size = new Size(64, 20);
			txtPaintingHourCost.TabIndex = 38;
			txtPaintingHourCost.TextAlign = HorizontalAlignment.Right;
			// 
			// lblPaintingHourCost
			// 
			lblPaintingHourCost.Location = new Point(32, 72);
			lblPaintingHourCost.Name = "lblPaintingHourCost";
			lblPaintingHourCost.Size = new Size(112, 16);
			lblPaintingHourCost.TabIndex = 44;
			lblPaintingHourCost.Text = "Timkostnad målning:";
			// 
			// txtMontageHourCost
			// 
			txtMontageHourCost.Location = new Point(152, 48);
			txtMontageHourCost.Name = "txtMontageHourCost";
			txtMontageHourCost.Size = new Size(64, 20);
			txtMontageHourCost.TabIndex = 37;
			txtMontageHourCost.TextAlign = HorizontalAlignment.Right;
			// 
			// lblMontageHourCost
			// 
			lblMontageHourCost.Location = new Point(32, 48);
			lblMontageHourCost.Name = "lblMontageHourCost";
			lblMontageHourCost.Size = new Size(128, 16);
			lblMontageHourCost.TabIndex = 42;
			lblMontageHourCost.Text = "Timkostnad montage:";
			// 
			// txtWorkshopHourCost
			// 
			txtWorkshopHourCost.Location = new Point(152, 24);
			txtWorkshopHourCost.Name = "txtWorkshopHourCost";
			txtWorkshopHourCost.Size = new Size(64, 20);
			txtWorkshopHourCost.TabIndex = 36;
			txtWorkshopHourCost.TextAlign = HorizontalAlignment.Right;
			// 
			// lblWorkshopHourCost
			// 
			lblWorkshopHourCost.Location = new Point(32, 24);
			lblWorkshopHourCost.Name = "lblWorkshopHourCost";
			lblWorkshopHourCost.Size = new Size(112, 16);
			lblWorkshopHourCost.TabIndex = 40;
			lblWorkshopHourCost.Text = "Timkostnad verkstad:";
			// 
			// panelCompanyStandardSpec
			// 
			panelCompanyStandardSpec.Controls.Add(lblCaption);
			panelCompanyStandardSpec.Controls.Add(grbStandarSpec);
			panelCompanyStandardSpec.Dock = DockStyle.Fill;
			panelCompanyStandardSpec.Location = new Point(0, 0);
			panelCompanyStandardSpec.Name = "panelCompanyStandardSpec";
			panelCompanyStandardSpec.Size = new Size(1920, 1200);
			panelCompanyStandardSpec.TabIndex = 13;
			panelCompanyStandardSpec.Visible = false;
			// 
			// lblCaption
			// 
			lblCaption.AutoSize = true;
			lblCaption.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblCaption.ForeColor = Color.SteelBlue;
			lblCaption.Location = new Point(4, 1);
			lblCaption.Name = "lblCaption";
			lblCaption.Size = new Size(184, 20);
			lblCaption.TabIndex = 1;
			lblCaption.Text = "Standardspecifikation";
			// 
			// grbStandarSpec
			// 
			grbStandarSpec.Controls.Add(btnBrowse);
			grbStandarSpec.Controls.Add(lblObjectName);
			grbStandarSpec.Controls.Add(gbPrice);
			grbStandarSpec.Controls.Add(gbMontage);
			grbStandarSpec.Controls.Add(gbPriceCalc);
			grbStandarSpec.Controls.Add(gbPaint);
			grbStandarSpec.Controls.Add(gbWasteCalc);
			grbStandarSpec.Controls.Add(gbPriceIndex);
			grbStandarSpec.Controls.Add(gbCutting);
			grbStandarSpec.Controls.Add(txtStandardFolder);
			grbStandarSpec.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			grbStandarSpec.Location = new Point(99, 150);
			grbStandarSpec.Name = "grbStandarSpec";
			grbStandarSpec.Size = new Size(720, 384);
			grbStandarSpec.TabIndex = 0;
			grbStandarSpec.TabStop = false;
			grbStandarSpec.Leave += new EventHandler(grbStandarSpec_Leave);
			// 
			// btnBrowse
			// 
			btnBrowse.Location = new Point(643, 36);
			btnBrowse.Name = "btnBrowse";
			btnBrowse.Size = new Size(58, 24);
			btnBrowse.TabIndex = 76;
			btnBrowse.Text = "Bläddra";
			btnBrowse.Click += new EventHandler(btnBrowse_Click);
			// 
			// lblObjectName
			// 
			lblObjectName.Location = new Point(19, 40);
			lblObjectName.Name = "lblObjectName";
			lblObjectName.Size = new Size(96, 16);
			lblObjectName.TabIndex = 45;
			lblObjectName.Text = "Standardmapp:";
			// 
			// gbPrice
			// 
			gbPrice.Controls.Add(lblPerCentDiscount);
			gbPrice.Controls.Add(chkSteelPriceKrPerM);
			gbPrice.Controls.Add(txtDiscount);
			gbPrice.Controls.Add(cboSupplier);
			gbPrice.Controls.Add(lblStandardSupplier);
			gbPrice.Location = new Point(16, 80);
			gbPrice.Name = "gbPrice";
			gbPrice.Size = new Size(216, 144);
			gbPrice.TabIndex = 71;
			gbPrice.TabStop = false;
			gbPrice.Text = "Priser";
			// 
			// lblPerCentDiscount
			// 
			lblPerCentDiscount.Location = new Point(56, 68);
			lblPerCentDiscount.Name = "lblPerCentDiscount";
			lblPerCentDiscount.Size = new Size(104, 16);
			lblPerCentDiscount.TabIndex = 5;
			lblPerCentDiscount.Text = "% rabatt på stål";
			// 
			// chkSteelPriceKrPerM
			// 
			chkSteelPriceKrPerM.Location = new Point(8, 104);
			chkSteelPriceKrPerM.Name = "chkSteelPriceKrPerM";
			chkSteelPriceKrPerM.Size = new Size(112, 24);
			chkSteelPriceKrPerM.TabIndex = 73;
			chkSteelPriceKrPerM.Text = "Stålpris Kr/m";
			// 
			// txtDiscount
			// 
			txtDiscount.BorderStyle = BorderStyle.FixedSingle;
			txtDiscount.Location = new Point(8, 64);
			txtDiscount.Name = "txtDiscount";
			txtDiscount.Size = new Size(40, 20);
			txtDiscount.TabIndex = 74;
			txtDiscount.Text = "0";
			// 
			// cboSupplier
			// 
			cboSupplier.Location = new Point(8, 32);
			cboSupplier.Name = "cboSupplier";
			cboSupplier.Size = new Size(152, 22);
			cboSupplier.TabIndex = 72;
			// 
			// lblStandardSupplier
			// 
			lblStandardSupplier.Location = new Point(8, 16);
			lblStandardSupplier.Name = "lblStandardSupplier";
			lblStandardSupplier.Size = new Size(88, 16);
			lblStandardSupplier.TabIndex = 0;
			lblStandardSupplier.Text = "Stålleverantör";
			// 
			// gbMontage
			// 
			gbMontage.Controls.Add(rbMontageNo);
			gbMontage.Controls.Add(rbMontageYes);
			gbMontage.Location = new Point(448, 144);
			gbMontage.Name = "gbMontage";
			gbMontage.Size = new Size(256, 56);
			gbMontage.TabIndex = 52;
			gbMontage.TabStop = false;
			gbMontage.Text = "Montage";
			// 
			// rbMontageNo
			// 
			rbMontageNo.Location = new Point(144, 24);
			rbMontageNo.Name = "rbMontageNo";
			rbMontageNo.Size = new Size(44, 16);
			rbMontageNo.TabIndex = 54;
			rbMontageNo.Text = "Nej";
			// 
			// rbMontageYes
			// 
			rbMontageYes.Checked = true;
			rbMontageYes.Location = new Point(64, 24);
			rbMontageYes.Name = "rbMontageYes";
			rbMontageYes.Size = new Size(48, 16);
			rbMontageYes.TabIndex = 53;
			rbMontageYes.TabStop = true;
			rbMontageYes.Text = "Ja";
			// 
			// gbPriceCalc
			// 
			gbPriceCalc.Controls.Add(rbPriceCalcNo);
			gbPriceCalc.Controls.Add(rbPriceCalcYes);
			gbPriceCalc.Location = new Point(240, 80);
			gbPriceCalc.Name = "gbPriceCalc";
			gbPriceCalc.Size = new Size(200, 56);
			gbPriceCalc.TabIndex = 40;
			gbPriceCalc.TabStop = false;
			gbPriceCalc.Text = "Prisberäkning";
			// 
			// rbPriceCalcNo
			// 
			rbPriceCalcNo.Location = new Point(112, 24);
			rbPriceCalcNo.Name = "rbPriceCalcNo";
			rbPriceCalcNo.Size = new Size(40, 16);
			rbPriceCalcNo.TabIndex = 51;
			rbPriceCalcNo.Text = "Nej";
			rbPriceCalcNo.CheckedChanged += new EventHandler(rbPriceCalcNo_CheckedChanged);
			// 
			// rbPriceCalcYes
			// 
			rbPriceCalcYes.Checked = true;
			rbPriceCalcYes.Location = new Point(48, 24);
			rbPriceCalcYes.Name = "rbPriceCalcYes";
			rbPriceCalcYes.Size = new Size(40, 16);
			rbPriceCalcYes.TabIndex = 50;
			rbPriceCalcYes.TabStop = true;
			rbPriceCalcYes.Text = "Ja";
			rbPriceCalcYes.CheckedChanged += new EventHandler(rbPriceCalcYes_CheckedChanged);
			// 
			// gbPaint
			// 
			gbPaint.Controls.Add(chkPaintDisabled);
			gbPaint.Controls.Add(rbPaintNo);
			gbPaint.Controls.Add(rbPaintManual);
			gbPaint.Controls.Add(rbPaintSys1);
			gbPaint.Location = new Point(16, 232);
			gbPaint.Name = "gbPaint";
			gbPaint.Size = new Size(216, 136);
			gbPaint.TabIndex = 66;
			gbPaint.TabStop = false;
			gbPaint.Text = "Målning";
			// 
			// chkPaintDisabled
			// 
			chkPaintDisabled.Checked = true;
			chkPaintDisabled.CheckState = CheckState.Checked;
			chkPaintDisabled.Location = new Point(16, 96);
			chkPaintDisabled.Name = "chkPaintDisabled";
			chkPaintDisabled.Size = new Size(184, 16);
			chkPaintDisabled.TabIndex = 70;
			chkPaintDisabled.Text = "Inget målningsindex";
			chkPaintDisabled.Visible = false;
			// 
			// rbPaintNo
			// 
			rbPaintNo.Location = new Point(16, 72);
			rbPaintNo.Name = "rbPaintNo";
			rbPaintNo.Size = new Size(184, 16);
			rbPaintNo.TabIndex = 69;
			rbPaintNo.Text = "Ingen målning";
			// 
			// rbPaintManual
			// 
			rbPaintManual.Checked = true;
			rbPaintManual.Location = new Point(16, 48);
			rbPaintManual.Name = "rbPaintManual";
			rbPaintManual.Size = new Size(184, 16);
			rbPaintManual.TabIndex = 8;
			rbPaintManual.TabStop = true;
			rbPaintManual.Text = "Manuell inmatning";
			// 
			// rbPaintSys1
			// 
			rbPaintSys1.Location = new Point(16, 24);
			rbPaintSys1.Name = "rbPaintSys1";
			rbPaintSys1.Size = new Size(192, 16);
			rbPaintSys1.TabIndex = 6;
			rbPaintSys1.Text = "Målningssystem 1 som standard";
			// 
			// gbWasteCalc
			// 
			gbWasteCalc.Controls.Add(lblKrKg);
			gbWasteCalc.Controls.Add(txtWasteCost);
			gbWasteCalc.Controls.Add(lblperCent);
			gbWasteCalc.Controls.Add(txtWastePercent);
			gbWasteCalc.Controls.Add(rbWastePercent);
			gbWasteCalc.Controls.Add(rbWasteCalcDisabeled);
			gbWasteCalc.Controls.Add(rbWasteCalcByApp);
			gbWasteCalc.Location = new Point(448, 208);
			gbWasteCalc.Name = "gbWasteCalc";
			gbWasteCalc.Size = new Size(256, 160);
			gbWasteCalc.TabIndex = 61;
			gbWasteCalc.TabStop = false;
			gbWasteCalc.Text = "Spillberäkning";
			// 
			// lblKrKg
			// 
			lblKrKg.Location = new Point(168, 101);
			lblKrKg.Name = "lblKrKg";
			lblKrKg.Size = new Size(40, 16);
			lblKrKg.TabIndex = 7;
			lblKrKg.Text = "Kr/Kg";
			// 
			// txtWasteCost
			// 
			txtWasteCost.BorderStyle = BorderStyle.FixedSingle;
			txtWasteCost.Location = new Point(128, 101);
			txtWasteCost.Name = "txtWasteCost";
			txtWasteCost.Size = new Size(32, 20);
			txtWasteCost.TabIndex = 65;
			txtWasteCost.Text = "0";
			// 
			// lblperCent
			// 
			lblperCent.Location = new Point(104, 101);
			lblperCent.Name = "lblperCent";
			lblperCent.Size = new Size(16, 16);
			lblperCent.TabIndex = 5;
			lblperCent.Text = "%";
			// 
			// txtWastePercent
			// 
			txtWastePercent.BorderStyle = BorderStyle.FixedSingle;
			txtWastePercent.Location = new Point(64, 101);
			txtWastePercent.Name = "txtWastePercent";
			txtWastePercent.Size = new Size(32, 20);
			txtWastePercent.TabIndex = 64;
			txtWastePercent.Text = "0";
			// 
			// rbWastePercent
			// 
			rbWastePercent.Location = new Point(16, 101);
			rbWastePercent.Name = "rbWastePercent";
			rbWastePercent.Size = new Size(56, 16);
			rbWastePercent.TabIndex = 63;
			rbWastePercent.Text = "Skrot";
			// 
			// rbWasteCalcDisabeled
			// 
			rbWasteCalcDisabeled.Location = new Point(16, 69);
			rbWasteCalcDisabeled.Name = "rbWasteCalcDisabeled";
			rbWasteCalcDisabeled.Size = new Size(176, 16);
			rbWasteCalcDisabeled.TabIndex = 62;
			rbWasteCalcDisabeled.Text = "Skrotkostnad beräknas inte";
			// 
			// rbWasteCalcByApp
			// 
			rbWasteCalcByApp.Checked = true;
			rbWasteCalcByApp.Location = new Point(16, 37);
			rbWasteCalcByApp.Name = "rbWasteCalcByApp";
			rbWasteCalcByApp.Size = new Size(216, 16);
			rbWasteCalcByApp.TabIndex = 61;
			rbWasteCalcByApp.TabStop = true;
			rbWasteCalcByApp.Text = "Skrotkostnad beäknas av programmet";
			// 
			// gbPriceIndex
			// 
			gbPriceIndex.Controls.Add(rbPriceIndexNo);
			gbPriceIndex.Controls.Add(rbPrisIndex4);
			gbPriceIndex.Controls.Add(rbPrisIndex2);
			gbPriceIndex.Controls.Add(rbPrisIndex1);
			gbPriceIndex.Controls.Add(rbPrisIndex3);
			gbPriceIndex.Location = new Point(448, 80);
			gbPriceIndex.Name = "gbPriceIndex";
			gbPriceIndex.Size = new Size(256, 56);
			gbPriceIndex.TabIndex = 55;
			gbPriceIndex.TabStop = false;
			gbPriceIndex.Text = "Prisindex";
			// 
			// rbPriceIndexNo
			// 
			rbPriceIndexNo.Location = new Point(208, 24);
			rbPriceIndexNo.Name = "rbPriceIndexNo";
			rbPriceIndexNo.Size = new Size(40, 16);
			rbPriceIndexNo.TabIndex = 60;
			rbPriceIndexNo.Text = "Ej";
			// 
			// rbPrisIndex4
			// 
			rbPrisIndex4.Location = new Point(160, 24);
			rbPrisIndex4.Name = "rbPrisIndex4";
			rbPrisIndex4.Size = new Size(24, 16);
			rbPrisIndex4.TabIndex = 59;
			rbPrisIndex4.Text = "4";
			// 
			// rbPrisIndex2
			// 
			rbPrisIndex2.Location = new Point(64, 24);
			rbPrisIndex2.Name = "rbPrisIndex2";
			rbPrisIndex2.Size = new Size(32, 16);
			rbPrisIndex2.TabIndex = 57;
			rbPrisIndex2.Text = "2";
			// 
			// rbPrisIndex1
			// 
			rbPrisIndex1.Checked = true;
			rbPrisIndex1.Location = new Point(16, 24);
			rbPrisIndex1.Name = "rbPrisIndex1";
			rbPrisIndex1.Size = new Size(24, 16);
			rbPrisIndex1.TabIndex = 56;
			rbPrisIndex1.TabStop = true;
			rbPrisIndex1.Text = "1";
			// 
			// rbPrisIndex3
			// 
			rbPrisIndex3.Location = new Point(112, 24);
			rbPrisIndex3.Name = "rbPrisIndex3";
			rbPrisIndex3.Size = new Size(32, 16);
			rbPrisIndex3.TabIndex = 58;
			rbPrisIndex3.Text = "3";
			// 
			// gbCutting
			// 
			gbCutting.Controls.Add(chkCutStatedInDegrees);
			gbCutting.Controls.Add(chkCutList);
			gbCutting.Controls.Add(rbCutNo);
			gbCutting.Controls.Add(rbCutManual);
			gbCutting.Controls.Add(rbCutDiagonal);
			gbCutting.Controls.Add(rbCutStraight);
			gbCutting.Controls.Add(lblSawWidth);
			gbCutting.Controls.Add(txtSawWidth);
			gbCutting.Controls.Add(txtOvermeasure);
			gbCutting.Controls.Add(lblOverMeasure);
			gbCutting.Location = new Point(240, 144);
			gbCutting.Name = "gbCutting";
			gbCutting.Size = new Size(200, 224);
			gbCutting.TabIndex = 32;
			gbCutting.TabStop = false;
			gbCutting.Text = "Kapning";
			// 
			// chkCutStatedInDegrees
			// 
			chkCutStatedInDegrees.Location = new Point(16, 128);
			chkCutStatedInDegrees.Name = "chkCutStatedInDegrees";
			chkCutStatedInDegrees.Size = new Size(168, 16);
			chkCutStatedInDegrees.TabIndex = 39;
			chkCutStatedInDegrees.Text = "Snedkapning anges i grader";
			// 
			// chkCutList
			// 
			chkCutList.Checked = true;
			chkCutList.CheckState = CheckState.Checked;
			chkCutList.Location = new Point(120, 104);
			chkCutList.Name = "chkCutList";
			chkCutList.Size = new Size(80, 16);
			chkCutList.TabIndex = 38;
			chkCutList.Text = "Kaplista";
			chkCutList.Visible = false;
			// 
			// rbCutNo
			// 
			rbCutNo.Location = new Point(16, 104);
			rbCutNo.Name = "rbCutNo";
			rbCutNo.Size = new Size(152, 16);
			rbCutNo.TabIndex = 36;
			rbCutNo.Text = "Ingen kapning";
			// 
			// rbCutManual
			// 
			rbCutManual.Location = new Point(16, 76);
			rbCutManual.Name = "rbCutManual";
			rbCutManual.Size = new Size(152, 16);
			rbCutManual.TabIndex = 35;
			rbCutManual.Text = "Manuell inmatning";
			// 
			// rbCutDiagonal
			// 
			rbCutDiagonal.Location = new Point(16, 49);
			rbCutDiagonal.Name = "rbCutDiagonal";
			rbCutDiagonal.Size = new Size(152, 16);
			rbCutDiagonal.TabIndex = 34;
			rbCutDiagonal.Text = "Sned kapningsstandard";
			// 
			// rbCutStraight
			// 
			rbCutStraight.Checked = true;
			rbCutStraight.Location = new Point(16, 24);
			rbCutStraight.Name = "rbCutStraight";
			rbCutStraight.Size = new Size(152, 16);
			rbCutStraight.TabIndex = 33;
			rbCutStraight.TabStop = true;
			rbCutStraight.Text = "Rak kapningsstandard";
			// 
			// lblSawWidth
			// 
			lblSawWidth.Location = new Point(16, 160);
			lblSawWidth.Name = "lblSawWidth";
			lblSawWidth.Size = new Size(64, 24);
			lblSawWidth.TabIndex = 80;
			lblSawWidth.Text = "Sågbredd";
			lblSawWidth.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txtSawWidth
			// 
			txtSawWidth.BorderStyle = BorderStyle.FixedSingle;
			txtSawWidth.Location = new Point(80, 160);
			txtSawWidth.Name = "txtSawWidth";
			txtSawWidth.Size = new Size(32, 20);
			txtSawWidth.TabIndex = 77;
			// 
			// txtOvermeasure
			// 
			txtOvermeasure.BorderStyle = BorderStyle.FixedSingle;
			txtOvermeasure.Location = new Point(80, 184);
			txtOvermeasure.Name = "txtOvermeasure";
			txtOvermeasure.Size = new Size(32, 20);
			txtOvermeasure.TabIndex = 78;
			// 
			// lblOverMeasure
			// 
			lblOverMeasure.Location = new Point(16, 184);
			lblOverMeasure.Name = "lblOverMeasure";
			lblOverMeasure.Size = new Size(64, 24);
			lblOverMeasure.TabIndex = 79;
			lblOverMeasure.Text = "Övermått";
			lblOverMeasure.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txtStandardFolder
			// 
			txtStandardFolder.Location = new Point(116, 38);
			txtStandardFolder.Name = "txtStandardFolder";
			txtStandardFolder.Size = new Size(519, 20);
			txtStandardFolder.TabIndex = 30;
			// 
			// UserSettings
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(panelCompanyStandardSpec);
			this.Controls.Add(gbUserSetting);
			this.Name = "UserSettings";
			this.Size = new Size(1920, 1200);
			this.Load += new EventHandler(UserSettings_Load);
			this.Resize += new EventHandler(UserSettings_Resize);
			gbUserSetting.ResumeLayout(false);
			panelCompanySettings.ResumeLayout(false);
			panelCompanySettings.PerformLayout();
			gbCompanyInfo.ResumeLayout(false);
			gbCompanyInfo.PerformLayout();
			panelCompanyDatabase.ResumeLayout(false);
			panelCompanyDatabase.PerformLayout();
			grbDatabaseSettings.ResumeLayout(false);
			gbDataBaseSettings.ResumeLayout(false);
			gbDataBaseSettings.PerformLayout();
			gbDatabaseVelmeNix.ResumeLayout(false);
			gbDatabaseVelmeNix.PerformLayout();
			panelCompanyMachinecost.ResumeLayout(false);
			panelCompanyMachinecost.PerformLayout();
			grbMachineCosts.ResumeLayout(false);
			dgCompanyMachinecost.EndInit();
			panelCompanyStandardText.ResumeLayout(false);
			panelCompanyStandardText.PerformLayout();
			dgMiscActivity.EndInit();
			dgMiscCost.EndInit();
			panelCompanyPriceindex.ResumeLayout(false);
			panelCompanyPriceindex.PerformLayout();
			grbPriceIndexes.ResumeLayout(false);
			grbPriceIndexJtal.ResumeLayout(false);
			dgPriceindexJtal.EndInit();
			grbPriceIndex1.ResumeLayout(false);
			dgPriceIndex1.EndInit();
			grbPriceIndex2.ResumeLayout(false);
			dgPriceIndex2.EndInit();
			grbPriceIndex4.ResumeLayout(false);
			dgPriceIndex4.EndInit();
			grbPriceIndex3.ResumeLayout(false);
			dgPriceIndex3.EndInit();
			panelCompanyCosts.ResumeLayout(false);
			panelCompanyCosts.PerformLayout();
			grbPainting.ResumeLayout(false);
			dgPaintingCost.EndInit();
			grbJtal.ResumeLayout(false);
			dgKoefficient.EndInit();
			grbCostsPerHour.ResumeLayout(false);
			grbCostsPerHour.PerformLayout();
			panelCompanyStandardSpec.ResumeLayout(false);
			panelCompanyStandardSpec.PerformLayout();
			grbStandarSpec.ResumeLayout(false);
			grbStandarSpec.PerformLayout();
			gbPrice.ResumeLayout(false);
			gbPrice.PerformLayout();
			gbMontage.ResumeLayout(false);
			gbPriceCalc.ResumeLayout(false);
			gbPaint.ResumeLayout(false);
			gbWasteCalc.ResumeLayout(false);
			gbWasteCalc.PerformLayout();
			gbPriceIndex.ResumeLayout(false);
			gbCutting.ResumeLayout(false);
			gbCutting.PerformLayout();
			ResumeLayout(false);
		}

        #endregion

		#region Load cost methods
		/// <summary>
		/// Retrieves RegistryKey from the Local Machine.
		/// If RegistryKey can not be found browse manually for it.
		/// </summary>
		private void CheckSettingRegisteryKey()
		{
			try
			{
				_settingsDatabasePath = RegistryHelper.GetValue("SettingsDatabasePath", "Software\\C1\\VelmeNix Euro\\Paths"); 
				// An empty registry value sets both failure flags, which makes UserSettings_Load
				// skip every page and leaves only the database panel. A path to a missing file
				// only shows that panel. The flags stay clear in that case, so the page load still
				// runs and reports the failure itself.
				if (_settingsDatabasePath == string.Empty)
				{
					MessageBox.Show(
						"Databas filen Settings.mdb hittas inte. Filen kan vara raderad eller flyttad. Välj folder som innehåller Settings.mdb",
						"Databasfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
					panelCompanyDatabase.Show();
                    _dbWrongFileError = true;
					_dbOpenFail = true;
				}
				else
				{
					// The path is wrapped in double quotes inside Data Source so a semicolon in it
					// does not split the connection string. The Jet 4.0 provider exists only as
					// 32-bit, so the process must run as 32-bit.
					_conSettingString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + '\u0022' + _settingsDatabasePath + '\u0022';
					_theSettingConnection = new OleDbConnection(_conSettingString);
					var fi = new FileInfo(_settingsDatabasePath);
					if (fi.Exists == false)
					{
						panelCompanyDatabase.Show();
					}
				}
			}
			catch (Exception exception)
			{
				_theLogger.Debug(exception);
			}
		}

		/// <summary>
		/// Retrieves RegistryKey from the Local Machine.
		/// If RegistryKey can not be found browse manually for it.
		/// </summary>
		private void CheckVelmeNixRegisteryKey()
		{
			try
			{
				_velmeNixDatabasePath = RegistryHelper.GetValue("VelmeNixDatabasePath", "Software\\C1\\VelmeNix Euro\\Paths");
				// Same rule as for the settings database, but without a message box.
				if (_velmeNixDatabasePath == string.Empty)
				{
					panelCompanyDatabase.Show();
					_dbWrongFileError = true;
					_dbOpenFail = true;
				}
				else
				{
					_conVelmeNixString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + '\u0022' + _velmeNixDatabasePath + '\u0022';
					_theVelmeNixConnection = new OleDbConnection(_conVelmeNixString);
					var fi = new FileInfo(_velmeNixDatabasePath);
					if (fi.Exists == false)
					{
						panelCompanyDatabase.Show();
					}
				}
			}
			catch (Exception exception)
			{
				Console.WriteLine(exception);
			}
		}

		/* Load Methods */

		private void LoadCompanyHourCost()
		{
			_theCompanySettingAdapter = new OleDbDataAdapter("SELECT * FROM Timkostnader", _theSettingConnection);
			_dsUserSetting = new DataSet();
			try
			{
				_theSettingConnection.Open();
				_theCompanySettingAdapter.Fill(_dsUserSetting, "CompanyHourCost");
				_theSettingConnection.Close();
			}
			catch (Exception exception)
			{
				_theLogger.Debug(exception);
				MessageBox.Show(exception.Message + "\n\nDatabasen som ska användas har blivit flyttad från mappen ..\\VelmeNix Euro\\Database. \n Välj mapp som innehåller filen Settings.mdb.", "Databasfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
				panelCompanyDatabase.Show();
				_dbOpenFail = true;
				_theSettingConnection.Close();
			}
			// Bindings are skipped when the Fill above or an earlier load has failed.
			if (_dbOpenFail.Equals(false))
			{
				// Each binding is cleared before it is added because this method runs again after
				// every hour-cost save. Adding a second binding for Text would throw.
				txtWorkshopHourCost.DataBindings.Clear();
				// A "Table.column" data member binds to the current row of that table, which is
				// the first row after Fill.
				txtWorkshopHourCost.DataBindings.Add("Text", _dsUserSetting, "CompanyHourCost.verkstad");
				txtMontageHourCost.DataBindings.Clear();
				txtMontageHourCost.DataBindings.Add("Text", _dsUserSetting, "CompanyHourCost.montage");
				txtPaintingHourCost.DataBindings.Clear();
				txtPaintingHourCost.DataBindings.Add("Text", _dsUserSetting, "CompanyHourCost.malning");
				txtPerDiemHourCost.DataBindings.Clear();
				txtPerDiemHourCost.DataBindings.Add("Text", _dsUserSetting, "CompanyHourCost.traktamente");
				txtMileageHourCost.DataBindings.Clear();
				txtMileageHourCost.DataBindings.Add("Text", _dsUserSetting, "CompanyHourCost.bilersattning");
				txtAdditionSteelHourCost.DataBindings.Clear();
				txtAdditionSteelHourCost.DataBindings.Add("Text", _dsUserSetting, "CompanyHourCost.paslagStal");
				txtProcessingHourCost.DataBindings.Clear();
				txtProcessingHourCost.DataBindings.Add("Text", _dsUserSetting, "CompanyHourCost.paslagBearbetning");
				txtAdditionPaintingHourCost.DataBindings.Clear();
				txtAdditionPaintingHourCost.DataBindings.Add("Text", _dsUserSetting, "CompanyHourCost.paslagMalning");
				txtAdditionManufacturingHourCost.DataBindings.Clear();
				txtAdditionManufacturingHourCost.DataBindings.Add("Text", _dsUserSetting, "CompanyHourCost.paslagTillverkning");
				txtAdditionMontageHourCost.DataBindings.Clear();
				txtAdditionMontageHourCost.DataBindings.Add("Text", _dsUserSetting, "CompanyHourCost.paslagMontage");
				txtAdditionMiscHourCost.DataBindings.Clear();
				txtAdditionMiscHourCost.DataBindings.Add("Text", _dsUserSetting, "CompanyHourCost.paslagOvrigt");
			}
		}

		private void LoadCompanySettings()
		{
			try
			{
				_theCompanySettingAdapter = new OleDbDataAdapter("SELECT * FROM Installningar", _theSettingConnection);
				_dsUserSetting = new DataSet();
				_theSettingConnection.Open();
				_theCompanySettingAdapter.Fill(_dsUserSetting, "UserSettings");
				_theSettingConnection.Close();
				// Cleared first for the same reason as in LoadCompanyHourCost.
				txtCompanySettingCompanyName.DataBindings.Clear();
				txtCompanySettingCompanyName.DataBindings.Add("Text", _dsUserSetting, "UserSettings.Foretag");
				txtCompanySettingAddress.DataBindings.Clear();
				txtCompanySettingAddress.DataBindings.Add("Text", _dsUserSetting, "UserSettings.Postadress");
				txtCompanySettingZipCode.DataBindings.Clear();
				txtCompanySettingZipCode.DataBindings.Add("Text", _dsUserSetting, "UserSettings.Postnr");
				txtCompanySettingCity.DataBindings.Clear();
				txtCompanySettingCity.DataBindings.Add("Text", _dsUserSetting, "UserSettings.Ort");
				txtCompanySettingPhone.DataBindings.Clear();
				txtCompanySettingPhone.DataBindings.Add("Text", _dsUserSetting, "UserSettings.Telefon");
				txtCompanySettingFax.DataBindings.Clear();
				txtCompanySettingFax.DataBindings.Add("Text", _dsUserSetting, "UserSettings.Fax");
				txtCompanySettingEmail.DataBindings.Clear();
				txtCompanySettingEmail.DataBindings.Add("Text", _dsUserSetting, "UserSettings.Epost");
				txtCompanySettingHandler.DataBindings.Clear();
				txtCompanySettingHandler.DataBindings.Add("Text", _dsUserSetting, "UserSettings.Handlaggare");
				txtCompanySettingOrganizationNumber.DataBindings.Clear();
				txtCompanySettingOrganizationNumber.DataBindings.Add("Text", _dsUserSetting, "UserSettings.Orgnr");
				txtCompanySettingCompanySeat.DataBindings.Clear();
				txtCompanySettingCompanySeat.DataBindings.Add("Text", _dsUserSetting, "UserSettings.Foretagssate");
				txtCompanySettingDelivery.DataBindings.Clear();
				txtCompanySettingDelivery.DataBindings.Add("Text", _dsUserSetting, "UserSettings.Leveransadress");
			}
			catch (FileNotFoundException exception)
			{
				_theLogger.Debug(exception);
				_dbOpenFail = true;
			}
			catch (Exception exception)
			{
				_theLogger.Debug(exception);
				MessageBox.Show(exception.Message + "\n\nDatabasen som ska användas har blivit flyttad från mappen ..\\VelmeNix Euro\\Database. \n Välj mapp som innehåller filen Settings.mdb.", "Databasfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
				_dbOpenFail = true;
				_theSettingConnection.Close();
			}
		}

		private void LoadCompanyMachineCost()
		{
			_theCompanyGridUpdateAdapter = new OleDbDataAdapter("SELECT * FROM Maskinkostnader", _theSettingConnection);
			_dsCompanyGridUpdate = new DataSet();
			try
			{
				_theSettingConnection.Open();
				_theCompanyGridUpdateAdapter.Fill(_dsCompanyGridUpdate, "MachineCost");
				_theSettingConnection.Close();
			}
			catch (Exception exception)
			{
				_theLogger.Debug(exception);
				MessageBox.Show(exception.Message + "\n\nDatabasen som ska användas har blivit flyttad från mappen ..\\VelmeNix Euro\\Database.\n\n Välj mapp som innehåller filen Settings.mdb.", "Databasfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
				_dbOpenFail = true;
				_theSettingConnection.Close();
				return;
			}
			// The ID column is hidden from the grid but kept in the table, because the generated
			// update command needs a key column from the SELECT.
			_dsCompanyGridUpdate.Tables["MachineCost"].Columns["maskinID"].ColumnMapping = MappingType.Hidden;
			dgCompanyMachinecost.DataSource = _dsCompanyGridUpdate.Tables["MachineCost"];
		}

		private void LoadCompanyPaintingcost()
		{
			_theCompanyGridUpdateAdapter = new OleDbDataAdapter("SELECT * FROM Malningskostnader", _theSettingConnection);
			_dsCompanyGridUpdate = new DataSet();
			try
			{
				_theSettingConnection.Open();
				_theCompanyGridUpdateAdapter.Fill(_dsCompanyGridUpdate, "PaintingCosts");
				_theSettingConnection.Close();
			}
			catch (Exception exception)
			{
				_theLogger.Debug(exception);
				MessageBox.Show(exception.Message + "\n\nDatabasen som ska användas har blivit flyttad från mappen ..\\VelmeNix Euro\\Database.\n\n Välj mapp som innehåller filen Settings.mdb.", "Databasfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
				_theSettingConnection.Close();
				return;
			}
			_dsCompanyGridUpdate.Tables["PaintingCosts"].Columns["malningskostnadID"].ColumnMapping = MappingType.Hidden;
			// These are display names for the grid. CompanyPaintingCostUpdate must rename them
			// back before saving.
			_dsCompanyGridUpdate.Tables["PaintingCosts"].Columns["leverantor"].ColumnName = "Leverantör";
			_dsCompanyGridUpdate.Tables["PaintingCosts"].Columns["behandling"].ColumnName = "Behandling";
			_dsCompanyGridUpdate.Tables["PaintingCosts"].Columns["krkvm"].ColumnName = "Kr/m²";
			dgPaintingCost.DataSource = _dsCompanyGridUpdate.Tables["PaintingCosts"];
			// Loads the coefficient grid and shows the costs panel, so the hour costs loaded
			// earlier become visible along with it.
			LoadCompanyCoeff();
		}

		private void LoadCompanyCoeff()
		{      
			_theCompanyCoeffAdapter = new OleDbDataAdapter("SELECT * FROM Malningskoefficient", _theSettingConnection);
			_dsUserSetting1 = new DataSet();
			try
			{
				_theSettingConnection.Open();
				_theCompanyCoeffAdapter.Fill(_dsUserSetting1, "PaintingCoef");
				_theSettingConnection.Close();
			}
			catch (Exception exception)
			{
				_theLogger.Debug(exception);
				MessageBox.Show(exception.Message);
				_theSettingConnection.Close();
				return;
			}
			_dsUserSetting1.Tables["PaintingCoef"].Columns["koeffID"].ColumnMapping = MappingType.Hidden;
			_dsUserSetting1.Tables["PaintingCoef"].Columns["jtal"].ColumnName = "J-tal m²/m";
			_dsUserSetting1.Tables["PaintingCoef"].Columns["koefficient"].ColumnName = "Koefficient";

			dgKoefficient.DataSource = _dsUserSetting1.Tables["PaintingCoef"];

			panelCompanyCosts.Show();
		}

		private void LoadCompanyJtal()
		{
			_theJtalAdapter = new OleDbDataAdapter("SELECT * FROM Jtal", _theSettingConnection);
			_dsJtal = new DataSet();
			try
			{
				_theSettingConnection.Open();
				_theJtalAdapter.Fill(_dsJtal, "Jnumber");
				_theSettingConnection.Close();
			}
			catch (Exception exception)
			{
				_theLogger.Debug(exception);
				MessageBox.Show(exception.Message + "\n\nDatabasen som ska användas har blivit flyttad från mappen ..\\VelmeNix Euro\\Database.\n\n Välj mapp som innehåller filen Settings.mdb.", "Databasfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
				_dbOpenFail = true;
				_theSettingConnection.Close();
				return;
			}
			_dsJtal.Tables["Jnumber"].Columns["jtalID"].ColumnMapping = MappingType.Hidden;
			_dsJtal.Tables["Jnumber"].Columns["jtal"].ColumnName = "J-Tal kg/m";
			dgPriceindexJtal.DataSource = _dsJtal.Tables["Jnumber"];
			// The price index panel is shown from here, so LoadCompanyJtal must stay the last of
			// the price index loads.
			panelCompanyPriceindex.Show();
		}

		private void LoadCompanyPriceIndex1()
		{
			_thePriceIndex1Adapter = new OleDbDataAdapter("SELECT * FROM Prisindex1", _theSettingConnection);
			_dsPriceIndex1 = new DataSet();
			try
			{
				_theSettingConnection.Open();
				_thePriceIndex1Adapter.Fill(_dsPriceIndex1, "PriceIndex1");
			}
			catch (Exception exception)
			{
				_theLogger.Debug(exception);
				MessageBox.Show(exception.Message + "\n\nDatabasen som ska användas har blivit flyttad från mappen ..\\VelmeNix Euro\\Database.\n\n Välj mapp som innehåller filen Settings.mdb.", "Databasfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
				_dbOpenFail = true;
				return;
			}
			finally
			{
				_theSettingConnection.Close();
			}
			// ID and jtal are hidden so the grid shows only the two hour columns beside the shared
			// J-tal grid. The short names fit the 43-pixel column width.
			_dsPriceIndex1.Tables["PriceIndex1"].Columns["prisindex1ID"].ColumnMapping = MappingType.Hidden;
			_dsPriceIndex1.Tables["PriceIndex1"].Columns["jtal"].ColumnMapping = MappingType.Hidden;
			_dsPriceIndex1.Tables["PriceIndex1"].Columns["tillverkning"].ColumnName = "Tillver";
			_dsPriceIndex1.Tables["PriceIndex1"].Columns["montering"].ColumnName = "Mont";
			dgPriceIndex1.DataSource = _dsPriceIndex1.Tables["PriceIndex1"];
		}

		private void LoadCompanyPriceIndex2()
		{
			_thePriceIndex2Adapter = new OleDbDataAdapter("SELECT * FROM Prisindex2", _theSettingConnection);
			_dsPriceIndex2 = new DataSet();
			try
			{
				_theSettingConnection.Open();
				_thePriceIndex2Adapter.Fill(_dsPriceIndex2, "PriceIndex2");
				_theSettingConnection.Close();
			}
			catch (Exception exception)
			{
				_theLogger.Debug(exception);
				MessageBox.Show(exception.Message + "\n\nDatabasen som ska användas har blivit flyttad från mappen ..\\VelmeNix Euro\\Database.\n\n Välj mapp som innehåller filen Settings.mdb.", "Databasfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
				_dbOpenFail = true;
				_theSettingConnection.Close();
				return;
			}
			_dsPriceIndex2.Tables["PriceIndex2"].Columns["prisindex2ID"].ColumnMapping = MappingType.Hidden;
			_dsPriceIndex2.Tables["PriceIndex2"].Columns["jtal"].ColumnMapping = MappingType.Hidden;
			_dsPriceIndex2.Tables["PriceIndex2"].Columns["tillverkning"].ColumnName = "Tillver";
			_dsPriceIndex2.Tables["PriceIndex2"].Columns["montering"].ColumnName = "Mont";
			dgPriceIndex2.DataSource = _dsPriceIndex2.Tables["PriceIndex2"];
		}

		private void LoadCompanyPriceIndex3()
		{
			_thePriceIndex3Adapter = new OleDbDataAdapter("SELECT * FROM Prisindex3", _theSettingConnection);
			_dsPriceIndex3 = new DataSet();
			try
			{
				_theSettingConnection.Open();
				_thePriceIndex3Adapter.Fill(_dsPriceIndex3, "PriceIndex3");
				_theSettingConnection.Close();
			}
			catch (Exception exception)
			{
				_theLogger.Debug(exception);
				MessageBox.Show(exception.Message + "\n\nDatabasen som ska användas har blivit flyttad från mappen ..\\VelmeNix Euro\\Database.\n\n Välj mapp som innehåller filen Settings.mdb.", "Databasfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
				_dbOpenFail = true;
				_theSettingConnection.Close();
				return;
			}
			_dsPriceIndex3.Tables["PriceIndex3"].Columns["prisindex3ID"].ColumnMapping = MappingType.Hidden;
			_dsPriceIndex3.Tables["PriceIndex3"].Columns["jtal"].ColumnMapping = MappingType.Hidden;
			_dsPriceIndex3.Tables["PriceIndex3"].Columns["tillverkning"].ColumnName = "Tillver";
			_dsPriceIndex3.Tables["PriceIndex3"].Columns["montering"].ColumnName = "Mont";
			dgPriceIndex3.DataSource = _dsPriceIndex3.Tables["PriceIndex3"];
		}

		private void LoadCompanyPriceIndex4()
		{
			_thePriceIndex4Adapter = new OleDbDataAdapter("SELECT * FROM Prisindex4", _theSettingConnection);
			_dsPriceIndex4 = new DataSet();
			try
			{
				_theSettingConnection.Open();
				_thePriceIndex4Adapter.Fill(_dsPriceIndex4, "PriceIndex4");
				_theSettingConnection.Close();
			}
			catch (Exception exception)
			{
				_theLogger.Debug(exception);
				MessageBox.Show(exception.Message + "\n\nDatabasen som ska användas har blivit flyttad från mappen ..\\VelmeNix Euro\\Database.\n\n Välj mapp som innehåller filen Settings.mdb.", "Databasfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
				_dbOpenFail = true;
				_theSettingConnection.Close();
				return;
			}
			_dsPriceIndex4.Tables["PriceIndex4"].Columns["prisindex4ID"].ColumnMapping = MappingType.Hidden;
			_dsPriceIndex4.Tables["PriceIndex4"].Columns["jtal"].ColumnMapping = MappingType.Hidden;
			_dsPriceIndex4.Tables["PriceIndex4"].Columns["tillverkning"].ColumnName = "Tillver";
			_dsPriceIndex4.Tables["PriceIndex4"].Columns["montering"].ColumnName = "Mont";
			dgPriceIndex4.DataSource = _dsPriceIndex4.Tables["PriceIndex4"];
		}

		private void LoadCompanyStandardSpec()
		{
			ReadStdSpec();
			ReadSawAndOwerMeasure();
			// Codes outside the listed cases fall through to the last option. This is how the
			// codes SaveStandardSpec writes for those options come back: CutStandard 4 selects
			// rbCutNo, PriceIndex 5 selects rbPriceIndexNo, WasteCalc 3 selects rbWastePercent,
			// and Painting 3 selects rbPaintNo.
			int cutStandard = _theStdSpec.CutStandard;
			switch (cutStandard)
			{
				case 1:
					rbCutStraight.Checked = true;
					break;
				case 2:
					rbCutDiagonal.Checked = true;
					break;
				case 3:
					rbCutManual.Checked = true;
					break;
				default:
					rbCutNo.Checked = true;
					break;
			}
			chkCutList.Checked = _theStdSpec.CuttingList;
			chkCutStatedInDegrees.Checked = _theStdSpec.UseDegrees;

			// Checking rbPriceCalcNo raises its CheckedChanged handler, which hides the groups
			// that only apply to price calculation.
			if (_theStdSpec.PriceCalculation)
			{
				rbPriceCalcYes.Checked = true;
			}
			else
			{
				rbPriceCalcNo.Checked = true;
			}
			if (_theStdSpec.Montage)
			{
				rbMontageYes.Checked = true;
			}
			else
			{
				rbMontageNo.Checked = true;
			}
			int priceIndex = _theStdSpec.PriceIndex;
			switch (priceIndex)
			{
				case 1:
					rbPrisIndex1.Checked = true;
					break;
				case 2:
					rbPrisIndex2.Checked = true;
					break;
				case 3:
					rbPrisIndex3.Checked = true;
					break;
				case 4:
					rbPrisIndex4.Checked = true;
					break;
				default:
					rbPriceIndexNo.Checked = true;
					break;
			}
			int wasteCalc = _theStdSpec.WasteCalc;
			switch (wasteCalc)
			{
				case 1:
					rbWasteCalcByApp.Checked = true;
					break;
				case 2:
					rbWasteCalcDisabeled.Checked = true;
					break;
				default:
					rbWastePercent.Checked = true;
					break;
			}
			txtWastePercent.Text = _theStdSpec.WastePercent;
			txtWasteCost.Text = _theStdSpec.WastePrice;
			int painting = _theStdSpec.Painting;
			switch (painting)
			{
				case 1:
					rbPaintSys1.Checked = true;
					break;
				case 2:
					rbPaintManual.Checked = true;
					break;
				default:
					rbPaintNo.Checked = true;
					break;
			}
			chkPaintDisabled.Checked = _theStdSpec.PaintingIndex;
			cboSupplier.Text = _theStdSpec.Supplier;
			chkSteelPriceKrPerM.Checked = _theStdSpec.PricePerMeter;
			txtDiscount.Text = _theStdSpec.Discount;
		}

		#endregion

		#region Update
		#region update methods
		private void CompanySettingUpdate()
		{
			try
			{
				// There are always seventeen slots. A slot whose text box is null is written as an
				// empty string, which clears that column on every save.
				var textBoxValues = new string[17];
				int count = 0;

				foreach (TextBox tb in _txtCompanySettingsArray)
				{
					if (tb != null)
					{
						textBoxValues[count] = tb.Text;
					}
					else
					{
						textBoxValues[count] = "";
					}
					count++;
				}

				_theSettingConnection.Open();
				_theCompanySettingAdapter = new OleDbDataAdapter();
				_theCompanySettingAdapter.SelectCommand = new OleDbCommand("SELECT * FROM Installningar", _theSettingConnection);
				_dsUserSetting = new DataSet("Settings");
				var companyDetailsAdaptationOleDb = new OleDbCommandBuilder(_theCompanySettingAdapter);
				_theCompanySettingAdapter.Fill(_dsUserSetting, "Settings");
				_theSettingConnection.Close();

				var loopCount1 = 1;
				foreach (var textBoxValue in textBoxValues)
				{
					// Values go in by position: slot k of textBoxValues lands in column k + 1 of
					// the first row. The order of _txtCompanySettingsArray must therefore match
					// the column order of Installningar after its first column. The table needs at
					// least one row and 18 columns, or the indexer throws and the catch shows the
					// message.
					_dsUserSetting.Tables["Settings"].Rows[0][loopCount1] = textBoxValue;
					loopCount1++;
				}

				_theSettingConnection.Open();
				_theCompanySettingAdapter.UpdateCommand = companyDetailsAdaptationOleDb.GetUpdateCommand();
				_theCompanySettingAdapter.Update(_dsUserSetting, "Settings");
				_theSettingConnection.Close();


			}
			catch (Exception objException)
			{

				_theLogger.Debug(objException, " 2008-01-25");
				MessageBox.Show(objException.Message, "Databasfel");

			}
		}

		private void CompanyHourCostUpdate()
		{
			bool isNumerical = true;

			var textBoxValues = new string[11];

			int count = 0;

			foreach (TextBox tb in _txtCompanyCostArray)
			{
				textBoxValues[count] = tb.Text;
				if (isNumerical)
				{
					// Empty input is stored as "0", and "0" skips parsing. float.Parse follows the
					// current culture's decimal separator. A negative value or unparsable text
					// blocks the whole save and shows a message.
					if (textBoxValues[count] == "")
					{
						textBoxValues[count] = "0";
					}
					else
					{
						if ((textBoxValues[count] != null) && (textBoxValues[count] != "0"))
						{
							try
							{
								var checkIfNumerical = float.Parse(textBoxValues[count].Trim());
								if (checkIfNumerical < 0)
								{
									isNumerical = false;
									MessageBox.Show("Du har skrivit in ett negativt värde i något av textfälten.\n\nKontrollera att textfälten innehåller positiva värden.", "Felaktig inmatning", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
							catch (Exception exception)
							{
								_theLogger.Debug(exception);
								MessageBox.Show(exception.Message + "\n\nDu har skrivit in en felaktigt värde i något av textfälten.\n\nKontrollera att textfälten innehåller positiva värden.", "Felaktig inmatning", MessageBoxButtons.OK, MessageBoxIcon.Error);
								isNumerical = false;
							}
						}
					}
					// count only advances while every value so far is valid. After the first bad
					// value, later boxes overwrite one slot, but nothing is saved then because
					// isNumerical is false.
					count++;
				}
			}
			if (isNumerical)
			{
				_theCompanySettingAdapter = new OleDbDataAdapter("SELECT * FROM Timkostnader", _theSettingConnection);
				_dsUserSetting = new DataSet("CompanyHourCostUpdate");

				_theSettingConnection.Open();
				_theCompanySettingAdapter.Fill(_dsUserSetting, "CompanyHourCostUpdate");
				_theSettingConnection.Close();

				int loopCount2 = 1;
				foreach (string textBoxValue in textBoxValues)
				{
					// The same positional rule applies here: value k goes to column k + 1 of the
					// first Timkostnader row, in the order of _txtCompanyCostArray.
					_dsUserSetting.Tables["CompanyHourCostUpdate"].Rows[0][loopCount2] = textBoxValue;
					loopCount2++;
				}

				try
				{
					var hourCostAdaptationOleDb = new OleDbCommandBuilder(_theCompanySettingAdapter);

					_theCompanySettingAdapter.UpdateCommand = hourCostAdaptationOleDb.GetUpdateCommand();
					_theSettingConnection.Open();
					_theCompanySettingAdapter.Update(_dsUserSetting, "CompanyHourCostUpdate");
					_theSettingConnection.Close();
				}
				catch (Exception exception)
				{
					_theLogger.Debug(exception);
					MessageBox.Show(exception.Message, "Databasfel");

				}
			}

			// The flag is reset after every hour-cost save, so the next Save writes the painting
			// grids unless the hour-cost group is entered again.
			_paintCostorHourCost = false;
		}

		private void CompanyMachineCostUpdate()
		{
			try
			{
				// Reuses the adapter from the last LoadCompanyMachineCost, so its SELECT defines
				// the columns to update. The grid is reloaded from the database afterwards.
				var machinecostAdaptationOleDb = new OleDbCommandBuilder(_theCompanyGridUpdateAdapter);

				_theCompanyGridUpdateAdapter.UpdateCommand = machinecostAdaptationOleDb.GetUpdateCommand();
				_theSettingConnection.Open();
				_theCompanyGridUpdateAdapter.Update(_dsCompanyGridUpdate, "MachineCost");
				_theSettingConnection.Close();
			}
			catch (Exception exception)
			{
				_theLogger.Debug(exception);
				MessageBox.Show(exception.Message, "Databasfel");
				_theSettingConnection.Close();
			}
			LoadCompanyMachineCost();
		}

		private void CompanyPaintingCostUpdate()
		{
			try
			{
				// The grid shows renamed columns, so the database names are put back first. The
				// adapter has no table mappings, and the generated update matches DataTable
				// columns to source columns by name.
				_dsCompanyGridUpdate.Tables["PaintingCosts"].Columns["Leverantör"].ColumnName = "leverantor";
				_dsCompanyGridUpdate.Tables["PaintingCosts"].Columns["Behandling"].ColumnName = "behandling";
				_dsCompanyGridUpdate.Tables["PaintingCosts"].Columns["Kr/m²"].ColumnName = "krkvm";
				_dsUserSetting1.Tables["PaintingCoef"].Columns["J-tal m²/m"].ColumnName = "jtal";
				// Column lookup ignores case when the name is unique, so this finds the
				// "Koefficient" display column and restores its lowercase name.
				_dsUserSetting1.Tables["PaintingCoef"].Columns["koefficient"].ColumnName = "koefficient";
				var costAdaptationOleDb = new OleDbCommandBuilder(_theCompanyGridUpdateAdapter);
				_theCompanySettingAdapter.UpdateCommand = costAdaptationOleDb.GetUpdateCommand();
				_theSettingConnection.Open();
				_theCompanyGridUpdateAdapter.UpdateCommand = costAdaptationOleDb.GetUpdateCommand();
				_theCompanyGridUpdateAdapter.Update(_dsCompanyGridUpdate, "PaintingCosts");
				_theSettingConnection.Close();
			}
			catch (Exception exception)
			{
				_theLogger.Debug(exception);
				MessageBox.Show(exception.Message, "Databasfel");
				if (_theSettingConnection.State == ConnectionState.Open)
				{
					_theSettingConnection.Close();
				}
			}
		}

		private void CompanyPaintingCoeffUpdate()
		{
			try
			{
				// The coefficient columns were renamed back in CompanyPaintingCostUpdate, which
				// SaveCostSettings runs just before this.
				var costAdaptationOleDb = new OleDbCommandBuilder(_theCompanyCoeffAdapter);
				_theCompanyCoeffAdapter.UpdateCommand = costAdaptationOleDb.GetUpdateCommand();
				_theSettingConnection.Open();
				_theCompanyCoeffAdapter.Update(_dsUserSetting1, "PaintingCoef");
				_theSettingConnection.Close();
			}
			catch (Exception exception)
			{
				_theLogger.Debug(exception);
				MessageBox.Show(exception.Message, "Databasfel");
				if (_theSettingConnection.State == ConnectionState.Open)
				{
					_theSettingConnection.Close();
				}
			}
		}

		private void CompanyPriceIndexUpdate()
		{
			// Each table is renamed back before its own update, for the same name-matching reason
			// as the painting grids.
			_dsPriceIndex1.Tables["PriceIndex1"].Columns["Tillver"].ColumnName = "tillverkning";
			_dsPriceIndex1.Tables["PriceIndex1"].Columns["Mont"].ColumnName = "montering";
			try
			{
				// A command builder attaches to its adapter and supplies the update commands
				// during Update. It must exist before Update is called, which is why the variable
				// is reassigned for each adapter.
				var companySettingAdaptationOleDb = new OleDbCommandBuilder(_thePriceIndex1Adapter);
				_theSettingConnection.Open();
				// The connection stays open across all five updates and is closed once in finally.
				// An exception stops the remaining tables from being saved.
				_thePriceIndex1Adapter.Update(_dsPriceIndex1, "PriceIndex1");
				
				_dsPriceIndex2.Tables["PriceIndex2"].Columns["Tillver"].ColumnName = "tillverkning";
				_dsPriceIndex2.Tables["PriceIndex2"].Columns["Mont"].ColumnName = "montering";
				companySettingAdaptationOleDb = new OleDbCommandBuilder(_thePriceIndex2Adapter);
				_thePriceIndex2Adapter.Update(_dsPriceIndex2, "PriceIndex2");
				
				_dsPriceIndex3.Tables["PriceIndex3"].Columns["Tillver"].ColumnName = "tillverkning";
				_dsPriceIndex3.Tables["PriceIndex3"].Columns["Mont"].ColumnName = "montering";
				companySettingAdaptationOleDb = new OleDbCommandBuilder(_thePriceIndex3Adapter);
				_thePriceIndex3Adapter.Update(_dsPriceIndex3, "PriceIndex3");
				
				_dsPriceIndex4.Tables["PriceIndex4"].Columns["Tillver"].ColumnName = "tillverkning";
				_dsPriceIndex4.Tables["PriceIndex4"].Columns["Mont"].ColumnName = "montering";
				companySettingAdaptationOleDb = new OleDbCommandBuilder(_thePriceIndex4Adapter);
				_thePriceIndex4Adapter.Update(_dsPriceIndex4, "PriceIndex4");
				
				_dsJtal.Tables["Jnumber"].Columns["J-Tal kg/m"].ColumnName = "jtal";
				companySettingAdaptationOleDb = new OleDbCommandBuilder(_theJtalAdapter);
				_theJtalAdapter.Update(_dsJtal, "Jnumber");
			}
			catch (Exception exception)
			{
				_theLogger.Debug(exception);
                MessageBox.Show(exception.Message, "Databasfel");
			}
			finally
			{
				_theSettingConnection.Close();
			}
			// Reloading builds fresh DataSets. This puts back the short display names and hides
			// the ID and jtal columns again, whether or not the save succeeded.
			LoadCompanyPriceIndex1();
			LoadCompanyPriceIndex2();
			LoadCompanyPriceIndex3();
			LoadCompanyPriceIndex4();
			LoadCompanyJtal();
		}

		private void SetNewEuroSpecDirectory()
		{
			if (ofBrowserDialog.ShowDialog() != DialogResult.OK) return;
			try
			{
				string selectedPath = ofBrowserDialog.SelectedPath;
				RegistryHelper.SetValue("SpecFilesPath", selectedPath, RegKey.Paths);
				txtStandardFolder.Text = selectedPath;
			}
			catch (Exception exception)
			{
				_theLogger.Debug(exception);
			}
		}

		private void GetEuroSpecDirectory()
		{
			try
			{
				txtStandardFolder.Text = RegistryHelper.GetValue("SpecFilesPath", RegKey.Paths);

			}
			catch (Exception exception)
			{
				_theLogger.Debug(exception);
			}
		}

		/// <summary>
		/// Writes the whole spec with BinaryFormatter. ReadStdSpec reads it back through the
		/// restricted binder.
		/// </summary>
		private void WriteStdSpec()
		{
			try
			{
				var path = RegistryHelper.GetValue("ProgramData", RegKey.Paths);
				var binSerializer = new BinaryFormatter();
				// FileMode.Create replaces any existing StdSpec.bin. The folder comes from the
				// ProgramData value under the Paths key.
				Stream writeStream = new FileStream(string.Format("{0}\\StdSpec.bin", path), FileMode.Create, FileAccess.Write, FileShare.None);
				binSerializer.Serialize(writeStream, _theStdSpec);
				writeStream.Flush();
				writeStream.Close();
			}
			catch (Exception exception)
			{
				MessageBox.Show("Det gick inte att spara standard-specen.");
				_theLogger.Debug(exception);
			}
		}

		private void ReadStdSpec()
		{
			try
			{
				var path = RegistryHelper.GetValue("ProgramData", RegKey.Paths);
				// The binder limits what the file may instantiate to types from the StdSpec
				// assembly. Anything else throws, is logged, and leaves _theStdSpec as it was.
				IFormatter binaryFormatter = new BinaryFormatter { Binder = new AllowedTypesBinder(typeof(StdSpec)) };
				Stream readStream = new FileStream(string.Format("{0}\\StdSpec.bin", path), FileMode.Open, FileAccess.Read, FileShare.None);
				_theStdSpec = (StdSpec)binaryFormatter.Deserialize(readStream);
				readStream.Flush();
				readStream.Close();
			}
			catch (Exception exception)
			{
				_theLogger.Debug(exception);
			}
		}

		/// <summary>
		/// default.ini holds the saw width on its first line and the overmeasure on the next. When
		/// there are more lines, the last one wins as overmeasure: for "3", "5", "7" the saw width
		/// is 3 and the overmeasure 7. A missing file is created from the current text boxes, which
		/// are empty before any input.
		/// </summary>
		private void ReadSawAndOwerMeasure()
		{
			var path = RegistryHelper.GetValue("ProgramData", RegKey.Paths);
			var fname = string.Format("{0}\\default.ini", path);
			if (File.Exists(fname))
			{
				try
				{
					// Create an instance of StreamReader to read from a file.
					StreamReader sr = File.OpenText(fname);
					string s;
					// Read and display lines from the file until the end of 
					// the file is reached.
					while ((s = sr.ReadLine()) != null)
					{
						txtSawWidth.Text = s;
						while ((s = sr.ReadLine()) != null)
						{
							txtOvermeasure.Text = s;
						}
					}
					sr.Close();
				}
				catch (Exception exception)
				{
					_theLogger.Debug(exception);
				}
			}
			else
			{
				WriteSawandOvermeasure();
			}
		}

		private void WriteSawandOvermeasure()
		{
			try
			{
				var path = RegistryHelper.GetValue("ProgramData", RegKey.Paths);
				var file = new StreamWriter(string.Format("{0}\\default.ini", path));
				// The order must match ReadSawAndOwerMeasure: saw width first, overmeasure second.
				file.WriteLine(txtSawWidth.Text);
				file.WriteLine(txtOvermeasure.Text);
				file.Flush();
				file.Close();
			}
			catch (Exception exception)
			{
				_theLogger.Debug(exception);
			}
		}
		#endregion
		#region Methods for activity and cost update and spec saving 
		private void FillMiscCostGrid()
		{
			try
			{

				// Fill opens and closes the connection itself when it is closed.
				var dataAdapter = new OleDbDataAdapter("SELECT * FROM Egnakostnader", _theSettingConnection);
				_dsCost = new DataSet("cost");
				dataAdapter.Fill(_dsCost, "costTable");
				dgMiscCost.DataSource = _dsCost.Tables["costTable"];

				var wordcolStd0 = new DataGridTextBoxColumn
				{
					Width = 190,
					MappingName = "egnakostnader",
					HeaderText = "Produkt/Tjänst",
					ReadOnly = false,
					NullText = ""
				};

				var wordcolStd1 = new DataGridTextBoxColumn
				{
					Width = 60,
					MappingName = "kostnad",
					HeaderText = "Á-pris",
					ReadOnly = false,
					NullText = ""
				};

				var tablestyleWords = new DataGridTableStyle
				{
					MappingName = "costTable",
					AllowSorting = false,
					PreferredRowHeight = 16,
					RowHeadersVisible = false
				};
				// The style's MappingName must equal the DataTable name "costTable" for the grid
				// to use it. Columns left out of the style are not shown.
				tablestyleWords.GridColumnStyles.Clear();
				tablestyleWords.GridColumnStyles.Add(wordcolStd0);
				tablestyleWords.GridColumnStyles.Add(wordcolStd1);
				dgMiscCost.TableStyles.Add(tablestyleWords);
			}
			catch (Exception exception)
			{
				_theLogger.Debug(exception, "1.2");
			}
		}

		private void FillActivityGrid()
		{
			try
			{
				var dataAdapter = new OleDbDataAdapter(
					"SELECT * FROM Aktiviteter", _theSettingConnection);
				_dsActivity = new DataSet("activity");
				dataAdapter.Fill(_dsActivity, "tabellen");
				dgMiscActivity.DataSource = _dsActivity.Tables["tabellen"];

				var wordcolStd0 = new DataGridTextBoxColumn
				{
					Width = 190,
					MappingName = "aktiviteter",
					HeaderText = "Produkt/tjänst",
					ReadOnly = false,
					NullText = ""
				};

				var wordcolStd1 = new DataGridTextBoxColumn
				{
					Width = 60,
					MappingName = "enhet",
					HeaderText = "Antal",
					ReadOnly = false,
					NullText = ""
				};
				var wordcolStd2 = new DataGridTextBoxColumn
				{
					Width = 60,
					MappingName = "kostnadPerEnhet",
					HeaderText = "Á-pris",
					ReadOnly = false,
					NullText = ""
				};

				var tablestyleWords = new DataGridTableStyle
				{
					MappingName = "tabellen",
					AllowSorting = false,
					PreferredRowHeight = 16,
					RowHeadersVisible = false
				};
				tablestyleWords.GridColumnStyles.Clear();
				tablestyleWords.GridColumnStyles.Add(wordcolStd0);
				tablestyleWords.GridColumnStyles.Add(wordcolStd1);
				tablestyleWords.GridColumnStyles.Add(wordcolStd2);
				dgMiscActivity.TableStyles.Add(tablestyleWords);
			}
			catch (Exception exception)
			{
				_theLogger.Debug(exception, "1.2");
			}
		}
		/// <summary>
		/// Both grid saves share these. Only the parse results matter; the parsed number is
		/// discarded.
		/// </summary>
		bool _isNum;
		bool _isNum2;
		int _numerical;
		private void SaveActivityGrid()
		{
			try
			{
				_theSettingConnection.Open();
				var myActivityConn = new OleDbCommand {Connection = _theSettingConnection};
				for (int i = 0; i < _dsActivity.Tables["tabellen"].Rows.Count; i++)
				{
					// Rows are matched to the table by position: row i updates aktivitetID i + 1. The
					// IDs must therefore run 1, 2, 3 in the order the rows were read.
					int count = i + 1;
					string act = _dsActivity.Tables["tabellen"].Rows[i][1].ToString();
					string pcs = _dsActivity.Tables["tabellen"].Rows[i][2].ToString();
					string price = _dsActivity.Tables["tabellen"].Rows[i][3].ToString();
					if (pcs.Length > 0 && price.Length > 0)
					{  
						// When both quantity and price are given, both must parse as Int32, so "12.5"
						// or "1 000" fails. The first invalid row stops the loop, and rows before it
						// stay written because no transaction is used.
						_isNum = Int32.TryParse(pcs, out _numerical);
						_isNum2 = Int32.TryParse(price, out _numerical);
						if (_isNum && _isNum2)
						{
							string sqlActivity =
								"UPDATE Aktiviteter SET aktiviteter = ?, enhet = ?, kostnadPerEnhet = ? WHERE aktivitetID = ?";
							myActivityConn.CommandText = sqlActivity;
							myActivityConn.Parameters.Clear();
							// OleDb binds ? placeholders by position and ignores the parameter names.
							// The AddWithValue order must match the SET and WHERE order.
							myActivityConn.Parameters.AddWithValue("@aktiviteter", act);
							myActivityConn.Parameters.AddWithValue("@enhet", pcs);
							myActivityConn.Parameters.AddWithValue("@kostnadPerEnhet", price);
							myActivityConn.Parameters.AddWithValue("@aktivitetID", count);
							myActivityConn.ExecuteNonQuery();
						}
						else
						{
							MessageBox.Show("Du matade in ett felaktigt värde i någon kolumn.", "Aktiviter", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							break;
						}
					}
					else
					{
						// This branch is reached when quantity or price is empty. The row is written
						// only when the price parses, so a row with an empty price is skipped without
						// a message.
						_isNum2 = Int32.TryParse(price, out _numerical);
						if (_isNum2)
						{
							string sqlActivity =
								"UPDATE Aktiviteter SET aktiviteter = ?, enhet = ?, kostnadPerEnhet = ? WHERE aktivitetID = ?";
							myActivityConn.CommandText = sqlActivity;
							myActivityConn.Parameters.Clear();
							myActivityConn.Parameters.AddWithValue("@aktiviteter", act);
							myActivityConn.Parameters.AddWithValue("@enhet", pcs);
							myActivityConn.Parameters.AddWithValue("@kostnadPerEnhet", price);
							myActivityConn.Parameters.AddWithValue("@aktivitetID", count);
							myActivityConn.ExecuteNonQuery();
						}
					}
				}
			}
			catch (Exception exception)
			{
				_theLogger.Debug(exception);
				MessageBox.Show(exception.Message, "Databasfel");
			}
			finally
			{
				_theSettingConnection.Close();
			}
		}

		private void SaveCostGrid()
		{
			try
			{
				_theSettingConnection.Open();
				var mycostConn = new OleDbCommand {Connection = _theSettingConnection};
				for (int i = 0; i < _dsCost.Tables["costTable"].Rows.Count; i++)
				{
					// Same positional rule: row i updates egnakostnaderID i + 1.
					int count = i + 1;
					string act = _dsCost.Tables["costTable"].Rows[i][1].ToString();
					string price = _dsCost.Tables["costTable"].Rows[i][2].ToString();
					// An empty price is written as it is. A non-empty price must parse as Int32, and
					// the first failure stops the loop with earlier rows already saved.
					if (price.Length > 0)
					{
						_isNum = Int32.TryParse(price, out _numerical);
						if (_isNum)
						{
							string sqlActivity =
								"UPDATE Egnakostnader SET egnakostnader = ?, kostnad = ? WHERE egnakostnaderID = ?";
							mycostConn.CommandText = sqlActivity;
							mycostConn.Parameters.Clear();
							mycostConn.Parameters.AddWithValue("@egnakostnader", act);
							mycostConn.Parameters.AddWithValue("@kostnad", price);
							mycostConn.Parameters.AddWithValue("@egnakostnaderID", count);
							mycostConn.ExecuteNonQuery();
						}
						else
						{
							MessageBox.Show("Du matade in ett felaktigt värde.", "Enskilda Kostnader", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							break;
						}
					}
					else
					{
						string sqlActivity =
							"UPDATE Egnakostnader SET egnakostnader = ?, kostnad = ? WHERE egnakostnaderID = ?";
						mycostConn.CommandText = sqlActivity;
						mycostConn.Parameters.Clear();
						mycostConn.Parameters.AddWithValue("@egnakostnader", act);
						mycostConn.Parameters.AddWithValue("@kostnad", price);
						mycostConn.Parameters.AddWithValue("@egnakostnaderID", count);
						mycostConn.ExecuteNonQuery();
					}
				}
			}
			catch (Exception exception)
			{
				_theLogger.Debug(exception);
				MessageBox.Show(exception.Message, "Databasfel");
			}
			finally
			{
				_theSettingConnection.Close();
			}
		}
		#endregion
		#endregion

		#region Central placering av meny =========================================================
		/// <summary>
		/// Centres the group box in the control. A 1000 × 800 control with a 600 × 400 group box
		/// gives the location (200, 200).
		/// </summary>
		private void CenterOnScreen()
		{
			int x = Width / 2;
			int y = Height / 2;
			gbUserSetting.Location = new Point(x - (gbUserSetting.Width / 2), y - (gbUserSetting.Height / 2));
		}
		#endregion

		#region Save Cost and Spec on Leave events
		private void SaveStandardSpec()
		{
			// The page starts with a new spec, so a missing or rejected StdSpec.bin is replaced by
			// one built from the current controls.
			if (_theStdSpec == null)
			{
				_theStdSpec = new StdSpec();
			}
			// Each option group is stored as a code. The numbers must stay in step with the
			// switches in LoadCompanyStandardSpec.
			if (rbCutStraight.Checked)
			{
				_theStdSpec.CutStandard = 1;
			}
			else if (rbCutDiagonal.Checked)
			{
				_theStdSpec.CutStandard = 2;
			}
			else if (rbCutManual.Checked)
			{
				_theStdSpec.CutStandard = 3;
			}
			else
			{
				_theStdSpec.CutStandard = 4;
			}
			_theStdSpec.CuttingList = chkCutList.Checked;
			_theStdSpec.UseDegrees = chkCutStatedInDegrees.Checked;
			_theStdSpec.PriceCalculation = rbPriceCalcYes.Checked;
			_theStdSpec.Montage = rbMontageYes.Checked;
			int num;
			if (rbPrisIndex1.Checked)
			{
				num = 1;
			}
			else if (rbPrisIndex2.Checked)
			{
				num = 2;
			}
			else
			{
				if (rbPrisIndex3.Checked)
				{
					num = 3;
				}
				else
				{
					if (rbPrisIndex4.Checked)
					{
						num = 4;
					}
					else
					{
						num = 5;
					}
				}
			}
			_theStdSpec.PriceIndex = num;
			if (rbWasteCalcByApp.Checked)
			{
				_theStdSpec.WasteCalc = 1;
			}
			else if (rbWasteCalcDisabeled.Checked)
			{
				_theStdSpec.WasteCalc = 2;
			}
			else
			{
				_theStdSpec.WasteCalc = 3;
			}
			_theStdSpec.WastePercent = txtWastePercent.Text;
			_theStdSpec.WastePrice = txtWasteCost.Text;
			if (rbPaintSys1.Checked)
			{
				_theStdSpec.Painting = 1;
			}
			else if (rbPaintManual.Checked)
			{
				_theStdSpec.Painting = 2;
			}
			else
			{
				_theStdSpec.Painting = 3;
			}
			_theStdSpec.PaintingIndex = chkPaintDisabled.Checked;
			_theStdSpec.Supplier = cboSupplier.Text;
			_theStdSpec.PricePerMeter = chkSteelPriceKrPerM.Checked;
			_theStdSpec.Discount = txtDiscount.Text;
			WriteStdSpec();
			WriteSawandOvermeasure();
		}

		private void SaveCostSettings()
		{
			// The costs page has one Save button for both halves. _paintCostorHourCost is set when
			// focus enters the hour-cost group and decides which half is written. Each branch
			// reloads afterwards to restore display column names and bindings.
			if (_paintCostorHourCost == false)
			{
				CompanyPaintingCostUpdate();
				CompanyPaintingCoeffUpdate();
				LoadCompanyPaintingcost();
			}
			else if (_paintCostorHourCost)
			{
				CompanyHourCostUpdate();
				LoadCompanyHourCost();
			}
		}
		#endregion

		#region Event handling"
		/// <summary>
		/// Telemetry failures are logged and swallowed so opening a page never fails because of
		/// them.
		/// </summary>
		private void TrackUserSettings(string pageViewName)
		{
			try
			{
				_telemetryClient.TrackPageView(pageViewName);
			}
			catch (Exception ex)
			{
				_theLogger.Debug(ex);
			}
		}
		#endregion

		#region Handling of grid
		void dgPriceindexJtal_CurrentCellChanged(object sender, EventArgs e)
		{
			// Once the current row passes index 12 (the 14th row), a Tab keystroke is sent to the
			// focused control. The other price index grids use the same limit.
			if ((dgPriceindexJtal.CurrentRowIndex) > 12)
			{
				SendKeys.Send("{TAB}");
			}
		}

		void dgPriceIndex1_CurrentCellChanged(object sender, EventArgs e)
		{
			if ((dgPriceIndex1.CurrentRowIndex) > 12)
			{
				SendKeys.Send("{TAB}");
			}
		}

		void dgPriceIndex2_CurrentCellChanged(object sender, EventArgs e)
		{
			if ((dgPriceIndex2.CurrentRowIndex) > 12)
			{
				SendKeys.Send("{TAB}");
			}
		}

		void dgPriceIndex3_CurrentCellChanged(object sender, EventArgs e)
		{
			if ((dgPriceIndex3.CurrentRowIndex) > 12)
			{
				SendKeys.Send("{TAB}");
			}
		}

		void dgPriceIndex4_CurrentCellChanged(object sender, EventArgs e)
		{
			if ((dgPriceIndex4.CurrentRowIndex) > 12)
			{
				SendKeys.Send("{TAB}");
			}
		}

		void dgKoefficient_CurrentCellChanged(object sender, EventArgs e)
		{
			// Same as the price index grids, with the limit at index 11 (the 13th row).
			if ((dgKoefficient.CurrentRowIndex) > 11)
			{
				SendKeys.Send("{TAB}");
			}
		}
		#endregion

		#region Handling of events
		private void UserSettings_Load(object sender, EventArgs e)
		{
			CheckSettingRegisteryKey();
			CheckVelmeNixRegisteryKey();
            // The registry checks must run first, because they build the connection strings and
            // set the flags tested here. Only one branch runs, chosen by the constructor. Machine
            // cost and painting cost both use _dsCompanyGridUpdate and
            // _theCompanyGridUpdateAdapter, which works because one instance loads only one page.
            if (_dbWrongFileError.Equals(false) && _dbOpenFail.Equals(false))
            {
                _theSettingConnection = new OleDbConnection(_conSettingString);
                _theVelmeNixConnection = new OleDbConnection(_conVelmeNixString);
                if (_settings)
                {
                    LoadCompanySettings();
                    try
                    {
                        // Binding errors for the company fields can surface when the panel is
                        // shown, such as a column missing from Installningar. They are reported as
                        // a table that needs updating.
                        panelCompanySettings.Show();
                    }
                    catch (ArgumentException exception)
                    {
                        MessageBox.Show(
                            this,
                            "Tabellen med företagsinformation har uppdaterats; om detta fel kvarstår efter uppdatering måste ni kontakta BradaVan AB för att få en ny version av uppdateringsprogramvaran.",
                            "Tabell i behov av uppdatering", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        _theLogger.Debug(exception, "", true);
                    }
                    _txtCompanySettingsArray = new TextBox[17];
                    _txtCompanySettingsArray[0] = txtCompanySettingCompanyName;
                    _txtCompanySettingsArray[1] = txtCompanySettingAddress;
                    _txtCompanySettingsArray[2] = txtCompanySettingZipCode;
                    _txtCompanySettingsArray[3] = txtCompanySettingCity;
                    _txtCompanySettingsArray[4] = txtCompanySettingPhone;
                    _txtCompanySettingsArray[5] = txtCompanySettingFax;
                    _txtCompanySettingsArray[6] = txtCompanySettingEmail;
                    _txtCompanySettingsArray[7] = txtCompanySettingHandler;
                    _txtCompanySettingsArray[8] = txtCompanySettingOrganizationNumber;
                    _txtCompanySettingsArray[9] = txtCompanySettingCompanySeat;
                    _txtCompanySettingsArray[10] = txtCompanySettingDelivery;
                    // Index 11 repeats the delivery box, so columns 11 and 12 both receive the
                    // delivery address on save. Slots 12 to 16 stay null and are saved as empty
                    // text.
                    _txtCompanySettingsArray[11] = txtCompanySettingDelivery;
                }
                else if (_costs)
                {
                    LoadCompanyHourCost();
                    LoadCompanyPaintingcost();
                    _txtCompanyCostArray = new TextBox[11];
                    _txtCompanyCostArray[0] = txtWorkshopHourCost;
                    _txtCompanyCostArray[1] = txtMontageHourCost;
                    _txtCompanyCostArray[2] = txtPaintingHourCost;
                    _txtCompanyCostArray[3] = txtPerDiemHourCost;
                    _txtCompanyCostArray[4] = txtMileageHourCost;
                    _txtCompanyCostArray[5] = txtAdditionSteelHourCost;
                    _txtCompanyCostArray[6] = txtProcessingHourCost;
                    _txtCompanyCostArray[7] = txtAdditionPaintingHourCost;
                    _txtCompanyCostArray[8] = txtAdditionManufacturingHourCost;
                    _txtCompanyCostArray[9] = txtAdditionMontageHourCost;
                    _txtCompanyCostArray[10] = txtAdditionMiscHourCost;
                }
                else if (_database)
                {
                    panelCompanyDatabase.Show();
                    txtSettingsDB.Text = _settingsDatabasePath;
                    txtVelmeNixDB.Text = _velmeNixDatabasePath;
                }
                else if (_priceindex)
                {
                    LoadCompanyPriceIndex1();
                    LoadCompanyPriceIndex2();
                    LoadCompanyPriceIndex3();
                    LoadCompanyPriceIndex4();
                    LoadCompanyJtal();
                }
                else if (_standard)
                {
                    txtStandardFolder.Text = _filePath;
                    panelCompanyStandardText.Show();
                    FillActivityGrid();
                    FillMiscCostGrid();
                }
                else if (_machinecost)
                {
                    LoadCompanyMachineCost();
                    panelCompanyMachinecost.Show();
                }
                else if (_steelspec)
                {
                    LoadCompanyStandardSpec();
                    panelCompanyStandardSpec.Show();
                    panelCompanyStandardSpec.Visible = true;
                    txtStandardFolder.Text = _filePath;
                    _theCompanySettingAdapter = new OleDbDataAdapter("SELECT * FROM Leverantorer",
                                                                     _theVelmeNixConnection);
                    _dsUserSetting = new DataSet();
                    try
                    {
                        _theVelmeNixConnection.Open();
                        _theCompanySettingAdapter.Fill(_dsUserSetting, "Suppliers");
                        _theVelmeNixConnection.Close();
                        // Binding the combo box resets its text, so the stored supplier is set
                        // again after the list is bound, even though LoadCompanyStandardSpec set
                        // it earlier.
                        cboSupplier.DataSource = _dsUserSetting.Tables["Suppliers"];
                        cboSupplier.DisplayMember = "Leverantor";
                    }
                    catch (Exception exception)
                    {
                        _theLogger.Debug(exception, "2008-01-25", true);
                    }
                    if (_theStdSpec.Supplier != "")
                    {
                        cboSupplier.Text = _theStdSpec.Supplier;
                    }
                }

                gbUserSetting.Visible = true;
            }
		}		

		private void btnSaveMachineCost_Click(object sender, EventArgs e)
		{
			CompanyMachineCostUpdate();
		}

		private void btnSaveCompanyHourCost_Click(object sender, EventArgs e)
		{
			SaveCostSettings();
		}
		
		private void btnSaveSettings_Click_1(object sender, EventArgs e)
		{
			CompanySettingUpdate();
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			SetNewEuroSpecDirectory();
		}

		private void btnBrowseSettings_Click_1(object sender, EventArgs e)
		{
			// The filter is reset on each click, replacing the one set in the designer.
			ofdSettingsDialog.Filter = "mdb Files(*.mdb)|*.mdb";
			ofdSettingsDialog.ShowDialog();
		}

		private void btnBrowseVelmeNix_Click(object sender, EventArgs e)
		{
			ofdSettingsDialog.Filter = "mdb Files(*.mdb)|*.mdb";
			ofdSettingsDialog.ShowDialog();
		}

		private void ofDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// One dialog serves both browse buttons, so the chosen file name decides which path is
			// stored. EndsWith is case-sensitive here, and a file whose name ends in neither
			// Settings.mdb nor VelmeNix.mdb is ignored. The new path goes to the registry only;
			// this instance's connections keep the old path until the control is created again.
			if (ofdSettingsDialog.FileName.EndsWith("Settings.mdb"))
			{
				_settingsDatabasePath = txtSettingsDB.Text = ofdSettingsDialog.FileName;
				RegistryHelper.SetValue("SettingsDatabasePath", _settingsDatabasePath, RegKey.Paths);

			}
			else if (ofdSettingsDialog.FileName.EndsWith("VelmeNix.mdb"))
			{
				_velmeNixDatabasePath = txtVelmeNixDB.Text = ofdSettingsDialog.FileName;
				RegistryHelper.SetValue("VelmeNixDatabasePath", _velmeNixDatabasePath, RegKey.Paths);
			}
		}		

		private void btnSave_Click(object sender, EventArgs e)
		{
			SaveActivityGrid();
			SaveCostGrid();
		}		

		private void dgMiscCost_CurrentCellChanged(object sender, EventArgs e)
		{
			// Same pattern for the two misc grids, with the limit at index 14 (the 16th row).
			if ((dgMiscCost.CurrentCell.RowNumber) > 14)
			{
				SendKeys.Send("{TAB}");
			}
		}

		private void dgMiscActivity_CurrentCellChanged(object sender, EventArgs e)
		{
			if ((dgMiscActivity.CurrentCell.RowNumber) > 14)
			{
				SendKeys.Send("{TAB}");
			}
		}

        private void dgPaintingCost_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // The new-row placeholder has an index equal to Rows.Count. A real row is added
                // first so the indexer below can read it.
                if (_dsCompanyGridUpdate.Tables["PaintingCosts"].Rows.Count <= dgPaintingCost.CurrentRowIndex)
                {
                    DataRow r = _dsCompanyGridUpdate.Tables["PaintingCosts"].NewRow();
                    _dsCompanyGridUpdate.Tables["PaintingCosts"].Rows.Add(r);
                }

                var behandlig = _dsCompanyGridUpdate.Tables["PaintingCosts"].Rows[dgPaintingCost.CurrentRowIndex][1].ToString();

                // A value in the second column that starts with one of three letters, in any case,
                // is replaced by a full supplier name. Other text is left as typed.
                if (behandlig.ToLower().StartsWith("b"))
                {
                    _dsCompanyGridUpdate.Tables["PaintingCosts"].Rows[dgPaintingCost.CurrentRowIndex][1] =
                        "BE Group Sverige AB";
                }
                else if (behandlig.ToLower().StartsWith("s"))
                {
                    _dsCompanyGridUpdate.Tables["PaintingCosts"].Rows[dgPaintingCost.CurrentRowIndex][1] =
                        "Stena Stål AB";
                }
                else if (behandlig.ToLower().StartsWith("t"))
                {
                    _dsCompanyGridUpdate.Tables["PaintingCosts"].Rows[dgPaintingCost.CurrentRowIndex][1] = "Selledor AB";
                }
            }
            catch (Exception ex)
            {
                _theLogger.Debug(ex, "1.2");
            }
        }

		private void rbPriceCalcNo_CheckedChanged(object sender, EventArgs e)
		{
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

		/// <summary>
		/// The standard spec page has no Save button. Leaving the group box writes StdSpec.bin and
		/// default.ini every time.
		/// </summary>
		private void grbStandarSpec_Leave(object sender, EventArgs e)
		{			
			SaveStandardSpec();
		}

		private void grbCostsPerHour_Enter(object sender, EventArgs e)
		{
			// Focus entering this group makes the hour-cost fields the target of the next Save.
			_paintCostorHourCost = true;
		}

		private void btnPriceIndex_Click(object sender, EventArgs e)
		{
			CompanyPriceIndexUpdate();
		}		

		private void UserSettings_Resize(object sender, EventArgs e)
		{
			CenterOnScreen();
		}
		#endregion
	}
}
