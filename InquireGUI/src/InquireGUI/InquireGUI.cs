/*
 * Hosts a Windows Forms control for building a steel-material inquiry. It loads a specification
 * through the FileHistory control and lets the user pick rows in a DataGrid. The checked rows are
 * copied into an Inquire object, whose header fields mirror the form's text boxes. That Inquire is
 * then printed page by page through PrtDocPrintPage, rendered to HTML by GetMailBody, written as a
 * semicolon-separated order file, or binary-serialized and zipped into an .inq file;
 * ShowOpenDialog reverses the last path by unzipping and deserializing. Shared state lives in
 * fields: _theInquire, _theSpecObject, the _dsInquire grid table, and the paging fields _rowCnt,
 * _firstPage and _paintSystem, which print and preview reset before each job.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data.OleDb;
using System.Data;
using System.Threading;
using VelmeNix.SpecObject;
using VelmeNix.InquireObject;
using VelmeNix.Extended;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using System.Drawing;
using System.Net.Mail;
using System.Drawing.Printing;
using System.Diagnostics;
using Microsoft.ApplicationInsights;

using ObreTraFileControl;

using Util;

namespace InquireGUI
{
	public class InquireGUI : System.Windows.Forms.UserControl
	{
		#region variables and ctor
		#region internal variables
		/// <summary>
		/// Path of the file most recently unzipped by unZip or reported by fileHistory1.
		/// BtnObreTraClick acts only when it is non-empty, and CreateSpecObject hands it back to
		/// fileHistory1.
		/// </summary>
		private string _path = "";
		/// <summary>
		/// Starting folder for every open and save dialog, taken from the constructor's
		/// openFilePath argument.
		/// </summary>
		private string filePath = "";
		/// <summary>
		/// Full path picked in ShowOpenDialog; it is set and read only inside that method.
		/// </summary>
		private string filename = "";
		/// <summary>
		/// Default name offered by SaveObjToFile. unZip sets it for any source not ending in .euro,
		/// and zip sets it after each write, so a revised .inq is offered back under its own name.
		/// </summary>
		private string _currentFile = "";

		/// <summary>
		/// Index of the next inquiry row to print. It survives between PrintPage calls so each page
		/// resumes where the last one stopped, and it is zeroed before each print job and after the
		/// last page.
		/// </summary>
		private int _rowCnt = 0;
		/// <summary>
		/// True while the address, terms and greeting block still has to be drawn. PrtDocPrintPage
		/// clears it after drawing that block and sets it again when a job ends.
		/// </summary>
		private bool _firstPage = true;
		/// <summary>
		/// Distinct paint-system texts in order of first use, filled by InsertPaintIndex; a row's M
		/// column shows the 1-based slot. The lookup loop runs below GetUpperBound(0), which is 15,
		/// so only slots 0 to 14 of the 16 are ever filled.
		/// </summary>
		private string[] _paintSystem = new string[16];
		/// <summary>
		/// Exceptions caught in this control are logged here at Debug level rather than rethrown.
		/// </summary>
		private static NLog.Logger _theLogger = NLog.LogManager.GetCurrentClassLogger();
		#endregion

		#region "global" variables
		/// <summary>
		/// Specification delivered by fileHistory1 through FileCallbackV1, or built by
		/// FillSpecObject. Its thing groups or its purchaseList feed the selection grid.
		/// </summary>
		private Specification _theSpecObject = null;
		/// <summary>
		/// Jet database file for the Installningar table, which supplies company details and SMTP
		/// settings. Load builds the connection string from it.
		/// </summary>
		private string theSettingsPath = "";
		/// <summary>
		/// Jet database file queried by FillSpecObject for SpecData categories and passed to the
		/// supplier search window.
		/// </summary>
		private string theSteelDatabasePath = "";
		/// <summary>
		/// Created on Load with only a connection string. Each reader method opens it if it is
		/// closed and closes it when done.
		/// </summary>
		private OleDbConnection _theSettingsConnection = null;
		private DataSet _dsRecent = null;
		/// <summary>
		/// The inquiry being edited. It is null until ShowOpenDialog deserializes one or Load
		/// creates a new one. Every print, save and export path reads it, so those paths assume
		/// Load has already run.
		/// </summary>
		private Inquire _theInquire = null;

		/// <summary>
		/// Designer-created print document whose PrintPage event is PrtDocPrintPage. Preview and
		/// print share it, so both reset the paging state before use.
		/// </summary>
		private PrintDocument _prtDoc = null;
		/// <summary>
		/// Holds the single 'theInquire' table shown in dgInquire. Each grid loader replaces that
		/// table, and AddDataToInquireObject reads the user's edits back from it.
		/// </summary>
		private DataSet _dsInquire = null;
		#endregion

		#region mail variables
		/// <summary>
		/// SMTP settings. These string defaults stay in place unless LoadEmailServerSettings reads
		/// all six columns; LoadCompanyInfo fills only the server name.
		/// </summary>
		private string _smtpServer = "";
		private string _smtpAuth = "1";
		private string _smtpPort = "25";
		private string _smtpPassword = "";
		private string _smtpUserId = "";
		/// <summary>
		/// Set by the constructor for a revision. ShowOpenDialog clears it on cancel, so no file
		/// data is copied into the form.
		/// </summary>
		private bool _revise = false;
		private string _smtPssl = "false";
		#endregion

		#region fonts
		/// <summary>
		/// Print fonts shared by every page: bold and regular 12-point for headings and values,
		/// Small Fonts for footer captions, 8-point for field captions, and the 72-point font for
		/// the demo watermark.
		/// </summary>
		private readonly Font _headerFont = new System.Drawing.Font("Times New Roman", 12F, FontStyle.Bold);
		private readonly Font _defaultFont = new System.Drawing.Font("Times New Roman", 12F);
		private readonly Font _microFont = new System.Drawing.Font("Small Fonts", 6F);
		private readonly Font _miniFont = new System.Drawing.Font("Times New Roman", 8F);
		private readonly Font _demoFont = new Font("Verdana", 72F);
		#endregion
		#endregion

		#region Stuff
		/// <summary>
		/// Public switch set by the host. When true, the print button is disabled on Load, the
		/// preview's print button is disabled, and pages carry a DEMOVERSION watermark. It must
		/// therefore be set before Load runs.
		/// </summary>
		public bool IsDemo = false;
		private readonly TelemetryClient _telemetryClient;
	    private System.Windows.Forms.GroupBox gbSupplier;
	    private System.Windows.Forms.Label label1;
	    private System.Windows.Forms.Label label2;
	    private System.Windows.Forms.Label label3;
	    private System.Windows.Forms.Label label4;
	    private System.Windows.Forms.Label label5;
	    private System.Windows.Forms.Label label6;
	    private System.Windows.Forms.Label label7;
	    private System.Windows.Forms.Button btnSearch;
	    private System.Windows.Forms.GroupBox gbReciever;
	    private System.Windows.Forms.Label label8;
	    private System.Windows.Forms.Label label10;
	    private System.Windows.Forms.Label label11;
	    private System.Windows.Forms.Label label12;
	    private System.Windows.Forms.Label label13;
	    private System.Windows.Forms.Label label14;
	    private System.Windows.Forms.GroupBox gbInquery;
	    private System.Windows.Forms.Label lblDate;
	    private System.Windows.Forms.Label label9;
	    private System.Windows.Forms.Label label15;
	    private System.Windows.Forms.Label label16;
	    private System.Windows.Forms.Label label17;
	    private System.Windows.Forms.Label label18;
	    private System.Windows.Forms.Label label19;
	    private System.Windows.Forms.Label label20;
	    private System.Windows.Forms.Button button1;
	    private System.Windows.Forms.Button button2;
	    private System.Windows.Forms.TextBox txtSuplierName;
	    private System.Windows.Forms.TextBox txtSupplierAddress;
	    private System.Windows.Forms.TextBox txtSupplierPostAddress;
	    private System.Windows.Forms.TextBox txtHandlingOfficer;
	    private System.Windows.Forms.TextBox txtSupplierPhone;
	    private System.Windows.Forms.TextBox txtSupplierFax;
	    private System.Windows.Forms.TextBox txtSupplierEMail;
	    private System.Windows.Forms.TextBox txtRecieverPhone;
	    private System.Windows.Forms.TextBox txtTheReference;
	    private System.Windows.Forms.TextBox txtRecieverPostAddress;
	    private System.Windows.Forms.TextBox txtRecieverAddress;
	    private System.Windows.Forms.TextBox txtRecieverName;
	    private System.Windows.Forms.DateTimePicker dtpDeliveryDate;
	    private System.Windows.Forms.TextBox txtProjectNumber;
	    private System.Windows.Forms.TextBox txtInqueryNumber;
	    private System.Windows.Forms.ComboBox cboDeliveryConditions;
	    private System.Windows.Forms.ComboBox cboPaymentConditions;
	    private System.Windows.Forms.ComboBox cboWayOfTransportation;
	    private System.Windows.Forms.TextBox txtWarantyConditions;
	    private System.Windows.Forms.RichTextBox rtxtNotes;
	    private System.Windows.Forms.Button button6;
	    private System.Windows.Forms.Button btnGetEuroFile;
	    private System.Windows.Forms.Button btnSendByMail;
	    private System.Windows.Forms.TextBox txtRecieverEMail;
	    /// <summary>
	    /// Three full-size panels are stacked in the control: panelObreTra holds the file picker,
	    /// panelInquire the inquiry form, and panelProfileList the row-selection grid. The handlers
	    /// switch between them with BringToFront, SendToBack and Visible.
	    /// </summary>
	    private System.Windows.Forms.Panel panelObreTra;
	    private System.Windows.Forms.Panel panelInquire;
	    private OpenFileDialog openFileDialog1;
	    private System.Windows.Forms.Label label21;
	    private System.Windows.Forms.TextBox txtRecieverFax;
	    private System.Windows.Forms.CheckBox chkCertification;
	    private System.Windows.Forms.CheckBox chkControllCert;
	    private System.Windows.Forms.CheckBox chkSBS;
	    private System.Windows.Forms.ImageList ilCheckboxes;
	    private System.Windows.Forms.DataGrid dgInquire;
	    private System.Windows.Forms.Panel panelProfileList;
	    private System.Windows.Forms.Button btnCreateList;
	    private System.Windows.Forms.Button btnCancelList;
	    private System.Windows.Forms.CheckBox cbToCC;
	    /// <summary>
	    /// E-mail group. CheckMailFunction enables it only when an SMTP server is configured and
	    /// the OS is NT-based with major version 5 or later.
	    /// </summary>
	    private GroupBox gbXP2K;
	    private GroupBox groupBox1;
	    private RadioButton rbCutPlate;
	    /// <summary>
	    /// The radio choice decides which grid FileCallbackV1 loads and which columns
	    /// AddDataToInquireObject copies. FB material shows every specification row; whole beams
	    /// shows the cut-optimized purchase list.
	    /// </summary>
	    private RadioButton rbWholeBeams;
	    private RadioButton rbFbMaterial;
	    private System.ComponentModel.IContainer components;
	    private Label lblSelledorNo;
	    private TextBox txtSelledorNo;
	    private Label label22;
	    private TextBox txtAddress;
	    private Label lblNfo;
	    /// <summary>
	    /// File picker control. Load registers FileCallbackV1 with it, so choosing a .euro file
	    /// there drives the switch to the selection grid.
	    /// </summary>
	    private FileHistory fileHistory1;
		#endregion

		/// <summary>
		/// 'revidera' opens an existing .inq and, unless the dialog is cancelled, fills the form
		/// from it. 'konvertera' opens an .inq, turns its rows into a specification and saves that
		/// as a .euro file. Any other keyword leaves _theInquire null, so Load starts a fresh
		/// inquiry from the company settings.
		/// </summary>
		public InquireGUI(string operation, string settingsDBPath, string steelPath, string openFilePath, TelemetryClient telemetryClient)
		{
			// The controls must exist before ShowOpenDialog and addDataToGUI touch them.
			InitializeComponent();

			filePath = openFilePath;
			_telemetryClient = telemetryClient;
			theSettingsPath = settingsDBPath;
			theSteelDatabasePath = steelPath;

			if (operation == "revidera")
			{
				_revise = true;
				ShowOpenDialog();

				// _revise is checked again because ShowOpenDialog sets it to false when the user
				// cancels.
				if (_revise )
				{
					this.addDataToGUI();
				}
			}
			else if (operation == "konvertera")
			{
				// This runs synchronously from the constructor, so both the open and the save
				// dialog appear before the control is shown.
				ShowOpenDialog();
				FillSpecObject();
				SaveEurofile();
			}
		}

		/// <summary>
		/// Builds a new Specification with a single group 'Förfrågan' from the inquiry rows, asking
		/// the steel database for each row's category. Any exception is written to the console and
		/// stops the loop, leaving the rows added so far.
		/// </summary>
		private void FillSpecObject()
		{
			try
			{
				_theSpecObject = new Specification();

				_theSpecObject.CompanyName = this._theInquire.CompanyName;
				_theSpecObject.Supplier = this._theInquire.SupplierName;

				_theSpecObject.Montage = true;
				_theSpecObject.PriceCalculation = true;

				_theSpecObject.createThingGroup("Förfrågan",true);

				string kategori = "";
				// Converts the 13-slot inquiry row into the 15-slot layout that addThingToGroup
				// takes. Length moves to slot 3, quantity to 4 and quality to 11, while slots 5 to
				// 9 stay in place. Slots 10 and 14 are blank and 12 and 13 are '0'; the inquiry's
				// C and note values are not carried over.
				string[] row=new string[15];


				foreach (string[] _row in this._theInquire.theInquireRows)
				{
					row[0] = _row[0];
					row[1] = _row[1];
					row[2] = _row[2];
					row[3] = _row[12];
					row[4] = _row[3];
					row[5] = _row[5];
					row[6] = _row[6];
					row[7] = _row[7];
					row[8] = _row[8];
					row[9] = _row[9];
					row[10] = "";
					row[11] = _row[4];
					row[12] = "0";
					row[13] = "0";
					row[14] = "";


					// A new connection is opened and closed for each row. The steel database path
					// is quoted inside the Jet connection string.
					OleDbConnection _theConn= new OleDbConnection();
					_theConn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + theSteelDatabasePath + "\"";

					// OleDb parameters are positional, so the single '?' is bound to the profile
					// in _row[1]. With no matching row ExecuteScalar returns null, and
					// Convert.ToString turns that into an empty category.
					OleDbCommand _theComm = new OleDbCommand("SELECT DISTINCT kategori FROM SpecData WHERE profil = ?", _theConn);
					_theComm.Parameters.AddWithValue("?", _row[1]);
					_theConn.Open();
					kategori = Convert.ToString(_theComm.ExecuteScalar());
					_theConn.Close();
					_theSpecObject.addThingToGroup("Förfrågan",row, kategori);

				}



			}
			catch (Exception exe)
			{
                Console.WriteLine(exe.Message);
			}
		}

		/// <summary>
		/// Decides whether the e-mail controls are usable, based on the SMTP server read during
		/// Load and on the OS version.
		/// </summary>
		private void CheckMailFunction()
		{
			bool isXp2k;
			bool theServerIsThere;

			// A server name shorter than five characters counts as missing. For example, 'smtp' (4
			// characters) disables mail, while 'mail.x' (6) is trimmed and accepted.
			if (_smtpServer.Length < 5)
			{
				theServerIsThere = false;
			}
			else
			{
				this._smtpServer = _smtpServer.Trim();
				theServerIsThere = true;
			}

			OperatingSystem osInfo = Environment.OSVersion;

			// Platform Win32NT with a major version above 4 means version 5 or later of the NT
			// line.
			if (osInfo.Platform == PlatformID.Win32NT && osInfo.Version.Major > 4)
			{
				isXp2k = true;//It is win XP or 2K
			}
			else
			{
				isXp2k = false;//It is neither Win XP nor 2K
			}

			if (isXp2k && theServerIsThere)
			{
				gbXP2K.Enabled = true;
			}
			else
			{
				gbXP2K.Enabled = false;
			}

		}

		/// <summary>
		/// Lets the user pick an .inq file, unzips its single entry to eurofile.bin under the
		/// ProgramData path from the registry, deserializes the Inquire from it and deletes the
		/// temporary file. Cancelling clears _revise. Only SerializationException is caught here,
		/// so other I/O errors reach the caller.
		/// </summary>
		public void ShowOpenDialog()
		{

			OpenFileDialog dlg = new OpenFileDialog();
			dlg.DefaultExt = "inq";
			dlg.InitialDirectory = this.filePath;
			dlg.Filter = "VelmeNix förfråganfiler (*.inq)|*.inq*";

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				Stream myStream;
				// OpenFile only confirms that the file can be opened. The stream is closed at
				// once, and unZip reopens the file by its path.
				if ((myStream = dlg.OpenFile()) != null)
				{
					try
					{
						myStream.Close();
						this.filename = dlg.FileName;
						int i = filename.LastIndexOf("\\") + 1;
						string tempfileName = filename.Substring(i, (filename.Length - i));

                        string fileTempPath = RegistryHelper.GetValue("ProgramData", RegKey.Paths);
                        this.unZip(filename, Path.Combine(fileTempPath, "eurofile.bin"));
						// The binder is given only Inquire and ArrayList as types for this
						// deserialization.
						IFormatter formatter = new BinaryFormatter { Binder = new AllowedTypesBinder(typeof(Inquire), typeof(System.Collections.ArrayList)) };

						// Opened read-only with read-write sharing, then closed and deleted once
						// the Inquire has been read.
						myStream = new FileStream(Path.Combine(fileTempPath, "eurofile.bin"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

						this._theInquire = (Inquire)formatter.Deserialize(myStream);
						myStream.Flush();
						myStream.Close();
						formatter = null;
						myStream = null;
                        File.Delete(Path.Combine(fileTempPath, "eurofile.bin"));
					}
					catch (System.Runtime.Serialization.SerializationException exe)
					{
						MessageBox.Show(exe.Message);
					}
				}
			}
			else
			{
				this._revise = false;
			}
		}

		/// <summary>
		/// Fills the receiver side of the form and several Inquire fields from the first row of
		/// Installningar, then keeps its smtp value for CheckMailFunction. _theInquire must exist,
		/// so Load creates it first. Errors are only logged, and any fields not yet reached stay
		/// empty.
		/// </summary>
		private void LoadCompanyInfo()
		{
			try
			{
				OleDbCommand _theCommand = new OleDbCommand("SELECT * FROM Installningar", this._theSettingsConnection);
                if (this._theSettingsConnection.State == ConnectionState.Closed)
                {
                    this._theSettingsConnection.Open();
                }
				OleDbDataReader _reader = _theCommand.ExecuteReader();

				if (_reader != null)
				{
					_reader.Read();
					this.txtRecieverPhone.Text = _reader["Telefon"].ToString();
					this.txtTheReference.Text = _reader["Handlaggare"].ToString();
					// Postal code and town are joined with one space; for example '123 45' and
					// 'Stad' give '123 45 Stad'. CreateSelledorFile later splits this text back
					// apart.
					this.txtRecieverPostAddress.Text = _reader["Postnr"].ToString() + " " + _reader["Ort"].ToString();
					this.txtRecieverAddress.Text = _reader["Leveransadress"].ToString();
					this.txtAddress.Text = _reader["Postadress"].ToString();
					this.txtRecieverName.Text = _reader["Foretag"].ToString();
					this._theInquire.OrganisationNumber = _reader["Orgnr"].ToString();
					this.txtRecieverEMail.Text = _reader["Epost"].ToString();
					this._theInquire.CompanySeat = _reader["Foretagssate"].ToString();
					this._theInquire.CompanyFax = _reader["Fax"].ToString();
				}
				this.txtRecieverFax.Text = _theInquire.CompanyFax;
				if (_reader != null)
				{
					this._smtpServer = _reader["smtp"].ToString();
				}
				this._theSettingsConnection.Close();
			}
			catch (Exception exe)
			{
				_theLogger.Debug(exe,Application.ProductVersion);
			}
		}

		/// <summary>
		/// Used when the constructor has already opened an inquiry. Reads all six SMTP columns from
		/// the first Installningar row into the mail fields; errors are logged and leave the
		/// earlier values in place.
		/// </summary>
		private void LoadEmailServerSettings()
		{
			try
			{
				OleDbCommand _theCommand = new OleDbCommand("SELECT smtp, SMTPPort, SMTPAuth, SMTPPassword, SMTPUsername, SMTPssl FROM Installningar", this._theSettingsConnection);
				if (this._theSettingsConnection.State == ConnectionState.Closed)
				{
					this._theSettingsConnection.Open();
				}
				OleDbDataReader _reader = _theCommand.ExecuteReader();
				_reader.Read();
				this._smtpServer = _reader["smtp"].ToString();
				this._smtpAuth = _reader["SMTPAuth"].ToString();
				this._smtpPort = _reader["SMTPPort"].ToString();
				this._smtpPassword = _reader["SMTPPassword"].ToString();
				this._smtpUserId = _reader["SMTPUsername"].ToString();
				this._smtPssl = _reader["SMTPssl"].ToString();
				this._theSettingsConnection.Close();
			}
			catch (Exception exe)
			{
				_theLogger.Debug(exe,Application.ProductVersion);
			}
		}

		/// <summary>
		/// Copies a deserialized Inquire back into the form controls field by field, the reverse
		/// direction of UpdateInquireObject. An exception is logged and stops the copying at the
		/// field that failed.
		/// </summary>
		private void addDataToGUI()
		{
			try
			{
				this.chkCertification.Checked = this._theInquire.Certification;
				this.txtRecieverAddress.Text = this._theInquire.CompanyAddress;
				this.txtRecieverPostAddress.Text = this._theInquire.CompanyCity;
				this.txtRecieverEMail.Text = this._theInquire.CompanyEmail;
				this.txtRecieverFax.Text = this._theInquire.CompanyFax;
				this.txtRecieverName.Text = this._theInquire.CompanyName;
				this.txtRecieverPhone.Text = this._theInquire.CompanyPhone;
				this.chkControllCert.Checked = this._theInquire.ControllCertificate;
				this.cboDeliveryConditions.Text = this._theInquire.DeliveryConditions;
				this.txtTheReference.Text = this._theInquire.HandlingOfficer;
				this.rtxtNotes.Text = this._theInquire.InquireNotes;
				this.txtInqueryNumber.Text = this._theInquire.InquireNumber;
				this.cboPaymentConditions.Text = this._theInquire.PaymentConditions;
				this.chkSBS.Checked = this._theInquire.SBSmaterial;
				this.txtSupplierAddress.Text = this._theInquire.SupplierAddress;
				this.txtSupplierPostAddress.Text = this._theInquire.SupplierCity;
				this.txtSupplierEMail.Text = this._theInquire.SupplierEmail;
				this.txtSupplierFax.Text = this._theInquire.SupplierFax;
				this.txtSuplierName.Text = this._theInquire.SupplierName;
				this.txtSupplierPhone.Text = this._theInquire.SupplierPhone;
				this.txtHandlingOfficer.Text = this._theInquire.SupplierRef;
				this.txtWarantyConditions.Text = this._theInquire.WarrantyConditions;
				this.cboWayOfTransportation.Text = this._theInquire.WayOfTransportation;
                this.txtProjectNumber.Text = this._theInquire.ProjectNumber;
			}
			catch (Exception exe)
			{
				_theLogger.Debug(exe,"2008-03-27",true);
			}
		}

		/// <summary>
		/// Hands the last unzipped path to fileHistory1 and asks it to open that file.
		/// </summary>
		private void CreateSpecObject()
		{
		    this.fileHistory1.FilePath = _path;
            fileHistory1.OpenSelectedFile();
		}

		/// <summary>
		/// Shows the specification's purchaseList for whole-beam inquiries. Quantity is read-only,
		/// while length, revQuantity and the include box are editable. revQuantity is the value
		/// AddDataToInquireObject sends as the quantity. Exceptions are shown in a message box and
		/// logged.
		/// </summary>
		private void LoadPurchaseListToDataGrid()
		{
			try
			{
				DataTable myTable = null;
				myTable = new DataTable("theInquire");

				myTable.Columns.Add("profil");
				myTable.Columns.Add("dimention");
				myTable.Columns.Add("quality");
				myTable.Columns.Add("length");
				myTable.Columns.Add("quantity");
				myTable.Columns.Add("revQuantity");
				myTable.Columns.Add("include");
				myTable.Columns.Add("steelType");
				myTable.Columns.Add("wheigt");

				DataGridTextBoxColumn tseProfil = new DataGridTextBoxColumn();
				tseProfil.Width = 60;
				tseProfil.MappingName = "profil";
				tseProfil.HeaderText = "Profil";
				tseProfil.ReadOnly = true;
				tseProfil.NullText = "";

				DataGridTextBoxColumn tseDimension = new DataGridTextBoxColumn();
				tseDimension.Width = 60;
				tseDimension.MappingName = "dimention";
				tseDimension.HeaderText = "Dimension";
				tseDimension.ReadOnly = true;
				tseDimension.NullText = "";

				DataGridTextBoxColumn tseLength = new DataGridTextBoxColumn();
				tseLength.Width = 60;
				tseLength.MappingName = "length";
				tseLength.HeaderText = "Längd";
				tseLength.ReadOnly = false;
				tseLength.NullText = "";

				DataGridTextBoxColumn tseQuality = new DataGridTextBoxColumn();
				tseQuality.Width = 60;
				tseQuality.MappingName = "quality";
				tseQuality.HeaderText = "Kvalitet";
				tseQuality.ReadOnly = true;
				tseQuality.NullText = "";

				DataGridTextBoxColumn tseQuantity = new DataGridTextBoxColumn();
				tseQuantity.Width = 60;
				tseQuantity.MappingName = "quantity";
				tseQuantity.HeaderText = "Rev. antal";
				tseQuantity.ReadOnly = true;
				tseQuantity.NullText = "";

				DataGridTextBoxColumn tseRevQ = new DataGridTextBoxColumn();
				tseRevQ.Width = 40;
				tseRevQ.MappingName = "revQuantity";
				tseRevQ.HeaderText = "Rev. antal";
				tseRevQ.ReadOnly = false;
				tseRevQ.NullText = "";

				DataGridBoolColumn tseInclude = new DataGridBoolColumn();
				tseInclude.Width = 30;
				tseInclude.MappingName = "include";
				tseInclude.HeaderText = "";
				tseInclude.ReadOnly = false;
				// Include is stored as the strings '1' and '0' so AddDataToInquireObject can test
				// ToString() == "1". Purchase rows arrive with their slot 6 in this column.
				tseInclude.FalseValue = "0";
				tseInclude.TrueValue = "1";

				DataGridTextBoxColumn tseSteelType = new DataGridTextBoxColumn();
				// A width of 0 keeps steelType in the style without showing it on screen.
				tseSteelType.Width = 0;
				tseSteelType.MappingName = "steelType";
				tseSteelType.HeaderText = "";
				tseSteelType.ReadOnly = false;

				DataGridTextBoxColumn tseTiny = new DataGridTextBoxColumn();
				tseSteelType.Width = 0;
				tseSteelType.MappingName = "wheigt";
				tseSteelType.HeaderText = "";
				tseSteelType.ReadOnly = false;


				foreach (string[] _thePurchase in this._theSpecObject.purchaseList)
				{
					if (_thePurchase[7].ToString() != "Plåt")
					{
						// Each purchase array fills the nine table columns by position, so slot 7
						// lands in steelType. Rows whose slot 7 is 'Plåt' are left out. An array
						// longer than nine slots makes Rows.Add throw, which the catch reports.
						myTable.Rows.Add(_thePurchase);
					}
				}

				DataGridTableStyle myTableStyle = new DataGridTableStyle();

				myTableStyle.GridColumnStyles.Add(tseProfil);
				myTableStyle.GridColumnStyles.Add(tseDimension);
				myTableStyle.GridColumnStyles.Add(tseLength);
				myTableStyle.GridColumnStyles.Add(tseQuality);
				myTableStyle.GridColumnStyles.Add(tseQuantity);
				myTableStyle.GridColumnStyles.Add(tseRevQ);
				myTableStyle.GridColumnStyles.Add(tseInclude);
				myTableStyle.GridColumnStyles.Add(tseSteelType);
				myTableStyle.GridColumnStyles.Add(tseTiny);


				myTableStyle.MappingName = "theInquire";
				myTableStyle.AllowSorting = false;
				myTableStyle.PreferredRowHeight = 16;
				myTableStyle.RowHeadersVisible = false;

				// The old table and style are removed, and DataSource and DataMember are nulled,
				// before the new style is added. The style's MappingName 'theInquire' matches the
				// table name, which is how DataGrid picks the style for that table.
				this._dsInquire.Tables.Clear();
				this._dsInquire.Tables.Add(myTable);
				dgInquire.TableStyles.Clear();
				dgInquire.DataSource = null;
				dgInquire.DataMember = null;
				dgInquire.TableStyles.Add(myTableStyle);
				dgInquire.DataMember = "theInquire";
				dgInquire.DataSource = this._dsInquire;
			}
			catch (Exception exe)
			{
				MessageBox.Show(exe.Message);
				_theLogger.Debug(exe,Application.ProductVersion);
			}
		}

		/// <summary>
		/// Variant of the purchase-list loader with eight columns that keeps plate rows as well.
		/// Only the grid binding is inside the try; errors while building the table reach the
		/// caller.
		/// </summary>
		private void LoadPurchaseListToDataGrid2()
		{
			DataTable myTable = new DataTable("theInquire");

			myTable.Columns.Add("profil");
			myTable.Columns.Add("dimention");
			myTable.Columns.Add("quality");
			myTable.Columns.Add("length");
			myTable.Columns.Add("quantity");
			myTable.Columns.Add("revQuantity");
			myTable.Columns.Add("include");
			myTable.Columns.Add("tiny");

			DataGridTextBoxColumn tseProfil = new DataGridTextBoxColumn();
			tseProfil.Width = 60;
			tseProfil.MappingName = "profil";
			tseProfil.HeaderText = "Profil";
			tseProfil.ReadOnly = true;
			tseProfil.NullText = "";

			DataGridTextBoxColumn tseDimension = new DataGridTextBoxColumn();
			tseDimension.Width = 60;
			tseDimension.MappingName = "dimention";
			tseDimension.HeaderText = "Dimension";
			tseDimension.ReadOnly = true;
			tseDimension.NullText = "";

			DataGridTextBoxColumn tseLength = new DataGridTextBoxColumn();
			tseLength.Width = 60;
			tseLength.MappingName = "length";
			tseLength.HeaderText = "Längd";
			tseLength.ReadOnly = false;
			tseLength.NullText = "";

			DataGridTextBoxColumn tseQuality = new DataGridTextBoxColumn();
			tseQuality.Width = 60;
			tseQuality.MappingName = "quality";
			tseQuality.HeaderText = "Kvalitet";
			tseQuality.ReadOnly = true;
			tseQuality.NullText = "";

			DataGridTextBoxColumn tseQuantity = new DataGridTextBoxColumn();
			tseQuantity.Width = 60;
			tseQuantity.MappingName = "quantity";
			tseQuantity.HeaderText = "Rev. antal";
			tseQuantity.ReadOnly = true;
			tseQuantity.NullText = "";

			DataGridTextBoxColumn tseRevQ = new DataGridTextBoxColumn();
			tseRevQ.Width = 40;
			tseRevQ.MappingName = "revQuantity";
			tseRevQ.HeaderText = "Rev. antal";
			tseRevQ.ReadOnly = false;
			tseRevQ.NullText = "";

			DataGridBoolColumn tseInclude = new DataGridBoolColumn();
			tseInclude.Width = 30;
			tseInclude.MappingName = "include";
			tseInclude.HeaderText = "";
			tseInclude.ReadOnly = false;
			tseInclude.FalseValue = "0";
			tseInclude.TrueValue = "1";

			DataGridTextBoxColumn tseTiny = new DataGridTextBoxColumn();
			tseTiny.Width = 40;
			tseTiny.MappingName = "tity";
			tseTiny.HeaderText = "Rev. antal";
			tseTiny.ReadOnly = false;
			tseTiny.NullText = "";


			foreach (string[] _thePurchase in this._theSpecObject.purchaseList)
			{
				myTable.Rows.Add(_thePurchase);
			}

			DataGridTableStyle myTableStyle = new DataGridTableStyle();

			myTableStyle.GridColumnStyles.Add(tseProfil);
			myTableStyle.GridColumnStyles.Add(tseDimension);
			myTableStyle.GridColumnStyles.Add(tseLength);
			myTableStyle.GridColumnStyles.Add(tseQuality);
			myTableStyle.GridColumnStyles.Add(tseQuantity);
			myTableStyle.GridColumnStyles.Add(tseRevQ);
			myTableStyle.GridColumnStyles.Add(tseInclude);
			myTableStyle.GridColumnStyles.Add(tseTiny);


			myTableStyle.MappingName = "theInquire";
			myTableStyle.AllowSorting = false;
			myTableStyle.PreferredRowHeight = 16;
			myTableStyle.RowHeadersVisible = false;

			this._dsInquire.Tables.Clear();
			this._dsInquire.Tables.Add(myTable);
			try
			{
				dgInquire.TableStyles.Clear();
				dgInquire.DataSource = null;
				dgInquire.DataMember = null;
				dgInquire.TableStyles.Add(myTableStyle);
				dgInquire.DataMember = "theInquire";
				dgInquire.DataSource = this._dsInquire;
			}
			catch (Exception exe)
			{
				_theLogger.Debug(exe,Application.ProductVersion);
			}
		}

		/// <summary>
		/// Shows every SpecRow of every thing group for FB-material inquiries, one table row each,
		/// with include preset to '1' so all rows start selected. The table's columns follow the
		/// object array built below; in the grid the Cert column is placed before the note column.
		/// </summary>
		private void LoadEuroFileToDataGrid()
		{
			try
			{
				DataTable myTable = null;
				myTable = new DataTable("theInquire");

				myTable.Columns.Add("littra");
				myTable.Columns.Add("profil");
				myTable.Columns.Add("dimention");
				myTable.Columns.Add("length");
				myTable.Columns.Add("quantity");
				myTable.Columns.Add("quality");
				myTable.Columns.Add("k");
				myTable.Columns.Add("kma");
				myTable.Columns.Add("kmb");
				myTable.Columns.Add("v");
				myTable.Columns.Add("m");
				myTable.Columns.Add("c");
				myTable.Columns.Add("note");
				myTable.Columns.Add("include");

				DataGridTextBoxColumn tseLittra = new DataGridTextBoxColumn();
				tseLittra.Width = 90;
				tseLittra.MappingName = "littra";
				tseLittra.HeaderText = "Littra";
				tseLittra.ReadOnly = false;
				tseLittra.NullText = "";

				DataGridTextBoxColumn tseProfil = new DataGridTextBoxColumn();
				tseProfil.Width = 60;
				tseProfil.MappingName = "profil";
				tseProfil.HeaderText = "Profil";
				tseProfil.ReadOnly = true;
				tseProfil.NullText = "";

				DataGridTextBoxColumn tseDimension = new DataGridTextBoxColumn();
				tseDimension.Width = 60;
				tseDimension.MappingName = "dimention";
				tseDimension.HeaderText = "Dimension";
				tseDimension.ReadOnly = true;
				tseDimension.NullText = "";

				DataGridTextBoxColumn tseLength = new DataGridTextBoxColumn();
				tseLength.Width = 60;
				tseLength.MappingName = "length";
				tseLength.HeaderText = "Längd";
				tseLength.ReadOnly = false;
				tseLength.NullText = "";

				DataGridTextBoxColumn tseQuantity = new DataGridTextBoxColumn();
				tseQuantity.Width = 40;
				tseQuantity.MappingName = "quantity";
				tseQuantity.HeaderText = "Antal";
				tseQuantity.ReadOnly = false;
				tseQuantity.NullText = "";

				DataGridTextBoxColumn tseQuality = new DataGridTextBoxColumn();
				tseQuality.Width = 60;
				tseQuality.MappingName = "quality";
				tseQuality.HeaderText = "Kvalitet";
				tseQuality.ReadOnly = true;
				tseQuality.NullText = "";

				DataGridTextBoxColumn tseK = new DataGridTextBoxColumn();
				tseK.Width = 30;
				tseK.MappingName = "k";
				tseK.HeaderText = "Kaptyp";
				tseK.ReadOnly = true;
				tseK.NullText = "";

				DataGridTextBoxColumn tseKMa = new DataGridTextBoxColumn();
				tseKMa.Width = 30;
				tseKMa.MappingName = "kma";
				tseKMa.HeaderText = "a";
				tseKMa.ReadOnly = false;

				DataGridTextBoxColumn tseKMb = new DataGridTextBoxColumn();
				tseKMb.Width = 30;
				tseKMb.MappingName = "kmb";
				tseKMb.HeaderText = "b";
				tseKMb.ReadOnly = false;

				DataGridTextBoxColumn tseV = new DataGridTextBoxColumn();
				tseV.Width = 30;
				tseV.MappingName = "v";
				tseV.HeaderText = "V";
				tseV.ReadOnly = false;

				DataGridTextBoxColumn tseM = new DataGridTextBoxColumn();
				tseM.Width = 90;
				tseM.MappingName = "m";
				tseM.HeaderText = "Mål.";
				tseM.ReadOnly = false;

				DataGridTextBoxColumn tseAnt = new DataGridTextBoxColumn();
				tseAnt.Width = 60;
				tseAnt.MappingName = "note";
				tseAnt.HeaderText = "Ant.";
				tseAnt.ReadOnly = false;

				DataGridTextBoxColumn tseCert = new DataGridTextBoxColumn();
				tseCert.Width = 30;
				tseCert.MappingName = "c";
				tseCert.HeaderText = "Cert.";

				DataGridBoolColumn tseInclude = new DataGridBoolColumn();
				tseCert.Width = 30;
				tseInclude.MappingName = "include";
				tseInclude.HeaderText = "";
				tseInclude.ReadOnly = false;
				tseInclude.FalseValue = "0";
				tseInclude.TrueValue = "1";


				// thingGroupsArray holds untyped objects that are each cast to ThingGroup. A
				// failure here is logged before the table is swapped in, so the previous grid
				// stays as it was.
				foreach (Object _thingGroup in this._theSpecObject.thingGroupsArray)
				{
					foreach (SpecRow _row in ((ThingGroup)_thingGroup).theRowList)
					{
						myTable.Rows.Add(new object[] {_row.Littra, _row.Profile, _row.Dimension, _row.Length, _row.Quantity, _row.Quality, _row.K, _row.KMA, _row.KMB, _row.V, _row.M, _row.C, _row.Remark, "1"});
					}


				}

				DataGridTableStyle myTableStyle = null;
				myTableStyle = new DataGridTableStyle();

				myTableStyle.GridColumnStyles.Add(tseLittra);
				myTableStyle.GridColumnStyles.Add(tseProfil);
				myTableStyle.GridColumnStyles.Add(tseDimension);
				myTableStyle.GridColumnStyles.Add(tseLength);
				myTableStyle.GridColumnStyles.Add(tseQuantity);
				myTableStyle.GridColumnStyles.Add(tseQuality);
				myTableStyle.GridColumnStyles.Add(tseK);
				myTableStyle.GridColumnStyles.Add(tseKMa);
				myTableStyle.GridColumnStyles.Add(tseKMb);
				myTableStyle.GridColumnStyles.Add(tseV);
				myTableStyle.GridColumnStyles.Add(tseM);
				myTableStyle.GridColumnStyles.Add(tseCert);
				myTableStyle.GridColumnStyles.Add(tseAnt);
				myTableStyle.GridColumnStyles.Add(tseInclude);

				myTableStyle.MappingName = "theInquire";
				myTableStyle.AllowSorting = false;
				myTableStyle.PreferredRowHeight = 16;
				myTableStyle.RowHeadersVisible = false;

				this._dsInquire.Tables.Clear();
				this._dsInquire.Tables.Add(myTable);
				dgInquire.TableStyles.Clear();
				dgInquire.DataSource = null;
				dgInquire.DataMember = null;
				dgInquire.TableStyles.Add(myTableStyle);
				dgInquire.DataMember = "theInquire";
				dgInquire.DataSource = this._dsInquire;
			}
			catch (Exception exe)
			{
				_theLogger.Debug(exe,Application.ProductVersion);
			}
		}

		/// <summary>
		/// Renders the current Inquire as an HTML page: header, addresses, terms, a yes/no line for
		/// the three quality flags, one table row per inquiry row, the paint-system legend and a
		/// footer. Field values are concatenated into the markup as they are.
		/// </summary>
		private string GetMailBody()
		{
			// Builds the quality line with [x] on the chosen side; &nbsp; keeps the empty brackets
			// the same width in HTML.
			string SBS="";
            if (this._theInquire.SBSmaterial)
            {
                SBS = "SBS-Material [x] Ja  [&nbsp;] Nej&nbsp;&nbsp;&nbsp;";
            }
            else
            {
                 SBS = "SBS-Material [&nbsp;] Ja  [x] Nej&nbsp;&nbsp;&nbsp;";
            }
			if (this._theInquire.ControllCertificate )
			{
				SBS+="Kontrollintyg [x] Ja  [&nbsp;] Nej&nbsp;&nbsp;&nbsp;";
			}
			else
			{
				SBS+="Kontrollintyg [&nbsp;] Ja  [x] Nej&nbsp;&nbsp;&nbsp;";
			}
			if (this._theInquire.Certification )
			{
				SBS+="Certifikat [x] Ja [&nbsp;] Nej&nbsp;&nbsp;&nbsp;";
			}
			else
			{
				SBS+="Certifikat [&nbsp;] Ja [x] Nej&nbsp;&nbsp;&nbsp;";
			}

			string MailBody = "<html><body>" +
							  "<style type='text/css'><!--"+
							  " .style3 {font-size: xx-small}"+
							  "--></style>"+
							  "<table width='829'  border='0' cellpadding='1' cellspacing='1'>" +
							  "  <tr>" +
							  "    <td width='211' valign='bottom'>" +
							  "<strong>"+ this._theInquire.CompanyName +"</strong>"+
							  "<br>"+
							  "\t<span class='style3'>V&aring;r handl&auml;ggare</span>"+
							  "<br>"+this._theInquire.HandlingOfficer+"</td>"+
							  "    <td width='190' valign='bottom'>&nbsp;</td>" +
							  "    <td width='190'><span class='style3'>Er referens</span><br>"+this._theInquire.SupplierRef+"</td>" +
							  "    <td width='225' valign='bottom' align='right'><p><span class='style3'>" +
							  "Datum</span><br>"+this._theInquire.InquireDate+"</p> </td>" +
							  "</tr>" +
							  "  <tr>" +
							  "    <td colspan='4' valign='bottom'><hr></td>" +
							  "  </tr>" +
							  "  <tr>" +
							  "    <td colspan='2' valign='top'><span class='style3'>Leveransmottagare</span><br>"+ this._theInquire.CompanyName+"<br>"+this._theInquire.CompanyAddress+"<br>"+this._theInquire.CompanyCity+
							  "</td>    <td colspan='2' valign='top'><span class='style3'>Leverant&ouml;r</span><br>"+this._theInquire.SupplierName+"<br>"+this._theInquire.SupplierAddress+"<br>"+this._theInquire.SupplierCity+" </td>" +
							  "  </tr>" +
							  "<tr> <td colspan='2' valign='top'><span class='style3'>F&ouml;rfr&aring;gannummer<br>" +
							  "    </span>"+this._theInquire.InquireNumber+"</td>" +
							  "    <td colspan='2'><span class='style3'>Betalningsvillkor</span><br>"+this._theInquire.PaymentConditions+"</td>" +
							  "  </tr>" +
							  "  <tr>" +
							  "    <td colspan='2'><span class='style3'>&Ouml;nskat leveransdatum<br> </span>"+
							  this._theInquire.DeliveryDate+"</td>" +
							  "  <td colspan='2'><p><span class='style3'>Leveransvillkor<br>" +
							  "      </span>"+this._theInquire.DeliveryConditions+"</p>" +
							  "   </td>" +
							  "  </tr>" +
							  "  <tr>" +
							  "    <td colspan='2'><span class='style3'>Transports&auml;tt<br> </span>"+this._theInquire.WayOfTransportation+"</td>" +
							  "    <td colspan='2'>&nbsp;</td>" +
							  "  </tr>" +
							  "  <tr>" +
							  "    <td colspan='2'><span class='style3'>Garantivillkor<br>" +
							  "      </span>"+this._theInquire.WarrantyConditions+"</td>" +
							  "    <td colspan='2'>&nbsp;</td>" +
							  "  </tr>" +
							  "  <tr>" +
							  "    <td colspan='2'><span class='style3'>Anm&auml;rkning<br>" +
							  "      </span>"+this._theInquire.InquireNotes+"</td>" +
							  "    <td colspan='2'>&nbsp;</td>" +
							  "  </tr>" +
							  "  <tr>" +
							  "    <td colspan='4'><span class='style3'>Kvalitetsverifiering<br> </span>"+SBS+"</td>" +
							  "</tr>" +
							  "<tr><td colspan='4'><p>Offerten skall vara m&auml;rkt med projektnummer " + this._theInquire.ProjectNumber + "<br>" +
							  "Vi ber er inkomma med Ert l&auml;gsta pris och leveranstid</p>" +
							  " Med v&auml;nlig h&auml;lsning<br>     <strong>"+ this._theInquire.CompanyName +"</strong> </td>" +
							  "  </tr> <tr> <td colspan='4'>&nbsp;</td></tr>" +
							  " <tr><td colspan='4'><table width='100%' border='0'>" +
							  "<tr><td>&nbsp;</td><td>Profil & Dimension</td>" +
							  "<td>Kvalitet</td><td>Ant.</td><td>L&auml;ngd</td><td>Kaptyp</td>" +
							  "<td>kma</td><td>kmb</td><td>C</td><td>M</td></tr>" +
							  "<tr> <td colspan='10'><hr></td></tr>";

			int i = 1;
			// Row slots map to cells in this order: 1 and 2 (profile and dimension), 4 quality, 3
			// quantity, 12 length, 5 cut type, 6 and 7 the a and b values, 10 C, and 9 the paint
			// text.
			foreach (string[] line in this._theInquire.TheInquireRows)
			{
				MailBody =MailBody + "<tr>"+
				"<td>"+i.ToString()+" </td>"+
				"<td>"+line[1]+" "+line[2]+"</td>"+
				"<td>"+line[4]+"</td>"+
				"<td>"+line[3]+"</td>"+
				"<td>"+line[12]+"</td>"+
				"<td>"+line[5]+"</td>"+
				"<td>";

				// A '0' in slot 6 or 7 means no value and gives a blank cell. Otherwise slot 8
				// picks the unit: 'G' adds a degree sign and 'M' adds mm, so slot 6 '45' with 'G'
				// shows 45°.
				if (line[6] != "0")
				{
					MailBody +=line[6];
					if (line[8] == "G")
					{
						MailBody +="&deg;</td><td>";
					}
					else if (line[8] == "M")
					{
						MailBody +="mm</td><td>";
					}
					else
					{
						MailBody +="</td><td>";
					}
				}
				else
				{
					MailBody +="&nbsp;</td><td>";
				}

				if (line[7] != "0")
				{
					MailBody += line[7];

					if (line[8] == "G")
					{
						MailBody +="&deg;</td><td>";
					}
					else if (line[8] == "M")
					{
						MailBody +="mm</td><td>";
					}
					else
					{
						MailBody +="</td><td>";
					}
				}
				else
				{
					MailBody +="&nbsp;</td><td>";
				}
				MailBody +=line[10];
				// An empty paint text leaves the M cell blank. Otherwise InsertPaintIndex
				// registers the text and the cell shows its 1-based number; for example, 'A', 'B',
				// 'A' give 1, 2, 1.
				if (line[9] == "")
				{
					MailBody += "</td><td>&nbsp;</td></tr>";
				}
				else
				{
					MailBody += "</td><td>" + this.InsertPaintIndex(line[9]).ToString() + "</td></tr>";
				}

				i++;
			}
			// The legend lists _paintSystem in slot order up to the first null, so its numbers
			// match those given to the rows. Only the print and preview handlers reset
			// _paintSystem.
			if (this._paintSystem[0] != null)
			{
				int j = 1;
				MailBody += "</table><table border='0'><tr><td colspan='2'><br>M&aring;lningssystem (M) </td></tr>";
				foreach (string Line in this._paintSystem)
				{
					if (Line == null)
					{
						break;
					}
					else
					{
						MailBody = MailBody + "<tr><td>" + j.ToString() + "</td>" +
								   "<td>" + Line + "</td></tr>";
						j++;
					}
				}
				MailBody += "</table>";
			}

			// Closes the row table and adds the company footer with address, phone, fax and
			// organisation number from the Inquire.
			MailBody = MailBody + "<tr><td colspan='10'><br>F&ouml;retaget har F-Skattsedel<br><hr></td>" +
				" <tr><td colspan='10'><table border=0 width='100%'>" +
				"<tr><td><span class='style3'>Adress</span><br>" +
				this._theInquire.CompanyAddress+"<br>"+this._theInquire.CompanyCity+" </td>" +
				"<td valign='top'><span class='style3'>Telefon</span><br>" +
				this._theInquire.CompanyPhone+"</td><td valign='top'>" +
				"<span class='style3'>Fax</span>" +
				"<br>"+this._theInquire.CompanyFax+"</td>" +
				"<td valign='top' align='right'><span class='style3'>" +
				"Organisationsnummer</span><br>"+this._theInquire.OrganisationNumber+"</td>" +
				"</tr></table></td></tr></table>" +
				"<span class='style3'>Detta E-post meddelande och ev. bifogade filer har genererats av VelmeNix Euro, ett program från Talratec System Techologies AB</span>"+
				"</body></html>";
			return MailBody;
		}

		/// <summary>
		/// Asks for a target .inq name, binary-serializes _theInquire to it, then zips the file in
		/// place. The suggested name is the last opened or saved file, or 'Förfrågan ' plus
		/// InquireDate for a new inquiry. Errors are shown and logged.
		/// </summary>
		private void SaveObjToFile()
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.DefaultExt = "inq";
			dlg.InitialDirectory = this.filePath;
			dlg.Filter = "VelmeNix förfråganfiler (*.inq)|*.inq*";
			if (this._currentFile == "")
			{
				dlg.FileName = "Förfrågan " + this._theInquire.InquireDate;
			}
			else
			{
				dlg.FileName = this._currentFile;
			}

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				try
				{
					IFormatter formatter = new BinaryFormatter();
					Stream stream = new FileStream(dlg.FileName, FileMode.Create, FileAccess.Write, FileShare.None);
					formatter.Serialize(stream, this._theInquire);
					stream.Flush();
					stream.Close();
					this.zip(dlg.FileName);
				}
				catch (Exception exe)
				{
					MessageBox.Show(exe.Message);
					_theLogger.Debug(exe,Application.ProductVersion);
				}
			}
		}

		/// <summary>
		/// Same serialize-then-zip sequence as SaveObjToFile, but it writes _theSpecObject, so the
		/// constructor's convert path produces a specification file.
		/// </summary>
		private void SaveEurofile()
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.DefaultExt = "euro";
			dlg.InitialDirectory = this.filePath;
			dlg.Filter = "VelmeNix förfråganfiler (*.euro)|*.eur*";
			dlg.FileName = "newEuro";

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				try
				{
					IFormatter formatter = new BinaryFormatter();
					Stream stream = new FileStream(dlg.FileName, FileMode.Create, FileAccess.Write, FileShare.None);
					formatter.Serialize(stream, this._theSpecObject);
					stream.Flush();
					stream.Close();
					this.zip(dlg.FileName);
				}
				catch (Exception exe)
				{
					MessageBox.Show(exe.Message);
					_theLogger.Debug(exe,Application.ProductVersion);
				}
			}
		}

		/// <summary>
		/// True only for one or more ASCII letters, digits, spaces or Swedish å, ä, ö in either
		/// case. For example, 'Förfrågan 12' passes, while 'a.b' and the empty string fail.
		/// </summary>
		private bool isValidFileName(string filename)
		{
			System.Text.RegularExpressions.Regex reg;
			reg = new System.Text.RegularExpressions.Regex("^[a-zA-Z0-9öäåÖÄÅ ]+$");
			return reg.IsMatch(filename);
		}

		/// <summary>
		/// Copies the form into _theInquire before any save or print. InquireDate is always set to
		/// today's short date in the current culture. The post-code and web fields are blanked
		/// because the form has no boxes for them.
		/// </summary>
		private void UpdateInquireObject()
		{
			this._theInquire.Certification = this.chkCertification.Checked;
			this._theInquire.CompanyAddress = this.txtRecieverAddress.Text;
			this._theInquire.CompanyCity = this.txtRecieverPostAddress.Text;
			this._theInquire.CompanyEmail = this.txtRecieverEMail.Text;
			this._theInquire.CompanyFax = this.txtRecieverFax.Text;
			this._theInquire.CompanyName = this.txtRecieverName.Text;
			this._theInquire.CompanyPhone = this.txtRecieverPhone.Text;
			this._theInquire.CompanyPostCode = "";
			this._theInquire.CompanyWWW = "";
			this._theInquire.ControllCertificate = this.chkControllCert.Checked;
            this._theInquire.DeliveryConditions = this.cboDeliveryConditions.Text;
			this._theInquire.DeliveryDate = this.dtpDeliveryDate.Value.ToShortDateString();
			this._theInquire.HandlingOfficer = this.txtTheReference.Text;
			this._theInquire.InquireDate = DateTime.Now.ToShortDateString();
			this._theInquire.InquireNotes = this.rtxtNotes.Text;
			this._theInquire.InquireNumber = this.txtInqueryNumber.Text;
			this._theInquire.PaymentConditions = this.cboPaymentConditions.Text;
			this._theInquire.SBSmaterial = this.chkSBS.Checked;
			this._theInquire.SupplierAddress = this.txtSupplierAddress.Text;
			this._theInquire.SupplierCity = this.txtSupplierPostAddress.Text;
			this._theInquire.SupplierEmail = this.txtSupplierEMail.Text;
			this._theInquire.SupplierFax = this.txtSupplierFax.Text;
			this._theInquire.SupplierName = this.txtSuplierName.Text;
			this._theInquire.SupplierPhone = this.txtSupplierPhone.Text;
			this._theInquire.SupplierPostCode = "";
			this._theInquire.SupplierRef = this.txtHandlingOfficer.Text;
			this._theInquire.WarrantyConditions = this.txtWarantyConditions.Text;
			this._theInquire.WayOfTransportation = this.cboWayOfTransportation.Text;
			this._theInquire.ProjectNumber = this.txtProjectNumber.Text;
		}

		/// <summary>
		/// Writes every header field, followed by slots 0 to 9 of each row, to the console.
		/// btnSendFileByMail_Click calls it.
		/// </summary>
		private void TestInquireObject()
		{
			Console.Write("Start\n" + _theInquire.Certification + "\n" +
				_theInquire.CompanyAddress + "\n" +
				_theInquire.CompanyCity + "\n" +
				_theInquire.CompanyEmail + "\n" +
				_theInquire.CompanyFax + "\n" +
				_theInquire.CompanyName + "\n" +
				_theInquire.CompanyPhone + "\n" +
				_theInquire.CompanyPostCode + "\n" +
				_theInquire.CompanyWWW + "\n" +
				_theInquire.ControllCertificate + "\n" +
				_theInquire.DeliveryConditions + "\n" +
				_theInquire.DeliveryDate + "\n" +
				_theInquire.HandlingOfficer + "\n" +
				_theInquire.InquireDate + "\n" +
				_theInquire.InquireNotes + "\n" +
				_theInquire.InquireNumber + "\n" +
				_theInquire.OrganisationNumber + "\n" +
				_theInquire.PaymentConditions + "\n" +
				_theInquire.SBSmaterial + "\n" +
				_theInquire.SupplierAddress + "\n" +
				_theInquire.SupplierCity + "\n" +
				_theInquire.SupplierEmail + "\n" +
				_theInquire.SupplierFax + "\n" +
				_theInquire.SupplierName + "\n" +
				_theInquire.SupplierPhone + "\n" +
				_theInquire.SupplierPostCode + "\n" +
				_theInquire.SupplierRef + "\n" +
				_theInquire.WarrantyConditions + "\n" +
				_theInquire.WayOfTransportation + "\n");
			Console.Write("------\n");
			foreach (string[] _row in this._theInquire.TheInquireRows)
			{
				Console.Write(_row[0] + " " + _row[1] + " " + _row[2] + " " + _row[3] + " " + _row[4] + " " + _row[5] + " " + _row[6] + " " + _row[7] + " " + _row[8] + " " + _row[9] + "\n");
			}
			Console.Write("------\n");
		}

		/// <summary>
		/// Writes C:\order.txt with one header line of ten semicolon-separated fields taken from
		/// the form, then one 15-field line per inquiry row. Any error shows a message box and is
		/// logged.
		/// </summary>
		private void CreateSelledorFile()
		{
			try
			{
				FileStream _theFile = new FileStream(@"C:\order.txt", FileMode.Create);
				StreamWriter _theSWriter = new StreamWriter(_theFile);

				string[] _theRow = new string[10];

				_theRow[0] = "Quotation;";
				_theRow[1] = this.txtSelledorNo.Text + ";";
				_theRow[2] = this.txtTheReference.Text + ";";
				_theRow[3] = this.dtpDeliveryDate.Text + ";";
				_theRow[4] = this.txtProjectNumber.Text + ";";
				_theRow[5] = this.txtInqueryNumber.Text + ";";
				_theRow[6] = this.rtxtNotes.Text + ";";
				_theRow[7] = this.txtRecieverAddress.Text + ";";
				// Splits the receiver post address into code and town. Over six characters, the
				// first six become the code field. A space at index 4 or earlier marks a code like
				// '123 45 Stad', so the town is read from index 7 ('Stad'); otherwise '12345 Stad'
				// gives the town from index 6. Six characters or fewer go into both fields.
				if (this.txtRecieverPostAddress.Text.Length > 6)
				{
					_theRow[8] = this.txtRecieverPostAddress.Text.Substring(0, 6) + ";";
					if (this.txtRecieverPostAddress.Text.IndexOf(" ") <= 4)
					{
						_theRow[9] = this.txtRecieverPostAddress.Text.Substring(7, (this.txtRecieverPostAddress.Text.Length - 7));
					}
					else
					{
						_theRow[9] = this.txtRecieverPostAddress.Text.Substring(6, (this.txtRecieverPostAddress.Text.Length - 6));
					}
				}
				else
				{
					_theRow[8] = this.txtRecieverPostAddress.Text + ";";
					_theRow[9] = this.txtRecieverPostAddress.Text;
				}

				// Every field but the last is written with Write and the last with WriteLine, so
				// each array becomes exactly one line. The fields already carry their own
				// semicolons.
				for (int i = 0; i < _theRow.Length; i++)
				{
					if (i != _theRow.Length - 1)
					{
						_theSWriter.Write(_theRow[i]);
					}
					else
					{
						_theSWriter.WriteLine(_theRow[i]);
					}
				}

				string[] _theSelledorRow = new string[15];
				foreach (string[] _row in this._theInquire.theInquireRows)
				{
					_theSelledorRow[0] = ";";
					// Each row line holds: profile and dimension joined, quantity, fixed 'ST',
					// littra, fixed '3P', cut type, length, and the a and b values. A paint text
					// of exactly 'SO' moves into the last field without a semicolon; any other
					// paint text stays in field 13.
					_theSelledorRow[1] = _row[1] + " " + _row[2] + ";";
					_theSelledorRow[2] = _row[3] + ";";
					_theSelledorRow[3] = "ST;";
					_theSelledorRow[4] = _row[0] + ";";
					_theSelledorRow[5] = "3P;";
					_theSelledorRow[6] = ";";
					_theSelledorRow[7] = _row[5] + ";";
					_theSelledorRow[8] = _row[12] + ";";
					_theSelledorRow[9] = ";";
					_theSelledorRow[10] = ";";
					_theSelledorRow[11] = _row[6] + ";";
					_theSelledorRow[12] = _row[7] + ";";
					if (_row[9] == "SO")
					{
						_theSelledorRow[13] = ";";
						_theSelledorRow[14] = "SO";
					}
					else
					{
						_theSelledorRow[13] = _row[9] + ";";
						_theSelledorRow[14] = "";
					}

					for (int i = 0; i < _theSelledorRow.Length; i++)
					{
						if (i != _theSelledorRow.Length - 1)
						{
							_theSWriter.Write(_theSelledorRow[i]);
						}
						else
						{
							_theSWriter.WriteLine(_theSelledorRow[i]);
						}
					}
				}
				_theSWriter.Close();
				_theFile.Close();
			}
			catch (Exception exe)
			{
				MessageBox.Show("Något gick fel vid skapandet av filen order.txt.", "Fel vid orderfil", MessageBoxButtons.OK, MessageBoxIcon.Error);
				_theLogger.Debug(exe,Application.ProductVersion);
			}
		}

		/// <summary>
		/// Returns the 1-based legend number for a paint text, adding the text at the first free
		/// slot if it is new. The scan stops at the first match or null among slots 0 to 14. If all
		/// fifteen slots hold other texts, index stays 0 and the result is 1.
		/// </summary>
		private int InsertPaintIndex(string paintText)
		{
			int index = 0;

			for (int i = 0; i < this._paintSystem.GetUpperBound(0); i++)
			{
				if (this._paintSystem[i] == paintText)
				{
					index = i;
					break;
				}
				else if (this._paintSystem[i] == null)
				{
					this._paintSystem[i] = paintText;
					index = i;
					break;
				}
			}
			return (index + 1);
		}

		/// <summary>
		/// Counts '\n' characters. PrtDocPrintPage uses the count to push the quality caption below
		/// multi-line notes.
		/// </summary>
		private int getLineBreaks(string textToParse)
		{
			int breaks = 0;

			for (int i = 0; i < textToParse.Length; i++)
			{
				if (textToParse.Substring(i, 1) == "\n")
				{
					breaks++;
				}
			}
			return breaks;
		}

		/// <summary>
		/// Rebuilds the inquiry rows from the grid rows whose include column is '1'. Both branches
		/// produce the 13-slot row layout used throughout this control: 0 littra, 1 profile, 2
		/// dimension, 3 quantity, 4 quality, 5 cut type, 6 and 7 a/b, 8 V, 9 paint, 10 C, 11 note,
		/// 12 length.
		/// </summary>
		private void AddDataToInquireObject()
		{
			try
			{
				this._theInquire.TheInquireRows.Clear();

				System.Data.DataRow _row = null;
				string[] _theRow = new string[13];
				for (int i = 0; i < this._dsInquire.Tables["theInquire"].Rows.Count; i++)
				{
					_row = this._dsInquire.Tables["theInquire"].Rows[i];
					if (_row["include"].ToString() == "1")
					{
						// Whole-beam rows take the edited revQuantity as their quantity and a
						// fixed cut type 'A', with the optional slots blank, because the purchase
						// table has no littra or cut columns.
						if (this.rbWholeBeams.Checked )
						{
							_theRow[0] = "";
							_theRow[1] = _row["profil"].ToString();
							_theRow[2] = _row["dimention"].ToString();
							_theRow[3] = _row["revQuantity"].ToString();
							_theRow[4] = _row["quality"].ToString();
							_theRow[12] = _row["length"].ToString();
							_theRow[5] = "A";
							_theRow[6] = "";
							_theRow[7] = "";
							_theRow[8] = "";
							_theRow[9] = "";
							_theRow[10] = "";
							_theRow[11] = "";

						}
						else if (this.rbFbMaterial.Checked )
						{
							// FB-material rows copy every column of the specification table one to
							// one.
							_theRow[0] = _row["littra"].ToString();
							_theRow[1] = _row["profil"].ToString();
							_theRow[2] = _row["dimention"].ToString();
							_theRow[3] = _row["quantity"].ToString();
							_theRow[4] = _row["quality"].ToString();
							_theRow[5] = _row["k"].ToString();
							_theRow[6] = _row["kma"].ToString();
							_theRow[7] = _row["kmb"].ToString();
							_theRow[8] = _row["v"].ToString();
							_theRow[9] = _row["m"].ToString();
							_theRow[10] = _row["c"].ToString();
							_theRow[11] = _row["note"].ToString();
							_theRow[12] = _row["length"].ToString();
						}
						this._theInquire.addRow(_theRow);
					}
				}
			}
			catch (Exception exe)
			{
				_theLogger.Debug(exe,Application.ProductVersion);
			}
		}

		public static bool IsValidEmail(string inputEmail)
		{
			const string strRegex = @"^([a-zA-Z0-9_\-\.]+)" +
									@"@((\[[0-9]{1,3}" +
									@"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+" + @"\.)+))" +
									@"([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
			Regex re = new Regex(strRegex);
			if (re.IsMatch(inputEmail))
				return (true);
			else
				return (false);
		}

		/// <summary>
		/// Copies the first entry of a zip archive into toFile in 2048-byte blocks until Read
		/// returns 0. It records fromFile in _path and, unless the name ends in .euro, also in
		/// _currentFile. Errors are logged and shown in a message box, not rethrown.
		/// </summary>
		private void unZip(string fromFile, string toFile)
		{
			try
			{


				Cursor.Current = Cursors.AppStarting;
				Thread.Sleep(100);

				ZipInputStream s = new ZipInputStream(File.OpenRead(fromFile));
				ZipEntry theEntry = s.GetNextEntry();

				this._path = fromFile;

				FileStream streamWriter = File.Create(toFile);

				int size = 2048;
				byte[] data = new byte[2048];
				while (true)
				{
					size = s.Read(data, 0, data.Length);
					if (size > 0)
					{
						streamWriter.Write(data, 0, size);
					}
					else
					{
						break;
					}
				}
				if (!fromFile.EndsWith(".euro"))
				{
					this._currentFile = fromFile;
				}

				streamWriter.Close();
				s.Close();

			}
			catch (Exception exe)
			{
				_theLogger.Debug(exe,Application.ProductVersion);
				MessageBox.Show(this, "Ett fel uppstod\nDet går ej att spara filen.\n\n(" + exe.Message + ")", "Optimeringsfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Replaces fileName with a zip archive holding its former content. The file is copied to
		/// tempFile.bin in the same folder, deleted, read back into memory and written as a single
		/// deflated entry at level 6. The temporary copy is then removed and _currentFile points at
		/// the archive.
		/// </summary>
		private void zip(string fileName)
		{
			Cursor.Current = Cursors.AppStarting;
			Thread.Sleep(100);

			// File.Copy without overwrite throws if tempFile.bin already exists in that folder.
			// The exception reaches the catch in the calling save method.
			string tempName = fileName.Substring(0, fileName.LastIndexOf(Path.DirectorySeparatorChar)) + "\\tempFile.bin";

			File.Copy(fileName, tempName);
			File.Delete(fileName);

			int j = fileName.LastIndexOf(Path.DirectorySeparatorChar);
			// The entry name is taken from the last separator onward and keeps that separator; for
			// example, C:\a\x.inq gives the entry name \x.inq.
			string theTempName = fileName.Substring(j, (fileName.Length - j));

			Crc32 crc = new Crc32();
			ZipOutputStream streamWriter = new ZipOutputStream(File.Create(fileName));

			streamWriter.SetLevel(6);

			FileStream fsMemory = File.OpenRead(tempName);
			// The whole file is read into memory in one Read call, so its size and CRC can be set
			// on the entry before the header is written.
			Byte[] contents = new Byte[fsMemory.Length];
			fsMemory.Read(contents, 0, contents.Length);
			ZipEntry entryName = new ZipEntry(theTempName);

			// Set Size and the crc, because the information
			// about the size and crc should be stored in the header
			// if it is not set it is automatically written in the footer.
			// (in this case size == crc == -1 in the header)
			// Some unzippers will not unzip if this information is not set correctly in the header.
			entryName.DateTime = DateTime.Now;

			entryName.Size = fsMemory.Length;
			fsMemory.Close();

			crc.Reset();
			crc.Update(contents);
			entryName.Crc = crc.Value;

			streamWriter.PutNextEntry(entryName);

			streamWriter.Write(contents, 0, contents.Length);

			streamWriter.Finish();
			streamWriter.Close();
			this._currentFile = fileName;
			File.Delete(tempName);

		}

		#region Eventhanterare
		/// <summary>
		/// Records a page view and prepares the settings connection. It then either starts a new
		/// Inquire and fills it from the company settings or, when the constructor already opened
		/// one, reads only the mail settings. CheckMailFunction must come after either loader
		/// because it depends on _smtpServer.
		/// </summary>
		private void InqueryGUILoad(object sender, System.EventArgs e)
		{
			try
			{
				_telemetryClient.TrackPageView(GetType().Name);
			}
			catch (Exception ex)
			{
				_theLogger.Debug(ex);
			}

			try
			{
				this._theSettingsConnection = new OleDbConnection();
				this._theSettingsConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
									   "Data Source=\"" + this.theSettingsPath + "\"";
			}
			catch (Exception exe)
			{
				_theLogger.Debug(exe,Application.ProductVersion);
			}

			if (this._theInquire == null)
			{
				this._theInquire = new Inquire();
				this.LoadCompanyInfo();
			}
			else
			{
				this.LoadEmailServerSettings();
			}

			this.CheckMailFunction();

			// IsDemo must already be set when Load runs for the print button to be disabled.
			if (IsDemo)
			{
				button2.Enabled = false;
			}

		    // Registering the callback lets fileHistory1 deliver the opened Specification here.
		    // The inquiry form panel is then brought to the front.
		    fileHistory1.FileCallbackV1 = FileCallbackV1;
		    panelInquire.BringToFront();
		}

	    /// <summary>
	    /// Receives the Specification that fileHistory1 opened, hides the picker and shows the
	    /// selection grid filled according to the radio choice. It also sets the heading printed as
	    /// InquireType. In whole-beam mode without a purchase list, only a warning is shown and the
	    /// grid panel stays hidden.
	    /// </summary>
	    private void FileCallbackV1(Specification fileObject, Ext extendedObject)
	    {
            _theSpecObject = fileObject;
            _path = fileHistory1.FilePath;

            panelObreTra.SendToBack();
            panelObreTra.Visible = false;


	        if (rbFbMaterial.Checked)
	        {
	            LoadEuroFileToDataGrid();
	            panelProfileList.BringToFront();
	            panelProfileList.Visible = true;

	            // The FB-material heading ends in 'AL', which PrtDocPrintPage tests to decide
	            // whether to print the cut-type column.
	            _theInquire.InquireType = "FÖRFRÅGAN FB-MATERIAL";
	        }
	        else if (rbWholeBeams.Checked )
	        {
	            if (_theSpecObject.purchaseList != null)
	            {
	                LoadPurchaseListToDataGrid();
	                panelProfileList.BringToFront();
	                panelProfileList.Visible = true;

	                _theInquire.InquireType = "FÖRFRÅGAN HELA BALKLÄNGDER";
	            }
	            else
	            {
	                MessageBox.Show(this,
	                    "Förfrågningar på hela balklängder baseras på inköpslistan som genereras av kapoptimeringen.\n(Glöm inte att spara efter att inköpslistan är klar)",
	                    "Inköpslistan är tom", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	            }
	        }
	    }

	    /// <summary>
	    /// Brings the picker panel, the file control, the inquiry-type radio group and the note
	    /// label to the front so the user can choose a specification file.
	    /// </summary>
	    private void BtnGetEuroFileClick(object sender, System.EventArgs e)
		{
			panelObreTra.BringToFront();
			panelObreTra.Visible = true;
			fileHistory1.BringToFront();
			fileHistory1.Visible = true;
            groupBox1.BringToFront();
            groupBox1.Visible = true;
            lblNfo.BringToFront();
		}

		/// <summary>
		/// Does the same panel switch and grid load as FileCallbackV1, but first reopens the file
		/// at _path through CreateSpecObject; it does nothing when no file has been loaded.
		/// _theSpecObject is nulled before that call, so the loaders read whatever CreateSpecObject
		/// leaves in it.
		/// </summary>
		private void BtnObreTraClick(object sender, System.EventArgs e)
		{
			if (this._path != "")
			{
				panelObreTra.SendToBack();
				panelObreTra.Visible = false;

				this._theSpecObject = null;

				this.CreateSpecObject();

				if (this.rbFbMaterial.Checked)
				{
					this.LoadEuroFileToDataGrid();
					panelProfileList.BringToFront();
					panelProfileList.Visible = true;

					this._theInquire.InquireType = "FÖRFRÅGAN FB-MATERIAL";
				}
				else if (this.rbWholeBeams.Checked )
				{
					if (this._theSpecObject.purchaseList != null)
					{
						this.LoadPurchaseListToDataGrid();
						panelProfileList.BringToFront();
						panelProfileList.Visible = true;

						this._theInquire.InquireType = "FÖRFRÅGAN HELA BALKLÄNGDER";
					}
					else
					{
						MessageBox.Show(this, "Förfrågningar på hela balklängder baseras på inköpslistan som genereras av kapoptimeringen.\n(Glöm inte att spara efter att inköpslistan är klar)", "Inköpslistan är tom", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}

				}
			}
		}

		/// <summary>
		/// Form values are copied into the Inquire first so the saved file matches what the user
		/// sees.
		/// </summary>
		private void Button1Click(object sender, System.EventArgs e)
		{
			this.UpdateInquireObject();
			this.SaveObjToFile();
		}

		private void btnSendFileByMail_Click(object sender, System.EventArgs e)
		{
			this.TestInquireObject();
		}

		/// <summary>
		/// Opens the supplier search, which fills an eight-slot array passed by ref: 0 name, 1
		/// address, 2 and 3 joined with a space as post address, 4 contact, 5 phone, 6 fax, 7
		/// e-mail. A name starting with 'Tib' reveals the extra number box and relabels the project
		/// field 'Ordermärke'; any other name hides the box again.
		/// </summary>
		private void BtnSearchClick(object sender, System.EventArgs e)
		{
			string[] theSupplier = new string[8];
			InqueryGUI.searchSupplier searchWindow = new InqueryGUI.searchSupplier(ref theSupplier,theSteelDatabasePath);

			if (searchWindow.ShowDialog() == DialogResult.OK)
			{
				this.txtSuplierName.Text = theSupplier[0];
				this.txtSupplierAddress.Text = theSupplier[1];
				this.txtSupplierPostAddress.Text = theSupplier[2] + " " + theSupplier[3];
				this.txtSupplierPhone.Text = theSupplier[5];
				this.txtSupplierFax.Text = theSupplier[6];
				this.txtHandlingOfficer.Text = theSupplier[4];
				this.txtSupplierEMail.Text = theSupplier[7];

				if (this.txtSuplierName.Text.StartsWith("Tib"))
				{
					this.lblSelledorNo.Visible = true;
					this.txtSelledorNo.Visible = true;
					this.label15.Text = "Ordermärke";
					this.txtSelledorNo.Focus();
				}
				else
				{
					this.lblSelledorNo.Visible = false;
					this.txtSelledorNo.Visible = false;
					this.label15.Text = "Projektnummer";
				}
			}
		}

		/// <summary>
		/// Copies the form into the Inquire and resets paging and the paint list so numbering
		/// starts at 1, then previews the shared document. In demo mode, the preview toolbar's
		/// first item is found by position and disabled. The dialog is as tall as the control and
		/// two thirds as wide; for example, 860 high gives 574 wide.
		/// </summary>
		private void Button6Click(object sender, System.EventArgs e)
		{
			PrintPreviewDialog _thePDlg = new PrintPreviewDialog();
			this.UpdateInquireObject();

			this._firstPage = true;
			this._rowCnt = 0;
			this._paintSystem = null;
			this._paintSystem = new string[16];
			_thePDlg.Document = this._prtDoc;

            if (IsDemo)
            {
                ToolStrip toolstrip = (ToolStrip)_thePDlg.Controls[1];
                ToolStripButton printButton = (ToolStripButton)toolstrip.Items[0];
                printButton.Enabled = false;
            }

			_thePDlg.Height = this.Height;
			_thePDlg.Width = (this.Height - (this.Height / 3));
			this._firstPage = true;
			// Mono's preview keeps a print controller that an earlier preview left on the document.
			this._prtDoc.PrintController = new StandardPrintController();
			_thePDlg.ShowDialog();
		}

		/// <summary>
		/// Draws one page per call and sets HasMorePages while rows or legend lines remain.
		/// Positions are in hundredths of an inch, and text lines sit on a 20-unit grid counted by
		/// _verticalCounter. A page is full once that counter reaches 45. Every page gets the
		/// header, footer and table heading, but only the first gets the address and terms block.
		/// </summary>
		private void PrtDocPrintPage(object sender, PrintPageEventArgs e)
		{
			try
			{
				bool _moreToPrint=false;

				int _verticalCounter=0;

				// The lower and right limits are the paper size minus the margins, and text starts
				// 20 units left of the left margin. For example, 850-wide paper with 100 margins
				// gives a right limit of 750 and a midpoint of (750-100)/2+100 = 425.
				int _theLowerMargin = this._prtDoc.DefaultPageSettings.PaperSize.Height - this._prtDoc.DefaultPageSettings.Margins.Bottom;
				int _theLeftMargin = this._prtDoc.DefaultPageSettings.Margins.Left;
				int _theRightMargin = this._prtDoc.DefaultPageSettings.PaperSize.Width - this._prtDoc.DefaultPageSettings.Margins.Right;
				int _theUpperMargin = this._prtDoc.DefaultPageSettings.Margins.Top;
				int _theLeftMargin2 = _theLeftMargin - 20;
				int _theMidPoint = (((_theRightMargin - _theLeftMargin) / 2) + _theLeftMargin);

				Pen _thePen = new Pen(Brushes.Gray, 1);
				SolidBrush _theBlackBrush = new SolidBrush(Color.Black);
				SolidBrush _theGrayBrush = new SolidBrush(Color.Gray);
				StringFormat _sFormat = new StringFormat(StringFormatFlags.DirectionVertical);

				// Demo pages get two vertical DEMOVERSION strings, at one third and two thirds of
				// the right limit.
				if (this.IsDemo)
				{
					e.Graphics.DrawString("DEMOVERSION", this._demoFont, new SolidBrush(Color.LightGray), (_theRightMargin / 3), 150, _sFormat);
					e.Graphics.DrawString("DEMOVERSION", this._demoFont, new SolidBrush(Color.LightGray), ((_theRightMargin / 3) * 2), 150, _sFormat);
				}

				e.Graphics.DrawString(this._theInquire.CompanyName.ToUpper(), this._headerFont, _theBlackBrush, _theLeftMargin2, (_theUpperMargin - 60) - 5);
				e.Graphics.DrawString(this._theInquire.InquireType, this._headerFont, _theBlackBrush, _theMidPoint, (_theUpperMargin - 60) - 5);

				e.Graphics.DrawString("Vår referens", this._miniFont, _theBlackBrush, _theLeftMargin2, (_theUpperMargin - 40) + 7);
				e.Graphics.DrawString("Er referens", this._miniFont, _theBlackBrush, _theMidPoint, (_theUpperMargin - 40) + 7);
				e.Graphics.DrawString("Datum", this._miniFont, _theBlackBrush, (_theRightMargin - 80), (_theUpperMargin - 40) + 7);


				e.Graphics.DrawString(this._theInquire.HandlingOfficer, this._defaultFont, _theBlackBrush, _theLeftMargin2, (_theUpperMargin - 20));
				e.Graphics.DrawString(this._theInquire.SupplierRef, this._defaultFont, _theBlackBrush, _theMidPoint, (_theUpperMargin - 20));
				e.Graphics.DrawString(this._theInquire.InquireDate, this._defaultFont, _theBlackBrush, (_theRightMargin - 80), (_theUpperMargin - 20));

				e.Graphics.DrawLine(_thePen, _theLeftMargin2, _theUpperMargin, _theRightMargin, _theUpperMargin);

				e.Graphics.DrawLine(_thePen, _theLeftMargin2, _theLowerMargin, _theRightMargin, _theLowerMargin);
				e.Graphics.DrawString("Adress", this._microFont, _theBlackBrush, _theLeftMargin2, (_theLowerMargin + 3));
				e.Graphics.DrawString("Telefon", this._microFont, _theBlackBrush, (_theLeftMargin2 + 120), (_theLowerMargin + 3));
				e.Graphics.DrawString("Fax", this._microFont, _theBlackBrush, (_theLeftMargin2 + 210), (_theLowerMargin + 3));
				e.Graphics.DrawString("E-post", this._microFont, _theBlackBrush, (_theLeftMargin2 + 300), (_theLowerMargin + 3));
				e.Graphics.DrawString("Organisationsnummer", this._microFont, _theBlackBrush, (_theRightMargin - 100), (_theLowerMargin + 3));
				e.Graphics.DrawString("Företaget har F-Skattsedel", this._miniFont, _theBlackBrush, (_theRightMargin - 150), (_theLowerMargin - 20));

				e.Graphics.DrawString(this._theInquire.CompanyAddress + "\n" + this._theInquire.CompanyCity, this._miniFont, _theBlackBrush, _theLeftMargin2, (_theLowerMargin + 15));
				e.Graphics.DrawString(this._theInquire.CompanyPhone, this._miniFont, _theBlackBrush, (_theLeftMargin2 + 120), (_theLowerMargin + 15));
				e.Graphics.DrawString(this._theInquire.CompanyFax, this._miniFont, _theBlackBrush, (_theLeftMargin2 + 210), (_theLowerMargin + 15));
				e.Graphics.DrawString(this._theInquire.CompanyEmail, this._miniFont, _theBlackBrush, (_theLeftMargin2 + 300), (_theLowerMargin + 15));
				e.Graphics.DrawString(this._theInquire.OrganisationNumber, this._miniFont, _theBlackBrush, (_theRightMargin - 100), (_theLowerMargin + 15));
				e.Graphics.DrawString("Rev: 1.3 2006-04-02", this._microFont, _theGrayBrush, (_theLeftMargin2 - 25), (_theLowerMargin - 100), _sFormat);

				// First page only. Fixed grid rows are used: 1 to 3 for addresses, 5 and 6 for the
				// inquiry number, 8 and 9 for date and payment, 11 and 12 for transport. Optional
				// warranty and notes sections shift only what follows them.
				if (this._firstPage)
				{
					e.Graphics.DrawString("Leveransmottagare", this._miniFont, _theBlackBrush, _theLeftMargin2, (_theUpperMargin + 7));
					e.Graphics.DrawString("Leverantör", this._miniFont, _theBlackBrush, _theMidPoint, (_theUpperMargin + 7));

					_verticalCounter = 1;
					e.Graphics.DrawString(this._theInquire.CompanyName.ToUpper(), this._defaultFont, _theBlackBrush, _theLeftMargin2, (_theUpperMargin + 20 * _verticalCounter));
					e.Graphics.DrawString(this._theInquire.SupplierName.ToUpper(), this._defaultFont, _theBlackBrush, _theMidPoint, (_theUpperMargin + 20 * _verticalCounter));
					_verticalCounter++;
					e.Graphics.DrawString(this._theInquire.CompanyAddress, this._defaultFont, _theBlackBrush, _theLeftMargin2, (_theUpperMargin + 20 * _verticalCounter));
					e.Graphics.DrawString(this._theInquire.SupplierAddress, this._defaultFont, _theBlackBrush, _theMidPoint, (_theUpperMargin + 20 * _verticalCounter));
					_verticalCounter++;
					e.Graphics.DrawString(this._theInquire.CompanyCity, this._defaultFont, _theBlackBrush, _theLeftMargin2, (_theUpperMargin + 20 * _verticalCounter));
					e.Graphics.DrawString(this._theInquire.SupplierCity, this._defaultFont, _theBlackBrush, _theMidPoint, (_theUpperMargin + 20 * _verticalCounter));

					_verticalCounter = 5;
					e.Graphics.DrawString("Förfrågannummer", this._miniFont, _theBlackBrush, _theLeftMargin2, (_theUpperMargin + 7 + 20 * _verticalCounter));
					_verticalCounter++;
					e.Graphics.DrawString(this._theInquire.InquireNumber, this._defaultFont, _theBlackBrush, _theLeftMargin2, (_theUpperMargin + 20 * _verticalCounter));

					_verticalCounter = 8;

					e.Graphics.DrawString("Önskad leveransdatum", this._miniFont, _theBlackBrush, _theLeftMargin2, (_theUpperMargin + 7 + 20 * _verticalCounter));
					e.Graphics.DrawString("Betalningsvillkor", this._miniFont, _theBlackBrush, _theMidPoint, (_theUpperMargin + 7 + 20 * _verticalCounter));

					_verticalCounter++;

					e.Graphics.DrawString(this._theInquire.DeliveryDate, this._defaultFont, _theBlackBrush, _theLeftMargin2, (_theUpperMargin + 20 * _verticalCounter));
					e.Graphics.DrawString(this._theInquire.PaymentConditions, this._defaultFont, _theBlackBrush, _theMidPoint, (_theUpperMargin + 20 * _verticalCounter));

					_verticalCounter = 11;

					e.Graphics.DrawString("Transportsätt", this._miniFont, _theBlackBrush, _theLeftMargin2, (_theUpperMargin + 7 + 20 * _verticalCounter));
					e.Graphics.DrawString("Leveransvillkor", this._miniFont, _theBlackBrush, _theMidPoint, (_theUpperMargin + 7 + 20 * _verticalCounter));
					_verticalCounter++;
					e.Graphics.DrawString(this._theInquire.WayOfTransportation, this._defaultFont, _theBlackBrush, _theLeftMargin2, (_theUpperMargin + 20 * _verticalCounter));
					e.Graphics.DrawString(this._theInquire.DeliveryConditions, this._defaultFont, _theBlackBrush, _theMidPoint, (_theUpperMargin + 20 * _verticalCounter));
					if (this._theInquire.WarrantyConditions != "")
					{
						_verticalCounter = 14;

						e.Graphics.DrawString("Garantivillkor", this._miniFont, _theBlackBrush, _theLeftMargin2, (_theUpperMargin + 7 + 20 * _verticalCounter));
						_verticalCounter++;
						e.Graphics.DrawString(this._theInquire.WarrantyConditions, this._defaultFont, _theBlackBrush, _theLeftMargin2, (_theUpperMargin + 20 * _verticalCounter));
					}
					if (this._theInquire.InquireNotes != "")
					{
						_verticalCounter += 2;
						e.Graphics.DrawString("Anmärkning", this._miniFont, _theBlackBrush, _theLeftMargin2, (_theUpperMargin + 7 + 20 * _verticalCounter));
						_verticalCounter++;
						e.Graphics.DrawString(this._theInquire.InquireNotes, this._defaultFont, _theBlackBrush, _theLeftMargin2, (_theUpperMargin + 20 * _verticalCounter));
					}

					_verticalCounter += 2;
					// Only this caption is moved down by the number of line breaks in the notes,
					// so that it clears multi-line notes.
					e.Graphics.DrawString("Kvalitetsverifiering", this._miniFont, _theBlackBrush, _theLeftMargin2, (_theUpperMargin + 7 + 20 * (_verticalCounter + this.getLineBreaks(this._theInquire.InquireNotes))));
					_verticalCounter++;
					if (this._theInquire.SBSmaterial)
					{
						e.Graphics.DrawString("SBS-Material  [x] Ja  [ ] Nej", this._defaultFont, _theBlackBrush, _theLeftMargin2, (_theUpperMargin + 20 * _verticalCounter));
					}
					else
					{
						e.Graphics.DrawString("SBS-Material  [ ] Ja  [x] Nej", this._defaultFont, _theBlackBrush, _theLeftMargin2, (_theUpperMargin + 20 * _verticalCounter));
					}
					if (this._theInquire.ControllCertificate )
					{
                        e.Graphics.DrawString("Kontrollintyg  [x] Ja  [ ] Nej", this._defaultFont, _theBlackBrush, _theLeftMargin2 + 220, (_theUpperMargin + 20 * _verticalCounter));
					}
					else
					{
						e.Graphics.DrawString("Kontrollintyg  [ ] Ja  [x] Nej", this._defaultFont, _theBlackBrush, _theLeftMargin2 + 220, (_theUpperMargin + 20 * _verticalCounter));
					}
					if (this._theInquire.Certification )
					{
                        e.Graphics.DrawString("Certifikat  [x] Ja  [ ] Nej", this._defaultFont, _theBlackBrush, _theLeftMargin2 + 440 ,(_theUpperMargin + 20 * _verticalCounter));
					}
					else
					{
						e.Graphics.DrawString("Certifikat  [ ] Ja  [x] Nej", this._defaultFont, _theBlackBrush, _theLeftMargin2 + 440, (_theUpperMargin + 20 * _verticalCounter));
					}
					_verticalCounter += 2;
					e.Graphics.DrawString("Offerten skall vara märkt med projektnummer " + this._theInquire.ProjectNumber + ".\nVi ber Er inkomma med Ert lägsta pris och kortaste leveranstid.\n\nMed vänlig hälsning", this._defaultFont, _theBlackBrush, _theLeftMargin2, (_theUpperMargin + 20 * _verticalCounter));
					_verticalCounter += 4;
					e.Graphics.DrawString(this._theInquire.CompanyName.ToUpper(), this._headerFont, _theBlackBrush, _theLeftMargin2, (_theUpperMargin + 20 * _verticalCounter));
					// Cleared so that later pages of this job skip the block.
					this._firstPage = false;

				}

				// Table columns step from the start position; with the default 100 left margin
				// (start 80) they are profile 110, quality 270, quantity 410, length 450, K 510,
				// then A, B, V, C and M from 550 to 710 in steps of 40. A first page without
				// warranty or notes puts the heading on row 23 and fills rows 25 to 44 (20 rows).
				// Later pages start rows at 4, giving 41.
				_verticalCounter += 2;
				int theLitraLoc = _theLeftMargin2;
				int theProfileLoc = theLitraLoc + 30;
				int theQualityLoc = theProfileLoc + 160;
				int theQuantityLoc = theQualityLoc + 140;
				int theLengthLoc = theQuantityLoc + 40;
				int theKLoc = theLengthLoc + 60;
				int theMALoc = theKLoc + 40;
				int theMBLoc = theMALoc + 40;
				int theVLoc = theMBLoc + 40;
				int theCLoc = theVLoc + 40;
				int theMLoc = theCLoc + 40;

				//loopingsidan med tabellisten endast
				e.Graphics.DrawString("Profil", this._defaultFont, _theBlackBrush, theProfileLoc, (_theUpperMargin + 20 * _verticalCounter));
				e.Graphics.DrawString("Kvalitet", this._defaultFont, _theBlackBrush, theQualityLoc, (_theUpperMargin + 20 * _verticalCounter));
				e.Graphics.DrawString("Ant.", this._defaultFont, _theBlackBrush, theQuantityLoc, (_theUpperMargin + 20 * _verticalCounter));
				e.Graphics.DrawString("Längd", this._defaultFont, _theBlackBrush, theLengthLoc, (_theUpperMargin + 20 * _verticalCounter));
				e.Graphics.DrawString("K", this._defaultFont, _theBlackBrush, theKLoc, (_theUpperMargin + 20 * _verticalCounter));
				e.Graphics.DrawString("A", this._defaultFont, _theBlackBrush, theMALoc, (_theUpperMargin + 20 * _verticalCounter));
				e.Graphics.DrawString("B", this._defaultFont, _theBlackBrush, theMBLoc, (_theUpperMargin + 20 * _verticalCounter));
				e.Graphics.DrawString("V", this._defaultFont, _theBlackBrush, theVLoc, (_theUpperMargin + 20 * _verticalCounter));
				e.Graphics.DrawString("C", this._defaultFont, _theBlackBrush, theCLoc, (_theUpperMargin + 20 * _verticalCounter));
				e.Graphics.DrawString("M", this._defaultFont, _theBlackBrush, theMLoc, (_theUpperMargin + 20 * _verticalCounter));
				_verticalCounter++;
				e.Graphics.DrawLine(_thePen, _theLeftMargin2, _theUpperMargin + 20 * _verticalCounter + 5, _theRightMargin, (_theUpperMargin + 20 * _verticalCounter) + 5);
				_verticalCounter++;
				string[] _theRow = null;

                for (int i = this._rowCnt; i < this._theInquire.TheInquireRows.Count; i++)
                {
                    _theRow = (string[])this._theInquire.TheInquireRows[i];
                    e.Graphics.DrawString((this._rowCnt + 1).ToString(), this._defaultFont, _theBlackBrush, theLitraLoc, (_theUpperMargin + 20 * _verticalCounter));
                    e.Graphics.DrawString(_theRow[1] + " " + _theRow[2], this._defaultFont, _theBlackBrush, theProfileLoc, (_theUpperMargin + 20 * _verticalCounter));
                    e.Graphics.DrawString(_theRow[4], this._defaultFont, _theBlackBrush, theQualityLoc, (_theUpperMargin + 20 * _verticalCounter));
                    e.Graphics.DrawString(_theRow[3], this._defaultFont, _theBlackBrush, theQuantityLoc, (_theUpperMargin + 20 * _verticalCounter));
                    e.Graphics.DrawString(_theRow[12], this._defaultFont, _theBlackBrush, theLengthLoc, (_theUpperMargin + 20 * _verticalCounter));  
                    // Only inquiry types ending in 'AL', as the FB-material heading does, print
                    // the cut type. Whole-beam rows carry a fixed 'A' that is not shown.
                    if (this._theInquire.InquireType.EndsWith("AL"))
                    {
                        e.Graphics.DrawString(_theRow[5], this._defaultFont, _theBlackBrush, theKLoc, (_theUpperMargin + 20 * _verticalCounter));
                    }
                    // A '0' in the a or b slot means no value. The V value prints only when both a
                    // and b are present.
                    if (_theRow[6] != "0")
                    {
                        e.Graphics.DrawString(_theRow[6], this._defaultFont, _theBlackBrush, theMALoc, (_theUpperMargin + 20 * _verticalCounter));
                    }
                    if (_theRow[7] != "0")
                    {
                        e.Graphics.DrawString(_theRow[7], this._defaultFont, _theBlackBrush, theMBLoc, (_theUpperMargin + 20 * _verticalCounter));
                    }
                    if (_theRow[7] != "0" && _theRow[6] != "0")
                    {
                        e.Graphics.DrawString(_theRow[8], this._defaultFont, _theBlackBrush, theVLoc, (_theUpperMargin + 20 * _verticalCounter));
                    }
                    e.Graphics.DrawString(_theRow[10], this._defaultFont, _theBlackBrush, theCLoc, (_theUpperMargin + 20 * _verticalCounter));
                    // Paint texts are numbered here in order of first appearance across the whole
                    // job, which is why the legend is drawn after the rows.
                    if ((_theRow[9] != "") && (_theRow[9] != ""))
                    {
                        e.Graphics.DrawString(this.InsertPaintIndex(_theRow[9]).ToString(), this._defaultFont, _theBlackBrush, theMLoc, (_theUpperMargin + 20 * _verticalCounter));
                    }
                    _verticalCounter++;
                    this._rowCnt++;
                    // Row 45 is the limit. The row just drawn has already advanced _rowCnt, so the
                    // next page starts with the following row.
                    if (_verticalCounter >= 45)
                    {
                        _moreToPrint = true;
                        break;
                    }
                }

                // The legend is drawn after the rows only if space remains. It also stops at row
                // 45 and requests another page.
                if (_verticalCounter < 45)
                {
                    _verticalCounter++;
					if (this._paintSystem[0] != null)
					{
						e.Graphics.DrawString("Målningssystem (M)", this._defaultFont, _theBlackBrush, theLitraLoc, (_theUpperMargin + 20 * _verticalCounter));
					}
                    _verticalCounter++;
                    int i = 1;
                    foreach (string Line in this._paintSystem)
                    {
                        if (Line == null)
                        {
                            break;
                        }
                        else
                        {
                            e.Graphics.DrawString(i + " " + Line, this._defaultFont, _theBlackBrush, theLitraLoc, (_theUpperMargin + 20 * _verticalCounter));
                            i++;
                            _verticalCounter++;
                            if (_verticalCounter >= 45)
                            {
                                _moreToPrint = true;
                                break;
                            }
                        }
                    }
                }
                // A counter below 45 means the job is finished, so the paging state is reset for
                // the next print or preview run.
                if (_verticalCounter < 45)
                {
                    this._firstPage = true;
                    this._rowCnt = 0;
                    _moreToPrint = false;
                }
                e.HasMorePages = _moreToPrint;

            }
			catch (Exception exe)
			{
				// An exception leaves HasMorePages at its default of false, so the job ends after
				// the error is logged.
				_theLogger.Debug(exe,Application.ProductVersion);
			}

		}

		/// <summary>
		/// Copies the form into the Inquire and shows the print dialog. Only on OK does it reset
		/// paging and the paint list, apply the chosen printer and print through PrtDocPrintPage.
		/// </summary>
		private void Button2Click(object sender, System.EventArgs e)
		{
			PrintDialog printDialog = new PrintDialog();
			this.UpdateInquireObject();
			try
			{
				printDialog.Document = this._prtDoc;

				if (printDialog.ShowDialog() == DialogResult.OK)
				{
					this._firstPage = true;
					this._rowCnt = 0;
					this._paintSystem = null;
					this._paintSystem = new string[16];
					this._prtDoc.PrinterSettings = printDialog.PrinterSettings;
					// Mono's preview leaves its own print controller on the document.
					this._prtDoc.PrintController = new StandardPrintController();
					this._prtDoc.Print();
				}
			}
			catch (Exception exe)
			{
				_theLogger.Debug(exe,Application.ProductVersion);
			}
		}

		/// <summary>
		/// Hides the grid and rebuilds the inquiry rows from the checked grid lines.
		/// </summary>
		private void BtnCreateListClick(object sender, System.EventArgs e)
		{
			panelProfileList.SendToBack();
			panelProfileList.Visible = false;

			this.AddDataToInquireObject();
		}

		/// <summary>
		/// Hides the grid without touching the inquiry rows.
		/// </summary>
		private void BtnCancelListClick(object sender, System.EventArgs e)
		{
			panelProfileList.SendToBack();
			panelProfileList.Visible = false;
		}

        /// <summary>
        /// The note about cut-optimized lengths is shown only while whole beams is selected.
        /// </summary>
        private void RbWholeBeamsCheckedChanged(object sender, EventArgs e)
        {
            if (rbWholeBeams.Checked)
            {
                lblNfo.Text = "OBS: När en förfrågan görs på hela balklängder, innehåller förfrågan enbart de längder som kapoptimerats.\r\nMaterial som angets med antal i optimeringen är inkluderat i förfrågan.";
            }
            else
            {
                lblNfo.Text = "";
            }
        }
		#endregion

		#region DilligenceCode
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(Boolean disposing)
		{
			// Designer components are released only on explicit disposal, not when called from a
			// finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InquireGUI));
            this.gbSupplier = new System.Windows.Forms.GroupBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSupplierEMail = new System.Windows.Forms.TextBox();
            this.txtSupplierFax = new System.Windows.Forms.TextBox();
            this.txtSupplierPhone = new System.Windows.Forms.TextBox();
            this.txtHandlingOfficer = new System.Windows.Forms.TextBox();
            this.txtSupplierPostAddress = new System.Windows.Forms.TextBox();
            this.txtSupplierAddress = new System.Windows.Forms.TextBox();
            this.txtSuplierName = new System.Windows.Forms.TextBox();
            this.gbReciever = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtSelledorNo = new System.Windows.Forms.TextBox();
            this.lblSelledorNo = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtRecieverFax = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtRecieverEMail = new System.Windows.Forms.TextBox();
            this.txtRecieverPhone = new System.Windows.Forms.TextBox();
            this.txtTheReference = new System.Windows.Forms.TextBox();
            this.txtRecieverPostAddress = new System.Windows.Forms.TextBox();
            this.txtRecieverAddress = new System.Windows.Forms.TextBox();
            this.txtRecieverName = new System.Windows.Forms.TextBox();
            this.gbInquery = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.rtxtNotes = new System.Windows.Forms.RichTextBox();
            this.txtWarantyConditions = new System.Windows.Forms.TextBox();
            this.cboWayOfTransportation = new System.Windows.Forms.ComboBox();
            this.cboPaymentConditions = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cboDeliveryConditions = new System.Windows.Forms.ComboBox();
            this.chkCertification = new System.Windows.Forms.CheckBox();
            this.chkControllCert = new System.Windows.Forms.CheckBox();
            this.chkSBS = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtProjectNumber = new System.Windows.Forms.TextBox();
            this.txtInqueryNumber = new System.Windows.Forms.TextBox();
            this.dtpDeliveryDate = new System.Windows.Forms.DateTimePicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btnSendByMail = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.btnGetEuroFile = new System.Windows.Forms.Button();
            this.panelObreTra = new System.Windows.Forms.Panel();
            this.lblNfo = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbCutPlate = new System.Windows.Forms.RadioButton();
            this.rbWholeBeams = new System.Windows.Forms.RadioButton();
            this.rbFbMaterial = new System.Windows.Forms.RadioButton();
            this.fileHistory1 = new ObreTraFileControl.FileHistory();
            this.panelInquire = new System.Windows.Forms.Panel();
            this.gbXP2K = new System.Windows.Forms.GroupBox();
            this.cbToCC = new System.Windows.Forms.CheckBox();
            this._dsRecent = new System.Data.DataSet();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this._prtDoc = new System.Drawing.Printing.PrintDocument();
            this.ilCheckboxes = new System.Windows.Forms.ImageList(this.components);
            this.panelProfileList = new System.Windows.Forms.Panel();
            this.btnCancelList = new System.Windows.Forms.Button();
            this.btnCreateList = new System.Windows.Forms.Button();
            this.dgInquire = new System.Windows.Forms.DataGrid();
            this._dsInquire = new System.Data.DataSet();
            this.gbSupplier.SuspendLayout();
            this.gbReciever.SuspendLayout();
            this.gbInquery.SuspendLayout();
            this.panelObreTra.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelInquire.SuspendLayout();
            this.gbXP2K.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dsRecent)).BeginInit();
            this.panelProfileList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgInquire)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dsInquire)).BeginInit();
            this.SuspendLayout();
            // 
            // gbSupplier
            // 
            this.gbSupplier.Controls.Add(this.btnSearch);
            this.gbSupplier.Controls.Add(this.label7);
            this.gbSupplier.Controls.Add(this.label6);
            this.gbSupplier.Controls.Add(this.label5);
            this.gbSupplier.Controls.Add(this.label4);
            this.gbSupplier.Controls.Add(this.label3);
            this.gbSupplier.Controls.Add(this.label2);
            this.gbSupplier.Controls.Add(this.label1);
            this.gbSupplier.Controls.Add(this.txtSupplierEMail);
            this.gbSupplier.Controls.Add(this.txtSupplierFax);
            this.gbSupplier.Controls.Add(this.txtSupplierPhone);
            this.gbSupplier.Controls.Add(this.txtHandlingOfficer);
            this.gbSupplier.Controls.Add(this.txtSupplierPostAddress);
            this.gbSupplier.Controls.Add(this.txtSupplierAddress);
            this.gbSupplier.Controls.Add(this.txtSuplierName);
            this.gbSupplier.Location = new System.Drawing.Point(392, 40);
            this.gbSupplier.Name = "gbSupplier";
            this.gbSupplier.Size = new System.Drawing.Size(320, 248);
            this.gbSupplier.TabIndex = 0;
            this.gbSupplier.TabStop = false;
            this.gbSupplier.Text = "Leverantör";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(136, 206);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(160, 29);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Text = "Sök";
            this.btnSearch.Click += new System.EventHandler(this.BtnSearchClick);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 168);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 20);
            this.label7.TabIndex = 14;
            this.label7.Text = "E-post";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 144);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 20);
            this.label6.TabIndex = 13;
            this.label6.Text = "Fax";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 20);
            this.label5.TabIndex = 12;
            this.label5.Text = "Telefon";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 20);
            this.label4.TabIndex = 11;
            this.label4.Text = "Handläggare";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 20);
            this.label3.TabIndex = 10;
            this.label3.Text = "Postadress";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 20);
            this.label2.TabIndex = 9;
            this.label2.Text = "Adress";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 20);
            this.label1.TabIndex = 8;
            this.label1.Text = "Leverantör";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSupplierEMail
            // 
            this.txtSupplierEMail.Location = new System.Drawing.Point(96, 168);
            this.txtSupplierEMail.Name = "txtSupplierEMail";
            this.txtSupplierEMail.Size = new System.Drawing.Size(200, 20);
            this.txtSupplierEMail.TabIndex = 6;
            // 
            // txtSupplierFax
            // 
            this.txtSupplierFax.Location = new System.Drawing.Point(96, 144);
            this.txtSupplierFax.Name = "txtSupplierFax";
            this.txtSupplierFax.Size = new System.Drawing.Size(200, 20);
            this.txtSupplierFax.TabIndex = 5;
            // 
            // txtSupplierPhone
            // 
            this.txtSupplierPhone.Location = new System.Drawing.Point(96, 120);
            this.txtSupplierPhone.Name = "txtSupplierPhone";
            this.txtSupplierPhone.Size = new System.Drawing.Size(200, 20);
            this.txtSupplierPhone.TabIndex = 4;
            // 
            // txtHandlingOfficer
            // 
            this.txtHandlingOfficer.Location = new System.Drawing.Point(96, 96);
            this.txtHandlingOfficer.Name = "txtHandlingOfficer";
            this.txtHandlingOfficer.Size = new System.Drawing.Size(200, 20);
            this.txtHandlingOfficer.TabIndex = 3;
            // 
            // txtSupplierPostAddress
            // 
            this.txtSupplierPostAddress.Location = new System.Drawing.Point(96, 72);
            this.txtSupplierPostAddress.Name = "txtSupplierPostAddress";
            this.txtSupplierPostAddress.Size = new System.Drawing.Size(200, 20);
            this.txtSupplierPostAddress.TabIndex = 2;
            // 
            // txtSupplierAddress
            // 
            this.txtSupplierAddress.Location = new System.Drawing.Point(96, 48);
            this.txtSupplierAddress.Name = "txtSupplierAddress";
            this.txtSupplierAddress.Size = new System.Drawing.Size(200, 20);
            this.txtSupplierAddress.TabIndex = 1;
            // 
            // txtSuplierName
            // 
            this.txtSuplierName.Location = new System.Drawing.Point(96, 24);
            this.txtSuplierName.Name = "txtSuplierName";
            this.txtSuplierName.Size = new System.Drawing.Size(200, 20);
            this.txtSuplierName.TabIndex = 0;
            // 
            // gbReciever
            // 
            this.gbReciever.Controls.Add(this.label22);
            this.gbReciever.Controls.Add(this.txtAddress);
            this.gbReciever.Controls.Add(this.txtSelledorNo);
            this.gbReciever.Controls.Add(this.lblSelledorNo);
            this.gbReciever.Controls.Add(this.label21);
            this.gbReciever.Controls.Add(this.txtRecieverFax);
            this.gbReciever.Controls.Add(this.label8);
            this.gbReciever.Controls.Add(this.label10);
            this.gbReciever.Controls.Add(this.label11);
            this.gbReciever.Controls.Add(this.label12);
            this.gbReciever.Controls.Add(this.label13);
            this.gbReciever.Controls.Add(this.label14);
            this.gbReciever.Controls.Add(this.txtRecieverEMail);
            this.gbReciever.Controls.Add(this.txtRecieverPhone);
            this.gbReciever.Controls.Add(this.txtTheReference);
            this.gbReciever.Controls.Add(this.txtRecieverPostAddress);
            this.gbReciever.Controls.Add(this.txtRecieverAddress);
            this.gbReciever.Controls.Add(this.txtRecieverName);
            this.gbReciever.Location = new System.Drawing.Point(72, 40);
            this.gbReciever.Name = "gbReciever";
            this.gbReciever.Size = new System.Drawing.Size(312, 248);
            this.gbReciever.TabIndex = 2;
            this.gbReciever.TabStop = false;
            this.gbReciever.Text = "Leveransmottagare";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 48);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(80, 20);
            this.label22.TabIndex = 34;
            this.label22.Text = "Adress";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(96, 48);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(200, 20);
            this.txtAddress.TabIndex = 1;
            // 
            // txtSelledorNo
            // 
            this.txtSelledorNo.Location = new System.Drawing.Point(96, 216);
            this.txtSelledorNo.Name = "txtSelledorNo";
            this.txtSelledorNo.Size = new System.Drawing.Size(200, 20);
            this.txtSelledorNo.TabIndex = 8;
            this.txtSelledorNo.Visible = false;
            // 
            // lblSelledorNo
            // 
            this.lblSelledorNo.ForeColor = System.Drawing.Color.Firebrick;
            this.lblSelledorNo.Location = new System.Drawing.Point(8, 216);
            this.lblSelledorNo.Name = "lblSelledorNo";
            this.lblSelledorNo.Size = new System.Drawing.Size(80, 29);
            this.lblSelledorNo.TabIndex = 31;
            this.lblSelledorNo.Text = "Kundnummer hos Selledor AB";
            this.lblSelledorNo.Visible = false;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 168);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(80, 20);
            this.label21.TabIndex = 30;
            this.label21.Text = "Fax";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRecieverFax
            // 
            this.txtRecieverFax.Location = new System.Drawing.Point(96, 168);
            this.txtRecieverFax.Name = "txtRecieverFax";
            this.txtRecieverFax.Size = new System.Drawing.Size(200, 20);
            this.txtRecieverFax.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 192);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 20);
            this.label8.TabIndex = 28;
            this.label8.Text = "E-post";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 144);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 20);
            this.label10.TabIndex = 26;
            this.label10.Text = "Telefon";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 120);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 20);
            this.label11.TabIndex = 25;
            this.label11.Text = "Handläggare";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 96);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 20);
            this.label12.TabIndex = 24;
            this.label12.Text = "Postadress";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 72);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 20);
            this.label13.TabIndex = 23;
            this.label13.Text = "Lev-adress";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 24);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 20);
            this.label14.TabIndex = 22;
            this.label14.Text = "Mottagare";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRecieverEMail
            // 
            this.txtRecieverEMail.Location = new System.Drawing.Point(96, 192);
            this.txtRecieverEMail.Name = "txtRecieverEMail";
            this.txtRecieverEMail.Size = new System.Drawing.Size(200, 20);
            this.txtRecieverEMail.TabIndex = 7;
            // 
            // txtRecieverPhone
            // 
            this.txtRecieverPhone.Location = new System.Drawing.Point(96, 144);
            this.txtRecieverPhone.Name = "txtRecieverPhone";
            this.txtRecieverPhone.Size = new System.Drawing.Size(200, 20);
            this.txtRecieverPhone.TabIndex = 5;
            // 
            // txtTheReference
            // 
            this.txtTheReference.Location = new System.Drawing.Point(96, 120);
            this.txtTheReference.Name = "txtTheReference";
            this.txtTheReference.Size = new System.Drawing.Size(200, 20);
            this.txtTheReference.TabIndex = 4;
            // 
            // txtRecieverPostAddress
            // 
            this.txtRecieverPostAddress.Location = new System.Drawing.Point(96, 96);
            this.txtRecieverPostAddress.Name = "txtRecieverPostAddress";
            this.txtRecieverPostAddress.Size = new System.Drawing.Size(200, 20);
            this.txtRecieverPostAddress.TabIndex = 3;
            // 
            // txtRecieverAddress
            // 
            this.txtRecieverAddress.Location = new System.Drawing.Point(96, 72);
            this.txtRecieverAddress.Name = "txtRecieverAddress";
            this.txtRecieverAddress.Size = new System.Drawing.Size(200, 20);
            this.txtRecieverAddress.TabIndex = 2;
            // 
            // txtRecieverName
            // 
            this.txtRecieverName.Location = new System.Drawing.Point(96, 24);
            this.txtRecieverName.Name = "txtRecieverName";
            this.txtRecieverName.Size = new System.Drawing.Size(200, 20);
            this.txtRecieverName.TabIndex = 0;
            // 
            // gbInquery
            // 
            this.gbInquery.Controls.Add(this.label20);
            this.gbInquery.Controls.Add(this.label19);
            this.gbInquery.Controls.Add(this.rtxtNotes);
            this.gbInquery.Controls.Add(this.txtWarantyConditions);
            this.gbInquery.Controls.Add(this.cboWayOfTransportation);
            this.gbInquery.Controls.Add(this.cboPaymentConditions);
            this.gbInquery.Controls.Add(this.label18);
            this.gbInquery.Controls.Add(this.label17);
            this.gbInquery.Controls.Add(this.label16);
            this.gbInquery.Controls.Add(this.cboDeliveryConditions);
            this.gbInquery.Controls.Add(this.chkCertification);
            this.gbInquery.Controls.Add(this.chkControllCert);
            this.gbInquery.Controls.Add(this.chkSBS);
            this.gbInquery.Controls.Add(this.label9);
            this.gbInquery.Controls.Add(this.label15);
            this.gbInquery.Controls.Add(this.txtProjectNumber);
            this.gbInquery.Controls.Add(this.txtInqueryNumber);
            this.gbInquery.Controls.Add(this.dtpDeliveryDate);
            this.gbInquery.Controls.Add(this.lblDate);
            this.gbInquery.Location = new System.Drawing.Point(72, 296);
            this.gbInquery.Name = "gbInquery";
            this.gbInquery.Size = new System.Drawing.Size(408, 304);
            this.gbInquery.TabIndex = 2;
            this.gbInquery.TabStop = false;
            this.gbInquery.Text = "Förfrågan";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(16, 192);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(104, 20);
            this.label20.TabIndex = 45;
            this.label20.Text = "Anmärkning";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(16, 168);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(104, 20);
            this.label19.TabIndex = 44;
            this.label19.Text = "Garantivillkor";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rtxtNotes
            // 
            this.rtxtNotes.Location = new System.Drawing.Point(120, 192);
            this.rtxtNotes.Name = "rtxtNotes";
            this.rtxtNotes.Size = new System.Drawing.Size(272, 96);
            this.rtxtNotes.TabIndex = 7;
            this.rtxtNotes.Text = "";
            // 
            // txtWarantyConditions
            // 
            this.txtWarantyConditions.Location = new System.Drawing.Point(120, 168);
            this.txtWarantyConditions.Name = "txtWarantyConditions";
            this.txtWarantyConditions.Size = new System.Drawing.Size(272, 20);
            this.txtWarantyConditions.TabIndex = 6;
            // 
            // cboWayOfTransportation
            // 
            this.cboWayOfTransportation.Items.AddRange(new object[] {
            "Fritt vår verkstad",
            "Fritt Ert lager"});
            this.cboWayOfTransportation.Location = new System.Drawing.Point(120, 144);
            this.cboWayOfTransportation.Name = "cboWayOfTransportation";
            this.cboWayOfTransportation.Size = new System.Drawing.Size(272, 21);
            this.cboWayOfTransportation.TabIndex = 5;
            this.cboWayOfTransportation.Text = "Fritt vår verkstad";
            // 
            // cboPaymentConditions
            // 
            this.cboPaymentConditions.Items.AddRange(new object[] {
            "10 dagar netto.",
            "15 dagar netto.",
            "30 dagar netto.",
            "60 dagar netto.",
            "90 dagar netto."});
            this.cboPaymentConditions.Location = new System.Drawing.Point(120, 120);
            this.cboPaymentConditions.Name = "cboPaymentConditions";
            this.cboPaymentConditions.Size = new System.Drawing.Size(272, 21);
            this.cboPaymentConditions.TabIndex = 4;
            this.cboPaymentConditions.Text = "30 dagar netto.";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(16, 144);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(104, 20);
            this.label18.TabIndex = 39;
            this.label18.Text = "Transportsätt";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(16, 120);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(104, 20);
            this.label17.TabIndex = 38;
            this.label17.Text = "Betalningsvillkor";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(16, 96);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(104, 20);
            this.label16.TabIndex = 37;
            this.label16.Text = "Leveransvillkor";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboDeliveryConditions
            // 
            this.cboDeliveryConditions.Items.AddRange(new object[] {
            "Allmänna leveransvillkor",
            "ABM 92"});
            this.cboDeliveryConditions.Location = new System.Drawing.Point(120, 96);
            this.cboDeliveryConditions.Name = "cboDeliveryConditions";
            this.cboDeliveryConditions.Size = new System.Drawing.Size(272, 21);
            this.cboDeliveryConditions.TabIndex = 3;
            this.cboDeliveryConditions.Text = "Allmänna leveransvillkor";
            // 
            // chkCertification
            // 
            this.chkCertification.Location = new System.Drawing.Point(288, 72);
            this.chkCertification.Name = "chkCertification";
            this.chkCertification.Size = new System.Drawing.Size(104, 24);
            this.chkCertification.TabIndex = 10;
            this.chkCertification.Text = "Certifikat";
            // 
            // chkControllCert
            // 
            this.chkControllCert.Checked = true;
            this.chkControllCert.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkControllCert.Location = new System.Drawing.Point(288, 48);
            this.chkControllCert.Name = "chkControllCert";
            this.chkControllCert.Size = new System.Drawing.Size(104, 24);
            this.chkControllCert.TabIndex = 9;
            this.chkControllCert.Text = "Kontrollintyg";
            // 
            // chkSBS
            // 
            this.chkSBS.Location = new System.Drawing.Point(288, 24);
            this.chkSBS.Name = "chkSBS";
            this.chkSBS.Size = new System.Drawing.Size(104, 24);
            this.chkSBS.TabIndex = 8;
            this.chkSBS.Text = "SBS-Material";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 20);
            this.label9.TabIndex = 32;
            this.label9.Text = "Förfrågannummer";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(16, 72);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(104, 20);
            this.label15.TabIndex = 31;
            this.label15.Text = "Projektnummer";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtProjectNumber
            // 
            this.txtProjectNumber.Location = new System.Drawing.Point(120, 72);
            this.txtProjectNumber.Name = "txtProjectNumber";
            this.txtProjectNumber.Size = new System.Drawing.Size(136, 20);
            this.txtProjectNumber.TabIndex = 2;
            // 
            // txtInqueryNumber
            // 
            this.txtInqueryNumber.Location = new System.Drawing.Point(120, 48);
            this.txtInqueryNumber.Name = "txtInqueryNumber";
            this.txtInqueryNumber.Size = new System.Drawing.Size(136, 20);
            this.txtInqueryNumber.TabIndex = 1;
            // 
            // dtpDeliveryDate
            // 
            this.dtpDeliveryDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDeliveryDate.Location = new System.Drawing.Point(120, 24);
            this.dtpDeliveryDate.Name = "dtpDeliveryDate";
            this.dtpDeliveryDate.Size = new System.Drawing.Size(136, 20);
            this.dtpDeliveryDate.TabIndex = 0;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(16, 24);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(100, 16);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = "Leveransdatum";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(528, 436);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(160, 29);
            this.button1.TabIndex = 3;
            this.button1.Text = "Spara";
            this.button1.Click += new System.EventHandler(this.Button1Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(528, 384);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(160, 29);
            this.button2.TabIndex = 2;
            this.button2.Text = "Skriv ut";
            this.button2.Click += new System.EventHandler(this.Button2Click);
            // 
            // btnSendByMail
            // 
            this.btnSendByMail.Location = new System.Drawing.Point(32, 32);
            this.btnSendByMail.Name = "btnSendByMail";
            this.btnSendByMail.Size = new System.Drawing.Size(160, 29);
            this.btnSendByMail.TabIndex = 1;
            this.btnSendByMail.Text = "Skicka förfrågan med E-post";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(528, 344);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(160, 29);
            this.button6.TabIndex = 1;
            this.button6.Text = "Förhandsgranska";
            this.button6.Click += new System.EventHandler(this.Button6Click);
            // 
            // btnGetEuroFile
            // 
            this.btnGetEuroFile.Location = new System.Drawing.Point(528, 304);
            this.btnGetEuroFile.Name = "btnGetEuroFile";
            this.btnGetEuroFile.Size = new System.Drawing.Size(160, 29);
            this.btnGetEuroFile.TabIndex = 0;
            this.btnGetEuroFile.Text = "Hämta specifikation";
            this.btnGetEuroFile.Click += new System.EventHandler(this.BtnGetEuroFileClick);
            // 
            // panelObreTra
            // 
            this.panelObreTra.Controls.Add(this.lblNfo);
            this.panelObreTra.Controls.Add(this.groupBox1);
            this.panelObreTra.Controls.Add(this.fileHistory1);
            this.panelObreTra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelObreTra.Location = new System.Drawing.Point(0, 0);
            this.panelObreTra.Name = "panelObreTra";
            this.panelObreTra.Size = new System.Drawing.Size(1256, 860);
            this.panelObreTra.TabIndex = 9;
            // 
            // lblNfo
            // 
            this.lblNfo.BackColor = System.Drawing.SystemColors.Control;
            this.lblNfo.Location = new System.Drawing.Point(142, 642);
            this.lblNfo.Name = "lblNfo";
            this.lblNfo.Size = new System.Drawing.Size(247, 85);
            this.lblNfo.TabIndex = 6;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbCutPlate);
            this.groupBox1.Controls.Add(this.rbWholeBeams);
            this.groupBox1.Controls.Add(this.rbFbMaterial);
            this.groupBox1.Location = new System.Drawing.Point(139, 568);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(168, 65);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Förfrågan";
            // 
            // rbCutPlate
            // 
            this.rbCutPlate.Enabled = false;
            this.rbCutPlate.Location = new System.Drawing.Point(168, 24);
            this.rbCutPlate.Name = "rbCutPlate";
            this.rbCutPlate.Size = new System.Drawing.Size(48, 16);
            this.rbCutPlate.TabIndex = 6;
            this.rbCutPlate.Text = "Skuren plåt";
            this.rbCutPlate.Visible = false;
            // 
            // rbWholeBeams
            // 
            this.rbWholeBeams.Location = new System.Drawing.Point(24, 36);
            this.rbWholeBeams.Name = "rbWholeBeams";
            this.rbWholeBeams.Size = new System.Drawing.Size(120, 16);
            this.rbWholeBeams.TabIndex = 5;
            this.rbWholeBeams.Text = "Hela balklängder";
            this.rbWholeBeams.CheckedChanged += new System.EventHandler(this.RbWholeBeamsCheckedChanged);
            // 
            // rbFbMaterial
            // 
            this.rbFbMaterial.Checked = true;
            this.rbFbMaterial.Location = new System.Drawing.Point(24, 16);
            this.rbFbMaterial.Name = "rbFbMaterial";
            this.rbFbMaterial.Size = new System.Drawing.Size(120, 16);
            this.rbFbMaterial.TabIndex = 4;
            this.rbFbMaterial.TabStop = true;
            this.rbFbMaterial.Text = "FB-Material";
            // 
            // fileHistory1
            // 
            this.fileHistory1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileHistory1.FileDialogExtentionFilter = "VelmeNix Euro specifikationsfiler (*.euro)|*.euro";
            this.fileHistory1.FilePath = "";
            this.fileHistory1.Location = new System.Drawing.Point(0, 0);
            this.fileHistory1.Name = "fileHistory1";
            this.fileHistory1.Size = new System.Drawing.Size(1256, 860);
            this.fileHistory1.TabIndex = 7;
            this.fileHistory1.Title = "Öppna specifikation";
            // 
            // panelInquire
            // 
            this.panelInquire.Controls.Add(this.gbXP2K);
            this.panelInquire.Controls.Add(this.button1);
            this.panelInquire.Controls.Add(this.button2);
            this.panelInquire.Controls.Add(this.gbInquery);
            this.panelInquire.Controls.Add(this.btnGetEuroFile);
            this.panelInquire.Controls.Add(this.gbReciever);
            this.panelInquire.Controls.Add(this.button6);
            this.panelInquire.Controls.Add(this.gbSupplier);
            this.panelInquire.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInquire.Location = new System.Drawing.Point(0, 0);
            this.panelInquire.Name = "panelInquire";
            this.panelInquire.Size = new System.Drawing.Size(1256, 860);
            this.panelInquire.TabIndex = 10;
            // 
            // gbXP2K
            // 
            this.gbXP2K.Controls.Add(this.btnSendByMail);
            this.gbXP2K.Controls.Add(this.cbToCC);
            this.gbXP2K.Location = new System.Drawing.Point(488, 496);
            this.gbXP2K.Name = "gbXP2K";
            this.gbXP2K.Size = new System.Drawing.Size(224, 104);
            this.gbXP2K.TabIndex = 10;
            this.gbXP2K.TabStop = false;
            this.gbXP2K.Text = "E-post";
            this.gbXP2K.Visible = false;
            // 
            // cbToCC
            // 
            this.cbToCC.Location = new System.Drawing.Point(32, 72);
            this.cbToCC.Name = "cbToCC";
            this.cbToCC.Size = new System.Drawing.Size(128, 16);
            this.cbToCC.TabIndex = 0;
            this.cbToCC.Text = "Kopia till avsändare";
            // 
            // _dsRecent
            // 
            this._dsRecent.DataSetName = "NewDataSet";
            this._dsRecent.Locale = new System.Globalization.CultureInfo("sv-SE");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "VelmeNix specifikationsfiler (*.euro)|*.euro";
            // 
            // _prtDoc
            // 
            this._prtDoc.DocumentName = "Förfrågan";
            this._prtDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrtDocPrintPage);
            // 
            // ilCheckboxes
            // 
            this.ilCheckboxes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilCheckboxes.ImageStream")));
            this.ilCheckboxes.Images.AddRange(new System.Drawing.Image[] { new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16) });
            this.ilCheckboxes.TransparentColor = System.Drawing.Color.Transparent;
            this.ilCheckboxes.Images.SetKeyName(0, "0.png");
            this.ilCheckboxes.Images.SetKeyName(1, "1.png");
            // 
            // panelProfileList
            // 
            this.panelProfileList.Controls.Add(this.btnCancelList);
            this.panelProfileList.Controls.Add(this.btnCreateList);
            this.panelProfileList.Controls.Add(this.dgInquire);
            this.panelProfileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelProfileList.Location = new System.Drawing.Point(0, 0);
            this.panelProfileList.Name = "panelProfileList";
            this.panelProfileList.Size = new System.Drawing.Size(1256, 860);
            this.panelProfileList.TabIndex = 11;
            this.panelProfileList.Visible = false;
            // 
            // btnCancelList
            // 
            this.btnCancelList.Location = new System.Drawing.Point(694, 506);
            this.btnCancelList.Name = "btnCancelList";
            this.btnCancelList.Size = new System.Drawing.Size(160, 29);
            this.btnCancelList.TabIndex = 2;
            this.btnCancelList.Text = "Avbryt";
            this.btnCancelList.Click += new System.EventHandler(this.BtnCancelListClick);
            // 
            // btnCreateList
            // 
            this.btnCreateList.Location = new System.Drawing.Point(519, 506);
            this.btnCreateList.Name = "btnCreateList";
            this.btnCreateList.Size = new System.Drawing.Size(160, 29);
            this.btnCreateList.TabIndex = 1;
            this.btnCreateList.Text = "OK";
            this.btnCreateList.Click += new System.EventHandler(this.BtnCreateListClick);
            // 
            // dgInquire
            // 
            this.dgInquire.AlternatingBackColor = System.Drawing.Color.Lavender;
            this.dgInquire.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgInquire.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dgInquire.DataMember = "";
            this.dgInquire.FlatMode = true;
            this.dgInquire.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dgInquire.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
            this.dgInquire.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dgInquire.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgInquire.Location = new System.Drawing.Point(42, 39);
            this.dgInquire.Name = "dgInquire";
            this.dgInquire.Size = new System.Drawing.Size(812, 440);
            this.dgInquire.TabIndex = 0;
            // 
            // _dsInquire
            // 
            this._dsInquire.DataSetName = "NewDataSet";
            this._dsInquire.Locale = new System.Globalization.CultureInfo("sv-SE");
            // 
            // InquireGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelInquire);
            this.Controls.Add(this.panelProfileList);
            this.Controls.Add(this.panelObreTra);
            this.Name = "InquireGUI";
            this.Size = new System.Drawing.Size(1256, 860);
            this.Load += new System.EventHandler(this.InqueryGUILoad);
            this.Resize += new System.EventHandler(this.InquireGUIResize);
            this.gbSupplier.ResumeLayout(false);
            this.gbSupplier.PerformLayout();
            this.gbReciever.ResumeLayout(false);
            this.gbReciever.PerformLayout();
            this.gbInquery.ResumeLayout(false);
            this.gbInquery.PerformLayout();
            this.panelObreTra.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panelInquire.ResumeLayout(false);
            this.gbXP2K.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dsRecent)).EndInit();
            this.panelProfileList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgInquire)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dsInquire)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Centres the picker, form and grid panels in the control, places the radio group at the
        /// position fileHistory1 offers, and puts the note label 10 units below that group. For
        /// example, a 1256×860 control puts an 800-wide panel at x = 628 - 400 = 228.
        /// </summary>
        private void InquireGUIResize(object sender, EventArgs e)
        {
            int x = this.Width/2;
            int y = this.Height/2;
			
            int xPanel = this.panelObreTra.Parent.Width/2 - fileHistory1.Width/2;
            int yPanel = this.panelObreTra.Parent.Height/2 - fileHistory1.Height/2;
            fileHistory1.Location = new Point(xPanel, yPanel);
            groupBox1.Location = fileHistory1.OptionalComponentPosition;
            lblNfo.Location = new Point(groupBox1.Location.X, groupBox1.Location.Y + groupBox1.Height + 10);
            lblNfo.Text = "OBS: När en förfrågan görs på hela balklängder, innehåller förfrågan enbart de längder som kapoptimerats.\r\nMaterial som angets med antal i optimeringen är inkluderat i förfrågan.";

            panelInquire.Location = new Point(x - panelInquire.Width/2, y - panelInquire.Height/2);
            panelProfileList.Location = new Point(x - panelProfileList.Width / 2, y - panelProfileList.Height / 2);

        }
		#endregion
	}
}
