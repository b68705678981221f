/*
 * Part of a WinForms user control for building, revising and reviewing steel specifications. A
 * constructor opens the settings Access database through the Jet OLE DB provider and arranges the
 * panels for the requested mode. ToSpec copies the form choices into the shared specification
 * object, and ToSpecGrid then fills the steel, aluminium and RF profile combo boxes from SpecData
 * for the chosen supplier. The FilterDimension variants use the selected profile to fill the
 * matching dimension combo box, and each of them overwrites the shared _steelCategory field. Other
 * methods keep the paint set, the machine list and the print preview of weights and masses in step
 * with the specification object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.ApplicationInsights;
using NLog;
using ObreTraFileControl;
using VelmeNix.DB;
using VelmeNix.Extended;
using VelmeNix.SpecObject;
using VelmeNix.StandardSpec;
using Util;
using Sorter;
using DataTable = System.Data.DataTable;
using Font = System.Drawing.Font;
using Rectangle = System.Drawing.Rectangle;

namespace Spec
{
    public partial class SpecControl : UserControl
    {
        //Constructors

        public SpecControl()
        {
            // Designer setup must come first, because the follow-up step reads pictureBox1,
            // checkBox1, tabCtrl and panelTabCtrl, which only exist after InitializeComponent.
            InitializeComponent();
            StuffToDoAfterInitializeComponent();
        }

        /// <summary>
        ///     Opens a specification file for review.
        /// </summary>
        public SpecControl(
            string settingsPath, string velmeNixPath, string openFileDialogPath, string aFileName,
            string absolutelyNothingImportantUsedOnlyForPrintingTempCrap, TelemetryClient telemetryClient)
        {
            // This constructor opens a given file for review. _path is set before any control
            // exists, and the openFileDialogPath and printing arguments are not read here.
            _path = aFileName;
            try
            {
                // The client is stored without a null check. Each TrackPageView call in the mode
                // constructor has its own try/catch, so a telemetry failure is only logged at
                // debug level.
                _telemetryClient = telemetryClient;
            }
            catch (Exception ex)
            {
                _theLogger.Debug(ex); //Adding Usage Telemetry failed for an unknown reason.
            }
            // The sv-SE format is built with useUserOverride set to true, which can pick up a
            // user-changed separator. Setting it here forces the decimal separator to a comma.
            _nfi.NumberDecimalSeparator = @",";
            // Field initializers have already run at this point, so _nfi is available before the
            // designer code runs.
            InitializeComponent();
            StuffToDoAfterInitializeComponent();
            // Any failure from here on, such as Open throwing on a bad database path, is only
            // logged. The control then stays partly configured.
            try
            {
                specificationFilePath = aFileName;
                settingsDatabasePath = settingsPath;
                velmeNixDatabasePath = velmeNixPath;

                // The path is put inside double quotes, so a path with spaces or semicolons stays
                // a single Data Source value.
                theSettingsConnection.ConnectionString =
                    "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + settingsDatabasePath + "\"";
                // Calling Open on a connection that is already open throws
                // InvalidOperationException, so Open is only called when the state is Closed.
                if (theSettingsConnection.State == ConnectionState.Closed)
                {
                    theSettingsConnection.Open();
                }

                // Review setup: the how-to-open group is hidden, and picking a file in
                // fileHistory1 routes through FileCallbackV1. autoOpenLastUsedFile is set so the
                // last file can be reopened.
                gbHowToOpen.Visible = false;
                // _strRevidera is readonly, so constructors are the only place it can be set.
                _strRevidera = "Granska";
                specMode = SpecFileMode.Review;
                fileHistory1.Title = @"Granska Stålspec";
                fileHistory1.FileCallbackV1 = FileCallbackV1;
                autoOpenLastUsedFile = true;
                // The export button appears only when the registry value "Export" is exactly the
                // string "True". A missing value, or any other casing, hides it.
                btnExportToExcel.Visible = (RegistryHelper.GetValue("Export", RegKey.Settings) == "True");
            }
            catch (Exception e)
            {
                _theLogger.Debug(e, @"Granska SpecControl" + Application.ProductVersion);
            }
        }

        /// <summary>
        ///     Used to start user control as Spec, Review or Revise.
        /// </summary>
        public SpecControl(
            string settingsPath, string velmeNixPath, string openFileDialogPath, string whichMode,
            TelemetryClient telemetryClient)
        {
            // The mode constructor. whichMode must be exactly "Spec", "Revidera" or "Granska"
            // (case-sensitive). Any other value leaves the panels as the designer placed them, but
            // the profile data and the edit box are still set up.
            try
            {
                _telemetryClient = telemetryClient;
            }
            catch (Exception ex)
            {
                _theLogger.Debug(ex); //Adding Usage Telemetry failed for an unknown reason.
            }
            _nfi.NumberDecimalSeparator = @",";
            InitializeComponent();
            StuffToDoAfterInitializeComponent();
            try
            {
                // In this constructor the specification path comes from the dialog-path argument,
                // not from a file name.
                specificationFilePath = openFileDialogPath;
                settingsDatabasePath = settingsPath;
                velmeNixDatabasePath = velmeNixPath;

                theSettingsConnection.ConnectionString =
                    "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + settingsDatabasePath + "\"";
                if (theSettingsConnection.State == ConnectionState.Closed)
                {
                    theSettingsConnection.Open();
                }

                // The profileData table is loaded into _theProfileDataSet under the table name
                // "pData" in every mode, before the mode branches run.
                var dataBase = new DBController(velmeNixDatabasePath);
                _theProfileDataSet = dataBase.GetDataSet("SELECT * FROM profileData", "pData");

                if (whichMode == "Spec")
                {
                    // Create mode brings the tab panel to the front and starts from a fresh
                    // Specification and StdSpec. No file is involved.
                    specMode = SpecFileMode.Create;
                    panelOpenPreview.SendToBack();
                    panelOpenSpec.SendToBack();
                    panelTabCtrl.BringToFront();
                    _theSpecObject = new Specification();
                    _theStdSpec = new StdSpec();
                    try
                    {
                        // The page name is the runtime type name plus a mode suffix, for example
                        // "SpecControl.Ny".
                        _telemetryClient.TrackPageView(GetType().Name + @".Ny");
                    }
                    catch (Exception ex)
                    {
                        _theLogger.Debug(ex); //Adding Usage Telemetry failed for an unknown reason.
                    }
                }
                else if (whichMode == "Revidera")
                {
                    // _isNew is set to false only in Revise mode. Create and Review keep its
                    // initial value of true.
                    _isNew = false;
                    _strRevidera = "Revidera";
                    specMode = SpecFileMode.Revise;
                    // The how-to-open choice group is shown on top of panelOpenSpec, so the user
                    // picks how to open the file before the file history is used.
                    gbHowToOpen.Visible = true;
                    panelOpenSpec.BringToFront();
                    gbHowToOpen.BringToFront();
                    gbHowToOpen.Visible = true;
                    try
                    {
                        _telemetryClient.TrackPageView(GetType().Name + @".Revidera");
                    }
                    catch (Exception ex)
                    {
                        _theLogger.Debug(ex); //Adding Usage Telemetry failed for an unknown reason.
                    }
                    fileHistory1.Title = @"Revidera specifikation";
                    fileHistory1.FileCallbackV1 = FileCallbackV1;
                }
                else if (whichMode == "Granska")
                {
                    // Unlike the file-based review constructor, this branch leaves _strRevidera at
                    // its initial empty value.
                    specMode = SpecFileMode.Review;
                    gbHowToOpen.Visible = false;
                    panelOpenSpec.Visible = true;
                    panelOpenSpec.BringToFront();
                    try
                    {
                        _telemetryClient.TrackPageView(GetType().Name + @".Granska");
                    }
                    catch (Exception ex)
                    {
                        _theLogger.Debug(ex); //Adding Usage Telemetry failed for an unknown reason.
                    }
                    fileHistory1.Title = @"Granska specifikation";
                    fileHistory1.FileCallbackV1 = FileCallbackV1;
                    btnExportToExcel.Visible = (RegistryHelper.GetValue("Export", RegKey.Settings) == "True");
                }
                // The edit box is set up for every mode, but only when nothing earlier in the try
                // block threw. For example, a failed Open or profile query skips this step.
                InitializeEditBox();
            }
            catch (Exception e)
            {
                // The log message carries the product version so entries can be told apart by
                // build.
                _theLogger.Debug(e, @"New SpecControl" + Application.ProductVersion);
            }
        }

        /// <summary>
        ///     Sets some settings.
        /// </summary>
        private void
            StuffToDoAfterInitializeComponent() //Called after method InitializeComponent in initialization of object.
        {
            //Sets tool tip
            var toolTip1 = new ToolTip();
            toolTip1.SetToolTip(pictureBox1,
                @"Artiklar som inte inkluderats i senaste prisfilen ligger kvar
i VelmeNixs databas och går fortfarande att mängda med.
Däremot har artikelns pris nollställts.
Kryssa i denna ruta för att tillåta specning även med nollställda artiklar.
Var dock uppmärksam på prissättningen i resultatet och glöm inte
att du kan dubbelklicka i priskolumnen för att justera priset.");
            //Loads stored setting.
            var settingIncludeZero = RegistryHelper.GetValue(@"IncludeZeroPrices", RegKey.Settings);
            _includeZeroPrices = !String.IsNullOrWhiteSpace(settingIncludeZero) &&
                                 Boolean.Parse(settingIncludeZero.ToLower());
            checkBox1.Checked = _includeZeroPrices;

            tabCtrl.Location = new Point((panelTabCtrl.Width - tabCtrl.Width)/2, (panelTabCtrl.Height - tabCtrl.Height)/2);
        }

        //Methods

        public event LoadComponentDelegate CompLoad;

        /// <summary>
        ///     Handles MouseWheel.
        /// </summary>
        private void prtPrevCont_MouseWeel(object sender, MouseEventArgs e)
        {
            // Scrolling is skipped when there is no wheel or when the reflected position accessor
            // m_Position was never obtained.
            if (!SystemInformation.MouseWheelPresent || m_Position == null) return;
            // Both operands are integers, so the division truncates before the result becomes a
            // float. A delta of 60 against 120 gives 0, and nothing scrolls. Worked example: a
            // delta of -120 is 1 notch, times 3 lines is 3, times 12 px is 36, times a zoom of 0.5
            // is 18 px downward.
            float move = System.Math.Abs(e.Delta)/SystemInformation.MouseWheelScrollDelta;
            move *= SystemInformation.MouseWheelScrollLines; //3lines/"hopp"
            move *= 12; //36px/"hopp"
            move *= (float) prtPrevCont.Zoom;
            // A negative delta (wheel turned toward the user) gives a positive step, which moves
            // the view further down the page.
            var step = e.Delta < 0 ? (int) move : -(int) move;
            var newPos = (Point) m_Position.GetValue(prtPrevCont);
            // Only Y changes. The new point is passed to the reflected set-position method, and no
            // range check is made on the resulting Y.
            m_SetPositionMethod.Invoke(prtPrevCont, new object[] {new Point(newPos.X, newPos.Y + step)});
        }

        /// <summary>
        /// The null-conditional call makes this a no-op when the set-position method was not
        /// obtained.
        /// </summary>
        private void GoToTop()
        {
            m_SetPositionMethod?.Invoke(prtPrevCont, new object[] {new Point(0, 0)});
        }

        //Variables

        private int _paintTreatment = 1;
        /// <summary>
        /// Report drawing state: the page counter starts at 1, and the fonts and brushes below are
        /// used for headers, body text and row shading.
        /// </summary>
        private int reportPageCounter = 1;
        private Font header1Font = new Font("Calibri", 14);
        private Font header2Font = new Font("Calibri", 14, FontStyle.Bold);
        private Font header3Font = new Font("Calibri", 12);
        private Font base1Font = new Font("Calibri", 10);
        private Font base2Font = new Font("Calibri", 10, FontStyle.Bold);
        private Font base3Font = new Font("Calibri", 10, FontStyle.Italic);
        /// <summary>
        /// These are shared system brushes from the Brushes class, so this control does not own or
        /// dispose them.
        /// </summary>
        private Brush primaryBrush = Brushes.SteelBlue;
        private Brush secondaryBrush = Brushes.LightSteelBlue;
        private Boolean odd = true;
        private Brush oddBrush = Brushes.White;
        private Brush evenBrush = Brushes.WhiteSmoke;
        /// <summary>
        /// Fixed-pitch fonts for document text, notes and headers. Being readonly, the references
        /// are never replaced after construction.
        /// </summary>
        private readonly Font _vFont = new Font("Courier New", 12);
        private readonly Font _docFont = new Font("Consolas", 10);
        private readonly Font _noteFont = new Font("Consolas", 8);
        private readonly Font _headFont = new Font("Consolas", 10, FontStyle.Bold);
        private readonly Font _microFont = new Font("Small Fonts", 6);
        private readonly Font _demoFont = new Font("Verdana", 72);
        /// <summary>
        /// The three arrays start with index 0 as "A", and ToSpecGrid overwrites that index based
        /// on the cutting standard. Each tab has its own array, so each keeps its own previous cut
        /// type.
        /// </summary>
        private readonly string[] _previousCutType = new[] {"A", "PA"};
        private readonly string[] _previousAlCutType = new[] { "A", "PA" };
        private readonly string[] _previousRfCutType = new[] { "A", "PA" };
        private readonly NumberFormatInfo _nfi = new CultureInfo("sv-SE", true).NumberFormat;
        private string _subItemText = "";
        private readonly TextBox _editBox = new TextBox();
        /// <summary>
        /// A new TextBox[7] holds seven null slots until text boxes are assigned to them.
        /// </summary>
        public TextBox[] SpecTextBox = new TextBox[7];
        public Boolean _hasSaved = true;
        private String _lastAddedProfile = "";
        private String _lastAddedDimension = "";
        private String _lastAddedQuality = "";
        private Boolean _showResultGUI = true;
        private String _path = "";
        /// <summary>
        /// _row has nine string slots.
        /// </summary>
        private readonly String[] _row = new String[9];
        private String _steelCategory = "";
        private int _paintIndex = 1;
        /// <summary>
        /// Fifteen slots, the same count that RefreshLbPaint walks for the paint set.
        /// </summary>
        private float[] _thePartSurfaces = new float[15];
        private readonly String _strRevidera = "";
        /// <summary>
        /// Readonly: only the Revise branch of the mode constructor changes it, setting it to
        /// false.
        /// </summary>
        private readonly Boolean _isNew = true;
        private Color _clrSpecGroup = Color.LightSteelBlue;
        private Color _clrStandard = Color.Silver;
        private Color _clrStainless = Color.LightGray;
        private Color _clrAluminium = Color.Gainsboro;
        private Color _clrOwnProduct = Color.WhiteSmoke;
        private Color _clrMachine = Color.LightSlateGray;

        /// <summary>
        /// Resets every paging flag, counter and running total used while printing weights and
        /// masses, so each preview starts again from page 1 with empty totals.
        /// </summary>
        private void ShowWeightsMasses()
        {
            _allMaterialPrinted = false;
            _ownProductsPrinted = false;
            _velmeNixPrinted = false;
            _morepages = false;
            _printedRows = 0;
            _thingGroupCounter = 0;
            _rowListCounter = 0;
            prtPrevCont.Visible = true;
            // The row-list count is the result-string count divided by 3 in integer division. For
            // example, 10 strings give 3 row lists, and the one leftover string is not counted.
            _rowLists = _theSpecObject.ResultStrings.Length;
            _rowLists /= 3;
            _pagecount = 1;
            _weightMassesCounter = 0;
            _ownGroupCounter = 0;
            _tmpOwnProductsCounter = 0;
            _weAmatable = new DataTable();
            _rowListNull = false;
            _weightMassesCounter = 0;
            _tempMassesWeight = 0;
            _tempMassesLength = 0;
            _tempMassesLengthAdder = 0;
            _tempMassesSurface = 0;
            _tempMassesQuantity = 0;
            _totMassesLength = 0;
            _totMassesSurface = 0;
            _totMassesWeight = 0;
            _totMassesQuantity = 0;
            // Landscape is set before the document is attached and invalidated, because page
            // generation reads these default page settings.
            prtPrintMasses.DefaultPageSettings.Landscape = true;
            prtPrevCont.Document = prtPrintMasses;
            // InvalidatePreview makes the preview control run the print document's page events
            // again. That is why all counters are reset first.
            prtPrevCont.InvalidatePreview();
            prtPrevCont.Refresh();
        }

        /// <summary>
        /// Called by fileHistory1 once a file has been read. The path is taken from
        /// fileHistory1.FilePath rather than from a parameter, and extendedObject is not used.
        /// </summary>
        private void FileCallbackV1(Specification fileObject, Ext extendedObject)
        {
            _theSpecObject = fileObject;
            var selectedFile = fileHistory1.FilePath;
            _path = fileHistory1.FilePath;
            _globalFileName = fileHistory1.FilePath;

            // Loading continues with the new specification object already in place. Only
            // afterwards are the choice group and the history panel hidden.
            ContinueFromSpecLoad(selectedFile); //Continues method.

            gbHowToOpen.SendToBack();
            gbHowToOpen.Visible = false;

            fileHistory1.SendToBack();
            fileHistory1.Visible = false;
        }

        /// <summary>
        /// ToSpecGrid runs first, so the form values are in the specification object and the
        /// profile lists are filled before any loaded rows or totals are built.
        /// </summary>
        private void GoToSpec()
        {
            ToSpecGrid();
            if (_isLoaded)
            {
                FillDataSetWithLoadedThings();
                UpdateTotals();
            }
            // FillPaintCombo puts a blank entry at index 0, so index 1 is the first real paint.
            // That entry is selected only for paint system 1, and only when the paint set is not
            // empty.
            FillPaintCombo();
            if (_theSpecObject.PaintSystem == 1)
            {
                if (cboM.Items.Count > 1) cboM.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Only cboM is cleared and given a leading blank entry. cboRfM and cboAluM get the same
        /// paints appended to whatever they already hold.
        /// </summary>
        private void FillPaintCombo()
        {
            cboM.Items.Clear();
            cboM.Items.Add("");
            // Null slots in the painting set are skipped, so the combos list only the filled
            // entries, in slot order.
            foreach (var s in _theSpecObject.GetPaintingSet().Where(t => t != null))
            {
                cboM.Items.Add(s);
                cboRfM.Items.Add(s);
                cboAluM.Items.Add(s);
            }
        }

        //Metoden som laddar in maskiner
        private void LoadMachines()
        {
            // Reads the Maskinkostnader table from the settings database and shows the second
            // column (index 1) of each row as the machine name.
            try
            {
                var command = new OleDbCommand("SELECT * FROM Maskinkostnader", theSettingsConnection);
                if (theSettingsConnection.State == ConnectionState.Closed)
                {
                    theSettingsConnection.Open();
                }
                var reader = command.ExecuteReader();
                cboMachine.Items.Clear();
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        cboMachine.Items.Add(reader[1].ToString());
                    }
                    reader.Close();
                }
                else
                {
                    _theLogger.Info(@"reader was null in LoadMachines", @"1.2");
                }
                // When any machine exists, the first one is preselected, so the combo never starts
                // blank in that case.
                if (cboMachine.Items.Count > 0)
                {
                    cboMachine.SelectedIndex = 0;
                }
            }
            catch (Exception e)
            {
                _theLogger.Debug(e, Application.ProductVersion);
                // On any error, CloseConnections is called so that a later call reopens the
                // connections from the Closed state.
                CloseConnections();
            }
        }

        //Metoden som gör om specobjektet till stålspecgriden...
        private void ToSpecGrid()
        {
            // ToSpec returns true on success despite its variable name. It returns false only when
            // the discount is not an integer, and then the grid setup is skipped completely.
            if (ToSpec())
            {
                int cuttingStandardInt;
                try
                {
                    // The cached SpecData DataSet is built only the first time this runs.
                    CreateTheDataSet();
                    var supplier = _theSpecObject.Supplier;
                    // One specific supplier name is mapped to another before querying, so a
                    // specification saved with the first name matches SpecData rows stored under
                    // the second. The same mapping appears in CreateTheDataSet and in each filter
                    // method.
                    if (supplier == @"Bröderna Edstrand AB")
                    {
                        supplier = @"BE Group Sverige AB";
                    }
                    // OLE DB uses positional ? placeholders, so the parameter name is ignored, and
                    // only the order of AddWithValue calls matters.
                    var command = new OleDbCommand(
                        "SELECT DISTINCT profil, kategori FROM SpecData WHERE leverantor = ? ORDER BY profil ASC",
                        _theDbConn);
                    // A null supplier is passed as an empty string instead of null.
                    command.Parameters.AddWithValue("@leverantor", supplier ?? "");
                    if (_theDbConn.State == ConnectionState.Closed)
                    {
                        _theDbConn.Open();
                    }
                    var reader = command.ExecuteReader();
                    cboProfile.Items.Clear();
                    cboAluProfile.Items.Clear();
                    cboRfProfile.Items.Clear();
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            // The category suffix decides the tab: a category ending in "RFR" goes
                            // to RF, one ending in "AL" goes to aluminium, and anything else goes
                            // to steel. RFR is checked first.
                            if (reader[1].ToString().EndsWith("RFR"))
                            {
                                cboRfProfile.Items.Add(reader[0].ToString());
                            }
                            else if (reader[1].ToString().EndsWith("AL"))
                            {
                                cboAluProfile.Items.Add(reader[0].ToString());
                            }
                            else
                            {
                                cboProfile.Items.Add(reader[0].ToString());
                            }
                        }
                        reader.Close();
                    }
                    else
                    {
                        _theLogger.Info(@"reader was null in ToSpecGrid", @"1.2");
                    }
                }
                catch (Exception e)
                {
                    _theLogger.Debug(e, Application.ProductVersion);
                    CloseConnections();
                }
                // These steps run even if the query above failed, so the tab panel is hidden and
                // the totals update either way.
                panelTabCtrl.Visible = false;
                lblObject.Text = @"Objekt: " + _theSpecObject.ObjectName;
                UpdateTotals();
                // Only standards 1 to 4 are used. Any other value becomes 0, which matches no
                // branch and leaves the cut-type fields enabled.
                cuttingStandardInt = 0;
                if ((_theSpecObject.CuttingStandard > 0) &&
                    (_theSpecObject.CuttingStandard < 5))
                {
                    cuttingStandardInt = _theSpecObject.CuttingStandard;
                }
                // Standard 1 sets "A" as the remembered cut type on all three tabs, 2 sets "B" and
                // also writes it into the steel text box, and 3 clears the three cut-type text
                // boxes.
                if (cuttingStandardInt == 1)
                {
                    _previousCutType[0] = @"A";
                    _previousAlCutType[0] = @"A";
                    _previousRfCutType[0] = @"A";
                }
                else if (cuttingStandardInt == 2)
                {
                    txtCuttingType.Text = @"B";
                    _previousCutType[0] = @"B";
                    _previousAlCutType[0] = @"B";
                    _previousRfCutType[0] = @"B";
                }
                else if (cuttingStandardInt == 3)
                {
                    txtCuttingType.Text = "";
                    txtAluCuttingType.Text = "";
                    txtRfCuttingType.Text = "";
                }

                // The cut-type boxes are re-enabled before the standard-4 check, so moving away
                // from standard 4 restores them. The KMA/KMB boxes and V combos that standard 4
                // disables are not re-enabled here.
                txtCuttingType.Enabled = true;
                txtAluCuttingType.Enabled = true;
                txtRfCuttingType.Enabled = true;
                if (cuttingStandardInt == 4)
                {
                    txtCuttingType.Enabled = false;
                    txtAluCuttingType.Enabled = false;
                    txtRfCuttingType.Enabled = false;
                    txtKMA.Enabled = false;
                    txtKMB.Enabled = false;
                    txtAluKMA.Enabled = false;
                    txtAluKMB.Enabled = false;
                    txtRfKMA.Enabled = false;
                    txtRfKMB.Enabled = false;
                    cboV.Enabled = false;
                    cboAluV.Enabled = false;
                    cboRfV.Enabled = false;
                }
                // The first checked littra option sets _autoLittra and the littra boxes, then
                // returns. If no option is checked, _autoLittra keeps its value.
                if (rbLitManuell.Checked)
                {
                    _autoLittra = false;
                    txtLittra.Enabled = true;
                    txtAluLittra.Enabled = true;
                    txtRfLittra.Enabled = true;
                    return;
                }
                if (rbLitAuto.Checked)
                {
                    _autoLittra = true;
                    txtLittra.Enabled = true;
                    txtAluLittra.Enabled = true;
                    txtRfLittra.Enabled = true;
                    return;
                }
                if (rbLitNone.Checked)
                {
                    _autoLittra = false;
                    txtLittra.Enabled = false;
                    txtAluLittra.Enabled = false;
                    txtRfLittra.Enabled = false;
                }
            }
        }

        /// <summary>
        /// DsSpecInfo is built once. While it is not null, a later change of supplier or of the
        /// zero-price setting does not rebuild it here.
        /// </summary>
        private void CreateTheDataSet()
        {
            if (DsSpecInfo != null)
            {
                //No need to create the DataSet if it already exists.
                return;
            }
            var controller = new DBController(velmeNixDatabasePath);
            var supplier = _theSpecObject.Supplier;
            if (supplier == "Bröderna Edstrand AB")
            {
                supplier = "BE Group Sverige AB";
            }
            // The SQL is concatenated with single quotes doubled, so a name such as A'B becomes
            // 'A''B' and stays inside the literal.
            var sqlString = "SELECT * FROM SpecData WHERE leverantor = '" + (supplier ?? "").Replace("'", "''") + @"'";
            if (!_includeZeroPrices)
            {
                // Unless zero prices are allowed by the registry setting read at startup, rows
                // whose krperm or krperkilo text equals '0' are dropped.
                sqlString += @" AND (krperm <> '0' AND krperkilo <> '0')";
            }
            DsSpecInfo = controller.GetDataSet(sqlString, @"Spec");
        }

        /// <summary>
        /// The first try block swallows errors. A failure halfway through leaves the specification
        /// partly updated, and the method still returns true.
        /// </summary>
        private bool ToSpec()
        {
            var conversionFails = true;
            try
            {
                // A blank object name is replaced by a date-based name. The name is written back
                // to the text box so the user sees it.
                if (string.IsNullOrWhiteSpace(txtObjectName.Text))
                {
                    //Balks if obect name is left blank by user.
                    txtObjectName.Text = string.Format("Stålspec {0}", DateTime.Now.ToLongDateString());
                }
                _theSpecObject.ObjectName = txtObjectName.Text;
                _theSpecObject.ObjectInfo = txtObjectInfo.Text;
                _theSpecObject.Supplier = cboSupplier.Text;
                // Cutting standards map as straight 1, diagonal 2, manual 3 and none 4. If none of
                // these options is checked, the stored value is left as it was. The degrees
                // checkbox is hidden only for standard 4.
                if (rbCutStraight.Checked)
                {
                    _theSpecObject.CuttingStandard = 1;
                    chkCutStatedInDegrees.Visible = true;
                }
                else if (rbCutDiagonal.Checked)
                {
                    _theSpecObject.CuttingStandard = 2;
                    chkCutStatedInDegrees.Visible = true;
                }
                else if (rbCutManual.Checked)
                {
                    _theSpecObject.CuttingStandard = 3;
                    chkCutStatedInDegrees.Visible = true;
                }
                else if (rbCutNo.Checked)
                {
                    _theSpecObject.CuttingStandard = 4;
                    chkCutStatedInDegrees.Visible = false;
                }
                if (chkCutList.Checked)
                {
                    _theSpecObject.CutList = true;
                }
                else if (!chkCutList.Checked)
                {
                    _theSpecObject.CutList = false;
                }
                // The angle flag also sets the V combo on all three tabs, to "G" for degrees and
                // to "M" otherwise.
                if (chkCutStatedInDegrees.Checked)
                {
                    _theSpecObject.CutAngleInDegrees = true;
                    cboV.Text = @"G";
                    cboAluV.Text = @"G";
                    cboRfV.Text = @"G";
                }
                else if (!chkCutStatedInDegrees.Checked)
                {
                    _theSpecObject.CutAngleInDegrees = false;
                    cboV.Text = @"M";
                    cboAluV.Text = @"M";
                    cboRfV.Text = @"M";
                }
                // Price calculation also toggles the summary group.
                if (rbPriceCalcYes.Checked)
                {
                    _theSpecObject.PriceCalculation = true;
                    gbSummary.Visible = true;
                }
                else if (rbPriceCalcNo.Checked)
                {
                    _theSpecObject.PriceCalculation = false;
                    gbSummary.Visible = false;
                }
                if (rbMontageYes.Checked)
                {
                    _theSpecObject.Montage = true;
                }
                else if (rbMontageNo.Checked)
                {
                    _theSpecObject.Montage = false;
                }
                // Price index 1 to 4 comes from the matching option, and "no index" stores 0.
                if (rbPrisIndex1.Checked)
                {
                    _theSpecObject.PriceIndex = 1;
                }
                else if (rbPrisIndex2.Checked)
                {
                    _theSpecObject.PriceIndex = 2;
                }
                else if (rbPrisIndex3.Checked)
                {
                    _theSpecObject.PriceIndex = 3;
                }
                else if (rbPrisIndex4.Checked)
                {
                    _theSpecObject.PriceIndex = 4;
                }
                else if (rbPriceIndexNo.Checked)
                {
                    _theSpecObject.PriceIndex = 0;
                }
                // Waste modes map as calculated by the application 1, disabled 0 and percent 2. In
                // percent mode the percent and cost are copied unparsed and mirrored into
                // txtSpillStuff and txtWaste.
                if (rbWasteCalcByApp.Checked)
                {
                    _theSpecObject.WasteCalculation = 1;
                }
                else if (rbWasteCalcDisabeled.Checked)
                {
                    _theSpecObject.WasteCalculation = 0;
                }
                else if (rbWastePercent.Checked)
                {
                    _theSpecObject.WasteCalculation = 2;
                    _theSpecObject.WastePercent = txtWastePercent.Text;
                    _theSpecObject.WasteCost = txtWasteCost.Text;
                    txtSpillStuff.Text = _theSpecObject.WasteCost;
                    txtWaste.Text = _theSpecObject.WastePercent;
                }
                // The paint combo is enabled first and disabled again only for paint system 2 (no
                // paint). Manual is stored as 0.
                cboM.Enabled = true;
                if (rbPaintSys1.Checked)
                {
                    _theSpecObject.PaintSystem = 1;
                }
                else if (rbPaintManual.Checked)
                {
                    _theSpecObject.PaintSystem = 0;
                }
                else if (rbPaintNo.Checked)
                {
                    _theSpecObject.PaintSystem = 2;
                    cboM.Enabled = false;
                }
                if (chkSteelPriceKrPerM.Checked)
                {
                    _theSpecObject.SteelPriceKrm = true;
                }
                else if (!chkSteelPriceKrPerM.Checked)
                {
                    _theSpecObject.SteelPriceKrm = false;
                }
                _theSpecObject.Notes = txtSpecText.Text;
            }
            catch (Exception e)
            {
                _theLogger.Debug(e, Application.ProductVersion);
                //Error is not important at this moment...no fix at all
            }
            try
            {
                // An empty discount is written back as "0" so that the parse below succeeds.
                if (string.IsNullOrWhiteSpace(txtDiscount.Text))
                {
                    txtDiscount.Text = @"0";
                }
                // Int32.Parse uses the current culture. "10.5" raises FormatException and makes
                // the method return false. An overflowing value such as "99999999999" goes to the
                // general catch instead, so the method returns true with Discount unchanged.
                _theSpecObject.Discount = Int32.Parse(txtDiscount.Text);
            }
            catch (FormatException ex)
            {
                conversionFails = false;
                MessageBox.Show(string.Format("Fel format, endast siffror är tillåtna.\n\n({0})", ex.Message),
                    @"Felaktig inmatning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                _theLogger.Debug(e);
            }
            return conversionFails;
        }

        ///<summary>
        /// Refreshes lbPaint
        ///</summary>
        ///<param name="remove">Should sellected item be removed</param>
        private void RefreshLbPaint(Boolean remove)
        {
            // Walks up to 15 paired cost and name slots and stops at the first cost of 0.0. A name
            // starting with "*" is shown per kg, any other per m². For example, "*X" with cost
            // 12.5 is shown as "*X 12.5 kr/kg", using the current culture's number format.
            lbPaint.Items.Clear();
            var theDoubles = _theSpecObject.GetpaintKrKg();
            var theStrings = _theSpecObject.GetPaintingSet();
            for (var i = 0; i < 15; i++)
            {
                if (theDoubles[i] == 0.0)
                {
                    // The name slot at the stopping point is set to null in the returned array
                    // before the loop ends.
                    theStrings[i] = null;
                    break;
                }
                String measure;
                if (theStrings[i].StartsWith("*"))
                {
                    measure = @"kr/kg";
                }
                else
                {
                    measure = @"kr/m²";
                }
                lbPaint.Items.Add(theStrings[i] + " " + theDoubles[i] + " " + measure);
            }
            // With remove set, the option selected in cboPaintOption is dropped and the paint and
            // cost inputs are cleared. The list box itself was already rebuilt above.
            if (remove)
            {
                cboPaintOption.Items.Remove(cboPaintOption.SelectedItem);
                cboPaintOption.Text = "";
                txtPaintCost.Text = "";
            }
        }

        ///<summary>
        /// Adds to PaintSet
        ///</summary>
        private void AddToPaintSet(String paintStuff, String costStuff)
        {
            // Nothing happens when no specification object exists yet.
            if (_theSpecObject != null)
            {
                float cost = 0;
                try
                {
                    // A cost that fails to parse shows a message, and the paint is not added.
                    cost = float.Parse(costStuff);
                }
                catch (FormatException ex)
                {
                    MessageBox.Show(string.Format("Målningskostnaden har fel format. Använd endast siffror. Använd decimalkomma.\n{0}", ex.Message));
                    return;
                }
                // Reached only after a successful parse. With a comma-decimal culture, "12,5" is
                // stored as 12.5.
                _theSpecObject.AddToPaintingSet(paintStuff, cost);
            }
        }

        ///<summary>
        /// Removes from PaintSet
        ///</summary>
        private void RemoveFromPaintSet()
        {
            // Only indexes 0 to 14 are removed. With nothing selected (-1), no removal takes
            // place, but RefreshLbPaint(true) still removes the selected paint option and clears
            // the inputs.
            if ((lbPaint.SelectedIndex >= 0) && (lbPaint.SelectedIndex < 15))
            {
                _theSpecObject.RemoveFromPaintingSet(lbPaint.SelectedIndex);
            }
            RefreshLbPaint(true);
        }

        ///<summary>
        /// Filters Dimension for RF-Profile
        ///</summary>
        private void FilterRfDimension()
        {
            //filter av rf-profil
            if ((cboRfProfile.FindString(cboRfProfile.Text) != -1) && (!String.IsNullOrWhiteSpace(cboRfProfile.Text)))
            {
                //Balks if user input selected is empty and existing in lista of items in the combobox.
                string sqlCommandText = "";
                // The guard above uses FindString, which is a case-insensitive prefix match. Text
                // that only starts an existing profile name therefore passes it.
                try
                {
                    var supplier = _theSpecObject.Supplier;
                    if (supplier == "Bröderna Edstrand AB")
                    {
                        supplier = "BE Group Sverige AB";
                    }
                    var sqlString =
                        @"SELECT DISTINCT dimension, kategori FROM SpecData WHERE leverantor = ? AND kvalitet <> '' AND profil = ?";
                    if (!_includeZeroPrices)
                    {
                        sqlString += @" AND (krperm <> '0' AND krperkilo <> '0')";
                    }
                    var command = new OleDbCommand(sqlString, _theDbConn);
                    command.Parameters.AddWithValue("@leverantor", supplier ?? "");
                    command.Parameters.AddWithValue("@profil", cboRfProfile.Text);
                    // The command text, with placeholders but without values, is kept so the catch
                    // block can log it.
                    sqlCommandText = command.CommandText;
                    if (_theDbConn.State == ConnectionState.Closed)
                    {
                        _theDbConn.Open();
                    }
                    var reader = command.ExecuteReader();
                    cboRfDimension.Items.Clear();
                    // Dimensions are collected in a Sorter and sorted before being added, instead
                    // of keeping the query's order.
                    Sorter.Sorter theList = new Sorter.Sorter();
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            if (reader[1].ToString().EndsWith("RFR"))
                            {
                                theList.addItems(reader[0].ToString());
                            }
                        }
                        reader.Close();
                    }
                    else
                    {
                        _theLogger.Info("datareader is null in filterRfDimension", "1.2");
                    }
                    theList.sortItems();
                    foreach (Sorter.ListItem sli in theList.itemArray)
                    {
                        cboRfDimension.Items.Add(sli.Text);
                    }
                    // The shared _steelCategory is overwritten by whichever filter ran last, here
                    // from the RF profile.
                    _steelCategory = GetSteelCategory(cboRfProfile.Text);
                    // The first dimension is preselected. An empty result leaves SelectedIndex at
                    // -1.
                    if (cboRfDimension.Items.Count > 0)
                    {
                        cboRfDimension.SelectedIndex = 0;
                    }
                }
                catch (Exception e)
                {
                    _theLogger.Debug(e, Application.ProductVersion, true);
                    _theLogger.Info(sqlCommandText, @"V1");
                    CloseConnections();
                }
            }
            else
            {
                // Blank text, or text that starts no item, shows this warning and leaves the
                // dimension list untouched.
                MessageBox.Show(@"Angiven profil existerar inte i listan.", @"Varning, fel profil.",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        ///<summary>
        /// Filters Dimension for Profile
        ///</summary>
        private void FilterDimension()
        {
            //filter av profil
            if ((cboProfile.FindString(cboProfile.Text) != -1) && (!String.IsNullOrWhiteSpace(cboProfile.Text)))
            {
                //Balks if user input selected is empty and existing in lista of items in the combobox.
                try
                {
                    var supplier = _theSpecObject.Supplier;
                    if (supplier == "Bröderna Edstrand AB")
                    {
                        supplier = "BE Group Sverige AB";
                    }
                    string[] dims;
                    // Util.DB opens its own connection from _theDbConn's connection string and is
                    // disposed after the read, so _theDbConn's state does not matter here.
                    using (var dB = new Util.DB(_theDbConn.ConnectionString, Util.DB.Database.VelmeNix))
                    {
                        // Unlike the RF and aluminium variants, this query is built by string
                        // concatenation with single quotes doubled, and it has no category filter.
                        var sqlString = "SELECT DISTINCT dimension FROM SpecData WHERE leverantor = '" +
                                        (supplier ?? "").Replace("'", "''") +
                                        "' AND kvalitet <> '' AND profil = '" + cboProfile.Text.Replace("'", "''") + "'";
                        if (!_includeZeroPrices)
                        {
                            sqlString += @" AND (krperm <> '0' AND krperkilo <> '0')";
                        }
                        dims = dB.GetStringAryFromSql(sqlString);
                    }
                    cboDimension.Items.Clear();
                    // A null or empty result leaves the dimension combo cleared and empty.
                    if ((dims != null) && (dims.Any()))
                    {
                        var l = new Sorter.Sorter();
                        foreach (var dim in dims)
                        {
                            l.addItems(dim);
                        }
                        l.sortItems();
                        foreach (Sorter.ListItem li in l.itemArray)
                        {
                            cboDimension.Items.Add(li.Text);
                        }
                    }
                    // This sets _steelCategory from the steel profile, through the same
                    // GetSteelCategory lookup the other filters use.
                    DetermineBlackSteelCategory(cboProfile.Text);
                    if (cboDimension.Items.Count > 0)
                    {
                        cboDimension.SelectedIndex = 0;
                    }
                }
                catch (Exception e)
                {
                    _theLogger.Debug(e, Application.ProductVersion, true);
                    CloseConnections();
                }
            }
            else
            {
                MessageBox.Show(@"Angiven profil existerar inte i listan.", @"Varning, fel profil.",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void DetermineBlackSteelCategory(string aProfile)
        {
            _steelCategory = GetSteelCategory(aProfile);
        }

        ///<summary>
        /// Filters Dimension for Aluminium
        ///</summary>
        private void FilterAlDimension()
        {
            //filter för aluminiumprofil
            if ((cboAluProfile.FindString(cboAluProfile.Text) != -1) && (!String.IsNullOrWhiteSpace(cboAluProfile.Text)))
            {
                //Balks if user input selected is empty and existing in lista of items in the combobox.
                string sqlCommandText = "";
                try
                {
                    var supplier = _theSpecObject.Supplier;
                    if (supplier == "Bröderna Edstrand AB")
                    {
                        supplier = "BE Group Sverige AB";
                    }
                    // There is no category filter here. Every dimension for the profile and
                    // supplier with a non-empty quality is added.
                    string sqlString =
                        @"SELECT DISTINCT dimension FROM SpecData WHERE leverantor = ? AND kvalitet <> '' AND profil = ?";
                    if (!_includeZeroPrices)
                    {
                        sqlString += @" AND (krperm <> '0' AND krperkilo <> '0')";
                    }
                    var command = new OleDbCommand(sqlString, _theDbConn);
                    command.Parameters.AddWithValue("@leverantor", supplier ?? "");
                    command.Parameters.AddWithValue("@profil", cboAluProfile.Text);
                    sqlCommandText = command.CommandText;
                    if (_theDbConn.State == ConnectionState.Closed)
                    {
                        _theDbConn.Open();
                    }
                    var reader = command.ExecuteReader();
                    cboAluDimension.Items.Clear();
                    Sorter.Sorter theList = new Sorter.Sorter();
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            theList.addItems(reader[0].ToString());
                        }
                        reader.Close();
                    }
                    else
                    {
                        _theLogger.Info("datareader is null in filterAlDimension", "1.2");
                    }
                    theList.sortItems();
                    foreach (Sorter.ListItem sli in theList.itemArray)
                    {
                        cboAluDimension.Items.Add(sli.Text);
                    }
                    // The shared _steelCategory now reflects the aluminium profile until another
                    // filter runs.
                    _steelCategory = GetSteelCategory(cboAluProfile.Text);
                    if (cboAluDimension.Items.Count > 0)
                    {
                        cboAluDimension.SelectedIndex = 0;
                    }
                }
                catch (Exception e)
                {
                    _theLogger.Debug(e, Application.ProductVersion, true);
                    _theLogger.Info(sqlCommandText, "V1");
                    CloseConnections();
                }
            }
            else
            {
                // Blank text, or text that starts no item, shows this warning and leaves the
                // aluminium dimension list untouched.
                MessageBox.Show(@"Angiven profil existerar inte i listan.", @"Varning, fel profil.",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
