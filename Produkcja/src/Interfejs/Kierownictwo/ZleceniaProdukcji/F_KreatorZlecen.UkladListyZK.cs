/*
 * Styles the order-list grid, builds the position and warehouse tabs, and attaches their event
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_KreatorZlecen : Form
    {
        /// <summary>
        /// Creates none of these controls, so every field must already be instantiated.
        /// </summary>
        void InitializeComponentPart2()
        {
            this.adGridScheme1.GridButton.Size = new System.Drawing.Size(42, 33);
            this.adGridScheme1.GridButton.TabIndex = 0;
            this.adGridScheme1.GridButton.Text = " ";
            this.adGridScheme1.GridButton.UseVisualStyleBackColor = true;
            this.adGridScheme1.GridButton.Odswież += new System.EventHandler(this.adGridScheme1_GridButton_Odswież);
            // 
            // adGridScheme1.GridView.Appearance
            // 
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Empty.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme1.GridView.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme1.GridView.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
            this.adGridScheme1.GridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
            this.adGridScheme1.GridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.adGridScheme1.GridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseFont = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseForeColor = true;

            this.adGridScheme1.GridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.adGridScheme1.GridView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.adGridScheme1.GridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme1.GridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.adGridScheme1.GridView.Appearance.OddRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.OddRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.Preview.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(128)))), ((int)(((byte)(151)))));
            this.adGridScheme1.GridView.Appearance.Preview.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.Preview.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.Row.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.Row.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(205)))), ((int)(((byte)(220)))));
            this.adGridScheme1.GridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme1.GridView.Appearance.VertLine.Options.UseBackColor = true;
            // 
            // adGridScheme1.GridView
            // 
            this.adGridScheme1.GridView.GridControl = this.adGridScheme1.GridControl;
            this.adGridScheme1.GridView.Name = "gridView2";
            this.adGridScheme1.GridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.adGridScheme1.GridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.adGridScheme1.GridView.OptionsBehavior.Editable = false;
            this.adGridScheme1.GridView.OptionsBehavior.ReadOnly = true;
            this.adGridScheme1.GridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.adGridScheme1.GridView.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.adGridScheme1.GridView.OptionsSelection.MultiSelect = true;
            this.adGridScheme1.GridView.OptionsView.EnableAppearanceEvenRow = true;
            this.adGridScheme1.GridView.OptionsView.EnableAppearanceOddRow = true;
            this.adGridScheme1.GridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.adGridScheme1.GridView.OptionsView.ShowFooter = true;
            this.adGridScheme1.GridView.OptionsView.ShowGroupPanel = false;
            this.adGridScheme1.GridView.PaintStyleName = "Skin";
            this.adGridScheme1.GridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.adGridScheme1_GridView_RowCellClick);
            this.adGridScheme1.GridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.adGridScheme1_GridView_CustomDrawCell);
            this.adGridScheme1.GridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.adGridScheme1_GridView_RowCellStyle);

            this.adGridScheme1.GridView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.adGridScheme1_GridView_RowStyle);
            this.adGridScheme1.HasloWiki = null;
            this.adGridScheme1.Licznik = true;
            this.adGridScheme1.Location = new System.Drawing.Point(3, 3);
            this.adGridScheme1.Name = "adGridScheme1";
            this.adGridScheme1.NapisFiltrów = "Zamówienia";
            this.adGridScheme1.Save.Grid = null;
            this.adGridScheme1.Save.Location = new System.Drawing.Point(0, 0);
            this.adGridScheme1.Save.Margin = new System.Windows.Forms.Padding(0);
            this.adGridScheme1.Save.Name = "adSave1";
            this.adGridScheme1.Save.Size = new System.Drawing.Size(24, 25);
            this.adGridScheme1.Save.TabIndex = 4;
            this.adGridScheme1.Size = new System.Drawing.Size(1230, 304);
            this.adGridScheme1.SufixUkladu = "";
            this.adGridScheme1.TabIndex = 6;
            this.adGridScheme1.UkryjBelke = false;
            this.adGridScheme1.ZamienFiltry = false;
            this.adGridScheme1.ZapisFiltrow = true;
            this.adGridScheme1.ZaladujListe += new System.EventHandler(this.adGridScheme1_ZaladujListe);

            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel3.Controls.Add(this.f_wybierzPozycje, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 514);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1236, 51);
            this.tableLayoutPanel3.TabIndex = 6;
            //
            // f_wybierzPozycje
            // 
            this.f_wybierzPozycje.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_wybierzPozycje.Appearance.Options.UseFont = true;
            this.f_wybierzPozycje.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_wybierzPozycje.Image = global::Produkcja.Properties.Resources.Arrows_Right_round_icon__1_;
            this.f_wybierzPozycje.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.f_wybierzPozycje.Location = new System.Drawing.Point(1007, 3);
            this.f_wybierzPozycje.Name = "f_wybierzPozycje";
            this.f_wybierzPozycje.Size = new System.Drawing.Size(226, 45);
            this.f_wybierzPozycje.TabIndex = 1;
            this.f_wybierzPozycje.Text = "&Wybór pozycji";
            this.f_wybierzPozycje.Click += new System.EventHandler(this.f_wybierzPozycje_Click);

            this.tabPage2.Controls.Add(this.f_grupa_pozycjeZK);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1246, 597);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // f_grupa_pozycjeZK
            // 
            this.f_grupa_pozycjeZK.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.f_grupa_pozycjeZK.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_grupa_pozycjeZK.Appearance.Options.UseBackColor = true;
            this.f_grupa_pozycjeZK.Appearance.Options.UseFont = true;
            this.f_grupa_pozycjeZK.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.f_grupa_pozycjeZK.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_grupa_pozycjeZK.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_grupa_pozycjeZK.AppearanceCaption.Options.UseBackColor = true;
            this.f_grupa_pozycjeZK.AppearanceCaption.Options.UseFont = true;
            this.f_grupa_pozycjeZK.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.f_grupa_pozycjeZK.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.f_grupa_pozycjeZK.Controls.Add(this.tableLayoutPanel4);
            this.f_grupa_pozycjeZK.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_grupa_pozycjeZK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_grupa_pozycjeZK.Enabled = false;
            this.f_grupa_pozycjeZK.HasloWiki = "";
            this.f_grupa_pozycjeZK.Location = new System.Drawing.Point(3, 3);
            this.f_grupa_pozycjeZK.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_grupa_pozycjeZK.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_grupa_pozycjeZK.Name = "f_grupa_pozycjeZK";
            this.f_grupa_pozycjeZK.Size = new System.Drawing.Size(1240, 591);
            this.f_grupa_pozycjeZK.TabIndex = 1;
            this.f_grupa_pozycjeZK.Text = "Wybór pozycji dokumentów";
            this.f_grupa_pozycjeZK.Zwiniety = false;
            this.f_grupa_pozycjeZK.ZwinOdwrotneIkony = false;
            this.f_grupa_pozycjeZK.ZwinRozwin = false;

            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.adTreeList1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.f_rozbijPozycje, 0, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(1236, 565);
            this.tableLayoutPanel4.TabIndex = 2;
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel5.Controls.Add(this.simpleButton1, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.simpleButton2, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 515);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(1236, 50);
            this.tableLayoutPanel5.TabIndex = 7;
            this.simpleButton1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton1.Image = global::Produkcja.Properties.Resources.Arrows_Right_round_icon__1_;
            this.simpleButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.simpleButton1.Location = new System.Drawing.Point(1007, 3);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(226, 44);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "&Wybór magazynów";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.simpleButton2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.simpleButton2.Appearance.Options.UseFont = true;
            this.simpleButton2.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton2.Image = global::Produkcja.Properties.Resources.Arrows_Left_round_icon__1_;
            this.simpleButton2.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton2.Location = new System.Drawing.Point(3, 3);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(226, 44);
            this.simpleButton2.TabIndex = 1;
            this.simpleButton2.Text = "&Wybór zamówień";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);


            this.adTreeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn8,
            this.treeListColumn11,
            this.treeListColumn12,
            this.treeListColumn19,
            this.treeListColumn16,
            this.treeListColumn1,
            this.treeListColumn13,
            this.treeListColumn14,
            this.treeListColumn21});
            this.adTreeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adTreeList1.Location = new System.Drawing.Point(3, 3);
            this.adTreeList1.LookAndFeel.SkinName = "Office 2010 Silver";
            this.adTreeList1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adTreeList1.Name = "adTreeList1";
            this.adTreeList1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit2});
            this.adTreeList1.Size = new System.Drawing.Size(1230, 484);
            this.adTreeList1.TabIndex = 8;
            adTreeList1.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.adTreeList1_NodeCellStyle);
            adTreeList1.CellValueChanging += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.adTreeList1_CellValueChanging);
            adTreeList1.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.adTreeList1_CellValueChanged);

            this.treeListColumn8.Caption = " ";
            this.treeListColumn8.ColumnEdit = this.repositoryItemCheckEdit2;
            this.treeListColumn8.FieldName = "treeListColumn8";
            this.treeListColumn8.Name = "treeListColumn8";
            this.treeListColumn8.Visible = true;
            this.treeListColumn8.VisibleIndex = 0;
            this.treeListColumn8.Width = 138;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // treeListColumn11
            // 
            this.treeListColumn11.Caption = "Symbol \\ Kontrahent";
            this.treeListColumn11.FieldName = "treeListColumn11";
            this.treeListColumn11.Name = "treeListColumn11";
            this.treeListColumn11.OptionsColumn.AllowEdit = false;
            this.treeListColumn11.OptionsColumn.AllowMove = false;
            this.treeListColumn11.OptionsColumn.ReadOnly = true;
            this.treeListColumn11.Visible = true;
            this.treeListColumn11.VisibleIndex = 1;
            this.treeListColumn11.Width = 172;
            // 
            // treeListColumn12
            // 
            this.treeListColumn12.Caption = "Nazwa";
            this.treeListColumn12.FieldName = "treeListColumn12";
            this.treeListColumn12.Name = "treeListColumn12";
            this.treeListColumn12.OptionsColumn.AllowEdit = false;
            this.treeListColumn12.OptionsColumn.AllowMove = false;
            this.treeListColumn12.OptionsColumn.ReadOnly = true;
            this.treeListColumn12.Visible = true;
            this.treeListColumn12.VisibleIndex = 2;
            this.treeListColumn12.Width = 307;
            // 
            // treeListColumn19
            // 
            this.treeListColumn19.Caption = "Grupa towaru";
            this.treeListColumn19.FieldName = "Grupa towaru";
            this.treeListColumn19.Name = "treeListColumn19";
            this.treeListColumn19.OptionsColumn.AllowEdit = false;
            this.treeListColumn19.OptionsColumn.AllowMove = false;
            this.treeListColumn19.OptionsColumn.ReadOnly = true;
            this.treeListColumn19.Visible = true;
            this.treeListColumn19.VisibleIndex = 3;
            this.treeListColumn19.Width = 92;
            // 
            // treeListColumn16
            // 
            this.treeListColumn16.Caption = "Opis na pozycji \\ Uwaga";
            this.treeListColumn16.FieldName = "Opis na pozycji";
            this.treeListColumn16.Name = "treeListColumn16";
            this.treeListColumn16.OptionsColumn.AllowEdit = false;
            this.treeListColumn16.OptionsColumn.AllowMove = false;
            this.treeListColumn16.OptionsColumn.ReadOnly = true;
            this.treeListColumn16.Visible = true;
            this.treeListColumn16.VisibleIndex = 4;
            this.treeListColumn16.Width = 168;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Rodzaj";
            this.treeListColumn1.FieldName = "Rodzaj";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 5;
            this.treeListColumn1.Width = 73;
            // 
            // treeListColumn13
            // 
            this.treeListColumn13.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn13.Caption = "Ilość";
            this.treeListColumn13.FieldName = "treeListColumn13";
            this.treeListColumn13.Format.FormatString = "{0:# ##0.000}";
            this.treeListColumn13.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn13.Name = "treeListColumn13";
            this.treeListColumn13.OptionsColumn.AllowEdit = false;
            this.treeListColumn13.OptionsColumn.AllowMove = false;
            this.treeListColumn13.OptionsColumn.ReadOnly = true;
            this.treeListColumn13.Visible = true;
            this.treeListColumn13.VisibleIndex = 6;
            this.treeListColumn13.Width = 81;
            // 
            // treeListColumn14
            // 
            this.treeListColumn14.Caption = "Jm";
            this.treeListColumn14.FieldName = "treeListColumn14";
            this.treeListColumn14.Name = "treeListColumn14";
            this.treeListColumn14.OptionsColumn.AllowEdit = false;
            this.treeListColumn14.OptionsColumn.AllowMove = false;
            this.treeListColumn14.OptionsColumn.ReadOnly = true;
            this.treeListColumn14.Visible = true;
            this.treeListColumn14.VisibleIndex = 7;
            this.treeListColumn14.Width = 46;
            // 
            // treeListColumn21
            // 
            this.treeListColumn21.Caption = "Na zleceniach \\ Termin";
            this.treeListColumn21.FieldName = "Na zleceniach";
            this.treeListColumn21.Name = "treeListColumn21";
            this.treeListColumn21.OptionsColumn.AllowEdit = false;
            this.treeListColumn21.OptionsColumn.AllowMove = false;
            this.treeListColumn21.OptionsColumn.ReadOnly = true;
            this.treeListColumn21.Visible = true;
            this.treeListColumn21.VisibleIndex = 8;
            this.treeListColumn21.Width = 135;
            // 
            // f_rozbijPozycje
            // 
            this.f_rozbijPozycje.AutoSize = true;
            this.f_rozbijPozycje.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_rozbijPozycje.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.f_rozbijPozycje.FlatAppearance.BorderSize = 2;
            this.f_rozbijPozycje.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_rozbijPozycje.Location = new System.Drawing.Point(968, 493);
            this.f_rozbijPozycje.Name = "f_rozbijPozycje";
            this.f_rozbijPozycje.Size = new System.Drawing.Size(265, 19);
            this.f_rozbijPozycje.TabIndex = 9;
            this.f_rozbijPozycje.Text = "Rozbij pozycje po opisie jako kodzie dostaw";
            this.f_rozbijPozycje.UseVisualStyleBackColor = true;
            this.f_rozbijPozycje.CheckedChanged += new System.EventHandler(this.f_rozbijPozycje_CheckedChanged);


            this.tabPage3.Controls.Add(this.f_grupa_magazyny);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1246, 597);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            f_grupa_magazyny.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            f_grupa_magazyny.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            f_grupa_magazyny.Appearance.Options.UseBackColor = true;
            f_grupa_magazyny.Appearance.Options.UseFont = true;
            f_grupa_magazyny.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            f_grupa_magazyny.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            f_grupa_magazyny.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            f_grupa_magazyny.AppearanceCaption.Options.UseBackColor = true;
            f_grupa_magazyny.AppearanceCaption.Options.UseFont = true;
            f_grupa_magazyny.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            f_grupa_magazyny.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            f_grupa_magazyny.Controls.Add(this.tableLayoutPanel8);
            f_grupa_magazyny.Cursor = System.Windows.Forms.Cursors.Arrow;
            f_grupa_magazyny.Dock = System.Windows.Forms.DockStyle.Fill;
            f_grupa_magazyny.Enabled = false;
            f_grupa_magazyny.HasloWiki = "";
            f_grupa_magazyny.Location = new System.Drawing.Point(3, 3);
            f_grupa_magazyny.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            f_grupa_magazyny.LookAndFeel.UseDefaultLookAndFeel = false;
            f_grupa_magazyny.Name = "f_grupa_magazyny";
            f_grupa_magazyny.Size = new System.Drawing.Size(1240, 591);
            f_grupa_magazyny.TabIndex = 3;
            f_grupa_magazyny.Text = "Wybór magazynów";
            f_grupa_magazyny.Zwiniety = false;
            f_grupa_magazyny.ZwinOdwrotneIkony = false;
            f_grupa_magazyny.ZwinRozwin = false;
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel18, 0, 5);
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel17, 0, 3);
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel9, 0, 6);
            this.tableLayoutPanel8.Controls.Add(this.adGrupa2, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.adGrupa3, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.adGrupa5, 0, 4);
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel16, 0, 1);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 7;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33332F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(1236, 565);
            this.tableLayoutPanel8.TabIndex = 8;
            this.tableLayoutPanel18.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel18.ColumnCount = 3;
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel18.Controls.Add(this.f_ignorujMagSUR, 1, 0);
            this.tableLayoutPanel18.Controls.Add(this.f_zaznaczMagSUR, 0, 0);
            this.tableLayoutPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel18.Location = new System.Drawing.Point(0, 483);
            this.tableLayoutPanel18.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            this.tableLayoutPanel18.RowCount = 1;
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel18.Size = new System.Drawing.Size(1236, 30);
            this.tableLayoutPanel18.TabIndex = 11;
            this.f_ignorujMagSUR.Dock = System.Windows.Forms.DockStyle.Top;
            this.f_ignorujMagSUR.Location = new System.Drawing.Point(255, 4);
            this.f_ignorujMagSUR.Name = "f_ignorujMagSUR";
            this.f_ignorujMagSUR.Properties.Caption = "Ignoruj magazny surowców";
            this.f_ignorujMagSUR.Size = new System.Drawing.Size(244, 19);
            this.f_ignorujMagSUR.TabIndex = 0;
            this.f_ignorujMagSUR.CheckedChanged += new System.EventHandler(this.f_ignorujMagSUR_CheckedChanged);
            this.f_zaznaczMagSUR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zaznaczMagSUR.Image = global::Produkcja.Properties.Resources.unhaczyki20;
            this.f_zaznaczMagSUR.Location = new System.Drawing.Point(3, 2);
            this.f_zaznaczMagSUR.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.f_zaznaczMagSUR.Name = "f_zaznaczMagSUR";
            this.f_zaznaczMagSUR.Size = new System.Drawing.Size(246, 26);
            this.f_zaznaczMagSUR.TabIndex = 1;
            this.f_zaznaczMagSUR.Tag = "1";
            this.f_zaznaczMagSUR.Text = "Zaznacz wszystko";
            this.f_zaznaczMagSUR.Click += new System.EventHandler(this.f_zaznaczMagSUR_Click);
            // 
            // tableLayoutPanel17
            // 
            this.tableLayoutPanel17.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel17.ColumnCount = 3;
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel17.Controls.Add(this.f_ignorujMagPP, 1, 0);
            this.tableLayoutPanel17.Controls.Add(this.f_zaznaczMagPP, 0, 0);
            this.tableLayoutPanel17.Controls.Add(this.f_stanyPPzProdukcji, 2, 0);
            this.tableLayoutPanel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel17.Location = new System.Drawing.Point(0, 312);
            this.tableLayoutPanel17.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            this.tableLayoutPanel17.RowCount = 1;
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel17.Size = new System.Drawing.Size(1236, 30);
            this.tableLayoutPanel17.TabIndex = 10;
            this.f_ignorujMagPP.Dock = System.Windows.Forms.DockStyle.Top;
            this.f_ignorujMagPP.Location = new System.Drawing.Point(255, 4);
            this.f_ignorujMagPP.Name = "f_ignorujMagPP";
            this.f_ignorujMagPP.Properties.Caption = "Ignoruj magazny półproduktów";
            this.f_ignorujMagPP.Size = new System.Drawing.Size(244, 19);
            this.f_ignorujMagPP.TabIndex = 0;
            this.f_ignorujMagPP.CheckedChanged += new System.EventHandler(this.f_ignorujMagPP_CheckedChanged);
            this.f_zaznaczMagPP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zaznaczMagPP.Image = global::Produkcja.Properties.Resources.unhaczyki20;
            this.f_zaznaczMagPP.Location = new System.Drawing.Point(3, 2);
            this.f_zaznaczMagPP.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.f_zaznaczMagPP.Name = "f_zaznaczMagPP";
            this.f_zaznaczMagPP.Size = new System.Drawing.Size(246, 26);
            this.f_zaznaczMagPP.TabIndex = 1;
            this.f_zaznaczMagPP.Tag = "1";
            this.f_zaznaczMagPP.Text = "Zaznacz wszystko";
            this.f_zaznaczMagPP.Click += new System.EventHandler(this.f_zaznaczMagPP_Click);
            this.f_stanyPPzProdukcji.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_stanyPPzProdukcji.Location = new System.Drawing.Point(939, 4);
            this.f_stanyPPzProdukcji.Name = "f_stanyPPzProdukcji";
            this.f_stanyPPzProdukcji.Properties.Caption = "Uwzględniaj stany półproduktów aktualnie w produkcji";
            this.f_stanyPPzProdukcji.Size = new System.Drawing.Size(293, 19);
            this.f_stanyPPzProdukcji.TabIndex = 2;
            this.f_stanyPPzProdukcji.CheckedChanged += new System.EventHandler(this.f_stanyPPzProdukcji_CheckedChanged);

            this.tableLayoutPanel9.ColumnCount = 3;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel9.Controls.Add(this.simpleButton5, 2, 0);
            this.tableLayoutPanel9.Controls.Add(this.simpleButton6, 0, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 513);
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(1236, 52);
            this.tableLayoutPanel9.TabIndex = 7;
            this.simpleButton5.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.simpleButton5.Appearance.Options.UseFont = true;
            this.simpleButton5.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton5.Image = global::Produkcja.Properties.Resources.Arrows_Right_round_icon__1_;
            this.simpleButton5.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.simpleButton5.Location = new System.Drawing.Point(1007, 3);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(226, 46);
            this.simpleButton5.TabIndex = 1;
            this.simpleButton5.Text = "&Ilości pozycji";
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            this.simpleButton6.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.simpleButton6.Appearance.Options.UseFont = true;
            this.simpleButton6.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton6.Image = global::Produkcja.Properties.Resources.Arrows_Left_round_icon__1_;
            this.simpleButton6.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton6.Location = new System.Drawing.Point(3, 3);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new System.Drawing.Size(226, 46);
            this.simpleButton6.TabIndex = 1;
            this.simpleButton6.Text = "&Wybór pozycji";
            this.simpleButton6.Click += new System.EventHandler(this.simpleButton6_Click);

            this.adGrupa2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa2.Appearance.Options.UseBackColor = true;
            this.adGrupa2.Appearance.Options.UseFont = true;
            this.adGrupa2.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.adGrupa2.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.adGrupa2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa2.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa2.AppearanceCaption.Options.UseFont = true;
            this.adGrupa2.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa2.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
            this.adGrupa2.Controls.Add(this.f_mag_gotowe);
            this.adGrupa2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa2.HasloWiki = "";
            this.adGrupa2.Location = new System.Drawing.Point(1, 1);
            this.adGrupa2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa2.LookAndFeel.UseDefaultLookAndFeel = false;
        }
    }
}
