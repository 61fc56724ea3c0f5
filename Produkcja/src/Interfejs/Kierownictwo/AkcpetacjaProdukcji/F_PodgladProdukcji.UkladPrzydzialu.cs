/*
 * Lays out the production preview's bottom button row and read-only assignment panel, hooking
 * button clicks and date-change handlers to the form.
 */
using DevExpress.XtraScheduler;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    /// <summary>
    /// Widok pozwjaający na zobaczenie pojedynczej produkcji i ewentualną jej modyfikację.
    /// </summary>
    public partial class F_PodgladProdukcji : Form
    {
        /// <summary>
        /// Fields sit at (column, row) cells in tableLayoutPanel3.
        /// </summary>
        private void InitializeComponentPart2()
        {
            tableLayoutPanel14.Location = new System.Drawing.Point(3, 568);
            tableLayoutPanel14.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            tableLayoutPanel14.Name = "tableLayoutPanel14";
            tableLayoutPanel14.RowCount = 1;
            tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel14.Size = new System.Drawing.Size(1248, 47);
            tableLayoutPanel14.TabIndex = 2;
            // 
            // f_zapisz
            // 
            this.f_zapisz.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zapisz.Appearance.Options.UseFont = true;
            this.f_zapisz.Image = global::Produkcja.Properties.Resources.save_icon;
            this.f_zapisz.Location = new System.Drawing.Point(791, 0);
            this.f_zapisz.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.f_zapisz.Name = "f_zapisz";
            this.f_zapisz.Size = new System.Drawing.Size(224, 43);
            this.f_zapisz.TabIndex = 2;
            this.f_zapisz.Text = "&Zapisz zmiany";
            this.f_zapisz.Click += new System.EventHandler(this.f_zapisz_Click);
            // 
            // f_akceptuj
            // 
            this.f_akceptuj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_akceptuj.Appearance.Options.UseFont = true;
            this.f_akceptuj.Image = global::Produkcja.Properties.Resources.Arrows_Right_round_icon__1_;
            this.f_akceptuj.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.f_akceptuj.Location = new System.Drawing.Point(1021, 0);
            this.f_akceptuj.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.f_akceptuj.Name = "f_akceptuj";
            this.f_akceptuj.Size = new System.Drawing.Size(224, 43);
            this.f_akceptuj.TabIndex = 3;
            this.f_akceptuj.Text = "&Akceptuj";
            this.f_akceptuj.Click += new System.EventHandler(this.f_akceptuj_Click);
            // 
            // f_modyfikacja
            // 
            this.f_modyfikacja.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_modyfikacja.Appearance.Options.UseFont = true;
            this.f_modyfikacja.Image = global::Produkcja.Properties.Resources.edit1;
            this.f_modyfikacja.Location = new System.Drawing.Point(561, 0);
            this.f_modyfikacja.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.f_modyfikacja.Name = "f_modyfikacja";
            this.f_modyfikacja.Size = new System.Drawing.Size(224, 43);
            this.f_modyfikacja.TabIndex = 1;
            this.f_modyfikacja.Text = "&Modyfikacja";
            this.f_modyfikacja.Click += new System.EventHandler(this.f_modyfikacja_Click);
            // 
            // f_podgladPrzygotowania
            // 
            this.f_podgladPrzygotowania.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_podgladPrzygotowania.Appearance.Options.UseFont = true;
            this.f_podgladPrzygotowania.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_podgladPrzygotowania.Image = global::Produkcja.Properties.Resources.filled_box1;
            this.f_podgladPrzygotowania.Location = new System.Drawing.Point(331, 0);
            this.f_podgladPrzygotowania.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.f_podgladPrzygotowania.Name = "f_podgladPrzygotowania";
            this.f_podgladPrzygotowania.Size = new System.Drawing.Size(224, 44);
            this.f_podgladPrzygotowania.TabIndex = 0;
            this.f_podgladPrzygotowania.Text = "&Przygotowanie produkcji";
            this.f_podgladPrzygotowania.Click += new System.EventHandler(this.f_podgladPrzygotowania_Click);
            // 
            // f_wydrukuj
            // 
            this.f_wydrukuj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_wydrukuj.Appearance.Options.UseFont = true;
            this.f_wydrukuj.Image = global::Produkcja.Properties.Resources.Print_Filled_50;
            this.f_wydrukuj.Location = new System.Drawing.Point(3, 0);
            this.f_wydrukuj.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.f_wydrukuj.Name = "f_wydrukuj";
            this.f_wydrukuj.Size = new System.Drawing.Size(224, 43);
            this.f_wydrukuj.TabIndex = 0;
            this.f_wydrukuj.Text = "&Wydrukuj etykietę";
            this.f_wydrukuj.Visible = false;
            this.f_wydrukuj.Click += new System.EventHandler(this.f_wydrukuj_Click);
            // 
            // groupControl2
            // 
            this.groupControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl2.Appearance.Options.UseBackColor = true;
            this.groupControl2.Appearance.Options.UseFont = true;
            this.groupControl2.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.groupControl2.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl2.AppearanceCaption.Options.UseBackColor = true;
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.groupControl2.CaptionKolor = adKontrolki.ZestawKolorow.Pomaranczowy;
            this.groupControl2.Controls.Add(this.tableLayoutPanel3);
            this.groupControl2.Controls.Add(this.f_produkcja);
            this.groupControl2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.HasloWiki = "";
            this.groupControl2.Location = new System.Drawing.Point(0, 80);
            this.groupControl2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl2.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(1254, 156);
            this.groupControl2.TabIndex = 0;
            this.groupControl2.Text = "Przydział produkcji";
            this.groupControl2.Zwiniety = false;
            this.groupControl2.ZwinOdwrotneIkony = false;
            this.groupControl2.ZwinRozwin = true;
            this.groupControl2.ZwinietyChanged += new System.EventHandler(this.groupControl2_ZwinietyChanged);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.f_zlecenie2, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_dataRozpoczecia2, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.f_czasNormy2, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.f_wariantNormy2, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.f_pracownik2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.f_stacjaRobocza, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.f_kierownik2, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_dataZakonczenia2, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.f_procentNormy2, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.f_rodzajPrzygotowania2, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.f_uwagipracownika2, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.f_hala2, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.f_brygadzista2, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_czasPracy2, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.f_premiaCzasowa2, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.f_akordowy2, 3, 3);
            this.tableLayoutPanel3.Controls.Add(this.f_magazynierzy2, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 3, 4);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 6;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1250, 130);
            this.tableLayoutPanel3.TabIndex = 5;
            // 
            // f_zlecenie2
            // 
            this.f_zlecenie2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_zlecenie2.Caption = "Zlecenie:";
            this.f_zlecenie2.CaptionWidth = 110F;
            this.tableLayoutPanel3.SetColumnSpan(this.f_zlecenie2, 2);
            this.f_zlecenie2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zlecenie2.Error = false;
            this.f_zlecenie2.LinkMode = false;
            this.f_zlecenie2.Location = new System.Drawing.Point(1, 1);
            this.f_zlecenie2.Margin = new System.Windows.Forms.Padding(0);
            this.f_zlecenie2.Name = "f_zlecenie2";
            this.f_zlecenie2.OddRow = false;
            this.f_zlecenie2.ReadOnly = true;
            this.f_zlecenie2.Size = new System.Drawing.Size(597, 25);
            this.f_zlecenie2.TabIndex = 5;
            this.f_zlecenie2.TextBack = "";
            this.f_zlecenie2.TylkoCyfry = false;
            this.f_zlecenie2.Value = "";
            // 
            // f_zlecenie2.ValueControl
            // 
            this.f_zlecenie2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_zlecenie2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zlecenie2.ValueControl.EditValue = "";
            this.f_zlecenie2.ValueControl.Error = false;
            this.f_zlecenie2.ValueControl.LinkMode = false;
            this.f_zlecenie2.ValueControl.Location = new System.Drawing.Point(112, 2);
            this.f_zlecenie2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_zlecenie2.ValueControl.Name = "adText21";
            this.f_zlecenie2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_zlecenie2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_zlecenie2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_zlecenie2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_zlecenie2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_zlecenie2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_zlecenie2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_zlecenie2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_zlecenie2.ValueControl.Properties.AutoHeight = false;
            this.f_zlecenie2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_zlecenie2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_zlecenie2.ValueControl.Properties.ReadOnly = true;
            this.f_zlecenie2.ValueControl.Size = new System.Drawing.Size(483, 21);
            this.f_zlecenie2.ValueControl.TabIndex = 2;
            this.f_zlecenie2.ValueControl.TextBack = "";
            // 
            // f_dataRozpoczecia2
            // 
            this.f_dataRozpoczecia2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_dataRozpoczecia2.Caption = "Data rozpoczęcia:";
            this.f_dataRozpoczecia2.CaptionWidth = 110F;
            this.f_dataRozpoczecia2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dataRozpoczecia2.Error = false;
            this.f_dataRozpoczecia2.Format = "dd.MM.yyyy HH:mm";
            this.f_dataRozpoczecia2.Location = new System.Drawing.Point(300, 27);
            this.f_dataRozpoczecia2.Margin = new System.Windows.Forms.Padding(0);
            this.f_dataRozpoczecia2.Name = "f_dataRozpoczecia2";
            this.f_dataRozpoczecia2.OddRow = true;
            this.f_dataRozpoczecia2.ReadOnly = true;
            this.f_dataRozpoczecia2.Size = new System.Drawing.Size(298, 25);
            this.f_dataRozpoczecia2.TabIndex = 8;
            this.f_dataRozpoczecia2.Value = new System.DateTime(2017, 8, 24, 21, 45, 59, 799);
            // 
            // f_dataRozpoczecia2.ValueControl
            // 
            this.f_dataRozpoczecia2.ValueControl.CustomFormat = "dd.MM.yyyy HH:mm:ss";
            this.f_dataRozpoczecia2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dataRozpoczecia2.ValueControl.Enabled = false;
            this.f_dataRozpoczecia2.ValueControl.Error = false;
            this.f_dataRozpoczecia2.ValueControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dataRozpoczecia2.ValueControl.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.f_dataRozpoczecia2.ValueControl.Location = new System.Drawing.Point(151, 2);
            this.f_dataRozpoczecia2.ValueControl.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.f_dataRozpoczecia2.ValueControl.Name = "adDate1";
            this.f_dataRozpoczecia2.ValueControl.Size = new System.Drawing.Size(1, 21);
            this.f_dataRozpoczecia2.ValueControl.TabIndex = 2;
            this.f_dataRozpoczecia2.ValueControl.Value = new System.DateTime(2017, 8, 24, 21, 45, 59, 799);
            this.f_dataRozpoczecia2.ValueControl.Visible = false;
            this.f_dataRozpoczecia2.ValueControl.ValueChanged += new System.EventHandler(this.f_dataRozpoczecia2_ValueControl_ValueChanged);
            // 
            // f_dataRozpoczecia2.ValueDisabledControl
            // 
            this.f_dataRozpoczecia2.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_dataRozpoczecia2.ValueDisabledControl.EditValue = "24.08.2017 21:45";
            this.f_dataRozpoczecia2.ValueDisabledControl.Error = false;
            this.f_dataRozpoczecia2.ValueDisabledControl.LinkMode = false;
            this.f_dataRozpoczecia2.ValueDisabledControl.Location = new System.Drawing.Point(113, 4);
            this.f_dataRozpoczecia2.ValueDisabledControl.Name = "adText1";
            this.f_dataRozpoczecia2.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_dataRozpoczecia2.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_dataRozpoczecia2.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_dataRozpoczecia2.ValueDisabledControl.TabIndex = 3;
            this.f_dataRozpoczecia2.ValueDisabledControl.TextBack = "";
            // 
            // f_czasNormy2
            // 
            this.f_czasNormy2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_czasNormy2.Caption = "Czas według Normy:";
            this.f_czasNormy2.CaptionWidth = 110F;
            this.f_czasNormy2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czasNormy2.Error = false;
            this.f_czasNormy2.LinkMode = false;
            this.f_czasNormy2.Location = new System.Drawing.Point(300, 53);
            this.f_czasNormy2.Margin = new System.Windows.Forms.Padding(0);
            this.f_czasNormy2.Name = "f_czasNormy2";
            this.f_czasNormy2.OddRow = false;
            this.f_czasNormy2.ReadOnly = true;
            this.f_czasNormy2.Size = new System.Drawing.Size(298, 25);
            this.f_czasNormy2.TabIndex = 11;
            this.f_czasNormy2.TextBack = "";
            this.f_czasNormy2.TylkoCyfry = false;
            this.f_czasNormy2.Value = "";
            // 
            // f_czasNormy2.ValueControl
            // 
            this.f_czasNormy2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_czasNormy2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czasNormy2.ValueControl.EditValue = "";
            this.f_czasNormy2.ValueControl.Error = false;
            this.f_czasNormy2.ValueControl.LinkMode = false;
            this.f_czasNormy2.ValueControl.Location = new System.Drawing.Point(112, 2);
            this.f_czasNormy2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_czasNormy2.ValueControl.Name = "adText21";
            this.f_czasNormy2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_czasNormy2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_czasNormy2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_czasNormy2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_czasNormy2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_czasNormy2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_czasNormy2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_czasNormy2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_czasNormy2.ValueControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_czasNormy2.ValueControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_czasNormy2.ValueControl.Properties.AutoHeight = false;
            this.f_czasNormy2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_czasNormy2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_czasNormy2.ValueControl.Properties.ReadOnly = true;
            this.f_czasNormy2.ValueControl.Size = new System.Drawing.Size(184, 21);
            this.f_czasNormy2.ValueControl.TabIndex = 2;
            this.f_czasNormy2.ValueControl.TextBack = "";
            // 
            // f_wariantNormy2
            // 
            this.f_wariantNormy2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_wariantNormy2.Caption = "Wariant Normy:";
            this.f_wariantNormy2.CaptionWidth = 110F;
            this.f_wariantNormy2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wariantNormy2.Error = false;
            this.f_wariantNormy2.LinkMode = false;
            this.f_wariantNormy2.Location = new System.Drawing.Point(1, 53);
            this.f_wariantNormy2.Margin = new System.Windows.Forms.Padding(0);
            this.f_wariantNormy2.Name = "f_wariantNormy2";
            this.f_wariantNormy2.OddRow = false;
            this.f_wariantNormy2.ReadOnly = true;
            this.f_wariantNormy2.Size = new System.Drawing.Size(298, 25);
            this.f_wariantNormy2.TabIndex = 14;
            this.f_wariantNormy2.TextBack = "";
            this.f_wariantNormy2.TylkoCyfry = false;
            this.f_wariantNormy2.Value = "";
            // 
            // f_wariantNormy2.ValueControl
            // 
            this.f_wariantNormy2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_wariantNormy2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wariantNormy2.ValueControl.EditValue = "";
            this.f_wariantNormy2.ValueControl.Error = false;
            this.f_wariantNormy2.ValueControl.LinkMode = false;
            this.f_wariantNormy2.ValueControl.Location = new System.Drawing.Point(112, 2);
            this.f_wariantNormy2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_wariantNormy2.ValueControl.Name = "adText21";
            this.f_wariantNormy2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_wariantNormy2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_wariantNormy2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_wariantNormy2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_wariantNormy2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_wariantNormy2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_wariantNormy2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_wariantNormy2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_wariantNormy2.ValueControl.Properties.AutoHeight = false;
            this.f_wariantNormy2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_wariantNormy2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_wariantNormy2.ValueControl.Properties.ReadOnly = true;
            this.f_wariantNormy2.ValueControl.Size = new System.Drawing.Size(184, 21);
            this.f_wariantNormy2.ValueControl.TabIndex = 2;
            this.f_wariantNormy2.ValueControl.TextBack = "";
            // 
            // f_pracownik2
            // 
            this.f_pracownik2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_pracownik2.Caption = "Pracownik:";
            this.f_pracownik2.CaptionWidth = 110F;
            this.f_pracownik2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pracownik2.Error = false;
            this.f_pracownik2.LinkMode = false;
            this.f_pracownik2.Location = new System.Drawing.Point(1, 27);
            this.f_pracownik2.Margin = new System.Windows.Forms.Padding(0);
            this.f_pracownik2.Name = "f_pracownik2";
            this.f_pracownik2.OddRow = true;
            this.f_pracownik2.ReadOnly = true;
            this.f_pracownik2.Size = new System.Drawing.Size(298, 25);
            this.f_pracownik2.TabIndex = 0;
            this.f_pracownik2.TextBack = "";
            this.f_pracownik2.TylkoCyfry = false;
            this.f_pracownik2.Value = "";
            // 
            // f_pracownik2.ValueControl
            // 
            this.f_pracownik2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_pracownik2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pracownik2.ValueControl.EditValue = "";
            this.f_pracownik2.ValueControl.Error = false;
            this.f_pracownik2.ValueControl.LinkMode = false;
            this.f_pracownik2.ValueControl.Location = new System.Drawing.Point(112, 2);
            this.f_pracownik2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_pracownik2.ValueControl.Name = "adText21";
            this.f_pracownik2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_pracownik2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_pracownik2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_pracownik2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_pracownik2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_pracownik2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_pracownik2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_pracownik2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_pracownik2.ValueControl.Properties.AutoHeight = false;
            this.f_pracownik2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_pracownik2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_pracownik2.ValueControl.Properties.ReadOnly = true;
            this.f_pracownik2.ValueControl.Size = new System.Drawing.Size(184, 21);
            this.f_pracownik2.ValueControl.TabIndex = 2;
            this.f_pracownik2.ValueControl.TextBack = "";
            // 
            // f_stacjaRobocza
            // 
            this.f_stacjaRobocza.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_stacjaRobocza.Caption = "Stacja robocza:";
            this.f_stacjaRobocza.CaptionWidth = 110F;
            this.f_stacjaRobocza.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_stacjaRobocza.Error = false;
            this.f_stacjaRobocza.LinkMode = false;
            this.f_stacjaRobocza.Location = new System.Drawing.Point(1, 79);
            this.f_stacjaRobocza.Margin = new System.Windows.Forms.Padding(0);
            this.f_stacjaRobocza.Name = "f_stacjaRobocza";
            this.f_stacjaRobocza.OddRow = true;
            this.f_stacjaRobocza.ReadOnly = true;
            this.f_stacjaRobocza.Size = new System.Drawing.Size(298, 25);
            this.f_stacjaRobocza.TabIndex = 2;
            this.f_stacjaRobocza.TextBack = "";
            this.f_stacjaRobocza.TylkoCyfry = false;
            this.f_stacjaRobocza.Value = "";
            // 
            // f_stacjaRobocza.ValueControl
            // 
            this.f_stacjaRobocza.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_stacjaRobocza.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_stacjaRobocza.ValueControl.EditValue = "";
            this.f_stacjaRobocza.ValueControl.Error = false;
            this.f_stacjaRobocza.ValueControl.LinkMode = false;
            this.f_stacjaRobocza.ValueControl.Location = new System.Drawing.Point(112, 2);
            this.f_stacjaRobocza.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_stacjaRobocza.ValueControl.Name = "adText21";
            this.f_stacjaRobocza.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_stacjaRobocza.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_stacjaRobocza.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_stacjaRobocza.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_stacjaRobocza.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_stacjaRobocza.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_stacjaRobocza.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_stacjaRobocza.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_stacjaRobocza.ValueControl.Properties.AutoHeight = false;
            this.f_stacjaRobocza.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_stacjaRobocza.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_stacjaRobocza.ValueControl.Properties.ReadOnly = true;
            this.f_stacjaRobocza.ValueControl.Size = new System.Drawing.Size(184, 21);
            this.f_stacjaRobocza.ValueControl.TabIndex = 2;
            this.f_stacjaRobocza.ValueControl.TextBack = "";
            // 
            // f_kierownik2
            // 
            this.f_kierownik2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_kierownik2.Caption = "Kierownik:";
            this.f_kierownik2.CaptionWidth = 110F;
            this.f_kierownik2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kierownik2.Error = false;
            this.f_kierownik2.LinkMode = false;
            this.f_kierownik2.Location = new System.Drawing.Point(599, 1);
            this.f_kierownik2.Margin = new System.Windows.Forms.Padding(0);
            this.f_kierownik2.Name = "f_kierownik2";
            this.f_kierownik2.OddRow = false;
            this.f_kierownik2.ReadOnly = true;
            this.f_kierownik2.Size = new System.Drawing.Size(298, 25);
            this.f_kierownik2.TabIndex = 6;
            this.f_kierownik2.TextBack = "";
            this.f_kierownik2.TylkoCyfry = false;
            this.f_kierownik2.Value = "";
            // 
            // f_kierownik2.ValueControl
            // 
            this.f_kierownik2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_kierownik2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kierownik2.ValueControl.EditValue = "";
            this.f_kierownik2.ValueControl.Error = false;
            this.f_kierownik2.ValueControl.LinkMode = false;
            this.f_kierownik2.ValueControl.Location = new System.Drawing.Point(112, 2);
            this.f_kierownik2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_kierownik2.ValueControl.Name = "adText21";
            this.f_kierownik2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_kierownik2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_kierownik2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_kierownik2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_kierownik2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_kierownik2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_kierownik2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_kierownik2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_kierownik2.ValueControl.Properties.AutoHeight = false;
            this.f_kierownik2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_kierownik2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_kierownik2.ValueControl.Properties.ReadOnly = true;
            this.f_kierownik2.ValueControl.Size = new System.Drawing.Size(184, 21);
            this.f_kierownik2.ValueControl.TabIndex = 2;
            this.f_kierownik2.ValueControl.TextBack = "";
            // 
            // f_dataZakonczenia2
            // 
            this.f_dataZakonczenia2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_dataZakonczenia2.Caption = "Data zakończenia:";
            this.f_dataZakonczenia2.CaptionWidth = 110F;
            this.f_dataZakonczenia2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dataZakonczenia2.Error = false;
            this.f_dataZakonczenia2.Format = "dd.MM.yyyy HH:mm";
            this.f_dataZakonczenia2.Location = new System.Drawing.Point(599, 27);
            this.f_dataZakonczenia2.Margin = new System.Windows.Forms.Padding(0);
            this.f_dataZakonczenia2.Name = "f_dataZakonczenia2";
            this.f_dataZakonczenia2.OddRow = true;
            this.f_dataZakonczenia2.ReadOnly = true;
            this.f_dataZakonczenia2.Size = new System.Drawing.Size(298, 25);
            this.f_dataZakonczenia2.TabIndex = 9;
            this.f_dataZakonczenia2.Value = new System.DateTime(2017, 8, 24, 21, 45, 59, 799);
            // 
            // f_dataZakonczenia2.ValueControl
            // 
            this.f_dataZakonczenia2.ValueControl.CustomFormat = "dd.MM.yyyy HH:mm:ss";
            this.f_dataZakonczenia2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dataZakonczenia2.ValueControl.Enabled = false;
            this.f_dataZakonczenia2.ValueControl.Error = false;
            this.f_dataZakonczenia2.ValueControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dataZakonczenia2.ValueControl.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.f_dataZakonczenia2.ValueControl.Location = new System.Drawing.Point(151, 2);
            this.f_dataZakonczenia2.ValueControl.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.f_dataZakonczenia2.ValueControl.Name = "adDate1";
            this.f_dataZakonczenia2.ValueControl.Size = new System.Drawing.Size(1, 21);
            this.f_dataZakonczenia2.ValueControl.TabIndex = 2;
            this.f_dataZakonczenia2.ValueControl.Value = new System.DateTime(2017, 8, 24, 21, 45, 59, 799);
            this.f_dataZakonczenia2.ValueControl.Visible = false;
            this.f_dataZakonczenia2.ValueControl.ValueChanged += new System.EventHandler(this.f_dataZakonczenia2_ValueControl_ValueChanged);
            // 
            // f_dataZakonczenia2.ValueDisabledControl
            // 
            this.f_dataZakonczenia2.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_dataZakonczenia2.ValueDisabledControl.EditValue = "24.08.2017 21:45";
            this.f_dataZakonczenia2.ValueDisabledControl.Error = false;
            this.f_dataZakonczenia2.ValueDisabledControl.LinkMode = false;
            this.f_dataZakonczenia2.ValueDisabledControl.Location = new System.Drawing.Point(113, 4);
            this.f_dataZakonczenia2.ValueDisabledControl.Name = "adText1";
            this.f_dataZakonczenia2.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_dataZakonczenia2.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_dataZakonczenia2.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_dataZakonczenia2.ValueDisabledControl.TabIndex = 3;
            this.f_dataZakonczenia2.ValueDisabledControl.TextBack = "";
            // 
            // f_procentNormy2
            // 
            this.f_procentNormy2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_procentNormy2.Caption = "Procent Normy:";
            this.f_procentNormy2.CaptionWidth = 110F;
            this.f_procentNormy2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_procentNormy2.Error = false;
            this.f_procentNormy2.LinkMode = false;
            this.f_procentNormy2.Location = new System.Drawing.Point(599, 53);
            this.f_procentNormy2.Margin = new System.Windows.Forms.Padding(0);
            this.f_procentNormy2.Name = "f_procentNormy2";
            this.f_procentNormy2.OddRow = false;
            this.f_procentNormy2.ReadOnly = true;
            this.f_procentNormy2.Size = new System.Drawing.Size(298, 25);
            this.f_procentNormy2.TabIndex = 12;
            this.f_procentNormy2.TextBack = "";
            this.f_procentNormy2.TylkoCyfry = false;
            this.f_procentNormy2.Value = "";
            // 
            // f_procentNormy2.ValueControl
            // 
            this.f_procentNormy2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_procentNormy2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_procentNormy2.ValueControl.EditValue = "";
            this.f_procentNormy2.ValueControl.Error = false;
            this.f_procentNormy2.ValueControl.LinkMode = false;
            this.f_procentNormy2.ValueControl.Location = new System.Drawing.Point(112, 2);
            this.f_procentNormy2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_procentNormy2.ValueControl.Name = "adText21";
            this.f_procentNormy2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_procentNormy2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_procentNormy2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_procentNormy2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_procentNormy2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_procentNormy2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_procentNormy2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_procentNormy2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_procentNormy2.ValueControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_procentNormy2.ValueControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_procentNormy2.ValueControl.Properties.AutoHeight = false;
            this.f_procentNormy2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_procentNormy2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_procentNormy2.ValueControl.Properties.ReadOnly = true;
            this.f_procentNormy2.ValueControl.Size = new System.Drawing.Size(184, 21);
            this.f_procentNormy2.ValueControl.TabIndex = 2;
            this.f_procentNormy2.ValueControl.TextBack = "";
            // 
            // f_rodzajPrzygotowania2
            // 
            this.f_rodzajPrzygotowania2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_rodzajPrzygotowania2.Caption = "Przygotowanie:";
            this.f_rodzajPrzygotowania2.CaptionWidth = 110F;
            this.f_rodzajPrzygotowania2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rodzajPrzygotowania2.Error = false;
            this.f_rodzajPrzygotowania2.LinkMode = false;
            this.f_rodzajPrzygotowania2.Location = new System.Drawing.Point(599, 79);
            this.f_rodzajPrzygotowania2.Margin = new System.Windows.Forms.Padding(0);
            this.f_rodzajPrzygotowania2.Name = "f_rodzajPrzygotowania2";
            this.f_rodzajPrzygotowania2.OddRow = true;
            this.f_rodzajPrzygotowania2.ReadOnly = true;
            this.f_rodzajPrzygotowania2.Size = new System.Drawing.Size(298, 25);
            this.f_rodzajPrzygotowania2.TabIndex = 15;
            this.f_rodzajPrzygotowania2.TextBack = "";
            this.f_rodzajPrzygotowania2.TylkoCyfry = false;
            this.f_rodzajPrzygotowania2.Value = "";
            // 
            // f_rodzajPrzygotowania2.ValueControl
            // 
            this.f_rodzajPrzygotowania2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_rodzajPrzygotowania2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rodzajPrzygotowania2.ValueControl.EditValue = "";
            this.f_rodzajPrzygotowania2.ValueControl.Error = false;
            this.f_rodzajPrzygotowania2.ValueControl.LinkMode = false;
            this.f_rodzajPrzygotowania2.ValueControl.Location = new System.Drawing.Point(112, 2);
            this.f_rodzajPrzygotowania2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_rodzajPrzygotowania2.ValueControl.Name = "adText21";
            this.f_rodzajPrzygotowania2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_rodzajPrzygotowania2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_rodzajPrzygotowania2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_rodzajPrzygotowania2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_rodzajPrzygotowania2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_rodzajPrzygotowania2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_rodzajPrzygotowania2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_rodzajPrzygotowania2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_rodzajPrzygotowania2.ValueControl.Properties.AutoHeight = false;
            this.f_rodzajPrzygotowania2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_rodzajPrzygotowania2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_rodzajPrzygotowania2.ValueControl.Properties.ReadOnly = true;
            this.f_rodzajPrzygotowania2.ValueControl.Size = new System.Drawing.Size(184, 21);
            this.f_rodzajPrzygotowania2.ValueControl.TabIndex = 2;
            this.f_rodzajPrzygotowania2.ValueControl.TextBack = "";
            // 
            // f_uwagipracownika2
            // 
            this.f_uwagipracownika2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_uwagipracownika2.Caption = "Uwagi Pracownika:";
            this.f_uwagipracownika2.CaptionWidth = 110F;
            this.tableLayoutPanel3.SetColumnSpan(this.f_uwagipracownika2, 2);
            this.f_uwagipracownika2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwagipracownika2.Error = false;
            this.f_uwagipracownika2.LinkMode = false;
            this.f_uwagipracownika2.Location = new System.Drawing.Point(300, 105);
            this.f_uwagipracownika2.Margin = new System.Windows.Forms.Padding(0);
            this.f_uwagipracownika2.Name = "f_uwagipracownika2";
            this.f_uwagipracownika2.OddRow = false;
            this.f_uwagipracownika2.ReadOnly = true;
            this.f_uwagipracownika2.Size = new System.Drawing.Size(597, 25);
            this.f_uwagipracownika2.TabIndex = 1;
            this.f_uwagipracownika2.TextBack = "";
            this.f_uwagipracownika2.TylkoCyfry = false;
            this.f_uwagipracownika2.Value = "";
            // 
            // f_uwagipracownika2.ValueControl
            // 
            this.f_uwagipracownika2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_uwagipracownika2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwagipracownika2.ValueControl.EditValue = "";
            this.f_uwagipracownika2.ValueControl.Error = false;
            this.f_uwagipracownika2.ValueControl.LinkMode = false;
        }
    }
}
