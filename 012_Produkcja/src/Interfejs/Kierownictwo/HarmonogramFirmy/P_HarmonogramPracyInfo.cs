using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.HarmonogramFirmy
{
    // The panel that shows a company work schedule (the schedule window and
    // the schedules tab place it). It shows the week of the given version, or, for the
    // whole schedule, one row per version along its updates; below, the active exceptions of the
    // main schedule. PokazDzien selects the version in force on a day.
    public class P_HarmonogramPracyInfo : UserControl
    {
        private HarmonogramPracy harmonogramPracy;
        private bool calyHarmonogram;
        private bool edycja;
        private SplitContainer splitContainer1;
        private DataGridView f_wersje;
        private DataGridView f_wyjatki;

        public P_HarmonogramPracyInfo()
        {
            splitContainer1 = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            f_wersje = NowaTabela();
            f_wersje.Columns.Add("ObowiazujeOd", "Obowiązuje od");
            f_wersje.Columns.Add("ObowiazujeDo", "Obowiązuje do");
            foreach (var d in new[] { "Poniedziałek", "Wtorek", "Środa", "Czwartek", "Piątek", "Sobota", "Niedziela" })
                f_wersje.Columns.Add(d, d);
            f_wyjatki = NowaTabela();
            f_wyjatki.Columns.Add("NaDzien", "Wyjątek w dniu");
            f_wyjatki.Columns.Add("Praca", "Praca");
            f_wyjatki.Columns.Add("Opis", "Opis");
            splitContainer1.Panel1.Controls.Add(f_wersje);
            splitContainer1.Panel2.Controls.Add(f_wyjatki);
            Controls.Add(splitContainer1);
        }

        static DataGridView NowaTabela()
        {
            return new DataGridView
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
        }

        /// <summary>
        /// Shows a schedule: only the given version, or with calyHarmonogram every version from it
        /// on. In edycja the newest version, the one being edited, is marked.
        /// </summary>
        public void ZaladujHarmonogram(HarmonogramPracy hp, bool _calyHarmonogram, bool _edycja = false)
        {
            harmonogramPracy = hp;
            calyHarmonogram = _calyHarmonogram;
            edycja = _edycja;
            Odswiez();
        }

        /// <summary>Shows the loaded schedule again, after its days or exceptions changed.</summary>
        public void Odswiez()
        {
            f_wersje.Rows.Clear();
            f_wyjatki.Rows.Clear();
            if (harmonogramPracy == null)
                return;

            var wersje = new List<HarmonogramPracy> { harmonogramPracy };
            if (calyHarmonogram)
                for (var h = harmonogramPracy.AktualizacjaHarmonogramu; h != null && !wersje.Contains(h); h = h.AktualizacjaHarmonogramu)
                    wersje.Add(h);

            foreach (var h in wersje)
            {
                var wiersz = new List<object>
                {
                    h.ObowiazujeOd.ToString("dd.MM.yyyy"),
                    h.Aktualny ? "" : h.ObowiazujeDo.ToString("dd.MM.yyyy")
                };
                foreach (var d in new[] { DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday, DayOfWeek.Sunday })
                {
                    bool pracuje;
                    TimeSpan od, @do;
                    h.DaneODniuTygodnia(out pracuje, out od, out @do, d);
                    wiersz.Add(pracuje ? od.ToString(@"hh\:mm") + " - " + @do.ToString(@"hh\:mm") : "wolne");
                }
                int i = f_wersje.Rows.Add(wiersz.ToArray());
                f_wersje.Rows[i].Tag = h;
                if (edycja && h == wersje.Last())
                    f_wersje.Rows[i].DefaultCellStyle.Font = new Font(f_wersje.Font, FontStyle.Bold);
            }

            var glowny = harmonogramPracy.GlownyHarmonogrampracy;
            if (glowny.WyjatkiPracy != null)
                foreach (var w in glowny.WyjatkiPracy.Where(w => w.Aktywny).OrderBy(w => w.NaDzien))
                    f_wyjatki.Rows.Add(w.NaDzien.ToString("dd.MM.yyyy"),
                        w.DzienPracujacy ? w.PracaOd.ToString(@"hh\:mm") + " - " + w.PracaDo.ToString(@"hh\:mm") : "wolne", w.Opis);
        }

        /// <summary>Selects the version in force on the given day.</summary>
        public void PokazDzien(DateTime dzien)
        {
            var wDniu = harmonogramPracy?.HarmonogramPracy_WDniu(dzien.Date);
            f_wersje.ClearSelection();
            foreach (DataGridViewRow r in f_wersje.Rows)
                if (r.Tag == wDniu)
                {
                    r.Selected = true;
                    f_wersje.FirstDisplayedScrollingRowIndex = r.Index;
                }
        }
    }
}
