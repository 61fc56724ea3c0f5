namespace Produkcja.Interfejs.Pracownicza
{
    partial class Z_Pracownik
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
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.f_tab = new System.Windows.Forms.TableLayoutPanel();
            this.f_pinpad = new Produkcja.Interfejs.Pracownicza.C_PinPad();
            this.f_pracownik = new Produkcja.Interfejs.Pracownicza.C_Pracownik();
            this.f_tab.SuspendLayout();
            this.SuspendLayout();
            // 
            // f_tab
            // 
            this.f_tab.ColumnCount = 3;
            this.f_tab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.f_tab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1000F));
            this.f_tab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.f_tab.Controls.Add(this.f_pinpad, 1, 0);
            this.f_tab.Controls.Add(this.f_pracownik, 0, 1);
            this.f_tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_tab.Location = new System.Drawing.Point(0, 0);
            this.f_tab.Name = "f_tab";
            this.f_tab.RowCount = 2;
            this.f_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.888889F));
            this.f_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 99.11111F));
            this.f_tab.Size = new System.Drawing.Size(1600, 900);
            this.f_tab.TabIndex = 0;
            // 
            // f_pinpad
            // 
            this.f_pinpad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pinpad.Location = new System.Drawing.Point(303, 3);
            this.f_pinpad.Name = "f_pinpad";
            this.f_pinpad.Size = new System.Drawing.Size(994, 2);
            this.f_pinpad.TabIndex = 0;
            // 
            // f_pracownik
            // 
            this.f_pracownik.BackColor = System.Drawing.Color.Silver;
            this.f_tab.SetColumnSpan(this.f_pracownik, 3);
            this.f_pracownik.Czas_do_blokady = 0;
            this.f_pracownik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pracownik.Location = new System.Drawing.Point(0, 8);
            this.f_pracownik.Margin = new System.Windows.Forms.Padding(0);
            this.f_pracownik.Name = "f_pracownik";
            this.f_pracownik.Size = new System.Drawing.Size(1600, 892);
            this.f_pracownik.Stanowisko = null;
            this.f_pracownik.TabIndex = 1;
            // 
            // Z_Pracownik
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.f_tab);
            this.Name = "Z_Pracownik";
            this.Size = new System.Drawing.Size(1600, 900);
            this.f_tab.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.TableLayoutPanel f_tab;
        public DevExpress.XtraTab.XtraTabPage zakladka;
        private C_PinPad f_pinpad;
        public C_Pracownik f_pracownik;
    }
}
