// The station's large attachments window, which C_Pracownik opens for the chosen task
// (from the attachments button when ParametryBibliotekiPlikow.DuzeOknoZalacznikow is set, and after a start
// when stickers print by default). It lists the files of the task's norm, opens or prints the chosen one, and
// prints a sticker (Naklejka) for the task with the sticker template on the station's label printer.
using adBazaProdukcja.Encje;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Pracownicza
{
    /// <summary>
    /// Shows a modal window built in code: a grid of the norm's files above a five-column button
    /// bar. PopUp copies the task's objects into the private fields before it fills the grid and
    /// shows the dialog, and the file and sticker handlers read those fields while the window is
    /// open. Opening and printing a file both go through WybranyPlik, so a password-protected file
    /// asks for its password on every action. The sticker button saves a Naklejka first, then
    /// prints it, then stores the outcome in its print flag, so the saved sticker remains even when
    /// printing fails.
    /// </summary>
    public class F_ZalacznikiOkno : Form
    {
        /// <summary>
        /// These are set only by PopUp. towar, norma, pozycja, przydzial and stacja are checked for
        /// null where they are used.
        /// </summary>
        private tordeTo.Encje.ITowarERP towar;
        private NormaProdukcji norma;
        private PozycjaZlecenia pozycja;
        private Przydział przydzial;
        private StacjaRobocza stacja;
        private Pracownik pracownik;

        /// <summary>
        /// naklejka: the window is opened to print the task's sticker, so the sticker button is the default one.
        /// </summary>
        public static void PopUp(tordeTo.Encje.ITowarERP towar, NormaProdukcji norma, PozycjaZlecenia pozycja, Przydział przydzial, StacjaRobocza stacja, Pracownik pracownik, bool naklejka)
        {
            // The using block disposes the form once the modal dialog returns.
            using (F_ZalacznikiOkno f = new F_ZalacznikiOkno())
            {
                f.towar = towar; f.norma = norma; f.pozycja = pozycja; f.przydzial = przydzial; f.stacja = stacja; f.pracownik = pracownik;
                f.Text = "Załączniki: " + (towar == null ? "" : towar.Symbol + " " + towar.Nazwa);
                // This must come after the fields are set, because ListaPlikow reads norma.
                f.ListaPlikow();
                // A sticker needs the template and the station's label printer.
                f.f_naklejka.Enabled = f.f_ilosc.Enabled = Ustawienia.Handler.ParametryBibliotekiPlikow.WzorNaklejki != null
                    && stacja != null && stacja.DrukarkaEtykiet != null && stacja.DrukarkaEtykiet.Trim().Length > 0;
                // The assignment quantity is clamped into the spinner's 1 to 99999 range, since
                // setting Value outside Minimum and Maximum throws. For example, 0 becomes 1 and
                // 150000 becomes 99999.
                if (przydzial != null) f.f_ilosc.Value = Math.Min(f.f_ilosc.Maximum, Math.Max(1, przydzial.Ilosc));
                // Enter then presses the sticker button. When printing is unavailable, the dialog
                // keeps no accept button.
                if (naklejka && f.f_naklejka.Enabled) f.AcceptButton = f.f_naklejka;
                f.ShowDialog();
            }
        }

        /// <summary>
        /// The norm's own files, then those attached to it; a file in both is listed once.
        /// </summary>
        private void ListaPlikow()
        {
            f_pliki.Rows.Clear();
            // With no norm or no file manager, the grid stays empty.
            if (norma == null || norma.PlikiMgr == null) return;
            PlikMgr mgr = norma.PlikiMgr;
            var lista = mgr.Dolaczone == null ? mgr.Pliki : mgr.Pliki.Union(mgr.Dolaczone.Select(p => p.Plik));
            // The first, hidden cell holds the PlikNaglowek itself, which WybranyPlik reads back.
            // The size is shown with three decimals and a KB suffix.
            foreach (PlikNaglowek plik in lista)
                f_pliki.Rows.Add(plik, plik.OryginalnaNazwa, plik.OpisRozrzerzenia, string.Format("{0:# ##0.000}", plik.WielkoscKB) + "KB");
        }

        /// <summary>
        /// The chosen file, after its password when it has one; null when none is chosen or the password is wrong.
        /// </summary>
        private PlikNaglowek WybranyPlik()
        {
            // There is no current row when the grid is empty.
            if (f_pliki.CurrentRow == null) return null;
            PlikNaglowek pl = f_pliki.CurrentRow.Cells[0].Value as PlikNaglowek;
            // A file without a password is returned without a prompt, and a cell holding no
            // PlikNaglowek yields null.
            if (pl == null || pl.Haslo.Length == 0) return pl;
            using (adKontrolki.Okna.adInputTextBox o = new adKontrolki.Okna.adInputTextBox())
            {
                // Cancelling the prompt returns null without the wrong-password warning.
                if (o.ShowDialog("Plik chroniony hasłem", "Podaj hasło do pliku:", "", false, true) != DialogResult.OK) return null;
                // Only an exact, case-sensitive match passes; anything else falls through to the
                // warning.
                if (o.ResultValue == pl.Haslo) return pl;
            }
            MessageBox.Show("Podano błędne hasło do pliku", "Błędne hasło", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return null;
        }

        private void f_otworz_Click(object sender, EventArgs e)
        {
            PlikNaglowek pl = WybranyPlik();
            // A null from WybranyPlik is ignored silently, and a false from Otworz shows the
            // failure message.
            if (pl != null && !pl.Otworz())
                MessageBox.Show("Nie udało się otworzyć pliku", "Załączniki", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void f_drukuj_Click(object sender, EventArgs e)
        {
            PlikNaglowek pl = WybranyPlik();
            if (pl != null && !pl.Drukuj())
                MessageBox.Show("Nie udało się wydrukować pliku", "Załączniki", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Saves a sticker for the task (product, order line, assignment, norm, worker, station) and prints it
        /// with the sticker template; the print flag and station are stored after the print.
        /// </summary>
        private void f_naklejka_Click(object sender, EventArgs e)
        {
            // The creation time comes from the server clock, and the copy count comes from the
            // spinner.
            Naklejka nak = new Naklejka(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
            {
                Id = 0,
                DataUtworzenia = Program.BazaProdukcji.CzasSerwera(false),
                Rodzaj = RodzajNaklejki.TowarPlaski,
                FlagaDrukowania = FlagaDrukowania.NONE,
                Ilosc = f_ilosc.Value,
                KodDostawy = "",
                Powiazania = "",
                Uwagi = "",
                TowarGT = towar,
                NormaProdukcji = norma,
                PozycjaZlecenia = pozycja,
                Zlecenie = pozycja == null ? null : pozycja.Zlecenie,
                Przydzial = przydzial,
                Pracownik = pracownik,
                StacjaRobocza = stacja
            };
            string blad;
            // When the save fails, nothing is printed and the flag stays NONE.
            if (!nak.Zapisz(Program.BazaProdukcji))
            {
                MessageBox.Show("Nie udało się zapisać naklejki", "Naklejka", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // stacja.DrukarkaEtykiet is used without a null check, because PopUp enables this
            // button only when the station and its label printer are set.
            if (!Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykiete(out blad, nak, nak.Ilosc, Ustawienia.Handler.ParametryBibliotekiPlikow.WzorNaklejki, stacja.DrukarkaEtykiet, stacja, Program.BazaProdukcji))
            {
                // The sticker stays saved, marked with a print error, and only its flag and
                // station fields are written again.
                nak.FlagaDrukowania = FlagaDrukowania.BladDrukowania;
                nak.ZapiszTylkoFlagaDrukowaniaIStacja();
                MessageBox.Show("Błąd wydruku: " + blad, "Naklejka", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // On success the flag, print time and printing station are written through the partial
            // save.
            nak.FlagaDrukowania = FlagaDrukowania.Wydrukowano;
            nak.DataWydruku = Program.BazaProdukcji.CzasSerwera(false);
            nak.StacjaRoboczaWydruku = stacja;
            nak.ZapiszTylkoFlagaDrukowaniaIStacja();
        }

        private DataGridView f_pliki;
        private TableLayoutPanel f_przyciski;
        private Button f_otworz;
        private Button f_drukuj;
        private NumericUpDown f_ilosc;
        private Button f_naklejka;
        private Button f_zamknij;

        public F_ZalacznikiOkno()
        {
            // A read-only grid with single, full-row selection keeps exactly one file current for
            // WybranyPlik.
            f_pliki = new DataGridView
            {
                Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true,
                RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, Font = new Font(Font.FontFamily, 14f)
            };
            f_pliki.RowTemplate.Height = 40;
            f_pliki.Columns.Add(new DataGridViewTextBoxColumn { Name = "Plik", Visible = false });
            f_pliki.Columns.Add(new DataGridViewTextBoxColumn { Name = "Nazwa", HeaderText = "Nazwa", FillWeight = 60 });
            f_pliki.Columns.Add(new DataGridViewTextBoxColumn { Name = "Rodzaj", HeaderText = "Rodzaj", FillWeight = 25 });
            f_pliki.Columns.Add(new DataGridViewTextBoxColumn { Name = "Wielkosc", HeaderText = "Wielkość", FillWeight = 15 });
            // RowIndex is -1 on the header row, so double-clicking the header opens nothing.
            f_pliki.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) f_otworz_Click(s, e); };

            f_otworz = new Button { Text = "Otwórz", Dock = DockStyle.Fill };
            f_drukuj = new Button { Text = "Drukuj", Dock = DockStyle.Fill };
            // This range is what PopUp clamps the assignment quantity into.
            f_ilosc = new NumericUpDown { Dock = DockStyle.Fill, Minimum = 1, Maximum = 99999, DecimalPlaces = 0, Font = new Font(Font.FontFamily, 20f) };
            f_naklejka = new Button { Text = "Drukuj naklejkę", Dock = DockStyle.Fill };
            // Its DialogResult closes the modal window without a click handler.
            f_zamknij = new Button { Text = "Zamknij", Dock = DockStyle.Fill, DialogResult = DialogResult.Cancel };
            f_otworz.Click += f_otworz_Click;
            f_drukuj.Click += f_drukuj_Click;
            f_naklejka.Click += f_naklejka_Click;

            f_przyciski = new TableLayoutPanel { Dock = DockStyle.Bottom, Height = 70, ColumnCount = 5, RowCount = 1, Font = new Font(Font.FontFamily, 14f) };
            // The five controls share the width equally, at 20 percent each.
            for (int i = 0; i < 5; i++) f_przyciski.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            f_przyciski.Controls.Add(f_otworz, 0, 0);
            f_przyciski.Controls.Add(f_drukuj, 1, 0);
            f_przyciski.Controls.Add(f_ilosc, 2, 0);
            f_przyciski.Controls.Add(f_naklejka, 3, 0);
            f_przyciski.Controls.Add(f_zamknij, 4, 0);

            // Docking runs in reverse order of addition, so the bottom panel takes its 70 pixels
            // first and the grid fills the rest.
            Controls.Add(f_pliki);
            Controls.Add(f_przyciski);
            // Esc presses Zamknij and closes the window.
            CancelButton = f_zamknij;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(1000, 700);
            ShowInTaskbar = false;
        }
    }
}
