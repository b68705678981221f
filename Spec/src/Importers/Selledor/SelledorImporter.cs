/*
 * A two-step import form: the user picks an .xlsx file, a BackgroundWorker reads the first sheet's
 * used rows through Excel interop and hands them to SelledorExcelImporter, and the resulting
 * SelledorResponse fills a checkable preview list and a box of failed lines. Pressing the import
 * button copies each checked row into the host ListView and marks the host SpecControl as changed.
 * The Excel read and conversion run on the worker thread, while all control updates happen in the
 * UI-thread event handlers. The chosen folder is written to the registry so the file dialog
 * reopens there next time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Core = Microsoft.Office.Interop.Excel;
using Microsoft.ApplicationInsights;

namespace Spec.Importers.Selledor
{
    public class SelledorImporter : Form
    {
        /// <summary>
        /// Telemetry failures are only logged at Debug level, so they never interrupt the import.
        /// </summary>
        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Host spec control: its "Spec" table feeds the converter, and its flags are updated after
        /// an import.
        /// </summary>
        readonly SpecControl _entireSpecControl;
        /// <summary>
        /// Target list that receives the imported rows, separate from the form's own preview list.
        /// </summary>
        readonly ListView _listViewSpec;
        readonly TelemetryClient _telemetryClient;
        /// <summary>
        /// Set in the FileOk handler and read by DoWork on the worker thread, so a file must be
        /// chosen before reading starts.
        /// </summary>
        string _filePath;
        /// <summary>
        /// Read once at construction, so the comparison on save is against the folder stored when
        /// the form opened.
        /// </summary>
        readonly string _registryPath;

        private IContainer components;
        private PictureBox pictureBox1;
        private TextBox textBox1;
        private Button button1;
        private OpenFileDialog openFileDialog1;
        private Label label1;
        private Button button2;
        private RichTextBox richTextBox1;
        private Label label2;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private Button button3;
        private ColumnHeader chLittra;
        private Label lblGridCount;
        private Label label6;
        private Label label3;
        private GroupBox groupBox2;
        private Label label5;
        private GroupBox groupBox3;
        private Label label8;
        private Label label7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private CheckBox chkCheckAll;
        private Button button5;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private BackgroundWorker backgroundWorker1;
        private PictureBox spinner;
        private ProgressBar progress;

        public SelledorImporter(SpecControl entireSpecControl, ListView listViewSpec, TelemetryClient telemetryClient)
        {
            _entireSpecControl = entireSpecControl;
            _listViewSpec = listViewSpec;
            _telemetryClient = telemetryClient;
            // InitializeComponent must run first because the next lines use openFileDialog1.
            InitializeComponent();

            _registryPath = Util.RegistryHelper.GetValue("SelledorFilesPath", Util.RegKey.Paths);
            openFileDialog1.InitialDirectory = _registryPath;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            openFileDialog1.ShowDialog();
        }

        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _filePath = openFileDialog1.FileName;
            textBox1.Text = _filePath;

            // Keeps the folder including its trailing backslash: for "C:\a\b.xlsx", LastIndexOf
            // gives 4, plus 1 is 5, which yields "C:\a\". A name with no backslash yields "".
            var selectedPath = _filePath.Substring(0, _filePath.LastIndexOf(@"\", StringComparison.Ordinal) + 1);
            if (selectedPath != _registryPath)
            {
                Util.RegistryHelper.SetValue("SelledorFilesPath", selectedPath, Util.RegKey.Paths);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the spinner and progress bar and hides step 2 while the worker runs;
                // RunWorkerCompleted reverses this.
                spinner.Visible = true;
                progress.Visible = true;
                groupBox3.Visible = false;

                progress.Value = 0;

                // Throws InvalidOperationException if the worker is already busy, which the
                // general catch below turns into a message box.
                backgroundWorker1.RunWorkerAsync();
            }
            catch (COMException)
            {
                MessageBox.Show("Ett fel uppstod när filen skulle läsas. OBS att Excel behöver vara installerat för att importen ska fungera", "Excelfel");
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error");
            }
        }

        /// <summary>
        /// Column order matches the header order set in InitializeComponent, from Artikelnummer
        /// through Yta SCE. Every row starts checked, and Tag keeps the item so the import button
        /// can rebuild it in the host's column layout.
        /// </summary>
        private void FillListView(IList<SelledorItem> selledorItems)
        {
            listView1.Items.Clear();
            for (int i = 0; i < selledorItems.Count(); i++)
            {
                var selledorItem = selledorItems[i];
                var listViewItem = new ListViewItem(new[] { selledorItem.ArticleNumber,
                                                            selledorItem.ExternalData,
                                                            selledorItem.Profile,
                                                            selledorItem.Dimension,
                                                            selledorItem.Quality,
                                                            selledorItem.Amount,
                                                            selledorItem.Length,
                                                            selledorItem.CutType,
                                                            selledorItem.CutAngleA,
                                                            selledorItem.CutAngleB,
                                                            selledorItem.VelmeNixWeight,
                                                            selledorItem.VelmeNixSurface })
                {
                    Checked = true,
                    Tag = selledorItem
                };

                listView1.Items.Add(listViewItem);
            }
        }

        /// <summary>
        /// Looks up the spec rows with the same profile and dimension and keeps the distinct
        /// quality values whose first four characters match the item's. For example, item "S355J2"
        /// matches a stored "S355JR" because both start with "S355". Qualities shorter than four
        /// characters on either side never match.
        /// </summary>
        private List<string> TryGetQualitiesFromVelmeNix(SelledorItem item)
        {
            var dsSpecCalc = _entireSpecControl.DsSpecInfo.Tables["Spec"];

            var dimension = item.Dimension;
            // For PLÅT, only the part before "*" is compared: "10*1500" becomes "10".
            if (item.Profile == "PLÅT" && item.Dimension.Contains("*"))
            {
                dimension = item.Dimension.Substring(0, item.Dimension.IndexOf("*"));
            }

            return dsSpecCalc.Select("profil = '" + EscapeFilterValue(item.Profile) + "' And dimension = '" + EscapeFilterValue(dimension) + "'").Select(foundRow => foundRow["kvalitet"].ToString()).Distinct().ToList().Where(fq => item.Quality.Length >= 4 && !(fq.Length < 4)).Where(fq => item.Quality.Substring(0, 4) == fq.Substring(0, 4)).ToList();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted DataTable.Select literal, so
        /// "O'Neil" becomes "O''Neil". A null passes through, and string concatenation then treats
        /// it as empty.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void FillFailedLines(Dictionary<int, string> failedLines)
        {
            richTextBox1.Clear();

            foreach (var failedLine in failedLines)
            {
                // Keys are shown plus one, so key 0 is reported as "rad 1".
                richTextBox1.AppendText(String.Format("Fel på rad {0}. {1}\r\n", failedLine.Key + 1, failedLine.Value));
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (listView1.CheckedItems.Count >= 1)
            {
                // Counts are taken before any rows are removed. With 10 rows and 7 checked, this
                // reports 7 OK and 3 failed.
                TackSelledorMetrics(listView1.CheckedItems.Count, listView1.Items.Count - listView1.CheckedItems.Count);

                foreach (ListViewItem selectedItem in listView1.CheckedItems)
                {
                    if (selectedItem.Tag != null)
                    {
                        var item = (SelledorItem)selectedItem.Tag;

                        // Positions follow the host list's column layout: Littra, profile,
                        // dimension, length and amount come first, then a type code ("PA" for
                        // PLÅT, "A" otherwise), fixed values, quality, weight, surface and the
                        // BlackSteel tab marker, with ExternalData last.
                        var subItems = new[] { item.Littra,
                                               item.Profile,
                                               item.Dimension,
                                               item.Length,
                                               item.Amount,
                                               item.Profile == "PLÅT" ? "PA" : "A", //based on item.Profile
                                               "0", //iMaterialNo
                                               "0", //iAmount
                                               "G",
                                               "",
                                               "",
                                               item.Quality,
                                               item.VelmeNixWeight,
                                               item.VelmeNixSurface,
                                               "",
                                               "BlackSteel",
                                               item.ExternalData
                        };

                        // The second argument is the image index, 1, taken from the host list's
                        // image list.
                        _listViewSpec.Items.Add(new ListViewItem(subItems, 1));

                        listView1.Items.Remove(selectedItem);
                    }
                }

                // Marks the host as unsaved and changed, and sets its previous tab to BlackSteel,
                // before it recomputes totals and repaints.
                _entireSpecControl._hasSaved = false;
                _entireSpecControl._dsSpecHasChanges = true;
                _entireSpecControl._previousTab = SpecControl.TypeOfArticle.BlackSteel;

                _entireSpecControl.UpdateTotals();
                _entireSpecControl.RepaintListView();
                _entireSpecControl.EnsureVisible();
            }
            // Runs whether or not anything was imported, so the count always reflects the rows
            // left in the preview.
            lblGridCount.Text = string.Format("{0} artiklar visas", listView1.Items.Count);
        }

        private void SelledorImporter_Load(object sender, EventArgs e)
        {
            try
            {
                // Records the form's class name as the page view when the form loads.
                _telemetryClient.TrackPageView(GetType().Name);
            }
            catch (Exception ex)
            {
                _logger.Debug(ex);
            }
        }

        private void TackSelledorMetrics(int numberOfArticles, int numberOfFailedArticles)
        {
            // No properties are sent; only the two counts travel as metrics.
            var properties = new Dictionary<string, string>();

            var metrics = new Dictionary<string, double> { { "SelledorArticlesOK", numberOfArticles }, { "SelledorArticlesFailed", numberOfFailedArticles } };
            try
            {
                _telemetryClient.TrackEvent("SelledorImport", properties, metrics);
            }
            catch (Exception ex)
            {
                _logger.Debug(ex);
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.bradavan.example/contact.php");
        }

        private void chkCheckAll_CheckedChanged(object sender, EventArgs e)
        {
            // The label swaps between "Markera" and "Avmarkera" to show what the next click will
            // do to every row.
            chkCheckAll.Text = chkCheckAll.Checked ? "Avmarkera" : "Markera";

            foreach (ListViewItem listViewItem in listView1.Items)
            {
                listViewItem.Checked = chkCheckAll.Checked;
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem listViewItem in listView1.Items)
            {
                // Flips each row on its own instead of setting one shared state.
                listViewItem.Checked = !listViewItem.Checked;
            }
        }

        private static Core.Range ReadSelledorExcel(string filePath)
        {
            dynamic xlApp = new Core.Application();
            // Opens the workbook read-only, with a tab delimiter and added to the recently used
            // list; the application object is created late-bound through dynamic.
            var wb = xlApp.Workbooks.Open(filePath, 0, true, 5, "", "", true, Core.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
        
            // Excel collections are 1-based, so index 1 is the first sheet.
            dynamic ws = wb.Sheets[1];

            return ws.UsedRange.Rows;
        }
            
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread.
            var range = ReadSelledorExcel(_filePath);
            if (range != null)
            {
                var selledorExcelImporter = new SelledorExcelImporter(_entireSpecControl.DsSpecInfo.Tables["Spec"]);
                // The converter gets the worker by reference, and its SelledorResponse becomes
                // e.Result for RunWorkerCompleted.
                e.Result = selledorExcelImporter.Convert(range, ref this.backgroundWorker1); 
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Raised on the UI thread, so the progress bar can be updated directly;
            // WorkerReportsProgress is enabled in InitializeComponent.
            progress.Value = e.ProgressPercentage;
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The result is null when the range came back null; step 2 then stays hidden.
            var selledorResponse = (SelledorResponse) e.Result;
            spinner.Visible = false;
            progress.Visible = false;
            groupBox3.Visible = true;

            if (selledorResponse != null)
            {
                FillListView(selledorResponse.SelledorItems);

                // The failed-lines label and box are shown only when some lines failed, and hidden
                // otherwise so an earlier run's errors disappear.
                if (selledorResponse.FailedLines.Any())
                {
                    FillFailedLines(selledorResponse.FailedLines);
                    label2.Visible = true;
                    richTextBox1.Visible = true;
                }
                else
                {
                    label2.Visible = false;
                    richTextBox1.Visible = false;
                }
                    
            }
            else
            {
                groupBox3.Visible = false;
            }

            lblGridCount.Text = string.Format("{0} artiklar visas", listView1.Items.Count);
        }

        /// <summary>
        /// Disposes the designer container before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out all controls and wires every event handler. Step 2, the failed-lines
        /// box and label, the spinner and the progress bar all start hidden, and the handlers above
        /// toggle them.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(SelledorImporter));
            pictureBox1 = new PictureBox();
            textBox1 = new TextBox();
            button1 = new Button();
            openFileDialog1 = new OpenFileDialog();
            label1 = new Label();
            button2 = new Button();
            richTextBox1 = new RichTextBox();
            label2 = new Label();
            listView1 = new ListView();
            columnHeader10 = new ColumnHeader();
            chLittra = new ColumnHeader();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            columnHeader4 = new ColumnHeader();
            columnHeader5 = new ColumnHeader();
            columnHeader6 = new ColumnHeader();
            columnHeader11 = new ColumnHeader();
            columnHeader7 = new ColumnHeader();
            columnHeader8 = new ColumnHeader();
            columnHeader9 = new ColumnHeader();
            button3 = new Button();
            lblGridCount = new Label();
            label6 = new Label();
            label3 = new Label();
            groupBox2 = new GroupBox();
            label5 = new Label();
            groupBox3 = new GroupBox();
            button5 = new Button();
            label8 = new Label();
            label7 = new Label();
            chkCheckAll = new CheckBox();
            backgroundWorker1 = new BackgroundWorker();
            spinner = new PictureBox();
            progress = new ProgressBar();
            ((ISupportInitialize)pictureBox1).BeginInit();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            ((ISupportInitialize)spinner).BeginInit();
            SuspendLayout();
            // 
            // pictureBox1
            // 
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(12, 909);
            pictureBox1.Margin = new Padding(3, 2, 3, 2);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(399, 72);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // textBox1
            // 
            textBox1.Location = new Point(404, 66);
            textBox1.Margin = new Padding(3, 2, 3, 2);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(1010, 26);
            textBox1.TabIndex = 1;
            // 
            // button1
            // 
            button1.Location = new Point(1420, 59);
            button1.Margin = new Padding(3, 2, 3, 2);
            button1.Name = "button1";
            button1.Size = new Size(92, 40);
            button1.TabIndex = 2;
            button1.Text = "Bläddra";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // openFileDialog1
            // 
            openFileDialog1.Filter = "Selledor Excel (*.xlsx)|*.xlsx*";
            openFileDialog1.FileOk += openFileDialog1_FileOk;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(404, 46);
            label1.Name = "label1";
            label1.Size = new Size(68, 20);
            label1.TabIndex = 3;
            label1.Text = "Tibnorfil:";
            // 
            // button2
            // 
            button2.Location = new Point(403, 115);
            button2.Margin = new Padding(3, 2, 3, 2);
            button2.Name = "button2";
            button2.Size = new Size(1109, 38);
            button2.TabIndex = 4;
            button2.Text = "Läs in Selledor-fil";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // richTextBox1
            // 
            richTextBox1.Location = new Point(400, 592);
            richTextBox1.Margin = new Padding(3, 2, 3, 2);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.Size = new Size(1109, 92);
            richTextBox1.TabIndex = 5;
            richTextBox1.Text = "";
            richTextBox1.Visible = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(395, 568);
            label2.Name = "label2";
            label2.Size = new Size(72, 20);
            label2.TabIndex = 6;
            label2.Text = "Felrader:";
            label2.Visible = false;
            // 
            // listView1
            // 
            listView1.BackColor = SystemColors.Window;
            listView1.CheckBoxes = true;
            listView1.Columns.AddRange(new[] {
                columnHeader10,
                chLittra,
                columnHeader1,
                columnHeader2,
                columnHeader3,
                columnHeader4,
                columnHeader5,
                columnHeader6,
                columnHeader11,
                columnHeader7,
                columnHeader8,
                columnHeader9});
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.HideSelection = false;
            listView1.Location = new Point(402, 54);
            listView1.Margin = new Padding(3, 2, 3, 2);
            listView1.Name = "listView1";
            listView1.Size = new Size(1106, 426);
            listView1.TabIndex = 8;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = View.Details;
            // 
            // columnHeader10
            // 
            columnHeader10.Text = "Artikelnummer";
            // 
            // chLittra
            // 
            chLittra.Text = "ProdNr";
            chLittra.Width = 70;
            // 
            // columnHeader1
            // 
            columnHeader1.Tag = "";
            columnHeader1.Text = "Profil";
            columnHeader1.Width = 45;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Dimension";
            columnHeader2.Width = 70;
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "Kvalitet";
            columnHeader3.Width = 65;
            // 
            // columnHeader4
            // 
            columnHeader4.Text = "Antal";
            columnHeader4.Width = 35;
            // 
            // columnHeader5
            // 
            columnHeader5.Text = "Längd";
            columnHeader5.Width = 45;
            // 
            // columnHeader6
            // 
            columnHeader6.Text = "Kaptyp";
            columnHeader6.Width = 47;
            // 
            // columnHeader11
            // 
            columnHeader11.Text = "A";
            columnHeader11.Width = 43;
            // 
            // columnHeader7
            // 
            columnHeader7.Text = "B";
            columnHeader7.Width = 43;
            // 
            // columnHeader8
            // 
            columnHeader8.Text = "Vikt SCE";
            columnHeader8.Width = 55;
            // 
            // columnHeader9
            // 
            columnHeader9.Text = "Yta SCE";
            columnHeader9.Width = 43;
            // 
            // button3
            // 
            button3.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button3.Location = new Point(400, 526);
            button3.Margin = new Padding(3, 2, 3, 2);
            button3.Name = "button3";
            button3.Size = new Size(1109, 38);
            button3.TabIndex = 12;
            button3.Text = "IMPORTERA TILL VELMENIX EURO";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            // 
            // lblGridCount
            // 
            lblGridCount.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblGridCount.Location = new Point(1321, 22);
            lblGridCount.Name = "lblGridCount";
            lblGridCount.Size = new Size(188, 28);
            lblGridCount.TabIndex = 14;
            lblGridCount.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            label6.Location = new Point(52, 62);
            label6.Name = "label6";
            label6.Size = new Size(346, 54);
            label6.TabIndex = 16;
            label6.Text = "Bläddra till den fil du vill importera. \r\nEndast förbestämt format på excel-filen stöds.";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label3.Location = new Point(15, 62);
            label3.Name = "label3";
            label3.Size = new Size(31, 32);
            label3.TabIndex = 17;
            label3.Text = "1";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(label5);
            groupBox2.Controls.Add(button1);
            groupBox2.Controls.Add(label3);
            groupBox2.Controls.Add(label1);
            groupBox2.Controls.Add(label6);
            groupBox2.Controls.Add(button2);
            groupBox2.Controls.Add(textBox1);
            groupBox2.Location = new Point(12, 25);
            groupBox2.Margin = new Padding(3, 2, 3, 2);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new Padding(3, 2, 3, 2);
            groupBox2.Size = new Size(1552, 172);
            groupBox2.TabIndex = 18;
            groupBox2.TabStop = false;
            groupBox2.Text = "Steg 1 - Välj och läs in fil";
            // 
            // label5
            // 
            label5.Location = new Point(51, 124);
            label5.Name = "label5";
            label5.Size = new Size(346, 31);
            label5.TabIndex = 18;
            label5.Text = "Klicka sedan på knappen Läs in Selledor-fil.";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(button5);
            groupBox3.Controls.Add(label8);
            groupBox3.Controls.Add(label7);
            groupBox3.Controls.Add(label2);
            groupBox3.Controls.Add(listView1);
            groupBox3.Controls.Add(richTextBox1);
            groupBox3.Controls.Add(button3);
            groupBox3.Controls.Add(lblGridCount);
            groupBox3.Controls.Add(chkCheckAll);
            groupBox3.Location = new Point(15, 214);
            groupBox3.Margin = new Padding(3, 2, 3, 2);
            groupBox3.Name = "groupBox3";
            groupBox3.Padding = new Padding(3, 2, 3, 2);
            groupBox3.Size = new Size(1550, 689);
            groupBox3.TabIndex = 19;
            groupBox3.TabStop = false;
            groupBox3.Text = "Steg 2 - Granska, välj och importera";
            groupBox3.Visible = false;
            // 
            // button5
            // 
            button5.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button5.Location = new Point(400, 488);
            button5.Margin = new Padding(3, 2, 3, 2);
            button5.Name = "button5";
            button5.Size = new Size(92, 32);
            button5.TabIndex = 19;
            button5.Text = "Invertera";
            button5.UseVisualStyleBackColor = true;
            button5.Click += button5_Click;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label8.Location = new Point(12, 54);
            label8.Name = "label8";
            label8.RightToLeft = RightToLeft.No;
            label8.Size = new Size(31, 32);
            label8.TabIndex = 19;
            label8.Text = "2";
            // 
            // label7
            // 
            label7.Location = new Point(50, 54);
            label7.Name = "label7";
            label7.Size = new Size(346, 385);
            label7.TabIndex = 15;
            label7.Text = resources.GetString("label7.Text");
            // 
            // chkCheckAll
            // 
            chkCheckAll.AutoSize = true;
            chkCheckAll.Location = new Point(407, 30);
            chkCheckAll.Margin = new Padding(3, 2, 3, 2);
            chkCheckAll.Name = "chkCheckAll";
            chkCheckAll.Size = new Size(93, 24);
            chkCheckAll.TabIndex = 22;
            chkCheckAll.Text = "Markera";
            chkCheckAll.UseVisualStyleBackColor = true;
            chkCheckAll.CheckedChanged += chkCheckAll_CheckedChanged;
            // 
            // backgroundWorker1
            // 
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.DoWork += backgroundWorker1_DoWork;
            backgroundWorker1.ProgressChanged += backgroundWorker1_ProgressChanged;
            backgroundWorker1.RunWorkerCompleted += backgroundWorker1_RunWorkerCompleted;
            // 
            // spinner
            // 
            spinner.BackgroundImageLayout = ImageLayout.Stretch;
            spinner.Image = (Image)resources.GetObject("spinner.Image");
            spinner.Location = new Point(800, 411);
            spinner.Margin = new Padding(3, 4, 3, 4);
            spinner.Name = "spinner";
            spinner.Size = new Size(187, 198);
            spinner.TabIndex = 24;
            spinner.TabStop = false;
            spinner.Visible = false;
            // 
            // progress
            // 
            progress.Location = new Point(490, 623);
            progress.Margin = new Padding(3, 4, 3, 4);
            progress.Name = "progress";
            progress.Size = new Size(804, 16);
            progress.TabIndex = 25;
            progress.Visible = false;
            // 
            // SelledorImporter
            // 
            AutoScaleDimensions = new SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1594, 994);
            Controls.Add(progress);
            Controls.Add(spinner);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(pictureBox1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(3, 2, 3, 2);
            Name = "SelledorImporter";
            Text = "Import av material från Selledor";
            Load += SelledorImporter_Load;
            ((ISupportInitialize)pictureBox1).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((ISupportInitialize)spinner).EndInit();
            ResumeLayout(false);
        }
    }
}
