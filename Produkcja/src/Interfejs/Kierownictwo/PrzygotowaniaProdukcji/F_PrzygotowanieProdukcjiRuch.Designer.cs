using System;
using System.Windows.Forms;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji
{
    // The form's designer part: the movement being edited, the
    // allocation it belongs to and the controls the form's code uses, laid out plainly. Grid
    // columns follow the order of the values ShowDialog adds per component row.
    partial class F_PrzygotowanieProdukcjiRuch
    {
        private System.ComponentModel.IContainer components = null;

        Przydział przydzial;

        /// <summary>The warehouse movement the window prepares (new when opened with none).</summary>
        public RuchMagazynowy Ruch { get; set; }

        public F_PrzygotowanieProdukcjiRuch()
        {
            InitializeComponent();
        }

        private adKontrolki.adGrupa adGrupa1;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private DataGridView f_elementy;
        private adKontrolki.Layout.adPoleNumeric f_iloscKompletow;
        private adKontrolki.Layout.adPoleNumeric f_juzPrzygotowano;
        private adKontrolki.Layout.adPoleNumeric f_juzWrocilo;
        private adKontrolki.Layout.adPoleNumeric f_terazPrzygotowano;
        private TextBox f_uwagi;
        public DevExpress.XtraEditors.DropDownButton f_calkowicie;
        private DevExpress.XtraEditors.SimpleButton f_skanowanie;
        private DevExpress.XtraEditors.SimpleButton f_bezSkanowania;
        private DevExpress.XtraEditors.SimpleButton f_anuluj;
        private DevExpress.XtraEditors.SimpleButton f_tylkoZapisz;
        private DevExpress.XtraEditors.SimpleButton f_ZapiszIWydaj;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column16;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column17;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column19;
        private DataGridViewTextBoxColumn Column18;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column21;
        private DataGridViewButtonColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewButtonColumn Column5;
        private DataGridViewTextBoxColumn Column20;
        private DataGridViewButtonColumn Column9;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.f_elementy = new DataGridView();
            this.f_iloscKompletow = new adKontrolki.Layout.adPoleNumeric();
            this.f_juzPrzygotowano = new adKontrolki.Layout.adPoleNumeric();
            this.f_juzWrocilo = new adKontrolki.Layout.adPoleNumeric();
            this.f_terazPrzygotowano = new adKontrolki.Layout.adPoleNumeric();
            this.f_uwagi = new TextBox();
            this.f_calkowicie = new DevExpress.XtraEditors.DropDownButton();
            this.f_skanowanie = new DevExpress.XtraEditors.SimpleButton();
            this.f_bezSkanowania = new DevExpress.XtraEditors.SimpleButton();
            this.f_anuluj = new DevExpress.XtraEditors.SimpleButton();
            this.f_tylkoZapisz = new DevExpress.XtraEditors.SimpleButton();
            this.f_ZapiszIWydaj = new DevExpress.XtraEditors.SimpleButton();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.Column11 = new DataGridViewTextBoxColumn();
            this.Column14 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column16 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column17 = new DataGridViewTextBoxColumn();
            this.Column15 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column19 = new DataGridViewTextBoxColumn();
            this.Column18 = new DataGridViewTextBoxColumn();
            this.Column12 = new DataGridViewTextBoxColumn();
            this.Column13 = new DataGridViewTextBoxColumn();
            this.Column21 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewButtonColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewButtonColumn();
            this.Column20 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewButtonColumn();
            this.SuspendLayout();
            // 
            // adGrupa1
            // 
            this.adGrupa1.Controls.Add(this.tableLayoutPanel1);
            this.adGrupa1.Dock = DockStyle.Fill;
            this.adGrupa1.Name = "adGrupa1";
            // 
            // tableLayoutPanel1: quantities (row 0), the "now prepared" row (row 1, hidden for
            // some kinds), the component grid, notes and buttons
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            for (int i = 0; i < 4; i++)
                this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.f_iloscKompletow, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_juzPrzygotowano, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_juzWrocilo, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_terazPrzygotowano, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_elementy, 0, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.f_elementy, 4);
            this.tableLayoutPanel1.Controls.Add(this.f_uwagi, 0, 3);
            this.tableLayoutPanel1.SetColumnSpan(this.f_uwagi, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 4);
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 4);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.f_iloscKompletow.Caption = "Ilość kompletów:";
            this.f_iloscKompletow.Dock = DockStyle.Fill;
            this.f_iloscKompletow.ReadOnly = true;
            this.f_juzPrzygotowano.Caption = "Już przygotowano:";
            this.f_juzPrzygotowano.Dock = DockStyle.Fill;
            this.f_juzPrzygotowano.ReadOnly = true;
            this.f_juzWrocilo.Caption = "Już wróciło:";
            this.f_juzWrocilo.Dock = DockStyle.Fill;
            this.f_juzWrocilo.ReadOnly = true;
            this.f_terazPrzygotowano.Caption = "Teraz przygotowano:";
            this.f_terazPrzygotowano.Dock = DockStyle.Fill;
            this.f_terazPrzygotowano.ValueControl.DecimalPlaces = 3;
            this.f_terazPrzygotowano.ValueControl.ValueChanged += new EventHandler(this.adPoleNumeric3_ValueControl_ValueChanged);
            // 
            // tableLayoutPanel3: fill all, scanning
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            for (int i = 0; i < 3; i++)
                this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            this.tableLayoutPanel3.Controls.Add(this.f_calkowicie, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_skanowanie, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_bezSkanowania, 2, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Margin = new Padding(0);
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.f_calkowicie.Dock = DockStyle.Fill;
            this.f_calkowicie.Text = "Całkowicie";
            this.f_calkowicie.Click += new EventHandler(this.f_calkowicie_Click);
            this.f_skanowanie.Dock = DockStyle.Fill;
            this.f_skanowanie.Text = "Skanowanie";
            this.f_skanowanie.Click += new EventHandler(this.f_skanowanie_Click);
            this.f_skanowanie.Visible = false;
            this.f_bezSkanowania.Dock = DockStyle.Fill;
            this.f_bezSkanowania.Text = "Bez skanowania";
            this.f_bezSkanowania.Click += new EventHandler(this.f_bezSkanowania_Click);
            this.f_bezSkanowania.Visible = false;
            // 
            // f_elementy
            // 
            this.f_elementy.AllowUserToAddRows = false;
            this.f_elementy.AllowUserToDeleteRows = false;
            this.f_elementy.Dock = DockStyle.Fill;
            this.f_elementy.Name = "f_elementy";
            this.f_elementy.RowHeadersVisible = false;
            this.f_elementy.CellClick += new DataGridViewCellEventHandler(this.f_elementy_CellClick);
            this.f_elementy.CellValueChanged += new DataGridViewCellEventHandler(this.f_elementy_CellValueChanged);
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.Visible = false;
            this.Column2.HeaderText = "Symbol";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column10.HeaderText = "Nazwa";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column11.HeaderText = "Cechy";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column14.HeaderText = "Potrzeba";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            this.Column7.HeaderText = "Wyprodukowano";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column16.HeaderText = "Jm";
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            this.Column6.HeaderText = "Wydano w sumie";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column17.HeaderText = "Wydano nadmiarowo";
            this.Column17.Name = "Column17";
            this.Column17.ReadOnly = true;
            this.Column15.HeaderText = "Już przyjęto";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            this.Column8.HeaderText = "Pozostało";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column19.HeaderText = "Pozostało kg";
            this.Column19.Name = "Column19";
            this.Column19.ReadOnly = true;
            this.Column18.HeaderText = "W magazynie pomocniczym";
            this.Column18.Name = "Column18";
            this.Column18.ReadOnly = true;
            this.Column12.HeaderText = "W magazynie wejścia";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column13.HeaderText = "W magazynie produkcji";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column21.HeaderText = "Uwagi";
            this.Column21.Name = "Column21";
            this.Column21.ReadOnly = true;
            this.Column3.HeaderText = "";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 30;
            this.Column4.HeaderText = "Ilość";
            this.Column4.Name = "Column4";
            this.Column5.HeaderText = "";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 30;
            this.Column20.HeaderText = "Waga";
            this.Column20.Name = "Column20";
            this.Column9.HeaderText = "";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 30;
            this.f_elementy.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2, this.Column10, this.Column11, this.Column14, this.Column7, this.Column16, this.Column6, this.Column17, this.Column15, this.Column8, this.Column19, this.Column18, this.Column12, this.Column13, this.Column21, this.Column3, this.Column4, this.Column5, this.Column20, this.Column9 });
            // 
            // f_uwagi
            // 
            this.f_uwagi.Dock = DockStyle.Fill;
            this.f_uwagi.Multiline = true;
            this.f_uwagi.Name = "f_uwagi";
            // 
            // tableLayoutPanel2: fill all and scanning (tableLayoutPanel3), then the buttons
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_anuluj, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_tylkoZapisz, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_ZapiszIWydaj, 3, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.f_anuluj.Dock = DockStyle.Fill;
            this.f_anuluj.Text = "Anuluj ruch";
            this.f_anuluj.Click += new EventHandler(this.f_anuluj_Click);
            this.f_tylkoZapisz.Dock = DockStyle.Fill;
            this.f_tylkoZapisz.Text = "Tylko zapisz";
            this.f_tylkoZapisz.Click += new EventHandler(this.f_tylkoZapisz_Click);
            this.f_ZapiszIWydaj.Dock = DockStyle.Fill;
            this.f_ZapiszIWydaj.Text = "Zapisz i wydaj";
            this.f_ZapiszIWydaj.Click += new EventHandler(this.f_ZapiszIWydaj_Click);
            // 
            // F_PrzygotowanieProdukcjiRuch
            // 
            this.ClientSize = new System.Drawing.Size(1200, 650);
            this.Controls.Add(this.adGrupa1);
            this.Name = "F_PrzygotowanieProdukcjiRuch";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Przygotowanie produkcji";
            this.Load += new EventHandler(this.F_PrzygotowanieProdukcjiRuch_Load);
            this.Shown += new EventHandler(this.F_PrzygotowanieProdukcjiRuch_Shown);
            this.ResumeLayout(false);
        }
    }
}
