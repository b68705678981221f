/*
 * Lists recently opened .euro specification files from the RecentFiles table of a portable
 * database, lets the user pick one from the list or from a file dialog, and hands the chosen path
 * to a FileReader along with the host's callback. On load it attaches a column sorter, fills the
 * list with the most recently accessed file first, stripes the rows and selects the first one.
 * Selecting a row looks its path up in the cached query result and copies that entry's path, title
 * and description into the text box and labels. Each resize recenters the panel and recomputes a
 * position that the host can read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Util;

namespace ObreTraFileControl
{
    public partial class FileHistory : UserControl
    {
        /// <summary>
        /// Set by the host before opening; OpenSelectedFile does nothing while this is null.
        /// </summary>
        public FileOpenedV1 FileCallbackV1;
        /// <summary>
        /// Recomputed on every resize as the list's left edge and the "Fil:" label's top, in this
        /// control's coordinates.
        /// </summary>
        public Point OptionalComponentPosition;
        /// <summary>
        /// Holds path, title, description, accessed and saved for each row, including rows whose
        /// files were missing.
        /// </summary>
        private List<Tuple<string, string, string, DateTime, DateTime>> _recentFilesList;
        private ListViewColumnSorter _columnSorter;
        public string Title { get { return title.Text; } set { title.Text = value; } }
        public string FilePath { get { return txtFilePath.Text; } set { txtFilePath.Text = value; } }
        public string FileDialogExtentionFilter { get { return fileDialog.Filter; } set { fileDialog.Filter = value; } }

        public FileHistory()
        {
            InitializeComponent();
        }

        private void FileHistory_Load(object sender, EventArgs e)
        {
            // Returns early when the process is Visual Studio, so the designer never touches the
            // database.
            if (Process.GetCurrentProcess().ProcessName == "devenv") return;
            _columnSorter = new ListViewColumnSorter();
            fileList.ListViewItemSorter = _columnSorter;

            Dock = DockStyle.Fill;
            Refresh();

            LoadFileHistory();
        }

        private void MovePanelToCenterOfScreen()
        {
            // Below a parent width of 1050 the panel is 50 px narrower than its parent and the
            // list 14 px narrower than the panel; a parent of 900 gives 850 and 836.
            if (openFilePanel.Parent.Width < 1050)
            {
                openFilePanel.Width = openFilePanel.Parent.Width - 50;
                fileList.Width = openFilePanel.Width - 14;
            }
            else
            {
                openFilePanel.Width = 1000;
                fileList.Width = 986;
            }
            // Integer centering, e.g. a width of 1050 and a panel of 1000 give x = 525 - 500 = 25.
            var x = Width / 2 - (openFilePanel.Width / 2);
            var y = Height / 2 - (openFilePanel.Height / 2);

            openFilePanel.Location = new Point(x, y);

            OptionalComponentPosition = new Point(openFilePanel.Location.X + fileList.Location.X, openFilePanel.Location.Y + label1.Location.Y);
        }

        private void LoadFileHistory()
        {
            var fileWrapper = new FileWrapper();
            var dateTime = new TimeDate();

            // CreateListItemData deletes stale rows through this connection, so it must run inside
            // the using block.
            using (DB db = new DB(Util.DB.Database.DefaultPortable))
            {
                var recentFiles = db.Query<Tuple<string, string, string, DateTime, DateTime>>("SELECT path, title, description, accessed, saved FROM RecentFiles Order By accessed DESC");
                // This local shadows the ListView field, so the field is reached through
                // this.fileList until the block ends.
                var fileList = CreateListItemData(recentFiles, db, fileWrapper, dateTime);
                _recentFilesList = recentFiles;

                this.fileList.BeginUpdate();

                foreach (var file in fileList)
                {
                    var itm = new ListViewItem(file);
                    this.fileList.Items.Add(itm);
                }

                this.fileList.EndUpdate();
            }
            StripeFileList();
            // Selecting the first row raises SelectedIndexChanged, which fills the path box and
            // labels with the newest entry.
            if (fileList.Items.Count > 0) fileList.Items[0].Selected = true;
        }

        private void StripeFileList()
        {
            fileList.BeginUpdate();
            // The first row is GhostWhite and rows then alternate; colors stay with items, so this
            // runs again after every sort.
            var colorRow = false;
            foreach (ListViewItem item in fileList.Items)
            {
                item.BackColor = colorRow ? Color.White : Color.GhostWhite;
                colorRow = !colorRow;
            }
            fileList.EndUpdate();
        }

        /// <summary>
        /// Builds one row per existing .euro file in input order, as title, path, accessed text and
        /// saved text. Non-.euro paths are skipped, and paths whose files no longer exist are
        /// deleted from RecentFiles and left out.
        /// </summary>
        public List<string[]> CreateListItemData(List<Tuple<string, string, string, DateTime, DateTime>> recentFiles, IDB databaseUtil, IFileWrapper fileSystem, ITimeDate dateTime)
        {
            var fileList = new List<string[]>();

            foreach (var recentFile in recentFiles)
            {
                if (!recentFile.Item1.EndsWith(".euro")) continue;

                if (!fileSystem.Exists(recentFile.Item1))
                {
                    // Doubles single quotes so the path forms a valid SQL string literal, e.g. a'b
                    // becomes a''b.
                    databaseUtil.NonQuery(string.Format("DELETE FROM RecentFiles WHERE path = '{0}'", recentFile.Item1.Replace("'", "''")));
                }
                else
                {
                    var listItem = new string[4];
                    listItem[0] = recentFile.Item2;
                    listItem[1] = recentFile.Item1;

                    // Whole elapsed days decide the format: 7 or more shows the date only, the
                    // same calendar day shows "Idag" and the time, and anything else shows date
                    // and time. For example, 6 days 23 hours ago has Days = 6, so it shows date
                    // and time.
                    if ((dateTime.Now() - recentFile.Item4).Days >= 7)
                    {
                        listItem[2] = recentFile.Item4.ToString("yyyy-MM-dd");
                    }
                    else if (dateTime.Now().ToString("yy-MM-dd") == recentFile.Item4.ToString("yy-MM-dd"))
                    {
                        listItem[2] = "Idag " + recentFile.Item4.ToString("HH:mm");
                    }
                    else
                    {
                        listItem[2] = recentFile.Item4.ToString("yyyy-MM-dd HH:mm");
                    }

                    // Applies the same three-way rule to the saved time.
                    if ((dateTime.Now() - recentFile.Item5).Days >= 7)
                    {
                        listItem[3] = recentFile.Item5.ToString("yyyy-MM-dd");
                    }
                    else if (dateTime.Now().ToString("yy-MM-dd") == recentFile.Item5.ToString("yy-MM-dd"))
                    {
                        listItem[3] = "Idag " + recentFile.Item5.ToString("HH:mm");
                    }
                    else
                    {
                        listItem[3] = recentFile.Item5.ToString("yyyy-MM-dd HH:mm");
                    }
                    
                    fileList.Add(listItem);
                }
            }
            return fileList;
        }

        private void fileList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the current sort column flips its order; any other column becomes the sort
            // column, ascending.
            if (e.Column == _columnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                _columnSorter.Order = _columnSorter.Order == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                _columnSorter.SortColumn = e.Column;
                _columnSorter.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            fileList.Sort();

            // Sorting moves the items, so the stripes are reapplied to keep them alternating.
            StripeFileList();
        }

        private void txtFilePath_Click(object sender, EventArgs e)
        {
            OpenDialog();
        }

        private void browseFile_Click(object sender, EventArgs e)
        {
            OpenDialog();
        }

        private void OpenDialog()
        {
            // A cancelled dialog changes nothing. A picked file clears the labels, because it has
            // no stored title or description.
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                txtFilePath.Text = fileDialog.FileName;
                lblSpecName.Text = "";
                lblDesctiption.Text = "";
            }
        }

        public void OpenSelectedFile()
        {
            try
            {
                // Does nothing unless the path ends in .euro and a callback is set. The control
                // hides only if OpenFile returns normally; on an exception the error box is shown
                // and the control stays visible.
                if (txtFilePath.Text.EndsWith(".euro") && FileCallbackV1 != null)
                {
                    var fileReader = new FileReader();
                    fileReader.OpenFile(txtFilePath.Text, FileCallbackV1);
                    Hide();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ett fel uppstod när filen skulle läsas in." + Environment.NewLine + ex.Message, "Ett fel har uppstått", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void fileList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The check skips the event when a row is deselected and none is selected.
            if (fileList.SelectedItems.Count > 0 && !string.IsNullOrEmpty(fileList.SelectedItems[0].SubItems[1].Text))
            {
                var selectedFile = _recentFilesList.First(x => x.Item1 == fileList.SelectedItems[0].SubItems[1].Text);
                txtFilePath.Text = selectedFile.Item1;
                lblSpecName.Text = selectedFile.Item2;
                lblDesctiption.Text = selectedFile.Item3;
            }
        }

        private void FileHistory_Resize(object sender, EventArgs e)
        {
            MovePanelToCenterOfScreen();
        }

        private void OpenFile_Click(object sender, EventArgs e)
        {
            // The open runs synchronously, so the button stays disabled and the wait cursor shows
            // until it returns.
            Cursor.Current = Cursors.WaitCursor;
            OpenFile.Enabled = false;
            OpenSelectedFile();
            OpenFile.Enabled = true;
            Cursor.Current = Cursors.Default;
        }
    }
}
