/*
 * Each public static method here is a hook that the production screens call at a fixed point: the
 * order window, the order wizard, finishing production or adding a task. It compares
 * Rozwiazania.OBECNY_NIP with Rozwiazania.NIP_Talnerio, and only on a match does it apply the
 * custom behaviour and return true, so the caller knows the hook has taken over. On no match the
 * bool hooks return false with neutral out values, so the caller keeps its default path.
 * NazwaPozycjiZleceniaProdukcji returns a default text instead, and
 * F_KonczenieProdukcji_WystarczyNa returns its input unchanged. Results come back through out
 * parameters, and some hooks also change the passed forms or entities or show message boxes.
 * ZKGotoweBezProdukcji picks ZK documents that stock can fulfil without production, and
 * KreatorZP_ZKGotoweBezProdukcji wraps it for the wizard and refreshes the wizard's lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using zenmeLor;
using adBazaProdukcja.Encje;
using adBazaProdukcja;
using tordeTo.Encje;
using adKontrolki;
using Produkcja;
using Produkcja.Interfejs;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using Produkcja.Interfejs.Pracownicza;
using adKontrolki.GridScheme;
using adWspolne;
using Produkcja.SferaSubiekt;

namespace Produkcja.IndywidualneRozwiazania.Talnerio
{
    public partial class RI
    {
        #region <-- Okno zlecenia-->
        /// <summary>
        /// On a match only the header of the window's Column1 changes; nothing else in the window
        /// is touched.
        /// </summary>
        public static bool PolaZleceniaProdukcji(F_Zlecenie okno)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                okno.Column1.HeaderText = "Nazwa";
                return true;
            }
            return false;
        }
        public static string NazwaPozycjiZleceniaProdukcji(PozycjaZlecenia poz)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                return poz.Nazwa;
            }
            // The default text is "Symbol | Nazwa" with every '|' removed from both parts, so the
            // separator appears exactly once; e.g. Symbol "A|1" and Nazwa "Rura" give "A1 | Rura".
            return poz.Symbol.Replace("|", "") + " | " + poz.Nazwa.Replace("|", "");
        }

        public static bool NazwaPozycjiDokumentu(IPozycjaDokumentuERP poz, out string nazwa)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                nazwa = poz.Towar.Nazwa;
                return true;
            }
            // Unlike the other bool hooks, nazwa is filled with the default "Symbol | Nazwa" text
            // even when false is returned, so callers can use it either way.
            nazwa = poz.Towar.Symbol.Replace("|", "") + " | " + poz.Towar.Nazwa.Replace("|", "");
            return false;
        }
        /// <summary>
        /// Definicja własnych pól i ich domyślnych wartości dla nowego zlecenia produkcji
        /// </summary>
        public static bool PolaNowegoZleceniaProdukcji(Zlecenie zlecenie)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                // On a match, new orders start in cascade mode (TrybZlecenia.Kaskadowy).
                zlecenie.Tryb = TrybZlecenia.Kaskadowy;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Dodatkowa weryfkacja poprawności zlecenia i powiązań przed akceptacją
        /// </summary>
        public static bool DodatkowaWalidacjaZleceniaProdukcji(F_Zlecenie okno, Zlecenie zlecenie, Tuple2<IPozycjaDokumentuERP, Zlecenie, decimal, decimal>[] powiazania, out bool przerwac)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                bool err;
                // A null powiazania skips the link check. A true result from WeryfikujPodpiecia
                // with err false stops acceptance after the warning, because the links have to be
                // generated again.
                if (powiazania != null && WeryfikujPodpiecia(out err, powiazania) && !err)
                {
                    MessageBox.Show("Status powiązań uległ zmianie i należy wygenerować je jeszcze raz.", "Odśwież powiązania", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    przerwac = true;
                    return true;
                }
                // A true, error-free result from PrzyAkceptacjiZPWeryfikujStany also stops
                // acceptance, but no message box is shown on this path.
                if (PrzyAkceptacjiZPWeryfikujStany(out err, zlecenie, okno) && !err)
                {
                    przerwac = true;
                    return true;
                }
                // Returning true with przerwac false lets acceptance go on while still telling the
                // caller the hook ran.
                przerwac = false;
                return true;
            }
            przerwac = false;
            return false;
        }
        /// <summary>
        /// Czynności po akceptacji zlecenia produkcji
        /// </summary>
        public static bool PoAkceptacjiZleceniaProdukcji(F_Zlecenie okno, Zlecenie zlecenie, Tuple2<IPozycjaDokumentuERP, Zlecenie, decimal, decimal>[] powiazania, out bool przerwac)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                bool err;
                // When PrzyAkceptacjiZP reports true without an error, the acceptance is undone.
                // The status goes back to TylkoZapisane, the acceptor and acceptor station are
                // cleared, the order is saved, the reservation error is shown and przerwac asks
                // the caller to stop.
                if (PrzyAkceptacjiZP(out err, zlecenie, okno, powiazania) && !err)
                {
                    zlecenie.StatusZlecenia = StatusZlecenia.TylkoZapisane;
                    zlecenie.Akceptujacy = null;
                    zlecenie.DataAkceptacji = Program.BazaProdukcji.CzasSerwera(false);
                    zlecenie.StanowiskoAkceptujacy = null;
                    zlecenie.Zapisz(Program.BazaProdukcji, true);
                    MessageBox.Show("Błąd rezerwacji wyrobów gotowych oraz półproduktów", "Błąd bazy Produkcja GT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    przerwac = true;
                }
                else
                    przerwac = false;
                // True is returned whether or not the acceptance was undone; only przerwac tells
                // the two apart.
                return true;
            }
            przerwac = false;
            return false;
        }
        public static bool PodpowiedzBrygadziste(out Stanowisko stanowisko, Stanowisko[] brygady, ITowarERP tw)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                // The rules are tried in order and the first match in the item name wins:
                // "pospawany", "ześrutowany" and "sprawdzony" go to station Id 2, "pomalowany" to
                // 3 and "GRZEJNIK" to 4. Contains is case-sensitive. Count == 1 makes sure the
                // following Single neither finds nothing nor finds two. If no rule fits,
                // stanowisko is null but true is still returned.
                if (tw.Nazwa.Contains("pospawany") && brygady.Count(b => b.Id == 2) == 1)//pospawanych
                { stanowisko = brygady.Single(b => b.Id == 2); return true; }
                else if (tw.Nazwa.Contains("ześrutowany") && brygady.Count(b => b.Id == 2) == 1)//ześrutowanych
                { stanowisko = brygady.Single(b => b.Id == 2); return true; }
                else if (tw.Nazwa.Contains("sprawdzony") && brygady.Count(b => b.Id == 2) == 1)//sprawdzanych
                { stanowisko = brygady.Single(b => b.Id == 2); return true; }
                else if (tw.Nazwa.Contains("pomalowany") && brygady.Count(b => b.Id == 3) == 1)
                { stanowisko = brygady.Single(b => b.Id == 3); return true; }
                else if (tw.Nazwa.Contains("GRZEJNIK") && brygady.Count(b => b.Id == 4) == 1)
                { stanowisko = brygady.Single(b => b.Id == 4); return true; }
                else { stanowisko = null; return true; }
            }
            stanowisko = null;
            return false;
        }
        public static bool KreatorZP_ZKGotoweBezProdukcji(out IDokumentERP zrealizowany, out bool anulowano, List<IDokumentERP> dokZK, F_KreatorZlecen okno)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                IDokumentERP zk;
                // An empty list, or no document qualifying, returns false so the wizard carries on
                // as normal.
                if (dokZK.Count > 0 && ZKGotoweBezProdukcji(out zk, out anulowano, dokZK, okno))
                {
                    if (!anulowano)
                    {
                        // A null zk with anulowano false means the user confirmed a document but
                        // realizing it failed.
                        if (zk == null)
                        {
                            MessageBox.Show($"Błąd realizacji ZK", "Realizacja ZK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            okno.ZaladujListe();
                            okno.ListaWybranychZK();
                            zrealizowany = null;
                            return true;
                        }
                        MessageBox.Show($"{zk.NrPelny} zostało zrealizowane", "Realizacja ZK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The realized document is removed from the caller's list by Id so it is
                        // not processed again. Every outcome in this branch reloads both lists of
                        // the window.
                        dokZK.RemoveAll(z => z.Id == zk.Id);
                        okno.ZaladujListe();
                        okno.ListaWybranychZK();
                        zrealizowany = zk;
                        return true;
                    }
                    MessageBox.Show("Realizacja ZK została anulowana.", "Realizacja anulowana", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    okno.ZaladujListe();
                    okno.ListaWybranychZK();
                    zrealizowany = null;
                    return true;
                }
                anulowano = false;
                zrealizowany = null;
                return false;
            }
            anulowano = false;
            zrealizowany = null;
            return false;
        }
        public static bool ZKGotoweBezProdukcji(out IDokumentERP zrealizowany, out bool anulowano, List<IDokumentERP> dokZK, Form okno)
        {
            
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                var doZrealizowania = new List<IDokumentERP>();
                foreach (var d in dokZK)
                {
                    // A document qualifies only if all of these hold: its status is not
                    // Zamówienie_zrealizowane, its warehouse is neither TalnerioMagMG nor
                    // TalnerioMagDOD, PolaRozszerzone is null or has no Flaga01 value, and it has
                    // at least one service line whose goods belong to group
                    // TalnerioGrupaGrzejniki.
                    if (d.StatusDokumentuGT != StatusDokumentuGT.Zamówienie_zrealizowane && d.Magazyn_Id != TalnerioMagMG && d.Magazyn_Id != TalnerioMagDOD && (d.PolaRozszerzone == null || !d.PolaRozszerzone.Flaga01.HasValue) && d.PozycjeDokumentu.Count(p => p.RodzajTowaru == RodzajTowaruERP.Usluga && p.Towar != null && p.Towar.GrupaTowaru.Id == TalnerioGrupaGrzejniki) > 0)
                    {
                        d.PozycjeDokumentu = null;
                        bool bezbledne = true;
                        foreach (var poz in d.PozycjeDokumentu.Where(p => p.RodzajTowaru == RodzajTowaruERP.Usluga && p.Towar != null && p.Towar.GrupaTowaru_Id == TalnerioGrupaGrzejniki))
                        {

                            // For each such line, the summed IloscMagazynowa of all lines with the
                            // same goods and the same trimmed Opis must not exceed the stock in MG
                            // and DOD whose delivery code equals that Opis. E.g. lines of 3 and 2
                            // under code "K1" need 5, so a stock of 4 rules the document out, and
                            // break skips its remaining lines.
                            if (d.PozycjeDokumentu.Where(p => p.Towar_Id == poz.Towar_Id && p.Opis.Trim() == poz.Opis.Trim()).Sum(p => p.IloscMagazynowa) > poz.Towar.StanyMagazynoweKodowDostaw.Where(s => (s.Magazyn_Id == TalnerioMagMG || s.Magazyn_Id == TalnerioMagDOD) && s.KodDostawy == poz.Opis.Trim()).Sum(s => s.Stan))
                            {
                                bezbledne = false;
                                break;
                            }
                        }
                        if (bezbledne)
                        {
                            doZrealizowania.Add(d);
                        }
                    }
                }
                if (doZrealizowania.Count > 0)
                {
                    using (var wybor = new F_TalnerioWyborZK())
                    {
                        // The dialog lists only the qualifying documents, and wybor.wybranyZK
                        // holds the one the user picked.
                        if (wybor.ShowDialog(doZrealizowania.ToArray()) == DialogResult.OK)
                        {
                            string error;
                            // On success the picked document is returned. On failure zrealizowany
                            // is null with anulowano false, which KreatorZP_ZKGotoweBezProdukcji
                            // reports as a realization error.
                            if (Sfera.Talnerio_ZrealizujZKbezProdukcji(out error, okno, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT, wybor.wybranyZK, Ustawienia.Handler.ParametryOgolne.TrybTestowania))
                            {
                                zrealizowany = wybor.wybranyZK;
                                anulowano = false;
                                return true;
                            }
                            zrealizowany = null;
                            anulowano = false;
                            return true;
                        }
                        // Closing the dialog without OK counts as a cancellation and still returns
                        // true.
                        zrealizowany = null;
                        anulowano = true;
                        return true;
                    }
                } else
                {
                    zrealizowany = null;
                    anulowano = false;
                    return false;
                }
            }
            zrealizowany = null;
            anulowano = false;
            return false;
        }
        public static bool KreatorTraktujZKzFlagaJakoProdukowane(out bool? ok, adFiltr filtr, IDokumentERP dok)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                // Filter option 1 keeps documents whose FlagiWlasne.Numer is one of
                // TalnerioFlagaZK_WprodukcjiNr, TalnerioFlagaZK_ZrealizowaneCzesciowoNr or
                // TalnerioFlagaZK_ZrealizowanoCalkowicieNr.
                if (filtr.WybranaOpcja != null && (int?)filtr.WybranaOpcja.Wartosc == 1 && dok.FlagiWlasne != null && new int[] { TalnerioFlagaZK_WprodukcjiNr, TalnerioFlagaZK_ZrealizowaneCzesciowoNr, TalnerioFlagaZK_ZrealizowanoCalkowicieNr }.Contains(dok.FlagiWlasne.Numer))
                {
                    ok = true;
                    return true;
                }
                else if (filtr.WybranaOpcja != null && (int?)filtr.WybranaOpcja.Wartosc == 2 && (dok.FlagiWlasne == null || !new int[] { TalnerioFlagaZK_WprodukcjiNr, TalnerioFlagaZK_ZrealizowaneCzesciowoNr, TalnerioFlagaZK_ZrealizowanoCalkowicieNr }.Contains(dok.FlagiWlasne.Numer)))
                {
                    // Option 2 keeps the opposite set: documents with no flag or with any other
                    // flag number.
                    ok = true;
                    return true;
                }
                // Any other option, or no option, gives ok false. On a match the method always
                // returns true, so ok alone decides.
                ok = false;
                return true;
            }
            ok = false;
            return false;
        }
        public static bool WP_Zaleznosci(out decimal zaleznosci, decimal obecneZaleznosci, Przydział przydzial, decimal ilosc, ITowarERP komplet)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                // The starting limit is the quantity plus the quantity of the paired allocation,
                // if there is one; e.g. ilosc 5 with no pair gives 5.
                decimal min = ilosc + (przydzial.Sparowany == null ? 0 : przydzial.Sparowany.Ilosc);
                // Multiplying by 1000 lifts the starting limit far above the quantity, so the held
                // positions in the loop below set the result.
                if (przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki && przydzial.PozycjaZlecenia.Zlecenie.Pozycje.Count(p => p.StatusTrybu == StatusTrybuPozycjiZlecenia.Potwierdzona) > 0)
                    min *= 1000;//BO CHODZI O OSTATNIE 2 WYCINANIA
                // Only held (Wstrzymany) positions with a required quantity above zero can lower
                // the limit.
                foreach (var poz in przydzial.PozycjaZlecenia.Zlecenie.Pozycje.Where(z => z.IloscWymagana > 0 && z.StatusTrybu == StatusTrybuPozycjiZlecenia.Wstrzymany))
                {
                    decimal ilePotrzebaProdukcji = poz.Przydziały.Where(pr => pr.Potwierdzony == false).Sum(pr => pr.Ilosc);
                    decimal ileMaNaStanie = przydzial.PozycjaZlecenia.Zlecenie.Elementy.Where(e => e.Status == StatusTrybuPozycjiZlecenia.Wstrzymany && e.PozycjaZlecenia_Id == poz.Id).Sum(e => e.Ilosc);
                    // The need is unconfirmed allocations plus held elements on hand, divided by
                    // how much of this allocation's item one set of komplet uses, scaled by both
                    // conversion factors. A usage of 0 or less keeps the current limit. E.g. 8 + 4
                    // = 12 with a usage of 2 and both factors 1 gives 6.
                    decimal ilePotrzebaNaRozejscie = (adBazaProdukcja.BazaSubiektExt.Skladniki(komplet, przydzial.NormaProdukcji, przydzial.Buffor).SingleOrDefault(s => s.SkladnikKompletu_Id == przydzial.PozycjaZlecenia.Towar_Id).Ilosc <= 0 ? min : (ilePotrzebaProdukcji + ileMaNaStanie) / (adBazaProdukcja.BazaSubiektExt.Skladniki(komplet, przydzial.NormaProdukcji, przydzial.Buffor).SingleOrDefault(s => s.SkladnikKompletu_Id == przydzial.PozycjaZlecenia.Towar_Id).Ilosc / komplet.PrzelicznikJm * adBazaProdukcja.BazaSubiektExt.Skladniki(komplet, przydzial.NormaProdukcji, przydzial.Buffor).SingleOrDefault(s => s.SkladnikKompletu_Id == przydzial.PozycjaZlecenia.Towar_Id).SkladnikKompletu.PrzelicznikJm));
                    //czy inne przydziały potrzebują zrobić odejścia
                    decimal pobieranaIloscOdejcia = przydzial.PozycjaZlecenia.Zlecenie.Pozycje.Where(b => b.Id != przydzial.PozycjaZlecenia.Id).SelectMany(b => b.Przydziały).Where(pr => pr.Potwierdzony == false).Sum(pr => pr.Ilosc);
                    // Unconfirmed allocations on the order's other positions are subtracted and
                    // the result is clamped at zero. Continuing the example, 6 − 3 = 3, which
                    // replaces the limit of 5 because it is lower. The result is the smallest
                    // value seen.
                    ilePotrzebaNaRozejscie -= pobieranaIloscOdejcia;
                    if (ilePotrzebaNaRozejscie < 0)
                        ilePotrzebaNaRozejscie = 0;

                    if (ilePotrzebaNaRozejscie < min)
                        min = ilePotrzebaNaRozejscie;
                }
                zaleznosci = min;
                return true;
            }
            zaleznosci = 0;
            return false;
        }
        internal static decimal F_KonczenieProdukcji_WystarczyNa(decimal wystarczyNa, ISkladnikERP skl, Przydział przydzial)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                //jeżeli element ma być ważony to bez tej zależności
                if (skl.SkladnikKompletu != null && skl.Ilosc > 0 && skl.SkladnikKompletu.Cechy.Any(x => x.CechaTowaru_Id == CechaM3))
                {
                    // Mass elements that suit the allocation's station keep the caller's value
                    // unchanged.
                    if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe && Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId != 0 && skl.SkladnikKompletu.Cechy.Count(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) > 0 && przydzial.StanowiskoPracownika.CzyPasujeMUElementMasowy(skl.SkladnikKompletu_Id, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
                    {
                        //tło masowy = nie szacujemy liczby odejmując stany kodów dostaw
                    }
                    else
                    {
                        // The value is recomputed only when there is no norm or the preparation
                        // type is Odejscie.
                        if (przydzial.NormaProdukcji == null || przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Odejscie)
                        {
                            decimal maNaMag = skl.SkladnikKompletu.StanyMagazynowe.Where(x => x.Magazyn_Id == TalnerioMagM3 || x.Magazyn_Id == przydzial.Hala.MagazynWejscia_Id).Sum(x => x.Stan);
                            // The stock in TalnerioMagM3 and the hall's input warehouse is divided
                            // by the per-set usage, and the result replaces the caller's value
                            // rather than capping it. E.g. 30 on hand, skl.Ilosc 4, a set factor
                            // of 2 and a component factor of 1 give a usage of 2, so 15.
                            wystarczyNa = maNaMag / (skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                        }
                    }
                }
            }
            return wystarczyNa;
        }
        public static bool KreatorMagazynyZK(out int[] mm, IDokumentERP dok)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                // On a match the wizard uses both the DOD and MG warehouses; otherwise only the
                // document's own warehouse, with false returned.
                mm = new int[] { TalnerioMagDOD, TalnerioMagMG };
                return true;
            }
            mm = new int[] { dok.Magazyn_Id };
            return false;
        }
        public static bool UstawKreator2(F_KreatorZlecen kreator)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                // On a match the option to split positions starts ticked and the product column is
                // renamed.
                kreator.f_rozbijPozycje.Checked = true;
                kreator.Column3.HeaderText = "Nazwa wyrobu";
                return true;
            }
            return false;
        }

        public static bool KontrolaPozycjiKreator(out bool ok, F_KreatorZlecen kreator)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                // Only selected lines with a positive quantity are checked. A line whose name
                // contains "kolor" and has an empty NumerSeryjny stops the wizard at the first
                // such line with ok false.
                foreach (IPozycjaDokumentuERP poz in kreator.wybranePozycje.Where(p => p.Ilosc > 0))
                {
                    if (poz.Towar.Nazwa.Contains("kolor"))
                    {
                        if (poz.NumerSeryjny == "")
                        {
                            string txt = $"Brak wymaganego kodu dostawy dla: {poz.Towar.Nazwa}";
                            MessageBox.Show(txt, "Błędny kod dostawy", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            ok = false;
                            return true;
                        }
                    }
                    else
                    {
                        if (poz.NumerSeryjny != "")
                        {
                            string txt = $"Grzejnik biały ({poz.Towar.Nazwa}) ma kod dostawy. Należy potwierdzić przed kontynuacją.";
                            // Answering Yes stops the wizard, and No moves on to the remaining
                            // lines, so each white item with a code is asked about.
                            if (MessageBox.Show(txt, "Kod dostawy na białym grzejniku", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            { ok = false; return true; }
                            continue;
                        }
                    }
                }
                // ok becomes true only after every line has passed or been confirmed with No.
                ok = true;
                return true;
            }
            ok = false;
            return false;
        }
        public static bool F_DodajZadanie_PrzedPokazaniemOkna(F_DodajZadanie f_DodajZadanie)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                // On a match the task window opens with its OK button disabled; this hook does not
                // enable it again.
                f_DodajZadanie.f_ok.Enabled = false;
                return true;
            } return false;
        }
        #endregion <-- Produkcja: Okno Zlecenia Produkcji -->
    }
}
