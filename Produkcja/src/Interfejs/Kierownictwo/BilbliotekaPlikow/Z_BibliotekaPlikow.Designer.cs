namespace Produkcja.Interfejs.Kierownictwo.BilbliotekaPlikow
{
    partial class Z_BibliotekaPlikow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.adGridScheme1 = new adKontrolki.GridScheme.adGridScheme();
            this.f_dodaj = new DevExpress.XtraEditors.SimpleButton();
            this.f_otworz = new DevExpress.XtraEditors.SimpleButton();
            this.f_pobierz = new DevExpress.XtraEditors.SimpleButton();
            this.f_usun = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.adGridScheme1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(627, 519);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Controls.Add(this.f_dodaj);
            this.flowLayoutPanel1.Controls.Add(this.f_otworz);
            this.flowLayoutPanel1.Controls.Add(this.f_pobierz);
            this.flowLayoutPanel1.Controls.Add(this.f_usun);
            // 
            // f_dodaj
            // 
            this.f_dodaj.Name = "f_dodaj";
            this.f_dodaj.Size = new System.Drawing.Size(110, 28);
            this.f_dodaj.TabIndex = 0;
            this.f_dodaj.Text = "Dodaj plik";
            this.f_dodaj.Click += new System.EventHandler(this.f_dodaj_Click);
            // 
            // f_otworz
            // 
            this.f_otworz.Name = "f_otworz";
            this.f_otworz.Size = new System.Drawing.Size(110, 28);
            this.f_otworz.TabIndex = 1;
            this.f_otworz.Text = "Otwórz";
            this.f_otworz.Click += new System.EventHandler(this.f_otworz_Click);
            // 
            // f_pobierz
            // 
            this.f_pobierz.Name = "f_pobierz";
            this.f_pobierz.Size = new System.Drawing.Size(110, 28);
            this.f_pobierz.TabIndex = 2;
            this.f_pobierz.Text = "Pobierz";
            this.f_pobierz.Click += new System.EventHandler(this.f_pobierz_Click);
            // 
            // f_usun
            // 
            this.f_usun.Name = "f_usun";
            this.f_usun.Size = new System.Drawing.Size(110, 28);
            this.f_usun.TabIndex = 3;
            this.f_usun.Text = "Usuń";
            this.f_usun.Click += new System.EventHandler(this.f_usun_Click);
            // 
            // adGridScheme1
            // 
            this.adGridScheme1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGridScheme1.FiltryWczytane = false;
            this.adGridScheme1.Filtr1.Visible = false;
            this.adGridScheme1.Filtr2.Visible = false;
            this.adGridScheme1.Filtr3.Visible = false;
            this.adGridScheme1.Filtr4.Visible = false;
            this.adGridScheme1.Filtr5.Visible = false;
            this.adGridScheme1.NapisFiltrów = "Pliki";
            this.adGridScheme1.Name = "adGridScheme1";
            this.adGridScheme1.TabIndex = 1;
            this.adGridScheme1.ZaladujListe += new System.EventHandler(this.adGridScheme1_ZaladujListe);
            // 
            // Z_BibliotekaPlikow
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Z_BibliotekaPlikow";
            this.Size = new System.Drawing.Size(627, 519);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private adKontrolki.GridScheme.adGridScheme adGridScheme1;
        private DevExpress.XtraEditors.SimpleButton f_dodaj;
        private DevExpress.XtraEditors.SimpleButton f_otworz;
        private DevExpress.XtraEditors.SimpleButton f_pobierz;
        private DevExpress.XtraEditors.SimpleButton f_usun;
    }
}
