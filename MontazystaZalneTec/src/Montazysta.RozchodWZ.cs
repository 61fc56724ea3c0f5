/*
 * Builds and saves one internal issue (RW) document from a list of items and returns the new
 * document's Id. For each entry of kind Towar or Komplet it adds a line for the assortment, opens
 * that line's split, and sets quantities on the matching source batches. It then closes the split
 * and sets the line's net value. After the loop it sets the remarks and saves. Any unmatched batch
 * or exception ends the call with a failure carrying 0 and the Error-level messages.
 */
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.ModelOrganizacyjny;
using InsERT.Mox.ObiektyBiznesowe;
using NexoSfera;
using System;
using System.Collections.Generic;
using System.Diagnostics.Tracing;
using System.Linq;

using adWspolne;

namespace MontazystaZalneTec
{
    public static partial class Montazysta
    {
        /// <summary>
        /// Outer Item1 is a kind code and Item2 an assortment Id. Each inner tuple is matched by
        /// Item1 to a source batch's income Id and by Item2 to that batch's Id, and Item3 is the
        /// quantity.
        /// </summary>
        public static Result<Tuple2<int>> RozchodWZ<TSferaContext>(TSferaContext cx,
            List<Tuple2<int, int, List<Tuple2<int, int, decimal>>>> ppzzRtwTwMrSeZad,
            int magRWId,
            string uwagiRW,
            decimal wartoscPW)
            where TSferaContext : ISferaContext
        {
            try
            {
                var asortymenty = cx.PodajObiektTypu<IAsortymenty>();
                var jednostkiMiar = cx.PodajObiektTypu<IJednostkiMiar>();
                var podmioty = cx.PodajObiektTypu<IPodmioty>();
                var statusDokumentu = cx.PodajObiektTypu<IStatusyDokumentow>().DaneDomyslne;
                var kategorieDokumentow = cx.PodajObiektTypu<IKategorieDokumentow>();
                var konfiguracje = cx.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.RozchodWewnetrzny;
                // FirstOrDefault yields null when no warehouse has magRWId, and that null is still
                // assigned to the document.
                var magazyn = cx.PodajObiektTypu<IMagazyny>().Dane.Wszystkie().Where(m => m.Id == magRWId).FirstOrDefault();
                var dokumenty = cx.PodajObiektTypu<IRozchodyWewnetrzne>();

                // The using block disposes the document object on every return path, including
                // early failures inside the loop.
                using (var t = dokumenty.Utworz(konfiguracje))
                {
                    var wynik = 0;

                    t.Dane.Magazyn = magazyn;

                    foreach (var ppzzRtwTwMrSeZadX in ppzzRtwTwMrSeZad)
                    {
                        try
                        {
                            // Only entries whose Item1 is Towar or Komplet are issued; all other entries are
                            // skipped without error.
                            if (ppzzRtwTwMrSeZadX.Item1 == (int)tordeTo.Encje.RodzajTowaruERP.Towar ||
                                ppzzRtwTwMrSeZadX.Item1 == (int)tordeTo.Encje.RodzajTowaruERP.Komplet)
                            {
                                // First throws when no assortment has this Id; the inner catch
                                // turns that into a failure result.
                                var asortyment = asortymenty.Dane.Wszystkie().Where(a => a.Id == ppzzRtwTwMrSeZadX.Item2).First();

                                if (ppzzRtwTwMrSeZadX.Item3.Count() > 0)
                                {
                                    // The line starts at quantity 0 in the base unit; its real
                                    // quantity comes only from the split lines set below.
                                    var pozycja = t.Pozycje.Dodaj(asortyment, 0, asortyment.PodstawowaJednostkaMiaryAsortymentu);
                                    var rozbicie = (IRozbiciePozycjiRozchodowe)((IDokumentZRozbiciem)t).RozpocznijRozbicie(pozycja);

                                    foreach (var pozycjaZsB in ppzzRtwTwMrSeZadX.Item3)
                                    {
                                        // A split line qualifies only if its source batch has Id
                                        // Item2 and lists an income with Id Item1.
                                        var pozycjaR = rozbicie.Pozycje.Where(x => x.PartiaZrodlowa != null && x.PartiaZrodlowa.Przychody != null && x.PartiaZrodlowa.Przychody.Any(p => p.Id == pozycjaZsB.Item1) && x.PartiaZrodlowa.Id == pozycjaZsB.Item2);

                                        // Both zero and several matches abort the whole document,
                                        // so nothing is saved.
                                        if (pozycjaR.Count() == 1)
                                        {
                                            // The quantity is rounded to the base unit's
                                            // precision, so with precision 2 a value of 1.234
                                            // becomes 1.23.
                                            pozycjaR.First().Ilosc = pozycjaZsB.Item3.ZaokraglenieIlosci(asortyment.PodstawowaJednostkaMiaryAsortymentu.Precyzja);
                                        }
                                        else
                                        {
                                            return cx.CreateFailure(new Tuple2<int>(0),
                                                       String.Join(Environment.NewLine, cx.GetErrors(t).Where(x => x.Level == EventLevel.Error).Select(x => x.Content)) + Environment.NewLine +
                                                      "Brak odpowiednich partii elementów typu: " + asortyment.Nazwa + ", na magazynie.");
                                        }
                                    }

                                    rozbicie.ZakonczRozbicie();

                                    // The same wartoscPW goes on every line, both before and after
                                    // discount, so the discount on each line is zero.
                                    pozycja.Wartosc.NettoPrzedRabatem = wartoscPW;
                                    pozycja.Wartosc.NettoPoRabacie = wartoscPW;
                                }
                                else
                                {
                                    return cx.CreateFailure(new Tuple2<int>(0),
                                                       "Brak odpowiednich partii elementów typu: " + asortyment.Nazwa + ", na magazynie.");
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            return cx.CreateFailure(new Tuple2<int>(0),
                                        String.Join(Environment.NewLine, cx.GetErrors(t).Where(x => x.Level == EventLevel.Error).Select(x => x.Content)) + Environment.NewLine +
                                        e.Message);
                        }
                    }

                    t.Dokument.Uwagi = uwagiRW;

                    // A save counts as a success only when Zapisz returns true and a positive Id
                    // was assigned; otherwise wynik stays 0.
                    if (t.Zapisz() && t.Dokument.Id > 0)
                    {
                        wynik = t.Dokument.Id;
                        return cx.CreateSuccess(new Tuple2<int>(wynik));
                    }

                    return cx.CreateFailure(new Tuple2<int>(wynik),
                              String.Join(Environment.NewLine, cx.GetErrors(t).Where(x => x.Level == EventLevel.Error).Select(x => x.Content)));
                }
            }
            catch (Exception ex)
            {
                // This catch handles errors outside the per-item loop, such as resolving the
                // services or saving.
                return cx.CreateFailure(new Tuple2<int>(0), ex.Message);
            }
        }
    }
}
