// The "Lista pilnych zadań" tab of Z_PrzygotowaniaProdukcji, which the module's
// designer hosts. It lists the active assignments whose components are not all
// issued yet, the most urgent first (earliest term of the order line).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Pracownicy
{
    /// <summary>
    /// Pilne zadania przygotowania produkcji: aktywne przydziały z niepełnym wydaniem składników, wg terminu.
    /// </summary>
    public class Z_ListaPilnychZadan : UserControl
    {
        /// <summary>
        /// The grid raises ZaladujListe when it needs data, and the handler below rebuilds the
        /// whole table each time.
        /// </summary>
        private readonly adKontrolki.GridScheme.adGridScheme adGridScheme1;
        private Rola rola;

        public Z_ListaPilnychZadan()
        {
            adGridScheme1 = new adKontrolki.GridScheme.adGridScheme { Dock = DockStyle.Fill, NapisFiltrów = "Lista pilnych zadań" };
            adGridScheme1.GridView.OptionsBehavior.Editable = false;
            adGridScheme1.ZaladujListe += new EventHandler(adGridScheme1_ZaladujListe);
            Controls.Add(adGridScheme1);
        }

        public void Pracownicy_Przygotuj(Rola _rola, Dictionary<RodzajModulu, bool> moduly)
        {
            rola = _rola;
        }

        public void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            DataTable t = new DataTable();
            // Column 0 holds the Przydział entity itself, so a row can be traced back to its
            // assignment. It is hidden outside service mode.
            t.Columns.Add("Encja", typeof(Przydział));
            t.Columns.Add("Termin", typeof(DateTime));
            t.Columns.Add("Dni do terminu", typeof(int));
            t.Columns.Add("Zlecenie", typeof(string));
            t.Columns.Add("Symbol", typeof(string));
            t.Columns.Add("Wyrób gotowy", typeof(string));
            t.Columns.Add("Stanowisko", typeof(string));
            t.Columns.Add("Zlecono", typeof(decimal));
            t.Columns.Add("Status wydania", typeof(string));
            t.Columns.Add("Status pracy", typeof(string));

            // If the read fails or returns null, the empty table is still bound, so the grid shows
            // its columns with no rows.
            if (Przydział.Wczytaj_WgStatusAktywne(out Przydział[] przydzialy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) && przydzialy != null)
            {
                // Days are counted from the server's date with the time removed, not from the
                // local clock.
                DateTime dzis = Program.BazaProdukcji.CzasSerwera(false).Date;
                // Drops assignments whose components are all issued or that have no order line.
                // The term is computed once per assignment, and rows are added in ascending term
                // order, so overdue work comes first with a negative day count.
                foreach (var p in przydzialy
                    .Where(p => !p.WydanoJuzWszystkieElementy && p.PozycjaZlecenia != null)
                    .Select(p => new { p, termin = p.PozycjaZlecenia.TerminRealizacji() })
                    .OrderBy(x => x.termin))
                {
                    t.Rows.Add(
                        p.p,
                        p.termin,
                        (int)(p.termin.Date - dzis).TotalDays,
                        p.p.PozycjaZlecenia.Zlecenie?.Nazwa,
                        p.p.PozycjaZlecenia.Symbol,
                        p.p.PozycjaZlecenia.Nazwa,
                        p.p.StanowiskoPracownika?.ToString(),
                        p.p.Ilosc,
                        p.p.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania ? "Brak wydań" : "Częściowe",
                        ExStatusPrzydziału.GetNapis(p.p.StatusPrzydzialu));
                }
            }

            adGridScheme1.GridControl.BeginUpdate();
            // Columns are cleared before rebinding so the grid rebuilds them from the new table's
            // schema.
            adGridScheme1.GridView.Columns.Clear();
            adGridScheme1.GridControl.DataSource = t;
            if (!Ustawienia.Handler.TrybSerwisowy) adGridScheme1.UkryjCalkowicieKolumny(0);
            adGridScheme1.GridControl.EndUpdate();
        }
    }
}
