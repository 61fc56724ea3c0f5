/*
 * Hooks for one client installation, each active only when Rozwiazania.OBECNY_NIP equals
 * Rozwiazania.NIP_Talnerio; in that case a WP_PrzedBrakami overload returns true, meaning
 * "handled", and otherwise returns false so the caller applies its default behaviour. The out flag
 * przerwij tells the caller to stop the operation. For products assembled from goods, the shortage
 * checks show F_BrakiTalnerio and can issue an MM covering missing M3-marked components.
 * RozdysponujPodpiecia moves produced quantities onto linked sales-order items through MM
 * documents, then refreshes flags. OdswiezFlagiDzieciom and UstawFlagiDzieciom write a flag, a
 * comment and chunked MM numbers onto a ZK and its nested ZKs.
 */
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using Produkcja;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using Produkcja.SferaSubiekt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.IndywidualneRozwiazania.Talnerio
{
    public partial class RI
    {
        /// <summary>
        /// Overload for a production run. When liczMontaz or liczOdrzuty is set and the item is
        /// prepared from goods, it lists the M3-marked components, shows the shortage pop-up, and
        /// can issue one MM for the missing quantities before the caller continues.
        /// </summary>
        public static bool WP_PrzedBrakami(out bool przerwij, adBazaProdukcja.Encje.Produkcja _produkcja, int idMagazynu, bool liczOdrzuty, bool liczSurowceNieKomplet, bool liczPaletyNieKomplet, bool liczMontaz, OdrzutProdukcji[] odrzuty, OdrzutProdukcji[] surowce, OdrzutProdukcji[] palety, bool pokazOkno, Form okno, tordeTo.Encje.IUzytkownikERP user)
        {
            // Installations with any other NIP fall through to the false return at the end.
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                #region MMka podłoadowaz zakup produktów

                // The M3 check runs only for assembly or reject counting; with both flags off the
                // method goes straight to the handled return.
                if (liczMontaz || liczOdrzuty)
                {
                    // The preparation type comes from the production norm when there is one;
                    // without a norm, the type set by hand on the order item is used.
                    if (_produkcja.Przydzial.NormaProdukcji?.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.ZTowaru
                        || _produkcja.Przydzial.NormaProdukcji == null && _produkcja.Przydzial.PozycjaZlecenia.RodzajPrzygotowania_z_reki == adBazaProdukcja.Encje.RodzajPrzygotowania.ZTowaru)
                    {
                        // A component counts only when its quantity is positive and its set item
                        // carries the CechaM3 feature; a null SkladnikKompletu counts as not
                        // marked.
                        if (BazaSubiektExt.Skladniki(_produkcja.Przydzial.PozycjaZlecenia.TowarGT, _produkcja.Przydzial.NormaProdukcji).Any(s =>
                                         s.Ilosc > 0 &&
                                         (s.SkladnikKompletu?.Cechy.Any(c => c.CechaTowaru_Id == CechaM3) ?? false)))
                        {
                            // Only an OK result from the pop-up leads on to the MM; any other
                            // result skips it and still returns handled with przerwij false.
                            if (F_BrakiTalnerio.PopUp(_produkcja, idMagazynu, liczOdrzuty, liczSurowceNieKomplet, liczPaletyNieKomplet, liczMontaz, odrzuty, surowce, palety, pokazOkno) == DialogResult.OK)
                            {
                                //1. sumuję potrzebne surowce
                                var m3towary = new List<Tuple<tordeTo.Encje.ITowarERP, decimal, string>>();
                                // Applies the same filter as the Any check above, so only
                                // components that made the pop-up appear are summed here.
                                foreach (var m3 in BazaSubiektExt.Skladniki(_produkcja.Przydzial.PozycjaZlecenia.TowarGT, _produkcja.Przydzial.NormaProdukcji))
                                {
                                    if (m3.Ilosc > 0 &&
                                        (m3.SkladnikKompletu?.Cechy.Any(c => c.CechaTowaru_Id == CechaM3) ?? false))
                                    {
                                        // Evaluated left to right: run quantity times component
                                        // quantity, divided by the product's unit factor, times
                                        // the component's unit factor. Example: 10 × 2 / 1 × 1 =
                                        // 20. A product PrzelicznikJm of zero throws
                                        // DivideByZeroException.
                                        decimal PotrzebaProdukcji = _produkcja.Ilosc * m3.Ilosc / _produkcja.Przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm * m3.SkladnikKompletu.PrzelicznikJm;

                                        // Stock is the sum of the component's rows for the given
                                        // warehouse only; with no row the sum is 0.
                                        decimal MagazynStan = m3.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == idMagazynu).Sum(x => x.Stan);

                                        // Only the part above current stock is requested. Example:
                                        // need 20, stock 5, so 15 goes on the list with an empty
                                        // delivery code; need 4, stock 5 adds nothing.
                                        if (PotrzebaProdukcji > 0 &&
                                            PotrzebaProdukcji > MagazynStan)
                                        {
                                            m3towary.Add(new Tuple<tordeTo.Encje.ITowarERP, decimal, string>(m3.SkladnikKompletu, PotrzebaProdukcji - MagazynStan, "")); //MagazynStan to jest max a nie stan pełny np. RN
                                        }
                                    }
                                }

                                // With an empty list no MM is issued. Otherwise a single MM is
                                // built from TalnerioMagM3 and idMagazynu with no linked document
                                // (0 and an empty number), and its description includes the
                                // allocation.
                                if (m3towary.Count > 0)
                                {
                                    //2. tworzą MM do M3 - jeśli nie uda się to przerywam

                                    if (!Produkcja.SferaSubiekt.Sfera.Talnerio_WystawMMZKodamiDostaw(
                                            out string blad, out int docKluczMM, out string nrMM,
                                            okno, user, m3towary.ToArray(),
                                            TalnerioMagM3, idMagazynu, 0, "", "Automatyczny dokument MM pod montaż " + _produkcja.Przydzial.ToString(),
                                            pokazOkno,
                                            Ustawienia.Handler.ParametryMontazysta.KodUniwersalny))
                                    {
                                        // A failed MM stops the caller's operation, but it is
                                        // still reported as handled.
                                        przerwij = true;
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }

                // Every path through the Talnerio branch except a failed MM ends here, so the
                // caller gets false.
                przerwij = false;
                // Returns handled with przerwij false, so the caller carries on without applying
                // its default shortage handling.
                return true;

                #endregion
            }

            // Not this installation: nothing handled, nothing to stop.
            przerwij = false;
            return false;
        }
        /// <summary>
        /// Overload for a single product and norm. For this installation it reports handled and
        /// continues without any checks.
        /// </summary>
        public static bool WP_PrzedBrakami(out bool przerwij, tordeTo.Encje.ITowarERP towar, NormaProdukcji norma, int idMagazynu, decimal ilosc, string kodDostawy, bool pokazOkno)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                przerwij = false;
                return true;
            }

            przerwij = false;
            return false;
        }


        /// <summary>
        /// Overload for an allocation. It uses the same goods-preparation and M3 test as the
        /// production-run overload, but shows only the pop-up and issues no MM.
        /// </summary>
        public static bool WP_PrzedBrakami(out bool przerwij, adBazaProdukcja.Encje.Przydział _przydzial)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                if (_przydzial.NormaProdukcji?.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.ZTowaru
                        || _przydzial.NormaProdukcji == null && _przydzial.PozycjaZlecenia.RodzajPrzygotowania_z_reki == adBazaProdukcja.Encje.RodzajPrzygotowania.ZTowaru)
                {
                    if (BazaSubiektExt.Skladniki(_przydzial.PozycjaZlecenia.TowarGT, _przydzial.NormaProdukcji).Any(s =>
                                     s.Ilosc > 0 &&
                                     (s.SkladnikKompletu?.Cechy.Any(c => c.CechaTowaru_Id == CechaM3) ?? false)))
                    {
                        // Closing the pop-up with anything other than OK tells the caller to stop.
                        if (F_BrakiTalnerio.PopUp(_przydzial) == DialogResult.OK)
                        {
                            przerwij = false;
                        }
                        else
                        {
                            przerwij = true;
                        }
                        return true;
                    }
                }

                // An allocation with no M3 components, or one not prepared from goods, is handled
                // and continues without a pop-up.
                przerwij = false;
                return true;
            }

            przerwij = false;
            return false;
        }


        /// <summary>
        /// Moves produced quantities (grzejniki, matched on product id and delivery code) onto
        /// linked sales-order items. Earliest TerminRealizacji goes first, then lower Handlowy_Id,
        /// so earlier orders are filled first. grzejniki is decremented as it goes and shared
        /// across iterations. The method returns true whether or not any MM succeeded.
        /// </summary>
        private static bool RozdysponujPodpiecia(Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob[] grzejniki, ZlecenieElement[] podpiecia, Hala hala, Form okno, tordeTo.Encje.IUzytkownikERP user)
        { //akceptacja, raportowanie wydań i próby WP
            // Links without a document position are skipped; they have no target order or
            // warehouse.
            foreach (ZlecenieElement podp in podpiecia.Where(p => p.PozycjaDokGT != null).OrderBy(p => p.PozycjaDokGT.Handlowy.TerminRealizacji).ThenBy(p => p.PozycjaDokGT.Handlowy_Id))
            {
                //Wystawić PWP na żądaną ilość, bez Brak i Uzupełnienie i tylko te z odkrytych wcześniej brzegowych. Raz i do końca jeśli sie uda.
                if (grzejniki.Count(g => g.Towar.Id == podp.Towar_Id && g.KodDostawy == podp.KodDostawy) > 0)
                {
                    // Single throws if two entries share the same product and delivery code; the
                    // Count check above only excludes the case with no entry.
                    var grzejnik = grzejniki.Single(g => g.Towar.Id == podp.Towar_Id && g.KodDostawy == podp.KodDostawy);

                    if (grzejnik.Ilosc > 0)
                    {
                        // Remaining quantity on the link; a fully or over-realized link yields
                        // zero or less and is skipped.
                        var podpWydac = podp.Ilosc - podp.Zrealizowano;

                        if (podpWydac > 0)
                        {
                            decimal ilosc = 0;
                            // Issues the smaller of what is left on the link and what is left
                            // produced. Example: produced 7, link 10 with 4 done: need 6, issue 6,
                            // leaving 1 for the next link with this product.
                            if (grzejnik.Ilosc >= podpWydac)//lub overprodukcja, <= ilosc i usunąć Cel w RP
                            {
                                ilosc = podpWydac;
                            }
                            else
                            {
                                ilosc = grzejnik.Ilosc;
                            }
                            // The MM goes from the hall's output warehouse to the order's
                            // warehouse and is tied to the order's id and number. If it fails,
                            // nothing below runs and no quantity is consumed.
                            if (Produkcja.SferaSubiekt.Sfera.Talnerio_WystawMMZKodamiDostaw(
                                        out string blad, out int mmNumerKlucza, out string mmNumerPelny,
                                        okno, user, new Tuple<tordeTo.Encje.ITowarERP, decimal, string>[] { new Tuple<tordeTo.Encje.ITowarERP, decimal, string>(podp.TowarGT, ilosc, podp.KodDostawy) },
                                        hala.MagazynWyjscia_Id, podp.PozycjaDokGT.Handlowy.Magazyn_Id, podp.PozycjaDokGT.Handlowy_Id, podp.PozycjaDokGT.Handlowy.NrPelny, "Automatyczny dokument MM wyniku produkcji pod realizację powiązanego " + podp.PozycjaDokGT.Handlowy.NrPelny,
                                        Ustawienia.Handler.ParametryOgolne.TrybTestowania, "")
                            )
                            {
                                // Updated only after a successful MM, so the produced quantity and
                                // the link's progress match the issued documents.
                                grzejnik.Ilosc -= ilosc;
                                podp.Zrealizowano = podp.Zrealizowano + ilosc;
                                podp.Zapisz(Program.BazaProdukcji);

                                // The MM is recorded in the production order's WZ list with its
                                // key and full number, then only the documents are saved.
                                podp.Zlecenie.Dokumenty[TypDokumentuGT.WZ].Add(new ZlecenieDokument(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, Buffor = null, Dokument_Id = mmNumerKlucza, DoUsuniecia = false, Typ = TypDokumentuGT.WZ, NrPelny = mmNumerPelny, Zlecenie = podp.Zlecenie });
                                podp.Zlecenie.ZapiszTylkoDokumenty(Program.BazaProdukcji);

                                // Looks up production orders tied to the sales document. When one
                                // exists, acceptance logic runs on the first match; otherwise the
                                // sales order's own flag is refreshed here.
                                if (adBazaProdukcja.Encje.Zlecenie.Wczytaj_WgIdDokumentu(out adBazaProdukcja.Encje.Zlecenie[] zksMu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, podp.PozycjaDokGT.Handlowy_Id))
                                {
                                    if (zksMu.Count() > 0)
                                    {
                                        //wszystkie elementy tego ZK wczytane w przełuderowanych przydziałach poniżej
                                        PrzyAkceptacjiWP(out bool infoP, zksMu[0], okno);
                                    }
                                    else
                                    {
                                        // Loads elements for every position of the sales document,
                                        // not only the one just served, so the flag reflects the
                                        // whole order.
                                        if (adBazaProdukcja.Encje.ZlecenieElement.Wczytaj_WgIdsPozycjiDokGT(out adBazaProdukcja.Encje.ZlecenieElement[] zezlZKs, podp.PozycjaDokGT.Handlowy.PozycjeDokumentu.Select(p => p.Id).ToArray(), Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                                        { //teraz mam zweryfikować wszystkie elementy a nie tylko ten i sprawdzić flagi na Talnerio
                                            var wszZrealizowane = true;

                                            // Only linked-position elements count; any one with
                                            // Ilosc above Zrealizowano marks the order as partial.
                                            foreach (ZlecenieElement zez in zezlZKs.Where(z => z.Rodzaj == adBazaProdukcja.Encje.RodzajElementu.PodpietaPozycja))
                                            {//nie zakończone ZK wchodzi a zakończone nie
                                                if (zez.Ilosc > zez.Zrealizowano)
                                                {
                                                    wszZrealizowane = false;
                                                    break;
                                                }
                                            }

                                            if (wszZrealizowane)
                                            {
                                                // Order names are sorted by element Id, "ZP" becomes
                                                // "ZP*", and duplicates are removed before joining
                                                // with ", "; the same list goes into the stored name
                                                // and the comment.
                                                OdswiezFlagiDzieciom(true, podp.PozycjaDokGT.Handlowy, String.Join(", ", zezlZKs.OrderBy(z => z.Id).Select(z => z.Zlecenie.Nazwa.Replace("ZP", "ZP*")).Distinct()), TalnerioFlagaZK_ZrealizowanoCalkowicie, TalnerioFlagaZK_ZrealizowanoCalkowicieNr, "Zrealizowane całkowicie na: " + String.Join(", ", zezlZKs.OrderBy(z => z.Id).Select(z => z.Zlecenie.Nazwa.Replace("ZP", "ZP*")).Distinct()) + ", przy pomocy: ", user); //tym razem dla wszystkich pozycji
                                            }
                                            else
                                            {
                                                OdswiezFlagiDzieciom(true, podp.PozycjaDokGT.Handlowy, String.Join(", ", zezlZKs.OrderBy(z => z.Id).Select(z => z.Zlecenie.Nazwa.Replace("ZP", "ZP*")).Distinct()), TalnerioFlagaZK_ZrealizowaneCzesciowo, TalnerioFlagaZK_ZrealizowaneCzesciowoNr, "Częściowo zrealizowane na: " + String.Join(", ", zezlZKs.OrderBy(z => z.Id).Select(z => z.Zlecenie.Nazwa.Replace("ZP", "ZP*")).Distinct()) + ", przy pomocy: ", user); //tym razem dla wszystkich pozycji
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }



        /// <summary>
        /// Over ze zdjęciem MMek
        /// </summary>
        /// <param name="zlecenieNazwa">tylko numer?</param>
        public static void UstawFlagiDzieciom(bool glowne, string zlecenieNazwa, IDokumentERP zk, string flaga, int flagaNr, string komentarz, string mmki, tordeTo.Encje.IUzytkownikERP user)
        { //wybrane Głowne to flag dzieci plus flaga Głównego ale bez flag Wariant
            // Shortens the MM list for the custom fields by dropping "MM ", tightening ", " to ","
            // and turning four-digit years 2018–2027 into two digits. Example: "MM 5/2024, MM
            // 12/2024" becomes "5/24,12/24".
            var mmkWithoutYear = (mmki.Replace("MM ", "").Replace(", ", ",")
                .Replace("/2018", "/18")
                .Replace("/2019", "/19")
                .Replace("/2020", "/20")
                .Replace("/2021", "/21")
                .Replace("/2022", "/22")
                .Replace("/2023", "/23")
                .Replace("/2024", "/24")
                .Replace("/2025", "/25")
                .Replace("/2026", "/26")
                .Replace("/2027", "/27")
                );
            string mms1 = "";
            string mms2 = "";
            string mms3 = "";
            // Splits the entries into three fields of 25 each, with a comma after each entry;
            // entries past the 75th are not stored. Example: "5/24,12/24" gives mms1 "5/24,12/24,"
            // with mms2 and mms3 empty. An empty list gives mms1 ",".
            for (int i = 0; i < mmkWithoutYear.Split(',').Count(); i++)
            {
                if (i >= 0 && i < 25)
                {
                    mms1 += mmkWithoutYear.Split(',')[i] + ",";
                }
                if (i >= 25 && i < 50)
                {
                    mms2 += mmkWithoutYear.Split(',')[i] + ",";
                }
                if (i >= 50 && i < 75)
                {
                    mms3 += mmkWithoutYear.Split(',')[i] + ",";
                }
            }

            // Targets the given ZK together with every ZK nested under it, recursively.
            var posdokiZK = new List<IDokumentERP>();
            posdokiZK.Add(zk);
            posdokiZK.AddRange(zk.PodDokumentyRekurencja(TypDokumentuGT.ZK));

            // Documents whose flag comment, flag number and text fields already equal the new
            // values are filtered out, so only documents that differ are written.
            Produkcja.SferaSubiekt.Sfera.UstawFlageIpola(posdokiZK.Where(d => !(d.FlagiWlasne != null && d.FlagiWlasne.Komentarz == komentarz && d.FlagiWlasne.Numer == flagaNr && d.PolaRozszerzone != null && d.PolaRozszerzone.Tekst01 == zlecenieNazwa && d.PolaRozszerzone.Tekst02 == mmki)).Select(d => d.Id).ToArray(), GrupaFW_ERP.Dokumenty, flaga, komentarz, TypObiektuPWR_ERP.Zamówienie_od_klienta, new adWspolne.Tuple2<string, object>[]
                {
                    new adWspolne.Tuple2<string, object>(PoleWlasneZKoZP, zlecenieNazwa),//tylko numer?
                    new adWspolne.Tuple2<string, object>(PoleWlasneZKoMM, mms1),
                    new adWspolne.Tuple2<string, object>(PoleWlasneZKoMM2, mms2),
                    new adWspolne.Tuple2<string, object>(PoleWlasneZKoMM3, mms3)
                }, user, true, null, null);
        }
        /// <summary>
        /// Rebuilds the MM list from the sales order's WZ-type sub-documents, appends it to
        /// komentarz, and writes the flag and fields the same way as UstawFlagiDzieciom.
        /// </summary>
        public static void OdswiezFlagiDzieciom(bool zK, IDokumentERP zk, /*tylko numer*/ string zlecenieNazwa, string flagaZK, int flagaZKnr, string komentarz, tordeTo.Encje.IUzytkownikERP uzytkownikERP)
        {
            // PodDokumenty is cleared before being read again, so the list on the next line comes
            // from the property's getter and not from an earlier assigned value.
            zk.PodDokumenty = null;
            // MM numbers are ordered by document Id and joined with ", ". Example: komentarz
            // "Częściowo zrealizowane na: X, przy pomocy: " ends up as "... przy pomocy: MM
            // 3/2024, MM 7/2024".
            var mmki = String.Join(", ", zk.PodDokumenty.Where(d => d.TypDokumentuGT == TypDokumentuGT.WZ).OrderBy(d => d.Id).Select(d => d.NrPelny));
            komentarz += mmki;

            var mmkWithoutYear = (mmki.Replace("MM ", "").Replace(", ", ",")
                .Replace("/2018", "/18")
                .Replace("/2019", "/19")
                .Replace("/2020", "/20")
                .Replace("/2021", "/21")
                .Replace("/2022", "/22")
                .Replace("/2023", "/23")
                .Replace("/2024", "/24")
                .Replace("/2025", "/25")
                .Replace("/2026", "/26")
                .Replace("/2027", "/27")
                );
            string mms1 = "";
            string mms2 = "";
            string mms3 = "";
            // Same 25-per-field chunking as in UstawFlagiDzieciom; entries beyond 75 are dropped.
            for (int i = 0; i < mmkWithoutYear.Split(',').Count(); i++)
            {
                if (i >= 0 && i < 25)
                {
                    mms1 += mmkWithoutYear.Split(',')[i] + ",";
                }
                if (i >= 25 && i < 50)
                {
                    mms2 += mmkWithoutYear.Split(',')[i] + ",";
                }
                if (i >= 50 && i < 75)
                {
                    mms3 += mmkWithoutYear.Split(',')[i] + ",";
                }
            }

            // The sales order plus all nested ZKs receive the flag.
            var posdokiZK = new List<IDokumentERP>();
            posdokiZK.Add(zk);
            posdokiZK.AddRange(zk.PodDokumentyRekurencja(TypDokumentuGT.ZK));

            // Because komentarz now ends with the MM list, a newly added MM makes the comparison
            // fail, so the affected documents are rewritten.
            Produkcja.SferaSubiekt.Sfera.UstawFlageIpola(posdokiZK.Where(d => !(d.FlagiWlasne != null && d.FlagiWlasne.Komentarz == komentarz && d.FlagiWlasne.Numer == flagaZKnr && d.PolaRozszerzone != null && d.PolaRozszerzone.Tekst01 == zlecenieNazwa && d.PolaRozszerzone.Tekst02 == mmki)).Select(d => d.Id).ToArray(), GrupaFW_ERP.Dokumenty, flagaZK, komentarz, TypObiektuPWR_ERP.Zamówienie_od_klienta, new adWspolne.Tuple2<string, object>[]
                {
                    new adWspolne.Tuple2<string, object>(PoleWlasneZKoZP, zlecenieNazwa),//tylko numer?
                    new adWspolne.Tuple2<string, object>(PoleWlasneZKoMM, mms1),
                    new adWspolne.Tuple2<string, object>(PoleWlasneZKoMM2, mms2),
                    new adWspolne.Tuple2<string, object>(PoleWlasneZKoMM3, mms3)
                }, uzytkownikERP, true, null, null);
        }
    }
}
