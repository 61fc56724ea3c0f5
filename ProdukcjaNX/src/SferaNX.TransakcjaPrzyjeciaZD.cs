/*
 * Turns a set of orders to suppliers into external receipt documents by sharing out one pool of
 * received quantities, keyed by assortment and delivery code, across those orders. Each order in
 * turn gives at most one receipt. That receipt keeps only the lines whose assortment still has
 * pool quantity, and each line is split into delivery-code sub-lines that draw the pool down. Pool
 * entries are reduced in place, so the order of the ids decides which order receives quantity
 * first. Whatever the orders cannot absorb goes onto one extra receipt for the chosen warehouse
 * and supplier. If any step fails, receipts already saved are deleted and a failure result carries
 * the collected messages.
 */
using InsERT.Moria.Dokumenty.Logistyka;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;


namespace ProdukcjaNX
{
    public static partial class SferaNX
    {
        /// <summary>
        /// Registers the transaction. zzdd holds the order ids. twKodPozostalo is the pool of
        /// (assortment id, delivery code or null, remaining quantity). magId and dostawcaId are
        /// used only for the leftover receipt. nrOryginalu, uwagi and odebral are copied onto every
        /// receipt. The result pairs the ids of saved receipts with the messages.
        /// </summary>
        [NexoSfera.OpisTransakcji(
            @"2026-06-15"
            , @"KONTRAKTY, Zamówienia do dostawcy i Przyjęcia zewnętrze ##Jan Nowak##*Przerobienie zamówień u dostawcy z wielu produktów na jeden wspólny za pomocą NX"
            , @"SferaNX.utworzYPagerwZD"
            , @""
            , @"3f000001-6415-1254-8128-01ce532f35e8"
            )]
        public static NexoSfera.Result<adWspolne.Tuple2<int[], string[]>> utworzYPagerwZD
            (
            [NexoSfera.OpisParametruFunkcji(format: @"[aaa]", popr: @"string", formatEx: @"string", zawszeWidoczny: true, tekstFiltr: @"", kolejnosc: 0, dlugosc: 100, niepuste: false)] string getGuid,
            [NexoSfera.OpisParametruFunkcji(format: @"[aaa]", popr: @"int[]", formatEx: @"int[]", zawszeWidoczny: true, tekstFiltr: @"", kolejnosc: 1, dlugosc: 100, niepuste: false)] int[] zzdd,
            [NexoSfera.OpisParametruFunkcji(format: @"[aaa]", popr: @"List<Tuple2<int, string, decimal>>", formatEx: @"Tuple2<int, string, decimal>", zawszeWidoczny: true, tekstFiltr: @"", kolejnosc: 2, dlugosc: 100, niepuste: false)] List<adWspolne.Tuple2<int, string, decimal>> twKodPozostalo,
            [NexoSfera.OpisParametruFunkcji(format: @"[aaa]", popr: @"int", formatEx: @"int", zawszeWidoczny: true, tekstFiltr: @"", kolejnosc: 3, dlugosc: 100, niepuste: false)] int magId,
            [NexoSfera.OpisParametruFunkcji(format: @"[aaa]", popr: @"int", formatEx: @"int", zawszeWidoczny: true, tekstFiltr: @"", kolejnosc: 4, dlugosc: 100, niepuste: false)] int dostawcaId,
            [NexoSfera.OpisParametruFunkcji(format: @"[aaacc]", popr: @"string", formatEx: @"string", zawszeWidoczny: true, tekstFiltr: @"Exec;100028", kolejnosc: 5, dlugosc: 100, niepuste: false)] string nrOryginalu,
            [NexoSfera.OpisParametruFunkcji(format: @"[aaaaa]", popr: @"string", formatEx: @"string", zawszeWidoczny: true, tekstFiltr: @"", kolejnosc: 6, dlugosc: 100, niepuste: false)] string uwagi,
            [NexoSfera.OpisParametruFunkcji(format: @"[aaacc]", popr: @"string", formatEx: @"string", zawszeWidoczny: true, tekstFiltr: @"Exec;100028", kolejnosc: 7, dlugosc: 100, niepuste: false)] string odebral
            )
        {
            // The body runs through proxy.Uruchom with a context cx. Parameters are read with
            // cx.Var from the anonymous object built by the last lambda, and getGuid is not part
            // of that object.
            return proxy.Uruchom(cx =>
            {
                // Messages gathered for the caller, on success as well as on failure.
                List<string> komunikaty = new List<string>();
                // Becomes false on the first failed save or exception, which stops further work
                // and triggers the deletion at the end.
                bool success = true;
                // Ids of saved receipts, returned to the caller and used to delete them again on
                // failure.
                List<int> importujDokumenty = new List<int>();
                // The pool whose Item3 remainders are decremented as lines consume them, so later
                // orders only see what earlier ones left.
                var twKodPozostaloSfera = cx.Var(a => a.twKodPozostalo);
                try
                {
                    var magSfera = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IPrzyjeciaZewnetrzne>();
                    var flagiSfera = cx.PodajObiektTypu<InsERT.Moria.Flagi.IFlagiWlasne>();
                    // Fetches the own flag with the fixed Id; its data is set on every receipt
                    // created here.
                    var flagaSfera = flagiSfera.Znajdz((cx.PodajObiektTypu<InsERT.Moria.Flagi.IFlagiWlasne>().Dane.Wszystkie().Where(fl => fl.Id == 100002)).FirstOrDefault());
                    var zzdIds = cx.Var(a => a.zzdd);
                    for (int i = 0; i < zzdIds.Length; i++)
                    {
                        var zdId = zzdIds[i];
                        // Once a failure has occurred, no further orders are processed.
                        if (success)
                        {
                            try
                            {
                                var dokZDvar = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IZamowieniaDoDostawcow>().Dane.Wszystkie().Where(dok => dok.Id == zdId).FirstOrDefault();
                                var zzdVar = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IZamowieniaDoDostawcow>().Znajdz(dokZDvar);
                                InsERT.Moria.ModelDanych.Konfiguracja konfPZ = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.PrzyjecieZewnetrzne;
                                InsERT.Moria.ModelDanych.Magazyn magVar = zzdVar.Dane.Magazyn;
                                // Deferred query selecting order lines whose current assortment
                                // still has a pool entry above zero; it is evaluated again on each
                                // use, against the remainders at that moment.
                                var pozAkt = (from p in zzdVar.Dane.Pozycje
                                              where twKodPozostaloSfera.Where(x => x.Item1 == p.AsortymentAktualnyId && x.Item3 > 0).Count() > 0
                                              select p);
                                // An order with no matching line produces no receipt.
                                if (pozAkt.Count() > 0)
                                {
                                    using (InsERT.Moria.Dokumenty.Logistyka.IPrzyjecieZewnetrzne bufor = magSfera.Utworz(konfPZ))
                                    {
                                        // The receipt is filled from the selected lines, and its
                                        // warehouse is then set to the order's warehouse.
                                        bufor.WypelnijNaPodstawieZD(pozAkt, zzdVar.Dane);
                                        bufor.Dane.Magazyn = magVar;
                                        foreach (var p in bufor.Dane.Pozycje)
                                        {
                                            // pIl is the line's quantity in the base unit and is
                                            // the target to cover. Ilosc is zeroed, so the
                                            // quantity comes only from the split sub-lines.
                                            var pIl = p.IloscWJednostceBazowej;
                                            decimal wprowadzono = 0;

                                            p.Ilosc = 0;

                                            var dokumentZRozbiciem = (IDokumentZRozbiciem)bufor;
                                            var rozbicie = (IRozbiciePozycjiPrzyjeciowe)dokumentZRozbiciem.RozpocznijRozbicie(p);
                                            // Walks the pool in list order. Example: pIl 10,
                                            // entries (code X, 4) then (code Y, 8). X cannot cover
                                            // 10, so a sub-line of 4 is added and X becomes 0. Y
                                            // covers the remaining 6, so a sub-line of 6 is added
                                            // and Y becomes 2. wprowadzono reaches 10 and the loop
                                            // stops.
                                            for (int k = 0; k < twKodPozostaloSfera.Count(); k++)
                                            {
                                                if (twKodPozostaloSfera[k].Item1 == p.AsortymentAktualnyId && twKodPozostaloSfera[k].Item3 > 0)
                                                {
                                                    // The entry covers what is still missing, so only
                                                    // that amount is taken, rounded to the sales unit
                                                    // precision.
                                                    if (twKodPozostaloSfera[k].Item3 >= pIl - wprowadzono)
                                                    {
                                                        var np = rozbicie.DodajPozycje();
                                                        np.Ilosc = NexoSfera.MyExtensions.ZaokraglenieIlosci(pIl - wprowadzono, p.AsortymentAktualny.JednostkaSprzedazy.Precyzja);
                                                        if(twKodPozostaloSfera[k].Item2 != null)
                                                            np.KodDostawy = twKodPozostaloSfera[k].Item2;
                                                        // The rounded quantity is subtracted, so the entry
                                                        // keeps exactly what was not booked.
                                                        twKodPozostaloSfera[k].Item3 = twKodPozostaloSfera[k].Item3 - np.Ilosc;
                                                        wprowadzono += np.Ilosc;
                                                    }
                                                    else
                                                    {
                                                        // The entry is smaller than what is missing, so all
                                                        // of it is taken and it is set to zero.
                                                        var np = rozbicie.DodajPozycje();
                                                        np.Ilosc = NexoSfera.MyExtensions.ZaokraglenieIlosci(twKodPozostaloSfera[k].Item3, p.AsortymentAktualny.JednostkaSprzedazy.Precyzja);
                                                        if (twKodPozostaloSfera[k].Item2 != null)
                                                            np.KodDostawy = twKodPozostaloSfera[k].Item2;
                                                        twKodPozostaloSfera[k].Item3 = 0;
                                                        wprowadzono += np.Ilosc;
                                                    }

                                                    // Stops as soon as the line is covered, so later
                                                    // entries for the same assortment stay untouched.
                                                    if (wprowadzono >= pIl)
                                                        break;
                                                }
                                            }
                                            
                                            // Closes the split so the sub-lines become the line's
                                            // content.
                                            rozbicie.ZakonczRozbicie();
                                            
                                        }
                                        // Lines that received nothing are removed. ToArray takes a
                                        // snapshot first, so removing from Pozycje does not
                                        // disturb the query being enumerated.
                                        var bufPozBuf = (from poz in bufor.Dane.Pozycje where poz.IloscWJednostceBazowej <= 0 select poz).ToArray();
                                        foreach (var bufPozBufVar in bufPozBuf)
                                        {
                                            bufor.Dane.Pozycje.Remove(bufPozBufVar);
                                        }
                                        // If every line was removed, the receipt is disposed
                                        // without being saved.
                                        if ((from poz in bufor.Dane.Pozycje select poz).Count() > 0)
                                        {
                                            bufor.Dane.NumerZewnetrzny = cx.Var(a => a.nrOryginalu);
                                            bufor.Dane.Uwagi = cx.Var(a => a.uwagi);
                                            // The order's full number is used as the subtitle,
                                            // linking the receipt to its order.
                                            bufor.Dane.Podtytul = zzdVar.Dane.NumerWewnetrzny.PelnaSygnatura;
                                            bufor.Dane.Wystawil = cx.Var(a => a.odebral);
                                            bufor.Dane.FlagaWlasna = flagaSfera.Dane;

                                            // Only saved receipts are recorded, so only those can
                                            // be deleted later.
                                            if (bufor.Zapisz())
                                            {
                                                // jeżeli dokument się zapisał istnieje ogólnie
                                                importujDokumenty.Add(bufor.Dokument.Id);
                                            }
                                            else
                                            {
                                                komunikaty.Add("Wystąpił błąd podczas zapisu dokumentu");
                                                // Only error-level entries are passed on to the
                                                // caller.
                                                komunikaty.AddRange(cx.GetErrors(bufor).Where(x => x.Level == System.Diagnostics.Tracing.EventLevel.Error).Select(x => x.Content));
                                                success = false;
                                                // Leaves the loop over order ids; remaining orders
                                                // are not processed.
                                                break;
                                            }
                                        }
                                    }
                                }


                            }
                            catch (Exception ex)
                            {
                                // An exception for one order ends the whole first phase and leads
                                // to deletion of earlier receipts.
                                success = false;
                                komunikaty.Add(ex.Message);
                                break;
                            }
                        }
                    }
                    // Leftover phase: it runs only when every order succeeded and some pool entry
                    // is still above zero.
                    if (success && twKodPozostaloSfera.Count(x => x.Item3 > 0) > 0)
                    {
                        try
                        {
                            InsERT.Moria.ModelDanych.Konfiguracja konfPZ = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.PrzyjecieZewnetrzne;
                            // mag = wybrany magazyn
                            var _magId = cx.Var(a => a.magId);
                            // The leftover receipt uses the warehouse given by magId instead of an
                            // order's warehouse.
                            InsERT.Moria.ModelDanych.Magazyn magVar = cx.PodajObiektTypu<InsERT.Moria.ModelOrganizacyjny.IMagazyny>().Dane.Wszystkie().Where(m => m.Id == _magId).FirstOrDefault();

                            var asortSfera = cx.PodajObiektTypu<InsERT.Moria.Asortymenty.IAsortymenty>();

                            var _khId = cx.Var(a => a.dostawcaId);
                            // It also gets the supplier given by dostawcaId, because there is no
                            // order to fill it from.
                            InsERT.Moria.ModelDanych.Podmiot kh = cx.PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>().Dane.Wszystkie().Where(p => p.Id == _khId).FirstOrDefault();
                            // dok bufor
                            using (InsERT.Moria.Dokumenty.Logistyka.IPrzyjecieZewnetrzne bufor = magSfera.Utworz(konfPZ))
                            {
                                bufor.Dane.Magazyn = magVar;
                                bufor.Dane.Podmiot = kh;
                                foreach (var tw in twKodPozostaloSfera)
                                {
                                    if (tw.Item3 > 0)
                                    {
                                        // First throws if no assortment has this id; the exception
                                        // is caught below and marks the run as failed.
                                        var asortVar = asortSfera.Dane.Wszystkie().Where(t => t.Id == tw.Item1).First();

                                        // Each remaining pool entry gets its own line, even when
                                        // two entries share an assortment. The line starts at zero
                                        // and gets one split sub-line carrying the entry's full
                                        // remainder.
                                        var pozycja = bufor.Pozycje.Dodaj(asortVar, (decimal)0, asortVar.JednostkaSprzedazy);

                                        var dokumentZRozbiciem = (IDokumentZRozbiciem)bufor;
                                        var rozbicie = (IRozbiciePozycjiPrzyjeciowe)dokumentZRozbiciem.RozpocznijRozbicie(pozycja);

                                        var np = rozbicie.DodajPozycje();
                                        np.Ilosc = NexoSfera.MyExtensions.ZaokraglenieIlosci(tw.Item3, asortVar.JednostkaSprzedazy.Precyzja);
                                        if (tw.Item2 != null)
                                            np.KodDostawy = tw.Item2;
                                        rozbicie.ZakonczRozbicie();

                                        // Zeroing the entry marks it as booked in the pool the
                                        // caller passed in.
                                        tw.Item3 = 0;
                                    }
                                }
                                bufor.Dane.NumerZewnetrzny = cx.Var(a => a.nrOryginalu);
                                bufor.Dane.Uwagi = cx.Var(a => a.uwagi);
                                bufor.Dane.Wystawil = cx.Var(a => a.odebral);
                                bufor.Dane.FlagaWlasna = flagaSfera.Dane;
                                if (bufor.Zapisz())
                                {
                                    // jeżeli dokument się zapisał istnieje ogólnie
                                    importujDokumenty.Add(bufor.Dokument.Id);
                                }
                                else
                                {
                                    komunikaty.Add("Wystąpił błąd podczas zapisu dokumentu");
                                    komunikaty.AddRange(cx.GetErrors(bufor).Where(x => x.Level == System.Diagnostics.Tracing.EventLevel.Error).Select(x => x.Content));
                                    // There is no loop to leave here; the failure flag alone sends
                                    // control to the deletion branch.
                                    success = false;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            success = false;
                            komunikaty.Add(ex.Message);
                        }

                    }
                    // On success the message list may be empty.
                    if (success)
                        return cx.CreateSuccess(new adWspolne.Tuple2<int[], string[]>(importujDokumenty.ToArray(), komunikaty.ToArray()));
                    else
                    {
                        // usunięcie wszystkich dokumentów, które zostały już utworzone
                        foreach (var id in importujDokumenty)
                        {
                            // Ids that are not positive are skipped when deleting.
                            if (id > 0)
                            {
                                var pzBufDel = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IPrzyjeciaZewnetrzne>().Dane.Wszystkie().Where(dok => dok.Id == id).FirstOrDefault();
                                var pzDel = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IPrzyjeciaZewnetrzne>().Znajdz(pzBufDel);
                                // The outcome of Usun is not checked further, so a receipt that
                                // fails to delete is not reported.
                                if (pzDel.Usun())
                                {
                                    // ok
                                }
                                else
                                {
                                }
                            }
                        }
                        // The returned ids still include the receipts just deleted. The messages
                        // explain the failure and the text is fixed.
                        return cx.CreateFailure(new adWspolne.Tuple2<int[], string[]>(importujDokumenty.ToArray(), komunikaty.ToArray()), "Błąd");
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions outside the per-order and leftover handlers end up here. The
                    // result returns the ids and messages gathered so far, with the exception
                    // message as its text.
                    return cx.CreateFailure(new adWspolne.Tuple2<int[], string[]>(importujDokumenty.ToArray(), komunikaty.ToArray()), ex.Message);
                }
            }, () => new { zzdd, twKodPozostalo, magId, dostawcaId, nrOryginalu, uwagi, odebral });
        }
    }
}
