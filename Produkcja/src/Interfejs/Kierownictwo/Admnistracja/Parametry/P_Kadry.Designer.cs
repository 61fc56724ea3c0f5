namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    partial class P_Kadr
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
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.adGrupa2 = new adKontrolki.adGrupa();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.adLabel1 = new adKontrolki.GridScheme.adLabel();
            this.f_wczesniejszyStart = new System.Windows.Forms.CheckBox();
            this.adLabel2 = new adKontrolki.GridScheme.adLabel();
            this.adLabel3 = new adKontrolki.GridScheme.adLabel();
            this.f_wieluUserow = new System.Windows.Forms.CheckBox();
            this.f_wieluBrygadzistow = new System.Windows.Forms.CheckBox();
            this.adLabel4 = new adKontrolki.GridScheme.adLabel();
            this.f_pesel = new System.Windows.Forms.CheckBox();
            this.adLabel5 = new adKontrolki.GridScheme.adLabel();
            this.f_zmiejszWymiar = new System.Windows.Forms.NumericUpDown();
            this.adLabel6 = new adKontrolki.GridScheme.adLabel();
            this.adLabel7 = new adKontrolki.GridScheme.adLabel();
            this.adLabel8 = new adKontrolki.GridScheme.adLabel();
            this.f_rodzajPrzydzielania = new System.Windows.Forms.ComboBox();
            this.adLabel9 = new adKontrolki.GridScheme.adLabel();
            this.f_stemple = new System.Windows.Forms.CheckBox();
            this.adLabel10 = new adKontrolki.GridScheme.adLabel();
            this.f_stanowiskaWsp = new System.Windows.Forms.CheckBox();
            this.adLabel11 = new adKontrolki.GridScheme.adLabel();
            this.f_rodzajProdukcji = new System.Windows.Forms.ComboBox();
            this.f_autoPrzydzielanie = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).BeginInit();
            this.adGrupa2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_zmiejszWymiar)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.adGrupa2, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(971, 596);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // adGrupa2
            // 
            this.adGrupa2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa2.Appearance.Options.UseBackColor = true;
            this.adGrupa2.Appearance.Options.UseFont = true;
            this.adGrupa2.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.adGrupa2.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.adGrupa2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa2.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa2.AppearanceCaption.Options.UseFont = true;
            this.adGrupa2.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa2.CaptionKolor = adKontrolki.ZestawKolorow.Pomaranczowy;
            this.adGrupa2.Controls.Add(this.tableLayoutPanel1);
            this.adGrupa2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa2.HasloWiki = "";
            this.adGrupa2.Location = new System.Drawing.Point(3, 3);
            this.adGrupa2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa2.Name = "adGrupa2";
            this.adGrupa2.Size = new System.Drawing.Size(965, 590);
            this.adGrupa2.TabIndex = 1;
            this.adGrupa2.Text = "Ustawienia modułu kadr";
            this.adGrupa2.Zwiniety = false;
            this.adGrupa2.ZwinOdwrotneIkony = false;
            this.adGrupa2.ZwinRozwin = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 500F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.adLabel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_wczesniejszyStart, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.adLabel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.adLabel3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_wieluUserow, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.f_wieluBrygadzistow, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.adLabel4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.f_pesel, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.adLabel5, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.f_zmiejszWymiar, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.adLabel6, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.adLabel7, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.adLabel8, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.f_autoPrzydzielanie, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.f_rodzajPrzydzielania, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.adLabel9, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.f_stemple, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.adLabel10, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.f_stanowiskaWsp, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.adLabel11, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.f_rodzajProdukcji, 1, 10);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 12;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(961, 564);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // adLabel1
            // 
            this.adLabel1.AutoSize = true;
            this.adLabel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel1.Location = new System.Drawing.Point(3, 5);
            this.adLabel1.Name = "adLabel1";
            this.adLabel1.Size = new System.Drawing.Size(493, 32);
            this.adLabel1.TabIndex = 0;
            this.adLabel1.Text = "Możliwość zmiany daty startu przez Pracownika za poświadczeniem jego Kierownika l" +
    "ub Brygadzisty:\r\n";
            // 
            // f_wczesniejszyStart
            // 
            this.f_wczesniejszyStart.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_wczesniejszyStart, 2);
            this.f_wczesniejszyStart.Location = new System.Drawing.Point(503, 8);
            this.f_wczesniejszyStart.Name = "f_wczesniejszyStart";
            this.f_wczesniejszyStart.Size = new System.Drawing.Size(218, 17);
            this.f_wczesniejszyStart.TabIndex = 0;
            this.f_wczesniejszyStart.Text = "Zmiana daty startu (domyślnie włączone)";
            this.f_wczesniejszyStart.UseVisualStyleBackColor = true;
            this.f_wczesniejszyStart.CheckedChanged += new System.EventHandler(this.f_wczesniejszyStart_CheckedChanged);
            // 
            // adLabel2
            // 
            this.adLabel2.AutoSize = true;
            this.adLabel2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel2.Location = new System.Drawing.Point(3, 55);
            this.adLabel2.Name = "adLabel2";
            this.adLabel2.Size = new System.Drawing.Size(477, 16);
            this.adLabel2.TabIndex = 0;
            this.adLabel2.Text = "Możliwość przydzielenia kilku Kierowników i Brygadzistów na jednym Stanowisku: ";
            // 
            // adLabel3
            // 
            this.adLabel3.AutoSize = true;
            this.adLabel3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel3.Location = new System.Drawing.Point(3, 85);
            this.adLabel3.Name = "adLabel3";
            this.adLabel3.Size = new System.Drawing.Size(424, 16);
            this.adLabel3.TabIndex = 0;
            this.adLabel3.Text = "Możliwość przydzielenia Brygadzisty na kilku Stanowiskach jednocześnie:";
            // 
            // f_wieluUserow
            // 
            this.f_wieluUserow.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_wieluUserow, 2);
            this.f_wieluUserow.Location = new System.Drawing.Point(503, 58);
            this.f_wieluUserow.Name = "f_wieluUserow";
            this.f_wieluUserow.Size = new System.Drawing.Size(183, 17);
            this.f_wieluUserow.TabIndex = 1;
            this.f_wieluUserow.Text = "Wielu Użytkowników Stanowiska";
            this.f_wieluUserow.UseVisualStyleBackColor = true;
            this.f_wieluUserow.CheckedChanged += new System.EventHandler(this.f_wieluUserow_CheckedChanged);
            // 
            // f_wieluBrygadzistow
            // 
            this.f_wieluBrygadzistow.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_wieluBrygadzistow, 2);
            this.f_wieluBrygadzistow.Location = new System.Drawing.Point(503, 88);
            this.f_wieluBrygadzistow.Name = "f_wieluBrygadzistow";
            this.f_wieluBrygadzistow.Size = new System.Drawing.Size(190, 17);
            this.f_wieluBrygadzistow.TabIndex = 2;
            this.f_wieluBrygadzistow.Text = "Brygadzista na kilku Stanowiskach";
            this.f_wieluBrygadzistow.UseVisualStyleBackColor = true;
            this.f_wieluBrygadzistow.CheckedChanged += new System.EventHandler(this.f_wieluBrygadzistow_CheckedChanged);
            // 
            // adLabel4
            // 
            this.adLabel4.AutoSize = true;
            this.adLabel4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel4.Location = new System.Drawing.Point(3, 115);
            this.adLabel4.Name = "adLabel4";
            this.adLabel4.Size = new System.Drawing.Size(292, 16);
            this.adLabel4.TabIndex = 0;
            this.adLabel4.Text = "Kontrola poprawności numeru PESEL Pracownika:";
            // 
            // f_pesel
            // 
            this.f_pesel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_pesel, 2);
            this.f_pesel.Location = new System.Drawing.Point(503, 118);
            this.f_pesel.Name = "f_pesel";
            this.f_pesel.Size = new System.Drawing.Size(102, 17);
            this.f_pesel.TabIndex = 2;
            this.f_pesel.Text = "Kontrola PESEL";
            this.f_pesel.UseVisualStyleBackColor = true;
            this.f_pesel.CheckedChanged += new System.EventHandler(this.f_pesel_CheckedChanged);
            // 
            // adLabel5
            // 
            this.adLabel5.AutoSize = true;
            this.adLabel5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel5.Location = new System.Drawing.Point(3, 145);
            this.adLabel5.Name = "adLabel5";
            this.adLabel5.Size = new System.Drawing.Size(435, 16);
            this.adLabel5.TabIndex = 0;
            this.adLabel5.Text = "Zmniejszenie dziennego wymiaru godzin pracy Pracowników na raportach:";
            // 
            // f_zmiejszWymiar
            // 
            this.f_zmiejszWymiar.Location = new System.Drawing.Point(503, 148);
            this.f_zmiejszWymiar.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.f_zmiejszWymiar.Name = "f_zmiejszWymiar";
            this.f_zmiejszWymiar.Size = new System.Drawing.Size(75, 20);
            this.f_zmiejszWymiar.TabIndex = 3;
            this.f_zmiejszWymiar.ValueChanged += new System.EventHandler(this.f_zmiejszWymiar_ValueChanged);
            // 
            // adLabel6
            // 
            this.adLabel6.AutoSize = true;
            this.adLabel6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel6.Location = new System.Drawing.Point(584, 145);
            this.adLabel6.Name = "adLabel6";
            this.adLabel6.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.adLabel6.Size = new System.Drawing.Size(74, 21);
            this.adLabel6.TabIndex = 0;
            this.adLabel6.Text = "w minutach";
            // 
            // adLabel7
            // 
            this.adLabel7.AutoSize = true;
            this.adLabel7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel7.Location = new System.Drawing.Point(3, 175);
            this.adLabel7.Name = "adLabel7";
            this.adLabel7.Size = new System.Drawing.Size(485, 16);
            this.adLabel7.TabIndex = 0;
            this.adLabel7.Text = "Automatyczne przydzielanie Przydziałów produkcji po akceptacji Zlecenia produkcji" +
    ":";
            // 
            // adLabel8
            // 
            this.adLabel8.AutoSize = true;
            this.adLabel8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel8.Location = new System.Drawing.Point(3, 205);
            this.adLabel8.Name = "adLabel8";
            this.adLabel8.Size = new System.Drawing.Size(342, 16);
            this.adLabel8.TabIndex = 0;
            this.adLabel8.Text = "Tryb automatycznego przydzielania Przydziałów produkcji:";
            // 
            // f_rodzajPrzydzielania
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.f_rodzajPrzydzielania, 2);
            this.f_rodzajPrzydzielania.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_rodzajPrzydzielania.FormattingEnabled = true;
            this.f_rodzajPrzydzielania.Location = new System.Drawing.Point(503, 208);
            this.f_rodzajPrzydzielania.Name = "f_rodzajPrzydzielania";
            this.f_rodzajPrzydzielania.Size = new System.Drawing.Size(218, 21);
            this.f_rodzajPrzydzielania.TabIndex = 5;
            this.f_rodzajPrzydzielania.SelectedIndexChanged += new System.EventHandler(this.f_rodzajPrzydzielania_SelectedIndexChanged);
            // 
            // adLabel9
            // 
            this.adLabel9.AutoSize = true;
            this.adLabel9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel9.Location = new System.Drawing.Point(3, 235);
            this.adLabel9.Name = "adLabel9";
            this.adLabel9.Size = new System.Drawing.Size(120, 16);
            this.adLabel9.TabIndex = 0;
            this.adLabel9.Text = "Śledzenie logowań:";
            // 
            // f_stemple
            // 
            this.f_stemple.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_stemple, 2);
            this.f_stemple.Location = new System.Drawing.Point(503, 238);
            this.f_stemple.Name = "f_stemple";
            this.f_stemple.Size = new System.Drawing.Size(115, 17);
            this.f_stemple.TabIndex = 2;
            this.f_stemple.Text = "Śledzenie logowań";
            this.f_stemple.UseVisualStyleBackColor = true;
            this.f_stemple.CheckedChanged += new System.EventHandler(this.f_stemple_CheckedChanged);
            // 
            // adLabel10
            // 
            this.adLabel10.AutoSize = true;
            this.adLabel10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel10.Location = new System.Drawing.Point(3, 265);
            this.adLabel10.Name = "adLabel10";
            this.adLabel10.Size = new System.Drawing.Size(163, 16);
            this.adLabel10.TabIndex = 0;
            this.adLabel10.Text = "Stanowiska wspołdzielone:";
            // 
            // f_stanowiskaWsp
            // 
            this.f_stanowiskaWsp.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_stanowiskaWsp, 2);
            this.f_stanowiskaWsp.Location = new System.Drawing.Point(503, 268);
            this.f_stanowiskaWsp.Name = "f_stanowiskaWsp";
            this.f_stanowiskaWsp.Size = new System.Drawing.Size(152, 17);
            this.f_stanowiskaWsp.TabIndex = 2;
            this.f_stanowiskaWsp.Text = "Stanowiska współdzielone";
            this.f_stanowiskaWsp.UseVisualStyleBackColor = true;
            this.f_stanowiskaWsp.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // adLabel11
            // 
            this.adLabel11.AutoSize = true;
            this.adLabel11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel11.Location = new System.Drawing.Point(3, 295);
            this.adLabel11.Name = "adLabel11";
            this.adLabel11.Size = new System.Drawing.Size(168, 16);
            this.adLabel11.TabIndex = 0;
            this.adLabel11.Text = "Tryb aktywacji Przydziałów:";
            // 
            // f_rodzajProdukcji
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.f_rodzajProdukcji, 2);
            this.f_rodzajProdukcji.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_rodzajProdukcji.FormattingEnabled = true;
            this.f_rodzajProdukcji.Location = new System.Drawing.Point(503, 298);
            this.f_rodzajProdukcji.Name = "f_rodzajProdukcji";
            this.f_rodzajProdukcji.Size = new System.Drawing.Size(218, 21);
            this.f_rodzajProdukcji.TabIndex = 4;
            this.f_rodzajProdukcji.SelectedIndexChanged += new System.EventHandler(this.f_rodzajProdukcji_SelectedIndexChanged);
            // 
            // f_autoPrzydzielanie
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.f_autoPrzydzielanie, 2);
            this.f_autoPrzydzielanie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_autoPrzydzielanie.FormattingEnabled = true;
            this.f_autoPrzydzielanie.Location = new System.Drawing.Point(503, 178);
            this.f_autoPrzydzielanie.Name = "f_autoPrzydzielanie";
            this.f_autoPrzydzielanie.Size = new System.Drawing.Size(218, 21);
            this.f_autoPrzydzielanie.TabIndex = 4;
            this.f_autoPrzydzielanie.SelectedIndexChanged += new System.EventHandler(this.f_autoPrzydzielanie_SelectedIndexChanged);
            // 
            // P_Kadr
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "P_Kadr";
            this.Size = new System.Drawing.Size(971, 596);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).EndInit();
            this.adGrupa2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_zmiejszWymiar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.adGrupa adGrupa2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.GridScheme.adLabel adLabel1;
        private System.Windows.Forms.CheckBox f_wczesniejszyStart;
        private adKontrolki.GridScheme.adLabel adLabel2;
        private adKontrolki.GridScheme.adLabel adLabel3;
        private System.Windows.Forms.CheckBox f_wieluUserow;
        private System.Windows.Forms.CheckBox f_wieluBrygadzistow;
        private adKontrolki.GridScheme.adLabel adLabel4;
        private System.Windows.Forms.CheckBox f_pesel;
        private adKontrolki.GridScheme.adLabel adLabel5;
        private System.Windows.Forms.NumericUpDown f_zmiejszWymiar;
        private adKontrolki.GridScheme.adLabel adLabel6;
        private adKontrolki.GridScheme.adLabel adLabel7;
        private adKontrolki.GridScheme.adLabel adLabel8;
        private System.Windows.Forms.ComboBox f_rodzajPrzydzielania;
        private adKontrolki.GridScheme.adLabel adLabel9;
        private System.Windows.Forms.CheckBox f_stemple;
        private adKontrolki.GridScheme.adLabel adLabel10;
        private System.Windows.Forms.CheckBox f_stanowiskaWsp;
        private adKontrolki.GridScheme.adLabel adLabel11;
        private System.Windows.Forms.ComboBox f_rodzajProdukcji;
        private System.Windows.Forms.ComboBox f_autoPrzydzielanie;
    }
}
