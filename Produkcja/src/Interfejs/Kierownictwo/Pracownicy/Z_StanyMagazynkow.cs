/*
 * Lists every station's stock of goods in a read-only grid: one row per station, goods and
 * delivery code, with the quantity. The grid raises ZaladujListe whenever it needs data, and the
 * handler rebuilds the whole table each time. Goods symbols and names are looked up one row at a
 * time in the warehouse database. The first column holds the stock entity itself and is hidden
 * except in service mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Pracownicy
{
    /// <summary>
    /// Stany magazynków stanowisk (StanMagazynowyStanowiska): stanowisko, towar, kod dostawy, ilość.
    /// </summary>
    public class Z_StanyMagazynkow : UserControl
    {
        private readonly adKontrolki.GridScheme.adGridScheme adGridScheme1;
        private Rola rola;

        public Z_StanyMagazynkow()
        {
            // The grid is read-only, and its filter caption names the list.
            adGridScheme1 = new adKontrolki.GridScheme.adGridScheme { Dock = DockStyle.Fill, NapisFiltrów = "Stany magazynków stanowisk" };
            adGridScheme1.GridView.OptionsBehavior.Editable = false;
            // Each time the grid asks for its list, this handler refills it.
            adGridScheme1.ZaladujListe += new EventHandler(adGridScheme1_ZaladujListe);
            Controls.Add(adGridScheme1);
        }

        public void Pracownicy_Przygotuj(Rola _rola, Dictionary<RodzajModulu, bool> moduly)
        {
            rola = _rola;
        }

        /// <summary>
        /// Builds a new DataTable and swaps it in as the grid's data source. If loading fails, the
        /// empty table is still bound, so the grid shows no rows rather than old ones.
        /// </summary>
        public void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            DataTable t = new DataTable();
            // Keeps the entity object in each row so code working on the grid can reach it. This
            // is column 0, the one hidden below.
            t.Columns.Add("Stan", typeof(StanMagazynowyStanowiska));
            t.Columns.Add("Stanowisko", typeof(string));
            t.Columns.Add("Symbol", typeof(string));
            t.Columns.Add("Towar", typeof(string));
            t.Columns.Add("Kod dostawy", typeof(string));
            t.Columns.Add("Ilość", typeof(decimal));

            if (StanMagazynowyStanowiska.Wczytaj_Wszystkie(out StanMagazynowyStanowiska[] stany, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) && stany != null)
            {
                // Rows with zero quantity are skipped, and negative quantities are kept. Rows are
                // sorted by station name, and stock with no station has a null key, which sorts
                // first.
                foreach (var s in stany.Where(s => s.Ilosc != 0).OrderBy(s => s.Stanowisko?.Nazwa))
                {
                    tordeTo.Encje.ITowarERP towar = null;
                    string err;
                    // The lookup's result is not tested. When towar is null, the Symbol and Towar
                    // cells are left empty.
                    Program.BazaMagazyn.Towary.PobierzTowar(out towar, out err, s.Id_tw);
                    t.Rows.Add(s, s.Stanowisko?.Nazwa, towar?.Symbol, towar?.Nazwa, s.KodDostawy, s.Ilosc);
                }
            }

            adGridScheme1.GridControl.BeginUpdate();
            // Clearing the columns lets the grid build them again from the new table's columns.
            adGridScheme1.GridView.Columns.Clear();
            adGridScheme1.GridControl.DataSource = t;
            if (!Ustawienia.Handler.TrybSerwisowy) adGridScheme1.UkryjCalkowicieKolumny(0);
            adGridScheme1.GridControl.EndUpdate();
        }
    }
}
