namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    partial class Z_Inwentaryzacje
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Z_Inwentaryzacje));
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.f_podglad = new adKontrolki.adDropDownButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.adGridScheme1 = new adKontrolkiADVv2.adGridSchemeAdv();
            this.tableLayoutPanel13.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.ColumnCount = 1;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.Controls.Add(this.tableLayoutPanel14, 0, 1);
            this.tableLayoutPanel13.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 2;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel13.Size = new System.Drawing.Size(900, 525);
            this.tableLayoutPanel13.TabIndex = 6;
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel14.ColumnCount = 4;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel14.Controls.Add(this.f_podglad, 3, 0);
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel14.Location = new System.Drawing.Point(3, 473);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 1;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableLayoutPanel14.Size = new System.Drawing.Size(894, 49);
            this.tableLayoutPanel14.TabIndex = 6;
            // 
            // f_podglad
            // 
            this.f_podglad.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_podglad.Appearance.Options.UseFont = true;
            this.f_podglad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_podglad.Image = global::Produkcja.Properties.Resources.szukaj32;
            this.f_podglad.Location = new System.Drawing.Point(667, 3);
            this.f_podglad.Name = "f_podglad";
            this.f_podglad.Size = new System.Drawing.Size(224, 43);
            this.f_podglad.TabIndex = 18;
            this.f_podglad.Text = "&Podgląd";
            this.f_podglad.Click += new System.EventHandler(this.f_podglad_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.adGridScheme1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 470);
            this.panel1.TabIndex = 7;
            // 
            // adGridScheme1
            // 
            this.adGridScheme1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGridScheme1.DodatkoweFiltry = false;
            this.adGridScheme1.Filtr1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme1.Filtr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr1.MultiWybor = false;
            this.adGridScheme1.Filtr1.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr1.Name = "adFiltr1";
            this.adGridScheme1.Filtr1.Napis = "o statusie:";
            this.adGridScheme1.Filtr1.NapisDefault = "(dowolnym)";
            this.adGridScheme1.Filtr1.NapisWartości = "(dowolnym)";
            this.adGridScheme1.Filtr1.Size = new System.Drawing.Size(139, 14);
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
            this.adGridScheme1.Filtr10.Visible = false;
            this.adGridScheme1.Filtr10.WartoscDefault = null;
            this.adGridScheme1.Filtr2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr2.Location = new System.Drawing.Point(67, 3);
            this.adGridScheme1.Filtr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr2.MultiWybor = false;
            this.adGridScheme1.Filtr2.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr2.Name = "adFiltr2";
            this.adGridScheme1.Filtr2.Napis = ", z grupy:";
            this.adGridScheme1.Filtr2.NapisDefault = "(dowolnej)";
            this.adGridScheme1.Filtr2.NapisWartości = "(dowolnej)";
            this.adGridScheme1.Filtr2.Size = new System.Drawing.Size(74, 14);
            this.adGridScheme1.Filtr2.TabIndex = 1;
            this.adGridScheme1.Filtr2.Visible = false;
            this.adGridScheme1.Filtr2.WartoscDefault = null;
            this.adGridScheme1.Filtr3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr3.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr3.Location = new System.Drawing.Point(141, 3);
            this.adGridScheme1.Filtr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr3.MultiWybor = false;
            this.adGridScheme1.Filtr3.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr3.Name = "adFiltr3";
            this.adGridScheme1.Filtr3.Napis = ", z cechą:";
            this.adGridScheme1.Filtr3.NapisDefault = "(dowolną)";
            this.adGridScheme1.Filtr3.NapisWartości = "(dowolną)";
            this.adGridScheme1.Filtr3.Size = new System.Drawing.Size(74, 14);
            this.adGridScheme1.Filtr3.TabIndex = 1;
            this.adGridScheme1.Filtr3.Visible = false;
            this.adGridScheme1.Filtr3.WartoscDefault = null;
            this.adGridScheme1.Filtr4.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr4.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr4.Location = new System.Drawing.Point(215, 3);
            this.adGridScheme1.Filtr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr4.MultiWybor = false;
            this.adGridScheme1.Filtr4.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr4.Name = "adFiltr4";
            this.adGridScheme1.Filtr4.Napis = ", od dostawcy:";
            this.adGridScheme1.Filtr4.NapisDefault = "(dowolnego)";
            this.adGridScheme1.Filtr4.NapisWartości = "(dowolnego)";
            this.adGridScheme1.Filtr4.Size = new System.Drawing.Size(99, 14);
            this.adGridScheme1.Filtr4.TabIndex = 1;
            this.adGridScheme1.Filtr4.Visible = false;
            this.adGridScheme1.Filtr4.WartoscDefault = null;
            this.adGridScheme1.Filtr5.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr5.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr5.Location = new System.Drawing.Point(314, 3);
            this.adGridScheme1.Filtr5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr5.MultiWybor = false;
            this.adGridScheme1.Filtr5.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr5.Name = "adFiltr5";
            this.adGridScheme1.Filtr5.Napis = ", kartoteki:";
            this.adGridScheme1.Filtr5.NapisDefault = "(dowolnie)";
            this.adGridScheme1.Filtr5.NapisWartości = "(dowolnie)";
            this.adGridScheme1.Filtr5.Size = new System.Drawing.Size(80, 14);
            this.adGridScheme1.Filtr5.TabIndex = 1;
            this.adGridScheme1.Filtr5.Visible = false;
            this.adGridScheme1.Filtr5.WartoscDefault = null;
            this.adGridScheme1.Filtr6.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr6.Location = new System.Drawing.Point(3, 3);
            this.adGridScheme1.Filtr6.MultiWybor = false;
            this.adGridScheme1.Filtr6.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr6.Name = "adFiltr6";
            this.adGridScheme1.Filtr6.Napis = "stan na magazynie:";
            this.adGridScheme1.Filtr6.NapisDefault = "(dowolnie)";
            this.adGridScheme1.Filtr6.NapisWartości = "(dowolnie)";
            this.adGridScheme1.Filtr6.Size = new System.Drawing.Size(121, 1);
            this.adGridScheme1.Filtr6.TabIndex = 6;
            this.adGridScheme1.Filtr6.WartoscDefault = null;
            this.adGridScheme1.Filtr7.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr7.Location = new System.Drawing.Point(124, 3);
            this.adGridScheme1.Filtr7.MultiWybor = false;
            this.adGridScheme1.Filtr7.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr7.Name = "adFiltr7";
            this.adGridScheme1.Filtr7.Napis = ", posiada normy produkcji:";
            this.adGridScheme1.Filtr7.NapisDefault = "(dowolnie)";
            this.adGridScheme1.Filtr7.NapisWartości = "(dowolnie)";
            this.adGridScheme1.Filtr7.Size = new System.Drawing.Size(154, 1);
            this.adGridScheme1.Filtr7.TabIndex = 7;
            this.adGridScheme1.Filtr7.WartoscDefault = null;
            this.adGridScheme1.Filtr8.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr8.Location = new System.Drawing.Point(278, 3);
            this.adGridScheme1.Filtr8.MultiWybor = false;
            this.adGridScheme1.Filtr8.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr8.Name = "adFiltr8";
            this.adGridScheme1.Filtr8.Napis = ", rozbicie na kody dostaw:";
            this.adGridScheme1.Filtr8.NapisDefault = "(nie)";
            this.adGridScheme1.Filtr8.NapisWartości = "(nie)";
            this.adGridScheme1.Filtr8.Size = new System.Drawing.Size(153, 1);
            this.adGridScheme1.Filtr8.TabIndex = 8;
            this.adGridScheme1.Filtr8.WartoscDefault = null;
            this.adGridScheme1.Filtr9.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr9.Location = new System.Drawing.Point(431, 3);
            this.adGridScheme1.Filtr9.MultiWybor = false;
            this.adGridScheme1.Filtr9.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr9.Name = "adFiltr9";
            this.adGridScheme1.Filtr9.Napis = ", ze stanem:";
            this.adGridScheme1.Filtr9.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr9.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr9.Size = new System.Drawing.Size(87, 1);
            this.adGridScheme1.Filtr9.TabIndex = 9;
            this.adGridScheme1.Filtr9.WartoscDefault = null;
            this.adGridScheme1.FiltrDaty1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty1.BezDowolna = false;
            this.adGridScheme1.FiltrDaty1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme1.FiltrDaty1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty1.MultiWybor = false;
            this.adGridScheme1.FiltrDaty1.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty1.Name = "adFiltrDaty1";
            this.adGridScheme1.FiltrDaty1.Napis = "wykonane:";
            this.adGridScheme1.FiltrDaty1.NapisDefault = "(dowolnie)";
            this.adGridScheme1.FiltrDaty1.NapisWartości = "(dowolnie)";
            this.adGridScheme1.FiltrDaty1.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty1.Size = new System.Drawing.Size(80, 14);
            this.adGridScheme1.FiltrDaty1.TabIndex = 0;
            this.adGridScheme1.FiltrDaty1.Visible = false;
            this.adGridScheme1.FiltrDaty1.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            this.adGridScheme1.FiltrDaty2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty2.BezDowolna = false;
            this.adGridScheme1.FiltrDaty2.Location = new System.Drawing.Point(80, 3);
            this.adGridScheme1.FiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty2.MultiWybor = false;
            this.adGridScheme1.FiltrDaty2.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty2.Name = "adFiltrDaty2";
            this.adGridScheme1.FiltrDaty2.Napis = ", zakończone:";
            this.adGridScheme1.FiltrDaty2.NapisDefault = "(dowolnym)";
            this.adGridScheme1.FiltrDaty2.NapisWartości = "(dowolnym)";
            this.adGridScheme1.FiltrDaty2.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty2.Size = new System.Drawing.Size(94, 14);
            this.adGridScheme1.FiltrDaty2.TabIndex = 0;
            this.adGridScheme1.FiltrDaty2.Visible = false;
            this.adGridScheme1.FiltrDaty2.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            this.adGridScheme1.FiltrDaty3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty3.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty3.BezDowolna = false;
            this.adGridScheme1.FiltrDaty3.Location = new System.Drawing.Point(174, 3);
            this.adGridScheme1.FiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty3.MultiWybor = false;
            this.adGridScheme1.FiltrDaty3.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty3.Name = "adFiltrDaty3";
            this.adGridScheme1.FiltrDaty3.Napis = ", z terminem:";
            this.adGridScheme1.FiltrDaty3.NapisDefault = "(dowolnym)";
            this.adGridScheme1.FiltrDaty3.NapisWartości = "(dowolnym)";
            this.adGridScheme1.FiltrDaty3.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty3.Size = new System.Drawing.Size(90, 14);
            this.adGridScheme1.FiltrDaty3.TabIndex = 0;
            this.adGridScheme1.FiltrDaty3.Visible = false;
            this.adGridScheme1.FiltrDaty3.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            this.adGridScheme1.FiltrDaty4.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty4.BezDowolna = false;
            this.adGridScheme1.FiltrDaty4.Location = new System.Drawing.Point(267, 3);
            this.adGridScheme1.FiltrDaty4.MultiWybor = false;
            this.adGridScheme1.FiltrDaty4.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty4.Name = "adFiltrDaty4";
            this.adGridScheme1.FiltrDaty4.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty4.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty4.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty4.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty4.Size = new System.Drawing.Size(130, 1);
            this.adGridScheme1.FiltrDaty4.TabIndex = 14;
            this.adGridScheme1.FiltrDaty4.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            this.adGridScheme1.FiltrDaty5.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty5.BezDowolna = false;
            this.adGridScheme1.FiltrDaty5.Location = new System.Drawing.Point(345, 3);
            this.adGridScheme1.FiltrDaty5.MultiWybor = false;
            this.adGridScheme1.FiltrDaty5.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty5.Name = "adFiltrDaty5";
            this.adGridScheme1.FiltrDaty5.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty5.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty5.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty5.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty5.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme1.FiltrDaty5.TabIndex = 15;
            this.adGridScheme1.FiltrDaty5.Visible = false;
            this.adGridScheme1.FiltrDaty5.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            this.adGridScheme1.FiltryWczytane = false;
            this.adGridScheme1.GridButton.FlatAppearance.BorderSize = 0;
            this.adGridScheme1.GridButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.adGridScheme1.GridButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGridScheme1.GridButton.ForeColor = System.Drawing.SystemColors.Control;
            this.adGridScheme1.GridButton.GridControl = this.adGridScheme1.GridControl;
            this.adGridScheme1.GridButton.Image = ((System.Drawing.Image)(resources.GetObject("adGridScheme1.GridButton.Image")));
            this.adGridScheme1.GridButton.Location = new System.Drawing.Point(3, 3);
            this.adGridScheme1.GridButton.Name = "adGridButton1";
            this.adGridScheme1.GridButton.Size = new System.Drawing.Size(42, 33);
            this.adGridScheme1.GridButton.TabIndex = 0;
            this.adGridScheme1.GridButton.Text = " ";
            this.adGridScheme1.GridButton.UseVisualStyleBackColor = true;
            // 
            // 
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
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            this.adGridScheme1.HasloWiki = "Lista_asortyment";
            this.adGridScheme1.Licznik = true;
            this.adGridScheme1.Location = new System.Drawing.Point(0, 0);
            this.adGridScheme1.Name = "adGridScheme1";
            this.adGridScheme1.NapisFiltrów = "Inwentaryzacje";
            // 
            // 
            // 
            this.adGridScheme1.Save.Grid = null;
            this.adGridScheme1.Save.Location = new System.Drawing.Point(0, 0);
            this.adGridScheme1.Save.Margin = new System.Windows.Forms.Padding(0);
            this.adGridScheme1.Save.Name = "adSave1";
            this.adGridScheme1.Save.Size = new System.Drawing.Size(24, 25);
            this.adGridScheme1.Save.TabIndex = 4;
            this.adGridScheme1.Size = new System.Drawing.Size(900, 470);
            this.adGridScheme1.SufixUkladu = "";
            this.adGridScheme1.TabIndex = 3;
            this.adGridScheme1.UkryjBelke = false;
            this.adGridScheme1.ZamienFiltry = false;
            this.adGridScheme1.ZapisFiltrow = true;
            this.adGridScheme1.ZaladujListe += new System.EventHandler(this.adGridScheme1_ZaladujListe);
            // 
            // Z_Inwentaryzacje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel13);
            this.Name = "Z_Inwentaryzacje";
            this.Size = new System.Drawing.Size(900, 525);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.Panel panel1;
        private adKontrolkiADVv2.adGridSchemeAdv adGridScheme1;
        private adKontrolki.adDropDownButton f_podglad;
    }
}
