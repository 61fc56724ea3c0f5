/*
 * Validates and saves the assignment dialog's input in one of two modes, and handles the form's
 * other events. In the first mode a position is set: one new assignment, or a pair of them, is
 * inserted, and the two are linked to each other. In the second mode an existing assignment is
 * set: the edited copy in ValuePrzydzial1 goes to EdytujPrzydzial, which returns an error message
 * on failure. Both modes copy the same form fields into the entity, and both close the form with
 * OK only after the database call succeeds. Closing the form in any way releases the lock held on
 * the position or the assignment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kontrolki;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class F_NowyPrzydzial : Form
    {
        /// <summary>
        /// Clears both result objects before cancelling, so a caller that reads ValuePrzydzial1 or
        /// ValuePrzydzial2 after a cancel gets null and no half-filled entity.
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            ValuePrzydzial1 = null;
            ValuePrzydzial2 = null;
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Every failed check shows a message, sets Error on the control concerned and leaves the
        /// form open. Only a successful database call sets DialogResult.OK and closes the form.
        /// </summary>
        private void btnZapisz_Click(object sender, EventArgs e)
        {
            String komunikat;

            // There are no braces here, so the else below belongs to the inner if. When pozycja is
            // null, nothing in this whole block runs and control goes on to the przydzial check.
            if (pozycja != null)
            if (f_pracownik2.ValueControl.EditValue == null || (int)f_pracownik2.ValueControl.EditValue == 0)
            {
                MessageBox.Show("Nie wybrano Stanowiska pracownika", "Błąd dodawania Przydziału", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                f_pracownik2.Error = true;
                return;
            }
            else
            {
                f_pracownik2.Error = false;

                // Id 0 marks an assignment not yet stored, and only such an assignment, or a stored
                // one whose pair is not yet saved, goes through the insert path. Anything else
                // returns without saving.
                if (ValuePrzydzial1 != null && (ValuePrzydzial1.Id == 0 || ValuePrzydzial2 != null))
                {
                    // For a station with the Pracownik role, the station must have a linked
                    // Pracownik.
                    if (ValuePrzydzial1.StanowiskoPracownika.Rola == Rola.Pracownik)
                    {
                        if (ValuePrzydzial1.StanowiskoPracownika == null || ValuePrzydzial1.StanowiskoPracownika.Pracownik == null)
                        {
                            MessageBox.Show("Wybrano błędne Stanowisko pracownika", "Błąd dodawania Przydziału", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            f_pracownik2.Error = true;
                            return;
                        }
                        else
                            f_pracownik2.Error = false;
                    }
                    // The same role must also have at least one entry in Uzytkownicy. An empty
                    // collection is rejected in the same way as a missing station.
                    if (ValuePrzydzial1.StanowiskoPracownika.Rola == Rola.Pracownik)
                    {
                        if (ValuePrzydzial1.StanowiskoPracownika == null || ValuePrzydzial1.StanowiskoPracownika.Uzytkownicy.Count() == 0)
                        {
                            MessageBox.Show("Wybrano błędne Stanowisko pracownika", "Błąd dodawania Przydziału", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            f_pracownik2.Error = true;
                            return;
                        }
                        else
                            f_pracownik2.Error = false;
                    }
                    // The second assignment of a pair is checked whatever its role: its station
                    // and that station's Pracownik must both be present.
                    if (ValuePrzydzial2 != null)
                    {
                        if (ValuePrzydzial2.StanowiskoPracownika == null || ValuePrzydzial2.StanowiskoPracownika.Pracownik == null)
                        {
                            MessageBox.Show("Wybrano błędne Stanowisko pracownika", "Błąd dodawania Przydziału", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            f_pracownik2.Error = true;
                            return;
                        }
                        else
                            f_pracownik2.Error = false;
                    }

                    // A quantity of zero or less is rejected. For example, 0 shows the message and
                    // marks f_ilosc.
                    if (f_ilosc.Value <= 0)
                    {
                        MessageBox.Show("Zlecona ilość musi być większa od zera", "Błąd dodawania Przydziału", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        f_ilosc.Error = true;
                        return;
                    }
                    else
                        f_ilosc.Error = false;

                    // Runs only when the mass-element setting is on. Each kit component whose
                    // Cechy contain the configured mass feature is checked against both stations.
                    if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe)
                        foreach (tordeTo.Encje.ISkladnikERP s in BazaSubiektExt.Skladniki(ValuePrzydzial1.PozycjaZlecenia.TowarGT, ValuePrzydzial1.PozycjaZlecenia.NormaProdukcji, ValuePrzydzial1.Buffor))
                            if (s.SkladnikKompletu.Cechy.Count(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) > 0)
                            {
                                // A component that does not fit a station needs a Yes from the
                                // user. Any other answer ends the save with nothing written.
                                // Several mismatching components each prompt separately.
                                if (!ValuePrzydzial1.StanowiskoPracownika.CzyPasujeMUElementMasowy(s.SkladnikKompletu_Id, true))
                                    if (MessageBox.Show("Element masowy: " + s.SkladnikKompletu.Nazwa + " kompletu: " + ValuePrzydzial1.PozycjaZlecenia.TowarGT.Nazwa +
                                                                                " - jest niezalecany dla stanowiska: " + ValuePrzydzial1.StanowiskoPracownika + ". Należy potwierdzić decyzję.",
                                                    "Niezalecany element masowy",
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                                        return;
                                // The same confirmation is asked for the second station of a pair.
                                // Its message still names the product of the first assignment's
                                // order position.
                                if (ValuePrzydzial2 != null && !ValuePrzydzial2.StanowiskoPracownika.CzyPasujeMUElementMasowy(s.SkladnikKompletu_Id, true))
                                    if (MessageBox.Show("Element masowy: " + s.SkladnikKompletu.Nazwa + " kompletu: " + ValuePrzydzial1.PozycjaZlecenia.TowarGT.Nazwa +
                                                                                " - jest niezalecany dla stanowiska: " + ValuePrzydzial2.StanowiskoPracownika + ". Należy potwierdzić decyzję.",
                                                    "Niezalecany element masowy",
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                                        return;
                            }

                    // The current user is recorded as Brygadzista on every save, so the entity
                    // keeps the person who confirmed it.
                    ValuePrzydzial1.Brygadzista = Ustawienia.Handler.WybranyUżytkownik;
                    ValuePrzydzial1.DodatkoweInfo = f_dodatkoweUwagi.Value.Trim();
                    // The flag and its note are reset first. That way, choosing index 0 in the
                    // list clears any flag the entity held before.
                    ValuePrzydzial1.FlagaWlasna = null;
                    ValuePrzydzial1.FlagaWlasnaUwaga = "";
                    // Index 0 of f_flaga means "no flag", which is why only indexes above 0 are
                    // cast to FlagaWlasna.
                    if (f_flaga.ValueControl.SelectedIndex > 0)
                    {
                        ValuePrzydzial1.FlagaWlasna = (FlagaWlasna)f_flaga.ValueControl.SelectedItem;
                        ValuePrzydzial1.FlagaWlasnaUwaga = f_uwagaFlagi.Value;
                    }
                    // The checkbox picks between two release modes: checked gives
                    // UwolnionyZKolejki, unchecked gives NormalnyTryb.
                    if (f_uwolniony.Value)
                        ValuePrzydzial1.FlagaUwonienia = FlagaUwonieniaPrzydzialu.UwolnionyZKolejki;
                    else
                        ValuePrzydzial1.FlagaUwonienia = FlagaUwonieniaPrzydzialu.NormalnyTryb;
                    ValuePrzydzial1.Akordowy = f_akordowy.Value;
                    // The preparation kind comes from the production norm when there is one, and
                    // otherwise from the hand-entered RodzajPrzygotowania_z_reki. Any of Wymaga,
                    // WymagaBezMM, WymagaProste or WymagaProsteBezMM gives a "to prepare" status,
                    // and every other kind gives "in queue". The piecework box picks the Akord_
                    // variant. For example, no norm, WymagaProste entered by hand and piecework on
                    // give Akord_DoPrzygotowania.
                    ValuePrzydzial1.StatusPrzydzialu = (f_akordowy.Value ? ((pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga) ||
                                                                            (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) ||
                                                                            (pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM) ||
                                                                            (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) ||
                                                                            (pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste) ||
                                                                            (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) ||
                                                                            (pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) ||
                                                                            (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM) ? StatusPrzydzialu.Akord_DoPrzygotowania : StatusPrzydzialu.Akord_W_kolejce) :
                                                                       (pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga) ||
                                                                            (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) ||
                                                                            (pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM) ||
                                                                            (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) ||
                                                                            (pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste) ||
                                                                            (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) ||
                                                                            (pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) ||
                                                                            (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM) ? 
                                                                        StatusPrzydzialu.DoPrzygotowania : StatusPrzydzialu.W_kolejce);

                    // Bloczki is replaced with a new empty list before the insert.
                    ValuePrzydzial1.Bloczki = new List<Bloczek>();
                    if (ValuePrzydzial2 != null)
                    {
                        ValuePrzydzial2.Brygadzista = Ustawienia.Handler.WybranyUżytkownik;
                        ValuePrzydzial2.DodatkoweInfo = f_dodatkoweUwagi.Value.Trim();
                        ValuePrzydzial2.FlagaWlasna = null;
                        ValuePrzydzial2.FlagaWlasnaUwaga = "";
                        if (f_flaga.ValueControl.SelectedIndex > 0)
                        {
                            ValuePrzydzial2.FlagaWlasna = (FlagaWlasna)f_flaga.ValueControl.SelectedItem;
                            ValuePrzydzial2.FlagaWlasnaUwaga = f_uwagaFlagi.Value;
                        }
                        if (f_uwolniony.Value)
                            ValuePrzydzial2.FlagaUwonienia = FlagaUwonieniaPrzydzialu.UwolnionyZKolejki;
                        else
                            ValuePrzydzial2.FlagaUwonienia = FlagaUwonieniaPrzydzialu.NormalnyTryb;
                        ValuePrzydzial2.Akordowy = f_akordowy.Value;
                        // The second assignment gets the same status as the first, because both
                        // are computed from the same pozycja and the same checkbox.
                        ValuePrzydzial2.StatusPrzydzialu = (f_akordowy.Value ? ((pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga) ||
                                                                            (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) ||
                                                                            (pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM) ||
                                                                            (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) ||
                                                                            (pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste) ||
                                                                            (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) ||
                                                                            (pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) ||
                                                                            (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM) ? StatusPrzydzialu.Akord_DoPrzygotowania : StatusPrzydzialu.Akord_W_kolejce) :
                                                                       (pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga) ||
                                                                            (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) ||
                                                                            (pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM) ||
                                                                            (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) ||
                                                                            (pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste) ||
                                                                            (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) ||
                                                                            (pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) ||
                                                                            (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM) ?
                                                                        StatusPrzydzialu.DoPrzygotowania : StatusPrzydzialu.W_kolejce);

                        // The second assignment's Bloczki list is replaced in the same way.
                        ValuePrzydzial2.Bloczki = new List<Bloczek>();

                        // The two assignments point at each other, so whichever one is loaded can
                        // reach its pair.
                        ValuePrzydzial1.Sparowany = ValuePrzydzial2;
                        ValuePrzydzial2.Sparowany = ValuePrzydzial1;
                    }
                    else
                    {
                        // A single assignment has any earlier link cleared, so a stale pair is not
                        // saved with it.
                        ValuePrzydzial1.Sparowany = null;
                    }

                    // Short-circuit evaluation means WstawNowyPrzydzial is called only while Id is
                    // 0, so an assignment already stored by an earlier attempt is not inserted
                    // again. f_gdzie index 1 or 2 sets the first flag, index 2 the second and
                    // index 3 the third. Index 0 leaves all three false.
                    if (ValuePrzydzial1.Id != 0 || Program.BazaProdukcji.WstawNowyPrzydzial(ValuePrzydzial1, f_gdzie.SelectedIndex == 1 || f_gdzie.SelectedIndex == 2, f_gdzie.SelectedIndex == 2, f_gdzie.SelectedIndex == 3, false))
                    {
                        // With no pair, this succeeds at once. With a pair, the second assignment
                        // is inserted if it is still new, and only then is ZapiszTylkoSparowany
                        // called on the first. If that step fails, the first assignment keeps its
                        // non-zero Id, so a retry skips its insert.
                        if (ValuePrzydzial2 == null || ((ValuePrzydzial2.Id != 0 || Program.BazaProdukcji.WstawNowyPrzydzial(ValuePrzydzial2, f_gdzie.SelectedIndex == 1 || f_gdzie.SelectedIndex == 2, f_gdzie.SelectedIndex == 2, f_gdzie.SelectedIndex == 3, false)) && ValuePrzydzial1.ZapiszTylkoSparowany(null)))
                        {
                            // Calls OdswiezTryb on the position's order (pozycja.Zlecenie) only
                            // after every write has succeeded, and before the dialog reports OK.
                            pozycja.Zlecenie.OdswiezTryb(false);
                            DialogResult = DialogResult.OK;
                            Close();
                        }
                        else
                        {
                            MessageBox.Show("Błąd zapisu do bazy danych.", "Błąd dodawania Przydziału", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Błąd zapisu do bazy danych.", "Błąd dodawania Przydziału", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                else
                    return;
            }

            // Edit mode. Here a missing station shows the error but has no return. That is
            // harmless only because the else is skipped and the method ends without saving.
            if (przydzial != null)
            if (f_pracownik2.ValueControl.EditValue == null || (int)f_pracownik2.ValueControl.EditValue == 0)
            {
                MessageBox.Show("Nie wybrano Stanowiska pracownika", "Błąd dodawania Przydziału", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                f_pracownik2.Error = true;
            }
            else
            {
                f_pracownik2.Error = false;

                // Editing needs a stored assignment, so an Id of 0 ends the method silently.
                if (ValuePrzydzial1 != null && ValuePrzydzial1.Id != 0)
                {
                    if (ValuePrzydzial1.StanowiskoPracownika.Rola == Rola.Pracownik)
                    {
                        if (ValuePrzydzial1.StanowiskoPracownika == null || ValuePrzydzial1.StanowiskoPracownika.Pracownik == null)
                        {
                            MessageBox.Show("Wybrano błędne Stanowisko pracownika", "Błąd dodawania Przydziału", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            f_pracownik2.Error = true;
                            return;
                        }
                        else
                            f_pracownik2.Error = false;
                    }
                    if (ValuePrzydzial1.StanowiskoPracownika.Rola == Rola.Pracownik)
                    {
                        if (ValuePrzydzial1.StanowiskoPracownika == null || ValuePrzydzial1.StanowiskoPracownika.Uzytkownicy.Count() == 0)
                        {
                            MessageBox.Show("Wybrano błędne Stanowisko pracownika", "Błąd dodawania Przydziału", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            f_pracownik2.Error = true;
                            return;
                        }
                        else
                            f_pracownik2.Error = false;
                    }
                    // The edit path applies the same quantity rule, but it asks no mass-element
                    // questions. Those settings are handed to EdytujPrzydzial instead.
                    if (f_ilosc.Value <= 0)
                    {
                        MessageBox.Show("Zlecona ilość musi być większa od zera", "Błąd dodawania Przydziału", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        f_ilosc.Error = true;
                        return;
                    }
                    else
                        f_ilosc.Error = false;

                    // The same form fields are copied as in the insert path. The status is not
                    // recomputed here, and Sparowany is left as it was.
                    ValuePrzydzial1.Brygadzista = Ustawienia.Handler.WybranyUżytkownik;
                    ValuePrzydzial1.DodatkoweInfo = f_dodatkoweUwagi.Value.Trim();
                    ValuePrzydzial1.FlagaWlasna = null;
                    ValuePrzydzial1.FlagaWlasnaUwaga = "";
                    if (f_flaga.ValueControl.SelectedIndex > 0)
                    {
                        ValuePrzydzial1.FlagaWlasna = (FlagaWlasna)f_flaga.ValueControl.SelectedItem;
                        ValuePrzydzial1.FlagaWlasnaUwaga = f_uwagaFlagi.Value;
                    }
                    if (f_uwolniony.Value)
                        ValuePrzydzial1.FlagaUwonienia = FlagaUwonieniaPrzydzialu.UwolnionyZKolejki;
                    else
                        ValuePrzydzial1.FlagaUwonienia = FlagaUwonieniaPrzydzialu.NormalnyTryb;
                    ValuePrzydzial1.Akordowy = f_akordowy.Value;
                    // The deadline is taken from the original assignment's order position through
                    // TerminRealizacji(), not from pozycja, which is null in this mode.
                    ValuePrzydzial1.TerminZP = przydzial.PozycjaZlecenia.TerminRealizacji();
                    ValuePrzydzial1.Bloczki = new List<Bloczek>();

                    // When mass elements are switched off, the feature id is passed as 0. The
                    // f_gdzie index is turned into the same three flags as in the insert path. On
                    // failure, komunikat carries the text shown to the user.
                    if (Program.BazaProdukcji.EdytujPrzydzial(out komunikat, 
                                                              przydzial,
                                                              ValuePrzydzial1,
                                                              !Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? 0 : Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId,
                                                              Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne,
                                                              (f_gdzie.SelectedIndex == 1 || f_gdzie.SelectedIndex == 2),
                                                              f_gdzie.SelectedIndex == 2,
                                                              f_gdzie.SelectedIndex == 3))
                    {
                        // Calls OdswiezTryb on the edited assignment's order
                        // (przydzial.PozycjaZlecenia.Zlecenie) before reporting OK.
                        przydzial.PozycjaZlecenia.Zlecenie.OdswiezTryb(false);
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        // The form stays open after a failed edit, so the user can correct the
                        // input and try again.
                        MessageBox.Show(komunikat, "Błąd edycji Przydziału", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                    return;
            }
        }

        /// <summary>
        /// Makes both note fields blink: each tick swaps black and red. Any colour other than black
        /// turns black on the next tick.
        /// </summary>
        private void timer_1s_Tick(object sender, EventArgs e)
        {
            if (f_uwagiZlecenia.ValueControl.ForeColor == Color.Black)
                f_uwagiZlecenia.ValueControl.ForeColor = Color.Red;
            else
                f_uwagiZlecenia.ValueControl.ForeColor = Color.Black;
            if (f_uwaga.ValueControl.ForeColor == Color.Black)
                f_uwaga.ValueControl.ForeColor = Color.Red;
            else
                f_uwaga.ValueControl.ForeColor = Color.Black;
        }

        /// <summary>
        /// Runs on every close, whether after Cancel, after a successful save or from the window's
        /// close button, so the lock is released in each case.
        /// </summary>
        private void F_NowyPrzydzial_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The edit-mode lock is keyed by the assignment's Id under TypObiektu.Przydzial.
            if (przydzial != null)
                Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Przydzial, przydzial.Id, Ustawienia.Handler.WybranyUżytkownik);
            // The insert-mode lock is keyed by the position's Id under
            // TypObiektu.Harmonogram_NowyPrzydzial. Both calls pass the current user.
            if (pozycja != null)
                Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Harmonogram_NowyPrzydzial, pozycja.Id, Ustawienia.Handler.WybranyUżytkownik);
        }

        /// <summary>
        /// Changing the piecework box recomputes the predicted times first, then fills the employee
        /// list again.
        /// </summary>
        private void chkAkordowy_CheckedChanged(object sender, EventArgs e)
        {
            UstalPrzewidywaneCzasy(false);
            WstawPracownikow();
        }

        /// <summary>
        /// Keeps the flag's caption icon in step with the list. Index 0, which means "no flag",
        /// clears the icon.
        /// </summary>
        private void adPoleList1_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any other index is cast to FlagaWlasna and drawn with ZwrocBitmapeFlagi. This is the
            // same cast the save path makes for indexes above 0.
            if(f_flaga.ValueControl.SelectedIndex != 0)
                f_flaga.CaptionControl.Image = Kolorystyka.ZwrocBitmapeFlagi(((FlagaWlasna)f_flaga.ValueControl.SelectedItem), false, 0);
            else
                f_flaga.CaptionControl.Image = null;
        }
    }
}
