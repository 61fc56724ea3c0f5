/*
 * Fills a grid with the chosen ERP calendar's exceptions that are still to be imported, and turns
 * the ticked rows into work exceptions of the main schedule. PopUp loads the calendars, binds the
 * form to the main schedule and selects the first calendar, which fires the change handler that
 * builds the rows. Each row keeps its ERP exception in Tag, and the import button reads it back
 * from there. Imported exceptions go into harmonogram.WyjatkiPracy, the same list the filter
 * checks, so they drop out whenever the grid is rebuilt.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using tordeTo.Encje;

namespace Produkcja.Interfejs.Kierownictwo.HarmonogramFirmy
{
    // The schedule window's "import exceptions" window. Work
    // exceptions keep the id of the ERP calendar exception they come from (KalendarzWyjatekGT_Id),
    // so this imports the exceptions of a calendar of the HR/ERP base into the main schedule, the
    // way F_WyjatekPracy adds one by hand: a day not yet imported, from today on, becomes an active
    // exception, working when the calendar gives it hours.
    public partial class F_WyjatkiImporter : Form
    {
        /// <summary>
        /// Always the main schedule, set by PopUp before the dialog is shown; both handlers read
        /// it.
        /// </summary>
        HarmonogramPracy harmonogram;

        public F_WyjatkiImporter()
        {
            InitializeComponent();
        }

        public static DialogResult PopUp(HarmonogramPracy harmonogramPracy)
        {
            IKalendarzERP[] kalendarze;
            string err;
            if (!Program.BazaKadry.Kalendarze.PobierzKalendarze(out kalendarze, out err) || kalendarze == null || kalendarze.Length == 0)
            {
                MessageBox.Show("Brak kalendarzy do importu wyjątków" + (string.IsNullOrEmpty(err) ? "" : ": " + err), "Import wyjątków", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return DialogResult.Cancel;
            }
            using (var f = new F_WyjatkiImporter())
            {
                f.harmonogram = harmonogramPracy.GlownyHarmonogrampracy;
                f.f_kalendarz.Items.AddRange(kalendarze);
                // Setting the index fires f_kalendarz_SelectedIndexChanged, so the grid is filled
                // before the dialog opens.
                f.f_kalendarz.SelectedIndex = 0;
                return f.ShowDialog();
            }
        }

        private void f_kalendarz_SelectedIndexChanged(object sender, EventArgs e)
        {
            f_wyjatki.Rows.Clear();
            IKalendarzWyjatekERP[] wyjatki;
            string err;
            if (!(f_kalendarz.SelectedItem is IKalendarzERP kalendarz)
                || !Program.BazaKadry.KalendarzWyjatki.PobierzKalendarzWyjatki(out wyjatki, out err, kalendarz) || wyjatki == null)
                return;
            DateTime dzis = Program.BazaProdukcji.CzasSerwera().Date;
            // A day is skipped when it is before today's server date or already has an active
            // exception, either from this ERP exception or from any other source on the same date;
            // e.g. with a hand-made exception on 1.05 the calendar's 1.05 is not offered.
            foreach (var w in wyjatki.Where(w => w.Data.Date >= dzis
                && !harmonogram.WyjatkiPracy.Any(p => p.Aktywny && (p.KalendarzWyjatekGT_Id == w.Id || p.NaDzien == w.Data.Date))).OrderBy(w => w.Data))
            {
                // Every row starts ticked.
                int i = f_wyjatki.Rows.Add(true, w.Data.ToString("dd.MM.yyyy"), w.Nazwa, Pracujacy(w) ? "tak" : "nie");
                f_wyjatki.Rows[i].Tag = w;
            }
        }

        static bool Pracujacy(IKalendarzWyjatekERP w)
        {
            // A day is working only when it is of the working kind and has at least one hours
            // range; a working day with no hours is imported as a day off.
            return w.RodzajDnia == RodzajDniaERP.Roboczy && w.KalendarzWyjatkiGodzin != null && w.KalendarzWyjatkiGodzin.Length > 0;
        }

        private void f_importuj_Click(object sender, EventArgs e)
        {
            int zaimportowano = 0;
            foreach (DataGridViewRow r in f_wyjatki.Rows)
            {
                // A cell that does not hold true counts as unticked.
                if (!(r.Cells[0].Value is bool zaznaczony) || !zaznaczony)
                    continue;
                var w = (IKalendarzWyjatekERP)r.Tag;
                bool pracujacy = Pracujacy(w);
                // With ranges 07:00–11:00 and 12:00–15:00 the exception runs from 07:00 to 15:00,
                // and the gap between them is not kept.
                var wyjatek = new WyjatekPracy(Program.BazaProdukcji)
                {
                    Id = 0,
                    Aktywny = true,
                    DzienPracujacy = pracujacy,
                    HarmonogramPracy = harmonogram,
                    KalendarzWyjatekGT_Id = w.Id,
                    NaDzien = w.Data.Date,
                    Opis = w.Nazwa,
                    PracaOd = pracujacy ? w.KalendarzWyjatkiGodzin.Min(g => g.Od) : TimeSpan.Zero,
                    PracaDo = pracujacy ? w.KalendarzWyjatkiGodzin.Max(g => g.Do) : TimeSpan.Zero
                };
                // A schedule with Id 0 is not yet in the database, so its exception is only added
                // to the list; on a failed save the loop stops and those saved earlier stay.
                if (harmonogram.Id != 0 && !wyjatek.Zapisz(Program.BazaProdukcji, false))
                {
                    MessageBox.Show("Błąd zapisu wyjątku z dnia " + w.Data.ToString("dd.MM.yyyy") + " do bazy", "Błąd zapisu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }
                harmonogram.WyjatkiPracy.Add(wyjatek);
                zaimportowano++;
            }
            MessageBox.Show("Zaimportowano wyjątków: " + zaimportowano, "Import wyjątków", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Setting the result closes the dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
