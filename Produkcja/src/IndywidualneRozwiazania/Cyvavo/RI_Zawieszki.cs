/*
 * Books produced quantities against order elements and warehouse logistic positions, creates
 * package-label records for finished whole packages, and prints labels, with each public entry
 * gated by comparing Rozwiazania.OBECNY_NIP with NIP_Cyvavo. Printing fills placeholders in an MHT
 * template, written to a temp file and loaded into a hidden WebBrowser whose DocumentCompleted
 * handler calls Print. The template is the newest EtykietaPozycjiZlecenia print pattern from the
 * database, or else a built-in resource. That browser prints to the Windows default printer, so
 * the wrappers switch it through winspool and restore it in finally, after pumping the message
 * loop. Page margins and headers come from the current user's browser page-setup registry key,
 * which is rewritten before every print.
 */
using tordeTo;
using adBazaProdukcja.Encje;
using adKontrolki.Okna;
using adWspolne;
using MontazystaZalneTec;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja;
using tordeTo.Encje;
using System.Text;
using Produkcja.Properties;
using Microsoft.Win32;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;

namespace Produkcja.IndywidualneRozwiazania.Cyvavo
{
    /// <summary>
    /// All members are static. The only state shared between calls is the cached template in
    /// zawieszkaMHT, so concurrent callers share one template string.
    /// </summary>
    public static class RI_Zawieszki
    {
        /// <summary>
        /// Sets the Windows default printer by name. The printing wrappers depend on it because
        /// WebBrowser.Print in PrintDocument always targets the default printer.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Boolean SetDefaultPrinter(String Name);

        /// <summary>
        /// Used in two calls. A zero-size buffer makes it report the needed length in pcchBuffer,
        /// and a second call with a buffer of that size receives the name.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Boolean GetDefaultPrinter(StringBuilder pszBuffer, ref Int32 pcchBuffer);

        /// <summary>
        /// Cache for the database template. It stays null while no matching pattern exists, so in
        /// that case every access to ZawieszkaMHT queries the database again.
        /// </summary>
        private static string zawieszkaMHT = null;
        private static string ZawieszkaMHT
        {
            get
            {
                if (zawieszkaMHT == null)
                {
                    adBazaProdukcja.Encje.WzorWydruku[] ww;
                    // Loads all print patterns. If loading fails or no pattern has TypObiektu
                    // EtykietaPozycjiZlecenia, the cache stays null and the printers fall back to
                    // Resources.Cyvavo_zawieszka602. Among matches the one with the highest Id is
                    // kept.
                    if (WzorWydruku.Wczytaj_Wszystkie(out ww, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                        if (ww.Any(x => x.TypObiektu == TypObiektu.EtykietaPozycjiZlecenia))
                            zawieszkaMHT = ww.Where(x => x.TypObiektu == TypObiektu.EtykietaPozycjiZlecenia).OrderBy(x => x.Id).Last().Wzorzec;
                }

                // Once set, nothing in this class resets the cache, so a pattern changed in the
                // database later is not picked up by this process.
                return zawieszkaMHT;
            }
        }

        /// <summary>
        /// Books a finished production result (WP) against the customer-order elements of its
        /// order, then issues package labels. Connection and load failures are only logged, so a
        /// failed load leaves prod unusable and the next lines throw. Works only for the Cyvavo
        /// basket groups; otherwise it returns false with null labels.
        /// </summary>
        public static bool DrukowanieWP(out EtykietaPozycjiZlecenia[] etykiety, int wp_Id)
        {
            // Receives the out value of every connection and document call below; it is never
            // read.
            string conn_string_out;
            // Works on a fresh ERP object and a private BazaProdukcji under a new Guid name, with
            // bGT passed twice, rather than on Program.BazaProdukcji. Failures are still logged
            // through the program's own database.
            IBazaERP bGT = new soldeRio.BazaSubiektaGT();
            var bPGT = new BazaProdukcji(Guid.NewGuid().ToString(), bGT, bGT);
            // The production database must connect first, with the configured connection string,
            // because the magazine connection record below is read through it.
            if (!bPGT.PolaczZBazaProdukcji(Ustawienia.Handler.UstawieniaBazy.ConnectionString, out conn_string_out))
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Data = Program.BazaProdukcji.CzasSerwera(false), Nazwa = "DrukowanieWP", Opis = "error 001 " + wp_Id.ToString(), Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(Program.BazaProdukcji);

            Polaczenie pol = default(Polaczenie);
            // Reads the stored Magazyn-kind connection record through bPGT, which needs the
            // connection made above.
            if (!Polaczenie.Wczytaj(out pol, bPGT, RodzajPolaczenia.Magazyn, false))
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Data = Program.BazaProdukcji.CzasSerwera(false), Nazwa = "DrukowanieWP", Opis = "error 002 " + wp_Id.ToString(), Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(Program.BazaProdukcji);

            // Connects the ERP object with the connection string from that record. All later
            // document and position lookups in this method go through bGT.
            if (!bGT.PolaczZBazaSubiekta(pol.ConnectionString, out conn_string_out, false, false))
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Data = Program.BazaProdukcji.CzasSerwera(false), Nazwa = "DrukowanieWP", Opis = "error 003 " + wp_Id.ToString(), Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(Program.BazaProdukcji);

            adBazaProdukcja.Encje.Produkcja prod;
            // Loads the production result by wp_Id, with both ERP roles bound to bGT. prod.TowarGT
            // is read right after, so a successful load is needed from here on.
            if (!adBazaProdukcja.Encje.Produkcja.Wczytaj(out prod, bPGT, bGT, bGT, wp_Id, false))
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Data = Program.BazaProdukcji.CzasSerwera(false), Nazwa = "DrukowanieWP", Opis = "error 004 " + wp_Id.ToString(), Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(Program.BazaProdukcji);

            // Both the NIP and the group of the produced product must match. The group is read
            // from prod.TowarGT.
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo && (prod.TowarGT.GrupaTowaru_Id == RI_ZP.Cyvavo_GrupaKosze || prod.TowarGT.GrupaTowaru_Id == RI_ZP.Cyvavo_GrupaKosze2))
            {
                //przyporządkowanie
                IDokumentERP[] zl;
                // Holds the logistic position of the first element that receives quantity. It
                // decides which logistic document the new labels are tied to.
                ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja zl_poz = null;
                // Quantity still to spread over the elements. Example: prod.Ilosc 30 with open
                // elements needing 20 and 15 fills the first to 20 with 10 left, then books 10 on
                // the second and stops.
                decimal ile_pozostalo = prod.Ilosc;
                var zl_pp = new ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[0];
                // Fetches in one batch the logistic positions linked to the RI1000 elements of the
                // order through PozycjaDokGT_Id.
                CyvavoBazaGTExt.PobierzPozycjeZL(bGT, out zl_pp, prod.Przydzial.PozycjaZlecenia.Zlecenie.Elementy.Where(e => e.Rodzaj == RodzajElementu.RI1000).Select(e => e.PozycjaDokGT_Id).ToArray());
                // Loads the logistic documents behind those positions, so their TerminRealizacji
                // can order the elements.
                bGT.Dokumenty.PobierzDokumenty(out zl, zl_pp.Select(p => p.ZlecenieLogistyczneId).ToArray(), out conn_string_out);
                // Elements are walked by the due date of their logistic document, earliest first.
                // An element with no matching position or document sorts last through
                // DateTime.MaxValue. Only elements of the produced product that have a positive
                // Ilosc and are not yet fully realised take quantity.
                foreach (var e in prod.Przydzial.PozycjaZlecenia.Zlecenie.Elementy.Where(e => e.Rodzaj == RodzajElementu.RI1000).OrderBy(e => zl_pp.Count(p => p.Id == e.PozycjaDokGT_Id) == 0 || zl.Count(z => z.Id == zl_pp.First(p => p.Id == e.PozycjaDokGT_Id).ZlecenieLogistyczneId) == 0 ? DateTime.MaxValue : zl.First(z => z.Id == zl_pp.First(p => p.Id == e.PozycjaDokGT_Id).ZlecenieLogistyczneId).TerminRealizacji.Value))
                    if (e.Towar_Id == prod.Id_tw && e.Ilosc > 0 && e.Zrealizowano < e.Ilosc)
                    {
                        // Fetched only for the first qualifying element, which by the ordering is
                        // the earliest due one.
                        if (zl_poz == null) CyvavoBazaGTExt.PobierzPozycjeZL(bGT, out zl_poz, e.PozycjaDokGT_Id);

                        // Overflow case: the element is filled up to Ilosc and the remainder
                        // carries on to the next element. Each element is saved as soon as it
                        // changes.
                        if (e.Zrealizowano + ile_pozostalo > e.Ilosc)
                        {
                            ile_pozostalo -= (e.Ilosc - e.Zrealizowano);
                            e.Zrealizowano = e.Ilosc;
                            e.Zapisz(bPGT);
                        }
                        else
                        {
                            // The remainder fits, so all of it is booked here and the loop stops.
                            e.Zrealizowano += ile_pozostalo;
                            ile_pozostalo = 0;
                            e.Zapisz(bPGT);
                            break;
                        }
                    }

                //naklejkowanie wstawek
                WystawEtykieteDoZP(out etykiety, prod.Id, zl_poz == null || zl.Count(z => z.Id == (zl_poz as ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja).ZlecenieLogistyczneId) == 0 ? null : zl.First(z => z.Id == (zl_poz as ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja).ZlecenieLogistyczneId), bPGT, bGT);

                // Labels are issued for prod.Id and tied to the logistic document of zl_poz when
                // it is among the loaded documents, or else to null. The method returns true
                // whatever WystawEtykieteDoZP reports; only the labels it produced come back
                // through etykiety.
                return true;
            }

            // Reached for other installations and for products outside the two groups; no quantity
            // is booked and no labels are made.
            etykiety = null;
            return false;
        }

        /// <summary>
        /// Books a tag's quantity onto the warehouse logistic positions (ZL) of its order, earliest
        /// due date first, skipping cancelled positions and documents carrying the cancelled flag,
        /// and saves each touched position. Cel below 0 means "no target yet". The
        /// first position used sets the target document; if none is used, Cel becomes 0. Always
        /// returns true for Cyvavo.
        /// </summary>
        public static bool AkceptujZawieszke(EtykietaPozycjiZlecenia zawieszka, BazaProdukcji bPGT)
        {
            // Other installations get false and the tag is left untouched.
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                // Quantity to spread, taken from the tag. Example: a tag of 12 against positions
                // with 5 of 8 and 0 of 20 ready sets the first to 8 ('zrealizowano', 9 left). It
                // then sets the second to 9 of 20 ('realizowane').
                decimal ile_pozostalo = zawieszka.Ilosc;

                var zl_pp = new ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[0];
                // Positions are read through bPGT.BazaMagazyn, the ERP side of the production
                // database passed in.
                CyvavoBazaGTExt.PobierzPozycjeZL(bPGT.BazaMagazyn, out zl_pp, zawieszka.PozycjaZlecenia.Zlecenie.Elementy.Where(e => e.Rodzaj == RodzajElementu.RI1000).Select(e => e.PozycjaDokGT_Id).ToArray());
                IDokumentERP[] zl;
                string blad;
                // The batch of documents only orders the elements. Each position's own document is
                // fetched again inside the loop for the cancel-flag check and the target.
                bPGT.BazaMagazyn.Dokumenty.PobierzDokumenty(out zl, zl_pp.Select(p => p.ZlecenieLogistyczneId).ToArray(), out blad);

                // Same ordering as in DrukowanieWP: earliest due date first, and elements without
                // a matched position or document last.
                foreach (var e in zawieszka.PozycjaZlecenia.Zlecenie.Elementy.Where(e => e.Rodzaj == RodzajElementu.RI1000).OrderBy(e => zl_pp.Count(p => p.Id == e.PozycjaDokGT_Id) == 0 || zl.Count(z => z.Id == zl_pp.First(p => p.Id == e.PozycjaDokGT_Id).ZlecenieLogistyczneId) == 0 ? DateTime.MaxValue : zl.First(z => z.Id == zl_pp.First(p => p.Id == e.PozycjaDokGT_Id).ZlecenieLogistyczneId).TerminRealizacji.Value))
                    if (e.Towar_Id == zawieszka.Towar_Id && zl_pp.Count(p => p.Id == e.PozycjaDokGT_Id) > 0)
                    {
                        // The element must be for the tag's product and have a logistic position.
                        // The first position with that id is used.
                        var poz = zl_pp.First(p => p.Id == e.PozycjaDokGT_Id);
                        IDokumentERP dok;
                        // A null dok still lets the position be used. The tag target then becomes
                        // Cel 1 with the number shown as '(usunięty)'.
                        bPGT.BazaMagazyn.Dokumenty.PobierzDokument(out dok, out blad, poz.ZlecenieLogistyczneId);
                        // A position is skipped when it is cancelled, when IloscGotowa already
                        // reaches IloscMag, or when its document's own flag Numer equals
                        // Cyvavo_ZL_AnulowaneId.
                        if (!poz.Anulowana && poz.IloscGotowa.NaDecimal() < poz.IloscMag && !(dok != null && dok.FlagiWlasne != null && dok.FlagiWlasne.Numer == RI_ZP.Cyvavo_ZL_AnulowaneId))
                        {
                            // The target is stored with Zapisz(null) at once, before any position
                            // is written. Later positions do not change it, because Cel is then no
                            // longer below 0.
                            if (zawieszka.Cel < 0)
                            {
                                zawieszka.Cel = dok == null ? 1 : dok.Id;
                                zawieszka.DokumentCel = dok;
                                zawieszka.NrPelnyCel = dok == null ? "(usunięty)" : dok.NrPelny;
                                zawieszka.Zapisz(null);
                            }
                                
                            // Overflow: the position is filled to IloscMag and marked
                            // 'zrealizowano' with the order name, and the rest moves to the next
                            // usable position.
                            if (poz.IloscGotowa.NaDecimal() + ile_pozostalo > poz.IloscMag)
                            {
                                ile_pozostalo -= (poz.IloscMag - poz.IloscGotowa.NaDecimal());
                                poz.IloscGotowa = poz.IloscMag;
                                poz.Status = "zrealizowano na: " + zawieszka.PozycjaZlecenia.Zlecenie.Nazwa;
                                // Each touched position is written right after it changes, one
                                // call per position.
                                CyvavoBazaGTExt.PozycjaZLZapiszTylkoGotoweStatusZablokowano(poz);
                            }
                            else
                            {
                                // The remainder fits. The status reads 'realizowane' while still
                                // short of IloscMag and 'zrealizowano' once it is equal.
                                poz.IloscGotowa += ile_pozostalo;
                                ile_pozostalo = 0;
                                poz.Status = poz.IloscGotowa < poz.IloscMag ? "realizowane na: " + zawieszka.PozycjaZlecenia.Zlecenie.Nazwa : "zrealizowano na: " + zawieszka.PozycjaZlecenia.Zlecenie.Nazwa;
                                CyvavoBazaGTExt.PozycjaZLZapiszTylkoGotoweStatusZablokowano(poz);
                                break;
                            }
                        }
                    }

                // No usable position was found. The tag is saved again so that 0 replaces the -1
                // given by WystawEtykieteDoZP when it created the label.
                if (zawieszka.Cel < 0)
                {
                    zawieszka.Cel = 0;
                    zawieszka.DokumentCel = null;
                    zawieszka.NrPelnyCel = "";
                    zawieszka.Zapisz(null);
                }

                return true;
            }
            else return false;
        }

        /// <summary>
        /// Dry run of AkceptujZawieszke. It walks the same elements in the same order and changes
        /// the tag and the fetched position objects in memory just as that method does, but saves
        /// nothing. The changed positions come back in pozy in the order they were booked, already
        /// holding their new IloscGotowa and Status. Other installations get an empty array and
        /// false.
        /// </summary>
        public static bool AkceptujZawieszkeNaSucho(EtykietaPozycjiZlecenia zawieszka, out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] pozy, BazaProdukcji bPGT)
        {
            // Collects the positions in the order they receive quantity.
            var lista = new List<ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja>();
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                decimal ile_pozostalo = zawieszka.Ilosc;

                var zl_pp = new ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[0];
                // Positions and documents are loaded exactly as in AkceptujZawieszke, so both
                // methods pick the same positions for the same data.
                CyvavoBazaGTExt.PobierzPozycjeZL(bPGT.BazaMagazyn, out zl_pp, zawieszka.PozycjaZlecenia.Zlecenie.Elementy.Where(e => e.Rodzaj == RodzajElementu.RI1000).Select(e => e.PozycjaDokGT_Id).ToArray());
                IDokumentERP[] zl;
                string blad;
                bPGT.BazaMagazyn.Dokumenty.PobierzDokumenty(out zl, zl_pp.Select(p => p.ZlecenieLogistyczneId).ToArray(), out blad);

                foreach (var e in zawieszka.PozycjaZlecenia.Zlecenie.Elementy.Where(e => e.Rodzaj == RodzajElementu.RI1000).OrderBy(e => zl_pp.Count(p => p.Id == e.PozycjaDokGT_Id) == 0 || zl.Count(z => z.Id == zl_pp.First(p => p.Id == e.PozycjaDokGT_Id).ZlecenieLogistyczneId) == 0 ? DateTime.MaxValue : zl.First(z => z.Id == zl_pp.First(p => p.Id == e.PozycjaDokGT_Id).ZlecenieLogistyczneId).TerminRealizacji.Value))
                    if (e.Towar_Id == zawieszka.Towar_Id && zl_pp.Count(p => p.Id == e.PozycjaDokGT_Id) > 0)
                    {
                        var poz = zl_pp.First(p => p.Id == e.PozycjaDokGT_Id);

                        IDokumentERP dok;
                        bPGT.BazaMagazyn.Dokumenty.PobierzDokument(out dok, out blad, poz.ZlecenieLogistyczneId);

                        if (!poz.Anulowana && poz.IloscGotowa.NaDecimal() < poz.IloscMag && !(dok != null && dok.FlagiWlasne != null && dok.FlagiWlasne.Numer == RI_ZP.Cyvavo_ZL_AnulowaneId))
                        {
                            // The target fields are set only in memory; unlike AkceptujZawieszke,
                            // there is no Zapisz call.
                            if (zawieszka.Cel < 0)
                            {
                                zawieszka.Cel = dok == null ? 1 : dok.Id;
                                zawieszka.DokumentCel = dok;
                                zawieszka.NrPelnyCel = dok == null ? "(usunięty)" : dok.NrPelny;
                            }

                            // Same split as the saving version: fill to IloscMag and carry the
                            // rest on, or book the remainder and stop.
                            if (poz.IloscGotowa.NaDecimal() + ile_pozostalo > poz.IloscMag)
                            {
                                ile_pozostalo -= (poz.IloscMag - poz.IloscGotowa.NaDecimal());
                                poz.IloscGotowa = poz.IloscMag;
                                poz.Status = "zrealizowano na: " + zawieszka.PozycjaZlecenia.Zlecenie.Nazwa;
                                // The position object is changed in place and kept for the caller;
                                // nothing is written to the database.
                                lista.Add(poz);
                            }
                            else
                            {
                                poz.IloscGotowa += ile_pozostalo;
                                ile_pozostalo = 0;
                                poz.Status = poz.IloscGotowa < poz.IloscMag ? "realizowane na: " + zawieszka.PozycjaZlecenia.Zlecenie.Nazwa : "zrealizowano na: " + zawieszka.PozycjaZlecenia.Zlecenie.Nazwa;
                                lista.Add(poz);
                                break;
                            }
                        }
                    }

                // Cel becomes 0 in memory when no position qualified, matching what the saving
                // version would store.
                if (zawieszka.Cel < 0)
                {
                    zawieszka.Cel = 0;
                    zawieszka.DokumentCel = null;
                    zawieszka.NrPelnyCel = "";
                }

                pozy = lista.ToArray();
                return true;
            }
            else
            {
                pozy = new ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[0];
                return false;
            }
        }

        /// <summary>
        /// Creates package labels for the packages completed by a production result. Count is
        /// tracked as whole packages, using the product's "paczka" unit factor. Returns true with
        /// null labels when there is nothing to issue. Returns false only for load, missing-unit or
        /// save failures, or for a non-Cyvavo installation.
        /// </summary>
        public static bool WystawEtykieteDoZP(out EtykietaPozycjiZlecenia[] etykiety, int nowyWynikProdukcji_Id, IDokumentERP zl, BazaProdukcji bPGT, IBazaERP bGT)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                try
                {
                    adBazaProdukcja.Encje.Produkcja prod;
                    // The result is reloaded by id through the given connections, so callers pass
                    // only the id plus the connections.
                    if (!adBazaProdukcja.Encje.Produkcja.Wczytaj(out prod, bPGT, bGT, bGT, nowyWynikProdukcji_Id, false))
                    {
                        new LogSerwisowy(bPGT, bGT, bGT) { Id = 0, Data = bPGT.CzasSerwera(false), Nazwa = "WystawEtykieteDoZP", Opis = "Błąd wczytywania WP", Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(null);
                        etykiety = null;
                        return false;
                    }

                    // A result with no good and no damaged pieces yields no labels but counts as
                    // success.
                    if (prod.Ilosc + prod.IloscUszkodzonych == 0)
                    {
                        etykiety = null;
                        return true;
                    }

                    if (prod.TowarGT.GrupaTowaru_Id == RI_ZP.Cyvavo_GrupaKosze || prod.TowarGT.GrupaTowaru_Id == RI_ZP.Cyvavo_GrupaKosze2)
                    {
                        // Every later division uses the first 'paczka' unit with a positive
                        // Przelicznik as the package size. Without such a unit no package can be
                        // counted.
                        if (prod.TowarGT.JednostkiMiary.Count(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0) == 0)
                        {
                            new LogSerwisowy(bPGT, bGT, bGT) { Id = 0, Data = bPGT.CzasSerwera(false), Nazwa = "WystawEtykieteDoZP", Opis = "Brak jm paczki", Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(null);
                            etykiety = null;
                            return false;
                        }

                        // Item2 collects the quantity already produced by the other finished
                        // assignments of the same order position; it starts at 0.
                        var pp = new Tuple2<ITowarERP, decimal>(prod.TowarGT, 0);

                        //naliczanie ile wyprodukowano już w innych przydziałach tej pozycji
                        foreach (var przyd in prod.Przydzial.PozycjaZlecenia.Przydziały)
                            if ((przyd.StatusPrzydzialu == StatusPrzydzialu.Zakończone || przyd.StatusPrzydzialu == StatusPrzydzialu.Zakończone) && przyd.Produkcja != null)
                                if (przyd.Produkcja_Id != prod.Id)
                                    pp.Item2 += przyd.Produkcja.Ilosc;

                        // r is the total label count printed in each label number. It sums, over
                        // the basket-group positions of the order that have a package unit, the
                        // ordered quantity divided by the package size, rounded up. Example: 25
                        // ordered at 10 per package adds 3.
                        int r = 0;
                        foreach (var pozycja in prod.Przydzial.PozycjaZlecenia.Zlecenie.Pozycje) if (pozycja.TowarGT.GrupaTowaru_Id == RI_ZP.Cyvavo_GrupaKosze || pozycja.TowarGT.GrupaTowaru_Id == RI_ZP.Cyvavo_GrupaKosze2)
                                if (pozycja.TowarGT.JednostkiMiary.Count(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0) > 0)
                                    r += (int)Math.Ceiling(pozycja.Ilosc_Zlecenia / pozycja.TowarGT.JednostkiMiary.First(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0).Przelicznik);

                        // Numbering continues after all labels already on any position of the
                        // order. Example: 4 existing labels make the next one number 5.
                        int nrEtykiety = prod.Przydzial.PozycjaZlecenia.Zlecenie.Pozycje.SelectMany(e => e.Etykiety).Count() + 1;

                        // Whole packages done before this result. Example: 25 produced earlier at
                        // 10 per package gives 2.
                        var wp_gotowe = (int)Math.Floor(pp.Item2 / pp.Item1.JednostkiMiary.First(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0).Przelicznik);
                        // Whole packages done including this result. Example: 25 earlier plus 17
                        // now gives floor(42/10) = 4, so labels 3 and 4 are due.
                        var wp_gotowe2 = (int)Math.Floor((pp.Item2 + prod.Ilosc) / pp.Item1.JednostkiMiary.First(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0).Przelicznik);

                        // When the ordered quantity is not a whole number of packages, a further
                        // label is allowed for the last partial package. This happens once the
                        // summed Ilosc of finished assignments with a production reaches the
                        // ordered quantity. Example: 42 ordered at 10 per package and 42 finished
                        // turns 4 into 5.
                        if (prod.Przydzial.PozycjaZlecenia.Ilosc_Zlecenia % pp.Item1.JednostkiMiary.First(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0).Przelicznik > 0)
                            if (prod.Przydzial.PozycjaZlecenia.Przydziały.Where(p => (p.StatusPrzydzialu == StatusPrzydzialu.Zakończone || p.StatusPrzydzialu == StatusPrzydzialu.Zakończone) && p.Produkcja != null).Sum(p => p.Ilosc) >= prod.Przydzial.PozycjaZlecenia.Ilosc_Zlecenia)
                                wp_gotowe2++;

                        // If no new package was completed, one more label is still allowed in two
                        // cases. The position must be fully assigned (Przypisano equals
                        // Ilosc_Zlecenia). No assignment may have any of the statuses Usuniety,
                        // ZakonczonyAnulowany, W_kolejce, Zakończone, DoPrzygotowania, W_tolku or
                        // Spauzowane.
                        if (wp_gotowe == wp_gotowe2)
                            if (prod.Przydzial.PozycjaZlecenia.Przypisano == prod.Przydzial.PozycjaZlecenia.Ilosc_Zlecenia)
                                if (prod.Przydzial.PozycjaZlecenia.Przydziały.Where(p => !(p.StatusPrzydzialu != StatusPrzydzialu.Usuniety && p.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany && p.StatusPrzydzialu != StatusPrzydzialu.W_kolejce && p.StatusPrzydzialu != StatusPrzydzialu.Zakończone && p.StatusPrzydzialu != StatusPrzydzialu.DoPrzygotowania && p.StatusPrzydzialu != StatusPrzydzialu.W_tolku && p.StatusPrzydzialu != StatusPrzydzialu.DoPrzygotowania && p.StatusPrzydzialu != StatusPrzydzialu.Spauzowane) || p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce).Count() == 0)
                                    wp_gotowe2++;

                        // One label is created for each package step from wp_gotowe up to
                        // wp_gotowe2.
                        if (wp_gotowe < wp_gotowe2)
                        {
                            List<EtykietaPozycjiZlecenia> opcje = new List<EtykietaPozycjiZlecenia>();

                            // Quantity already covered by earlier labels, counted in whole
                            // packages. Example: 2 packages of 10 gives 20.
                            decimal ile_dodatkowych = wp_gotowe * pp.Item1.JednostkiMiary.First(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0).Przelicznik;
                            for (; ; )
                            {
                                decimal ile2;
                                // A full package is used while the covered quantity plus one
                                // package stays within the total produced, earlier plus this
                                // result. Otherwise the label takes what remains. Example: 40
                                // covered of 42 gives a last label of 2.
                                if (ile_dodatkowych + pp.Item1.JednostkiMiary.First(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0).Przelicznik <= pp.Item2 + prod.Ilosc)
                                {
                                    ile2 = pp.Item1.JednostkiMiary.First(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0).Przelicznik;
                                    ile_dodatkowych += ile2;
                                }
                                else
                                {
                                    ile2 = pp.Item2 + prod.Ilosc - ile_dodatkowych;
                                    ile_dodatkowych += ile2;
                                }

                                // New labels wait for quality control with Cel -1, which
                                // AkceptujZawieszke later replaces. NumerPelny has the form 'E n/r
                                // - order name', which DrukujEtykiete splits on '-'. The check,
                                // undo, carry and set-aside dates are filled with DateTime.Now at
                                // creation. IloscNaWydruku starts equal to the label quantity.
                                var opcja = new EtykietaPozycjiZlecenia(bPGT, bGT, bGT)
                                {
                                    Id = 0,
                                    PozycjaZlecenia = prod.Przydzial.PozycjaZlecenia,
                                    NumerPelny = "E " + nrEtykiety.ToString() + "/" + r.ToString() + " - " + prod.Przydzial.PozycjaZlecenia.Zlecenie.Nazwa,
                                    TowarGT = prod.TowarGT,
                                    Ilosc = ile2,
                                    DataUtworzenia = prod.DataFinalizacji,
                                    Pracownik = prod.Pracownik,
                                    StanowiskoPracownika = prod.Stanowisko,
                                    Status = StatusEtykietaPozycjiZlecenia.CzekaNaKontroleJakosci,
                                    DokumentCel = null,
                                    Cel = -1,
                                    NrPelnyCel = "",
                                    DataSprawdzenia = DateTime.Now,
                                    Sprawdzajacy = null,
                                    DataCofniecia = DateTime.Now,
                                    NotatkaCofniecia = "",
                                    Cofajacy = null,
                                    DataPoniesienia = DateTime.Now,
                                    DataOdlozenia = DateTime.Now,
                                    MagazynZrodlowy_Id = prod.Przydzial.PozycjaZlecenia.Hala.MagazynWyjscia_Id,
                                    OperatorWozka = null,
                                    DokumentMM = null,
                                    NrPelnyMM = "",
                                    FlagaDrukowania = FlagaDrukowaniaEtykiety.NONE,
                                    DataWydruku = null,
                                    StacjaRoboczaWydruku = null,
                                    IloscNaWydruku = ile2,
                                    IloscNaWydruku2 = 0,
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
                                    WMS_SposobPakowania = null
                                };

                                // A label is activated in WMS only when the assignment's
                                // workstation has an output WMS location and the product lacks the
                                // CechaNieWMSId feature. The whole label quantity then waits at
                                // that location and its warehouse.
                                if (prod.Przydzial.StanowiskoPracownika.LokalizacjaWMSwyjscia != null && opcja.TowarGT != null && !opcja.TowarGT.Cechy.Any(x => x.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaNieWMSId))
                                {
                                    opcja.WMS_DataStatusu = DateTime.Now;
                                    opcja.WMS_IloscPozostala = opcja.Ilosc;
                                    opcja.WMS_LokalizacjaWMS = prod.Przydzial.StanowiskoPracownika.LokalizacjaWMSwyjscia;
                                    opcja.WMS_Magazyn = opcja.WMS_LokalizacjaWMS.Magazyn1;
                                    opcja.WMS_Status = StatusWMS.Aktywny;
                                    // Writes an information log entry with the assignment id for
                                    // each label activated in WMS.
                                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Data = Program.BazaProdukcji.CzasSerwera(false), Nazwa = "WystawEtykieteDoZP - OUT", Opis = "OK Prz: " + prod.Przydzial.Id.ToString(), Rodzaj = RodzajLoguSerwisowego.Informacja, Serwisant = null, Status = StatusLoguSerwisowego.Brak }.Zapisz(Program.BazaProdukcji);
                                }

                                // On a failed save the labels saved so far are still returned,
                                // together with false.
                                if (opcja.Zapisz(bPGT))
                                    opcje.Add(opcja);
                                else
                                {
                                    new LogSerwisowy(bPGT, bGT, bGT) { Id = 0, Data = bPGT.CzasSerwera(false), Nazwa = "WystawEtykieteDoZP", Opis = "Błąd zapisu Etykiety", Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(null);
                                    etykiety = opcje.ToArray();
                                    return false;
                                }

                                // Advances the package and label counters. The loop runs at least
                                // once, because it is entered only when wp_gotowe is below
                                // wp_gotowe2.
                                wp_gotowe++;
                                nrEtykiety++;
                                if (wp_gotowe >= wp_gotowe2) break;
                            }

                            etykiety = opcje.ToArray();
                            return true;
                        }
                        else
                        {
                            etykiety = null;
                            return true;
                        }
                    }
                    else
                    {
                        // Products outside the two basket groups get no labels, reported as
                        // success.
                        etykiety = null;
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is logged and reported in the same way as the nothing-to-issue
                    // case: true with null labels.
                    new LogSerwisowy(bPGT, bGT, bGT) { Id = 0, Data = bPGT.CzasSerwera(false), Nazwa = "WystawEtykieteDoZP", Opis = "Error" + ex.Message, Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(null);
                    etykiety = null;
                    return true;
                }
            }
            else
            {
                etykiety = null;
                return false;
            }
        }

        /// <summary>
        /// Basket groups are handled in bulk (Masowy) mode, everything else per position.
        /// Non-Cyvavo installations get Jednopozycyjny and false.
        /// </summary>
        public static bool JakiTrybObslugiWMS(out TrybObslugiWMS tr, Przydział przydzial)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                // A position with no product (TowarGT null) gets Zawieszka mode; the two basket
                // groups get WP.
                if (przydzial.PozycjaZlecenia.TowarGT != null && (przydzial.PozycjaZlecenia.TowarGT.GrupaTowaru_Id == RI_ZP.Cyvavo_GrupaKosze || przydzial.PozycjaZlecenia.TowarGT.GrupaTowaru_Id == RI_ZP.Cyvavo_GrupaKosze2))
                    tr = TrybObslugiWMS.WP;
                else tr = TrybObslugiWMS.Zawieszka;

                return true;
            }
            else
            {
                tr = TrybObslugiWMS.Zawieszka;
                return false;
            }
        }



        /// <summary>
        /// Prints a batch of labels, with the label printer temporarily made the Windows default.
        /// When oryginalna is set, a label whose product has CechaDrukujNaSpawalni and is printed
        /// from station H4G or H5G is not printed here. It is flagged PrzekierowanaDoDruku,
        /// assigned to station H4S or H5S, and przekierowano becomes true. Any other label prints
        /// its Ilosc, or on reprint IloscNaWydruku and then IloscNaWydruku2 when non-zero. The
        /// first failure returns false, and finally restores the previous default printer either
        /// way.
        /// </summary>
        public static bool DrukujEtykiete(out bool przekierowano, EtykietaPozycjiZlecenia[] ee, StacjaRobocza stacja, BazaProdukcji bPGT = null, bool oryginalna = true, bool ponownyWydruk = false)
        {
            // The station's print queue passes no database: the program's own is used.
            bPGT = bPGT ?? Program.BazaProdukcji;
            // A fixed label-printer name; in print-test mode the system PDF printer is used
            // instead.
            string drukarka = "Godex ZX420i";
            if (Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow) drukarka = "Microsoft Print to PDF";
            string def;
            int dependents = 0;
            var sb = new StringBuilder(0);
            GetDefaultPrinter(sb, ref dependents);
            sb = new StringBuilder(dependents);
            GetDefaultPrinter(sb, ref dependents);
            // The previous default is kept in def so finally can restore it after the batch.
            def = sb.ToString();
            // The default printer must be switched because PrintDocument's Print always goes to
            // the default printer; DoEvents then pumps pending messages.
            SetDefaultPrinter(drukarka);
            Application.DoEvents();

            string blad;
            ICechaKontrahentaERP[] cc;
            // Customer features are loaded once for the batch, and each label looks up its owner
            // name among them.
            bPGT.BazaMagazyn.CechyKontrahenta.PobierzCechyKontrahentow(out cc, out blad);
            // Set only when a label is redirected; any later print failure resets it to false.
            przekierowano = false;
            try
            {
                foreach (var e in ee)
                {
                    //sprawdz czy drukować na spawalni
                    if (oryginalna)
                    {
                        if (e.TowarGT.Cechy.Count(c => c.CechaTowaru_Id == RI_ZP.Cyvavo_CechaDrukujNaSpawalni) > 0)
                        {
                            // Redirection applies only when the selected station is H4G or H5G; on
                            // other stations the label prints normally.
                            if (Ustawienia.Handler.WybranaStacja != null && (Ustawienia.Handler.WybranaStacja.Id == RI_ZP.Cyvavo_H4G || Ustawienia.Handler.WybranaStacja.Id == RI_ZP.Cyvavo_H5G))
                            {
                                przekierowano = true;
                                // H4G maps to H4S and H5G maps to H5S.
                                int stacja_out = Ustawienia.Handler.WybranaStacja.Id == RI_ZP.Cyvavo_H4G ? RI_ZP.Cyvavo_H4S : RI_ZP.Cyvavo_H5S;
                                StacjaRobocza[] ss;
                                StacjaRobocza.Wczytaj_Wszystkie(out ss, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                                e.FlagaDrukowania = FlagaDrukowaniaEtykiety.PrzekierowanaDoDruku;
                                e.DataWydruku = Program.BazaProdukcji.CzasSerwera(false);
                                // The target station is picked from all stored stations; First
                                // throws if that id is absent.
                                e.StacjaRoboczaWydruku = ss.First(s => s.Id == stacja_out);
                                // Only the print flag, station and quantity fields are saved. A
                                // failed save ends the batch with false, and finally still
                                // restores the default printer.
                                if (!e.ZapiszTylkoFlagaDrukowaniaIStacjaIlosc(null))
                                    return false;
                                // A redirected label is not printed on this station.
                                continue;
                            }
                        }
                    }

                    if (oryginalna)
                    {
                        // The original print uses the label's full Ilosc. A product with
                        // CechaPojedyncze gets one label per piece.
                        if (!DrukujEtykiete(e, cc, stacja, bPGT, e.Ilosc, e.TowarGT.Cechy.Any(c => c.CechaTowaru_Id == RI_ZP.Cyvavo_CechaPojedyncze), ponownyWydruk))
                        {
                            przekierowano = false;
                            return false;
                        }
                    }
                    else
                    {
                        // A reprint uses IloscNaWydruku, and a non-zero IloscNaWydruku2 prints a
                        // second label with that quantity.
                        if (!DrukujEtykiete(e, cc, stacja, bPGT, e.IloscNaWydruku, e.TowarGT.Cechy.Any(c => c.CechaTowaru_Id == RI_ZP.Cyvavo_CechaPojedyncze), ponownyWydruk))
                        {
                            przekierowano = false;
                            return false;
                        }
                        if (e.IloscNaWydruku2 != 0)
                            if (!DrukujEtykiete(e, cc, stacja, bPGT, e.IloscNaWydruku2, e.TowarGT.Cechy.Any(c => c.CechaTowaru_Id == RI_ZP.Cyvavo_CechaPojedyncze), ponownyWydruk))
                            {
                                przekierowano = false;
                                return false;
                            }
                    }
                }
            }
            finally
            {
                Application.DoEvents();
                // About one second of message pumping in 10 ms steps lets the browsers'
                // DocumentCompleted handlers run and print before the default printer changes
                // back.
                for (int i = 0; i < 100; i++)
                {
                    Thread.Sleep(10);
                    Application.DoEvents();
                }
                Application.DoEvents();

                // Restores the printer saved in def even after an exception or an early return
                // inside try.
                SetDefaultPrinter(def);
            }
            return true;
        }

        /// <summary>
        /// Renders and prints one label for et. The barcode comes from EAN13Etykiety, the
        /// placeholders are filled in the template, and the result is written to a temp MHT file
        /// and printed liczbaEtykiet times. When stacja is given, the outcome is stored on the
        /// label as Wydrukowano or BladDrukowania, with server time and that station.
        /// </summary>
        public static bool DrukujEtykiete(EtykietaPozycjiZlecenia et, ICechaKontrahentaERP[] cc, StacjaRobocza stacja, BazaProdukcji bPGT, decimal ilosc, bool pojedyncze, bool ponownyWydruk)
        {
            // The barcode is built before the per-piece change below, so it carries the full
            // quantity, truncated to int.
            var ean = new EAN13Etykiety(et, (int)ilosc);

            int liczbaEtykiet = 1;
            if (pojedyncze)
            {
                // Per-piece mode: 7.5 pieces gives 8 copies, each showing quantity 1. A reprint
                // prints only one copy.
                liczbaEtykiet = (int)Math.Ceiling(ilosc);
                ilosc = 1;

                if (ponownyWydruk)
                    liczbaEtykiet = 1;
            }


            //template
            string ss = Resources.Cyvavo_zawieszka602;
            // A database template, when one exists, replaces the built-in resource.
            if (ZawieszkaMHT != null)
                ss = ZawieszkaMHT;


            //podstaw wartości

            ss = ss.Replace("%SYMBOL%", et.TowarGT.Symbol.Replace("=", "&#61;"));
            // In the name, as in the symbol above, each '=' is written as the HTML character
            // reference for '='.
            ss = ss.Replace("%NAZWA%", et.TowarGT.Nazwa.Replace("=", "&#61;"));
            // The second '-'-separated part of NumerPelny fills %ZP% and the first fills %NR_ET%.
            // Example: 'E 5/9 - ZP1' gives 'ZP1' and 'E 5/9'. A NumerPelny without '-' makes the
            // index [1] throw.
            ss = ss.Replace("%ZP%", et.NumerPelny.Split('-')[1].Trim());

            ss = ss.Replace("%NR_ET%", et.NumerPelny.Split('-')[0].Trim());

            // Owner name comes from the customer feature whose Id equals the product's Fk01
            // extended field. It is '-' when there is not exactly one match, no features, or no
            // extended fields.
            if (cc != null && cc.Count() > 0 && et.TowarGT.PolaRozszerzone != null)
                ss = ss.Replace("%OWNER%", cc.Count(c => c.Id == et.TowarGT.PolaRozszerzone.Fk01) == 1 ? cc.First(c => c.Id == et.TowarGT.PolaRozszerzone.Fk01).Nazwa : "-");
            else ss = ss.Replace("%OWNER%", "-");

            // %ILE% shows the quantity truncated to int, which is 1 in per-piece mode.
            ss = ss.Replace("%ILE%", ((int)ilosc).ToString());

            // The barcode bitmap goes into the template as the text produced by NaString64_PNG.
            ss = ss.Replace("%%IMAGE%%", ean.CreateBitmap().NaString64_PNG());

            // The file path is a fresh temp file name with .mht appended, so each print writes to
            // its own file.
            string sciezka = Path.GetTempFileName() + ".mht";
            // The built-in template is written as UTF-8, and a database template with
            // Encoding.Default.
            ZapiszDoPliku(ss, sciezka, ZawieszkaMHT == null ? Encoding.UTF8 : Encoding.Default);

            // Page setup is rewritten before every print; its return value is not checked.
            UstawParametryDrukowania();


            if (!Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow)
            {
                // DrukujDokument only starts the browser loads. It returns false only when
                // creating the browser or navigating throws.
                if (!DrukujDokument(sciezka, liczbaEtykiet))
                {
                    if (stacja != null)
                    {
                        // The print outcome is stored on the label only when a station is given.
                        et.FlagaDrukowania = FlagaDrukowaniaEtykiety.BladDrukowania;
                        et.DataWydruku = bPGT.CzasSerwera(false);
                        et.StacjaRoboczaWydruku = stacja;
                        et.ZapiszTylkoFlagaDrukowaniaIStacjaIlosc(null);
                    }

                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Data = Program.BazaProdukcji.CzasSerwera(false), Nazwa = "DrukujEtykiete", Opis = "error 001 " + et.Id.ToString(), Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(Program.BazaProdukcji);
                    return false;
                }
                else
                {
                    if (stacja != null)
                    {
                        et.FlagaDrukowania = FlagaDrukowaniaEtykiety.Wydrukowano;
                        et.DataWydruku = bPGT.CzasSerwera(false);
                        et.StacjaRoboczaWydruku = stacja;
                        et.ZapiszTylkoFlagaDrukowaniaIStacjaIlosc(null);
                    }

                    // After a successful start, the message loop is pumped for about two seconds
                    // so the browser's DocumentCompleted handler, which prints, can run.
                    for (int i = 0; i < 200; i++)
                    {
                        Thread.Sleep(10);
                        Application.DoEvents();
                    }
                }
            }
            else
            {
                // Print-test mode marks the label as printed, then prints one copy whatever
                // liczbaEtykiet is, without checking the result.
                if (stacja != null)
                {
                    et.FlagaDrukowania = FlagaDrukowaniaEtykiety.Wydrukowano;
                    et.DataWydruku = bPGT.CzasSerwera(false);
                    et.StacjaRoboczaWydruku = stacja;
                    et.ZapiszTylkoFlagaDrukowaniaIStacjaIlosc(null);
                }
                DrukujDokument(sciezka, 1);
            }

            return true;
        }

        /// <summary>
        /// Same rendering as the label overload, but for a bare product. %ZP% and %NR_ET% become
        /// '-', the barcode comes from the product and the count, and no print status is stored. A
        /// failed start is logged with code 301 and the product id.
        /// </summary>
        public static bool DrukujEtykiete(ITowarERP tw, int iloscTw, ICechaKontrahentaERP[] cc, StacjaRobocza stacja, BazaProdukcji bPGT, bool pojedyncze)
        {
           var ean = new EAN13Etykiety(tw, iloscTw, Program.BazaProdukcji);

            int liczbaEtykiet = 1;
            if (pojedyncze)
            {
                // Per-piece mode prints iloscTw copies each showing 1; there is no reprint case
                // here.
                liczbaEtykiet = iloscTw;
                iloscTw = 1;
            }


            //template
            string ss = Resources.Cyvavo_zawieszka602;
            if (ZawieszkaMHT != null)
                ss = ZawieszkaMHT;


            //podstaw wartości

            ss = ss.Replace("%SYMBOL%", tw.Symbol.Replace("=", "&#61;"));
            ss = ss.Replace("%NAZWA%", tw.Nazwa.Replace("=", "&#61;"));
            ss = ss.Replace("%ZP%", "-");

            ss = ss.Replace("%NR_ET%", "-");

            if (cc != null && cc.Count() > 0 && tw.PolaRozszerzone != null)
                ss = ss.Replace("%OWNER%", cc.Count(c => c.Id == tw.PolaRozszerzone.Fk01) == 1 ? cc.First(c => c.Id == tw.PolaRozszerzone.Fk01).Nazwa : "-");
            else ss = ss.Replace("%OWNER%", "-");

            ss = ss.Replace("%ILE%", iloscTw.ToString());

            ss = ss.Replace("%%IMAGE%%", ean.CreateBitmap().NaString64_PNG());

            string sciezka = Path.GetTempFileName() + ".mht";
            ZapiszDoPliku(ss, sciezka, ZawieszkaMHT == null ? Encoding.UTF8 : Encoding.Default);

            UstawParametryDrukowania();


            if (!Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow)
            {
                if (!DrukujDokument(sciezka, liczbaEtykiet))
                {
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Data = Program.BazaProdukcji.CzasSerwera(false), Nazwa = "DrukujEtykiete", Opis = "error 301 " + tw.Id.ToString(), Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(Program.BazaProdukcji);
                    return false;
                }
                else
                {
                    for (int i = 0; i < 200; i++)
                    {
                        Thread.Sleep(10);
                        Application.DoEvents();
                    }
                }
            }
            else
            {
                DrukujDokument(sciezka, 1);
            }

            return true;
        }

        /// <summary>
        /// Wraps the product overload in the same default-printer switch as the batch printer, with
        /// about one second of pumping before and after printing. The overload's result is not
        /// checked, so this always returns true.
        /// </summary>
        private static bool WydrukujZawieszkePlaska(ITowarERP tw, int iloscTw)
        {
            string drukarka = "Godex ZX420i";
            if (Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow) drukarka = "Microsoft Print to PDF";
            string def;
            int dependents = 0;
            var sb = new StringBuilder(0);
            GetDefaultPrinter(sb, ref dependents);
            sb = new StringBuilder(dependents);
            GetDefaultPrinter(sb, ref dependents);
            def = sb.ToString();
            SetDefaultPrinter(drukarka);
            Application.DoEvents();

            for (int i = 0; i < 100; i++)
            {
                Thread.Sleep(10);
                Application.DoEvents();
            }

            try
            {
                // No customer features and no station are passed, so the owner shows '-' and no
                // print status is stored.
                DrukujEtykiete(tw, iloscTw, null, null, Program.BazaProdukcji, tw.Cechy.Any(c => c.CechaTowaru_Id == RI_ZP.Cyvavo_CechaPojedyncze));

                for (int i = 0; i < 100; i++)
                {
                    Thread.Sleep(10);
                    Application.DoEvents();
                }
            }
            finally
            {
                Application.DoEvents();

                for (int i = 0; i < 100; i++)
                {
                    Thread.Sleep(10);
                    Application.DoEvents();
                }
                Application.DoEvents();

                SetDefaultPrinter(def);
            }

            return true;
        }

        /// <summary>
        /// Prints a label for a sticker record. The barcode comes from the Naklejka itself, the
        /// quantity from the caller, and the template text from its TowarGT. A failed start is
        /// logged under DrukujEtykieteNaklejka with the product id.
        /// </summary>
        public static bool DrukujEtykiete(Naklejka nak, int iloscTw, ICechaKontrahentaERP[] cc, StacjaRobocza stacja, BazaProdukcji bPGT, bool pojedyncze)
        {
            var ean = new EAN13Etykiety(nak);

            int liczbaEtykiet = 1;
            if (pojedyncze)
            {
                liczbaEtykiet = iloscTw;
                iloscTw = 1;
            }


            //template
            string ss = Resources.Cyvavo_zawieszka602;
            if (ZawieszkaMHT != null)
                ss = ZawieszkaMHT;


            //podstaw wartości

            ss = ss.Replace("%SYMBOL%", nak.TowarGT.Symbol.Replace("=", "&#61;"));
            ss = ss.Replace("%NAZWA%", nak.TowarGT.Nazwa.Replace("=", "&#61;"));
            ss = ss.Replace("%ZP%", "-");

            ss = ss.Replace("%NR_ET%", "-");

            if (cc != null && cc.Count() > 0 && nak.TowarGT.PolaRozszerzone != null)
                ss = ss.Replace("%OWNER%", cc.Count(c => c.Id == nak.TowarGT.PolaRozszerzone.Fk01) == 1 ? cc.First(c => c.Id == nak.TowarGT.PolaRozszerzone.Fk01).Nazwa : "-");
            else ss = ss.Replace("%OWNER%", "-");

            ss = ss.Replace("%ILE%", iloscTw.ToString());

            ss = ss.Replace("%%IMAGE%%", ean.CreateBitmap().NaString64_PNG());

            string sciezka = Path.GetTempFileName() + ".mht";
            ZapiszDoPliku(ss, sciezka, ZawieszkaMHT == null ? Encoding.UTF8 : Encoding.Default);

            UstawParametryDrukowania();


            if (!Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow)
            {
                if (!DrukujDokument(sciezka, liczbaEtykiet))
                {
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Data = Program.BazaProdukcji.CzasSerwera(false), Nazwa = "DrukujEtykieteNaklejka", Opis = "error 301 " + nak.TowarGT.Id.ToString(), Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(Program.BazaProdukcji);
                    return false;
                }
                else
                {
                    for (int i = 0; i < 200; i++)
                    {
                        Thread.Sleep(10);
                        Application.DoEvents();
                    }
                }
            }
            else
            {
                DrukujDokument(sciezka, 1);
            }

            return true;
        }

        /// <summary>
        /// Same printer switch and timing as the product variant, but for a saved Naklejka; it also
        /// always returns true.
        /// </summary>
        private static bool WydrukujZawieszkePlaska(Naklejka nak, int iloscTw)
        {
            string drukarka = "Godex ZX420i";
            if (Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow) drukarka = "Microsoft Print to PDF";
            string def;
            int dependents = 0;
            var sb = new StringBuilder(0);
            GetDefaultPrinter(sb, ref dependents);
            sb = new StringBuilder(dependents);
            GetDefaultPrinter(sb, ref dependents);
            def = sb.ToString();
            SetDefaultPrinter(drukarka);
            Application.DoEvents();

            for (int i = 0; i < 100; i++)
            {
                Thread.Sleep(10);
                Application.DoEvents();
            }

            try
            {
                DrukujEtykiete(nak, iloscTw, null, null, Program.BazaProdukcji, nak.TowarGT.Cechy.Any(c => c.CechaTowaru_Id == RI_ZP.Cyvavo_CechaPojedyncze));

                for (int i = 0; i < 100; i++)
                {
                    Thread.Sleep(10);
                    Application.DoEvents();
                }
            }
            finally
            {
                Application.DoEvents();

                for (int i = 0; i < 100; i++)
                {
                    Thread.Sleep(10);
                    Application.DoEvents();
                }
                Application.DoEvents();

                SetDefaultPrinter(def);
            }

            return true;
        }

        /// <summary>
        /// Interactive printing of a product label. It prepares an unsaved hand-made Naklejka
        /// marked '(z ręki)' and places it at the highest-priority active WMS location chosen by
        /// product group. Then, depending on TowarPlaskiPoNowemu and the group, it asks for label
        /// kind, format, printer and quantity, saves the sticker and prints. przerwij is true on
        /// paths that printed, cancelled or failed here, and false on paths that end without
        /// printing anything here. The result is false only for other installations or when no
        /// location exists.
        /// </summary>
        public static bool DrukowanieEtykietyTowaru(ITowarERP tw, out bool przerwij)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                var nak = new Naklejka(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                {
                    Id = 0,
                    Buffor = null,
                    DataUtworzenia = DateTime.Now,
                    DataWydruku = DateTime.Now,
                    DokMagRuch = null,
                    DokumentGT = null,
                    DokumentNrPelny = "",
                    FlagaDrukowania = FlagaDrukowania.NONE,
                    Ilosc = 0,
                    KodDostawy = "",
                    Kontrahent = null,
                    NormaProdukcji = null,
                    Paleta = null,
                    Powiazania = "",
                    PozycjaDokumentu = null,
                    PozycjaZlecenia = null,
                    Pracownik = null,
                    Produkcja = null,
                    Przydzial = null,
                    Rodzaj = RodzajNaklejki.TowarPlaski,
                    StacjaRobocza = null,
                    Stanowisko = null,
                    StacjaRoboczaWydruku = null,
                    Status = StatusNaklejki.NONE,
                    TowarGT = tw,
                    Uwagi = "(z ręki)",
                    Uzytkownik = null,
                    UzytkownikGT = null,
                    Zlecenie = null,
                    WMS_DataStatusu = DateTime.Now
                };

                // The WMS quantity starts at 0 and is set to the entered count just before the
                // sticker is saved.
                nak.WMS_IloscPozostala = (decimal)0;
                nak.WMS_LokalizacjaWMS = null;
                nak.WMS_Magazyn_Id = 0;
                nak.WMS_PodPrzydzial = null;
                // Products with the CechaMasowaId feature get Masowy WMS status; all others get
                // Aktywny.
                nak.WMS_Status = tw.Cechy.Any(x => x.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) ? StatusWMS.Masowy : StatusWMS.Aktywny;



                LokalizacjaWMS[] ll = null;
                // Basket-group products pass the H5S and MagazynWyrobowH45 ids, and all other
                // products pass H5G and MagazynZapasowH5. Both use location kind PodElementy.
                LokalizacjaWMS.Wczytaj_WgHalaMagazynRodzaj(out ll, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, tw.GrupaTowaru_Id == RI_ZP.Cyvavo_GrupaKosze || tw.GrupaTowaru_Id == RI_ZP.Cyvavo_GrupaKosze2 ? RI_ZP.Cyvavo_H5S : RI_ZP.Cyvavo_H5G, tw.GrupaTowaru_Id == RI_ZP.Cyvavo_GrupaKosze || tw.GrupaTowaru_Id == RI_ZP.Cyvavo_GrupaKosze2 ? RI_ZP.Cyvavo_MagazynWyrobowH45 : RI_ZP.Cyvavo_MagazynZapasowH5, RodzajLokalizacjiWMS.PodElementy);
                // The highest Priorytet among active locations wins; OrderByDescending is stable,
                // so ties keep load order.
                var l = ll.Where(x => x.Status == StatusLokalizacjiWMS.Aktywna).OrderByDescending(x => x.Priorytet).FirstOrDefault();

                // No active location: nothing is printed, przerwij is false and the result is
                // false.
                if (l == null)
                {
                    przerwij = false;
                    return false;
                }
                else
                {
                    nak.WMS_LokalizacjaWMS = l;
                    nak.WMS_Magazyn_Id = l.Magazyn1_Id;
                    try
                    {
                        // In the newer mode the user first picks WMS or Informacyjna. Informacyjna
                        // returns at once with przerwij false, and closing the dialog without a
                        // choice ends with przerwij true.
                        if (Ustawienia.Handler.ParametryOgolne.TowarPlaskiPoNowemu)
                        {
                            using (var diagOpcja = new adInputListBox<string>())
                            {
                                if (diagOpcja.ShowDialog("Rodzaj etykiety", "Wybierz rodzaj etykiety:", new[] { "WMS", "Informacyjna" }, "", "WMS") == DialogResult.OK && diagOpcja.ResultValue != null)
                                {
                                    if (diagOpcja.ResultValue == "Informacyjna")
                                    {
                                        przerwij = false;
                                        return true;
                                    }
                                }
                                else
                                {
                                    przerwij = true;
                                    return true;
                                }
                            }
                        }

                        // Basket-group products may instead get a hanging label. 'Zawieszka'
                        // prints it here, and 'Naklejka' falls through to the code below.
                        if (tw.GrupaTowaru_Id == RI_ZP.Cyvavo_GrupaKosze || tw.GrupaTowaru_Id == RI_ZP.Cyvavo_GrupaKosze2)
                        {
                            using (var sc = new adKontrolki.Okna.adInputListBox<string>())
                            {
                                if (sc.ShowDialog("Format wydruku", "Wybierz format wydruku:", new string[] { "Zawieszka", "Naklejka" }, "", "Zawieszka") == DialogResult.OK && sc.ResultValue != null)
                                {
                                    if (sc.ResultValue == "Zawieszka")
                                    {
                                        using (var inp = new adInputNumericBox())
                                        {
                                            // The entered value is truncated to int before it is
                                            // used as a count.
                                            if (inp.ShowDialog("Drukowanie etykiety towaru", "Podaj ilość", 0, 0, 99999, 0, 1) == DialogResult.OK)
                                            {
                                                // The older mode prints straight from the product
                                                // without saving a sticker. The newer mode saves the
                                                // Naklejka first and prints only when that save
                                                // succeeds.
                                                if (!Ustawienia.Handler.ParametryOgolne.TowarPlaskiPoNowemu)
                                                {
                                                    if (WydrukujZawieszkePlaska(tw, (int)inp.ResultValue))
                                                        MessageBox.Show("Przesłano do drukarki", "Drukowanie zawieszki towaru", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    else MessageBox.Show("Wystąpił błąd podczas drukowania.", "Drukowanie zawieszki towaru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                                else
                                                {
                                                    nak.Ilosc = (int)inp.ResultValue;
                                                    nak.WMS_IloscPozostala = (int)inp.ResultValue;

                                                    if (nak.Zapisz(Program.BazaProdukcji))
                                                    {
                                                        if (WydrukujZawieszkePlaska(nak, (int)inp.ResultValue))
                                                            MessageBox.Show("Przesłano do drukarki", "Drukowanie zawieszki towaru", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                        else MessageBox.Show("Wystąpił błąd podczas drukowania.", "Drukowanie zawieszki towaru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }
                                                }
                                                przerwij = true;
                                                return true;
                                            }
                                            // Cancelling the quantity dialog also ends with
                                            // przerwij true.
                                            przerwij = true;
                                            return true;
                                        }
                                    }

                                    // Choosing 'Naklejka' in the older mode returns with przerwij
                                    // false. In the newer mode it continues to the printer dialog
                                    // below.
                                    if (!Ustawienia.Handler.ParametryOgolne.TowarPlaskiPoNowemu)
                                    {
                                        przerwij = false;
                                        return true;
                                    }
                                }
                                else
                                {
                                    przerwij = true;
                                    return true;
                                }
                            }
                        }

                        // Newer mode: printer choice, quantity, save, then printing through
                        // ParametryBibliotekiPlikow.DrukujEtykieteNaklejki with the WzorEtykietyWP
                        // pattern and the chosen printer name.
                        if (Ustawienia.Handler.ParametryOgolne.TowarPlaskiPoNowemu)
                        {
                            // In print-test mode the || in the condition below short-circuits, so
                            // the printer dialog is not shown.
                            if (Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow)
                            {
                                using (var frm = new adInputListBox<string>())
                                {
                                    if (Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow || frm.ShowDialog("Drukowanie etykiety towaru", "Wybierz drukarkę", Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).ToArray(), "(wybierz)", Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).Count() == 0 ? null : Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).First()) == DialogResult.OK && frm.ResultValue.Length > 0)
                                    {
                                        using (var inp = new adInputNumericBox())
                                        {
                                            if (inp.ShowDialog("Drukowanie etykiety towaru", "Podaj ilość", 0, 0, 99999, 0, 1) == DialogResult.OK)
                                            {
                                                nak.Ilosc = (int)inp.ResultValue;
                                                nak.WMS_IloscPozostala = (int)inp.ResultValue;


                                                if (nak.Zapisz(Program.BazaProdukcji))
                                                {
                                                    string error = "";
                                                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykieteNaklejki(out error, nak, (int)inp.ResultValue, Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP, frm.ResultValue, Program.BazaProdukcji))
                                                        MessageBox.Show("Przesłano do drukarki", "Drukowanie etykiety towaru", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    else MessageBox.Show("Wystąpił błąd podczas drukowania. Error: " + error, "Drukowanie etykiety towaru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                using (var frm = new adInputListBox<string>())
                                {
                                    // The list offers label printers when the WzorEtykietyWP
                                    // pattern is of kind LABEL_DYMO, and all local printers
                                    // otherwise. The preselected entry is the first label printer,
                                    // if any.
                                    if (frm.ShowDialog("Drukowanie etykiety towaru", "Wybierz drukarkę", Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP != null && Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP.Rodzaj == RodzajWzoruWydruku.LABEL_DYMO ? Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).ToArray() : Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarki, "(wybierz)", Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).Count() == 0 ? null : Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).First()) == DialogResult.OK)
                                    {
                                        // An empty printer choice prints nothing but still ends
                                        // with przerwij true.
                                        if (frm.ResultValue.Length > 0)
                                        {
                                            using (var inp = new adInputNumericBox())
                                            {
                                                if (inp.ShowDialog("Drukowanie etykiety towaru", "Podaj ilość", 0, 0, 99999, 0, 1) == DialogResult.OK)
                                                {
                                                    nak.Ilosc = (int)inp.ResultValue;
                                                    nak.WMS_IloscPozostala = (int)inp.ResultValue;


                                                    if (nak.Zapisz(Program.BazaProdukcji))
                                                    {
                                                        string error = "";
                                                        if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykieteNaklejki(out error, nak, (int)inp.ResultValue, Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP, frm.ResultValue, Program.BazaProdukcji))
                                                            MessageBox.Show("Przesłano do drukarki", "Drukowanie etykiety towaru", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                        else MessageBox.Show("Wystąpił błąd podczas drukowania. Error: " + error, "Drukowanie etykiety towaru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Every path that reaches this point in the newer mode ends with
                            // przerwij true, whether or not anything was printed.
                            przerwij = true;
                            return true;
                        }

                        // Older mode for products outside the basket groups: nothing is printed
                        // here and przerwij is false.
                        przerwij = false;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Any exception, including those from the dialogs or the printing, is
                        // logged and the job counts as done with przerwij true.
                        new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Data = Program.BazaProdukcji.CzasSerwera(false), Nazwa = "DrukowanieEtykietyTowaru", Opis = "Error" + ex.Message, Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(null);
                        przerwij = true;
                        return true;
                    }
                }
            }
            else
            {
                przerwij = false;
                return false;
            }
        }
        /// <summary>
        /// Printing for an existing Naklejka. Basket-group products are offered Zawieszka or
        /// Naklejka. Zawieszka prints here with the sticker's Ilosc truncated to int and ends with
        /// przerwij true, and cancelling also gives true. All other cases give przerwij false, and
        /// the result is false only for other installations.
        /// </summary>
        public static bool DrukowanieEtykietyTowaru(Naklejka nak, out bool przerwij)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                try
                {
                    if (nak.TowarGT.GrupaTowaru_Id == RI_ZP.Cyvavo_GrupaKosze || nak.TowarGT.GrupaTowaru_Id == RI_ZP.Cyvavo_GrupaKosze2)
                    {
                        using (var sc = new adKontrolki.Okna.adInputListBox<string>())
                        {
                            if (sc.ShowDialog("Format wydruku", "Wybierz format wydruku:", new string[] { "Zawieszka", "Naklejka" }, "", "Zawieszka") == DialogResult.OK && sc.ResultValue != null)
                            {
                                if (sc.ResultValue == "Zawieszka")
                                {
                                    if (WydrukujZawieszkePlaska(nak, (int)nak.Ilosc))
                                        MessageBox.Show("Przesłano do drukarki", "Drukowanie zawieszki towaru", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    else MessageBox.Show("Wystąpił błąd podczas drukowania.", "Drukowanie zawieszki towaru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    przerwij = true;
                                    return true;
                                }
                            }
                            else
                            {
                                przerwij = true;
                                return true;
                            }
                        }
                    }

                    przerwij = false;
                    return true;
                }
                catch (Exception ex)
                {
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Data = Program.BazaProdukcji.CzasSerwera(false), Nazwa = "DrukowanieEtykietyTowaruNak", Opis = "Error" + ex.Message, Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(null);
                    przerwij = true;
                    return true;
                }
            }
            else
            {
                przerwij = false;
                return false;
            }
        }


        //FUNCKJE DRUKOWANIA
        private static bool UstawParametryDrukowania()
        {
            try
            {
                //mozna odrazu przypisac do value, ale ma podpisy i marginesy
                string regPath = "Software\\Microsoft\\Internet Explorer\\PageSetup";
                // Opens the current user's browser page-setup key for writing. It sets an empty
                // font, header and footer, small margins, background printing on and shrink-to-fit
                // off. OpenSubKey returns null when the key is absent, so the first SetValue
                // throws and false is returned.
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(regPath, true);
                regKey.SetValue("font", "");//czcionka
                regKey.SetValue("footer", "");//podstawa strony
                regKey.SetValue("header", "");//nagłówek strony
                regKey.SetValue("margin_bottom", "0.1");//margines dolny
                regKey.SetValue("margin_left", "0.39");//margines lewy
                regKey.SetValue("margin_right", "0.1");//margines prawy
                regKey.SetValue("margin_top", "0.6");//margines górny
                regKey.SetValue("Print_Background", "yes");//tło
                regKey.SetValue("Shrink_To_Fit", "no");//dopasuj do rozmiaru
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static void ZapiszDoPliku(string text, string sciezka, Encoding enc)
        {
            // FileMode.Create overwrites any existing file at the path.
            FileStream fs = new FileStream(sciezka, FileMode.Create, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs, enc);
            sw.Write(text);
            // Closing the writer flushes the encoded text. With Encoding.UTF8 the file starts with
            // a byte-order mark.
            sw.Close();
            fs.Close();
        }

        private static void ZapiszDoPliku(string text, string sciezka)
        {
            // Uses UTF-8 as the encoding.
            ZapiszDoPliku(text, sciezka, Encoding.UTF8);
        }

        private static bool DrukujDokument(string sciezka, int kopii)
        {
            // Each copy gets its own WebBrowser. Printing happens later in PrintDocument when the
            // page finishes loading, so this loop only starts the loads.
            for (int copy = 0; copy < kopii; copy++)
            {
                try
                {
                    System.Windows.Forms.WebBrowser wb = new System.Windows.Forms.WebBrowser();
                    // The handler prints and then disposes the browser, so each control is
                    // released once its page has loaded.
                    wb.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(PrintDocument);
                    //Navigate to the page you want printed
                    wb.Url = new Uri(sciezka);

                    try
                    {
                        // Exceptions from the message pump are swallowed, so they do not count as
                        // a failed start.
                        Application.DoEvents();
                    }
                    catch
                    {
                    }
                    // With one copy the method returns right after the first pump. With more, each
                    // copy is followed by about one second of pumping before the next browser is
                    // created.
                    if (kopii > 1)
                    {
                        for (int i = 0; i < 100; i++)
                        {
                            Thread.Sleep(10);
                            Application.DoEvents();
                        }
                    }
                    else return true;
                }
                catch
                {
                    // Only an exception while creating the browser or setting its Url reaches
                    // here; later copies are then not started.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs on DocumentCompleted of a browser created in DrukujDokument. Print sends the loaded
        /// page to the Windows default printer, which is why the callers switch it first.
        /// </summary>
        private static void PrintDocument(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
        {
            // Print the document now that it is fully loaded.
            System.Windows.Forms.WebBrowser wb = (System.Windows.Forms.WebBrowser)sender;
            wb.Print();
            // The browser is disposed right after Print is called on it.
            wb.Dispose();
        }
    }
}
