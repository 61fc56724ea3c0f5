/*
 * Builds and saves an internal-issue document from recorded rejects passed in the Sfera context
 * parameters. RWzOdrzutow first resolves the document configuration, the optional category and the
 * warehouse by id. It then adds one position per qualifying reject, with the quantity in the
 * item's base unit, and sets the document's remarks. The result carries the new document id on
 * success, or 0 with an error message on failure. Every step runs inside one try block, so any
 * exception becomes a failure result instead of propagating.
 */
using tordeTo;
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using InsERT.Moria.API;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.DaneDomyslne;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.ModelOrganizacyjny;
using InsERT.Mox.ObiektyBiznesowe;
using NexoSfera;
using System;
using System.Linq;
using adWspolne;

namespace ProdukcjaNX
{
    /// <summary>
    /// Biblioteka DLL bazowa dla funkcji Nexo Sfera
    /// </summary>
    public static partial class SferaNX
    {
        /// <summary>
        /// Rozchód wewnętrzny z zaewidencjonowanych odrzutów
        /// </summary>
        /// <param name="cx">Kontekst Sfery z parametrami dokumentu</param>
        public static Result<Tuple2<int>> RWzOdrzutow(ISferaContext<ParametryRWNaOdrzuty> cx)
        {
            try
            {
                var asortymenty = cx.PodajObiektTypu<InsERT.Moria.Asortymenty.IAsortymenty>();
                var jednostkiMiar = cx.PodajObiektTypu<InsERT.Moria.Asortymenty.IJednostkiMiar>();
                var podmioty = cx.PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>();
                var statusyDomyslne = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IStatusyDokumentow>().DaneDomyslne;
                var kategorie = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKategorieDokumentow>();
                int kategoriaRWId = cx.Var(a => a.katRWo);
                // A category parameter of 0 means no category. A non-zero id that matches nothing
                // also leaves kategoriaRW null, so the document keeps its configured default
                // category.
                var kategoriaRW = cx.Var(a => a.katRWo) == 0 ? null : kategorie.Dane.Wszystkie().Where(k => k.Id == kategoriaRWId).FirstOrDefault();
                var konfiguracjaRW = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.RozchodWewnetrzny;
                int _magRwId = cx.Var(a => a.id_magazynu);
                // The warehouse is looked up by id with FirstOrDefault, so an id with no match
                // assigns null to the document's warehouse.
                var magazyn = cx.PodajObiektTypu<IMagazyny>().Dane.Wszystkie().Where(m => m.Id == _magRwId).FirstOrDefault();
                var rozchody = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IRozchodyWewnetrzne>();
                // The using block disposes the business object when either return inside it exits.
                using (var rw = rozchody.Utworz(konfiguracjaRW))
                {
                    int idDokumentu = 0;
                    rw.Dane.Magazyn = magazyn;
                    var odrzuty = cx.Var(a => a.RWodrzutIloscOpis);
                    for (int i = 0; i < odrzuty.Length; i++)
                    {
                        var odrz = odrzuty[i];
                        // Only rejects whose Item1 is Towar or Komplet become positions; every other entry
                        // is skipped, and an empty array yields a document with no positions.
                        if (odrz.Item1 == (int)RodzajTowaruERP.Towar || odrz.Item1 == (int)RodzajTowaruERP.Komplet)
                        {
                            // First throws if Item2 names no existing item. The catch below then
                            // turns this into a failure carrying the exception message.
                            var asortyment = asortymenty.Dane.Wszystkie().Where(t => t.Id == odrz.Item2).First();
                            if (odrz.Item1 == (int)RodzajTowaruERP.Komplet && cx.Var(a => a.kodDostawyRW) != null)
                            {
                                // The quantity Item3 is rounded to the precision of the item's
                                // base unit of measure before the position is added.
                                PozycjaDokumentu pozycjaPoc = rw.Pozycje.Dodaj(asortyment, odrz.Item3.ZaokraglenieIlosci(asortyment.PodstawowaJednostkaMiaryAsortymentu.Precyzja), asortyment.PodstawowaJednostkaMiaryAsortymentu);
                                // The description is capped at 250 characters, so a 300-character
                                // text keeps only its first 250 characters.
                                pozycjaPoc.Opis = odrz.Item4.NaString().Length >= 250 ? odrz.Item4.NaString().Substring(0, 250) : odrz.Item4.NaString();
                            }
                            else
                            {
                                PozycjaDokumentu pozycjaPoc2 = rw.Pozycje.Dodaj(asortyment, odrz.Item3.ZaokraglenieIlosci(asortyment.PodstawowaJednostkaMiaryAsortymentu.Precyzja), asortyment.PodstawowaJednostkaMiaryAsortymentu);
                                pozycjaPoc2.Opis = odrz.Item4.NaString().Length >= 250 ? odrz.Item4.NaString().Substring(0, 250) : odrz.Item4.NaString();
                            } 
                        }
                    }
                    rw.Dokument.Uwagi = cx.Var(a => a.uwagi);
                    if (kategoriaRW != null)
                        rw.Dokument.KategoriaDokumentu = kategoriaRW;
                    // A false save returns failure with id 0 and an empty message, since
                    // idDokumentu is only set after a successful save.
                    if (rw.Zapisz())
                    {
                        idDokumentu = rw.Dokument.Id;
                        return cx.CreateSuccess(new Tuple2<int>(idDokumentu));
                    }
                    else
                        return cx.CreateFailure(new Tuple2<int>(idDokumentu), "");
                }
            }
            catch (Exception ex)
            {
                // Any exception from lookup, position creation or saving ends here with id 0 and
                // the exception text.
                return cx.CreateFailure(new Tuple2<int>(0), ex.Message);
            }
        }
    }
}
