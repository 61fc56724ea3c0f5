using System;
using System.Windows.Forms;

namespace adKontrolki
{
    public class adFiltrPanel : System.Windows.Forms.UserControl
    {
        private bool zamienfiltry = false;
        protected bool filtryWczytane = false, licznik = false, dodatkoweFiltry = false;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private adKontrolki.GridScheme.adLabel adLabel1;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private adKontrolki.GridScheme.adFiltrDaty adFiltrDaty1;
        private adKontrolki.GridScheme.adFiltrDaty adFiltrDaty2;
        private adKontrolki.GridScheme.adFiltrDaty adFiltrDaty3;
        private adKontrolki.GridScheme.adFiltrDaty adFiltrDaty4;
        private adKontrolki.GridScheme.adFiltrDaty adFiltrDaty5;
        private adFiltrPanelButton adGridButton1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private adSave adSave1;
        private adPomoc adPomoc1;
        private System.Windows.Forms.Label f_licznik;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.GridScheme.adFiltr adFiltr2;
        private adKontrolki.GridScheme.adFiltr adFiltr5;
        private adKontrolki.GridScheme.adFiltr adFiltr4;
        private adKontrolki.GridScheme.adFiltr adFiltr3;
        private adKontrolki.GridScheme.adFiltr adFiltr1;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private adKontrolki.GridScheme.adFiltr adFiltr7;
        private adKontrolki.GridScheme.adFiltr adFiltr10;
        private adKontrolki.GridScheme.adFiltr adFiltr9;
        private adKontrolki.GridScheme.adFiltr adFiltr8;
        private adKontrolki.GridScheme.adFiltr adFiltr6;
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public adFiltrPanel()
        {
            InitializeComponent();
            adSave1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            adPomoc1.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
        }

        public adKontrolki.GridScheme.adFiltr[] Filtry
        {
            get { return new adKontrolki.GridScheme.adFiltr[] { Filtr1, Filtr2, Filtr3, Filtr4, Filtr5, Filtr6, Filtr7, Filtr8, Filtr9, Filtr10 }; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adKontrolki.GridScheme.adFiltr Filtr1
        {
            get { return this.adFiltr1; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adKontrolki.GridScheme.adFiltr Filtr2
        {
            get { return this.adFiltr2; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adKontrolki.GridScheme.adFiltr Filtr3
        {
            get { return this.adFiltr3; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adKontrolki.GridScheme.adFiltr Filtr4
        {
            get { return this.adFiltr4; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adKontrolki.GridScheme.adFiltr Filtr5
        {
            get { return this.adFiltr5; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adKontrolki.GridScheme.adFiltr Filtr6
        {
            get { return this.adFiltr6; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adKontrolki.GridScheme.adFiltr Filtr7
        {
            get { return this.adFiltr7; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adKontrolki.GridScheme.adFiltr Filtr8
        {
            get { return this.adFiltr8; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adKontrolki.GridScheme.adFiltr Filtr9
        {
            get { return this.adFiltr9; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adKontrolki.GridScheme.adFiltr Filtr10
        {
            get { return this.adFiltr10; }
        }

        public adKontrolki.GridScheme.adFiltrDaty[] FiltryDat
        {
            get { return new adKontrolki.GridScheme.adFiltrDaty[] { FiltrDaty1, FiltrDaty2, FiltrDaty3, FiltrDaty4, FiltrDaty5 }; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adKontrolki.GridScheme.adFiltrDaty FiltrDaty1
        {
            get { return this.adFiltrDaty1; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adKontrolki.GridScheme.adFiltrDaty FiltrDaty2
        {
            get { return this.adFiltrDaty2; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adKontrolki.GridScheme.adFiltrDaty FiltrDaty3
        {
            get { return this.adFiltrDaty3; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adKontrolki.GridScheme.adFiltrDaty FiltrDaty4
        {
            get { return this.adFiltrDaty4; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adKontrolki.GridScheme.adFiltrDaty FiltrDaty5
        {
            get { return this.adFiltrDaty5; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adFiltrPanelButton GridButton
        {
            get { return this.adGridButton1; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adSave Save
        {
            get { return this.adSave1; }
        }

        public string NapisFiltrów
        {
            get { return this.adLabel1.Text; }
            set { this.adLabel1.Text = value; }
        }

        public bool ZamienFiltry
        {
            get { return zamienfiltry; }
            set
            {
                if (!this.dodatkoweFiltry)
                {
                    if (value)
                    {
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel2, 2);
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel7, 1);
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel4, 0);
                    }
                    else
                    {
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel2, 0);
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel7, 1);
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel4, 2);
                    }
                }
                else
                {
                    if (value)
                    {
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel2, 0);
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel4, 1);
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel7, 2);
                    }
                    else
                    {
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel2, 0);
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel4, 2);
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel7, 1);
                    }
                }
                this.zamienfiltry = value;
            }
        }

        public virtual bool FiltryWczytane
        {
            get { return filtryWczytane; }
            set
            {
                filtryWczytane = value;
                if (!DodatkoweFiltry)
                {
                    this.Filtr6.Visible = false;
                    this.Filtr7.Visible = false;
                    this.Filtr8.Visible = false;
                    this.Filtr9.Visible = false;
                    this.Filtr10.Visible = false;
                }
            }
        }

        public string HasloWiki
        {
            get { return adPomoc1.HasloWiki; }
            set { adPomoc1.HasloWiki = value; if (value == null || value.Length == 0) adPomoc1.Visible = false; else adPomoc1.Visible = true; }
        }

        public virtual bool Licznik
        {
            get { return licznik; }
            set { this.licznik = value; this.f_licznik.Visible = value; this.f_licznik.Text = "0 wyników"; }
        }

        public virtual bool DodatkoweFiltry
        {
            get { return dodatkoweFiltry; }
            set
            {
                this.dodatkoweFiltry = value;
                if (dodatkoweFiltry)
                {

                    this.tableLayoutPanel3.RowStyles[0].Height = 1f;
                    this.tableLayoutPanel3.RowStyles[1].Height = 1f;
                    this.tableLayoutPanel3.RowStyles[2].Height = 1f;
                    this.Height = 60;
                }
                else
                {
                    this.tableLayoutPanel3.RowStyles[0].Height = 1f;
                    this.tableLayoutPanel3.RowStyles[1].Height = 0f;
                    this.tableLayoutPanel3.RowStyles[2].Height = 1f;
                    this.Height = 40;
                }
            }
        }

        public void UstawLicznik(int wybranych, int pula)
        {
            try
            {
                this.f_licznik.Text = "";
                if (this.Licznik)
                {
                    this.f_licznik.Text = wybranych.ToString() + "/" + pula.ToString() + " wyników";
                    if (pula.ToString().EndsWith("2") || pula.ToString().EndsWith("3") || pula.ToString().EndsWith("4")) this.f_licznik.Text = wybranych.ToString() + "/" + pula.ToString() + " wyniki";
                    if (pula.ToString() == "1") this.f_licznik.Text = wybranych.ToString() + "/" + pula.ToString() + " wynik";
                }
            }
            catch { this.f_licznik.Text = ""; }
        }

        public event EventHandler ZaladujListe;
        #region Component Designer generated code

        private void adFiltr1_Wybrano(object sender, EventArgs e)
        {
            this.tableLayoutPanel2.ColumnStyles[0].Width = this.adFiltr1.Width;
            if (this.ZaladujListe != null)
            {
                this.ZaladujListe(sender, e);
            }
        }

        private void adFiltr2_Wybrano(object sender, EventArgs e)
        {
            this.tableLayoutPanel2.ColumnStyles[1].Width = this.adFiltr2.Width;
            if (this.ZaladujListe != null)
            {
                this.ZaladujListe(sender, e);
            }
        }

        private void adFiltr3_Wybrano(object sender, EventArgs e)
        {
            this.tableLayoutPanel2.ColumnStyles[2].Width = this.adFiltr3.Width;
            if (this.ZaladujListe != null)
            {
                this.ZaladujListe(sender, e);
            }
        }

        private void adFiltr4_Wybrano(object sender, EventArgs e)
        {
            this.tableLayoutPanel2.ColumnStyles[3].Width = this.adFiltr4.Width;
            if (this.ZaladujListe != null)
            {
                this.ZaladujListe(sender, e);
            }
        }

        private void adFiltr5_Wybrano(object sender, EventArgs e)
        {
            if (this.ZaladujListe != null)
            {
                this.ZaladujListe(sender, e);
            }
        }

        private void adFiltr6_Wybrano(object sender, EventArgs e)
        {
            this.tableLayoutPanel7.ColumnStyles[0].Width = this.adFiltr6.Width;
            if (this.ZaladujListe != null)
            {
                this.ZaladujListe(sender, e);
            }
        }

        private void adFiltr7_Wybrano(object sender, EventArgs e)
        {
            this.tableLayoutPanel7.ColumnStyles[1].Width = this.adFiltr7.Width;
            if (this.ZaladujListe != null)
            {
                this.ZaladujListe(sender, e);
            }
        }

        private void adFiltr8_Wybrano(object sender, EventArgs e)
        {
            this.tableLayoutPanel7.ColumnStyles[2].Width = this.adFiltr8.Width;
            if (this.ZaladujListe != null)
            {
                this.ZaladujListe(sender, e);
            }
        }

        private void adFiltr9_Wybrano(object sender, EventArgs e)
        {
            this.tableLayoutPanel7.ColumnStyles[3].Width = this.adFiltr9.Width;
            if (this.ZaladujListe != null)
            {
                this.ZaladujListe(sender, e);
            }
        }

        private void adFiltr10_Wybrano(object sender, EventArgs e)
        {
            if (this.ZaladujListe != null)
            {
                this.ZaladujListe(sender, e);
            }
        }

        private void adFiltrDaty1_Wybrano(object sender, EventArgs e)
        {
            this.tableLayoutPanel4.ColumnStyles[0].Width = this.adFiltrDaty1.Width;
            if (this.ZaladujListe != null)
            {
                this.ZaladujListe(sender, e);
            }
        }

        private void adFiltrDaty2_Wybrano(object sender, EventArgs e)
        {
            this.tableLayoutPanel4.ColumnStyles[1].Width = this.adFiltrDaty2.Width;
            if (this.ZaladujListe != null)
            {
                this.ZaladujListe(sender, e);
            }
        }

        private void adFiltrDaty3_Wybrano(object sender, EventArgs e)
        {
            this.tableLayoutPanel4.ColumnStyles[2].Width = this.adFiltrDaty3.Width;
            if (this.ZaladujListe != null)
            {
                this.ZaladujListe(sender, e);
            }
        }

        private void adFiltrDaty4_Wybrano(object sender, EventArgs e)
        {
            this.tableLayoutPanel4.ColumnStyles[3].Width = this.adFiltrDaty4.Width;
            if (this.ZaladujListe != null)
            {
                this.ZaladujListe(sender, e);
            }
        }

        private void adFiltrDaty5_Wybrano(object sender, EventArgs e)
        {
            if (this.ZaladujListe != null)
            {
                this.ZaladujListe(sender, e);
            }
        }

        protected virtual void adGridButton1_Odswież(object sender, System.EventArgs e)
        {
            if (this.ZaladujListe != null)
            {
                this.ZaladujListe(sender, e);
            }
        }

        private void adLabel1_Paint(object sender, PaintEventArgs e)
        {
            this.tableLayoutPanel3.ColumnStyles[1].Width = (int)e.Graphics.MeasureString(adLabel1.Text, this.adLabel1.Font).Width + 5;
        }

        private void adFiltr1_DeaultChange(object sender, EventArgs e)
        {
            this.tableLayoutPanel2.ColumnStyles[0].Width = this.adFiltr1.Width;
        }

        private void adFiltr2_DeaultChange(object sender, EventArgs e)
        {
            this.tableLayoutPanel2.ColumnStyles[1].Width = this.adFiltr2.Width;
        }

        private void adFiltr3_DeaultChange(object sender, EventArgs e)
        {
            this.tableLayoutPanel2.ColumnStyles[2].Width = this.adFiltr3.Width;
        }

        private void adFiltr4_DeaultChange(object sender, EventArgs e)
        {
            this.tableLayoutPanel2.ColumnStyles[3].Width = this.adFiltr4.Width;
        }

        private void adFiltr6_DeaultChange(object sender, EventArgs e)
        {
            this.tableLayoutPanel7.ColumnStyles[0].Width = this.adFiltr6.Width;
        }

        private void adFiltr7_DeaultChange(object sender, EventArgs e)
        {
            this.tableLayoutPanel7.ColumnStyles[1].Width = this.adFiltr7.Width;
        }

        private void adFiltr8_DeaultChange(object sender, EventArgs e)
        {
            this.tableLayoutPanel7.ColumnStyles[2].Width = this.adFiltr8.Width;
        }

        private void adFiltr9_DeaultChange(object sender, EventArgs e)
        {
            this.tableLayoutPanel7.ColumnStyles[3].Width = this.adFiltr9.Width;
        }

        private void adFiltrDaty1_DeaultChange(object sender, EventArgs e)
        {
            this.tableLayoutPanel4.ColumnStyles[0].Width = this.adFiltrDaty1.Width;
        }

        private void adFiltrDaty2_DeaultChange(object sender, EventArgs e)
        {
            this.tableLayoutPanel4.ColumnStyles[1].Width = this.adFiltrDaty2.Width;
        }

        private void adFiltrDaty3_DeaultChange(object sender, EventArgs e)
        {
            this.tableLayoutPanel4.ColumnStyles[2].Width = this.adFiltrDaty3.Width;
        }

        private void adFiltrDaty4_DeaultChange(object sender, EventArgs e)
        {
            this.tableLayoutPanel4.ColumnStyles[3].Width = this.adFiltrDaty4.Width;
        }

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(adFiltrPanel));
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.adLabel1 = new adKontrolki.GridScheme.adLabel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.adFiltrDaty1 = new adKontrolki.GridScheme.adFiltrDaty();
            this.adFiltrDaty2 = new adKontrolki.GridScheme.adFiltrDaty();
            this.adFiltrDaty3 = new adKontrolki.GridScheme.adFiltrDaty();
            this.adFiltrDaty4 = new adKontrolki.GridScheme.adFiltrDaty();
            this.adFiltrDaty5 = new adKontrolki.GridScheme.adFiltrDaty();
            this.adGridButton1 = new adKontrolki.adFiltrPanelButton();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.adSave1 = new adKontrolki.adSave();
            this.adPomoc1 = new adKontrolki.adPomoc();
            this.f_licznik = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.adFiltr2 = new adKontrolki.GridScheme.adFiltr();
            this.adFiltr5 = new adKontrolki.GridScheme.adFiltr();
            this.adFiltr4 = new adKontrolki.GridScheme.adFiltr();
            this.adFiltr3 = new adKontrolki.GridScheme.adFiltr();
            this.adFiltr1 = new adKontrolki.GridScheme.adFiltr();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.adFiltr7 = new adKontrolki.GridScheme.adFiltr();
            this.adFiltr10 = new adKontrolki.GridScheme.adFiltr();
            this.adFiltr9 = new adKontrolki.GridScheme.adFiltr();
            this.adFiltr8 = new adKontrolki.GridScheme.adFiltr();
            this.adFiltr6 = new adKontrolki.GridScheme.adFiltr();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel3.Controls.Add(this.adLabel1, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.adGridButton1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel6, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel2, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel7, 2, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(900, 40);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // adLabel1
            // 
            this.adLabel1.AutoSize = true;
            this.adLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel1.Location = new System.Drawing.Point(50, 0);
            this.adLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.adLabel1.Name = "adLabel1";
            this.adLabel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.adLabel1.Size = new System.Drawing.Size(51, 16);
            this.adLabel1.TabIndex = 3;
            this.adLabel1.Text = "Elementy";
            this.adLabel1.Paint += new System.Windows.Forms.PaintEventHandler(this.adLabel1_Paint);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 5;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel4.Controls.Add(this.adFiltrDaty1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.adFiltrDaty2, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.adFiltrDaty3, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.adFiltrDaty4, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.adFiltrDaty5, 4, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(105, 20);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(678, 20);
            this.tableLayoutPanel4.TabIndex = 2;
            // 
            // adFiltrDaty1
            // 
            this.adFiltrDaty1.adGridView = null;
            this.adFiltrDaty1.BackColor = System.Drawing.Color.White;
            this.adFiltrDaty1.BezDowolna = false;
            this.adFiltrDaty1.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrDaty1.Location = new System.Drawing.Point(0, 3);
            this.adFiltrDaty1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrDaty1.MultiWybor = false;
            this.adFiltrDaty1.MultiWyborOdwroc = false;
            this.adFiltrDaty1.Name = "adFiltrDaty1";
            this.adFiltrDaty1.Napis = ", z okresu:";
            this.adFiltrDaty1.NapisDefault = "(dowolny)";
            this.adFiltrDaty1.NapisWartości = "(dowolny)";
            this.adFiltrDaty1.PrzyszleDaty = false;
            this.adFiltrDaty1.Size = new System.Drawing.Size(130, 14);
            this.adFiltrDaty1.TabIndex = 11;
            this.adFiltrDaty1.Visible = false;
            this.adFiltrDaty1.WartoscDefault = GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            this.adFiltrDaty1.Wybrano += new System.EventHandler(this.adFiltrDaty1_Wybrano);
            this.adFiltrDaty1.DeaultChange += new System.EventHandler(this.adFiltrDaty1_DeaultChange);
            // 
            // adFiltrDaty2
            // 
            this.adFiltrDaty2.adGridView = null;
            this.adFiltrDaty2.BackColor = System.Drawing.Color.White;
            this.adFiltrDaty2.BezDowolna = false;
            this.adFiltrDaty2.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrDaty2.Location = new System.Drawing.Point(150, 3);
            this.adFiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrDaty2.MultiWybor = false;
            this.adFiltrDaty2.MultiWyborOdwroc = false;
            this.adFiltrDaty2.Name = "adFiltrDaty2";
            this.adFiltrDaty2.Napis = ", z okresu:";
            this.adFiltrDaty2.NapisDefault = "(dowolny)";
            this.adFiltrDaty2.NapisWartości = "(dowolny)";
            this.adFiltrDaty2.PrzyszleDaty = false;
            this.adFiltrDaty2.Size = new System.Drawing.Size(130, 14);
            this.adFiltrDaty2.TabIndex = 12;
            this.adFiltrDaty2.Visible = false;
            this.adFiltrDaty2.WartoscDefault = GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            this.adFiltrDaty2.Wybrano += new System.EventHandler(this.adFiltrDaty2_Wybrano);
            this.adFiltrDaty2.DeaultChange += new System.EventHandler(this.adFiltrDaty2_DeaultChange);
            // 
            // adFiltrDaty3
            // 
            this.adFiltrDaty3.adGridView = null;
            this.adFiltrDaty3.BackColor = System.Drawing.Color.White;
            this.adFiltrDaty3.BezDowolna = false;
            this.adFiltrDaty3.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrDaty3.Location = new System.Drawing.Point(300, 3);
            this.adFiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrDaty3.MultiWybor = false;
            this.adFiltrDaty3.MultiWyborOdwroc = false;
            this.adFiltrDaty3.Name = "adFiltrDaty3";
            this.adFiltrDaty3.Napis = ", z okresu:";
            this.adFiltrDaty3.NapisDefault = "(dowolny)";
            this.adFiltrDaty3.NapisWartości = "(dowolny)";
            this.adFiltrDaty3.PrzyszleDaty = false;
            this.adFiltrDaty3.Size = new System.Drawing.Size(130, 14);
            this.adFiltrDaty3.TabIndex = 13;
            this.adFiltrDaty3.Visible = false;
            this.adFiltrDaty3.WartoscDefault = GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            this.adFiltrDaty3.Wybrano += new System.EventHandler(this.adFiltrDaty3_Wybrano);
            this.adFiltrDaty3.DeaultChange += new System.EventHandler(this.adFiltrDaty3_DeaultChange);
            // 
            // adFiltrDaty4
            // 
            this.adFiltrDaty4.adGridView = null;
            this.adFiltrDaty4.BackColor = System.Drawing.Color.White;
            this.adFiltrDaty4.BezDowolna = false;
            this.adFiltrDaty4.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrDaty4.Location = new System.Drawing.Point(450, 3);
            this.adFiltrDaty4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrDaty4.MultiWybor = false;
            this.adFiltrDaty4.MultiWyborOdwroc = false;
            this.adFiltrDaty4.Name = "adFiltrDaty4";
            this.adFiltrDaty4.Napis = ", z okresu:";
            this.adFiltrDaty4.NapisDefault = "(dowolny)";
            this.adFiltrDaty4.NapisWartości = "(dowolny)";
            this.adFiltrDaty4.PrzyszleDaty = false;
            this.adFiltrDaty4.Size = new System.Drawing.Size(130, 14);
            this.adFiltrDaty4.TabIndex = 14;
            this.adFiltrDaty4.Visible = false;
            this.adFiltrDaty4.WartoscDefault = GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            this.adFiltrDaty4.Wybrano += new System.EventHandler(this.adFiltrDaty4_Wybrano);
            this.adFiltrDaty4.DeaultChange += new System.EventHandler(this.adFiltrDaty4_DeaultChange);
            // 
            // adFiltrDaty5
            // 
            this.adFiltrDaty5.adGridView = null;
            this.adFiltrDaty5.BackColor = System.Drawing.Color.White;
            this.adFiltrDaty5.BezDowolna = false;
            this.adFiltrDaty5.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrDaty5.Location = new System.Drawing.Point(600, 3);
            this.adFiltrDaty5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrDaty5.MultiWybor = false;
            this.adFiltrDaty5.MultiWyborOdwroc = false;
            this.adFiltrDaty5.Name = "adFiltrDaty5";
            this.adFiltrDaty5.Napis = ", z okresu:";
            this.adFiltrDaty5.NapisDefault = "(dowolny)";
            this.adFiltrDaty5.NapisWartości = "(dowolny)";
            this.adFiltrDaty5.PrzyszleDaty = false;
            this.adFiltrDaty5.Size = new System.Drawing.Size(130, 14);
            this.adFiltrDaty5.TabIndex = 15;
            this.adFiltrDaty5.Visible = false;
            this.adFiltrDaty5.WartoscDefault = GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            this.adFiltrDaty5.Wybrano += new System.EventHandler(this.adFiltrDaty5_Wybrano);
            // 
            // adGridButton1
            // 
            this.adGridButton1.FlatAppearance.BorderSize = 0;
            this.adGridButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.adGridButton1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGridButton1.ForeColor = System.Drawing.SystemColors.Control;
            this.adGridButton1.Image = ((System.Drawing.Image)(resources.GetObject("adGridButton1.Image")));
            this.adGridButton1.Location = new System.Drawing.Point(3, 3);
            this.adGridButton1.Name = "adGridButton1";
            this.tableLayoutPanel3.SetRowSpan(this.adGridButton1, 3);
            this.adGridButton1.Size = new System.Drawing.Size(42, 33);
            this.adGridButton1.TabIndex = 0;
            this.adGridButton1.Text = " ";
            this.adGridButton1.TreeList = null;
            this.adGridButton1.UseVisualStyleBackColor = true;
            this.adGridButton1.Odswież += new System.EventHandler(this.adGridButton1_Odswież);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel3.SetColumnSpan(this.tableLayoutPanel6, 2);
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel6.Controls.Add(this.adSave1, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.adPomoc1, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.f_licznik, 0, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(783, 0);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel3.SetRowSpan(this.tableLayoutPanel6, 3);
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(117, 40);
            this.tableLayoutPanel6.TabIndex = 3;
            // 
            // adSave1
            // 
            this.adSave1.Dock = System.Windows.Forms.DockStyle.Right;
            this.adSave1.Grid = null;
            this.adSave1.Location = new System.Drawing.Point(54, 0);
            this.adSave1.Margin = new System.Windows.Forms.Padding(0);
            this.adSave1.Name = "adSave1";
            this.adSave1.Size = new System.Drawing.Size(23, 25);
            this.adSave1.TabIndex = 16;
            this.adSave1.Visible = false;
            // 
            // adPomoc1
            // 
            this.adPomoc1.BackColor = System.Drawing.Color.White;
            this.adPomoc1.Dock = System.Windows.Forms.DockStyle.Left;
            this.adPomoc1.HasloWiki = null;
            this.adPomoc1.Location = new System.Drawing.Point(85, 0);
            this.adPomoc1.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.adPomoc1.Name = "adPomoc1";
            this.adPomoc1.Size = new System.Drawing.Size(23, 25);
            this.adPomoc1.TabIndex = 17;
            // 
            // f_licznik
            // 
            this.f_licznik.AutoSize = true;
            this.tableLayoutPanel6.SetColumnSpan(this.f_licznik, 2);
            this.f_licznik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_licznik.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_licznik.Location = new System.Drawing.Point(0, 25);
            this.f_licznik.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.f_licznik.Name = "f_licznik";
            this.f_licznik.Size = new System.Drawing.Size(116, 15);
            this.f_licznik.TabIndex = 18;
            this.f_licznik.Text = "99999 wyników";
            this.f_licznik.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.f_licznik.Visible = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 395F));
            this.tableLayoutPanel2.Controls.Add(this.adFiltr2, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.adFiltr5, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.adFiltr4, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.adFiltr3, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.adFiltr1, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(105, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(678, 20);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // adFiltr2
            // 
            this.adFiltr2.adGridView = null;
            this.adFiltr2.BackColor = System.Drawing.Color.White;
            this.adFiltr2.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltr2.Location = new System.Drawing.Point(99, 3);
            this.adFiltr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltr2.MultiWybor = false;
            this.adFiltr2.MultiWyborOdwroc = false;
            this.adFiltr2.Name = "adFiltr2";
            this.adFiltr2.Napis = "filtr2";
            this.adFiltr2.NapisDefault = "(dowolna)";
            this.adFiltr2.NapisWartości = "(dowolna)";
            this.adFiltr2.Size = new System.Drawing.Size(101, 14);
            this.adFiltr2.TabIndex = 2;
            this.adFiltr2.WartoscDefault = null;
            this.adFiltr2.Wybrano += new System.EventHandler(this.adFiltr2_Wybrano);
            this.adFiltr2.DeaultChange += new System.EventHandler(this.adFiltr2_DeaultChange);
            // 
            // adFiltr5
            // 
            this.adFiltr5.adGridView = null;
            this.adFiltr5.BackColor = System.Drawing.Color.White;
            this.adFiltr5.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltr5.Location = new System.Drawing.Point(400, 3);
            this.adFiltr5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltr5.MultiWybor = false;
            this.adFiltr5.MultiWyborOdwroc = false;
            this.adFiltr5.Name = "adFiltr5";
            this.adFiltr5.Napis = "filtr5";
            this.adFiltr5.NapisDefault = "(dowolna)";
            this.adFiltr5.NapisWartości = "(dowolna)";
            this.adFiltr5.Size = new System.Drawing.Size(101, 14);
            this.adFiltr5.TabIndex = 5;
            this.adFiltr5.WartoscDefault = null;
            this.adFiltr5.Wybrano += new System.EventHandler(this.adFiltr5_Wybrano);
            // 
            // adFiltr4
            // 
            this.adFiltr4.adGridView = null;
            this.adFiltr4.BackColor = System.Drawing.Color.White;
            this.adFiltr4.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltr4.Location = new System.Drawing.Point(300, 3);
            this.adFiltr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltr4.MultiWybor = false;
            this.adFiltr4.MultiWyborOdwroc = false;
            this.adFiltr4.Name = "adFiltr4";
            this.adFiltr4.Napis = "filtr4";
            this.adFiltr4.NapisDefault = "(dowolna)";
            this.adFiltr4.NapisWartości = "(dowolna)";
            this.adFiltr4.Size = new System.Drawing.Size(101, 14);
            this.adFiltr4.TabIndex = 4;
            this.adFiltr4.WartoscDefault = null;
            this.adFiltr4.Wybrano += new System.EventHandler(this.adFiltr4_Wybrano);
            this.adFiltr4.DeaultChange += new System.EventHandler(this.adFiltr4_DeaultChange);
            // 
            // adFiltr3
            // 
            this.adFiltr3.adGridView = null;
            this.adFiltr3.BackColor = System.Drawing.Color.White;
            this.adFiltr3.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltr3.Location = new System.Drawing.Point(200, 3);
            this.adFiltr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltr3.MultiWybor = false;
            this.adFiltr3.MultiWyborOdwroc = false;
            this.adFiltr3.Name = "adFiltr3";
            this.adFiltr3.Napis = "filtr3";
            this.adFiltr3.NapisDefault = "(dowolna)";
            this.adFiltr3.NapisWartości = "(dowolna)";
            this.adFiltr3.Size = new System.Drawing.Size(101, 14);
            this.adFiltr3.TabIndex = 3;
            this.adFiltr3.WartoscDefault = null;
            this.adFiltr3.Wybrano += new System.EventHandler(this.adFiltr3_Wybrano);
            this.adFiltr3.DeaultChange += new System.EventHandler(this.adFiltr3_DeaultChange);
            // 
            // adFiltr1
            // 
            this.adFiltr1.adGridView = null;
            this.adFiltr1.BackColor = System.Drawing.Color.White;
            this.adFiltr1.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltr1.Location = new System.Drawing.Point(0, 3);
            this.adFiltr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltr1.MultiWybor = false;
            this.adFiltr1.MultiWyborOdwroc = false;
            this.adFiltr1.Name = "adFiltr1";
            this.adFiltr1.Napis = "filtr1";
            this.adFiltr1.NapisDefault = "(dowolna)";
            this.adFiltr1.NapisWartości = "(dowolna)";
            this.adFiltr1.Size = new System.Drawing.Size(101, 14);
            this.adFiltr1.TabIndex = 1;
            this.adFiltr1.WartoscDefault = null;
            this.adFiltr1.Wybrano += new System.EventHandler(this.adFiltr1_Wybrano);
            this.adFiltr1.DeaultChange += new System.EventHandler(this.adFiltr1_DeaultChange);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 5;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 395F));
            this.tableLayoutPanel7.Controls.Add(this.adFiltr7, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.adFiltr10, 4, 0);
            this.tableLayoutPanel7.Controls.Add(this.adFiltr9, 3, 0);
            this.tableLayoutPanel7.Controls.Add(this.adFiltr8, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.adFiltr6, 0, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(105, 20);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(678, 1);
            this.tableLayoutPanel7.TabIndex = 1;
            // 
            // adFiltr7
            // 
            this.adFiltr7.adGridView = null;
            this.adFiltr7.BackColor = System.Drawing.Color.White;
            this.adFiltr7.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltr7.Location = new System.Drawing.Point(99, 3);
            this.adFiltr7.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltr7.MultiWybor = false;
            this.adFiltr7.MultiWyborOdwroc = false;
            this.adFiltr7.Name = "adFiltr7";
            this.adFiltr7.Napis = "filtr7";
            this.adFiltr7.NapisDefault = "(dowolna)";
            this.adFiltr7.NapisWartości = "(dowolna)";
            this.adFiltr7.Size = new System.Drawing.Size(49, 1);
            this.adFiltr7.TabIndex = 7;
            this.adFiltr7.WartoscDefault = null;
            this.adFiltr7.Wybrano += new System.EventHandler(this.adFiltr7_Wybrano);
            this.adFiltr7.DeaultChange += new System.EventHandler(this.adFiltr7_DeaultChange);
            // 
            // adFiltr10
            // 
            this.adFiltr10.adGridView = null;
            this.adFiltr10.BackColor = System.Drawing.Color.White;
            this.adFiltr10.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltr10.Location = new System.Drawing.Point(400, 3);
            this.adFiltr10.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltr10.MultiWybor = false;
            this.adFiltr10.MultiWyborOdwroc = false;
            this.adFiltr10.Name = "adFiltr10";
            this.adFiltr10.Napis = "filtr10";
            this.adFiltr10.NapisDefault = "(dowolna)";
            this.adFiltr10.NapisWartości = "(dowolna)";
            this.adFiltr10.Size = new System.Drawing.Size(55, 1);
            this.adFiltr10.TabIndex = 10;
            this.adFiltr10.WartoscDefault = null;
            this.adFiltr10.Wybrano += new System.EventHandler(this.adFiltr10_Wybrano);
            // 
            // adFiltr9
            // 
            this.adFiltr9.adGridView = null;
            this.adFiltr9.BackColor = System.Drawing.Color.White;
            this.adFiltr9.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltr9.Location = new System.Drawing.Point(300, 3);
            this.adFiltr9.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltr9.MultiWybor = false;
            this.adFiltr9.MultiWyborOdwroc = false;
            this.adFiltr9.Name = "adFiltr9";
            this.adFiltr9.Napis = "filtr9";
            this.adFiltr9.NapisDefault = "(dowolna)";
            this.adFiltr9.NapisWartości = "(dowolna)";
            this.adFiltr9.Size = new System.Drawing.Size(49, 1);
            this.adFiltr9.TabIndex = 9;
            this.adFiltr9.WartoscDefault = null;
            this.adFiltr9.Wybrano += new System.EventHandler(this.adFiltr9_Wybrano);
            this.adFiltr9.DeaultChange += new System.EventHandler(this.adFiltr9_DeaultChange);
            // 
            // adFiltr8
            // 
            this.adFiltr8.adGridView = null;
            this.adFiltr8.BackColor = System.Drawing.Color.White;
            this.adFiltr8.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltr8.Location = new System.Drawing.Point(200, 3);
            this.adFiltr8.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltr8.MultiWybor = false;
            this.adFiltr8.MultiWyborOdwroc = false;
            this.adFiltr8.Name = "adFiltr8";
            this.adFiltr8.Napis = "filtr8";
            this.adFiltr8.NapisDefault = "(dowolna)";
            this.adFiltr8.NapisWartości = "(dowolna)";
            this.adFiltr8.Size = new System.Drawing.Size(49, 1);
            this.adFiltr8.TabIndex = 8;
            this.adFiltr8.WartoscDefault = null;
            this.adFiltr8.Wybrano += new System.EventHandler(this.adFiltr8_Wybrano);
            this.adFiltr8.DeaultChange += new System.EventHandler(this.adFiltr8_DeaultChange);
            // 
            // adFiltr6
            // 
            this.adFiltr6.adGridView = null;
            this.adFiltr6.BackColor = System.Drawing.Color.White;
            this.adFiltr6.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltr6.Location = new System.Drawing.Point(0, 3);
            this.adFiltr6.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltr6.MultiWybor = false;
            this.adFiltr6.MultiWyborOdwroc = false;
            this.adFiltr6.Name = "adFiltr6";
            this.adFiltr6.Napis = "filtr6";
            this.adFiltr6.NapisDefault = "(dowolna)";
            this.adFiltr6.NapisWartości = "(dowolna)";
            this.adFiltr6.Size = new System.Drawing.Size(49, 1);
            this.adFiltr6.TabIndex = 6;
            this.adFiltr6.WartoscDefault = null;
            this.adFiltr6.Wybrano += new System.EventHandler(this.adFiltr6_Wybrano);
            this.adFiltr6.DeaultChange += new System.EventHandler(this.adFiltr6_DeaultChange);
            // 
            // adFiltrPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel3);
            this.DoubleBuffered = true;
            this.Name = "adFiltrPanel";
            this.Size = new System.Drawing.Size(900, 40);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
