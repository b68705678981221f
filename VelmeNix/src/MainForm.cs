/*
 * The constructor builds all the menus, and each item creates a fresh module control that
 * ShowControl docks into panelMain in place of the current one. Registry paths are read once when
 * the form is made and passed to the modules. The spec editor's CompLoad event leads to
 * SpecCompLoad, which swaps in the print view, the optimisation or the inquiry. Tool items run
 * database and article work on the UI thread under a wait cursor and report in the status label.
 * The network test runs its checks together off the UI thread.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.ApplicationInsights;
using Optimization;
using Spec;
using Util;
using VelmeNix.Deployment;
using VelmeNix.Tools;

namespace VelmeNix
{
	/// <summary>
	/// The main window: the menu puts one part at a time into the window, and the part before it
	/// is disposed.
	/// </summary>
	public class MainForm : Form
	{
		/// <summary>
		/// Handed to the modules and dialogs this form creates.
		/// </summary>
		private readonly TelemetryClient _telemetryClient;

		/// <summary>
		/// Read once at construction; a missing registry value gives an empty string, which is
		/// passed on as it is.
		/// </summary>
		private readonly string _settingsPath = RegistryHelper.GetValue("SettingsDatabasePath", RegKey.Paths);

		private readonly string _velmeNixPath = RegistryHelper.GetValue("VelmeNixDatabasePath", RegKey.Paths);

		private readonly string _specFilesPath = RegistryHelper.GetValue("SpecFilesPath", RegKey.Paths);

		/// <summary>
		/// The module now docked in panelMain; it is null until the first menu choice, and each
		/// control it replaces is disposed.
		/// </summary>
		private Control _currentControl;

		private MenuStrip menuStrip1;

		private Panel panelMain;

		private StatusStrip statusStrip1;

		private ToolStripStatusLabel lblStatus;

		public MainForm(TelemetryClient telemetryClient)
		{
			_telemetryClient = telemetryClient;
			InitializeComponent();
			// Each click builds a new control, so a module's state does not carry over when the
			// user switches away and back.
			AddMenu("Specifikation",
				MenuItem("Ny", () => ShowSpec("Spec")),
				MenuItem("Revidera", () => ShowSpec("Revidera")),
				MenuItem("Granska", () => ShowSpec("Granska")));
			AddMenu("Optimering",
				MenuItem("Ny", () => ShowControl(new CuttingOpt("New", _settingsPath, _velmeNixPath, _specFilesPath, _telemetryClient))),
				MenuItem("Ändra", () => ShowControl(new CuttingOpt("Modify", _settingsPath, _velmeNixPath, _specFilesPath, _telemetryClient))),
				MenuItem("Granska", () => ShowControl(new CuttingOpt("Granska", _settingsPath, _velmeNixPath, _specFilesPath, _telemetryClient))));
			AddMenu("Förfrågan",
				MenuItem("Ny", () => ShowControl(new InquireGUI.InquireGUI("ny", _settingsPath, _velmeNixPath, _specFilesPath, _telemetryClient))),
				MenuItem("Revidera", () => ShowControl(new InquireGUI.InquireGUI("revidera", _settingsPath, _velmeNixPath, _specFilesPath, _telemetryClient))),
				MenuItem("Konvertera", () => ShowControl(new InquireGUI.InquireGUI("konvertera", _settingsPath, _velmeNixPath, _specFilesPath, _telemetryClient))));
			// Plåtlista and Prislista sit directly on the menu bar instead of in a drop-down.
			menuStrip1.Items.Add(MenuItem("Plåtlista", () => ShowControl(new Review.ReviewControl(_settingsPath, "", "", false, _telemetryClient))));
			menuStrip1.Items.Add(MenuItem("Prislista", () => ShowControl(new PriceList.PriceListModule(_velmeNixPath, _telemetryClient))));
			AddMenu("Inställningar",
				MenuItem("Företagsinformation", () => ShowControl(new UserSettings.UserSettings("Settings", _specFilesPath, _telemetryClient))),
				MenuItem("Kostnader", () => ShowControl(new UserSettings.UserSettings("Costs", _specFilesPath, _telemetryClient))),
				MenuItem("Databas", () => ShowControl(new UserSettings.UserSettings("Database", _specFilesPath, _telemetryClient))),
				MenuItem("Prisindex", () => ShowControl(new UserSettings.UserSettings("Priceindex", _specFilesPath, _telemetryClient))),
				MenuItem("Övriga kostnader", () => ShowControl(new UserSettings.UserSettings("Standardtext", _specFilesPath, _telemetryClient))),
				MenuItem("Maskinkostnader", () => ShowControl(new UserSettings.UserSettings("Machinecost", _specFilesPath, _telemetryClient))),
				MenuItem("Standardspecifikation", () => ShowControl(new UserSettings.UserSettings("Steel", _specFilesPath, _telemetryClient))));
			// Every tool click makes its own UpdateHandler or DeploymentManager instance.
			AddMenu("Verktyg",
				MenuItem("Sök efter ny version", () => new UpdateHandler().CheckForUpdatedVersion(false, ShowNewVersion)),
				MenuItem("Uppdatera databasen", () => RunService(new DeploymentManager().UpdateDatabase, "Databasen är uppdaterad.")),
				MenuItem("Uppdatera artikeldata", UpdateArticles),
				MenuItem("Återställ databasen", () => MessageBox.Show(new DeploymentManager().RestoreVelmeNixDatabase(), "Återställ databasen")),
				MenuItem("Återställ artikeldata", () => RunService(new DeploymentManager().RestoreSpecData, "Artikeldata är återställd.")),
				MenuItem("Nätverkstest", RunNetworkTest));
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// Passes implicitCheck true for the automatic check at load; the menu item passes
			// false.
			new UpdateHandler().CheckForUpdatedVersion(true, ShowNewVersion);
		}

		private void ShowNewVersion(string version, string message)
		{
			lblStatus.Text = message;
		}

		/// <summary>
		/// The service runs on the UI thread, so the window stays unresponsive until it returns; an
		/// exception from it skips the cursor reset and the message.
		/// </summary>
		private void RunService(Action service, string doneMessage)
		{
			Cursor = Cursors.WaitCursor;
			service();
			Cursor = Cursors.Default;
			lblStatus.Text = doneMessage;
		}

		private void UpdateArticles()
		{
			var articleUpdater = new ArticleUpdater();
			Cursor = Cursors.WaitCursor;
			articleUpdater.InitiateUpdater();
			// Update runs only when InitiateUpdater left the status at UpdateReady; any final
			// status other than Updated shows the failure text.
			if (articleUpdater.Status == ArticleUpdateStatus.UpdateReady)
				articleUpdater.Update();
			Cursor = Cursors.Default;
			lblStatus.Text = articleUpdater.Status == ArticleUpdateStatus.Updated ? "Artikeldata är uppdaterad (" + RegistryHelper.GetValue("CurrentSpecDataVersion", RegKey.DeploymentInfo) + ")." : "Artikeldata kunde inte uppdateras.";
		}

		private async void RunNetworkTest()
		{
			IStatusCheck[] checks = { new DnsCheck("DNS"), new HttpAccessCheck("HTTP"), new WebClientAccessCheck("Nedladdning"), new FtpAccessCheck("FTP") };
			lblStatus.Text = "Nätverkstest pågår...";
			// Task.WaitAll blocks, so it runs inside Task.Run to keep the UI thread free. The
			// checks start together, and the await resumes on the UI thread, where the label may
			// be set.
			await Task.Run(() => Task.WaitAll(checks.Select(check => check.Run()).ToArray()));
			lblStatus.Text = "";
			// One line per check, showing its name, status and message, read after every Run task
			// has finished.
			MessageBox.Show(string.Join(Environment.NewLine, checks.Select(check => string.Format("{0}: {1} {2}", check.Name, check.Status, check.Message))), "Nätverkstest");
		}

		private void ShowControl(Control control)
		{
			if (_currentControl != null)
			{
				// Focus leaves the page first, as a click elsewhere would, so its Leave handlers run;
				// a handler that keeps the focus in the page keeps the page, save for a spec that is
				// saved: a field's Leave may move the focus within it, and only Avbryt in its save
				// prompt, which leaves it unsaved, refuses.
				ActiveControl = menuStrip1;
				// When the page is kept, the newly built control is disposed unused; the caller
				// never gets it back either way.
				if (ActiveControl != menuStrip1 && !(_currentControl is SpecControl spec && spec._hasSaved)) { control.Dispose(); return; }
				// The old control is taken out of the panel before it is disposed.
				panelMain.Controls.Remove(_currentControl);
				_currentControl.Dispose();
			}
			// Fill docking makes the module take the space left between the menu strip and the
			// status strip.
			_currentControl = control;
			control.Dock = DockStyle.Fill;
			panelMain.Controls.Add(control);
		}

		private void ShowSpec(string mode)
		{
			var spec = new SpecControl(_settingsPath, _velmeNixPath, _specFilesPath, mode, _telemetryClient);
			// Only specs opened from the menu raise CompLoad here; the print view created in
			// SpecCompLoad is not subscribed.
			spec.CompLoad += SpecCompLoad;
			ShowControl(spec);
		}

		/// <summary>
		/// The spec editor asks for the print view, the optimisation or the inquiry on its saved file.
		/// </summary>
		private void SpecCompLoad(string fileName, Global.VelmeNixPart part)
		{
			// ShowControl disposes the spec that raised the event. Forfragan opens a new inquiry
			// and does not pass fileName on.
			switch (part)
			{
				case Global.VelmeNixPart.SpecPrint:
					// Opens the saved file through the SpecControl constructor that takes a file
					// name.
					ShowControl(new SpecControl(_settingsPath, _velmeNixPath, _specFilesPath, fileName, "", _telemetryClient));
					break;
				case Global.VelmeNixPart.CNCGen:
					ShowControl(new CuttingOpt(_settingsPath, _velmeNixPath, _specFilesPath, fileName, "", _telemetryClient));
					break;
				case Global.VelmeNixPart.Forfragan:
					ShowControl(new InquireGUI.InquireGUI("ny", _settingsPath, _velmeNixPath, _specFilesPath, _telemetryClient));
					break;
			}
		}

		/// <summary>
		/// Menus are appended in call order, so they appear left to right in the order the
		/// constructor adds them.
		/// </summary>
		private ToolStripMenuItem AddMenu(string text, params ToolStripItem[] items)
		{
			var menu = new ToolStripMenuItem(text);
			menu.DropDownItems.AddRange(items);
			menuStrip1.Items.Add(menu);
			return menu;
		}

		private static ToolStripMenuItem MenuItem(string text, Action action)
		{
			// The Click handler ignores its sender and event arguments and just runs the action.
			return new ToolStripMenuItem(text, null, (sender, e) => action());
		}

		/// <summary>
		/// panelMain is added first and the strips after it, so docking lays out the menu at the
		/// top and the status strip at its default bottom position before the panel fills the rest.
		/// </summary>
		private void InitializeComponent()
		{
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.panelMain = new System.Windows.Forms.Panel();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.SuspendLayout();
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Name = "panelMain";
			this.statusStrip1.Items.Add(this.lblStatus);
			this.statusStrip1.Name = "statusStrip1";
			this.lblStatus.Name = "lblStatus";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1200, 800);
			base.Controls.Add(this.panelMain);
			base.Controls.Add(this.statusStrip1);
			base.Controls.Add(this.menuStrip1);
			base.MainMenuStrip = this.menuStrip1;
			base.Name = "MainForm";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "VelmeNix Euro";
			this.Load += new System.EventHandler(MainForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
