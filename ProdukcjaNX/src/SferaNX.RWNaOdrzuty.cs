/*
 * Creates an internal issue (RW) document in the ERP for a production's damaged-element rejects
 * and stores the new document's id on the production. The rejects are first packed into tuples of
 * item kind, item id, quantity and remarks. They are then handed to proxy.Uruchom through an
 * anonymous object. Inside the lambda they are read back with cx.Var, turned into document
 * positions in the chosen warehouse, and saved. The returned id is written to Id_Dok_RW_odrzuty.
 */
namespace ProdukcjaNX {

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using NexoSfera;

    using InsERT.Moria.Asortymenty;
    using InsERT.Moria.ModelDanych;
    using InsERT.Moria.Dokumenty.Logistyka;
    using InsERT.Moria.Klienci;
    using InsERT.Moria.ModelOrganizacyjny;
    using InsERT.Mox.ObiektyBiznesowe;

    using tordeTo.Encje;
    using adBazaProdukcja.Encje;
    using adWspolne;

    public static partial class SferaNX {

        /// <summary>
        /// Returns true both when no document is needed and when the document is saved; returns
        /// false when the run fails or any exception is thrown.
        /// </summary>
        public static bool WystawRWNaOdrzuty(Produkcja produkcja, bool wyswietl, int id_magazynu, bool parKodyDostaw, IUzytkownikERP innyUser = null, bool autoAkceptacja = false, bool wylaczUprawnienia = false, Int32 katRWo = 0, Int32 defRWo = 0) {
            try {
                string uwagi = "Produkcja - elementy zniszczone: " + produkcja.Przydzial.ToString();
                // Caps the notes at 499 characters, so a 620-character text keeps only its first
                // 499.
                if (!(uwagi.Length < 500))
                    uwagi = uwagi.Substring(0, 499);

                // Without any damaged reject of positive quantity, the stored id is reset to 0 and
                // no document is created.
                if (produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Ilosc > 0).Count() == 0) {

                    produkcja.Id_Dok_RW_odrzuty = 0;
                    return true;
                }

                List<Tuple2<int, int, decimal, string>> listaRWOdrzut = new List<Tuple2<int, int, decimal, string>>();

                foreach(OdrzutProdukcji item in produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Ilosc > 0)) {
                    // Converts the quantity by the item's PrzelicznikJm, so 12 with a factor of 4
                    // gives 3. A reject with no TowarGT keeps its quantity and gets kind 0 and id
                    // 0.
                    var ilosc = (item.Ilosc / ((item.TowarGT == null) ? (decimal)1 : item.TowarGT.PrzelicznikJm));

                    listaRWOdrzut.Add(new Tuple2<int, int, decimal, string>((item.TowarGT == null) ? 0 : (int)item.TowarGT.Rodzaj, (item.TowarGT == null) ? 0 : item.TowarGT.Id, ilosc, item.Uwagi.NaString()));
                }

                Tuple2<int, int, decimal, string>[] rwOdrzutIloscOpis = listaRWOdrzut.ToArray();

                string kodDostawyRW = null;
                // The delivery code is filled only when parKodyDostaw is set. In the lambda it
                // only affects the Komplet branch condition.
                if (parKodyDostaw)
                    kodDostawyRW = produkcja.Przydzial.PozycjaZlecenia.KodDostawy;

                // The lambda reads its inputs through cx.Var selectors on the anonymous object
                // passed as the second argument, so property names there must match those
                // selectors.
                var result = proxy.Uruchom(cx => {
                    try {
                        var __Towary = cx.PodajObiektTypu<IAsortymenty>();
                        var _JM = cx.PodajObiektTypu<IJednostkiMiar>();
                        var _Podmioty = cx.PodajObiektTypu<IPodmioty>();

                        IStatusyDokumentowDaneDomyslne _StatusDokDo = cx.PodajObiektTypu<IStatusyDokumentow>().DaneDomyslne;

                        IKategorieDokumentow _katDoc = cx.PodajObiektTypu<IKategorieDokumentow>();

                        var _katRWId = cx.Var((x) => x.katRWo);
                        // A category of 0, or an id with no match, leaves the document's default
                        // category in place.
                        KategoriaDokumentu _katRWz = _katRWId == 0 ? null : _katDoc.Dane.Wszystkie().Where(k => k.Id == _katRWId).FirstOrDefault();

                        // The document is created from the configured default internal issue
                        // definition.
                        var _defRW = cx.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.RozchodWewnetrzny;

                        var _magRwId = cx.Var((x) => x.id_magazynu);

                        // If no warehouse has this id, FirstOrDefault yields null and that null is
                        // assigned to the document.
                        Magazyn _Magazyn = cx.PodajObiektTypu<IMagazyny>().Dane.Wszystkie().Where(m => m.Id == _magRwId).FirstOrDefault();
                        var _RozaRW = cx.PodajObiektTypu<IRozchodyWewnetrzne>();

                        using (var _RW = _RozaRW.Utworz(_defRW)) {
                            int _IdDokumentu = 0;

                            _RW.Dane.Magazyn = _Magazyn;

                            var RWodrzutIloscOpis = cx.Var((x) => x.RWodrzutIloscOpis);

                            for(int i = 0; i < RWodrzutIloscOpis.Length; i++) {
                                var odrz = RWodrzutIloscOpis[i];

                                // Only item kinds Towar and Komplet are added as positions; other rejects
                                // are silently left off the document.
                                if (odrz.Item1 == (int)tordeTo.Encje.RodzajTowaruERP.Towar || odrz.Item1 == (int)tordeTo.Encje.RodzajTowaruERP.Komplet) {
                                    // First throws when the item id is not found. The catch below
                                    // turns this into a failure carrying the exception message.
                                    var towar = __Towary.Dane.Wszystkie().Where(t => t.Id == odrz.Item2).First();

                                    if (odrz.Item1 == (int)tordeTo.Encje.RodzajTowaruERP.Komplet && cx.Var((x) => x.kodDostawyRW) != null) {
                                        // Quantity is rounded to the precision of the item's base
                                        // unit of measure.
                                        var posRW = _RW.Pozycje.Dodaj(towar, odrz.Item3.ZaokraglenieIlosci(towar.PodstawowaJednostkaMiaryAsortymentu.Precyzja), towar.PodstawowaJednostkaMiaryAsortymentu);
                                        // Position descriptions longer than 250 characters are cut
                                        // to 250.
                                        posRW.Opis = odrz.Item4.Length >= 250 ? odrz.Item4.NaString().Substring(0, 250) : odrz.Item4.NaString();
                                    } else {
                                        var posRW = _RW.Pozycje.Dodaj(towar, odrz.Item3.ZaokraglenieIlosci(towar.PodstawowaJednostkaMiaryAsortymentu.Precyzja), towar.PodstawowaJednostkaMiaryAsortymentu);
                                        posRW.Opis = odrz.Item4.Length >= 250 ? odrz.Item4.NaString().Substring(0, 250) : odrz.Item4.NaString();
                                    }
                                }
                            }

                            _RW.Dokument.Uwagi = cx.Var((x) => x.uwagi);
                            if (_katRWz != null) _RW.Dokument.KategoriaDokumentu = _katRWz;

                            // The id is read only after a successful save. A failed save reports
                            // id 0 with an empty message.
                            if (_RW.Zapisz()) {
                                _IdDokumentu = _RW.Dokument.Id;
                                return cx.CreateSuccess(new Tuple2<int>(_IdDokumentu));
                            } else {
                                return cx.CreateFailure(new Tuple2<int>(_IdDokumentu), "");
                            }
                        }
                    } catch (Exception exc) {
                        return cx.CreateFailure(new Tuple2<int>(0), exc.Message);
                    }
                }, () => new { RWodrzutIloscOpis = rwOdrzutIloscOpis, kodDostawyRW, wyswietl, id_magazynu, uwagi, katRWo, defRWo });

                if (result.IsSuccess) {
                    // A successful run with id 0 leaves any previously stored id unchanged.
                    if (result.Value.Item1 > 0)
                        produkcja.Id_Dok_RW_odrzuty = result.Value.Item1;
                    return true;
                }
                return false;
            } catch (Exception ex) {
                // Any exception on the caller side is swallowed and reported only as false.
                return false;
            }
        }
    }
}
