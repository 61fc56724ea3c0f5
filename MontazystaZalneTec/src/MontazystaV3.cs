/*
 * Two static operations on a document context: one deletes a logistics document by id, the other
 * builds and saves an internal receipt document from a list of input rows. Both read their inputs
 * from the context through cx.Var and report the outcome as a Result, turning any exception into a
 * failure instead of letting it escape. DodajDokumentPW creates the document from the default
 * receipt configuration, sets its warehouse, adds one position per qualifying row (optionally
 * splitting it to set a delivery code), then saves it and returns the new id with its net value.
 */
using System;
using System.Linq;
using System.Data;
using System.Linq.Expressions;
using tordeTo;
using tordeTo.Encje;
using adKontrolki;
using adWspolne;
using DevExpress.XtraEditors;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.ModelOrganizacyjny;
using InsERT.Mox.ObiektyBiznesowe;
using NexoSfera;
using DevExpress.XtraGrid.Columns;


namespace MontazystaZalneTec
{
    public static partial class Montazysta
    {
        public static string Wersja = "9.00.01";
        private static string prefixMontazu = null;
        private static string prefixDemontazu = null;

        public static bool JestesmyWNavireo = false;



        /// <summary>
        /// Looks the document up by the id held in the context, gets its business object, and
        /// deletes it only when the object reports that deletion is allowed.
        /// </summary>
        public static Result UsunDokumentPW(ISferaContext cx)
        {
            try
            {
                int dokId = cx.Var((a) => a.id_dokumentu);
                var dok = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IDokumenty>().Dane
                .Wszystkie().Where(d => d.Id == dokId).FirstOrDefault();
                var obj = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IDokumenty>().Znajdz(dok);

                // A refused deletion and a failed Usun both return a failure with an empty
                // message, so the caller cannot tell them apart.
                if (obj.MoznaUsunac)
                {
                    if (obj.Usun())
                        return cx.CreateSuccess();
                    else
                        return cx.CreateFailure("");
                }
                else
                    return cx.CreateFailure("");
            }
            catch(Exception ex)
            {
                // Any exception thrown during lookup or deletion ends in the same empty failure.
                return cx.CreateFailure("");
            }
        }





        /// <summary>
        /// On success the result carries the saved document id and its net value after discount;
        /// every failure path carries (0, 0).
        /// </summary>
        public static Result<Tuple2<int, decimal>> DodajDokumentPW(ISferaContext cx)
        {

            try
            {
                int dokPWId = 0;

                var mgAs = cx.PodajObiektTypu<InsERT.Moria.Asortymenty.IAsortymenty>();
                var mgJm = cx.PodajObiektTypu<InsERT.Moria.Asortymenty.IJednostkiMiar>();
                var mgKnt = cx.PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>();
                var domStatus = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IStatusyDokumentow>().DaneDomyslne;
                var mgDocKat = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKategorieDokumentow>();

                // The receipt is created from the receipt settings of the default configuration.
                var domKonPW = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.PrzychodWewnetrzny;

                int _magPwId = cx.Var((a) => a.magPwId);

                var mgMag = cx.PodajObiektTypu<InsERT.Moria.ModelOrganizacyjny.IMagazyny>().Dane
                                .Wszystkie().Where(m => m.Id == _magPwId).FirstOrDefault();

                var mgPW = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IPrzychodyWewnetrzne>();

                // The using block disposes the document object on save, on failure and on every
                // early return.
                using (var docPW = mgPW.Utworz(domKonPW))
                {
                    docPW.Dane.Magazyn = mgMag;


                    // Each row carries the kind code, the assortment id, the quantity, a delivery
                    // code or null, and the unit net price, in that order.
                    foreach (var rtwTwIloscSnCena in cx.Var((a) => a.RtwTwIloscSnCena))
                    {
                        try
                        {
                            var rodzajTowaru = rtwTwIloscSnCena.Item1;
                            var _twId = rtwTwIloscSnCena.Item2;
                            var _ilosc = rtwTwIloscSnCena.Item3;
                            string _kodDostawy = rtwTwIloscSnCena.Item4;

                            // Only rows whose first item is Towar or Komplet become positions; any other
                            // value is skipped without error.
                            if ((rodzajTowaru == (int)RodzajTowaruERP.Towar) || (rodzajTowaru == (int)RodzajTowaruERP.Komplet))
                            {

                                // First throws when no assortment has this id; the inner catch
                                // then abandons the whole document, not just this row.
                                var asort = mgAs.Dane.Wszystkie().Where(t => t.Id == _twId).First();
                                // The quantity is rounded to the precision of the item's base
                                // unit, and the position is recorded in that unit.
                                var pozycja = docPW.Pozycje.Dodaj(asort, NexoSfera.MyExtensions.ZaokraglenieIlosci(_ilosc, asort.PodstawowaJednostkaMiaryAsortymentu.Precyzja), asort.PodstawowaJednostkaMiaryAsortymentu);

                                if (_kodDostawy != null)
                                {
                                    // Setting a delivery code means opening a split of the
                                    // position, writing the code on its first sub-position, and
                                    // closing the split; the code takes effect only after
                                    // ZakonczRozbicie.
                                    var dok = docPW as InsERT.Moria.Dokumenty.Logistyka.IDokumentZRozbiciem;
                                    var rozpPozycje = dok.RozpocznijRozbicie(pozycja) as InsERT.Moria.Dokumenty.Logistyka.IRozbiciePozycjiPrzyjeciowe;

                                    var poz = rozpPozycje.Pozycje.First();
                                    poz.KodDostawy = _kodDostawy;

                                    rozpPozycje.ZakonczRozbicie();

                                }

                                // The value uses the unrounded quantity times the price, rounded
                                // to two places; for example, 3 × 1.333 = 3.999 becomes 4.00. Both
                                // fields get the same number, so the position carries no discount.
                                pozycja.Wartosc.NettoPrzedRabatem = Math.Round(rtwTwIloscSnCena.Item5 * rtwTwIloscSnCena.Item3,2);
                                pozycja.Wartosc.NettoPoRabacie = Math.Round(rtwTwIloscSnCena.Item5 * rtwTwIloscSnCena.Item3,2);
                            }
                        }
                        catch(Exception ex)
                        {
                            // The failure message joins the document's error-level messages with
                            // the exception text; the document is never saved.
                            return cx.CreateFailure(new Tuple2<int, decimal>(0, 0),
                                string.Join(Environment.NewLine,
                                    cx.GetErrors(docPW)
                                      .Where(x => x.Level == System.Diagnostics.Tracing.EventLevel.Error)
                                      .Select(x => x.Content))+ Environment.NewLine + ex.Message);
                        }

                    }

                    docPW.Dokument.Uwagi = cx.Var((a) => a.uwagiPW);
                    // Success requires both a true result from Zapisz and a positive document id.
                    if (docPW.Zapisz() && (docPW.Dokument.Id > 0))
                    {
                        dokPWId = docPW.Dokument.Id;

                        decimal pwNetto = docPW.Dane.Wartosc.NettoPoRabacie;

                        return cx.CreateSuccess(new Tuple2<int, decimal>(dokPWId, pwNetto));
                    }
                    else
                    {
                        // Here the message holds only the document's error-level messages, joined
                        // line by line.
                        return cx.CreateFailure(new Tuple2<int, decimal>(0, 0),
                                 string.Join(Environment.NewLine,
                                     cx.GetErrors(docPW)
                                       .Where(x => x.Level == System.Diagnostics.Tracing.EventLevel.Error)
                                       .Select(x => x.Content)));

                    }
                }

            }
            catch (Exception ex)
            {
                return cx.CreateFailure(new Tuple2<int, decimal>(0, 0), ex.Message);
            }

        }
    }
}
