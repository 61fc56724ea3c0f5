  /*
   * Creates the production-result window's controls, suspends their layout, sets up the read-only
   * status grid and the button bar, then calls five follow-up setup methods.
   */
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using adKontrolki.GridScheme;

  namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
  {
      public partial class F_PodgladProdukcji : Form
      {
          /// <summary>
          /// The main panel has four rows: a 79-pixel status grid, a 157-pixel details group, a tab
          /// area that takes the remaining height, and a 47-pixel button bar.
          /// </summary>
          void InitializeComponent()
          {
              groupControl3 = new adKontrolki.adGrupa();
              tableLayoutPanel1 = new TableLayoutPanel();
              tableLayoutPanel4 = new TableLayoutPanel();
              f_status2 = new adKontrolki.Layout.adPoleText2();
              f_modyfikowany2 = new adKontrolki.Layout.adPoleCheckBox();
              f_statusAWP2 = new adKontrolki.Layout.adPoleText2();
              f_dataAkceptacji2 = new adKontrolki.Layout.adPoleDate();
              f_dataModyfikacji2 = new adKontrolki.Layout.adPoleDate();
              f_uwagaAWP2 = new adKontrolki.Layout.adPoleText2();
              f_akceptujacy2 = new adKontrolki.Layout.adPoleText2();
              f_modyfikujacy2 = new adKontrolki.Layout.adPoleText2();
              tableLayoutPanel14 = new TableLayoutPanel();
              f_zapisz = new DevExpress.XtraEditors.SimpleButton();
              f_akceptuj = new DevExpress.XtraEditors.SimpleButton();
              f_modyfikacja = new DevExpress.XtraEditors.SimpleButton();
              f_podgladPrzygotowania = new DevExpress.XtraEditors.SimpleButton();
              f_wydrukuj = new DevExpress.XtraEditors.SimpleButton();
              groupControl2 = new adKontrolki.adGrupa();
              tableLayoutPanel3 = new TableLayoutPanel();
              f_zlecenie2 = new adKontrolki.Layout.adPoleText2();
              f_dataRozpoczecia2 = new adKontrolki.Layout.adPoleDate();
              f_czasNormy2 = new adKontrolki.Layout.adPoleText2();
              f_wariantNormy2 = new adKontrolki.Layout.adPoleText2();
              f_pracownik2 = new adKontrolki.Layout.adPoleText2();
              f_stacjaRobocza = new adKontrolki.Layout.adPoleText2();
              f_kierownik2 = new adKontrolki.Layout.adPoleText2();
              f_dataZakonczenia2 = new adKontrolki.Layout.adPoleDate();
              f_procentNormy2 = new adKontrolki.Layout.adPoleText2();
              f_rodzajPrzygotowania2 = new adKontrolki.Layout.adPoleText2();
              f_uwagipracownika2 = new adKontrolki.Layout.adPoleText2();
              f_hala2 = new adKontrolki.Layout.adPoleText2();
              f_brygadzista2 = new adKontrolki.Layout.adPoleText2();
              f_czasPracy2 = new adKontrolki.Layout.adPoleText2();
              f_premiaCzasowa2 = new adKontrolki.Layout.adPoleText2();
              f_akordowy2 = new adKontrolki.Layout.adPoleCheckBox();
              f_magazynierzy2 = new adKontrolki.Layout.adPoleText2();
              tableLayoutPanel5 = new TableLayoutPanel();
              f_flaga = new adKontrolki.Layout.adPoleList();
              f_flagaUwaga = new adKontrolki.Layout.adPoleText2();
              f_produkcja = new TextBox();
              xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
              xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
              groupControl4 = new adKontrolki.adGrupa();
              tableLayoutPanel2 = new TableLayoutPanel();
              f_symbol = new Label();
              adLabel17 = new adKontrolki.GridScheme.adLabel();
              f_kompletowNapis = new adKontrolki.GridScheme.adLabel();
              f_zlecono = new adKontrolki.GridScheme.adLabel();
              f_kompletow = new NumericUpDown();
              f_komplet = new Label();
              f_kompletowNapis2 = new adKontrolki.GridScheme.adLabel();
              f_kompletow2 = new NumericUpDown();
              xtraTabControl3 = new DevExpress.XtraTab.XtraTabControl();
              xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
              f_grupaSurowce = new adKontrolki.adGrupa();
              f_surowce = new DataGridView();
              dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
              dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
              dataGridViewButtonColumn1 = new DataGridViewButtonColumn();
              dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
              dataGridViewButtonColumn2 = new DataGridViewButtonColumn();
              dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
              xtraTabPage12 = new DevExpress.XtraTab.XtraTabPage();
              f_grupaWyroby = new adKontrolki.adGrupa();
              f_wyroby = new DataGridView();
              dataGridViewTextBoxColumn13 = new DataGridViewTextBoxColumn();
              dataGridViewTextBoxColumn14 = new DataGridViewTextBoxColumn();
              dataGridViewButtonColumn3 = new DataGridViewButtonColumn();
              dataGridViewTextBoxColumn15 = new DataGridViewTextBoxColumn();
              dataGridViewButtonColumn4 = new DataGridViewButtonColumn();
              dataGridViewTextBoxColumn16 = new DataGridViewTextBoxColumn();
              xtraTabPage7 = new DevExpress.XtraTab.XtraTabPage();
              f_grupaOdrzuty = new adKontrolki.adGrupa();
              f_odrzuty = new DataGridView();
              Column1 = new DataGridViewTextBoxColumn();
              Column2 = new DataGridViewTextBoxColumn();
              Column3 = new DataGridViewButtonColumn();
              Column4 = new DataGridViewTextBoxColumn();
              Column5 = new DataGridViewButtonColumn();
              Column6 = new DataGridViewTextBoxColumn();
              xtraTabPage8 = new DevExpress.XtraTab.XtraTabPage();
              adGrupa2 = new adKontrolki.adGrupa();
              f_dodatkowe = new DataGridView();
              dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
              dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
              dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
              Column8 = new DataGridViewTextBoxColumn();
              xtraTabPage9 = new DevExpress.XtraTab.XtraTabPage();
              c_Palety1 = new C_Palety();
              xtraTabPage11 = new DevExpress.XtraTab.XtraTabPage();
              adGrupa4 = new adKontrolki.adGrupa();
              f_koszty = new DataGridView();
              dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
              Column7 = new DataGridViewTextBoxColumn();
              dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
              Column9 = new DataGridViewTextBoxColumn();
              Column10 = new DataGridViewTextBoxColumn();
              dataGridViewButtonColumn5 = new DataGridViewButtonColumn();
              dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
              dataGridViewButtonColumn6 = new DataGridViewButtonColumn();
              dataGridViewTextBoxColumn11 = new DataGridViewTextBoxColumn();
              Column11 = new DataGridViewTextBoxColumn();
              Column12 = new DataGridViewTextBoxColumn();
              dataGridViewTextBoxColumn12 = new DataGridViewTextBoxColumn();
              xtraTabPage13 = new DevExpress.XtraTab.XtraTabPage();
              adGrupa5 = new adKontrolki.adGrupa();
              adPolaWlasne1 = new Kontrolki.adPolaWlasne();
              xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
              adGrupa1 = new adKontrolki.adGrupa();
              tableLayoutPanel7 = new TableLayoutPanel();
              adGridScheme1 = new adKontrolkiADVv2.adGridSchemeAdv();
              f_edytujPrzerwę = new DevExpress.XtraEditors.SimpleButton();
              f_wstawBloczek = new DevExpress.XtraEditors.SimpleButton();
              xtraTabPage10 = new DevExpress.XtraTab.XtraTabPage();
              adGrupa3 = new adKontrolki.adGrupa();
              adGridControl1 = new adKontrolki.GridScheme.adGridControl();
              gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
              xtraTabPage14 = new DevExpress.XtraTab.XtraTabPage();
              adGrupa6 = new adKontrolki.adGrupa();
              f_pomiary = new adKontrolki.adXtraTabControl();
              xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
              xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
              xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
              tableLayoutPanel8 = new TableLayoutPanel();
              tableLayoutPanel9 = new TableLayoutPanel();
              simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
              f_zmontuj = new DevExpress.XtraEditors.SimpleButton();
              f_odakceptuj = new DevExpress.XtraEditors.SimpleButton();
              c_Demontaz1 = new Kierownictwo.Asortyment.C_Demontaz();
              xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
              f_podglad = new WebBrowser();
              f_przetwarzanie = new DevExpress.XtraEditors.GroupControl();
              tableLayoutPanel6 = new TableLayoutPanel();
              f_etap1 = new CheckBox();
              f_etap2 = new CheckBox();
              f_etap3 = new CheckBox();
              f_etap4 = new CheckBox();
              ((System.ComponentModel.ISupportInitialize)groupControl3).BeginInit();
              groupControl3.SuspendLayout();
              tableLayoutPanel1.SuspendLayout();
              tableLayoutPanel4.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)f_status2.ValueControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_modyfikowany2.ValueControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_statusAWP2.ValueControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_dataAkceptacji2.ValueDisabledControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_dataModyfikacji2.ValueDisabledControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_uwagaAWP2.ValueControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_akceptujacy2.ValueControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_modyfikujacy2.ValueControl.Properties).BeginInit();
              tableLayoutPanel14.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)groupControl2).BeginInit();
              groupControl2.SuspendLayout();
              tableLayoutPanel3.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)f_zlecenie2.ValueControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_dataRozpoczecia2.ValueDisabledControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_czasNormy2.ValueControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_wariantNormy2.ValueControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_pracownik2.ValueControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_stacjaRobocza.ValueControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_kierownik2.ValueControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_dataZakonczenia2.ValueDisabledControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_procentNormy2.ValueControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_rodzajPrzygotowania2.ValueControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_uwagipracownika2.ValueControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_hala2.ValueControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_brygadzista2.ValueControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_czasPracy2.ValueControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_premiaCzasowa2.ValueControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_akordowy2.ValueControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_magazynierzy2.ValueControl.Properties).BeginInit();
              tableLayoutPanel5.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)f_flaga.ValueDisabledControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_flagaUwaga.ValueControl.Properties).BeginInit();
              ((System.ComponentModel.ISupportInitialize)xtraTabControl2).BeginInit();
              xtraTabControl2.SuspendLayout();
              xtraTabPage4.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)groupControl4).BeginInit();
              groupControl4.SuspendLayout();
              tableLayoutPanel2.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)f_kompletow).BeginInit();
              ((System.ComponentModel.ISupportInitialize)f_kompletow2).BeginInit();
              ((System.ComponentModel.ISupportInitialize)xtraTabControl3).BeginInit();
              xtraTabControl3.SuspendLayout();
              xtraTabPage6.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)f_grupaSurowce).BeginInit();
              f_grupaSurowce.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)f_surowce).BeginInit();
              xtraTabPage12.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)f_grupaWyroby).BeginInit();
              f_grupaWyroby.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)f_wyroby).BeginInit();
              xtraTabPage7.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)f_grupaOdrzuty).BeginInit();
              f_grupaOdrzuty.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)f_odrzuty).BeginInit();
              xtraTabPage8.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)adGrupa2).BeginInit();
              adGrupa2.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)f_dodatkowe).BeginInit();
              xtraTabPage9.SuspendLayout();
              xtraTabPage11.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)adGrupa4).BeginInit();
              adGrupa4.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)f_koszty).BeginInit();
              xtraTabPage13.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)adGrupa5).BeginInit();
              adGrupa5.SuspendLayout();
              xtraTabPage5.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)adGrupa1).BeginInit();
              adGrupa1.SuspendLayout();
              tableLayoutPanel7.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)adGridScheme1.GridView).BeginInit();
              xtraTabPage10.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)adGrupa3).BeginInit();
              adGrupa3.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)adGridControl1).BeginInit();
              ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
              xtraTabPage14.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)adGrupa6).BeginInit();
              adGrupa6.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)f_pomiary).BeginInit();
              ((System.ComponentModel.ISupportInitialize)xtraTabControl1).BeginInit();
              xtraTabControl1.SuspendLayout();
              xtraTabPage1.SuspendLayout();
              xtraTabPage2.SuspendLayout();
              tableLayoutPanel8.SuspendLayout();
              tableLayoutPanel9.SuspendLayout();
              xtraTabPage3.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)f_przetwarzanie).BeginInit();
              f_przetwarzanie.SuspendLayout();
              tableLayoutPanel6.SuspendLayout();
              SuspendLayout();
              // groupControl3
              // 
              groupControl3.Appearance.BackColor = Color.FromArgb(224, 224, 224);
              groupControl3.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
              groupControl3.Appearance.Options.UseBackColor = true;
              groupControl3.Appearance.Options.UseFont = true;
              groupControl3.AppearanceCaption.BackColor = Color.SteelBlue;
              groupControl3.AppearanceCaption.BackColor2 = Color.DeepSkyBlue;
              groupControl3.AppearanceCaption.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
              groupControl3.AppearanceCaption.Options.UseBackColor = true;
              groupControl3.AppearanceCaption.Options.UseFont = true;
              groupControl3.CaptionImagePadding = new Padding(-3, -1, 0, 0);
              groupControl3.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
              groupControl3.Controls.Add(tableLayoutPanel1);
              groupControl3.Cursor = Cursors.Arrow;
              groupControl3.Dock = DockStyle.Fill;
              groupControl3.HasloWiki = "Okno_wynik_produkcji";
              groupControl3.Location = new Point(0, 0);
              groupControl3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
              groupControl3.LookAndFeel.UseDefaultLookAndFeel = false;
              groupControl3.Margin = new Padding(3, 3, 3, 0);
              groupControl3.Name = "groupControl3";
              groupControl3.Size = new Size(1258, 641);
              groupControl3.TabIndex = 0;
              groupControl3.Text = "Wynik produkcji";
              groupControl3.Zwiniety = false;
              groupControl3.ZwinOdwrotneIkony = false;
              groupControl3.ZwinRozwin = false;
              // 
              // tableLayoutPanel1
              // 
              tableLayoutPanel1.ColumnCount = 1;
              tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
              tableLayoutPanel1.Controls.Add(tableLayoutPanel4, 0, 0);
              tableLayoutPanel1.Controls.Add(tableLayoutPanel14, 0, 3);
              tableLayoutPanel1.Controls.Add(groupControl2, 0, 1);
              tableLayoutPanel1.Controls.Add(xtraTabControl2, 0, 2);
              tableLayoutPanel1.Dock = DockStyle.Fill;
              tableLayoutPanel1.Location = new Point(2, 24);
              tableLayoutPanel1.Name = "tableLayoutPanel1";
              tableLayoutPanel1.RowCount = 4;
              tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 79F));
              tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 157F));
              tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
              tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 47F));
              tableLayoutPanel1.Size = new Size(1254, 615);
              tableLayoutPanel1.TabIndex = 0;
              // 
              // tableLayoutPanel4
              // 
              tableLayoutPanel4.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
              tableLayoutPanel4.ColumnCount = 3;
              tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
              tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
              tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
              tableLayoutPanel4.Controls.Add(f_status2, 0, 0);
              tableLayoutPanel4.Controls.Add(f_modyfikowany2, 0, 1);
              tableLayoutPanel4.Controls.Add(f_statusAWP2, 0, 2);
              tableLayoutPanel4.Controls.Add(f_dataAkceptacji2, 1, 0);
              tableLayoutPanel4.Controls.Add(f_dataModyfikacji2, 1, 1);
              tableLayoutPanel4.Controls.Add(f_uwagaAWP2, 1, 2);
              tableLayoutPanel4.Controls.Add(f_akceptujacy2, 2, 0);
              tableLayoutPanel4.Controls.Add(f_modyfikujacy2, 2, 1);
              tableLayoutPanel4.Dock = DockStyle.Fill;
              tableLayoutPanel4.Location = new Point(0, 0);
              tableLayoutPanel4.Margin = new Padding(0);
              tableLayoutPanel4.Name = "tableLayoutPanel4";
              tableLayoutPanel4.RowCount = 4;
              tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
              tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
              tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
              tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
              tableLayoutPanel4.Size = new Size(1254, 79);
              tableLayoutPanel4.TabIndex = 46;
              // 
              // f_status2
              // 
              f_status2.BackColor = Color.WhiteSmoke;
              f_status2.Caption = "Status:";
              f_status2.CaptionWidth = 150F;
              f_status2.Dock = DockStyle.Fill;
              f_status2.Error = false;
              f_status2.LinkMode = false;
              f_status2.Location = new Point(1, 1);
              f_status2.Margin = new Padding(0);
              f_status2.Name = "f_status2";
              f_status2.OddRow = false;
              f_status2.ReadOnly = true;
              f_status2.Size = new Size(416, 25);
              f_status2.TabIndex = 0;
              f_status2.TextBack = "";
              f_status2.TylkoCyfry = false;
              f_status2.Value = "";
              // 
              // f_status2.ValueControl
              // 
              f_status2.ValueControl.Cursor = Cursors.Arrow;
              f_status2.ValueControl.Dock = DockStyle.Fill;
              f_status2.ValueControl.EditValue = "";
              f_status2.ValueControl.Error = false;
              f_status2.ValueControl.LinkMode = false;
              f_status2.ValueControl.Location = new Point(152, 2);
              f_status2.ValueControl.Margin = new Padding(1);
              f_status2.ValueControl.Name = "adText21";
              f_status2.ValueControl.Properties.Appearance.BackColor = Color.FromArgb(245, 245, 245);
              f_status2.ValueControl.Properties.Appearance.BorderColor = Color.DarkGray;
              f_status2.ValueControl.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Italic);
              f_status2.ValueControl.Properties.Appearance.ForeColor = Color.FromArgb(64, 64, 64);
              f_status2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
              f_status2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
              f_status2.ValueControl.Properties.Appearance.Options.UseFont = true;
              f_status2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
              f_status2.ValueControl.Properties.AutoHeight = false;
              f_status2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
              f_status2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
              f_status2.ValueControl.Properties.ReadOnly = true;
              f_status2.ValueControl.Size = new Size(262, 21);
              f_status2.ValueControl.TabIndex = 2;
              f_status2.ValueControl.TextBack = "";
              // 
              // f_modyfikowany2
              // 
              f_modyfikowany2.BackColor = Color.WhiteSmoke;
              f_modyfikowany2.Caption = "Modyfikowany:";
              f_modyfikowany2.CaptionWidth = 150F;
              f_modyfikowany2.Dock = DockStyle.Fill;
              f_modyfikowany2.Error = false;
              f_modyfikowany2.FalseText = "(nie)";
              f_modyfikowany2.Location = new Point(1, 27);
              f_modyfikowany2.Margin = new Padding(0);
              f_modyfikowany2.Name = "f_modyfikowany2";
              f_modyfikowany2.OddRow = true;
              f_modyfikowany2.ReadOnly = true;
              f_modyfikowany2.Size = new Size(416, 25);
              f_modyfikowany2.TabIndex = 3;
              f_modyfikowany2.TrueText = "(tak)";
              f_modyfikowany2.Value = false;
              // 
              // f_modyfikowany2.ValueControl
              // 
              f_modyfikowany2.ValueControl.Dock = DockStyle.Fill;
              f_modyfikowany2.ValueControl.Error = false;
              f_modyfikowany2.ValueControl.Location = new Point(152, 2);
              f_modyfikowany2.ValueControl.Margin = new Padding(1);
              f_modyfikowany2.ValueControl.Name = "adCheckBox1";
              f_modyfikowany2.ValueControl.Properties.Appearance.BorderColor = Color.DarkGray;
              f_modyfikowany2.ValueControl.Properties.Appearance.ForeColor = Color.FromArgb(64, 64, 64);
              f_modyfikowany2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
              f_modyfikowany2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
              f_modyfikowany2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
              f_modyfikowany2.ValueControl.Properties.Caption = "(nie)";
              f_modyfikowany2.ValueControl.Properties.ReadOnly = true;
              f_modyfikowany2.ValueControl.Size = new Size(262, 21);
              f_modyfikowany2.ValueControl.TabIndex = 2;
              // 
              // f_statusAWP2
              // 
              f_statusAWP2.BackColor = Color.WhiteSmoke;
              f_statusAWP2.Caption = "Status autoakceptacji:";
              f_statusAWP2.CaptionWidth = 150F;
              f_statusAWP2.Dock = DockStyle.Fill;
              f_statusAWP2.Error = false;
              f_statusAWP2.LinkMode = false;
              f_statusAWP2.Location = new Point(1, 53);
              f_statusAWP2.Margin = new Padding(0);
              f_statusAWP2.Name = "f_statusAWP2";
              f_statusAWP2.OddRow = false;
              f_statusAWP2.ReadOnly = true;
              f_statusAWP2.Size = new Size(416, 25);
              f_statusAWP2.TabIndex = 6;
              f_statusAWP2.TextBack = "";
              f_statusAWP2.TylkoCyfry = false;
              f_statusAWP2.Value = "";
              // 
              // f_statusAWP2.ValueControl
              // 
              f_statusAWP2.ValueControl.Cursor = Cursors.Arrow;
              f_statusAWP2.ValueControl.Dock = DockStyle.Fill;
              f_statusAWP2.ValueControl.EditValue = "";
              f_statusAWP2.ValueControl.Error = false;
              f_statusAWP2.ValueControl.LinkMode = false;
              f_statusAWP2.ValueControl.Location = new Point(152, 2);
              f_statusAWP2.ValueControl.Margin = new Padding(1);
              f_statusAWP2.ValueControl.Name = "adText21";
              f_statusAWP2.ValueControl.Properties.Appearance.BackColor = Color.FromArgb(245, 245, 245);
              f_statusAWP2.ValueControl.Properties.Appearance.BorderColor = Color.DarkGray;
              f_statusAWP2.ValueControl.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Italic);
              f_statusAWP2.ValueControl.Properties.Appearance.ForeColor = Color.FromArgb(64, 64, 64);
              f_statusAWP2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
              f_statusAWP2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
              f_statusAWP2.ValueControl.Properties.Appearance.Options.UseFont = true;
              f_statusAWP2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
              f_statusAWP2.ValueControl.Properties.AutoHeight = false;
              f_statusAWP2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
              f_statusAWP2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
              f_statusAWP2.ValueControl.Properties.ReadOnly = true;
              f_statusAWP2.ValueControl.Size = new Size(262, 21);
              f_statusAWP2.ValueControl.TabIndex = 2;
              f_statusAWP2.ValueControl.TextBack = "";
              // 
              // f_dataAkceptacji2
              // 
              f_dataAkceptacji2.BackColor = SystemColors.ControlDark;
              f_dataAkceptacji2.Caption = "Data akceptacji:";
              f_dataAkceptacji2.CaptionWidth = 150F;
              f_dataAkceptacji2.Dock = DockStyle.Fill;
              f_dataAkceptacji2.Error = false;
              f_dataAkceptacji2.Format = "dd.MM.yyyy HH:mm";
              f_dataAkceptacji2.Location = new Point(418, 1);
              f_dataAkceptacji2.Margin = new Padding(0);
              f_dataAkceptacji2.Name = "f_dataAkceptacji2";
              f_dataAkceptacji2.OddRow = false;
              f_dataAkceptacji2.ReadOnly = true;
              f_dataAkceptacji2.Size = new Size(416, 25);
              f_dataAkceptacji2.TabIndex = 1;
              f_dataAkceptacji2.Value = new DateTime(2017, 8, 24, 21, 18, 59, 839);
              // 
              // f_dataAkceptacji2.ValueControl
              // 
              f_dataAkceptacji2.ValueControl.Dock = DockStyle.Fill;
              f_dataAkceptacji2.ValueControl.Enabled = false;
              f_dataAkceptacji2.ValueControl.Error = false;
              f_dataAkceptacji2.ValueControl.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
              f_dataAkceptacji2.ValueControl.Location = new Point(151, 2);
              f_dataAkceptacji2.ValueControl.Margin = new Padding(1, 1, 1, 0);
              f_dataAkceptacji2.ValueControl.Name = "adDate1";
              f_dataAkceptacji2.ValueControl.Size = new Size(1, 21);
              f_dataAkceptacji2.ValueControl.TabIndex = 2;
              f_dataAkceptacji2.ValueControl.Value = new DateTime(2017, 8, 24, 21, 18, 59, 839);
              f_dataAkceptacji2.ValueControl.Visible = false;
              // 
              // f_dataAkceptacji2.ValueDisabledControl
              // 
              f_dataAkceptacji2.ValueDisabledControl.Cursor = Cursors.Arrow;
              f_dataAkceptacji2.ValueDisabledControl.EditValue = "24.08.2017 21:18";
              f_dataAkceptacji2.ValueDisabledControl.Error = false;
              f_dataAkceptacji2.ValueDisabledControl.LinkMode = false;
              f_dataAkceptacji2.ValueDisabledControl.Location = new Point(153, 4);
              f_dataAkceptacji2.ValueDisabledControl.Name = "adText1";
              f_dataAkceptacji2.ValueDisabledControl.Properties.Appearance.BorderColor = Color.DarkGray;
              f_dataAkceptacji2.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
              f_dataAkceptacji2.ValueDisabledControl.Properties.ReadOnly = true;
              f_dataAkceptacji2.ValueDisabledControl.TabIndex = 3;
              f_dataAkceptacji2.ValueDisabledControl.TextBack = "";
              // 
              // f_dataModyfikacji2
              // 
              f_dataModyfikacji2.BackColor = SystemColors.ControlDark;
              f_dataModyfikacji2.Caption = "Data modyfikacji:";
              f_dataModyfikacji2.CaptionWidth = 150F;
              f_dataModyfikacji2.Dock = DockStyle.Fill;
              f_dataModyfikacji2.Error = false;
              f_dataModyfikacji2.Format = "dd.MM.yyyy HH:mm";
              f_dataModyfikacji2.Location = new Point(418, 27);
              f_dataModyfikacji2.Margin = new Padding(0);
              f_dataModyfikacji2.Name = "f_dataModyfikacji2";
              f_dataModyfikacji2.OddRow = true;
              f_dataModyfikacji2.ReadOnly = true;
              f_dataModyfikacji2.Size = new Size(416, 25);
              f_dataModyfikacji2.TabIndex = 4;
              f_dataModyfikacji2.Value = new DateTime(2017, 8, 24, 21, 18, 59, 839);
              // 
              // f_dataModyfikacji2.ValueControl
              // 
              f_dataModyfikacji2.ValueControl.Dock = DockStyle.Fill;
              f_dataModyfikacji2.ValueControl.Enabled = false;
              f_dataModyfikacji2.ValueControl.Error = false;
              f_dataModyfikacji2.ValueControl.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
              f_dataModyfikacji2.ValueControl.Location = new Point(151, 2);
              f_dataModyfikacji2.ValueControl.Margin = new Padding(1, 1, 1, 0);
              f_dataModyfikacji2.ValueControl.Name = "adDate1";
              f_dataModyfikacji2.ValueControl.Size = new Size(1, 21);
              f_dataModyfikacji2.ValueControl.TabIndex = 2;
              f_dataModyfikacji2.ValueControl.Value = new DateTime(2017, 8, 24, 21, 18, 59, 839);
              f_dataModyfikacji2.ValueControl.Visible = false;
              // 
              // f_dataModyfikacji2.ValueDisabledControl
              // 
              f_dataModyfikacji2.ValueDisabledControl.Cursor = Cursors.Arrow;
              f_dataModyfikacji2.ValueDisabledControl.EditValue = "24.08.2017 21:18";
              f_dataModyfikacji2.ValueDisabledControl.Error = false;
              f_dataModyfikacji2.ValueDisabledControl.LinkMode = false;
              f_dataModyfikacji2.ValueDisabledControl.Location = new Point(153, 4);
              f_dataModyfikacji2.ValueDisabledControl.Name = "adText1";
              f_dataModyfikacji2.ValueDisabledControl.Properties.Appearance.BorderColor = Color.DarkGray;
              f_dataModyfikacji2.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
              f_dataModyfikacji2.ValueDisabledControl.Properties.ReadOnly = true;
              f_dataModyfikacji2.ValueDisabledControl.TabIndex = 3;
              f_dataModyfikacji2.ValueDisabledControl.TextBack = "";
              // 
              // f_uwagaAWP2
              // 
              f_uwagaAWP2.BackColor = Color.WhiteSmoke;
              f_uwagaAWP2.Caption = "Uwaga autoakceptacji:";
              f_uwagaAWP2.CaptionWidth = 150F;
              tableLayoutPanel4.SetColumnSpan(f_uwagaAWP2, 2);
              f_uwagaAWP2.Dock = DockStyle.Fill;
              f_uwagaAWP2.Error = false;
              f_uwagaAWP2.LinkMode = false;
              f_uwagaAWP2.Location = new Point(418, 53);
              f_uwagaAWP2.Margin = new Padding(0);
              f_uwagaAWP2.Name = "f_uwagaAWP2";
              f_uwagaAWP2.OddRow = false;
              f_uwagaAWP2.ReadOnly = true;
              f_uwagaAWP2.Size = new Size(835, 25);
              f_uwagaAWP2.TabIndex = 7;
              f_uwagaAWP2.TextBack = "";
              f_uwagaAWP2.TylkoCyfry = false;
              f_uwagaAWP2.Value = "";
              // 
              // f_uwagaAWP2.ValueControl
              // 
              f_uwagaAWP2.ValueControl.Cursor = Cursors.Arrow;
              f_uwagaAWP2.ValueControl.Dock = DockStyle.Fill;
              f_uwagaAWP2.ValueControl.EditValue = "";
              f_uwagaAWP2.ValueControl.Error = false;
              f_uwagaAWP2.ValueControl.LinkMode = false;
              f_uwagaAWP2.ValueControl.Location = new Point(152, 2);
              f_uwagaAWP2.ValueControl.Margin = new Padding(1);
              f_uwagaAWP2.ValueControl.Name = "adText21";
              f_uwagaAWP2.ValueControl.Properties.Appearance.BackColor = Color.FromArgb(245, 245, 245);
              f_uwagaAWP2.ValueControl.Properties.Appearance.BorderColor = Color.DarkGray;
              f_uwagaAWP2.ValueControl.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Italic);
              f_uwagaAWP2.ValueControl.Properties.Appearance.ForeColor = Color.FromArgb(64, 64, 64);
              f_uwagaAWP2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
              f_uwagaAWP2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
              f_uwagaAWP2.ValueControl.Properties.Appearance.Options.UseFont = true;
              f_uwagaAWP2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
              f_uwagaAWP2.ValueControl.Properties.AutoHeight = false;
              f_uwagaAWP2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
              f_uwagaAWP2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
              f_uwagaAWP2.ValueControl.Properties.ReadOnly = true;
              f_uwagaAWP2.ValueControl.Size = new Size(681, 21);
              f_uwagaAWP2.ValueControl.TabIndex = 2;
              f_uwagaAWP2.ValueControl.TextBack = "";
              // 
              // f_akceptujacy2
              // 
              f_akceptujacy2.BackColor = Color.WhiteSmoke;
              f_akceptujacy2.Caption = "Akceptujący:";
              f_akceptujacy2.CaptionWidth = 150F;
              f_akceptujacy2.Dock = DockStyle.Fill;
              f_akceptujacy2.Error = false;
              f_akceptujacy2.LinkMode = false;
              f_akceptujacy2.Location = new Point(835, 1);
              f_akceptujacy2.Margin = new Padding(0);
              f_akceptujacy2.Name = "f_akceptujacy2";
              f_akceptujacy2.OddRow = false;
              f_akceptujacy2.ReadOnly = true;
              f_akceptujacy2.Size = new Size(418, 25);
              f_akceptujacy2.TabIndex = 2;
              f_akceptujacy2.TextBack = "";
              f_akceptujacy2.TylkoCyfry = false;
              f_akceptujacy2.Value = "";
              // 
              // f_akceptujacy2.ValueControl
              // 
              f_akceptujacy2.ValueControl.Cursor = Cursors.Arrow;
              f_akceptujacy2.ValueControl.Dock = DockStyle.Fill;
              f_akceptujacy2.ValueControl.EditValue = "";
              f_akceptujacy2.ValueControl.Error = false;
              f_akceptujacy2.ValueControl.LinkMode = false;
              f_akceptujacy2.ValueControl.Location = new Point(152, 2);
              f_akceptujacy2.ValueControl.Margin = new Padding(1);
              f_akceptujacy2.ValueControl.Name = "adText21";
              f_akceptujacy2.ValueControl.Properties.Appearance.BackColor = Color.FromArgb(245, 245, 245);
              f_akceptujacy2.ValueControl.Properties.Appearance.BorderColor = Color.DarkGray;
              f_akceptujacy2.ValueControl.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Italic);
              f_akceptujacy2.ValueControl.Properties.Appearance.ForeColor = Color.FromArgb(64, 64, 64);
              f_akceptujacy2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
              f_akceptujacy2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
              f_akceptujacy2.ValueControl.Properties.Appearance.Options.UseFont = true;
              f_akceptujacy2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
              f_akceptujacy2.ValueControl.Properties.AutoHeight = false;
              f_akceptujacy2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
              f_akceptujacy2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
              f_akceptujacy2.ValueControl.Properties.ReadOnly = true;
              f_akceptujacy2.ValueControl.Size = new Size(264, 21);
              f_akceptujacy2.ValueControl.TabIndex = 2;
              f_akceptujacy2.ValueControl.TextBack = "";
              // 
              // f_modyfikujacy2
              // 
              f_modyfikujacy2.BackColor = Color.WhiteSmoke;
              f_modyfikujacy2.Caption = "Modyfikujący:";
              f_modyfikujacy2.CaptionWidth = 150F;
              f_modyfikujacy2.Dock = DockStyle.Fill;
              f_modyfikujacy2.Error = false;
              f_modyfikujacy2.LinkMode = false;
              f_modyfikujacy2.Location = new Point(835, 27);
              f_modyfikujacy2.Margin = new Padding(0);
              f_modyfikujacy2.Name = "f_modyfikujacy2";
              f_modyfikujacy2.OddRow = true;
              f_modyfikujacy2.ReadOnly = true;
              f_modyfikujacy2.Size = new Size(418, 25);
              f_modyfikujacy2.TabIndex = 5;
              f_modyfikujacy2.TextBack = "";
              f_modyfikujacy2.TylkoCyfry = false;
              f_modyfikujacy2.Value = "";
              // 
              // f_modyfikujacy2.ValueControl
              // 
              f_modyfikujacy2.ValueControl.Cursor = Cursors.Arrow;
              f_modyfikujacy2.ValueControl.Dock = DockStyle.Fill;
              f_modyfikujacy2.ValueControl.EditValue = "";
              f_modyfikujacy2.ValueControl.Error = false;
              f_modyfikujacy2.ValueControl.LinkMode = false;
              f_modyfikujacy2.ValueControl.Location = new Point(152, 2);
              f_modyfikujacy2.ValueControl.Margin = new Padding(1);
              f_modyfikujacy2.ValueControl.Name = "adText21";
              f_modyfikujacy2.ValueControl.Properties.Appearance.BackColor = Color.FromArgb(245, 245, 245);
              f_modyfikujacy2.ValueControl.Properties.Appearance.BorderColor = Color.DarkGray;
              f_modyfikujacy2.ValueControl.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Italic);
              f_modyfikujacy2.ValueControl.Properties.Appearance.ForeColor = Color.FromArgb(64, 64, 64);
              f_modyfikujacy2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
              f_modyfikujacy2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
              f_modyfikujacy2.ValueControl.Properties.Appearance.Options.UseFont = true;
              f_modyfikujacy2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
              f_modyfikujacy2.ValueControl.Properties.AutoHeight = false;
              f_modyfikujacy2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
              f_modyfikujacy2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
              f_modyfikujacy2.ValueControl.Properties.ReadOnly = true;
              f_modyfikujacy2.ValueControl.Size = new Size(264, 21);
              f_modyfikujacy2.ValueControl.TabIndex = 2;
              f_modyfikujacy2.ValueControl.TextBack = "";
              // 
              // tableLayoutPanel14
              // 
              tableLayoutPanel14.BackColor = Color.Transparent;
              tableLayoutPanel14.ColumnCount = 5;
              tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
              tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 230F));
              tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 230F));
              tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 230F));
              tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 230F));
              tableLayoutPanel14.Controls.Add(f_zapisz, 3, 0);
              tableLayoutPanel14.Controls.Add(f_akceptuj, 4, 0);
              tableLayoutPanel14.Controls.Add(f_modyfikacja, 2, 0);
              tableLayoutPanel14.Controls.Add(f_podgladPrzygotowania, 1, 0);
              tableLayoutPanel14.Controls.Add(f_wydrukuj, 0, 0);
              tableLayoutPanel14.Dock = DockStyle.Fill;
              InitializeComponentPart2();
              InitializeComponentPart3();
              InitializeComponentPart4();
              InitializeComponentPart5();
              InitializeComponentPart6();
          }
      }
  }
