/*
 * Issues a raw material to one production allocation, or splits it between two, as ERP transfer
 * (MM) documents and local stock movements. The single method first loads the user, the item and
 * the allocations, then checks mass elements, recipe membership and the scanned label. Each failed
 * check sets a message and writes a coded service-log entry. The lock, quantity, document and save
 * steps run inside an inner try whose finally releases the allocation locks. On success the MM
 * document comes first, then the saved movement, then the status refresh, reservation sync and WMS
 * label records; a failed save removes what was already created.
 */
using adWspolne;
using Produkcja.SferaSubiekt;
using Produkcja.UstawieniaProdukcja;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;

namespace Produkcja.UrzadzeniaZewnetrzne
{
    public static partial class Kolektory
    {
        /// <summary>
        /// Issues a raw material to one allocation, or splits it between two allocations, from a
        /// handheld collector. It returns true only when every document and movement was created.
        /// On false, err holds the message and juzIstniejaca holds the other lock only when an
        /// allocation was already locked. Failures are also written to the service log with their
        /// error code.
        /// </summary>
        public static bool Kolektory_ZrobWydaniePodPrzydzial(BazaProdukcji bazaPGT, InsERT.Navireo navireo, out string err, out Blokada juzIstniejaca, int magazynierId, int elementId, decimal iloscWpisanaSzt, int cechaMasowaId, bool masoweNeutralne, int przydzialId, int przydzial2Id = 0, string uwagaRuchu = "", string dodatkowaUwagaMM = "", string kodEtykiety = "")
        {
            // Stays null unless a label with WMS data reaches the stocktaking lookup. It is read
            // only by the open-stocktaking check, which is reached after Wczytaj_WgStatusTw has
            // filled it.
            Inwentaryzacja[] inwentaryzacje = null;
            // Receives the text output of WMSWydanieElementow after a successful save. In
            // two-allocation mode the second call overwrites the first, so only the text from
            // allocation 2's movement is left.
            string tekEtyWMS = null;
            // Stays null when no label code was given. Every later label step tests for null
            // first: the WMS checks, the stocktaking lookup and the label entries on the
            // movements.
            adBazaProdukcja.EAN13Etykiety etykieta = null;

            // An empty label code means no label was scanned. All label, WMS location and
            // stocktaking checks below are then skipped.
            if (kodEtykiety != "")
            {
                // The label is built from the code with the production database before any check
                // runs. The constructor call sits outside the outer try, so an exception from it
                // reaches the caller instead of becoming error 000.
                etykieta = new EAN13Etykiety(kodEtykiety, bazaPGT);
            }

            // An out parameter must be assigned on every path. err starts empty, and later out
            // calls such as PobierzTowar and WystawMMRuchuMagazynowego write into it. Every
            // failure branch then sets or extends its own text.
            err = "";

            // Covers every step after the label is built, including the inner try with its
            // finally. An exception from any check, save or ERP call ends in the catch below as
            // error 000. When the exception comes from inside the inner try, the finally releases
            // the locks first.
            try
            {
                // Checks are nested in a fixed order: user, item, allocations, mass element,
                // recipe membership, label, then locks. Each failure returns with its own error
                // code.
                if (Uzytkownik.Wczytaj(out var magazynier, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, magazynierId)
                   && magazynier != null)
                {
                    // The item is read by elementId from the warehouse database. A failed read or
                    // a null item goes to error 010, whose fixed text replaces the message that
                    // PobierzTowar wrote into err. On success, whatever PobierzTowar left in err
                    // stays until a later step overwrites it.
                    if (bazaPGT.BazaMagazyn.Towary.PobierzTowar(out var towar, out err, elementId)
                       && towar != null)
                    {
                        // Declared before the condition so the out argument of the second Wczytaj
                        // has a variable to fill. In single mode it stays null, and every later
                        // use of przydzial2 sits inside the two-allocation branch.
                        Przydział przydzial2 = null;
                        // The second allocation is loaded only when its id is non-zero. Failing to
                        // load either allocation gives error 008.
                        if (Przydział.Wczytaj(out var przydzial1, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, przydzialId)
                           && przydzial1 != null && (przydzial2Id == 0
                                                     || (przydzial2Id != 0
                                                        && Przydział.Wczytaj(out przydzial2, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, przydzial2Id)
                                                        && przydzial2 != null)))
                        {
                            // Mass elements are rejected here. The element passes if the product
                            // lacks the given mass-element feature, or if the workstation of
                            // allocation 1 does not treat it as a mass element. A cechaMasowaId
                            // that matches no feature always passes the first test.
                            if (towar.Cechy.Count(c => c.CechaTowaru_Id == cechaMasowaId) == 0
                               || !przydzial1.StanowiskoPracownika.CzyPasujeMUElementMasowy(elementId, masoweNeutralne))
                            {
                                // The element must be a component of allocation 1's recipe:
                                // product, production norm and buffer. Allocation 2 is not
                                // checked, and its quantities are computed from this same recipe
                                // line further down.
                                if (adBazaProdukcja.BazaSubiektExt.Skladniki(przydzial1.PozycjaZlecenia.TowarGT, przydzial1.NormaProdukcji, przydzial1.Buffor).Count(s => s.SkladnikKompletu_Id == elementId) > 0)
                                {
                                    // Label checks apply only when the scanned label has WMS data.
                                    // A label without WMS data is treated like no label for these
                                    // checks.
                                    if (etykieta != null && etykieta.WMS != null)
                                    {
                                        // The warehouse and status checks on the label are skipped
                                        // when the WMS module is configured as unsealed.
                                        if (!Ustawienia.Handler.ParametryZaopatrzenie.ModulWMSrozszczelniony)
                                        {
                                            // A non-mass label must lie in the input warehouse of
                                            // allocation 1's hall. Labels of mass goods may come
                                            // from any warehouse.
                                            if (!etykieta.Towar.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) &&  !(etykieta.WMS.WMS_Magazyn_Id == przydzial1.Hala.MagazynWejscia_Id))
                                            {
                                                // A label in the wrong warehouse stops the issue
                                                // before any lock is taken or any quantity is
                                                // computed. No lock exists yet, so the inner finally
                                                // does not run for this path or for errors 661 to
                                                // 663.
                                                err = "Nie można wykonać wydania ponieważ etykieta znajduje się na innym magazynie";
                                                // Every validation failure returns a null lock. Only
                                                // the two "already locked" paths give the caller an
                                                // existing lock to show.
                                                juzIstniejaca = null;
                                                // Label failures log codes 660 to 663.
                                                var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                                                // Every failure log in this method has the same
                                                // shape: Id 0, server time, the method name, a coded
                                                // Opis, no Serwisant, and status DoWyslania. Only
                                                // Opis and Rodzaj differ between branches.
                                                log.Id = 0;
                                                // The log time is the server time from bazaPGT, the
                                                // same clock that is used for the movement dates
                                                // below.
                                                log.Data = bazaPGT.CzasSerwera();
                                                log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                                                // Opis holds the error code, the collector user id,
                                                // the first allocation id and the element id.
                                                // przydzial2Id does not appear, so a two-allocation
                                                // failure logs only the first allocation.
                                                log.Opis = "error 660 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString();
                                                // The label failures 660 to 663 are logged as
                                                // BladOgolny. The quantity, status, lock and load
                                                // failures further down use WarringOgolny.
                                                log.Rodzaj = RodzajLoguSerwisowego.BladOgolny;
                                                log.Serwisant = null;
                                                log.Status = StatusLoguSerwisowego.DoWyslania;
                                                // The result of the log save is not checked. The
                                                // method returns false whether or not the log row
                                                // was written.
                                                log.Zapisz(bazaPGT);
                                                // The method returns from inside the label block,
                                                // before the inner try, so no lock has been taken
                                                // and there is nothing to release.
                                                return false;
                                            }
                                            
                                            // A non-mass label that is pending, under stocktaking
                                            // or in auto-issue is treated as inactive and cannot
                                            // be issued from.
                                            if (!etykieta.Towar.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) && (etykieta.WMS.WMS_Status == StatusWMS.Nieaktywny || (etykieta.WMS.WMS_Status == StatusWMS.WMSInwentaryzacja || etykieta.WMS.WMS_Status == StatusWMS.WMSAutoWydanie)))
                                            {
                                                // The user sees a fixed text without the label
                                                // status. Only the log code 661 tells this rejection
                                                // apart from the others.
                                                err = "Nie można wykonać wydania z nieaktywnej etykiety";
                                                juzIstniejaca = null;
                                                var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                                                log.Id = 0;
                                                log.Data = bazaPGT.CzasSerwera();
                                                log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                                                // The code is 661 whichever of the three blocking
                                                // statuses the label had.
                                                log.Opis = "error 661 mag:" + magazynierId + " prz:" + przydzialId.NaString() +  " ele:" + elementId.NaString();
                                                log.Rodzaj = RodzajLoguSerwisowego.BladOgolny;
                                                log.Serwisant = null;
                                                log.Status = StatusLoguSerwisowego.DoWyslania;
                                                log.Zapisz(bazaPGT);
                                                // As with 660, this path ends before the recipe line
                                                // is read and before any lock is taken.
                                                return false;
                                            }
                                        }

                                        // Blocks issuing while the label's WMS location is under
                                        // product stocktaking. A label without a location passes
                                        // this check.
                                        if (etykieta.WMS.WMS_LokalizacjaWMS != null && etykieta.WMS.WMS_LokalizacjaWMS.Status == StatusLokalizacjiWMS.Inwentura)
                                        {
                                            // The message includes the location's Symbol, so the
                                            // worker can see which location is being counted.
                                            err = "Nie można wykonać wydania ponieważ na lokalizacji " + etykieta.WMS.WMS_LokalizacjaWMS.Symbol+ " etykiety trwa inwentaryzacja";
                                            juzIstniejaca = null;
                                            var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                                            log.Id = 0;
                                            log.Data = bazaPGT.CzasSerwera();
                                            log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                                            // Code 662 is reached even when the WMS module is
                                            // unsealed, because this check sits outside the
                                            // unsealed-module condition.
                                            log.Opis = "error 662 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString();
                                            log.Rodzaj = RodzajLoguSerwisowego.BladOgolny;
                                            log.Serwisant = null;
                                            log.Status = StatusLoguSerwisowego.DoWyslania;
                                            log.Zapisz(bazaPGT);
                                            // Like the other label failures, this return needs no
                                            // lock release.
                                            return false;
                                        }
                                        
                                        // This lookup uses the global Program databases, not the
                                        // bazaPGT passed in. It is filtered to stocktakings in
                                        // progress for the label's item.
                                        Inwentaryzacja.Wczytaj_WgStatusTw(out inwentaryzacje, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, 
                                                                            StatusInwtaryzacji.Aktywna, etykieta.WMS.WMS_TowarId);

                                        // Any open item stocktaking for the label's item blocks
                                        // the issue.
                                        if (inwentaryzacje.Any())
                                        {
                                            // The stocktaking lookup filters by the label's WMS
                                            // item id, not by elementId. If the two differ, a
                                            // stocktaking of the label's item blocks this issue.
                                            err = "Nie można wykonać wydania ponieważ trwa inwentaryzacja danego towaru";
                                            juzIstniejaca = null;
                                            var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                                            log.Id = 0;
                                            log.Data = bazaPGT.CzasSerwera();
                                            log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                                            // Code 663 closes the label checks. A label without
                                            // WMS data, or no label at all, never reaches codes
                                            // 660 to 663.
                                            log.Opis = "error 663 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString();
                                            log.Rodzaj = RodzajLoguSerwisowego.BladOgolny;
                                            log.Serwisant = null;
                                            log.Status = StatusLoguSerwisowego.DoWyslania;
                                            log.Zapisz(bazaPGT);
                                            // Leaves before the recipe line is read, so a blocked
                                            // label never reaches the lock calls.
                                            return false;
                                        }
                                    }

                                    // First is safe here because the enclosing check proved that a
                                    // matching component exists. The recipe list is read again,
                                    // not reused.
                                    var sklad = adBazaProdukcja.BazaSubiektExt.Skladniki(przydzial1.PozycjaZlecenia.TowarGT, przydzial1.NormaProdukcji, przydzial1.Buffor).First(s => s.SkladnikKompletu_Id == elementId);
                                    // The finally of this try runs on every exit from here. It
                                    // calls ZdejmijBlokade for both allocation ids with
                                    // magazynier, even on paths where another user held the lock
                                    // or no lock was taken.
                                    try
                                    {
                                        // A zero second id means single-allocation mode; any other
                                        // value makes the quantity split across two allocations.
                                        if (przydzial2Id == 0)
                                        {
                                            //lockprzydzialow
                                            if (Blokada.ZalozBlokade(out var dzWstawilem1Normalny, out var blokada1, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Przydzial, przydzialId, magazynier))
                                            {
                                                // A false flag means the lock call succeeded without
                                                // this call creating the lock. The existing lock is
                                                // then returned in juzIstniejaca so the caller can
                                                // show who holds it.
                                                if (dzWstawilem1Normalny)
                                                {
                                                    // An allocation can receive material only if not all
                                                    // elements were issued yet and its status is not
                                                    // blocked, new or finished.
                                                    if (!(przydzial1.WydanoJuzWszystkieElementy || przydzial1.StatusPrzydzialu == StatusPrzydzialu.Zablokowany || przydzial1.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || przydzial1.StatusPrzydzialu == StatusPrzydzialu.Zakończone))
                                                    {
                                                        // In the single-allocation path, this value is the
                                                        // remaining quantity the allocation still needs, not
                                                        // the amount issued. It starts from required =
                                                        // quantity × recipe quantity / set unit factor ×
                                                        // component unit factor. Accepted issues and
                                                        // corrections are subtracted from it and returns are
                                                        // added back. Example: 10 × 2 / 1 × 1 = 20, minus 12
                                                        // issued, plus 2 returned, gives 10. It is not
                                                        // floored, so it can go negative.
                                                        decimal iloscJuzZmagazynowanaP1 = (przydzial1.Ilosc * sklad.Ilosc) / sklad.Komplet.PrzelicznikJm * sklad.SkladnikKompletu.PrzelicznikJm
                                                                                          - przydzial1.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == sklad.SkladnikKompletu_Id).Sum(p => p.Ilosc)
                                                                                          + przydzial1.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == sklad.SkladnikKompletu_Id).Sum(p => p.Ilosc)
                                                                                          - przydzial1.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.KorektaRozchodu && r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == sklad.SkladnikKompletu_Id).Sum(p => p.Ilosc);
                                                        // Zero or below means the allocation needs no more
                                                        // of this element, which is reported as error 005.
                                                        if (iloscJuzZmagazynowanaP1 > 0)
                                                        {
                                                            // The entered quantity must be positive, must not
                                                            // exceed the remaining need, and must be covered by
                                                            // the summed stock of the input warehouse of
                                                            // allocation 1's hall. A zero or negative entry
                                                            // falls to the else branch below.
                                                            if (iloscJuzZmagazynowanaP1 >= iloscWpisanaSzt
                                                                && iloscWpisanaSzt > 0
                                                                && sklad.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == przydzial1.Hala.MagazynWejscia_Id).Sum(s => s.Stan) >= iloscWpisanaSzt)
                                                            {
                                                                // The movement is created already accepted, with its
                                                                // acceptance date set. After the save it counts as
                                                                // an accepted issue in later need computations for
                                                                // this allocation. Utowrzyl and Akceptowal are the
                                                                // collector user, while Pracownik is the employee of
                                                                // the allocation's workstation. Id and Id_Dok_MM
                                                                // start at 0 and are filled by the document call and
                                                                // the save.
                                                                var ruch1 = new RuchMagazynowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                                                                {
                                                                    Id = 0,
                                                                    Akceptowal = magazynier,
                                                                    DataAkceptacji = bazaPGT.CzasSerwera(),
                                                                    DataUtworzenia = bazaPGT.CzasSerwera(),
                                                                    Id_Dok_MM = 0,
                                                                    PozycjeRuchuMagazynowego = new List<PozycjaRuchuMagazynowego>(),
                                                                    Pracownik = przydzial1.StanowiskoPracownika.Pracownik,
                                                                    Przydzial = przydzial1,
                                                                    Rodzaj = RodzajRuchuMagazynowego.WydanieNaProdukcję,
                                                                    Status = StatusRuchuMagazynowego.Zaakceptowane,
                                                                    Utowrzyl = magazynier,
                                                                    Uwagi = uwagaRuchu,
                                                                    RuchyEtykietWMS = new List<RuchEtykietyWMS>()
                                                                };
                                                                // A single position for elementId with the entered
                                                                // quantity. A null Id_twZamiennik records no
                                                                // substitute item.
                                                                ruch1.PozycjeRuchuMagazynowego.Add(new PozycjaRuchuMagazynowego(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                                                                {
                                                                    Id = 0,
                                                                    Id_tw = elementId,
                                                                    Ilosc = iloscWpisanaSzt,
                                                                    RuchMagazynowy = ruch1,
                                                                    Id_twZamiennik = null
                                                                });                                                            

                                                                // WMS label movements are recorded only for label
                                                                // kinds that carry stock in WMS. Other label kinds
                                                                // produce a plain stock movement with no label
                                                                // entry.
                                                                if (Ustawienia.Handler.ParametryZaopatrzenie.ModulWMS)
                                                                {
                                                                    // A label without WMS data still passes this test
                                                                    // when its kind matches. The object kind and id then
                                                                    // fall back to 0 in the entry below.
                                                                    if (etykieta != null
                                                                        && (etykieta.Rodzaj == RodzajEtykiety.Zawieszka
                                                                            || etykieta.Rodzaj == RodzajEtykiety.Paleta
                                                                            || etykieta.Rodzaj == RodzajEtykiety.TowarPlaski
                                                                            || etykieta.Rodzaj == RodzajEtykiety.NaklejkaWP
                                                                            || etykieta.Rodzaj == RodzajEtykiety.NaklejkaProsta))
                                                                    {

                                                                        // No label entry is added when the workstation
                                                                        // treats the element as a mass element. This uses
                                                                        // the global neutral-station setting, not the
                                                                        // masoweNeutralne argument.
                                                                        if (!przydzial1.StanowiskoPracownika.CzyPasujeMUElementMasowy(elementId, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
                                                                        {
                                                                            // The label movement uses the local DateTime.Now,
                                                                            // while the stock movement uses server time. A label
                                                                            // without WMS data records 0 as the object kind and
                                                                            // id.
                                                                            ruch1.RuchyEtykietWMS.Add(new RuchEtykietyWMS(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                                                                            {
                                                                                Id = 0,
                                                                                Buffor = null,
                                                                                DokumentGT = null,
                                                                                Dokument_Id = 0,
                                                                                NrPelny = "",
                                                                                KodDostawy = "",
                                                                                Data = DateTime.Now,
                                                                                Rodzaj = RodzajRuchuEtykietuWMS.Wydanie,
                                                                                Uzytkownik = magazynier,
                                                                                Ean = kodEtykiety,
                                                                                RodzajObiektu = etykieta.WMS?.WMS_RodzajObiektu ?? 0,
                                                                                IdObiektu = etykieta.WMS?.WMS_IdObiektu ?? 0,
                                                                                Ilosc = iloscWpisanaSzt,
                                                                                RuchMagazynowy = ruch1,
                                                                                Uwagi = "",
                                                                                Wrocilo = 0
                                                                            });
                                                                        }
                                                                    }
                                                                }

                                                                // The ERP transfer document is issued before the
                                                                // movement is saved. This order matters because the
                                                                // rollback on a save failure below relies on
                                                                // Id_Dok_MM being set by this call.
                                                                if (Sfera.WystawMMRuchuMagazynowego(out err, null, ruch1, false, false, "",
                                                                                                    bazaPGT, bazaPGT.BazaMagazyn, navireo, dodatkowaUwagaMM))
                                                                {
                                                                    // The save runs only after WystawMMRuchuMagazynowego
                                                                    // has succeeded. A false result goes to the branch
                                                                    // that removes the ERP document by ruch1.Id_Dok_MM.
                                                                    if (ruch1.Zapisz(bazaPGT, true))
                                                                    {
                                                                        // The allocation status is refreshed only after the
                                                                        // movement is saved, so the new issued total is
                                                                        // already part of its movements.
                                                                        przydzial1.AktualizujStatus(true, false, cechaMasowaId, masoweNeutralne);

                                                                        // Reservation sync runs only when a reservation mode
                                                                        // is configured. Its first flag is true for the
                                                                        // modes that reserve sets, and its second flag for
                                                                        // the modes that reserve raw materials; the combined
                                                                        // mode sets both. Its result is not checked, so a
                                                                        // sync failure does not change the return value.
                                                                        if (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak)
                                                                        {
                                                                            // The sync goes through Program.BazaProdukcji, not
                                                                            // bazaPGT. It covers only allocation 1's order line
                                                                            // within its order. The mass-feature id is passed
                                                                            // only when mass elements are switched on in the
                                                                            // settings; otherwise 0 is passed.
                                                                            bool wynikSynchroNX = Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(ruch1.Przydzial.PozycjaZlecenia.Zlecenie_Id, new int[] { ruch1.Przydzial.PozycjaZlecenia_Id }, null,
                                                                                                                                        Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoKomplety
                                                                                                                                        || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce,
                                                                                                                                        Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoSurowce
                                                                                                                                        || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce, false,
                                                                                                                                        Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe
                                                                                                                                        ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId
                                                                                                                                        : 0,
                                                                                                                                        Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne,
                                                                                                                                        false,
                                                                                                                                        Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);
                                                                        }
                                                                        
                                                                        // WMS label issue is recorded only after the
                                                                        // movement is saved and only when the WMS module is
                                                                        // on.
                                                                        if(Ustawienia.Handler.ParametryZaopatrzenie.ModulWMS)
                                                                        {
                                                                            // Called with the saved movement, so the label
                                                                            // entries built above are part of what is recorded
                                                                            // as a WMS issue.
                                                                            bazaPGT.WMSWydanieElementow(out tekEtyWMS, ruch1);
                                                                        }

                                                                        // Cleared here because err may still hold text from
                                                                        // an earlier out call, such as the document call. A
                                                                        // caller reading err after true gets an empty
                                                                        // string.
                                                                        err = "";
                                                                        // No lock is returned on success. The finally then
                                                                        // releases the allocation lock before the caller
                                                                        // sees true.
                                                                        juzIstniejaca = null;
                                                                        // Returning from the inner try runs its finally, so
                                                                        // the lock on allocation 1 is released before
                                                                        // control leaves the method.
                                                                        return true;
                                                                    }
                                                                    else
                                                                    {
                                                                        // If saving the movement fails after the ERP
                                                                        // document was created, that document is deleted so
                                                                        // the ERP is not left with a transfer that has no
                                                                        // local movement.
                                                                        Sfera.UsunDokument(navireo, ruch1.Id_Dok_MM, true);

                                                                        // The user gets a fixed text. The ERP document was
                                                                        // already removed one step earlier, and the lock is
                                                                        // released by the finally.
                                                                        err = "Błąd zapisu ruchu elementów";
                                                                        juzIstniejaca = null;
                                                                        var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                                                                        log.Id = 0;
                                                                        log.Data = bazaPGT.CzasSerwera();
                                                                        log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                                                                        // Error 002 marks a save failure after the document
                                                                        // was issued, as opposed to 003, where the document
                                                                        // itself failed.
                                                                        log.Opis = "error 002 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString();
                                                                        log.Rodzaj = RodzajLoguSerwisowego.WarringOgolny;
                                                                        log.Serwisant = null;
                                                                        log.Status = StatusLoguSerwisowego.DoWyslania;
                                                                        log.Zapisz(bazaPGT);
                                                                        // No local movement exists on this path, and the ERP
                                                                        // document was removed above, so only the log row
                                                                        // records the attempt.
                                                                        return false;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // The message from the document call is appended
                                                                    // right after the fixed text, with no separator.
                                                                    // Nothing needs to be removed here, because ruch1
                                                                    // was never saved.
                                                                    err = "Błąd wystawiania dokumentu MM" + err;
                                                                    juzIstniejaca = null;
                                                                    var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                                                                    log.Id = 0;
                                                                    log.Data = bazaPGT.CzasSerwera();
                                                                    log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                                                                    // Code 003 covers only the single-allocation
                                                                    // document failure; the two-allocation one is 213.
                                                                    log.Opis = "error 003 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString();
                                                                    log.Rodzaj = RodzajLoguSerwisowego.WarringOgolny;
                                                                    log.Serwisant = null;
                                                                    log.Status = StatusLoguSerwisowego.DoWyslania;
                                                                    log.Zapisz(bazaPGT);
                                                                    // The lock on allocation 1 is released by the
                                                                    // finally after this return.
                                                                    return false;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // The else branch tells its two causes apart by
                                                                // re-checking stock. Shortage is reported as error
                                                                // 004; otherwise the entry exceeds the need or is
                                                                // not positive, and that is reported as error 444
                                                                // together with the remaining need.
                                                                if (sklad.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == przydzial1.Hala.MagazynWejscia_Id).Sum(s => s.Stan) < iloscWpisanaSzt)
                                                                {
                                                                    // Stock is the sum of the element's stock rows in
                                                                    // the input warehouse of allocation 1's hall, the
                                                                    // same figure the issue condition used.
                                                                    err = "Brak towaru na magazynie";
                                                                    var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                                                                    log.Id = 0;
                                                                    log.Data = bazaPGT.CzasSerwera();
                                                                    log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                                                                    // Code 004 takes precedence over 444 when both hold:
                                                                    // an entry that is too large and also not in stock
                                                                    // is reported as a shortage.
                                                                    log.Opis = "error 004 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString();
                                                                    log.Rodzaj = RodzajLoguSerwisowego.WarringOgolny;
                                                                    log.Serwisant = null;
                                                                    log.Status = StatusLoguSerwisowego.DoWyslania;
                                                                    log.Zapisz(bazaPGT);
                                                                }
                                                                else
                                                                {
                                                                    // The amount shown is the remaining need; the custom
                                                                    // format uses a space as the group separator and
                                                                    // three decimals.
                                                                    err = "Ten przydział nie potrzebuje aż tak dużo danego elementu. Obecnie brakuje: " +
                                                                           string.Format("{0:# ##0.000}",(iloscJuzZmagazynowanaP1));
                                                                    // Reached when stock is enough but the entry is not
                                                                    // positive or exceeds the remaining need. A zero or
                                                                    // negative entry lands here too, with the remaining
                                                                    // need in the message.
                                                                    var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                                                                    log.Id = 0;
                                                                    log.Data = bazaPGT.CzasSerwera();
                                                                    log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                                                                    // Code 444 shares the log shape of the others; only
                                                                    // the code and the user message tell it from 004.
                                                                    log.Opis = "error 444 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString();
                                                                    log.Rodzaj = RodzajLoguSerwisowego.WarringOgolny;
                                                                    log.Serwisant = null;
                                                                    log.Status = StatusLoguSerwisowego.DoWyslania;
                                                                    log.Zapisz(bazaPGT);
                                                                }

                                                                // Both causes set err before this shared exit;
                                                                // juzIstniejaca is still unassigned on this path and
                                                                // must be set here.
                                                                juzIstniejaca = null;
                                                                // The shared exit for errors 004 and 444. The
                                                                // finally then releases the allocation lock.
                                                                return false;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Reached when the remaining need computed above is
                                                            // zero or negative. With more issued than required,
                                                            // for example 20 required and 23 issued, the value
                                                            // is -3 and lands here.
                                                            err = "Ten przydział nie potrzebuje już danego elementu";
                                                            juzIstniejaca = null;
                                                            var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                                                            log.Id = 0;
                                                            log.Data = bazaPGT.CzasSerwera();
                                                            log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                                                            // Code 005 is the single-allocation counterpart of
                                                            // 205 in the two-allocation branch.
                                                            log.Opis = "error 005 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString();
                                                            log.Rodzaj = RodzajLoguSerwisowego.WarringOgolny;
                                                            log.Serwisant = null;
                                                            log.Status = StatusLoguSerwisowego.DoWyslania;
                                                            log.Zapisz(bazaPGT);
                                                            // The status and quantity failures all return inside
                                                            // the inner try, so the lock is released by the
                                                            // finally.
                                                            return false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Reached when everything was already issued, or
                                                        // when the allocation is blocked, new or finished.
                                                        // The locks have already been taken, so the finally
                                                        // releases them.
                                                        err = "Temu przydziałowi nie można wydać elementów, ponieważ ma zły status";
                                                        juzIstniejaca = null;
                                                        var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                                                        log.Id = 0;
                                                        log.Data = bazaPGT.CzasSerwera();
                                                        log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                                                        // Code 006 covers all four rejected states; the log
                                                        // does not say which one applied.
                                                        log.Opis = "error 006 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString();
                                                        log.Rodzaj = RodzajLoguSerwisowego.WarringOgolny;
                                                        log.Serwisant = null;
                                                        log.Status = StatusLoguSerwisowego.DoWyslania;
                                                        log.Zapisz(bazaPGT);
                                                        // Nothing has been created on this path; only the
                                                        // log row and the lock release follow.
                                                        return false;
                                                    }
                                                }
                                                else
                                                {
                                                    // The lock call worked but did not create the lock,
                                                    // which means another user holds it. The same fixed
                                                    // text is used in both modes.
                                                    err = "Przydział ten jest zablokowany.";
                                                    // The existing lock goes back to the caller, which
                                                    // can then show who holds it. This path writes no
                                                    // service log, unlike every other failure.
                                                    juzIstniejaca = blokada1;
                                                    // The finally still calls ZdejmijBlokade for this
                                                    // allocation with magazynier, although this call did
                                                    // not create the lock.
                                                    return false;
                                                }
                                            }
                                            else
                                            {
                                                // Reached when ZalozBlokade itself returns false,
                                                // which is distinct from another user holding the
                                                // lock.
                                                err = "Błąd zakładania blokady na przydziale.";
                                                juzIstniejaca = null;
                                                var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                                                log.Id = 0;
                                                log.Data = bazaPGT.CzasSerwera();
                                                log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                                                // Error 001 is the single-allocation lock failure;
                                                // in two-allocation mode, failures of either lock
                                                // log 201.
                                                log.Opis = "error 001 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString();
                                                log.Rodzaj = RodzajLoguSerwisowego.WarringOgolny;
                                                log.Serwisant = null;
                                                log.Status = StatusLoguSerwisowego.DoWyslania;
                                                log.Zapisz(bazaPGT);
                                                // Returns through the finally like the other paths
                                                // inside the inner try.
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            // In two-allocation mode, allocation 1 is locked first
                                            // and allocation 2 second. Both locks must be taken by
                                            // this call before any quantity is computed.
                                            if (Blokada.ZalozBlokade(out var dzWstawilem1Normalny, out var blokada1, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Przydzial, przydzialId, magazynier))
                                            {
                                                // True only when this call created the lock on
                                                // allocation 1. A false value means another user
                                                // holds it, and the method stops at the "already
                                                // locked" branch near the end.
                                                if (dzWstawilem1Normalny)
                                                {
                                                    // The lock on allocation 2 is attempted only after
                                                    // this call has created the lock on allocation 1.
                                                    if (Blokada.ZalozBlokade(out var dzWstawilem2Normalny, out var blokada2, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Przydzial, przydzial2Id, magazynier))
                                                    {
                                                        // True only when this call created the lock on
                                                        // allocation 2. Both locks now belong to this call,
                                                        // and the finally releases both of them.
                                                        if (dzWstawilem2Normalny)
                                                        {
                                                            // Issuing proceeds if at least one of the two
                                                            // allocations is in an issuable state: not
                                                            // everything issued, and not blocked, new or
                                                            // finished. One issuable allocation is enough.
                                                            if (!(przydzial1.WydanoJuzWszystkieElementy || przydzial1.StatusPrzydzialu == StatusPrzydzialu.Zablokowany || przydzial1.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || przydzial1.StatusPrzydzialu == StatusPrzydzialu.Zakończone)
                                                                || !(przydzial2.WydanoJuzWszystkieElementy || przydzial2.StatusPrzydzialu == StatusPrzydzialu.Zablokowany || przydzial2.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || przydzial2.StatusPrzydzialu == StatusPrzydzialu.Zakończone))
                                                            {
                                                                // Net amount already issued to allocation 1 for this
                                                                // component. It adds the accepted issue and
                                                                // correction movements, subtracts accepted returns
                                                                // from the allocation, and is floored at 0. A larger
                                                                // issued total than needed then gives a need of 0,
                                                                // not a negative value.
                                                                decimal iloscJuzZmagazynowanaP1 = Math.Max(0, przydzial1.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == sklad.SkladnikKompletu_Id).Sum(p => p.Ilosc)
                                                                                                                          + przydzial1.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.KorektaRozchodu && r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == sklad.SkladnikKompletu_Id).Sum(p => p.Ilosc)
                                                                                                                          - przydzial1.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == sklad.SkladnikKompletu_Id).Sum(p => p.Ilosc));
                                                                // Remaining need of allocation 1 in the component's
                                                                // unit: order quantity × recipe quantity, converted
                                                                // through both unit factors, minus the net issued
                                                                // amount, floored at 0. Example: 10 × 2 / 1 × 1 = 20
                                                                // required, 14 issued, so 6 needed.
                                                                decimal iloscPotrzebnaP1 = (przydzial1.WydanoJuzWszystkieElementy || przydzial1.StatusPrzydzialu == StatusPrzydzialu.Zablokowany || przydzial1.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || przydzial1.StatusPrzydzialu == StatusPrzydzialu.Zakończone) ? 0m : Math.Max(0, (przydzial1.Ilosc * sklad.Ilosc) / sklad.Komplet.PrzelicznikJm * sklad.SkladnikKompletu.PrzelicznikJm - iloscJuzZmagazynowanaP1);
                                                                // Same formula as for allocation 1, applied to
                                                                // allocation 2's accepted movements for the same
                                                                // component. It is floored at 0, so returns that
                                                                // exceed issues count as nothing issued.
                                                                decimal iloscJuzZmagazynowanaP2 = Math.Max(0, przydzial2.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == sklad.SkladnikKompletu_Id).Sum(p => p.Ilosc)
                                                                                                                          + przydzial2.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.KorektaRozchodu && r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == sklad.SkladnikKompletu_Id).Sum(p => p.Ilosc)
                                                                                                                          - przydzial2.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == sklad.SkladnikKompletu_Id).Sum(p => p.Ilosc));
                                                                // Uses the recipe line read from allocation 1's
                                                                // recipe together with allocation 2's own quantity.
                                                                // Example: quantity 4, recipe 3, both unit factors
                                                                // 1, gives 12 required; with 5 issued the need is 7.
                                                                // A status that rules the allocation out gives 0
                                                                // outright.
                                                                decimal iloscPotrzebnaP2 = (przydzial2.WydanoJuzWszystkieElementy || przydzial2.StatusPrzydzialu == StatusPrzydzialu.Zablokowany || przydzial2.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || przydzial2.StatusPrzydzialu == StatusPrzydzialu.Zakończone) ? 0m : Math.Max(0, (przydzial2.Ilosc * sklad.Ilosc) / sklad.Komplet.PrzelicznikJm * sklad.SkladnikKompletu.PrzelicznikJm - iloscJuzZmagazynowanaP2);

                                                                // If both needs are 0 there is nothing left to issue
                                                                // for either allocation, which is reported as error
                                                                // 205.
                                                                if (iloscPotrzebnaP1 + iloscPotrzebnaP2 > 0)
                                                                {
                                                                    // Combined check for two allocations. The entry must
                                                                    // be positive and not exceed the sum of both needs.
                                                                    // Stock is checked only in the input warehouse of
                                                                    // allocation 1's hall, even when part of the
                                                                    // quantity goes to allocation 2.
                                                                    if (iloscPotrzebnaP1 + iloscPotrzebnaP2 >= iloscWpisanaSzt
                                                                        && iloscWpisanaSzt > 0
                                                                        && sklad.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == przydzial1.Hala.MagazynWejscia_Id).Sum(s => s.Stan) >= iloscWpisanaSzt)
                                                                    {
                                                                        // Each of the three branches below assigns both
                                                                        // variables, so both are definitely assigned before
                                                                        // the movements are built.
                                                                        decimal iloscP1, iloscP2;
                                                                        // If only one allocation still needs the element, it
                                                                        // takes the whole entered quantity. The guard above
                                                                        // ensures that this fits within its need.
                                                                        if (iloscPotrzebnaP1 == 0 && iloscPotrzebnaP2 > 0)
                                                                        {
                                                                            // Allocation 1 gets nothing and creates no movement,
                                                                            // document or status update.
                                                                            iloscP1 = 0;
                                                                            // The guard above limits the entry to the combined
                                                                            // need, which here equals allocation 2's need, so
                                                                            // the whole entry fits.
                                                                            iloscP2 = iloscWpisanaSzt;
                                                                        }
                                                                        else if (iloscPotrzebnaP1 > 0 && iloscPotrzebnaP2 == 0)
                                                                        {
                                                                            // Mirror case: allocation 1 takes everything and
                                                                            // allocation 2 stays untouched.
                                                                            iloscP1 = iloscWpisanaSzt;
                                                                            // With a zero share, ruch2 stays null, and every
                                                                            // later step skips allocation 2.
                                                                            iloscP2 = 0;
                                                                        }
                                                                        else
                                                                        {
                                                                            // When both allocations still need the element, the
                                                                            // one with less already issued gets the rounded-up
                                                                            // half first, capped at its need. The other gets the
                                                                            // rest, capped at its own need, and the first then
                                                                            // absorbs whatever the second could not take.
                                                                            // Example: 7 entered, needs P1=5 and P2=2, issued P1
                                                                            // ≤ P2. P1 = min(ceil(3.5)=4, 5) = 4, then P2 =
                                                                            // min(7-4, 2) = 2, then P1 = 7-2 = 5. The sum always
                                                                            // equals the entered quantity.
                                                                            if(iloscJuzZmagazynowanaP1 <= iloscJuzZmagazynowanaP2)
                                                                            {
                                                                                // Math.Ceiling also rounds fractional entries.
                                                                                // Example: 2.5 entered gives 1.25, rounded to 2
                                                                                // before the cap. Another example, with 6 entered,
                                                                                // needs 2 and 10, and P1 issued not above P2: P1 =
                                                                                // min(3, 2) = 2, P2 = min(4, 10) = 4, P1 = 6 - 4 =
                                                                                // 2.
                                                                                iloscP1 = Math.Min(Math.Ceiling(iloscWpisanaSzt / 2), iloscPotrzebnaP1);
                                                                                // The remainder after P1's first share, capped at
                                                                                // allocation 2's need. What does not fit here goes
                                                                                // back to allocation 1 on the next line.
                                                                                iloscP2 = Math.Min(iloscWpisanaSzt - iloscP1, iloscPotrzebnaP2);
                                                                                // Recomputing P1 from P2 keeps iloscP1 + iloscP2
                                                                                // equal to iloscWpisanaSzt. The earlier check that
                                                                                // the entered amount does not exceed the combined
                                                                                // need keeps P1 within its own need here.
                                                                                iloscP1 = iloscWpisanaSzt - iloscP2;
                                                                            }
                                                                            else
                                                                            {
                                                                                // Mirror of the branch above with the roles swapped:
                                                                                // the allocation with more already issued is filled
                                                                                // second. Math.Ceiling makes the favoured side take
                                                                                // the odd unit. For example, 5 entered gives 3
                                                                                // before the caps are applied.
                                                                                iloscP2 = Math.Min(Math.Ceiling(iloscWpisanaSzt / 2), iloscPotrzebnaP2);
                                                                                // Example with 7 entered, needs P1=6 and P2=2, and
                                                                                // P1 issued above P2: P2 = min(4, 2) = 2, P1 =
                                                                                // min(5, 6) = 5, P2 = 7 - 5 = 2.
                                                                                iloscP1 = Math.Min(iloscWpisanaSzt - iloscP2, iloscPotrzebnaP1);
                                                                                // As above, P2 absorbs the remainder so the two
                                                                                // parts always add up to the entered quantity.
                                                                                iloscP2 = iloscWpisanaSzt - iloscP1;
                                                                            }
                                                                            
                                                                        }

                                                                        // Stays null when allocation 1 gets no share. The
                                                                        // null checks below then skip its document, save,
                                                                        // status update, sync and rollback.
                                                                        RuchMagazynowy ruch1 = null;
                                                                        // A movement is created only for an allocation that
                                                                        // receives a positive share. The null state of ruch1
                                                                        // and ruch2 drives every later step: issuing
                                                                        // documents, saving, status updates, reservation
                                                                        // sync and rollback.
                                                                        if (iloscP1 > 0)
                                                                        {
                                                                            // Allocation 1's movement is posted for its own
                                                                            // employee. The label entry gets only allocation 1's
                                                                            // share, iloscP1.
                                                                            ruch1 = new RuchMagazynowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                                                                            {
                                                                                Id = 0,
                                                                                Akceptowal = magazynier,
                                                                                DataAkceptacji = bazaPGT.CzasSerwera(),
                                                                                DataUtworzenia = bazaPGT.CzasSerwera(),
                                                                                Id_Dok_MM = 0,
                                                                                PozycjeRuchuMagazynowego = new List<PozycjaRuchuMagazynowego>(),
                                                                                Pracownik = przydzial1.StanowiskoPracownika.Pracownik,
                                                                                Przydzial = przydzial1,
                                                                                Rodzaj = RodzajRuchuMagazynowego.WydanieNaProdukcję,
                                                                                Status = StatusRuchuMagazynowego.Zaakceptowane,
                                                                                Utowrzyl = magazynier,
                                                                                Uwagi = uwagaRuchu,
                                                                                RuchyEtykietWMS = new List<RuchEtykietyWMS>()
                                                                            };
                                                                            // The position carries only allocation 1's share, so
                                                                            // the two movements add up to the entered quantity.
                                                                            ruch1.PozycjeRuchuMagazynowego.Add(new PozycjaRuchuMagazynowego(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                                                                            {
                                                                                Id = 0,
                                                                                Id_tw = elementId,
                                                                                Ilosc = iloscP1,
                                                                                RuchMagazynowy = ruch1,
                                                                                Id_twZamiennik = null
                                                                            });                                                                    

                                                                            // The same module switch as in single mode. With WMS
                                                                            // off, neither movement gets a label entry.
                                                                            if (Ustawienia.Handler.ParametryZaopatrzenie.ModulWMS)
                                                                            {
                                                                                // The kind test is repeated for each movement
                                                                                // because each builds its own label entry.
                                                                                if (etykieta != null
                                                                                    && (etykieta.Rodzaj == RodzajEtykiety.Zawieszka
                                                                                        || etykieta.Rodzaj == RodzajEtykiety.Paleta
                                                                                        || etykieta.Rodzaj == RodzajEtykiety.TowarPlaski
                                                                                        || etykieta.Rodzaj == RodzajEtykiety.NaklejkaWP
                                                                                        || etykieta.Rodzaj == RodzajEtykiety.NaklejkaProsta))
                                                                                {

                                                                                    // Same label rule as in single mode, evaluated
                                                                                    // against allocation 1's workstation.
                                                                                    if (!przydzial1.StanowiskoPracownika.CzyPasujeMUElementMasowy(elementId, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
                                                                                    {
                                                                                        // The label entry uses allocation 1's share as its
                                                                                        // quantity, and the same scanned label code as
                                                                                        // allocation 2's entry.
                                                                                        ruch1.RuchyEtykietWMS.Add(new RuchEtykietyWMS(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                                                                                        {
                                                                                            Id = 0,
                                                                                            Buffor = null,
                                                                                            DokumentGT = null,
                                                                                            Dokument_Id = 0,
                                                                                            NrPelny = "",
                                                                                            KodDostawy = "",
                                                                                            Data = DateTime.Now,
                                                                                            Rodzaj = RodzajRuchuEtykietuWMS.Wydanie,
                                                                                            Uzytkownik = magazynier,
                                                                                            Ean = kodEtykiety,
                                                                                            RodzajObiektu = etykieta.WMS?.WMS_RodzajObiektu ?? 0,
                                                                                            IdObiektu = etykieta.WMS?.WMS_IdObiektu ?? 0,
                                                                                            Ilosc = iloscP1,
                                                                                            RuchMagazynowy = ruch1,
                                                                                            Uwagi = "",
                                                                                            Wrocilo = 0
                                                                                        });
                                                                                    }
                                                                                }
                                                                            }
                                                                        }

                                                                        // Stays null when allocation 2's share is 0, and
                                                                        // then drives the same skips as ruch1.
                                                                        RuchMagazynowy ruch2 = null;
                                                                        // A zero share creates no movement and no MM
                                                                        // document for allocation 2.
                                                                        if (iloscP2 > 0)
                                                                        {
                                                                            // Allocation 2's movement is posted to allocation 2
                                                                            // and its employee. The label entry gets only
                                                                            // iloscP2.
                                                                            ruch2 = new RuchMagazynowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                                                                            {
                                                                                Id = 0,
                                                                                Akceptowal = magazynier,
                                                                                DataAkceptacji = bazaPGT.CzasSerwera(),
                                                                                DataUtworzenia = bazaPGT.CzasSerwera(),
                                                                                Id_Dok_MM = 0,
                                                                                PozycjeRuchuMagazynowego = new List<PozycjaRuchuMagazynowego>(),
                                                                                Pracownik = przydzial2.StanowiskoPracownika.Pracownik,
                                                                                Przydzial = przydzial2,
                                                                                Rodzaj = RodzajRuchuMagazynowego.WydanieNaProdukcję,
                                                                                Status = StatusRuchuMagazynowego.Zaakceptowane,
                                                                                Utowrzyl = magazynier,
                                                                                Uwagi = uwagaRuchu,
                                                                                RuchyEtykietWMS = new List<RuchEtykietyWMS>()
                                                                            };
                                                                            // The position holds iloscP2 for the same elementId,
                                                                            // so both movements issue the same component.
                                                                            ruch2.PozycjeRuchuMagazynowego.Add(new PozycjaRuchuMagazynowego(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                                                                            {
                                                                                Id = 0,
                                                                                Id_tw = elementId,
                                                                                Ilosc = iloscP2,
                                                                                RuchMagazynowy = ruch2,
                                                                                Id_twZamiennik = null
                                                                            });
                                                                            
                                                                            // Each movement checks the module switch again
                                                                            // because the two blocks are independent.
                                                                            if (Ustawienia.Handler.ParametryZaopatrzenie.ModulWMS)
                                                                            {
                                                                                // A null label, or a kind outside the list, leaves
                                                                                // allocation 2's movement without a label entry.
                                                                                if (etykieta != null
                                                                                    && (etykieta.Rodzaj == RodzajEtykiety.Zawieszka
                                                                                        || etykieta.Rodzaj == RodzajEtykiety.Paleta
                                                                                        || etykieta.Rodzaj == RodzajEtykiety.TowarPlaski
                                                                                        || etykieta.Rodzaj == RodzajEtykiety.NaklejkaWP
                                                                                        || etykieta.Rodzaj == RodzajEtykiety.NaklejkaProsta))
                                                                                {
                                                                                    // Same label rule, evaluated against allocation 2's
                                                                                    // own workstation, so a label entry can exist for
                                                                                    // one allocation and not the other.
                                                                                    if (!przydzial2.StanowiskoPracownika.CzyPasujeMUElementMasowy(elementId, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
                                                                                    {
                                                                                        // Allocation 2's label entry carries only its own
                                                                                        // share, iloscP2.
                                                                                        ruch2.RuchyEtykietWMS.Add(new RuchEtykietyWMS(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                                                                                        {
                                                                                            Id = 0,
                                                                                            Buffor = null,
                                                                                            DokumentGT = null,
                                                                                            Dokument_Id = 0,
                                                                                            NrPelny = "",
                                                                                            KodDostawy = "",
                                                                                            Data = DateTime.Now,
                                                                                            Rodzaj = RodzajRuchuEtykietuWMS.Wydanie,
                                                                                            Uzytkownik = magazynier,
                                                                                            Ean = kodEtykiety,
                                                                                            RodzajObiektu = etykieta.WMS?.WMS_RodzajObiektu ?? 0,
                                                                                            IdObiektu = etykieta.WMS?.WMS_IdObiektu ?? 0,
                                                                                            Ilosc = iloscP2,
                                                                                            RuchMagazynowy = ruch2,
                                                                                            Uwagi = "",
                                                                                            Wrocilo = 0
                                                                                        });
                                                                                    }
                                                                                }
                                                                            }
                                                                        }

                                                                        // MM documents are issued for allocation 1 first,
                                                                        // then allocation 2. Short-circuit evaluation means
                                                                        // allocation 2's document is not issued when
                                                                        // allocation 1's fails. Both calls write to the same
                                                                        // err, so the failure message carries the text of
                                                                        // the last call made.
                                                                        if ((ruch1 == null || (ruch1 != null && Sfera.WystawMMRuchuMagazynowego(out err, null, ruch1, false, false, "",
                                                                                                                  bazaPGT, bazaPGT.BazaMagazyn, navireo, dodatkowaUwagaMM)))
                                                                           && (ruch2 == null || (ruch2 != null && Sfera.WystawMMRuchuMagazynowego(out err, null, ruch2, false, false, "",
                                                                                                                  bazaPGT, bazaPGT.BazaMagazyn, navireo, dodatkowaUwagaMM))))
                                                                        {
                                                                            // Movements are saved only after both documents
                                                                            // exist. If saving allocation 1 fails, allocation 2
                                                                            // is not saved; the else branch then removes
                                                                            // documents and saved rows.
                                                                            if ((ruch1 == null || (ruch1 != null && ruch1.Zapisz(bazaPGT, true)))
                                                                               && (ruch2 == null || (ruch2 != null && ruch2.Zapisz(bazaPGT, true))))
                                                                            {
                                                                                // Statuses are refreshed only for allocations that
                                                                                // received a movement, and only after both saves
                                                                                // succeeded.
                                                                                if (ruch1 != null)
                                                                                    przydzial1.AktualizujStatus(true, false, cechaMasowaId, masoweNeutralne);
                                                                                // Passes the same cechaMasowaId and masoweNeutralne
                                                                                // arguments that the caller gave for allocation 1.
                                                                                if (ruch2 != null)
                                                                                    przydzial2.AktualizujStatus(true, false, cechaMasowaId, masoweNeutralne);
                                                                                // Cleared because err may still hold text from the
                                                                                // document calls.
                                                                                err = "";
                                                                                // No lock is returned on success; the finally
                                                                                // releases both locks before the caller sees true.
                                                                                juzIstniejaca = null;
                                                                                // Each allocation that received a movement gets its
                                                                                // own reservation sync for its own order line.
                                                                                if (ruch1 != null && Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak)
                                                                                {
                                                                                    // The sync for allocation 1's order line uses the
                                                                                    // same settings-derived flags as in single mode. Its
                                                                                    // result does not affect the return value.
                                                                                    bool wynikSynchroNX = Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(ruch1.Przydzial.PozycjaZlecenia.Zlecenie_Id, new int[] { ruch1.Przydzial.PozycjaZlecenia_Id }, null,
                                                                                                                                                Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoKomplety
                                                                                                                                                || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce,
                                                                                                                                                Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoSurowce
                                                                                                                                                || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce, false,
                                                                                                                                                Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe
                                                                                                                                                ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId
                                                                                                                                                : 0,
                                                                                                                                                Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne,
                                                                                                                                                false,
                                                                                                                                                Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);
                                                                                }
                                                                                
                                                                                // Allocation 2's order line gets its own separate
                                                                                // sync call, even when it belongs to the same order
                                                                                // as allocation 1.
                                                                                if (ruch2 != null && Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak)
                                                                                {
                                                                                    // The only difference from the call above is that
                                                                                    // the ids come from allocation 2's order line.
                                                                                    bool wynikSynchroNX = Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(ruch2.Przydzial.PozycjaZlecenia.Zlecenie_Id, new int[] { ruch2.Przydzial.PozycjaZlecenia_Id }, null,
                                                                                                                                                Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoKomplety
                                                                                                                                                || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce,
                                                                                                                                                Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoSurowce
                                                                                                                                                || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce, false,
                                                                                                                                                Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe
                                                                                                                                                ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId
                                                                                                                                                : 0,
                                                                                                                                                Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne,
                                                                                                                                                false,
                                                                                                                                                Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);
                                                                                }
                                                                                
                                                                                // WMS label issue is recorded for both movements, in
                                                                                // the same order as the documents. tekEtyWMS is
                                                                                // shared by reference between the two calls.
                                                                                if (Ustawienia.Handler.ParametryZaopatrzenie.ModulWMS)
                                                                                {
                                                                                    // Runs for allocation 1's movement whenever the
                                                                                    // module is on, after the status updates and the
                                                                                    // syncs.
                                                                                    bazaPGT.WMSWydanieElementow(out tekEtyWMS, ruch1);
                                                                                    // Overwrites tekEtyWMS, so only the second call's
                                                                                    // text is kept.
                                                                                    bazaPGT.WMSWydanieElementow(out tekEtyWMS, ruch2);
                                                                                }

                                                                                // The finally releases both allocation locks after
                                                                                // this return.
                                                                                return true;
                                                                            }
                                                                            else
                                                                            {
                                                                                // Rollback removes only what was actually created. A
                                                                                // non-zero Id_Dok_MM marks an issued document, and a
                                                                                // non-zero Id marks a saved movement. The ERP
                                                                                // documents are removed before the local movement
                                                                                // rows.
                                                                                if (ruch1 != null && ruch1.Id_Dok_MM != 0)
                                                                                    Sfera.UsunDokument(navireo, ruch1.Id_Dok_MM, true);
                                                                                // An Id_Dok_MM of 0 means no document was issued for
                                                                                // that movement, so there is nothing to remove.
                                                                                if (ruch2 != null && ruch2.Id_Dok_MM != 0)
                                                                                    Sfera.UsunDokument(navireo, ruch2.Id_Dok_MM, true);
                                                                                // A saved movement is removed by its Id. This covers
                                                                                // the case where ruch1 was saved but ruch2 failed to
                                                                                // save.
                                                                                if (ruch1 != null && ruch1.Id != 0)
                                                                                    RuchMagazynowy.Usun(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, ruch1.Id);
                                                                                // ruch2 has a non-zero Id only if its own save
                                                                                // succeeded. Its save is reached only after ruch1
                                                                                // was saved or was null.
                                                                                if (ruch2 != null && ruch2.Id != 0)
                                                                                    RuchMagazynowy.Usun(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, ruch2.Id);

                                                                                // Uses the plural form of the message, unlike the
                                                                                // single-mode error 002. The removals above run
                                                                                // before the log is written.
                                                                                err = "Błąd zapisu ruchów elementów";
                                                                                juzIstniejaca = null;
                                                                                var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                                                                                log.Id = 0;
                                                                                log.Data = bazaPGT.CzasSerwera();
                                                                                log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                                                                                // Code 202 is the two-allocation save failure; 002
                                                                                // is its single-allocation counterpart.
                                                                                log.Opis = "error 202 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString();
                                                                                log.Rodzaj = RodzajLoguSerwisowego.WarringOgolny;
                                                                                log.Serwisant = null;
                                                                                log.Status = StatusLoguSerwisowego.DoWyslania;
                                                                                log.Zapisz(bazaPGT);
                                                                                // The locks are released by the finally after the
                                                                                // rollback and the log.
                                                                                return false;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // When issuing a document fails, only ERP documents
                                                                            // exist at this point, so only those are removed; no
                                                                            // movement rows have been saved yet.
                                                                            if (ruch1 != null && ruch1.Id_Dok_MM != 0)
                                                                                Sfera.UsunDokument(navireo, ruch1.Id_Dok_MM, true);
                                                                            // Covers the case where allocation 1's document was
                                                                            // issued and allocation 2's failed. Only the
                                                                            // document that was issued is removed.
                                                                            if (ruch2 != null && ruch2.Id_Dok_MM != 0)
                                                                                Sfera.UsunDokument(navireo, ruch2.Id_Dok_MM, true);

                                                                            // The appended text comes from the last document
                                                                            // call that ran: allocation 1's if it failed,
                                                                            // otherwise allocation 2's.
                                                                            err = "Błąd wystawiania dokumentów MM" + err;
                                                                            juzIstniejaca = null;
                                                                            var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                                                                            log.Id = 0;
                                                                            log.Data = bazaPGT.CzasSerwera();
                                                                            log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                                                                            // Code 213 is the two-allocation document failure;
                                                                            // 003 is its single-allocation counterpart.
                                                                            log.Opis = "error 213 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString();
                                                                            log.Rodzaj = RodzajLoguSerwisowego.WarringOgolny;
                                                                            log.Serwisant = null;
                                                                            log.Status = StatusLoguSerwisowego.DoWyslania;
                                                                            log.Zapisz(bazaPGT);
                                                                            // No movement was saved on this path, so only the
                                                                            // removed documents and the log remain.
                                                                            return false;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // As in single mode, a stock shortage (error 304) is
                                                                        // told apart from an entry exceeding the combined
                                                                        // need or not being positive (error 204).
                                                                        if (sklad.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == przydzial1.Hala.MagazynWejscia_Id).Sum(s => s.Stan) < iloscWpisanaSzt)
                                                                        {
                                                                            // Compares against the stock of allocation 1's hall
                                                                            // only, the same figure the issue condition used.
                                                                            err = "Brak towaru na magazynie";
                                                                            var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                                                                            log.Id = 0;
                                                                            log.Data = bazaPGT.CzasSerwera();
                                                                            log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                                                                            // Code 304 takes precedence over 204 when the entry
                                                                            // is both too large and short of stock.
                                                                            log.Opis = "error 304 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString();
                                                                            log.Rodzaj = RodzajLoguSerwisowego.WarringOgolny;
                                                                            log.Serwisant = null;
                                                                            log.Status = StatusLoguSerwisowego.DoWyslania;
                                                                            log.Zapisz(bazaPGT);
                                                                        }
                                                                        else
                                                                        {
                                                                            // The message reports the combined remaining need of
                                                                            // both allocations.
                                                                            err = "Te przydziały nie potrzebują aż tak dużo danego elementu. Obecnie brakuje im: " +
                                                                                   string.Format("{0:# ##0.000}",
                                                                                                 (iloscPotrzebnaP1 + iloscPotrzebnaP2));
                                                                            // Reached when stock is enough but the entry is not
                                                                            // positive or exceeds both needs combined. Example:
                                                                            // needs 3 and 2 with 6 entered gives the message
                                                                            // with 5,000 left, using the three-decimal format.
                                                                            var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                                                                            log.Id = 0;
                                                                            log.Data = bazaPGT.CzasSerwera();
                                                                            log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                                                                            // Code 204 is the two-allocation counterpart of 444.
                                                                            log.Opis = "error 204 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString();
                                                                            log.Rodzaj = RodzajLoguSerwisowego.WarringOgolny;
                                                                            log.Serwisant = null;
                                                                            log.Status = StatusLoguSerwisowego.DoWyslania;
                                                                            log.Zapisz(bazaPGT);
                                                                        }

                                                                        // The shared exit for errors 304 and 204 sets the
                                                                        // lock output that both of them left unassigned.
                                                                        juzIstniejaca = null;
                                                                        // Returns through the finally, which releases both
                                                                        // allocation locks.
                                                                        return false;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Both floored needs are 0. This can happen even
                                                                    // when a status passed, because enough has already
                                                                    // been issued to both allocations.
                                                                    err = "Te przydziały nie potrzebują już danego elementu";
                                                                    juzIstniejaca = null;
                                                                    var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                                                                    log.Id = 0;
                                                                    log.Data = bazaPGT.CzasSerwera();
                                                                    log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                                                                    // Code 205 is the two-allocation counterpart of 005.
                                                                    log.Opis = "error 205 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString();
                                                                    log.Rodzaj = RodzajLoguSerwisowego.WarringOgolny;
                                                                    log.Serwisant = null;
                                                                    log.Status = StatusLoguSerwisowego.DoWyslania;
                                                                    log.Zapisz(bazaPGT);
                                                                    // Nothing has been created yet, so only the log and
                                                                    // the lock release follow.
                                                                    return false;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Reached only when neither allocation is issuable;
                                                                // a single issuable allocation is enough to go on.
                                                                err = "Tym przydziałom nie można wydać elementów, ponieważ mają zły status";
                                                                juzIstniejaca = null;
                                                                var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                                                                log.Id = 0;
                                                                log.Data = bazaPGT.CzasSerwera();
                                                                log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                                                                // Code 206 is the two-allocation counterpart of 006.
                                                                log.Opis = "error 206 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString();
                                                                log.Rodzaj = RodzajLoguSerwisowego.WarringOgolny;
                                                                log.Serwisant = null;
                                                                log.Status = StatusLoguSerwisowego.DoWyslania;
                                                                log.Zapisz(bazaPGT);
                                                                // Both locks were taken by this call and are
                                                                // released by the finally.
                                                                return false;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Allocation 2 is locked by someone else. The lock
                                                            // on allocation 1 is released here and released
                                                            // again in the finally block. The blocking lock of
                                                            // allocation 2 is returned to the caller.
                                                            err = "Przydział ten jest zablokowany.";
                                                            // The lock of allocation 2 goes back so the caller
                                                            // can show who holds it. As in the other "already
                                                            // locked" paths, no service log is written.
                                                            juzIstniejaca = blokada2;
                                                            // Releases the lock on allocation 1 that this call
                                                            // created. The finally then calls the same release
                                                            // again, and also a release on allocation 2 with
                                                            // magazynier.
                                                            Blokada.ZdejmijBlokade(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry,
                                                                                   TypObiektu.Przydzial, przydzialId, magazynier);
                                                            // Leaves without a log entry, like the other
                                                            // "already locked" returns.
                                                            return false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Taking the second lock failed; the first lock is
                                                        // released here as well as in finally.
                                                        err = "Błąd zakładania blokady na przydziale2.";
                                                        // A failed second lock call returns no lock object,
                                                        // only the message.
                                                        juzIstniejaca = null;
                                                        // Allocation 1's lock is released before the log is
                                                        // written, so another user can take it while the log
                                                        // row is being saved.
                                                        Blokada.ZdejmijBlokade(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry,
                                                                               TypObiektu.Przydzial, przydzialId, magazynier);
                                                        var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                                                        log.Id = 0;
                                                        log.Data = bazaPGT.CzasSerwera();
                                                        log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                                                        // Logs 201 with only the first allocation's id in
                                                        // Opis.
                                                        log.Opis = "error 201 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString();
                                                        log.Rodzaj = RodzajLoguSerwisowego.WarringOgolny;
                                                        log.Serwisant = null;
                                                        log.Status = StatusLoguSerwisowego.DoWyslania;
                                                        log.Zapisz(bazaPGT);
                                                        // The finally repeats the releases for both
                                                        // allocation ids.
                                                        return false;
                                                    }
                                                }
                                                else
                                                {
                                                    // Another user holds allocation 1's lock, so
                                                    // allocation 2 was never locked.
                                                    err = "Przydział ten jest zablokowany.";
                                                    // The existing lock on allocation 1 goes back to the
                                                    // caller.
                                                    juzIstniejaca = blokada1;
                                                    // The finally still calls the releases for both ids,
                                                    // although this call created neither lock.
                                                    return false;
                                                }
                                            }
                                            else
                                            {
                                                // The lock call on allocation 1 itself failed in
                                                // two-allocation mode; the message is the same as in
                                                // single mode.
                                                err = "Błąd zakładania blokady na przydziale.";
                                                juzIstniejaca = null;
                                                var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                                                log.Id = 0;
                                                log.Data = bazaPGT.CzasSerwera();
                                                log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                                                // Logged as 201, the same code as the second-lock
                                                // failure.
                                                log.Opis = "error 201 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString();
                                                log.Rodzaj = RodzajLoguSerwisowego.WarringOgolny;
                                                log.Serwisant = null;
                                                log.Status = StatusLoguSerwisowego.DoWyslania;
                                                log.Zapisz(bazaPGT);
                                                // Returns through the finally, which attempts both
                                                // releases.
                                                return false;
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        // Runs on every return inside the try, including
                                        // validation failures, so locks on both allocations are
                                        // always released before the method returns.
                                        Blokada.ZdejmijBlokade(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry,
                                                               TypObiektu.Przydzial, przydzialId, magazynier);

                                        // The second release is attempted only in two-allocation
                                        // mode.
                                        if (przydzial2Id != 0)
                                            Blokada.ZdejmijBlokade(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry,
                                                                   TypObiektu.Przydzial, przydzial2Id, magazynier);
                                    }
                                }
                                else
                                {
                                    // The element is not among the components of allocation 1's
                                    // recipe for its product, norm and buffer. This check sits
                                    // outside the inner try, so no locks exist yet.
                                    err = "Tego elementu nie ma na liście zapotrzebowania przydziału.";
                                    juzIstniejaca = null;
                                    var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                                    log.Id = 0;
                                    log.Data = bazaPGT.CzasSerwera();
                                    log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                                    // Code 007 is logged before any lock or movement exists.
                                    log.Opis = "error 007 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString();
                                    log.Rodzaj = RodzajLoguSerwisowego.WarringOgolny;
                                    log.Serwisant = null;
                                    log.Status = StatusLoguSerwisowego.DoWyslania;
                                    log.Zapisz(bazaPGT);
                                    // No inner finally runs, because the inner try has not been
                                    // entered.
                                    return false;
                                }
                            }
                            else
                            {
                                // Reached when the item has the given mass feature and allocation
                                // 1's workstation treats it as a mass element. Here the
                                // masoweNeutralne argument decides, while the label entries later
                                // use the global neutral-station setting.
                                err = "Wybrany element jest elementem masowym i nie może być wydany przy pomocy tej funkcji.";
                                juzIstniejaca = null;
                                var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                                log.Id = 0;
                                log.Data = bazaPGT.CzasSerwera();
                                log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                                // Code 009 is written before the recipe is read.
                                log.Opis = "error 009 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString();
                                log.Rodzaj = RodzajLoguSerwisowego.WarringOgolny;
                                log.Serwisant = null;
                                log.Status = StatusLoguSerwisowego.DoWyslania;
                                log.Zapisz(bazaPGT);
                                // Returns before the label checks and before any lock.
                                return false;
                            }
                        }
                        else
                        {
                            // Covers a failed load or a null result for either allocation. With
                            // przydzial2Id 0, only allocation 1 can cause it.
                            err = "Błąd wczytywania danych o przydziale.";
                            juzIstniejaca = null;
                            var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                            log.Id = 0;
                            log.Data = bazaPGT.CzasSerwera();
                            log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                            // Opis has only the first allocation id, even when allocation 2 failed
                            // to load.
                            log.Opis = "error 008 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString();
                            log.Rodzaj = RodzajLoguSerwisowego.WarringOgolny;
                            log.Serwisant = null;
                            log.Status = StatusLoguSerwisowego.DoWyslania;
                            log.Zapisz(bazaPGT);
                            // Returns before the mass and recipe checks.
                            return false;
                        }
                    }
                    else
                    {
                        // The fixed text replaces whatever PobierzTowar wrote into err, so the
                        // caller never sees the load call's own message.
                        err = "Błąd wczytywania danych o towarze.";
                        juzIstniejaca = null;
                        var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                        log.Id = 0;
                        log.Data = bazaPGT.CzasSerwera();
                        log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                        // Code 010 is logged after the user has loaded and before the allocations
                        // are read.
                        log.Opis = "error 010 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString();
                        log.Rodzaj = RodzajLoguSerwisowego.WarringOgolny;
                        log.Serwisant = null;
                        log.Status = StatusLoguSerwisowego.DoWyslania;
                        log.Zapisz(bazaPGT);
                        // Returns before any allocation is loaded.
                        return false;
                    }
                }
                else
                {
                    // Reached when Uzytkownik.Wczytaj fails or returns null for magazynierId.
                    // Every later step needs this user for the locks and the movements.
                    err = "Błąd wczytywania danych o użytkowniku.";
                    juzIstniejaca = null;
                    var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                    log.Id = 0;
                    log.Data = bazaPGT.CzasSerwera();
                    log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                    // Code 011 is the first check in the chain.
                    log.Opis = "error 011 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString();
                    log.Rodzaj = RodzajLoguSerwisowego.WarringOgolny;
                    log.Serwisant = null;
                    log.Status = StatusLoguSerwisowego.DoWyslania;
                    log.Zapisz(bazaPGT);
                    // Returns before the item, the allocations or the label are used.
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The user sees only a generic text, while the exception message goes into the
                // log's Opis.
                err = "Nieokreślony błąd";
                // An exception gives no lock back, even if one was found before the throw.
                juzIstniejaca = null;
                var log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null);
                log.Id = 0;
                log.Data = bazaPGT.CzasSerwera();
                log.Nazwa = "Kolektory_ZrobWydaniePodPrzydzial";
                // The only log that carries ex.Message, appended after the usual ids.
                log.Opis = "error 000 mag:" + magazynierId + " prz:" + przydzialId.NaString() + " ele:" + elementId.NaString() + " " + ex.Message;
                // Logged as WarringOgolny, like most other failures.
                log.Rodzaj = RodzajLoguSerwisowego.WarringOgolny;
                log.Serwisant = null;
                log.Status = StatusLoguSerwisowego.DoWyslania;
                // The log row is saved inside the catch with the same bazaPGT connection.
                log.Zapisz(bazaPGT);
                // By this point any inner finally has already released the allocation locks.
                return false;
            }
        }
    }
}
