namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    partial class F_Importer
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Kreator w dwóch krokach (adSliderPanel1): 1. szablon Excela, wczytanie pliku i lista
        /// błędów; 2. drzewa półproduktów i wyrobów gotowych z importem i paskiem postępu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.adSliderPanel1 = new adKontrolki.adSliderPanel();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_zapisz = new DevExpress.XtraEditors.SimpleButton();
            this.f_wczytaj = new DevExpress.XtraEditors.SimpleButton();
            this.f_dalej = new DevExpress.XtraEditors.SimpleButton();
            this.adGrupa2 = new adKontrolki.adGrupa();
            this.f_bledy = new System.Windows.Forms.ListBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.f_wstecz = new DevExpress.XtraEditors.SimpleButton();
            this.f_importuj = new DevExpress.XtraEditors.SimpleButton();
            this.f_pasek = new DevExpress.XtraEditors.ProgressBarControl();
            this.f_info = new System.Windows.Forms.Label();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.f_polprodukty = new Produkcja.Interfejs.Kierownictwo.Stanowiska.StanowiskaTreeList();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.adGrupa3 = new adKontrolki.adGrupa();
            this.f_wyroby = new Produkcja.Interfejs.Kierownictwo.Stanowiska.StanowiskaTreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn10 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn11 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn12 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn13 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn14 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn15 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn16 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn17 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn18 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn19 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn20 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn21 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn22 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn23 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn24 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn25 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn26 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn27 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn28 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn29 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.adSliderPanel1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.xtraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // adSliderPanel1
            // 
            this.adSliderPanel1.Controls.Add(this.tabPage1);
            this.adSliderPanel1.Controls.Add(this.tabPage2);
            this.adSliderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adSliderPanel1.Name = "adSliderPanel1";
            this.adSliderPanel1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Plik";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.adGrupa2, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            this.tableLayoutPanel3.Controls.Add(this.f_zapisz, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_wczytaj, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_dalej, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            // 
            // f_zapisz
            // 
            this.f_zapisz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zapisz.Name = "f_zapisz";
            this.f_zapisz.Text = "Zapisz szablon";
            this.f_zapisz.Click += new System.EventHandler(this.f_zapisz_Click);
            // 
            // f_wczytaj
            // 
            this.f_wczytaj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wczytaj.Name = "f_wczytaj";
            this.f_wczytaj.Text = "Wczytaj plik";
            this.f_wczytaj.Click += new System.EventHandler(this.f_wczytaj_Click);
            // 
            // f_dalej
            // 
            this.f_dalej.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dalej.Enabled = false;
            this.f_dalej.Name = "f_dalej";
            this.f_dalej.Text = "Dalej";
            this.f_dalej.Click += new System.EventHandler(this.f_dalej_Click);
            // 
            // adGrupa2
            // 
            this.adGrupa2.Controls.Add(this.f_bledy);
            this.adGrupa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa2.Name = "adGrupa2";
            this.adGrupa2.Text = "Błędy pliku";
            // 
            // f_bledy
            // 
            this.f_bledy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_bledy.Name = "f_bledy";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tableLayoutPanel4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Import";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.xtraTabControl1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 4;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel5.Controls.Add(this.f_wstecz, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.f_info, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.f_pasek, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.f_importuj, 3, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            // 
            // f_wstecz
            // 
            this.f_wstecz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wstecz.Name = "f_wstecz";
            this.f_wstecz.Text = "Wstecz";
            // 
            // f_info
            // 
            this.f_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_info.Name = "f_info";
            this.f_info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.f_info.Visible = false;
            // 
            // f_pasek
            // 
            this.f_pasek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pasek.Name = "f_pasek";
            this.f_pasek.Visible = false;
            // 
            // f_importuj
            // 
            this.f_importuj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_importuj.Enabled = false;
            this.f_importuj.Name = "f_importuj";
            this.f_importuj.Text = "Importuj";
            this.f_importuj.Click += new System.EventHandler(this.f_importuj_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.adGrupa1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Text = "Półprodukty";
            // 
            // adGrupa1
            // 
            this.adGrupa1.Controls.Add(this.f_polprodukty);
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Text = "Półprodukty z pliku";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.adGrupa3);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Text = "Wyroby gotowe";
            // 
            // adGrupa3
            // 
            this.adGrupa3.Controls.Add(this.f_wyroby);
            this.adGrupa3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa3.Name = "adGrupa3";
            this.adGrupa3.Text = "Wyroby gotowe z pliku";
            // 
            // f_polprodukty
            // 
            this.f_polprodukty.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4,
            this.treeListColumn5,
            this.treeListColumn6,
            this.treeListColumn7,
            this.treeListColumn8,
            this.treeListColumn9,
            this.treeListColumn10,
            this.treeListColumn11,
            this.treeListColumn12});
            this.f_polprodukty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_polprodukty.Name = "f_polprodukty";
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Symbol";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "Nazwa";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 1;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.Caption = "Klient";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 2;
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.Caption = "Opis";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.Visible = true;
            this.treeListColumn4.VisibleIndex = 3;
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.Caption = "Jm";
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.Visible = true;
            this.treeListColumn5.VisibleIndex = 4;
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.Caption = "Waga z rysunku";
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.Visible = true;
            this.treeListColumn6.VisibleIndex = 5;
            // 
            // treeListColumn7
            // 
            this.treeListColumn7.Caption = "Długość";
            this.treeListColumn7.Name = "treeListColumn7";
            this.treeListColumn7.Visible = true;
            this.treeListColumn7.VisibleIndex = 6;
            // 
            // treeListColumn8
            // 
            this.treeListColumn8.Caption = "Masowy";
            this.treeListColumn8.Name = "treeListColumn8";
            this.treeListColumn8.Visible = true;
            this.treeListColumn8.VisibleIndex = 7;
            // 
            // treeListColumn9
            // 
            this.treeListColumn9.Caption = "Surowiec";
            this.treeListColumn9.Name = "treeListColumn9";
            this.treeListColumn9.Visible = true;
            this.treeListColumn9.VisibleIndex = 8;
            // 
            // treeListColumn10
            // 
            this.treeListColumn10.Caption = "Przezbrojenie";
            this.treeListColumn10.Name = "treeListColumn10";
            this.treeListColumn10.Visible = true;
            this.treeListColumn10.VisibleIndex = 9;
            // 
            // treeListColumn11
            // 
            this.treeListColumn11.Caption = "Sprzątanie";
            this.treeListColumn11.Name = "treeListColumn11";
            this.treeListColumn11.Visible = true;
            this.treeListColumn11.VisibleIndex = 10;
            // 
            // treeListColumn12
            // 
            this.treeListColumn12.Caption = "Czas produkcji";
            this.treeListColumn12.Name = "treeListColumn12";
            this.treeListColumn12.Visible = true;
            this.treeListColumn12.VisibleIndex = 11;
            // 
            // f_wyroby
            // 
            this.f_wyroby.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn13,
            this.treeListColumn14,
            this.treeListColumn15,
            this.treeListColumn16,
            this.treeListColumn17,
            this.treeListColumn18,
            this.treeListColumn19,
            this.treeListColumn20,
            this.treeListColumn21,
            this.treeListColumn22,
            this.treeListColumn23,
            this.treeListColumn24,
            this.treeListColumn25,
            this.treeListColumn26,
            this.treeListColumn27,
            this.treeListColumn28,
            this.treeListColumn29});
            this.f_wyroby.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wyroby.Name = "f_wyroby";
            // 
            // treeListColumn13
            // 
            this.treeListColumn13.Caption = "Symbol";
            this.treeListColumn13.Name = "treeListColumn13";
            this.treeListColumn13.Visible = true;
            this.treeListColumn13.VisibleIndex = 0;
            // 
            // treeListColumn14
            // 
            this.treeListColumn14.Caption = "Nazwa";
            this.treeListColumn14.Name = "treeListColumn14";
            this.treeListColumn14.Visible = true;
            this.treeListColumn14.VisibleIndex = 1;
            // 
            // treeListColumn15
            // 
            this.treeListColumn15.Caption = "Klient";
            this.treeListColumn15.Name = "treeListColumn15";
            this.treeListColumn15.Visible = true;
            this.treeListColumn15.VisibleIndex = 2;
            // 
            // treeListColumn16
            // 
            this.treeListColumn16.Caption = "Typ projektu";
            this.treeListColumn16.Name = "treeListColumn16";
            this.treeListColumn16.Visible = true;
            this.treeListColumn16.VisibleIndex = 3;
            // 
            // treeListColumn17
            // 
            this.treeListColumn17.Caption = "Symbol u klienta";
            this.treeListColumn17.Name = "treeListColumn17";
            this.treeListColumn17.Visible = true;
            this.treeListColumn17.VisibleIndex = 4;
            // 
            // treeListColumn18
            // 
            this.treeListColumn18.Caption = "Wysokość";
            this.treeListColumn18.Name = "treeListColumn18";
            this.treeListColumn18.Visible = true;
            this.treeListColumn18.VisibleIndex = 5;
            // 
            // treeListColumn19
            // 
            this.treeListColumn19.Caption = "Last fall";
            this.treeListColumn19.Name = "treeListColumn19";
            this.treeListColumn19.Visible = true;
            this.treeListColumn19.VisibleIndex = 6;
            // 
            // treeListColumn20
            // 
            this.treeListColumn20.Caption = "Metrów TIRa";
            this.treeListColumn20.Name = "treeListColumn20";
            this.treeListColumn20.Visible = true;
            this.treeListColumn20.VisibleIndex = 7;
            // 
            // treeListColumn21
            // 
            this.treeListColumn21.Caption = "Ilość w paczce";
            this.treeListColumn21.Name = "treeListColumn21";
            this.treeListColumn21.Visible = true;
            this.treeListColumn21.VisibleIndex = 8;
            // 
            // treeListColumn22
            // 
            this.treeListColumn22.Caption = "Ilość palet";
            this.treeListColumn22.Name = "treeListColumn22";
            this.treeListColumn22.Visible = true;
            this.treeListColumn22.VisibleIndex = 9;
            // 
            // treeListColumn23
            // 
            this.treeListColumn23.Caption = "Wysokość paczki";
            this.treeListColumn23.Name = "treeListColumn23";
            this.treeListColumn23.Visible = true;
            this.treeListColumn23.VisibleIndex = 10;
            // 
            // treeListColumn24
            // 
            this.treeListColumn24.Caption = "Szykowanie";
            this.treeListColumn24.Name = "treeListColumn24";
            this.treeListColumn24.Visible = true;
            this.treeListColumn24.VisibleIndex = 11;
            // 
            // treeListColumn25
            // 
            this.treeListColumn25.Caption = "Sprzątanie";
            this.treeListColumn25.Name = "treeListColumn25";
            this.treeListColumn25.Visible = true;
            this.treeListColumn25.VisibleIndex = 12;
            // 
            // treeListColumn26
            // 
            this.treeListColumn26.Caption = "Czas produkcji";
            this.treeListColumn26.Name = "treeListColumn26";
            this.treeListColumn26.Visible = true;
            this.treeListColumn26.VisibleIndex = 13;
            // 
            // treeListColumn27
            // 
            this.treeListColumn27.Caption = "Uwagi";
            this.treeListColumn27.Name = "treeListColumn27";
            this.treeListColumn27.Visible = true;
            this.treeListColumn27.VisibleIndex = 14;
            // 
            // treeListColumn28
            // 
            this.treeListColumn28.Caption = "MEP / Linia";
            this.treeListColumn28.Name = "treeListColumn28";
            this.treeListColumn28.Visible = true;
            this.treeListColumn28.VisibleIndex = 15;
            // 
            // treeListColumn29
            // 
            this.treeListColumn29.Caption = "Masa";
            this.treeListColumn29.Name = "treeListColumn29";
            this.treeListColumn29.Visible = true;
            this.treeListColumn29.VisibleIndex = 16;
            // 
            // F_Importer
            // 
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.adSliderPanel1);
            this.Name = "F_Importer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import norm z pliku Excel";
            this.adSliderPanel1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.xtraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
