/*
 * Holds installation-specific routines that tie logistics order lines (ZL lines, read through
 * CyvavoBazaGTExt) to production orders through their RI1000 and RI1001 elements.
 * ZmienionoDateNaPozycjiZL copies line due dates onto production positions or onto order dates.
 * OdepnijPozycjeOdProdukcji, DotowarujPozycjeZMWZ and AnulowaniePozycjiZL detach, top up or cancel
 * lines, and issue MM stock moves between the two warehouses named in RI_ZP; when a later database
 * save fails, the MM is deleted again. Zlecenie_AnulujPozycje and NormyProdukcji_Przygotuj act
 * only when Rozwiazania.OBECNY_NIP matches its configured constant, and NaprawMontaz rewrites an
 * assembly's RW and PW documents through COM objects. All routines share the static Program
 * databases and Ustawienia.Handler, and most report outcomes through LogSerwisowy entries and an
 * err string rather than through exceptions.
 */
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using zenmeLor;
using adWspolne;
using InsERT;
using MontazystaZalneTec.Baza.Encje;
using Produkcja.SferaSubiekt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.IndywidualneRozwiazania.Cyvavo
{
    /// <summary>
    /// Has no fields of its own: every member reads and writes through the static Program database
    /// handles and Ustawienia.Handler, so each call depends on those being set up and on the user
    /// selected there.
    /// </summary>
    public static class RI_NV
    {
        /// <summary>
        /// Reacts to changed dates on ZL lines given by id. With ObslugaTerminowPozycji on, each
        /// outstanding line's ZTTermin date is copied onto one matching production position and its
        /// sub-positions. Otherwise each affected production order gets the earliest
        /// TerminRealizacji of its ZL documents. Ids of 0 are logged and then ignored. A service
        /// log records the ids and the positions changed. Exceptions are caught and logged, so the
        /// caller never sees a failure.
        /// </summary>
        public static void ZmienionoDateNaPozycjiZL(int[] lp_Ids)
        {
            try
            {
                // A 0 among the ids is recorded as an "error 666" service log before any
                // processing. The zeros are filtered out when elements are loaded, so the
                // remaining ids still run, and a failure to write this log is swallowed.
                if(lp_Ids.Contains(0))
                {
                    try
                    {
                        new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            Data = Program.BazaProdukcji.CzasSerwera(false),
                            Nazwa = "ZmienionoDateNaPozycjiZL2",
                            Opis = "error 666 " + (lp_Ids == null ? "null" : string.Join(", ", lp_Ids.Select(x => x.ToString()))) + Environment.NewLine,
                            Rodzaj = RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                            Serwisant = null,
                            Status = StatusLoguSerwisowego.Brak
                        }.Zapisz(Program.BazaProdukcji);
                    }
                    catch
                    {

                    }
                }
                // Collects one "; poz.Id: ... (date);" fragment for each updated position or
                // sub-position. It is appended to the final "wynik" log, so the log shows which
                // positions received which date.
                string logInfo = "";
                if (Ustawienia.Handler.ParametryOgolne.ObslugaTerminowPozycji)
                {
                    ZlecenieElement[] zls = null;
                    // Loads the production elements linked to the given ZL line ids. When nothing
                    // loads, no dates change and only the final log is written.
                    if (
                        ZlecenieElement.Wczytaj_WgIdsPozycjiDokGT(out zls, 
                            lp_Ids.Where(x=>x!=0).ToArray(), 
                            Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        && zls != null
                        && zls.Count() > 0)
                    {
                        // Collects the distinct production orders touched by the loaded elements,
                        // deduplicated by Zlecenie_Id, so an order with several linked lines is
                        // processed once. The Zlecenie of the first element seen for that order is
                        // the one kept.
                        List<Zlecenie> zestaw = new List<Zlecenie>();
                        foreach (var el in zls)
                        {
                            if(zestaw.Count(z => z.Id == el.Zlecenie_Id) == 0) zestaw.Add(el.Zlecenie);
                        }
                        foreach (var z in zestaw)
                        {
                            // Loads every ZL line behind the order's RI1000 elements, not only the
                            // ids passed in, so every outstanding line of that order takes part in
                            // the matching.
                            if(CyvavoBazaGTExt.PobierzPozycjeZL(Program.BazaMagazyn, out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] pozycjeTeZetkowe, z.Elementy.Where(e=>e.Rodzaj == RodzajElementu.RI1000).Select(e=>e.PozycjaDokGT_Id).ToArray())
                                && pozycjeTeZetkowe != null
                                && pozycjeTeZetkowe.Count() > 0)
                            {
                                // Keeps only lines still short of their stock quantity, because
                                // fully ready lines need no production date. Their outstanding
                                // amount, IloscMag - IloscGotowa, drives the matching below.
                                pozycjeTeZetkowe = pozycjeTeZetkowe.Where(p => p.IloscGotowa < p.IloscMag).ToArray();
                                // Working pool of the order's positions, copied so that removals
                                // do not touch z.Pozycje. A position leaves the pool once it is
                                // matched, so it can take only one date per run.
                                List<PozycjaZlecenia> pozycje = new List<PozycjaZlecenia>(z.Pozycje.ToArray());
                                // Drops positions already produced, where labels in the listed
                                // statuses have an Ilosc sum at least equal to Ilosc_Zlecenia. For
                                // example, labels of 4 and 6 against Ilosc_Zlecenia 10 remove the
                                // position, while a single label of 4 keeps it.
                                pozycje.RemoveAll(x => x.Etykiety.Where(q => q.Status == StatusEtykietaPozycjiZlecenia.CzekaNaKontroleJakosci
                                    || q.Status == StatusEtykietaPozycjiZlecenia.Sprawdzone
                                    || q.Status == StatusEtykietaPozycjiZlecenia.OdstawionePrzezWozek
                                    || q.Status == StatusEtykietaPozycjiZlecenia.OdstawionePrzezWozek).Sum(q=>q.Ilosc) >= x.Ilosc_Zlecenia);
                                // Cancelled positions never receive a date.
                                pozycje.RemoveAll(x => x.Anulowana);
                                // Lines are taken earliest ZTTermin date first, with Id breaking
                                // ties, so the line due first claims the earliest-scheduled
                                // matching position.
                                foreach (var lp in pozycjeTeZetkowe.OrderBy(x=>x.ZTTermin.Date).ThenBy(x=>x.Id))
                                {
                                    // A position matches a line when it has the same product and
                                    // its Ilosc_Zlecenia equals the line's outstanding amount
                                    // exactly. A line with IloscMag 10 and IloscGotowa 4 matches
                                    // only positions for 6. A line with no match is left
                                    // unchanged.
                                    if (pozycje.Any(x => x.IdTw_Sub == lp.TowarId
                                                        && x.Ilosc_Zlecenia == (lp.IloscMag - lp.IloscGotowa)))
                                    {
                                        // Among several matches, the one with the earliest
                                        // TerminRealizacji date wins, then the lowest Id.
                                        PozycjaZlecenia poz = pozycje.Where(x => x.IdTw_Sub == lp.TowarId
                                                        && x.Ilosc_Zlecenia == (lp.IloscMag - lp.IloscGotowa))
                                                        .OrderBy(x => x.TerminRealizacji().Date)
                                                        .ThenBy(x => x.Id).First();
                                        // Only the date part of ZTTermin is stored, and
                                        // ZapiszTylkoTermin saves just that field.
                                        poz.TerminPozycji = lp.ZTTermin.Date;
                                        poz.ZapiszTylkoTermin();
                                        // Removing the matched position keeps a later line with
                                        // the same product and amount from claiming it again.
                                        pozycje.Remove(poz);
                                        // Building the log fragment is wrapped, so a failure there
                                        // never stops the update loop.
                                        try
                                        {
                                            logInfo += "; poz.Id: " + poz.Id.ToString() + " (" + poz.TerminPozycji.Value.DataPL()+ ");";
                                        }
                                        catch
                                        {

                                        }
                                        // Sub-positions, whose NadPozycjaZlecenia_Id equals the
                                        // matched position, get the same date. Only those still in
                                        // the pool are updated, so sub-positions already produced,
                                        // cancelled or matched earlier keep their dates. Each one
                                        // is removed from the pool after saving.
                                        var pods = pozycje.Where(q => q.NadPozycjaZlecenia_Id == poz.Id).ToArray();
                                        foreach (var pod in pods)
                                        {
                                            pod.TerminPozycji = lp.ZTTermin.Date;
                                            pod.ZapiszTylkoTermin();
                                            pozycje.Remove(pod);
                                            try
                                            {
                                                logInfo += "; pod.Id: " + pod.Id.ToString() + " (" + pod.TerminPozycji.Value.DataPL() + ");";
                                            }
                                            catch
                                            {

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without per-position dates, the date goes on the production order itself
                    // instead.
                    ZlecenieElement[] zls = null;
                    if (ZlecenieElement.Wczytaj_WgIdsPozycjiDokGT(out zls,
                            lp_Ids.Where(x => x != 0).ToArray(),
                            Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        && zls != null
                        && zls.Count() > 0)
                    {
                        List<Zlecenie> zestaw = new List<Zlecenie>();
                        foreach (var el in zls)
                        {
                            if (zestaw.Count(z => z.Id == el.Zlecenie_Id) == 0) zestaw.Add(el.Zlecenie);
                        }
                        foreach (var z in zestaw)
                        {
                            if (CyvavoBazaGTExt.PobierzPozycjeZL(Program.BazaMagazyn, out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] pozycjeTeZetkowe, z.Elementy.Where(e => e.Rodzaj == RodzajElementu.RI1000).Select(e => e.PozycjaDokGT_Id).ToArray())
                                && pozycjeTeZetkowe != null
                                && pozycjeTeZetkowe.Count() > 0)
                            {
                                pozycjeTeZetkowe = pozycjeTeZetkowe.Where(p => p.IloscGotowa < p.IloscMag).ToArray();
                                // Loads the ZL documents of the outstanding lines. Documents
                                // without TerminRealizacji are ignored, and when none has one the
                                // order date stays as it is.
                                var dokumenty = new IDokumentERP[0];
                                if (Program.BazaMagazyn.Dokumenty.PobierzDokumenty(
                                    out dokumenty,
                                    pozycjeTeZetkowe.Select(p => p.ZlecenieLogistyczneId).ToArray(),
                                    out _)
                                    && dokumenty != null
                                    && dokumenty.Any(d => d.TerminRealizacji.HasValue))
                                {
                                    // The order takes the earliest TerminRealizacji among those
                                    // documents, date part only: documents due on the 12th and the
                                    // 9th give the 9th. ZapiszTylkoDrobneZmiany then saves it.
                                    z.Termin = dokumenty
                                        .Where(d => d.TerminRealizacji.HasValue)
                                        .Select(d => d.TerminRealizacji).Min().Value.Date;
                                    z.ZapiszTylkoDrobneZmiany();
                                }
                            }
                        }
                    }
                }
                // Written on every run that gets this far, with status Brak, listing the ids and
                // the collected logInfo.
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Id = 0,
                    Data = Program.BazaProdukcji.CzasSerwera(false),
                    Nazwa = "ZmienionoDateNaPozycjiZL2",
                    Opis = "wynik " + (lp_Ids == null ? "null" : string.Join(", ", lp_Ids.Select(x => x.ToString()))) + Environment.NewLine + logInfo,
                    Rodzaj = RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                    Serwisant = null,
                    Status = StatusLoguSerwisowego.Brak
                }.Zapisz(Program.BazaProdukcji);
            }
            catch(Exception ex)
            {
                // Any exception above ends up here as an "error 000" log with DoWyslania status. A
                // failure to write that log is swallowed as well, so nothing is thrown from this
                // catch.
                try
                {
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        Data = Program.BazaProdukcji.CzasSerwera(false),
                        Nazwa = "ZmienionoDateNaPozycjiZL2",
                        Opis = "error 000 " + (lp_Ids == null ? "null" : string.Join(", ", lp_Ids.Select(x => x.ToString()))) + Environment.NewLine + ex.Message,
                        Rodzaj = RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                        Serwisant = null,
                        Status = StatusLoguSerwisowego.DoWyslania
                    }.Zapisz(Program.BazaProdukcji);
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Public check for callers that do not need the loaded entities. It returns the private
        /// overload's result and err, and drops the ZL line and elements that overload loads.
        /// </summary>
        public static bool CzyMoznaOdpiacPozycjeOdProdukcji(int lp_Id, out string err)
        {
            if(CzyMoznaOdpiacPozycjeOdProdukcji(lp_Id, out err, out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja lp, out ZlecenieElement ri1000, out ZlecenieElement ri1001))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Moves the line's quantity already marked as ready back from the dispatch warehouse to the
        /// finished-goods warehouse with an MM. A ready quantity of zero needs no MM and leaves
        /// documentId 0.
        /// </summary>
        static bool ZwrocGotoweMM(out string err, out int documentId, ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja lp, ITowarERP lpTowarERP, IDokumentERP dokumentZL, InsERT.Navireo navireo)
        {
            // Both outs are set before the short-circuit, so a zero ready quantity returns true
            // with an empty err and documentId 0. The RI1000-only branch of
            // OdepnijPozycjeOdProdukcji relies on documentId 0 to know there is no MM to delete.
            err = "";
            documentId = 0;
            return lp.IloscGotowa.NaDecimal() == 0 ||
                Sfera.WystawMM(out err, out documentId,
                                out string wystawionoDokNr,
                                null, null,
                                new Tuple<ITowarERP, decimal>[] { new Tuple<ITowarERP, decimal>(lpTowarERP, lp.IloscGotowa.NaDecimal()) },
                                RI_ZP.Cyvavo_MagazynOdprawH45,
                                RI_ZP.Cyvavo_MagazynWyrobowH45,
                                "Anulowanie pozycji z: " + (dokumentZL == null ? "(usunięty)" : dokumentZL.NrPelny),
                                false, true,
                                navireo, 0);
        }
        /// <summary>
        /// Detaches one ZL line from production once CzyMoznaOdpiacPozycjeOdProdukcji allows it.
        /// The MM that moves the stock back is issued first and the database changes follow. If
        /// those changes fail, UsunDokument deletes the MM to undo the stock move. Returns true,
        /// with err empty, only when both the MM step and the database changes succeed.
        /// </summary>
        public static bool OdepnijPozycjeOdProdukcji(int lp_Id, InsERT.Navireo navireo, out string err)
        {
            // err starts empty because the finally block reads it on every exit, both to build the
            // log text and to choose the log status.
            err = "";
            try
            {
                if (CzyMoznaOdpiacPozycjeOdProdukcji(lp_Id, out err, out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja lp, out ZlecenieElement ri1000, out ZlecenieElement ri1001)
                    && lp != null)
                {
                    ITowarERP lpTowarERP;
                    // If the line's product cannot be loaded from the ERP, the method returns
                    // false with whatever err PobierzTowar left.
                    if (Program.BazaMagazyn.Towary.PobierzTowar(out lpTowarERP, out err, lp.TowarId)
                        && lpTowarERP != null)
                    {
                        IDokumentERP dokumentZL;
                        // The result of this call is not checked. A missing document leaves
                        // dokumentZL null, and the MM description then says "(usunięty)" instead
                        // of a document number.
                        Program.BazaMagazyn.Dokumenty.PobierzDokument(out dokumentZL, out err, lp.ZlecenieLogistyczneId);
                        // Case with no production elements: only the ready quantity has to go back
                        // before the line is unlocked and zeroed.
                        if (ri1000 == null && ri1001 == null)
                        {
                            int documentId = 0;
                            if (ZwrocGotoweMM(out err, out documentId, lp, lpTowarERP, dokumentZL, navireo))
                            {
                                if (CyvavoBazaGTExt.OdblokujIWyzerujPozycjeZL(lp))
                                {
                                    err = "";
                                    return true;
                                }
                                else
                                {
                                    // Undoes the MM when the line could not be unlocked and
                                    // zeroed.
                                    Sfera.UsunDokument(navireo, documentId, true);
                                    err = "Błąd zapisu danych do bazy ";
                                    return false;
                                }
                            }
                            else
                            {
                                err = "Błąd wystawiania dokumentu MM, " + err;
                                return false;
                            }
                        }
                        else if (ri1000 != null && ri1001 == null)
                        {
                            // RI_1000 on its own can be removed only while nothing has been
                            // realised on it. Any quantity already marked as ready is moved back
                            // with an MM first.
                            if (ri1000.Zrealizowano == 0)
                            {
                                int documentId = 0;
                                if (ZwrocGotoweMM(out err, out documentId, lp, lpTowarERP, dokumentZL, navireo))
                                {
                                    // The line reset and the RI1000 removal must both succeed, and
                                    // && stops at the first failure.
                                    if (CyvavoBazaGTExt.OdblokujIWyzerujPozycjeZL(lp)
                                        && ZlecenieElement.Usun(Program.BazaProdukcji, ri1000.Id))
                                    {
                                        err = "";
                                        return true;
                                    }
                                    else
                                    {
                                        // documentId is 0 when ZwrocGotoweMM skipped the MM for a
                                        // zero ready quantity, and then there is nothing to
                                        // delete.
                                        if (documentId != 0) Sfera.UsunDokument(navireo, documentId, true);
                                        err = "Błąd zapisu danych do bazy ";
                                        return false;
                                    }
                                }
                                else
                                {
                                    err = "Błąd wystawiania dokumentu MM, " + err;
                                    return false;
                                }
                            }
                            else
                            {
                                err = "Nie można odłączyć pozycji.";
                                return false;
                            }
                        }
                        else
                        {
                            // Both elements exist here. The check lets this case through only when
                            // RI1000 has Zrealizowano 0 or the same Zrealizowano as RI1001. The MM
                            // quantity comes from ri1001.Zrealizowano, not from the line's
                            // IloscGotowa. After that the line is reset and both elements are
                            // removed.
                            int documentId = 0;
                            if (Sfera.WystawMM(out err, out documentId,
                                                out string wystawionoDokNr,
                                                null, null,
                                                new Tuple<ITowarERP, decimal>[] { new Tuple<ITowarERP, decimal>(lpTowarERP, ri1001.Zrealizowano) },
                                                RI_ZP.Cyvavo_MagazynOdprawH45,
                                                RI_ZP.Cyvavo_MagazynWyrobowH45,
                                                "Anulowanie pozycji z: " + (dokumentZL == null ? "(usunięty)" : dokumentZL.NrPelny),
                                                false, true,
                                                navireo, 0))
                            {
                                if (CyvavoBazaGTExt.OdblokujIWyzerujPozycjeZL(lp)
                                    && ZlecenieElement.Usun(Program.BazaProdukcji, ri1000.Id)
                                    && ZlecenieElement.Usun(Program.BazaProdukcji, ri1001.Id))
                                {
                                    err = "";
                                    return true;
                                }
                                else
                                {
                                    // Undoes the MM when resetting the line or removing either
                                    // element fails.
                                    Sfera.UsunDokument(navireo, documentId, true);
                                    err = "Błąd zapisu danych do bazy ";
                                    return false;
                                }
                            }
                            else
                            {
                                err = "Błąd wystawiania dokumentu MM, " + err;
                                return false;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                // Runs on every exit, including the early returns. It logs the line id, the
                // operator name of the passed session object and the final err. An empty err gives
                // status Brak; any other value gives DoWyslania.
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Id = 0,
                    Data = Program.BazaProdukcji.CzasSerwera(false),
                    Nazwa = "OdepnijPozycjeOdProdukcji",
                    Opis = "Wywołano OdepnijPozycjeOdProdukcji na " + lp_Id.ToString() + ", przez: " + ((_Navireo)navireo).OperatorNazwa + " - " + err,
                    Rodzaj = RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                    Serwisant = null,
                    Status = err == "" ? StatusLoguSerwisowego.Brak : StatusLoguSerwisowego.DoWyslania
                }.Zapisz(Program.BazaProdukcji);
            }
        }
        /// <summary>
        /// Always returns false with an empty err, whatever the id.
        /// </summary>
        public static bool CzyMoznaWycofacPozycjeZProdukcji(int lp_Id, out string err)
        {

            err = "";
            return false;
        }
        /// <summary>
        /// Like the method above, it always returns false with an empty err and changes nothing.
        /// </summary>
        public static bool WycofajPozycjeZProdukcji(int lp_Id, out string err)
        {
            err = "";
            return false;
        }
        /// <summary>
        /// Tops up locked ZL lines to full readiness from stock, after the user confirms in
        /// F_BrakiDotowarowania. It sets each line's IloscGotowa to IloscMag and closes each RI1000
        /// element at its realised amount. It then issues one MM for the missing quantities, in the
        /// direction opposite to ZwrocGotoweMM. Exceptions are logged and returned in err.
        /// </summary>
        public static bool DotowarujPozycjeZMWZ(int[] lp_Ids, InsERT.Navireo navireo, out string err)
        {
            try
            {
                // Duplicates are removed first, so the count comparison below sets distinct ids
                // against the loaded lines.
                lp_Ids = lp_Ids.Distinct().ToArray();
                if (lp_Ids.Count() <= 0)
                {
                    err = "Niewybrano żadnej pozycji ZL";
                    return false;
                }
                // Every requested id must load. If fewer lines come back than there are distinct
                // ids, the whole operation fails without changes.
                if (CyvavoBazaGTExt.PobierzPozycjeZL(Program.BazaMagazyn, out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] pozycjeZL, lp_Ids)
                    && pozycjeZL.Count() == lp_Ids.Count())
                {
                    // Only locked lines that are not yet fully ready can be topped up. When none
                    // remain, an error is returned.
                    pozycjeZL = pozycjeZL.Where(p => p.Zablokowane && p.IloscGotowa < p.IloscMag).ToArray();
                    if (pozycjeZL.Count() > 0)
                    {
                        ZlecenieElement[] pozycjeZPOs = null;
                        // Each remaining line needs an RI1000 element: the number of RI1000
                        // elements loaded must equal the number of lines, or nothing is changed.
                        if (ZlecenieElement.Wczytaj_WgIdsPozycjiDokGT(out pozycjeZPOs,
                            pozycjeZL.Select(p => p.Id).ToArray(),
                            Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            && pozycjeZPOs != null
                            && pozycjeZPOs.Count(e => e.Rodzaj == RodzajElementu.RI1000) == pozycjeZL.Count())
                        {
                            pozycjeZPOs = pozycjeZPOs.Where(e => e.Rodzaj == RodzajElementu.RI1000).ToArray();
                            // Any result other than OK returns false with an empty err, so a user
                            // cancel shows no message.
                            if (F_BrakiDotowarowania.PopUp(pozycjeZL) == DialogResult.OK)
                            {
                                //dotowaruj
                                // Towar_Id iloscGotowa
                                List<Tuple2<ITowarERP, decimal>> toWystaw = new List<Tuple2<ITowarERP, decimal>>();
                                foreach (var lp in pozycjeZL)
                                {
                                    if (toWystaw.Count(t => t.Item1.Id == lp.TowarId) == 0)
                                    {
                                        // The product is loaded only the first time it appears,
                                        // and Item1.Id is what later lines of the same product are
                                        // matched against.
                                        Program.BazaMagazyn.Towary.PobierzTowar(out ITowarERP towarERP, out err, lp.TowarId);
                                        toWystaw.Add(new Tuple2<ITowarERP, decimal>(towarERP, 0));
                                    }
                                    (toWystaw.First(t => t.Item1.Id == lp.TowarId).Item2) +=
                                        Math.Max(0, lp.IloscMag - lp.IloscGotowa.Value);
                                    // These changes are made in memory only and are saved after
                                    // the MM succeeds, so a failed MM leaves the stored lines and
                                    // elements unchanged.
                                    lp.IloscGotowa = lp.IloscMag;
                                    lp.Status = "Dotowarowano z MWG w dniu: " + Program.BazaProdukcji.CzasSerwera(false).DataPL();
                                    // Setting Ilosc to Zrealizowano closes the line's RI1000
                                    // element at the amount actually realised, since the rest is
                                    // now covered by stock.
                                    pozycjeZPOs.First(e => e.PozycjaDokGT_Id == lp.Id).Ilosc = pozycjeZPOs.First(e => e.PozycjaDokGT_Id == lp.Id).Zrealizowano;
                                }
                                // WystawMM takes Tuple items, so the summed Tuple2 rows are copied
                                // into that form.
                                var toWystaw2 = toWystaw.Select(p => new Tuple<ITowarERP, decimal>(p.Item1, p.Item2)).ToArray();

                                var zamsODKl = new IDokumentERP[0];
                                // Loaded only to list the ZL document numbers in the MM
                                // description. Its result is not checked, and WystawMM overwrites
                                // err next.
                                Program.BazaMagazyn.Dokumenty.PobierzDokumenty(out zamsODKl, pozycjeZL.Select(p => p.ZlecenieLogistyczneId).ToArray(), out err);

                                // The MM is issued under the GT user of the application user
                                // selected in Ustawienia.Handler.
                                if (Sfera.WystawMM(out err, out int documentId, out string documentsNrPelny,
                                    null, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT,
                                    toWystaw2, RI_ZP.Cyvavo_MagazynWyrobowH45, RI_ZP.Cyvavo_MagazynOdprawH45,
                                    $"Dotowarowanie na MWZ dla: {string.Join(", ", zamsODKl.Select(z => z.NrPelny).ToArray())}",
                                    false, true,
                                    navireo, 0))
                                {
                                    // Each line's status gets the MM number appended and is saved
                                    // with PozycjaZLZapiszTylkoGotoweStatusZablokowano. A failed
                                    // save is logged with DoWyslania but neither stops the loop
                                    // nor changes the result.
                                    foreach (var lp in pozycjeZL)
                                    {
                                        lp.Status += " na: " + documentsNrPelny;
                                        if (!CyvavoBazaGTExt.PozycjaZLZapiszTylkoGotoweStatusZablokowano(lp))
                                        {
                                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                            {
                                                Id = 0,
                                                Data = Program.BazaProdukcji.CzasSerwera(false),
                                                Nazwa = "Dotowarowanie MWG",
                                                Opis = "Error: przy zapisie lp",
                                                Rodzaj = RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                                                Serwisant = null,
                                                Status = StatusLoguSerwisowego.DoWyslania
                                            }.Zapisz(Program.BazaProdukcji);
                                        }
                                        else
                                        {

                                        }
                                    }
                                    // Elements are saved the same way. Save failures are only
                                    // logged, and the method still returns true once the MM
                                    // exists.
                                    foreach (var e in pozycjeZPOs)
                                    {
                                        if (!e.Zapisz(Program.BazaProdukcji, true))
                                        {
                                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                            {
                                                Id = 0,
                                                Data = Program.BazaProdukcji.CzasSerwera(false),
                                                Nazwa = "Dotowarowanie MWG",
                                                Opis = "Error: przy zapisie ze",
                                                Rodzaj = RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                                                Serwisant = null,
                                                Status = StatusLoguSerwisowego.DoWyslania
                                            }.Zapisz(Program.BazaProdukcji);
                                        }
                                        else
                                        {

                                        }
                                    }
                                    err = "";
                                    return true;
                                }
                                else
                                {
                                    err = "Błąd wystawiania dokumentu MM";
                                    return false;
                                }
                            }
                            else
                            {
                                err = "";
                                return false;
                            }
                        }
                        else
                        {
                            err = "Błąd pobierania danych o pozycjach ZP";
                            return false;
                        }
                    }
                    else
                    {
                        err = "Wybranych pozycji ZL nie da się dotowarować";
                        return false;
                    }
                }
                else
                {
                    err = "Błąd pobierania danych o pozycjach ZL";
                    return false;
                }
            }
            catch (Exception ex)
            {
                // An exception becomes a log entry, and the method returns false with err set to
                // ex.Message. A failure to write that log is swallowed.
                try
                {
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        Data = Program.BazaProdukcji.CzasSerwera(false),
                        Nazwa = "DotowarujPozycjeZMWZ",
                        Opis = "error 000 " + (lp_Ids == null ? "null" : string.Join(", ", lp_Ids.Select(x => x.ToString()))) + Environment.NewLine + ex.Message,
                        Rodzaj = RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                        Serwisant = null,
                        Status = StatusLoguSerwisowego.DoWyslania
                    }.Zapisz(Program.BazaProdukcji);
                }
                catch
                {

                }
                err = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Cancels locked, not yet cancelled ZL lines one at a time after confirmation. For each
        /// line it may return the ready quantity with an MM and may cancel a matching production
        /// position of an order being withdrawn; it then marks the line Anulowana. A Cancel answer
        /// or a failure stops the loop and returns false, but lines processed before that stay
        /// cancelled.
        /// </summary>
        public static bool AnulowaniePozycjiZL(int[] lp_Ids, InsERT.Navireo navireo, out string err)
        {
            try
            {
                // Duplicates are dropped here, and every distinct id must load, by the same rules
                // as in DotowarujPozycjeZMWZ.
                lp_Ids = lp_Ids.Distinct().ToArray();
                if (lp_Ids.Count() <= 0)
                {
                    err = "Nie wybrano żadnej pozycji ZL";
                    return false;
                }
                if (CyvavoBazaGTExt.PobierzPozycjeZL(Program.BazaMagazyn, out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] pozycjeZL, lp_Ids)
                    && pozycjeZL.Count() == lp_Ids.Count())
                {
                    // Only locked lines that are not already cancelled can be cancelled here.
                    pozycjeZL = pozycjeZL.Where(p => p.Anulowana == false && p.Zablokowane == true).ToArray();
                    if (pozycjeZL.Count() > 0)
                    {
                        // Only Yes proceeds; No or Cancel returns false with an empty err.
                        if (System.Windows.Forms.MessageBox.Show("Anulować wybrane pozycje?", "Anulowanie pozycji ZL", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            ZlecenieElement[] pozycjeZPOs = null;
                            // Every line must have an RI1000 element, counted as in
                            // DotowarujPozycjeZMWZ.
                            if (ZlecenieElement.Wczytaj_WgIdsPozycjiDokGT(out pozycjeZPOs,
                            pozycjeZL.Select(p => p.Id).ToArray(),
                            Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            && pozycjeZPOs != null
                            && pozycjeZPOs.Count(e => e.Rodzaj == RodzajElementu.RI1000) == pozycjeZL.Count())
                            {
                                
                                foreach (var lp in pozycjeZL)
                                {
                                    // Ready quantity of the line; 0 means no MM is needed.
                                    var ilosc = lp.IloscGotowa.NaDecimal();
                                    var ri1000 = pozycjeZPOs.First(z => z.PozycjaDokGT_Id == lp.Id && z.Rodzaj == RodzajElementu.RI1000);
                                    ZlecenieElement ri1001 = null;
                                    if (pozycjeZPOs.Count(z => z.PozycjaDokGT_Id == lp.Id && z.Rodzaj == RodzajElementu.RI1001) > 0) ri1001 = pozycjeZPOs.First(z => z.PozycjaDokGT_Id == lp.Id && z.Rodzaj == RodzajElementu.RI1001);
                                    PozycjaZlecenia ri1000_zetka = null;
                                    // A production position to cancel together with the line is
                                    // looked for only when the RI1000 element's order has status
                                    // Wycofywane.
                                    if (ri1000 != null && ri1000.Zlecenie.StatusZlecenia == StatusZlecenia.Wycofywane)
                                    {
                                        // The outstanding amount is ri1000.Ilosc minus
                                        // Zrealizowano. Ilosc 12 with 5 realised gives 7, and then
                                        // only a position with Ilosc_Zlecenia 7 can match.
                                        var iloscNieRealizowana = ri1000.Ilosc;
                                        iloscNieRealizowana -= ri1000.Zrealizowano;
                                        // A candidate is a non-cancelled position of the same
                                        // order and product, with exactly that amount and no
                                        // assignment in a status other than ZakonczonyAnulowany.
                                        // The first such position is taken.
                                        if (iloscNieRealizowana > 0
                                            && ri1000.Zlecenie.Pozycje.Count(p =>
                                                !p.Anulowana
                                                && p.Ilosc_Zlecenia == iloscNieRealizowana
                                                && p.Przydziały.Count(q => q.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany) == 0
                                                && p.IdTw_Sub == ri1000.Towar_Id) > 0)
                                        {
                                            ri1000_zetka = ri1000.Zlecenie.Pozycje.First(p =>
                                                !p.Anulowana
                                                && p.Ilosc_Zlecenia == iloscNieRealizowana
                                                && p.Przydziały.Count(q => q.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany) == 0
                                                && p.IdTw_Sub == ri1000.Towar_Id);
                                        }
                                    }
                                    // Nothing is ready and there is no position to cancel, so the
                                    // user gets a YesNo prompt. Yes only marks the line cancelled
                                    // and saves it; No leaves the line as it is and moves to the
                                    // next one. Both save outcomes are logged.
                                    if(ilosc == 0 && ri1000_zetka == null)
                                    {
                                        if (System.Windows.Forms.MessageBox.Show("Anulować pozycję ZL na " + ri1000.TowarGT.Symbol + " - " + ri1000.TowarGT.Nazwa + ": " + lp.IloscMag.ToString("0.000") + " " + ri1000.TowarGT.Jm + "? " + Environment.NewLine + " (bez MM - [ilość gotowa 0] oraz bez anulowania pozycji ZP [nie da się])", "Anulowanie pozycji ZL bez MM i bez ZP", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            lp.Anulowana = true;
                                            // The previous status is kept inside the new text,
                                            // wrapped as "Anulowana (...)".
                                            lp.Status = "Anulowana (" + lp.Status + ")";
                                            if (!CyvavoBazaGTExt.PozycjaZLZapiszTylkoGotoweStatusZablokowanoAnulowano(lp))
                                            {
                                                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                                {
                                                    Id = 0,
                                                    Data = Program.BazaProdukcji.CzasSerwera(false),
                                                    Nazwa = "Anulowanie pozycji ZL (bez pozycji)",
                                                    Opis = "Error: przy zapisie lp "+ lp.Id,
                                                    Rodzaj = RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                                                    Serwisant = null,
                                                    Status = StatusLoguSerwisowego.DoWyslania
                                                }.Zapisz(Program.BazaProdukcji);
                                            }
                                            else
                                            {
                                                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                                {
                                                    Id = 0,
                                                    Data = Program.BazaProdukcji.CzasSerwera(false),
                                                    Nazwa = "Anulowanie pozycji ZL (bez pozycji)",
                                                    Opis = "Anulowanie produkcji kosza" + lp.Id,
                                                    Rodzaj = RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                                                    Serwisant = null,
                                                    Status = StatusLoguSerwisowego.DoWyslania
                                                }.Zapisz(Program.BazaProdukcji);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Ready stock but no position: Cancel aborts the whole
                                        // call, while Yes and No both continue with the MM.
                                        if(ilosc > 0 && ri1000_zetka == null)
                                        {
                                            if (System.Windows.Forms.MessageBox.Show("Pozycja ZL na " + ri1000.TowarGT.Symbol + " - " + ri1000.TowarGT.Nazwa + ": " + lp.IloscMag.ToString("0.000") + " " + ri1000.TowarGT.Jm + " zostanie wycofana na WMG, bez anulowania pozycji ZP. Kontynuować?", "Anulowanie pozycji ZL z MM bez ZP", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                                            {
                                                err = "Operacja przerwana";
                                                return false;
                                            }
                                        }
                                        // Ready stock and a matching position: Cancel aborts, No
                                        // keeps the position by clearing ri1000_zetka, and Yes
                                        // cancels it too.
                                        if(ilosc > 0 && ri1000_zetka != null)
                                        {
                                            var odpowiedz = System.Windows.Forms.MessageBox.Show("Pozycja ZL na " + ri1000.TowarGT.Symbol + " - " + ri1000.TowarGT.Nazwa + ": " + lp.IloscMag.ToString("0.000") + " " + ri1000.TowarGT.Jm + " zostanie wycofana na WMG, anulować także pozycję: "+ ri1000_zetka.Wspolrzedne + "?", "Anulowanie pozycji ZL z MM i ZP", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                            if (odpowiedz == DialogResult.Cancel)
                                            {
                                                err = "Operacja przerwana";
                                                return false;
                                            }
                                            if (odpowiedz == DialogResult.No)
                                            {
                                                ri1000_zetka = null;
                                            }
                                        }
                                        // The same choice applies when nothing is ready, but then
                                        // only the position can be cancelled, without an MM.
                                        if (ilosc == 0 && ri1000_zetka != null)
                                        {
                                            var odpowiedz = System.Windows.Forms.MessageBox.Show("Pozycja ZL na " + ri1000.TowarGT.Symbol + " - " + ri1000.TowarGT.Nazwa + ": " + lp.IloscMag.ToString("0.000") + " " + ri1000.TowarGT.Jm + " zostanie anulowana bez tworzenia dokumentu MM na MWG (ilość gotowa 0). Anulować także pozycję: " + ri1000_zetka.Wspolrzedne + "?", "Anulowanie pozycji ZL z ZP", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                            if (odpowiedz == DialogResult.Cancel)
                                            {
                                                err = "Operacja przerwana";
                                                return false;
                                            }
                                            if (odpowiedz == DialogResult.No)
                                            {
                                                ri1000_zetka = null;
                                            }
                                        }
                                        var logMM = "";
                                        // The source warehouse must hold the full ready quantity,
                                        // summed over its stock rows. A shortage shows a warning
                                        // and aborts the call.
                                        if(ilosc > 0)
                                        {
                                            if(ri1000.TowarGT.StanyMagazynowe.Where(s=>s.Magazyn_Id == RI_ZP.Cyvavo_MagazynOdprawH45).Sum(s=>s.Stan) < ilosc)
                                            {
                                                System.Windows.Forms.MessageBox.Show("Brak towaru " + ri1000.TowarGT.Symbol + " - " + ri1000.TowarGT.Nazwa + " na magazynie MWZ.", "Brak towaru na magazynie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                err = "Operacja przerwana";
                                                return false;
                                            }
                                            // A single MM row of the ready quantity, going from
                                            // the warehouse just checked to the warehouse
                                            // ZwrocGotoweMM also targets. The description lists
                                            // the documents of all selected lines, not only this
                                            // one.
                                            var toWystaw2 = new Tuple<ITowarERP, decimal>[] { new Tuple<ITowarERP, decimal>(ri1000.TowarGT, ilosc) };
                                            var zamsODKl = new IDokumentERP[0];
                                            Program.BazaMagazyn.Dokumenty.PobierzDokumenty(out zamsODKl, pozycjeZL.Select(p => p.ZlecenieLogistyczneId).ToArray(), out err);

                                            if (Sfera.WystawMM(out err, out int documentId, out string documentsNrPelny,
                                                null, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT,
                                                toWystaw2, RI_ZP.Cyvavo_MagazynOdprawH45, RI_ZP.Cyvavo_MagazynWyrobowH45,
                                                $"Anulowanie pozycji na: {string.Join(", ", zamsODKl.Select(z => z.NrPelny).ToArray())}",
                                                true, true,
                                                navireo, 0))
                                            {
                                                logMM = documentsNrPelny;
                                            }
                                            else
                                            {
                                                // An MM failure aborts here, before the line is
                                                // marked cancelled.
                                                err = "Błąd wystawiania dokumentu MM";
                                                return false;
                                            }
                                        }
                                        // Cancelling the position uses the selected user's first
                                        // workstation, or the order's approving workstation when
                                        // the user has none. The result is only logged, and the
                                        // line is cancelled either way.
                                        if(ri1000_zetka != null)
                                        {
                                            //anulowanie zetki
                                            if(Program.BazaProdukcji.AnulujZlecenie(out bool czyAnulowanoZetke, ri1000_zetka.Zlecenie.Id, ri1000_zetka.Id,
                                                Ustawienia.Handler.WybranyUżytkownik,
                                                Ustawienia.Handler.WybranyUzytkownikStanowisko != null && Ustawienia.Handler.WybranyUzytkownikStanowisko.Count() > 0
                                                    ? Ustawienia.Handler.WybranyUzytkownikStanowisko[0] : ri1000_zetka.Zlecenie.StanowiskoAkceptujacy,
                                                Program.BazaMagazyn))
                                            {
                                                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                                {
                                                    Id = 0,
                                                    Data = Program.BazaProdukcji.CzasSerwera(false),
                                                    Nazwa = "Anulowanie pozycji ZP",
                                                    Opis = "Anulowanie produkcji kosza " + lp.Id,
                                                    Rodzaj = RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                                                    Serwisant = null,
                                                    Status = StatusLoguSerwisowego.DoWyslania
                                                }.Zapisz(Program.BazaProdukcji);
                                            }
                                            else
                                            {
                                                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                                {
                                                    Id = 0,
                                                    Data = Program.BazaProdukcji.CzasSerwera(false),
                                                    Nazwa = "Anulowanie pozycji ZP",
                                                    Opis = "Error: Anulowanie produkcji kosza " + lp.Id,
                                                    Rodzaj = RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                                                    Serwisant = null,
                                                    Status = StatusLoguSerwisowego.DoWyslania
                                                }.Zapisz(Program.BazaProdukcji);
                                            }
                                        }
                                        // Every path that reaches this point marks the line
                                        // cancelled, appends the MM number when an MM was issued,
                                        // saves the line and logs the save result.
                                        lp.Anulowana = true;
                                        lp.Status = "Anulowana (" + lp.Status + ")";
                                        if (ilosc > 0 && logMM != null) lp.Status += " na MM: " + logMM;
                                        if (!CyvavoBazaGTExt.PozycjaZLZapiszTylkoGotoweStatusZablokowanoAnulowano(lp))
                                        {
                                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                            {
                                                Id = 0,
                                                Data = Program.BazaProdukcji.CzasSerwera(false),
                                                Nazwa = "Anulowanie pozycji ZL",
                                                Opis = "Error: przy zapisie lp " + lp.Id,
                                                Rodzaj = RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                                                Serwisant = null,
                                                Status = StatusLoguSerwisowego.DoWyslania
                                            }.Zapisz(Program.BazaProdukcji);
                                        }
                                        else
                                        {
                                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                            {
                                                Id = 0,
                                                Data = Program.BazaProdukcji.CzasSerwera(false),
                                                Nazwa = "Anulowanie pozycji ZL",
                                                Opis = "Anulowanie produkcji kosza " + lp.Id,
                                                Rodzaj = RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                                                Serwisant = null,
                                                Status = StatusLoguSerwisowego.DoWyslania
                                            }.Zapisz(Program.BazaProdukcji);
                                        }
                                    }
                                }
                                // Returns true once the loop finishes, even if some saves only
                                // produced error logs.
                                err = "";
                                return true;
                            }
                            else
                            {
                                err = "Błąd pobierania danych o pozycjach ZP";
                                return false;
                            }
                        }
                        else
                        {
                            err = "";
                            return false;
                        }
                    }
                    else
                    {
                        err = "Wybranych pozycji ZL nie da się anulować";
                        return false;
                    }
                }
                else
                {
                    err = "Błąd pobierania danych o pozycjach ZL";
                    return false;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        Data = Program.BazaProdukcji.CzasSerwera(false),
                        Nazwa = "AnulowaniePozycjiZL",
                        Opis = "error 000 " + (lp_Ids == null ? "null" : string.Join(", ", lp_Ids.Select(x => x.ToString()))) + Environment.NewLine + ex.Message,
                        Rodzaj = RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                        Serwisant = null,
                        Status = StatusLoguSerwisowego.DoWyslania
                    }.Zapisz(Program.BazaProdukcji);
                }
                catch
                {

                }
                err = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Decides whether a line may be detached and hands back what it loaded. With no RI1000
        /// element, detaching is allowed and both elements are null. With RI1000 at Zrealizowano 0,
        /// it is allowed and RI1001 is returned when present. Otherwise it is allowed only when
        /// RI1001 exists with the same Zrealizowano. Refusals still return the loaded elements.
        /// </summary>
        private static bool CzyMoznaOdpiacPozycjeOdProdukcji(int lp_Id, out string err, out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja lpZL, out ZlecenieElement ri1000, out ZlecenieElement ri1001)
        {
            ZlecenieElement[] elementy = null;
            if(CyvavoBazaGTExt.PobierzPozycjeZL(Program.BazaMagazyn, out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja lp, lp_Id)
                && lp != null)
            {
                // lpZL is set as soon as the line loads, so it is non-null even when the element
                // load below fails.
                lpZL = lp;

                if (ZlecenieElement.Wczytaj_WgIdsPozycjiDokGT(out elementy, new int[] { lp_Id },
                    Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    && elementy != null)
                {
                    // With no RI1000 element the answer is yes whatever the ready quantity; the
                    // caller then returns the ready stock through ZwrocGotoweMM.
                    if(elementy.Count(e=>e.Rodzaj == RodzajElementu.RI1000) == 0)
                    {
                        if(lp.IloscGotowa > 0)
                        {
                            err = "";
                            ri1000 = null;
                            ri1001 = null;
                            return true;
                        }
                        else
                        {
                            err = "";
                            ri1000 = null;
                            ri1001 = null;
                            return true;
                        }
                    }
                    else
                    {
                        // When several elements of one kind exist, the First of each kind is the
                        // one used.
                        if(elementy.First(e => e.Rodzaj == RodzajElementu.RI1000).Zrealizowano == 0)
                        {
                            err = "";
                            ri1000 = elementy.First(e => e.Rodzaj == RodzajElementu.RI1000);
                            ri1001 = elementy.Count(e => e.Rodzaj == RodzajElementu.RI1001) == 0 ? null : elementy.First(e => e.Rodzaj == RodzajElementu.RI1001);
                            return true;
                        }
                        else
                        {
                            if(elementy.Count(e=>e.Rodzaj == RodzajElementu.RI1001) > 0)
                            {
                                // Equal realised amounts on RI1000 and RI1001, such as 5 and 5,
                                // allow detaching. Amounts of 5 and 3 mean work is still in
                                // progress, and the line is refused.
                                if (elementy.First(e => e.Rodzaj == RodzajElementu.RI1000).Zrealizowano == 
                                    elementy.First(e => e.Rodzaj == RodzajElementu.RI1001).Zrealizowano)
                                {
                                    err = "";
                                    ri1000 = elementy.First(e => e.Rodzaj == RodzajElementu.RI1000);
                                    ri1001 = elementy.First(e => e.Rodzaj == RodzajElementu.RI1001);
                                    return true;
                                }
                                else
                                {
                                    err = "Nie można odłączyć tej pozycji, ponieważ jest ona w trakcie realizacji na ZP.";
                                    ri1000 = elementy.First(e => e.Rodzaj == RodzajElementu.RI1000);
                                    ri1001 = elementy.First(e => e.Rodzaj == RodzajElementu.RI1001);
                                    return false;
                                }
                            }
                            else
                            {
                                err = "Nie można odłączyć tej pozycji, ponieważ jest ona w trakcie realizacji na ZP.";
                                ri1000 = elementy.First(e => e.Rodzaj == RodzajElementu.RI1000);
                                ri1001 = null;
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    err = "Błąd wczytywania danych.";
                    ri1000 = null;
                    ri1001 = null;
                    return false;
                }
            }
            else
            {
                // A line that cannot be loaded gives false, with every out set to null.
                err = "Błąd wczytywania danych.";
                ri1000 = null;
                ri1001 = null;
                lpZL = null;
                return false;
            }
        }

        /// <summary>
        /// Applies only to the Cyvavo installation. It returns true when the case was handled here,
        /// with the out flags giving the result, and false when the caller should use its own
        /// cancel logic. Baskets from the two basket groups that are linked to an order line
        /// through RI_1000 cannot be cancelled here, because the order line has to be detached
        /// first.
        /// </summary>
        public static bool Zlecenie_AnulujPozycje(out bool anulowanoZP, out bool anulowanoPoz, PozycjaZlecenia pozycja)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                if (pozycja.TowarGT != null)
                {
                    if (pozycja.TowarGT.GrupaTowaru_Id == RI_ZP.Cyvavo_GrupaKosze
                        || pozycja.TowarGT.GrupaTowaru_Id == RI_ZP.Cyvavo_GrupaKosze2)
                    {
                        // Any RI1000 element in the same order for this product counts as a link,
                        // not only one tied to this particular position.
                        if (pozycja.Zlecenie.Elementy.Count(e => e.Towar_Id == pozycja.IdTw_Sub && e.Rodzaj == RodzajElementu.RI1000) == 0)
                        {
                            if (MessageBox.Show("Anulować pozycję: " + pozycja.Symbol + ", " + pozycja.Nazwa + "?", "Anulowanie pozycji", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // This uses the first workstation of the chosen user, falling
                                // back to the order's approving workstation when there is none.
                                if (Program.BazaProdukcji.AnulujZlecenie(out anulowanoZP, pozycja.Zlecenie_Id, pozycja.Id, Ustawienia.Handler.WybranyUżytkownik,
                                    Ustawienia.Handler.WybranyUzytkownikStanowisko != null && Ustawienia.Handler.WybranyUzytkownikStanowisko.Count() > 0
                                        ? Ustawienia.Handler.WybranyUzytkownikStanowisko[0] : pozycja.Zlecenie.StanowiskoAkceptujacy,
                                    Program.BazaMagazyn))
                                {
                                    anulowanoPoz = true;
                                    return true;
                                }
                                else
                                {
                                    MessageBox.Show("Błąd anulowywania zlecenia", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    anulowanoPoz = false;
                                    anulowanoZP = false;
                                    // An AnulujZlecenie failure still returns true, so the caller
                                    // does not run its own cancel logic on top of this one.
                                    return true;
                                }
                            }
                            else
                            {
                                anulowanoPoz = false;
                                anulowanoZP = false;
                                return true;
                            }
                        }
                        else
                        {
                            // Looks up the linked ZL lines and their documents so that the refusal
                            // can name them. If that lookup finds nothing, a data error is shown
                            // instead. Both outcomes return true with nothing cancelled.
                            if (CyvavoBazaGTExt.PobierzPozycjeZL(Program.BazaMagazyn, out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] pozycjeTeZetkowe, pozycja.Zlecenie.Elementy.Where(e => e.Towar_Id == pozycja.IdTw_Sub && e.Rodzaj == RodzajElementu.RI1000).Select(p => p.PozycjaDokGT_Id).ToArray())
                                && pozycjeTeZetkowe != null
                                && pozycjeTeZetkowe.Count() > 0
                                && Program.BazaMagazyn.Dokumenty.PobierzDokumenty(out IDokumentERP[] zamsODKl, pozycjeTeZetkowe.Select(p => p.ZlecenieLogistyczneId).ToArray(), out string err)
                                && zamsODKl != null
                                && zamsODKl.Count() > 0)
                            {
                                MessageBox.Show("Nie można anulować produkcji tego kosza, ponieważ jest on produkowany pod zlecenia: " + string.Join(", ", zamsODKl.Select(d=>d.NrPelny).ToArray()) + ". Najpierw należy odłączyć tę pozycję od ZL.", "Produkcja pod ZL", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                anulowanoPoz = false;
                                anulowanoZP = false;
                                return true;
                            }
                            else
                            {
                                MessageBox.Show("Błąd wczytywania danych o towarze.", "Błąd danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                anulowanoPoz = false;
                                anulowanoZP = false;
                                return true;
                            }
                        }
                    }
                    else
                    {
                        // Positions outside the basket groups are cancelled after the same
                        // confirmation and with the same workstation fallback.
                        if (MessageBox.Show("Anulować pozycję: " + pozycja.Symbol + ", " + pozycja.Nazwa + "?", "Anulowanie pozycji", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (Program.BazaProdukcji.AnulujZlecenie(out anulowanoZP, pozycja.Zlecenie_Id, pozycja.Id, Ustawienia.Handler.WybranyUżytkownik,
                                Ustawienia.Handler.WybranyUzytkownikStanowisko != null && Ustawienia.Handler.WybranyUzytkownikStanowisko.Count() > 0
                                    ? Ustawienia.Handler.WybranyUzytkownikStanowisko[0] : pozycja.Zlecenie.StanowiskoAkceptujacy,
                                Program.BazaMagazyn))
                            {
                                anulowanoPoz = true;
                                return true;
                            }
                            else
                            {
                                MessageBox.Show("Błąd anulowywania zlecenia", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                anulowanoPoz = false;
                                anulowanoZP = false;
                                return true;
                            }
                        }
                        else
                        {
                            anulowanoPoz = false;
                            anulowanoZP = false;
                            return true;
                        }
                    }
                }
                else
                {
                    // A position without TowarGT is reported and treated as handled, returning
                    // true with nothing cancelled.
                    MessageBox.Show("Błąd wczytywania danych o towarze.", "Błąd danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    anulowanoPoz = false;
                    anulowanoZP = false;
                    return true;
                }
            }
            // Other installations get false with both flags false, so the caller's own cancel
            // logic runs.
            anulowanoPoz = false;
            anulowanoZP = false;
            return false;
        }

        /// <summary>
        /// Shows the import control on the production norms tab, but only for the Cyvavo
        /// installation.
        /// </summary>
        public static void NormyProdukcji_Przygotuj(Produkcja.Interfejs.Kierownictwo.NormyProdukcji.Z_Normy zakladka, Rola rola, Dictionary<RodzajModulu, bool> moduly)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                zakladka.f_importuj.Visible = true;
            }
        }



        /// <summary>
        /// Rebuilds an assembly's RW from the current norm, then resets its PW to the assembled
        /// quantity at the RW's stock value. Assemblies whose PW product is outside the
        /// semi-product group are left alone and return true. The RW is saved before the PW is
        /// edited, so a PW failure leaves the rebuilt RW in place.
        /// </summary>
        public static bool NaprawMontaz(out string err, int dokumanetRWId, InsERT.Navireo navireo)
        {
            // All three loads must succeed. Otherwise the method ends with the "not found" error,
            // even when only the norm load failed.
            if(MontazGT.Wczytaj_WgRwId(out MontazGT montaz, Program.BazaMagazyn, dokumanetRWId, false)
                && adBazaProdukcja.Encje.Produkcja.Wczytaj_WgMontazu(out adBazaProdukcja.Encje.Produkcja produkcja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, montaz.Id)
                && adBazaProdukcja.Encje.NormaProdukcji.Wczytaj_WgIdTwAktualna(out NormaProdukcji[] normy,
                    Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
                    montaz.Komplet_Id, true))
            {
                // Starts from the norm of the production's assignment and replaces it with the
                // current kit norm of the same WariantNumer that has the highest Id. Ids 5 and 8
                // of variant 1 and 9 of variant 2, with variant 1 assigned, give 8. With no
                // variant match, the assigned norm stays.
                NormaProdukcji norma = produkcja.Przydzial.NormaProdukcji;
                if (normy.Count() > 0)
                {
                    normy = normy.Where(n => n.WariantNumer == norma.WariantNumer).OrderByDescending(n => n.Id).ToArray();
                    if (normy.Count() > 0) norma = normy[0];
                }
                // Only the product group of the first PW position is checked.
                if (!(montaz.DokumentPW.PozycjeDokumentu[0].Towar.GrupaTowaru_Id == RI_ZP.Cyvavo_GrupaPolprodukty))
                {
                    err = "";
                    return true;
                }
                // montaz.DokumentRW_Id - rw do korekty 1
                // montaz.DokumentPW_Id - pw do korekty 1
                {
                    SuDokumentyManager dm = null;
                    SuDokument dok1 = null;
                    SuPozycje pozycje1 = null;

                    SuDokument dok2 = null;
                    SuPozycje pozycje2 = null;
                    
                    // The warehouse has to be set on the session before the manager loads the RW,
                    // and it is switched again before the PW is loaded.
                    navireo.MagazynId = montaz.DokumentRW.Magazyn_Id;
                    dm = navireo.SuDokumentyManager;
                    try
                    {
                        dok1 = (SuDokument)dm.Wczytaj(dokumanetRWId);
                        pozycje1 = dok1.Pozycje;
                        // Clears the RW by always removing element 1 until Liczba reaches 0, since
                        // the collection is 1-based and shrinks after each Usun. Each position's
                        // COM object is released at once.
                        while (pozycje1.Liczba > 0)
                        {
                            SuPozycja p = null;
                            try
                            {
                                p = (SuPozycja)pozycje1.get_Element(1);
                                p.Usun();
                            }
                            catch
                            {
                                // A failed removal returns straight away. The inner finally still
                                // releases p, and the outer finally releases the documents and the
                                // manager.
                                err = "Błąd usuwania pozycji RW";
                                return false;
                            }
                            finally
                            {
                                if (p != null)
                                {
                                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(p);
                                    p = null;
                                }
                            }
                        }
                        // Adds one position per norm component with a positive quantity;
                        // components of any kind other than Towar or Usluga are skipped.
                        foreach (var s in montaz.Komplet.Skladniki(norma)
                            .Where(s => s.Ilosc > 0)
                            .Select(s => new Tuple2<ITowarERP, decimal>(s.SkladnikKompletu, s.Ilosc)))
                        {
                            SuPozycja pozycja = null;
                            try
                            {
                                if (s.Item1.Rodzaj == RodzajTowaruERP.Towar || s.Item1.Rodzaj == RodzajTowaruERP.Usluga || s.Item1.Rodzaj == RodzajTowaruERP.Usluga)
                                {
                                    pozycja = (SuPozycja)pozycje1.Dodaj(s.Item1.Id);
                                    pozycja.Jm = s.Item1.Jm;
                                    // Component quantity per kit unit, divided by PrzelicznikJm
                                    // and multiplied by the assembled amount: 2 per kit,
                                    // PrzelicznikJm 4 and 50 assembled give 2 / 4 * 50 = 25.
                                    decimal ilosc = (s.Item2 / montaz.Komplet.PrzelicznikJm) * montaz.IloscZmontowana;
                                    pozycja.IloscJm = ilosc;
                                }
                            }
                            catch(Exception ex)
                            {
                                // A failure while adding closes the RW before the save step is
                                // reached and returns the translated COM error.
                                err = "Błąd dodawania pozycji do RW: " + Sfera.TranslateCOMException(ex);
                                dok1.Zamknij();
                                return false;
                            }
                            finally
                            {
                                if (pozycja != null)
                                {
                                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(pozycja);
                                    pozycja = null;
                                }
                            }
                        }
                        // Prices are recalculated by price level, and shortage handling is set to
                        // skip reservations, before the RW is saved.
                        dok1.Pozycje.PrzeliczWedlugPoziomuCen();
                        SuBraki braki = null;
                        try
                        {
                            braki = dok1.PozycjeBrakujace;
                            braki.PomijanieRezerwacji = true;
                        }
                        finally
                        {
                            if(braki != null)
                            {
                                // The shortage object is released as soon as its flag is set,
                                // whether or not setting it threw.
                                MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(braki);
                                braki = null;
                            }
                        }
                        dok1.Zapisz();
                        // The RW's stock value, read after saving, becomes the PW's net value
                        // below, so the PW is valued at the material cost of the rebuilt RW.
                        decimal wartoscRW = (decimal)dok1.WartoscMagazynowa;
                        dok1.Zamknij();

                        navireo.MagazynId = montaz.DokumentPW.Magazyn_Id;
                        dok2 = (SuDokument)dm.Wczytaj(montaz.DokumentPW_Id);
                        pozycje2 = dok2.Pozycje;
                        // The PW must have exactly one position; otherwise it is closed unchanged
                        // and an error is returned.
                        if(pozycje2.Liczba == 1)
                        {
                            SuPozycja pozycja = null;
                            try
                            {
                                pozycja = (SuPozycja)pozycje2.get_Element(1);
                                // The single PW position takes the assembled amount, so the PW
                                // quantity and the RW quantities come from the same
                                // IloscZmontowana.
                                pozycja.IloscJm = montaz.IloscZmontowana;
                                pozycja.WartoscNettoPoRabacie = wartoscRW;
                                dok2.Zapisz();
                                dok2.Zamknij();
                                
                                err = "";
                                return true;
                            }
                            catch (Exception ex)
                            {
                                err = "Błąd zmiany pozycji PW: " + Sfera.TranslateCOMException(ex);
                                dok2.Zamknij();
                                return false;
                            }
                            finally
                            {
                                if (pozycja != null)
                                {
                                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(pozycja);
                                    pozycja = null;
                                }
                            }
                        }
                        else
                        {
                            dok2.Zamknij();
                            err = "PW ma diwną ilość pozycji...";
                            return false;
                        }
                    }
                    catch(Exception ex)
                    {
                        // Any other exception, such as a failed RW or PW save, is returned as
                        // "Błąd: " plus its message.
                        err = "Błąd: " + ex.Message;
                        return false;
                    }
                    finally
                    {
                        // Releases every COM object on every exit: first the collections, then the
                        // documents, then the manager. The documents are closed again with errors
                        // ignored, because they may already be closed.
                        if(pozycje2 != null)
                        {
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(pozycje2);
                            pozycje2 = null;
                        }
                        if (pozycje1 != null)
                        {
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(pozycje1);
                            pozycje1 = null;
                        }
                        if(dok1 != null)
                        {
                            try
                            {
                                dok1.Zamknij();
                            }
                            catch
                            {

                            }
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dok1);
                            dok1 = null;
                        }
                        if (dok2 != null)
                        {
                            try
                            {
                                dok2.Zamknij();
                            }
                            catch
                            {

                            }
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dok2);
                            dok2 = null;
                        }
                        if (dm != null)
                        {
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dm);
                            dm = null;
                        }
                    }
                }
            }
            // Reached only when one of the three initial loads failed, since every path inside
            // that block returns.
            err = "Nie znaleziono montażu do tego RW";
            return false;
        }
    }
}
