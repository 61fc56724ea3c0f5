/*
 * Checks an edited production station and saves it to the database. f_zapisz_Click first copies
 * the form controls into the shared stanowisko object, then calls Walidacja, and saves only if
 * Walidacja returns true. Walidacja first checks the fields themselves, marking the failing
 * controls with Error. It then queries the database for conditions that block the change, such as
 * running work or active child stations. Walidacja shows its own warning boxes, so one save
 * attempt can show several messages before it returns false.
 */
using DevExpress.XtraEditors;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using adWspolne;
using Produkcja.Interfejs.Kierownictwo.Stanowiska;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Stanowiska
{
    /// <summary>
    /// Formularz pojedynczego Stanowiska
    /// </summary>
    public partial class F_Stanowisko2 : Form
    {
        /// <summary>
        /// Sprawdza poprawność wprowadzonych danych
        /// </summary>
        /// <returns>Czy Pola zostały wypełnione prawidłowo</returns>
        private bool Walidacja()
        {
            // Starts true and is only ever set to false. Every field rule below is checked even
            // after one fails, so all bad controls are marked together before the summary message.
            bool walidacja = true;

            // For an active station, Kierownik and Brygadzista roles need a first user. Pracownik
            // needs a worker on a shift or without shifts, and Pracownik and Brygadzista need a
            // parent station. The else branch applies the opposite rules to an inactive station.
            if (stanowisko.Aktywne)
            {
                // Clears earlier markings first, so a field fixed since the last attempt no longer
                // shows as an error.
                f_aktywne.Error = false;
                f_osoba.Error = false;

                // Only the first slot Użytkownik is tested. f_zapisz_Click packs the chosen users
                // into the lowest slots, so it is null only when no user was chosen in any of the
                // five combos.
                if (stanowisko.Rola == Rola.Kierownik && stanowisko.Użytkownik == null)
                {
                    f_aktywne.Error = true;
                    f_osoba.Error = true;
                    f_osoba2.Error = true;
                    f_osoba3.Error = true;
                    f_osoba4.Error = true;
                    f_osoba5.Error = true;

                    walidacja = false;
                }
                if (stanowisko.Rola == Rola.Brygadzista && stanowisko.Użytkownik == null)
                {
                    f_aktywne.Error = true;
                    f_osoba.Error = true;
                    f_osoba2.Error = true;
                    f_osoba3.Error = true;
                    f_osoba4.Error = true;
                    f_osoba5.Error = true;

                    walidacja = false;
                }
                // Fails when the same user is chosen twice. For example, users with Ids 5, 7 and 5
                // group into counts 2 and 1, one group is over 1, and all five user combos are
                // marked.
                if ((stanowisko.Rola == Rola.Kierownik || stanowisko.Rola == Rola.Brygadzista) &&
                   stanowisko.Uzytkownicy.GroupBy(u => u.Id).Select(u => u.Count()).Count(x => x > 1) > 0)
                {
                    f_osoba.Error = true;
                    f_osoba2.Error = true;
                    f_osoba3.Error = true;
                    f_osoba4.Error = true;
                    f_osoba5.Error = true;

                    walidacja = false;
                }

                // Clears f_nadzorca when there is no failure, but the Pracownik check at 130 sets
                // f_nadzorca again. The later check therefore decides the final marking.
                if (stanowisko.Rola == Rola.Brygadzista && stanowisko.Ojciec == null)
                {
                    f_nadzorca.Error = true;
                    walidacja = false;
                }
                else f_nadzorca.Error = false;

                // Without shifts (Zmianowki off), an active worker station must have its single
                // Pracownik.
                if (stanowisko.Rola == Rola.Pracownik && !Ustawienia.Handler.ParametryOgolne.Zmianowki && stanowisko.Pracownik == null)
                {
                    f_aktywne.Error = true;
                    f_osoba.Error = true;
                    walidacja = false;
                }

                // With shifts on, the four shift slots Pracownik10 to Pracownik40 are checked
                // instead of the single worker.
                if (stanowisko.Rola == Rola.Pracownik && Ustawienia.Handler.ParametryOgolne.Zmianowki)
                {
                    f_pracownik10.Error = false;
                    f_pracownik20.Error = false;
                    f_pracownik30.Error = false;
                    f_pracownik40.Error = false;

                    // All four shift slots empty fails activation. One filled shift is enough.
                    if (stanowisko.Pracownik10 == null && stanowisko.Pracownik20 == null && stanowisko.Pracownik30 == null && stanowisko.Pracownik40 == null)
                    {
                        f_aktywne.Error = true;
                        f_pracownik10.Error = true;
                        f_pracownik20.Error = true;
                        f_pracownik30.Error = true;
                        f_pracownik40.Error = true;
                        walidacja = false;

                        MessageBox.Show("Aktywowanie Stanowiska Pracownika wymaga Pracownika conajmniej na jednej zmianie", "Brak Pracownika", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // Runs whether or not the check above failed. When Pracownik is null, the tab
                    // for AktualnaZmiana (0 to 3) is selected and its combo is marked. Any other
                    // AktualnaZmiana value selects no tab but still fails.
                    if (stanowisko.Pracownik == null)
                    {
                        if (stanowisko.AktualnaZmiana == 0)
                        {
                            f_pracownik10.Error = true;
                            xtraTabControl1.SelectedTabPage = xtraTabPage1;
                        }
                        if (stanowisko.AktualnaZmiana == 1)
                        {
                            f_pracownik20.Error = true;
                            xtraTabControl1.SelectedTabPage = xtraTabPage2;
                        }
                        if (stanowisko.AktualnaZmiana == 2)
                        {
                            f_pracownik30.Error = true;
                            xtraTabControl1.SelectedTabPage = xtraTabPage3;
                        }
                        if (stanowisko.AktualnaZmiana == 3)
                        {
                            f_pracownik40.Error = true;
                            xtraTabControl1.SelectedTabPage = xtraTabPage4;
                        }

                        walidacja = false;

                        MessageBox.Show("Nie można pozostawić pustego Stanowiska na obecnie aktywnej zmianie", "Brak Pracownika na aktualnej zmianie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // Every worker station needs a parent (Ojciec), active or not. The parent checks
                // at 216 also rely on this.
                if (stanowisko.Rola == Rola.Pracownik && stanowisko.Ojciec == null)
                {
                    f_nadzorca.Error = true;
                    walidacja = false;
                }
                else f_nadzorca.Error = false;
            }
            else
            {
                // Inactive branch: the rules turn around, and a deactivated station must have no
                // people assigned.
                f_aktywne.Error = false;
                f_osoba.Error = false;

                // A deactivated Kierownik or Brygadzista station must have no user left in the
                // first slot.
                if (stanowisko.Rola == Rola.Kierownik && stanowisko.Użytkownik != null)
                {
                    f_aktywne.Error = true;
                    f_osoba.Error = true;
                    walidacja = false;
                }
                if (stanowisko.Rola == Rola.Brygadzista && stanowisko.Użytkownik != null)
                {
                    f_aktywne.Error = true;
                    f_osoba.Error = true;
                    walidacja = false;
                }
                // A Brygadzista station needs a parent even while inactive.
                if (stanowisko.Rola == Rola.Brygadzista && stanowisko.Ojciec == null)
                {
                    f_nadzorca.Error = true;
                    walidacja = false;
                }
                else f_nadzorca.Error = false;

                // Without shifts, a deactivated worker station must have its single worker
                // removed.
                if (stanowisko.Rola == Rola.Pracownik && !Ustawienia.Handler.ParametryOgolne.Zmianowki && stanowisko.Pracownik != null)
                {
                    f_aktywne.Error = true;
                    f_osoba.Error = true;
                    walidacja = false;
                }

                if (stanowisko.Rola == Rola.Pracownik && Ustawienia.Handler.ParametryOgolne.Zmianowki)
                {
                    f_pracownik10.Error = false;
                    f_pracownik20.Error = false;
                    f_pracownik30.Error = false;
                    f_pracownik40.Error = false;

                    // With shifts, one worker on any shift is enough to block deactivation.
                    if (stanowisko.Pracownik10 != null || stanowisko.Pracownik20 != null || stanowisko.Pracownik30 != null || stanowisko.Pracownik40 != null)
                    {
                        f_aktywne.Error = true;
                        f_pracownik10.Error = true;
                        f_pracownik20.Error = true;
                        f_pracownik30.Error = true;
                        f_pracownik40.Error = true;
                        walidacja = false;

                        MessageBox.Show("Deaktywowanie Stanowiska Pracownika wymaga zdjęcia Pracowników ze wszystkich zmian.", "Przydzieleni Pracownicy", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                if (stanowisko.Rola == Rola.Pracownik && stanowisko.Ojciec == null)
                {
                    f_nadzorca.Error = true;
                    walidacja = false;
                }
                else f_nadzorca.Error = false;
            }

            // Name check for every role. A name of "  " trims to length 0 and fails.
            if (stanowisko.Nazwa.Trim().Length < 1)
            {
                f_symbol.Error = true;
                walidacja = false;
            }
            else f_symbol.Error = false;

            // These receive the database lookups done below. They are only filled when the field
            // checks have all passed.
            Stanowisko stan;
            Przydział[] przydz = null, przydz2 = null;
            Bloczek[] bloczki = null;
            Przydział[] przydz0 = null;
            PozycjaZlecenia[] poz = null;
            Zlecenie[] zlec = null;

            // The database checks run only after all field rules pass. Each failing check shows
            // its own message and returns at once, without the summary message.
            if (walidacja)
            {
                // This condition holds for every Id, so the parent activity checks run for new and
                // existing stations alike.
                if (stanowisko.Id == 0 || stanowisko.Id != 0)
                {
                    if (stanowisko.Rola == Rola.Pracownik)
                    {
                        // An active worker station needs both its Brygadzista parent and that
                        // parent's Kierownik parent to be active. Ojciec is known to be non-null
                        // here because of the check at 130.
                        if ((stanowisko.Aktywne && !stanowisko.Ojciec.Aktywne) || (stanowisko.Aktywne && !stanowisko.Ojciec.Ojciec.Aktywne))
                        {
                            MessageBox.Show("Nie można przydzielić Pracownika do Stanowiska podczas gdy jego Stanowisko Brygadzisty lub Kierownika jest nieaktywne", "Brak Brygadzisty/Kierownika", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                    if (stanowisko.Rola == Rola.Brygadzista)
                    {
                        // An active Brygadzista station needs its Kierownik parent to be active.
                        if (stanowisko.Aktywne && !stanowisko.Ojciec.Aktywne)
                        {
                            MessageBox.Show("Nie można przydzielić Brygadzisty do Stanowiska podczas gdy jego Stanowisko Kierownika jest nieaktywne", "Brak Kierownika", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }

                // The remaining checks compare against stored data, so they run only for stations
                // already saved (nonzero Id).
                if (stanowisko.Id != 0)
                {
                    if (stanowisko.Rola == Rola.Pracownik)
                    {
                        // Loads the stored copy of the station. A worker change is detected when
                        // the stored Pracownik_Id is nonzero and differs from the edited one.
                        if (Stanowisko.Wczytaj(out stan, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, stanowisko.Id, false))
                        {
                            if (stan.Pracownik_Id != 0 && stan.Pracownik_Id != stanowisko.Pracownik_Id)
                            {
                                // Looks for station assignments with status W_tolku or Spauzowane,
                                // and for open Bloczek records of the previous worker. If any of
                                // the three loads fails, the && stops and this check is skipped
                                // instead of blocking.
                                if (Przydział.Wczytaj_WgStanowiskoPracownikaStatus(out przydz, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, stanowisko.Id, StatusPrzydzialu.W_tolku) &&
                                    Przydział.Wczytaj_WgStanowiskoPracownikaStatus(out przydz2, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, stanowisko.Id, StatusPrzydzialu.Spauzowane) &&
                                    Bloczek.Wczytaj_WgIdPracownikaStatusBloczka(out bloczki, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, stan.Pracownik_Id, StatusBloczka.Otwarty))
                                {
                                    // Any running or paused assignment, or any open Bloczek,
                                    // blocks the worker change.
                                    if (przydz.Count() > 0 || przydz2.Count() > 0 || bloczki.Count() > 0)
                                    {
                                        MessageBox.Show("Nie można zmienić Pracownika na stanowisku, podczas gdy ten właśnie coś wykonuje.", "Błąd zmiany Pracownika na Stanowisku", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return false;
                                    }
                                }
                            }
                        }
                    }

                    if (stanowisko.Rola == Rola.Pracownik)
                    {
                        if (!stanowisko.Aktywne)
                        {
                            // A worker station being deactivated must have no active assignments.
                            // A failed load skips this check.
                            if (Przydział.Wczytaj_WgStanowiskoPracownikaAktywne(out przydz0, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, stanowisko.Id, null))
                            {
                                if (przydz0.Length > 0)
                                {
                                    MessageBox.Show("Nie można deaktywować Stanowiska Pracownika kiedy ma on przydzielone Przydziały produkcji.", "Błąd deaktywacji stanowiska Pracownika", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            }
                        }
                    }

                    if (stanowisko.Rola == Rola.Brygadzista)
                    {
                        // For a Brygadzista, turning off Koszykowa is blocked by active
                        // assignments just like deactivation is.
                        if (!stanowisko.Aktywne || !stanowisko.Koszykowa)
                        {
                            if (Przydział.Wczytaj_WgStanowiskoPracownikaAktywne(out przydz, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, stanowisko.Id, null))
                            {
                                if (przydz.Length > 0)
                                {
                                    MessageBox.Show("Nie można deaktywować ani wyłączyć opcji koszyka Stanowiska Brygadzisty kiedy ma on przydzielone Przydziały produkcji.", "Błąd deaktywacji stanowiska Brygadzisty", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            }
                        }
                    }

                    if (stanowisko.Rola == Rola.Brygadzista)
                    {
                        if (!stanowisko.Aktywne)
                        {
                            // Loads every order line and filters in memory. Only lines of this
                            // station that are not cancelled and whose order is in status Aktywne
                            // count.
                            if (PozycjaZlecenia.Wczytaj_Wszystkie(out poz, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) && (poz = poz.Where(p => p.Stanowisko_Id == stanowisko.Id && !p.Anulowana && p.Zlecenie != null && p.Zlecenie.StatusZlecenia == StatusZlecenia.Aktywne).ToArray()) != null)
                            {
                                if (poz.Count() > 0)
                                {
                                    MessageBox.Show("Nie można deaktywować Stanowiska Brygadzisty kiedy ma on aktywne Pozycje zlecenia.", "Błąd deaktywacji stanowiska Brygadzisty", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            }
                        }
                    }

                    if (stanowisko.Rola == Rola.Kierownik)
                    {
                        if (!stanowisko.Aktywne)
                        {
                            // Loads every order and keeps only those whose Stanowisko_Id matches
                            // this station. The status filter follows below.
                            if (Zlecenie.Wczytaj_Wszystkie(out zlec, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) && (zlec = zlec.Where(z => z.Stanowisko_Id == stanowisko.Id).ToArray()) != null)
                            {
                                // Only active or withdrawn orders block deactivation of a manager
                                // station; orders in other states returned by the load do not.
                                if (zlec.Count(z => z.StatusZlecenia == StatusZlecenia.Aktywne || z.StatusZlecenia == StatusZlecenia.Wycofywane) > 0)
                                {
                                    MessageBox.Show("Nie można deaktywować Stanowiska Kierownika kiedy ma on aktywne Zlecenia produkcji.", "Błąd deaktywacji stanowiska Kierownika", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            }
                        }
                    }

                    // A Brygadzista cannot be deactivated while any active station names it as
                    // Ojciec_Id.
                    if (stanowisko.Rola == Rola.Brygadzista)
                    {
                        if (!stanowisko.Aktywne)
                        {
                            Stanowisko[] stanow;
                            if (Stanowisko.Wczytaj_Wszystkie(out stanow, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null))
                            {
                                if (stanow.Count(s => s.Ojciec_Id == stanowisko.Id && s.Aktywne) > 0)
                                {
                                    MessageBox.Show("Nie można deaktywować Stanowiska Brygadzisty kiedy ma on pod sobą aktywne Stanowiska Pracowników.", "Błąd deaktywacji stanowiska Brygadzisty", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            }
                        }
                    }

                    // The same child rule for a Kierownik, whose children are Brygadzista
                    // stations.
                    if (stanowisko.Rola == Rola.Kierownik)
                    {
                        if (!stanowisko.Aktywne)
                        {
                            Stanowisko[] stanow;
                            if (Stanowisko.Wczytaj_Wszystkie(out stanow, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null))
                            {
                                if (stanow.Count(s => s.Ojciec_Id == stanowisko.Id && s.Aktywne) > 0)
                                {
                                    MessageBox.Show("Nie można deaktywować Stanowiska Kierownika kiedy ma on pod sobą aktywne Stanowiska Brygadzistów.", "Błąd deaktywacji stanowiska Kierownika", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            }
                        }
                    }
                }

                // All checks passed, so walidacja is still true here.
                return walidacja;
            }
            else
            {
                // Summary shown after the per-field markings, when any field rule failed.
                MessageBox.Show("Niektóre pola są uzupełnione błędnie.", "Błędne dane", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// Zapis formularza do bazy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void f_zapisz_Click(object sender, EventArgs e)
        {
            // Copies the form values into stanowisko before validating, because Walidacja reads
            // only the object and not the controls.
            stanowisko.Aktywne = f_aktywne.Value;
            stanowisko.Nazwa = f_symbol.Value;
            if (stanowisko.Rola == Rola.Kierownik || stanowisko.Rola == Rola.Brygadzista)
            {
                List<Uzytkownik> lU = new List<Uzytkownik>();
                // Index 0 in each user combo is taken as no choice. Chosen users are packed into a
                // list in combo order.
                if (f_osoba.ValueControl.SelectedIndex != 0)
                    lU.Add((Uzytkownik)f_osoba.ValueControl.SelectedItem);
                if (f_osoba2.ValueControl.SelectedIndex != 0)
                    lU.Add((Uzytkownik)f_osoba2.ValueControl.SelectedItem);
                if (f_osoba3.ValueControl.SelectedIndex != 0)
                    lU.Add((Uzytkownik)f_osoba3.ValueControl.SelectedItem);
                if (f_osoba4.ValueControl.SelectedIndex != 0)
                    lU.Add((Uzytkownik)f_osoba4.ValueControl.SelectedItem);
                if (f_osoba5.ValueControl.SelectedIndex != 0)
                    lU.Add((Uzytkownik)f_osoba5.ValueControl.SelectedItem);

                // All five slots are cleared before refilling, so no user from an earlier save
                // stays behind.
                stanowisko.Użytkownik = null;
                stanowisko.Użytkownik2 = null;
                stanowisko.Użytkownik3 = null;
                stanowisko.Użytkownik4 = null;
                stanowisko.Użytkownik5 = null;

                // Fills slots in list order. For example, A in f_osoba, nothing in f_osoba2 and B
                // in f_osoba3 gives Użytkownik A, Użytkownik2 B, and the other slots null.
                if (lU.Count >= 1)
                    stanowisko.Użytkownik = lU[0];
                if (lU.Count >= 2)
                    stanowisko.Użytkownik2 = lU[1];
                if (lU.Count >= 3)
                    stanowisko.Użytkownik3 = lU[2];
                if (lU.Count >= 4)
                    stanowisko.Użytkownik4 = lU[3];
                if (lU.Count >= 5)
                    stanowisko.Użytkownik5 = lU[4];
            }
            else
            {
                // Worker stations carry no users, so all five user slots are emptied.
                stanowisko.Użytkownik = null;
                stanowisko.Użytkownik2 = null;
                stanowisko.Użytkownik3 = null;
                stanowisko.Użytkownik4 = null;
                stanowisko.Użytkownik5 = null;
            }
            if (stanowisko.Rola == Rola.Pracownik)
            {
                // The per-shift combos are used only with shifts on and a Tryb of NONE.
                if (Ustawienia.Handler.ParametryOgolne.Zmianowki && stanowisko.Tryb == TrybStanowiska.NONE)
                {
                    // Index 0 means an empty shift. Other entries are Item<Pracownik> wrappers
                    // whose Value is the worker.
                    stanowisko.Pracownik10 = f_pracownik10.ValueControl.SelectedIndex == 0 ? null : ((Item<Pracownik>)f_pracownik10.ValueControl.SelectedItem).Value;
                    stanowisko.Pracownik20 = f_pracownik20.ValueControl.SelectedIndex == 0 ? null : ((Item<Pracownik>)f_pracownik20.ValueControl.SelectedItem).Value;
                    stanowisko.Pracownik30 = f_pracownik30.ValueControl.SelectedIndex == 0 ? null : ((Item<Pracownik>)f_pracownik30.ValueControl.SelectedItem).Value;
                    stanowisko.Pracownik40 = f_pracownik40.ValueControl.SelectedIndex == 0 ? null : ((Item<Pracownik>)f_pracownik40.ValueControl.SelectedItem).Value;

                    // When poczatkowoAktywne is false or the station is new, the current shift
                    // becomes the lowest filled one. For example, only Pracownik30 set gives
                    // AktualnaZmiana 2. With no shift filled, AktualnaZmiana is left unchanged.
                    if (!poczatkowoAktywne || stanowisko.Id == 0)
                    {
                        if (stanowisko.Pracownik10 != null) stanowisko.AktualnaZmiana = 0;
                        else if (stanowisko.Pracownik20 != null) stanowisko.AktualnaZmiana = 1;
                        else if (stanowisko.Pracownik30 != null) stanowisko.AktualnaZmiana = 2;
                        else if (stanowisko.Pracownik40 != null) stanowisko.AktualnaZmiana = 3;
                    }
                    else
                    {
                        // The current shift has just been left empty, so the station is released
                        // through OddajStanowisko before the current shift moves on. If that
                        // fails, the message shows the reason and nothing is saved.
                        if (stanowisko.PracownikZmiany(stanowisko.AktualnaZmiana) == null)
                        {
                            // Receives the reason text that OddajStanowisko reports on failure. It
                            // is shown to the user.
                            string powod;
                            // Passes the shift count and shift settings from the general
                            // parameters, with the arguments -1 and true.
                            if (!Program.BazaProdukcji.OddajStanowisko(out powod, stanowisko.Id, Ustawienia.Handler.ParametryOgolne.IloscZmian, Ustawienia.Handler.ParametryOgolne.Zmiany, -1, true))
                            {
                                // Returns before Walidacja and Zapisz. The values already copied
                                // into stanowisko stay in memory but are not saved.
                                MessageBox.Show("Stanowisko " + stanowisko + " " + powod, "Oddawanie Stanowiska", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }

                            // After the release, the current shift moves to the lowest filled
                            // shift, using the same order as above.
                            if (stanowisko.Pracownik10 != null) stanowisko.AktualnaZmiana = 0;
                            else if (stanowisko.Pracownik20 != null) stanowisko.AktualnaZmiana = 1;
                            else if (stanowisko.Pracownik30 != null) stanowisko.AktualnaZmiana = 2;
                            else if (stanowisko.Pracownik40 != null) stanowisko.AktualnaZmiana = 3;
                        }
                    }
                }
                else
                {
                    // Without shifts (or on a team station) the one worker goes into Pracownik10; the other shift
                    // slots are cleared so no worker from an earlier shift setup is kept.
                    stanowisko.Pracownik10 = f_osoba.ValueControl.SelectedIndex == 0 ? null : ((Item<Pracownik>)f_osoba.ValueControl.SelectedItem).Value;
                    // Clears the other shift slots when the single worker combo is used.
                    stanowisko.Pracownik20 = null;
                    stanowisko.Pracownik30 = null;
                    stanowisko.Pracownik40 = null;
                }

                // Casts the selected index straight to the enum, so the combo items must follow
                // the enum order.
                stanowisko.RejestracjaFaktow = (RejestracjaFaktowStanowiska)f_ZPcStanowiska.ValueControl.SelectedIndex;

                // A hidden f_trybZadan means its choice does not apply, and the mode falls back to
                // DOWOLNE.
                if (f_trybZadan.Visible)
                    stanowisko.TrybZadan = (TrybZadan)f_trybZadan.ValueControl.SelectedIndex;
                else
                    stanowisko.TrybZadan = TrybZadan.DOWOLNE;
            }
            else
            {
                // Non-worker stations hold no workers in any shift slot.
                stanowisko.Pracownik10 = null;
                stanowisko.Pracownik20 = null;
                stanowisko.Pracownik30 = null;
                stanowisko.Pracownik40 = null;
            }

            // For an existing Brygadzista, each child worker station with an entry or exit WMS
            // location Id of 0 takes this station's location. The child is saved at once, before
            // Walidacja runs, so these child saves happen even if this station then fails
            // validation.
            if (stanowisko.Rola == Rola.Brygadzista && stanowisko.Id != 0)
            {
                Stanowisko[] stanowiska;
                Stanowisko.Wczytaj_Wszystkie(out stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);
                foreach (Stanowisko s in stanowiska.Where(x => x.Rola == Rola.Pracownik && x.Ojciec_Id == stanowisko.Id && (x.LokalizacjaWMSwejscia_Id == 0 || x.LokalizacjaWMSwyjscia_Id == 0)))
                {
                    if (s.LokalizacjaWMSwejscia_Id == 0)
                        s.LokalizacjaWMSwejscia = stanowisko.LokalizacjaWMSwejscia;
                    if (s.LokalizacjaWMSwyjscia_Id == 0)
                        s.LokalizacjaWMSwyjscia = stanowisko.LokalizacjaWMSwyjscia;
                    // Each child is saved individually, called with a null BazaProdukcji and
                    // false.
                    s.Zapisz((BazaProdukcji)null, false);
                }
            }

            // The parent and the hall are set here only for new stations. An existing station
            // keeps the Ojciec it was loaded with.
            if (stanowisko.Id == 0)
            {
                // Index 0 in f_nadzorca means no parent. For Brygadzista and Pracownik that leads
                // to the parent failure in Walidacja.
                if (stanowisko.Rola == Rola.Brygadzista || stanowisko.Rola == Rola.Pracownik)
                    stanowisko.Ojciec = f_nadzorca.ValueControl.SelectedIndex == 0 ? null : ((ItemObject<Stanowisko>)f_nadzorca.ValueControl.SelectedItem).Item;
                else
                    stanowisko.Ojciec = null;

                // A new Brygadzista station with no hall gets the Hala loaded with Id 1.
                if (stanowisko.Rola == Rola.Brygadzista && stanowisko.Hala == null)
                {
                    Hala hala;
                    Hala.Wczytaj(out hala, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, 1, false);
                    stanowisko.Hala = hala;
                }
            }

            stanowisko.Uwaga = f_uwagi.Value;
            stanowisko.Koszykowa = f_koszykowa.Value;

            // Validation runs only after every form value is in stanowisko. When it fails, nothing
            // is saved and the form stays open.
            if (Walidacja())
            {
                // The Id is kept from before Zapisz, so the message tells a new station (Id 0)
                // from an edited one.
                int nId = stanowisko.Id;
                if (stanowisko.Zapisz(Program.BazaProdukcji, true))
                {
                    if (nId == 0)
                        MessageBox.Show("Dodano nowe stanowisko", "Dodawanie stanowiska", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show("Zapisano zmiany", "Zmiany zapisane", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Setting DialogResult closes a form that was shown with ShowDialog and
                    // reports OK to the caller. It is only set after a successful save.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // The form stays open so the user can try again. The values copied into
                    // stanowisko remain in memory.
                    MessageBox.Show("Błąd zapisu danych do bazy", "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
