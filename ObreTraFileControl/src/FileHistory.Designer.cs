namespace ObreTraFileControl
{
	public partial class FileHistory
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel openFilePanel;
		private System.Windows.Forms.Label title;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button browseFile;
		private System.Windows.Forms.TextBox txtFilePath;
		private System.Windows.Forms.Button OpenFile;
		private System.Windows.Forms.ListView fileList;
		private System.Windows.Forms.ColumnHeader chTitle;
		private System.Windows.Forms.ColumnHeader chFile;
		private System.Windows.Forms.ColumnHeader chAccess;
		private System.Windows.Forms.ColumnHeader chDate;
		private System.Windows.Forms.OpenFileDialog fileDialog;
		private System.Windows.Forms.Label lblSpecName;
		private System.Windows.Forms.Label lblDesctiption;
        


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            openFilePanel = new System.Windows.Forms.Panel();
            lblDesctiption = new System.Windows.Forms.Label();
            lblSpecName = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            browseFile = new System.Windows.Forms.Button();
            txtFilePath = new System.Windows.Forms.TextBox();
            OpenFile = new System.Windows.Forms.Button();
            fileList = new System.Windows.Forms.ListView();
            chTitle = new System.Windows.Forms.ColumnHeader();
            chFile = new System.Windows.Forms.ColumnHeader();
            chAccess = new System.Windows.Forms.ColumnHeader();
            chDate = new System.Windows.Forms.ColumnHeader();
            title = new System.Windows.Forms.Label();
            fileDialog = new System.Windows.Forms.OpenFileDialog();
            openFilePanel.SuspendLayout();
            SuspendLayout();
            // 
            // openFilePanel
            // 
            openFilePanel.Controls.Add(lblDesctiption);
            openFilePanel.Controls.Add(lblSpecName);
            openFilePanel.Controls.Add(label1);
            openFilePanel.Controls.Add(browseFile);
            openFilePanel.Controls.Add(txtFilePath);
            openFilePanel.Controls.Add(OpenFile);
            openFilePanel.Controls.Add(fileList);
            openFilePanel.Controls.Add(title);
            openFilePanel.Location = new System.Drawing.Point(28, 48);
            openFilePanel.Name = "openFilePanel";
            openFilePanel.Size = new System.Drawing.Size(1000, 500);
            openFilePanel.TabIndex = 0;
            // 
            // lblDesctiption
            // 
            lblDesctiption.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            lblDesctiption.AutoEllipsis = true;
            lblDesctiption.Location = new System.Drawing.Point(266, 440);
            lblDesctiption.Name = "lblDesctiption";
            lblDesctiption.Size = new System.Drawing.Size(524, 18);
            lblDesctiption.TabIndex = 9;
            // 
            // lblSpecName
            // 
            lblSpecName.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            lblSpecName.AutoEllipsis = true;
            lblSpecName.Location = new System.Drawing.Point(266, 417);
            lblSpecName.Name = "lblSpecName";
            lblSpecName.Size = new System.Drawing.Size(524, 18);
            lblSpecName.TabIndex = 8;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(263, 375);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(20, 13);
            label1.TabIndex = 7;
            label1.Text = "Fil:";
            // 
            // browseFile
            // 
            browseFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            browseFile.Location = new System.Drawing.Point(796, 417);
            browseFile.Name = "browseFile";
            browseFile.Size = new System.Drawing.Size(75, 23);
            browseFile.TabIndex = 6;
            browseFile.Text = "Bläddra...";
            browseFile.UseVisualStyleBackColor = true;
            browseFile.Click += browseFile_Click;
            // 
            // txtFilePath
            // 
            txtFilePath.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            txtFilePath.BackColor = System.Drawing.SystemColors.Window;
            txtFilePath.Location = new System.Drawing.Point(266, 391);
            txtFilePath.Name = "txtFilePath";
            txtFilePath.ReadOnly = true;
            txtFilePath.Size = new System.Drawing.Size(605, 20);
            txtFilePath.TabIndex = 4;
            txtFilePath.Click += txtFilePath_Click;
            // 
            // OpenFile
            // 
            OpenFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            OpenFile.Location = new System.Drawing.Point(877, 391);
            OpenFile.Name = "OpenFile";
            OpenFile.Size = new System.Drawing.Size(113, 49);
            OpenFile.TabIndex = 5;
            OpenFile.Text = "Gå vidare";
            OpenFile.UseVisualStyleBackColor = true;
            OpenFile.Click += OpenFile_Click;
            // 
            // fileList
            // 
            fileList.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            fileList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            fileList.Columns.AddRange(new[] { chTitle, chFile, chAccess, chDate });
            fileList.FullRowSelect = true;
            fileList.GridLines = true;
            fileList.HideSelection = false;
            fileList.Location = new System.Drawing.Point(7, 54);
            fileList.MaximumSize = new System.Drawing.Size(1080, 316);
            fileList.Name = "fileList";
            fileList.Size = new System.Drawing.Size(983, 316);
            fileList.TabIndex = 1;
            fileList.UseCompatibleStateImageBehavior = false;
            fileList.View = System.Windows.Forms.View.Details;
            fileList.ColumnClick += fileList_ColumnClick;
            fileList.SelectedIndexChanged += fileList_SelectedIndexChanged;
            // 
            // chTitle
            // 
            chTitle.Text = "Namn";
            chTitle.Width = 145;
            // 
            // chFile
            // 
            chFile.Text = "Fil";
            chFile.Width = 567;
            // 
            // chAccess
            // 
            chAccess.Text = "Senast öppnad";
            chAccess.Width = 129;
            // 
            // chDate
            // 
            chDate.Text = "Senast sparad";
            chDate.Width = 128;
            // 
            // title
            // 
            title.AutoSize = true;
            title.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            title.Location = new System.Drawing.Point(6, 23);
            title.Name = "title";
            title.Size = new System.Drawing.Size(175, 24);
            title.TabIndex = 0;
            title.Text = "Öppna specifikation";
            // 
            // fileDialog
            // 
            fileDialog.FileName = "C:\\";
            fileDialog.Filter = "VelmeNix Euro specifikationsfiler (*.euro)|*.euro";
            // 
            // FileHistory
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(openFilePanel);
            Name = "FileHistory";
            Size = new System.Drawing.Size(1050, 618);
            Load += FileHistory_Load;
            Resize += FileHistory_Resize;
            openFilePanel.ResumeLayout(false);
            openFilePanel.PerformLayout();
            ResumeLayout(false);
        }
	}
}
