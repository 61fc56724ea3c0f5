/*
 * Fills the document library settings page. It loads the template list, the grid of own flags and
 * four grids of custom fields. It then sets the two label-printing combos, the combo for the
 * feature that blocks printing, the checkboxes, the auto-close counter and the attachment paths.
 * Last, it rebuilds one tab per object dictionary. Values come from
 * Ustawienia.Handler.ParametryBibliotekiPlikow and from the databases on Program. Every list is
 * cleared before it is filled, so calling Przygotuj again rebuilds the page instead of adding
 * duplicates.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using adBazaProdukcja.Encje;
using tordeTo.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    public partial class P_BibliotekaDokumentow : UserControl
    {
        public P_BibliotekaDokumentow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wypełnia wszystkie zakładki strony z bazy i z ParametryBibliotekiPlikow. Listy wyboru są
        /// wyłączone na czas wypełniania, bo ich obsługa zapisuje ustawienie tylko gdy są włączone.
        /// </summary>
        public void Przygotuj()
        {
            ZladujListeWzorcow();
            ZaladujListeFlag();
            ZaladujListePolWlasnychPracownikow();
            ZaladujListePolWlasnychPalet();
            ZaladujListePolWlasnychWynikowProdukcji();
            ZaladujListePolWlasnychBloczkowCzasow();

            // The stored print setting is cast to int and used directly as SelectedIndex. That
            // means this array's order must match the setting's numeric values, which must lie in
            // 0..3. For example, a stored value of 2 selects "Domyślnie tak".
            string[] napisyDrukowania = { "Brak obsługi", "Domyślnie nie", "Domyślnie tak", "Przez bazę danych" };
            f_drukEtykietWP.Enabled = false;
            f_drukEtykietWP.Items.Clear();
            f_drukEtykietWP.Items.AddRange(napisyDrukowania);
            f_drukEtykietWP.SelectedIndex = (int)Ustawienia.Handler.ParametryBibliotekiPlikow.DrukowanieEtykietWP;
            f_drukEtykietWP.Enabled = true;

            f_drukEtykietNAK.Enabled = false;
            f_drukEtykietNAK.Items.Clear();
            f_drukEtykietNAK.Items.AddRange(napisyDrukowania);
            f_drukEtykietNAK.SelectedIndex = (int)Ustawienia.Handler.ParametryBibliotekiPlikow.DrukowanieEtykietNAK;
            f_drukEtykietNAK.Enabled = true;

            f_cechaNiedrukuj.Enabled = false;
            f_cechaNiedrukuj.Items.Clear();
            // "(brak)" at index 0 means no feature is chosen. It stays selected when no loaded
            // feature has the stored Id.
            f_cechaNiedrukuj.Items.Add("(brak)");
            f_cechaNiedrukuj.SelectedIndex = 0;
            // If loading fails or returns null, the combo stays disabled with only "(brak)", so
            // this setting cannot be changed here.
            if (Program.BazaMagazyn.CechyTowaru.PobierzCechyTowarow(out ICechaTowaruERP[] cechy, out string err) && cechy != null)
            {
                foreach (ICechaTowaruERP c in cechy.OrderBy(c => c.Nazwa))
                {
                    f_cechaNiedrukuj.Items.Add(c);
                    // Features are walked in name order. If two of them had the stored Id, the
                    // later one would end up selected.
                    if (c.Id == Ustawienia.Handler.ParametryBibliotekiPlikow.CechaNieDrukujEtykiety) f_cechaNiedrukuj.SelectedIndex = f_cechaNiedrukuj.Items.Count - 1;
                }
                f_cechaNiedrukuj.Enabled = true;
            }

            f_duzeZalaczniki.Checked = Ustawienia.Handler.ParametryBibliotekiPlikow.DuzeOknoZalacznikow;
            f_terminy.Checked = Ustawienia.Handler.ParametryBibliotekiPlikow.TerminWaznosciZalacznikow;
            // The stored value is clamped into the control's range, because NumericUpDown.Value
            // throws when given a value outside it. With a range of 0–60, a stored 90 shows as 60.
            f_autoZamykanie.Value = Math.Max(f_autoZamykanie.Minimum, Math.Min(f_autoZamykanie.Maximum, Ustawienia.Handler.ParametryBibliotekiPlikow.AutoZamykanieOkienkaDrukowania));
            f_sciezkaZalacznikow.Text = Ustawienia.Handler.ParametryBibliotekiPlikow.SciezkaZalacznikow;
            f_sciezkaZalacznikowZP.Text = Ustawienia.Handler.ParametryBibliotekiPlikow.SciezkaZalacznikowZP;

            // All dictionary tabs are removed first. If loading fails, the page shows no
            // dictionary tabs at all.
            tabControl3.TabPages.Clear();
            if (SlownikObiektow.Wczytaj_Wszystkie(out SlownikObiektow[] slowniki, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) && slowniki != null)
            {
                // Sorting by Id keeps the tab order the same on every load.
                foreach (SlownikObiektow s in slowniki.OrderBy(s => s.Id))
                    WstawZakladkeSlownika(s);
            }
        }

        /// <summary>
        /// Flagi własne przydziałów produkcji.
        /// </summary>
        private void ZaladujListeFlag()
        {
            f_fwPrzydzial.Rows.Clear();
            if (FlagaWlasna.Wczytaj_WgTyp(out FlagaWlasna[] flagi, Program.BazaProdukcji, Program.BazaMagazyn, TypObiektuEncji.PrzydzialProdukcji) && flagi != null)
            {
                foreach (FlagaWlasna f in flagi.OrderBy(f => f.Opis))
                    f_fwPrzydzial.Rows.Add(f, f.Znak, f.Opis, f.Aktywna, f.Domyslna);
            }
        }

        /// <summary>
        /// These three wrappers and the time-block loader fill one grid each, through the same
        /// shared routine.
        /// </summary>
        private void ZaladujListePolWlasnychPracownikow()
        {
            ZaladujListePolWlasnych(f_pwPracownicy, TypObiektuEncji.Pracownik);
        }

        private void ZaladujListePolWlasnychPalet()
        {
            ZaladujListePolWlasnych(f_pwPalety, TypObiektuEncji.Paleta);
        }

        private void ZaladujListePolWlasnychWynikowProdukcji()
        {
            ZaladujListePolWlasnych(f_pwWynikiProdukcji, TypObiektuEncji.WynikProdukcji);
        }

        /// <summary>
        /// Aktywne pola własne typu w kolejności, w tym samym układzie wierszy co lista bloczków czasu.
        /// </summary>
        private void ZaladujListePolWlasnych(DataGridView lista, TypObiektuEncji typ)
        {
            lista.Rows.Clear();
            // If loading fails or returns null, the grid stays empty.
            if (PolaWlasne.Wczytaj_WgTypObiekt(out PolaWlasne pw, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, typ) && pw != null)
            {
                foreach (var p in pw.Pola.Where(x => x.Aktywne).OrderBy(x => x.Kolejnosc))
                    lista.Rows.Add(new object[] { p, "↑", p.Kolejnosc, "↓", p.Nazwa, p.Opis, p.Rodzaj.ToString(), ExWidocznoscPola.GetNapis(p.Widocznosc) });
            }
        }
    }
}
