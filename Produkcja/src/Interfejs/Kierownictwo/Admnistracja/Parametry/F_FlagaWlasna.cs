/*
 * Edits one FlagaWlasna record in a modal dialog. Either PopUp overload creates the form and puts
 * a flag into fw: a blank one of the given type, or one loaded by id. It then fills the three
 * lists so that each entry's index equals the enum value stored in fw, and shows the form. Changes
 * to shape, colours or symbol call PodgladFlagi, which copies those values into fw and redraws the
 * preview once they are consistent. The save button copies every field into fw, marks invalid
 * fields, writes fw to the production database and closes with OK only when the write succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adBazaProdukcja;
using Produkcja.Interfejs.Kontrolki;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    public partial class F_FlagaWlasna : Form
    {
        /// <summary>
        /// Shared by every method. The PopUp overloads assign it before ShowDialog, and
        /// PodgladFlagi and f_zapisz_Click overwrite its fields from the controls.
        /// </summary>
        FlagaWlasna fw; // Flaga, którą aktualnie edytujemy

        public F_FlagaWlasna()
        {
            InitializeComponent();
        }

        public static DialogResult PopUp(TypObiektuEncji typ)
        {
            using (F_FlagaWlasna f = new F_FlagaWlasna())
            {
                // Id 0 with zero shape and colours gives an unsaved flag whose lists all start on
                // "(wybierz)". Only Typ comes from the caller.
                f.fw = new FlagaWlasna(Program.BazaProdukcji, Program.BazaMagazyn, null)
                {
                    Id = 0,
                    Aktywna = false,
                    Buffor = null,
                    Domyslna = false,
                    KolorKsztaltu = 0,
                    KolorZnaku = 0,
                    Ksztalt = 0,
                    Opis = "",
                    Typ = typ,
                    Znak = "",
                    Opcja1 = 0,
                    Opcja2 = 0,
                    Opcja3 = 0
                };

                f.f_aktywna.Value = f.fw.Aktywna;
                f.f_domyslna.Value = f.fw.Domyslna;
                ((ComboBox)f.f_ksztalt.ValueControl).Items.Add("(wybierz)"); // 0
                ((ComboBox)f.f_ksztalt.ValueControl).Items.Add("Flaga"); // 1
                ((ComboBox)f.f_ksztalt.ValueControl).Items.Add("Kwadracik"); // 2
                ((ComboBox)f.f_ksztalt.ValueControl).Items.Add("Kółko"); // 3
                ((ComboBox)f.f_ksztalt.ValueControl).SelectedIndex = 0;
                // Enabled is switched on only after SelectedIndex is set, and the designer starts
                // these fields disabled. That way the guarded change handlers skip PodgladFlagi
                // while the later lists are still being filled. The list order matters because
                // PodgladFlagi and f_zapisz_Click cast the selected index straight to the enum.
                f.f_ksztalt.Enabled = true;
                ((ComboBox)f.f_kolorKsztaltu.ValueControl).Items.Add("(wybierz)"); // 0
                ((ComboBox)f.f_kolorKsztaltu.ValueControl).Items.Add("Czerwony"); // 1
                ((ComboBox)f.f_kolorKsztaltu.ValueControl).Items.Add("Zielony"); // 2
                ((ComboBox)f.f_kolorKsztaltu.ValueControl).Items.Add("Niebieski"); // 3
                ((ComboBox)f.f_kolorKsztaltu.ValueControl).Items.Add("Zolty"); // 4
                ((ComboBox)f.f_kolorKsztaltu.ValueControl).Items.Add("Rozowy"); // 5
                ((ComboBox)f.f_kolorKsztaltu.ValueControl).Items.Add("Blekit"); // 6
                ((ComboBox)f.f_kolorKsztaltu.ValueControl).Items.Add("Czarny"); // 7
                ((ComboBox)f.f_kolorKsztaltu.ValueControl).Items.Add("Bialy"); // 8
                ((ComboBox)f.f_kolorKsztaltu.ValueControl).SelectedIndex = 0;
                f.f_kolorKsztaltu.Enabled = true;
                f.f_symbol.Value = f.fw.Znak;
                f.f_symbol.Enabled = true;
                ((ComboBox)f.f_kolorSymbolu.ValueControl).Items.Add("(wybierz)"); // 0
                ((ComboBox)f.f_kolorSymbolu.ValueControl).Items.Add("Czerwony"); // 1
                ((ComboBox)f.f_kolorSymbolu.ValueControl).Items.Add("Zielony"); // 2
                ((ComboBox)f.f_kolorSymbolu.ValueControl).Items.Add("Niebieski"); // 3
                ((ComboBox)f.f_kolorSymbolu.ValueControl).Items.Add("Zolty"); // 4
                ((ComboBox)f.f_kolorSymbolu.ValueControl).Items.Add("Rozowy"); // 5
                ((ComboBox)f.f_kolorSymbolu.ValueControl).Items.Add("Blekit"); // 6
                ((ComboBox)f.f_kolorSymbolu.ValueControl).Items.Add("Czarny"); // 7
                ((ComboBox)f.f_kolorSymbolu.ValueControl).Items.Add("Bialy"); // 8
                ((ComboBox)f.f_kolorSymbolu.ValueControl).SelectedIndex = 0;
                f.f_kolorSymbolu.Enabled = true;
                f.f_opis.Value = f.fw.Opis;
                // Each option box is ticked only when the stored option equals its one named
                // value. Any other value shows as unticked and is replaced on save by that value
                // or NONE.
                f.f_pokazujNaZP.Value = f.fw.Opcja1 == OpcjeFlagi.FW_Prz_NaZP;
                f.f_ramkaKafelka.Value = f.fw.Opcja2 == OpcjeFlagi2.FW_Prz_Ramka;
                f.f_powiadamiaj.Value = f.fw.Opcja3 == OpcjeFlagi3.FW_Prz_Powiadomienie;

                // The using block disposes the form once the modal dialog returns, whatever the
                // result.
                return f.ShowDialog();
            }
        }

        public static DialogResult PopUp(int flaga_id)
        {
            using (F_FlagaWlasna f = new F_FlagaWlasna())
            {
                // Wczytaj assigns fw through its out parameter, and everything below reads from
                // that object. A stored shape above 3 or colour above 8 has no list entry, so the
                // SelectedIndex setter would throw ArgumentOutOfRangeException.
                FlagaWlasna.Wczytaj(out f.fw, Program.BazaProdukcji, Program.BazaMagazyn, flaga_id, false);
                f.f_aktywna.Value = f.fw.Aktywna;
                f.f_domyslna.Value = f.fw.Domyslna;
                ((ComboBox)f.f_ksztalt.ValueControl).Items.Add("(wybierz)"); // 0
                ((ComboBox)f.f_ksztalt.ValueControl).Items.Add("Flaga"); // 1
                ((ComboBox)f.f_ksztalt.ValueControl).Items.Add("Kwadracik"); // 2
                ((ComboBox)f.f_ksztalt.ValueControl).Items.Add("Kółko"); // 3
                ((ComboBox)f.f_ksztalt.ValueControl).SelectedIndex = (int)f.fw.Ksztalt;
                // Without the Enabled guard, setting the shape index just above would run
                // PodgladFlagi while both colour lists are still empty. It would copy their
                // SelectedIndex of -1 into fw, losing the loaded colours before they are shown.
                f.f_ksztalt.Enabled = true;
                ((ComboBox)f.f_kolorKsztaltu.ValueControl).Items.Add("(wybierz)"); // 0
                ((ComboBox)f.f_kolorKsztaltu.ValueControl).Items.Add("Czerwony"); // 1
                ((ComboBox)f.f_kolorKsztaltu.ValueControl).Items.Add("Zielony"); // 2
                ((ComboBox)f.f_kolorKsztaltu.ValueControl).Items.Add("Niebieski"); // 3
                ((ComboBox)f.f_kolorKsztaltu.ValueControl).Items.Add("Zolty"); // 4
                ((ComboBox)f.f_kolorKsztaltu.ValueControl).Items.Add("Rozowy"); // 5
                ((ComboBox)f.f_kolorKsztaltu.ValueControl).Items.Add("Blekit"); // 6
                ((ComboBox)f.f_kolorKsztaltu.ValueControl).Items.Add("Czarny"); // 7
                ((ComboBox)f.f_kolorKsztaltu.ValueControl).Items.Add("Bialy"); // 8
                ((ComboBox)f.f_kolorKsztaltu.ValueControl).SelectedIndex = (int)f.fw.KolorKsztaltu;
                f.f_kolorKsztaltu.Enabled = true;
                f.f_symbol.Value = f.fw.Znak;
                f.f_symbol.Enabled = true;
                ((ComboBox)f.f_kolorSymbolu.ValueControl).Items.Add("(wybierz)"); // 0
                ((ComboBox)f.f_kolorSymbolu.ValueControl).Items.Add("Czerwony"); // 1
                ((ComboBox)f.f_kolorSymbolu.ValueControl).Items.Add("Zielony"); // 2
                ((ComboBox)f.f_kolorSymbolu.ValueControl).Items.Add("Niebieski"); // 3
                ((ComboBox)f.f_kolorSymbolu.ValueControl).Items.Add("Zolty"); // 4
                ((ComboBox)f.f_kolorSymbolu.ValueControl).Items.Add("Rozowy"); // 5
                ((ComboBox)f.f_kolorSymbolu.ValueControl).Items.Add("Blekit"); // 6
                ((ComboBox)f.f_kolorSymbolu.ValueControl).Items.Add("Czarny"); // 7
                ((ComboBox)f.f_kolorSymbolu.ValueControl).Items.Add("Bialy"); // 8
                ((ComboBox)f.f_kolorSymbolu.ValueControl).SelectedIndex = (int)f.fw.KolorZnaku;
                f.f_kolorSymbolu.Enabled = true;
                f.f_opis.Value = f.fw.Opis;
                f.f_pokazujNaZP.Value = f.fw.Opcja1 == OpcjeFlagi.FW_Prz_NaZP;
                f.f_ramkaKafelka.Value = f.fw.Opcja2 == OpcjeFlagi2.FW_Prz_Ramka;
                f.f_powiadamiaj.Value = f.fw.Opcja3 == OpcjeFlagi3.FW_Prz_Powiadomienie;

                // Pokaż podgląd wczytanej flagi
                f.PodgladFlagi();

                // Zmień ikonę i nazwę przycisku zapisu flagi
                f.f_zapisz.Image = Produkcja.Properties.Resources.save_icon;
                f.f_zapisz.Text = "Zapisz flagę";

                // The preview is drawn once explicitly here because the guarded handlers did not
                // run during setup. The new-flag overload has no such call, so its preview stays
                // empty until valid choices are made.
                return f.ShowDialog();
            }
        }

        /// <summary>
        /// Wyświetla na podglądzie aktualny kształt i kolor flagi wraz ze znakiem.
        /// </summary>
        private void PodgladFlagi()
        {
            // Pobranie kształtu, koloru i symbolu ze wskaźników

            fw.Aktywna = f_aktywna.Value;
            // Aktywna and Domyslna are copied here as well. Opis and the three options are taken
            // only in f_zapisz_Click.
            fw.Domyslna = f_domyslna.Value;
            fw.Ksztalt = (KsztaltFlagi)((ComboBox)f_ksztalt.ValueControl).SelectedIndex;
            fw.KolorKsztaltu = (KolorFlagi)((ComboBox)f_kolorKsztaltu.ValueControl).SelectedIndex;
            fw.Znak = f_symbol.Value;
            fw.KolorZnaku = (KolorFlagi)((ComboBox)f_kolorSymbolu.ValueControl).SelectedIndex;

            // Same rule as the save check: shape and shape colour must be chosen, and a symbol
            // colour is needed only when a symbol is typed. Example: Flaga, Czerwony and symbol
            // "A" with symbol colour index 0 fails. Nothing clears the box in that case, so the
            // previous image stays.
            if (fw.KolorKsztaltu != 0 &&
                fw.Ksztalt != 0 &&
                ((fw.Znak == "") ||
                (fw.Znak != "" && fw.KolorZnaku != 0))
                )
            {
                f_podglad.Image = Kolorystyka.ZwrocBitmapeFlagi(fw, true, 0);
                f_podglad.Refresh();
            }
        }

        /// <summary>
        /// The cached-flag call above runs first on every click with the current fw.Id, which is 0
        /// for a new flag, even when validation then fails. After it, the method copies all
        /// controls into fw, marks faults and writes only valid data.
        /// </summary>
        private void f_zapisz_Click(object sender, EventArgs e)
        {
            // Wymaż stara flagę z pamięci
            Kolorystyka.ZapomnijFlage(fw.Id);

            // Pobranie danych z przycisków
            fw.Aktywna = f_aktywna.Value;
            fw.Domyslna = f_domyslna.Value;
            fw.Ksztalt = (KsztaltFlagi)((ComboBox)f_ksztalt.ValueControl).SelectedIndex;
            fw.KolorKsztaltu = (KolorFlagi)((ComboBox)f_kolorKsztaltu.ValueControl).SelectedIndex;
            fw.Znak = f_symbol.Value;
            fw.KolorZnaku = (KolorFlagi)((ComboBox)f_kolorSymbolu.ValueControl).SelectedIndex;
            fw.Opis = f_opis.Value;
            // Each Error flag is cleared before its check so that a field corrected since the last
            // click is no longer marked. The three checks are independent, so all faulty fields
            // are marked at once.
            f_kolorKsztaltu.Error = false;
            if (fw.KolorKsztaltu == 0)
            {
                f_kolorKsztaltu.Error = true;
            }
            f_ksztalt.Error = false;
            if (fw.Ksztalt == 0)
            {
                f_ksztalt.Error = true;
            }
            f_kolorSymbolu.Error = false;
            // A symbol without a colour is invalid, while an empty symbol needs no colour at all.
            if (fw.Znak != "" && fw.KolorZnaku == 0)
            {
                f_kolorSymbolu.Error = true;
            }
            // Each checkbox maps to its single option value or to NONE, overwriting whatever the
            // record held.
            fw.Opcja1 = f_pokazujNaZP.Value ? OpcjeFlagi.FW_Prz_NaZP : OpcjeFlagi.NONE;
            fw.Opcja2 = f_ramkaKafelka.Value ? OpcjeFlagi2.FW_Prz_Ramka : OpcjeFlagi2.NONE;
            fw.Opcja3 = f_powiadamiaj.Value ? OpcjeFlagi3.FW_Prz_Powiadomienie : OpcjeFlagi3.NONE;

            if (
                fw.KolorKsztaltu != 0 &&
                fw.Ksztalt != 0 &&
                ((fw.Znak == "") ||
                (fw.Znak != "" && fw.KolorZnaku != 0))
                )
            {
                // Zapis flagi do bazy
                if (fw.Zapisz(Program.BazaProdukcji, false))
                {
                    MessageBox.Show("Flaga została zapisana", "Zapis flagi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Setting DialogResult on a modal form closes it, so ShowDialog in PopUp
                    // returns OK. After a failed write, or on invalid data, the dialog stays open
                    // for correction.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                    MessageBox.Show("Błąd zapisu danych o fladze", "Błąd zapisu flagi", MessageBoxButtons.OK, MessageBoxIcon.Stop);


            }
            else
            {
                MessageBox.Show("Nie wszystkie pola flagi są uzupełnione poprawnie", "Błędne dane flagi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The Enabled check keeps PodgladFlagi from running while PopUp is still filling the
        /// lists. The other three handlers follow the same pattern.
        /// </summary>
        private void f_ksztalt_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_ksztalt.Enabled) PodgladFlagi();
        }

        private void f_kolorKsztaltu_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_kolorKsztaltu.Enabled) PodgladFlagi();
        }

        /// <summary>
        /// Fires on every text change, so the preview follows the symbol as it is typed. Clearing
        /// the symbol removes the symbol-colour requirement.
        /// </summary>
        private void f_symbol_ValueControl_TextChanged(object sender, EventArgs e)
        {
            if (f_symbol.Enabled) PodgladFlagi();
        }

        private void f_kolorSymbolu_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_kolorSymbolu.Enabled) PodgladFlagi();
        }
    }
}
