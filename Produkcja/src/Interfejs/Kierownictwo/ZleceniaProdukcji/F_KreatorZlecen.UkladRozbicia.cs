/*
 * Lays out the wizard's result tree, navigation buttons, step indicators and a hidden
 * delivery-code popup.
 */
using Produkcja.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji {
    public partial class F_KreatorZlecen : Form {
        /// <summary>
        /// Ends with EndInit and ResumeLayout calls, so other control setup must run before it.
        /// </summary>
        private void InitializeComponentPart4() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_KreatorZlecen));
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
            tableLayoutPanel11.Controls.Add(simpleButton7, 3, 0);
            tableLayoutPanel11.Controls.Add(simpleButton8, 0, 0);
            tableLayoutPanel11.Controls.Add(simpleButton10, 2, 0);
            tableLayoutPanel11.Controls.Add(f_informator, 1, 0);
            tableLayoutPanel11.Dock = DockStyle.Fill;
            tableLayoutPanel11.Location = new System.Drawing.Point(0, 515);
            tableLayoutPanel11.Margin = new Padding(0);
            tableLayoutPanel11.Name = "tableLayoutPanel11";
            tableLayoutPanel11.RowCount = 1;
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel11.Size = new System.Drawing.Size(1236, 50);
            tableLayoutPanel11.TabIndex = 7;
            // 
            // simpleButton7
            // 
            simpleButton7.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            simpleButton7.Appearance.Options.UseFont = true;
            simpleButton7.Dock = DockStyle.Right;
            simpleButton7.Image = Resources.Arrows_Right_round_icon__1_;
            simpleButton7.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            simpleButton7.Location = new System.Drawing.Point(1007, 3);
            simpleButton7.Name = "simpleButton7";
            simpleButton7.Size = new System.Drawing.Size(226, 44);
            simpleButton7.TabIndex = 1;
            simpleButton7.Text = "&Generuj ZP";
            simpleButton7.Click += new System.EventHandler(simpleButton7_Click);
            // 
            // simpleButton8
            // 
            simpleButton8.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            simpleButton8.Appearance.Options.UseFont = true;
            simpleButton8.Dock = DockStyle.Left;
            simpleButton8.Image = Resources.Arrows_Left_round_icon__1_;
            simpleButton8.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            simpleButton8.Location = new System.Drawing.Point(3, 3);
            simpleButton8.Name = "simpleButton8";
            simpleButton8.Size = new System.Drawing.Size(226, 44);
            simpleButton8.TabIndex = 1;
            simpleButton8.Text = "&Ilości pozycji";
            simpleButton8.Click += new System.EventHandler(simpleButton8_Click);
            // 
            // simpleButton10
            // 
            simpleButton10.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            simpleButton10.Appearance.Options.UseFont = true;
            simpleButton10.Dock = DockStyle.Right;
            simpleButton10.Image = Resources.excel32;
            simpleButton10.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            simpleButton10.Location = new System.Drawing.Point(757, 3);
            simpleButton10.Name = "simpleButton10";
            simpleButton10.Size = new System.Drawing.Size(226, 44);
            simpleButton10.TabIndex = 1;
            simpleButton10.Text = "&Zrzut do Excela";
            simpleButton10.Click += new System.EventHandler(simpleButton10_Click);
            // 
            // f_rozbite
            // 
            f_rozbite.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            treeListColumn2,
            treeListColumn5,
            treeListColumn17,
            treeListColumn18,
            treeListColumn3,
            treeListColumn4,
            treeListColumn6,
            treeListColumn7,
            treeListColumn20,
            treeListColumn9,
            treeListColumn15,
            treeListColumn10,
            treeListColumn22,
            treeListColumn23});

            f_rozbite.Dock = DockStyle.Fill;
            f_rozbite.Location = new System.Drawing.Point(3, 3);
            f_rozbite.LookAndFeel.SkinName = "Office 2010 Silver";
            f_rozbite.LookAndFeel.UseDefaultLookAndFeel = false;
            f_rozbite.Name = "f_rozbite";
            f_rozbite.OptionsPrint.PrintImages = false;
            f_rozbite.OptionsPrint.PrintReportFooter = false;
            f_rozbite.OptionsPrint.PrintTree = false;
            f_rozbite.OptionsPrint.PrintTreeButtons = false;
            f_rozbite.OptionsSelection.MultiSelect = true;
            f_rozbite.Size = new System.Drawing.Size(1230, 509);
            f_rozbite.TabIndex = 8;
            f_rozbite.NodeCellStyle += f_rozbite_NodeCellStyle;             
            // 
            // treeListColumn2
            // 
            treeListColumn2.Caption = "Symbol";
            treeListColumn2.FieldName = "Symbol";
            treeListColumn2.Name = "treeListColumn2";
            treeListColumn2.OptionsColumn.AllowEdit = false;
            treeListColumn2.OptionsColumn.AllowMove = false;
            treeListColumn2.OptionsColumn.ReadOnly = true;
            treeListColumn2.Visible = true;
            treeListColumn2.VisibleIndex = 0;
            treeListColumn2.Width = 130;
            // 
            // treeListColumn5
            // 
            treeListColumn5.Caption = "Nazwa";
            treeListColumn5.FieldName = "Nazwa";
            treeListColumn5.Name = "treeListColumn5";
            treeListColumn5.OptionsColumn.AllowEdit = false;
            treeListColumn5.OptionsColumn.AllowMove = false;
            treeListColumn5.OptionsColumn.ReadOnly = true;
            treeListColumn5.Visible = true;
            treeListColumn5.VisibleIndex = 1;
            treeListColumn5.Width = 200;
            // 
            // treeListColumn17
            // 
            treeListColumn17.Caption = "Opis pozycji";
            treeListColumn17.FieldName = "Opis";
            treeListColumn17.Name = "treeListColumn17";
            treeListColumn17.OptionsColumn.AllowEdit = false;
            treeListColumn17.OptionsColumn.AllowMove = false;
            treeListColumn17.OptionsColumn.ReadOnly = true;
            treeListColumn17.Visible = true;
            treeListColumn17.VisibleIndex = 2;
            treeListColumn17.Width = 101;
            // 
            // treeListColumn18
            // 
            treeListColumn18.Caption = "Kod dostawy";
            treeListColumn18.FieldName = "Kod dostawy";
            treeListColumn18.Name = "treeListColumn18";
            treeListColumn18.OptionsColumn.AllowEdit = false;
            treeListColumn18.OptionsColumn.AllowMove = false;
            treeListColumn18.OptionsColumn.ReadOnly = true;
            treeListColumn18.Visible = true;
            treeListColumn18.VisibleIndex = 3;
            treeListColumn18.Width = 70;
            // 
            // treeListColumn3
            // 
            treeListColumn3.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn3.Caption = "Zlecono / w komplecie";
            treeListColumn3.FieldName = "W komplecie";
            treeListColumn3.Format.FormatString = "{0:# ##0.000}";
            treeListColumn3.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn3.Name = "treeListColumn3";
            treeListColumn3.OptionsColumn.AllowEdit = false;
            treeListColumn3.OptionsColumn.AllowMove = false;
            treeListColumn3.OptionsColumn.ReadOnly = true;
            treeListColumn3.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            treeListColumn3.Visible = true;
            treeListColumn3.VisibleIndex = 4;
            treeListColumn3.Width = 112;
            // 
            // treeListColumn4
            // 
            treeListColumn4.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn4.Caption = "Potrzeba";
            treeListColumn4.FieldName = "Potrzeba";
            treeListColumn4.Format.FormatString = "{0:# ##0.000}";
            treeListColumn4.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn4.Name = "treeListColumn4";
            treeListColumn4.OptionsColumn.AllowEdit = false;
            treeListColumn4.OptionsColumn.AllowMove = false;
            treeListColumn4.OptionsColumn.ReadOnly = true;
            treeListColumn4.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            treeListColumn4.Visible = true;
            treeListColumn4.VisibleIndex = 5;
            treeListColumn4.Width = 104;
            // 
            // treeListColumn6
            // 
            treeListColumn6.Caption = "Jm";
            treeListColumn6.FieldName = "Jm";
            treeListColumn6.Name = "treeListColumn6";
            treeListColumn6.OptionsColumn.AllowEdit = false;
            treeListColumn6.OptionsColumn.AllowMove = false;
            treeListColumn6.OptionsColumn.ReadOnly = true;
            treeListColumn6.Visible = true;
            treeListColumn6.VisibleIndex = 6;
            treeListColumn6.Width = 47;
            // 
            // treeListColumn7
            // 
            treeListColumn7.Caption = "Rodzaj";
            treeListColumn7.FieldName = "Rodzaj";
            treeListColumn7.Name = "treeListColumn7";
            treeListColumn7.OptionsColumn.AllowEdit = false;
            treeListColumn7.OptionsColumn.AllowMove = false;
            treeListColumn7.OptionsColumn.ReadOnly = true;
            treeListColumn7.Visible = true;
            treeListColumn7.VisibleIndex = 7;
            treeListColumn7.Width = 68;
            // 
            // treeListColumn20
            // 
            treeListColumn20.Caption = "Magazyny";
            treeListColumn20.FieldName = "Magazyny";
            treeListColumn20.Name = "treeListColumn20";
            treeListColumn20.OptionsColumn.AllowEdit = false;
            treeListColumn20.OptionsColumn.AllowMove = false;
            treeListColumn20.OptionsColumn.ReadOnly = true;
            treeListColumn20.Visible = true;
            treeListColumn20.VisibleIndex = 8;
            treeListColumn20.Width = 62;
            // 
            // treeListColumn9
            // 
            treeListColumn9.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn9.Caption = "Stan mag.";
            treeListColumn9.FieldName = "Stan mag.";
            treeListColumn9.Format.FormatString = "{0:# ##0.000}";
            treeListColumn9.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn9.Name = "treeListColumn9";
            treeListColumn9.OptionsColumn.AllowEdit = false;
            treeListColumn9.OptionsColumn.AllowMove = false;
            treeListColumn9.OptionsColumn.ReadOnly = true;
            treeListColumn9.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            treeListColumn9.Visible = true;
            treeListColumn9.VisibleIndex = 9;
            treeListColumn9.Width = 94;
            // 
            // treeListColumn15
            // 
            treeListColumn15.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn15.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn15.Caption = "Stan minimalny";
            treeListColumn15.FieldName = "Stan minimalny";
            treeListColumn15.Format.FormatString = "{0:# ##0.000}";
            treeListColumn15.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn15.Name = "treeListColumn15";
            treeListColumn15.OptionsColumn.AllowEdit = false;
            treeListColumn15.OptionsColumn.AllowMove = false;
            treeListColumn15.OptionsColumn.ReadOnly = true;
            treeListColumn15.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            treeListColumn15.Visible = true;
            treeListColumn15.VisibleIndex = 10;
            treeListColumn15.Width = 92;
            // 
            // treeListColumn10
            // 
            treeListColumn10.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn10.Caption = "Trzeba wyprodukować/zamówić";
            treeListColumn10.FieldName = "Do wyprodukowania/zamówienia";
            treeListColumn10.Format.FormatString = "{0:# ##0.000}";
            treeListColumn10.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn10.Name = "treeListColumn10";
            treeListColumn10.OptionsColumn.AllowEdit = false;
            treeListColumn10.OptionsColumn.AllowMove = false;
            treeListColumn10.OptionsColumn.ReadOnly = true;
            treeListColumn10.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            treeListColumn10.Visible = true;
            treeListColumn10.VisibleIndex = 11;
            treeListColumn10.Width = 132;
            // 
            // treeListColumn22
            // 
            treeListColumn22.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn22.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn22.Caption = "Zapotrzebowanie";
            treeListColumn22.FieldName = "Zapotrzebowanie";
            treeListColumn22.Format.FormatString = "{0:# ##0.000}";
            treeListColumn22.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn22.Name = "treeListColumn22";
            treeListColumn22.OptionsColumn.AllowEdit = false;
            treeListColumn22.OptionsColumn.AllowMove = false;
            treeListColumn22.OptionsColumn.ReadOnly = true;
            treeListColumn22.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            treeListColumn22.Visible = true;
            treeListColumn22.VisibleIndex = 12;
            treeListColumn22.Width = 50;
            // 
            // treeListColumn23
            // 
            treeListColumn23.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn23.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn23.Caption = "Dostępne w firmie";
            treeListColumn23.FieldName = "Dostępne w firmie";
            treeListColumn23.Format.FormatString = "{0:# ##0.000}";
            treeListColumn23.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn23.Name = "treeListColumn23";
            treeListColumn23.OptionsColumn.AllowEdit = false;
            treeListColumn23.OptionsColumn.AllowMove = false;
            treeListColumn23.OptionsColumn.ReadOnly = true;
            treeListColumn23.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            treeListColumn23.Visible = true;
            treeListColumn23.VisibleIndex = 13;
            treeListColumn23.Width = 50;
            // 
            // adGrupa1
            // 
            adGrupa1.Appearance.BackColor = Color.FromArgb(224, 224, 224);
            adGrupa1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            adGrupa1.Appearance.Options.UseBackColor = true;
            adGrupa1.Appearance.Options.UseFont = true;
            adGrupa1.AppearanceCaption.BackColor = Color.FromArgb(0, 64, 0);
            adGrupa1.AppearanceCaption.BackColor2 = Color.FromArgb(0, 192, 0);
            adGrupa1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            adGrupa1.AppearanceCaption.Options.UseBackColor = true;
            adGrupa1.AppearanceCaption.Options.UseFont = true;
            adGrupa1.CaptionImagePadding = new Padding(-3, -1, 0, 0);
            adGrupa1.CaptionKolor = adKontrolki.ZestawKolorow.Pomaranczowy;
            adGrupa1.Controls.Add(this.tableLayoutPanel12);
            adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            adGrupa1.Dock = DockStyle.Fill;
            adGrupa1.HasloWiki = "";
            adGrupa1.Location = new Point(0, 0);
            adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            adGrupa1.Name = "adGrupa1";
            adGrupa1.Size = new Size(1264, 681);
            adGrupa1.TabIndex = 1;
            adGrupa1.Text = "Kreator zleceń produkcji";
            adGrupa1.Zwiniety = false;
            adGrupa1.ZwinOdwrotneIkony = false;
            adGrupa1.ZwinRozwin = false;
            // 
            // tableLayoutPanel12
            // 
            tableLayoutPanel12.ColumnCount = 1;
            tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel12.Controls.Add(adSliderPanel1, 0, 1);
            tableLayoutPanel12.Controls.Add(this.tableLayoutPanel13, 0, 0);
            tableLayoutPanel12.Dock = DockStyle.Fill;
            tableLayoutPanel12.Location = new Point(2, 24);
            tableLayoutPanel12.Name = "tableLayoutPanel12";
            tableLayoutPanel12.RowCount = 2;
            tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel12.Size = new Size(1260, 655);
            tableLayoutPanel12.TabIndex = 1;

            
            // 
            // tableLayoutPanel13
            // 
            tableLayoutPanel13.ColumnCount = 5;
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel13.Controls.Add(f_z1, 0, 0);
            tableLayoutPanel13.Controls.Add(f_z2, 1, 0);
            tableLayoutPanel13.Controls.Add(f_z3, 2, 0);
            tableLayoutPanel13.Controls.Add(f_z4, 3, 0);
            tableLayoutPanel13.Controls.Add(f_z5, 4, 0);
            tableLayoutPanel13.Dock = DockStyle.Fill;
            tableLayoutPanel13.Location = new Point(3, 3);
            tableLayoutPanel13.Margin = new Padding(3, 3, 3, 0);
            tableLayoutPanel13.Name = "tableLayoutPanel13";
            tableLayoutPanel13.RowCount = 1;
            tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel13.Size = new Size(1254, 23);
            tableLayoutPanel13.TabIndex = 1;
            // 
            // f_z1
            // 
            f_z1.AutoSize = true;
            f_z1.Checked = true;
            f_z1.Dock = DockStyle.Bottom;
            f_z1.Enabled = false;
            f_z1.Location = new Point(3, 3);
            f_z1.Name = "f_z1";
            f_z1.Size = new Size(244, 17);
            f_z1.TabIndex = 0;
            f_z1.TabStop = true;
            f_z1.Text = "1. Wybór dokumentów ZK";
            f_z1.UseVisualStyleBackColor = true;
            // 
            // f_z2
            // 
            f_z2.AutoSize = true;
            f_z2.Dock = DockStyle.Bottom;
            f_z2.Enabled = false;
            f_z2.Location = new Point(253, 3);
            f_z2.Name = "f_z2";
            f_z2.Size = new Size(244, 17);
            f_z2.TabIndex = 0;
            f_z2.Text = "2. Wybór pozycji dokumentów";
            f_z2.UseVisualStyleBackColor = true;
            // 
            // f_z3
            // 
            f_z3.AutoSize = true;
            f_z3.Dock = DockStyle.Bottom;
            f_z3.Enabled = false;
            f_z3.Location = new Point(503, 3);
            f_z3.Name = "f_z3";
            f_z3.Size = new Size(244, 17);
            f_z3.TabIndex = 0;
            f_z3.Text = "3. Wybór magazynów";
            f_z3.UseVisualStyleBackColor = true;
            // 
            // f_z4
            // 
            f_z4.AutoSize = true;
            f_z4.Dock = DockStyle.Bottom;
            f_z4.Enabled = false;
            f_z4.Location = new Point(753, 3);
            f_z4.Name = "f_z4";
            f_z4.Size = new Size(244, 17);
            f_z4.TabIndex = 0;
            f_z4.Text = "4. Wielkość realizowanych zleceń";
            f_z4.UseVisualStyleBackColor = true;
            // 
            // f_z5
            // 
            f_z5.AutoSize = true;
            f_z5.Dock = DockStyle.Bottom;
            f_z5.Enabled = false;
            f_z5.Location = new Point(1003, 3);
            f_z5.Name = "f_z5";
            f_z5.Size = new Size(248, 17);
            f_z5.TabIndex = 0;
            f_z5.Text = "5. Szczegóły realizacji";
            f_z5.UseVisualStyleBackColor = true;
            // 
            // f_panelKodyDostaw
            // 
            f_panelKodyDostaw.BackColor = Color.Gray;
            f_panelKodyDostaw.Controls.Add(this.f_xKodyDostaw);
            f_panelKodyDostaw.Controls.Add(this.f_kodyDostaw);
            f_panelKodyDostaw.Location = new System.Drawing.Point(82, 405);
            f_panelKodyDostaw.Name = "f_panelKodyDostaw";
            f_panelKodyDostaw.Size = new System.Drawing.Size(754, 100);
            f_panelKodyDostaw.TabIndex = 2;
            f_panelKodyDostaw.Visible = false;
            // 
            // f_xKodyDostaw
            // 
            f_xKodyDostaw.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            f_xKodyDostaw.Location = new System.Drawing.Point(730, 2);
            f_xKodyDostaw.Name = "f_xKodyDostaw";
            f_xKodyDostaw.Size = new System.Drawing.Size(22, 22);
            f_xKodyDostaw.TabIndex = 1;
            f_xKodyDostaw.Text = "X";
            f_xKodyDostaw.UseVisualStyleBackColor = true;
            f_xKodyDostaw.Click += new EventHandler(f_xKodyDostaw_Click);
            // 
            // f_kodyDostaw
            // 
            f_kodyDostaw.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            f_kodyDostaw.GridButton = null;
            f_kodyDostaw.Location = new System.Drawing.Point(2, 3);
            f_kodyDostaw.LookAndFeel.SkinName = "Office 2010 Silver";
            f_kodyDostaw.LookAndFeel.UseDefaultLookAndFeel = false;
            f_kodyDostaw.MainView = this.f_kodyDostaw_view;
            f_kodyDostaw.Margin = new Padding(2);
            f_kodyDostaw.Name = "f_kodyDostaw";
            f_kodyDostaw.PodlaczoneFiltry = ((Dictionary<int, adKontrolki.GridScheme.adFiltr>)(resources.GetObject("f_kodyDostaw.PodlaczoneFiltry")));
            f_kodyDostaw.Size = new System.Drawing.Size(750, 95);
            f_kodyDostaw.TabIndex = 0;
            f_kodyDostaw.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.f_kodyDostaw_view });
            f_kodyDostaw.Click += new EventHandler(f_kodyDostaw_Click);
            // 
            // f_kodyDostaw_view
            // 
            f_kodyDostaw_view.Appearance.ColumnFilterButton.BackColor = Color.FromArgb(255, 0, 0);
            f_kodyDostaw_view.Appearance.ColumnFilterButton.BackColor2 = Color.FromArgb(0, 255, 0);
            f_kodyDostaw_view.Appearance.ColumnFilterButton.BorderColor = Color.FromArgb(0, 0, 255);
            f_kodyDostaw_view.Appearance.ColumnFilterButton.ForeColor = Color.Gray;
            f_kodyDostaw_view.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            f_kodyDostaw_view.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            f_kodyDostaw_view.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            f_kodyDostaw_view.Appearance.ColumnFilterButtonActive.BackColor = Color.FromArgb(255, 0, 0);
            f_kodyDostaw_view.Appearance.ColumnFilterButtonActive.BackColor2 = Color.FromArgb(0, 255, 0);
            f_kodyDostaw_view.Appearance.ColumnFilterButtonActive.BorderColor = Color.FromArgb(0, 0, 255);
            f_kodyDostaw_view.Appearance.ColumnFilterButtonActive.ForeColor = Color.Blue;
            f_kodyDostaw_view.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            f_kodyDostaw_view.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            f_kodyDostaw_view.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            f_kodyDostaw_view.Appearance.Empty.BackColor = Color.White;
            f_kodyDostaw_view.Appearance.Empty.Options.UseBackColor = true;
            f_kodyDostaw_view.Appearance.EvenRow.BackColor = Color.FromArgb(250, 250, 250);
            f_kodyDostaw_view.Appearance.EvenRow.BackColor2 = Color.FromArgb(250, 250, 250);
            f_kodyDostaw_view.Appearance.EvenRow.ForeColor = Color.Black;
            f_kodyDostaw_view.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            f_kodyDostaw_view.Appearance.EvenRow.Options.UseBackColor = true;
            f_kodyDostaw_view.Appearance.EvenRow.Options.UseForeColor = true;
            f_kodyDostaw_view.Appearance.FilterCloseButton.BackColor = Color.FromArgb(255, 0, 0);
            f_kodyDostaw_view.Appearance.FilterCloseButton.BackColor2 = Color.FromArgb(0, 255, 0);
            f_kodyDostaw_view.Appearance.FilterCloseButton.BorderColor = Color.FromArgb(0, 0, 255);
            f_kodyDostaw_view.Appearance.FilterCloseButton.ForeColor = Color.Black;
            f_kodyDostaw_view.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            f_kodyDostaw_view.Appearance.FilterCloseButton.Options.UseBackColor = true;
            f_kodyDostaw_view.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            f_kodyDostaw_view.Appearance.FilterCloseButton.Options.UseForeColor = true;
            f_kodyDostaw_view.Appearance.FilterPanel.BackColor = Color.FromArgb(255, 0, 0);
            f_kodyDostaw_view.Appearance.FilterPanel.BackColor2 = Color.FromArgb(0, 255, 0);
            f_kodyDostaw_view.Appearance.FilterPanel.ForeColor = Color.White;
            f_kodyDostaw_view.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            f_kodyDostaw_view.Appearance.FilterPanel.Options.UseBackColor = true;
            f_kodyDostaw_view.Appearance.FilterPanel.Options.UseForeColor = true;
            f_kodyDostaw_view.Appearance.FixedLine.BackColor = Color.FromArgb(255, 0, 0);
            f_kodyDostaw_view.Appearance.FixedLine.Options.UseBackColor = true;
            f_kodyDostaw_view.Appearance.FocusedRow.BackColor = Color.FromArgb(199, 224, 250);
            f_kodyDostaw_view.Appearance.FocusedRow.BackColor2 = Color.FromArgb(199, 224, 250);
            f_kodyDostaw_view.Appearance.FocusedRow.ForeColor = Color.Black;
            f_kodyDostaw_view.Appearance.FocusedRow.Options.UseBackColor = true;
            f_kodyDostaw_view.Appearance.FocusedRow.Options.UseForeColor = true;
            f_kodyDostaw_view.Appearance.FooterPanel.BackColor = Color.FromArgb(255, 0, 0);
            f_kodyDostaw_view.Appearance.FooterPanel.BorderColor = Color.FromArgb(0, 255, 0);
            f_kodyDostaw_view.Appearance.FooterPanel.ForeColor = Color.Black;
            f_kodyDostaw_view.Appearance.FooterPanel.Options.UseBackColor = true;
            f_kodyDostaw_view.Appearance.FooterPanel.Options.UseBorderColor = true;
            f_kodyDostaw_view.Appearance.FooterPanel.Options.UseForeColor = true;
            f_kodyDostaw_view.Appearance.GroupButton.BackColor = Color.FromArgb(157, 185, 200);
            f_kodyDostaw_view.Appearance.GroupButton.BorderColor = Color.FromArgb(157, 185, 200);
            f_kodyDostaw_view.Appearance.GroupButton.ForeColor = Color.Black;
            f_kodyDostaw_view.Appearance.GroupButton.Options.UseBackColor = true;
            f_kodyDostaw_view.Appearance.GroupButton.Options.UseBorderColor = true;
            f_kodyDostaw_view.Appearance.GroupButton.Options.UseForeColor = true;
            f_kodyDostaw_view.Appearance.GroupFooter.BackColor = Color.FromArgb(167, 195, 210);
            f_kodyDostaw_view.Appearance.GroupFooter.BorderColor = Color.FromArgb(167, 195, 210);
            f_kodyDostaw_view.Appearance.GroupFooter.ForeColor = Color.Black;
            f_kodyDostaw_view.Appearance.GroupFooter.Options.UseBackColor = true;
            f_kodyDostaw_view.Appearance.GroupFooter.Options.UseBorderColor = true;
            f_kodyDostaw_view.Appearance.GroupFooter.Options.UseForeColor = true;
            f_kodyDostaw_view.Appearance.GroupPanel.BackColor = Color.FromArgb(65, 65, 65);
            f_kodyDostaw_view.Appearance.GroupPanel.BackColor2 = Color.White;
            f_kodyDostaw_view.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            f_kodyDostaw_view.Appearance.GroupPanel.ForeColor = Color.Black;
            f_kodyDostaw_view.Appearance.GroupPanel.Options.UseBackColor = true;
            f_kodyDostaw_view.Appearance.GroupPanel.Options.UseFont = true;
            f_kodyDostaw_view.Appearance.GroupPanel.Options.UseForeColor = true;
            f_kodyDostaw_view.Appearance.GroupRow.BackColor = Color.FromArgb(199, 224, 250);
            f_kodyDostaw_view.Appearance.GroupRow.ForeColor = Color.Black;
            f_kodyDostaw_view.Appearance.GroupRow.Options.UseBackColor = true;
            f_kodyDostaw_view.Appearance.GroupRow.Options.UseForeColor = true;
            f_kodyDostaw_view.Appearance.HeaderPanel.BackColor = Color.FromArgb(240, 240, 240);
            f_kodyDostaw_view.Appearance.HeaderPanel.BorderColor = Color.FromArgb(240, 240, 240);
            f_kodyDostaw_view.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            f_kodyDostaw_view.Appearance.HeaderPanel.ForeColor = Color.Black;
            f_kodyDostaw_view.Appearance.HeaderPanel.Options.UseBackColor = true;
            f_kodyDostaw_view.Appearance.HeaderPanel.Options.UseBorderColor = true;
            f_kodyDostaw_view.Appearance.HeaderPanel.Options.UseFont = true;
            f_kodyDostaw_view.Appearance.HeaderPanel.Options.UseForeColor = true;
            f_kodyDostaw_view.Appearance.HideSelectionRow.BackColor = Color.FromArgb(224, 224, 224);
            f_kodyDostaw_view.Appearance.HideSelectionRow.ForeColor = Color.Black;
            f_kodyDostaw_view.Appearance.HideSelectionRow.Options.UseBackColor = true;
            f_kodyDostaw_view.Appearance.HideSelectionRow.Options.UseForeColor = true;
            f_kodyDostaw_view.Appearance.HorzLine.BackColor = Color.FromArgb(157, 185, 200);
            f_kodyDostaw_view.Appearance.HorzLine.Options.UseBackColor = true;
            f_kodyDostaw_view.Appearance.OddRow.BackColor = Color.White;
            f_kodyDostaw_view.Appearance.OddRow.BackColor2 = Color.White;
            f_kodyDostaw_view.Appearance.OddRow.ForeColor = Color.Black;
            f_kodyDostaw_view.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            f_kodyDostaw_view.Appearance.OddRow.Options.UseBackColor = true;
            f_kodyDostaw_view.Appearance.OddRow.Options.UseForeColor = true;
            f_kodyDostaw_view.Appearance.Preview.BackColor = Color.FromArgb(217, 245, 255);
            f_kodyDostaw_view.Appearance.Preview.BackColor2 = Color.White;
            f_kodyDostaw_view.Appearance.Preview.ForeColor = Color.FromArgb(85, 128, 151);
            f_kodyDostaw_view.Appearance.Preview.Options.UseBackColor = true;
            f_kodyDostaw_view.Appearance.Preview.Options.UseForeColor = true;
            f_kodyDostaw_view.Appearance.Row.BackColor = Color.White;
            f_kodyDostaw_view.Appearance.Row.ForeColor = Color.Black;
            f_kodyDostaw_view.Appearance.Row.Options.UseBackColor = true;
            f_kodyDostaw_view.Appearance.Row.Options.UseForeColor = true;
            f_kodyDostaw_view.Appearance.RowSeparator.BackColor = Color.White;
            f_kodyDostaw_view.Appearance.RowSeparator.BackColor2 = Color.FromArgb(177, 205, 220);
            f_kodyDostaw_view.Appearance.RowSeparator.Options.UseBackColor = true;
            f_kodyDostaw_view.Appearance.SelectedRow.BackColor = Color.FromArgb(204, 229, 255);
            f_kodyDostaw_view.Appearance.SelectedRow.ForeColor = Color.Black;
            f_kodyDostaw_view.Appearance.SelectedRow.Options.UseBackColor = true;
            f_kodyDostaw_view.Appearance.SelectedRow.Options.UseForeColor = true;
            f_kodyDostaw_view.Appearance.VertLine.BackColor = Color.FromArgb(157, 185, 200);
            f_kodyDostaw_view.Appearance.VertLine.Options.UseBackColor = true;
            f_kodyDostaw_view.GridControl = this.f_kodyDostaw;
            f_kodyDostaw_view.Name = "f_kodyDostaw_view";
            f_kodyDostaw_view.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            f_kodyDostaw_view.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            f_kodyDostaw_view.OptionsBehavior.Editable = false;
            f_kodyDostaw_view.OptionsBehavior.ReadOnly = true;
            f_kodyDostaw_view.OptionsCustomization.AllowQuickHideColumns = false;
            f_kodyDostaw_view.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            f_kodyDostaw_view.OptionsSelection.MultiSelect = true;
            f_kodyDostaw_view.OptionsView.EnableAppearanceEvenRow = true;
            f_kodyDostaw_view.OptionsView.EnableAppearanceOddRow = true;
            f_kodyDostaw_view.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            f_kodyDostaw_view.OptionsView.ShowFooter = true;
            f_kodyDostaw_view.OptionsView.ShowGroupPanel = false;
            f_kodyDostaw_view.PaintStyleName = "Skin";
            f_kodyDostaw_view.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(f_kodyDostaw_view_RowCellClick);
            // 
            // f_informator
            // 
            f_informator.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            f_informator.Appearance.Options.UseFont = true;
            f_informator.Dock = DockStyle.Right;
            f_informator.Image = Properties.Resources.info;
            f_informator.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            f_informator.Location = new System.Drawing.Point(521, 3);
            f_informator.Name = "f_informator";
            f_informator.Size = new System.Drawing.Size(226, 44);
            f_informator.TabIndex = 1;
            f_informator.Text = "&Informator";
            f_informator.Click += new System.EventHandler(f_informator_Click);
            // 
            // F_KreatorZlecen
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(1264, 681);
            Controls.Add(this.f_panelKodyDostaw);
            Controls.Add(this.adGrupa1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "F_KreatorZlecen";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Kreator zleceń produkcji";
            FormClosed += new FormClosedEventHandler(F_KreatorZlecen_FormClosed);
            Load += new EventHandler(F_KreatorZlecen_Load);
            Shown += new EventHandler(F_KreatorZlecen_Shown);
            SizeChanged += new EventHandler(F_KreatorZlecen_SizeChanged);
            adSliderPanel1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(f_grupa_ZK)).EndInit();
            f_grupa_ZK.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(f_wybraneZK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(f_wybraneZK_view)).EndInit();
            f_komplety_tab.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).EndInit();
            tableLayoutPanel3.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(f_grupa_pozycjeZK)).EndInit();
            f_grupa_pozycjeZK.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(adTreeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit2)).EndInit();
            tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(f_grupa_magazyny)).EndInit();
            f_grupa_magazyny.ResumeLayout(false);
            tableLayoutPanel8.ResumeLayout(false);
            tableLayoutPanel18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_ignorujMagSUR.Properties)).EndInit();
            tableLayoutPanel17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_ignorujMagPP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_stanyPPzProdukcji.Properties)).EndInit();
            tableLayoutPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(adGrupa2)).EndInit();
            adGrupa2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(f_mag_gotowe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(adGrupa3)).EndInit();
            adGrupa3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(f_mag_komplety)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(adGrupa5)).EndInit();
            adGrupa5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(f_mag_surowce)).EndInit();
            tableLayoutPanel16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_ignorujMagWG.Properties)).EndInit();
            tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(f_grupa_IlosciZlecen)).EndInit();
            f_grupa_IlosciZlecen.ResumeLayout(false);
            tableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(adGrupa4)).EndInit();
            adGrupa4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(f_podpiecia)).EndInit();
            tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(f_ilosciPozycji)).EndInit();
            tableLayoutPanel14.ResumeLayout(false);
            tableLayoutPanel15.ResumeLayout(false);
            tableLayoutPanel15.PerformLayout();
            tabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(f_grupa_rozbite)).EndInit();
            f_grupa_rozbite.ResumeLayout(false);
            tableLayoutPanel10.ResumeLayout(false);
            tableLayoutPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(f_rozbite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.f_panelKodyDostaw.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_kodyDostaw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_kodyDostaw_view)).EndInit();
            ResumeLayout(false);
        }
    }
}
