/*
 * Sets sizes, docking, fonts, captions and event handlers for the wizard's warehouse, quantity and
 * breakdown tab controls.
 */
using adKontrolki;
using DevExpress.Utils;
using NexoSfera;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_KreatorZlecen : Form
    {
        /// <summary>
        /// Only assigns properties, so every referenced control must already be constructed before
        /// this runs.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            //
            // adGrupa2
            //
            this.adGrupa2.Margin = new System.Windows.Forms.Padding(1);
            this.adGrupa2.Name = "adGrupa2";
            this.adGrupa2.Size = new System.Drawing.Size(1234, 139);
            this.adGrupa2.TabIndex = 1;
            this.adGrupa2.Text = "Magazyny z wyrobami gotowymi";
            this.adGrupa2.Zwiniety = false;
            this.adGrupa2.ZwinOdwrotneIkony = false;
            this.adGrupa2.ZwinRozwin = false;
            //
            // f_mag_gotowe
            //
            this.f_mag_gotowe.Appearance.Font = new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_mag_gotowe.Appearance.Options.UseFont = true;
            this.f_mag_gotowe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_mag_gotowe.Location = new Point(2, 24);
            this.f_mag_gotowe.LookAndFeel.SkinName = "Office 2010 Silver";
            this.f_mag_gotowe.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_mag_gotowe.Name = "f_mag_gotowe";
            this.f_mag_gotowe.Size = new Size(1230, 113);
            this.f_mag_gotowe.TabIndex = 0;
            //
            // adGrupa3
            //
            this.adGrupa3.Appearance.BackColor = Color.FromArgb(224, 224, 224);
            this.adGrupa3.Appearance.Font = new Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa3.Appearance.Options.UseBackColor = true;
            this.adGrupa3.Appearance.Options.UseFont = true;
            this.adGrupa3.AppearanceCaption.BackColor = Color.FromArgb(192, 64, 0);
            this.adGrupa3.AppearanceCaption.BackColor2 = Color.FromArgb(255, 128, 0);
            this.adGrupa3.AppearanceCaption.Font = new Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa3.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa3.AppearanceCaption.Options.UseFont = true;
            this.adGrupa3.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa3.CaptionKolor = ZestawKolorow.Pomaranczowy;
            this.adGrupa3.Controls.Add(this.f_mag_komplety);
            this.adGrupa3.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa3.HasloWiki = "";
            this.adGrupa3.Location = new Point(1, 172);
            this.adGrupa3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa3.Margin = new System.Windows.Forms.Padding(1);
            this.adGrupa3.Name = "adGrupa3";
            this.adGrupa3.Size = new Size(1234, 139);
            this.adGrupa3.TabIndex = 1;
            this.adGrupa3.Text = "Magazyny z półproduktami";
            this.adGrupa3.Zwiniety = false;
            this.adGrupa3.ZwinOdwrotneIkony = false;
            this.adGrupa3.ZwinRozwin = false;
            //
            // f_mag_komplety
            //
            this.f_mag_komplety.Appearance.Font = new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_mag_komplety.Appearance.Options.UseFont = true;
            this.f_mag_komplety.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_mag_komplety.Location = new Point(2, 24);
            this.f_mag_komplety.LookAndFeel.SkinName = "Office 2010 Silver";
            this.f_mag_komplety.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_mag_komplety.Name = "f_mag_komplety";
            this.f_mag_komplety.Size = new Size(1230, 113);
            this.f_mag_komplety.TabIndex = 0;
            //
            // adGrupa5
            //
            this.adGrupa5.Appearance.BackColor = Color.FromArgb(224, 224, 224);
            this.adGrupa5.Appearance.Font = new Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa5.Appearance.Options.UseBackColor = true;
            this.adGrupa5.Appearance.Options.UseFont = true;
            this.adGrupa5.AppearanceCaption.BackColor = Color.Olive;
            this.adGrupa5.AppearanceCaption.BackColor2 = Color.FromArgb(192, 192, 0);
            this.adGrupa5.AppearanceCaption.Font = new Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa5.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa5.AppearanceCaption.Options.UseFont = true;
            this.adGrupa5.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa5.CaptionKolor = ZestawKolorow.Zolty;
            this.adGrupa5.Controls.Add(this.f_mag_surowce);
            this.adGrupa5.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa5.HasloWiki = "";
            this.adGrupa5.Location = new Point(1, 343);
            this.adGrupa5.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa5.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa5.Margin = new System.Windows.Forms.Padding(1);
            this.adGrupa5.Name = "adGrupa5";
            this.adGrupa5.Size = new Size(1234, 139);
            this.adGrupa5.TabIndex = 1;
            this.adGrupa5.Text = "Magazyny z surowcami";
            this.adGrupa5.Zwiniety = false;
            this.adGrupa5.ZwinOdwrotneIkony = false;
            this.adGrupa5.ZwinRozwin = false;
            //
            // f_mag_surowce
            //
            this.f_mag_surowce.Appearance.Font = new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_mag_surowce.Appearance.Options.UseFont = true;
            this.f_mag_surowce.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_mag_surowce.Location = new Point(2, 24);
            this.f_mag_surowce.LookAndFeel.SkinName = "Office 2010 Silver";
            this.f_mag_surowce.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_mag_surowce.Name = "f_mag_surowce";
            this.f_mag_surowce.Size = new Size(1230, 113);
            this.f_mag_surowce.TabIndex = 0;
            //
            // tableLayoutPanel16
            //
            this.tableLayoutPanel16.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel16.ColumnCount = 3;
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel16.Controls.Add(this.f_ignorujMagWG, 1, 0);
            this.tableLayoutPanel16.Controls.Add(this.f_zaznaczMagWG, 0, 0);
            this.tableLayoutPanel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel16.Location = new Point(0, 141);
            this.tableLayoutPanel16.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel16.RowCount = 1;
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel16.Size = new Size(1236, 30);
            this.tableLayoutPanel16.TabIndex = 9;
            //
            // f_ignorujMagWG
            //
            this.f_ignorujMagWG.Dock = System.Windows.Forms.DockStyle.Top;
            this.f_ignorujMagWG.Location = new Point(255, 4);
            this.f_ignorujMagWG.Name = "f_ignorujMagWG";
            this.f_ignorujMagWG.Properties.Caption = "Ignoruj magazny wyrobów gotowych";
            this.f_ignorujMagWG.Size = new Size(244, 19);
            this.f_ignorujMagWG.TabIndex = 0;
            this.f_ignorujMagWG.CheckedChanged += new System.EventHandler(this.f_ignorujMagWG_CheckedChanged);
            //
            // f_zaznaczMagWG
            //
            this.f_zaznaczMagWG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zaznaczMagWG.Image = global::Produkcja.Properties.Resources.unhaczyki20;
            this.f_zaznaczMagWG.Location = new Point(3, 2);
            this.f_zaznaczMagWG.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.f_zaznaczMagWG.Name = "f_zaznaczMagWG";
            this.f_zaznaczMagWG.Size = new Size(246, 26);
            this.f_zaznaczMagWG.TabIndex = 1;
            this.f_zaznaczMagWG.Tag = "1";
            this.f_zaznaczMagWG.Text = "Zaznacz wszystko";
            this.f_zaznaczMagWG.Click += new System.EventHandler(this.f_zaznaczMagWG_Click);
            //
            // tabPage4
            //
            this.tabPage4.Controls.Add(this.f_grupa_IlosciZlecen);
            this.tabPage4.Location = new Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new Size(1246, 597);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            //
            // f_grupa_IlosciZlecen
            //
            this.f_grupa_IlosciZlecen.Appearance.BackColor = Color.FromArgb(224, 224, 224);
            this.f_grupa_IlosciZlecen.Appearance.Font = new Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_grupa_IlosciZlecen.Appearance.Options.UseBackColor = true;
            this.f_grupa_IlosciZlecen.Appearance.Options.UseFont = true;
            this.f_grupa_IlosciZlecen.AppearanceCaption.BackColor = Color.SteelBlue;
            this.f_grupa_IlosciZlecen.AppearanceCaption.BackColor2 = Color.DeepSkyBlue;
            this.f_grupa_IlosciZlecen.AppearanceCaption.Font = new Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_grupa_IlosciZlecen.AppearanceCaption.Options.UseBackColor = true;
            this.f_grupa_IlosciZlecen.AppearanceCaption.Options.UseFont = true;
            this.f_grupa_IlosciZlecen.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.f_grupa_IlosciZlecen.CaptionKolor = ZestawKolorow.Niebieski;
            this.f_grupa_IlosciZlecen.Controls.Add(this.tableLayoutPanel6);
            this.f_grupa_IlosciZlecen.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_grupa_IlosciZlecen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_grupa_IlosciZlecen.Enabled = false;
            this.f_grupa_IlosciZlecen.HasloWiki = "";
            this.f_grupa_IlosciZlecen.Location = new Point(3, 3);
            this.f_grupa_IlosciZlecen.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_grupa_IlosciZlecen.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_grupa_IlosciZlecen.Name = "f_grupa_IlosciZlecen";
            this.f_grupa_IlosciZlecen.Size = new Size(1240, 591);
            this.f_grupa_IlosciZlecen.TabIndex = 2;
            this.f_grupa_IlosciZlecen.Text = "Wielkość realizowanych zleceń";
            this.f_grupa_IlosciZlecen.Zwiniety = false;
            this.f_grupa_IlosciZlecen.ZwinOdwrotneIkony = false;
            this.f_grupa_IlosciZlecen.ZwinRozwin = false;
            //
            // tableLayoutPanel6
            //
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.adGrupa4, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel7, 0, 5);
            this.tableLayoutPanel6.Controls.Add(this.f_ilosciPozycji, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel14, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel15, 0, 2);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new Point(2, 24);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 6;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel6.Size = new Size(1236, 565);
            this.tableLayoutPanel6.TabIndex = 7;
            //
            // adGrupa4
            //
            this.adGrupa4.Appearance.BackColor = Color.FromArgb(224, 224, 224);
            this.adGrupa4.Appearance.Font = new Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa4.Appearance.Options.UseBackColor = true;
            this.adGrupa4.Appearance.Options.UseFont = true;
            this.adGrupa4.AppearanceCaption.BackColor = Color.FromArgb(192, 64, 0);
            this.adGrupa4.AppearanceCaption.BackColor2 = Color.FromArgb(255, 128, 0);
            this.adGrupa4.AppearanceCaption.Font = new Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa4.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa4.AppearanceCaption.Options.UseFont = true;
            this.adGrupa4.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa4.CaptionKolor = ZestawKolorow.Pomaranczowy;
            this.adGrupa4.Controls.Add(this.f_podpiecia);
            this.adGrupa4.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa4.HasloWiki = "";
            this.adGrupa4.Location = new Point(3, 269);
            this.adGrupa4.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa4.Name = "adGrupa4";
            this.adGrupa4.Size = new Size(1230, 127);
            this.adGrupa4.TabIndex = 11;
            this.adGrupa4.Text = "Powiązania z ZP";
            this.adGrupa4.Zwiniety = false;
            this.adGrupa4.ZwinOdwrotneIkony = false;
            this.adGrupa4.ZwinRozwin = false;
            //
            // f_podpiecia
            //
            this.f_podpiecia.AllowUserToAddRows = false;
            this.f_podpiecia.AllowUserToDeleteRows = false;
            this.f_podpiecia.AllowUserToResizeRows = false;
            this.f_podpiecia.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.f_podpiecia.BackgroundColor = SystemColors.ButtonFace;
            this.f_podpiecia.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.f_podpiecia.ColumnHeadersHeight = 35;
            this.f_podpiecia.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.f_podpiecia.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewButtonColumn1,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.Column18});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.f_podpiecia.DefaultCellStyle = dataGridViewCellStyle1;
            this.f_podpiecia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_podpiecia.Location = new Point(2, 24);
            this.f_podpiecia.MultiSelect = false;
            this.f_podpiecia.Name = "f_podpiecia";
            this.f_podpiecia.RowHeadersWidth = 18;
            this.f_podpiecia.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.f_podpiecia.Size = new Size(1226, 101);
            this.f_podpiecia.TabIndex = 9;
            //
            // dataGridViewTextBoxColumn1
            //
            this.dataGridViewTextBoxColumn1.HeaderText = "Podpiecie";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            //
            // dataGridViewTextBoxColumn2
            //
            this.dataGridViewTextBoxColumn2.HeaderText = "Zlecenie";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            //
            // dataGridViewButtonColumn1
            //
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "d";
            this.dataGridViewButtonColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewButtonColumn1.FillWeight = 75F;
            this.dataGridViewButtonColumn1.HeaderText = "Termin";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.ReadOnly = true;
            this.dataGridViewButtonColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            //
            // dataGridViewTextBoxColumn3
            //
            this.dataGridViewTextBoxColumn3.FillWeight = 150F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Kontrahent";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            //
            // dataGridViewTextBoxColumn4
            //
            this.dataGridViewTextBoxColumn4.HeaderText = "Uwagi";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            //
            // dataGridViewTextBoxColumn5
            //
            this.dataGridViewTextBoxColumn5.HeaderText = "Symbol";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            //
            // dataGridViewTextBoxColumn6
            //
            this.dataGridViewTextBoxColumn6.FillWeight = 150F;
            this.dataGridViewTextBoxColumn6.HeaderText = "Nazwa";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            //
            // dataGridViewTextBoxColumn7
            //
            this.dataGridViewTextBoxColumn7.HeaderText = "Kod dostawy";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            //
            // dataGridViewTextBoxColumn8
            //
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.Format = "N3";
            dataGridViewCellStyle3.NullValue = null;
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn8.FillWeight = 75F;
            this.dataGridViewTextBoxColumn8.HeaderText = "Dostępne do powiązania";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            //
            // Column18
            //
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.Format = "N3";
            dataGridViewCellStyle4.NullValue = null;
            this.Column18.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column18.HeaderText = "Ilość powiązana";
            this.Column18.Name = "Column18";
            this.Column18.ReadOnly = true;
            //
            // tableLayoutPanel7
            //
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel7.Controls.Add(this.simpleButton3, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.simpleButton4, 0, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new Point(0, 514);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new Size(1236, 51);
            this.tableLayoutPanel7.TabIndex = 7;
            //
            // simpleButton3
            //
            this.simpleButton3.Appearance.Font = new Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.simpleButton3.Appearance.Options.UseFont = true;
            this.simpleButton3.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton3.Image = global::Produkcja.Properties.Resources.Arrows_Right_round_icon__1_;
            this.simpleButton3.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.simpleButton3.Location = new Point(1007, 3);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new Size(226, 45);
            this.simpleButton3.TabIndex = 1;
            this.simpleButton3.Text = "&Rozbicie pozycji";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            //
            // simpleButton4
            //
            this.simpleButton4.Appearance.Font = new Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.simpleButton4.Appearance.Options.UseFont = true;
            this.simpleButton4.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton4.Image = global::Produkcja.Properties.Resources.Arrows_Left_round_icon__1_;
            this.simpleButton4.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton4.Location = new Point(3, 3);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new Size(226, 45);
            this.simpleButton4.TabIndex = 1;
            this.simpleButton4.Text = "&Wybór magazynów";
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            //
            // f_ilosciPozycji
            //
            this.f_ilosciPozycji.AllowUserToAddRows = false;
            this.f_ilosciPozycji.AllowUserToDeleteRows = false;
            this.f_ilosciPozycji.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = Color.WhiteSmoke;
            this.f_ilosciPozycji.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.f_ilosciPozycji.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.f_ilosciPozycji.BackgroundColor = SystemColors.ButtonFace;
            this.f_ilosciPozycji.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Control;
            dataGridViewCellStyle6.Font = new Font("Tahoma", 8F);
            dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.f_ilosciPozycji.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.f_ilosciPozycji.ColumnHeadersHeight = 35;
            this.f_ilosciPozycji.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.f_ilosciPozycji.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column3,
            this.Column2,
            this.Column11,
            this.Column8,
            this.Column10,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column12,
            this.Column7,
            this.Column14,
            this.Column9});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = SystemColors.Window;
            dataGridViewCellStyle8.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.f_ilosciPozycji.DefaultCellStyle = dataGridViewCellStyle8;
            this.f_ilosciPozycji.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_ilosciPozycji.Location = new Point(3, 3);
            this.f_ilosciPozycji.Name = "f_ilosciPozycji";
            this.f_ilosciPozycji.RowHeadersWidth = 18;
            this.f_ilosciPozycji.Size = new Size(1230, 260);
            this.f_ilosciPozycji.TabIndex = 6;
            this.f_ilosciPozycji.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.f_ilosciPozycji_CellBeginEdit);
            this.f_ilosciPozycji.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.f_ilosciPozycji_CellContentClick);
            this.f_ilosciPozycji.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.f_ilosciPozycji_CellEnter);
            this.f_ilosciPozycji.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.f_ilosciPozycji_CellFormatting);
            this.f_ilosciPozycji.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.f_ilosciPozycji_CellLeave);
            this.f_ilosciPozycji.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.f_ilosciPozycji_CellValueChanged);
            this.f_ilosciPozycji.Click += new System.EventHandler(this.f_ilosciPozycji_Click);
            //
            // Column1
            //
            this.Column1.HeaderText = "Pozycja";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            //
            // Column3
            //
            this.Column3.FillWeight = 200F;
            this.Column3.HeaderText = "Symbol wyrobu | Nazwa wyrobu";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            //
            // Column2
            //
            this.Column2.FillWeight = 150F;
            this.Column2.HeaderText = "Brygada";
            this.Column2.Name = "Column2";
            //
            // Column11
            //
            this.Column11.FillWeight = 125F;
            this.Column11.HeaderText = "Norma i wariant";
            this.Column11.Name = "Column11";
            //
            // Column8
            //
            dataGridViewCellStyle9.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Column8.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column8.FillWeight = 125F;
            this.Column8.HeaderText = "Opis pozycji";
            this.Column8.Name = "Column8";
            //
            // Column10
            //
            dataGridViewCellStyle10.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Column10.DefaultCellStyle = dataGridViewCellStyle10;
            this.Column10.HeaderText = "Kod dostawy";
            this.Column10.Name = "Column10";
            //
            // Column4
            //
            this.Column4.FillWeight = 150F;
            this.Column4.HeaderText = "Grupa towaru | Cechy towaru";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            //
            // Column5
            //
            this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle11.Format = "N3";
            dataGridViewCellStyle11.NullValue = null;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle11;
            this.Column5.FillWeight = 85F;
            this.Column5.HeaderText = "Ilość do zlecenia";
            this.Column5.Name = "Column5";
            this.Column5.Width = 85;
            //
            // Column6
            //
            this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column6.FillWeight = 30F;
            this.Column6.HeaderText = "Jm";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 30;
            //
            // Column12
            //
            this.Column12.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column12.FillWeight = 20F;
            this.Column12.HeaderText = "KZ";
            this.Column12.Name = "Column12";
            this.Column12.ToolTipText = "Korzystaj z zapasów";
            this.Column12.Width = 20;
            //
            // Column7
            //
            this.Column7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N3";
            dataGridViewCellStyle12.NullValue = "-";
            this.Column7.DefaultCellStyle = dataGridViewCellStyle12;
            this.Column7.FillWeight = 85F;
            this.Column7.HeaderText = "Dostępna ilość";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 85;
            //
            // Column14
            //
            this.Column14.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "# ##0.000";
            dataGridViewCellStyle13.NullValue = "-";
            this.Column14.DefaultCellStyle = dataGridViewCellStyle13;
            this.Column14.FillWeight = 85F;
            this.Column14.HeaderText = "Powiązana ilość";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            this.Column14.Width = 85;
            //
            // Column9
            //
            this.Column9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle14.Format = "N3";
            dataGridViewCellStyle14.NullValue = null;
            this.Column9.DefaultCellStyle = dataGridViewCellStyle14;
            this.Column9.FillWeight = 90F;
            this.Column9.HeaderText = "Ilość do wyprodukowania";
            this.Column9.Name = "Column9";
            this.Column9.Width = 90;
            //
            // tableLayoutPanel14
            //
            this.tableLayoutPanel14.ColumnCount = 6;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tableLayoutPanel14.Controls.Add(this.f_zarzadzajWyrobem, 1, 1);
            this.tableLayoutPanel14.Controls.Add(this.f_ustawIlosc, 5, 1);
            this.tableLayoutPanel14.Controls.Add(this.f_allKZ, 2, 1);
            this.tableLayoutPanel14.Controls.Add(this.f_usun, 3, 1);
            this.tableLayoutPanel14.Controls.Add(this.simpleButton9, 5, 0);
            this.tableLayoutPanel14.Controls.Add(this.simpleButton11, 4, 0);
            this.tableLayoutPanel14.Controls.Add(this.f_powielPozycje, 4, 1);
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel14.Location = new Point(1, 425);
            this.tableLayoutPanel14.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 2;
            this.tableLayoutPanel6.SetRowSpan(this.tableLayoutPanel14, 2);
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel14.Size = new Size(1234, 88);
            this.tableLayoutPanel14.TabIndex = 8;
            this.tableLayoutPanel14.Click += new System.EventHandler(this.tableLayoutPanel14_Click);
            this.tableLayoutPanel14.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel14_Paint);
            //
            // f_zarzadzajWyrobem
            //
            this.f_zarzadzajWyrobem.Appearance.Font = new Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zarzadzajWyrobem.Appearance.Options.UseFont = true;
            this.f_zarzadzajWyrobem.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_zarzadzajWyrobem.Image = global::Produkcja.Properties.Resources.Business_Package_icon1;
            this.f_zarzadzajWyrobem.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.f_zarzadzajWyrobem.Location = new Point(185, 47);
            this.f_zarzadzajWyrobem.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.f_zarzadzajWyrobem.Name = "f_zarzadzajWyrobem";
            this.f_zarzadzajWyrobem.Size = new Size(208, 38);
            this.f_zarzadzajWyrobem.TabIndex = 5;
            this.f_zarzadzajWyrobem.Tag = "1";
            this.f_zarzadzajWyrobem.Text = "&Zarządzaj wyrobem";
            this.f_zarzadzajWyrobem.Visible = false;
            this.f_zarzadzajWyrobem.Click += new System.EventHandler(this.f_zarzadzajWyrobem_Click);
            //
            // f_ustawIlosc
            //
            this.f_ustawIlosc.Appearance.Font = new Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_ustawIlosc.Appearance.Options.UseFont = true;
            this.f_ustawIlosc.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_ustawIlosc.Image = global::Produkcja.Properties.Resources.edit1;
            this.f_ustawIlosc.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.f_ustawIlosc.Location = new Point(1025, 47);
            this.f_ustawIlosc.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.f_ustawIlosc.Name = "f_ustawIlosc";
            this.f_ustawIlosc.Size = new Size(208, 38);
            this.f_ustawIlosc.TabIndex = 4;
            this.f_ustawIlosc.Text = "&Ustaw ilość zlecenia";
            this.f_ustawIlosc.Click += new System.EventHandler(this.f_ustawIlosc_Click);
            //
            // f_allKZ
            //
            this.f_allKZ.Appearance.Font = new Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_allKZ.Appearance.Options.UseFont = true;
            this.f_allKZ.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_allKZ.Image = global::Produkcja.Properties.Resources.unhaczyki2;
            this.f_allKZ.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.f_allKZ.Location = new Point(395, 47);
            this.f_allKZ.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.f_allKZ.Name = "f_allKZ";
            this.f_allKZ.Size = new Size(208, 38);
            this.f_allKZ.TabIndex = 3;
            this.f_allKZ.Tag = "1";
            this.f_allKZ.Text = "&Zaznacz KZ";
            this.f_allKZ.Click += new System.EventHandler(this.f_allKZ_Click);
            //
            // f_usun
            //
            this.f_usun.Appearance.Font = new Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_usun.Appearance.Options.UseFont = true;
            this.f_usun.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_usun.Image = global::Produkcja.Properties.Resources.delete;
            this.f_usun.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.f_usun.Location = new Point(605, 47);
            this.f_usun.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.f_usun.Name = "f_usun";
            this.f_usun.Size = new Size(208, 38);
            this.f_usun.TabIndex = 2;
            this.f_usun.Text = "&Usuń pozycję";
            this.f_usun.Click += new System.EventHandler(this.f_usun_Click);
            //
            // simpleButton9
            //
            this.simpleButton9.Appearance.Font = new Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.simpleButton9.Appearance.Options.UseFont = true;
            this.simpleButton9.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton9.Image = global::Produkcja.Properties.Resources.Add24;
            this.simpleButton9.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.simpleButton9.Location = new Point(1025, 3);
            this.simpleButton9.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.simpleButton9.Name = "simpleButton9";
            this.simpleButton9.Size = new Size(208, 38);
            this.simpleButton9.TabIndex = 1;
            this.simpleButton9.Text = "&Dodaj pozycje";
            this.simpleButton9.Click += new System.EventHandler(this.simpleButton9_Click);
            //
            // simpleButton11
            //
            this.simpleButton11.Appearance.Font = new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.simpleButton11.Appearance.Options.UseFont = true;
            this.simpleButton11.Appearance.Options.UseTextOptions = true;
            this.simpleButton11.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton11.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton11.Image = global::Produkcja.Properties.Resources.Add24;
            this.simpleButton11.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.simpleButton11.Location = new Point(815, 3);
            this.simpleButton11.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.simpleButton11.Name = "simpleButton11";
            this.simpleButton11.Size = new Size(208, 38);
            this.simpleButton11.TabIndex = 1;
            this.simpleButton11.Text = "&Dodaj pozycje wg. stanów";
            this.simpleButton11.Click += new System.EventHandler(this.simpleButton11_Click);
            //
            // f_powielPozycje
            //
            this.f_powielPozycje.Appearance.Font = new Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_powielPozycje.Appearance.Options.UseFont = true;
            this.f_powielPozycje.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_powielPozycje.Image = global::Produkcja.Properties.Resources.appbar_page_copy;
            this.f_powielPozycje.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.f_powielPozycje.Location = new Point(815, 47);
            this.f_powielPozycje.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.f_powielPozycje.Name = "f_powielPozycje";
            this.f_powielPozycje.Size = new Size(208, 38);
            this.f_powielPozycje.TabIndex = 2;
            this.f_powielPozycje.Text = "&Powiel pozycję";
            this.f_powielPozycje.Click += new System.EventHandler(this.f_powielPozycje_Click);
            //
            // tableLayoutPanel15
            //
            this.tableLayoutPanel15.BackColor = Color.FromArgb(214, 214, 214);
            this.tableLayoutPanel15.ColumnCount = 3;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tableLayoutPanel15.Controls.Add(this.f_rozbijPozycje2, 1, 0);
            this.tableLayoutPanel15.Controls.Add(this.f_nieSumujPozycji, 2, 0);
            this.tableLayoutPanel15.Controls.Add(this.f_ignorujPozycjeMasowe, 0, 0);
            this.tableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel15.Location = new Point(0, 399);
            this.tableLayoutPanel15.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 1;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel15.Size = new Size(1236, 25);
            this.tableLayoutPanel15.TabIndex = 12;
            //
            // f_rozbijPozycje2
            //
            this.f_rozbijPozycje2.AutoSize = true;
            this.f_rozbijPozycje2.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_rozbijPozycje2.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.f_rozbijPozycje2.FlatAppearance.BorderSize = 2;
            this.f_rozbijPozycje2.Font = new Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_rozbijPozycje2.Location = new Point(829, 3);
            this.f_rozbijPozycje2.Name = "f_rozbijPozycje2";
            this.f_rozbijPozycje2.Size = new Size(164, 19);
            this.f_rozbijPozycje2.TabIndex = 10;
            this.f_rozbijPozycje2.Text = "Uwzględniaj kody dostaw";
            this.f_rozbijPozycje2.UseVisualStyleBackColor = true;
            this.f_rozbijPozycje2.CheckedChanged += new System.EventHandler(this.f_rozbijPozycje2_CheckedChanged);
            //
            // f_nieSumujPozycji
            //
            this.f_nieSumujPozycji.AutoSize = true;
            this.f_nieSumujPozycji.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_nieSumujPozycji.Location = new Point(1024, 3);
            this.f_nieSumujPozycji.Name = "f_nieSumujPozycji";
            this.f_nieSumujPozycji.Size = new Size(209, 19);
            this.f_nieSumujPozycji.TabIndex = 11;
            this.f_nieSumujPozycji.Text = "Nie sumuj i rozbij pozycje indywidualnie";
            this.f_nieSumujPozycji.UseVisualStyleBackColor = true;
            this.f_nieSumujPozycji.CheckedChanged += new System.EventHandler(this.f_nieSumujPozycji_CheckedChanged);
            //
            // f_ignorujPozycjeMasowe
            //
            this.f_ignorujPozycjeMasowe.AutoSize = true;
            this.f_ignorujPozycjeMasowe.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_ignorujPozycjeMasowe.Location = new Point(658, 3);
            this.f_ignorujPozycjeMasowe.Name = "f_ignorujPozycjeMasowe";
            this.f_ignorujPozycjeMasowe.Size = new Size(145, 19);
            this.f_ignorujPozycjeMasowe.TabIndex = 12;
            this.f_ignorujPozycjeMasowe.Text = "Ignoruj elementy masowe";
            this.f_ignorujPozycjeMasowe.UseVisualStyleBackColor = true;
            this.f_ignorujPozycjeMasowe.Visible = false;
            this.f_ignorujPozycjeMasowe.CheckedChanged += new System.EventHandler(this.f_ignorujPozycjeMasowe_CheckedChanged);
            //
            // tabPage5
            //
            this.tabPage5.Controls.Add(this.f_grupa_rozbite);
            this.tabPage5.Location = new Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new Size(1246, 597);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            //
            // f_grupa_rozbite
            //
            this.f_grupa_rozbite.Appearance.BackColor = Color.FromArgb(224, 224, 224);
            this.f_grupa_rozbite.Appearance.Font = new Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_grupa_rozbite.Appearance.Options.UseBackColor = true;
            this.f_grupa_rozbite.Appearance.Options.UseFont = true;
            this.f_grupa_rozbite.AppearanceCaption.BackColor = Color.SteelBlue;
            this.f_grupa_rozbite.AppearanceCaption.BackColor2 = Color.DeepSkyBlue;
            this.f_grupa_rozbite.AppearanceCaption.Font = new Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_grupa_rozbite.AppearanceCaption.Options.UseBackColor = true;
            this.f_grupa_rozbite.AppearanceCaption.Options.UseFont = true;
            this.f_grupa_rozbite.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.f_grupa_rozbite.CaptionKolor = ZestawKolorow.Niebieski;
            this.f_grupa_rozbite.Controls.Add(this.tableLayoutPanel10);
            this.f_grupa_rozbite.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_grupa_rozbite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_grupa_rozbite.Enabled = false;
            this.f_grupa_rozbite.HasloWiki = "";
            this.f_grupa_rozbite.Location = new Point(3, 3);
            this.f_grupa_rozbite.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_grupa_rozbite.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_grupa_rozbite.Name = "f_grupa_rozbite";
            this.f_grupa_rozbite.Size = new Size(1240, 591);
            this.f_grupa_rozbite.TabIndex = 2;
            this.f_grupa_rozbite.Text = "Szczegóły realizowanych pozycji i zapotrzebowanie na elementy składowe";
            this.f_grupa_rozbite.Zwiniety = false;
            this.f_grupa_rozbite.ZwinOdwrotneIkony = false;
            this.f_grupa_rozbite.ZwinRozwin = false;
            //
            // tableLayoutPanel10
            //
            this.tableLayoutPanel10.ColumnCount = 1;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Controls.Add(this.tableLayoutPanel11, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.f_rozbite, 0, 0);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Location = new Point(2, 24);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 2;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel10.Size = new Size(1236, 565);
            this.tableLayoutPanel10.TabIndex = 9;
            //
            // tableLayoutPanel11
            //
            this.tableLayoutPanel11.ColumnCount = 4;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 236F));
        }
    }
}
