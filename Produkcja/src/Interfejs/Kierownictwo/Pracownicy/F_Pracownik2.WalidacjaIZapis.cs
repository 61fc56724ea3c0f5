/*
 * Validates and saves an employee or team record held in the shared `pracownik` entity, and
 * handles the related HR lookup and tab-page grids. f_zapisz_Click copies every control value into
 * `pracownik` and then calls Walidacja, which reads only that entity plus the two PIN controls and
 * f_pesel. Walidacja sets the Error flags on the field controls, queries the production and HR
 * databases, and may ask the user to confirm warnings. The record is saved only if Walidacja
 * returns true. The tab handler builds the area and team-member grids from `pracownik.Obszary` and
 * `pracownik.Czlonkowie`, and f_addNZ/f_delNZ move features between the neutral and
 * not-recommended grids while keeping `Obszary` in step. The `zespol` flag switches off the
 * duplicate-name check and changes the message shown after a new record is saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using adWspolne;

namespace Produkcja.Interfejs.Kierownictwo.Pracownicy
{
    public partial class F_Pracownik2 : Form
    {
        #region Walidacja

        /// <summary>
        /// Runs in stages, and any stage can stop with false. First every field check runs without
        /// returning early, so all bad fields are flagged in one pass. Next come the HR checks,
        /// which run only in Kadry mode. Then come the checks against the stored copy of an
        /// existing record, and last the duplicate-name prompt for new non-team records. Any Yes/No
        /// prompt answered with anything but Yes aborts the save.
        /// </summary>
        private bool Walidacja()
        {
            bool walidacja = true;
            

            if (pracownik.Imie.Trim().Length == 0)
            {
                walidacja = false;
                f_imie.Error = true;
            }
            else
                f_imie.Error = false;
            if (pracownik.Nazwisko.Trim().Length == 0)
            {
                walidacja = false;
                f_nazwisko.Error = true;
            }
            else
                f_nazwisko.Error = false;
            // The identifier must have at least three characters once trimmed, so " ab " fails
            // with a length of 2.
            if (pracownik.Identyfikator.Trim().Length < 3)
            {
                walidacja = false;
                f_identyfikator.Error = true;
            }
            else
                f_identyfikator.Error = false;
            // A blank RFID is allowed and is never compared. A non-blank one is compared exactly,
            // without trimming, against every loaded employee except this one, so editing a record
            // does not clash with its own card.
            f_rfid.Error = false;
            if (pracownik.RFID.Length > 0)
            {
                adBazaProdukcja.Encje.Pracownik[] pracownicy;
                adBazaProdukcja.Encje.Pracownik.Wczytaj_Wszystkie(out pracownicy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);
                if (pracownicy.Count(p => p.Id != pracownik.Id && p.RFID == pracownik.RFID) > 0)
                {
                    f_rfid.Error = true;
                    walidacja = false;
                    // The message names the first other employee found holding the same card.
                    MessageBox.Show("Pracownik " + pracownicy.First(p => p.Id != pracownik.Id && p.RFID == pracownik.RFID).Nazwisko + " " + pracownicy.First(p => p.Id != pracownik.Id && p.RFID == pracownik.RFID).Imie + " ma już przypisaną kartę zbliżeniową o tym numerze.", "Powtórzona karta zbliżeniowa", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                
            }
            // Both PIN controls are cleared and flagged together. The length check uses the
            // trimmed `pracownik.PIN`, but the match check compares the raw control values, so
            // "1234 " in one box and "1234" in the other fails as a mismatch.
            f_pin.Error = false;
            f_pin2.Error = false;
            if (pracownik.PIN.Trim().Length < 4)
            {
                walidacja = false;
                f_pin.Error = true;
                f_pin2.Error = true;
            }
            if (f_pin.Value != f_pin2.Value)
            {
                walidacja = false;
                f_pin.Error = true;
                f_pin2.Error = true;
            }
            
            // The Harmonogram time-recording mode needs a schedule. In any other mode the schedule
            // flag is cleared.
            if (pracownik.RodzajEwidencjiCzasu == adBazaProdukcja.Encje.RodzajEwidencjiCzasu.Harmonogram && pracownik.HarmonogramPracy == null)
            {
                walidacja = false;
                f_harmonogram.Error = true;
            }
            else
                f_harmonogram.Error = false;
            // PESEL is checked only in Kadry mode and only when the KontrolaPESEL setting is on.
            // Otherwise an invalid PESEL passes here.
            if (pracownik.RodzajEwidencjiCzasu == adBazaProdukcja.Encje.RodzajEwidencjiCzasu.Kadry && (Ustawienia.Handler.ParametryKadr.KontrolaPESEL && !pracownik.PESEL.IsValidPESEL()))
            {
                walidacja = false;
                f_pesel.Error = true;
            }
            else
                f_pesel.Error = false;
            // One summary message covers all flagged fields. Returning here means none of the
            // database lookups below run for invalid input.
            if (!walidacja)
            {
                MessageBox.Show("Niektóre pola są uzupełnione błędnie.", "Błędne dane", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // The HR lookup uses the raw f_pesel value, while `pracownik.PESEL` holds the trimmed
            // copy. A match counts as found only when exactly one HR employee comes back. Zero
            // matches, several matches or a failed query all lead to the same continue-or-abort
            // question.
            if (pracownik.RodzajEwidencjiCzasu == adBazaProdukcja.Encje.RodzajEwidencjiCzasu.Kadry)
            {
                string dane;
                tordeTo.Encje.IPracownikERP[] pracownicyERP;
                
                if (Program.BazaKadry.Pracownicy.PobierzPracownikow_WgPESEL(out pracownicyERP, out dane, f_pesel.Value) && pracownicyERP.Count() == 1)
                {
                    var p = pracownicyERP[0];
                    // The server time is read again for each call. A missing contract-calendar
                    // entry and a calendar entry with no Kalendarz both lead to the same question.
                    if (p.UmowaNaDzien(Program.BazaProdukcji.CzasSerwera()) != null)
                    {
                        if (p.UmowaNaDzien(Program.BazaProdukcji.CzasSerwera()).Umowa_KalendarzNaDzien(Program.BazaProdukcji.CzasSerwera()) != null)
                        {
                            if (p.UmowaNaDzien(Program.BazaProdukcji.CzasSerwera()).Umowa_KalendarzNaDzien(Program.BazaProdukcji.CzasSerwera()).Kalendarz == null)
                                if (MessageBox.Show("W bazie Kadr nieodnaleziono aktualnego Kalendarza szczegółowego Pracownika o takim numerze PESEL. Kontynuować?", "Brak kalendarza Pracownika", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                                    return false;
                        }
                        else
                            if (MessageBox.Show("W bazie Kadr nieodnaleziono aktualnego Kalendarza szczegółowego Pracownika o takim numerze PESEL. Kontynuować?", "Brak kalendarza Pracownika", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                            return false;
                    }
                    else
                    {
                        // When there is no contract on today's date but later contracts exist, the
                        // question shows the start date of the earliest of them. It is found by
                        // sorting the future contracts on DataOd.
                        if (p.Umowy.Count(u => u.DataOd > Program.BazaProdukcji.CzasSerwera()) > 0)
                        {
                            if (MessageBox.Show("W bazie Kadr nieodnaleziono aktualnej umowy Pracownika o takim numerze PESEL. Natomiast najbliższa umowa będzie ważna od: " + p.Umowy.Where(u => u.DataOd > Program.BazaProdukcji.CzasSerwera()).OrderBy(u => u.DataOd).First().DataOd.Value.DataPL() + ". Kontynuować?", "Brak umowy Pracownika", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                                return false;
                        }
                        else
                        {
                            if (MessageBox.Show("W bazie Kadr nieodnaleziono aktualnej umowy Pracownika o takim numerze PESEL. Kontynuować?", "Brak umowy Pracownika", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                                return false;
                        }
                    }
                }
                else
                {
                    if (MessageBox.Show("Nie odnaleziono w bazie Kadr Pracownika o takim unikalnym numerze PESEL. Kontynuować?", "Brak Pracownika", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                        return false;
                }
            }
            // These checks run only for an existing record, one with a non-zero Id. Deactivation
            // is refused while the employee holds exactly one workstation, and the workstation
            // field is flagged.
            if (pracownik.Id != 0)
            {
                adBazaProdukcja.Encje.Stanowisko[] stanowiska = null;
                if (adBazaProdukcja.Encje.Stanowisko.Wczytaj_WgIdPracownika(out stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, pracownik.Id) && !pracownik.Aktywny && stanowiska.Count() == 1)
                {
                    MessageBox.Show("Przed deaktywacją Pracownik musi zwolnić zajmowane przez niego obecnie Stanowisko.", "Błąd deaktywacji Pracownika", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    f_obecneStanowisko.Error = true;
                    return false;
                }
                f_obecneStanowisko.Error = false;
                // The stored record is reloaded so the saved values can be compared with the
                // edited ones. If that reload fails, validation stops with a database error.
                adBazaProdukcja.Encje.Pracownik pprac = null;
                if (adBazaProdukcja.Encje.Pracownik.Wczytaj(out pprac, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, pracownik.Id, false))
                {
                    // A change to the time-recording mode, the schedule id or the PESEL is blocked
                    // only when the employee holds a workstation and has assignments in the
                    // W_tolku status on it, or has open blocks.
                    if (pprac.RodzajEwidencjiCzasu != pracownik.RodzajEwidencjiCzasu || pprac.HarmonogramPracy_Id != pracownik.HarmonogramPracy_Id || pprac.PESEL != pracownik.PESEL)
                    {
                        // `stanowiska` stays null if the workstation load failed, and that case
                        // skips the in-progress check.
                        if (stanowiska != null && stanowiska.Count() == 1)
                        {
                            adBazaProdukcja.Encje.Przydział[] przydziały = null;
                            adBazaProdukcja.Encje.Bloczek[] bloczki = null;
                            if (adBazaProdukcja.Encje.Przydział.Wczytaj_WgStanowiskoPracownikaStatus(out przydziały, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, stanowiska[0].Id, adBazaProdukcja.Encje.StatusPrzydzialu.W_tolku) && adBazaProdukcja.Encje.Bloczek.Wczytaj_WgIdPracownikaStatusBloczka(out bloczki, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, pracownik.Id, adBazaProdukcja.Encje.StatusBloczka.Otwarty))
                            {
                                if (przydziały.Count() != 0 || bloczki.Count() != 0)
                                {
                                    MessageBox.Show("Nie można zmieniać ustawień ewidencji czasu Pracownika, w czasie gdy wykonuje on jakiś Przydział produkcji.", "Błąd zmiany ewidencji czasu pracy", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    f_rodzajEwidencji.Error = true;
                                    f_harmonogram.Error = true;
                                    f_pesel.Error = true;
                                    return false;
                                }
                                else
                                {
                                    f_rodzajEwidencji.Error = false;
                                    f_harmonogram.Error = false;
                                    f_pesel.Error = false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Błąd weryfikacji danych w bazie", "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            // For a new non-team record, names are compared after lowercasing and trimming both
            // sides. Active namesakes are asked about first. Inactive ones are asked about only
            // when no active one exists, so the user sees at most one of the two prompts.
            if (pracownik.Id == 0 && !zespol)
            {
                adBazaProdukcja.Encje.Pracownik[] imiennicy;
                if (adBazaProdukcja.Encje.Pracownik.Wczytaj_Wszystkie(out imiennicy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null))
                {
                    imiennicy = imiennicy.Where(p => p.Imie.ToLower().Trim() == pracownik.Imie.ToLower().Trim() && p.Nazwisko.ToLower().Trim() == pracownik.Nazwisko.ToLower().Trim()).ToArray();
                    if (imiennicy.Count(p => p.Aktywny) > 0)
                    {
                        if (MessageBox.Show("Istnieje już aktywny pracownik o takim imieniu i nazwisku. Kontynuować dodawanie pracownika?", "Dodawanie pracownika", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (imiennicy.Count(p => !p.Aktywny) > 0)
                        {
                            if (MessageBox.Show("Istnieje już nieaktywny pracownik o takim imieniu i nazwisku. Kontynuować dodawanie pracownika?", "Dodawanie pracownika", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            // All checks passed, and any warnings were confirmed with Yes.
            return true;
        }

        #endregion

        #region Zapis

        /// <summary>
        /// Controls are copied into `pracownik` before Walidacja runs, because validation reads the
        /// entity rather than the controls. Status index 0 means active, index 2 means archival,
        /// and index 1 sets both flags false. Index 0 of the station and schedule lists means none,
        /// which is stored as null. RFID is stored untrimmed, unlike most other text fields.
        /// </summary>
        private void f_zapisz_Click(object sender, EventArgs e) {
            pracownik.Aktywny = f_status.ValueControl.SelectedIndex == 0;
            pracownik.Archiwalny = f_status.ValueControl.SelectedIndex == 2;
            pracownik.Imie = f_imie.Value.Trim();
            pracownik.RFID = f_rfid.Value;
            pracownik.Nazwisko = f_nazwisko.Value.Trim();
            pracownik.Identyfikator = f_identyfikator.Value.Trim();
            pracownik.PIN = f_pin.Value.Trim();
            pracownik.DomyslnaStacja = (f_domyslnaStacja.ValueControl.SelectedIndex == 0 ? null : ((adBazaProdukcja.Encje.StacjaRobocza)f_domyslnaStacja.ValueControl.SelectedItem));
            pracownik.RodzajEwidencjiCzasu = (adBazaProdukcja.Encje.RodzajEwidencjiCzasu)f_rodzajEwidencji.ValueControl.SelectedItem;
            pracownik.HarmonogramPracy = (f_harmonogram.ValueControl.SelectedIndex == 0 ? null : ((adBazaProdukcja.Encje.HarmonogramPracy)f_harmonogram.ValueControl.SelectedItem));
            pracownik.PESEL = f_pesel.Value.Trim();
            pracownik.Uwaga = f_uwagi.Value.Trim();
            if (Walidacja())
            {
                // The Id is read before Zapisz so that the choice between the add message and the
                // edit message reflects the record as it was before saving.
                int id = pracownik.Id;
                if (pracownik.Zapisz(Program.BazaProdukcji, true))
                {
                    if (id == 0)
                    {
                        if(!zespol)
                            MessageBox.Show("Dodano nowego pracownika", "Dodawanie pracownika", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Exactly one of the two add messages is shown, chosen by `zespol`.
                        if (zespol)
                            MessageBox.Show("Dodano nowy zespół", "Dodawanie zespołu", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                        MessageBox.Show("Zapisano zmiany", "Zmiany zapisane", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Setting DialogResult to OK closes the form when it was shown with
                    // ShowDialog. After a failed save the form stays open with the user's edits
                    // intact.
                    DialogResult = DialogResult.OK;

                }
                else
                {
                    // The entity already holds the copied control values, so a later retry saves
                    // them again.
                    MessageBox.Show("Błąd zapisu danych do bazy", "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        #endregion

        /// <summary>
        /// The HR search runs when PESEL checking is off or the trimmed-free f_pesel value passes
        /// IsValidPESEL. The lookup itself uses the trimmed value. With exactly one match the user
        /// can copy its names into the form, which then rebuilds the identifier. Several matches
        /// flag the field as an HR data error. Zero matches or a failed query give the not-found
        /// message.
        /// </summary>
        private void f_sprawdzBaze_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!Ustawienia.Handler.ParametryKadr.KontrolaPESEL || f_pesel.Value.IsValidPESEL()) {
                f_pesel.Error = false;
                string dane;
                tordeTo.Encje.IPracownikERP[] pracownicyERP;
                if (Program.BazaKadry.Pracownicy.PobierzPracownikow_WgPESEL(out pracownicyERP, out dane, f_pesel.Value.Trim()) && pracownicyERP.Count() != 0)
                {
                    if (pracownicyERP.Count() == 1)
                    {
                        if (MessageBox.Show("Odnaleziono Pracowinika: " + pracownicyERP[0].Imie + " " + pracownicyERP[0].Nazwisko + ". Pobrać dane Pracownika i uzupełnić pola?", "Odnaleziono Pracownika", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            f_imie.Value = pracownicyERP[0].Imie;
                            f_nazwisko.Value = pracownicyERP[0].Nazwisko;
                            // The identifier is rebuilt after the names change, using the same
                            // call that runs on entering the identifier control.
                            BudujIdentyfikator(false);
                        }
                    }
                    else
                    {
                        if (pracownicyERP.Count() > 1)
                        {
                            f_pesel.Error = true;
                            MessageBox.Show("Odnaleziono więcej niż jednego Pracownika o takim numerze PESEL - sytuacja niedopuszczalna.", "Błąd bazy Kadrowej", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Nie odnaleziono takiego Pracownika w bazie Kadrowej", "Brak Pracownika", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                f_pesel.Error = true;
                MessageBox.Show("Aby odszukać Pracownika w bazie Kadrowej należy podać poprawny numer PESEL", "Błędny PESEL", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void f_identyfikator_ValueControl_Enter_1(object sender, EventArgs e)
        {
            BudujIdentyfikator(false);
        }

        /// <summary>
        /// Every grid on the selected page is cleared and refilled from current data, so switching
        /// tabs shows the latest state.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (xtraTabControl1.SelectedTabPage == xtraTabPage2)
            {
                f_neutralne.Rows.Clear();
                tordeTo.Encje.ICechaTowaruERP[] cechy;
                string bledy;
                if (Program.BazaMagazyn.CechyTowaru.PobierzCechyTowarow(out cechy, out bledy))
                {
                    // The neutral list holds the product features that have no entry in
                    // `pracownik.Obszary` for their id, whatever that entry's DoUsuniecia flag is.
                    // Column 0 holds the object and column 1 holds its name.
                    foreach (var cecha in cechy.Where(c => pracownik.Obszary.Count(o => o.CechaTowaru_Id == c.Id) == 0).OrderBy(c => c.Nazwa))
                        f_neutralne.Rows.Add(cecha, cecha.Nazwa);
                }
                f_niezalecane.Rows.Clear();
                // Entries marked DoUsuniecia are left out of both the not-recommended and the
                // recommended lists.
                foreach (var obszar in pracownik.Obszary.Where(o => !o.DoUsuniecia && o.Rodzaj == adBazaProdukcja.Encje.RodzajObszaru.Niezalecany).OrderBy(c => c.NazwaCechy))
                    f_niezalecane.Rows.Add(obszar, obszar.NazwaCechy, obszar.OdDaty);

                f_zalecane.Rows.Clear();
                foreach (var obszar in pracownik.Obszary.Where(o => !o.DoUsuniecia && o.Rodzaj == adBazaProdukcja.Encje.RodzajObszaru.Zalecany).OrderBy(c => c.NazwaCechy))
                    f_zalecane.Rows.Add(obszar, obszar.NazwaCechy, obszar.OdDaty);
            }
            if (xtraTabControl1.SelectedTabPage == xtraTabPage4)
            {
                f_wolni.Rows.Clear();
                adBazaProdukcja.Encje.Pracownik[] pracownicy;
                if (adBazaProdukcja.Encje.Pracownik.Wczytaj_Wszystkie(out pracownicy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) && pracownicy != null)
                {
                    // Offered members are active employees of the Normalny kind who are not
                    // already in `pracownik.Czlonkowie`, sorted by their display text.
                    foreach (var pr in pracownicy.Where(x => x.Aktywny && x.Rodzaj == adBazaProdukcja.Encje.RodzajPracownika.Normalny && !pracownik.Czlonkowie.Any(q => q.Pracownik_Id == x.Id)).OrderBy(x => x.ToString()))
                        f_wolni.Rows.Add(pr, pr.ToString());
                }
                f_przypisani.Rows.Clear();
                foreach (var pr in pracownik.Czlonkowie.OrderBy(x=>x.ToString()))
                    f_przypisani.Rows.Add(pr, pr.Pracownik.ToString());

            }
        }

        /// <summary>
        /// Moves the selected feature into the not-recommended list as an area dated today. If an
        /// entry for that feature already exists in `Obszary`, for example one flagged DoUsuniecia
        /// earlier, it is reused and reset, so each feature keeps a single entry. Single throws if
        /// two entries share the feature id.
        /// </summary>
        private void f_addNZ_Click(object sender, EventArgs e)
        {
            if (f_neutralne.SelectedRows.Count > 0)
            {
                var cecha = (tordeTo.Encje.ICechaTowaruERP)f_neutralne.SelectedRows[0].Cells[0].Value;
                var obszar = new adBazaProdukcja.Encje.PracownikObszar(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                {
                    Id = 0,
                    CechaTowaru = cecha,
                    DoUsuniecia = false,
                    NazwaCechy = cecha.Nazwa,
                    OdDaty = DateTime.Today,
                    Pracownik = pracownik,
                    Rodzaj = adBazaProdukcja.Encje.RodzajObszaru.Niezalecany
                };
                if (pracownik.Obszary.Count(o => o.CechaTowaru_Id == obszar.CechaTowaru_Id) == 0)
                    pracownik.Obszary.Add(obszar);
                else
                {
                    obszar = pracownik.Obszary.Single(o => o.CechaTowaru_Id == obszar.CechaTowaru_Id);
                    obszar.DoUsuniecia = false;
                    obszar.NazwaCechy = cecha.Nazwa;
                    obszar.OdDaty = DateTime.Today;
                    obszar.Rodzaj = adBazaProdukcja.Encje.RodzajObszaru.Niezalecany;
                }
                // Both grids are sorted by the name column (column 1) after each move, so they
                // keep the alphabetical order used when they are filled.
                f_neutralne.Rows.Remove(f_neutralne.SelectedRows[0]);
                f_neutralne.Sort(f_neutralne.Columns[1], ListSortDirection.Ascending);
                f_niezalecane.Rows.Add(obszar, obszar.NazwaCechy, obszar.OdDaty);
                f_niezalecane.Sort(f_niezalecane.Columns[1], ListSortDirection.Ascending);
            }
        }

        /// <summary>
        /// Moves the selected area back to the neutral list. An unsaved entry, with Id 0, is
        /// removed from `Obszary` entirely. A saved entry stays in the collection with DoUsuniecia
        /// set, so the tab rebuild leaves it out of the area grids.
        /// </summary>
        private void f_delNZ_Click(object sender, EventArgs e)
        {
            if (f_niezalecane.SelectedRows.Count > 0)
            {
                var cecha = (adBazaProdukcja.Encje.PracownikObszar)f_niezalecane.SelectedRows[0].Cells[0].Value;
                if (cecha.Id == 0)
                    pracownik.Obszary.Remove(cecha);
                else
                    cecha.DoUsuniecia = true;
                f_niezalecane.Rows.Remove(f_niezalecane.SelectedRows[0]);
                f_niezalecane.Sort(f_niezalecane.Columns[1], ListSortDirection.Ascending);
                // The feature object and its name go back into the neutral grid in the same column
                // layout that the tab handler uses.
                f_neutralne.Rows.Add(cecha.CechaTowaru, cecha.CechaTowaru.Nazwa);
                f_neutralne.Sort(f_neutralne.Columns[1], ListSortDirection.Ascending);
            }
        }

    }
}
