/*
 * Runs extra checks and actions around building, validating and accepting production orders, but
 * only when Rozwiazania.OBECNY_NIP equals Rozwiazania.NIP_Cyvavo. Most of the public methods
 * return whether that NIP match held and report their actual outcome through an out flag, so a
 * caller can tell "not applicable" apart from "checked and failed". Before acceptance, wizard
 * positions and order positions in the two basket product groups are checked for a "paczka" unit,
 * and stock in warehouse Cyvavo_MagazynWyrobowH45 is re-read against the ordered quantities. After
 * acceptance, PoAkceptacjiZleceniaProdukcji calls PrzyAkceptacjiZP, which reserves stock with an
 * MM document, turns the linked logistics-order positions into order elements and flags the ZK
 * document; if that step reports failure, the order is cancelled.
 */
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.IndywidualneRozwiazania.Cyvavo
{
    /// <summary>
    /// Zlecenie Produkcji
    /// </summary>
    public static partial class RI_ZP
    {
        /// <summary>
        /// Returns false with ok false when the NIP does not match. Otherwise it returns true and
        /// sets ok: false at the first position that fails a check, after showing one warning, or
        /// true when every position passes. For each position the checks run in this order: crew
        /// (Tag2), norm (Tag), a "paczka" unit with a converter above zero, and finally the package
        /// size.
        /// </summary>
        public static bool KontrolaPozycjiKreator(out bool ok, F_KreatorZlecen kreator)
        {
            var walidacja = Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo;
            if (walidacja)
            {
                // Positions with a quantity of zero or less are never checked, so they cannot
                // block the wizard.
                foreach (var pozycja in kreator.wybranePozycje.Where(p => p.Ilosc > 0))
                {

                    if (pozycja.Tag2 == null)
                    {
                        MessageBox.Show("Należy wybrać Brygadę dla wyrobu: " + pozycja.Towar.Nazwa, "Brak brygady", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ok = false;
                        return true;
                    }
                    if (pozycja.Tag == null)
                    {
                        MessageBox.Show("Należy wybrać Normę produkcji dla wyrobu: " + pozycja.Towar.Nazwa, "Brak normy produkcji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ok = false;
                        return true;
                    }
                    // A null unit list counts as no package defined, so the next check always
                    // finds a package.
                    if (pozycja.Towar != null && (pozycja.Towar.GrupaTowaru_Id == Cyvavo_GrupaKosze || pozycja.Towar.GrupaTowaru_Id == Cyvavo_GrupaKosze2) && (pozycja.Towar.JednostkiMiary?.Count(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0) ?? 0) == 0)
                    {
                        MessageBox.Show("Wyrób gotowy: " + pozycja.Towar.Nazwa + ", nie ma zdefiniowanej wielkości paczki.", "Brak wielkości paczki", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ok = false;
                        return true;
                    }
                    // This check is reached only after the previous one has confirmed that a
                    // "paczka" unit exists, so First does not run on an empty match. The limit
                    // comes from the first unit named "paczka". For example, with a converter of
                    // 50, a stock quantity of 60 is rejected and 50 passes.
                    if (pozycja.Towar != null && (pozycja.Towar.GrupaTowaru_Id == Cyvavo_GrupaKosze || pozycja.Towar.GrupaTowaru_Id == Cyvavo_GrupaKosze2) && pozycja.IloscMagazynowa > pozycja.Towar.JednostkiMiary.First(j => j.NazwaJednMiary == "paczka").Przelicznik)
                    {
                        MessageBox.Show("Pozycja z koszem: " + pozycja.Towar.Nazwa + ", ma większą ilość niż wynosi wielkości paczki. Należy zmniejszyć ilość lub rozbić pozycję.", "Przekroczono wielkość paczki", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ok = false;
                        return true;
                    }
                }
                ok = true;
            }
            else
                ok = false;
            return walidacja;
        }

        /// <summary>
        /// Returns false when the NIP does not match, and in that case przerwac is also set to
        /// true. When the NIP matches it returns true, and przerwac tells the caller whether to
        /// stop acceptance. The checks run in a fixed order: the package unit on each position,
        /// then stock, then the links. The first failure ends the method.
        /// </summary>
        public static bool DodatkowaWalidacjaZleceniaProdukcji(F_Zlecenie okno, adBazaProdukcja.Encje.Zlecenie zlecenie, adWspolne.Tuple2<tordeTo.Encje.IPozycjaDokumentuERP, adBazaProdukcja.Encje.Zlecenie, decimal, decimal>[] powiazania, out bool przerwac)
        {
            var walidacja = Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo;
            if (walidacja)
            {
                // Positions marked DoUsuniecia are skipped, so a position being removed from the
                // order cannot block acceptance.
                foreach (var z in zlecenie.Pozycje.Where(p => !p.DoUsuniecia))
                {
                    if ((z.TowarGT.GrupaTowaru_Id == Cyvavo_GrupaKosze || z.TowarGT.GrupaTowaru_Id == Cyvavo_GrupaKosze2) && z.TowarGT.JednostkiMiary.Count(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0) == 0)
                    {
                        MessageBox.Show("Wyrób: " + z.TowarGT.Symbol + " - " + z.TowarGT.Nazwa + " nie ma zdefiniowanej wielkości paczki.", "Brak jednostki miary", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        przerwac = true;
                        return true;
                    }
                }
                // A null powiazania skips both the stock re-check and the link check, and
                // acceptance continues with przerwac false.
                if (powiazania != null)
                {
                    // PrzyAkceptacjiZPWeryfikujStany shows its own warning when stock falls short,
                    // so no message is shown here before stopping.
                    if (PrzyAkceptacjiZPWeryfikujStany(out bool ok3, zlecenie, okno))
                    {
                        if (!ok3)
                        {
                            przerwac = true;
                            return true;
                        }
                    }
                    // The same warning and stop happen whether WalidacjaPodpiec returns false or
                    // reports ok2 as false.
                    if (WalidacjaPodpiec(out bool ok2, powiazania))
                    {
                        if (!ok2)
                        {
                            MessageBox.Show("Status Zleceń produkcyjnych wybranych powiązań uległ zmianie. Należy określić powiązania na nowo.", "Dezaktualizacja powiązań", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            przerwac = true;
                            return true;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Status Zleceń produkcyjnych wybranych powiązań uległ zmianie. Należy określić powiązania na nowo.", "Dezaktualizacja powiązań", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        przerwac = true;
                        return true;
                    }
                }
                przerwac = false;
            }
            else
                przerwac = true;
            return walidacja;
        }

        /// <summary>
        /// Returns true when the NIP matches. In that case ok is false at the first finished-goods
        /// element whose stock in warehouse Cyvavo_MagazynWyrobowH45 is below the element's Ilosc,
        /// and true otherwise. A wait form is shown during the check and is closed on both exit
        /// paths.
        /// </summary>
        public static bool PrzyAkceptacjiZPWeryfikujStany(out bool ok, adBazaProdukcja.Encje.Zlecenie zlecenie, Form okno)
        {
            var walidacja = Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo;
            if (walidacja)
            {
                // Any failure while showing the wait form is swallowed, so the stock check still
                // runs without it. A splash form that is already visible is closed first, before a
                // new one is shown.
                try
                {
                    try
                    {
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                    }
                    catch { }
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, typeof(DevExpress.XtraWaitForm.DemoWaitForm), false, false);
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Trwa weryfikacja stanów magazynowych");
                }
                catch { }
                foreach (var el in zlecenie.Elementy.Where(e => e.Rodzaj == adBazaProdukcja.Encje.RodzajElementu.WyrobyNaStanie && e.TowarGT != null))
                {
                    el.TowarGT.StanyMagazynowe = null; // zdejmujemy memcache
                    // Only warehouse Cyvavo_MagazynWyrobowH45 counts. For example, rows of 30 and
                    // 15 there give 45; against an Ilosc of 50 that is a shortfall, even if other
                    // warehouses hold more.
                    if (el.TowarGT.StanyMagazynowe.Where(d => d.Magazyn_Id == Cyvavo_MagazynWyrobowH45).Sum(s => s.Stan) < el.Ilosc)
                    {
                        // The wait form is closed before the MessageBox so it does not stay over
                        // the warning.
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        catch { }
                        MessageBox.Show("Stan magazynowy wyrobu gotowego: " + el.TowarGT.Nazwa + " uległ zmianie i nie można go zarezerwować.", "Brak wyrobu na magazynie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ok = false;
                        return true;
                    }
                }
                // The wait form is also closed on the success path.
                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch { }
                ok = true;
            }
            else
                ok = false;
            return walidacja;
        }

        /// <summary>
        /// Returns true whenever the NIP matches, whatever the outcome. przerwac is true only when
        /// PrzyAkceptacjiZP reports ok2 as false; in that case the order has already been cancelled
        /// and saved.
        /// </summary>
        public static bool PoAkceptacjiZleceniaProdukcji(F_Zlecenie okno, adBazaProdukcja.Encje.Zlecenie zlecenie, adWspolne.Tuple2<tordeTo.Encje.IPozycjaDokumentuERP, adBazaProdukcja.Encje.Zlecenie, decimal, decimal>[] powiazania, out bool przerwac)
        {
            var walidacja = Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo;
            if (walidacja)
            {
                if (PrzyAkceptacjiZP(out bool ok2, zlecenie, okno, powiazania))
                {
                    if (!ok2)
                    {
                        // On a failed reservation the order is set to AnulowaneZakonczone. The
                        // acceptor and workstation are cleared, DataAkceptacji is set to the
                        // server time, and the order is saved before the error is shown.
                        zlecenie.StatusZlecenia = adBazaProdukcja.Encje.StatusZlecenia.AnulowaneZakonczone;
                        zlecenie.Akceptujacy = null;
                        zlecenie.DataAkceptacji = Program.BazaProdukcji.CzasSerwera();
                        zlecenie.StanowiskoAkceptujacy = null;
                        zlecenie.Zapisz(Program.BazaProdukcji);
                        MessageBox.Show("Błąd rezerwacji wyrobów gotowych", "Błąd bazy Produkcja GT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        przerwac = true;
                    }
                    else
                        przerwac = false;
                }
                else
                    przerwac = false;
                return true;
            }
            else
            {
                przerwac = false;
                return false;
            }
        }

        /// <summary>
        /// Always returns true. ok is false only on a stock shortfall or a failed MM document, and
        /// both of those return early. Everything else (the reservation, element creation, status
        /// updates on logistics positions and the ZK flag) happens only when the order has at least
        /// one ZK document. The wait form is closed at the end, even when the NIP does not match.
        /// </summary>
        private static bool PrzyAkceptacjiZP(out bool ok, adBazaProdukcja.Encje.Zlecenie zlecenie, Form okno, adWspolne.Tuple2<tordeTo.Encje.IPozycjaDokumentuERP, adBazaProdukcja.Encje.Zlecenie, decimal, decimal>[] powiazania)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                try
                {
                    try
                    {
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                    }
                    catch { }
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, typeof(DevExpress.XtraWaitForm.DemoWaitForm), false, false);
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Trwa rozdysponowywanie wyników");
                }
                catch { }

                // All later steps use the first ZK document. An order without one goes straight to
                // closing the wait form, with ok true.
                if (zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK].Count > 0)
                {
                    // If loading the logistics positions for the first ZK document fails or yields
                    // null, a service log entry "error 001" with that document id is saved with
                    // status DoWyslania, and execution continues.
                    if (!CyvavoBazaGTExt.PobierzPozycjeZL(Program.BazaMagazyn, out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] pozZl, zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK][0].Dokument_Id) || pozZl == null)
                        new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            Data = Program.BazaProdukcji.CzasSerwera(),
                            Nazwa = "PrzyAkceptacjiZP",
                            Opis = "error 001 " + zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK][0].Dokument_Id.ToString(),
                            Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                            Serwisant = null,
                            Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania
                        }.Zapisz(Program.BazaProdukcji, false);
                    // Only positions with zapotrzebowania above zero and a status other than
                    // "ZAMKNIĘTE" are kept. The lookups for links and the loop further down work
                    // on this reduced set.
                    pozZl = pozZl.Where(p => p.Dane.zapotrzebowania > 0 && p.Dane.status != "ZAMKNIĘTE").ToArray();
                    // Repeats the stock check of PrzyAkceptacjiZPWeryfikujStany right before
                    // reserving, with a freshly reloaded stock list, and ends at the first
                    // shortfall.
                    foreach (var el in zlecenie.Elementy.Where(e => e.Rodzaj == adBazaProdukcja.Encje.RodzajElementu.WyrobyNaStanie && e.TowarGT != null))
                    {
                        el.TowarGT.StanyMagazynowe = null; // zdejmujemy memcache
                        if (el.TowarGT.StanyMagazynowe.Where(d => d.Magazyn_Id == Cyvavo_MagazynWyrobowH45).Sum(s => s.Stan) < el.Ilosc)
                        {
                            try
                            {
                                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                            }
                            catch { }
                            MessageBox.Show("Stan magazynowy wyrobu gotowego: " + el.TowarGT.Nazwa + " uległ zmianie i nie można go zarezerwować.", "Brak wyrobu na magazynie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            ok = false;
                            return true;
                        }
                    }
                    // Each finished-goods element becomes a (product, quantity) pair. An empty
                    // list means no MM document is issued and no Rezerwacja entry is added.
                    var elementyRezerwacji = zlecenie.Elementy.Where(e => e.Rodzaj == adBazaProdukcja.Encje.RodzajElementu.WyrobyNaStanie).Select(e => new Tuple<tordeTo.Encje.ITowarERP, decimal>(e.TowarGT, e.Ilosc)).ToArray();
                    int newDokId = 0;
                    string nrDok;
                    if (elementyRezerwacji.Count() > 0)
                    {
                        // WystawMM moves the pairs from warehouse Cyvavo_MagazynWyrobowH45 to the
                        // warehouse of the first ZK document. On failure it logs "error 002" with
                        // the order id and returns with ok false. On success the new document id
                        // and number are stored under Rezerwacja, a key that is created on first
                        // use, and only the documents are saved.
                        if (!Produkcja.SferaSubiekt.Sfera.WystawMM(out string nrZlecenia, out newDokId, out nrDok, okno, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT, elementyRezerwacji, Cyvavo_MagazynWyrobowH45, zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK][0].DokumentGT.Magazyn_Id, "Rezerwacja koszy dla: " + zlecenie.Nazwa, Ustawienia.Handler.ParametryOgolne.TrybTestowania, true))
                        {
                            ok = false;
                            new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                Data = Program.BazaProdukcji.CzasSerwera(),
                                Nazwa = "PrzyAkceptacjiZP",
                                Opis = "error 002 " + zlecenie.Id.ToString(),
                                Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                                Serwisant = null,
                                Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania
                            }.Zapisz(Program.BazaProdukcji, false);
                            return true;
                        }
                        else
                        {
                            if (!zlecenie.Dokumenty.ContainsKey(tordeTo.Encje.TypDokumentuGT.Rezerwacja))
                                zlecenie.Dokumenty.Add(tordeTo.Encje.TypDokumentuGT.Rezerwacja, new List<adBazaProdukcja.Encje.ZlecenieDokument>());
                            zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.Rezerwacja].Add(new adBazaProdukcja.Encje.ZlecenieDokument(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Buffor = null,
                                Dokument_Id = newDokId,
                                DoUsuniecia = false,
                                Id = 0,
                                NrPelny = nrDok,
                                Typ = tordeTo.Encje.TypDokumentuGT.Rezerwacja,
                                Zlecenie = zlecenie
                            });
                            zlecenie.ZapiszTylkoDokumenty(Program.BazaProdukcji);
                        }
                    }
                    var zaRealZPList = new List<adBazaProdukcja.Encje.Zlecenie>();
                    if (powiazania != null)
                    {
                        // For each link, Item2 gets an RI1000 element with Ilosc Item4 and
                        // Zrealizowano 0, tied to the logistics position whose Id equals Item1.Id.
                        // That position must be in the filtered set for First to find it. Item2's
                        // elements are saved right away, once per link.
                        foreach (var pow in powiazania)
                        {
                            var nowyElement = new adBazaProdukcja.Encje.ZlecenieElement(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                DoUsuniecia = false,
                                Ilosc = pow.Item4,
                                KodDostawy = "",
                                Rodzaj = adBazaProdukcja.Encje.RodzajElementu.RI1000,
                                Towar_Id = pow.Item1.Towar_Id,
                                Zlecenie = pow.Item2,
                                Zrealizowano = 0M,
                                PozycjaDokGT_Id = pozZl.First(p => p.Id == pow.Item1.Id).Id,
                            };
                            pow.Item2.Elementy.Add(nowyElement);
                            pow.Item2.ZapiszTylkoElementy();
                            // Zrealizowano is 0 here, so the status reads "realizowane na: …"
                            // whenever Item4 is above zero. It reads "zrealizowano na: …" only
                            // when Item4 is zero or less.
                            AktualizujDaneNaPozycjiZL(pozZl.First(p => p.Id == pow.Item1.Id).Id, nowyElement.Zrealizowano, nowyElement.Zrealizowano < nowyElement.Ilosc ? "realizowane na: " + pow.Item2.Nazwa : "zrealizowano na: " + pow.Item2.Nazwa);
                            // A linked order appears in the list only once, matched by Id, even if
                            // several links point to it.
                            if (zaRealZPList.Count(z => z.Id == pow.Item2.Id) == 0)
                                zaRealZPList.Add(pow.Item2);
                        }
                    }
                    // Sets the Cyvavo_ZK_pw_Zlecenie flag on the first ZK document, with the order
                    // name as the value.
                    Produkcja.SferaSubiekt.Sfera.UstawFlageNaDokumencie(zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK][0].Dokument_Id, "", "", Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT, Cyvavo_ZK_pw_Zlecenie, zlecenie.Nazwa, true);
                    if (pozZl.Count() > 0)
                    {
                        foreach (var poz in pozZl.Where(p => p.Dane.zapotrzebowania > 0 && p.Dane.status != "ZAMKNIĘTE").OrderBy(p => p.Dane.lp))
                        {
                            // In lp order, each open logistics position adds an RI1000 element and
                            // a ProdukowanaPozycja element, both with Ilosc equal to IloscMag and
                            // the same Zrealizowano. Zrealizowano is the realized sum over
                            // elements of that position minus the sum over its ProdukowanaPozycja
                            // elements, clamped to the range from 0 to IloscMag. For example, sums
                            // of 12 and 5 give 7, and with IloscMag 10 that gives 7. A result of
                            // −2 becomes 0, and 14 becomes 10.
                            var nowyElement = new adBazaProdukcja.Encje.ZlecenieElement(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                DoUsuniecia = false,
                                Ilosc = poz.IloscMag,
                                KodDostawy = "",
                                Rodzaj = adBazaProdukcja.Encje.RodzajElementu.RI1000,
                                Towar_Id = poz.TowarId,
                                Zlecenie = zlecenie,
                                Zrealizowano = Math.Max(0, Math.Min(poz.IloscMag, zlecenie.Elementy.Where(x => x.PozycjaDokGT_Id == poz.Id).Sum(s => s.Zrealizowano) - zlecenie.Elementy.Where(x => x.PozycjaDokGT_Id == poz.Id && x.Rodzaj == adBazaProdukcja.Encje.RodzajElementu.ProdukowanaPozycja).Sum(s => s.Zrealizowano))),
                                PozycjaDokGT_Id = poz.Id,
                            };
                            zlecenie.Elementy.Add(nowyElement);

                            // Sends the same Zrealizowano to the logistics position. The status
                            // switches to "zrealizowano na" once Zrealizowano reaches IloscMag.
                            AktualizujDaneNaPozycjiZL(poz.Id, nowyElement.Zrealizowano, nowyElement.Zrealizowano < nowyElement.Ilosc ? "realizowane na: " + zlecenie.Nazwa : "zrealizowano na: " + zlecenie.Nazwa);

                            var elementProdukowany = new adBazaProdukcja.Encje.ZlecenieElement(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                DoUsuniecia = false,
                                Ilosc = poz.IloscMag,
                                KodDostawy = "",
                                Rodzaj = adBazaProdukcja.Encje.RodzajElementu.ProdukowanaPozycja,
                                Towar_Id = poz.TowarId,
                                Zlecenie = zlecenie,
                                Zrealizowano = nowyElement.Zrealizowano,
                                PozycjaDokGT_Id = poz.Id,
                            };
                            zlecenie.Elementy.Add(elementProdukowany);
                        }
                        // The new elements of this order are saved in one call after the loop,
                        // unlike the per-link saves above.
                        zlecenie.ZapiszTylkoElementy();
                    }

                }
            }
            // Reached on every path that does not return early, including a NIP mismatch, so ok
            // ends up true there.
            try
            {
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
            }
            catch { }
            ok = true;
            return true;
        }

        /// <summary>
        /// Loads one logistics-order position by id. When loading fails, nothing is changed and no
        /// message is shown. Otherwise IloscGotowa and Status are set, and the record is saved
        /// through PozycjaZLZapiszTylkoGotoweStatusZablokowano.
        /// </summary>
        public static void AktualizujDaneNaPozycjiZL(int ZLPZOKP_Id, decimal? gotowe, string statusPozycji)
        {
            if (CyvavoBazaGTExt.PobierzPozycjeZL(Program.BazaMagazyn, out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja PozZl, ZLPZOKP_Id))
            {
                PozZl.IloscGotowa = gotowe;
                PozZl.Status = statusPozycji;
                CyvavoBazaGTExt.PozycjaZLZapiszTylkoGotoweStatusZablokowano(PozZl);
            }
        }

        /// <summary>
        /// For the matching NIP, preselects the third entry (index 2) of f_gdzie in the
        /// single-assignment window.
        /// </summary>
        public static void OknoPrzydzialProdukcji(Interfejs.Kierownictwo.Harmonogram30.F_NowyPrzydzial okno)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                okno.f_gdzie.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// Applies the same preselection of index 2 in f_gdzie to the window for several
        /// assignments.
        /// </summary>
        public static void OknoPrzydzialowProdukcji(Interfejs.Kierownictwo.Harmonogram30.F_NowePrzydzialy okno)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                okno.f_gdzie.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// For the matching NIP, disables the f_anulujPozycję control in the schedule.
        /// </summary>
        public static void Harmonogram_Przygotowanie(Interfejs.Kierownictwo.Harmonogram30.Z_Harmonogram30 harmonogram)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                harmonogram.f_anulujPozycję.Enabled = false;
            }
        }
    }
}
