/*
 * Shows two grids, one of service technicians and one of service logs, and lets certain roles add
 * or edit technicians. Serwisanci_Przygotuj must run first: it creates the shared buffor that both
 * loaders clear and pass to the data reads, then fills both grids. Each loader fills its filter
 * options once, saves the grid layout, reads entities, and builds a DataTable whose first column
 * holds the entity itself. It then rebinds the grid and restores the layout. Add, edit and
 * double-click open F_Serwisant.PopUp and reload the technician grid only when it returns OK.
 */
using adKontrolki.GridScheme;
using adKontrolkiADVv2;
using Produkcja.Interfejs.Kierownictwo.Serwisanci;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using dordaVio;
using adKontrolki;
using adBazaProdukcja.Encje;
using Produkcja.Properties;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja
{
    public partial class Z_Serwisanci : UserControl
    {
        private _Buffor buffor;
        private bool tylkoSerwisanci;
        private Rola rola;

        public bool TylkoSerwisanci
        {
            get { return tylkoSerwisanci; }
            set
            {
                tylkoSerwisanci = value;

                if (value)
                {
                    // Row 1 holds the log group, so a height of 0 hides the logs. The row keeps
                    // SizeType.Percent, so 60 is weighed against row 0's 45 rather than meaning 60
                    // pixels.
                    this.tableLayoutPanel1.RowStyles[1].Height = 0;
                }
                else
                {
                    this.tableLayoutPanel1.RowStyles[1].Height = 60;
                }
            }
        }

        public Z_Serwisanci()
        {
            InitializeComponent();
        }


        public void Serwisanci_Przygotuj(Rola _rola, System.Collections.Generic.Dictionary<RodzajModulu, bool> moduly)
        {
            this.buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            this.rola = _rola;
            f_serwisanci_ZaladujListe(null, null);
            f_logi_ZaladujListe(null, null);

            // _rola and rola hold the same value here, so the buttons stay enabled only for Szef
            // or Serwisant; the double-click handler checks the same two roles.
            if (_rola != Rola.Szef && rola != Rola.Serwisant)
            {
                f_edytuj.Enabled = false;
                f_dodaj.Enabled = false;
            }
        }

        private void f_serwisanci_ZaladujListe(object sender, EventArgs e)
        {
            buffor.WyczyscBufory();

           

            // Options are added only on the first load; without the flag every reload would append
            // duplicate "tak"/"nie" entries.
            if (this.f_serwisanci.FiltryWczytane == false)
            {
                this.f_serwisanci.Filtr1.NapisDefault = "(dowolnie)";
                this.f_serwisanci.Filtr1.WartoscDefault = null;
                this.f_serwisanci.Filtr1.DodajOpcje(new FiltrOpcja("tak", true), false, false);
                this.f_serwisanci.Filtr1.DodajOpcje(new FiltrOpcja("nie", false), false, false);
                this.f_serwisanci.FiltryWczytane = true;
            }

            // The layout is saved before the columns are cleared and restored at the end, even
            // when the read fails and the grid is not rebound.
            this.f_serwisanci.ZalpamietajUklad();


            Serwisant[] liniiProd;
            if (Serwisant.Wczytaj_Wszystkie(out liniiProd, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor))
            {

                //--------------------------------------------------------
                //filtry
                //--------------------------------------------------------
                if ((bool?)this.f_serwisanci.Filtr1.WybranaOpcja?.Wartosc == true)
                    liniiProd = liniiProd.Where(s => s.Aktywny).ToArray();

                // Wartosc is unboxed to bool?, so the default option (null) passes neither test
                // and every technician is shown; choosing "tak" (true) keeps only active ones,
                // "nie" only inactive.
                if ((bool?)this.f_serwisanci.Filtr1.WybranaOpcja?.Wartosc == false)
                    liniiProd = liniiProd.Where(s => !s.Aktywny).ToArray();

                // Column 0 carries the Serwisant object so the edit handlers can read it back
                // through ItemArray[0]; it is hidden unless TrybSerwisowy is on.
                DataTable t = new DataTable();
                t.Columns.Add("Serwisant", typeof(Serwisant));
                t.Columns.Add("Imię", typeof(string));
                t.Columns.Add("Nazwisko", typeof(string));
                t.Columns.Add("Telefon", typeof(string));
                t.Columns.Add("Firma", typeof(string));
                t.Columns.Add("Adres firmy", typeof(string));
                t.Columns.Add("Ostatnie logowanie", typeof(DateTime));
                t.Columns.Add("Aktywny", typeof(bool));
                

                foreach (Serwisant p in liniiProd.OrderBy(s=>s.Imie))
                { 
                    t.Rows.Add(p, p.Imie, p.Nazwisko, p.Telefon, p.Firma, p.AdresFirmy, p.OstatnieLogowanie, p.Aktywny);
                }

                //--------------------------------------------------------

                this.f_serwisanci.GridControl.BeginUpdate();

                // Columns are cleared and the source reset to null so the grid rebuilds its
                // columns from the new table.
                this.f_serwisanci.GridView.Columns.Clear();
                this.f_serwisanci.GridControl.DataSource = null;
                this.f_serwisanci.GridControl.DataSource = t;

                if (!Ustawienia.Handler.TrybSerwisowy)
                    this.f_serwisanci.UkryjCalkowicieKolumny(0);

                // Indices 6 and 7 are "Ostatnie logowanie" and "Aktywny" in the table built above.
                this.f_serwisanci.WylaczFiltry(new int[] { 6, 7 }, null, this.f_serwisanci.Filtr1);

                // Column 6 is the DateTime column "Ostatnie logowanie".
                this.f_serwisanci.UstawTypDatyCzasu(6);

                this.f_serwisanci.GridControl.EndUpdate();
            }

            this.f_serwisanci.PrzywrocUklad();
        }

        private void f_logi_ZaladujListe(object sender, EventArgs e)
        {
            buffor.WyczyscBufory();

            LogSerwisowy[] liniiProd = null;
            if (this.f_logi.FiltryWczytane == false)
            {
                this.f_logi.Filtr1.NapisDefault = "(dowolnego)";
                this.f_logi.Filtr1.WartoscDefault = null;

                // This read does not pass buffor; each option's value is the Serwisant itself,
                // which is cast back when the logs are read.
                if (adBazaProdukcja.Encje.Serwisant.Wczytaj_Wszystkie(out var serwisanci, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                {
                    foreach (var serwisant in serwisanci)
                    {
                        this.f_logi.Filtr1.DodajOpcje(new FiltrOpcja(serwisant.ToString(), serwisant), false, false);
                    }
                }
                this.f_logi.FiltrDaty1.Visible = true;
                // The date filter starts at the current day, and that choice is also stored as its
                // default option.
                this.f_logi.FiltrDaty1.UstawWartosc(adFiltrDaty.adRodzajDaty.BiezacyDzien,true);
                this.f_logi.FiltrDaty1.OpcjaDomyslna = this.f_logi.FiltrDaty1.WybranaOpcja;

                this.f_logi.FiltryWczytane = true;
            }

            this.f_logi.ZalpamietajUklad();

            // With no technician selected, null is passed as the technician, together with the
            // date filter control itself.
            if (adBazaProdukcja.Encje.LogSerwisowy.WczytajWgSerwisantZOkresu(out liniiProd, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, this.f_logi.Filtr1.WybranaOpcja == null ? null : (Serwisant)this.f_logi.Filtr1.WybranaOpcja.Wartosc, this.f_logi.FiltrDaty1, buffor))
            {
                DataTable t = new DataTable();
                t.Columns.Add("Log", typeof(LogSerwisowy));
                t.Columns.Add("Serwisant", typeof(string));
                t.Columns.Add("Data", typeof(DateTime));
                t.Columns.Add("Rodzaj", typeof(string));
                t.Columns.Add("Nazwa", typeof(string));
                t.Columns.Add("Opis", typeof(string));

                // Logs are listed newest first; a log with no technician shows "(brak)".
                foreach (LogSerwisowy p in liniiProd.OrderByDescending(l=>l.Data))
                {
                    t.Rows.Add(p, p.Serwisant != null ? p.Serwisant.ToString() : "(brak)",  p.Data, p.Rodzaj, p.Nazwa, p.Opis);
                }

                //--------------------------------------------------------

                this.f_logi.GridControl.BeginUpdate();

                this.f_logi.GridView.Columns.Clear();
                this.f_logi.GridControl.DataSource = null;
                this.f_logi.GridControl.DataSource = t;

                if (!Ustawienia.Handler.TrybSerwisowy)
                    this.f_logi.UkryjCalkowicieKolumny(0);

                // Column 2 is "Data", the only DateTime column of the log table.
                this.f_logi.WylaczFiltry(new int[] { 2 }, this.f_logi.Filtr1);

                this.f_logi.UstawTypDatyCzasu(2);

                this.f_logi.GridControl.EndUpdate();
            }

            this.f_logi.PrzywrocUklad();
        }

        private void f_edytuj_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.f_serwisanci.GridView.SelectedRowsCount > 0)
                {
                    // With several rows selected, only the first selected row is edited; any
                    // exception in the lookup or dialog is swallowed.
                    DataRowView r = (DataRowView)this.f_serwisanci.GridView.GetRow(this.f_serwisanci.GridView.GetSelectedRows()[0]);
                    if (F_Serwisant.PopUp((Serwisant)r.Row.ItemArray[0]) == System.Windows.Forms.DialogResult.OK)
                    {
                        f_serwisanci_ZaladujListe(sender, e);
                    }
                }
            }
            catch { }
        }

        private void f_dodaj_Click(object sender, EventArgs e)
        {
            if (F_Serwisant.PopUp(null) == DialogResult.OK)
            {
                f_serwisanci_ZaladujListe(sender, e);
            }
        }

        private void f_serwisanci_GridView_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            try
            {
                if (rola == Rola.Szef || rola == Rola.Serwisant)
                {
                    // A RowClick with two clicks is treated as a double-click; single clicks do
                    // nothing.
                    if (e.Clicks == 2)
                    {
                        DataRowView r = (DataRowView)this.f_serwisanci.GridView.GetRow(e.RowHandle);
                        if (F_Serwisant.PopUp((Serwisant)r.Row.ItemArray[0]) == DialogResult.OK)
                        {
                            // The RowClick sender and args are passed on, but the loader does not
                            // use them.
                            f_serwisanci_ZaladujListe(sender, e);
                        }
                    }
                }
            }
            catch { }
        }
    }
}
