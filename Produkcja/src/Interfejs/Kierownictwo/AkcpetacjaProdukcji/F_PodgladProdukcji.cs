/*
 * Runs the acceptance of one production result from a preview form, taking it from a pending
 * record to an accepted one with optional warehouse documents. The handler locks the record,
 * reloads it to confirm it is not already accepted, and validates dates and pallet inputs. It then
 * asks the user a series of questions that set the flags montuj and rw, and, for a modified
 * record, rebuilds the odrzut list from the form's grids. Next it picks the warehouse ids idm and
 * idmw, checks permissions, and saves the acceptance. After that it runs F_Braki2 and opens an ERP
 * session for the configured RodzajERP, calls Montuj and the odrzuty document step, and closes the
 * session in a finally block. After the first save, every failure path writes the record back with
 * StatusProdukcji Do_Akceptacji and Akceptujacy null, and the four f_etap controls inside
 * f_przetwarzanie show the progress.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    public partial class F_PodgladProdukcji : Form
    {
        /// <summary>
        /// Runs entirely on the UI thread, so the repeated Application.DoEvents calls are what let
        /// f_przetwarzanie and the step colours repaint between long blocking calls. DialogResult
        /// is set to OK only when control reaches the last line. Every early return leaves the form
        /// open and shows a message instead.
        /// </summary>
        private void f_akceptuj_Click(object sender, EventArgs e)
        {
            // Receives error text from the ERP-related calls that take it as an out parameter
            // (UruchomSfere, UruchomNavireo, UchwytNX, Montuj, PowiazPaletyDoPozycjiDokumentuPW).
            // That text is appended to the user-facing messages. It stays null until the first of
            // those calls runs.
            string bladERP = null;

            bool czyozablokowana;
            adBazaProdukcja.Encje.Blokada blokada;

            // ZalozBlokade reports two outcomes: a false return means the lock could not be set up
            // at all, while czyozablokowana tells whether this user now holds it. When another
            // user holds it, blokada carries that holder and the time they took it, which the next
            // message shows.
            if (!adBazaProdukcja.Encje.Blokada.ZalozBlokade(out czyozablokowana,
                out blokada,
                Program.BazaProdukcji,
                Program.BazaMagazyn,
                Program.BazaKadry,
                adBazaProdukcja.Encje.TypObiektu.Wynik_Produkcji,
                produkcja.Id,
                Ustawienia.Handler.WybranyUżytkownik,
                120))
            {
                System.Windows.Forms.MessageBox.Show("Błąd zakładania blokady na Wyniku produkcji", "Błąd blokady", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // Reached only when the lock call itself succeeded but the record is held by someone
            // else. The message is built from blokada.Użytkownik and blokada.Data formatted with
            // DataTimePL.
            if (!czyozablokowana)
            {
                System.Windows.Forms.MessageBox.Show("Nie można akceptować tego Wyniku produkcji ponieważ inny użytkownik właśnie je modyfikuje: " + blokada.Użytkownik.ToString() + " od: " + adWspolne.Extensions.DataTimePL(blokada.Data), "Blokada edycji", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }


            adBazaProdukcja.Encje.Produkcja temppodp;
            // Reloads the record from the database by produkcja.Id instead of trusting the
            // in-memory produkcja, so an acceptance made elsewhere since this form opened is
            // detected. temppodp is used only for the check below, and all later edits go to
            // produkcja. A false return and a null result are treated the same.
            if (!adBazaProdukcja.Encje.Produkcja.Wczytaj(out temppodp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, produkcja.Id, false) || temppodp == null)
            {
                System.Windows.Forms.MessageBox.Show("Błąd wczytywania danych o Wyniku produkcji", "Błąd bazy danych", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // Either the status Zaakceptowane or an existing Montaz counts as already accepted, so
            // a record that still carries a Montaz is refused whatever its status says.
            if (temppodp.StatusProdukcji == adBazaProdukcja.Encje.StatusProdukcji.Zaakceptowane || temppodp.Montaz != null)
            {
                System.Windows.Forms.MessageBox.Show("Nie można akceptować tego Wyniku produkcji ponieważ został on już zaakceptowany.", "Akceptacja Wyniku produkcji", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            // Clears the error highlight first so that a failed earlier attempt does not leave
            // both date pickers marked after the user corrects them.
            f_dataRozpoczecia2.Error = false;
            f_dataZakonczenia2.Error = false;
            // For a modified piecework (Akordowy) record, the dates typed into f_dataRozpoczecia2
            // and f_dataZakonczenia2 are compared. Otherwise the stored DataFinalizacji is
            // compared with Przydzial.DataStartu. Example: start 10:00 and end 09:30 gives end <
            // start, so both pickers are flagged and the handler returns. Equal values pass.
            if ((produkcja.Modyfikowana && produkcja.Przydzial.Akordowy ? f_dataZakonczenia2.Value : produkcja.DataFinalizacji) < (produkcja.Modyfikowana && produkcja.Przydzial.Akordowy ? f_dataRozpoczecia2.Value : produkcja.Przydzial.DataStartu))
            {
                System.Windows.Forms.MessageBox.Show("Data rozpoczęcia nie może być wcześniejsza niż data zakończenia zadania.", "Błędne czasy pracy", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                f_dataRozpoczecia2.Error = true;
                f_dataZakonczenia2.Error = true;
                return;
            }

            // The pallet check applies only to norms whose KorygowanieSkladnikow is
            // ProdukcjaPaletami or ProdukcjaPaletamiAdv. Without a norm it is skipped.
            if (produkcja.Przydzial.NormaProdukcji != null && (produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletami || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletamiAdv))
            {
                // Refuses acceptance in two cases: an input pallet that is Usunieta yet still
                // linked to a PozycjaDokumentu, or a pallet that is not Usunieta but has no
                // PozycjaDokumentu. Odrzuty without a Paleta are ignored. The message uses the
                // configured nazwenictwo10Palety term in lower case.
                if (produkcja.OdrzutyProdukcji.Where(o => o.Paleta != null && o.Paleta.Status == adBazaProdukcja.Encje.StatusPalety.Usunieta && o.Paleta.PozycjaDokumentu != null || o.Paleta != null && o.Paleta.Status != adBazaProdukcja.Encje.StatusPalety.Usunieta && o.Paleta.PozycjaDokumentu == null).Count() > 0)
                {
                    System.Windows.Forms.MessageBox.Show("Na wejściu znajdują się " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo10Palety.ToLower() + ", które są zdezaktywowane lub wycofano ich dokumenty. Należy je aktywować albo usunąć z listy.", "Nieaktywne serie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }
            }

            // Starts from the global ParametryMontazysta values. A norm, when present, overrides
            // all three flags, even with false values. montujForm comes from BezRW and pwForm from
            // BezPW. rwuForm comes from BezRWelementow globally but from BezRWodpadow on a norm.
            bool montujForm = Ustawienia.Handler.ParametryMontazysta.BezRW;
            bool pwForm = Ustawienia.Handler.ParametryMontazysta.BezPW;
            bool rwuForm = Ustawienia.Handler.ParametryMontazysta.BezRWelementow;
            if(produkcja.Przydzial.NormaProdukcji != null)
            {
                montujForm = produkcja.Przydzial.NormaProdukcji.BezRW;
                pwForm = produkcja.Przydzial.NormaProdukcji.BezPW;
                rwuForm = produkcja.Przydzial.NormaProdukcji.BezRWodpadow;
            }

            bool anulujDodatkowa;
            // The DodatkowaWalidacjaWynikuProdukcji hook can veto acceptance through its out flag.
            // It runs before any question is put to the user, so a veto leaves nothing changed.
            Produkcja.IndywidualneRozwiazania.Rozwiazania.DodatkowaWalidacjaWynikuProdukcji(this, produkcja, out anulujDodatkowa);
            if (anulujDodatkowa)
                return;

            // dostęp stays BrakDostepu for every role other than Pracownik. Later it is only
            // consulted together with the Pracownik role, so other roles are not limited by it.
            Produkcja.UstawieniaProdukcja.DostepDoWynikowProdukcji dostęp = Produkcja.UstawieniaProdukcja.DostepDoWynikowProdukcji.BrakDostepu;
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == adBazaProdukcja.Encje.Rola.Pracownik)
            {
                // A worker assigned to the order position's stanowisko gets the access level for
                // their own results. Otherwise, if the parent (Ojciec_Id) of the worker's first
                // stanowisko equals the order's Stanowisko_Id, the access level for others'
                // results applies. In every other case dostęp remains BrakDostepu.
                if(Ustawienia.Handler.WybranyUzytkownikStanowiska(produkcja.Przydzial.PozycjaZlecenia.Stanowisko_Id))
                    dostęp = Ustawienia.Handler.ParametryIndywidualne.DostepDoWynikowProdukcji(Ustawienia.Handler.WybranyUżytkownik);
                else
                {
                    if(Ustawienia.Handler.WybranyUzytkownikStanowisko != null && Ustawienia.Handler.WybranyUzytkownikStanowisko[0].Ojciec != null && produkcja.Przydzial.PozycjaZlecenia.Zlecenie.Stanowisko_Id == Ustawienia.Handler.WybranyUzytkownikStanowisko[0].Ojciec_Id)
                    {
                        dostęp = Ustawienia.Handler.ParametryIndywidualne.DostepDoWynikowProdukcjiInnych(Ustawienia.Handler.WybranyUżytkownik);
                    }
                }
            }

            // A final confirmation before anything is written. Any answer other than Yes ends the
            // handler with the record untouched.
            if (System.Windows.Forms.MessageBox.Show("Dane są poprawne?", "Akceptacja produkcji", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                return;

            bool montuj;
            adBazaProdukcja.Encje.OdrzutProdukcji[] odrzutyr = null;
            // When both pwForm and montujForm are set, montuj is forced to false without asking.
            // Otherwise Yes sets it to true, No sets it to false, and Cancel or closing the box
            // aborts. The strikeout font on f_etap3 marks that step as skipped in the progress
            // panel.
            if (pwForm && montujForm)
            {
                montuj = false;
                f_etap3.Font = new System.Drawing.Font(f_etap3.Font, System.Drawing.FontStyle.Strikeout);
            }
            else
            {
                System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Przeprowadzić montaż?", "Montowanie kompletów", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    montuj = true;
                    f_etap3.Font = new System.Drawing.Font(f_etap3.Font, System.Drawing.FontStyle.Regular);
                }
                else
                {
                    if (dr == System.Windows.Forms.DialogResult.No)
                    {
                        montuj = false;
                        f_etap3.Font = new System.Drawing.Font(f_etap3.Font, System.Drawing.FontStyle.Strikeout);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Akceptacja przerwana", "Akceptacja przerwana", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            // Only a modified record builds odrzutyr from the grids. For an unmodified one it
            // stays null, and every later consumer falls back to produkcja.OdrzutyProdukcji
            // whenever odrzutyr is null.
            if (produkcja.Modyfikowana)
            {
                System.Collections.Generic.List<adBazaProdukcja.Encje.OdrzutProdukcji> odrzuty = new System.Collections.Generic.List<adBazaProdukcja.Encje.OdrzutProdukcji>();

                // In f_odrzuty, column 0 holds the ITowarERP, column 3 the quantity and column 5
                // the remarks. A row is kept when its quantity is above zero or its remark is
                // non-empty, so a row with quantity 0 and a remark still becomes an
                // ElementUszkodzony entry with Ilosc 0.
                foreach (System.Windows.Forms.DataGridViewRow kom in (System.Collections.IEnumerable)f_odrzuty.Rows)
                {
                    if (System.Convert.ToDecimal(kom.Cells[3].Value) > 0 || adWspolne.Extensions.NaString(kom.Cells[5].Value).Length > 0)
                    {
                        adBazaProdukcja.Encje.OdrzutProdukcji tempodrzut = new adBazaProdukcja.Encje.OdrzutProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                        {
                            Id = 0,
                            Id_tw = ((tordeTo.Encje.ITowarERP)kom.Cells[0].Value).Id,
                            Ilosc = System.Convert.ToDecimal(kom.Cells[3].Value),
                            Uwagi = adWspolne.Extensions.NaString(kom.Cells[5].Value),
                            RodzajOdrzutu = adBazaProdukcja.Encje.RodzajOdrzutu.ElementUszkodzony,
                            KodDostawy = "",
                            Paleta = null,
                            Raportujacy = null,
                            DataUtworzenia = null,
                            DokumentGT = null,
                            DokumentNrPelny = ""
                        };

                        odrzuty.Add(tempodrzut);
                    }
                }

                // Every f_surowce row is added as a Surowiec entry with no quantity filter,
                // including rows whose quantity is zero.
                foreach (System.Windows.Forms.DataGridViewRow kom in (System.Collections.IEnumerable)f_surowce.Rows)
                {
                    adBazaProdukcja.Encje.OdrzutProdukcji tempodrzut = new adBazaProdukcja.Encje.OdrzutProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        Id_tw = ((tordeTo.Encje.ITowarERP)kom.Cells[0].Value).Id,
                        Ilosc = System.Convert.ToDecimal(kom.Cells[3].Value),
                        Uwagi = adWspolne.Extensions.NaString(kom.Cells[5].Value),
                        RodzajOdrzutu = adBazaProdukcja.Encje.RodzajOdrzutu.Surowiec,
                        KodDostawy = "",
                        Paleta = null,
                        Raportujacy = null,
                        DataUtworzenia = null,
                        DokumentGT = null,
                        DokumentNrPelny = ""
                    };

                    odrzuty.Add(tempodrzut);
                }

                // f_wyroby rows carry existing OdrzutProdukcji objects in column 0. Their quantity
                // and remarks are written into those objects directly, and they are not added to
                // odrzuty.
                foreach (System.Windows.Forms.DataGridViewRow kom in (System.Collections.IEnumerable)f_wyroby.Rows)
                {
                    adBazaProdukcja.Encje.OdrzutProdukcji o = ((adBazaProdukcja.Encje.OdrzutProdukcji)kom.Cells[0].Value);
                    o.Ilosc = System.Convert.ToDecimal(kom.Cells[3].Value);
                    o.Uwagi = adWspolne.Extensions.NaString(kom.Cells[5].Value);
                }

                // The f_dodatkowe grid is read only while xtraTabPage8 is visible. Each row can
                // yield two entries: column 2 above zero gives RI_Dobrane, and column 3 above zero
                // gives RI_Domawiane. Example: a row with 2 and 5 yields two entries with Ilosc 2
                // and 5, and a row with 0 and 0 yields none.
                if (xtraTabPage8.PageVisible)
                {
                    foreach (System.Windows.Forms.DataGridViewRow kom in (System.Collections.IEnumerable)f_dodatkowe.Rows)
                    {
                        if (System.Convert.ToDecimal(kom.Cells[2].Value) > 0)
                        {
                            adBazaProdukcja.Encje.OdrzutProdukcji tempodrzut = new adBazaProdukcja.Encje.OdrzutProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                            {
                                Id = 0,
                                Id_tw = ((tordeTo.Encje.ITowarERP)kom.Cells[0].Value).Id,
                                Ilosc = System.Convert.ToDecimal(kom.Cells[2].Value),
                                Uwagi = "",
                                RodzajOdrzutu = adBazaProdukcja.Encje.RodzajOdrzutu.RI_Dobrane,
                                KodDostawy = "",
                                Paleta = null,
                                Raportujacy = null,
                                DataUtworzenia = null,
                                DokumentGT = null,
                                DokumentNrPelny = ""
                            };

                            odrzuty.Add(tempodrzut);
                        }
                        if (System.Convert.ToDecimal(kom.Cells[3].Value) > 0)
                        {
                            adBazaProdukcja.Encje.OdrzutProdukcji tempodrzut = new adBazaProdukcja.Encje.OdrzutProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                            {
                                Id = 0,
                                Id_tw = ((tordeTo.Encje.ITowarERP)kom.Cells[0].Value).Id,
                                Ilosc = System.Convert.ToDecimal(kom.Cells[3].Value),
                                Uwagi = "",
                                RodzajOdrzutu = adBazaProdukcja.Encje.RodzajOdrzutu.RI_Domawiane,
                                KodDostawy = "",
                                Paleta = null,
                                Raportujacy = null,
                                DataUtworzenia = null,
                                DokumentGT = null,
                                DokumentNrPelny = ""
                            };

                            odrzuty.Add(tempodrzut);
                        }
                    }
                }

                // Of the entries already on produkcja, only those of kind RozchodPaletyZaplanowany
                // are carried into odrzutyr alongside the grid-built ones. Entries of other kinds
                // are not part of the array passed on.
                var odrzody = produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RozchodPaletyZaplanowany).ToArray();
                odrzuty.AddRange(odrzody);
                odrzutyr = odrzuty.ToArray();

                // Cost rows hold DaneKosztuProdukcji objects in column 0 and are updated in place.
                // The value and remark cells are located through the designer columns' Index
                // rather than fixed numbers.
                foreach (System.Windows.Forms.DataGridViewRow kom in (System.Collections.IEnumerable)f_koszty.Rows)
                {
                    adBazaProdukcja.Encje.DaneKosztuProdukcji koszt = ((adBazaProdukcja.Encje.DaneKosztuProdukcji)kom.Cells[0].Value);
                    koszt.Wartosc = adWspolne.Extensions.NaDecimal(kom.Cells[this.dataGridViewTextBoxColumn10.Index].Value);
                    koszt.Uwagi = adWspolne.Extensions.NaString(kom.Cells[dataGridViewTextBoxColumn12.Index].Value);
                }
                // Writes into the entities the same two dates that were validated earlier for
                // piecework records, so the saved record matches what was checked.
                if (produkcja.Przydzial.Akordowy)
                {
                    produkcja.Przydzial.DataStartu = f_dataRozpoczecia2.Value;
                    produkcja.DataFinalizacji = f_dataZakonczenia2.Value;
                }
            }


            bool rw;
            // rwuForm forces rw to false. Otherwise the question is asked only if three conditions
            // all hold: the license Rodzaj is not Dodatkowe_panele,
            // ZarzadzanieElementamiUszkodzonymi is on, and some ElementUszkodzony with Ilosc > 0
            // exists in produkcja.OdrzutyProdukcji or in odrzutyr. With odrzutyr null, the ?.
            // chain yields null and null > 0 is false. Example: only zero-quantity damaged entries
            // means no question and rw false.
            if (rwuForm)
            {
                rw = false;
                f_etap4.Font = new System.Drawing.Font(f_etap4.Font, System.Drawing.FontStyle.Strikeout);
            }
            else
            {
                if ((Ustawienia.Handler.LicencjaProgramu).Rodzaj != adLicencja.RodzajPosiadanejLicencji.Dodatkowe_panele && Ustawienia.Handler.ParametryOgolne.ZarzadzanieElementamiUszkodzonymi && (produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.ElementUszkodzony).Count(o => o.Ilosc > 0) > 0 || odrzutyr?.Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.ElementUszkodzony)?.Count(o => o.Ilosc > 0) > 0))
                {
                    System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Utworzyć dokument części uszkodzonych?", "Tworzenie dokumentu", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
                    if (dr == System.Windows.Forms.DialogResult.Yes)
                    {
                        rw = true;
                        f_etap4.Font = new System.Drawing.Font(f_etap4.Font, System.Drawing.FontStyle.Regular);
                    }
                    else
                    {
                        if (dr == System.Windows.Forms.DialogResult.No)
                        {
                            rw = false;
                            f_etap4.Font = new System.Drawing.Font(f_etap4.Font, System.Drawing.FontStyle.Strikeout);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Akceptacja przerwana", "Akceptacja przerwana", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
                else
                {
                    rw = false;
                    f_etap4.Font = new System.Drawing.Font(f_etap4.Font, System.Drawing.FontStyle.Strikeout);
                }
            }

            // f_etap2 is struck out only when neither a document step nor an assembly will run.
            if (!rw && !montuj)
            {
                f_etap2.Font = new System.Drawing.Font(f_etap2.Font, System.Drawing.FontStyle.Strikeout);
            }
            else
            {
                f_etap2.Font = new System.Drawing.Font(f_etap2.Font, System.Drawing.FontStyle.Regular);
            }

            // idm starts as the hall's MagazynWejscia_Id. idmw = 0 means no output warehouse
            // chosen yet, and it collapses to idm below if nothing sets it.
            int idm = produkcja.Przydzial.Hala.MagazynWejscia_Id;
            int idmw = 0;
            if (rw || montuj)
            {
                // The preparation test is true when the norm's RodzajPrzygotowania, or
                // Przydzial.RodzajPrzygotowania_z_reki when there is no norm, is one of the four
                // Wymaga values. The same test decides the output warehouse below. When it holds,
                // idm becomes MagazynWProdukcji_Id and balance checks run. Otherwise the
                // F_Magazyny dialog picks the warehouses.
                if ((produkcja.Przydzial.NormaProdukcji != null && (produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.Wymaga || produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaBezMM || produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaProste || produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaProsteBezMM)) ||
                (produkcja.Przydzial.NormaProdukcji == null && (produkcja.Przydzial.RodzajPrzygotowania_z_reki == adBazaProdukcja.Encje.RodzajPrzygotowania.Wymaga || produkcja.Przydzial.RodzajPrzygotowania_z_reki == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaBezMM || produkcja.Przydzial.RodzajPrzygotowania_z_reki == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaProste || produkcja.Przydzial.RodzajPrzygotowania_z_reki == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaProsteBezMM)))
                {
                    idm = produkcja.Przydzial.Hala.MagazynWProdukcji_Id;

                    // The CechaMasowaId is passed only when ElementyMasowe is on, and 0 otherwise.
                    // On a mismatch, a Pracownik whose dostęp is one of the five listed levels is
                    // stopped. Every other user may confirm and continue.
                    if (!produkcja.Przydzial.CzyWyprodukowanoIOdrzuconoTyleCoWydanoIZwrocono(Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
                    {
                        if (Ustawienia.Handler.WybranyUżytkownik.Rola == adBazaProdukcja.Encje.Rola.Pracownik && (dostęp == Produkcja.UstawieniaProdukcja.DostepDoWynikowProdukcji.BrakDostepu || dostęp == Produkcja.UstawieniaProdukcja.DostepDoWynikowProdukcji.TylkoPodglad || dostęp == Produkcja.UstawieniaProdukcja.DostepDoWynikowProdukcji.TylkoModyfikacja || dostęp == Produkcja.UstawieniaProdukcja.DostepDoWynikowProdukcji.AkceptacjaTylkoRozliczonych_BezModyfikacji || dostęp == Produkcja.UstawieniaProdukcja.DostepDoWynikowProdukcji.AkceptacjaTylkoRozliczonych_PlusModyfikacja))
                        {
                            System.Windows.Forms.MessageBox.Show("Zużyte ilości do produkcji nie zgadzają się z ilościami elementów pobranych z magazynu. Nie masz wystarczających uprawnień by kontynuować.", "Różnice w ilościach elementów", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            System.Windows.Forms.MessageBox.Show("Akceptacja przerwana", "Akceptacja przerwana", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            f_przetwarzanie.Visible = false;
                            return;
                        }

                        if (System.Windows.Forms.MessageBox.Show("Zużyte ilości do produkcji nie zgadzają się z ilościami elementów pobranych z magazynu. Kontynuować mimo to?", "Różnice w ilościach elementów", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                        {
                            System.Windows.Forms.MessageBox.Show("Akceptacja przerwana", "Akceptacja przerwana", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            f_przetwarzanie.Visible = false;
                            return;
                        }
                    }

                    // Warns about ElementUszkodzony entries with Ilosc <= 0 whose trimmed Uwagi is
                    // non-empty. This check looks at produkcja.OdrzutyProdukcji, not at odrzutyr.
                    if (produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.ElementUszkodzony && o.Ilosc <= 0 && o.Uwagi.Trim().Length > 0).Count() > 0)
                    {
                        if (System.Windows.Forms.MessageBox.Show("Na liście udrzutów są elementy z adnotacją, ale ilością zero - takie elementy będą pomijane przy wystawianiu dokumentu odrzutów. Kontynuować?", "Uwagi na odrzutach zerowych", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                        {
                            System.Windows.Forms.MessageBox.Show("Akceptacja przerwana", "Akceptacja przerwana", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            f_przetwarzanie.Visible = false;
                            return;
                        }
                    }
                }
                else
                {
                    // On OK, idm becomes Magazyn1.Id, and idmw becomes Magazyn2.Id only when
                    // Miedzymagazynowy is set. Any other result aborts. The using block disposes
                    // the dialog in both cases.
                    using (Interfejs.Kierownictwo.AkcpetacjaProdukcji.F_Magazyny wybierz = new Interfejs.Kierownictwo.AkcpetacjaProdukcji.F_Magazyny())
                    {
                        if (wybierz.PopUp(Ustawienia.Handler.WybranyUżytkownik, produkcja) == System.Windows.Forms.DialogResult.OK)
                        {
                            idm = wybierz.Magazyn1.Id;
                            if (wybierz.Miedzymagazynowy)
                                idmw = wybierz.Magazyn2.Id;
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Akceptacja przerwana", "Akceptacja przerwana", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            f_przetwarzanie.Visible = false;
                            return;
                        }
                    }
                }
            }
            // With no separate output warehouse chosen, input and output are the same. Example:
            // the dialog returns Magazyn1 only, so idmw = idm.
            if (idmw == 0) idmw = idm;

            // This is applied whether or not rw or montuj is set. For preparation-required work,
            // idmw always becomes the hall's MagazynWyjscia_Id. The dialog branch above never runs
            // in this case, so no dialog choice is overwritten.
            if (produkcja.Przydzial.NormaProdukcji != null && (produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.Wymaga || produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaBezMM || produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaProste || produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaProsteBezMM) ||
                produkcja.Przydzial.NormaProdukcji == null && (produkcja.Przydzial.RodzajPrzygotowania_z_reki == adBazaProdukcja.Encje.RodzajPrzygotowania.Wymaga || produkcja.Przydzial.RodzajPrzygotowania_z_reki == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaBezMM || produkcja.Przydzial.RodzajPrzygotowania_z_reki == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaProste || produkcja.Przydzial.RodzajPrzygotowania_z_reki == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaProsteBezMM))
                idmw = produkcja.Przydzial.Hala.MagazynWyjscia_Id;
            // The WP_MagazynWyjscia hook receives the computed idmw and idm, and its return value
            // becomes the final idmw.
            idmw = Produkcja.IndywidualneRozwiazania.Rozwiazania.WP_MagazynWyjscia(produkcja, idmw, idm);

            bool kompletyHandlowe = false;
            // Consulted only when montuj is true. Its boolean result sets kompletyHandlowe, which
            // triggers PrzesunKompletyHandlowe after the ERP session closes.
            if ((montuj && Produkcja.IndywidualneRozwiazania.W2.RI.MontujKompletHandlowy(false, t_tw, out int idk)))
            {
                kompletyHandlowe = true;
            }

            // Lists the one or two distinct warehouses that the permission dialog checks. Example:
            // idm 3 and idmw 7 gives {3, 7}, and 3 and 3 gives {3}.
            int[] idmms = null;
            if (idm != idmw)
                idmms = new[] { idm, idmw };
            else
                idmms = new[] { idm };

            // The permission dialog appears for RodzajERP.SubiektGT regardless of
            // IgnorujUprawnienia, and for other ERPs only when IgnorujUprawnienia is off. Both
            // cases also require a document step (montuj or rw).
            if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT || !Ustawienia.Handler.ParametryOgolne.IgnorujUprawnienia)
            {
                if ((montuj || rw))
                {
                    if (Produkcja.Interfejs.Kierownictwo.Admnistracja.F_BrakUprawnienGT.PopUp(Ustawienia.Handler.WybranyUżytkownik, Ustawienia.Handler.ParametryOgolne.Uprawnienia_Monter, idmms) != System.Windows.Forms.DialogResult.OK)
                    {
                        System.Windows.Forms.MessageBox.Show("Akceptacja przerwana", "Akceptacja przerwana", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        f_przetwarzanie.Visible = false;
                        return;
                    }
                }
            }

            // Centres the panel in the form. Example: form width 800 and panel width 300 gives x =
            // 400 - 150 = 250.
            f_przetwarzanie.Location = new System.Drawing.Point(this.Width / 2 - f_przetwarzanie.Width / 2, this.Height / 2 - f_przetwarzanie.Height / 2);

            // Resets all four steps to unchecked. FromArgb with alpha 0 gives a fully transparent
            // colour, and the DoEvents call paints the panel before the blocking work starts.
            f_etap1.Checked = false;
            f_etap1.BackColor = System.Drawing.Color.FromArgb(0, 235, 236, 239);
            f_etap2.Checked = false;
            f_etap2.BackColor = System.Drawing.Color.FromArgb(0, 235, 236, 239);
            f_etap3.Checked = false;
            f_etap3.BackColor = System.Drawing.Color.FromArgb(0, 235, 236, 239);
            f_etap4.Checked = false;
            f_etap4.BackColor = System.Drawing.Color.FromArgb(0, 235, 236, 239);
            f_przetwarzanie.Visible = true;
            System.Windows.Forms.Application.DoEvents();

            // From here on the record is changed. The acceptance fields must be set before
            // ZaakceptujProdukcje, which receives produkcja itself. Ilosc comes from f_kompletow,
            // IloscUszkodzonych from f_kompletow2, and Uwagi from f_uwagipracownika2.
            produkcja.Akceptujacy = Ustawienia.Handler.WybranyUżytkownik;
            produkcja.DataAkceptacji = Ustawienia.Handler.CzasNow;
            produkcja.Ilosc = f_kompletow.Value;
            produkcja.IloscUszkodzonych = f_kompletow2.Value;
            produkcja.Uwagi = f_uwagipracownika2.Value;

            // Persisted through Przydzial on its own, separately from ZaakceptujProdukcje, which
            // is given only produkcja and odrzutyr.
            produkcja.Przydzial.ZapiszTylkoDataStartuPomiary(Program.BazaProdukcji);

            // This is the first stage, tracked by f_etap1. odrzutyr is null for an unmodified
            // record. No ERP work has begun yet, so this failure path only colours f_etap1 pink
            // and returns.
            if (!Program.BazaProdukcji.ZaakceptujProdukcje(produkcja, odrzutyr))
            {
                f_etap1.BackColor = System.Drawing.Color.Pink;
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.MessageBox.Show("Błąd zapisu produkcji", "Akceptacja produkcji", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                f_przetwarzanie.Visible = false;
                return;
            }
            // Sleep(10) together with DoEvents gives the green state a moment to show before the
            // next blocking call.
            f_etap1.Checked = true;
            f_etap1.BackColor = System.Drawing.Color.LightGreen;
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(10);

            // The two F_Braki2 calls differ only in the rw flag and the ElementUszkodzony array,
            // which is null when rw is false. The remaining arguments have three parts. The flags
            // test for TylkoSkladniki or TylkoSkladnikiStale, for pallet production, and for
            // montuj && !montujForm. The odrzut arrays come from odrzutyr when present, otherwise
            // from produkcja. The pallet entries are those without a Paleta, or with one that is
            // not Usunieta, of kind RozchodPaletyZaplanowany or RozchodPaletyPoMontazu.
            if (rw)
            {
                if (F_Braki2.PopUp(produkcja, idm, true, (produkcja.Przydzial.NormaProdukcji != null && (produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.TylkoSkladniki || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.TylkoSkladnikiStale)), (produkcja.Przydzial.NormaProdukcji != null && (produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletami || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletamiAdv)), montuj && !montujForm, odrzutyr != null ? odrzutyr.Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.ElementUszkodzony).ToArray() : produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.ElementUszkodzony).ToArray(), odrzutyr != null ? odrzutyr.Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.Surowiec).ToArray() : produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.Surowiec).ToArray(), produkcja.OdrzutyProdukcji.Where(o => o.Paleta == null || (o.Paleta != null && o.Paleta.Status != adBazaProdukcja.Encje.StatusPalety.Usunieta)).Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RozchodPaletyZaplanowany || o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RozchodPaletyPoMontazu).ToArray(), true, this, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT) != System.Windows.Forms.DialogResult.OK)
                {
                    // Undoes the first stage by clearing Akceptujacy, setting Do_Akceptacji and
                    // saving, so the record returns to the pending list. The same three steps
                    // recur on every later failure.
                    produkcja.Akceptujacy = null;
                    produkcja.StatusProdukcji = adBazaProdukcja.Encje.StatusProdukcji.Do_Akceptacji;
                    produkcja.Zapisz(Program.BazaProdukcji, true);

                    f_etap2.BackColor = System.Drawing.Color.Pink;
                    System.Windows.Forms.Application.DoEvents();
                    System.Windows.Forms.MessageBox.Show("Akceptacja przerwana", "Akceptacja przerwana", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    f_przetwarzanie.Visible = false;
                    return;
                }
            }
            else
            {
                // The same call as in the rw branch except that rw is false and null replaces the
                // damaged-element array. Anything but OK reverts the acceptance the same way.
                if (F_Braki2.PopUp(produkcja, idm, false, (produkcja.Przydzial.NormaProdukcji != null && (produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.TylkoSkladniki || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.TylkoSkladnikiStale)), (produkcja.Przydzial.NormaProdukcji != null && (produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletami || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletamiAdv)), montuj && !montujForm, null, odrzutyr != null ? odrzutyr.Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.Surowiec).ToArray() : produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.Surowiec).ToArray(), produkcja.OdrzutyProdukcji.Where(o => o.Paleta == null || (o.Paleta != null && o.Paleta.Status != adBazaProdukcja.Encje.StatusPalety.Usunieta)).Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RozchodPaletyZaplanowany || o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RozchodPaletyPoMontazu).ToArray(), true, this, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT) != System.Windows.Forms.DialogResult.OK)
                {
                    produkcja.Akceptujacy = null;
                    produkcja.StatusProdukcji = adBazaProdukcja.Encje.StatusProdukcji.Do_Akceptacji;
                    produkcja.Zapisz(Program.BazaProdukcji, true);

                    f_etap2.BackColor = System.Drawing.Color.Pink;
                    System.Windows.Forms.Application.DoEvents();
                    System.Windows.Forms.MessageBox.Show("Akceptacja przerwana", "Akceptacja przerwana", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    f_przetwarzanie.Visible = false;
                    return;
                }
            }

            // f_etap2 is checked only when a document step was requested. Otherwise it stays
            // struck out and unchecked.
            if (montuj || rw)
            {
                f_etap2.Checked = true;
                f_etap2.BackColor = System.Drawing.Color.LightGreen;
                System.Windows.Forms.Application.DoEvents();
            }
            System.Threading.Thread.Sleep(10);

            // The session handles stay null until a start call assigns them. The finally block
            // closes those that are non-null, pairing sr with sf. The Nexo branch leaves all three
            // null.
            InsERT.Subiekt sf = null;
            InsERT.GT sr = null;
            InsERT.Navireo nav = null;

            try
            {
                bool sferaok;

                // The wait form comes from the DevExpress SplashScreenManager. Any leftover one is
                // closed first, and the caption is chosen by RodzajERP. Every splash operation
                // sits in an empty catch, so a UI failure there cannot stop the acceptance.
                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();

                    Type r = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, r, false, false);
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");

                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Nexo");

                    System.Windows.Forms.Application.DoEvents();
                }
                catch { }

                // If RodzajERP matches none of the three branches below, sferaok stays false and
                // the else branch further down reverts the acceptance.
                sferaok = false;

                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {
                    // The session is started for the input warehouse idm and the user's
                    // UzytkownikGT. The splash is closed in both outcomes, and on failure bladERP
                    // is appended to the message.
                    if (!Produkcja.SferaSubiekt.Sfera.UruchomSfere(out bladERP, out sr, out sf, idm, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT))
                    {
                        sferaok = false;
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        catch { }
                        System.Windows.Forms.MessageBox.Show("Montowanie nieudane. Błąd uruchamiania sfery. " + bladERP, "Błąd Subiekta GT", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    else
                    {
                        sferaok = true;
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        catch { }
                    }
                }

                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                {
                    // The Navireo start also receives IgnorujUprawnienia and returns only nav. sf
                    // stays null on this path.
                    if (!Produkcja.SferaSubiekt.Sfera.UruchomNavireo(out bladERP, out nav, idm, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT, Ustawienia.Handler.ParametryOgolne.IgnorujUprawnienia))
                    {
                        sferaok = false;
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        catch { }
                        System.Windows.Forms.MessageBox.Show("Montowanie nieudane. Błąd uruchamiania sfery. " + bladERP, "Błąd Navireo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    else
                    {
                        sferaok = true;
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        catch { }
                    }
                }

                if (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
                {
                    // The Nexo connection uses the SQL settings of Program.BazaMagazyn and the
                    // user's GUID parsed with new Guid, which throws FormatException on a
                    // malformed string. No handle is returned, so the finally block closes nothing
                    // for this branch.
                    if (!ProdukcjaNX.SferaNX.UchwytNX(out bladERP, Program.BazaMagazyn.BazaSQL.serwer, Program.BazaMagazyn.BazaSQL.baza, Program.BazaMagazyn.BazaSQL.autentykcja, Program.BazaMagazyn.BazaSQL.user, Program.BazaMagazyn.BazaSQL.haslo, new System.Guid(Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT.GUID), Ustawienia.Handler.WybranyUżytkownik.HasloJawne, false, Ustawienia.Handler.ParametryOgolne.NexoGestor))
                    {
                        sferaok = false;
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        catch { }
                        System.Windows.Forms.MessageBox.Show("Montowanie nieudane. Błąd uruchamiania Sfery Nexo. " + bladERP, "Błąd NEXO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    else
                    {
                        sferaok = true;
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        catch { }
                    }
                }

                if (sferaok)
                {
                    if (montuj)
                    {
                        // KosztyProdukcji is computed once and passed to whichever Montuj call
                        // runs.
                        adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, int>[] koszty = KosztyProdukcji(produkcja);

                        // The two Montuj calls differ only in the warehouse pair, (idm, idmw) or
                        // (idm, idm), and both give the same values when the ids are equal. Each
                        // category or definable document argument takes the norm's value when a
                        // norm exists and the value is non-zero, and the ParametryMontazysta
                        // setting otherwise. Example: a norm KategoriaDokRW of 0 falls back to
                        // KategoriaRW.
                        if (idm != idmw)
                        {
                            if (!Montuj(out bladERP, sf, nav,
                                idm, idmw,
                                produkcja, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT, Ustawienia.Handler.ParametryOgolne.PokazujMontaze, true, Ustawienia.Handler.ParametryOgolne.IgnorujUprawnienia, montujForm, pwForm, (produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.KategoriaDokRW != 0) ? produkcja.Przydzial.NormaProdukcji.KategoriaDokRW : Ustawienia.Handler.ParametryMontazysta.KategoriaRW, (produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.KategoriaDokPW != 0) ? produkcja.Przydzial.NormaProdukcji.KategoriaDokPW : Ustawienia.Handler.ParametryMontazysta.KategoriaPW,
                                (produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyRW != 0) ? produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyRW : Ustawienia.Handler.ParametryMontazysta.DefiniowalneRW, (produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyPW != 0) ? produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyPW : Ustawienia.Handler.ParametryMontazysta.DefiniowalnePW, koszty
                                ))
                            {
                                // A failed assembly reverts the acceptance and marks f_etap3 pink
                                // before returning.
                                produkcja.Akceptujacy = null;
                                produkcja.StatusProdukcji = adBazaProdukcja.Encje.StatusProdukcji.Do_Akceptacji;
                                produkcja.Zapisz(Program.BazaProdukcji, true);

                                f_etap3.BackColor = System.Drawing.Color.Pink;
                                System.Windows.Forms.Application.DoEvents();
                                System.Windows.Forms.MessageBox.Show("Akceptacja przerwana", "Akceptacja przerwana", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                f_przetwarzanie.Visible = false;
                                return;
                            }
                        }
                        else
                        {
                            if (!Montuj(out bladERP, sf, nav,
                                idm, idm,
                                produkcja, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT, Ustawienia.Handler.ParametryOgolne.PokazujMontaze, true, Ustawienia.Handler.ParametryOgolne.IgnorujUprawnienia, montujForm, pwForm, (produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.KategoriaDokRW != 0) ? produkcja.Przydzial.NormaProdukcji.KategoriaDokRW : Ustawienia.Handler.ParametryMontazysta.KategoriaRW, (produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.KategoriaDokPW != 0) ? produkcja.Przydzial.NormaProdukcji.KategoriaDokPW : Ustawienia.Handler.ParametryMontazysta.KategoriaPW,
                                (produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyRW != 0) ? produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyRW : Ustawienia.Handler.ParametryMontazysta.DefiniowalneRW, (produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyPW != 0) ? produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyPW : Ustawienia.Handler.ParametryMontazysta.DefiniowalnePW, koszty
                                ))
                            {
                                produkcja.Akceptujacy = null;
                                produkcja.StatusProdukcji = adBazaProdukcja.Encje.StatusProdukcji.Do_Akceptacji;
                                produkcja.Zapisz(Program.BazaProdukcji, true);

                                f_etap3.BackColor = System.Drawing.Color.Pink;
                                System.Windows.Forms.Application.DoEvents();
                                System.Windows.Forms.MessageBox.Show("Akceptacja przerwana", "Akceptacja przerwana", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                f_przetwarzanie.Visible = false;
                                return;
                            }
                        }

                        // After a successful Montuj, the PW and RW document ids are copied from
                        // Montaz onto the record. If Montaz is null, the existing ids are left as
                        // they are.
                        if (produkcja.Montaz != null)
                        {
                            produkcja.Id_Dok_PW = produkcja.Montaz.DokumentPW_Id;
                            produkcja.Id_Dok_RW = produkcja.Montaz.DokumentRW_Id;

                            // Pallets are linked to the PW positions only when PW is not
                            // suppressed and the norm is pallet-based, because only then does a PW
                            // document exist for the pallets.
                            if (!pwForm && (produkcja.Przydzial.NormaProdukcji != null && (produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletami || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletamiAdv)))
                            {
                                // If linking fails, the acceptance is reverted and
                                // UsunWrazZDokumentami removes the assembly together with its
                                // documents. A failed removal is recorded as a LogSerwisowy "error
                                // 002" entry carrying produkcja.Id with status DoWyslania. Montaz
                                // is then cleared and saved, so the record no longer counts as
                                // assembled.
                                if (!Program.BazaProdukcji.PowiazPaletyDoPozycjiDokumentuPW(out bladERP, produkcja.Palety.ToArray(), produkcja.Id_Dok_PW))
                                {
                                    produkcja.Akceptujacy = null;
                                    produkcja.StatusProdukcji = adBazaProdukcja.Encje.StatusProdukcji.Do_Akceptacji;
                                    produkcja.Zapisz(Program.BazaProdukcji, true);

                                    f_etap3.BackColor = System.Drawing.Color.Pink;
                                    System.Windows.Forms.Application.DoEvents();
                                    System.Windows.Forms.MessageBox.Show("Akceptacja przerwana - błąd powiązywania palet z PW: " + bladERP, "Akceptacja przerwana", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    if (produkcja.Montaz != null)
                                    {
                                        if (!Produkcja.SferaSubiekt.Sfera.UsunWrazZDokumentami(produkcja.Montaz, null, true))
                                        {
                                            (new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                            {
                                                Id = 0,
                                                Data = Program.BazaProdukcji.CzasSerwera(false),
                                                Nazwa = "UsunWrazZDokumentami",
                                                Opis = "error 002: " + produkcja.Id,
                                                Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.Informacja,
                                                Serwisant = null,
                                                Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania
                                            }).Zapisz(Program.BazaProdukcji, false);
                                        }
                                    }
                                    produkcja.Montaz = null;
                                    produkcja.Zapisz(Program.BazaProdukcji, true);
                                    f_przetwarzanie.Visible = false;
                                    return;
                                }
                            }
                        }
                        // Persists the Montaz and the document ids set above before the
                        // mass-element step.
                        produkcja.Zapisz(Program.BazaProdukcji, true);

                        // Runs only when mass elements are enabled with a non-zero CechaMasowaId.
                        // It builds a RozchodzWewnetrzny movement in the TylkoZapisane state for
                        // the worker's stanowisko, with an empty position list that
                        // WstawRozchodProdukcjiZeStanowiska fills.
                        if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe && Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId != 0)
                        {
                            adBazaProdukcja.Encje.RuchNaStanowisko dok = new adBazaProdukcja.Encje.RuchNaStanowisko(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                            {
                                Id = 0,
                                Buffor = null,
                                Rodzaj = adBazaProdukcja.Encje.RodzajRuchNaStanowisko.RozchodzWewnetrzny,
                                Akceptowal = null,
                                DataAkceptacji = DateTime.Now,
                                Utowrzyl = Ustawienia.Handler.WybranyUżytkownik,
                                DataUtworzenia = Program.BazaProdukcji.CzasSerwera(false),
                                DokumentGT = null,
                                Montaz = null,
                                NrPelny = "",
                                PozycjeRuchuNaStanowisko = new System.Collections.Generic.List<adBazaProdukcja.Encje.PozycjaRuchuNaStanowisko>(),
                                PracownikStanowiska = produkcja.Przydzial.StanowiskoPracownika.Pracownik,
                                Produkcja = null,
                                Status = adBazaProdukcja.Encje.StatusRuchuNaStanowisko.TylkoZapisane,
                                Stanowisko = produkcja.Przydzial.StanowiskoPracownika,
                                Uwagi = ""
                            };
                            // A failure here is only logged as a BladOgolny LogSerwisowy entry.
                            // Acceptance continues and f_etap3 is still marked done.
                            if (!dok.WstawRozchodProdukcjiZeStanowiska(Ustawienia.Handler.WybranyUżytkownik,
                                montuj, produkcja,
                                rw,
                                (odrzutyr != null ? odrzutyr.Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.ElementUszkodzony).ToArray() : produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.ElementUszkodzony).ToArray()),
                                (produkcja.Przydzial.NormaProdukcji != null && (produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.TylkoSkladniki || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.TylkoSkladnikiStale)),
                                (odrzutyr != null ? odrzutyr.Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.Surowiec).ToArray() : produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.Surowiec).ToArray()),
                                Ustawienia.Handler.ParametryMontazysta.KodyDostaw, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
                            {
                                (new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                {
                                    Id = 0,
                                    Buffor = null,
                                    Data = Program.BazaProdukcji.CzasSerwera(false),
                                    Nazwa = "WstawRozchodProdukcjiZeStanowiska",
                                    Opis = "WstawRozchodProdukcjiZeStanowiska",
                                    Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.BladOgolny,
                                    Serwisant = null,
                                    Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania
                                }).Zapisz(Program.BazaProdukcji, false);
                            }
                        }

                        f_etap3.Checked = true;
                        f_etap3.BackColor = System.Drawing.Color.LightGreen;
                        System.Windows.Forms.Application.DoEvents();
                    }
                    else
                    {
                        // Without assembly, the PW and RW ids and Montaz are cleared and saved, so
                        // no document references remain from an earlier run.
                        System.Windows.Forms.Application.DoEvents();
                        produkcja.Id_Dok_PW = 0;
                        produkcja.Id_Dok_RW = 0;
                        produkcja.Montaz = null;
                        produkcja.Zapisz(Program.BazaProdukcji, true);
                        System.Windows.Forms.Application.DoEvents();
                    }

                    System.Threading.Thread.Sleep(10);
                    // SubiektGT and Navireo share Sfera.WystawRWNaOdrzuty with the sf and nav
                    // handles. Nexo uses the SferaNX version, which also takes KodyDostaw.
                    // Category arguments follow the same norm-or-global rule using the RWo
                    // settings.
                    if (rw)
                    {
                        //odrzuty
                        if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT || Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                        {
                            if (!Produkcja.SferaSubiekt.Sfera.WystawRWNaOdrzuty(sf, nav, produkcja, Ustawienia.Handler.ParametryOgolne.PokazujMontaze, idm, null, false, Ustawienia.Handler.ParametryOgolne.IgnorujUprawnienia
                                , (produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.KategoriaDokRWo != 0) ? produkcja.Przydzial.NormaProdukcji.KategoriaDokRWo : Ustawienia.Handler.ParametryMontazysta.KategoriaRWo, (produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyRWo != 0) ? produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyRWo : Ustawienia.Handler.ParametryMontazysta.DefiniowalneRWo))
                            {
                                // On failure, Id_Dok_RW_odrzuty is zeroed, the acceptance is
                                // reverted, the already created assembly is removed with its
                                // documents (a failure is logged as "error 003"), and Montaz is
                                // cleared and saved.
                                produkcja.Id_Dok_RW_odrzuty = 0;
                                produkcja.Akceptujacy = null;
                                produkcja.StatusProdukcji = adBazaProdukcja.Encje.StatusProdukcji.Do_Akceptacji;
                                produkcja.Zapisz(Program.BazaProdukcji, true);

                                f_etap4.BackColor = System.Drawing.Color.Pink;
                                System.Windows.Forms.Application.DoEvents();
                                System.Windows.Forms.MessageBox.Show("Akceptacja przerwana - błąd wystawiania dokumentu z elementami uszkodzonymi", "Akceptacja przerwana", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                if (produkcja.Montaz != null)
                                {
                                    if (!Produkcja.SferaSubiekt.Sfera.UsunWrazZDokumentami(produkcja.Montaz, null, true))
                                    {
                                        (new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                        {
                                            Id = 0,
                                            Data = Program.BazaProdukcji.CzasSerwera(false),
                                            Nazwa = "UsunWrazZDokumentami",
                                            Opis = "error 003: " + produkcja.Id,
                                            Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.Informacja,
                                            Serwisant = null,
                                            Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania
                                        }).Zapisz(Program.BazaProdukcji, false);
                                    }
                                }
                                produkcja.Montaz = null;
                                produkcja.Zapisz(Program.BazaProdukcji, true);
                                f_przetwarzanie.Visible = false;
                                return;
                            }
                        }
                        if (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
                        {
                            if (!ProdukcjaNX.SferaNX.WystawRWNaOdrzuty(produkcja, Ustawienia.Handler.ParametryOgolne.PokazujMontaze, idm, Ustawienia.Handler.ParametryMontazysta.KodyDostaw, null, false, Ustawienia.Handler.ParametryOgolne.IgnorujUprawnienia
                                , (produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.KategoriaDokRWo != 0) ? produkcja.Przydzial.NormaProdukcji.KategoriaDokRWo : Ustawienia.Handler.ParametryMontazysta.KategoriaRWo, (produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyRWo != 0) ? produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyRWo : Ustawienia.Handler.ParametryMontazysta.DefiniowalneRWo))
                            {
                                // Same recovery as the SubiektGT and Navireo path, except that a
                                // failed removal is logged as "error 004".
                                produkcja.Id_Dok_RW_odrzuty = 0;
                                produkcja.Akceptujacy = null;
                                produkcja.StatusProdukcji = adBazaProdukcja.Encje.StatusProdukcji.Do_Akceptacji;
                                produkcja.Zapisz(Program.BazaProdukcji, true);

                                f_etap4.BackColor = System.Drawing.Color.Pink;
                                System.Windows.Forms.Application.DoEvents();
                                System.Windows.Forms.MessageBox.Show("Akceptacja przerwana - błąd wystawiania dokumentu z elementami uszkodzonymi", "Akceptacja przerwana", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                if (produkcja.Montaz != null)
                                {
                                    if (!Produkcja.SferaSubiekt.Sfera.UsunWrazZDokumentami(produkcja.Montaz, null, true))
                                    {
                                        (new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                        {
                                            Id = 0,
                                            Data = Program.BazaProdukcji.CzasSerwera(false),
                                            Nazwa = "UsunWrazZDokumentami",
                                            Opis = "error 004: " + produkcja.Id,
                                            Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.Informacja,
                                            Serwisant = null,
                                            Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania
                                        }).Zapisz(Program.BazaProdukcji, false);
                                    }
                                }
                                produkcja.Montaz = null;
                                produkcja.Zapisz(Program.BazaProdukcji, true);
                                f_przetwarzanie.Visible = false;
                                return;
                            }
                        }

                        // Status becomes Zaakceptowane only after both document steps succeed.
                        // Pallet entries of either kind are normalised to RozchodPaletyPoMontazu
                        // before the save.
                        produkcja.StatusProdukcji = adBazaProdukcja.Encje.StatusProdukcji.Zaakceptowane;
                        if ((produkcja.OdrzutyProdukcji != null))
                        {
                            foreach (adBazaProdukcja.Encje.OdrzutProdukcji o in produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RozchodPaletyZaplanowany || o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RozchodPaletyPoMontazu))
                            {
                                o.RodzajOdrzutu = adBazaProdukcja.Encje.RodzajOdrzutu.RozchodPaletyPoMontazu;
                            }
                        }
                        produkcja.Zapisz(Program.BazaProdukcji, true);

                        if ((produkcja.OdrzutyProdukcji != null))
                        {
                            // Entries whose pallet is Usunieta are deleted from the database only
                            // after the record is saved. They are removed from the in-memory list
                            // afterwards with RemoveAll, because changing the list inside the
                            // foreach over Where would throw InvalidOperationException.
                            foreach (adBazaProdukcja.Encje.OdrzutProdukcji o in produkcja.OdrzutyProdukcji.Where(o => o.Paleta != null && o.Paleta.Status == adBazaProdukcja.Encje.StatusPalety.Usunieta))
                            {
                                o.doUsuniecia = true;
                                adBazaProdukcja.Encje.OdrzutProdukcji.Usun(Program.BazaProdukcji, o.Id);
                            }
                            produkcja.OdrzutyProdukcji.RemoveAll(o => o.Paleta != null && o.Paleta.Status == adBazaProdukcja.Encje.StatusPalety.Usunieta);
                        }

                        f_etap4.Checked = true;
                        f_etap4.BackColor = System.Drawing.Color.LightGreen;
                        System.Windows.Forms.Application.DoEvents();
                    }
                    else
                    {
                        // Same finalisation without an odrzuty document. Id_Dok_RW_odrzuty is
                        // zeroed before the save so no stale reference remains.
                        produkcja.StatusProdukcji = adBazaProdukcja.Encje.StatusProdukcji.Zaakceptowane;
                        if ((produkcja.OdrzutyProdukcji != null))
                        {
                            foreach (adBazaProdukcja.Encje.OdrzutProdukcji o in produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RozchodPaletyZaplanowany || o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RozchodPaletyPoMontazu))
                            {
                                o.RodzajOdrzutu = adBazaProdukcja.Encje.RodzajOdrzutu.RozchodPaletyPoMontazu;
                            }
                        }
                        produkcja.Id_Dok_RW_odrzuty = 0;
                        produkcja.Zapisz(Program.BazaProdukcji, true);

                        if ((produkcja.OdrzutyProdukcji != null))
                        {
                            foreach (adBazaProdukcja.Encje.OdrzutProdukcji o in produkcja.OdrzutyProdukcji.Where(o => o.Paleta != null && o.Paleta.Status == adBazaProdukcja.Encje.StatusPalety.Usunieta))
                            {
                                o.doUsuniecia = true;
                                adBazaProdukcja.Encje.OdrzutProdukcji.Usun(Program.BazaProdukcji, o.Id);
                            }
                            produkcja.OdrzutyProdukcji.RemoveAll(o => o.Paleta != null && o.Paleta.Status == adBazaProdukcja.Encje.StatusPalety.Usunieta);
                        }
                    }

                    // The WystawInneOdrzuty hook runs whether or not rw is set. It receives sf and
                    // nav, which are both null on the Nexo path.
                    Produkcja.IndywidualneRozwiazania.Rozwiazania.WystawInneOdrzuty(sf, nav, produkcja, true, idm, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT);
                    if (produkcja.Montaz != null)
                    {
                        // Each pallet gets the PW document id and full number from Montaz. Only
                        // those document fields are written, through ZapiszTylkoDokument.
                        foreach (adBazaProdukcja.Encje.Paleta pal in produkcja.Palety)
                        {
                            pal.Dokument_Id = produkcja.Montaz.DokumentPW_Id;
                            pal.DokumentNrPelny = produkcja.Montaz.DokumentPW_NrPelny;
                            pal.ZapiszTylkoDokument(null);
                        }
                    }
                }
                else
                {
                    // Reached when no ERP session could be started. No documents exist yet, so the
                    // record is reverted, Id_Dok_RW_odrzuty is zeroed, and Montaz is cleared and
                    // saved.
                    produkcja.Id_Dok_RW_odrzuty = 0;
                    produkcja.Akceptujacy = null;
                    produkcja.StatusProdukcji = adBazaProdukcja.Encje.StatusProdukcji.Do_Akceptacji;
                    produkcja.Zapisz(Program.BazaProdukcji, true);

                    f_etap4.BackColor = System.Drawing.Color.Pink;
                    System.Windows.Forms.Application.DoEvents();
                    System.Windows.Forms.MessageBox.Show("Akceptacja przerwana", "Akceptacja przerwana", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    produkcja.Montaz = null;
                    produkcja.Zapisz(Program.BazaProdukcji, true);
                    f_przetwarzanie.Visible = false;
                    return;
                }
            }
            finally
            {
                // Closes the sessions on every exit from the try block, including the early
                // returns and exceptions, so an ERP handle is not left open.
                if (sf != null)
                    Produkcja.SferaSubiekt.Sfera.ZamknijSfere(sr, sf);

                if (nav != null)
                    Produkcja.SferaSubiekt.Sfera.ZamknijNavireo(nav);
            }

            // Runs after the ERP sessions are closed. Exactly one of the two calls executes: the
            // target is idmw when the warehouses differ and idm when they match. Both cases amount
            // to the same id, because idmw equals idm in the second case.
            if (kompletyHandlowe)
            {
                if (idm != idmw)
                    Produkcja.IndywidualneRozwiazania.W2.RI.PrzesunKompletyHandlowe(false, this, null, t_tw, produkcja.Ilosc, idmw);

                if (idm == idmw)
                    Produkcja.IndywidualneRozwiazania.W2.RI.PrzesunKompletyHandlowe(false, this, null, t_tw, produkcja.Ilosc, idm);
            }

            // The short sleeps and DoEvents let the final green step states paint before the panel
            // is hidden.
            System.Threading.Thread.Sleep(50);
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(50);
            f_przetwarzanie.Visible = false;

            // The order is refreshed after acceptance, and then the PrzyAkceptacjiWP hook receives
            // that order and this form.
            produkcja.Przydzial.PozycjaZlecenia.Zlecenie.OdswiezTryb(false);
            Produkcja.IndywidualneRozwiazania.Talnerio.RI.PrzyAkceptacjiWP(out bool odp, produkcja.Przydzial.PozycjaZlecenia.Zlecenie, this);


            // Skipped when RezerwacjaZaopatrzenia is Brak. The first flag is true for
            // TylkoKomplety or KompletySurowce, and the second for TylkoSurowce or
            // KompletySurowce. Example: KompletySurowce gives true and true, while TylkoSurowce
            // gives false and true.
            if (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak)
            {
                Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(produkcja.Przydzial.PozycjaZlecenia.Zlecenie_Id, new int[] { produkcja.Przydzial.PozycjaZlecenia_Id }, null, Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce, Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce, false, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne, false, Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);
            }

            try
            {
                // Closes a wait form that may still be visible. Any error is swallowed, as with
                // the other splash calls.
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
            }
            catch { }

            System.Windows.Forms.MessageBox.Show("Akceptacja zakończona pomyślnie", "Akceptacja zakończona", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            // Setting DialogResult on a form shown with ShowDialog hides it and hands OK to the
            // caller. This happens only on the fully successful path.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
