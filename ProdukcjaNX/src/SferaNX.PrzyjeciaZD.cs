/*
 * Turns supplier orders into saved external receipt documents, splitting each receipt position
 * across delivery codes drawn from a shared list of (assortment id, delivery code, remaining
 * quantity) entries. The work runs inside a lambda passed to proxy.Uruchom, which reads its inputs
 * back through cx.Var. Orders are processed first, and each consumes quantities from the list.
 * Whatever quantity is left afterwards goes onto one extra receipt for the given warehouse and
 * supplier. If any save or step fails, every receipt already saved in the run is deleted, and the
 * method reports the collected error texts.
 */
using tordeTo;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Diagnostics.Tracing;
using System.Linq;

namespace ProdukcjaNX {
    
    public static partial class SferaNX {
        
        /// <summary>
        /// Returns true with the new receipt ids in ppzz and an empty _bledy on success. On failure
        /// it returns false with an empty ppzz and the error messages in _bledy, including when an
        /// exception escapes the proxy call.
        /// </summary>
        public static bool UpychajZD(IBazaERP bazaERP, out string[] _bledy, out int[] ppzz, int[] zzdd, List<Tuple2<int, string, decimal>> twKodPozostalo, int userId, int magId, int dostawcaId, string nrOryginalu, string uwaga, string odebral) {
            try {
                string uwagi = uwaga;
                // Notes of 500 characters or more are cut to their first 499, so a 600-character
                // note keeps characters 0 to 498.
                if ((uwagi.Length >= 500)) {
                    uwagi = uwagi.Substring(0, 499);
                }
                // Inputs are handed over as the anonymous object at the end of the call and read
                // inside only through cx.Var selectors. The lambda yields a Tuple2 of saved
                // receipt ids and error texts.
                NexoSfera.Result<Tuple2<int[], string[]>> result = proxy.Uruchom((cx => {
                            List<string> bledy = new List<string>();
                            bool success = true;
                            List<int> ppzzTemp = new List<int>();
                            // The entries' Item3 values are decremented in place below, so
                            // quantities used by one order are no longer available to later orders
                            // or to the leftover receipt.
                            List<Tuple2<int, string, decimal>> _twKodPozostalo = cx.Var<List<Tuple2<int, string, decimal>>>(a => a.twKodPozostalo);
                            try {
                                InsERT.Moria.Dokumenty.Logistyka.IPrzyjeciaZewnetrzne przyjeciaZewnetrzne = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IPrzyjeciaZewnetrzne>();
                                InsERT.Moria.Flagi.IFlagiWlasne flaga = cx.PodajObiektTypu<InsERT.Moria.Flagi.IFlagiWlasne>();
                                // The own flag with Id 100002 is looked up once and assigned to
                                // every receipt this run creates.
                                InsERT.Moria.Flagi.IFlagaWlasna flagaWlasna = flaga.Znajdz(System.Linq.Queryable.FirstOrDefault<InsERT.Moria.ModelDanych.FlagaWlasna>(System.Linq.Queryable.Where<InsERT.Moria.ModelDanych.FlagaWlasna>(((InsERT.Mox.ObiektyBiznesowe.IDane<InsERT.Moria.ModelDanych.FlagaWlasna>)((InsERT.Mox.ObiektyBiznesowe.IObiektyBiznesowe<InsERT.Moria.ModelDanych.FlagaWlasna, InsERT.Moria.Flagi.IFlagiWlasneDane>)cx.PodajObiektTypu<InsERT.Moria.Flagi.IFlagiWlasne>()).Dane).Wszystkie(new string[0]), ((System.Linq.Expressions.Expression<System.Func<InsERT.Moria.ModelDanych.FlagaWlasna, bool>>)(fl => (fl.Id == 100002))))));
                                int[] zzdds = cx.Var<int[]>(a => a.zzdd);
                                for (int i = 0; (i < zzdds.Length); i++) {
                                    int zdId = zzdds[i];
                                    // Once success is false, no further orders are touched; the
                                    // break statements below also leave the loop.
                                    if (success) {
                                        try {
                                            // Loads the order row by id, then wraps it as a
                                            // business object so its data and positions can be
                                            // read.
                                            InsERT.Moria.ModelDanych.DokumentZD zd = System.Linq.Queryable.FirstOrDefault<InsERT.Moria.ModelDanych.DokumentZD>(System.Linq.Queryable.Where<InsERT.Moria.ModelDanych.DokumentZD>(((InsERT.Mox.ObiektyBiznesowe.IDane<InsERT.Moria.ModelDanych.DokumentZD>)((InsERT.Mox.ObiektyBiznesowe.IObiektyBiznesowe<InsERT.Moria.ModelDanych.DokumentZD, InsERT.Moria.Dokumenty.Logistyka.IZamowieniaDoDostawcowDane>)cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IZamowieniaDoDostawcow>()).Dane).Wszystkie(new string[0]), ((System.Linq.Expressions.Expression<System.Func<InsERT.Moria.ModelDanych.DokumentZD, bool>>)(dok => (dok.Id == zdId)))));
                                            InsERT.Moria.Dokumenty.Logistyka.IZamowienieDoDostawcy zamDoDostawcy = ((InsERT.Mox.ObiektyBiznesowe.IObiektyBiznesowe<InsERT.Moria.Dokumenty.Logistyka.IZamowienieDoDostawcy, InsERT.Moria.ModelDanych.DokumentZD, InsERT.Moria.Dokumenty.Logistyka.IZamowieniaDoDostawcowDane>)cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IZamowieniaDoDostawcow>()).Znajdz(zd);
                                            InsERT.Moria.ModelDanych.Konfiguracja konfiguracja = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.PrzyjecieZewnetrzne;
                                            InsERT.Moria.ModelDanych.Magazyn magazynPZ = zamDoDostawcy.Dane.Magazyn;
                                            // This query is lazy. It keeps only order positions
                                            // whose current assortment has at least one entry with
                                            // quantity above zero, and it is evaluated both by the
                                            // Count check and by WypelnijNaPodstawieZD.
                                            System.Collections.Generic.IEnumerable<InsERT.Moria.ModelDanych.PozycjaDokumentu> _pozycje = System.Linq.Enumerable.Where<InsERT.Moria.ModelDanych.PozycjaDokumentu>(zamDoDostawcy.Dane.Pozycje, p => (System.Linq.Enumerable.Count<Tuple2<int, string, decimal>>(_twKodPozostalo, x => ((x.Item1 == p.AsortymentAktualnyId.GetValueOrDefault()) 
                                                                && ((p.AsortymentAktualnyId != null) && (x.Item3 > 0)))) > 0));
                                            // An order with no matching positions produces no
                                            // receipt and no error.
                                            if ((System.Linq.Enumerable.Count<InsERT.Moria.ModelDanych.PozycjaDokumentu>(_pozycje) > 0)) {
                                                using (InsERT.Moria.Dokumenty.Logistyka.IPrzyjecieZewnetrzne przyjecie = przyjeciaZewnetrzne.Utworz(konfiguracja)) {
                                                    przyjecie.WypelnijNaPodstawieZD(_pozycje, zamDoDostawcy.Dane);
                                                    // The receipt goes to the order's warehouse, not to
                                                    // magId, which only the leftover receipt uses.
                                                    przyjecie.Dane.Magazyn = magazynPZ;
                                                    foreach (InsERT.Moria.ModelDanych.PozycjaDokumentu pozycja in przyjecie.Dane.Pozycje) {
                                                        // ilosc is the ordered base-unit quantity that the
                                                        // split elements try to fill, and pozostalo counts
                                                        // how much has been assigned so far.
                                                        decimal ilosc = pozycja.IloscWJednostceBazowej;
                                                        decimal pozostalo = 0;
                                                        pozycja.Ilosc = 0;
                                                        // Every position gets its own split, which stays
                                                        // open while elements are added and is closed by
                                                        // ZakonczRozbicie.
                                                        InsERT.Moria.Dokumenty.Logistyka.IRozbiciePozycjiPrzyjeciowe rozbicie = ((InsERT.Moria.Dokumenty.Logistyka.IRozbiciePozycjiPrzyjeciowe)(((InsERT.Moria.Dokumenty.Logistyka.IDokumentZRozbiciem)(przyjecie)).RozpocznijRozbicie(pozycja)));
                                                        // Entries are scanned in list order, so earlier
                                                        // entries for the same assortment are used up before
                                                        // later ones.
                                                        for (int j = 0; (j 
                                                                    < System.Linq.Enumerable.Count<Tuple2<int, string, decimal>>(_twKodPozostalo)); j++) {
                                                            if (((_twKodPozostalo[j].Item1 == pozycja.AsortymentAktualnyId.GetValueOrDefault()) 
                                                                        && ((pozycja.AsortymentAktualnyId != null) 
                                                                        && (_twKodPozostalo[j].Item3 > 0)))) {
                                                                // Example: a position of 10 with entries A=4 and
                                                                // B=9. For A, 4 < 10, so the else branch takes 4 and
                                                                // A becomes 0. For B, 9 ≥ 6, so 6 is taken, B
                                                                // becomes 3 and pozostalo reaches 10.
                                                                if ((_twKodPozostalo[j].Item3 >= (ilosc - pozostalo))) {
                                                                    InsERT.Moria.Dokumenty.Logistyka.IPozycjaRozbiciaPrzyjeciowa elementRozbicia = rozbicie.DodajPozycje();
                                                                    // The still-missing quantity is rounded to the sales
                                                                    // unit's precision, and the entry is reduced by that
                                                                    // rounded amount.
                                                                    elementRozbicia.Ilosc = NexoSfera.MyExtensions.ZaokraglenieIlosci((ilosc - pozostalo), pozycja.AsortymentAktualny.JednostkaSprzedazy.Precyzja);
                                                                    if ((_twKodPozostalo[j].Item2 != null)) {
                                                                        elementRozbicia.KodDostawy = _twKodPozostalo[j].Item2;
                                                                    }
                                                                    _twKodPozostalo[j].Item3 = (_twKodPozostalo[j].Item3 - elementRozbicia.Ilosc);
                                                                    pozostalo = (pozostalo + elementRozbicia.Ilosc);
                                                                }
                                                                else {
                                                                    // The entry holds less than is still needed, so all
                                                                    // of it goes onto this element.
                                                                    InsERT.Moria.Dokumenty.Logistyka.IPozycjaRozbiciaPrzyjeciowa elementRozbicia = rozbicie.DodajPozycje();
                                                                    elementRozbicia.Ilosc = NexoSfera.MyExtensions.ZaokraglenieIlosci(_twKodPozostalo[j].Item3, pozycja.AsortymentAktualny.JednostkaSprzedazy.Precyzja);
                                                                    if ((_twKodPozostalo[j].Item2 != null)) {
                                                                        elementRozbicia.KodDostawy = _twKodPozostalo[j].Item2;
                                                                    }
                                                                    // The entry is set to zero outright instead of
                                                                    // subtracting the rounded element quantity.
                                                                    _twKodPozostalo[j].Item3 = 0;
                                                                    pozostalo = (pozostalo + elementRozbicia.Ilosc);
                                                                }
                                                                // Stops once the position is covered. If the
                                                                // matching entries run out first, the position keeps
                                                                // only the partial sum.
                                                                if ((pozostalo >= ilosc)) {
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                        // Closes the split for this position before moving
                                                        // on to the next one.
                                                        rozbicie.ZakonczRozbicie();
                                                    }
                                                    // Positions left with no quantity are gathered into
                                                    // an array first, because removing them while
                                                    // enumerating Pozycje would modify the collection
                                                    // being iterated.
                                                    InsERT.Moria.ModelDanych.PozycjaDokumentu[] toDelete = System.Linq.Enumerable.ToArray<InsERT.Moria.ModelDanych.PozycjaDokumentu>(System.Linq.Enumerable.Where<InsERT.Moria.ModelDanych.PozycjaDokumentu>(przyjecie.Dane.Pozycje, p => (p.IloscWJednostceBazowej <= 0)));
                                                    foreach (InsERT.Moria.ModelDanych.PozycjaDokumentu pozycja in toDelete) {
                                                        przyjecie.Dane.Pozycje.Remove(pozycja);
                                                    }
                                                    // If every position was removed, nothing is saved
                                                    // for this order.
                                                    if ((System.Linq.Enumerable.Count<InsERT.Moria.ModelDanych.PozycjaDokumentu>(przyjecie.Dane.Pozycje) > 0)) {
                                                        przyjecie.Dane.NumerZewnetrzny = cx.Var<string>(a => a.nrOryginalu);
                                                        przyjecie.Dane.Uwagi = cx.Var<string>(a => a.uwagi);
                                                        // The subtitle records the order's full signature,
                                                        // which links the receipt to its order.
                                                        przyjecie.Dane.Podtytul = zamDoDostawcy.Dane.NumerWewnetrzny.PelnaSygnatura;
                                                        przyjecie.Dane.Wystawil = cx.Var<string>(a => a.odebral);
                                                        przyjecie.Dane.FlagaWlasna = flagaWlasna.Dane;
                                                        // Ids of saved receipts are kept so they can be
                                                        // deleted if a later step fails.
                                                        if (przyjecie.Zapisz()) {
                                                            ppzzTemp.Add(przyjecie.Dokument.Id);
                                                        }
                                                        else {
                                                            bledy.Add("Wystąpił błąd podczas zapisu dokumentu");
                                                            // Only messages at EventLevel.Error are copied, so
                                                            // warnings are not reported.
                                                            bledy.AddRange(System.Linq.Enumerable.Select<NexoSfera.IErrorInfo, string>(System.Linq.Enumerable.Where<NexoSfera.IErrorInfo>(cx.GetErrors(przyjecie), ((System.Func<NexoSfera.IErrorInfo, bool>)(x => (x.Level == EventLevel.Error)))), ((System.Func<NexoSfera.IErrorInfo, string>)(x => x.Content))));
                                                            success = false;
                                                            // This break leaves the loop over orders, so no
                                                            // further receipts are attempted.
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch (System.Exception e) {
                                            // Any exception while handling one order ends the run
                                            // in the same way as a failed save, with its message
                                            // kept.
                                            success = false;
                                            bledy.Add(e.Message);
                                            break;
                                        }
                                    }
                                }
                                // The leftover receipt is made only if every order succeeded and
                                // some entry still holds quantity above zero.
                                if ((success && (System.Linq.Enumerable.Count<Tuple2<int, string, decimal>>(_twKodPozostalo, ((x => (x.Item3 > 0)))) > 0))) {
                                    try {
                                        InsERT.Moria.ModelDanych.Konfiguracja konfiguracja = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.PrzyjecieZewnetrzne;
                                        int _magId = cx.Var<int>(a => a.magId);
                                        // The warehouse and the supplier are looked up by the ids
                                        // given to the method.
                                        InsERT.Moria.ModelDanych.Magazyn magazyn = System.Linq.Queryable.FirstOrDefault<InsERT.Moria.ModelDanych.Magazyn>(System.Linq.Queryable.Where<InsERT.Moria.ModelDanych.Magazyn>(((InsERT.Mox.ObiektyBiznesowe.IDane<InsERT.Moria.ModelDanych.Magazyn>)((InsERT.Mox.ObiektyBiznesowe.IObiektyBiznesowe<InsERT.Moria.ModelDanych.Magazyn, InsERT.Moria.ModelOrganizacyjny.IMagazynyDane>)cx.PodajObiektTypu<InsERT.Moria.ModelOrganizacyjny.IMagazyny>()).Dane).Wszystkie(new string[0]), m => (m.Id == _magId)));
                                        InsERT.Moria.Asortymenty.IAsortymenty asortymenty = cx.PodajObiektTypu<InsERT.Moria.Asortymenty.IAsortymenty>();
                                        int khId = cx.Var<int>(a => a.dostawcaId);
                                        InsERT.Moria.ModelDanych.Podmiot dostawca = System.Linq.Queryable.FirstOrDefault<InsERT.Moria.ModelDanych.Podmiot>(System.Linq.Queryable.Where<InsERT.Moria.ModelDanych.Podmiot>(((InsERT.Mox.ObiektyBiznesowe.IDane<InsERT.Moria.ModelDanych.Podmiot>)((InsERT.Mox.ObiektyBiznesowe.IObiektyBiznesowe<InsERT.Moria.ModelDanych.Podmiot, InsERT.Moria.Klienci.IPodmiotyDane>)cx.PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>()).Dane).Wszystkie(new string[0]), p => (p.Id == khId)));
                                        // All leftover entries go onto this single receipt.
                                        using (InsERT.Moria.Dokumenty.Logistyka.IPrzyjecieZewnetrzne przyjecie = przyjeciaZewnetrzne.Utworz(konfiguracja)) {
                                            przyjecie.Dane.Magazyn = magazyn;
                                            przyjecie.Dane.Podmiot = dostawca;
                                            foreach (var item in _twKodPozostalo) {
                                                if ((item.Item3 > 0)) {
                                                    // First throws when no assortment has that id, and
                                                    // the catch below turns that into a failure.
                                                    InsERT.Moria.ModelDanych.Asortyment asortyment = System.Linq.Queryable.First<InsERT.Moria.ModelDanych.Asortyment>(System.Linq.Queryable.Where<InsERT.Moria.ModelDanych.Asortyment>(((InsERT.Mox.ObiektyBiznesowe.IDane<InsERT.Moria.ModelDanych.Asortyment>)((InsERT.Mox.ObiektyBiznesowe.IObiektyBiznesowe<InsERT.Moria.ModelDanych.Asortyment, InsERT.Moria.Asortymenty.IAsortymentyDane>)asortymenty).Dane).Wszystkie(new string[0]), t => (item.Item1 == t.Id)));
                                                    // The position is added with quantity zero in the
                                                    // sales unit, and its quantity comes from the split
                                                    // element added next.
                                                    InsERT.Moria.ModelDanych.PozycjaDokumentu pozycja = przyjecie.Pozycje.Dodaj(asortyment, 0, asortyment.JednostkaSprzedazy);
                                                    InsERT.Moria.Dokumenty.Logistyka.IDokumentZRozbiciem dokumentZRozbiciem = (InsERT.Moria.Dokumenty.Logistyka.IDokumentZRozbiciem)(przyjecie);
                                                    InsERT.Moria.Dokumenty.Logistyka.IRozbiciePozycjiPrzyjeciowe rozbicie = ((InsERT.Moria.Dokumenty.Logistyka.IRozbiciePozycjiPrzyjeciowe)(dokumentZRozbiciem.RozpocznijRozbicie(pozycja)));
                                                    InsERT.Moria.Dokumenty.Logistyka.IPozycjaRozbiciaPrzyjeciowa elementRozbicia = rozbicie.DodajPozycje();
                                                    // Example: an entry left at 3 after the orders gives
                                                    // one element of 3, rounded to the unit's precision,
                                                    // carrying that entry's delivery code.
                                                    elementRozbicia.Ilosc = NexoSfera.MyExtensions.ZaokraglenieIlosci(item.Item3, asortyment.JednostkaSprzedazy.Precyzja);
                                                    if ((item.Item2 != null)) {
                                                        elementRozbicia.KodDostawy = item.Item2;
                                                    }
                                                    rozbicie.ZakonczRozbicie();
                                                    // Zeroing the entry marks it as consumed.
                                                    item.Item3 = 0;
                                                }
                                            }
                                            // Unlike the order receipts, this one gets no
                                            // subtitle, because it has no order.
                                            przyjecie.Dane.NumerZewnetrzny = cx.Var<string>(a => a.nrOryginalu);
                                            przyjecie.Dane.Uwagi = cx.Var<string>(a => a.uwagi);
                                            przyjecie.Dane.Wystawil = cx.Var<string>(a => a.odebral);
                                            przyjecie.Dane.FlagaWlasna = flagaWlasna.Dane;
                                            if (przyjecie.Zapisz()) {
                                                ppzzTemp.Add(przyjecie.Dokument.Id);
                                            }
                                            else {
                                                bledy.Add("Wystąpił błąd podczas zapisu dokumentu");
                                                bledy.AddRange(System.Linq.Enumerable.Select<NexoSfera.IErrorInfo, string>(System.Linq.Enumerable.Where<NexoSfera.IErrorInfo>(cx.GetErrors(przyjecie), ((System.Func<NexoSfera.IErrorInfo, bool>)(x => (x.Level == EventLevel.Error)))), ((System.Func<NexoSfera.IErrorInfo, string>)(x => x.Content))));
                                                success = false;
                                            }
                                        }
                                    }
                                    catch (System.Exception e) {
                                        // A failure here also leads to deletion of the receipts
                                        // saved for the orders.
                                        success = false;
                                        bledy.Add(e.Message);
                                    }
                                }
                                // On this path bledy is still empty, because only failures add to
                                // it.
                                if (success) {
                                    return cx.CreateSuccess<Tuple2<int[], string[]>>(new Tuple2<int[], string[]>(ppzzTemp.ToArray(), bledy.ToArray()));
                                }
                                else {
                                    // Undoes the run by loading and deleting each receipt saved so
                                    // far.
                                    foreach (var item in ppzzTemp) {
                                        if (item > 0) {
                                            InsERT.Moria.ModelDanych.DokumentPZ doc = System.Linq.Queryable.FirstOrDefault<InsERT.Moria.ModelDanych.DokumentPZ>(System.Linq.Queryable.Where<InsERT.Moria.ModelDanych.DokumentPZ>(((InsERT.Mox.ObiektyBiznesowe.IDane<InsERT.Moria.ModelDanych.DokumentPZ>)((InsERT.Mox.ObiektyBiznesowe.IObiektyBiznesowe<InsERT.Moria.ModelDanych.DokumentPZ, InsERT.Moria.Dokumenty.Logistyka.IPrzyjeciaZewnetrzneDane>)cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IPrzyjeciaZewnetrzne>()).Dane).Wszystkie(new string[0]), dok => (dok.Id == item)));
                                            InsERT.Moria.Dokumenty.Logistyka.IPrzyjecieZewnetrzne przyjecie = ((InsERT.Mox.ObiektyBiznesowe.IObiektyBiznesowe<InsERT.Moria.Dokumenty.Logistyka.IPrzyjecieZewnetrzne, InsERT.Moria.ModelDanych.DokumentPZ, InsERT.Moria.Dokumenty.Logistyka.IPrzyjeciaZewnetrzneDane>)cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IPrzyjeciaZewnetrzne>()).Znajdz(doc);
                                            przyjecie.Usun();
                                        }
                                    }
                                    // The failure carries the saved ids and the error texts, and
                                    // the caller reads only the texts.
                                    return cx.CreateFailure<Tuple2<int[], string[]>>(new Tuple2<int[], string[]>(ppzzTemp.ToArray(), bledy.ToArray()), "Błąd");
                                }
                            }
                            catch (System.Exception ex) {
                                // Exceptions escaping the steps above end here and become a
                                // failure carrying the ids and errors collected so far.
                                return cx.CreateFailure<Tuple2<int[], string[]>>(new Tuple2<int[], string[]>(ppzzTemp.ToArray(), bledy.ToArray()), ex.Message);
                            }
                        }), () => new { uwagi, zzdd, twKodPozostalo, magId, dostawcaId, nrOryginalu, odebral });
                // Only the ids are passed on from a successful result.
                if (result.IsSuccess) {
                    _bledy = new string[0];
                    ppzz = result.Value.Item1;
                    return true;
                }
                // On failure the outer method drops the ids and passes on only the error texts.
                _bledy = result.Value.Item2;
                ppzz = new int[0];
                return false;
            }
            catch (System.Exception ex) {
                // Exceptions outside the proxied work, such as from the note truncation or
                // proxy.Uruchom, become a single error message.
                _bledy = new string[] {
                        ex.Message};
                ppzz = new int[0];
                return false;
            }
        }
    }
}
