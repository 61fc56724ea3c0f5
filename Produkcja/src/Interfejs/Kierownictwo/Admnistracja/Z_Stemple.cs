/*
 * Shows login stamps in a read-only grid. Stemple_Przygotuj builds a new buffer over the three
 * program databases, keeps the role and runs the same load routine the grid's ZaladujListe event
 * calls. Each load clears the buffer, sets a default date filter once, saves the grid layout,
 * reads stamps for the filter's period, rebinds a freshly built table sorted newest first, and
 * restores the layout. Stemple_Przygotuj must run before any load, because loading uses the buffer
 * it creates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using DevExpress.XtraGrid.Views.Grid;
using adBazaProdukcja;
using adKontrolki.GridScheme;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja
{
    public partial class Z_Stemple : UserControl
    {
        private _Buffor buffor;
        private Rola rola;

        public Z_Stemple()
        {
            InitializeComponent();
        }

        public void Stemple_Przygotuj(Rola _rola, Dictionary<RodzajModulu, bool> moduly)
        {
            this.buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            this.rola = _rola;

            this.f_stemple_ZaladujListe(null, null);
        }

        private void f_serwisanci_GridView_RowClick(object sender, RowClickEventArgs e)
        {
        }

        public void f_stemple_ZaladujListe(object sender, EventArgs e)
        {
            buffor.WyczyscBufory();

            // Runs only on the first load: it shows the date filter, sets it to the last 30 days
            // and keeps that as its default; setting FiltryWczytane stops later reloads from
            // overwriting the user's choice.
            if (f_stemple.FiltryWczytane == false)
            {
                f_stemple.FiltrDaty1.Visible = true;
                f_stemple.FiltrDaty1.UstawWartosc(adFiltrDaty.adRodzajDaty.Ostatnie30Dni, true);
                f_stemple.FiltrDaty1.OpcjaDomyslna = f_stemple.FiltrDaty1.WybranaOpcja;

                f_stemple.FiltryWczytane = true;
            }

            // The layout is saved before the columns are cleared and restored at the end, even
            // when reading fails.
            f_stemple.ZalpamietajUklad();

            Stempel[] stemple;

            if (Stempel.WczytajWgPracownikZOkresu(out stemple, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
                null, f_stemple.FiltrDaty1, buffor))
            {
                DataTable dt = new DataTable();
                // Column 0 holds the Stempel object itself and is hidden unless service mode is
                // on; missing references show as "(brak)".
                dt.Columns.Add("Stempel", typeof(Stempel));
                dt.Columns.Add("Pracownik", typeof(string));
                dt.Columns.Add("Użytkownik", typeof(string));
                dt.Columns.Add("Data", typeof(DateTime));
                dt.Columns.Add("Rodzaj", typeof(string));
                dt.Columns.Add("Stanowisko", typeof(string));
                dt.Columns.Add("Stacja robocza", typeof(string));

                foreach (Stempel stempel in stemple.OrderByDescending(l => l.Data))
                dt.Rows.Add(new object[] {
                    stempel,
                    stempel.Pracownik != null? stempel.Pracownik.ToString() : "(brak)",
                    stempel.Uzytkownik != null ? stempel.Uzytkownik.ToString() : "(brak)",
                    stempel.Data,
                    stempel.Rodzaj.ToString(),
                    stempel.Stanowisko != null? stempel.Stanowisko.ToString() : "(brak)",
                    stempel.StacjaRobocza != null? stempel.StacjaRobocza.ToString() : "(brak)"
                });

                f_stemple.GridControl.BeginUpdate();
                f_stemple.GridView.Columns.Clear();
                f_stemple.GridControl.DataSource = null;
                f_stemple.GridControl.DataSource = dt;

                if (Ustawienia.Handler.TrybSerwisowy == false) f_stemple.UkryjCalkowicieKolumny(0);
                // Index 3 is the "Data" column.
                f_stemple.UstawTypDatyCzasu(3);
                f_stemple.GridControl.EndUpdate();
            }

            f_stemple.PrzywrocUklad();
            
        }

    }
}
