/*
 * Finishes a production assignment from the worker's closing form. ZakonczPrzydzial checks the
 * form's confirmation state and optionally warns when the norm result is off. It then builds a
 * production result entity from the assignment (przydzial) and the form's grids, and passes it to
 * Program.BazaProdukcji.FinalizacjaPrzydzialuProdukcji. After a successful save it syncs
 * reservations and reports the order status change. It may print labels through Drukowanie on a
 * separate STA thread, run automatic acceptance behind a wait form, and save custom field values.
 * The form's fields (przydzial, stanowisko, komplet, pracownik, polaWlasne and the grids) are the
 * shared state all steps read.
 */
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adWspolne;
using DevExpress.XtraSplashScreen;
using Produkcja.SferaSubiekt;
using Produkcja.UstawieniaProdukcja;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using Produkcja.IndywidualneRozwiazania;
using Produkcja.IndywidualneRozwiazania.Cyvavo;
using System.Linq;
using System.Threading;
using Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using zenmeLor;

namespace Produkcja.Interfejs.Pracownicza
{
    public partial class F_KonczenieProdukcji : Form
    {


        /// <summary>
        /// czesciowa is only forwarded to the finalization call. DialogResult becomes OK on a
        /// successful save and Abort on a failed one. Validation refusals and cancelled prompts
        /// return without touching DialogResult, so the form stays open.
        /// </summary>
        private void ZakonczPrzydzial(bool czesciowa)
        {

            // The quantity editor's pink back colour is what marks the produced quantity as not
            // yet confirmed; no other flag is checked here.
            if (f_kompletow.BackColor == Color.Pink)
                adKontrolki.adMsgBox.PopUpZakaz("Brak akceptacji", "Brak akceptacji ilości", "Przed zakończeniem Przydziału należy zatwierdzić wyprodukowaną ilość.", "OK");
            else if ((f_zatwierdzKoszty.Enabled) && (f_zatwierdzKoszty.BackColor == Color.FromArgb(255, 255, 192, 192)))
            {
                adKontrolki.adMsgBox.PopUpZakaz("Brak akceptacji kosztów", "Brak akceptacji kosztów", "Przed zakończeniem Przydziału należy zatwierdzić koszty produkcji.", "OK");
                // Switches to the costs tab so the worker lands where the unconfirmed costs can be
                // approved.
                this.xtraTabControl2.SelectedTabPage = xtraTabPage7;
            }
            else if (Ustawienia.Handler.ParametryOgolne.WymusUwageZniszczen && f_odrzuty.Rows.Cast<DataGridViewRow>().Any(x => (Convert.ToDecimal(x.Cells[3].Value) > 0) && (x.Cells[6].Value.NaString().Trim().Length == 0)))
                adKontrolki.adMsgBox.PopUpZakaz("Brak akceptacji", "Brak informacji o uszkodzeniach", "Przed zakończeniem przydziału należy podać przyczyny wykazanych elementów uszkodzonych.", "OK");
            else
            {
                // Filled by the custom-solution hook just before the database write; true cancels
                // finishing.
                bool blokada;
                // The 80–120% norm check runs only for non-akord assignments, whose working time
                // is the sum of recorded time blocks.
                if (!przydzial.Akordowy)
                {
                    // Actual working time in seconds, summed over all time blocks of the
                    // assignment; zero when there are no blocks.
                    var wyliczenie_akord_normy = (decimal)przydzial.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds);
                    decimal wymagany_czas_akord = 1;
                    // For a test norm the required time covers good plus damaged pieces
                    // (f_kompletow + f_kompletow2); otherwise only good pieces count.
                    if ((przydzial.NormaProdukcji != null) && (przydzial.NormaProdukcji.Testowy))
                        wymagany_czas_akord = (decimal)przydzial.CzasSekundyWgNormy((decimal)(f_kompletow.Value + f_kompletow2.Value), Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, przydzial.StanMaszynyPrzyStarcie);
                    else
                        wymagany_czas_akord = (decimal)przydzial.CzasSekundyWgNormy((decimal)f_kompletow.Value, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, przydzial.StanMaszynyPrzyStarcie);
                    // Percentage is required time divided by actual time, truncated to int; zero
                    // actual time is replaced by 1 to avoid division by zero. Example: required
                    // 3600 s over 4000 s gives 90; over 3000 s gives exactly 120, which passes;
                    // over 2900 s gives 124, which prompts.
                    int wynik_norma = (int)((wymagany_czas_akord / (wyliczenie_akord_normy > 0 ? wyliczenie_akord_normy : 1)) * 100);
                    // Any answer other than Yes aborts finishing here.
                    if (((wynik_norma < 80) || (wynik_norma > 120)) && (adKontrolki.adMsgBox.PopUpPytTN("Wynik normy", "Wynik normy poza zakresem", "Wynik normy jest poza przedziałem 80%-120%, czy wszystkie dane są poprawne?", "Potwierdzam", "Anuluj") != DialogResult.Yes))
                        return;
                }

                // The new result starts with Id 0 and no linked documents, in status
                // Do_Akceptacji. Akord assignments take the end date stored in
                // f_dataZakonczenia.Tag; others take the current time. DataModyfikacji uses local
                // DateTime.Now, while the other timestamps come from Ustawienia.Handler.CzasNow.
                // When automatic acceptance is enabled but f_aa is unchecked, the result is marked
                // for manual acceptance with a matching note.
                adBazaProdukcja.Encje.Produkcja wynik_produkcji = new adBazaProdukcja.Encje.Produkcja(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                {
                    Id = 0,
                    Id_Dok_PW = 0,
                    Id_Dok_RW = 0,
                    Id_Dok_RW_odrzuty = 0,
                    DataFinalizacji = przydzial.Akordowy ? (DateTime)f_dataZakonczenia.Tag : Ustawienia.Handler.CzasNow,
                    Brygadzista = stanowisko.Ojciec.Użytkownik,
                    Pracownik = stanowisko.Pracownik,
                    Stanowisko = stanowisko,
                    Id_tw = komplet.Id,
                    Ilosc = f_kompletow.Value,
                    IloscUszkodzonych = ((przydzial.NormaProdukcji != null) && (przydzial.NormaProdukcji.Testowy)) ? f_kompletow2.Value : 0,
                    Uwagi = f_uwagi.Text,
                    OdrzutyProdukcji = new List<OdrzutProdukcji>(),
                    Akceptujacy = null,
                    StatusProdukcji = StatusProdukcji.Do_Akceptacji,
                    Modyfikowana = false,
                    DataAkceptacji = Ustawienia.Handler.CzasNow,
                    StacjaRobocza = Ustawienia.Handler.WybranaStacja,
                    Montaz = null,
                    DataModyfikacji = DateTime.Now,
                    Modyfikujacy = null,
                    WynikAutoAkceptacji = ((Ustawienia.Handler.ParametryMontazysta.AutomatycznaAkceptacjaWP) && (f_aa.Checked == false)) ? WynikAutoAkceptacji.PrzekazanoDoRecznejAkceptacji : WynikAutoAkceptacji.NieAutoAkceptowany,
                    UwagaAutoAkceptacji = ((Ustawienia.Handler.ParametryMontazysta.AutomatycznaAkceptacjaWP) && (f_aa.Checked == false)) ? "Skierowano do ręcznej akceptacji" : string.Empty,
                    Palety = new List<Paleta>(),
                    DaneKosztow = new List<DaneKosztuProdukcji>(),

                    PracownikRaportujacy = stanowisko.Tryb == TrybStanowiska.NONE ? null : pracownik,

                    WMS_IloscPozostala = null,
                    WMS_Status = StatusWMS.Nieaktywny,
                    WMS_DataStatusu = null,
                    WMS_PodPrzydzial = null,
                    WMS_Magazyn = null,
                    WMS_LokalizacjaWMS = null,
                    WMS_StatusEx = StatusExWMS.NONE,
                    WMS_NrOryginalu = "",
                    WMS_Opakowanie_Id = 0,
                    WMS_IloscOpakowania = 0,
                    WMS_SposobPakowania = null,
                };

                // Pallets already attached to the assignment are carried over into the result.
                if (przydzial.Palety != null)
                    wynik_produkcji.Palety.AddRange(przydzial.Palety);

                // Rejects already recorded on the assignment are copied first, ahead of rows built
                // from the grids.
                if (przydzial.OdrzutyProdukcji != null)
                    wynik_produkcji.OdrzutyProdukcji.AddRange(przydzial.OdrzutyProdukcji);

                // A damaged-element row is stored when its quantity is above zero or it has a
                // remark. A row with only a remark is therefore stored with Ilosc 0, since
                // Convert.ToDecimal(null) gives 0. Cell 0 must hold an ITowarERP.
                foreach (DataGridViewRow r in f_odrzuty.Rows)
                    if (((r.Cells[3].Value != null) && (Convert.ToDecimal(r.Cells[3].Value) > 0)) || ((r.Cells[6].Value != null) && (r.Cells[6].Value.NaString().Trim().Length > 0)))
                        wynik_produkcji.OdrzutyProdukcji.Add(new OdrzutProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                        {
                            Id = 0,
                            Id_tw = ((ITowarERP)r.Cells[0].Value).Id,
                            Ilosc = Convert.ToDecimal(r.Cells[3].Value),
                            Uwagi = r.Cells[6].Value.NaString().Trim(),
                            RodzajOdrzutu = RodzajOdrzutu.ElementUszkodzony,
                            KodDostawy = "",
                            Paleta = null,
                            Raportujacy = null,
                            DataUtworzenia = null,
                            DokumentGT = null,
                            DokumentNrPelny = ""
                        });

                // Raw material rows are recorded only when the norm corrects components
                // (TylkoSkladniki or TylkoSkladnikiStale). Every row is then added as Surowiec,
                // even one with zero quantity.
                if (((przydzial.NormaProdukcji != null) && ((przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki) || (przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale))))
                    foreach (DataGridViewRow r in f_surowce.Rows)
                        wynik_produkcji.OdrzutyProdukcji.Add(new OdrzutProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                        {
                            Id = 0,
                            Id_tw = ((ITowarERP)r.Cells[0].Value).Id,
                            Ilosc = Convert.ToDecimal(r.Cells[3].Value),
                            Uwagi = r.Cells[6].Value.NaString().Trim(),
                            RodzajOdrzutu = RodzajOdrzutu.Surowiec,
                            KodDostawy = "",
                            Paleta = null,
                            Raportujacy = null,
                            DataUtworzenia = null,
                            DokumentGT = null,
                            DokumentNrPelny = ""
                        });

                // Every additional-product row is recorded as WyrobDodatkowy, with its item id
                // taken from the PowiazanyKompletNormy in cell 0.
                foreach (DataGridViewRow r in f_dodatkoweWydroby.Rows)
                    wynik_produkcji.OdrzutyProdukcji.Add(new OdrzutProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        Id_tw = ((PowiazanyKompletNormy)r.Cells[0].Value).Towar_Id,
                        Ilosc = r.Cells[3].Value.NaDecimal(),
                        Uwagi = r.Cells[6].Value.NaString().Trim(),
                        RodzajOdrzutu = RodzajOdrzutu.WyrobDodatkowy,
                        KodDostawy = "",
                        Paleta = null,
                        Raportujacy = null,
                        DataUtworzenia = null,
                        DokumentGT = null,
                        DokumentNrPelny = ""
                    });

                // Cost data is built only when the assignment has a norm and production costs are
                // switched on in settings.
                if (((przydzial != null) && (przydzial.NormaProdukcji != null)))
                {
                    if (Ustawienia.Handler.ParametryMontazysta.KosztyProdukcji)
                    {
                        // Maps a cost group id to the value and remark entered in the costs grid.
                        // Rows whose first cell is not a GrupaKosztuNormy are skipped, and for a
                        // repeated group the first row wins.
                        Dictionary<int, Tuple2<decimal, string>> koszty_komp = new Dictionary<int, Tuple2<decimal, string>>();
                        if (f_koszty.Rows.Count>0)
                            foreach (DataGridViewRow r in f_koszty.Rows)
                                if (r.Cells[0].Value is GrupaKosztuNormy)
                                    if (!koszty_komp.ContainsKey(((GrupaKosztuNormy)r.Cells[0].Value).Id))
                                        koszty_komp.Add(((GrupaKosztuNormy)r.Cells[0].Value).Id, new Tuple2<decimal, string>((r.Cells[dataGridViewTextBoxColumn10.Index].Value.NaDecimal()), r.Cells[dataGridViewTextBoxColumn12.Index].Value.NaString()));

                        // Each norm cost yields at most one entry, depending on its kind; kinds
                        // not matched below add nothing.
                        foreach (KosztNormy kn in przydzial.NormaProdukcji.KosztyNormy)
                        {
                            // Time-based cost is stored in whole minutes, rounded up. Non-akord
                            // work sums block seconds, truncated to int; akord work uses the
                            // finalization date minus the start date in f_DataRozpoczecia.Tag.
                            // Example: blocks totalling 5430 s give 90.5 min, stored as 91.
                            if (kn.Rodzaj == RodzajKosztuNormy.WedlugCzasuWP)
                                wynik_produkcji.DaneKosztow.Add(new DaneKosztuProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                {
                                    Id = 0,
                                    Buffor = null,
                                    Grupa = kn.Grupa,
                                    Mnoznik = kn.Mnoznik,
                                    Nazwa = kn.Nazwa,
                                    Produkcja = wynik_produkcji,
                                    Rodzaj = kn.Rodzaj,
                                    TowarGT = kn.TowarGT,
                                    Uwagi = "",
                                    Wartosc = (int) (Math.Ceiling((przydzial.Akordowy == false ? new TimeSpan(0, 0, 0, (int)przydzial.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds)) : wynik_produkcji.DataFinalizacji - (DateTime)f_DataRozpoczecia.Tag).TotalMinutes))
                                });

                            // Parameter-based cost takes the value and remark typed for its group
                            // in the costs grid; a group missing from the grid gets 0 and an empty
                            // remark.
                            if (kn.Rodzaj == RodzajKosztuNormy.WedlugPodanegoParametru)
                                wynik_produkcji.DaneKosztow.Add(new DaneKosztuProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                {
                                    Id = 0,
                                    Buffor = null,
                                    Grupa = kn.Grupa,
                                    Mnoznik = kn.Mnoznik,
                                    Nazwa = kn.Nazwa,
                                    Produkcja = wynik_produkcji,
                                    Rodzaj = kn.Rodzaj,
                                    TowarGT = kn.TowarGT,
                                    Uwagi = koszty_komp.ContainsKey(kn.Grupa_Id) ? koszty_komp[kn.Grupa_Id].Item2.NaString() : "",
                                    Wartosc = koszty_komp.ContainsKey(kn.Grupa_Id) ? koszty_komp[kn.Grupa_Id].Item1 : 0
                                });

                            // For a percentage of warehouse cost, the norm's multiplier is stored
                            // as the value and the multiplier is fixed at 0.01. A norm multiplier
                            // of 15 becomes value 15 times 0.01.
                            if (kn.Rodzaj == RodzajKosztuNormy.ProcentKosztuMagazynowego)
                                wynik_produkcji.DaneKosztow.Add(new DaneKosztuProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                {
                                    Id = 0,
                                    Buffor = null,
                                    Grupa = kn.Grupa,
                                    Mnoznik = 1m / 100m,
                                    Nazwa = kn.Nazwa,
                                    Produkcja = wynik_produkcji,
                                    Rodzaj = kn.Rodzaj,
                                    TowarGT = kn.TowarGT,
                                    Uwagi = "",
                                    Wartosc = kn.Mnoznik
                                });
                        }
                    }

                   
                }

                // Measurement count is checked only for norms that define measurement fields.
                if (przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.CzySaPolaPomiarowSR)
                {
                    // Applies only when the measurement interval is positive and there are fewer
                    // active measurements than the norm expects for good plus damaged quantity.
                    if (przydzial.NormaProdukcji.ParametrPomiaru.NaDecimal() > 0 && przydzial.Pomiary.Count(x => x.Aktywny == true) < przydzial.NormaProdukcji.SpodziewanychPomiarow(f_kompletow.Value + f_kompletow2.Value))
                    {
                        // The prompt shows the active count, the expected count and the interval.
                        // The unit is the item's base unit when PrzelicznikJm is 1, else the
                        // conversion unit.
                        if (adKontrolki.adMsgBox.PopUpPytTCostre("Za mało pomiarów", "Za mało pomiarów", $"Wykonano za mało pomiarów. Do tej pory wprowadzono {przydzial.Pomiary.Count(x => x.Aktywny == true)} z {przydzial.NormaProdukcji.SpodziewanychPomiarow(f_kompletow.Value + f_kompletow2.Value)} (co: {string.Format("{0:# ##0.000}", przydzial.NormaProdukcji.ParametrPomiaru.NaDecimal())} {(przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? przydzial.PozycjaZlecenia.TowarGT.Jm : przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika)}). Kontynuować?", "Kontynuuj", "Powrót") == DialogResult.Yes)
                        {
                            // Continuing with too few measurements still requires an
                            // F_Poswiadczenie confirmation for the worker's station; anything but
                            // OK aborts.
                            using (F_Poswiadczenie fw = new F_Poswiadczenie())
                                if (fw.ShowDialog(przydzial.StanowiskoPracownika) != DialogResult.OK)
                                    return;
                        }
                        else
                            return;
                    }
                }

                // Custom-solution hook that sees the fully assembled result before it is saved and
                // can block the save through blokada.
                Rozwiazania.OknoFinalizacjiProdukcjiPrzedZapisemProdukcji(out blokada, this, przydzial, wynik_produkcji);
                if (blokada)
                    return;

                // Akord assignments pass the start date from f_DataRozpoczecia.Tag, others pass
                // przydzial.DataStartu. The mass feature id is 0 when mass elements are off. The
                // WMS mode is Brak unless the WMS module is enabled. The call's bool result
                // chooses between the success and error paths.
                if (Program.BazaProdukcji.FinalizacjaPrzydzialuProdukcji(wynik_produkcji, przydzial.Id, przydzial.Akordowy ? (DateTime)f_DataRozpoczecia.Tag : przydzial.DataStartu, czesciowa, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne, Ustawienia.Handler.ParametryZaopatrzenie.ModulWMS ? Rozwiazania.JakiTrybObslugiWMS(przydzial: przydzial) : TrybObslugiWMS.Brak))
                {
                    // Reservations are resynced only for this assignment's order position. Kits
                    // are included for TylkoKomplety or KompletySurowce, raw materials for
                    // TylkoSurowce or KompletySurowce.
                    if(Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != RodzajRezerwacjiZaopatrzenia.Brak)
                        Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(przydzial.PozycjaZlecenia.Zlecenie_Id, new int[] { przydzial.PozycjaZlecenia_Id }, null,
                        Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.KompletySurowce,
                        Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.KompletySurowce, false,
                        Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0,
                        Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne, false, 
                        Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);

                    // Reports the status change of the whole order by its id, after the save has
                    // succeeded.
                    SferaSubiekt.Sfera.ZmienionoStatusZP(przydzial.PozycjaZlecenia.Zlecenie_Id);

                    Thread th = null;
                    bool faakowacik;
                    // faakowacik lets the custom rule force the printing thread even when the
                    // licence and checkbox conditions below are not met.
                    Rozwiazania.WP_WarunekDrukowania(out faakowacik, wynik_produkcji);
                    // Printing through the thread needs all of these: a non-single-station
                    // licence, the Etykiety_WP licence, the print checkbox ticked, and label
                    // printing not configured to go through the database.
                    if (((Ustawienia.Handler.LicencjaProgramu.Rodzaj != adLicencja.RodzajPosiadanejLicencji.Jednostanowiskowa) && (Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.Etykiety_WP]) && (f_drukEtykiety.Checked) && (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukowanieEtykietWP != Produkcja.UstawieniaProdukcja.DrukowanieEtykiet.Przez_bazę_danych)) || faakowacik)
                    {
                        // The thread is created here but started later, after the settlement
                        // reminder, so printing dialogs do not appear before that popup.
                        th = new Thread(() => Drukowanie(wynik_produkcji));
                        // STA apartment is needed because Drukowanie opens WinForms dialogs on
                        // this thread.
                        th.SetApartmentState(ApartmentState.STA);
                    }
                    try
                    {
                        Przydział r_tak_se;
                        // Reloads the assignment from the database so the settlement check sees
                        // the state written by finalization, not the in-memory przydzial.
                        if (Przydział.Wczytaj(out r_tak_se, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, przydzial.Id, false))
                        {
                            // The preparation kind comes from the norm, or from
                            // RodzajPrzygotowania_z_reki when there is no norm. The reminder
                            // applies for Wymaga, WymagaBezMM, WymagaProste and WymagaProsteBezMM.
                            if (((((r_tak_se.NormaProdukcji != null) && (r_tak_se.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga))
                                || ((r_tak_se.NormaProdukcji == null) && (r_tak_se.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga)))
                                 || (((r_tak_se.NormaProdukcji != null) && (r_tak_se.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM))
                                || ((r_tak_se.NormaProdukcji == null) && (r_tak_se.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM)))
                                 || (((r_tak_se.NormaProdukcji != null) && (r_tak_se.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste))
                                || ((r_tak_se.NormaProdukcji == null) && (r_tak_se.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste)))
                                || (((r_tak_se.NormaProdukcji != null) && (r_tak_se.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM)
                                || ((r_tak_se.NormaProdukcji == null) && (r_tak_se.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM))))))
                            {
                                // When produced plus rejected quantities do not match issued plus
                                // returned ones, the worker is only reminded to settle the rest;
                                // finishing is not blocked.
                                if (r_tak_se.CzyWyprodukowanoIOdrzuconoTyleCoWydanoIZwrocono(Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne) == false)
                                {
                                    adKontrolki.adMsgBox.PopUpInfo("Rozliczenie elementów", "Rozliczenie podjętych elementów", "Pamiętaj aby rozliczyć teraz pozostałe elementy po produkcji z Magazynierem", "OK");
                                }
                            }
                        }

                        // Printing starts here and runs alongside automatic acceptance and the
                        // custom field save.
                        if (th != null)
                            th.Start();

                        // This is the complement of the earlier WynikAutoAkceptacji condition:
                        // acceptance runs here only when it is enabled and f_aa is ticked.
                        if ((Ustawienia.Handler.ParametryMontazysta.AutomatycznaAkceptacjaWP) && (f_aa.Checked))
                        {
                            // Acceptance is left to the finalizing service when that is
                            // configured, or when StempelUF_AWP is no more than 241 seconds behind
                            // server time. In that case only the acceptance fields are saved.
                            if ((Ustawienia.Handler.ParametryMontazysta.AutomatycznaAkceptacjaUF) || (Program.BazaProdukcji.CzasSerwera(false) - Ustawienia.Handler.ParametryOgolne.StempelUF_AWP).TotalSeconds <= (4 * 60 + 1))
                            {
                                wynik_produkcji.WynikAutoAkceptacji = WynikAutoAkceptacji.PrzekazanoDoUslugiFinalizujacej;
                                wynik_produkcji.ZapiszTylkoAWP(null);
                            }
                            else
                            {
                                // Any wait form already shown is closed first; errors are
                                // swallowed so splash handling never stops acceptance.
                                try
                                {
                                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                                }
                                catch { }

                                try
                                {
                                    // Shows a wait form over this form while acceptance runs on
                                    // the UI thread; failure to show it is ignored.
                                    var c = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                                    SplashScreenManager.ShowForm(this, c, false, false);
                                    SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                                    SplashScreenManager.Default.SetWaitFormDescription("Trwa automatyczna akceptacja");
                                }
                                catch
                                {

                                }

                                // Accepts the result in place, blocking until done.
                                F_PodgladProdukcji.AkceptujWynikProdukcjiAutomatycznie(wynik_produkcji, przydzial, komplet, (Form)this);

                                // Closes the wait form after acceptance, again ignoring any error.
                                try
                                {
                                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                                }
                                catch { }
                            }

                        }

                        // Custom field values are bound to wynik_produkcji.Id as it stands after
                        // finalization and acceptance, so this step must stay after them.
                        if (polaWlasne != null)
                        {
                            polaWlasne.Obiekt_Id = wynik_produkcji.Id;
                            polaWlasne.Zapisz(Program.BazaProdukcji, true);
                        }
                    }
                    finally
                    {
                        // Join in finally makes the method wait for printing to finish even when
                        // an exception escapes the steps above.
                        if (th != null)
                            th.Join();

                    }

                    // Refreshes the order's mode after the change. Setting DialogResult then ends
                    // the modal dialog.
                    przydzial.PozycjaZlecenia.Zlecenie.OdswiezTryb(true);
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // Failed finalization closes the form with Abort after an error popup.
                    adKontrolki.adMsgBox.PopUpError("Błąd finalizacji", "Błąd finalizacji produkcji", "", "OK");
                    DialogResult = DialogResult.Abort;
                }
            }
        }

        /// <summary>
        /// Runs on the printing thread. When RI_Zawieszki.DrukowanieWP returns false, the standard
        /// print dialog opens for the production id. When it returns true, only the returned label
        /// ids are printed, and nothing happens for an empty array. Both paths require the print
        /// checkbox, so a run forced by faakowacik with the box unticked prints nothing.
        /// </summary>
        private void Drukowanie(adBazaProdukcja.Encje.Produkcja wp)
        {
            EtykietaPozycjiZlecenia[] tablica_etykiet;

            if (!RI_Zawieszki.DrukowanieWP(out tablica_etykiet, wp.Id))
            {
                if (f_drukEtykiety.Checked)
                    using (F_Drukowanie fd = new F_Drukowanie())
                        fd.PopUp(wp.Id);
            }
            else
                if ((tablica_etykiet != null) && (tablica_etykiet.Count() > 0) && (f_drukEtykiety.Checked))
                    using (F_Drukowanie fd = new F_Drukowanie())
                        fd.PopUp(tablica_etykiet.Select(e => e.Id).ToArray());

        }

        private void F_KonczenieProdukcji_Load(object sender, EventArgs e)
        {
            // Keeps the horizontal position but moves the window's top edge to the top of the
            // screen on load.
            Location = new Point(Location.X, 0);
        }
    }
}
