/*
 * Configures the option group boxes, paint and text tabs, grid styles, print previews and open
 * panels, then completes initialization and layout.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using NLog;
using VelmeNix.SpecObject;
using Sorter;

namespace Spec
{
    public partial class SpecControl : UserControl
    {
        /// <summary>
        /// Ends with the EndInit and ResumeLayout calls, so it must run last in the control's
        /// initialization.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(SpecControl));
            gbMontage.TabIndex = 9;
            gbMontage.TabStop = false;
            gbMontage.Text = "Montage";
            //
            // rbMontageNo
            //
            this.rbMontageNo.FlatStyle = FlatStyle.Popup;
            this.rbMontageNo.Location = new System.Drawing.Point(120, 20);
            this.rbMontageNo.Name = "rbMontageNo";
            this.rbMontageNo.Size = new System.Drawing.Size(44, 16);
            this.rbMontageNo.TabIndex = 0;
            this.rbMontageNo.Text = "Nej";
            this.rbMontageNo.Click += new EventHandler(this.rbMontageNo_Click);
            //
            // rbMontageYes
            //
            this.rbMontageYes.Checked = true;
            this.rbMontageYes.FlatStyle = FlatStyle.Popup;
            this.rbMontageYes.Location = new System.Drawing.Point(56, 20);
            this.rbMontageYes.Name = "rbMontageYes";
            this.rbMontageYes.Size = new System.Drawing.Size(48, 16);
            this.rbMontageYes.TabIndex = 1;
            this.rbMontageYes.TabStop = true;
            this.rbMontageYes.Text = "Ja";
            this.rbMontageYes.Click += new EventHandler(this.rbMontageYes_Click);
            //
            // gbPriceCalc
            //
            this.gbPriceCalc.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.rbPriceCalcNo,
            this.rbPriceCalcYes});
            this.gbPriceCalc.Font =
                new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
            this.gbPriceCalc.Location = new System.Drawing.Point(460, 140);
            this.gbPriceCalc.Name = "gbPriceCalc";
            this.gbPriceCalc.Size = new System.Drawing.Size(232, 48);
            this.gbPriceCalc.TabIndex = 7;
            this.gbPriceCalc.TabStop = false;
            this.gbPriceCalc.Text = "Prisberäkning";
            //
            // rbPriceCalcNo
            //
            this.rbPriceCalcNo.FlatStyle = FlatStyle.Popup;
            this.rbPriceCalcNo.Location = new System.Drawing.Point(120, 20);
            this.rbPriceCalcNo.Name = "rbPriceCalcNo";
            this.rbPriceCalcNo.Size = new System.Drawing.Size(40, 22);
            this.rbPriceCalcNo.TabIndex = 1;
            this.rbPriceCalcNo.Text = "Nej";
            this.rbPriceCalcNo.CheckedChanged +=
                new System.EventHandler(this.rbPriceCalcNo_CheckedChanged);
            //
            // rbPriceCalcYes
            //
            this.rbPriceCalcYes.Checked = true;
            this.rbPriceCalcYes.FlatStyle = FlatStyle.Popup;
            this.rbPriceCalcYes.Location = new System.Drawing.Point(56, 20);
            this.rbPriceCalcYes.Name = "rbPriceCalcYes";
            this.rbPriceCalcYes.Size = new System.Drawing.Size(40, 22);
            this.rbPriceCalcYes.TabIndex = 0;
            this.rbPriceCalcYes.TabStop = true;
            this.rbPriceCalcYes.Text = "Ja";
            this.rbPriceCalcYes.CheckedChanged +=
                new System.EventHandler(this.rbPriceCalcYes_CheckedChanged);
            //
            // gbPaint
            //
            this.gbPaint.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.chkPaintDisabled,
            this.rbPaintNo,
            this.rbPaintManual,
            this.rbPaintSys1});
            this.gbPaint.Font =
                new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
            this.gbPaint.Location = new System.Drawing.Point(244, 140);
            this.gbPaint.Name = "gbPaint";
            this.gbPaint.Size = new System.Drawing.Size(200, 104);
            this.gbPaint.TabIndex = 5;
            this.gbPaint.TabStop = false;
            this.gbPaint.Text = "Målning (ej Rfr - Alu)";
            //
            // chkPaintDisabled
            //
            this.chkPaintDisabled.Checked = true;
            this.chkPaintDisabled.CheckState = CheckState.Checked;
            this.chkPaintDisabled.FlatStyle = FlatStyle.Popup;
            this.chkPaintDisabled.Location = new System.Drawing.Point(10, 96);
            this.chkPaintDisabled.Name = "chkPaintDisabled";
            this.chkPaintDisabled.Size = new System.Drawing.Size(128, 16);
            this.chkPaintDisabled.TabIndex = 2;
            this.chkPaintDisabled.Text = "Inget målningsindex";
            this.chkPaintDisabled.Visible = false;
            //
            // rbPaintNo
            //
            this.rbPaintNo.FlatStyle = FlatStyle.Popup;
            this.rbPaintNo.Location = new System.Drawing.Point(9, 74);
            this.rbPaintNo.Name = "rbPaintNo";
            this.rbPaintNo.Size = new System.Drawing.Size(184, 26);
            this.rbPaintNo.TabIndex = 3;
            this.rbPaintNo.Text = "Ingen målning";
            //
            // rbPaintManual
            //
            this.rbPaintManual.Checked = true;
            this.rbPaintManual.FlatStyle = FlatStyle.Popup;
            this.rbPaintManual.Location = new System.Drawing.Point(9, 48);
            this.rbPaintManual.Name = "rbPaintManual";
            this.rbPaintManual.Size = new System.Drawing.Size(184, 26);
            this.rbPaintManual.TabIndex = 2;
            this.rbPaintManual.TabStop = true;
            this.rbPaintManual.Text = "Manuell inmatning";
            //
            // rbPaintSys1
            //
            this.rbPaintSys1.FlatStyle = FlatStyle.Popup;
            this.rbPaintSys1.Location = new System.Drawing.Point(9, 22);
            this.rbPaintSys1.Name = "rbPaintSys1";
            this.rbPaintSys1.Size = new System.Drawing.Size(184, 26);
            this.rbPaintSys1.TabIndex = 0;
            this.rbPaintSys1.Text = "Målningssystem 1 som standard";
            //
            // gbWasteCalc
            //
            this.gbWasteCalc.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblKrKg,
            this.txtWasteCost,
            this.lblperCent,
            this.txtWastePercent,
            this.rbWastePercent,
            this.rbWasteCalcDisabeled,
            this.rbWasteCalcByApp});
            this.gbWasteCalc.Font =
                new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
            this.gbWasteCalc.Location = new System.Drawing.Point(460, 308);
            this.gbWasteCalc.Name = "gbWasteCalc";
            this.gbWasteCalc.Size = new System.Drawing.Size(232, 104);
            this.gbWasteCalc.TabIndex = 10;
            this.gbWasteCalc.TabStop = false;
            this.gbWasteCalc.Text = "Spillberäkning";
            //
            // lblKrKg
            //
            this.lblKrKg.Location = new System.Drawing.Point(158, 72);
            this.lblKrKg.Name = "lblKrKg";
            this.lblKrKg.Size = new System.Drawing.Size(40, 16);
            this.lblKrKg.TabIndex = 7;
            this.lblKrKg.Text = "Kr/Kg";
            //
            // txtWasteCost
            //
            this.txtWasteCost.BorderStyle = BorderStyle.FixedSingle;
            this.txtWasteCost.Enabled = false;
            this.txtWasteCost.Location = new System.Drawing.Point(118, 72);
            this.txtWasteCost.Name = "txtWasteCost";
            this.txtWasteCost.Size = new System.Drawing.Size(32, 20);
            this.txtWasteCost.TabIndex = 3;
            this.txtWasteCost.Text = "0";
            //
            // lblperCent
            //
            this.lblperCent.Location = new System.Drawing.Point(96, 72);
            this.lblperCent.Name = "lblperCent";
            this.lblperCent.Size = new System.Drawing.Size(16, 16);
            this.lblperCent.TabIndex = 5;
            this.lblperCent.Text = "%";
            //
            // txtWastePercent
            //
            this.txtWastePercent.BorderStyle = BorderStyle.FixedSingle;
            this.txtWastePercent.Enabled = false;
            this.txtWastePercent.Location = new System.Drawing.Point(58, 72);
            this.txtWastePercent.Name = "txtWastePercent";
            this.txtWastePercent.Size = new System.Drawing.Size(32, 20);
            this.txtWastePercent.TabIndex = 2;
            this.txtWastePercent.Text = "0";
            //
            // rbWastePercent
            //
            this.rbWastePercent.FlatStyle = FlatStyle.Popup;
            this.rbWastePercent.Location = new System.Drawing.Point(8, 72);
            this.rbWastePercent.Name = "rbWastePercent";
            this.rbWastePercent.Size = new System.Drawing.Size(56, 16);
            this.rbWastePercent.TabIndex = 3;
            this.rbWastePercent.Text = "Skrot";
            this.rbWastePercent.CheckedChanged +=
                new System.EventHandler(this.rbWastePercent_CheckedChanged);
            //
            // rbWasteCalcDisabeled
            //
            this.rbWasteCalcDisabeled.FlatStyle = FlatStyle.Popup;
            this.rbWasteCalcDisabeled.Location = new System.Drawing.Point(8, 48);
            this.rbWasteCalcDisabeled.Name = "rbWasteCalcDisabeled";
            this.rbWasteCalcDisabeled.Size = new System.Drawing.Size(160, 16);
            this.rbWasteCalcDisabeled.TabIndex = 2;
            this.rbWasteCalcDisabeled.Text = "Skrotkostnad beräknas inte";
            //
            // rbWasteCalcByApp
            //
            this.rbWasteCalcByApp.Checked = true;
            this.rbWasteCalcByApp.FlatStyle = FlatStyle.Popup;
            this.rbWasteCalcByApp.Location = new System.Drawing.Point(8, 24);
            this.rbWasteCalcByApp.Name = "rbWasteCalcByApp";
            this.rbWasteCalcByApp.Size = new System.Drawing.Size(216, 16);
            this.rbWasteCalcByApp.TabIndex = 4;
            this.rbWasteCalcByApp.TabStop = true;
            this.rbWasteCalcByApp.Text = "Skrotkostnad beräknas av programmet";
            //
            // gbPriceIndex
            //
            this.gbPriceIndex.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.rbPriceIndexNo,
            this.rbPrisIndex4,
            this.rbPrisIndex3,
            this.rbPrisIndex2,
            this.rbPrisIndex1});
            this.gbPriceIndex.Font =
                new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
            this.gbPriceIndex.Location = new System.Drawing.Point(460, 197);
            this.gbPriceIndex.Name = "gbPriceIndex";
            this.gbPriceIndex.Size = new System.Drawing.Size(232, 48);
            this.gbPriceIndex.TabIndex = 8;
            this.gbPriceIndex.TabStop = false;
            this.gbPriceIndex.Text = "Prisindex";
            //
            // rbPriceIndexNo
            //
            this.rbPriceIndexNo.FlatStyle = FlatStyle.Popup;
            this.rbPriceIndexNo.Location = new System.Drawing.Point(186, 20);
            this.rbPriceIndexNo.Name = "rbPriceIndexNo";
            this.rbPriceIndexNo.Size = new System.Drawing.Size(32, 22);
            this.rbPriceIndexNo.TabIndex = 0;
            this.rbPriceIndexNo.Text = "Ej";
            this.rbPriceIndexNo.Click += new EventHandler(this.rbPriceIndexNo_Click);
            //
            // rbPrisIndex4
            //
            this.rbPrisIndex4.FlatStyle = FlatStyle.Popup;
            this.rbPrisIndex4.Location = new System.Drawing.Point(146, 23);
            this.rbPrisIndex4.Name = "rbPrisIndex4";
            this.rbPrisIndex4.Size = new System.Drawing.Size(24, 16);
            this.rbPrisIndex4.TabIndex = 4;
            this.rbPrisIndex4.Text = "4";
            this.rbPrisIndex4.Click += new EventHandler(this.rbPrisIndex4_Click);
            //
            // rbPrisIndex3
            //
            this.rbPrisIndex3.FlatStyle = FlatStyle.Popup;
            this.rbPrisIndex3.Location = new System.Drawing.Point(98, 23);
            this.rbPrisIndex3.Name = "rbPrisIndex3";
            this.rbPrisIndex3.Size = new System.Drawing.Size(32, 16);
            this.rbPrisIndex3.TabIndex = 3;
            this.rbPrisIndex3.Text = "3";
            this.rbPrisIndex3.Click += new EventHandler(this.rbPrisIndex3_Click);
            //
            // rbPrisIndex2
            //
            this.rbPrisIndex2.FlatStyle = FlatStyle.Popup;
            this.rbPrisIndex2.Location = new System.Drawing.Point(58, 23);
            this.rbPrisIndex2.Name = "rbPrisIndex2";
            this.rbPrisIndex2.Size = new System.Drawing.Size(32, 16);
            this.rbPrisIndex2.TabIndex = 2;
            this.rbPrisIndex2.Text = "2";
            this.rbPrisIndex2.Click += new EventHandler(this.rbPrisIndex2_Click);
            //
            // rbPrisIndex1
            //
            this.rbPrisIndex1.Checked = true;
            this.rbPrisIndex1.FlatStyle = FlatStyle.Popup;
            this.rbPrisIndex1.Location = new System.Drawing.Point(10, 23);
            this.rbPrisIndex1.Name = "rbPrisIndex1";
            this.rbPrisIndex1.Size = new System.Drawing.Size(32, 16);
            this.rbPrisIndex1.TabIndex = 1;
            this.rbPrisIndex1.TabStop = true;
            this.rbPrisIndex1.Text = "1";
            this.rbPrisIndex1.Click += new EventHandler(this.rbPrisIndex1_Click);
            //
            // gbCutting
            //
            this.gbCutting.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblSawWidth,
            this.txtSawWidth,
            this.txtOvermeasure,
            this.lblOverMeasure,
            this.chkCutStatedInDegrees,
            this.chkCutList,
            this.rbCutNo,
            this.rbCutManual,
            this.rbCutDiagonal,
            this.rbCutStraight});
            this.gbCutting.Font =
                new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
            this.gbCutting.Location = new System.Drawing.Point(244, 252);
            this.gbCutting.Name = "gbCutting";
            this.gbCutting.Size = new System.Drawing.Size(200, 192);
            this.gbCutting.TabIndex = 6;
            this.gbCutting.TabStop = false;
            this.gbCutting.Text = "Kapning";
            //
            // lblSawWidth
            //
            this.lblSawWidth.Location = new System.Drawing.Point(10, 136);
            this.lblSawWidth.Name = "lblSawWidth";
            this.lblSawWidth.Size = new System.Drawing.Size(64, 24);
            this.lblSawWidth.TabIndex = 8;
            this.lblSawWidth.Text = "Sågbredd";
            this.lblSawWidth.TextAlign = ContentAlignment.MiddleLeft;
            //
            // txtSawWidth
            //
            this.txtSawWidth.BorderStyle = BorderStyle.FixedSingle;
            this.txtSawWidth.Location = new System.Drawing.Point(75, 136);
            this.txtSawWidth.Name = "txtSawWidth";
            this.txtSawWidth.Size = new System.Drawing.Size(32, 20);
            this.txtSawWidth.TabIndex = 3;
            //
            // txtOvermeasure
            //
            this.txtOvermeasure.BorderStyle = BorderStyle.FixedSingle;
            this.txtOvermeasure.Location = new System.Drawing.Point(75, 160);
            this.txtOvermeasure.Name = "txtOvermeasure";
            this.txtOvermeasure.Size = new System.Drawing.Size(32, 20);
            this.txtOvermeasure.TabIndex = 4;
            //
            // lblOverMeasure
            //
            this.lblOverMeasure.Location = new System.Drawing.Point(10, 160);
            this.lblOverMeasure.Name = "lblOverMeasure";
            this.lblOverMeasure.Size = new System.Drawing.Size(64, 24);
            this.lblOverMeasure.TabIndex = 9;
            this.lblOverMeasure.Text = "Övermått";
            this.lblOverMeasure.TextAlign = ContentAlignment.MiddleLeft;
            //
            // chkCutStatedInDegrees
            //
            this.chkCutStatedInDegrees.FlatStyle = FlatStyle.Popup;
            this.chkCutStatedInDegrees.Location = new System.Drawing.Point(10, 110);
            this.chkCutStatedInDegrees.Name = "chkCutStatedInDegrees";
            this.chkCutStatedInDegrees.Size = new System.Drawing.Size(168, 24);
            this.chkCutStatedInDegrees.TabIndex = 7;
            this.chkCutStatedInDegrees.Text = "Snedkapning anges i grader";
            //
            // chkCutList
            //
            this.chkCutList.Checked = true;
            this.chkCutList.CheckState = CheckState.Checked;
            this.chkCutList.FlatStyle = FlatStyle.Popup;
            this.chkCutList.Font =
                new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
            this.chkCutList.Location = new System.Drawing.Point(128, 96);
            this.chkCutList.Name = "chkCutList";
            this.chkCutList.Size = new System.Drawing.Size(80, 16);
            this.chkCutList.TabIndex = 4;
            this.chkCutList.Text = "Kaplista";
            this.chkCutList.Visible = false;
            //
            // rbCutNo
            //
            this.rbCutNo.FlatStyle = FlatStyle.Popup;
            this.rbCutNo.Location = new System.Drawing.Point(9, 86);
            this.rbCutNo.Name = "rbCutNo";
            this.rbCutNo.Size = new System.Drawing.Size(168, 24);
            this.rbCutNo.TabIndex = 6;
            this.rbCutNo.Text = "Ingen kapning";
            //
            // rbCutManual
            //
            this.rbCutManual.FlatStyle = FlatStyle.Popup;
            this.rbCutManual.Location = new System.Drawing.Point(10, 63);
            this.rbCutManual.Name = "rbCutManual";
            this.rbCutManual.Size = new System.Drawing.Size(168, 22);
            this.rbCutManual.TabIndex = 5;
            this.rbCutManual.Text = "Manuell inmatning";
            //
            // rbCutDiagonal
            //
            this.rbCutDiagonal.FlatStyle = FlatStyle.Popup;
            this.rbCutDiagonal.Location = new System.Drawing.Point(10, 42);
            this.rbCutDiagonal.Name = "rbCutDiagonal";
            this.rbCutDiagonal.Size = new System.Drawing.Size(168, 22);
            this.rbCutDiagonal.TabIndex = 4;
            this.rbCutDiagonal.Text = "Sned kapningsstandard";
            //
            // rbCutStraight
            //
            this.rbCutStraight.Checked = true;
            this.rbCutStraight.FlatStyle = FlatStyle.Popup;
            this.rbCutStraight.Location = new System.Drawing.Point(10, 19);
            this.rbCutStraight.Name = "rbCutStraight";
            this.rbCutStraight.Size = new System.Drawing.Size(168, 23);
            this.rbCutStraight.TabIndex = 2;
            this.rbCutStraight.TabStop = true;
            this.rbCutStraight.Text = "Rak kapningsstandard";
            //
            // txtObjectName
            //
            this.txtObjectName.BorderStyle = BorderStyle.FixedSingle;
            this.txtObjectName.Location = new System.Drawing.Point(104, 24);
            this.txtObjectName.Name = "txtObjectName";
            this.txtObjectName.Size = new System.Drawing.Size(592, 20);
            this.txtObjectName.TabIndex = 1;
            //
            // tabPaint
            //
            this.tabPaint.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblPaintSupplier,
            this.btnNextTab2,
            this.btnRemovePaint,
            this.btnAddPaint,
            this.lbPaint,
            this.txtPaintCost,
            this.lblPaintPrice,
            this.cboPaintOption});
            this.tabPaint.Location = new System.Drawing.Point(4, 23);
            this.tabPaint.Name = "tabPaint";
            this.tabPaint.Size = new System.Drawing.Size(712, 514);
            this.tabPaint.TabIndex = 3;
            this.tabPaint.Text = "Ytbehandling";
            //
            // lblPaintSupplier
            //
            this.lblPaintSupplier.Location = new System.Drawing.Point(168, 11);
            this.lblPaintSupplier.Name = "lblPaintSupplier";
            this.lblPaintSupplier.Size = new System.Drawing.Size(256, 16);
            this.lblPaintSupplier.TabIndex = 15;
            this.lblPaintSupplier.Text = "Leverantör:";
            //
            // btnNextTab2
            //
            this.btnNextTab2.Location = new System.Drawing.Point(621, 360);
            this.btnNextTab2.Name = "btnNextTab2";
            this.btnNextTab2.Size = new System.Drawing.Size(75, 23);
            this.btnNextTab2.TabIndex = 14;
            this.btnNextTab2.Text = "Nästa >>";
            this.btnNextTab2.Visible = false;
            this.btnNextTab2.Click += new System.EventHandler(this.btnNextTab1_Click);
            //
            // btnRemovePaint
            //
            this.btnRemovePaint.ImageAlign = ContentAlignment.MiddleRight;
            this.btnRemovePaint.Location = new System.Drawing.Point(472, 360);
            this.btnRemovePaint.Name = "btnRemovePaint";
            this.btnRemovePaint.Size = new System.Drawing.Size(72, 24);
            this.btnRemovePaint.TabIndex = 12;
            this.btnRemovePaint.Text = "Ta bort";
            this.btnRemovePaint.TextAlign = ContentAlignment.MiddleLeft;
            this.btnRemovePaint.Click += new System.EventHandler(this.btnRemovePaint_Click);
            //
            // btnAddPaint
            //
            this.btnAddPaint.Location = new System.Drawing.Point(384, 360);
            this.btnAddPaint.Name = "btnAddPaint";
            this.btnAddPaint.Size = new System.Drawing.Size(80, 24);
            this.btnAddPaint.TabIndex = 11;
            this.btnAddPaint.Text = "Lägg till";
            this.btnAddPaint.Click += new System.EventHandler(this.btnAddPaint_Click);
            //
            // lbPaint
            //
            this.lbPaint.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbPaint.ItemHeight = 14;
            this.lbPaint.Location = new System.Drawing.Point(168, 63);
            this.lbPaint.Name = "lbPaint";
            this.lbPaint.Size = new System.Drawing.Size(376, 200);
            this.lbPaint.TabIndex = 10;
            //
            // txtPaintCost
            //
            this.txtPaintCost.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPaintCost.Location = new System.Drawing.Point(440, 32);
            this.txtPaintCost.Name = "txtPaintCost";
            this.txtPaintCost.Size = new System.Drawing.Size(64, 20);
            this.txtPaintCost.TabIndex = 6;
            //
            // lblPaintPrice
            //
            this.lblPaintPrice.Location = new System.Drawing.Point(512, 34);
            this.lblPaintPrice.Name = "lblPaintPrice";
            this.lblPaintPrice.Size = new System.Drawing.Size(40, 16);
            this.lblPaintPrice.TabIndex = 9;
            this.lblPaintPrice.Text = "kr/kg";
            //
            // cboPaintOption
            //
            this.cboPaintOption.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPaintOption.Location = new System.Drawing.Point(168, 32);
            this.cboPaintOption.Name = "cboPaintOption";
            this.cboPaintOption.Size = new System.Drawing.Size(256, 22);
            this.cboPaintOption.TabIndex = 0;
            this.cboPaintOption.SelectedIndexChanged +=
                new System.EventHandler(this.cboPaintOption_SelectedIndexChanged);
            this.cboPaintOption.Enter += new System.EventHandler(this.cboPaintOption_Enter);
            //
            // tabText
            //
            this.tabText.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.txtSpecText});
            this.tabText.Location = new System.Drawing.Point(4, 23);
            this.tabText.Name = "tabText";
            this.tabText.Size = new System.Drawing.Size(712, 514);
            this.tabText.TabIndex = 1;
            this.tabText.Text = "Fritext";
            //
            // txtSpecText
            //
            this.txtSpecText.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtSpecText.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtSpecText.Location = new System.Drawing.Point(40, 41);
            this.txtSpecText.Name = "txtSpecText";
            this.txtSpecText.Size = new System.Drawing.Size(640, 305);
            this.txtSpecText.TabIndex = 0;
            this.txtSpecText.Text = "";

            //
            // imageList2
            //
            this.imageList2.ImageStream =
                ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imageList2.ImageStream")));
            this.imageList2.Images.AddStrip(new System.Drawing.Bitmap(480, 16));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "list1-0.png");
            this.imageList2.Images.SetKeyName(1, "list1-1.png");
            this.imageList2.Images.SetKeyName(2, "list1-2.png");
            this.imageList2.Images.SetKeyName(3, "list1-3.png");
            this.imageList2.Images.SetKeyName(4, "list1-4.png");
            this.imageList2.Images.SetKeyName(5, "list1-5.png");
            this.imageList2.Images.SetKeyName(6, "list1-6.png");
            this.imageList2.Images.SetKeyName(7, "list1-7.png");
            this.imageList2.Images.SetKeyName(8, "list1-8.png");
            this.imageList2.Images.SetKeyName(9, "list1-9.png");
            this.imageList2.Images.SetKeyName(10, "list1-10.png");
            this.imageList2.Images.SetKeyName(11, "list1-11.png");
            this.imageList2.Images.SetKeyName(12, "list1-12.png");
            this.imageList2.Images.SetKeyName(13, "list1-13.png");
            this.imageList2.Images.SetKeyName(14, "list1-14.png");
            this.imageList2.Images.SetKeyName(15, "list1-15.png");
            this.imageList2.Images.SetKeyName(16, "list1-16.png");
            this.imageList2.Images.SetKeyName(17, "list1-17.png");
            this.imageList2.Images.SetKeyName(18, "list1-18.png");
            this.imageList2.Images.SetKeyName(19, "list1-19.png");
            this.imageList2.Images.SetKeyName(20, "list1-20.png");
            this.imageList2.Images.SetKeyName(21, "list1-21.png");
            this.imageList2.Images.SetKeyName(22, "list1-22.png");
            this.imageList2.Images.SetKeyName(23, "list1-23.png");
            this.imageList2.Images.SetKeyName(24, "list1-24.png");
            this.imageList2.Images.SetKeyName(25, "list1-25.png");
            this.imageList2.Images.SetKeyName(26, "list1-26.png");
            this.imageList2.Images.SetKeyName(27, "list1-27.png");
            this.imageList2.Images.SetKeyName(28, "list1-28.png");
            this.imageList2.Images.SetKeyName(29, "list1-29.png");

            //
            // _dsRecent
            //
            this._dsRecent.DataSetName = "NewDataSet";
            this._dsRecent.Locale = new System.Globalization.CultureInfo("sv-SE");
            //
            // chG
            //
            this.chG.Text = "G";
            this.chG.Width = 30;
            //
            // chPrev
            //
            this.chPrev.Text = "Föreg.";
            //
            // dgStyle
            //
            this.dgStyle.AllowSorting = false;
            this.dgStyle.AlternatingBackColor = System.Drawing.Color.Lavender;
            this.dgStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgStyle.DataGrid = null;
            this.dgStyle.ForeColor = System.Drawing.Color.MidnightBlue;
            this.dgStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.styleLittra,
            this.styleProfil,
            this.styleDimension,
            this.styleLength,
            this.styleQuantity,
            this.styleCuttingType,
            this.styleKMA,
            this.styleKMB,
            this.styleV,
            this.styleM,
            this.styleC,
            this.styleQuality,
            this.styleWeight,
            this.styleSurface,
            this.styleNotes});
            this.dgStyle.GridLineColor = System.Drawing.Color.DarkGray;
            this.dgStyle.HeaderBackColor = System.Drawing.Color.MidnightBlue;
            this.dgStyle.HeaderForeColor = System.Drawing.Color.WhiteSmoke;
            this.dgStyle.LinkColor = System.Drawing.Color.Blue;
            this.dgStyle.MappingName = "TheDefaultTable";
            this.dgStyle.PreferredColumnWidth = 30;
            this.dgStyle.RowHeaderWidth = 20;
            this.dgStyle.SelectionBackColor = System.Drawing.Color.SteelBlue;
            this.dgStyle.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            //
            // styleLittra
            //
            this.styleLittra.Format = "";
            this.styleLittra.FormatInfo = null;
            this.styleLittra.HeaderText = "Littra";
            this.styleLittra.MappingName = "Littra";
            this.styleLittra.NullText = "";
            this.styleLittra.ReadOnly = true;
            this.styleLittra.Width = 177;
            //
            // styleProfil
            //
            this.styleProfil.Format = "";
            this.styleProfil.FormatInfo = null;
            this.styleProfil.HeaderText = "Profil";
            this.styleProfil.MappingName = "Profil";
            this.styleProfil.ReadOnly = true;
            this.styleProfil.Width = 75;
            //
            // styleDimension
            //
            this.styleDimension.Format = "";
            this.styleDimension.FormatInfo = null;
            this.styleDimension.HeaderText = "Dimension";
            this.styleDimension.MappingName = "Dimension";
            this.styleDimension.ReadOnly = true;
            this.styleDimension.Width = 65;
            //
            // styleLength
            //
            this.styleLength.Format = "";
            this.styleLength.FormatInfo = null;
            this.styleLength.HeaderText = "Längd";
            this.styleLength.MappingName = "Längd";
            this.styleLength.ReadOnly = true;
            this.styleLength.Width = 36;
            //
            // styleQuantity
            //
            this.styleQuantity.Format = "";
            this.styleQuantity.FormatInfo = null;
            this.styleQuantity.HeaderText = "Antal";
            this.styleQuantity.MappingName = "Ant";
            this.styleQuantity.ReadOnly = true;
            this.styleQuantity.Width = 37;
            //
            // styleCuttingType
            //
            this.styleCuttingType.Format = "";
            this.styleCuttingType.FormatInfo = null;
            this.styleCuttingType.HeaderText = "KT";
            this.styleCuttingType.MappingName = "KT";
            this.styleCuttingType.ReadOnly = true;
            this.styleCuttingType.Width = 20;
            //
            // styleKMA
            //
            this.styleKMA.Format = "";
            this.styleKMA.FormatInfo = null;
            this.styleKMA.HeaderText = "KMA";
            this.styleKMA.MappingName = "KMA";
            this.styleKMA.ReadOnly = true;
            this.styleKMA.Width = 30;
            //
            // styleKMB
            //
            this.styleKMB.Format = "";
            this.styleKMB.FormatInfo = null;
            this.styleKMB.HeaderText = "KMB";
            this.styleKMB.MappingName = "KMB";
            this.styleKMB.ReadOnly = true;
            this.styleKMB.Width = 30;
            //
            // styleV
            //
            this.styleV.Format = "";
            this.styleV.FormatInfo = null;
            this.styleV.HeaderText = "V";
            this.styleV.MappingName = "V";
            this.styleV.ReadOnly = true;
            this.styleV.Width = 15;
            //
            // styleM
            //
            this.styleM.Format = "";
            this.styleM.FormatInfo = null;
            this.styleM.HeaderText = "M";
            this.styleM.MappingName = "M";
            this.styleM.ReadOnly = true;
            this.styleM.Width = 75;
            //
            // styleC
            //
            this.styleC.Format = "";
            this.styleC.FormatInfo = null;
            this.styleC.HeaderText = "C";
            this.styleC.MappingName = "C";
            this.styleC.ReadOnly = true;
            this.styleC.Width = 15;
            //
            // styleQuality
            //
            this.styleQuality.Format = "";
            this.styleQuality.FormatInfo = null;
            this.styleQuality.HeaderText = "Kvalitet";
            this.styleQuality.MappingName = "Kvalitet";
            this.styleQuality.ReadOnly = true;
            this.styleQuality.Width = 75;
            //
            // styleWeight
            //
            this.styleWeight.Format = "";
            this.styleWeight.FormatInfo = null;
            this.styleWeight.HeaderText = "Vikt";
            this.styleWeight.MappingName = "Vikt";
            this.styleWeight.ReadOnly = true;
            this.styleWeight.Width = 60;
            //
            // styleSurface
            //
            this.styleSurface.Format = "";
            this.styleSurface.FormatInfo = null;
            this.styleSurface.HeaderText = "Yta";
            this.styleSurface.MappingName = "Yta";
            this.styleSurface.ReadOnly = true;
            this.styleSurface.Width = 45;
            //
            // styleNotes
            //
            this.styleNotes.Format = "";
            this.styleNotes.FormatInfo = null;
            this.styleNotes.HeaderText = "Anmärkning";
            this.styleNotes.MappingName = "Anmärkning";
            this.styleNotes.ReadOnly = true;
            this.styleNotes.Width = 140;
            //
            // _theAdapter
            //
            this._theAdapter.MissingMappingAction = System.Data.MissingMappingAction.Ignore;
            this._theAdapter.MissingSchemaAction = System.Data.MissingSchemaAction.Ignore;
            this._theAdapter.SelectCommand = this._theSelectCmd;
            this._theAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Leverantorer", new System.Data.Common.DataColumnMapping[] {
                                                                                                                            new System.Data.Common.DataColumnMapping
                                                                                                                                ("Leverantor",
                                                                                                                                    "Leverantor"),
                                                                                                                            new System.Data.Common.DataColumnMapping
                                                                                                                                ("LeverantorID",
                                                                                                                                    "LeverantorID")})});
            //
            // _theSelectCmd
            //
            this._theSelectCmd.CommandText =
                "SELECT Leverantor, LeverantorID FROM Leverantorer";
            this._theSelectCmd.Connection = this._theDbConn;
            //
            // _dsSupplier
            //
            this._dsSupplier.DataSetName = "SupplierDataSet";
            this._dsSupplier.Locale = new System.Globalization.CultureInfo("sv-SE");
            //
            // _dsResult
            //
            this._dsResult.DataSetName = "resultDataSet";
            this._dsResult.Locale = new System.Globalization.CultureInfo("sv-SE");
            //
            // panelOpenSpec
            //
            this.panelOpenSpec.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.gbHowToOpen,
            this.fileHistory1});
            this.panelOpenSpec.Dock = DockStyle.Fill;
            this.panelOpenSpec.Location = new System.Drawing.Point(0, 0);
            this.panelOpenSpec.Name = "panelOpenSpec";
            this.panelOpenSpec.Size = new System.Drawing.Size(1167, 717);
            this.panelOpenSpec.TabIndex = 1;
            //
            // gbHowToOpen
            //
            this.gbHowToOpen.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.chkUpdatePrice,
            this.rbToResult,
            this.rbToSpecData});
            this.gbHowToOpen.Location = new System.Drawing.Point(84, 476);
            this.gbHowToOpen.Name = "gbHowToOpen";
            this.gbHowToOpen.Size = new System.Drawing.Size(184, 136);
            this.gbHowToOpen.TabIndex = 1;
            this.gbHowToOpen.TabStop = false;
            this.gbHowToOpen.Text = "Hur vill du öppna filen?";
            //
            // chkUpdatePrice
            //
            this.chkUpdatePrice.Location = new System.Drawing.Point(16, 104);
            this.chkUpdatePrice.Name = "chkUpdatePrice";
            this.chkUpdatePrice.Size = new System.Drawing.Size(144, 24);
            this.chkUpdatePrice.TabIndex = 3;
            this.chkUpdatePrice.Text = "Uppdatera priser";
            //
            // rbToResult
            //
            this.rbToResult.Location = new System.Drawing.Point(16, 56);
            this.rbToResult.Name = "rbToResult";
            this.rbToResult.Size = new System.Drawing.Size(152, 24);
            this.rbToResult.TabIndex = 2;
            this.rbToResult.Text = "Till resultat";
            //
            // rbToSpecData
            //
            this.rbToSpecData.Checked = true;
            this.rbToSpecData.Location = new System.Drawing.Point(16, 24);
            this.rbToSpecData.Name = "rbToSpecData";
            this.rbToSpecData.Size = new System.Drawing.Size(152, 24);
            this.rbToSpecData.TabIndex = 0;
            this.rbToSpecData.TabStop = true;
            this.rbToSpecData.Text = "Till stålspecifikation";
            //
            // fileHistory1
            //
            this.fileHistory1.Dock = DockStyle.Fill;
            this.fileHistory1.FileDialogExtentionFilter = "";
            this.fileHistory1.FilePath = "";
            this.fileHistory1.Location = new System.Drawing.Point(0, 0);
            this.fileHistory1.Margin = new Padding(4, 5, 4, 5);
            this.fileHistory1.Name = "fileHistory1";
            this.fileHistory1.Size = new System.Drawing.Size(1167, 717);
            this.fileHistory1.TabIndex = 5;
            this.fileHistory1.Title = "Öppna specifikation";

            //
            // panelOpenPreview
            //
            this.panelOpenPreview.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.prtPrevCont,
            this.groupBox2});
            this.panelOpenPreview.Location = new System.Drawing.Point(0, 0);
            this.panelOpenPreview.Name = "panelOpenPreview";
            this.panelOpenPreview.Size = new System.Drawing.Size(982, 687);
            this.panelOpenPreview.TabIndex = 2;
            this.panelOpenPreview.Visible = false;
            this.panelOpenPreview.Resize += new System.EventHandler(this.panelOpenPreview_Resize);
            //
            // prtPrevCont
            //
            this.prtPrevCont.AutoZoom = false;
            this.prtPrevCont.ContextMenuStrip = this.previewCMenu;
            this.prtPrevCont.Dock = DockStyle.Fill;
            this.prtPrevCont.Location = new System.Drawing.Point(0, 0);
            this.prtPrevCont.Name = "prtPrevCont";
            this.prtPrevCont.Size = new System.Drawing.Size(982, 590);
            this.prtPrevCont.TabIndex = 3;
            this.prtPrevCont.Visible = false;
            this.prtPrevCont.Zoom = 1;
            this.prtPrevCont.MouseWheel +=
                new System.Windows.Forms.MouseEventHandler(this.prtPrevCont_MouseWeel);
            //
            // previewCMenu
            //
            this.previewCMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.previewCMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.orienteringToolStripMenuItem,
            this.zoomToolStripMenuItem,
            this.toolStripSeparator1,
            this.skrivUtToolStripMenuItem,
            this.exporteraToolStripMenuItem});
            this.previewCMenu.Name = "previewCMenu";
            this.previewCMenu.Size = new System.Drawing.Size(135, 98);
            //
            // orienteringToolStripMenuItem
            //
            this.orienteringToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.porträttToolStripMenuItem,
            this.landskapToolStripMenuItem});
            this.orienteringToolStripMenuItem.Enabled = false;
            this.orienteringToolStripMenuItem.Name = "orienteringToolStripMenuItem";
            this.orienteringToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.orienteringToolStripMenuItem.Text = "Orientering";
            this.orienteringToolStripMenuItem.DropDownOpening +=
                new System.EventHandler(this.orienteringToolStripMenuItem_DropDownOpening);
            //
            // porträttToolStripMenuItem
            //
            this.porträttToolStripMenuItem.Checked = true;
            this.porträttToolStripMenuItem.CheckState = CheckState.Checked;
            this.porträttToolStripMenuItem.Name = "porträttToolStripMenuItem";
            this.porträttToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.porträttToolStripMenuItem.Text = "Stående";
            this.porträttToolStripMenuItem.Click +=
                new System.EventHandler(this.porträttToolStripMenuItem_Click);
            //
            // landskapToolStripMenuItem
            //
            this.landskapToolStripMenuItem.Name = "landskapToolStripMenuItem";
            this.landskapToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.landskapToolStripMenuItem.Text = "Liggande";
            this.landskapToolStripMenuItem.Click +=
                new System.EventHandler(this.landskapToolStripMenuItem_Click);
            //
            // zoomToolStripMenuItem
            //
            this.zoomToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem11,
            this.toolStripMenuItem8,
            this.toolStripMenuItem10,
            this.toolStripMenuItem9,
            this.autoZoomToolStripMenuItem});
            this.zoomToolStripMenuItem.Name = "zoomToolStripMenuItem";
            this.zoomToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.zoomToolStripMenuItem.Text = "Zoom";
            //
            // toolStripMenuItem2
            //
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem2.Text = "50%";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            //
            // toolStripMenuItem3
            //
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem3.Text = "60%";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            //
            // toolStripMenuItem4
            //
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem4.Text = "70%";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            //
            // toolStripMenuItem5
            //
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem5.Text = "80%";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            //
            // toolStripMenuItem6
            //
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem6.Text = "90%";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            //
            // toolStripMenuItem7
            //
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem7.Text = "100%";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            //
            // toolStripMenuItem11
            //
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem11.Text = "125%";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.toolStripMenuItem11_Click);
            //
            // toolStripMenuItem8
            //
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem8.Text = "150%";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            //
            // toolStripMenuItem10
            //
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem10.Text = "175%";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem10_Click);
            //
            // toolStripMenuItem9
            //
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem9.Text = "200%";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            //
            // autoZoomToolStripMenuItem
            //
            this.autoZoomToolStripMenuItem.Name = "autoZoomToolStripMenuItem";
            this.autoZoomToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.autoZoomToolStripMenuItem.Text = "Auto";
            this.autoZoomToolStripMenuItem.Click +=
                new System.EventHandler(this.autoZoomToolStripMenuItem_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(131, 6);
            //
            // skrivUtToolStripMenuItem
            //
            this.skrivUtToolStripMenuItem.Name = "skrivUtToolStripMenuItem";
            this.skrivUtToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.skrivUtToolStripMenuItem.Text = "Skriv ut";
            this.skrivUtToolStripMenuItem.Click +=
                new System.EventHandler(this.skrivUtToolStripMenuItem_Click);
            //
            // exporteraToolStripMenuItem
            //
            this.exporteraToolStripMenuItem.Enabled = false;
            this.exporteraToolStripMenuItem.Name = "exporteraToolStripMenuItem";
            this.exporteraToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.exporteraToolStripMenuItem.Text = "Exportera";
            this.exporteraToolStripMenuItem.Click +=
                new System.EventHandler(this.exporteraToolStripMenuItem_Click);
            //
            // groupBox2
            //
            this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnExportToExcel,
            this.rbReport,
            this.btnPrint,
            this.btnShowPreview,
            this.rbWeights,
            this.rbCostSummary,
            this.rbIndata});
            this.groupBox2.Dock = DockStyle.Bottom;
            this.groupBox2.Location = new System.Drawing.Point(0, 590);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(982, 97);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            //
            // btnExportToExcel
            //
            this.btnExportToExcel.Anchor =
                ((AnchorStyles.Top | AnchorStyles.Right));
            this.btnExportToExcel.Enabled = false;
            this.btnExportToExcel.Location = new System.Drawing.Point(857, 51);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(105, 29);
            this.btnExportToExcel.TabIndex = 6;
            this.btnExportToExcel.Text = "Export";
            this.btnExportToExcel.Visible = false;
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            //
            // rbReport
            //
            this.rbReport.Location = new System.Drawing.Point(9, 40);
            this.rbReport.Name = "rbReport";
            this.rbReport.Size = new System.Drawing.Size(144, 24);
            this.rbReport.TabIndex = 5;
            this.rbReport.Text = "Kostnadssammandrag";
            this.rbReport.CheckedChanged +=
                new System.EventHandler(this.rbReport_CheckedChanged);
            //
            // btnPrint
            //
            this.btnPrint.Anchor =
                ((AnchorStyles.Top | AnchorStyles.Right));
            this.btnPrint.Location = new System.Drawing.Point(857, 15);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(105, 29);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "Skriv ut";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            //
            // btnShowPreview
            //
            this.btnShowPreview.Anchor =
                ((AnchorStyles.Top | AnchorStyles.Right));
            this.btnShowPreview.Location = new System.Drawing.Point(746, 15);
            this.btnShowPreview.Name = "btnShowPreview";
            this.btnShowPreview.Size = new System.Drawing.Size(105, 29);
            this.btnShowPreview.TabIndex = 4;
            this.btnShowPreview.Text = "Förhandsgranska";
            this.btnShowPreview.Visible = false;
            this.btnShowPreview.Click += new System.EventHandler(this.btnShowPreview_Click);
            //
            // rbWeights
            //
            this.rbWeights.Location = new System.Drawing.Point(9, 65);
            this.rbWeights.Name = "rbWeights";
            this.rbWeights.Size = new System.Drawing.Size(142, 24);
            this.rbWeights.TabIndex = 2;
            this.rbWeights.Text = "Stålvikter och mängder";
            this.rbWeights.CheckedChanged +=
                new System.EventHandler(this.rbWeights_CheckedChanged);
            //
            // rbCostSummary
            //
            this.rbCostSummary.Location = new System.Drawing.Point(166, 42);
            this.rbCostSummary.Name = "rbCostSummary";
            this.rbCostSummary.Size = new System.Drawing.Size(179, 24);
            this.rbCostSummary.TabIndex = 1;
            this.rbCostSummary.Text = "Kostnadssammandrag (v1)";
            this.rbCostSummary.Visible = false;
            this.rbCostSummary.CheckedChanged +=
                new System.EventHandler(this.rbCostSummary_CheckedChanged);
            //
            // rbIndata
            //
            this.rbIndata.Location = new System.Drawing.Point(9, 15);
            this.rbIndata.Name = "rbIndata";
            this.rbIndata.Size = new System.Drawing.Size(81, 24);
            this.rbIndata.TabIndex = 0;
            this.rbIndata.Text = "Indata";
            this.rbIndata.CheckedChanged += new System.EventHandler(this.rbIndata_CheckedChanged);
            //
            // prtLandscapeDoc
            //
            this.prtLandscapeDoc.PrintPage +=
                new System.Drawing.Printing.PrintPageEventHandler(this.prtLandscapeDoc_PrintPage);
            //
            // prtpreviewdialog
            //
            this.prtpreviewdialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.prtpreviewdialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.prtpreviewdialog.ClientSize = new System.Drawing.Size(400, 300);
            this.prtpreviewdialog.Document = this.prtLandscapeDoc;
            this.prtpreviewdialog.Enabled = true;
            this.prtpreviewdialog.Icon = ((System.Drawing.Icon) (resources.GetObject("prtpreviewdialog.Icon")));
            this.prtpreviewdialog.Name = "prtpreviewdialog";
            this.prtpreviewdialog.Visible = false;
            //
            // prtPortraitDoc
            //
            this.prtPortraitDoc.PrintPage +=
                new System.Drawing.Printing.PrintPageEventHandler(this.prtPortraitDoc_PrintPage);
            //
            // prtPreviewPortrait
            //
            this.prtPreviewPortrait.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.prtPreviewPortrait.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.prtPreviewPortrait.ClientSize = new System.Drawing.Size(400, 300);
            this.prtPreviewPortrait.Document = this.prtPortraitDoc;
            this.prtPreviewPortrait.Enabled = true;
            this.prtPreviewPortrait.Icon =
                ((System.Drawing.Icon) (resources.GetObject("prtPreviewPortrait.Icon")));
            this.prtPreviewPortrait.Name = "prtPreviewPortrait";
            this.prtPreviewPortrait.Visible = false;
            //
            // prtPrintMasses
            //
            this.prtPrintMasses.PrintPage +=
                new System.Drawing.Printing.PrintPageEventHandler(this.prtPrintMasses_PrintPage);
            //
            // prtPreviewMasses
            //
            this.prtPreviewMasses.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.prtPreviewMasses.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.prtPreviewMasses.ClientSize = new System.Drawing.Size(400, 300);
            this.prtPreviewMasses.Document = this.prtPrintMasses;
            this.prtPreviewMasses.Enabled = true;
            this.prtPreviewMasses.Icon =
                ((System.Drawing.Icon) (resources.GetObject("prtPreviewMasses.Icon")));
            this.prtPreviewMasses.Name = "prtPreviewMasses";
            this.prtPreviewMasses.Visible = false;
            //
            // printDocIndata
            //
            this.printDocIndata.PrintPage +=
                new System.Drawing.Printing.PrintPageEventHandler(this.printDocIndata_PrintPage);
            //
            // specificationBindingSource1
            //
            this.specificationBindingSource1.DataSource = typeof(VelmeNix.SpecObject.Specification);
            //
            // SpecificationBindingSource
            //
            this.SpecificationBindingSource.DataSource = typeof(VelmeNix.SpecObject.Specification);
            //
            // SpecControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panelOpenPreview,
            this.panelTabCtrl,
            this.gbMain,
            this.panelOpenSpec});
            this.MinimumSize = new System.Drawing.Size(912, 682);
            this.Name = "SpecControl";
            this.Size = new System.Drawing.Size(1167, 717);
            this.Load += new System.EventHandler(this.SpecControl_Load);
            this.Leave += new System.EventHandler(this.SpecControl_Leave);
            this.Resize += new System.EventHandler(this.SpecControl_Resize);
            ((System.ComponentModel.ISupportInitialize) (this.dsSpec)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.dataTable1)).EndInit();
            this.gbMain.ResumeLayout(false);
            this.panelResult.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.tabResults.ResumeLayout(false);
            this.tpSteelPrice.ResumeLayout(false);
            this.tpSteelPrice.PerformLayout();
            this.gbDiscount.ResumeLayout(false);
            this.gbGivenSteelPrice.ResumeLayout(false);
            this.gbGivenSteelPrice.PerformLayout();
            this.tpCutting.ResumeLayout(false);
            this.gbCuttingResult.ResumeLayout(false);
            this.gbCuttingResult.PerformLayout();
            this.gbProcess.ResumeLayout(false);
            this.gbProcess.PerformLayout();
            this.gbPut.ResumeLayout(false);
            this.gbPut.PerformLayout();
            this.gbPos.ResumeLayout(false);
            this.gbPos.PerformLayout();
            this.gbPaintResult.ResumeLayout(false);
            this.gbPaintResult.PerformLayout();
            this.tpMachineCost.ResumeLayout(false);
            this.tpMachineCost.PerformLayout();
            this.tpOwn.ResumeLayout(false);
            this.tpOwn.PerformLayout();
            this.tpHourCost.ResumeLayout(false);
            this.gbShipping.ResumeLayout(false);
            this.gbShipping.PerformLayout();
            this.gbHour.ResumeLayout(false);
            this.gbHour.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.dgIncrease)).EndInit();
            this.tpMiscCost.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.dgMiscActivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.dgMiscCost)).EndInit();
            this.tpNotes.ResumeLayout(false);
            this.gbSummary.ResumeLayout(false);
            this.gbCutSpec.ResumeLayout(false);
            this.panelSpec.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.gbTeklaImport.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.bgMMtoDegr.ResumeLayout(false);
            this.gbNav.ResumeLayout(false);
            this.tcSpecInput.ResumeLayout(false);
            this.tabGroup.ResumeLayout(false);
            this.tabGroup.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.tabStandard.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tabAluminium.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.tabStainless.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.tabOwnProducts.ResumeLayout(false);
            this.tabOwnProducts.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.tabMachine.ResumeLayout(false);
            this.tabMachine.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.panelTabCtrl.ResumeLayout(false);
            this.tabCtrl.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox1)).EndInit();
            this.gbLittra.ResumeLayout(false);
            this.gbPrice.ResumeLayout(false);
            this.gbPrice.PerformLayout();
            this.gbMontage.ResumeLayout(false);
            this.gbPriceCalc.ResumeLayout(false);
            this.gbPaint.ResumeLayout(false);
            this.gbWasteCalc.ResumeLayout(false);
            this.gbWasteCalc.PerformLayout();
            this.gbPriceIndex.ResumeLayout(false);
            this.gbCutting.ResumeLayout(false);
            this.gbCutting.PerformLayout();
            this.tabPaint.ResumeLayout(false);
            this.tabPaint.PerformLayout();
            this.tabText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this._dsRecent)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._dsSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._dsResult)).EndInit();
            this.panelOpenSpec.ResumeLayout(false);
            this.gbHowToOpen.ResumeLayout(false);
            this.panelOpenPreview.ResumeLayout(false);
            this.previewCMenu.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.specificationBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.SpecificationBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
