using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using adKontrolki.GridScheme;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    // The form's designer part. It creates the controls that
    // F_KorygowanieProdukcji declares and wires the handlers its code defines, laid out plainly.
    partial class F_KorygowanieProdukcji
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.adGrupa2 = new adKontrolki.adGrupa();
            this.adGridControl1 = new adGridControl();
            this.gridView1 = new GridView();
            this.adGrupa3 = new adKontrolki.adGrupa();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.f_rozbij = new SimpleButton();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.f_anuluj = new SimpleButton();
            this.f_zapisz = new SimpleButton();
            this.f_pozZlecenie = new adKontrolki.Layout.adPoleText2();
            this.f_pozSymbol = new adKontrolki.Layout.adPoleText2();
            this.f_pozNazwa = new adKontrolki.Layout.adPoleText2();
            this.f_pozIlosc = new adKontrolki.Layout.adPoleText2();
            this.f_pozKontrahent = new adKontrolki.Layout.adPoleText2();
            this.f_pozTermin = new adKontrolki.Layout.adPoleDate();
            this.f_pozBrygada = new adKontrolki.Layout.adPoleText2();
            this.f_pozOpis = new adKontrolki.Layout.adPoleText2();
            this.f_pozUwagaZP = new adKontrolki.Layout.adPoleText2();
            this.f_pozUwagaPoz = new adKontrolki.Layout.adPoleText2();
            this.f_wpZlecenie = new adKontrolki.Layout.adPoleText2();
            this.f_wpStatus = new adKontrolki.Layout.adPoleText2();
            this.f_wpPracownik = new adKontrolki.Layout.adPoleGridLookUp();
            this.f_wpWariant = new adKontrolki.Layout.adPoleText2();
            this.f_wpNorma = new adKontrolki.Layout.adPoleText2();
            this.f_wpStacja = new adKontrolki.Layout.adPoleText2();
            this.f_wpHala = new adKontrolki.Layout.adPoleText2();
            this.f_wpBrygadzista = new adKontrolki.Layout.adPoleText2();
            this.f_wpDataRozpoczecia = new adKontrolki.Layout.adPoleDate();
            this.f_wpDataZakonczenia = new adKontrolki.Layout.adPoleDate();
            this.f_wpDataAkceptacji = new adKontrolki.Layout.adPoleDate();
            this.f_wpPrzydzielono = new adKontrolki.Layout.adPoleNumeric();
            this.f_wpWykonano = new adKontrolki.Layout.adPoleNumeric();
            this.f_wpProcent = new adKontrolki.Layout.adPoleText2();
            this.f_wpCzasPracy = new adKontrolki.Layout.adPoleText2();
            this.f_wpPremia = new adKontrolki.Layout.adPoleText2();
            this.f_wpPasujeStan = new adKontrolki.Layout.adPoleCheckBox();
            this.f_wpUwaga = new adKontrolki.Layout.adPoleText2();
            ((System.ComponentModel.ISupportInitialize)(this.adGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.adGrupa1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.adGrupa2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.adGrupa3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 165F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 235F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            // 
            // adGrupa1
            // 
            this.adGrupa1.Controls.Add(this.tableLayoutPanel3);
            this.adGrupa1.Dock = DockStyle.Fill;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Text = "Pozycja zlecenia";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50.0F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50.0F));
            this.tableLayoutPanel3.Controls.Add(this.f_pozZlecenie, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_pozSymbol, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_pozNazwa, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.f_pozIlosc, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.f_pozKontrahent, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.f_pozTermin, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.f_pozBrygada, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.f_pozOpis, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.f_pozUwagaZP, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.f_pozUwagaPoz, 1, 4);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 5;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.f_pozZlecenie.Caption = "Zlecenie:";
            this.f_pozZlecenie.Dock = DockStyle.Fill;
            this.f_pozZlecenie.Name = "f_pozZlecenie";
            this.f_pozSymbol.Caption = "Symbol:";
            this.f_pozSymbol.Dock = DockStyle.Fill;
            this.f_pozSymbol.Name = "f_pozSymbol";
            this.f_pozNazwa.Caption = "Nazwa:";
            this.f_pozNazwa.Dock = DockStyle.Fill;
            this.f_pozNazwa.Name = "f_pozNazwa";
            this.f_pozIlosc.Caption = "Ilość:";
            this.f_pozIlosc.Dock = DockStyle.Fill;
            this.f_pozIlosc.Name = "f_pozIlosc";
            this.f_pozKontrahent.Caption = "Kontrahent:";
            this.f_pozKontrahent.Dock = DockStyle.Fill;
            this.f_pozKontrahent.Name = "f_pozKontrahent";
            this.f_pozTermin.Caption = "Termin:";
            this.f_pozTermin.Dock = DockStyle.Fill;
            this.f_pozTermin.Name = "f_pozTermin";
            this.f_pozBrygada.Caption = "Brygada:";
            this.f_pozBrygada.Dock = DockStyle.Fill;
            this.f_pozBrygada.Name = "f_pozBrygada";
            this.f_pozOpis.Caption = "Opis:";
            this.f_pozOpis.Dock = DockStyle.Fill;
            this.f_pozOpis.Name = "f_pozOpis";
            this.f_pozUwagaZP.Caption = "Uwaga ZP:";
            this.f_pozUwagaZP.Dock = DockStyle.Fill;
            this.f_pozUwagaZP.Name = "f_pozUwagaZP";
            this.f_pozUwagaPoz.Caption = "Uwaga pozycji:";
            this.f_pozUwagaPoz.Dock = DockStyle.Fill;
            this.f_pozUwagaPoz.Name = "f_pozUwagaPoz";
            // 
            // adGrupa2
            // 
            this.adGrupa2.Controls.Add(this.adGridControl1);
            this.adGrupa2.Dock = DockStyle.Fill;
            this.adGrupa2.Name = "adGrupa2";
            this.adGrupa2.Text = "Wyniki produkcji";
            // 
            // adGridControl1
            // 
            this.adGridControl1.Dock = DockStyle.Fill;
            this.adGridControl1.MainView = this.gridView1;
            this.adGridControl1.Name = "adGridControl1";
            this.adGridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.adGridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
            // 
            // adGrupa3
            // 
            this.adGrupa3.Controls.Add(this.tableLayoutPanel4);
            this.adGrupa3.Dock = DockStyle.Fill;
            this.adGrupa3.Name = "adGrupa3";
            this.adGrupa3.Text = "Wynik produkcji";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            this.tableLayoutPanel4.Controls.Add(this.f_wpZlecenie, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.f_wpStatus, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.f_wpPracownik, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.f_wpWariant, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.f_wpNorma, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.f_wpStacja, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.f_wpHala, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.f_wpBrygadzista, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.f_wpDataRozpoczecia, 2, 2);
            this.tableLayoutPanel4.Controls.Add(this.f_wpDataZakonczenia, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.f_wpDataAkceptacji, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.f_wpPrzydzielono, 2, 3);
            this.tableLayoutPanel4.Controls.Add(this.f_wpWykonano, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.f_wpProcent, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.f_wpCzasPracy, 2, 4);
            this.tableLayoutPanel4.Controls.Add(this.f_wpPremia, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.f_wpPasujeStan, 1, 5);
            this.tableLayoutPanel4.Controls.Add(this.f_wpUwaga, 2, 5);
            this.tableLayoutPanel4.Controls.Add(this.f_rozbij, 0, 6);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 7;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.f_wpZlecenie.Caption = "Przydział:";
            this.f_wpZlecenie.Dock = DockStyle.Fill;
            this.f_wpZlecenie.Name = "f_wpZlecenie";
            this.f_wpStatus.Caption = "Status:";
            this.f_wpStatus.Dock = DockStyle.Fill;
            this.f_wpStatus.Name = "f_wpStatus";
            this.f_wpPracownik.Caption = "Pracownik:";
            this.f_wpPracownik.Dock = DockStyle.Fill;
            this.f_wpPracownik.Name = "f_wpPracownik";
            this.f_wpWariant.Caption = "Wariant:";
            this.f_wpWariant.Dock = DockStyle.Fill;
            this.f_wpWariant.Name = "f_wpWariant";
            this.f_wpNorma.Caption = "Norma:";
            this.f_wpNorma.Dock = DockStyle.Fill;
            this.f_wpNorma.Name = "f_wpNorma";
            this.f_wpStacja.Caption = "Stacja robocza:";
            this.f_wpStacja.Dock = DockStyle.Fill;
            this.f_wpStacja.Name = "f_wpStacja";
            this.f_wpHala.Caption = "Hala:";
            this.f_wpHala.Dock = DockStyle.Fill;
            this.f_wpHala.Name = "f_wpHala";
            this.f_wpBrygadzista.Caption = "Brygadzista:";
            this.f_wpBrygadzista.Dock = DockStyle.Fill;
            this.f_wpBrygadzista.Name = "f_wpBrygadzista";
            this.f_wpDataRozpoczecia.Caption = "Rozpoczęcie:";
            this.f_wpDataRozpoczecia.Dock = DockStyle.Fill;
            this.f_wpDataRozpoczecia.Name = "f_wpDataRozpoczecia";
            this.f_wpDataZakonczenia.Caption = "Zakończenie:";
            this.f_wpDataZakonczenia.Dock = DockStyle.Fill;
            this.f_wpDataZakonczenia.Name = "f_wpDataZakonczenia";
            this.f_wpDataAkceptacji.Caption = "Akceptacja:";
            this.f_wpDataAkceptacji.Dock = DockStyle.Fill;
            this.f_wpDataAkceptacji.Name = "f_wpDataAkceptacji";
            this.f_wpPrzydzielono.Caption = "Przydzielono:";
            this.f_wpPrzydzielono.Dock = DockStyle.Fill;
            this.f_wpPrzydzielono.Name = "f_wpPrzydzielono";
            this.f_wpWykonano.Caption = "Wykonano:";
            this.f_wpWykonano.Dock = DockStyle.Fill;
            this.f_wpWykonano.Name = "f_wpWykonano";
            this.f_wpProcent.Caption = "Procent normy:";
            this.f_wpProcent.Dock = DockStyle.Fill;
            this.f_wpProcent.Name = "f_wpProcent";
            this.f_wpCzasPracy.Caption = "Czas pracy:";
            this.f_wpCzasPracy.Dock = DockStyle.Fill;
            this.f_wpCzasPracy.Name = "f_wpCzasPracy";
            this.f_wpPremia.Caption = "Premia:";
            this.f_wpPremia.Dock = DockStyle.Fill;
            this.f_wpPremia.Name = "f_wpPremia";
            this.f_wpPasujeStan.Caption = "Pasuje stan:";
            this.f_wpPasujeStan.Dock = DockStyle.Fill;
            this.f_wpPasujeStan.Name = "f_wpPasujeStan";
            this.f_wpUwaga.Caption = "Uwaga:";
            this.f_wpUwaga.Dock = DockStyle.Fill;
            this.f_wpUwaga.Name = "f_wpUwaga";
            this.f_rozbij.Dock = DockStyle.Fill;
            this.f_rozbij.Name = "f_rozbij";
            this.f_rozbij.Text = "Rozbij";
            this.f_rozbij.Click += new System.EventHandler(this.f_rozbij_Click);
            this.f_wpPracownik.ValueControl.Properties.EditValueChanged += new System.EventHandler(this.f_wpPracownik_ValueControl_Properties_EditValueChanged);
            this.f_wpPasujeStan.ValueControl.Properties.EditValueChanged += new System.EventHandler(this.f_pasujeStan_ValueControl_Properties_EditValueChanged);
            this.f_wpDataRozpoczecia.ValueControl.ValueChanged += new System.EventHandler(this.f_wpDataRozpoczecia_ValueControl_ValueChanged);
            this.f_wpDataZakonczenia.ValueControl.ValueChanged += new System.EventHandler(this.f_wpDataZakonczenia_ValueControl_ValueChanged);
            this.f_wpUwaga.ValueControl.TextChanged += new System.EventHandler(this.f_wpUwaga_ValueControl_TextChanged);
            this.f_wpWykonano.ValueControl.ValueChanged += new System.EventHandler(this.f_wpWykonano_ValueControl_ValueChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel2.Controls.Add(this.f_anuluj, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_zapisz, 2, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.f_anuluj.Dock = DockStyle.Fill;
            this.f_anuluj.Name = "f_anuluj";
            this.f_anuluj.Text = "Anuluj";
            this.f_anuluj.Click += new System.EventHandler(this.f_anuluj_Click);
            this.f_zapisz.Dock = DockStyle.Fill;
            this.f_zapisz.Name = "f_zapisz";
            this.f_zapisz.Text = "Zapisz";
            this.f_zapisz.Click += new System.EventHandler(this.f_zapisz_Click);
            // 
            // F_KorygowanieProdukcji
            // 
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "F_KorygowanieProdukcji";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Korygowanie produkcji";
            this.FormClosed += new FormClosedEventHandler(this.F_KorygowanieProdukcji_FormClosed);
            this.Resize += new System.EventHandler(this.F_KorygowanieProdukcji_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adGridControl1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
