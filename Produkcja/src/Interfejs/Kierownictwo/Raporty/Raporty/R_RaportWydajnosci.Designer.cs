namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    partial class R_RaportWydajnosci
    {
        #region Component Designer generated code

        /// <summary>
        /// Wiersz 0: lista wydajności (adGridScheme1); wiersz 1: zestawienie kwartalne (adGrupa5,
        /// pokazywane przez raport); wiersz 2: zwijane tabele progów premii (adGrupa4).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.adGridScheme1 = new adKontrolkiADVv2.adGridSchemeAdv();
            this.adGrupa5 = new adKontrolki.adGrupa();
            this.f_kwartaly = new adKontrolki.GridScheme.adGridControl();
            this.f_kwartalyView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.adGrupa4 = new adKontrolki.adGrupa();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.adGrupa2 = new adKontrolki.adGrupa();
            this.f_pw = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.adGrupa3 = new adKontrolki.adGrupa();
            this.f_pj = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.adGrupa6 = new adKontrolki.adGrupa();
            this.f_pkw = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_kwartaly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_kwartalyView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_pw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_pj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_pkw)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.adGrupa1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.adGrupa5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.adGrupa4, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 270F));
            // 
            // adGrupa1
            // 
            this.adGrupa1.Controls.Add(this.adGridScheme1);
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Text = "Wydajność pracowników";
            // 
            // adGridScheme1
            // 
            this.adGridScheme1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGridScheme1.FiltryWczytane = false;
            this.adGridScheme1.Name = "adGridScheme1";
            this.adGridScheme1.ZaladujListe += new System.EventHandler(this.adGridSchemeAdv1_ZaladujListe);
            // 
            // adGrupa5
            // 
            this.adGrupa5.Controls.Add(this.f_kwartaly);
            this.adGrupa5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa5.Name = "adGrupa5";
            this.adGrupa5.Size = new System.Drawing.Size(800, 200);
            this.adGrupa5.Text = "Wydajność kwartalna";
            this.adGrupa5.Visible = false;
            // 
            // f_kwartaly
            // 
            this.f_kwartaly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kwartaly.MainView = this.f_kwartalyView;
            this.f_kwartaly.Name = "f_kwartaly";
            this.f_kwartaly.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.f_kwartalyView});
            // 
            // f_kwartalyView
            // 
            this.f_kwartalyView.GridControl = this.f_kwartaly;
            this.f_kwartalyView.Name = "f_kwartalyView";
            this.f_kwartalyView.OptionsBehavior.Editable = false;
            this.f_kwartalyView.OptionsView.ShowGroupPanel = false;
            // 
            // adGrupa4
            // 
            this.adGrupa4.Controls.Add(this.tableLayoutPanel2);
            this.adGrupa4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa4.Name = "adGrupa4";
            this.adGrupa4.Text = "Progi premii";
            this.adGrupa4.ZwinRozwin = true;
            this.adGrupa4.ZwinietyChanged += new System.EventHandler(this.adGrupa4_ZwinietyChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            this.tableLayoutPanel2.Controls.Add(this.adGrupa2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.adGrupa3, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.adGrupa6, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // adGrupa2
            // 
            this.adGrupa2.Controls.Add(this.f_pw);
            this.adGrupa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa2.Name = "adGrupa2";
            this.adGrupa2.Text = "Premia za wydajność";
            // 
            // f_pw
            // 
            this.f_pw.AllowUserToAddRows = false;
            this.f_pw.AllowUserToDeleteRows = false;
            this.f_pw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.f_pw.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.f_pw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pw.Name = "f_pw";
            this.f_pw.ReadOnly = true;
            this.f_pw.RowHeadersVisible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Wydajność od";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Premia zł";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // adGrupa3
            // 
            this.adGrupa3.Controls.Add(this.f_pj);
            this.adGrupa3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa3.Name = "adGrupa3";
            this.adGrupa3.Text = "Premia za jakość";
            // 
            // f_pj
            // 
            this.f_pj.AllowUserToAddRows = false;
            this.f_pj.AllowUserToDeleteRows = false;
            this.f_pj.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.f_pj.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.f_pj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pj.Name = "f_pj";
            this.f_pj.ReadOnly = true;
            this.f_pj.RowHeadersVisible = false;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Błędów";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Premia";
            this.Column2.Name = "Column2";
            // 
            // adGrupa6
            // 
            this.adGrupa6.Controls.Add(this.f_pkw);
            this.adGrupa6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa6.Name = "adGrupa6";
            this.adGrupa6.Text = "Premia kwartalna";
            // 
            // f_pkw
            // 
            this.f_pkw.AllowUserToAddRows = false;
            this.f_pkw.AllowUserToDeleteRows = false;
            this.f_pkw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.f_pkw.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.f_pkw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pkw.Name = "f_pkw";
            this.f_pkw.ReadOnly = true;
            this.f_pkw.RowHeadersVisible = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Wydajność od";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Premia zł";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // R_RaportWydajnosci
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "R_RaportWydajnosci";
            this.Size = new System.Drawing.Size(900, 650);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_kwartaly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_kwartalyView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_pw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_pj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_pkw)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
