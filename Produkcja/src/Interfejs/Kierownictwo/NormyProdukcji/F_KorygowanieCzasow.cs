/*
 * Shows a production norm's positions that are not marked for deletion, sorted by number, in a
 * grid with old and new times, plus the norm's preparation and cleanup times. The user either
 * types new times or rescales them all by a percentage. Saving checks every new time, writes only
 * the positions and norm values that changed, then adds one service log entry listing the changes.
 * Grid rows and the pozycje array must stay in the same order, because saving pairs them by index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    /// <summary>
    /// Korygowanie czasów normy: czasy pozycji (minuty), czas szykowania i sprzątania można
    /// wpisać wprost albo przeliczyć wszystkie o podany procent. Zapis zmienia tylko czasy
    /// i zostawia wpis w logu serwisowym (KorygowanieCzasuNormy) ze starymi i nowymi wartościami.
    /// </summary>
    public partial class F_KorygowanieCzasow : Form
    {
        private readonly NormaProdukcji norma;
        /// <summary>
        /// Its order matches the grid rows, and f_zapisz_Click reads row i as pozycje[i].
        /// </summary>
        private readonly PozycjaNormy[] pozycje;

        public F_KorygowanieCzasow(NormaProdukcji _norma)
        {
            InitializeComponent();

            norma = _norma;
            // A null collection becomes an empty array, so the grid and the save loop simply run
            // zero times.
            pozycje = norma.PozycjeNormy == null ? new PozycjaNormy[0] : norma.PozycjeNormy.Where(p => !p.DoUsuniecia).OrderBy(p => p.Numer).ToArray();

            this.Text = "Korygowanie czasów normy " + norma.Symbol + (norma.WariantNumer > 0 ? " (wariant " + norma.WariantNumer + ")" : "");
            foreach (PozycjaNormy p in pozycje)
                f_pozycje.Rows.Add(p.Numer, p.Symbol, p.Opis, p.Czas, p.Czas);
            f_szykowanie.Value = norma.CzasSzykowania;
            f_sprzatanie.Value = norma.CzasSprzatania;
        }

        /// <summary>
        /// A null norm returns Cancel without showing anything, and using disposes the form once
        /// the dialog closes.
        /// </summary>
        public static DialogResult PopUp(NormaProdukcji norma)
        {
            if (norma == null) return DialogResult.Cancel;
            using (F_KorygowanieCzasow f = new F_KorygowanieCzasow(norma))
            {
                return f.ShowDialog();
            }
        }

        /// <summary>
        /// Przelicza nowe czasy pozycji od czasów obecnych o podany procent (np. -10 skraca o 10%).
        /// </summary>
        private void f_przelicz_Click(object sender, EventArgs e)
        {
            // For -10, the multiplier is 0.90, so 12.5 becomes 11.25. It always starts from the
            // unchanged base column, so pressing twice does not compound.
            decimal mnoznik = 1m + f_procent.Value / 100m;
            foreach (DataGridViewRow r in f_pozycje.Rows)
                r.Cells[Column5.Index].Value = Math.Round(Convert.ToDecimal(r.Cells[Column4.Index].Value) * mnoznik, 4);
        }

        private void f_zapisz_Click(object sender, EventArgs e)
        {
            List<string> zmiany = new List<string>();
            bool wynik = true;
            for (int i = 0; i < pozycje.Length; i++)
            {
                decimal nowy;
                // Text that cannot be parsed or a negative time stops the save with a warning.
                if (!decimal.TryParse(Convert.ToString(f_pozycje.Rows[i].Cells[Column5.Index].Value), out nowy) || nowy < 0)
                {
                    MessageBox.Show("Niepoprawny czas w pozycji " + pozycje[i].Numer + ".", "Korygowanie czasów", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Unchanged rows are neither saved nor logged. A changed row is logged as, for
                // example, "3. ABC: 12.5 -> 11.25".
                if (nowy != pozycje[i].Czas)
                {
                    zmiany.Add(pozycje[i].Numer + ". " + pozycje[i].Symbol + ": " + pozycje[i].Czas + " -> " + nowy);
                    pozycje[i].Czas = nowy;
                    // &= lets the loop attempt every remaining row while still remembering any
                    // failed save.
                    wynik &= pozycje[i].Zapisz(Program.BazaProdukcji);
                }
            }
            // The spinner values are cast to int before comparing and storing.
            if ((int)f_szykowanie.Value != norma.CzasSzykowania || (int)f_sprzatanie.Value != norma.CzasSprzatania)
            {
                zmiany.Add("szykowanie: " + norma.CzasSzykowania + " -> " + (int)f_szykowanie.Value + ", sprzątanie: " + norma.CzasSprzatania + " -> " + (int)f_sprzatanie.Value);
                norma.CzasSzykowania = (int)f_szykowanie.Value;
                norma.CzasSprzatania = (int)f_sprzatanie.Value;
                wynik &= norma.Zapisz(Program.BazaProdukcji);
            }

            // The log entry is written whenever something changed, even if some saves failed, with
            // the changes joined by "; ".
            if (zmiany.Count > 0)
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                {
                    Id = 0,
                    Data = Program.BazaProdukcji.CzasSerwera(),
                    Nazwa = "Korygowanie czasów normy " + norma.Symbol + " (Id " + norma.Id + ")",
                    Opis = string.Join("; ", zmiany),
                    Rodzaj = RodzajLoguSerwisowego.KorygowanieCzasuNormy,
                    Serwisant = null,
                    Status = StatusLoguSerwisowego.Brak
                }.Zapisz(Program.BazaProdukcji, false);

            // After a failure, the dialog stays open with its DialogResult unset.
            if (!wynik)
            {
                MessageBox.Show("Nie wszystkie czasy udało się zapisać.", "Korygowanie czasów", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // OK is returned only when something actually changed.
            this.DialogResult = zmiany.Count > 0 ? DialogResult.OK : DialogResult.Cancel;
        }

        private void f_anuluj_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
