/*
 * Shows a modal dialog that adds a new worker or edits an existing one, including name, generated
 * identifier, PIN, default workstation, time-recording type, work schedule and PESEL. The static
 * PopUp method creates the form, fills its combo boxes through ZaladujListy, copies a loaded
 * worker into the fields when an id is given, applies licence limits and then shows the dialog.
 * Field Validating handlers mark errors with the error provider while focus can still move. The
 * save button reruns all validation through ValidateChildren, adds cross-field and HR-database
 * checks, and writes a Pracownik record. The id_pr field, set by PopUp before the dialog opens,
 * decides whether saving inserts or updates.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adWspolne;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Pracownicy
{
    public partial class F_Pracownik : Form
    {
        /// <summary>
        /// Zero means a new worker; any other value is the id of the worker being edited, and it is
        /// used both for the save and for the deactivation check.
        /// </summary>
        int id_pr = 0;
        /// <summary>
        /// Re-entry guards for the two PIN Validating handlers, which call each other; each guard
        /// stops the partner's call from coming back into a handler that is already running.
        /// </summary>
        private bool bSprawdzamPin1 = false;
        private bool bSprawdzamPin2 = false;

        #region "Konstruktor"

        public F_Pracownik()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns Abort without showing the form when the lists or the worker record fail to load;
        /// otherwise returns whatever ShowDialog returns, which is OK only after a successful save.
        /// </summary>
        static public DialogResult PopUp(int id = 0)
        {
            Pracownik p = null;

            using (F_Pracownik f = new F_Pracownik())
            {
                // The lists must be filled before the worker's data is copied in, because the
                // station and schedule selections below are found by searching these items.
                if (!f.ZaladujListy())
                    return DialogResult.Abort;

                #region "Wczytanie aktualnych danch"

                if (id == 0)
                    f.id_pr = 0;
                else
                    if (Pracownik.Wczytaj(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, id, false))
                    {
                        f.id_pr = id;
                        f.Text = "Pracownik - Edycja";
                        f.f_naglowek.Text = "Dane pracownika";
                        f.f_imię.Text = p.Imie;
                        f.f_nazwisko.Text = p.Nazwisko;
                        f.f_identyfikator.Text = p.Identyfikator;
                        f.f_aktywny.Enabled = true;
                        f.f_aktywny.Checked = p.Aktywny;
                        // Both PIN boxes get the stored PIN so that the match check passes unless
                        // the user changes one of them.
                        f.f_pin1.Text = f.f_pin2.Text = p.PIN;

                        f.f_pesel.Text = p.PESEL;

                        // The search starts at 1 because index 0 holds the "(Wybierz)" placeholder
                        // string and cannot be cast to StacjaRobocza. If no station matches, the
                        // placeholder stays selected and saving is refused until one is chosen.
                        for (int i = 1; i < f.f_stacje.Items.Count; i++)
                        {
                            if (((StacjaRobocza)f.f_stacje.Items[i]).Id == p.DomyslnaStacja_Id)
                            {
                                f.f_stacje.SelectedIndex = i;
                                break;
                            }
                        }

                        if (p.HarmonogramPracy != null)
                        {
                            // A stored schedule missing from the loaded list leaves the
                            // placeholder selected.
                            for (int i = 1; i < f.f_hamronogramy.Items.Count; i++)
                            {
                                if (((HarmonogramPracy)f.f_hamronogramy.Items[i]).Id == p.HarmonogramPracy_Id)
                                {
                                    f.f_hamronogramy.SelectedIndex = i;
                                    break;
                                }
                            }
                        }

                        // Index 1 is "Harmonogram pracy" and index 2 is "Baza Kadrowa", following
                        // the order in which ZaladujListy adds them. Setting SelectedIndex raises
                        // f_rodzajEwidencji_SelectedIndexChanged, which enables or disables the
                        // schedule list to match.
                        if (p.RodzajEwidencjiCzasu == RodzajEwidencjiCzasu.Harmonogram)
                            f.f_rodzajEwidencji.SelectedIndex = 1;

                        if (p.RodzajEwidencjiCzasu == RodzajEwidencjiCzasu.Kadry)
                            f.f_rodzajEwidencji.SelectedIndex = 2;

                        f.f_zapisz.Text = "Zapisz pracownika";

                    }
                    else
                    {
                        MessageBox.Show("Błąd pobierania danych z bazy Asystenta", "Błąd bazy asystenta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return DialogResult.Abort;
                    }

                #endregion

                #region "Rodzaj licencji programu"

                // Runs after the worker data is loaded, so these limits override any stored
                // values. The type is forced to schedule-based and the first loaded schedule is
                // chosen. The schedule list is disabled only after setting the type, because the
                // SelectedIndexChanged handler would otherwise enable it again.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.MINI)
                {
                    f.f_rodzajEwidencji.SelectedIndex = 1;
                    f.f_hamronogramy.SelectedIndex = 1;
                    f.f_rodzajEwidencji.Enabled = false;
                    f.f_hamronogramy.Enabled = false;
                    f.label8.Enabled = false;
                    f.f_pesel.Enabled = false;
                    f.f_pesel.Text = "";
                }

                // Without this licence, recording from the HR database cannot be chosen, so the
                // type is fixed to schedule-based and PESEL is cleared. Because the type is set
                // through SelectedIndex, the handler leaves the schedule list enabled.
                if (Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.KadrPlac] == false)
                {
                    f.f_rodzajEwidencji.SelectedIndex = 1;
                    f.f_rodzajEwidencji.Enabled = false;
                    f.label8.Enabled = false;
                    f.f_pesel.Enabled = false;
                    f.f_pesel.Text = "";
                }

                #endregion

                return f.ShowDialog();

            }
        }

        /// <summary>
        /// Fills the station and schedule lists, each starting with a "(Wybierz)" placeholder at
        /// index 0, followed by the time-recording type list. It returns false after showing an
        /// error if either database read fails, and PopUp then aborts.
        /// </summary>
        private bool ZaladujListy()
        {
            f_stacje.Items.Clear();
            f_stacje.Items.Add("(Wybierz)");
            f_stacje.SelectedIndex = 0;

            if (StacjaRobocza.Wczytaj_Wszystkie(out StacjaRobocza[] sr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                foreach (StacjaRobocza s in sr)
                    f_stacje.Items.Add(s);
            }
            else
            {
                MessageBox.Show("Błąd wczytywania danych z bazy Produkcji GT", "Błąd bazy Produkcji GT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            f_hamronogramy.Items.Clear();
            f_hamronogramy.Items.Add("(Wybierz)");
            f_hamronogramy.SelectedIndex = 0;

            if (HarmonogramPracy.Wczytaj_WgAktywne(out HarmonogramPracy[] hp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, true))
            {
                foreach (HarmonogramPracy h in hp)
                    f_hamronogramy.Items.Add(h);
            }
            else
            {
                MessageBox.Show("Błąd wczytywania danych z bazy Produkcji GT", "Błąd bazy Produkcji GT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The order of these three items defines the index meaning used throughout the form: 0
            // means not chosen, 1 means schedule, 2 means HR database.
            f_rodzajEwidencji.Items.Add("(wybierz)");
            f_rodzajEwidencji.SelectedIndex = 0;
            f_rodzajEwidencji.Items.Add("Harmonogram pracy");
            f_rodzajEwidencji.Items.Add("Baza Kadrowa");
            
            return true;
        }

        #endregion

        #region "Oprogramowanie guzików"

        /// <summary>
        /// Each check returns early and leaves the dialog open. The order is: field validation, PIN
        /// match and format, recording type with its schedule or PESEL, workstation, deactivation
        /// guard, HR-database warnings, and finally the insert or update. Only a successful save
        /// sets DialogResult to OK, which closes the modal form.
        /// </summary>
        private void f_zapisz_Click(object sender, EventArgs e)
        {
            // ValidateChildren raises every child's Validating handler and returns false if any of
            // them cancels.
            if (!ValidateChildren())
                return;

            if (f_pin1.Text != f_pin2.Text)
            {
                MessageBox.Show("Wpisane piny są różne", "Niepoprawne dane", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                f_pin1.Text = "";
                f_pin2.Text = "";
                f_pin1.BackColor = Color.Pink;
                f_pin2.BackColor = Color.Pink;
                f_pin1.Focus();
                return;
            }
            else
            {
                f_pin1.BackColor = Color.White;
                f_pin2.BackColor = Color.White;
            }

            // A second PIN check, because a non-digit PIN can reach this point when both boxes
            // hold the same text.
            if (!CzteroCyfrowyPin(f_pin1.Text))
            {
                MessageBox.Show("Pin powinien składać się z czterech cyfr", "Niepoprawne dane", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                f_pin1.Text = "";
                f_pin2.Text = "";
                f_pin1.BackColor = Color.Pink;
                f_pin2.BackColor = Color.Pink;
                f_pin1.Focus();
                return;
            }
            else
            {
                f_pin1.BackColor = Color.White;
                f_pin2.BackColor = Color.White;
            }

            // An unchosen type blocks saving. A schedule-based type then requires a schedule, and
            // the HR-database type requires a valid PESEL.
            if (f_rodzajEwidencji.SelectedIndex == 0)
            {
                f_pesel.BackColor = Color.LightGray;
                MessageBox.Show("Nie wybrano rodzaju ewidencjonowania czasu pracy", "Niepoprawne dane", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (f_rodzajEwidencji.SelectedIndex == 1)
            {
                f_pesel.BackColor = Color.LightGray;

                if (f_hamronogramy.SelectedIndex == 0)
                {
                    MessageBox.Show("Nie wybrano żadnego harmonogramu z listy", "Niepoprawne dane", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            if (f_rodzajEwidencji.SelectedIndex == 2)
            {
                if (!f_pesel.Text.IsValidPESEL())
                {
                    MessageBox.Show("Błędny PESEL", "Niepoprawne dane", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    f_pesel.BackColor = Color.Pink;
                    f_pesel.Focus();
                    return;
                }
                else
                    f_pesel.BackColor = Color.LightGreen;

            }

            if (f_stacje.SelectedIndex == 0)
            {
                MessageBox.Show("Należy wybrać stację roboczą", "Niepoprawne dane", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                f_stacje.BackColor = Color.Pink;
                f_stacje.Focus();
                return;
            }
            f_stacje.BackColor = Color.White;


            // Restores the group's grey background in case an earlier failed deactivation attempt
            // left the checkbox pink.
            f_aktywny.BackColor = Color.FromArgb(224, 224, 224);

            // Deactivation is checked only when editing. A worker who currently holds any station
            // cannot be made inactive, and the first station found is named in the message. If the
            // station lookup itself fails, this check lets the save go ahead.
            if (!f_aktywny.Checked && id_pr != 0)
            {
                Stanowisko [] stanowiska = new Stanowisko[0];
                if (Stanowisko.Wczytaj_WgIdPracownika(out stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, id_pr))
                    if (stanowiska.Count() > 0)
                    {
                        MessageBox.Show("Nie można dezaktywować Pracownika, ponieważ aktualnie zajmuje on stanowisko: "+stanowiska[0].Nazwa+".", "Niepoprawne dane", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        f_aktywny.BackColor = Color.Pink;
                        f_aktywny.Focus();
                        return;
                    }
            }

            // Every outcome here only asks whether to continue, so a missing HR record never
            // blocks the save on its own. An exact single PESEL match is needed to inspect
            // contracts. The code then looks for a contract valid on the server date and a
            // calendar for that date; without a current contract, it reports the earliest contract
            // that starts later, if there is one.
            if (f_rodzajEwidencji.SelectedIndex == 2) //RodzajEwidencjiCzasu.Kadry
            {
                if (Program.BazaKadry.Pracownicy.PobierzPracownikow_WgPESEL(out IPracownikERP [] ipracownicy, out string blad, f_pesel.Text) && ipracownicy.Count() == 1)
                {
                    IPracownikERP ipracownik = ipracownicy[0];
                    if (ipracownik.UmowaNaDzien(Program.BazaProdukcji.CzasSerwera()) != null)
                    {
                        if (ipracownik.UmowaNaDzien(Program.BazaProdukcji.CzasSerwera()).Umowa_KalendarzNaDzien(Program.BazaProdukcji.CzasSerwera()) != null)
                        {
                            if (ipracownik.UmowaNaDzien(Program.BazaProdukcji.CzasSerwera()).Umowa_KalendarzNaDzien(Program.BazaProdukcji.CzasSerwera()).Kalendarz == null)
                                if (MessageBox.Show("W bazie Kadr nieodnaleziono aktualnego Kalendarza szczegółowego Pracownika o takim numerze PESEL. Kontynuować?", "Brak kalendarza Pracownika", MessageBoxButtons.YesNo) != DialogResult.Yes)
                                    return;
                        }
                        else
                            if (MessageBox.Show("W bazie Kadr nieodnaleziono aktualnego Kalendarza szczegółowego Pracownika o takim numerze PESEL. Kontynuować?", "Brak kalendarza Pracownika", MessageBoxButtons.YesNo) != DialogResult.Yes)
                                return;
                    }
                    else
                        if (ipracownik.Umowy.Count(u => u.DataOd > Program.BazaProdukcji.CzasSerwera()) > 0)
                        {
                            if (MessageBox.Show("W bazie Kadr nieodnaleziono aktualnej umowy Pracownika o takim numerze PESEL. Natomiast najbliższa umowa będzie ważna od: "+ipracownik.Umowy.Where(u => u.DataOd > Program.BazaProdukcji.CzasSerwera()).OrderBy(u => u.DataOd).First().DataOd.Value.DataPL()+". Kontynuować?", "Brak umowy Pracownika", MessageBoxButtons.YesNo) != DialogResult.Yes)
                                return;
                        }
                        else
                        {
                            if (MessageBox.Show("W bazie Kadr nieodnaleziono aktualnej umowy Pracownika o takim numerze PESEL. Kontynuować?", "Brak umowy Pracownika", MessageBoxButtons.YesNo) != DialogResult.Yes)
                                return;
                        }

                }
                else
                {
                    if (MessageBox.Show("Nie odnaleziono w bazie Kadr Pracownika o takim numerze PESEL. Kontynuować?", "Brak Pracownika", MessageBoxButtons.YesNo) != DialogResult.Yes)
                        return;
                }
            }

            // Insert branch: a new worker is always saved as active. A schedule is attached only
            // when the type is schedule-based, and any type other than index 1 is stored as Kadry;
            // index 0 was already rejected above.
            if (id_pr == 0)
            {
                if (new Pracownik(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Id = 0,
                    Imie = f_imię.Text,
                    Nazwisko = f_nazwisko.Text,
                    Identyfikator = f_identyfikator.Text,
                    PIN = f_pin1.Text,
                    Aktywny = true,
                    Id_Sub = 1,
                    Haslo_Sub = "",
                    DomyslnaStacja = f_stacje.SelectedIndex == 0 ? null : ((StacjaRobocza)f_stacje.SelectedItem),
                    PESEL = f_pesel.Text,
                    HarmonogramPracy = f_rodzajEwidencji.SelectedIndex == 1 ? ((HarmonogramPracy)f_hamronogramy.SelectedItem) : null,
                    RodzajEwidencjiCzasu = f_rodzajEwidencji.SelectedIndex == 1 ? RodzajEwidencjiCzasu.Harmonogram: RodzajEwidencjiCzasu.Kadry,
                    RFID = "",
                    Rodzaj = RodzajPracownika.Normalny,
                    Jezyk_Id = 0,
                    Archiwalny = false
                }.Zapisz(Program.BazaProdukcji, true))
                {
                    MessageBox.Show("Dodano nowego pracownika", "Dodawanie pracownika", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Błąd zapisu danych do bazy", "Błąd bazy Asystenta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Update branch: the active flag comes from the checkbox. The `as` cast gives null
                // when the placeholder string is selected, so the schedule is cleared in that
                // case.
                if (new Pracownik(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Id = id_pr,
                    Imie = f_imię.Text,
                    Nazwisko = f_nazwisko.Text,
                    Identyfikator = f_identyfikator.Text,
                    PIN = f_pin1.Text,
                    Aktywny = f_aktywny.Checked,
                    Id_Sub = 1,
                    Haslo_Sub = "",
                    DomyslnaStacja = f_stacje.SelectedIndex == 0 ? null : ((StacjaRobocza)f_stacje.SelectedItem),
                    PESEL = f_pesel.Text,
                    HarmonogramPracy = f_hamronogramy.SelectedItem as HarmonogramPracy,
                    RodzajEwidencjiCzasu = f_rodzajEwidencji.SelectedIndex == 1 ? RodzajEwidencjiCzasu.Harmonogram : RodzajEwidencjiCzasu.Kadry,
                    RFID = "",
                    Rodzaj = RodzajPracownika.Normalny,
                    Jezyk_Id = 0,
                    Archiwalny = false
                }.Zapisz(Program.BazaProdukcji, true))
                {
                    MessageBox.Show("Zapisano zmiany pracownika", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Błąd zapisu danych do bazy", "Błąd bazy Asystenta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Returns true only when the trimmed text has length 4 and its first four characters are
        /// ASCII digits. Char.IsDigit alone also accepts other Unicode decimal digits, so the
        /// explicit '0'–'9' test narrows it down. Examples: "1234" gives true; "12a4" fails at
        /// index 2; "12" and "" fail the length test.
        /// </summary>
        bool CzteroCyfrowyPin(string pin)
        {
            if (pin.Trim().Length == 4)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (!Char.IsDigit(pin[i]))
                        return false;
                    if (pin[i] != '0' && pin[i] != '1' && pin[i] != '2' && pin[i] != '3' && pin[i] != '4' && pin[i] != '5' && pin[i] != '6' && pin[i] != '7' && pin[i] != '8' && pin[i] != '9')
                        return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Colours the PESEL box green for a valid number and pink otherwise.
        /// </summary>
        private void f_pesel_TextChanged(object sender, EventArgs e)
        {
            if (f_pesel.Text.IsValidPESEL())
            {
                f_pesel.BackColor = Color.LightGreen;
            }else
                f_pesel.BackColor = Color.Pink;
        }
        #endregion



        /// <summary>
        /// A blank name cancels validation. A non-blank name may complete the conditions for
        /// generating the identifier.
        /// </summary>
        private void f_imię_Validating(object sender, CancelEventArgs e)
        {
            if (f_imię.Text.Trim().Length == 0)
            {
                e.Cancel = true;
                ep.SetError(f_imię, "Proszę podać imię pracownika");
            }
            else
            {
                BudujIdentyfikator();
                e.Cancel = false;
                ep.SetError(f_imię, string.Empty);
            }
        }

        /// <summary>
        /// Builds a default identifier only when the box is empty and both names are non-blank, so
        /// a typed identifier is never overwritten. It takes the uppercase first letters of the
        /// first name and surname, then adds the lowercase second and third letters of a surname
        /// longer than two trimmed characters. Example: "jan" and "Kowalski" give "J"+"K"+"ow" =
        /// "JKow"; "Jan" and "Li" give "JL". The result has at most 4 characters, which fits the
        /// box's MaxLength.
        /// </summary>
        private void BudujIdentyfikator()
        {
            if (string.IsNullOrEmpty(f_identyfikator.Text) && !string.IsNullOrEmpty(f_imię.Text.Trim()) && !string.IsNullOrEmpty(f_nazwisko.Text.Trim()))
            {
                string n = f_imię.Text.First().ToString().ToUpper() + f_nazwisko.Text.First().ToString().ToUpper();
                if (f_nazwisko.Text.Trim().Length > 2)
                    n += f_nazwisko.Text.Substring(1, 2).ToLower();
                f_identyfikator.Text = n;
                // Runs the identifier check with a throwaway event argument so that only the error
                // indicator is updated.
                f_identyfikator_Validating(null, new CancelEventArgs());
            }
        }

        /// <summary>
        /// Mirrors the name check; either field may be filled last, so both try to build the
        /// identifier.
        /// </summary>
        private void f_nazwisko_Validating(object sender, CancelEventArgs e)
        {
            if (f_nazwisko.Text.Trim().Length == 0)
            {
                e.Cancel = true;
                ep.SetError(f_nazwisko, "Proszę podać nazwisko pracownika");
            }
            else
            {
                BudujIdentyfikator();
                e.Cancel = false;
                ep.SetError(f_nazwisko, string.Empty);
            }
        }

        /// <summary>
        /// Requires at least 2 non-blank characters; the generated identifier always has at least
        /// 2.
        /// </summary>
        private void f_identyfikator_Validating(object sender, CancelEventArgs e)
        {
            if (f_identyfikator.Text.Trim().Length < 2)
            {
                e.Cancel = true;
                ep.SetError(f_identyfikator, "Identyfikator musi mieć minimum 2 znaki");
            }
            else
            {
                e.Cancel = false;
                ep.SetError(f_identyfikator, string.Empty);
            }
        }

        /// <summary>
        /// Validates the partner box first so that both error marks are up to date. When pin1's
        /// handler runs, it raises pin2's handler, which calls back into pin1's; the guard flag
        /// makes that callback return at once. Pin2 then checks itself, and pin1 finishes its own
        /// check. The flag is cleared at the end so that the next validation runs normally.
        /// </summary>
        private void f_pin1_Validating(object sender, CancelEventArgs e)
        {
            if (!bSprawdzamPin1)
            {
                bSprawdzamPin1 = true;
                f_pin2_Validating(null, new CancelEventArgs());

                if (!CzteroCyfrowyPin(f_pin1.Text.Trim()))
                {
                    e.Cancel = true;
                    ep.SetError(f_pin1, "Pin musi zawierać 4 cyfry");
                }
                else
                {
                    // Matching is compared on trimmed text; an empty partner counts as not
                    // matching.
                    if (!string.IsNullOrEmpty(f_pin2.Text.Trim()) && f_pin1.Text.Trim() == f_pin2.Text.Trim())
                    {
                        e.Cancel = false;
                        ep.SetError(f_pin1, string.Empty);
                    }
                    else
                    {
                        e.Cancel = true;
                        ep.SetError(f_pin1, "Piny nie są równe");
                    }
                }
                bSprawdzamPin1 = false;
            }
        }

        /// <summary>
        /// Same as f_pin1_Validating with the roles swapped, guarded by its own flag.
        /// </summary>
        private void f_pin2_Validating(object sender, CancelEventArgs e)
        {
            if (!bSprawdzamPin2)
            {
                bSprawdzamPin2 = true;
                f_pin1_Validating(null, new CancelEventArgs());

                if (!CzteroCyfrowyPin(f_pin2.Text.Trim()))
                {
                    e.Cancel = true;
                    ep.SetError(f_pin2, "Pin musi zawierać 4 cyfry");
                }
                else
                {
                    if (!string.IsNullOrEmpty(f_pin1.Text.Trim()) && f_pin1.Text.Trim() == f_pin2.Text.Trim())
                    {
                        e.Cancel = false;
                        ep.SetError(f_pin2, string.Empty);
                    }
                    else
                    {
                        e.Cancel = true;
                        ep.SetError(f_pin1, "Piny nie są równe");
                    }
                }
                bSprawdzamPin2 = false;
            }
        }

        /// <summary>
        /// PESEL is checked only when the HR-database type is chosen; for any other type, its error
        /// mark is cleared.
        /// </summary>
        private void f_pesel_Validating(object sender, CancelEventArgs e)
        {
            if (f_rodzajEwidencji.SelectedIndex == 2) //RodzajEwidencjiCzasu.Kadry
            {
                if (!f_pesel.Text.IsValidPESEL())
                {
                    e.Cancel = true;
                    ep.SetError(f_pesel, "Błędny numer pesel");
                    return;
                }

                // Holds the HR id of the first match; it stays null when the lookup fails or finds
                // nobody.
                int? skladnica_id = null;
                // An error is shown when the lookup succeeds with zero workers, but e.Cancel is
                // left unchanged. A failed lookup, or one with matches, takes the else branch, and
                // the null-conditional operators cover an array left null by a failed lookup.
                if (Program.BazaKadry.Pracownicy.PobierzPracownikow_WgPESEL(out IPracownikERP[] pracownicy, out string blad, f_pesel.Text.Trim()) && pracownicy.Count() == 0)
                {
                    ep.SetError(f_pesel, "Praconik o podanym numerze pesel nie istnieje");
                }
                else
                {
                    e.Cancel = false;
                    ep.SetError(f_pesel, string.Empty);
                    skladnica_id = pracownicy?.FirstOrDefault()?.Id;
                    // Offers to fill the names from the HR data only while both name fields are
                    // empty and the lookup found the worker.
                    if (skladnica_id.HasValue && string.IsNullOrEmpty(f_imię.Text) && string.IsNullOrEmpty(f_nazwisko.Text) && XtraMessageBox.Show("Czy pobrać informację o pracowniku o numerze " + f_pesel.Text.Trim() + "?", Ustawienia.Handler.NazwaAplikacji, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Pracownik p = null;
                        // Fills the names from the production database record for that HR id, then
                        // builds the identifier if its box is still empty.
                        if (Program.BazaProdukcji.DociagnijPracownik(skladnica_id.Value, out p))
                        {
                            f_imię.Text = p.Imie;
                            f_nazwisko.Text = p.Nazwisko;
                            BudujIdentyfikator();
                        }
                    }
                }
            }
            else
            {
                ep.SetError(f_pesel, string.Empty);
            }
        }

        private void F_Pracownik_Load(object sender, EventArgs e)
        {

        }

        private void f_nazwisko_TextChanged(object sender, EventArgs e)
        {

        }

        private void f_identyfikator_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Starts by disabling the schedule list and greying the PESEL box, so index 0 leaves both
        /// inactive. The schedule list is enabled only for index 1, and the PESEL box turns white
        /// only for index 2.
        /// </summary>
        private void f_rodzajEwidencji_SelectedIndexChanged(object sender, EventArgs e)
        {
            f_hamronogramy.Enabled = false;
            f_pesel.BackColor = Color.LightGray;

            if (f_rodzajEwidencji.SelectedIndex == 1)
            {
                f_hamronogramy.Enabled = true;
                f_pesel.BackColor = Color.LightGray;
            }


            if (f_rodzajEwidencji.SelectedIndex == 2)
            {
                f_hamronogramy.Enabled = false;
                f_pesel.BackColor = Color.White;
            }
        }
    }
}
