/*
 * A WinForms user control that groups the rows of a steel specification by profile, dimension and
 * quality, runs a cutting optimization for each group and keeps the results for display, printing
 * and purchase lists. The interactive constructors open a specification through a file control or
 * by file name. The Specification constructor skips the interface and loads, sorts and optimizes
 * at once. Results are kept in three parallel ArrayLists (beam layouts, waste tables and cut
 * results), appended once per group and read back at _optimizationIndex. Stock lengths are
 * recovered from waste rows by adding the saw width and subtracting the over-measure.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;
using NLog;
using ObreTraFileControl;
using VelmeNix;
using VelmeNix.DB;
using VelmeNix.Extended;
using VelmeNix.SpecObject;
using PrintDialog = System.Windows.Forms.PrintDialog;
using Timer = System.Windows.Forms.Timer;

namespace Optimization
{
    public partial class CuttingOpt : UserControl
    {
        /// <summary>
        /// Set by the two interactive constructors; the Specification constructor leaves it
        /// unassigned, so it stays null there.
        /// </summary>
        private readonly TelemetryClient _telemetryClient;
        private int[,] _arrayDecoy;
        private int _bid;
        /// <summary>
        /// Defaults to "New"; the first constructor overwrites it with its operation argument,
        /// which also picks the file control title.
        /// </summary>
        private readonly string _theOperation = "New";
        private string _companyName = "";
        /// <summary>
        /// Only the Jet OLE DB prefix; each constructor appends the database path once, unquoted,
        /// unlike the quoted string built for _connection in the Specification constructor.
        /// </summary>
        private string _conString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";
        private string _euroSteelDbPath;

        private string _fileName;
        private float _fx;
        /// <summary>
        /// Set false by the Specification constructor, which suppresses drawing and message boxes
        /// in DoTheOptimization.
        /// </summary>
        private bool _graphicUserInteface;

        /// <summary>
        /// Row cursor into lvPurchase used by Bugg47WorkAround; as a field it is not reset there
        /// and keeps its value between calls.
        /// </summary>
        private int _iRow;
        public bool IsDemo;
        private int _items;
        private int _maxLittLen;
        private BeamPosition _origin;
        private BeamPosition _destination;
        private float _movePos;
        public bool NoBeams;
        public int NrOfPages = 1;

        private PageHeader pageHead;
        private int _oid;
        /// <summary>
        /// Beam layout of the group on display, taken from _optimizationBeams at
        /// _optimizationIndex.
        /// </summary>
        private int[,] _optArr;
        /// <summary>
        /// One layout is appended per optimized group. OptimizationWaste and _optimizationCutRes
        /// are read with the same _optimizationIndex, so entries have to be appended in group
        /// order.
        /// </summary>
        private ArrayList _optimizationBeams;
        private ArrayList _optimizationCutRes;
        private ArrayList _optimizationGroups;
        /// <summary>
        /// Index of the displayed group, shared by all three result lists.
        /// </summary>
        private int _optimizationIndex;
        public ArrayList OptimizationWaste;
        public int PageCounter;

        private int _pagecnt;
        /// <summary>
        /// Set true only by the Specification constructor here; DoTheOptimization then reuses
        /// optimizations stored in the specification for matching groups instead of recomputing
        /// them.
        /// </summary>
        private bool _revise;
        private int _sbid;
        private int _sid;
        private string _settingsPath = "";

        private CutList _theList;
        private int _theSelectedCell;
        private Specification _theSpec;
        private Ext _ext = new Ext();
        private int _totalBeams;
        private int _totalLength;
        private int _totalWaste;

        /// <summary>
        /// Waste table of the current group. Column 0 is the waste and column 1 a length that, plus
        /// saw width minus over-measure, equals the stock beam length. The first row with a zero
        /// length ends the used part.
        /// </summary>
        private int[,] _waste;
        private int _xPos;
        private int _yPos;

        /// <summary>
        /// Swedish number format, with a comma as decimal separator.
        /// </summary>
        private readonly NumberFormatInfo _nfi = new CultureInfo("sv-SE", true).NumberFormat;
        private readonly Font _defaultFont = new Font("Consolas", 11);
        private readonly Font _header2Font = new Font("Consolas", 9);
        private readonly Font _demoFont = new Font("Consolas", 72, FontStyle.Bold);
        private readonly Font _headerFont = new Font("Consolas", 11, FontStyle.Bold);
        private readonly Font _microFont = new Font("Small Fonts", 6);
        /// <summary>
        /// Group currently selected. DoTheOptimization works on this rather than on its loop index,
        /// and FileCallbackV1 copies saw width and over-measure from it when it is set.
        /// </summary>
        private OptimizationData _currentOptData;
        /// <summary>
        /// Cut result of the group just optimized or loaded; stored per group in
        /// _optimizationCutRes and used by GetUsedBeams for saw width and over-measure.
        /// </summary>
        private CutResultClass _cutResult;
        private float sel_length;
        private float totalWeight;
        private bool optimizationMessageShown;
        private IContainer components;
        private Label label6;
        private Button btnBeam1;
        private Label label7;
        private Label label8;
        private Panel panelTheOptimization;
        private Button btnBeam2;
        private Button btnBeam3;
        private Button btnBeam4;
        private Button btnBeam5;
        private Button btnDoOptimize;
        private Panel panelBeams;
        private TextBox txtSawWidth;
        private TextBox txtOverMeasure;
        private GroupBox gbToolbar;
        private Label lblCurrentBeams;
        private Button btnNextBeamGrp;
        private Button btnPreBeamGrp;
        private ToolBar theToolbar;
        private ToolBarButton toolBarButton1;
        private ToolBarButton toolBarButton2;
        private ToolBarButton toolBarButton3;
        private ToolBarButton toolBarButton4;
        private ToolBarButton toolBarButton5;
        private ImageList imgListButtons;
        private ComboBox cboBeam1;
        private ComboBox cboBeam2;
        private ComboBox cboBeam5;
        private ComboBox cboBeam4;
        private ComboBox cboBeam3;
        private Label lblCutInfo;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox txtWorkOrder;
        private TextBox txtCustomer;
        private TextBox txtDeliverytime;
        private TextBox txtWorkOrderNote;
        private GroupBox groupBox1;
        private Button btnWorkOrder;
        private Panel panelWorkOrder;
        private PrintPreviewControl prtPreview;
        private PrintDocument prtDoc;
        private ImageList imgListCutTypes;
        private PrintPreviewDialog prtPreview2;
        private Button btnUpdate;
        private Button btnPreview;
        private ImageList middlePic;
        private ImageList cutAngles;
        private Button btnList;
        private PrintDocument prtDoc2;
        private GroupBox gbPurchase;
        private Button btnUpdatePurchase;
        private ColumnHeader colProfile;
        private ColumnHeader colDimension;
        private ColumnHeader colQuality;
        private ColumnHeader colLength;
        private ColumnHeader colQuantity;
        private ColumnHeader colRevAntal;
        private ListView lvPurchase;
        private Button btnPreviewPurchase;
        private Button btnPrintPurchase;
        private PrintDialog prtDialog;
        private Button updatecc;
        private PrintDocument prtDoc3;
        private ColumnHeader colType;
        private Panel panelCover;
        private Label label5;
        private ProgressBar progressBar1;
        private ProgressBar progressBar2;
        private Button button1;
        private RadioButton rbPortrait;
        private RadioButton rbLandscape;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private ContextMenu cmPrint;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private GroupBox gbPrint;
        private MenuItem menuItem3;
        private MenuItem menuItem4;
        private Button btnBack002;
        private Button btnBack01;
        private MenuItem menuItem5;
        private MenuItem menuItem6;
        private Button btnSaveInq;
        private MenuItem menuItem7;
        private MenuItem menuItem8;
        private Label lblQuantity;
        private CheckBox chkWeight;
        private VScrollBar scrollBar;
        private ListViewItem _lvItem;
        private OleDbConnection _connection;
        private OleDbConnection _dbConnection;
        private DataSet _theProfileDataSet;
        /// <summary>
        /// Rows of the SpecData table, loaded by every constructor under the table name "Beam".
        /// </summary>
        private DataSet _dsLengths;
        private Panel panelTopControls;
        private Panel panelBottomControls;
        private Timer beampainter;
        private Button button2;
        private MenuItem menuItem9;
        private MenuItem menuItem10;
        private MenuItem menuItem11;
        private MenuItem menuItem12;
        private MenuItem menuItem13;
        private MenuItem menuItem14;
        private MenuItem menuItem15;
        private MenuItem menuItem16;
        private FileHistory openFileCtrl;
        private Button button4;
        private Button button3;
        private Button button5;
        private LinkLabel imageLink;
        private MenuItem menuItem17;
        private MenuItem menuItem18;
        private Label label9;
        private GroupBox groupBox2;
        private ComboBox cboPrintTemplate;
        private Button btnExpToExcel;
        private Button btnExportPurchaseList;
        private TextBox txtEdit;

        /// <summary>
        /// Interactive entry point. After the shared setup it titles the file control by operation
        /// ("New", "Modify" or "Granska"; any other value leaves the title unchanged). It then
        /// hooks FileCallbackV1 and shows the control, so the specification is loaded only when a
        /// file is picked there.
        /// </summary>
        public CuttingOpt(string operation, string settingsDbPath, string euroSteelPath, string openFilePath,
            TelemetryClient telemetryClient)
        {
            StandardConstructorWork(euroSteelPath, openFilePath, settingsDbPath);
            if (operation == "New")
                openFileCtrl.Title = "Ny Optimering";
            else if (operation == "Modify")
                openFileCtrl.Title = "Revidera Optimering";
            else if (operation == "Granska")
                openFileCtrl.Title = "Granska Optimering";

            _theOperation = operation;
            _telemetryClient = telemetryClient;
            // Wired before the control is shown, so a file chosen there reaches FileCallbackV1.
            openFileCtrl.FileCallbackV1 = FileCallbackV1;

            openFileCtrl.BringToFront();
            openFileCtrl.Visible = true;
        }

        /// <summary>
        /// After the shared setup it hands the given file name to OpenContentsChoiceBeforeOpt right
        /// away, instead of waiting for a file control callback.
        /// </summary>
        public CuttingOpt(string settingsDbPath, string euroSteelPath, string openFilePath, string actualFileName,
            string absolutelyUselessString, TelemetryClient telemetryClient)
        {
            _telemetryClient = telemetryClient;
            StandardConstructorWork(euroSteelPath, openFilePath, settingsDbPath);
            OpenContentsChoiceBeforeOpt(actualFileName);
        }

        /// <summary>
        /// Headless entry point. It does its own setup instead of StandardConstructorWork, so no
        /// profile data set or settings path is loaded. It turns the interface flag off and revise
        /// mode on, then loads, sorts and optimizes inside the constructor.
        /// </summary>
        public CuttingOpt(Specification theSpecification, string euroSteelPath)
        {
            InitializeComponent();
            _graphicUserInteface = false;
            _revise = true;
            _euroSteelDbPath = euroSteelPath;
            _conString = _conString + _euroSteelDbPath;

            _theSpec = theSpecification;

            _optimizationBeams = new ArrayList();
            OptimizationWaste = new ArrayList();
            _optimizationGroups = new ArrayList();
            _optimizationCutRes = new ArrayList();

            // Quoting the data source keeps a path with spaces or semicolons as a single value.
            _connection.ConnectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"{0}\"",
                euroSteelPath);
            
            var dBController = new DBController(euroSteelPath);
            _dsLengths = dBController.GetDataSet("SELECT * FROM SpecData", "Beam");

            SetDefaultValues();

            _arrayDecoy = new int[1, 1];
            _arrayDecoy[0, 0] = 5;
            // Order matters: the groups have to exist before FillCheckListBox sorts them and
            // RunOptimization optimizes them.
            LoadOptimizatonData();
            FillCheckListBox();
            RunOptimization();
        }

        /// <summary>
        /// Called by the file control with the chosen specification and its extended data. It fills
        /// the work-order fields and builds the groups, then copies saw width and over-measure from
        /// the current group if there is one. Last, it hides the file control and the cover panel
        /// to reveal the optimization view.
        /// </summary>
        private void FileCallbackV1(Specification fileObject, Ext extendedObject)
        {
            _theSpec = fileObject;
            _ext = extendedObject;
            txtWorkOrder.Text = _ext.workorderHeading;
            txtCustomer.Text = _ext.customer;
            txtDeliverytime.Text = _ext.deliveryTime;
            txtWorkOrderNote.Text = _ext.workorderRemark;
            OpenContentsChoiceBeforeOptimization(_theSpec);
            if (_currentOptData != null)
            {
                SawWidth = _currentOptData.SawWidth;
                OverMeasure = _currentOptData.OverMeasure;
            }

            openFileCtrl.SendToBack();
            openFileCtrl.Visible = false;
            // Path is read from the control after loading and kept for later saving or printing.
            _fileName = openFileCtrl.FilePath;

            Cursor.Current = Cursors.AppStarting;
            panelCover.SendToBack();
            panelCover.Visible = false;
        }

        /// <summary>
        /// Shared setup for the interactive constructors. It creates the controls and empty result
        /// lists, completes _conString, loads SpecData lengths and profile data from the same
        /// database, and then applies the default values. Because _conString is appended to rather
        /// than replaced, this must run only once per instance.
        /// </summary>
        private void StandardConstructorWork(string euroSteelPath, string openFilePath, string settingsDbPath)
        {
            InitializeComponent();
            lvPurchase.Font = new Font("Microsoft Sans Serif", 9);

            _euroSteelDbPath = euroSteelPath;
            _settingsPath = settingsDbPath;
            _optimizationBeams = new ArrayList();
            OptimizationWaste = new ArrayList();
            _optimizationGroups = new ArrayList();
            _optimizationCutRes = new ArrayList();
            _conString = _conString + _euroSteelDbPath;

            var dBController1 = new DBController(euroSteelPath);
            _dsLengths = dBController1.GetDataSet("SELECT * FROM SpecData", "Beam");

            _arrayDecoy = new int[1, 1];
            _arrayDecoy[0, 0] = 5;

            SetDefaultValues();

            var dBController2 = new DBController(euroSteelPath);
            _theProfileDataSet = dBController2.GetDataSet("SELECT * FROM profileData", "pData");
        }

        #region more methods

        /// <summary>
        /// Builds _optimizationGroups from the specification. Each row joins the entry with equal
        /// profile, dimension and quality or starts a new one. New entries are kept only when their
        /// category starts with one of the listed prefixes. Others are marked not optimizable and
        /// dropped, so a later row of the same kind starts another throwaway entry. An exception
        /// ends loading, keeping the groups built so far.
        /// </summary>
        private void LoadOptimizatonData()
        {
            // Demo mode disables the work-order and purchase print buttons.
            if (IsDemo)
            {
                btnWorkOrder.Enabled = false;
                btnPrintPurchase.Enabled = false;
            }

            try
            {
                string temp = "";
                // Total row count over all thing groups, passed as the size of each new
                // OptimizationData; groups holding 3 and 5 rows give 8.
                int size = _theSpec.thingGroupsArray.Cast<ThingGroup>().Sum(grp => grp.CountSpecRowsInList());
                // Saw width and over-measure come from the first stored optimization when one
                // exists; otherwise the current values stay.
                if (_theSpec.optimizationsArray.Count > 0)
                {
                    SawWidth = ((VelmeNix.SpecObject.Optimization)_theSpec.optimizationsArray[0]).SawWidth;
                    OverMeasure = ((VelmeNix.SpecObject.Optimization)_theSpec.optimizationsArray[0]).OverMeasure;
                }
                foreach (ThingGroup group in _theSpec.thingGroupsArray)
                {
                    foreach (SpecRow thing in group.theRowList)
                    {
                        var found = false;
                        foreach (OptimizationData data in _optimizationGroups)
                        {
                            // Exact equality on all three keys; rows in different thing groups
                            // still merge into one entry.
                            if (data.Profile == thing.Profile && data.Dimension == thing.Dimension &&
                                data.Quality == thing.Quality)
                            {
                                data.setLength(thing.Length);
                                data.setQuantity(thing.Quantity);
                                data.setSpecRow(0);
                                data.setThingGroup(group.GroupName);
                                // External data and remark are joined with " - " only when both
                                // are non-empty: "A" and "B" give "A - B", while an empty external
                                // data with "B" gives just "B".
                                if (!string.IsNullOrEmpty(thing.ExternalData) && !string.IsNullOrEmpty(thing.Remark))
                                {
                                    temp = " - ";
                                }
                                else
                                {
                                    temp = "";
                                }
                                // The cut is stored at the entry's current position, and
                                // nextPossition then moves on so the next row of this entry gets
                                // the next slot.
                                data.cInfo.SetCut(thing.K, thing.V, thing.KMA, thing.KMB, data.getPossition(),
                                    thing.Littra, thing.ExternalData + temp + thing.Remark);
                                data.nextPossition();
                                found = true;
                            }
                        }
                        if (!found)
                        {
                            var data = new OptimizationData(size);
                            data.Profile = thing.Profile;
                            data.Dimension = thing.Dimension;
                            data.Quality = thing.Quality;
                            data.Category = thing.Category;
                            data.setLength(thing.Length);
                            data.setQuantity(thing.Quantity);
                            data.setSpecRow(0);
                            data.setThingGroup(group.GroupName);
                            if (!string.IsNullOrEmpty(thing.ExternalData) && !string.IsNullOrEmpty(thing.Remark))
                            {
                                temp = " - ";
                            }
                            else
                            {
                                temp = "";
                            }
                            data.cInfo.SetCut(
                                thing.K,
                                thing.V,
                                thing.KMA,
                                thing.KMB,
                                data.getPossition(),
                                thing.Littra,
                                thing.ExternalData + temp + thing.Remark);
                            data.nextPossition();
                          
                            // Only these category prefixes are optimized; StartsWith without a
                            // comparison argument uses the current culture.
                            if (data.Category.StartsWith("ARM") ||      
                            data.Category.StartsWith("Stålbalk") ||      
                            data.Category.StartsWith("Hålprofiler") ||   
                            data.Category.StartsWith("Kallformade") ||   
                            data.Category.StartsWith("Stålrör") ||       
                            data.Category.StartsWith("Rör") ||           
                            data.Category.StartsWith("Stång")         
                            
                            )
                            {
                                data.Optimizable = true;
                                _optimizationGroups.Add(data);
                            }
                            else
                                data.Optimizable = false;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Logged at debug level with the product version; the constructor goes on with the
                // groups built so far.
                logger.Debug(err, Application.ProductVersion);
            }
        }

        /// <summary>
        /// Sorts the rows of each optimizable group, then calls FirstBeamGroup(false) to return to
        /// the first group.
        /// </summary>
        private void FillCheckListBox()
        {
            foreach (OptimizationData data in _optimizationGroups)
            {
                if (data.Optimizable)
                    data.sortThings();
            }
            FirstBeamGroup(false);
        }

        /// <summary>
        /// Optimizes all groups and then rebuilds the specification's purchase list. The next-group
        /// button is enabled only when there are at least two groups.
        /// </summary>
        private void RunOptimization()
        {
            Cursor.Current = Cursors.AppStarting;

            _optimizationGroups.TrimToSize();

            if (_optimizationGroups.Count > 1)
            {
                btnNextBeamGrp.Enabled = true;
            }

            DoTheOptimization();
            // Runs after DoTheOptimization, so the result lists are filled when the purchase list
            // is rebuilt.
            Bugg47WorkAround();
        }

        /// <summary>
        /// Calls CalcPurchase, then replaces the specification's purchase list with the lvPurchase
        /// rows whose column 5 is positive. Each entry is an eight-string array holding columns 0
        /// to 5, the fixed string "1", then column 6.
        /// </summary>
        private void Bugg47WorkAround()
        {
            CalcPurchase();
            try
            {
                _theSpec.purchaseList?.Clear();
                // i counts accepted rows while _iRow walks the list view. A rejected row undoes
                // its i++, so the loop runs until Items.Count rows are accepted or an index past
                // the end throws into the catch.
                for (var i = 0; i < lvPurchase.Items.Count; i++)
                {
                    // The "0" prefix makes an empty cell parse as 0 and turns "12" into "012",
                    // which is 12.
                    if (int.Parse("0" + lvPurchase.Items[_iRow].SubItems[5].Text) > 0)
                    {
                        var gggg = new string[8];
                        gggg[0] = lvPurchase.Items[_iRow].SubItems[0].Text;
                        gggg[1] = lvPurchase.Items[_iRow].SubItems[1].Text;
                        gggg[2] = lvPurchase.Items[_iRow].SubItems[2].Text;
                        gggg[3] = lvPurchase.Items[_iRow].SubItems[3].Text;
                        gggg[4] = lvPurchase.Items[_iRow].SubItems[4].Text;
                        gggg[5] = lvPurchase.Items[_iRow].SubItems[5].Text;
                        gggg[6] = "1";
                        gggg[7] = lvPurchase.Items[_iRow].SubItems[6].Text;
                        _theSpec.purchaseList?.Add(gggg);
                    }
                    else
                    {
                        i--;
                    }
                    _iRow++;
                }
            }
            catch (Exception err)
            {
                logger.Debug(err);
            }
        }

        /// <summary>
        /// For each group, revise mode reuses a stored optimization with the same keys; otherwise
        /// the group is optimized afresh with the current saw width and over-measure, and the
        /// results go into the three parallel lists. Afterwards the panel is shown and the results
        /// at _optimizationIndex are loaded and drawn. NoBeams is set when there are no groups.
        /// </summary>
        private void DoTheOptimization()
        {
            try
            {
                if (_optimizationGroups.Count > 0)
                {
                    FirstBeamGroup(true);

                    lblCurrentBeams.Text = _currentOptData.Profile + " - " + _currentOptData.Dimension + " " +
                                           _currentOptData.Quality;

                    // i only counts and logs. The body works on _currentOptData, positioned by
                    // FirstBeamGroup(true) before the loop and advanced by NextBeamGroup at the
                    // end of each pass.
                    for (var i = 0; i < _optimizationGroups.Count; i++)
                    {
                        logger.Info($"Optimize {i}/{_optimizationGroups.Count} - {((OptimizationData)_optimizationGroups[i]).Profile} {((OptimizationData)_optimizationGroups[i]).Dimension} {((OptimizationData)_optimizationGroups[i]).Quality}");
                        if (_revise)
                        {
                            var found = false;
                            // Every stored optimization with matching keys is appended, one entry
                            // per list for each match.
                            foreach (VelmeNix.SpecObject.Optimization optElement in _theSpec.optimizationsArray)
                            {
                                if (_currentOptData.Profile == optElement.Profile &&
                                    _currentOptData.Dimension == optElement.Dimension &&
                                    _currentOptData.Quality == optElement.Quality)
                                {
                                    _optimizationBeams.Add(optElement.BeamSet);
                                    OptimizationWaste.Add(optElement.Waste);
                                    _optimizationCutRes.Add(optElement.CutResult);
                                    // A stored saw width of 0 is replaced by 4, with over-measure
                                    // 31, on both the stored optimization and its cut result.
                                    if (optElement.SawWidth == 0)
                                    {
                                        optElement.SawWidth = 4;
                                        optElement.OverMeasure = 31;
                                        optElement.CutResult.OverMeasure = 31;
                                        optElement.CutResult.SawWidth = 4;
                                    }
                                    found = true;
                                }
                            }
                            // No stored match, so this group is computed with the control's
                            // current saw width and over-measure.
                            if (!found)
                            {
                                _currentOptData.OverMeasure = OverMeasure;
                                _currentOptData.SawWidth = SawWidth;
                                _optimizationBeams.Add(OptimizeCurrentBeamGroup());
                                OptimizationWaste.Add(_waste);
                                _optimizationCutRes.Add(_cutResult);
                            }
                        }
                        else
                        {
                            _currentOptData.OverMeasure = OverMeasure;
                            _currentOptData.SawWidth = SawWidth;
                            _optimizationBeams.Add(OptimizeCurrentBeamGroup());
                            OptimizationWaste.Add(_waste);
                            // Saw width and over-measure are copied onto the cut result before it
                            // is stored; a null cut result is not appended, while the beams and
                            // waste still are.
                            if (_cutResult != null)
                            {
                                _cutResult.SawWidth = _currentOptData.SawWidth;
                                _cutResult.OverMeasure = _currentOptData.OverMeasure;
                                _optimizationCutRes.Add(_cutResult);
                            }
                        }
                        NextBeamGroup();
                    }

                    panelTheOptimization.Visible = true;
                    panelTheOptimization.Dock = DockStyle.Fill;
                }
                else
                {
                    NoBeams = true;
                }
                // Returns to the first group and loads its layout, waste and cut result for
                // display; NoBeams may also have been set from outside before this call.
                if (!NoBeams)
                {
                    FirstBeamGroup(false);
                    _optArr = (int[,])_optimizationBeams[_optimizationIndex];
                    _waste = (int[,])OptimizationWaste[_optimizationIndex];
                    _cutResult = (CutResultClass)_optimizationCutRes[_optimizationIndex];
                    // Draws only in interface mode; a null layout shows an error text instead of a
                    // drawing.
                    if (_graphicUserInteface)
                    {
                        if (_optArr != null)
                        {
                            DrawOptimization(_optArr, _cutResult);
                        }
                        else
                        {
                            DrawErrorMessage("Ett fel upstod - Optimeringen kan ej slutföras");
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // The revise flag is logged. The message box appears only in interface mode, so
                // the headless constructor gets no dialog from this method.
                logger.Debug(err, "Ver." + Application.ProductVersion + " Case: 173 revise = " + _revise, true);

                if (_graphicUserInteface)
                {
                    MessageBox.Show(this, "Ett fel upstod\nOptimeringen kan ej slutföras\n\n(" + err.Message + ")",
                        "Optimeringsfel", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Builds the waste summary of the current group. Each row up to the first zero length adds
        /// its stock length (column 1 + SawWidth − OverMeasure) to one total and its waste (column
        /// 0) to another, and percent = waste / stock × 100. A row (500, 6027) with saw 4 and
        /// over-measure 31 gives 6000 stock, so 0.50 m and 8.33 %, each with two decimals in the
        /// current culture.
        /// </summary>
        private string GetWasteInformation()
        {
            var result = "";
            try
            {
                var waste = (int[,])OptimizationWaste[_optimizationIndex];
                var overMeasureTemp = 0;
                double over = 0;
                for (var i = 0; i <= waste.GetUpperBound(0); i++)
                {
                    if (waste[i, 1] == 0)
                        break;

                    overMeasureTemp += waste[i, 1] + SawWidth - OverMeasure;
                    over += waste[i, 0];
                }

                // With no qualifying row both totals are 0, and the double division yields NaN
                // instead of throwing.
                var percent = over / overMeasureTemp * 100;
                result = " Spill = " + $"{over / 1000:N2}" + "m " + $"{percent:N2}" + "%";
            }
            catch (Exception err)
            {
                logger.Debug(err);
            }
            return result;
        }

        /// <summary>
        /// Sums column 0 of the current group's waste table over indexes 0 to GetUpperBound(0) − 1;
        /// a 3-row table sums rows 0 and 1. An exception is logged and the sum reached so far is
        /// returned.
        /// </summary>
        private int GetWasteOfCurrentOptGroup()
        {
            var result = 0;
            try
            {
                var wasteInfo = (int[,])OptimizationWaste[_optimizationIndex];
                for (var i = 0; i < wasteInfo.GetUpperBound(0); i++)
                {
                    result += wasteInfo[i, 0];
                }
            }
            catch (Exception err)
            {
                logger.Debug(err);
            }
            return result;
        }

        /// <summary>
        /// Returns a 5×2 table whose column 0 starts with the stock beam sizes in order. Each waste
        /// row up to the first zero length is turned back into its stock length with _cutResult's
        /// saw width and over-measure. A length not yet listed goes into the first empty slot with
        /// column 1 = 1. Listed lengths found in the group's leftover stock also get 1. With stock
        /// 6000 and 12000, a row of 8027 with saw 4 and over-measure 31 gives 8000, stored in slot
        /// 2 and marked 1.
        /// </summary>
        private int[,] GetUsedBeams()
        {
            var stockArray = GetStockBeamSizes();
            var usedInStockArray = new int[5, 2];

            var i = 0;
            foreach (var stockLength in stockArray)
            {
                usedInStockArray[i, 0] = stockLength;
                i++;
            }

            var found = false;
            // The loop stops at the first zero length or before the last row index.
            for (var w = 0; w < _waste.GetUpperBound(0); w++)
            {
                if (_waste[w, 1] == 0)
                    break;

                for (var u = 0; u < 5; u++)
                {
                    if (_waste[w, 1] + _cutResult.SawWidth - _cutResult.OverMeasure == usedInStockArray[u, 0])
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    for (var u = 0; u < 5; u++)
                    {
                        if (usedInStockArray[u, 0] == 0)
                        {
                            usedInStockArray[u, 0] = _waste[w, 1] + _cutResult.SawWidth - _cutResult.OverMeasure;
                            usedInStockArray[u, 1] = 1;
                            break;
                        }
                    }
                }
                // Reset so the next waste row is searched from scratch.
                found = false;
            }

            // A zero length marks the end of the listed sizes, so no slot after the first empty
            // one is checked against leftover stock.
            for (var u = 0; u < 5; u++)
            {
                if (usedInStockArray[u, 0] == 0)
                    break;

                for (var v = 0; v <= _currentOptData.leftoverStock.GetUpperBound(0); v++)
                {
                    if (usedInStockArray[u, 0] == _currentOptData.leftoverStock[v, 0])
                    {
                        usedInStockArray[u, 1] = 1;
                        break;
                    }
                }
            }

            return usedInStockArray;
        }
        #endregion
    }
}
