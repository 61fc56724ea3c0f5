using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
	partial class P_Handlowy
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

		/// <summary> 
		/// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
		/// jej zawartości w edytorze kodu.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel2 = new TableLayoutPanel();
			this.adGrupa2 = new adKontrolki.adGrupa();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.adLabel1 = new adKontrolki.GridScheme.adLabel();
			this.f_kreatorBrygada = new System.Windows.Forms.CheckBox();
			this.adLabel3 = new adKontrolki.GridScheme.adLabel();
			this.f_kreatorNorma = new CheckBox();
			this.adLabel2 = new adKontrolki.GridScheme.adLabel();
			this.f_kreatorStanyPP = new CheckBox();
			this.adLabel4 = new adKontrolki.GridScheme.adLabel();
			this.f_korzystajZmagazynu = new CheckBox();
			this.adLabel5 = new adKontrolki.GridScheme.adLabel();
			this.f_nieScalaj = new CheckBox();
			this.adLabel6 = new adKontrolki.GridScheme.adLabel();
			this.f_zarzadzanieWyrobem = new CheckBox();
			this.adLabel7 = new adKontrolki.GridScheme.adLabel();
			this.f_vendero = new CheckBox();
			this.adLabel8 = new adKontrolki.GridScheme.adLabel();
			this.f_odznaczajPozycje = new CheckBox();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).BeginInit();
			this.adGrupa2.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();			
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
			this.tableLayoutPanel2.Size = new System.Drawing.Size(969, 603);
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
			this.adGrupa2.Size = new System.Drawing.Size(963, 597);
			this.adGrupa2.TabIndex = 1;
			this.adGrupa2.Text = "Ustawienia modułu handlowego";
			this.adGrupa2.Zwiniety = false;
			this.adGrupa2.ZwinOdwrotneIkony = false;
			this.adGrupa2.ZwinRozwin = false;
			// 
			// tableLayoutPanel1
			//
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 533));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 237));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.adLabel1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.f_kreatorBrygada, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.adLabel3, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.f_kreatorNorma, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.adLabel2, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.f_kreatorStanyPP, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.adLabel4, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.f_korzystajZmagazynu, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.adLabel5, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.f_nieScalaj, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.adLabel6, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.f_zarzadzanieWyrobem, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.adLabel7, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.f_vendero, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.adLabel8, 0, 8);
			this.tableLayoutPanel1.Controls.Add(this.f_odznaczajPozycje, 1, 8);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 24);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 12;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(959, 571);
			this.tableLayoutPanel1.TabIndex = 4;
			// 
			// adLabel1
			//
			this.adLabel1.AutoSize = true;
			this.adLabel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adLabel1.ForeColor = System.Drawing.Color.Black;
			this.adLabel1.Location = new System.Drawing.Point(3, 5);
			this.adLabel1.Name = "adLabel1";
			this.adLabel1.Size = new System.Drawing.Size(297, 16);
			this.adLabel1.TabIndex = 1;
			this.adLabel1.Text = "Wybór Brygady w kreatorze Zleceń produkcyjnych:";
			// 
			// f_kreatorBrygada
			//
			this.f_kreatorBrygada.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.f_kreatorBrygada, 2);
			this.f_kreatorBrygada.ForeColor = System.Drawing.Color.Black;
			this.f_kreatorBrygada.Location = new System.Drawing.Point(536, 8);
			this.f_kreatorBrygada.Name = "f_kreatorBrygada";
			this.f_kreatorBrygada.Size = new System.Drawing.Size(98, 17);
			this.f_kreatorBrygada.TabIndex = 0;
			this.f_kreatorBrygada.Text = "Wybór Brygady";
			this.f_kreatorBrygada.UseVisualStyleBackColor = true;
			this.f_kreatorBrygada.CheckedChanged += new System.EventHandler(this.f_kreatorBrygada_CheckedChanged);
			// 
			// adLabel3
			//
			this.adLabel3.AutoSize = true;
			this.adLabel3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adLabel3.ForeColor = System.Drawing.Color.Black;
			this.adLabel3.Location = new System.Drawing.Point(3, 35);
			this.adLabel3.Name = "adLabel3";
			this.adLabel3.Size = new System.Drawing.Size(345, 16);
			this.adLabel3.TabIndex = 1;
			this.adLabel3.Text = "Wybór Normy produkcji w kreatorze Zleceń produkcyjnych:";
			// 
			// f_kreatorNorma
			// 
			this.f_kreatorNorma.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.f_kreatorNorma, 2);
			this.f_kreatorNorma.ForeColor = System.Drawing.Color.Black;
			this.f_kreatorNorma.Location = new System.Drawing.Point(536, 38);
			this.f_kreatorNorma.Name = "f_kreatorNorma";
			this.f_kreatorNorma.Size = new System.Drawing.Size(136, 17);
			this.f_kreatorNorma.TabIndex = 1;
			this.f_kreatorNorma.Text = "Wybór Normy produkcji";
			this.f_kreatorNorma.UseVisualStyleBackColor = true;
			this.f_kreatorNorma.CheckedChanged += new System.EventHandler(this.f_kreatorNorma_CheckedChanged);
			// 
			// adLabel2
			// 
			this.adLabel2.AutoSize = true;
			this.adLabel2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adLabel2.ForeColor = System.Drawing.Color.Black;
			this.adLabel2.Location = new System.Drawing.Point(3, 65);
			this.adLabel2.Name = "adLabel2";
			this.adLabel2.Size = new System.Drawing.Size(515, 32);
			this.adLabel2.TabIndex = 1;
			this.adLabel2.Text = "Obliczanie stanów magazynowych półproduktów z uwzględnieniem aktualnie trwających produkcji:";
			// 
			// f_kreatorStanyPP
			// 
			this.f_kreatorStanyPP.AutoSize = true;
			this.f_kreatorStanyPP.ForeColor = System.Drawing.Color.Black;
			this.f_kreatorStanyPP.Location = new System.Drawing.Point(536, 68);
			this.f_kreatorStanyPP.Name = "f_kreatorStanyPP";
			this.f_kreatorStanyPP.Size = new System.Drawing.Size(176, 17);
			this.f_kreatorStanyPP.TabIndex = 1;
			this.f_kreatorStanyPP.Text = "Stany półproduktów z produkcji";
			this.f_kreatorStanyPP.UseVisualStyleBackColor = true;
			this.f_kreatorStanyPP.CheckedChanged += new System.EventHandler(this.f_kreatorStanyPP_CheckedChanged);
			// 
			// adLabel4
			// 
			this.adLabel4.AutoSize = true;
			this.adLabel4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adLabel4.ForeColor = System.Drawing.Color.Black;
			this.adLabel4.Location = new System.Drawing.Point(3, 115);
			this.adLabel4.Name = "adLabel4";
			this.adLabel4.Size = new System.Drawing.Size(521, 16);
			this.adLabel4.TabIndex = 1;
			this.adLabel4.Text = "Opcja niekorzystania z zapasów dla konkretnej pozycji w kreatorze Zleceń produkcyjnych:";
			// 
			// f_korzystajZmagazynu
			// 
			this.f_korzystajZmagazynu.AutoSize = true;
			this.f_korzystajZmagazynu.ForeColor = System.Drawing.Color.Black;
			this.f_korzystajZmagazynu.Location = new System.Drawing.Point(536, 118);
			this.f_korzystajZmagazynu.Name = "f_korzystajZmagazynu";
			this.f_korzystajZmagazynu.Size = new System.Drawing.Size(157, 17);
			this.f_korzystajZmagazynu.TabIndex = 1;
			this.f_korzystajZmagazynu.Text = "Opcja korzystaj z magazynu";
			this.f_korzystajZmagazynu.UseVisualStyleBackColor = true;
			this.f_korzystajZmagazynu.CheckedChanged += new System.EventHandler(this.f_korzystajZmagazynu_CheckedChanged);
			// 
			// adLabel5
			//
			this.adLabel5.AutoSize = true;
			this.adLabel5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adLabel5.ForeColor = System.Drawing.Color.Black;
			this.adLabel5.Location = new System.Drawing.Point(3, 145);
			this.adLabel5.Name = "adLabel5";
			this.adLabel5.Size = new System.Drawing.Size(290, 16);
			this.adLabel5.TabIndex = 1;
			this.adLabel5.Text = "Nie scalaj pozycji ZK dla takich samych wyrobów:";
			// 
			// f_nieScalaj
			// 
			this.f_nieScalaj.AutoSize = true;
			this.f_nieScalaj.ForeColor = System.Drawing.Color.Black;
			this.f_nieScalaj.Location = new System.Drawing.Point(536, 148);
			this.f_nieScalaj.Name = "f_nieScalaj";
			this.f_nieScalaj.Size = new System.Drawing.Size(124, 17);
			this.f_nieScalaj.TabIndex = 1;
			this.f_nieScalaj.Text = "Nie scalaj pozycji ZK";
			this.f_nieScalaj.UseVisualStyleBackColor = true;
			this.f_nieScalaj.CheckedChanged += new System.EventHandler(this.f_nieScalaj_CheckedChanged);
			// 
			// adLabel6
			// 
			this.adLabel6.AutoSize = true;
			this.adLabel6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adLabel6.ForeColor = System.Drawing.Color.Black;
			this.adLabel6.Location = new System.Drawing.Point(3, 175);
			this.adLabel6.Name = "adLabel6";
			this.adLabel6.Size = new System.Drawing.Size(289, 16);
			this.adLabel6.TabIndex = 1;
			this.adLabel6.Text = "Opcja zarządzania wyrobem z poziomu kreatora:";
			// 
			// f_zarzadzanieWyrobem
			// 
			this.f_zarzadzanieWyrobem.AutoSize = true;
			this.f_zarzadzanieWyrobem.ForeColor = System.Drawing.Color.Black;
			this.f_zarzadzanieWyrobem.Location = new System.Drawing.Point(536, 178);
			this.f_zarzadzanieWyrobem.Name = "f_zarzadzanieWyrobem";
			this.f_zarzadzanieWyrobem.Size = new System.Drawing.Size(129, 17);
			this.f_zarzadzanieWyrobem.TabIndex = 1;
			this.f_zarzadzanieWyrobem.Text = "Zarządzanie wyrobem";
			this.f_zarzadzanieWyrobem.UseVisualStyleBackColor = true;
			this.f_zarzadzanieWyrobem.CheckedChanged += new System.EventHandler(this.f_zarzadzanieWyrobem_CheckedChanged);
			// 
			// adLabel7
			// 
			this.adLabel7.AutoSize = true;
			this.adLabel7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adLabel7.ForeColor = System.Drawing.Color.Black;
			this.adLabel7.Location = new System.Drawing.Point(3, 205);
			this.adLabel7.Name = "adLabel7";
			this.adLabel7.Size = new System.Drawing.Size(137, 16);
			this.adLabel7.TabIndex = 1;
			this.adLabel7.Text = "Informacje z Vendero:";
			// 
			// f_vendero
			// 
			this.f_vendero.AutoSize = true;
			this.f_vendero.ForeColor = System.Drawing.Color.Black;
			this.f_vendero.Location = new System.Drawing.Point(536, 208);
			this.f_vendero.Name = "f_vendero";
			this.f_vendero.Size = new System.Drawing.Size(118, 17);
			this.f_vendero.TabIndex = 1;
			this.f_vendero.Text = "Informacje Vendero";
			this.f_vendero.UseVisualStyleBackColor = true;
			this.f_vendero.CheckedChanged += new System.EventHandler(this.f_vendero_CheckedChanged);
			// 
			// adLabel8
			// 
			this.adLabel8.AutoSize = true;
			this.adLabel8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adLabel8.ForeColor = System.Drawing.Color.Black;
			this.adLabel8.Location = new System.Drawing.Point(3, 235);
			this.adLabel8.Name = "adLabel8";
			this.adLabel8.Size = new System.Drawing.Size(289, 16);
			this.adLabel8.TabIndex = 1;
			this.adLabel8.Text = "Odznaczaj pozycje ZK które są już produkowane:";
			// 
			// f_odznaczajPozycje
			// 
			this.f_odznaczajPozycje.AutoSize = true;
			this.f_odznaczajPozycje.ForeColor = System.Drawing.Color.Black;
			this.f_odznaczajPozycje.Location = new System.Drawing.Point(536, 238);
			this.f_odznaczajPozycje.Name = "f_odznaczajPozycje";
			this.f_odznaczajPozycje.Size = new System.Drawing.Size(216, 17);
			this.f_odznaczajPozycje.TabIndex = 1;
			this.f_odznaczajPozycje.Text = "Odznaczaj produkowane już pozycje ZK";
			this.f_odznaczajPozycje.UseVisualStyleBackColor = true;
			this.f_odznaczajPozycje.CheckedChanged += new System.EventHandler(this.f_odznaczajPozycje_CheckedChanged);
			// 
			// P_Handlowy
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.tableLayoutPanel2);
			this.Name = "P_Handlowy";
			this.Size = new System.Drawing.Size(969, 603);
			this.tableLayoutPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).EndInit();
			this.adGrupa2.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}

        private TableLayoutPanel tableLayoutPanel2;
		private adKontrolki.adGrupa adGrupa2;		
		private TableLayoutPanel tableLayoutPanel1;
		private adKontrolki.GridScheme.adLabel adLabel1;
		private CheckBox f_kreatorBrygada;
		private adKontrolki.GridScheme.adLabel adLabel3;
		private CheckBox f_kreatorNorma;
		private adKontrolki.GridScheme.adLabel adLabel2;
		private CheckBox f_kreatorStanyPP;
		private adKontrolki.GridScheme.adLabel adLabel4;
		private CheckBox f_korzystajZmagazynu;
		private adKontrolki.GridScheme.adLabel adLabel5;
		private CheckBox f_nieScalaj;
		private adKontrolki.GridScheme.adLabel adLabel6;
		private CheckBox f_zarzadzanieWyrobem;
		private adKontrolki.GridScheme.adLabel adLabel7;
		private CheckBox f_vendero;
		private adKontrolki.GridScheme.adLabel adLabel8;
		private CheckBox f_odznaczajPozycje;
	}
}
