using System;
using System.Drawing;
using System.Windows.Forms;

namespace Spec
{
    public partial class SpecControl : UserControl
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecControl));

            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 16F));
            tableLayoutPanel2.Size = new System.Drawing.Size(1127, 99);
            tableLayoutPanel2.TabIndex = 175;
            // 
            // lblAluExtData
            // 
            lblAluExtData.Location = new System.Drawing.Point(456, 48);
            lblAluExtData.Name = "lblAluExtData";
            lblAluExtData.Size = new System.Drawing.Size(59, 16);
            lblAluExtData.TabIndex = 177;
            lblAluExtData.Text = "Ext Id:";
            // 
            // txtAluCuttingType
            // 
            txtAluCuttingType.Dock = System.Windows.Forms.DockStyle.Fill;
            txtAluCuttingType.Location = new System.Drawing.Point(571, 24);
            txtAluCuttingType.Name = "txtAluCuttingType";
            txtAluCuttingType.Size = new System.Drawing.Size(28, 20);
            txtAluCuttingType.TabIndex = 153;
            txtAluCuttingType.Text = "A";
            txtAluCuttingType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtAluCuttingType.TextChanged += new System.EventHandler(txtAluCuttingType_TextChanged);
            txtAluCuttingType.Enter += new System.EventHandler(txtAluCuttingType_Enter);
            txtAluCuttingType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtAluCuttingType_KeyPress);
            txtAluCuttingType.Leave += new System.EventHandler(txtAluCuttingType_Leave);
            // 
            // lblAluNote
            // 
            lblAluNote.Location = new System.Drawing.Point(3, 48);
            lblAluNote.Name = "lblAluNote";
            lblAluNote.Size = new System.Drawing.Size(72, 16);
            lblAluNote.TabIndex = 171;
            lblAluNote.Text = "Anmärkning:";
            // 
            // lblAluKMA
            // 
            lblAluKMA.Location = new System.Drawing.Point(605, 5);
            lblAluKMA.Name = "lblAluKMA";
            lblAluKMA.Size = new System.Drawing.Size(15, 16);
            lblAluKMA.TabIndex = 165;
            lblAluKMA.Text = "a:";
            // 
            // lblAluQuality
            // 
            lblAluQuality.Location = new System.Drawing.Point(945, 5);
            lblAluQuality.Name = "lblAluQuality";
            lblAluQuality.Size = new System.Drawing.Size(100, 16);
            lblAluQuality.TabIndex = 172;
            lblAluQuality.Text = "Kvalitet:";
            // 
            // lblAluC
            // 
            lblAluC.Location = new System.Drawing.Point(900, 5);
            lblAluC.Name = "lblAluC";
            lblAluC.Size = new System.Drawing.Size(16, 16);
            lblAluC.TabIndex = 170;
            lblAluC.Text = "C:";
            // 
            // lblAluCuttingType
            // 
            lblAluCuttingType.Location = new System.Drawing.Point(571, 5);
            lblAluCuttingType.Name = "lblAluCuttingType";
            lblAluCuttingType.Size = new System.Drawing.Size(24, 16);
            lblAluCuttingType.TabIndex = 162;
            lblAluCuttingType.Text = "KT:";
            // 
            // lblAluLength
            // 
            lblAluLength.Location = new System.Drawing.Point(456, 5);
            lblAluLength.Name = "lblAluLength";
            lblAluLength.Size = new System.Drawing.Size(40, 16);
            lblAluLength.TabIndex = 156;
            lblAluLength.Text = "Längd";
            // 
            // txtAluAmount
            // 
            txtAluAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            txtAluAmount.Location = new System.Drawing.Point(521, 24);
            txtAluAmount.Name = "txtAluAmount";
            txtAluAmount.Size = new System.Drawing.Size(44, 20);
            txtAluAmount.TabIndex = 152;
            txtAluAmount.Enter += new System.EventHandler(txtAluAmount_Enter);
            txtAluAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtAluAmount_KeyPress);
            // 
            // lblAluV
            // 
            lblAluV.Location = new System.Drawing.Point(673, 5);
            lblAluV.Name = "lblAluV";
            lblAluV.Size = new System.Drawing.Size(10, 16);
            lblAluV.TabIndex = 168;
            lblAluV.Text = "V";
            // 
            // lblAluAmount
            // 
            lblAluAmount.Location = new System.Drawing.Point(521, 5);
            lblAluAmount.Name = "lblAluAmount";
            lblAluAmount.Size = new System.Drawing.Size(40, 16);
            lblAluAmount.TabIndex = 160;
            lblAluAmount.Text = "Antal:";
            // 
            // lblAluKMB
            // 
            lblAluKMB.Location = new System.Drawing.Point(639, 5);
            lblAluKMB.Name = "lblAluKMB";
            lblAluKMB.Size = new System.Drawing.Size(28, 16);
            lblAluKMB.TabIndex = 167;
            lblAluKMB.Text = "b:";
            // 
            // btnAluAddToGrid
            // 
            btnAluAddToGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            btnAluAddToGrid.Image = ((System.Drawing.Image)(resources.GetObject("btnAluAddToGrid.Image")));
            btnAluAddToGrid.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            btnAluAddToGrid.Location = new System.Drawing.Point(945, 51);
            btnAluAddToGrid.Name = "btnAluAddToGrid";
            tableLayoutPanel2.SetRowSpan(btnAluAddToGrid, 2);
            btnAluAddToGrid.Size = new System.Drawing.Size(179, 49);
            btnAluAddToGrid.TabIndex = 166;
            btnAluAddToGrid.Text = "Lägg till";
            btnAluAddToGrid.Click += new System.EventHandler(btnAluAddToGrid_Click);
            // 
            // cboAluM
            // 
            cboAluM.Dock = System.Windows.Forms.DockStyle.Fill;
            cboAluM.Enabled = false;
            cboAluM.Items.AddRange(new object[] {
            ""});
            cboAluM.Location = new System.Drawing.Point(718, 24);
            cboAluM.Name = "cboAluM";
            cboAluM.Size = new System.Drawing.Size(176, 21);
            cboAluM.TabIndex = 159;
            cboAluM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cboAluM_KeyPress);
            // 
            // cboAluQuality
            // 
            cboAluQuality.Dock = System.Windows.Forms.DockStyle.Fill;
            cboAluQuality.Location = new System.Drawing.Point(945, 24);
            cboAluQuality.Name = "cboAluQuality";
            cboAluQuality.Size = new System.Drawing.Size(179, 21);
            cboAluQuality.TabIndex = 163;
            cboAluQuality.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cboAluQuality_KeyPress);
            // 
            // lblAluDimension
            // 
            lblAluDimension.Location = new System.Drawing.Point(283, 5);
            lblAluDimension.Name = "lblAluDimension";
            lblAluDimension.Size = new System.Drawing.Size(100, 16);
            lblAluDimension.TabIndex = 154;
            lblAluDimension.Text = "Dimension:";
            // 
            // cboAluDimension
            // 
            cboAluDimension.Dock = System.Windows.Forms.DockStyle.Fill;
            cboAluDimension.Location = new System.Drawing.Point(283, 24);
            cboAluDimension.MaxDropDownItems = 30;
            cboAluDimension.Name = "cboAluDimension";
            cboAluDimension.Size = new System.Drawing.Size(167, 21);
            cboAluDimension.TabIndex = 149;
            cboAluDimension.SelectedIndexChanged += new System.EventHandler(cboAluDimension_SelectedIndexChanged);
            cboAluDimension.KeyDown += new System.Windows.Forms.KeyEventHandler(cboAluDimension_KeyDown);
            cboAluDimension.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cboAluDimension_KeyPress);
            cboAluDimension.Leave += new System.EventHandler(cboAluDimension_Leave);
            // 
            // lblAluProfile
            // 
            lblAluProfile.Location = new System.Drawing.Point(118, 5);
            lblAluProfile.Name = "lblAluProfile";
            lblAluProfile.Size = new System.Drawing.Size(100, 16);
            lblAluProfile.TabIndex = 151;
            lblAluProfile.Text = "Profil:";
            // 
            // cboAluC
            // 
            cboAluC.Dock = System.Windows.Forms.DockStyle.Fill;
            cboAluC.Items.AddRange(new object[] {
            "",
            "C"});
            cboAluC.Location = new System.Drawing.Point(900, 24);
            cboAluC.Name = "cboAluC";
            cboAluC.Size = new System.Drawing.Size(39, 21);
            cboAluC.TabIndex = 161;
            cboAluC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cboAluC_KeyPress);
            // 
            // txtAluLength
            // 
            txtAluLength.Dock = System.Windows.Forms.DockStyle.Fill;
            txtAluLength.Location = new System.Drawing.Point(456, 24);
            txtAluLength.Name = "txtAluLength";
            txtAluLength.Size = new System.Drawing.Size(59, 20);
            txtAluLength.TabIndex = 150;
            txtAluLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtAluLength.TextChanged += new System.EventHandler(txtAluLength_TextChanged);
            txtAluLength.Enter += new System.EventHandler(txtAluLength_Enter);
            txtAluLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtAluLength_KeyPress);
            txtAluLength.Leave += new System.EventHandler(txtAluLength_Leave);
            // 
            // lblAluLittra
            // 
            lblAluLittra.Location = new System.Drawing.Point(3, 5);
            lblAluLittra.Name = "lblAluLittra";
            lblAluLittra.Size = new System.Drawing.Size(64, 16);
            lblAluLittra.TabIndex = 147;
            lblAluLittra.Text = "Littra:";
            // 
            // txtAluNote
            // 
            txtAluNote.BackColor = System.Drawing.Color.White;
            tableLayoutPanel2.SetColumnSpan(txtAluNote, 3);
            txtAluNote.Dock = System.Windows.Forms.DockStyle.Fill;
            txtAluNote.Location = new System.Drawing.Point(3, 67);
            txtAluNote.MaxLength = 64;
            txtAluNote.Name = "txtAluNote";
            txtAluNote.Size = new System.Drawing.Size(447, 20);
            txtAluNote.TabIndex = 164;
            txtAluNote.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtAluNote_KeyPress);
            // 
            // cboAluProfile
            // 
            cboAluProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            cboAluProfile.Location = new System.Drawing.Point(118, 24);
            cboAluProfile.MaxDropDownItems = 30;
            cboAluProfile.Name = "cboAluProfile";
            cboAluProfile.Size = new System.Drawing.Size(159, 21);
            cboAluProfile.TabIndex = 148;
            cboAluProfile.SelectedIndexChanged += new System.EventHandler(cboAluProfile_SelectedIndexChanged);
            cboAluProfile.KeyDown += new System.Windows.Forms.KeyEventHandler(cboAluProfile_KeyDown);
            cboAluProfile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cboAluProfile_KeyPress);
            cboAluProfile.Leave += new System.EventHandler(cboAluProfile_Leave);
            //
            // groupBox4
            //
            tableLayoutPanel2.SetColumnSpan(groupBox4, 6);
            groupBox4.Controls.Add(rbAluInsertAt);
            groupBox4.Controls.Add(rbAluAddAfter);
            groupBox4.Controls.Add(rbAluReplace);
            groupBox4.Location = new System.Drawing.Point(571, 51);
            groupBox4.Name = "groupBox4";
            tableLayoutPanel2.SetRowSpan(groupBox4, 2);
            groupBox4.Size = new System.Drawing.Size(320, 41);
            groupBox4.TabIndex = 175;
            groupBox4.TabStop = false;
            groupBox4.Text = "Rader";
            // 
            // rbAluInsertAt
            // 
            rbAluInsertAt.Location = new System.Drawing.Point(216, 15);
            rbAluInsertAt.Name = "rbAluInsertAt";
            rbAluInsertAt.Size = new System.Drawing.Size(96, 18);
            rbAluInsertAt.TabIndex = 2;
            rbAluInsertAt.Text = "Infoga ovanför";
            rbAluInsertAt.CheckedChanged += new System.EventHandler(rbAluInsertAt_CheckedChanged);
            // 
            // rbAluAddAfter
            // 
            rbAluAddAfter.Checked = true;
            rbAluAddAfter.Location = new System.Drawing.Point(16, 15);
            rbAluAddAfter.Name = "rbAluAddAfter";
            rbAluAddAfter.Size = new System.Drawing.Size(88, 18);
            rbAluAddAfter.TabIndex = 1;
            rbAluAddAfter.TabStop = true;
            rbAluAddAfter.Text = "Lägg till sist";
            rbAluAddAfter.CheckedChanged += new System.EventHandler(rbAluAddAfter_CheckedChanged);
            // 
            // rbAluReplace
            // 
            rbAluReplace.Location = new System.Drawing.Point(104, 15);
            rbAluReplace.Name = "rbAluReplace";
            rbAluReplace.Size = new System.Drawing.Size(104, 18);
            rbAluReplace.TabIndex = 0;
            rbAluReplace.Text = "Ersätt markerad";
            rbAluReplace.CheckedChanged += new System.EventHandler(rbAluReplace_CheckedChanged);
            // 
            // cboAluV
            // 
            cboAluV.Dock = System.Windows.Forms.DockStyle.Fill;
            cboAluV.Items.AddRange(new object[] {
            "G",
            "M"});
            cboAluV.Location = new System.Drawing.Point(673, 24);
            cboAluV.Name = "cboAluV";
            cboAluV.Size = new System.Drawing.Size(39, 21);
            cboAluV.TabIndex = 158;
            cboAluV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cboAluV_KeyPress);
            // 
            // txtAluKMB
            // 
            txtAluKMB.Dock = System.Windows.Forms.DockStyle.Fill;
            txtAluKMB.Enabled = false;
            txtAluKMB.Location = new System.Drawing.Point(639, 24);
            txtAluKMB.Name = "txtAluKMB";
            txtAluKMB.Size = new System.Drawing.Size(28, 20);
            txtAluKMB.TabIndex = 157;
            txtAluKMB.Text = "0";
            txtAluKMB.Enter += new System.EventHandler(txtAluKMB_Enter);
            txtAluKMB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtAluKMB_KeyPress);
            txtAluKMB.Leave += new System.EventHandler(txtAluKMB_Leave);
            // 
            // txtAluLittra
            // 
            txtAluLittra.Dock = System.Windows.Forms.DockStyle.Fill;
            txtAluLittra.Location = new System.Drawing.Point(3, 24);
            txtAluLittra.MaxLength = 100;
            txtAluLittra.Name = "txtAluLittra";
            txtAluLittra.Size = new System.Drawing.Size(109, 20);
            txtAluLittra.TabIndex = 146;
            txtAluLittra.Enter += new System.EventHandler(txtAluLittra_Enter);
            txtAluLittra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtAluLittra_KeyPress);
            // 
            // txtAluKMA
            // 
            txtAluKMA.Dock = System.Windows.Forms.DockStyle.Fill;
            txtAluKMA.Enabled = false;
            txtAluKMA.Location = new System.Drawing.Point(605, 24);
            txtAluKMA.Name = "txtAluKMA";
            txtAluKMA.Size = new System.Drawing.Size(28, 20);
            txtAluKMA.TabIndex = 155;
            txtAluKMA.Text = "0";
            txtAluKMA.Enter += new System.EventHandler(txtAluKMA_Enter);
            txtAluKMA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtAluKMA_KeyPress);
            txtAluKMA.Leave += new System.EventHandler(txtAluKMA_Leave);
            // 
            // lblAluM
            // 
            lblAluM.Location = new System.Drawing.Point(718, 5);
            lblAluM.Name = "lblAluM";
            lblAluM.Size = new System.Drawing.Size(125, 16);
            lblAluM.TabIndex = 169;
            lblAluM.Text = "Målningssystem:";
            // 
            // txtAluExtData
            //
            tableLayoutPanel2.SetColumnSpan(txtAluExtData, 2);
            txtAluExtData.Location = new System.Drawing.Point(455, 66);
            txtAluExtData.Margin = new System.Windows.Forms.Padding(2);
            txtAluExtData.Name = "txtAluExtData";
            txtAluExtData.Size = new System.Drawing.Size(111, 20);
            txtAluExtData.TabIndex = 176;
            //
            // tabStainless
            //
            tabStainless.Controls.Add(tableLayoutPanel3);
            tabStainless.Controls.Add(label7);
            tabStainless.Controls.Add(label19);
            tabStainless.ImageIndex = 2;
            tabStainless.Location = new System.Drawing.Point(4, 26);
            tabStainless.Name = "tabStainless";
            tabStainless.Size = new System.Drawing.Size(1127, 100);
            tabStainless.TabIndex = 1;
            tabStainless.Text = "Rostfritt";
            tabStainless.ToolTipText = "Ctrl + F3";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 12;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.12381F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.18039F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.21132F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.24224F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.24224F));
            tableLayoutPanel3.Controls.Add(lblRfrExtData, 3, 2);
            tableLayoutPanel3.Controls.Add(lblRfM, 9, 0);
            tableLayoutPanel3.Controls.Add(txtRfCuttingType, 5, 1);
            tableLayoutPanel3.Controls.Add(lblRfNote, 0, 2);
            tableLayoutPanel3.Controls.Add(lblRfKMA, 6, 0);
            tableLayoutPanel3.Controls.Add(lblRfQuality, 11, 0);
            tableLayoutPanel3.Controls.Add(lblRfC, 10, 0);
            tableLayoutPanel3.Controls.Add(lblRfCuttingType, 5, 0);
            tableLayoutPanel3.Controls.Add(lblRfLength, 3, 0);
            tableLayoutPanel3.Controls.Add(txtRfAmount, 4, 1);
            tableLayoutPanel3.Controls.Add(lblRfV, 8, 0);
            tableLayoutPanel3.Controls.Add(lblRfAmount, 4, 0);
            tableLayoutPanel3.Controls.Add(lblRfKMB, 7, 0);
            tableLayoutPanel3.Controls.Add(btnRfAddToGrid, 11, 2);
            tableLayoutPanel3.Controls.Add(cboRfM, 9, 1);
            tableLayoutPanel3.Controls.Add(cboRfQuality, 11, 1);
            tableLayoutPanel3.Controls.Add(lblRfDimension, 2, 0);
            tableLayoutPanel3.Controls.Add(cboRfDimension, 2, 1);
            tableLayoutPanel3.Controls.Add(lblRfProfile, 1, 0);
            tableLayoutPanel3.Controls.Add(cboRfC, 10, 1);
            tableLayoutPanel3.Controls.Add(txtRfLength, 3, 1);
            tableLayoutPanel3.Controls.Add(lblRfLittra, 0, 0);
            tableLayoutPanel3.Controls.Add(txtRfNote, 0, 3);
            tableLayoutPanel3.Controls.Add(cboRfProfile, 1, 1);
            tableLayoutPanel3.Controls.Add(groupBox3, 5, 2);
            tableLayoutPanel3.Controls.Add(cboRfV, 8, 1);
            tableLayoutPanel3.Controls.Add(txtRfKMB, 7, 1);
            tableLayoutPanel3.Controls.Add(txtRfLittra, 0, 1);
            tableLayoutPanel3.Controls.Add(txtRfKMA, 6, 1);
            tableLayoutPanel3.Controls.Add(txtRfExtData, 3, 3);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(2, 15, 2, 2);
            tableLayoutPanel3.MinimumSize = new System.Drawing.Size(912, 89);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel3.Size = new System.Drawing.Size(1127, 99);
            tableLayoutPanel3.TabIndex = 175;
            // 
            // lblRfrExtData
            // 
            lblRfrExtData.Location = new System.Drawing.Point(456, 48);
            lblRfrExtData.Name = "lblRfrExtData";
            lblRfrExtData.Size = new System.Drawing.Size(59, 16);
            lblRfrExtData.TabIndex = 147;
            lblRfrExtData.Text = "Ext Id:";
            // 
            // lblRfM
            // 
            lblRfM.Location = new System.Drawing.Point(718, 5);
            lblRfM.Name = "lblRfM";
            lblRfM.Size = new System.Drawing.Size(125, 16);
            lblRfM.TabIndex = 139;
            lblRfM.Text = "Målningssystem:";
            // 
            // txtRfCuttingType
            // 
            txtRfCuttingType.Dock = System.Windows.Forms.DockStyle.Fill;
            txtRfCuttingType.Location = new System.Drawing.Point(571, 24);
            txtRfCuttingType.Name = "txtRfCuttingType";
            txtRfCuttingType.Size = new System.Drawing.Size(28, 20);
            txtRfCuttingType.TabIndex = 123;
            txtRfCuttingType.Text = "A";
            txtRfCuttingType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtRfCuttingType.TextChanged += new System.EventHandler(txtRfCuttingType_TextChanged);
            txtRfCuttingType.Enter += new System.EventHandler(txtRfCuttingType_Enter);
            txtRfCuttingType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtRfCuttingType_KeyPress);
            txtRfCuttingType.Leave += new System.EventHandler(txtRfCuttingType_Leave);
            // 
            // lblRfNote
            // 
            lblRfNote.Location = new System.Drawing.Point(3, 48);
            lblRfNote.Name = "lblRfNote";
            lblRfNote.Size = new System.Drawing.Size(72, 16);
            lblRfNote.TabIndex = 141;
            lblRfNote.Text = "Anmärkning:";
            // 
            // lblRfKMA
            // 
            lblRfKMA.Location = new System.Drawing.Point(605, 5);
            lblRfKMA.Name = "lblRfKMA";
            lblRfKMA.Size = new System.Drawing.Size(28, 16);
            lblRfKMA.TabIndex = 135;
            lblRfKMA.Text = "a:";
            // 
            // lblRfQuality
            // 
            lblRfQuality.Location = new System.Drawing.Point(945, 5);
            lblRfQuality.Name = "lblRfQuality";
            lblRfQuality.Size = new System.Drawing.Size(100, 16);
            lblRfQuality.TabIndex = 142;
            lblRfQuality.Text = "Kvalitet:";
            // 
            // lblRfC
            // 
            lblRfC.Location = new System.Drawing.Point(900, 5);
            lblRfC.Name = "lblRfC";
            lblRfC.Size = new System.Drawing.Size(16, 16);
            lblRfC.TabIndex = 140;
            lblRfC.Text = "C:";
            // 
            // lblRfCuttingType
            // 
            lblRfCuttingType.Location = new System.Drawing.Point(571, 5);
            lblRfCuttingType.Name = "lblRfCuttingType";
            lblRfCuttingType.Size = new System.Drawing.Size(24, 16);
            lblRfCuttingType.TabIndex = 132;
            lblRfCuttingType.Text = "KT:";
            // 
            // lblRfLength
            // 
            lblRfLength.Location = new System.Drawing.Point(456, 5);
            lblRfLength.Name = "lblRfLength";
            lblRfLength.Size = new System.Drawing.Size(40, 16);
            lblRfLength.TabIndex = 126;
            lblRfLength.Text = "Längd";
            // 
            // txtRfAmount
            // 
            txtRfAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            txtRfAmount.Location = new System.Drawing.Point(521, 24);
            txtRfAmount.Name = "txtRfAmount";
            txtRfAmount.Size = new System.Drawing.Size(44, 20);
            txtRfAmount.TabIndex = 122;
            txtRfAmount.Enter += new System.EventHandler(txtRfAmount_Enter);
            txtRfAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtRfAmount_KeyPress);
            // 
            // lblRfV
            // 
            lblRfV.Location = new System.Drawing.Point(673, 5);
            lblRfV.Name = "lblRfV";
            lblRfV.Size = new System.Drawing.Size(10, 16);
            lblRfV.TabIndex = 138;
            lblRfV.Text = "V";
            // 
            // lblRfAmount
            // 
            lblRfAmount.Location = new System.Drawing.Point(521, 5);
            lblRfAmount.Name = "lblRfAmount";
            lblRfAmount.Size = new System.Drawing.Size(40, 16);
            lblRfAmount.TabIndex = 130;
            lblRfAmount.Text = "Antal:";
            // 
            // lblRfKMB
            // 
            lblRfKMB.Location = new System.Drawing.Point(639, 5);
            lblRfKMB.Name = "lblRfKMB";
            lblRfKMB.Size = new System.Drawing.Size(28, 16);
            lblRfKMB.TabIndex = 137;
            lblRfKMB.Text = "b:";
            // 
            // btnRfAddToGrid
            // 
            btnRfAddToGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            btnRfAddToGrid.Image = ((System.Drawing.Image)(resources.GetObject("btnRfAddToGrid.Image")));
            btnRfAddToGrid.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            btnRfAddToGrid.Location = new System.Drawing.Point(945, 51);
            btnRfAddToGrid.Name = "btnRfAddToGrid";
            tableLayoutPanel3.SetRowSpan(btnRfAddToGrid, 2);
            btnRfAddToGrid.Size = new System.Drawing.Size(179, 49);
            btnRfAddToGrid.TabIndex = 136;
            btnRfAddToGrid.Text = "Lägg till";
            btnRfAddToGrid.Click += new System.EventHandler(btnRfAddToGrid_Click);
            // 
            // cboRfM
            // 
            cboRfM.Dock = System.Windows.Forms.DockStyle.Fill;
            cboRfM.Enabled = false;
            cboRfM.Items.AddRange(new object[] {
            ""});
            cboRfM.Location = new System.Drawing.Point(718, 24);
            cboRfM.Name = "cboRfM";
            cboRfM.Size = new System.Drawing.Size(176, 21);
            cboRfM.TabIndex = 129;
            cboRfM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cboRfM_KeyPress);
            // 
            // cboRfQuality
            // 
            cboRfQuality.Dock = System.Windows.Forms.DockStyle.Fill;
            cboRfQuality.Location = new System.Drawing.Point(945, 24);
            cboRfQuality.Name = "cboRfQuality";
            cboRfQuality.Size = new System.Drawing.Size(179, 21);
            cboRfQuality.TabIndex = 133;
            cboRfQuality.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cboRfQuality_KeyPress);
            // 
            // lblRfDimension
            // 
            lblRfDimension.Location = new System.Drawing.Point(283, 5);
            lblRfDimension.Name = "lblRfDimension";
            lblRfDimension.Size = new System.Drawing.Size(100, 16);
            lblRfDimension.TabIndex = 124;
            lblRfDimension.Text = "Dimension:";
            // 
            // cboRfDimension
            // 
            cboRfDimension.Dock = System.Windows.Forms.DockStyle.Fill;
            cboRfDimension.Location = new System.Drawing.Point(283, 24);
            cboRfDimension.MaxDropDownItems = 30;
            cboRfDimension.Name = "cboRfDimension";
            cboRfDimension.Size = new System.Drawing.Size(167, 21);
            cboRfDimension.TabIndex = 119;
            cboRfDimension.SelectedIndexChanged += new System.EventHandler(cboRfDimension_SelectedIndexChanged);
            cboRfDimension.KeyDown += new System.Windows.Forms.KeyEventHandler(cboRfDimension_KeyDown);
            cboRfDimension.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cboRfDimension_KeyPress);
            cboRfDimension.Leave += new System.EventHandler(cboRfDimension_Leave);
            // 
            // lblRfProfile
            // 
            lblRfProfile.Location = new System.Drawing.Point(118, 5);
            lblRfProfile.Name = "lblRfProfile";
            lblRfProfile.Size = new System.Drawing.Size(100, 16);
            lblRfProfile.TabIndex = 121;
            lblRfProfile.Text = "Profil:";
            // 
            // cboRfC
            // 
            cboRfC.Dock = System.Windows.Forms.DockStyle.Fill;
            cboRfC.Items.AddRange(new object[] {
            "",
            "C"});
            cboRfC.Location = new System.Drawing.Point(900, 24);
            cboRfC.Name = "cboRfC";
            cboRfC.Size = new System.Drawing.Size(39, 21);
            cboRfC.TabIndex = 131;
            cboRfC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cboRfC_KeyPress);
            // 
            // txtRfLength
            // 
            txtRfLength.Dock = System.Windows.Forms.DockStyle.Fill;
            txtRfLength.Location = new System.Drawing.Point(456, 24);
            txtRfLength.Name = "txtRfLength";
            txtRfLength.Size = new System.Drawing.Size(59, 20);
            txtRfLength.TabIndex = 120;
            txtRfLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtRfLength.TextChanged += new System.EventHandler(txtRfLength_TextChanged);
            txtRfLength.Enter += new System.EventHandler(txtRfLength_Enter);
            txtRfLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtRfLength_KeyPress);
            txtRfLength.Leave += new System.EventHandler(txtRfLength_Leave);
            // 
            // lblRfLittra
            // 
            lblRfLittra.Location = new System.Drawing.Point(3, 5);
            lblRfLittra.Name = "lblRfLittra";
            lblRfLittra.Size = new System.Drawing.Size(64, 16);
            lblRfLittra.TabIndex = 117;
            lblRfLittra.Text = "Littra:";
            // 
            // txtRfNote
            // 
            txtRfNote.BackColor = System.Drawing.Color.White;
            tableLayoutPanel3.SetColumnSpan(txtRfNote, 3);
            txtRfNote.Dock = System.Windows.Forms.DockStyle.Fill;
            txtRfNote.Location = new System.Drawing.Point(3, 67);
            txtRfNote.MaxLength = 64;
            txtRfNote.Name = "txtRfNote";
            txtRfNote.Size = new System.Drawing.Size(447, 20);
            txtRfNote.TabIndex = 134;
            txtRfNote.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtRfNote_KeyPress);
            // 
            // cboRfProfile
            // 
            cboRfProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            cboRfProfile.Location = new System.Drawing.Point(118, 24);
            cboRfProfile.MaxDropDownItems = 30;
            cboRfProfile.Name = "cboRfProfile";
            cboRfProfile.Size = new System.Drawing.Size(159, 21);
            cboRfProfile.TabIndex = 118;
            cboRfProfile.SelectedIndexChanged += new System.EventHandler(cboRfProfile_SelectedIndexChanged);
            cboRfProfile.KeyDown += new System.Windows.Forms.KeyEventHandler(cboRfProfile_KeyDown);
            cboRfProfile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cboRfProfile_KeyPress);
            cboRfProfile.Leave += new System.EventHandler(cboRfProfile_Leave);
            //
            // groupBox3
            //
            tableLayoutPanel3.SetColumnSpan(groupBox3, 6);
            groupBox3.Controls.Add(rbRfInsertAt);
            groupBox3.Controls.Add(rbRfAddAfter);
            groupBox3.Controls.Add(rbRfReplace);
            groupBox3.Location = new System.Drawing.Point(571, 51);
            groupBox3.Name = "groupBox3";
            tableLayoutPanel3.SetRowSpan(groupBox3, 2);
            groupBox3.Size = new System.Drawing.Size(320, 41);
            groupBox3.TabIndex = 145;
            groupBox3.TabStop = false;
            groupBox3.Text = "Rader";
            // 
            // rbRfInsertAt
            // 
            rbRfInsertAt.Location = new System.Drawing.Point(216, 15);
            rbRfInsertAt.Name = "rbRfInsertAt";
            rbRfInsertAt.Size = new System.Drawing.Size(96, 18);
            rbRfInsertAt.TabIndex = 2;
            rbRfInsertAt.Text = "Infoga ovanför";
            rbRfInsertAt.CheckedChanged += new System.EventHandler(rbRfInsertAt_CheckedChanged);
            // 
            // rbRfAddAfter
            // 
            rbRfAddAfter.Checked = true;
            rbRfAddAfter.Location = new System.Drawing.Point(16, 15);
            rbRfAddAfter.Name = "rbRfAddAfter";
            rbRfAddAfter.Size = new System.Drawing.Size(88, 18);
            rbRfAddAfter.TabIndex = 1;
            rbRfAddAfter.TabStop = true;
            rbRfAddAfter.Text = "Lägg till sist";
            rbRfAddAfter.CheckedChanged += new System.EventHandler(rbRfAddAfter_CheckedChanged);
            // 
            // rbRfReplace
            // 
            rbRfReplace.Location = new System.Drawing.Point(104, 15);
            rbRfReplace.Name = "rbRfReplace";
            rbRfReplace.Size = new System.Drawing.Size(104, 18);
            rbRfReplace.TabIndex = 0;
            rbRfReplace.Text = "Ersätt markerad";
            rbRfReplace.CheckedChanged += new System.EventHandler(rbRfReplace_CheckedChanged);
            // 
            // cboRfV
            // 
            cboRfV.Dock = System.Windows.Forms.DockStyle.Fill;
            cboRfV.Items.AddRange(new object[] {
            "G",
            "M"});
            cboRfV.Location = new System.Drawing.Point(673, 24);
            cboRfV.Name = "cboRfV";
            cboRfV.Size = new System.Drawing.Size(39, 21);
            cboRfV.TabIndex = 128;
            cboRfV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cboRfV_KeyPress);
            // 
            // txtRfKMB
            // 
            txtRfKMB.Dock = System.Windows.Forms.DockStyle.Fill;
            txtRfKMB.Enabled = false;
            txtRfKMB.Location = new System.Drawing.Point(639, 24);
            txtRfKMB.Name = "txtRfKMB";
            txtRfKMB.Size = new System.Drawing.Size(28, 20);
            txtRfKMB.TabIndex = 127;
            txtRfKMB.Text = "0";
            txtRfKMB.Enter += new System.EventHandler(txtRfKMB_Enter);
            txtRfKMB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtRfKMB_KeyPress);
            txtRfKMB.Leave += new System.EventHandler(txtRfKMB_Leave);
            // 
            // txtRfLittra
            // 
            txtRfLittra.Dock = System.Windows.Forms.DockStyle.Fill;
            txtRfLittra.Location = new System.Drawing.Point(3, 24);
            txtRfLittra.MaxLength = 100;
            txtRfLittra.Name = "txtRfLittra";
            txtRfLittra.Size = new System.Drawing.Size(109, 20);
            txtRfLittra.TabIndex = 116;
            txtRfLittra.Enter += new System.EventHandler(txtRfLittra_Enter);
            txtRfLittra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtRfLittra_KeyPress);
            // 
            // txtRfKMA
            // 
            txtRfKMA.Dock = System.Windows.Forms.DockStyle.Fill;
            txtRfKMA.Enabled = false;
            txtRfKMA.Location = new System.Drawing.Point(605, 24);
            txtRfKMA.Name = "txtRfKMA";
            txtRfKMA.Size = new System.Drawing.Size(28, 20);
            txtRfKMA.TabIndex = 125;
            txtRfKMA.Text = "0";
            txtRfKMA.Enter += new System.EventHandler(txtRfKMA_Enter);
            txtRfKMA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtRfKMA_KeyPress);
            txtRfKMA.Leave += new System.EventHandler(txtRfKMA_Leave);
            // 
            // txtRfExtData
            //
            tableLayoutPanel3.SetColumnSpan(txtRfExtData, 2);
            txtRfExtData.Location = new System.Drawing.Point(455, 66);
            txtRfExtData.Margin = new System.Windows.Forms.Padding(2);
            txtRfExtData.Name = "txtRfExtData";
            txtRfExtData.Size = new System.Drawing.Size(111, 20);
            txtRfExtData.TabIndex = 146;
            // 
            // label7
            // 
            label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label7.Location = new System.Drawing.Point(408, 8);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(22, 8);
            label7.TabIndex = 143;
            label7.Text = "(mm)";
            // 
            // label19
            // 
            label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            label19.Location = new System.Drawing.Point(576, 8);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(32, 13);
            label19.TabIndex = 144;
            label19.Text = "(mm/°)";
            // 
            // tabOwnProducts
            // 
            tabOwnProducts.Controls.Add(cboQual);
            tabOwnProducts.Controls.Add(cboDim);
            tabOwnProducts.Controls.Add(cboProf);
            tabOwnProducts.Controls.Add(txtAmou);
            tabOwnProducts.Controls.Add(txtLen);
            tabOwnProducts.Controls.Add(cboCat);
            tabOwnProducts.Controls.Add(groupBox8);
            tabOwnProducts.Controls.Add(lblQual);
            tabOwnProducts.Controls.Add(lblDim);
            tabOwnProducts.Controls.Add(lblProf);
            tabOwnProducts.Controls.Add(lblAmou);
            tabOwnProducts.Controls.Add(txtNot);
            tabOwnProducts.Controls.Add(lblNot);
            tabOwnProducts.Controls.Add(lblLeng);
            tabOwnProducts.Controls.Add(lblCat);
            tabOwnProducts.Controls.Add(btnAddOwn);
            tabOwnProducts.ImageIndex = 4;
            tabOwnProducts.Location = new System.Drawing.Point(4, 26);
            tabOwnProducts.Name = "tabOwnProducts";
            tabOwnProducts.Size = new System.Drawing.Size(1127, 100);
            tabOwnProducts.TabIndex = 3;
            tabOwnProducts.Text = "Egna produkter";
            tabOwnProducts.ToolTipText = "Ctrl + F5";
            // 
            // cboQual
            // 
            cboQual.ItemHeight = 13;
            cboQual.Location = new System.Drawing.Point(544, 24);
            cboQual.Name = "cboQual";
            cboQual.Size = new System.Drawing.Size(152, 21);
            cboQual.TabIndex = 5;
            // 
            // cboDim
            // 
            cboDim.ItemHeight = 13;
            cboDim.Location = new System.Drawing.Point(290, 24);
            cboDim.Name = "cboDim";
            cboDim.Size = new System.Drawing.Size(120, 21);
            cboDim.TabIndex = 2;
            cboDim.SelectedIndexChanged += new System.EventHandler(cboDim_SelectedIndexChanged);
            // 
            // cboProf
            // 
            cboProf.ItemHeight = 13;
            cboProf.Location = new System.Drawing.Point(160, 24);
            cboProf.Name = "cboProf";
            cboProf.Size = new System.Drawing.Size(120, 21);
            cboProf.TabIndex = 1;
            cboProf.SelectedIndexChanged += new System.EventHandler(cboProf_SelectedIndexChanged);
            // 
            // txtAmou
            // 
            txtAmou.Location = new System.Drawing.Point(486, 24);
            txtAmou.Name = "txtAmou";
            txtAmou.Size = new System.Drawing.Size(48, 20);
            txtAmou.TabIndex = 4;
            txtAmou.Text = "0";
            txtAmou.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtAmou_KeyPress);
            txtAmou.Leave += new System.EventHandler(txtAmou_Leave);
            // 
            // txtLen
            // 
            txtLen.Location = new System.Drawing.Point(420, 24);
            txtLen.Name = "txtLen";
            txtLen.Size = new System.Drawing.Size(56, 20);
            txtLen.TabIndex = 3;
            txtLen.Text = "0";
            txtLen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtLen_KeyPress);
            txtLen.Leave += new System.EventHandler(txtLen_Leave);
            // 
            // cboCat
            // 
            cboCat.ItemHeight = 13;
            cboCat.Location = new System.Drawing.Point(8, 24);
            cboCat.Name = "cboCat";
            cboCat.Size = new System.Drawing.Size(146, 21);
            cboCat.TabIndex = 0;
            cboCat.SelectedIndexChanged += new System.EventHandler(cboCat_SelectedIndexChanged);
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add(rbOwnInsert);
            groupBox8.Controls.Add(rbOwnLast);
            groupBox8.Controls.Add(rbOwnReplace);
            groupBox8.Location = new System.Drawing.Point(562, 50);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new System.Drawing.Size(320, 41);
            groupBox8.TabIndex = 116;
            groupBox8.TabStop = false;
            groupBox8.Text = "Rader";
            // 
            // rbOwnInsert
            // 
            rbOwnInsert.Location = new System.Drawing.Point(213, 11);
            rbOwnInsert.Name = "rbOwnInsert";
            rbOwnInsert.Size = new System.Drawing.Size(96, 23);
            rbOwnInsert.TabIndex = 2;
            rbOwnInsert.Text = "Infoga ovanför";
            rbOwnInsert.CheckedChanged += new System.EventHandler(rbOwnInsert_CheckedChanged);
            // 
            // rbOwnLast
            // 
            rbOwnLast.Checked = true;
            rbOwnLast.Location = new System.Drawing.Point(14, 11);
            rbOwnLast.Name = "rbOwnLast";
            rbOwnLast.Size = new System.Drawing.Size(88, 23);
            rbOwnLast.TabIndex = 1;
            rbOwnLast.TabStop = true;
            rbOwnLast.Text = "Lägg till sist";
            rbOwnLast.CheckedChanged += new System.EventHandler(rbOwnLast_CheckedChanged);
            // 
            // rbOwnReplace
            // 
            rbOwnReplace.Location = new System.Drawing.Point(101, 11);
            rbOwnReplace.Name = "rbOwnReplace";
            rbOwnReplace.Size = new System.Drawing.Size(104, 23);
            rbOwnReplace.TabIndex = 0;
            rbOwnReplace.Text = "Ersätt markerad";
            rbOwnReplace.CheckedChanged += new System.EventHandler(rbOwnReplace_CheckedChanged);
            // 
            // lblQual
            // 
            lblQual.Location = new System.Drawing.Point(542, 8);
            lblQual.Name = "lblQual";
            lblQual.Size = new System.Drawing.Size(100, 16);
            lblQual.TabIndex = 38;
            lblQual.Text = "Kvalitet";
            // 
            // lblDim
            // 
            lblDim.Location = new System.Drawing.Point(286, 8);
            lblDim.Name = "lblDim";
            lblDim.Size = new System.Drawing.Size(100, 16);
            lblDim.TabIndex = 36;
            lblDim.Text = "Dimension";
            // 
            // lblProf
            // 
            lblProf.Location = new System.Drawing.Point(160, 8);
            lblProf.Name = "lblProf";
            lblProf.Size = new System.Drawing.Size(100, 16);
            lblProf.TabIndex = 34;
            lblProf.Text = "Produkt";
            // 
            // lblAmou
            // 
            lblAmou.Location = new System.Drawing.Point(485, 8);
            lblAmou.Name = "lblAmou";
            lblAmou.Size = new System.Drawing.Size(40, 16);
            lblAmou.TabIndex = 31;
            lblAmou.Text = "Antal:";
            // 
            // txtNot
            // 
            txtNot.BackColor = System.Drawing.Color.White;
            txtNot.Location = new System.Drawing.Point(8, 63);
            txtNot.MaxLength = 64;
            txtNot.Name = "txtNot";
            txtNot.Size = new System.Drawing.Size(416, 20);
            txtNot.TabIndex = 6;
            // 
            // lblNot
            // 
            lblNot.Location = new System.Drawing.Point(8, 48);
            lblNot.Name = "lblNot";
            lblNot.Size = new System.Drawing.Size(72, 16);
            lblNot.TabIndex = 28;
            lblNot.Text = "Anmärkning:";
            // 
            // lblLeng
            // 
            lblLeng.Location = new System.Drawing.Point(418, 8);
            lblLeng.Name = "lblLeng";
            lblLeng.Size = new System.Drawing.Size(40, 16);
            lblLeng.TabIndex = 6;
            lblLeng.Text = "Längd";
            // 
            // lblCat
            // 
            lblCat.Location = new System.Drawing.Point(8, 8);
            lblCat.Name = "lblCat";
            lblCat.Size = new System.Drawing.Size(100, 16);
            lblCat.TabIndex = 5;
            lblCat.Text = "Kategori";
            // 
            // btnAddOwn
            // 
            btnAddOwn.Image = ((System.Drawing.Image)(resources.GetObject("btnAddOwn.Image")));
            btnAddOwn.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            btnAddOwn.Location = new System.Drawing.Point(888, 46);
            btnAddOwn.Name = "btnAddOwn";
            btnAddOwn.Size = new System.Drawing.Size(178, 45);
            btnAddOwn.TabIndex = 7;
            btnAddOwn.Text = "Lägg till";
            btnAddOwn.Click += new System.EventHandler(btnAddOwn_Click);
            // 
            // tabMachine
            // 
            tabMachine.Controls.Add(groupBox9);
            tabMachine.Controls.Add(label13);
            tabMachine.Controls.Add(txtMachineAmount);
            tabMachine.Controls.Add(txtMachineNotes);
            tabMachine.Controls.Add(label11);
            tabMachine.Controls.Add(txtMachineRunPutTime);
            tabMachine.Controls.Add(txtMachinePutTime);
            tabMachine.Controls.Add(txtMachineTime);
            tabMachine.Controls.Add(cboMachine);
            tabMachine.Controls.Add(label12);
            tabMachine.Controls.Add(label10);
            tabMachine.Controls.Add(label9);
            tabMachine.Controls.Add(lblMachineTime);
            tabMachine.Controls.Add(lblMachine);
            tabMachine.Controls.Add(btnAddMachine);
            tabMachine.ImageIndex = 5;
            tabMachine.Location = new System.Drawing.Point(4, 26);
            tabMachine.Name = "tabMachine";
            tabMachine.Size = new System.Drawing.Size(1127, 100);
            tabMachine.TabIndex = 2;
            tabMachine.Text = "Maskiner";
            tabMachine.ToolTipText = "Ctrl + F6";
            // 
            // groupBox9
            // 
            groupBox9.Controls.Add(rbMachineInsert);
            groupBox9.Controls.Add(rbMachineLast);
            groupBox9.Controls.Add(rbMachineReplace);
            groupBox9.Location = new System.Drawing.Point(562, 50);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new System.Drawing.Size(320, 41);
            groupBox9.TabIndex = 116;
            groupBox9.TabStop = false;
            groupBox9.Text = "Rader";
            // 
            // rbMachineInsert
            // 
            rbMachineInsert.Location = new System.Drawing.Point(213, 11);
            rbMachineInsert.Name = "rbMachineInsert";
            rbMachineInsert.Size = new System.Drawing.Size(96, 24);
            rbMachineInsert.TabIndex = 2;
            rbMachineInsert.Text = "Infoga ovanför";
            rbMachineInsert.CheckedChanged += new System.EventHandler(rbMachineInsert_CheckedChanged);
            // 
            // rbMachineLast
            // 
            rbMachineLast.Checked = true;
            rbMachineLast.Location = new System.Drawing.Point(14, 11);
            rbMachineLast.Name = "rbMachineLast";
            rbMachineLast.Size = new System.Drawing.Size(88, 24);
            rbMachineLast.TabIndex = 1;
            rbMachineLast.TabStop = true;
            rbMachineLast.Text = "Lägg till sist";
            rbMachineLast.CheckedChanged += new System.EventHandler(rbMachineLast_CheckedChanged);
            // 
            // rbMachineReplace
            // 
            rbMachineReplace.Location = new System.Drawing.Point(101, 11);
            rbMachineReplace.Name = "rbMachineReplace";
            rbMachineReplace.Size = new System.Drawing.Size(104, 24);
            rbMachineReplace.TabIndex = 0;
            rbMachineReplace.Text = "Ersätt markerad";
            rbMachineReplace.CheckedChanged += new System.EventHandler(rbMachineReplace_CheckedChanged);
            // 
            // label13
            // 
            label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label13.Location = new System.Drawing.Point(420, 23);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(120, 16);
            label13.TabIndex = 32;
            label13.Text = "Tider anges i minuter";
            // 
            // txtMachineAmount
            // 
            txtMachineAmount.Location = new System.Drawing.Point(153, 23);
            txtMachineAmount.Name = "txtMachineAmount";
            txtMachineAmount.Size = new System.Drawing.Size(48, 20);
            txtMachineAmount.TabIndex = 1;
            txtMachineAmount.Text = "1";
            // 
            // txtMachineNotes
            // 
            txtMachineNotes.BackColor = System.Drawing.Color.White;
            txtMachineNotes.Location = new System.Drawing.Point(8, 63);
            txtMachineNotes.MaxLength = 64;
            txtMachineNotes.Name = "txtMachineNotes";
            txtMachineNotes.Size = new System.Drawing.Size(392, 20);
            txtMachineNotes.TabIndex = 5;
            // 
            // label11
            // 
            label11.Location = new System.Drawing.Point(8, 48);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(72, 16);
            label11.TabIndex = 28;
            label11.Text = "Anmärkning:";
            // 
            // txtMachineRunPutTime
            // 
            txtMachineRunPutTime.Location = new System.Drawing.Point(358, 23);
            txtMachineRunPutTime.Name = "txtMachineRunPutTime";
            txtMachineRunPutTime.Size = new System.Drawing.Size(56, 20);
            txtMachineRunPutTime.TabIndex = 4;
            txtMachineRunPutTime.Text = "0";
            txtMachineRunPutTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtMachineRunPutTime_KeyPress);
            // 
            // txtMachinePutTime
            // 
            txtMachinePutTime.Location = new System.Drawing.Point(286, 23);
            txtMachinePutTime.Name = "txtMachinePutTime";
            txtMachinePutTime.Size = new System.Drawing.Size(56, 20);
            txtMachinePutTime.TabIndex = 3;
            txtMachinePutTime.Text = "0";
            txtMachinePutTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtMachinePutTime_KeyPress);
            // 
            // txtMachineTime
            // 
            txtMachineTime.Location = new System.Drawing.Point(216, 23);
            txtMachineTime.Name = "txtMachineTime";
            txtMachineTime.Size = new System.Drawing.Size(56, 20);
            txtMachineTime.TabIndex = 2;
            txtMachineTime.Text = "0";
            txtMachineTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtMachineTime_KeyPress);
            // 
            // cboMachine
            // 
            cboMachine.Location = new System.Drawing.Point(8, 24);
            cboMachine.Name = "cboMachine";
            cboMachine.Size = new System.Drawing.Size(130, 21);
            cboMachine.TabIndex = 0;
            // 
            // label12
            // 
            label12.Location = new System.Drawing.Point(150, 8);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(40, 16);
            label12.TabIndex = 31;
            label12.Text = "Antal:";
            // 
            // label10
            // 
            label10.Location = new System.Drawing.Point(355, 8);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(72, 16);
            label10.TabIndex = 8;
            label10.Text = "Ställtid i drift";
            // 
            // label9
            // 
            label9.Location = new System.Drawing.Point(286, 8);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(64, 16);
            label9.TabIndex = 7;
            label9.Text = "Ställtid";
            // 
            // lblMachineTime
            // 
            lblMachineTime.Location = new System.Drawing.Point(214, 8);
            lblMachineTime.Name = "lblMachineTime";
            lblMachineTime.Size = new System.Drawing.Size(64, 16);
            lblMachineTime.TabIndex = 6;
            lblMachineTime.Text = "Maskintid";
            // 
            // lblMachine
            // 
            lblMachine.Location = new System.Drawing.Point(8, 8);
            lblMachine.Name = "lblMachine";
            lblMachine.Size = new System.Drawing.Size(100, 16);
            lblMachine.TabIndex = 5;
            lblMachine.Text = "Maskin";
            // 
            // btnAddMachine
            // 
            btnAddMachine.Image = ((System.Drawing.Image)(resources.GetObject("btnAddMachine.Image")));
            btnAddMachine.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            btnAddMachine.Location = new System.Drawing.Point(888, 46);
            btnAddMachine.Name = "btnAddMachine";
            btnAddMachine.Size = new System.Drawing.Size(178, 45);
            btnAddMachine.TabIndex = 6;
            btnAddMachine.Text = "Lägg till";
            btnAddMachine.Click += new System.EventHandler(btnAddMachine_Click);
            // 
            // lblCyttingTypesImage2
            // 
            lblCyttingTypesImage2.Image = ((System.Drawing.Image)(resources.GetObject("lblCyttingTypesImage2.Image")));
            lblCyttingTypesImage2.Location = new System.Drawing.Point(232, 72);
            lblCyttingTypesImage2.Name = "lblCyttingTypesImage2";
            lblCyttingTypesImage2.Size = new System.Drawing.Size(408, 568);
            lblCyttingTypesImage2.TabIndex = 51;
            lblCyttingTypesImage2.Visible = false;
            lblCyttingTypesImage2.Click += new System.EventHandler(lblCyttingTypesImage2_Click);
            // 
            // lblCuttingTypesImage
            // 
            lblCuttingTypesImage.Image = ((System.Drawing.Image)(resources.GetObject("lblCuttingTypesImage.Image")));
            lblCuttingTypesImage.Location = new System.Drawing.Point(240, 80);
            lblCuttingTypesImage.Name = "lblCuttingTypesImage";
            lblCuttingTypesImage.Size = new System.Drawing.Size(400, 568);
            lblCuttingTypesImage.TabIndex = 47;
            lblCuttingTypesImage.Visible = false;
            // 
            // panelTabCtrl
            // 
            panelTabCtrl.Controls.Add(tabCtrl);
            panelTabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            panelTabCtrl.Location = new System.Drawing.Point(0, 0);
            panelTabCtrl.Name = "panelTabCtrl";
            panelTabCtrl.Size = new System.Drawing.Size(1167, 717);
            panelTabCtrl.TabIndex = 1;
            // 
            // tabCtrl
            // 
            tabCtrl.Anchor = System.Windows.Forms.AnchorStyles.None;
            tabCtrl.Controls.Add(tabGeneral);
            tabCtrl.Controls.Add(tabPaint);
            tabCtrl.Controls.Add(tabText);
            tabCtrl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tabCtrl.Location = new System.Drawing.Point(0, 0);
            tabCtrl.Multiline = true;
            tabCtrl.Name = "tabCtrl";
            tabCtrl.SelectedIndex = 0;
            tabCtrl.Size = new System.Drawing.Size(720, 541);
            tabCtrl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            tabCtrl.TabIndex = 0;
            tabCtrl.SelectedIndexChanged += new System.EventHandler(tabCtrl_SelectedIndexChanged);
            // 
            // tabGeneral
            // 
            tabGeneral.Controls.Add(groupBox12);
            tabGeneral.Controls.Add(gbLittra);
            tabGeneral.Controls.Add(btnToSpec);
            tabGeneral.Controls.Add(btnNextTab1);
            tabGeneral.Controls.Add(label1);
            tabGeneral.Controls.Add(txtObjectInfo);
            tabGeneral.Controls.Add(lblObjectName);
            tabGeneral.Controls.Add(gbPrice);
            tabGeneral.Controls.Add(gbMontage);
            tabGeneral.Controls.Add(gbPriceCalc);
            tabGeneral.Controls.Add(gbPaint);
            tabGeneral.Controls.Add(gbWasteCalc);
            tabGeneral.Controls.Add(gbPriceIndex);
            tabGeneral.Controls.Add(gbCutting);
            tabGeneral.Controls.Add(txtObjectName);
            tabGeneral.Location = new System.Drawing.Point(4, 23);
            tabGeneral.Name = "tabGeneral";
            tabGeneral.Size = new System.Drawing.Size(712, 514);
            tabGeneral.TabIndex = 0;
            tabGeneral.Text = "Allmänt";
            // 
            // groupBox12
            // 
            groupBox12.Controls.Add(pictureBox1);
            groupBox12.Controls.Add(checkBox1);
            groupBox12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            groupBox12.Location = new System.Drawing.Point(28, 76);
            groupBox12.Margin = new System.Windows.Forms.Padding(2);
            groupBox12.Name = "groupBox12";
            groupBox12.Padding = new System.Windows.Forms.Padding(2);
            groupBox12.Size = new System.Drawing.Size(667, 54);
            groupBox12.TabIndex = 13;
            groupBox12.TabStop = false;
            groupBox12.Text = "Artiklar utan leverantörspris";
            // 
            // pictureBox1
            // 
            pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pictureBox1.Location = new System.Drawing.Point(14, 20);
            pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(22, 23);
            pictureBox1.TabIndex = 1;
            pictureBox1.TabStop = false;
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Location = new System.Drawing.Point(41, 24);
            checkBox1.Margin = new System.Windows.Forms.Padding(2);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(345, 18);
            checkBox1.TabIndex = 0;
            checkBox1.Text = "Tillåt specning med artiklar som saknar prissättning från leverantör";
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.CheckedChanged += new System.EventHandler(checkBox1_CheckedChanged);
            // 
            // gbLittra
            // 
            gbLittra.Controls.Add(rbLitNone);
            gbLittra.Controls.Add(rbLitAuto);
            gbLittra.Controls.Add(rbLitManuell);
            gbLittra.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gbLittra.Location = new System.Drawing.Point(28, 140);
            gbLittra.Name = "gbLittra";
            gbLittra.Size = new System.Drawing.Size(200, 104);
            gbLittra.TabIndex = 3;
            gbLittra.TabStop = false;
            gbLittra.Text = "Littra";
            // 
            // rbLitNone
            // 
            rbLitNone.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            rbLitNone.Location = new System.Drawing.Point(16, 75);
            rbLitNone.Name = "rbLitNone";
            rbLitNone.Size = new System.Drawing.Size(130, 21);
            rbLitNone.TabIndex = 0;
            rbLitNone.Text = "Ingen littra";
            // 
            // rbLitAuto
            // 
            rbLitAuto.Checked = true;
            rbLitAuto.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            rbLitAuto.Location = new System.Drawing.Point(16, 47);
            rbLitAuto.Name = "rbLitAuto";
            rbLitAuto.Size = new System.Drawing.Size(130, 21);
            rbLitAuto.TabIndex = 2;
            rbLitAuto.TabStop = true;
            rbLitAuto.Text = "Automatisk littrering";
            // 
            // rbLitManuell
            // 
            rbLitManuell.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            rbLitManuell.Location = new System.Drawing.Point(16, 19);
            rbLitManuell.Name = "rbLitManuell";
            rbLitManuell.Size = new System.Drawing.Size(130, 21);
            rbLitManuell.TabIndex = 1;
            rbLitManuell.Text = "Manuell littrering";
            // 
            // btnToSpec
            // 
            btnToSpec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnToSpec.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnToSpec.Location = new System.Drawing.Point(532, 432);
            btnToSpec.Name = "btnToSpec";
            btnToSpec.Size = new System.Drawing.Size(160, 41);
            btnToSpec.TabIndex = 2;
            btnToSpec.Text = "Till specifikation";
            btnToSpec.Click += new System.EventHandler(btnToSpec_Click);
            // 
            // btnNextTab1
            // 
            btnNextTab1.Location = new System.Drawing.Point(617, 420);
            btnNextTab1.Name = "btnNextTab1";
            btnNextTab1.Size = new System.Drawing.Size(75, 23);
            btnNextTab1.TabIndex = 11;
            btnNextTab1.Text = "Nästa >>";
            btnNextTab1.Visible = false;
            btnNextTab1.Click += new System.EventHandler(btnNextTab1_Click);
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(24, 48);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(72, 16);
            label1.TabIndex = 12;
            label1.Text = "Beskrivning:";
            // 
            // txtObjectInfo
            // 
            txtObjectInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtObjectInfo.Location = new System.Drawing.Point(104, 48);
            txtObjectInfo.Name = "txtObjectInfo";
            txtObjectInfo.Size = new System.Drawing.Size(592, 20);
            txtObjectInfo.TabIndex = 2;
            // 
            // lblObjectName
            // 
            lblObjectName.Location = new System.Drawing.Point(24, 24);
            lblObjectName.Name = "lblObjectName";
            lblObjectName.Size = new System.Drawing.Size(72, 16);
            lblObjectName.TabIndex = 10;
            lblObjectName.Text = "Projekt:";
            // 
            // gbPrice
            // 
            gbPrice.Controls.Add(cboSupplier);
            gbPrice.Controls.Add(lblPerCentDiscount);
            gbPrice.Controls.Add(chkSteelPriceKrPerM);
            gbPrice.Controls.Add(txtDiscount);
            gbPrice.Controls.Add(label6);
            gbPrice.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gbPrice.Location = new System.Drawing.Point(28, 252);
            gbPrice.Name = "gbPrice";
            gbPrice.Size = new System.Drawing.Size(200, 192);
            gbPrice.TabIndex = 4;
            gbPrice.TabStop = false;
            gbPrice.Text = "Priser";
            // 
            // cboSupplier
            // 
            cboSupplier.Location = new System.Drawing.Point(16, 41);
            cboSupplier.Name = "cboSupplier";
            cboSupplier.Size = new System.Drawing.Size(152, 22);
            cboSupplier.TabIndex = 1;
            cboSupplier.DropDownClosed += new System.EventHandler(cboSupplier_DropDownClosed);
            // 
            // lblPerCentDiscount
            // 
            lblPerCentDiscount.Location = new System.Drawing.Point(80, 80);
            lblPerCentDiscount.Name = "lblPerCentDiscount";
            lblPerCentDiscount.Size = new System.Drawing.Size(90, 21);
            lblPerCentDiscount.TabIndex = 5;
            lblPerCentDiscount.Text = "% rabatt på stål";
            // 
            // chkSteelPriceKrPerM
            // 
            chkSteelPriceKrPerM.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            chkSteelPriceKrPerM.Location = new System.Drawing.Point(16, 104);
            chkSteelPriceKrPerM.Name = "chkSteelPriceKrPerM";
            chkSteelPriceKrPerM.Size = new System.Drawing.Size(105, 24);
            chkSteelPriceKrPerM.TabIndex = 3;
            chkSteelPriceKrPerM.Text = "Stålpris i kr/m";
            // 
            // txtDiscount
            // 
            txtDiscount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtDiscount.Location = new System.Drawing.Point(16, 78);
            txtDiscount.Name = "txtDiscount";
            txtDiscount.Size = new System.Drawing.Size(56, 20);
            txtDiscount.TabIndex = 2;
            txtDiscount.Text = "0";
            // 
            // label6
            // 
            label6.Location = new System.Drawing.Point(16, 24);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(88, 16);
            label6.TabIndex = 0;
            label6.Text = "Stålleverantör";
            // 
            // gbMontage
            // 
            gbMontage.Controls.Add(rbMontageNo);
            gbMontage.Controls.Add(rbMontageYes);
            gbMontage.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gbMontage.Location = new System.Drawing.Point(460, 252);
            gbMontage.Name = "gbMontage";
            gbMontage.Size = new System.Drawing.Size(232, 48);
        }
    }
}
