using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.ApplicationInsights;
using Util;

namespace VelmeNix
{
	/// <summary>
	/// The main window: the menu puts one part at a time into the window, and the part before it
	/// is disposed.
	/// </summary>
	public class MainForm : Form
	{
		private readonly TelemetryClient _telemetryClient;

		private readonly string _settingsPath = RegistryHelper.GetValue("SettingsDatabasePath", RegKey.Paths);

		private readonly string _velmeNixPath = RegistryHelper.GetValue("VelmeNixDatabasePath", RegKey.Paths);

		private readonly string _specFilesPath = RegistryHelper.GetValue("SpecFilesPath", RegKey.Paths);

		private Control _currentControl;

		private MenuStrip menuStrip1;

		private Panel panelMain;

		private StatusStrip statusStrip1;

		private ToolStripStatusLabel lblStatus;

		public MainForm(TelemetryClient telemetryClient)
		{
			_telemetryClient = telemetryClient;
			InitializeComponent();
			AddMenu("Förfrågan",
				MenuItem("Ny", () => ShowControl(new InquireGUI.InquireGUI("ny", _settingsPath, _velmeNixPath, _specFilesPath, _telemetryClient))),
				MenuItem("Revidera", () => ShowControl(new InquireGUI.InquireGUI("revidera", _settingsPath, _velmeNixPath, _specFilesPath, _telemetryClient))),
				MenuItem("Konvertera", () => ShowControl(new InquireGUI.InquireGUI("konvertera", _settingsPath, _velmeNixPath, _specFilesPath, _telemetryClient))));
		}

		internal Control CurrentControl
		{
			get { return _currentControl; }
		}

		private void ShowControl(Control control)
		{
			if (_currentControl != null)
			{
				panelMain.Controls.Remove(_currentControl);
				_currentControl.Dispose();
			}
			_currentControl = control;
			control.Dock = DockStyle.Fill;
			panelMain.Controls.Add(control);
		}

		private ToolStripMenuItem AddMenu(string text, params ToolStripItem[] items)
		{
			var menu = new ToolStripMenuItem(text);
			menu.DropDownItems.AddRange(items);
			menuStrip1.Items.Add(menu);
			return menu;
		}

		private static ToolStripMenuItem MenuItem(string text, Action action)
		{
			return new ToolStripMenuItem(text, null, (sender, e) => action());
		}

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
			base.ClientSize = new System.Drawing.Size(1280, 860);
			base.Controls.Add(this.panelMain);
			base.Controls.Add(this.statusStrip1);
			base.Controls.Add(this.menuStrip1);
			base.MainMenuStrip = this.menuStrip1;
			base.Name = "MainForm";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "VelmeNix Euro";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
