/*
 * Sets up the grids, group panels and tab pages of the production preview form, and wires their
 * cell events to handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTab;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    public partial class F_PodgladProdukcji : Form
    {
        /// <summary>
        /// f_wyroby and f_odrzuty use the same six-column layout: a hidden Surowiec column, then
        /// name, a red button, quantity, a green button and notes.
        /// </summary>
        private void InitializeComponentPart4()
        {
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle44 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle45 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle46 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle47 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle48 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle50 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle51 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle52 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle53 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle28 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle35 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle36 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle37 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle29 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle30 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle39 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle40 = new DataGridViewCellStyle();
            // 
            // f_surowce
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            f_surowce.DefaultCellStyle = dataGridViewCellStyle4;
            f_surowce.Dock = System.Windows.Forms.DockStyle.Fill;
            f_surowce.Location = new System.Drawing.Point(2, 24);
            f_surowce.Name = "f_surowce";
            f_surowce.ReadOnly = true;
            f_surowce.RowHeadersVisible = false;
            f_surowce.RowTemplate.Height = 20;
            f_surowce.RowTemplate.Resizable = DataGridViewTriState.False;
            f_surowce.Size = new System.Drawing.Size(1231, 170);
            f_surowce.TabIndex = 0;
            f_surowce.CellClick += new DataGridViewCellEventHandler(f_surowce_CellClick);
            f_surowce.CellValueChanged += new DataGridViewCellEventHandler(f_surowce_CellValueChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.FillWeight = 10F;
            dataGridViewTextBoxColumn1.HeaderText = "Surowiec";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.FillWeight = 800F;
            dataGridViewTextBoxColumn2.HeaderText = "Nazwa";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewButtonColumn1
            // 
            dataGridViewCellStyle44.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle44.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            dataGridViewButtonColumn1.DefaultCellStyle = dataGridViewCellStyle44;
            dataGridViewButtonColumn1.FillWeight = 40F;
            dataGridViewButtonColumn1.HeaderText = "";
            dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            dataGridViewButtonColumn1.ReadOnly = true;
            dataGridViewButtonColumn1.Resizable = DataGridViewTriState.True;
            dataGridViewButtonColumn1.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle7;
            dataGridViewTextBoxColumn3.FillWeight = 90F;
            dataGridViewTextBoxColumn3.HeaderText = "Ilość";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewButtonColumn2
            // 
            dataGridViewCellStyle45.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            dataGridViewButtonColumn2.DefaultCellStyle = dataGridViewCellStyle45;
            dataGridViewButtonColumn2.FillWeight = 40F;
            dataGridViewButtonColumn2.HeaderText = "";
            dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            dataGridViewButtonColumn2.ReadOnly = true;
            dataGridViewButtonColumn2.Resizable = DataGridViewTriState.True;
            dataGridViewButtonColumn2.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewTextBoxColumn4.FillWeight = 250F;
            dataGridViewTextBoxColumn4.HeaderText = "Uwagi";
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // xtraTabPage12
            // 
            xtraTabPage12.Controls.Add(this.f_grupaWyroby);
            xtraTabPage12.Image = global::Produkcja.Properties.Resources.M_MontazowniaMD;
            xtraTabPage12.ImagePadding = new Padding(-5, 0, 0, 0);
            xtraTabPage12.Name = "xtraTabPage12";
            xtraTabPage12.Size = new System.Drawing.Size(1235, 196);
            xtraTabPage12.Text = "Dodatkowe wyroby";
            // 
            // f_grupaWyroby
            // 
            this.f_grupaWyroby.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.f_grupaWyroby.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_grupaWyroby.Appearance.Options.UseBackColor = true;
            this.f_grupaWyroby.Appearance.Options.UseFont = true;
            this.f_grupaWyroby.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.f_grupaWyroby.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.f_grupaWyroby.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_grupaWyroby.AppearanceCaption.Options.UseBackColor = true;
            this.f_grupaWyroby.AppearanceCaption.Options.UseFont = true;
            this.f_grupaWyroby.CaptionImagePadding = new Padding(-3, -1, 0, 0);
            this.f_grupaWyroby.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
            this.f_grupaWyroby.Controls.Add(this.f_wyroby);
            this.f_grupaWyroby.Cursor = Cursors.Arrow;
            this.f_grupaWyroby.Dock = DockStyle.Fill;
            this.f_grupaWyroby.HasloWiki = "";
            this.f_grupaWyroby.Location = new System.Drawing.Point(0, 0);
            this.f_grupaWyroby.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_grupaWyroby.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_grupaWyroby.Margin = new Padding(1);
            this.f_grupaWyroby.Name = "f_grupaWyroby";
            this.f_grupaWyroby.Size = new System.Drawing.Size(1235, 196);
            this.f_grupaWyroby.TabIndex = 3;
            this.f_grupaWyroby.Text = "Dodatkowe wyroby";
            this.f_grupaWyroby.Zwiniety = false;
            this.f_grupaWyroby.ZwinOdwrotneIkony = false;
            this.f_grupaWyroby.ZwinRozwin = false;
            // 
            // f_wyroby
            // 
            this.f_wyroby.AllowUserToAddRows = false;
            this.f_wyroby.AllowUserToDeleteRows = false;
            this.f_wyroby.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle46.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle46.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle46.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle46.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle46.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle46.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle46.WrapMode = DataGridViewTriState.True;
            this.f_wyroby.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle46;
            this.f_wyroby.ColumnHeadersHeight = 30;
            this.f_wyroby.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.f_wyroby.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewButtonColumn3,
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewButtonColumn4,
            this.dataGridViewTextBoxColumn16});
            dataGridViewCellStyle47.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle47.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle47.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle47.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle47.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle47.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle47.WrapMode = DataGridViewTriState.False;
            this.f_wyroby.DefaultCellStyle = dataGridViewCellStyle47;
            this.f_wyroby.Dock = DockStyle.Fill;
            this.f_wyroby.Location = new System.Drawing.Point(2, 24);
            this.f_wyroby.Name = "f_wyroby";
            this.f_wyroby.ReadOnly = true;
            this.f_wyroby.RowHeadersVisible = false;
            this.f_wyroby.RowTemplate.Height = 20;
            this.f_wyroby.RowTemplate.Resizable = DataGridViewTriState.False;
            this.f_wyroby.Size = new System.Drawing.Size(1231, 170);
            this.f_wyroby.TabIndex = 0;
            this.f_wyroby.CellClick += new DataGridViewCellEventHandler(f_wyroby_CellClick);
            this.f_wyroby.CellValueChanged += new DataGridViewCellEventHandler(f_wyroby_CellValueChanged);
            // 
            // dataGridViewTextBoxColumn13
            // 
            dataGridViewTextBoxColumn13.FillWeight = 10F;
            dataGridViewTextBoxColumn13.HeaderText = "Surowiec";
            dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            dataGridViewTextBoxColumn13.ReadOnly = true;
            dataGridViewTextBoxColumn13.Visible = false;
            // 
            // dataGridViewTextBoxColumn14
            // 
            dataGridViewTextBoxColumn14.FillWeight = 800F;
            dataGridViewTextBoxColumn14.HeaderText = "Nazwa";
            dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            dataGridViewTextBoxColumn14.ReadOnly = true;
            // 
            // dataGridViewButtonColumn3
            // 
            dataGridViewCellStyle48.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle48.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            dataGridViewButtonColumn3.DefaultCellStyle = dataGridViewCellStyle48;
            dataGridViewButtonColumn3.FillWeight = 40F;
            dataGridViewButtonColumn3.HeaderText = "";
            dataGridViewButtonColumn3.Name = "dataGridViewButtonColumn3";
            dataGridViewButtonColumn3.ReadOnly = true;
            dataGridViewButtonColumn3.Resizable = DataGridViewTriState.True;
            dataGridViewButtonColumn3.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn15
            // 
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewTextBoxColumn15.DefaultCellStyle = dataGridViewCellStyle16;
            dataGridViewTextBoxColumn15.FillWeight = 90F;
            dataGridViewTextBoxColumn15.HeaderText = "Ilość";
            dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            dataGridViewTextBoxColumn15.ReadOnly = true;
            // 
            // dataGridViewButtonColumn4
            // 
            dataGridViewCellStyle50.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            dataGridViewButtonColumn4.DefaultCellStyle = dataGridViewCellStyle50;
            dataGridViewButtonColumn4.FillWeight = 40F;
            dataGridViewButtonColumn4.HeaderText = "";
            dataGridViewButtonColumn4.Name = "dataGridViewButtonColumn4";
            dataGridViewButtonColumn4.ReadOnly = true;
            dataGridViewButtonColumn4.Resizable = DataGridViewTriState.True;
            dataGridViewButtonColumn4.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn16
            // 
            dataGridViewTextBoxColumn16.FillWeight = 250F;
            dataGridViewTextBoxColumn16.HeaderText = "Uwagi";
            dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            dataGridViewTextBoxColumn16.ReadOnly = true;
            // 
            // xtraTabPage7
            // 
            xtraTabPage7.Controls.Add(this.f_grupaOdrzuty);
            xtraTabPage7.Image = global::Produkcja.Properties.Resources.M_ZaopatrzenieMD;
            xtraTabPage7.ImagePadding = new Padding(-5, 0, 0, 0);
            xtraTabPage7.Name = "xtraTabPage7";
            xtraTabPage7.Size = new System.Drawing.Size(1235, 196);
            xtraTabPage7.Text = "Elementy uszkodzone";
            // 
            // f_grupaOdrzuty
            // 
            this.f_grupaOdrzuty.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.f_grupaOdrzuty.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_grupaOdrzuty.Appearance.Options.UseBackColor = true;
            this.f_grupaOdrzuty.Appearance.Options.UseFont = true;
            this.f_grupaOdrzuty.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.f_grupaOdrzuty.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.f_grupaOdrzuty.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_grupaOdrzuty.AppearanceCaption.Options.UseBackColor = true;
            this.f_grupaOdrzuty.AppearanceCaption.Options.UseFont = true;
            this.f_grupaOdrzuty.CaptionImagePadding = new Padding(-3, -1, 0, 0);
            this.f_grupaOdrzuty.CaptionKolor = adKontrolki.ZestawKolorow.Czerwony_Kierownik;
            this.f_grupaOdrzuty.Controls.Add(this.f_odrzuty);
            this.f_grupaOdrzuty.Cursor = Cursors.Arrow;
            this.f_grupaOdrzuty.Dock = DockStyle.Fill;
            this.f_grupaOdrzuty.HasloWiki = "";
            this.f_grupaOdrzuty.Location = new System.Drawing.Point(0, 0);
            this.f_grupaOdrzuty.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_grupaOdrzuty.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_grupaOdrzuty.Margin = new Padding(1);
            this.f_grupaOdrzuty.Name = "f_grupaOdrzuty";
            this.f_grupaOdrzuty.Size = new System.Drawing.Size(1235, 196);
            this.f_grupaOdrzuty.TabIndex = 1;
            this.f_grupaOdrzuty.Text = "Elementy uszkodzone";
            this.f_grupaOdrzuty.Zwiniety = false;
            this.f_grupaOdrzuty.ZwinOdwrotneIkony = false;
            this.f_grupaOdrzuty.ZwinRozwin = false;
            // 
            // f_odrzuty
            // 
            this.f_odrzuty.AllowUserToAddRows = false;
            this.f_odrzuty.AllowUserToDeleteRows = false;
            this.f_odrzuty.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = DataGridViewTriState.True;
            this.f_odrzuty.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.f_odrzuty.ColumnHeadersHeight = 30;
            this.f_odrzuty.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.f_odrzuty.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            dataGridViewCellStyle51.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle51.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle51.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle51.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle51.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle51.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle51.WrapMode = DataGridViewTriState.False;
            this.f_odrzuty.DefaultCellStyle = dataGridViewCellStyle51;
            this.f_odrzuty.Dock = DockStyle.Fill;
            this.f_odrzuty.Location = new System.Drawing.Point(2, 24);
            this.f_odrzuty.Name = "f_odrzuty";
            this.f_odrzuty.ReadOnly = true;
            this.f_odrzuty.RowHeadersVisible = false;
            this.f_odrzuty.RowTemplate.Height = 20;
            this.f_odrzuty.RowTemplate.Resizable = DataGridViewTriState.False;
            this.f_odrzuty.Size = new System.Drawing.Size(1231, 170);
            this.f_odrzuty.TabIndex = 0;
            this.f_odrzuty.CellClick += new DataGridViewCellEventHandler(f_odrzuty_CellClick);
            this.f_odrzuty.CellValueChanged += new DataGridViewCellEventHandler(f_odrzuty_CellValueChanged);
            // 
            // Column1
            // 
            this.Column1.FillWeight = 10F;
            this.Column1.HeaderText = "Surowiec";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // Column2
            // 
            this.Column2.FillWeight = 800F;
            this.Column2.HeaderText = "Nazwa";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            dataGridViewCellStyle52.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle52.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Column3.DefaultCellStyle = dataGridViewCellStyle52;
            this.Column3.FillWeight = 40F;
            this.Column3.HeaderText = "";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = DataGridViewTriState.True;
            this.Column3.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // Column4
            // 
            dataGridViewCellStyle25.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle25;
            this.Column4.FillWeight = 90F;
            this.Column4.HeaderText = "Ilość";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            dataGridViewCellStyle53.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle53.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.Column5.DefaultCellStyle = dataGridViewCellStyle53;
            this.Column5.FillWeight = 40F;
            this.Column5.HeaderText = "";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Resizable = DataGridViewTriState.True;
            this.Column5.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // Column6
            // 
            this.Column6.FillWeight = 250F;
            this.Column6.HeaderText = "Uwagi";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // xtraTabPage8
            // 
            xtraTabPage8.Controls.Add(this.adGrupa2);
            xtraTabPage8.Image = global::Produkcja.Properties.Resources.M_Asortyment_MD;
            xtraTabPage8.ImagePadding = new Padding(-5, 0, 0, 0);
            xtraTabPage8.Name = "xtraTabPage8";
            xtraTabPage8.PageEnabled = false;
            xtraTabPage8.PageVisible = false;
            xtraTabPage8.Size = new System.Drawing.Size(1235, 196);
            xtraTabPage8.Text = "Elementy dodatkowe";
            // 
            // adGrupa2
            // 
            this.adGrupa2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa2.Appearance.Options.UseBackColor = true;
            this.adGrupa2.Appearance.Options.UseFont = true;
            this.adGrupa2.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.adGrupa2.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.adGrupa2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa2.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa2.AppearanceCaption.Options.UseFont = true;
            this.adGrupa2.CaptionImagePadding = new Padding(-3, -1, 0, 0);
            this.adGrupa2.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.adGrupa2.Controls.Add(this.f_dodatkowe);
            this.adGrupa2.Cursor = Cursors.Arrow;
            this.adGrupa2.Dock = DockStyle.Fill;
            this.adGrupa2.HasloWiki = "";
            this.adGrupa2.Location = new System.Drawing.Point(0, 0);
            this.adGrupa2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa2.Margin = new Padding(1);
            this.adGrupa2.Name = "adGrupa2";
            this.adGrupa2.Size = new System.Drawing.Size(1235, 196);
            this.adGrupa2.TabIndex = 3;
            this.adGrupa2.Text = "Elementy dodatkowe";
            this.adGrupa2.Zwiniety = false;
            this.adGrupa2.ZwinOdwrotneIkony = false;
            this.adGrupa2.ZwinRozwin = false;
            // 
            // f_dodatkowe
            // 
            this.f_dodatkowe.AllowUserToAddRows = false;
            this.f_dodatkowe.AllowUserToDeleteRows = false;
            this.f_dodatkowe.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle26.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle26.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = DataGridViewTriState.True;
            this.f_dodatkowe.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle26;
            this.f_dodatkowe.ColumnHeadersHeight = 30;
            this.f_dodatkowe.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.f_dodatkowe.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.Column8});
            dataGridViewCellStyle27.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle27.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = DataGridViewTriState.False;
            this.f_dodatkowe.DefaultCellStyle = dataGridViewCellStyle27;
            this.f_dodatkowe.Dock = DockStyle.Fill;
            this.f_dodatkowe.Location = new System.Drawing.Point(2, 24);
            this.f_dodatkowe.Margin = new Padding(0);
            this.f_dodatkowe.Name = "f_dodatkowe";
            this.f_dodatkowe.RowHeadersVisible = false;
            this.f_dodatkowe.RowTemplate.Height = 20;
            this.f_dodatkowe.RowTemplate.Resizable = DataGridViewTriState.False;
            this.f_dodatkowe.Size = new System.Drawing.Size(1231, 170);
            this.f_dodatkowe.TabIndex = 1;
            this.f_dodatkowe.CellValueChanged += new DataGridViewCellEventHandler(f_dodatkowe_CellValueChanged);
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewTextBoxColumn5.FillWeight = 10F;
            dataGridViewTextBoxColumn5.HeaderText = "Surowiec";
            dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            dataGridViewTextBoxColumn5.Visible = false;
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewTextBoxColumn6.FillWeight = 600F;
            dataGridViewTextBoxColumn6.HeaderText = "Nazwa";
            dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.Format = "# ##0.000";
            dataGridViewCellStyle20.NullValue = null;
            dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle20;
            dataGridViewTextBoxColumn7.FillWeight = 115F;
            dataGridViewTextBoxColumn7.HeaderText = "Dobrano z magazynu";
            dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // Column8
            // 
            dataGridViewCellStyle28.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle28.Format = "# ##0.000";
            dataGridViewCellStyle28.NullValue = null;
            this.Column8.DefaultCellStyle = dataGridViewCellStyle28;
            this.Column8.FillWeight = 115F;
            this.Column8.HeaderText = "Dodatkowo zamówiono";
            this.Column8.Name = "Column8";
            // 
            // xtraTabPage9
            // 
            xtraTabPage9.Controls.Add(this.c_Palety1);
            xtraTabPage9.Image = global::Produkcja.Properties.Resources.M_Asortyment_MD;
            xtraTabPage9.ImagePadding = new Padding(-5, 0, 0, 0);
            xtraTabPage9.Name = "xtraTabPage9";
            xtraTabPage9.Size = new System.Drawing.Size(1235, 196);
            xtraTabPage9.Text = "Zużycie i produkcja";
            // 
            // c_Palety1
            // 
            this.c_Palety1.Dock = DockStyle.Fill;
            this.c_Palety1.Location = new System.Drawing.Point(0, 0);
            this.c_Palety1.Name = "c_Palety1";
            this.c_Palety1.Size = new System.Drawing.Size(1235, 196);
            this.c_Palety1.TabIndex = 0;
            this.c_Palety1.PoEdycji += new System.EventHandler(this.c_Palety1_PoEdycji);
            // 
            // xtraTabPage11
            // 
            xtraTabPage11.Controls.Add(this.adGrupa4);
            xtraTabPage11.Image = global::Produkcja.Properties.Resources.M_CennikiMD;
            xtraTabPage11.ImagePadding = new Padding(-5, 0, 0, 0);
            xtraTabPage11.Name = "xtraTabPage11";
            xtraTabPage11.PageEnabled = false;
            xtraTabPage11.PageVisible = false;
            xtraTabPage11.Size = new System.Drawing.Size(1235, 196);
            xtraTabPage11.Text = "Koszty produkcji";
            // 
            // adGrupa4
            // 
            this.adGrupa4.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa4.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa4.Appearance.Options.UseBackColor = true;
            this.adGrupa4.Appearance.Options.UseFont = true;
            this.adGrupa4.AppearanceCaption.BackColor = System.Drawing.Color.Olive;
            this.adGrupa4.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.adGrupa4.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa4.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa4.AppearanceCaption.Options.UseFont = true;
            this.adGrupa4.CaptionImagePadding = new Padding(-3, -1, 0, 0);
            this.adGrupa4.CaptionKolor = adKontrolki.ZestawKolorow.Morski_Szefostwo;
            this.adGrupa4.Controls.Add(this.f_koszty);
            this.adGrupa4.Cursor = Cursors.Arrow;
            this.adGrupa4.Dock = DockStyle.Fill;
            this.adGrupa4.HasloWiki = "";
            this.adGrupa4.Location = new System.Drawing.Point(0, 0);
            this.adGrupa4.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa4.Name = "adGrupa4";
            this.adGrupa4.Size = new System.Drawing.Size(1235, 196);
            this.adGrupa4.TabIndex = 44;
            this.adGrupa4.Text = "Koszty produkcji";
            this.adGrupa4.Zwiniety = false;
            this.adGrupa4.ZwinOdwrotneIkony = false;
            this.adGrupa4.ZwinRozwin = false;
            // 
            // f_koszty
            // 
            this.f_koszty.AllowUserToAddRows = false;
            this.f_koszty.AllowUserToDeleteRows = false;
            this.f_koszty.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle29.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle29.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle29.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle29.WrapMode = DataGridViewTriState.True;
            this.f_koszty.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle29;
            this.f_koszty.ColumnHeadersHeight = 30;
            this.f_koszty.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.f_koszty.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn8,
            this.Column7,
            this.dataGridViewTextBoxColumn9,
            this.Column9,
            this.Column10,
            this.dataGridViewButtonColumn5,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewButtonColumn6,
            this.dataGridViewTextBoxColumn11,
            this.Column11,
            this.Column12,
            this.dataGridViewTextBoxColumn12});
            dataGridViewCellStyle30.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle30.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle30.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle30.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle30.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle30.WrapMode = DataGridViewTriState.False;
            this.f_koszty.DefaultCellStyle = dataGridViewCellStyle30;
            this.f_koszty.Dock = DockStyle.Fill;
            this.f_koszty.Location = new System.Drawing.Point(2, 24);
            this.f_koszty.Margin = new Padding(0);
            this.f_koszty.Name = "f_koszty";
            this.f_koszty.RowHeadersVisible = false;
            this.f_koszty.RowTemplate.Height = 20;
            this.f_koszty.RowTemplate.Resizable = DataGridViewTriState.False;
            this.f_koszty.Size = new System.Drawing.Size(1231, 170);
            this.f_koszty.TabIndex = 0;
            this.f_koszty.CellClick += new DataGridViewCellEventHandler(f_koszty_CellClick);
            this.f_koszty.CellValueChanged += new DataGridViewCellEventHandler(f_koszty_CellValueChanged);
            // 
            // dataGridViewTextBoxColumn8
            // 
            dataGridViewTextBoxColumn8.FillWeight = 10F;
            dataGridViewTextBoxColumn8.HeaderText = "Surowiec";
            dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            dataGridViewTextBoxColumn8.ReadOnly = true;
            dataGridViewTextBoxColumn8.Visible = false;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Rodzaj kosztu";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn9
            // 
            dataGridViewTextBoxColumn9.FillWeight = 150F;
            dataGridViewTextBoxColumn9.HeaderText = "Koszt produkcji";
            dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // Column9
            // 
            this.Column9.FillWeight = 200F;
            this.Column9.HeaderText = "Grupa kosztów";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Usługa";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            // 
            // dataGridViewButtonColumn5
            // 
            dataGridViewButtonColumn5.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle35.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            dataGridViewButtonColumn5.DefaultCellStyle = dataGridViewCellStyle35;
            dataGridViewButtonColumn5.FillWeight = 35F;
            dataGridViewButtonColumn5.HeaderText = "";
            dataGridViewButtonColumn5.Name = "dataGridViewButtonColumn5";
            dataGridViewButtonColumn5.Resizable = DataGridViewTriState.True;
            dataGridViewButtonColumn5.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridViewButtonColumn5.Width = 35;
            // 
            // dataGridViewTextBoxColumn10
            // 
            dataGridViewTextBoxColumn10.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle36.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle36.Format = "# ##0.000";
            dataGridViewCellStyle36.NullValue = null;
            dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle36;
            dataGridViewTextBoxColumn10.FillWeight = 75F;
            dataGridViewTextBoxColumn10.HeaderText = "Wartość";
            dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            dataGridViewTextBoxColumn10.ReadOnly = true;
            dataGridViewTextBoxColumn10.Width = 75;
            // 
            // dataGridViewButtonColumn6
            // 
            dataGridViewButtonColumn6.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle37.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            dataGridViewButtonColumn6.DefaultCellStyle = dataGridViewCellStyle37;
            dataGridViewButtonColumn6.FillWeight = 35F;
            dataGridViewButtonColumn6.HeaderText = "";
            dataGridViewButtonColumn6.Name = "dataGridViewButtonColumn6";
            dataGridViewButtonColumn6.Resizable = DataGridViewTriState.True;
            dataGridViewButtonColumn6.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridViewButtonColumn6.Width = 35;
            // 
            // dataGridViewTextBoxColumn11
            // 
            dataGridViewTextBoxColumn11.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumn11.FillWeight = 75F;
            dataGridViewTextBoxColumn11.HeaderText = "Jm";
            dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            dataGridViewTextBoxColumn11.ReadOnly = true;
            dataGridViewTextBoxColumn11.Width = 75;
            // 
            // Column11
            // 
            dataGridViewCellStyle39.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle39.Format = "N3";
            this.Column11.DefaultCellStyle = dataGridViewCellStyle39;
            this.Column11.FillWeight = 75F;
            this.Column11.HeaderText = "Mnożnik";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            // 
            // Column12
            // 
            dataGridViewCellStyle40.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle40.Format = "N3";
            this.Column12.DefaultCellStyle = dataGridViewCellStyle40;
            this.Column12.FillWeight = 75F;
            this.Column12.HeaderText = "Wynik";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Visible = false;
            // 
            // dataGridViewTextBoxColumn12
            // 
            dataGridViewTextBoxColumn12.FillWeight = 150F;
            dataGridViewTextBoxColumn12.HeaderText = "Uwagi";
            dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            dataGridViewTextBoxColumn12.ReadOnly = true;
            // 
            // xtraTabPage13
            // 
            xtraTabPage13.Controls.Add(this.adGrupa5);
            xtraTabPage13.Image = global::Produkcja.Properties.Resources.M_PolaWlasneMD;
            xtraTabPage13.ImagePadding = new Padding(-5, 0, 0, 0);
            xtraTabPage13.Name = "xtraTabPage13";
            xtraTabPage13.Size = new System.Drawing.Size(1235, 196);
            xtraTabPage13.Text = "Dane rozszerzone";
            // 
            // adGrupa5
            // 
            this.adGrupa5.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa5.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa5.Appearance.Options.UseBackColor = true;
            this.adGrupa5.Appearance.Options.UseFont = true;
            this.adGrupa5.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.adGrupa5.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.adGrupa5.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa5.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa5.AppearanceCaption.Options.UseFont = true;
            this.adGrupa5.CaptionImagePadding = new Padding(-3, -1, 0, 0);
            this.adGrupa5.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.adGrupa5.Controls.Add(this.adPolaWlasne1);
            this.adGrupa5.Cursor = Cursors.Arrow;
            this.adGrupa5.Dock = DockStyle.Fill;
            this.adGrupa5.HasloWiki = "";
            this.adGrupa5.Location = new System.Drawing.Point(0, 0);
            this.adGrupa5.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa5.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa5.Name = "adGrupa5";
            this.adGrupa5.Size = new System.Drawing.Size(1235, 196);
            this.adGrupa5.TabIndex = 1;
            this.adGrupa5.Text = "Dane rozszerzone";
            this.adGrupa5.Zwiniety = false;
            this.adGrupa5.ZwinOdwrotneIkony = false;
            this.adGrupa5.ZwinRozwin = false;
            // 
            // adPolaWlasne1
            // 
            this.adPolaWlasne1.Dock = DockStyle.Fill;
            this.adPolaWlasne1.JednaKolumna = false;
            this.adPolaWlasne1.Location = new System.Drawing.Point(2, 24);
            this.adPolaWlasne1.Name = "adPolaWlasne1";
            this.adPolaWlasne1.Size = new System.Drawing.Size(1231, 170);
            this.adPolaWlasne1.TabIndex = 0;
            // 
            // xtraTabPage5
            // 
            xtraTabPage5.Controls.Add(this.adGrupa1);
            xtraTabPage5.Image = global::Produkcja.Properties.Resources.M_EwidencjaCzasowMD;
            xtraTabPage5.ImagePadding = new Padding(-5, 0, 0, 0);
            xtraTabPage5.Name = "xtraTabPage5";
            xtraTabPage5.Size = new System.Drawing.Size(1248, 291);
            xtraTabPage5.Text = "Czasy pracy";
            // 
            // adGrupa1
            // 
            this.adGrupa1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.Appearance.Options.UseBackColor = true;
            this.adGrupa1.Appearance.Options.UseFont = true;
            this.adGrupa1.AppearanceCaption.BackColor = System.Drawing.Color.Olive;
            this.adGrupa1.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.adGrupa1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa1.AppearanceCaption.Options.UseFont = true;
            this.adGrupa1.CaptionImagePadding = new Padding(-3, -1, 0, 0);
            this.adGrupa1.CaptionKolor = adKontrolki.ZestawKolorow.Morski_Szefostwo;
            this.adGrupa1.Controls.Add(this.tableLayoutPanel7);
            this.adGrupa1.Cursor = Cursors.Arrow;
            this.adGrupa1.Dock = DockStyle.Fill;
            this.adGrupa1.HasloWiki = "";
            this.adGrupa1.Location = new System.Drawing.Point(0, 0);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(1248, 291);
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "Czasy pracy";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 210F));
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 210F));
            this.tableLayoutPanel7.Controls.Add(this.adGridScheme1, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.f_edytujPrzerwę, 2, 1);
            this.tableLayoutPanel7.Controls.Add(this.f_wstawBloczek, 1, 1);
            this.tableLayoutPanel7.Dock = DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(1244, 265);
            this.tableLayoutPanel7.TabIndex = 1;
            // 
            // adGridScheme1
            // 
            this.adGridScheme1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel7.SetColumnSpan(this.adGridScheme1, 3);
            this.adGridScheme1.Dock = DockStyle.Fill;
            this.adGridScheme1.DodatkoweFiltry = false;
            this.adGridScheme1.Filtr1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme1.Filtr1.Margin = new Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr1.MultiWybor = false;
            this.adGridScheme1.Filtr1.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr1.Name = "adFiltr1";
            this.adGridScheme1.Filtr1.Napis = "rodzaju:";
            this.adGridScheme1.Filtr1.NapisDefault = "(dowolnego)";
            this.adGridScheme1.Filtr1.NapisWartości = "(dowolnego)";
            this.adGridScheme1.Filtr1.Size = new System.Drawing.Size(67, 14);
            this.adGridScheme1.Filtr1.TabIndex = 0;
            this.adGridScheme1.Filtr1.WartoscDefault = null;
            this.adGridScheme1.Filtr10.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr10.Location = new System.Drawing.Point(199, 3);
            this.adGridScheme1.Filtr10.MultiWybor = false;
            this.adGridScheme1.Filtr10.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr10.Name = "adFiltr10";
            this.adGridScheme1.Filtr10.Napis = "filtr10";
            this.adGridScheme1.Filtr10.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr10.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr10.Size = new System.Drawing.Size(55, 1);
            this.adGridScheme1.Filtr10.TabIndex = 10;
            this.adGridScheme1.Filtr10.WartoscDefault = null;
            this.adGridScheme1.Filtr2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr2.Location = new System.Drawing.Point(67, 3);
            this.adGridScheme1.Filtr2.Margin = new Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr2.MultiWybor = false;
            this.adGridScheme1.Filtr2.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr2.Name = "adFiltr2";
            this.adGridScheme1.Filtr2.Napis = ", zawężone:";
            this.adGridScheme1.Filtr2.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr2.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr2.Size = new System.Drawing.Size(86, 14);
            this.adGridScheme1.Filtr2.TabIndex = 1;
            this.adGridScheme1.Filtr2.WartoscDefault = null;
            this.adGridScheme1.Filtr3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr3.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr3.Location = new System.Drawing.Point(153, 3);
            this.adGridScheme1.Filtr3.Margin = new Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr3.MultiWybor = false;
            this.adGridScheme1.Filtr3.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr3.Name = "adFiltr3";
            this.adGridScheme1.Filtr3.Napis = "filtr3";
            this.adGridScheme1.Filtr3.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr3.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr3.Size = new System.Drawing.Size(49, 14);
            this.adGridScheme1.Filtr3.TabIndex = 1;
            this.adGridScheme1.Filtr3.Visible = false;
            this.adGridScheme1.Filtr3.WartoscDefault = null;
            this.adGridScheme1.Filtr4.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr4.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr4.Location = new System.Drawing.Point(202, 3);
            this.adGridScheme1.Filtr4.Margin = new Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr4.MultiWybor = false;
            this.adGridScheme1.Filtr4.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr4.Name = "adFiltr4";
            this.adGridScheme1.Filtr4.Napis = "filtr4";
            this.adGridScheme1.Filtr4.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr4.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr4.Size = new System.Drawing.Size(49, 14);
            this.adGridScheme1.Filtr4.TabIndex = 1;
            this.adGridScheme1.Filtr4.Visible = false;
            this.adGridScheme1.Filtr4.WartoscDefault = null;
            this.adGridScheme1.Filtr5.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr5.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr5.Location = new System.Drawing.Point(251, 3);
            this.adGridScheme1.Filtr5.Margin = new Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr5.MultiWybor = false;
        }
    }
}
