/*
 * Builds its grid and buttons in code, then needs Ustaw before anything else, since loading and
 * both buttons read the allocation through the window it is given. Reserving adds a new entry to
 * the allocation's in-memory list, and releasing flags entries with doUsuniecia. Neither handler
 * saves anything. After each change the grid is reloaded and the window's reservation view is
 * refreshed. Entries flagged for removal drop out of every reserved sum, so a release shows at
 * once.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using tordeTo.Encje;

namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji
{
    // The pallet reservation window puts one of these on the tab of each
    // pallet-kept component. It lists the active production pallets of the
    // component with what they still have for the allocation, and reserves a quantity of the chosen
    // pallet as a pallet reservation entry of the allocation (RodzajOdrzutu.RezerwacjaPalety, which
    // Przydział.ZapiszRezerwacje saves), or drops this allocation's reservations of it.
    public class Z_SkladnikPalety : UserControl
    {
        /// <summary>
        /// Supplies przydzial, buffor and tylkoPodglad; it stays unset until Ustaw is called.
        /// </summary>
        F_RezerwacjaPalet okno;
        ISkladnikERP skladnik;
        private DataGridView f_palety;
        private FlowLayoutPanel panelPrzyciskow;
        private DevExpress.XtraEditors.SimpleButton f_rezerwuj;
        private DevExpress.XtraEditors.SimpleButton f_zwolnij;

        public Z_SkladnikPalety()
        {
            f_palety = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Color.White
            };
            f_palety.Columns.Add("Etykieta", "Etykieta");
            f_palety.Columns.Add("KodDostawy", "Kod dostawy");
            f_palety.Columns.Add("Dostepne", "Dostępne");
            f_palety.Columns.Add("Zarezerwowane", "Zarezerwowane dla przydziału");
            f_rezerwuj = new DevExpress.XtraEditors.SimpleButton { Text = "Rezerwuj", Width = 120 };
            f_rezerwuj.Click += f_rezerwuj_Click;
            f_zwolnij = new DevExpress.XtraEditors.SimpleButton { Text = "Zwolnij rezerwację", Width = 140 };
            f_zwolnij.Click += f_zwolnij_Click;
            panelPrzyciskow = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            panelPrzyciskow.Controls.Add(f_rezerwuj);
            panelPrzyciskow.Controls.Add(f_zwolnij);
            // The bottom panel, added last, is docked first, so the fill grid takes only the space
            // above the buttons.
            Controls.Add(f_palety);
            Controls.Add(panelPrzyciskow);
        }

        public void Ustaw(F_RezerwacjaPalet _okno, ISkladnikERP _skladnik)
        {
            okno = _okno;
            skladnik = _skladnik;
            // In preview mode both buttons are disabled, which is the only thing that keeps the
            // handlers from changing the allocation.
            f_rezerwuj.Enabled = f_zwolnij.Enabled = !okno.tylkoPodglad;
            ZaladujPalety();
        }

        /// <summary>
        /// Sums this allocation's pallet reservations on pallet p, skipping flagged entries. For
        /// example, entries of 2.5 and 1.0 with the 1.0 flagged give 2.5.
        /// </summary>
        decimal Zarezerwowano(Paleta p)
        {
            return okno.przydzial.OdrzutyProdukcji.Where(o => !o.doUsuniecia && o.RodzajOdrzutu == RodzajOdrzutu.RezerwacjaPalety && o.Paleta_Id == p.Id).Sum(o => o.Ilosc);
        }

        void ZaladujPalety()
        {
            // Cleared first so that a failed read leaves an empty grid, not stale rows.
            f_palety.Rows.Clear();
            Paleta[] palety;
            // If the read fails or returns no array, the method returns and the grid stays empty.
            if (!Paleta.Wczytaj_WgProdukcyjnePrzedMontazemAktywneTw(out palety, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, skladnik.SkladnikKompletu_Id, okno.buffor) || palety == null)
                return;
            foreach (Paleta p in palety.OrderBy(p => p.KodDostawy))
            {
                // Available and reserved quantities are shown to three decimal places.
                int i = f_palety.Rows.Add(new EAN13Etykiety(p).Kod, p.KodDostawy,
                    string.Format("{0:# ##0.000}", p.IloscDostepnaPrzydzialu(okno.przydzial, Ustawienia.Handler.ParametryTechnolog.SledzenieSerii)),
                    string.Format("{0:# ##0.000}", Zarezerwowano(p)));
                // The row keeps its pallet so that both click handlers can get it back from the
                // selection.
                f_palety.Rows[i].Tag = p;
            }
        }

        private void f_rezerwuj_Click(object sender, EventArgs e)
        {
            if (f_palety.SelectedRows.Count == 0)
                return;
            var p = (Paleta)f_palety.SelectedRows[0].Tag;
            // Availability is recomputed at click time instead of being parsed back from the grid
            // text.
            decimal dostepne = p.IloscDostepnaPrzydzialu(okno.przydzial, Ustawienia.Handler.ParametryTechnolog.SledzenieSerii);
            if (dostepne <= 0)
            {
                MessageBox.Show("Na tej " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo2Palecie.ToLower() + " nie ma już nic do zarezerwowania.", "Rezerwacja", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The allocation needs quantity × component quantity ÷ set unit factor × component
            // unit factor; what is reserved already is taken off, as far as the pallet holds.
            decimal potrzeba = skladnik.Ilosc / skladnik.Komplet.PrzelicznikJm * okno.przydzial.Ilosc * skladnik.SkladnikKompletu.PrzelicznikJm
                - okno.przydzial.OdrzutyProdukcji.Where(o => !o.doUsuniecia && o.RodzajOdrzutu == RodzajOdrzutu.RezerwacjaPalety && o.Id_tw == skladnik.SkladnikKompletu_Id).Sum(o => o.Ilosc);
            // The suggested value is what is still needed, capped at what the pallet has and never
            // below 0. With dostepne 10 and potrzeba 4 it suggests 4; if more than needed is
            // already reserved, potrzeba is negative and it suggests 0.
            using (var ile = new adKontrolki.Okna.adInputNumericBox())
            {
                // Cancelling the dialog or entering 0 or less adds nothing.
                if (ile.ShowDialog("Rezerwacja", "Ilość do zarezerwowania:", Math.Max(0, Math.Min(dostepne, potrzeba)), 0, dostepne, 3, 1) != DialogResult.OK || ile.ResultValue <= 0)
                    return;
                okno.przydzial.OdrzutyProdukcji.Add(new OdrzutProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Id = 0,
                    Id_tw = skladnik.SkladnikKompletu_Id,
                    Ilosc = ile.ResultValue,
                    RodzajOdrzutu = RodzajOdrzutu.RezerwacjaPalety,
                    Paleta = p,
                    KodDostawy = p.KodDostawy,
                    DataUtworzenia = Program.BazaProdukcji.CzasSerwera(),
                    Przydzial = okno.przydzial,
                    Uwagi = ""
                });
            }
            // Reload first, then tell the window, so both views show the new entry.
            ZaladujPalety();
            okno.OdswiezRezerwacje();
        }

        private void f_zwolnij_Click(object sender, EventArgs e)
        {
            if (f_palety.SelectedRows.Count == 0)
                return;
            var p = (Paleta)f_palety.SelectedRows[0].Tag;
            // Every reservation of this pallet in the allocation is flagged, including ones
            // flagged already. They stay in the list but no longer count.
            foreach (var o in okno.przydzial.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RezerwacjaPalety && o.Paleta_Id == p.Id))
                o.doUsuniecia = true;
            ZaladujPalety();
            okno.OdswiezRezerwacje();
        }
    }
}
