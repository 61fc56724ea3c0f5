/*
 * Lists damaged elements in a read-only grid, with a per-symbol total label below it. Ustaw sets
 * the date range from the server date only on its first call and then reloads, so later calls keep
 * the dates the user picked. ZaladujListe loads all rejects for the period and keeps the damaged
 * ones not marked for deletion. It fills both the grid and the totals from the same array.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    // The damaged elements tab of the production results screen.
    // It lists the damaged elements reported in the chosen period, with the result they
    // came from and the RW that issued them, summed per element at the bottom.
    public class Z_WykazElementowUszkodzonych : UserControl
    {
        private DataGridView f_elementy;
        private Label f_suma;
        private FlowLayoutPanel panelGorny;
        private DateTimePicker f_od;
        private DateTimePicker f_do;
        private DevExpress.XtraEditors.SimpleButton f_odswiez;
        /// <summary>
        /// False until the first Ustaw call sets the default range.
        /// </summary>
        bool ustawiony;

        public Z_WykazElementowUszkodzonych()
        {
            f_elementy = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Color.White
            };
            foreach (var k in new[] { "Data", "Symbol", "Nazwa", "Ilość", "Uwagi", "Wynik produkcji", "Dokument RW" })
                f_elementy.Columns.Add(k, k);
            f_elementy.CellDoubleClick += (s, e) =>
            {
                // Rows whose reject has no production result are ignored; the others open that
                // result's preview.
                if (e.RowIndex >= 0 && f_elementy.Rows[e.RowIndex].Tag is OdrzutProdukcji o && o.Produkcja != null)
                    F_PodgladProdukcji.PopUp(o.Produkcja.Id);
            };
            f_suma = new Label { Dock = DockStyle.Bottom, Height = 60, BackColor = Color.White };
            f_od = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
            f_do = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
            f_odswiez = new DevExpress.XtraEditors.SimpleButton { Text = "Odśwież", Width = 90 };
            f_odswiez.Click += (s, e) => ZaladujListe();
            panelGorny = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            panelGorny.Controls.AddRange(new Control[] { new Label { Text = "Zgłoszone od:", AutoSize = true, Padding = new Padding(0, 6, 0, 0) }, f_od,
                new Label { Text = "do:", AutoSize = true, Padding = new Padding(0, 6, 0, 0) }, f_do, f_odswiez });
            // The Fill grid is added first so the bottom label and the top panel claim their edges
            // before it fills the rest.
            Controls.Add(f_elementy);
            Controls.Add(f_suma);
            Controls.Add(panelGorny);
        }

        /// <summary>Shows the list; the first time over the last week.</summary>
        public void Ustaw()
        {
            if (!ustawiony)
            {
                DateTime dzis = Program.BazaProdukcji.CzasSerwera().Date;
                f_od.Value = dzis.AddDays(-7);
                f_do.Value = dzis;
                ustawiony = true;
            }
            ZaladujListe();
        }

        void ZaladujListe()
        {
            f_elementy.Rows.Clear();
            // Both outputs are cleared first, so a failed load leaves them empty.
            f_suma.Text = "";
            OdrzutProdukcji[] odrzuty;
            var buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            // Ends at the midnight after the end date, so the whole last day is included.
            if (!OdrzutProdukcji.Wczytaj_WgDatyUtworzeniaOdDo(out odrzuty, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor, f_od.Value.Date, f_do.Value.Date.AddDays(1)) || odrzuty == null)
                return;
            // ToArray makes the filter and sort run once, and the same array feeds both the rows
            // and the totals.
            var uszkodzone = odrzuty.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && !o.doUsuniecia).OrderByDescending(o => o.DataUtworzenia).ToArray();
            foreach (var o in uszkodzone)
            {
                // A null creation date shows as blank; such rows sort after the dated ones,
                // because null ranks lowest in a descending order.
                int i = f_elementy.Rows.Add(o.DataUtworzenia == null ? "" : o.DataUtworzenia.Value.ToString("dd.MM.yyyy HH:mm"),
                    o.TowarGT == null ? "" : o.TowarGT.Symbol, o.TowarGT == null ? "" : o.TowarGT.Nazwa,
                    string.Format("{0:# ##0.000}", o.Ilosc), o.Uwagi, o.Produkcja == null ? "" : o.Produkcja.Przydzial.ToString(), o.DokumentNrPelny);
                f_elementy.Rows[i].Tag = o;
            }
            // Totals are grouped by symbol, and elements without TowarGT appear in the grid but
            // are left out here. Lines follow the first appearance of each symbol in the
            // newest-first list; for example, rows ABC 1.5, XYZ 2 and ABC 2 give ABC with 3.5,
            // then XYZ with 2.
            f_suma.Text = string.Join("\r\n", uszkodzone.Where(o => o.TowarGT != null).GroupBy(o => o.TowarGT.Symbol)
                .Select(g => g.Key + ": " + string.Format("{0:# ##0.000}", g.Sum(o => o.Ilosc))));
        }
    }
}
