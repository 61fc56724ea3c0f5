namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    partial class R_ZestawienieCzasuPracyPracownika
    {
        #region Component Designer generated code

        /// <summary>
        /// f_panel przewija tabelę f_tab: wiersz filtrów (pracownik, okres), zwijane grupy z
        /// listami (zwinięta grupa zajmuje 31 px) i podsumowanie z eksportem do Excela.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.f_panel = new System.Windows.Forms.Panel();
            this.f_tab = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.adLabel1 = new adKontrolki.GridScheme.adLabel();
            this.f_pracownik = new adKontrolki.GridScheme.adFiltr();
            this.f_okres = new adKontrolki.GridScheme.adFiltrDaty();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.f_excel = new Produkcja.Interfejs.Kontrolki.adButton(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.f_pod_nor = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.f_pod_norA = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.f_pod_nnor = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.f_pod_nnorA = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.f_pod_pos = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.f_pod_sum = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.f_pod_sumWymiar = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.f_pod_sumCNpWymiar = new System.Windows.Forms.Label();
            this.groupControl8 = new adKontrolki.adGrupa();
            this.f_zestawienie = new DevExpress.XtraGrid.GridControl();
            this.f_zestawienie_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupControl1 = new adKontrolki.adGrupa();
            this.f_normowane = new DevExpress.XtraGrid.GridControl();
            this.f_normowane_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.f_normowaneAkordowe = new DevExpress.XtraGrid.GridControl();
            this.f_normowaneAkordowe_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupControl2 = new adKontrolki.adGrupa();
            this.f_nienormowane = new DevExpress.XtraGrid.GridControl();
            this.f_nienormowane_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.adGrupa2 = new adKontrolki.adGrupa();
            this.f_nienormowaneAkordowe = new DevExpress.XtraGrid.GridControl();
            this.f_nienormowaneAkordowe_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupControl3 = new adKontrolki.adGrupa();
            this.f_postoje = new DevExpress.XtraGrid.GridControl();
            this.f_postoje_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.adGrupa3 = new adKontrolki.adGrupa();
            this.f_zestawienie2 = new DevExpress.XtraGrid.GridControl();
            this.f_zestawienie2_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.adGrupa4 = new adKontrolki.adGrupa();
            this.f_wyjatki = new DevExpress.XtraGrid.GridControl();
            this.f_wyjatki_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.f_panel.SuspendLayout();
            this.f_tab.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // f_panel
            // 
            this.f_panel.AutoScroll = true;
            this.f_panel.Controls.Add(this.f_tab);
            this.f_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_panel.Name = "f_panel";
            this.f_panel.Resize += new System.EventHandler(this.f_panel_Resize);
            // 
            // f_tab
            // 
            this.f_tab.ColumnCount = 1;
            this.f_tab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.f_tab.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.f_tab.Controls.Add(this.groupControl4, 0, 9);
            this.f_tab.Controls.Add(this.groupControl8, 0, 1);
            this.f_tab.Controls.Add(this.groupControl1, 0, 2);
            this.f_tab.Controls.Add(this.adGrupa1, 0, 3);
            this.f_tab.Controls.Add(this.groupControl2, 0, 4);
            this.f_tab.Controls.Add(this.adGrupa2, 0, 5);
            this.f_tab.Controls.Add(this.groupControl3, 0, 6);
            this.f_tab.Controls.Add(this.adGrupa3, 0, 7);
            this.f_tab.Controls.Add(this.adGrupa4, 0, 8);
            this.f_tab.Location = new System.Drawing.Point(0, 0);
            this.f_tab.Name = "f_tab";
            this.f_tab.RowCount = 10;
            this.f_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.f_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.f_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.f_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.f_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.f_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.f_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.f_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.f_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.f_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.f_tab.Size = new System.Drawing.Size(900, 900);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.adLabel1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.f_pracownik, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.f_okres, 2, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // adLabel1
            // 
            this.adLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adLabel1.Name = "adLabel1";
            this.adLabel1.Text = "Filtry:";
            this.adLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // f_pracownik
            // 
            this.f_pracownik.Name = "f_pracownik";
            this.f_pracownik.Wybrano += new System.EventHandler(this.f_pracownik_Wybrano);
            this.f_pracownik.Resize += new System.EventHandler(this.f_pracownik_Resize);
            // 
            // f_okres
            // 
            this.f_okres.Name = "f_okres";
            this.f_okres.Wybrano += new System.EventHandler(this.f_okres_Wybrano);
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.tableLayoutPanel1);
            this.groupControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Text = "Podsumowanie";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_pod_nor, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_pod_norA, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.f_pod_nnor, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_pod_nnorA, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label8, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_pod_pos, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label10, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_pod_sum, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.f_pod_sumWymiar, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_pod_sumCNpWymiar, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_excel, 4, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Name = "label4";
            this.label4.Text = "Normowane:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // f_pod_nor
            // 
            this.f_pod_nor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pod_nor.Name = "f_pod_nor";
            this.f_pod_nor.Text = "00:00:00";
            this.f_pod_nor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Name = "label5";
            this.label5.Text = "Normowane akordowe:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // f_pod_norA
            // 
            this.f_pod_norA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pod_norA.Name = "f_pod_norA";
            this.f_pod_norA.Text = "00:00:00";
            this.f_pod_norA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Name = "label6";
            this.label6.Text = "Nienormowane:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // f_pod_nnor
            // 
            this.f_pod_nnor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pod_nnor.Name = "f_pod_nnor";
            this.f_pod_nnor.Text = "00:00:00";
            this.f_pod_nnor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Name = "label9";
            this.label9.Text = "Nienormowane akordowe:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // f_pod_nnorA
            // 
            this.f_pod_nnorA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pod_nnorA.Name = "f_pod_nnorA";
            this.f_pod_nnorA.Text = "00:00:00";
            this.f_pod_nnorA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Name = "label8";
            this.label8.Text = "Przestoje:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // f_pod_pos
            // 
            this.f_pod_pos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pod_pos.Name = "f_pod_pos";
            this.f_pod_pos.Text = "00:00:00";
            this.f_pod_pos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Name = "label10";
            this.label10.Text = "Suma:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // f_pod_sum
            // 
            this.f_pod_sum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pod_sum.Name = "f_pod_sum";
            this.f_pod_sum.Text = "00:00:00";
            this.f_pod_sum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.Text = "Wymiar czasu:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // f_pod_sumWymiar
            // 
            this.f_pod_sumWymiar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pod_sumWymiar.Name = "f_pod_sumWymiar";
            this.f_pod_sumWymiar.Text = "00:00:00";
            this.f_pod_sumWymiar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Name = "label2";
            this.label2.Text = "Czas ponad wymiar:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // f_pod_sumCNpWymiar
            // 
            this.f_pod_sumCNpWymiar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pod_sumCNpWymiar.Name = "f_pod_sumCNpWymiar";
            this.f_pod_sumCNpWymiar.Text = "00:00:00";
            this.f_pod_sumCNpWymiar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // f_excel
            // 
            this.f_excel.Name = "f_excel";
            this.f_excel.Size = new System.Drawing.Size(140, 30);
            this.f_excel.Text = "Eksport do Excela";
            this.f_excel.Click += new System.EventHandler(this.f_excel_Click);
            // 
            // groupControl8
            // 
            this.groupControl8.Controls.Add(this.f_zestawienie);
            this.groupControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl8.Name = "groupControl8";
            this.groupControl8.Text = "Zestawienie czasu pracy";
            this.groupControl8.ZwinRozwin = true;
            this.groupControl8.ZwinietyChanged += new System.EventHandler(this.groupControl8_ZwinietyChanged);
            // 
            // f_zestawienie
            // 
            this.f_zestawienie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zestawienie.MainView = this.f_zestawienie_view;
            this.f_zestawienie.Name = "f_zestawienie";
            this.f_zestawienie.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.f_zestawienie_view});
            // 
            // f_zestawienie_view
            // 
            this.f_zestawienie_view.GridControl = this.f_zestawienie;
            this.f_zestawienie_view.Name = "f_zestawienie_view";
            this.f_zestawienie_view.OptionsBehavior.Editable = false;
            this.f_zestawienie_view.OptionsView.ShowFooter = true;
            this.f_zestawienie_view.OptionsView.ShowGroupPanel = false;
            this.f_zestawienie_view.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.f_zestawienie_view_CustomSummaryCalculate);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.f_normowane);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Text = "Prace normowane";
            this.groupControl1.ZwinRozwin = true;
            this.groupControl1.ZwinietyChanged += new System.EventHandler(this.groupControl8_ZwinietyChanged);
            // 
            // f_normowane
            // 
            this.f_normowane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_normowane.MainView = this.f_normowane_view;
            this.f_normowane.Name = "f_normowane";
            this.f_normowane.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.f_normowane_view});
            // 
            // f_normowane_view
            // 
            this.f_normowane_view.GridControl = this.f_normowane;
            this.f_normowane_view.Name = "f_normowane_view";
            this.f_normowane_view.OptionsBehavior.Editable = false;
            this.f_normowane_view.OptionsView.ShowFooter = true;
            this.f_normowane_view.OptionsView.ShowGroupPanel = false;
            this.f_normowane_view.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.f_normowane_view_CustomSummaryCalculate);
            this.f_normowane_view.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.f_normowane_view_CustomDrawCell);
            // 
            // adGrupa1
            // 
            this.adGrupa1.Controls.Add(this.f_normowaneAkordowe);
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Text = "Prace normowane akordowe";
            this.adGrupa1.ZwinRozwin = true;
            this.adGrupa1.ZwinietyChanged += new System.EventHandler(this.groupControl8_ZwinietyChanged);
            // 
            // f_normowaneAkordowe
            // 
            this.f_normowaneAkordowe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_normowaneAkordowe.MainView = this.f_normowaneAkordowe_view;
            this.f_normowaneAkordowe.Name = "f_normowaneAkordowe";
            this.f_normowaneAkordowe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.f_normowaneAkordowe_view});
            // 
            // f_normowaneAkordowe_view
            // 
            this.f_normowaneAkordowe_view.GridControl = this.f_normowaneAkordowe;
            this.f_normowaneAkordowe_view.Name = "f_normowaneAkordowe_view";
            this.f_normowaneAkordowe_view.OptionsBehavior.Editable = false;
            this.f_normowaneAkordowe_view.OptionsView.ShowFooter = true;
            this.f_normowaneAkordowe_view.OptionsView.ShowGroupPanel = false;
            this.f_normowaneAkordowe_view.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.f_normowaneAkordowe_view_CustomSummaryCalculate);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.f_nienormowane);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Text = "Prace nienormowane";
            this.groupControl2.ZwinRozwin = true;
            this.groupControl2.ZwinietyChanged += new System.EventHandler(this.groupControl8_ZwinietyChanged);
            // 
            // f_nienormowane
            // 
            this.f_nienormowane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nienormowane.MainView = this.f_nienormowane_view;
            this.f_nienormowane.Name = "f_nienormowane";
            this.f_nienormowane.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.f_nienormowane_view});
            // 
            // f_nienormowane_view
            // 
            this.f_nienormowane_view.GridControl = this.f_nienormowane;
            this.f_nienormowane_view.Name = "f_nienormowane_view";
            this.f_nienormowane_view.OptionsBehavior.Editable = false;
            this.f_nienormowane_view.OptionsView.ShowFooter = true;
            this.f_nienormowane_view.OptionsView.ShowGroupPanel = false;
            this.f_nienormowane_view.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.f_nienormowane_view_CustomSummaryCalculate);
            // 
            // adGrupa2
            // 
            this.adGrupa2.Controls.Add(this.f_nienormowaneAkordowe);
            this.adGrupa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa2.Name = "adGrupa2";
            this.adGrupa2.Text = "Prace nienormowane akordowe";
            this.adGrupa2.ZwinRozwin = true;
            this.adGrupa2.ZwinietyChanged += new System.EventHandler(this.groupControl8_ZwinietyChanged);
            // 
            // f_nienormowaneAkordowe
            // 
            this.f_nienormowaneAkordowe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nienormowaneAkordowe.MainView = this.f_nienormowaneAkordowe_view;
            this.f_nienormowaneAkordowe.Name = "f_nienormowaneAkordowe";
            this.f_nienormowaneAkordowe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.f_nienormowaneAkordowe_view});
            // 
            // f_nienormowaneAkordowe_view
            // 
            this.f_nienormowaneAkordowe_view.GridControl = this.f_nienormowaneAkordowe;
            this.f_nienormowaneAkordowe_view.Name = "f_nienormowaneAkordowe_view";
            this.f_nienormowaneAkordowe_view.OptionsBehavior.Editable = false;
            this.f_nienormowaneAkordowe_view.OptionsView.ShowFooter = true;
            this.f_nienormowaneAkordowe_view.OptionsView.ShowGroupPanel = false;
            this.f_nienormowaneAkordowe_view.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.f_nienormowaneAkordowe_view_CustomSummaryCalculate);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.f_postoje);
            this.groupControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Text = "Przestoje";
            this.groupControl3.ZwinRozwin = true;
            this.groupControl3.ZwinietyChanged += new System.EventHandler(this.groupControl8_ZwinietyChanged);
            // 
            // f_postoje
            // 
            this.f_postoje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_postoje.MainView = this.f_postoje_view;
            this.f_postoje.Name = "f_postoje";
            this.f_postoje.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.f_postoje_view});
            // 
            // f_postoje_view
            // 
            this.f_postoje_view.GridControl = this.f_postoje;
            this.f_postoje_view.Name = "f_postoje_view";
            this.f_postoje_view.OptionsBehavior.Editable = false;
            this.f_postoje_view.OptionsView.ShowFooter = true;
            this.f_postoje_view.OptionsView.ShowGroupPanel = false;
            this.f_postoje_view.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.f_postoje_view_CustomSummaryCalculate);
            // 
            // adGrupa3
            // 
            this.adGrupa3.Controls.Add(this.f_zestawienie2);
            this.adGrupa3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa3.Name = "adGrupa3";
            this.adGrupa3.Text = "Zestawienie dzienne";
            this.adGrupa3.ZwinRozwin = true;
            this.adGrupa3.ZwinietyChanged += new System.EventHandler(this.groupControl8_ZwinietyChanged);
            // 
            // f_zestawienie2
            // 
            this.f_zestawienie2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zestawienie2.MainView = this.f_zestawienie2_view;
            this.f_zestawienie2.Name = "f_zestawienie2";
            this.f_zestawienie2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.f_zestawienie2_view});
            // 
            // f_zestawienie2_view
            // 
            this.f_zestawienie2_view.GridControl = this.f_zestawienie2;
            this.f_zestawienie2_view.Name = "f_zestawienie2_view";
            this.f_zestawienie2_view.OptionsBehavior.Editable = false;
            this.f_zestawienie2_view.OptionsView.ShowFooter = true;
            this.f_zestawienie2_view.OptionsView.ShowGroupPanel = false;
            // 
            // adGrupa4
            // 
            this.adGrupa4.Controls.Add(this.f_wyjatki);
            this.adGrupa4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa4.Name = "adGrupa4";
            this.adGrupa4.Text = "Wyjątki czasu pracy";
            this.adGrupa4.ZwinRozwin = true;
            this.adGrupa4.ZwinietyChanged += new System.EventHandler(this.groupControl8_ZwinietyChanged);
            // 
            // f_wyjatki
            // 
            this.f_wyjatki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wyjatki.MainView = this.f_wyjatki_view;
            this.f_wyjatki.Name = "f_wyjatki";
            this.f_wyjatki.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.f_wyjatki_view});
            // 
            // f_wyjatki_view
            // 
            this.f_wyjatki_view.GridControl = this.f_wyjatki;
            this.f_wyjatki_view.Name = "f_wyjatki_view";
            this.f_wyjatki_view.OptionsBehavior.Editable = false;
            this.f_wyjatki_view.OptionsView.ShowFooter = true;
            this.f_wyjatki_view.OptionsView.ShowGroupPanel = false;
            // 
            // R_ZestawienieCzasuPracyPracownika
            // 
            this.Controls.Add(this.f_panel);
            this.Name = "R_ZestawienieCzasuPracyPracownika";
            this.Size = new System.Drawing.Size(918, 700);
            this.Resize += new System.EventHandler(this.R_ZestawienieCzasuPracyPracownika_Resize);
            this.f_panel.ResumeLayout(false);
            this.f_tab.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
