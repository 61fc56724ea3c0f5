/*
 * Static hooks of the partial class RI that act only when the current NIP equals the Talnerio NIP.
 * For any other NIP each hook returns false and changes nothing. They fill the remarks of a new
 * task from a note dictionary, pass the delivery code on, and grey out stations on the add-task
 * form, all based on the assignment selected in its employee control. They also fill the warehouse
 * lists of the order wizard and re-check stock before a production order is accepted. The
 * universal delivery code from the installer settings is used in both station filtering and the
 * kit stock check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraSplashScreen;
using DevExpress.XtraWaitForm;

using tordeTo.Encje;

using adWspolne;

using adBazaProdukcja.Encje;

using Produkcja.Interfejs;
using Produkcja.Interfejs.Pracownicza;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using NexoSfera;

using Produkcja.Properties;
using Produkcja.IndywidualneRozwiazania.Talnerio;

namespace Produkcja.IndywidualneRozwiazania.Talnerio
{
    public partial class RI
    {
        /// <summary>
        /// Wejście w notatkę z listy
        /// </summary>
        public static bool F_DodajZadanie_WejscieWnotatke(F_DodajZadanie f_DodajZadanie)
        {
            // Returns true whenever the NIP matches, even if the remarks already had text, no
            // notes were loaded or the picker was cancelled.
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                // The picker opens only when the remarks box is empty after trimming, so text the
                // user already typed is never overwritten.
                if (f_DodajZadanie.f_uwagi.Text.Trim() == "")
                {
                    adBazaProdukcja.Encje.SlownikProsty[] slowniki;
                    // The picker is shown only if loading succeeds and yields at least one entry;
                    // inactive entries are dropped below.
                    if (adBazaProdukcja.Encje.SlownikProsty.Wczytaj_WgRodzaju(out slowniki, Program.BazaProdukcji, RodzajSlownikaProstego.NotatkaZlecenia)
                        && slowniki != null && slowniki.Count() > 0)
                    {
                        using (F_Wybor f_Wybor = new F_Wybor())
                        {
                            // Each option keeps the dictionary entry as its object, its ToString
                            // as title, Wartosc2 as subtitle, the foremen colours and an icon, and
                            // options are ordered by their own ToString.
                            if (f_Wybor.PopUp_WyborCzegokolwiek
                                (
                                    slowniki.Where(x => x.Aktywny)
                                    .Select(x => new Tuple2<object, string, string, Color, Color, Image>(x, x.ToString(),
                                        x.Wartosc2,
                                        Kolorystyka.KolorCiemny(KolorystykaMenu.Brygadzisci),
                                        Kolorystyka.KolorJasny(KolorystykaMenu.Brygadzisci), Resources.Accounting_Purchase_order_icon32))
                                    .OrderBy(x => x.ToString()).ToArray(), "Uwaga do nowego zadania", "Wybierz notatkę") == DialogResult.OK)
                            {
                                // Text is rebuilt as item name, optional delivery code and then
                                // the note. For example, name "Rama", code "K12 " and note "Pilne"
                                // give "Rama [K12]", a newline, then "Pilne". With no selected
                                // assignment the text is just a newline followed by the note.
                                if (f_DodajZadanie.c_Pracownik.wybrany_przydzial != null)
                                    f_DodajZadanie.f_uwagi.Text = f_DodajZadanie.c_Pracownik.wybrany_przydzial.PozycjaZlecenia.Nazwa;

                                // Only a non-blank delivery code is appended, and it is trimmed
                                // first.
                                if (f_DodajZadanie.c_Pracownik.wybrany_przydzial != null && f_DodajZadanie.c_Pracownik.wybrany_przydzial.PozycjaZlecenia.KodDostawy.Trim().Length > 0) // Dopisuje kod dostawy
                                    f_DodajZadanie.f_uwagi.Text += " [" + f_DodajZadanie.c_Pracownik.wybrany_przydzial.PozycjaZlecenia.KodDostawy.Trim() + "]";

                                f_DodajZadanie.f_uwagi.Text += Environment.NewLine + ((adBazaProdukcja.Encje.SlownikProsty)f_Wybor.ResultOpcja).Wartosc2;
                                // The OK button is enabled only after a note has been chosen.
                                f_DodajZadanie.f_ok.Enabled = true;
                            }
                        }
                    }
                }

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Przed dodaniem do zgłoszeń
        /// </summary>
        internal static bool Przed_DodajPozycjeDoZPc(C_Pracownik c_pracownik, F_DodajZadanie f_DodajZadanie)
        {
            // The untrimmed delivery code of the selected assignment overwrites ResultKodDostawy.
            // With no assignment, the field keeps its previous value.
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                //Wymuszenie przekazania kodu dostawy
                if (c_pracownik.wybrany_przydzial != null)
                    f_DodajZadanie.ResultKodDostawy = c_pracownik.wybrany_przydzial.PozycjaZlecenia.KodDostawy;

                return true;
            }
            else
                return false;    
        }

        /// <summary>
        /// Zwraca listę stanowisk zgłaszania dozwolnych
        /// </summary>
        /// <returns></returns>
        public static bool F_DodajZadanie_ListaStanowisk(
            out Tuple2<object, string, string, Color, Color, Image>[] wynik,
            F_DodajZadanie f_DodajZadanie,
            Tuple2<object, string, string, Color, Color, Image>[] stanowiska)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                // Without a selected assignment nothing is greyed out and false is returned, so
                // the caller keeps its default list. wynik is always the same array as stanowiska.
                if (f_DodajZadanie.c_Pracownik.wybrany_przydzial != null)
                {

                    // Collects the stations of unfinished assignments on every position of the
                    // selected assignment's order whose delivery code fits.
                    List<Stanowisko> stanowiskaDozwolenia = new List<Stanowisko>();

                    // A position fits when the selected code is blank (then every position fits),
                    // when its trimmed code equals the selected one, or when it carries the
                    // universal code. Example: selected "A1", universal "U", positions "A1", "B2",
                    // "U" give stations from "A1" and "U" only.
                    foreach (PozycjaZlecenia poz in f_DodajZadanie.c_Pracownik.wybrany_przydzial.PozycjaZlecenia.Zlecenie.Pozycje)
                    {
                        //brak wymogu kodu dostawy || brak kodu dostawy w pozycji i uniwersalnego || kod dostawy pzpo = kod dostawy przydziału (ew. uniwersalny)
                        if (f_DodajZadanie.c_Pracownik.wybrany_przydzial.PozycjaZlecenia.KodDostawy.Trim() == ""
                            || (f_DodajZadanie.c_Pracownik.wybrany_przydzial.PozycjaZlecenia.KodDostawy.Trim() != "" &&
                                (f_DodajZadanie.c_Pracownik.wybrany_przydzial.PozycjaZlecenia.KodDostawy.Trim() == poz.KodDostawy.Trim()
                                || poz.KodDostawy.Trim() == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny.Trim())))
                            foreach (Przydział przyd in poz.Przydziały.Where(p => !(p.StatusPrzydzialu == StatusPrzydzialu.Zakończone)))
                                stanowiskaDozwolenia.Add(przyd.StanowiskoPracownika);
                    }

                    // The items in stanowiska are changed in place. Stations that are not allowed get both
                    // colours darkened, while allowed ones keep theirs.
                    foreach (var wpis in stanowiska)
                        if (stanowiskaDozwolenia.Any(x => x.Id == ((Stanowisko)wpis.Item1).Id))
                        { }
                        else
                        {
                            // Entries are matched by station Id, so every Item1 in stanowiska must
                            // be a Stanowisko or the cast throws. Item4 gets the darkened light
                            // shade and Item5 the darkened dark shade.
                            wpis.Item4 = Kolorystyka.PrzyciemnijKolor(Kolorystyka.KolorJasny(KolorystykaMenu.Wyszarzony), 65);
                            wpis.Item5 = Kolorystyka.PrzyciemnijKolor(Kolorystyka.KolorCiemny(KolorystykaMenu.Wyszarzony), 65);
                        }
                    
                    wynik = stanowiska;
                    return true;
                }                    
                else
                {
                    wynik = stanowiska;
                    return false;
                }
            }
            else
            {
                wynik = stanowiska;
                return false;
            }
        }

        /// <summary>
        /// Ustawia listy magazynów w kreatorze zleceń
        /// </summary>
        public static bool UstawKreatorListaMagazynow(F_KreatorZlecen kreator)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                string blad;
                IMagazynERP[] magazyny;
                // If the warehouses cannot be fetched, the three lists are left as they were, the
                // error text is discarded, and true is still returned.
                if (Program.BazaMagazyn.Magazyny.PobierzMagazyny(out magazyny, out blad))
                {
                    kreator.f_mag_gotowe.Items.Clear();
                    kreator.f_mag_komplety.Items.Clear();
                    kreator.f_mag_surowce.Items.Clear();

                    // Index 0 holds the ids checked for finished goods, 1 for kits and 2 for raw
                    // materials. Each added warehouse starts checked when its Id is in the
                    // matching array.
                    Int32[][] wybrane = Ustawienia.Handler.ParametryIndywidualne.WybraneMagazynyWKreatorzeZP(Ustawienia.Handler.WybranyUżytkownik);

                    foreach(var mag in magazyny)
                    {
                        // One warehouse can land in several lists: TalnerioMagDOD goes to both the
                        // finished-goods and the kits list.
                        if (new Int32[] { TalnerioMagDOD, RI.TalnerioMagMG }.Contains(mag.Id)) kreator.f_mag_gotowe.Items.Add(mag, wybrane[0].Contains(mag.Id));
                        if (new Int32[] { TalnerioMagDOD }.Contains(mag.Id)) kreator.f_mag_komplety.Items.Add(mag, wybrane[1].Contains(mag.Id));
                        if (new Int32[] { 5, RI.TalnerioMagM3 }.Contains(mag.Id)) kreator.f_mag_surowce.Items.Add(mag, wybrane[2].Contains(mag.Id));
                    }
                }                

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// The return value says whether the hook applied, and ok says whether every kit and
        /// finished-goods element still has enough stock in the wizard's chosen warehouses.
        /// </summary>
        public static bool PrzyAkceptacjiZPWeryfikujStany(out bool ok, adBazaProdukcja.Encje.Zlecenie zlecenie, Form okno)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                try
                {
                    // Any visible splash is closed before the wait form is shown. All failures
                    // here are swallowed, so a UI problem never stops the stock check.
                    try { if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm(); } catch { }
                    SplashScreenManager.ShowForm(okno, typeof(DemoWaitForm), false, false);
                    SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                    SplashScreenManager.Default.SetWaitFormDescription("Trwa weryfikacja stanów magazynowych");
                }
                catch { }

                // Kits are checked before finished goods, and the first shortfall ends the method.
                foreach (var ele in zlecenie.Elementy.Where(e => e.Rodzaj == RodzajElementu.KompletyNaStanie && e.TowarGT != null)) //Weryfikacja czy komplet się nie pozmienial
                {
                    ele.TowarGT.StanyMagazynoweKodowDostaw = null;
                    // Sums stock rows whose code equals the element's trimmed code, or the
                    // universal code when one is set, in the kit warehouses (MagazynyKreatora[1]).
                    // Example: 3 units under the own code plus 1 universal, against a quantity of
                    // 5, gives 4 < 5 and a refusal.
                    if (ele.TowarGT.StanyMagazynoweKodowDostaw.Where(d => (d.KodDostawy == ele.KodDostawy.Trim() || (Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != "" && d.KodDostawy == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny)) &&
                            (zlecenie.MagazynyKreatora[1].Contains(d.Magazyn_Id))).Sum(s => s.Stan) < ele.Ilosc)
                    {
                        // The wait form is closed before the warning, so the message box is not
                        // covered by it.
                        try { if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm(); } catch { };
                        MessageBox.Show("Stan magazynowy kompletu: " + ele.TowarGT.Nazwa + " uległ zmianie i nie można go zarezerwować.", "Brak kompletu na magazynie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ok = false;
                        // The hook handled the call, so it returns true while ok = false reports
                        // the shortfall.
                        return true;
                    }
                }

                foreach (var ele in zlecenie.Elementy.Where(e => e.Rodzaj == RodzajElementu.WyrobyNaStanie && e.TowarGT != null)) //Weryfikacja czy stan wyrobu gotowego się nie pozmienial
                {
                    ele.TowarGT.StanyMagazynoweKodowDostaw = null;
                    // Finished goods count only rows with exactly the element's trimmed code, with
                    // no universal fallback, and only in the finished-goods warehouses
                    // (MagazynyKreatora[0]).
                    if (ele.TowarGT.StanyMagazynoweKodowDostaw.Where(d => (d.KodDostawy == ele.KodDostawy.Trim()) &&
                            (zlecenie.MagazynyKreatora[0].Contains(d.Magazyn_Id))).Sum(s => s.Stan) < ele.Ilosc)
                    {
                        try { if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm(); } catch { };
                        MessageBox.Show("Stan magazynowy wyrobu gotowego: " + ele.TowarGT.Nazwa + " uległ zmianie i nie można go zarezerwować.", "Brak wyrobu na magazynie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ok = false;
                        return true;
                    }
                }

                // Reached only when no kit or finished-goods element fell short.
                ok = true;
                return true;

            }
            else

            {
                // For another NIP, both ok and the return value are false.
                ok = false;
                return false;
            }
        }
    }
}
