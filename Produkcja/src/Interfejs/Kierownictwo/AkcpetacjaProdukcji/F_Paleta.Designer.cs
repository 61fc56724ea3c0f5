using adKontrolki;
using adKontrolki.Layout;
using System.Windows.Forms;
namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    partial class F_Paleta
    {
        /// <summary>
        /// Creates the controls and lays out the pallet's header (adGrupa2 with its fields) above the
        /// tabs and the button row; InitializeComponentPart2..5 set up the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.adGrupa1 = new adGrupa();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.adXtraTabControl1 = new adXtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.f_numer = new adPoleText2();
            this.f_symbol = new adPoleText2();
            this.f_nazwa = new adPoleText2();
            this.f_dataUtworzenia = new adPoleDate();
            this.f_raportujacy = new adPoleText2();
            this.f_uwagi = new adPoleText2();
            this.f_sposobPakowania = new adPoleText2();
            this.f_kodDostawy = new adPoleText2();
            this.f_ilosc = new adPoleText2();
            this.adGrupa2 = new adGrupa();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.f_wagaKosztu = new adPoleNumeric();
            this.f_polaWlasne = new Produkcja.Interfejs.Kontrolki.adPolaWlasne();
            this.groupControl2 = new adGrupa();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.f_zlecenie2 = new adPoleText2();
            this.f_dataRozpoczecia2 = new adPoleDate();
            this.f_czasNormy2 = new adPoleText2();
            this.f_wariantNormy2 = new adPoleText2();
            this.f_pracownik2 = new adPoleText2();
            this.f_stacjaRobocza = new adPoleText2();
            this.f_kierownik2 = new adPoleText2();
            this.f_dataZakonczenia2 = new adPoleDate();
            this.f_procentNormy2 = new adPoleText2();
            this.f_rodzajPrzygotowania2 = new adPoleText2();
            this.f_uwagipracownika2 = new adPoleText2();
            this.f_hala2 = new adPoleText2();
            this.f_brygadzista2 = new adPoleText2();
            this.f_czasPracy2 = new adPoleText2();
            this.f_premiaCzasowa2 = new adPoleText2();
            this.f_akordowy2 = new adPoleCheckBox();
            this.f_magazynierzy2 = new adPoleText2();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.f_flaga = new adPoleList();
            this.f_flagaUwaga = new adPoleText2();
            this.f_produkcja = new TextBox();
            this.adGrupa4 = new adGrupa();
            this.adGrupa3 = new adGrupa();
            this.adGridControl1 = new adKontrolki.GridScheme.adGridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.f_zapisz = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.f_rozchody = new adKontrolkiADVv2.adGridSchemeAdv();
            this.adGrupa5 = new adGrupa();
            this.f_copy = new adKontrolki.GridScheme.adLinkLabel();
            this.f_paste = new adKontrolki.GridScheme.adLinkLabel();
            this.SuspendLayout();
            // 
            // adGrupa1
            // 
            this.adGrupa1.Controls.Add(this.tableLayoutPanel1);
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Text = "Paleta";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.adGrupa2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.adXtraTabControl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            // 
            // adGrupa2
            // 
            this.adGrupa2.Controls.Add(this.tableLayoutPanel2);
            this.adGrupa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa2.Name = "adGrupa2";
            this.adGrupa2.Text = "Dane palety";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            this.tableLayoutPanel2.Controls.Add(this.f_numer, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_symbol, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_nazwa, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_dataUtworzenia, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.f_raportujacy, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.f_ilosc, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.f_sposobPakowania, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.f_kodDostawy, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.f_uwagi, 2, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.f_numer.Caption = "Numer:";
            this.f_numer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_numer.Name = "f_numer";
            this.f_numer.ReadOnly = true;
            this.f_symbol.Caption = "Symbol:";
            this.f_symbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_symbol.Name = "f_symbol";
            this.f_symbol.ReadOnly = true;
            this.f_nazwa.Caption = "Nazwa:";
            this.f_nazwa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwa.Name = "f_nazwa";
            this.f_nazwa.ReadOnly = true;
            this.f_dataUtworzenia.Caption = "Data utworzenia:";
            this.f_dataUtworzenia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dataUtworzenia.Name = "f_dataUtworzenia";
            this.f_dataUtworzenia.ReadOnly = true;
            this.f_raportujacy.Caption = "Raportujący:";
            this.f_raportujacy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_raportujacy.Name = "f_raportujacy";
            this.f_raportujacy.ReadOnly = true;
            this.f_ilosc.Caption = "Ilość:";
            this.f_ilosc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_ilosc.Name = "f_ilosc";
            this.f_ilosc.ReadOnly = true;
            this.f_sposobPakowania.Caption = "Sposób pakowania:";
            this.f_sposobPakowania.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_sposobPakowania.Name = "f_sposobPakowania";
            this.f_sposobPakowania.ReadOnly = true;
            this.f_kodDostawy.Caption = "Kod dostawy:";
            this.f_kodDostawy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kodDostawy.Name = "f_kodDostawy";
            this.f_kodDostawy.ReadOnly = true;
            this.f_uwagi.Caption = "Uwagi:";
            this.f_uwagi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwagi.Name = "f_uwagi";
            this.f_uwagi.ReadOnly = true;
            // 
            // adXtraTabControl1
            // 
            this.adXtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adXtraTabControl1.Name = "adXtraTabControl1";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }

        private void InitializeComponentPart2()
        {
            this.adXtraTabControl1.Size = new System.Drawing.Size(1047, 406);
            this.adXtraTabControl1.TabIndex = 0;
            this.adXtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4});
            this.adXtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.adXtraTabControl1_SelectedPageChanged);
            this.xtraTabPage1.Controls.Add(this.adGrupa4);
            this.xtraTabPage1.Image = global::Produkcja.Properties.Resources.M_PolaWlasneMD;
            this.xtraTabPage1.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1041, 366);
            this.xtraTabPage1.Text = "Szczegóły";
            // 
            // adGrupa4
            // 
            this.adGrupa4.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa4.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa4.Appearance.Options.UseBackColor = true;
            this.adGrupa4.Appearance.Options.UseFont = true;
            this.adGrupa4.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.adGrupa4.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.adGrupa4.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa4.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa4.AppearanceCaption.Options.UseFont = true;
            this.adGrupa4.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa4.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
            this.adGrupa4.Controls.Add(this.tableLayoutPanel3);
            this.adGrupa4.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa4.HasloWiki = "";
            this.adGrupa4.Location = new System.Drawing.Point(0, 0);
            this.adGrupa4.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa4.Name = "adGrupa4";
            this.adGrupa4.Size = new System.Drawing.Size(1041, 366);
            this.adGrupa4.TabIndex = 1;
            this.adGrupa4.Text = "Szczegóły";
            this.adGrupa4.Zwiniety = false;
            this.adGrupa4.ZwinOdwrotneIkony = false;
            this.adGrupa4.ZwinRozwin = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.55556F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.44444F));
            this.tableLayoutPanel3.Controls.Add(this.f_wagaKosztu, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_polaWlasne, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.f_copy, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_paste, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1037, 340);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // f_wagaKosztu
            // 
            this.f_wagaKosztu.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_wagaKosztu.Caption = "Waga kosztu:";
            this.f_wagaKosztu.CaptionWidth = 150F;
            this.f_wagaKosztu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wagaKosztu.Error = false;
            this.f_wagaKosztu.Location = new System.Drawing.Point(1, 1);
            this.f_wagaKosztu.Margin = new System.Windows.Forms.Padding(0);
            this.f_wagaKosztu.Name = "f_wagaKosztu";
            this.f_wagaKosztu.OddRow = false;
            this.f_wagaKosztu.ReadOnly = false;
            this.f_wagaKosztu.Size = new System.Drawing.Size(462, 25);
            this.f_wagaKosztu.TabIndex = 0;
            this.f_wagaKosztu.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // f_wagaKosztu.ValueControl
            // 
            this.f_wagaKosztu.ValueControl.DecimalPlaces = 3;
            this.f_wagaKosztu.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wagaKosztu.ValueControl.Error = false;
            this.f_wagaKosztu.ValueControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_wagaKosztu.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_wagaKosztu.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_wagaKosztu.ValueControl.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.f_wagaKosztu.ValueControl.Name = "adNumeric1";
            this.f_wagaKosztu.ValueControl.Size = new System.Drawing.Size(308, 21);
            this.f_wagaKosztu.ValueControl.TabIndex = 4;
            this.f_wagaKosztu.ValueControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.f_wagaKosztu.ValueControl.ValueChanged += new System.EventHandler(this.f_wagaKosztu_ValueControl_ValueChanged);
            // 
            // f_wagaKosztu.ValueDisabledControl
            // 
            this.f_wagaKosztu.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_wagaKosztu.ValueDisabledControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wagaKosztu.ValueDisabledControl.EditValue = " 0";
            this.f_wagaKosztu.ValueDisabledControl.Error = false;
            this.f_wagaKosztu.ValueDisabledControl.LinkMode = false;
            this.f_wagaKosztu.ValueDisabledControl.Location = new System.Drawing.Point(323, 2);
            this.f_wagaKosztu.ValueDisabledControl.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.f_wagaKosztu.ValueDisabledControl.Name = "adText1";
            this.f_wagaKosztu.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_wagaKosztu.ValueDisabledControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_wagaKosztu.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_wagaKosztu.ValueDisabledControl.Properties.Appearance.Options.UseFont = true;
            this.f_wagaKosztu.ValueDisabledControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_wagaKosztu.ValueDisabledControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_wagaKosztu.ValueDisabledControl.Properties.AutoHeight = false;
            this.f_wagaKosztu.ValueDisabledControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_wagaKosztu.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_wagaKosztu.ValueDisabledControl.Size = new System.Drawing.Size(1, 21);
            this.f_wagaKosztu.ValueDisabledControl.TabIndex = 3;
            this.f_wagaKosztu.ValueDisabledControl.TextBack = "";
            this.f_wagaKosztu.ValueDisabledControl.Visible = false;
            // 
            // f_polaWlasne
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.f_polaWlasne, 3);
            this.f_polaWlasne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_polaWlasne.Location = new System.Drawing.Point(1, 27);
            this.f_polaWlasne.Margin = new System.Windows.Forms.Padding(0);
            this.f_polaWlasne.Name = "f_polaWlasne";
            this.f_polaWlasne.Size = new System.Drawing.Size(1035, 312);
            this.f_polaWlasne.TabIndex = 1;
            this.f_polaWlasne.ZmianaWartosciPol += new System.EventHandler(this.f_polaWlasne_ZmianaWartosciPol);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.groupControl2);
            this.xtraTabPage2.Image = global::Produkcja.Properties.Resources.M_AkceptacjaProdukcjiMD;
            this.xtraTabPage2.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(1041, 366);
            this.xtraTabPage2.Text = "Wynik produkcji";
            // 
            // groupControl2
            // 
            this.groupControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl2.Appearance.Options.UseBackColor = true;
            this.groupControl2.Appearance.Options.UseFont = true;
            this.groupControl2.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.groupControl2.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl2.AppearanceCaption.Options.UseBackColor = true;
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.groupControl2.CaptionKolor = adKontrolki.ZestawKolorow.Pomaranczowy;
            this.groupControl2.Controls.Add(this.tableLayoutPanel4);
            this.groupControl2.Controls.Add(this.f_produkcja);
            this.groupControl2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.HasloWiki = "";
            this.groupControl2.Location = new System.Drawing.Point(0, 0);
            this.groupControl2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl2.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(1041, 366);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "Przydział produkcji";
            this.groupControl2.Zwiniety = false;
            this.groupControl2.ZwinOdwrotneIkony = false;
            this.groupControl2.ZwinRozwin = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33332F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel4.Controls.Add(this.f_dataRozpoczecia2, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.f_czasNormy2, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.f_wariantNormy2, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.f_pracownik2, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.f_stacjaRobocza, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.f_kierownik2, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.f_dataZakonczenia2, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.f_procentNormy2, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.f_rodzajPrzygotowania2, 2, 5);
            this.tableLayoutPanel4.Controls.Add(this.f_uwagipracownika2, 0, 7);
            this.tableLayoutPanel4.Controls.Add(this.f_hala2, 1, 5);
            this.tableLayoutPanel4.Controls.Add(this.f_brygadzista2, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.f_czasPracy2, 2, 2);
            this.tableLayoutPanel4.Controls.Add(this.f_premiaCzasowa2, 2, 4);
            this.tableLayoutPanel4.Controls.Add(this.f_akordowy2, 2, 3);
            this.tableLayoutPanel4.Controls.Add(this.f_magazynierzy2, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 2, 6);
            this.tableLayoutPanel4.Controls.Add(this.f_zlecenie2, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 9;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(1037, 340);
            this.tableLayoutPanel4.TabIndex = 5;
            // 
            // f_dataRozpoczecia2
            // 
            this.f_dataRozpoczecia2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_dataRozpoczecia2.Caption = "Data rozpoczęcia:";
            this.f_dataRozpoczecia2.CaptionWidth = 110F;
            this.f_dataRozpoczecia2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dataRozpoczecia2.Error = false;
            this.f_dataRozpoczecia2.Format = "dd.MM.yyyy HH:mm";
            this.f_dataRozpoczecia2.Location = new System.Drawing.Point(1, 53);
            this.f_dataRozpoczecia2.Margin = new System.Windows.Forms.Padding(0);
            this.f_dataRozpoczecia2.Name = "f_dataRozpoczecia2";
            this.f_dataRozpoczecia2.OddRow = false;
            this.f_dataRozpoczecia2.ReadOnly = true;
            this.f_dataRozpoczecia2.Size = new System.Drawing.Size(344, 25);
            this.f_dataRozpoczecia2.TabIndex = 8;
            this.f_dataRozpoczecia2.Value = new System.DateTime(2017, 8, 24, 21, 45, 59, 799);
            // 
            // f_dataRozpoczecia2.ValueControl
            // 
            this.f_dataRozpoczecia2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dataRozpoczecia2.ValueControl.Enabled = false;
            this.f_dataRozpoczecia2.ValueControl.Error = false;
            this.f_dataRozpoczecia2.ValueControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dataRozpoczecia2.ValueControl.Location = new System.Drawing.Point(151, 2);
            this.f_dataRozpoczecia2.ValueControl.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.f_dataRozpoczecia2.ValueControl.Name = "adDate1";
            this.f_dataRozpoczecia2.ValueControl.Size = new System.Drawing.Size(1, 21);
            this.f_dataRozpoczecia2.ValueControl.TabIndex = 2;
            this.f_dataRozpoczecia2.ValueControl.Value = new System.DateTime(2017, 8, 24, 21, 45, 59, 799);
            this.f_dataRozpoczecia2.ValueControl.Visible = false;
            // 
            // f_dataRozpoczecia2.ValueDisabledControl
            // 
            this.f_dataRozpoczecia2.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_dataRozpoczecia2.ValueDisabledControl.EditValue = "24.08.2017 21:45";
            this.f_dataRozpoczecia2.ValueDisabledControl.Error = false;
            this.f_dataRozpoczecia2.ValueDisabledControl.LinkMode = false;
            this.f_dataRozpoczecia2.ValueDisabledControl.Location = new System.Drawing.Point(113, 4);
            this.f_dataRozpoczecia2.ValueDisabledControl.Name = "adText1";
            this.f_dataRozpoczecia2.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_dataRozpoczecia2.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_dataRozpoczecia2.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_dataRozpoczecia2.ValueDisabledControl.TabIndex = 3;
            this.f_dataRozpoczecia2.ValueDisabledControl.TextBack = "";
            // 
            // f_czasNormy2
            // 
            this.f_czasNormy2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_czasNormy2.Caption = "Czas według Normy:";
            this.f_czasNormy2.CaptionWidth = 110F;
            this.f_czasNormy2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czasNormy2.Error = false;
            this.f_czasNormy2.LinkMode = false;
            this.f_czasNormy2.Location = new System.Drawing.Point(1, 105);
            this.f_czasNormy2.Margin = new System.Windows.Forms.Padding(0);
            this.f_czasNormy2.Name = "f_czasNormy2";
            this.f_czasNormy2.OddRow = false;
            this.f_czasNormy2.ReadOnly = true;
            this.f_czasNormy2.Size = new System.Drawing.Size(344, 25);
            this.f_czasNormy2.TabIndex = 11;
            this.f_czasNormy2.TextBack = "";
            this.f_czasNormy2.TylkoCyfry = false;
            this.f_czasNormy2.Value = "";
            // 
            // f_czasNormy2.ValueControl
            // 
            this.f_czasNormy2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_czasNormy2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czasNormy2.ValueControl.EditValue = "";
            this.f_czasNormy2.ValueControl.Error = false;
            this.f_czasNormy2.ValueControl.LinkMode = false;
            this.f_czasNormy2.ValueControl.Location = new System.Drawing.Point(112, 2);
            this.f_czasNormy2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_czasNormy2.ValueControl.Name = "adText21";
            this.f_czasNormy2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_czasNormy2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_czasNormy2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_czasNormy2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_czasNormy2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_czasNormy2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_czasNormy2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_czasNormy2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_czasNormy2.ValueControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_czasNormy2.ValueControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_czasNormy2.ValueControl.Properties.AutoHeight = false;
            this.f_czasNormy2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_czasNormy2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_czasNormy2.ValueControl.Properties.ReadOnly = true;
            this.f_czasNormy2.ValueControl.Size = new System.Drawing.Size(230, 21);
            this.f_czasNormy2.ValueControl.TabIndex = 2;
            this.f_czasNormy2.ValueControl.TextBack = "";
            // 
            // f_wariantNormy2
            // 
            this.f_wariantNormy2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_wariantNormy2.Caption = "Wariant Normy:";
            this.f_wariantNormy2.CaptionWidth = 110F;
            this.tableLayoutPanel4.SetColumnSpan(this.f_wariantNormy2, 2);
            this.f_wariantNormy2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wariantNormy2.Error = false;
            this.f_wariantNormy2.LinkMode = false;
            this.f_wariantNormy2.Location = new System.Drawing.Point(1, 79);
            this.f_wariantNormy2.Margin = new System.Windows.Forms.Padding(0);
            this.f_wariantNormy2.Name = "f_wariantNormy2";
            this.f_wariantNormy2.OddRow = true;
            this.f_wariantNormy2.ReadOnly = true;
            this.f_wariantNormy2.Size = new System.Drawing.Size(689, 25);
            this.f_wariantNormy2.TabIndex = 14;
            this.f_wariantNormy2.TextBack = "";
            this.f_wariantNormy2.TylkoCyfry = false;
            this.f_wariantNormy2.Value = "";
            // 
            // f_wariantNormy2.ValueControl
            // 
            this.f_wariantNormy2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_wariantNormy2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wariantNormy2.ValueControl.EditValue = "";
            this.f_wariantNormy2.ValueControl.Error = false;
            this.f_wariantNormy2.ValueControl.LinkMode = false;
            this.f_wariantNormy2.ValueControl.Location = new System.Drawing.Point(112, 2);
            this.f_wariantNormy2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_wariantNormy2.ValueControl.Name = "adText21";
            this.f_wariantNormy2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_wariantNormy2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_wariantNormy2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_wariantNormy2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_wariantNormy2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_wariantNormy2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_wariantNormy2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_wariantNormy2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_wariantNormy2.ValueControl.Properties.AutoHeight = false;
            this.f_wariantNormy2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_wariantNormy2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_wariantNormy2.ValueControl.Properties.ReadOnly = true;
            this.f_wariantNormy2.ValueControl.Size = new System.Drawing.Size(575, 21);
            this.f_wariantNormy2.ValueControl.TabIndex = 2;
            this.f_wariantNormy2.ValueControl.TextBack = "";
            // 
            // f_pracownik2
            // 
            this.f_pracownik2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_pracownik2.Caption = "Pracownik:";
            this.f_pracownik2.CaptionWidth = 110F;
            this.f_pracownik2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pracownik2.Error = false;
            this.f_pracownik2.LinkMode = false;
            this.f_pracownik2.Location = new System.Drawing.Point(691, 27);
            this.f_pracownik2.Margin = new System.Windows.Forms.Padding(0);
            this.f_pracownik2.Name = "f_pracownik2";
            this.f_pracownik2.OddRow = true;
            this.f_pracownik2.ReadOnly = true;
            this.f_pracownik2.Size = new System.Drawing.Size(345, 25);
            this.f_pracownik2.TabIndex = 0;
            this.f_pracownik2.TextBack = "";
            this.f_pracownik2.TylkoCyfry = false;
            this.f_pracownik2.Value = "";
            // 
            // f_pracownik2.ValueControl
            // 
            this.f_pracownik2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_pracownik2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pracownik2.ValueControl.EditValue = "";
            this.f_pracownik2.ValueControl.Error = false;
            this.f_pracownik2.ValueControl.LinkMode = false;
            this.f_pracownik2.ValueControl.Location = new System.Drawing.Point(112, 2);
            this.f_pracownik2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_pracownik2.ValueControl.Name = "adText21";
            this.f_pracownik2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_pracownik2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_pracownik2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_pracownik2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_pracownik2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_pracownik2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_pracownik2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_pracownik2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_pracownik2.ValueControl.Properties.AutoHeight = false;
            this.f_pracownik2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_pracownik2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_pracownik2.ValueControl.Properties.ReadOnly = true;
            this.f_pracownik2.ValueControl.Size = new System.Drawing.Size(231, 21);
            this.f_pracownik2.ValueControl.TabIndex = 2;
            this.f_pracownik2.ValueControl.TextBack = "";
            // 
            // f_stacjaRobocza
            // 
            this.f_stacjaRobocza.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_stacjaRobocza.Caption = "Stacja robocza:";
            this.f_stacjaRobocza.CaptionWidth = 110F;
            this.f_stacjaRobocza.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_stacjaRobocza.Error = false;
            this.f_stacjaRobocza.LinkMode = false;
            this.f_stacjaRobocza.Location = new System.Drawing.Point(1, 131);
            this.f_stacjaRobocza.Margin = new System.Windows.Forms.Padding(0);
            this.f_stacjaRobocza.Name = "f_stacjaRobocza";
            this.f_stacjaRobocza.OddRow = true;
            this.f_stacjaRobocza.ReadOnly = true;
            this.f_stacjaRobocza.Size = new System.Drawing.Size(344, 25);
            this.f_stacjaRobocza.TabIndex = 2;
            this.f_stacjaRobocza.TextBack = "";
            this.f_stacjaRobocza.TylkoCyfry = false;
            this.f_stacjaRobocza.Value = "";
            // 
            // f_stacjaRobocza.ValueControl
            // 
            this.f_stacjaRobocza.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_stacjaRobocza.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_stacjaRobocza.ValueControl.EditValue = "";
            this.f_stacjaRobocza.ValueControl.Error = false;
            this.f_stacjaRobocza.ValueControl.LinkMode = false;
            this.f_stacjaRobocza.ValueControl.Location = new System.Drawing.Point(112, 2);
            this.f_stacjaRobocza.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_stacjaRobocza.ValueControl.Name = "adText21";
            this.f_stacjaRobocza.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_stacjaRobocza.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_stacjaRobocza.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_stacjaRobocza.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_stacjaRobocza.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_stacjaRobocza.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_stacjaRobocza.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_stacjaRobocza.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_stacjaRobocza.ValueControl.Properties.AutoHeight = false;
            this.f_stacjaRobocza.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_stacjaRobocza.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_stacjaRobocza.ValueControl.Properties.ReadOnly = true;
            this.f_stacjaRobocza.ValueControl.Size = new System.Drawing.Size(230, 21);
            this.f_stacjaRobocza.ValueControl.TabIndex = 2;
            this.f_stacjaRobocza.ValueControl.TextBack = "";
            // 
            // f_kierownik2
            // 
            this.f_kierownik2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_kierownik2.Caption = "Kierownik:";
            this.f_kierownik2.CaptionWidth = 110F;
            this.f_kierownik2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kierownik2.Error = false;
            this.f_kierownik2.LinkMode = false;
            this.f_kierownik2.Location = new System.Drawing.Point(1, 27);
            this.f_kierownik2.Margin = new System.Windows.Forms.Padding(0);
            this.f_kierownik2.Name = "f_kierownik2";
            this.f_kierownik2.OddRow = true;
            this.f_kierownik2.ReadOnly = true;
            this.f_kierownik2.Size = new System.Drawing.Size(344, 25);
            this.f_kierownik2.TabIndex = 6;
            this.f_kierownik2.TextBack = "";
            this.f_kierownik2.TylkoCyfry = false;
            this.f_kierownik2.Value = "";
            // 
            // f_kierownik2.ValueControl
            // 
            this.f_kierownik2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_kierownik2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kierownik2.ValueControl.EditValue = "";
            this.f_kierownik2.ValueControl.Error = false;
            this.f_kierownik2.ValueControl.LinkMode = false;
            this.f_kierownik2.ValueControl.Location = new System.Drawing.Point(112, 2);
            this.f_kierownik2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_kierownik2.ValueControl.Name = "adText21";
            this.f_kierownik2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_kierownik2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_kierownik2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_kierownik2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_kierownik2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_kierownik2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_kierownik2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_kierownik2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_kierownik2.ValueControl.Properties.AutoHeight = false;
            this.f_kierownik2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_kierownik2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_kierownik2.ValueControl.Properties.ReadOnly = true;
            this.f_kierownik2.ValueControl.Size = new System.Drawing.Size(230, 21);
            this.f_kierownik2.ValueControl.TabIndex = 2;
            this.f_kierownik2.ValueControl.TextBack = "";
            // 
            // f_dataZakonczenia2
            // 
            this.f_dataZakonczenia2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_dataZakonczenia2.Caption = "Data zakończenia:";
            this.f_dataZakonczenia2.CaptionWidth = 110F;
            this.f_dataZakonczenia2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dataZakonczenia2.Error = false;
            this.f_dataZakonczenia2.Format = "dd.MM.yyyy HH:mm";
            this.f_dataZakonczenia2.Location = new System.Drawing.Point(346, 53);
            this.f_dataZakonczenia2.Margin = new System.Windows.Forms.Padding(0);
            this.f_dataZakonczenia2.Name = "f_dataZakonczenia2";
            this.f_dataZakonczenia2.OddRow = false;
            this.f_dataZakonczenia2.ReadOnly = true;
            this.f_dataZakonczenia2.Size = new System.Drawing.Size(344, 25);
            this.f_dataZakonczenia2.TabIndex = 9;
            this.f_dataZakonczenia2.Value = new System.DateTime(2017, 8, 24, 21, 45, 59, 799);
            // 
            // f_dataZakonczenia2.ValueControl
            // 
            this.f_dataZakonczenia2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dataZakonczenia2.ValueControl.Enabled = false;
            this.f_dataZakonczenia2.ValueControl.Error = false;
            this.f_dataZakonczenia2.ValueControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dataZakonczenia2.ValueControl.Location = new System.Drawing.Point(151, 2);
            this.f_dataZakonczenia2.ValueControl.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.f_dataZakonczenia2.ValueControl.Name = "adDate1";
            this.f_dataZakonczenia2.ValueControl.Size = new System.Drawing.Size(1, 21);
            this.f_dataZakonczenia2.ValueControl.TabIndex = 2;
            this.f_dataZakonczenia2.ValueControl.Value = new System.DateTime(2017, 8, 24, 21, 45, 59, 799);
            this.f_dataZakonczenia2.ValueControl.Visible = false;
            // 
            // f_dataZakonczenia2.ValueDisabledControl
            // 
            this.f_dataZakonczenia2.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_dataZakonczenia2.ValueDisabledControl.EditValue = "24.08.2017 21:45";
            this.f_dataZakonczenia2.ValueDisabledControl.Error = false;
            this.f_dataZakonczenia2.ValueDisabledControl.LinkMode = false;
            this.f_dataZakonczenia2.ValueDisabledControl.Location = new System.Drawing.Point(113, 4);
            this.f_dataZakonczenia2.ValueDisabledControl.Name = "adText1";
            this.f_dataZakonczenia2.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_dataZakonczenia2.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_dataZakonczenia2.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_dataZakonczenia2.ValueDisabledControl.TabIndex = 3;
            this.f_dataZakonczenia2.ValueDisabledControl.TextBack = "";
            // 
            // f_procentNormy2
            // 
            this.f_procentNormy2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_procentNormy2.Caption = "Procent Normy:";
            this.f_procentNormy2.CaptionWidth = 110F;
            this.f_procentNormy2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_procentNormy2.Error = false;
            this.f_procentNormy2.LinkMode = false;
            this.f_procentNormy2.Location = new System.Drawing.Point(346, 105);
            this.f_procentNormy2.Margin = new System.Windows.Forms.Padding(0);
            this.f_procentNormy2.Name = "f_procentNormy2";
            this.f_procentNormy2.OddRow = false;
            this.f_procentNormy2.ReadOnly = true;
            this.f_procentNormy2.Size = new System.Drawing.Size(344, 25);
            this.f_procentNormy2.TabIndex = 12;
            this.f_procentNormy2.TextBack = "";
            this.f_procentNormy2.TylkoCyfry = false;
            this.f_procentNormy2.Value = "";
            // 
            // f_procentNormy2.ValueControl
            // 
            this.f_procentNormy2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_procentNormy2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_procentNormy2.ValueControl.EditValue = "";
            this.f_procentNormy2.ValueControl.Error = false;
            this.f_procentNormy2.ValueControl.LinkMode = false;
            this.f_procentNormy2.ValueControl.Location = new System.Drawing.Point(112, 2);
            this.f_procentNormy2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_procentNormy2.ValueControl.Name = "adText21";
            this.f_procentNormy2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_procentNormy2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_procentNormy2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_procentNormy2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_procentNormy2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_procentNormy2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_procentNormy2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_procentNormy2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_procentNormy2.ValueControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_procentNormy2.ValueControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_procentNormy2.ValueControl.Properties.AutoHeight = false;
            this.f_procentNormy2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_procentNormy2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_procentNormy2.ValueControl.Properties.ReadOnly = true;
            this.f_procentNormy2.ValueControl.Size = new System.Drawing.Size(230, 21);
            this.f_procentNormy2.ValueControl.TabIndex = 2;
            this.f_procentNormy2.ValueControl.TextBack = "";
            // 
            // f_rodzajPrzygotowania2
            // 
            this.f_rodzajPrzygotowania2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_rodzajPrzygotowania2.Caption = "Przygotowanie:";
            this.f_rodzajPrzygotowania2.CaptionWidth = 110F;
            this.f_rodzajPrzygotowania2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rodzajPrzygotowania2.Error = false;
            this.f_rodzajPrzygotowania2.LinkMode = false;
            this.f_rodzajPrzygotowania2.Location = new System.Drawing.Point(691, 131);
            this.f_rodzajPrzygotowania2.Margin = new System.Windows.Forms.Padding(0);
            this.f_rodzajPrzygotowania2.Name = "f_rodzajPrzygotowania2";
            this.f_rodzajPrzygotowania2.OddRow = true;
            this.f_rodzajPrzygotowania2.ReadOnly = true;
            this.f_rodzajPrzygotowania2.Size = new System.Drawing.Size(345, 25);
            this.f_rodzajPrzygotowania2.TabIndex = 15;
            this.f_rodzajPrzygotowania2.TextBack = "";
            this.f_rodzajPrzygotowania2.TylkoCyfry = false;
            this.f_rodzajPrzygotowania2.Value = "";
            // 
            // f_rodzajPrzygotowania2.ValueControl
            // 
            this.f_rodzajPrzygotowania2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_rodzajPrzygotowania2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rodzajPrzygotowania2.ValueControl.EditValue = "";
            this.f_rodzajPrzygotowania2.ValueControl.Error = false;
            this.f_rodzajPrzygotowania2.ValueControl.LinkMode = false;
            this.f_rodzajPrzygotowania2.ValueControl.Location = new System.Drawing.Point(112, 2);
            this.f_rodzajPrzygotowania2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_rodzajPrzygotowania2.ValueControl.Name = "adText21";
            this.f_rodzajPrzygotowania2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_rodzajPrzygotowania2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_rodzajPrzygotowania2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_rodzajPrzygotowania2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_rodzajPrzygotowania2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_rodzajPrzygotowania2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_rodzajPrzygotowania2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_rodzajPrzygotowania2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_rodzajPrzygotowania2.ValueControl.Properties.AutoHeight = false;
            this.f_rodzajPrzygotowania2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_rodzajPrzygotowania2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_rodzajPrzygotowania2.ValueControl.Properties.ReadOnly = true;
            this.f_rodzajPrzygotowania2.ValueControl.Size = new System.Drawing.Size(231, 21);
            this.f_rodzajPrzygotowania2.ValueControl.TabIndex = 2;
            this.f_rodzajPrzygotowania2.ValueControl.TextBack = "";
            // 
            // f_uwagipracownika2
            // 
            this.f_uwagipracownika2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_uwagipracownika2.Caption = "Uwagi Pracownika:";
            this.f_uwagipracownika2.CaptionWidth = 110F;
            this.tableLayoutPanel4.SetColumnSpan(this.f_uwagipracownika2, 3);
            this.f_uwagipracownika2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwagipracownika2.Error = false;
            this.f_uwagipracownika2.LinkMode = false;
            this.f_uwagipracownika2.Location = new System.Drawing.Point(1, 183);
        }
    }
}
