using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.ApplicationInsights;

namespace Spec.Importers.Tekla
{
    /// <summary>
    /// Reads a Tekla Structures material list or parts list report, shows its rows and adds the
    /// checked ones to the spec list as black steel.
    /// </summary>
    public class TeklaImporter : Form
    {
        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        readonly SpecControl _entireSpecControl;
        readonly ListView _listViewSpec;

        private RadioButton rbMaterialList;
        private RadioButton rbPartsList;
        private Button btnOpen;
        private Button btnAdd;
        private ListView listView1;
        private RichTextBox richTextBox1;
        private OpenFileDialog openFileDialog1;

        public TeklaImporter(SpecControl entireSpecControl, ListView listViewSpec, TelemetryClient telemetryClient)
        {
            _entireSpecControl = entireSpecControl;
            _listViewSpec = listViewSpec;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            rbMaterialList = new RadioButton { Text = "Materiallista", Location = new System.Drawing.Point(12, 12), Width = 110, Checked = true };
            rbPartsList = new RadioButton { Text = "Detaljlista", Location = new System.Drawing.Point(130, 12), Width = 110 };
            btnOpen = new Button { Text = "Öppna fil...", Location = new System.Drawing.Point(250, 10), Width = 100 };
            btnAdd = new Button { Text = "Lägg till markerade", Location = new System.Drawing.Point(560, 10), Width = 140 };
            listView1 = new ListView { Location = new System.Drawing.Point(12, 40), Size = new System.Drawing.Size(688, 300), View = View.Details, CheckBoxes = true, FullRowSelect = true, GridLines = true };
            foreach (var header in new[] { "Littra", "Profil", "Dimension", "Längd", "Antal", "Kvalitet", "Vikt", "Yta" })
                listView1.Columns.Add(header, 80);
            richTextBox1 = new RichTextBox { Location = new System.Drawing.Point(12, 348), Size = new System.Drawing.Size(688, 80), ReadOnly = true };
            openFileDialog1 = new OpenFileDialog { Filter = "Tekla-rapporter (*.xsr;*.txt)|*.xsr;*.txt|Alla filer (*.*)|*.*" };
            openFileDialog1.FileOk += openFileDialog1_FileOk;
            btnOpen.Click += btnOpen_Click;
            btnAdd.Click += btnAdd_Click;
            Controls.AddRange(new Control[] { rbMaterialList, rbPartsList, btnOpen, btnAdd, listView1, richTextBox1 });
            ClientSize = new System.Drawing.Size(712, 440);
            Text = "Importera från Tekla";
            StartPosition = FormStartPosition.CenterParent;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Import runs from the FileOk handler, so cancelling the dialog changes nothing.
            openFileDialog1.ShowDialog(this);
        }

        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Import(openFileDialog1.FileName);
        }

        /// <summary>
        /// Converts the report file and lists its items; lines that could not be read are shown below.
        /// </summary>
        private void Import(string filePath)
        {
            // Each file replaces the previous results, even when it then fails to convert.
            listView1.Items.Clear();
            richTextBox1.Clear();
            try
            {
                // A new importer is made per file, chosen by the radio button at the moment of
                // import.
                ITeklaImporter importer = rbPartsList.Checked ? (ITeklaImporter)new TeklaPartsListImporter() : new TeklaMaterialListImporter();
                TeklaResponse response = importer.Convert(File.ReadAllLines(filePath, System.Text.Encoding.Default));
                foreach (var item in response.TeklaItems)
                {
                    // Tag keeps the item so btnAdd_Click can build the spec row from it.
                    var row = new ListViewItem(new[] { item.Littra, item.Profile, item.Dimension, item.Length, item.Amount, item.Quality, item.Weight, item.Surface }) { Tag = item, Checked = true };
                    listView1.Items.Add(row);
                }
                foreach (var failedLine in response.FailedLines)
                    richTextBox1.AppendText(String.Format("Fel på rad {0}. {1}\r\n", failedLine.Key + 1, failedLine.Value));
            }
            catch (Exception ex)
            {
                _logger.Debug(ex);
                richTextBox1.AppendText("Filen kunde inte läsas som en Tekla-rapport.");
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // With nothing checked, the spec flags and totals are left as they were.
            if (listView1.CheckedItems.Count < 1) return;
            foreach (ListViewItem selectedItem in listView1.CheckedItems)
            {
                var item = (TeklaItem)selectedItem.Tag;
                // Plates get "PA" and all other profiles "A"; this relies on ReplaceProfiles
                // having mapped PL and PLATE to "PLÅT".
                var subItems = new[] { item.Littra, item.Profile, item.Dimension, item.Length, item.Amount,
                                       item.Profile == "PLÅT" ? "PA" : "A", "0", "0", "G", "", "", item.Quality,
                                       item.Weight, item.Surface, "", "BlackSteel", "" };
                _listViewSpec.Items.Add(new ListViewItem(subItems, 1));
                listView1.Items.Remove(selectedItem);
            }
            // Marks the spec as changed before totals and list are refreshed.
            _entireSpecControl._hasSaved = false;
            _entireSpecControl._dsSpecHasChanges = true;
            _entireSpecControl._previousTab = SpecControl.TypeOfArticle.BlackSteel;
            _entireSpecControl.UpdateTotals();
            _entireSpecControl.RepaintListView();
            _entireSpecControl.EnsureVisible();
        }
    }
}
