namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    partial class Z_Asortyment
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
            this.groupControl12 = new DevExpress.XtraEditors.GroupControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.z_Towary1 = new Z_Towary();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.z_Magazyn1 = new Z_Magazyn();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.z_Lokalizacje1 = new Z_Lokalizacje();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.z_Inwentaryzacje1 = new Z_Inwentaryzacje();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.z_Montazownia1 = new Z_Montazownia();
            this.xtraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl12
            // 
            this.groupControl12.Controls.Add(this.xtraTabControl1);
            this.groupControl12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl12.Location = new System.Drawing.Point(0, 0);
            this.groupControl12.Name = "groupControl12";
            this.groupControl12.Size = new System.Drawing.Size(627, 519);
            this.groupControl12.Text = "Asortyment";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(627, 519);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage5});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.z_Towary1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(621, 491);
            this.xtraTabPage1.Text = "Towary";
            // 
            // z_Towary1
            // 
            this.z_Towary1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Towary1.Location = new System.Drawing.Point(0, 0);
            this.z_Towary1.Name = "z_Towary1";
            this.z_Towary1.Size = new System.Drawing.Size(621, 491);
            this.z_Towary1.TabIndex = 0;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.z_Magazyn1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(621, 491);
            this.xtraTabPage2.Text = "Magazyn";
            // 
            // z_Magazyn1
            // 
            this.z_Magazyn1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Magazyn1.Location = new System.Drawing.Point(0, 0);
            this.z_Magazyn1.Name = "z_Magazyn1";
            this.z_Magazyn1.Size = new System.Drawing.Size(621, 491);
            this.z_Magazyn1.TabIndex = 0;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.z_Lokalizacje1);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(621, 491);
            this.xtraTabPage3.Text = "Lokalizacje WMS";
            // 
            // z_Lokalizacje1
            // 
            this.z_Lokalizacje1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Lokalizacje1.Location = new System.Drawing.Point(0, 0);
            this.z_Lokalizacje1.Name = "z_Lokalizacje1";
            this.z_Lokalizacje1.Size = new System.Drawing.Size(621, 491);
            this.z_Lokalizacje1.TabIndex = 0;
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.z_Inwentaryzacje1);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(621, 491);
            this.xtraTabPage4.Text = "Inwentaryzacje";
            // 
            // z_Inwentaryzacje1
            // 
            this.z_Inwentaryzacje1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Inwentaryzacje1.Location = new System.Drawing.Point(0, 0);
            this.z_Inwentaryzacje1.Name = "z_Inwentaryzacje1";
            this.z_Inwentaryzacje1.Size = new System.Drawing.Size(621, 491);
            this.z_Inwentaryzacje1.TabIndex = 0;
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.z_Montazownia1);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(621, 491);
            this.xtraTabPage5.Text = "Montażownia";
            // 
            // z_Montazownia1
            // 
            this.z_Montazownia1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Montazownia1.Location = new System.Drawing.Point(0, 0);
            this.z_Montazownia1.Name = "z_Montazownia1";
            this.z_Montazownia1.Size = new System.Drawing.Size(621, 491);
            this.z_Montazownia1.TabIndex = 0;
            // 
            // Z_Asortyment
            // 
            this.Controls.Add(this.groupControl12);
            this.Name = "Z_Asortyment";
            this.Size = new System.Drawing.Size(627, 519);
            this.xtraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public DevExpress.XtraEditors.GroupControl groupControl12;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private Z_Towary z_Towary1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private Z_Magazyn z_Magazyn1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private Z_Lokalizacje z_Lokalizacje1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private Z_Inwentaryzacje z_Inwentaryzacje1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private Z_Montazownia z_Montazownia1;
    }
}
