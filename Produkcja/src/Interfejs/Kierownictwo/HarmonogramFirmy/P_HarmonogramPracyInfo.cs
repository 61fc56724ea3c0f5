/*
 * Builds in code two read-only grids in a split container, versions above and exceptions below,
 * plus a hidden strip of week fields docked at the bottom. ZaladujHarmonogram stores the schedule
 * and flags and calls Odswiez, which fills both grids and, when editing, loads the newest
 * version's days into the fields. The fields write back through UstawDzien into that same version,
 * which Odswiez keeps in edytowany, and the wypelnianie flag stops the handler while Odswiez
 * itself sets them. Version rows keep their schedule in Tag, which PokazDzien and UstawDzien
 * compare against.
 */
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
        private TableLayoutPanel f_tydzien;
        /// <summary>
        /// Monday-first order shared by the grid's day columns (index i+2) and the field arrays
        /// (index i), so dni[i] is the day of f_pracujacy[i], f_od[i] and f_do[i].
        /// </summary>
        private static readonly DayOfWeek[] dni = { DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday, DayOfWeek.Sunday };
        private readonly CheckBox[] f_pracujacy = new CheckBox[7];
        private readonly DateTimePicker[] f_od = new DateTimePicker[7];
        private readonly DateTimePicker[] f_do = new DateTimePicker[7];
        /// <summary>
        /// The version whose days the fields edit, which is the last one shown; it is null when not
        /// editing, and then UstawDzien does nothing.
        /// </summary>
        private HarmonogramPracy edytowany;
        private bool wypelnianie;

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
            // Eight columns: a 40-pixel column for the "od"/"do" labels, then seven equal day
            // columns; the rows hold the working box, the from hour and the to hour.
            f_tydzien = new TableLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, ColumnCount = 8, RowCount = 3, Visible = false, BackColor = Color.White, Font = new Font("Tahoma", 8.25F) };
            f_tydzien.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            for (int i = 0; i < 7; i++)
                f_tydzien.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / 7));
            f_tydzien.Controls.Add(new Label { Text = "od", Anchor = AnchorStyles.Left, AutoSize = true }, 0, 1);
            f_tydzien.Controls.Add(new Label { Text = "do", Anchor = AnchorStyles.Left, AutoSize = true }, 0, 2);
            for (int i = 0; i < 7; i++)
            {
                // Day names are taken from the grid's day headers, which start at column 2 after
                // the two date columns.
                f_pracujacy[i] = new CheckBox { Text = f_wersje.Columns[i + 2].HeaderText, AutoSize = true, Anchor = AnchorStyles.Left };
                f_od[i] = Godzina();
                f_do[i] = Godzina();
                f_pracujacy[i].CheckedChanged += UstawDzien;
                f_od[i].ValueChanged += UstawDzien;
                f_do[i].ValueChanged += UstawDzien;
                f_tydzien.Controls.Add(f_pracujacy[i], i + 1, 0);
                f_tydzien.Controls.Add(f_od[i], i + 1, 1);
                f_tydzien.Controls.Add(f_do[i], i + 1, 2);
            }
            splitContainer1.Panel1.Controls.Add(f_wersje);
            splitContainer1.Panel2.Controls.Add(f_wyjatki);
            Controls.Add(splitContainer1);
            // Added after the split container, so this bottom-docked strip is laid out first and
            // the filled split container takes what is left.
            Controls.Add(f_tydzien);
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

        static DateTimePicker Godzina()
        {
            return new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm", ShowUpDown = true, Anchor = AnchorStyles.Left | AnchorStyles.Right };
        }

        /// <summary>Writes the days' fields into the edited version and shows them in its row.</summary>
        private void UstawDzien(object sender, EventArgs e)
        {
            if (wypelnianie || edytowany == null)
                return;
            for (int i = 0; i < 7; i++)
            {
                // Every change rewrites all seven days, not only the one touched; unticking a day
                // disables its hours but still passes their values.
                f_od[i].Enabled = f_do[i].Enabled = f_pracujacy[i].Checked;
                edytowany.UstawDzienTygodnia(f_pracujacy[i].Checked, f_od[i].Value.TimeOfDay, f_do[i].Value.TimeOfDay, dni[i]);
            }
            // Only the row of the edited version is redrawn; the other versions are left as they
            // are.
            foreach (DataGridViewRow r in f_wersje.Rows)
                if (r.Tag == edytowany)
                    for (int i = 0; i < 7; i++)
                        r.Cells[i + 2].Value = OpisDnia(edytowany, dni[i]);
        }

        static string OpisDnia(HarmonogramPracy h, DayOfWeek d)
        {
            bool pracuje;
            TimeSpan od, @do;
            h.DaneODniuTygodnia(out pracuje, out od, out @do, d);
            // E.g. a working day from 7:00 to 15:00 reads "07:00 - 15:00", while a non-working day
            // reads "wolne" whatever its hours.
            return pracuje ? od.ToString(@"hh\:mm") + " - " + @do.ToString(@"hh\:mm") : "wolne";
        }

        /// <summary>
        /// Shows a schedule: only the given version, or with calyHarmonogram every version from it
        /// on. In edycja the newest version, the one being edited, is marked, and the fields below the
        /// versions set its days: each day's working flag and from/to hours.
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
            // Follows the update chain from the given version; the Contains check stops the walk
            // if a version comes back, so a cycle in the chain cannot loop forever.
            if (calyHarmonogram)
                for (var h = harmonogramPracy.AktualizacjaHarmonogramu; h != null && !wersje.Contains(h); h = h.AktualizacjaHarmonogramu)
                    wersje.Add(h);

            foreach (var h in wersje)
            {
                // The current version shows an empty end date.
                var wiersz = new List<object>
                {
                    h.ObowiazujeOd.ToString("dd.MM.yyyy"),
                    h.Aktualny ? "" : h.ObowiazujeDo.ToString("dd.MM.yyyy")
                };
                foreach (var d in dni)
                    wiersz.Add(OpisDnia(h, d));
                int i = f_wersje.Rows.Add(wiersz.ToArray());
                f_wersje.Rows[i].Tag = h;
                // The last version in the list is the end of the chain; without calyHarmonogram it
                // is the given version itself.
                if (edycja && h == wersje.Last())
                    f_wersje.Rows[i].DefaultCellStyle.Font = new Font(f_wersje.Font, FontStyle.Bold);
            }

            edytowany = edycja ? wersje.Last() : null;
            f_tydzien.Visible = edycja;
            if (edycja)
            {
                wypelnianie = true;
                for (int i = 0; i < 7; i++)
                {
                    bool pracuje;
                    TimeSpan od, @do;
                    edytowany.DaneODniuTygodnia(out pracuje, out od, out @do, dni[i]);
                    f_pracujacy[i].Checked = pracuje;
                    // The pickers hold a DateTime, so the hours are added to today's date, and
                    // only TimeOfDay is read back.
                    f_od[i].Value = DateTime.Today + od;
                    f_do[i].Value = DateTime.Today + @do;
                    // Setting Checked fires UstawDzien while wypelnianie is set, so the Enabled
                    // state is set here by hand.
                    f_od[i].Enabled = f_do[i].Enabled = pracuje;
                }
                wypelnianie = false;
            }

            // Exceptions always come from the main schedule, whichever version is shown, and only
            // active ones are listed.
            var glowny = harmonogramPracy.GlownyHarmonogrampracy;
            if (glowny.WyjatkiPracy != null)
                foreach (var w in glowny.WyjatkiPracy.Where(w => w.Aktywny).OrderBy(w => w.NaDzien))
                    f_wyjatki.Rows.Add(w.NaDzien.ToString("dd.MM.yyyy"),
                        w.DzienPracujacy ? w.PracaOd.ToString(@"hh\:mm") + " - " + w.PracaDo.ToString(@"hh\:mm") : "wolne", w.Opis);
        }

        /// <summary>Selects the version in force on the given day.</summary>
        public void PokazDzien(DateTime dzien)
        {
            // With no schedule loaded wDniu is null, and since every row's Tag is a version,
            // nothing is selected.
            var wDniu = harmonogramPracy?.HarmonogramPracy_WDniu(dzien.Date);
            f_wersje.ClearSelection();
            foreach (DataGridViewRow r in f_wersje.Rows)
                if (r.Tag == wDniu)
                {
                    r.Selected = true;
                    // Scrolls so that the matched row is the first one shown.
                    f_wersje.FirstDisplayedScrollingRowIndex = r.Index;
                }
        }
    }
}
