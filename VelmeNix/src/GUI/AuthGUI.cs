/*
 * Runs a small WinForms dialog where the user types a serial number to activate the program.
 * Clicking OK checks the serial against whichever license file sits in the data folder named in
 * the registry, and a match is saved to the registry before the form closes. The two license files
 * are checked in different ways: one through the License class, the other by comparing a stored
 * MD5 hash. Wrong serials are counted across attempts and eventually end the application.
 * Ctrl+Alt+D instead opens the data folder so corrupt license files can be deleted by hand.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.ApplicationInsights;
using NLog;
using VelmeNix;

namespace GUI
{
	public class AuthGUI : Form
	{
		private readonly TelemetryClient _telemetryClient;

		/// <summary>
		/// Set on every velmenix.license check to the MD5 hash of the padded serial and compared
		/// right away. Its value from the last check stays here.
		/// </summary>
		private byte[] _result;

		private GroupBox _groupBox1;

		/// <summary>
		/// Shared by both license-file branches and the missing-file message, and never reset while
		/// the form lives.
		/// </summary>
		private int _errorCounter;

		private IContainer components;

		private Button button1;

		private TextBox txt1;

		private Button btnExit;

		/// <summary>
		/// Put on both sides of the serial before hashing, so changing it changes every expected
		/// hash.
		/// </summary>
		protected string padding = "LICENSE_PADDING_PLACEHOLDER";
		
		public AuthGUI(TelemetryClient telemetryClient)
		{
			_telemetryClient = telemetryClient;
			InitializeComponent();
		}

		private void CheckSerial(string serial)
		{
			string value = Util.RegistryHelper.GetValue("ProgramData", Util.RegKey.Paths);
			try
			{
				// license.bin takes precedence, and velmenix.license is read only when
				// license.bin is absent.
				if (File.Exists(value + "\\license.bin"))
				{
					VelmeNix.License license = new VelmeNix.License();
					license.LicenseKey = serial;
					if (!license.IsValid())
					{
						// With the counter at 0, 1 and 2 the user gets a retry message, so the
						// fourth wrong serial exits the application.
						if (_errorCounter < 3)
						{
							MessageBox.Show(this, "Serienumret stämmer inte överens med licensfilen. Kontrollera serienumret.", "Fel serienummer", MessageBoxButtons.OK,MessageBoxIcon.Hand);
							_errorCounter++;
						}
						else
						{
							MessageBox.Show(this, "Kontakta BradaVan AB, info@bradavan.example.\r\n                                                Programmet avslutas", "Fel serienummer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							Application.Exit();
						}
					}
					else
					{
						Util.RegistryHelper.SetValue("LicenseNr", serial, Util.RegKey.License);
						Util.RegistryHelper.SetValue("EncryptionMethod", VelmeNix.License.EncryptionMethod.SHA1.ToString(), Util.RegKey.License);
						MessageBox.Show(this, "Aktiveringen av VelmeNix Euro lyckades.", "VelmeNix Euro är aktiverat", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						Close();
					}
				}
				else if (File.Exists(value + "\\velmenix.license"))
				{
					// For example, serial S is hashed as the ASCII bytes of padding + S + padding,
					// which gives a 16-byte MD5 digest.
					byte[] bytes = new ASCIIEncoding().GetBytes(padding + serial + padding);
					MD5 mD = new MD5CryptoServiceProvider();
					_result = mD.ComputeHash(bytes);
					BinaryFormatter binaryFormatter = new BinaryFormatter();
					// This binder throws SerializationException for any type name it is asked to
					// bind, and the catch below reports that.
					binaryFormatter.Binder = new LicenseBinder();
					Stream stream = new FileStream(value + "\\velmenix.license", FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
					byte[] bytes2 = (byte[])binaryFormatter.Deserialize(stream);
					stream.Flush();
					stream.Close();
					// Both byte arrays are turned into ASCII strings and compared as text.
					if (Encoding.ASCII.GetString(bytes2) != Encoding.ASCII.GetString(_result))
					{
						if (_errorCounter < 3)
						{
							MessageBox.Show(this, "Serienumret stämmer inte överens med licensfilen. Kontrollera serienumret.", "Fel serienummer", MessageBoxButtons.OK,MessageBoxIcon.Hand);
							_errorCounter++;
						}
						else
						{
							MessageBox.Show(this, "Kontakta BradaVan AB, info@bradavan.example.\r\n                                                Programmet avslutas", "Fel serienummer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							Application.Exit();
						}
					}
					else
					{
						Util.RegistryHelper.SetValue("LicenseNr", serial, Util.RegKey.License);
						MessageBox.Show(this, "Aktiveringen av VelmeNix Euro lyckades.", "VelmeNix Euro är aktiverat", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						Close();
					}
				}
				else if (_errorCounter < 3)
				{
					// Once the counter reaches 3, this branch shows no message at all.
					MessageBox.Show(this, "Licensfilen kan inte hittas. Kontakta BradaVan Support support@bradavan.example.", "Licensfil saknas", MessageBoxButtons.OK,MessageBoxIcon.Hand);
					_errorCounter++;
				}
			}
			catch (NullReferenceException ex)
			{
				MessageBox.Show(ex.Message);
			}
			catch (SerializationException ex2)
			{
				MessageBox.Show(this, $"Ett problem upstod under läsning av licensfilen. Uppstår problemet kontakta BradaVan AB.\nProgrammet avslutas!\n\n({ex2.Message})", "Fil kan ej deserialiseras", MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}
			catch (FileNotFoundException ex3)
			{
				// Reached when the file disappears between the File.Exists check and the
				// FileStream open.
				MessageBox.Show(this, $"Det gick inte att hitta licensfilen, kontrollera att den ligger i licensmappen.\nProgrammet avslutas!\n\n({ex3.Message})", "Fil saknas", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Application.Exit();
			}
			catch (Exception ex4)
			{
				MessageBox.Show(ex4.Message);
			}
		}

		private sealed class LicenseBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				throw new SerializationException("Unexpected type in license file: " + typeName);
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
			CheckSerial(txt1.Text);
		}

		private void txt1_TextChanged(object sender, EventArgs e)
		{
			// At 20 characters (the box's MaxLength) focus moves on by Tab to the OK button, which
			// has the next TabIndex.
			if (txt1.Text.Length >= 20)
			{
				SendKeys.Send("{TAB}");
			}
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void AuthGUI_Load(object sender, EventArgs e)
		{
			try
			{
				// Telemetry errors are swallowed so they cannot stop the form from loading.
				_telemetryClient.TrackPageView(GetType().Name);
			}
			catch (Exception)
			{
				//do nothing
			}
		}

		private void AuthGUI_KeyDown(object sender, KeyEventArgs e)
		{
			// Without KeyPreview the form only gets keys while it has focus itself, so txt1
			// handles the same shortcut too.
			if (e.Control && e.Alt && e.KeyCode == Keys.D )
			{
				ShowLicenseCorruptDialog();
			}
		}

		private void ShowLicenseCorruptDialog()
		{
			MessageBox.Show(this, "Klicka på OK, Data mappen kommer att öppnas. Radera velmenix.license och velmenix.id. Filerna kan inte raderas av Velmenix Euro när den är korrupt.", "Filer måste raderas", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			// Passing a folder path to Process.Start opens it in the shell.
			Process.Start(Util.RegistryHelper.GetValue("ProgramData", "Software\\C1\\VelmeNix Euro\\Paths"));
			Application.Exit();
		}

		private void txt1_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.Alt && e.KeyCode == Keys.D )
			{
				ShowLicenseCorruptDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components is only non-null if designer components were added to it.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires every event handler used above, so it must run before the
		/// form is shown, as the constructor ensures.
		/// </summary>
		private void InitializeComponent()
		{
			this.txt1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this._groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnExit = new System.Windows.Forms.Button();
			this._groupBox1.SuspendLayout();
			this.SuspendLayout();
			this.txt1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.txt1.Location = new System.Drawing.Point(8, 15);
			this.txt1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.txt1.MaxLength = 20;
			this.txt1.Name = "txt1";
			this.txt1.Size = new System.Drawing.Size(210, 21);
			this.txt1.TabIndex = 0;
			this.txt1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txt1.TextChanged += new System.EventHandler(txt1_TextChanged);
			this.txt1.KeyDown += new System.Windows.Forms.KeyEventHandler(txt1_KeyDown);
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Location = new System.Drawing.Point(57, 67);
			this.button1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(68, 22);
			this.button1.TabIndex = 1;
			this.button1.Text = "OK";
			this.button1.Click += new System.EventHandler(button1_Click);
			this._groupBox1.Controls.Add(this.txt1);
			this._groupBox1.Location = new System.Drawing.Point(16, 15);
			this._groupBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this._groupBox1.Name = "_groupBox1";
			this._groupBox1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this._groupBox1.Size = new System.Drawing.Size(227, 46);
			this._groupBox1.TabIndex = 0;
			this._groupBox1.TabStop = false;
			this._groupBox1.Text = "Serienummer";
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Location = new System.Drawing.Point(136, 67);
			this.btnExit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(68, 22);
			this.btnExit.TabIndex = 2;
			this.btnExit.Text = "Avbryt";
			this.btnExit.Click += new System.EventHandler(btnExit_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(262, 100);
			base.ControlBox = false;
			base.Controls.Add(this.btnExit);
			base.Controls.Add(this._groupBox1);
			base.Controls.Add(this.button1);
			base.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			base.Name = "AuthGUI";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Registrera produkt";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(AuthGUI_KeyDown);
			this.Load += new System.EventHandler(AuthGUI_Load);
			this._groupBox1.ResumeLayout(false);
			this._groupBox1.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
