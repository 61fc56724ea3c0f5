/*
 * Edits one price list in memory and saves it only on "Zapisz": the static PopUp methods build a
 * new list or load an existing one, pass it to the form and return the dialog result. Each add,
 * removal or price edit changes cennik.Pozycje or one of its calculators, and then PokazPozycje
 * rebuilds the grid, keeping each row's Tag on its PozycjaCennika. Removing a saved position
 * writes to the database at once, while everything else waits for Zapisz.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using tordeTo.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Cenniki
{
    /// <summary>
    /// Nowy cennik albo edycja istniejącego: nazwa i pozycje. Pozycja powstaje z wybranego towaru
    /// konstruktorem wyceniającym PozycjaCennika (rodzaj ceny, wartość min/max, zakres dat
    /// historii, ilość); cenę sprzedaży wybranego kalkulatora można poprawić w kolumnie "Cena".
    /// Zapis jest kaskadowy (nagłówek i pozycje).
    /// </summary>
    public partial class F_NowyCennik : Form
    {
        private readonly Cennik cennik;

        public F_NowyCennik(Cennik _cennik)
        {
            InitializeComponent();

            cennik = _cennik;
            // NONE is left out, so the rodzajCeny cast in f_dodaj_Click always gets a real price
            // kind.
            f_rodzajCeny.DataSource = Enum.GetValues(typeof(RodzajCeny)).Cast<RodzajCeny>().Where(r => r != RodzajCeny.NONE).ToArray();
            f_rodzajWartosci.DataSource = new RodzajWartosci[] { RodzajWartosci.Min, RodzajWartosci.Max };
            // By default the price history covers the last year up to today. This only matters
            // when f_zakresDat is ticked.
            f_dataOd.Value = DateTime.Today.AddYears(-1);
            f_dataDo.Value = DateTime.Today;
            f_nazwa.Text = cennik.Nazwa;
            // An Id of 0 marks a list that has not been saved yet, which is how PopUp() creates
            // it.
            Text = cennik.Id == 0 ? "Nowy cennik" : "Cennik: " + cennik.Nazwa;
            PokazPozycje();
            // The offer exports (simpleButton1, simpleButton2) are shown only for the clients that have them.
            IndywidualneRozwiazania.W2.RI.CennikiExport(this);
        }

        public static DialogResult PopUp()
        {
            Cennik c = new Cennik(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
            {
                Id = 0,
                Nazwa = "",
                DataUtworzenia = Program.BazaProdukcji.CzasSerwera(),
                DataAktualizacji = Program.BazaProdukcji.CzasSerwera(),
                Użytkownik = Ustawienia.Handler.WybranyUżytkownik,
                Aktualizujący = Ustawienia.Handler.WybranyUżytkownik,
                Pozycje = new System.Collections.Generic.List<PozycjaCennika>()
            };
            using (F_NowyCennik f = new F_NowyCennik(c))
            {
                return f.ShowDialog();
            }
        }

        public static DialogResult PopUp(int id)
        {
            Cennik c;
            // If loading fails or yields null, the form is never shown and the caller gets Cancel.
            if (!Cennik.Wczytaj(out c, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, id, true) || c == null)
                return DialogResult.Cancel;
            using (F_NowyCennik f = new F_NowyCennik(c))
            {
                return f.ShowDialog();
            }
        }

        private void PokazPozycje()
        {
            f_pozycje.Rows.Clear();
            foreach (PozycjaCennika p in cennik.Pozycje)
            {
                // k is null when a position has no calculators or its selected index is past the
                // end of the array. The row then shows 0 in both price columns and its "Cena" cell
                // is read-only, so f_pozycje_CellEndEdit never runs for it.
                Kalkulator k = p.Kalkulatory == null || p.Kalkulatory.Length <= p.WybranyKalkulator ? null : p.Kalkulatory[p.WybranyKalkulator];
                int i = f_pozycje.Rows.Add(p.Symbol, p.Nazwa, p.Jm, p.Ilosc, k == null ? 0 : k.CenaSztuka, k == null ? 0 : k.Cena);
                f_pozycje.Rows[i].Tag = p;
                f_pozycje.Rows[i].Cells[Column6.Index].ReadOnly = k == null;
            }
        }

        private void f_dodaj_Click(object sender, EventArgs e)
        {
            using (adKontrolkiADVv2.adWybierzTowar wt = new adKontrolkiADVv2.adWybierzTowar())
            {
                if (wt.PopUp(RodzajTowaruERP.Dowolny, 0, false) != DialogResult.OK || wt.Value_Towar == null) return;
                // The position is priced once, when it is added, using the settings on the form at
                // that moment. Changing the kind, value or dates later leaves positions already on
                // the list as they are. The dates are cut to whole days.
                PozycjaCennika p = new PozycjaCennika(Program.BazaProdukcji, Program.BazaMagazyn, wt.Value_Towar, true, f_ilosc.Value,
                    (RodzajCeny)f_rodzajCeny.SelectedItem, (RodzajWartosci)f_rodzajWartosci.SelectedItem, f_zakresDat.Checked,
                    f_dataOd.Value.Date, f_dataDo.Value.Date, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji);
                cennik.Pozycje.Add(p);
                PokazPozycje();
            }
        }

        private void f_usun_Click(object sender, EventArgs e)
        {
            if (f_pozycje.CurrentRow == null) return;
            PozycjaCennika p = (PozycjaCennika)f_pozycje.CurrentRow.Tag;
            // A position with Id 0 exists only in memory, so it is simply dropped from the list. A
            // saved position is deleted from the database right away, before Zapisz, so the
            // deletion stays even if the dialog is then cancelled.
            if (p.Id != 0 && !PozycjaCennika.Usun(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, p.Id))
            {
                MessageBox.Show("Nie udało się usunąć pozycji.", "Cennik", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            cennik.Pozycje.Remove(p);
            PokazPozycje();
        }

        private void f_pozycje_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only the "Cena" column is editable. Rows without a calculator have it set read-only,
            // so the calculator lookup below has a valid index.
            if (e.RowIndex < 0 || e.ColumnIndex != Column6.Index) return;
            PozycjaCennika p = (PozycjaCennika)f_pozycje.Rows[e.RowIndex].Tag;
            decimal cena;
            // Text that does not parse, or a negative value, puts the calculator's current price
            // back into the cell. For example, "abc" or "-5" restores the previous Cena, while
            // "12,50" is stored if the current culture reads it.
            if (decimal.TryParse(Convert.ToString(f_pozycje.Rows[e.RowIndex].Cells[e.ColumnIndex].Value), out cena) && cena >= 0)
                p.Kalkulatory[p.WybranyKalkulator].Cena = cena;
            else
                f_pozycje.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = p.Kalkulatory[p.WybranyKalkulator].Cena;
        }

        private void f_zapisz_Click(object sender, EventArgs e)
        {
            // A name of only spaces counts as empty.
            if (f_nazwa.Text.Trim().Length == 0)
            {
                MessageBox.Show("Podaj nazwę cennika.", "Cennik", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            cennik.Nazwa = f_nazwa.Text.Trim();
            cennik.DataAktualizacji = Program.BazaProdukcji.CzasSerwera();
            cennik.Aktualizujący = Ustawienia.Handler.WybranyUżytkownik;
            if (!cennik.Zapisz(Program.BazaProdukcji, true))
            {
                MessageBox.Show("Nie udało się zapisać cennika.", "Cennik", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Setting DialogResult closes the modal form, and PopUp returns this value.
            DialogResult = DialogResult.OK;
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The export uses the positions as they are held in memory, including unsaved price
            // edits.
            OfertaExcel.WystawA(cennik.Pozycje.ToArray());
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            OfertaExcel.WystawB(cennik.Pozycje.ToArray());
        }

        private void f_anuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
