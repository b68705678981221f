namespace PriceList
{
  partial class PriceListModule
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceListModule));
      this.tvItems = new System.Windows.Forms.TreeView();
      this.lvPrice = new System.Windows.Forms.ListView();
      this.col1 = new System.Windows.Forms.ColumnHeader();
      this.col2 = new System.Windows.Forms.ColumnHeader();
      this.col3 = new System.Windows.Forms.ColumnHeader();
      this.colLangd = new System.Windows.Forms.ColumnHeader();
      this.col4 = new System.Windows.Forms.ColumnHeader();
      this.col5 = new System.Windows.Forms.ColumnHeader();
      this.col6 = new System.Windows.Forms.ColumnHeader();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.gbSupplierPL = new System.Windows.Forms.GroupBox();
      this.lblLastUpdatedSelledor = new System.Windows.Forms.Label();
      this.lblLastUpdatedStena = new System.Windows.Forms.Label();
      this.lblLastUpdatedBE = new System.Windows.Forms.Label();
      this.chkSelledor = new System.Windows.Forms.CheckBox();
      this.chkStena = new System.Windows.Forms.CheckBox();
      this.chkBE = new System.Windows.Forms.CheckBox();
      this.lblProfile = new System.Windows.Forms.Label();
      this.mainGroupBox = new System.Windows.Forms.GroupBox();
      this.label3 = new System.Windows.Forms.Label();
      this.gbSupplierPL.SuspendLayout();
      this.mainGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // tvItems
      // 
      this.tvItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.tvItems.BackColor = System.Drawing.Color.WhiteSmoke;
      this.tvItems.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tvItems.HotTracking = true;
      this.tvItems.Location = new System.Drawing.Point(6, 48);
      this.tvItems.Name = "tvItems";
      this.tvItems.Size = new System.Drawing.Size(225, 615);
      this.tvItems.TabIndex = 1;
      this.tvItems.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvItems_BeforeExpand);
      this.tvItems.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvItems_BeforeSelect);
      // 
      // lvPrice
      // 
      this.lvPrice.AllowColumnReorder = true;
      this.lvPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lvPrice.BackColor = System.Drawing.Color.WhiteSmoke;
      this.lvPrice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col1,
            this.col2,
            this.col3,
            this.colLangd,
            this.col4,
            this.col5,
            this.col6});
      this.lvPrice.FullRowSelect = true;
      this.lvPrice.GridLines = true;
      this.lvPrice.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvPrice.Location = new System.Drawing.Point(263, 149);
      this.lvPrice.Name = "lvPrice";
      this.lvPrice.Size = new System.Drawing.Size(560, 514);
      this.lvPrice.SmallImageList = this.imageList1;
      this.lvPrice.TabIndex = 4;
      this.lvPrice.UseCompatibleStateImageBehavior = false;
      this.lvPrice.View = System.Windows.Forms.View.Details;
      // 
      // col1
      // 
      this.col1.Text = "Lev";
      this.col1.Width = 25;
      // 
      // col2
      // 
      this.col2.Text = "Dimension";
      this.col2.Width = 85;
      // 
      // col3
      // 
      this.col3.Text = "Kvalitet";
      this.col3.Width = 115;
      // 
      // colLangd
      // 
      this.colLangd.Text = "Lagerlängd";
      this.colLangd.Width = 65;
      // 
      // col4
      // 
      this.col4.Text = "kg/m";
      this.col4.Width = 65;
      // 
      // col5
      // 
      this.col5.Text = "kr/kg";
      this.col5.Width = 85;
      // 
      // col6
      // 
      this.col6.Text = "kr/m";
      this.col6.Width = 85;
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.Add((System.Drawing.Image)(resources.GetObject("BE_ORIGINAL_LOGO_18.jpg")));
      this.imageList1.Images.Add((System.Drawing.Image)(resources.GetObject("STENA_ORIGINAL_LOGO_18.jpg")));
      this.imageList1.Images.Add((System.Drawing.Image)(resources.GetObject("SELLEDOR_ORIGINAL_LOGO_18.jpg")));
      this.imageList1.Images.SetKeyName(0, "BE_ORIGINAL_LOGO_18.jpg");
      this.imageList1.Images.SetKeyName(1, "STENA_ORIGINAL_LOGO_18.jpg");
      this.imageList1.Images.SetKeyName(2, "SELLEDOR_ORIGINAL_LOGO_18.jpg");
      // 
      // gbSupplierPL
      // 
      this.gbSupplierPL.Controls.Add(this.lblLastUpdatedSelledor);
      this.gbSupplierPL.Controls.Add(this.lblLastUpdatedStena);
      this.gbSupplierPL.Controls.Add(this.lblLastUpdatedBE);
      this.gbSupplierPL.Controls.Add(this.chkSelledor);
      this.gbSupplierPL.Controls.Add(this.chkStena);
      this.gbSupplierPL.Controls.Add(this.chkBE);
      this.gbSupplierPL.Location = new System.Drawing.Point(263, 48);
      this.gbSupplierPL.Name = "gbSupplierPL";
      this.gbSupplierPL.Size = new System.Drawing.Size(560, 72);
      this.gbSupplierPL.TabIndex = 5;
      this.gbSupplierPL.TabStop = false;
      this.gbSupplierPL.Text = "Leverantör";
      // 
      // lblLastUpdatedSelledor
      // 
      this.lblLastUpdatedSelledor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblLastUpdatedSelledor.Location = new System.Drawing.Point(392, 48);
      this.lblLastUpdatedSelledor.Name = "lblLastUpdatedSelledor";
      this.lblLastUpdatedSelledor.Size = new System.Drawing.Size(100, 16);
      this.lblLastUpdatedSelledor.TabIndex = 8;
      this.lblLastUpdatedSelledor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblLastUpdatedStena
      // 
      this.lblLastUpdatedStena.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblLastUpdatedStena.Location = new System.Drawing.Point(216, 48);
      this.lblLastUpdatedStena.Name = "lblLastUpdatedStena";
      this.lblLastUpdatedStena.Size = new System.Drawing.Size(100, 16);
      this.lblLastUpdatedStena.TabIndex = 7;
      this.lblLastUpdatedStena.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblLastUpdatedBE
      // 
      this.lblLastUpdatedBE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblLastUpdatedBE.Location = new System.Drawing.Point(42, 47);
      this.lblLastUpdatedBE.Name = "lblLastUpdatedBE";
      this.lblLastUpdatedBE.Size = new System.Drawing.Size(100, 16);
      this.lblLastUpdatedBE.TabIndex = 6;
      this.lblLastUpdatedBE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // chkSelledor
      // 
      this.chkSelledor.Checked = true;
      this.chkSelledor.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkSelledor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.chkSelledor.Location = new System.Drawing.Point(392, 20);
      this.chkSelledor.Name = "chkSelledor";
      this.chkSelledor.Size = new System.Drawing.Size(112, 24);
      this.chkSelledor.TabIndex = 5;
      this.chkSelledor.Text = "Selledor AB";
      this.chkSelledor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.chkSelledor.CheckedChanged += new System.EventHandler(this.chkSelledor_CheckedChanged);
      // 
      // chkStena
      // 
      this.chkStena.Checked = true;
      this.chkStena.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkStena.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.chkStena.Location = new System.Drawing.Point(208, 20);
      this.chkStena.Name = "chkStena";
      this.chkStena.Size = new System.Drawing.Size(112, 24);
      this.chkStena.TabIndex = 4;
      this.chkStena.Text = "Stena Stål AB";
      this.chkStena.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkStena.CheckedChanged += new System.EventHandler(this.chkStena_CheckedChanged);
      // 
      // chkBE
      // 
      this.chkBE.Checked = true;
      this.chkBE.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkBE.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.chkBE.Location = new System.Drawing.Point(16, 20);
      this.chkBE.Name = "chkBE";
      this.chkBE.Size = new System.Drawing.Size(148, 24);
      this.chkBE.TabIndex = 3;
      this.chkBE.Text = "BE Group Sverige AB";
      this.chkBE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkBE.CheckedChanged += new System.EventHandler(this.chkBE_CheckedChanged);
      // 
      // lblProfile
      // 
      this.lblProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblProfile.Location = new System.Drawing.Point(260, 123);
      this.lblProfile.Name = "lblProfile";
      this.lblProfile.Size = new System.Drawing.Size(376, 23);
      this.lblProfile.TabIndex = 6;
      this.lblProfile.Text = "Profil";
      // 
      // mainGroupBox
      // 
      this.mainGroupBox.Controls.Add(this.label3);
      this.mainGroupBox.Controls.Add(this.tvItems);
      this.mainGroupBox.Controls.Add(this.lblProfile);
      this.mainGroupBox.Controls.Add(this.lvPrice);
      this.mainGroupBox.Controls.Add(this.gbSupplierPL);
      this.mainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.mainGroupBox.Location = new System.Drawing.Point(0, 0);
      this.mainGroupBox.Name = "mainGroupBox";
      this.mainGroupBox.Size = new System.Drawing.Size(856, 699);
      this.mainGroupBox.TabIndex = 7;
      this.mainGroupBox.TabStop = false;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label3.ForeColor = System.Drawing.Color.SteelBlue;
      this.label3.Location = new System.Drawing.Point(6, 16);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(72, 20);
      this.label3.TabIndex = 9;
      this.label3.Text = "Prislista";
      // 
      // PriceListModule
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.mainGroupBox);
      this.Name = "PriceListModule";
      this.Size = new System.Drawing.Size(856, 699);
      this.Load += new System.EventHandler(this.PriceListModule_Load);
      this.gbSupplierPL.ResumeLayout(false);
      this.mainGroupBox.ResumeLayout(false);
      this.mainGroupBox.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Label lblLastUpdatedBE;
    private System.Windows.Forms.Label lblLastUpdatedStena;
    private System.Windows.Forms.Label lblLastUpdatedSelledor;
    private System.Windows.Forms.TreeView tvItems;
    private System.Windows.Forms.ColumnHeader col1;
    private System.Windows.Forms.ColumnHeader col2;
    private System.Windows.Forms.ColumnHeader col3;
    private System.Windows.Forms.ColumnHeader col4;
    private System.Windows.Forms.ColumnHeader col5;
    private System.Windows.Forms.ColumnHeader col6;
    private System.Windows.Forms.ListView lvPrice;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.GroupBox gbSupplierPL;
    private System.Windows.Forms.CheckBox chkBE;
    private System.Windows.Forms.CheckBox chkStena;
    private System.Windows.Forms.CheckBox chkSelledor;
    private System.Windows.Forms.Label lblProfile;
    private System.Windows.Forms.ColumnHeader colLangd;
    private System.Windows.Forms.GroupBox mainGroupBox;
    private System.Windows.Forms.Label label3;

  }
}
