namespace Produkcja.Interfejs.Kierownictwo.Uzytkownicy
{
    partial class Z_Uzytkownicy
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

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.f_uzytkownicy = new adKontrolkiADVv2.adGridSchemeAdv();
            this.f_edytuj = new DevExpress.XtraEditors.SimpleButton();
            this.f_rola = new System.Windows.Forms.ComboBox();
            this.f_zapiszRole = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel1.Controls.Add(this.f_uzytkownicy, 0, 0);
            this.tableLayoutPanel1.SetColumnSpan(this.f_uzytkownicy, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_rola, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_zapiszRole, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_edytuj, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(627, 519);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // f_uzytkownicy
            // 
            this.f_uzytkownicy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uzytkownicy.Name = "f_uzytkownicy";
            this.f_uzytkownicy.NapisFiltrów = "Użytkownicy aktywni";
            this.f_uzytkownicy.GridView.OptionsBehavior.Editable = false;
            this.f_uzytkownicy.GridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.f_uzytkownicy_GridView_SelectionChanged);
            this.f_uzytkownicy.GridView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.f_uzytkownicy_GridView_RowClick);
            this.f_uzytkownicy.ZaladujListe += new System.EventHandler(this.f_uzytkownicy_ZaladujListe);
            // 
            // f_edytuj
            // 
            this.f_edytuj.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_edytuj.Name = "f_edytuj";
            this.f_edytuj.Size = new System.Drawing.Size(224, 43);
            this.f_edytuj.Text = "&Edytuj użytkownika";
            this.f_edytuj.Click += new System.EventHandler(this.f_edytuj_Click);
            // 
            // f_rola
            // 
            this.f_rola.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.f_rola.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_rola.Name = "f_rola";
            this.f_rola.Size = new System.Drawing.Size(180, 21);
            // 
            // f_zapiszRole
            // 
            this.f_zapiszRole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zapiszRole.Name = "f_zapiszRole";
            this.f_zapiszRole.Text = "&Nadaj rolę";
            this.f_zapiszRole.Click += new System.EventHandler(this.f_zapiszRole_Click);
            // 
            // Z_Uzytkownicy
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Z_Uzytkownicy";
            this.Size = new System.Drawing.Size(627, 519);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolkiADVv2.adGridSchemeAdv f_uzytkownicy;
        private DevExpress.XtraEditors.SimpleButton f_edytuj;
        private System.Windows.Forms.ComboBox f_rola;
        private DevExpress.XtraEditors.SimpleButton f_zapiszRole;
    }
}
