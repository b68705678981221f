/*
 * Sets position, size, text and event handlers for the cost labels, cut result lists, material
 * grid, context menu and input tabs.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Imaging;
using ICSharpCode.SharpZipLib.Zip;
using Optimization;
using NLog;
using Microsoft.ApplicationInsights;

namespace Spec {
	public partial class SpecControl : System.Windows.Forms.UserControl
	{
        #region MyRegion

        /// <summary>
        /// The resource manager is created first because the button images and the image list are
        /// read from this control's resources.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecControl));
            this.lblIncreaseSpill.Name = "lblIncreaseSpill";
            this.lblIncreaseSpill.Size = new System.Drawing.Size(72, 16);
            this.lblIncreaseSpill.TabIndex = 16;
            this.lblIncreaseSpill.Text = "0";
            this.lblIncreaseSpill.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblIncreaseShipping
            // 
            this.lblIncreaseShipping.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblIncreaseShipping.Location = new System.Drawing.Point(120, 320);
            this.lblIncreaseShipping.Name = "lblIncreaseShipping";
            this.lblIncreaseShipping.Size = new System.Drawing.Size(72, 16);
            this.lblIncreaseShipping.TabIndex = 15;
            this.lblIncreaseShipping.Text = "0";
            this.lblIncreaseShipping.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblIncreaseMounting
            // 
            this.lblIncreaseMounting.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblIncreaseMounting.Location = new System.Drawing.Point(120, 280);
            this.lblIncreaseMounting.Name = "lblIncreaseMounting";
            this.lblIncreaseMounting.Size = new System.Drawing.Size(72, 16);
            this.lblIncreaseMounting.TabIndex = 14;
            this.lblIncreaseMounting.Text = "0";
            this.lblIncreaseMounting.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblIncreaseWorkshop
            // 
            this.lblIncreaseWorkshop.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblIncreaseWorkshop.Location = new System.Drawing.Point(120, 240);
            this.lblIncreaseWorkshop.Name = "lblIncreaseWorkshop";
            this.lblIncreaseWorkshop.Size = new System.Drawing.Size(72, 16);
            this.lblIncreaseWorkshop.TabIndex = 13;
            this.lblIncreaseWorkshop.Text = "0";
            this.lblIncreaseWorkshop.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblIncreasePaint
            // 
            this.lblIncreasePaint.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblIncreasePaint.Location = new System.Drawing.Point(120, 200);
            this.lblIncreasePaint.Name = "lblIncreasePaint";
            this.lblIncreasePaint.Size = new System.Drawing.Size(72, 16);
            this.lblIncreasePaint.TabIndex = 12;
            this.lblIncreasePaint.Text = "0";
            this.lblIncreasePaint.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblIncreaseCutting
            // 
            this.lblIncreaseCutting.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblIncreaseCutting.Location = new System.Drawing.Point(120, 160);
            this.lblIncreaseCutting.Name = "lblIncreaseCutting";
            this.lblIncreaseCutting.Size = new System.Drawing.Size(72, 16);
            this.lblIncreaseCutting.TabIndex = 11;
            this.lblIncreaseCutting.Text = "0";
            this.lblIncreaseCutting.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblIncreaseMachine
            // 
            this.lblIncreaseMachine.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblIncreaseMachine.Location = new System.Drawing.Point(120, 120);
            this.lblIncreaseMachine.Name = "lblIncreaseMachine";
            this.lblIncreaseMachine.Size = new System.Drawing.Size(72, 16);
            this.lblIncreaseMachine.TabIndex = 10;
            this.lblIncreaseMachine.Text = "0";
            this.lblIncreaseMachine.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblIncreaseSteel
            // 
            this.lblIncreaseSteel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblIncreaseSteel.Location = new System.Drawing.Point(120, 41);
            this.lblIncreaseSteel.Name = "lblIncreaseSteel";
            this.lblIncreaseSteel.Size = new System.Drawing.Size(72, 16);
            this.lblIncreaseSteel.TabIndex = 9;
            this.lblIncreaseSteel.Text = "0";
            this.lblIncreaseSteel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSummarySpill
            // 
            this.lblSummarySpill.Location = new System.Drawing.Point(8, 360);
            this.lblSummarySpill.Name = "lblSummarySpill";
            this.lblSummarySpill.Size = new System.Drawing.Size(104, 16);
            this.lblSummarySpill.TabIndex = 8;
            this.lblSummarySpill.Text = "0";
            this.lblSummarySpill.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSummaryShipping
            // 
            this.lblSummaryShipping.Location = new System.Drawing.Point(8, 320);
            this.lblSummaryShipping.Name = "lblSummaryShipping";
            this.lblSummaryShipping.Size = new System.Drawing.Size(104, 16);
            this.lblSummaryShipping.TabIndex = 7;
            this.lblSummaryShipping.Text = "0";
            this.lblSummaryShipping.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSummaryMounting
            // 
            this.lblSummaryMounting.Location = new System.Drawing.Point(8, 280);
            this.lblSummaryMounting.Name = "lblSummaryMounting";
            this.lblSummaryMounting.Size = new System.Drawing.Size(104, 16);
            this.lblSummaryMounting.TabIndex = 6;
            this.lblSummaryMounting.Text = "0";
            this.lblSummaryMounting.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSummaryWorkshopCost
            // 
            this.lblSummaryWorkshopCost.Location = new System.Drawing.Point(8, 240);
            this.lblSummaryWorkshopCost.Name = "lblSummaryWorkshopCost";
            this.lblSummaryWorkshopCost.Size = new System.Drawing.Size(104, 16);
            this.lblSummaryWorkshopCost.TabIndex = 5;
            this.lblSummaryWorkshopCost.Text = "0";
            this.lblSummaryWorkshopCost.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSummaryPaintCost
            // 
            this.lblSummaryPaintCost.Location = new System.Drawing.Point(8, 200);
            this.lblSummaryPaintCost.Name = "lblSummaryPaintCost";
            this.lblSummaryPaintCost.Size = new System.Drawing.Size(104, 16);
            this.lblSummaryPaintCost.TabIndex = 4;
            this.lblSummaryPaintCost.Text = "0";
            this.lblSummaryPaintCost.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSummaryCuttingCost
            // 
            this.lblSummaryCuttingCost.Location = new System.Drawing.Point(8, 160);
            this.lblSummaryCuttingCost.Name = "lblSummaryCuttingCost";
            this.lblSummaryCuttingCost.Size = new System.Drawing.Size(104, 16);
            this.lblSummaryCuttingCost.TabIndex = 3;
            this.lblSummaryCuttingCost.Text = "0";
            this.lblSummaryCuttingCost.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSummaryMachineCost
            // 
            this.lblSummaryMachineCost.Location = new System.Drawing.Point(8, 120);
            this.lblSummaryMachineCost.Name = "lblSummaryMachineCost";
            this.lblSummaryMachineCost.Size = new System.Drawing.Size(104, 16);
            this.lblSummaryMachineCost.TabIndex = 2;
            this.lblSummaryMachineCost.Text = "0";
            this.lblSummaryMachineCost.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSummarySteelPrice
            // 
            this.lblSummarySteelPrice.Location = new System.Drawing.Point(8, 41);
            this.lblSummarySteelPrice.Name = "lblSummarySteelPrice";
            this.lblSummarySteelPrice.Size = new System.Drawing.Size(104, 16);
            this.lblSummarySteelPrice.TabIndex = 1;
            this.lblSummarySteelPrice.Text = "0";
            this.lblSummarySteelPrice.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSubTotalTb
            // 
            this.lblSubTotalTb.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubTotalTb.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblSubTotalTb.Location = new System.Drawing.Point(101, 448);
            this.lblSubTotalTb.Name = "lblSubTotalTb";
            this.lblSubTotalTb.Size = new System.Drawing.Size(88, 16);
            this.lblSubTotalTb.TabIndex = 38;
            this.lblSubTotalTb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbCutSpec
            // 
            this.gbCutSpec.BackColor = System.Drawing.SystemColors.ControlDark;
            this.gbCutSpec.Controls.Add(this.lvCutsNotDone);
            this.gbCutSpec.Controls.Add(this.lvCutsDone);
            this.gbCutSpec.Controls.Add(this.btnCutSpecClose);
            this.gbCutSpec.Controls.Add(this.lblCutsNotDone);
            this.gbCutSpec.Controls.Add(this.lblCutsDone);
            this.gbCutSpec.Location = new System.Drawing.Point(173, 171);
            this.gbCutSpec.Name = "gbCutSpec";
            this.gbCutSpec.Size = new System.Drawing.Size(520, 400);
            this.gbCutSpec.TabIndex = 4;
            this.gbCutSpec.TabStop = false;
            this.gbCutSpec.Text = "Specifikation utförda/ej utförda kapkostnadsberäkningar";
            this.gbCutSpec.Visible = false;
            // 
            // lvCutsNotDone
            // 
            this.lvCutsNotDone.AllowColumnReorder = true;
            this.lvCutsNotDone.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lvCutsNotDone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvCutsNotDone.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.lvCutsNotDone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvCutsNotDone.ForeColor = System.Drawing.Color.Firebrick;
            this.lvCutsNotDone.FullRowSelect = true;
            this.lvCutsNotDone.GridLines = true;
            this.lvCutsNotDone.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvCutsNotDone.HideSelection = false;
            this.lvCutsNotDone.Location = new System.Drawing.Point(24, 208);
            this.lvCutsNotDone.Name = "lvCutsNotDone";
            this.lvCutsNotDone.Size = new System.Drawing.Size(475, 143);
            this.lvCutsNotDone.TabIndex = 6;
            this.lvCutsNotDone.UseCompatibleStateImageBehavior = false;
            this.lvCutsNotDone.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Typ";
            this.columnHeader1.Width = 130;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Kvalitet";
            this.columnHeader2.Width = 90;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Antal";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader3.Width = 50;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Längd";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "KT";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader5.Width = 45;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "a";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader6.Width = 45;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "b";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader7.Width = 45;
            // 
            // lvCutsDone
            // 
            this.lvCutsDone.AllowColumnReorder = true;
            this.lvCutsDone.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lvCutsDone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvCutsDone.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chType,
            this.chQuality,
            this.chAmount,
            this.chLength,
            this.chKT,
            this.chA,
            this.chB});
            this.lvCutsDone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvCutsDone.ForeColor = System.Drawing.Color.Green;
            this.lvCutsDone.FullRowSelect = true;
            this.lvCutsDone.GridLines = true;
            this.lvCutsDone.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvCutsDone.HideSelection = false;
            this.lvCutsDone.Location = new System.Drawing.Point(24, 41);
            this.lvCutsDone.Name = "lvCutsDone";
            this.lvCutsDone.Size = new System.Drawing.Size(475, 143);
            this.lvCutsDone.TabIndex = 5;
            this.lvCutsDone.UseCompatibleStateImageBehavior = false;
            this.lvCutsDone.View = System.Windows.Forms.View.Details;
            // 
            // chType
            // 
            this.chType.Text = "Typ";
            this.chType.Width = 130;
            // 
            // chQuality
            // 
            this.chQuality.Text = "Kvalitet";
            this.chQuality.Width = 90;
            // 
            // chAmount
            // 
            this.chAmount.Text = "Antal";
            this.chAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chAmount.Width = 50;
            // 
            // chLength
            // 
            this.chLength.Text = "Längd";
            this.chLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chKT
            // 
            this.chKT.Text = "KT";
            this.chKT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chKT.Width = 40;
            // 
            // chA
            // 
            this.chA.Text = "a";
            this.chA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chA.Width = 45;
            // 
            // chB
            // 
            this.chB.Text = "b";
            this.chB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chB.Width = 45;
            // 
            // btnCutSpecClose
            // 
            this.btnCutSpecClose.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCutSpecClose.Location = new System.Drawing.Point(387, 356);
            this.btnCutSpecClose.Name = "btnCutSpecClose";
            this.btnCutSpecClose.Size = new System.Drawing.Size(112, 41);
            this.btnCutSpecClose.TabIndex = 4;
            this.btnCutSpecClose.Text = "Stäng";
            this.btnCutSpecClose.Click += new System.EventHandler(this.btnCutSpecClose_Click);
            // 
            // lblCutsNotDone
            // 
            this.lblCutsNotDone.ForeColor = System.Drawing.Color.Firebrick;
            this.lblCutsNotDone.Location = new System.Drawing.Point(24, 192);
            this.lblCutsNotDone.Name = "lblCutsNotDone";
            this.lblCutsNotDone.Size = new System.Drawing.Size(152, 16);
            this.lblCutsNotDone.TabIndex = 3;
            this.lblCutsNotDone.Text = "Misslyckade beräkningar:";
            // 
            // lblCutsDone
            // 
            this.lblCutsDone.ForeColor = System.Drawing.Color.Green;
            this.lblCutsDone.Location = new System.Drawing.Point(24, 24);
            this.lblCutsDone.Name = "lblCutsDone";
            this.lblCutsDone.Size = new System.Drawing.Size(152, 16);
            this.lblCutsDone.TabIndex = 2;
            this.lblCutsDone.Text = "Lyckade beräkningar:";
            // 
            // panelSpec
            // 
            this.panelSpec.BackColor = System.Drawing.Color.Transparent;
            this.panelSpec.Controls.Add(this.listViewSpec);
            this.panelSpec.Controls.Add(this.pnlBottom);
            this.panelSpec.Controls.Add(this.lblObject);
            this.panelSpec.Controls.Add(this.splitter1);
            this.panelSpec.Controls.Add(this.tcSpecInput);
            this.panelSpec.Controls.Add(this.lblCyttingTypesImage2);
            this.panelSpec.Controls.Add(this.lblCuttingTypesImage);
            this.panelSpec.Location = new System.Drawing.Point(3, 16);
            this.panelSpec.Name = "panelSpec";
            this.panelSpec.Size = new System.Drawing.Size(1135, 663);
            this.panelSpec.TabIndex = 1;
            this.panelSpec.Visible = false;
            // 
            // listViewSpec
            // 
            this.listViewSpec.AutoArrange = false;
            this.listViewSpec.CheckBoxes = true;
            this.listViewSpec.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader29,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20,
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader23,
            this.columnHeader24,
            this.columnHeader25,
            this.columnHeader26,
            this.columnHeader27,
            this.columnHeader28,
            this.columnHeader30,
            this.columnHeader31});
            this.listViewSpec.ContextMenu = this.gridContext;
            this.listViewSpec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewSpec.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewSpec.FullRowSelect = true;
            this.listViewSpec.GridLines = true;
            this.listViewSpec.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewSpec.HideSelection = false;
            this.listViewSpec.Location = new System.Drawing.Point(2, 130);
            this.listViewSpec.MultiSelect = false;
            this.listViewSpec.Name = "listViewSpec";
            this.listViewSpec.Size = new System.Drawing.Size(1133, 453);
            this.listViewSpec.SmallImageList = this.imageList1;
            this.listViewSpec.TabIndex = 113;
            this.listViewSpec.UseCompatibleStateImageBehavior = false;
            this.listViewSpec.View = System.Windows.Forms.View.Details;
            this.listViewSpec.SelectedIndexChanged += new System.EventHandler(this.listViewSpec_SelectedIndexChanged);
            this.listViewSpec.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewSpec_KeyDown);
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "Littra";
            this.columnHeader29.Width = 160;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Profil";
            this.columnHeader15.Width = 70;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Dimension";
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Längd";
            this.columnHeader17.Width = 38;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Antal";
            this.columnHeader18.Width = 34;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "KT";
            this.columnHeader19.Width = 25;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "a";
            this.columnHeader20.Width = 27;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "b";
            this.columnHeader21.Width = 27;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "V";
            this.columnHeader22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader22.Width = 16;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "Måln.";
            this.columnHeader23.Width = 72;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "C";
            this.columnHeader24.Width = 16;
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "Kvalitet";
            this.columnHeader25.Width = 77;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "Vikt";
            this.columnHeader26.Width = 54;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "Yta";
            this.columnHeader27.Width = 45;
            // 
            // columnHeader28
            // 
            this.columnHeader28.Text = "Anmärkning";
            this.columnHeader28.Width = 185;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "";
            this.columnHeader30.Width = 150;
            // 
            // columnHeader31
            // 
            this.columnHeader31.Text = "Ext ID";
            this.columnHeader31.Width = 93;
            // 
            // gridContext
            // 
            this.gridContext.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuCopy,
            this.mnuPaste,
            this.menuItem1,
            this.menuItem2,
            this.menuItem3,
            this.menuItem5,
            this.menuItem4});
            this.gridContext.Popup += new System.EventHandler(this.gridContext_Popup);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Index = 0;
            this.mnuCopy.Text = "Kopiera";
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Index = 1;
            this.mnuPaste.Text = "Klistra in";
            this.mnuPaste.Click += new System.EventHandler(this.mnuPaste_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 2;
            this.menuItem1.Text = "-";
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 3;
            this.menuItem2.Text = "Flytta Upp";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 4;
            this.menuItem3.Text = "Flytta Ner";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 5;
            this.menuItem5.Text = "-";
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 6;
            this.menuItem4.Text = "Ta bort";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.AddStrip(new System.Drawing.Bitmap(128, 16));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder.bmp");
            this.imageList1.Images.SetKeyName(1, "brownbeam.bmp");
            this.imageList1.Images.SetKeyName(2, "bluebeam.bmp");
            this.imageList1.Images.SetKeyName(3, "graybeam.bmp");
            this.imageList1.Images.SetKeyName(4, "factory.bmp");
            this.imageList1.Images.SetKeyName(5, "hammer.png");
            this.imageList1.Images.SetKeyName(6, "paragraph.bmp");
            this.imageList1.Images.SetKeyName(7, "brownestbeam.bmp");
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.groupBox11);
            this.pnlBottom.Controls.Add(this.gbTeklaImport);
            this.pnlBottom.Controls.Add(this.groupBox6);
            this.pnlBottom.Controls.Add(this.groupBox5);
            this.pnlBottom.Controls.Add(this.bgMMtoDegr);
            this.pnlBottom.Controls.Add(this.gbNav);
            this.pnlBottom.Controls.Add(this.btnShowResult);
            this.pnlBottom.Controls.Add(this.btnBack);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(2, 583);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1133, 80);
            this.pnlBottom.TabIndex = 124;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.btnExpToExcel);
            this.groupBox11.Location = new System.Drawing.Point(586, 9);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(83, 65);
            this.groupBox11.TabIndex = 125;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Export";
            // 
            // btnExpToExcel
            // 
            this.btnExpToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExpToExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnExpToExcel.Image")));
            this.btnExpToExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExpToExcel.Location = new System.Drawing.Point(10, 19);
            this.btnExpToExcel.Name = "btnExpToExcel";
            this.btnExpToExcel.Size = new System.Drawing.Size(64, 32);
            this.btnExpToExcel.TabIndex = 119;
            this.btnExpToExcel.Text = "Excel";
            this.btnExpToExcel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExpToExcel.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // gbTeklaImport
            // 
            this.gbTeklaImport.Controls.Add(this.btnSelledor);
            this.gbTeklaImport.Controls.Add(this.btnTeklaImport);
            this.gbTeklaImport.Location = new System.Drawing.Point(389, 8);
            this.gbTeklaImport.Name = "gbTeklaImport";
            this.gbTeklaImport.Size = new System.Drawing.Size(190, 65);
            this.gbTeklaImport.TabIndex = 124;
            this.gbTeklaImport.TabStop = false;
            this.gbTeklaImport.Text = "Importera material";
            // 
            // btnSelledor
            // 
            this.btnSelledor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSelledor.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelledor.ForeColor = System.Drawing.Color.Blue;
            this.btnSelledor.Image = global::Spec.Properties.Resources.selledor_logo;
            this.btnSelledor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelledor.Location = new System.Drawing.Point(90, 19);
            this.btnSelledor.Margin = new System.Windows.Forms.Padding(2);
            this.btnSelledor.Name = "btnSelledor";
            this.btnSelledor.Size = new System.Drawing.Size(92, 32);
            this.btnSelledor.TabIndex = 125;
            this.btnSelledor.Text = "SELLEDOR";
            this.btnSelledor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelledor.UseVisualStyleBackColor = true;
            this.btnSelledor.Click += new System.EventHandler(this.btnSelledor_Click);
            // 
            // btnTeklaImport
            // 
            this.btnTeklaImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTeklaImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTeklaImport.ForeColor = System.Drawing.Color.Red;
            this.btnTeklaImport.Image = global::Spec.Properties.Resources.tekla_logo;
            this.btnTeklaImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTeklaImport.Location = new System.Drawing.Point(8, 19);
            this.btnTeklaImport.Margin = new System.Windows.Forms.Padding(2);
            this.btnTeklaImport.Name = "btnTeklaImport";
            this.btnTeklaImport.Size = new System.Drawing.Size(77, 32);
            this.btnTeklaImport.TabIndex = 124;
            this.btnTeklaImport.Text = "TEKLA";
            this.btnTeklaImport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTeklaImport.UseVisualStyleBackColor = true;
            this.btnTeklaImport.Click += new System.EventHandler(this.btnTeklaImport_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label5);
            this.groupBox6.Controls.Add(this.lblTotalSurface);
            this.groupBox6.Controls.Add(this.lblTotalWeight);
            this.groupBox6.Controls.Add(this.label3);
            this.groupBox6.Location = new System.Drawing.Point(675, 8);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(144, 65);
            this.groupBox6.TabIndex = 123;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Totalt";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 16);
            this.label5.TabIndex = 112;
            this.label5.Text = "Yta:";
            // 
            // lblTotalSurface
            // 
            this.lblTotalSurface.Location = new System.Drawing.Point(40, 32);
            this.lblTotalSurface.Name = "lblTotalSurface";
            this.lblTotalSurface.Size = new System.Drawing.Size(88, 16);
            this.lblTotalSurface.TabIndex = 44;
            this.lblTotalSurface.Text = "0";
            this.lblTotalSurface.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalWeight
            // 
            this.lblTotalWeight.Location = new System.Drawing.Point(40, 16);
            this.lblTotalWeight.Name = "lblTotalWeight";
            this.lblTotalWeight.Size = new System.Drawing.Size(88, 16);
            this.lblTotalWeight.TabIndex = 43;
            this.lblTotalWeight.Text = "0";
            this.lblTotalWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 16);
            this.label3.TabIndex = 111;
            this.label3.Text = "Vikt";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cboFontSize);
            this.groupBox5.Location = new System.Drawing.Point(175, 8);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(80, 65);
            this.groupBox5.TabIndex = 122;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Textstorlek";
            // 
            // cboFontSize
            // 
            this.cboFontSize.Items.AddRange(new object[] {
            "6",
            "7",
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20"});
            this.cboFontSize.Location = new System.Drawing.Point(16, 16);
            this.cboFontSize.Name = "cboFontSize";
            this.cboFontSize.Size = new System.Drawing.Size(48, 21);
            this.cboFontSize.TabIndex = 117;
            this.cboFontSize.Text = "7";
            this.cboFontSize.SelectedIndexChanged += new System.EventHandler(this.cboFontSize_SelectedIndexChanged);
            this.cboFontSize.Leave += new System.EventHandler(this.cboFontSize_Leave);
            // 
            // bgMMtoDegr
            // 
            this.bgMMtoDegr.Controls.Add(this.btnMm2Degr);
            this.bgMMtoDegr.Controls.Add(this.btnDegr2mm);
            this.bgMMtoDegr.Location = new System.Drawing.Point(262, 8);
            this.bgMMtoDegr.Name = "bgMMtoDegr";
            this.bgMMtoDegr.Size = new System.Drawing.Size(120, 65);
            this.bgMMtoDegr.TabIndex = 121;
            this.bgMMtoDegr.TabStop = false;
            this.bgMMtoDegr.Text = "Konv. kapvinkel";
            // 
            // btnMm2Degr
            // 
            this.btnMm2Degr.Location = new System.Drawing.Point(6, 19);
            this.btnMm2Degr.Name = "btnMm2Degr";
            this.btnMm2Degr.Size = new System.Drawing.Size(48, 23);
            this.btnMm2Degr.TabIndex = 1;
            this.btnMm2Degr.Text = "Grader";
            this.btnMm2Degr.Click += new System.EventHandler(this.btnMm2Degr_Click);
            // 
            // btnDegr2mm
            // 
            this.btnDegr2mm.Location = new System.Drawing.Point(66, 19);
            this.btnDegr2mm.Name = "btnDegr2mm";
            this.btnDegr2mm.Size = new System.Drawing.Size(48, 23);
            this.btnDegr2mm.TabIndex = 0;
            this.btnDegr2mm.Text = "mm";
            this.btnDegr2mm.Click += new System.EventHandler(this.btnDegr2mm_Click);
            // 
            // gbNav
            // 
            this.gbNav.Controls.Add(this.btnRowDown);
            this.gbNav.Controls.Add(this.btnRowUp);
            this.gbNav.Controls.Add(this.btnDeleteSelected);
            this.gbNav.Location = new System.Drawing.Point(8, 8);
            this.gbNav.Name = "gbNav";
            this.gbNav.Size = new System.Drawing.Size(160, 65);
            this.gbNav.TabIndex = 56;
            this.gbNav.TabStop = false;
            this.gbNav.Text = "Markerad rad";
            // 
            // btnRowDown
            // 
            this.btnRowDown.Image = ((System.Drawing.Image)(resources.GetObject("btnRowDown.Image")));
            this.btnRowDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRowDown.Location = new System.Drawing.Point(14, 37);
            this.btnRowDown.Name = "btnRowDown";
            this.btnRowDown.Size = new System.Drawing.Size(60, 23);
            this.btnRowDown.TabIndex = 53;
            this.btnRowDown.Text = "Ner";
            this.btnRowDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRowDown.Click += new System.EventHandler(this.btnRowDown_Click);
            // 
            // btnRowUp
            // 
            this.btnRowUp.Image = ((System.Drawing.Image)(resources.GetObject("btnRowUp.Image")));
            this.btnRowUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRowUp.Location = new System.Drawing.Point(14, 15);
            this.btnRowUp.Name = "btnRowUp";
            this.btnRowUp.Size = new System.Drawing.Size(60, 23);
            this.btnRowUp.TabIndex = 52;
            this.btnRowUp.Text = "Upp";
            this.btnRowUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRowUp.Click += new System.EventHandler(this.btnRowUp_Click);
            // 
            // btnDeleteSelected
            // 
            this.btnDeleteSelected.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteSelected.Image")));
            this.btnDeleteSelected.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnDeleteSelected.Location = new System.Drawing.Point(82, 15);
            this.btnDeleteSelected.Name = "btnDeleteSelected";
            this.btnDeleteSelected.Size = new System.Drawing.Size(64, 23);
            this.btnDeleteSelected.TabIndex = 114;
            this.btnDeleteSelected.Text = "Ta bort";
            this.btnDeleteSelected.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteSelected.Click += new System.EventHandler(this.btnDeleteSelected_Click);
            // 
            // btnShowResult
            // 
            this.btnShowResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowResult.Image = ((System.Drawing.Image)(resources.GetObject("btnShowResult.Image")));
            this.btnShowResult.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnShowResult.Location = new System.Drawing.Point(1013, 24);
            this.btnShowResult.Name = "btnShowResult";
            this.btnShowResult.Size = new System.Drawing.Size(98, 39);
            this.btnShowResult.TabIndex = 42;
            this.btnShowResult.Text = "Till Resultat";
            this.btnShowResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnShowResult.Click += new System.EventHandler(this.btnShowResult_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack.Location = new System.Drawing.Point(932, 24);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 39);
            this.btnBack.TabIndex = 55;
            this.btnBack.Text = "Tillbaka";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // lblObject
            // 
            this.lblObject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblObject.AutoEllipsis = true;
            this.lblObject.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblObject.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblObject.Location = new System.Drawing.Point(730, 3);
            this.lblObject.Name = "lblObject";
            this.lblObject.Size = new System.Drawing.Size(394, 17);
            this.lblObject.TabIndex = 1;
            this.lblObject.Text = "Objekt:";
            this.lblObject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 130);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(2, 533);
            this.splitter1.TabIndex = 123;
            this.splitter1.TabStop = false;
            // 
            // tcSpecInput
            // 
            this.tcSpecInput.Controls.Add(this.tabGroup);
            this.tcSpecInput.Controls.Add(this.tabStandard);
            this.tcSpecInput.Controls.Add(this.tabAluminium);
            this.tcSpecInput.Controls.Add(this.tabStainless);
            this.tcSpecInput.Controls.Add(this.tabOwnProducts);
            this.tcSpecInput.Controls.Add(this.tabMachine);
            this.tcSpecInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.tcSpecInput.ImageList = this.imageList1;
            this.tcSpecInput.ItemSize = new System.Drawing.Size(120, 22);
            this.tcSpecInput.Location = new System.Drawing.Point(0, 0);
            this.tcSpecInput.Name = "tcSpecInput";
            this.tcSpecInput.SelectedIndex = 0;
            this.tcSpecInput.ShowToolTips = true;
            this.tcSpecInput.Size = new System.Drawing.Size(1135, 130);
            this.tcSpecInput.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tcSpecInput.TabIndex = 122;
            this.tcSpecInput.SelectedIndexChanged += new System.EventHandler(this.tcSpecInput_SelectedIndexChanged);
            this.tcSpecInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tcSpecInput_KeyDown);
            // 
            // tabGroup
            // 
            this.tabGroup.Controls.Add(this.groupBox10);
            this.tabGroup.Controls.Add(this.lblRubrik);
            this.tabGroup.Controls.Add(this.btnAddGroupRow);
            this.tabGroup.Controls.Add(this.txtGroupName);
            this.tabGroup.ImageIndex = 0;
            this.tabGroup.Location = new System.Drawing.Point(4, 26);
            this.tabGroup.Name = "tabGroup";
            this.tabGroup.Size = new System.Drawing.Size(1127, 100);
            this.tabGroup.TabIndex = 4;
            this.tabGroup.Text = "Rubrikrad";
            this.tabGroup.ToolTipText = "Ctrl + F1";
            // 
            // groupBox10
            // 
            this.groupBox10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox10.Controls.Add(this.rbGroupInsert);
            this.groupBox10.Controls.Add(this.rbGroupLast);
            this.groupBox10.Controls.Add(this.rbGroupReplace);
            this.groupBox10.Location = new System.Drawing.Point(562, 50);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(320, 41);
            this.groupBox10.TabIndex = 117;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Rader";
            // 
            // rbGroupInsert
            // 
            this.rbGroupInsert.Location = new System.Drawing.Point(213, 13);
            this.rbGroupInsert.Name = "rbGroupInsert";
            this.rbGroupInsert.Size = new System.Drawing.Size(96, 19);
            this.rbGroupInsert.TabIndex = 2;
            this.rbGroupInsert.Text = "Infoga ovanför";
            this.rbGroupInsert.CheckedChanged += new System.EventHandler(this.rbGroupInsert_CheckedChanged);
            // 
            // rbGroupLast
            // 
            this.rbGroupLast.Checked = true;
            this.rbGroupLast.Location = new System.Drawing.Point(14, 13);
            this.rbGroupLast.Name = "rbGroupLast";
            this.rbGroupLast.Size = new System.Drawing.Size(88, 19);
            this.rbGroupLast.TabIndex = 1;
            this.rbGroupLast.TabStop = true;
            this.rbGroupLast.Text = "Lägg till sist";
            this.rbGroupLast.CheckedChanged += new System.EventHandler(this.rbGroupLast_CheckedChanged);
            // 
            // rbGroupReplace
            // 
            this.rbGroupReplace.Location = new System.Drawing.Point(104, 13);
            this.rbGroupReplace.Name = "rbGroupReplace";
            this.rbGroupReplace.Size = new System.Drawing.Size(104, 19);
            this.rbGroupReplace.TabIndex = 0;
            this.rbGroupReplace.Text = "Ersätt markerad";
            this.rbGroupReplace.CheckedChanged += new System.EventHandler(this.rbGroupReplace_CheckedChanged);
            // 
            // lblRubrik
            // 
            this.lblRubrik.Location = new System.Drawing.Point(8, 8);
            this.lblRubrik.Name = "lblRubrik";
            this.lblRubrik.Size = new System.Drawing.Size(184, 16);
            this.lblRubrik.TabIndex = 33;
            this.lblRubrik.Text = "Rubrikrad";
            // 
            // btnAddGroupRow
            // 
            this.btnAddGroupRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddGroupRow.Image = ((System.Drawing.Image)(resources.GetObject("btnAddGroupRow.Image")));
            this.btnAddGroupRow.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnAddGroupRow.Location = new System.Drawing.Point(888, 46);
            this.btnAddGroupRow.Name = "btnAddGroupRow";
            this.btnAddGroupRow.Size = new System.Drawing.Size(178, 45);
            this.btnAddGroupRow.TabIndex = 32;
            this.btnAddGroupRow.Text = "Lägg till";
            this.btnAddGroupRow.Click += new System.EventHandler(this.btnAddGroupRow_Click);
            // 
            // txtGroupName
            // 
            this.txtGroupName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGroupName.Location = new System.Drawing.Point(8, 24);
            this.txtGroupName.MaxLength = 112;
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(1058, 20);
            this.txtGroupName.TabIndex = 31;
            this.txtGroupName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGroupName_KeyPress);
            // 
            // tabStandard
            // 
            this.tabStandard.Controls.Add(this.tableLayoutPanel1);
            this.tabStandard.ImageIndex = 1;
            this.tabStandard.Location = new System.Drawing.Point(4, 26);
            this.tabStandard.Name = "tabStandard";
            this.tabStandard.Size = new System.Drawing.Size(1127, 100);
            this.tabStandard.TabIndex = 0;
            this.tabStandard.Text = "Standardmaterial";
            this.tabStandard.ToolTipText = "Ctrl + F2";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 12;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.12381F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.18039F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.21132F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.24224F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.24224F));
            this.tableLayoutPanel1.Controls.Add(this.txtExtData, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblExtData, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtCuttingType, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblNote, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblKMA, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblQuality, 11, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblC, 10, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCuttingType, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblM, 9, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblLength, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtAmount, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblV, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblAmount, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblKMB, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAddToGrid, 11, 2);
            this.tableLayoutPanel1.Controls.Add(this.cboM, 9, 1);
            this.tableLayoutPanel1.Controls.Add(this.cboQuality, 11, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblDimension, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboDimension, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblProfile, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboC, 10, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtLength, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblLittra, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtNote, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cboProfile, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.cboV, 8, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtKMB, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtLittra, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtKMA, 6, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 15, 2, 2);
            this.tableLayoutPanel1.MinimumSize = new System.Drawing.Size(912, 89);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1127, 99);
            this.tableLayoutPanel1.TabIndex = 146;
            // 
            // txtExtData
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txtExtData, 2);
            this.txtExtData.Location = new System.Drawing.Point(455, 66);
            this.txtExtData.Margin = new System.Windows.Forms.Padding(2);
            this.txtExtData.Name = "txtExtData";
            this.txtExtData.Size = new System.Drawing.Size(111, 20);
            this.txtExtData.TabIndex = 177;
            // 
            // lblExtData
            // 
            this.lblExtData.Location = new System.Drawing.Point(456, 48);
            this.lblExtData.Name = "lblExtData";
            this.lblExtData.Size = new System.Drawing.Size(59, 16);
            this.lblExtData.TabIndex = 116;
            this.lblExtData.Text = "Ext Id:";
            // 
            // txtCuttingType
            // 
            this.txtCuttingType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCuttingType.Location = new System.Drawing.Point(571, 24);
            this.txtCuttingType.Name = "txtCuttingType";
            this.txtCuttingType.Size = new System.Drawing.Size(28, 20);
            this.txtCuttingType.TabIndex = 5;
            this.txtCuttingType.Text = "A";
            this.txtCuttingType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCuttingType.TextChanged += new System.EventHandler(this.txtCuttingType_TextChanged);
            this.txtCuttingType.Enter += new System.EventHandler(this.txtCuttingType_Enter);
            this.txtCuttingType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCuttingType_KeyPress);
            this.txtCuttingType.Leave += new System.EventHandler(this.txtCuttingType_Leave);
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(3, 48);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(72, 16);
            this.lblNote.TabIndex = 27;
            this.lblNote.Text = "Anmärkning:";
            // 
            // lblKMA
            // 
            this.lblKMA.Location = new System.Drawing.Point(605, 5);
            this.lblKMA.Name = "lblKMA";
            this.lblKMA.Size = new System.Drawing.Size(22, 16);
            this.lblKMA.TabIndex = 12;
            this.lblKMA.Text = "a:";
            // 
            // lblQuality
            // 
            this.lblQuality.Location = new System.Drawing.Point(945, 5);
            this.lblQuality.Name = "lblQuality";
            this.lblQuality.Size = new System.Drawing.Size(100, 16);
            this.lblQuality.TabIndex = 29;
            this.lblQuality.Text = "Kvalitet:";
            // 
            // lblC
            // 
            this.lblC.Location = new System.Drawing.Point(900, 5);
            this.lblC.Name = "lblC";
            this.lblC.Size = new System.Drawing.Size(16, 16);
            this.lblC.TabIndex = 20;
            this.lblC.Text = "C:";
            // 
            // lblCuttingType
            // 
            this.lblCuttingType.Location = new System.Drawing.Point(571, 5);
            this.lblCuttingType.Name = "lblCuttingType";
            this.lblCuttingType.Size = new System.Drawing.Size(24, 16);
            this.lblCuttingType.TabIndex = 11;
            this.lblCuttingType.Text = "KT:";
            // 
            // lblM
            // 
            this.lblM.Location = new System.Drawing.Point(718, 5);
            this.lblM.Name = "lblM";
            this.lblM.Size = new System.Drawing.Size(125, 16);
            this.lblM.TabIndex = 18;
            this.lblM.Text = "Målningssystem:";
            // 
            // lblLength
            // 
            this.lblLength.Location = new System.Drawing.Point(456, 5);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(40, 16);
            this.lblLength.TabIndex = 7;
            this.lblLength.Text = "Längd";
            // 
            // txtAmount
            // 
            this.txtAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAmount.Location = new System.Drawing.Point(521, 24);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(44, 20);
            this.txtAmount.TabIndex = 4;
            this.txtAmount.Enter += new System.EventHandler(this.txtAmount_Enter);
            this.txtAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            this.txtAmount.Leave += new System.EventHandler(this.txtAmount_Leave);
            // 
            // lblV
            // 
            this.lblV.Location = new System.Drawing.Point(673, 5);
            this.lblV.Name = "lblV";
            this.lblV.Size = new System.Drawing.Size(39, 16);
            this.lblV.TabIndex = 16;
            this.lblV.Text = "V";
            // 
            // lblAmount
            // 
            this.lblAmount.Location = new System.Drawing.Point(521, 5);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(40, 16);
            this.lblAmount.TabIndex = 9;
            this.lblAmount.Text = "Antal:";
            // 
            // lblKMB
            // 
            this.lblKMB.Location = new System.Drawing.Point(639, 5);
            this.lblKMB.Name = "lblKMB";
            this.lblKMB.Size = new System.Drawing.Size(26, 16);
            this.lblKMB.TabIndex = 14;
            this.lblKMB.Text = "b:";
            // 
            // btnAddToGrid
            // 
            this.btnAddToGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddToGrid.Image = ((System.Drawing.Image)(resources.GetObject("btnAddToGrid.Image")));
            this.btnAddToGrid.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnAddToGrid.Location = new System.Drawing.Point(945, 51);
            this.btnAddToGrid.Name = "btnAddToGrid";
            this.tableLayoutPanel1.SetRowSpan(this.btnAddToGrid, 2);
            this.btnAddToGrid.Size = new System.Drawing.Size(179, 49);
            this.btnAddToGrid.TabIndex = 13;
            this.btnAddToGrid.Text = "Lägg till";
            this.btnAddToGrid.Click += new System.EventHandler(this.btnAddToGrid_Click);
            // 
            // cboM
            // 
            this.cboM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboM.Items.AddRange(new object[] {
            ""});
            this.cboM.Location = new System.Drawing.Point(718, 24);
            this.cboM.Name = "cboM";
            this.cboM.Size = new System.Drawing.Size(176, 21);
            this.cboM.TabIndex = 9;
            this.cboM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboM_KeyPress);
            // 
            // cboQuality
            // 
            this.cboQuality.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboQuality.Location = new System.Drawing.Point(945, 24);
            this.cboQuality.Name = "cboQuality";
            this.cboQuality.Size = new System.Drawing.Size(179, 21);
            this.cboQuality.TabIndex = 11;
            this.cboQuality.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboQuality_KeyPress);
            // 
            // lblDimension
            // 
            this.lblDimension.Location = new System.Drawing.Point(283, 5);
            this.lblDimension.Name = "lblDimension";
            this.lblDimension.Size = new System.Drawing.Size(127, 16);
            this.lblDimension.TabIndex = 5;
            this.lblDimension.Text = "Dimension:";
            // 
            // cboDimension
            // 
            this.cboDimension.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboDimension.Location = new System.Drawing.Point(283, 24);
            this.cboDimension.MaxDropDownItems = 30;
            this.cboDimension.Name = "cboDimension";
            this.cboDimension.Size = new System.Drawing.Size(167, 21);
            this.cboDimension.TabIndex = 2;
            this.cboDimension.SelectedIndexChanged += new System.EventHandler(this.cboDimension_SelectedIndexChanged);
            this.cboDimension.TextChanged += new System.EventHandler(this.cboDimension_TextChanged);
            this.cboDimension.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboDimension_KeyDown);
            this.cboDimension.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboDimension_KeyPress);
            this.cboDimension.Leave += new System.EventHandler(this.cboDimension_Leave);
            // 
            // lblProfile
            // 
            this.lblProfile.Location = new System.Drawing.Point(118, 5);
            this.lblProfile.Name = "lblProfile";
            this.lblProfile.Size = new System.Drawing.Size(78, 16);
            this.lblProfile.TabIndex = 4;
            this.lblProfile.Text = "Profil:";
            // 
            // cboC
            // 
            this.cboC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboC.Items.AddRange(new object[] {
            "",
            "C"});
            this.cboC.Location = new System.Drawing.Point(900, 24);
            this.cboC.Name = "cboC";
            this.cboC.Size = new System.Drawing.Size(39, 21);
            this.cboC.TabIndex = 10;
            this.cboC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboC_KeyPress);
            // 
            // txtLength
            // 
            this.txtLength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLength.Location = new System.Drawing.Point(456, 24);
            this.txtLength.Name = "txtLength";
            this.txtLength.Size = new System.Drawing.Size(59, 20);
            this.txtLength.TabIndex = 3;
            this.txtLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLength.TextChanged += new System.EventHandler(this.txtLength_TextChanged);
            this.txtLength.Enter += new System.EventHandler(this.txtLength_Enter);
            this.txtLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLength_KeyPress);
            this.txtLength.Leave += new System.EventHandler(this.txtLength_Leave);
            // 
            // lblLittra
            // 
            this.lblLittra.Location = new System.Drawing.Point(3, 5);
            this.lblLittra.Name = "lblLittra";
            this.lblLittra.Size = new System.Drawing.Size(64, 16);
            this.lblLittra.TabIndex = 1;
            this.lblLittra.Text = "Littra:";
            // 
            // txtNote
            // 
            this.txtNote.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.SetColumnSpan(this.txtNote, 3);
            this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNote.Location = new System.Drawing.Point(3, 67);
            this.txtNote.MaxLength = 64;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(447, 20);
            this.txtNote.TabIndex = 12;
            this.txtNote.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNote_KeyPress);
            // 
            // cboProfile
            // 
            this.cboProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboProfile.Location = new System.Drawing.Point(118, 24);
            this.cboProfile.MaxDropDownItems = 30;
            this.cboProfile.Name = "cboProfile";
            this.cboProfile.Size = new System.Drawing.Size(159, 21);
            this.cboProfile.TabIndex = 1;
            this.cboProfile.SelectedIndexChanged += new System.EventHandler(this.cboProfile_SelectedIndexChanged);
            this.cboProfile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboProfile_KeyDown);
            this.cboProfile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboProfile_KeyPress);
            this.cboProfile.Leave += new System.EventHandler(this.cboProfile_Leave);
            // 
            // groupBox1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox1, 6);
            this.groupBox1.Controls.Add(this.rbInsertAt);
            this.groupBox1.Controls.Add(this.rbAddAfter);
            this.groupBox1.Controls.Add(this.rbReplace);
            this.groupBox1.Location = new System.Drawing.Point(571, 51);
            this.groupBox1.Name = "groupBox1";
            this.tableLayoutPanel1.SetRowSpan(this.groupBox1, 2);
            this.groupBox1.Size = new System.Drawing.Size(320, 41);
            this.groupBox1.TabIndex = 115;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Rader";
            // 
            // rbInsertAt
            // 
            this.rbInsertAt.Location = new System.Drawing.Point(216, 15);
            this.rbInsertAt.Name = "rbInsertAt";
            this.rbInsertAt.Size = new System.Drawing.Size(96, 18);
            this.rbInsertAt.TabIndex = 2;
            this.rbInsertAt.Text = "Infoga ovanför";
            this.rbInsertAt.CheckedChanged += new System.EventHandler(this.rbInsertAt_CheckedChanged);
            // 
            // rbAddAfter
            // 
            this.rbAddAfter.Checked = true;
            this.rbAddAfter.Location = new System.Drawing.Point(16, 15);
            this.rbAddAfter.Name = "rbAddAfter";
            this.rbAddAfter.Size = new System.Drawing.Size(88, 18);
            this.rbAddAfter.TabIndex = 1;
            this.rbAddAfter.TabStop = true;
            this.rbAddAfter.Text = "Lägg till sist";
            this.rbAddAfter.CheckedChanged += new System.EventHandler(this.rbAddAfter_CheckedChanged);
            // 
            // rbReplace
            // 
            this.rbReplace.Location = new System.Drawing.Point(104, 15);
            this.rbReplace.Name = "rbReplace";
            this.rbReplace.Size = new System.Drawing.Size(104, 18);
            this.rbReplace.TabIndex = 0;
            this.rbReplace.Text = "Ersätt markerad";
            this.rbReplace.CheckedChanged += new System.EventHandler(this.rbReplace_CheckedChanged);
            // 
            // cboV
            // 
            this.cboV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboV.Items.AddRange(new object[] {
            "G",
            "M"});
            this.cboV.Location = new System.Drawing.Point(673, 24);
            this.cboV.Name = "cboV";
            this.cboV.Size = new System.Drawing.Size(39, 21);
            this.cboV.TabIndex = 8;
            this.cboV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboV_KeyPress);
            // 
            // txtKMB
            // 
            this.txtKMB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtKMB.Enabled = false;
            this.txtKMB.Location = new System.Drawing.Point(639, 24);
            this.txtKMB.Name = "txtKMB";
            this.txtKMB.Size = new System.Drawing.Size(28, 20);
            this.txtKMB.TabIndex = 7;
            this.txtKMB.Text = "0";
            this.txtKMB.Enter += new System.EventHandler(this.txtKMB_Enter);
            this.txtKMB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKMB_KeyPress);
            this.txtKMB.Leave += new System.EventHandler(this.txtKMB_Leave);
            // 
            // txtLittra
            // 
            this.txtLittra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLittra.Location = new System.Drawing.Point(3, 24);
            this.txtLittra.MaxLength = 100;
            this.txtLittra.Name = "txtLittra";
            this.txtLittra.Size = new System.Drawing.Size(109, 20);
            this.txtLittra.TabIndex = 0;
            this.txtLittra.Enter += new System.EventHandler(this.txtLittra_Enter);
            this.txtLittra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLittra_KeyPress);
            // 
            // txtKMA
            // 
            this.txtKMA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtKMA.Enabled = false;
            this.txtKMA.Location = new System.Drawing.Point(605, 24);
            this.txtKMA.Name = "txtKMA";
            this.txtKMA.Size = new System.Drawing.Size(28, 20);
            this.txtKMA.TabIndex = 6;
            this.txtKMA.Text = "0";
            this.txtKMA.Enter += new System.EventHandler(this.txtKMA_Enter);
            this.txtKMA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKMA_KeyPress);
            this.txtKMA.Leave += new System.EventHandler(this.txtKMA_Leave);
            // 
            // tabAluminium
            // 
            this.tabAluminium.Controls.Add(this.tableLayoutPanel2);
            this.tabAluminium.ImageIndex = 3;
            this.tabAluminium.Location = new System.Drawing.Point(4, 26);
            this.tabAluminium.Name = "tabAluminium";
            this.tabAluminium.Size = new System.Drawing.Size(1127, 100);
            this.tabAluminium.TabIndex = 5;
            this.tabAluminium.Text = "Aluminium";
            this.tabAluminium.ToolTipText = "Ctrl + F4";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 12;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.12381F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.18039F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.21132F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.24224F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.24224F));
            this.tableLayoutPanel2.Controls.Add(this.lblAluExtData, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtAluCuttingType, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblAluNote, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblAluKMA, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblAluQuality, 11, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblAluC, 10, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblAluCuttingType, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblAluLength, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtAluAmount, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblAluV, 8, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblAluAmount, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblAluKMB, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnAluAddToGrid, 11, 2);
            this.tableLayoutPanel2.Controls.Add(this.cboAluM, 9, 1);
            this.tableLayoutPanel2.Controls.Add(this.cboAluQuality, 11, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblAluDimension, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.cboAluDimension, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblAluProfile, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.cboAluC, 10, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtAluLength, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblAluLittra, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtAluNote, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.cboAluProfile, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupBox4, 5, 2);
            this.tableLayoutPanel2.Controls.Add(this.cboAluV, 8, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtAluKMB, 7, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtAluLittra, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtAluKMA, 6, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblAluM, 9, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtAluExtData, 3, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2, 15, 2, 2);
            this.tableLayoutPanel2.MinimumSize = new System.Drawing.Size(912, 89);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
        }

        #endregion
    }
}
