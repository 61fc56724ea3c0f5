/*
 * For each key of _zk_WZ2 the method looks up the matching IZamowieniaOdKlientow document and
 * builds an IWydaniaZewnetrzne document from its selected positions, with quantities from
 * _ppI2_Ilosc2, extra lines from _zk_opak2, and issuer, recipient, remarks and subtitle. It then
 * saves that document. Three locals carry state across iterations: flaga, the opakAsIds messages
 * and the dictOpakWz map of saved ids. The first failure clears flaga and stops the loop, and
 * every document saved so far is then deleted. If the normal build throws a message containing
 * "pozycjeZK" and WZbezZK is set, a fallback builds the document position by position and marks it
 * with a custom flag.
 */
using adWspolne;
using InsERT.Moria.ModelDanych;
using InsERT.Mox.ObiektyBiznesowe;
using NexoSfera;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ProdukcjaNX
{
    /// <summary>
    /// Input read through cx.Var; the dictionaries other than _ppI2_Ilosc2 are keyed by the key of
    /// _zk_WZ2, and each such key must also exist in _zk_PP2, _zk_opak2 and _zk_odebral, or a
    /// KeyNotFoundException ends that iteration as an error.
    /// </summary>
    public sealed class ParametryWydaniaZewnetrznego
    {
        /// <summary>
        /// Only the keys are read here; they select the IZamowieniaOdKlientow documents, one new
        /// document per key.
        /// </summary>
        public Dictionary<int, int> _zk_WZ2 { get; set; }
        /// <summary>
        /// Ids of the positions on that document that are to be issued; positions not listed are
        /// left out.
        /// </summary>
        public Dictionary<int, int[]> _zk_PP2 { get; set; }
        /// <summary>
        /// Keyed by position id, not by document; it must hold every id listed in _zk_PP2, since
        /// both the copied and the added positions take their quantity from it.
        /// </summary>
        public Dictionary<int, decimal> _ppI2_Ilosc2 { get; set; }
        /// <summary>
        /// Matched against Osoba.Id of IPodmioty records; with no match FirstOrDefault gives null
        /// and reading Osoba throws into the error handling.
        /// </summary>
        public int userId2 { get; set; }
        public string numerator { get; set; }
        /// <summary>
        /// Item1 is an IAsortymenty id and Item2 a quantity that is rounded to the precision of
        /// that item's sales unit before it is added.
        /// </summary>
        public Dictionary<int, Tuple2<int, decimal>[]> _zk_opak2 { get; set; }
        public Dictionary<int, string> _zk_odebral { get; set; }
        /// <summary>
        /// Only when true can the "pozycjeZK" exception path build a document instead of reporting
        /// an error.
        /// </summary>
        public bool WZbezZK { get; set; }
        public string uwaga2 { get; set; }
    }

    public static partial class SferaNX
    {
        /// <summary>
        /// Item1 tells whether every document was saved, Item2 carries the collected messages, and
        /// Item3 maps each key to its saved document id; failures still come back through
        /// CreateSuccess, so callers must check Item1.
        /// </summary>
        private static Result<Tuple2<bool, string[], Dictionary<int, int>>> WystawWydaniaZewnetrzne(ISferaContext<ParametryWydaniaZewnetrznego> cx)
        {
            // Anything escaping the inner handlers, including errors during rollback, returns
            // false with only that message and a null map, and skips the deletion step.
            try
            {
                // Collects error texts only; success returns it empty unless an earlier entry was
                // added.
                var opakAsIds = new List<string>();
                // Holds only ids greater than zero; it drives the rollback and is returned as
                // Item3.
                var dictOpakWz = new Dictionary<int, int>();
                var flaga = true;
                var allWZ = new List<InsERT.Moria.Dokumenty.Logistyka.IWydanieZewnetrzne>();

                // Catches failures outside the per-document handlers, such as a failing document
                // lookup, and records them without deleting anything itself.
                try
                {
                foreach (var _zkWZ in cx.Var(a => a._zk_WZ2))
                {
                    int wzMozliweIdDla_zk = 0;
                    var konfig = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.WydanieZewnetrzne;
                    var zk = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IZamowieniaOdKlientow>().Dane.Wszystkie().Where(dok => dok.Id == _zkWZ.Key).FirstOrDefault();
                    using (var zkOb = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IZamowieniaOdKlientow>().Znajdz(zk))
                    {
                        // Deferred query: it is re-evaluated on every Count() and foreach below,
                        // and a missing key throws on first enumeration, inside the inner try.
                        var pozycjeNaZk = zkOb.Dane.Pozycje.Where(p => cx.Var(a => a._zk_PP2)[_zkWZ.Key].Contains(p.Id));
                        try
                        {
                            using (var wz = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IWydaniaZewnetrzne>().Utworz(konfig))
                            {
                                allWZ.Add(wz);
                                wz.Dane.StatusDokumentu = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IStatusyDokumentow>().DaneDomyslne.Rozchod_Odlozony;
                                wz.Dane.Magazyn = zkOb.Dane.Magazyn;

                                //tu sie przerzucają wszystkie pozycje, zarówno produkcyjne jak i zwykłe, czyli je należy przerzucić i po tym robisz wszystko z produkcyjnymi, zwykłymi nie ruszasz
                                wz.WypelnijNaPodstawieZK(pozycjeNaZk, zkOb.Dokument);

                                // Every carried-over position is linked to its source position
                                // through its first PozycjeRealizowane entry; First() throws if a
                                // position has none.
                                foreach (var poz in wz.Dane.Pozycje)
                                {
                                    int zkPoz = poz.PozycjeRealizowane.First().PozycjaRealizowanaId;
                                    var ilosc = cx.Var(a => a._ppI2_Ilosc2)[zkPoz];
                                    poz.UstawIlosc(ilosc);
                                }

                                //jeszcze dodajemy resztę tych czego nie zdążyli opakować
                                var DodaneWZ = wz.Dane.Pozycje.Select(p => p.PozycjeRealizowane.First().PozycjaRealizowanaId).ToArray();

                                // For example, with 3 selected positions of which 2 were carried
                                // over, only the third is added here, again with its quantity from
                                // _ppI2_Ilosc2.
                                foreach (var poz in pozycjeNaZk.Where(p => !DodaneWZ.Contains(p.Id)))
                                {
                                    decimal Zb = cx.Var(a => a._ppI2_Ilosc2)[poz.Id];
                                    var wzp = wz.Pozycje.DodajPozycjeNaPodstawieInnejPozycji(poz, poz.AsortymentAktualny,
                                        Zb, poz.JednostkaMiaryAs, poz.Magazyn);
                                }

                                // Checked before the extra lines are added, so only order
                                // positions are counted; break leaves the loop over keys and the
                                // using blocks dispose both objects.
                                if (wz.Dane.Pozycje.Count != pozycjeNaZk.Count())
                                {
                                    opakAsIds.Add("Błąd dodawania pozycji na dokumencie");
                                    flaga = false;
                                    break;
                                }

                                // Lines for these items are appended after the count check and
                                // have no link to a source position.
                                var opaki = cx.Var(a => a._zk_opak2)[_zkWZ.Key];

                                for (int oI = 0; oI < opaki.Length; oI++)
                                {
                                    var op = opaki[oI];

                                    // First() throws when no item has that id, which ends this
                                    // document through the catch below.
                                    var stosAs = cx.PodajObiektTypu<InsERT.Moria.Asortymenty.IAsortymenty>().Dane.Wszystkie()
                                        .Where(t => t.Id == op.Item1).First();

                                    var p = wz.Pozycje.Dodaj(stosAs,
                                        op.Item2.ZaokraglenieIlosci(
                                        stosAs.JednostkaSprzedazy.Precyzja),
                                        stosAs.JednostkaSprzedazy);
                                }

                                var userId = cx.Var(a => a.userId2);
                                wz.Dane.WystawilaOsoba = cx.PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>().Dane.Wszystkie().Where(p => p.Osoba != null && p.Osoba.Id == userId).FirstOrDefault().Osoba;

                                wz.Dane.Odebral = cx.Var(a => a._zk_odebral)[_zkWZ.Key];
                                wz.Dane.Uwagi = cx.Var(a => a.uwaga2);

                                wz.Dane.Podtytul = cx.Var(a => a.numerator);

                                // Zapisz reports success as a bool; the new id is read only then,
                                // and a non-positive id is treated as a failure.
                                if (wz.Zapisz())
                                {
                                    wzMozliweIdDla_zk = wz.Dokument.Id;
                                    if (wzMozliweIdDla_zk > 0)
                                    {
                                        dictOpakWz.Add(_zkWZ.Key, wzMozliweIdDla_zk);
                                    }
                                    else
                                    {
                                        opakAsIds.Add("Błąd wczytywania danych o wystawionym dokumencie WZ");
                                        flaga = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    // The generic message is followed by every Error-level entry
                                    // cx.GetErrors returns for this document.
                                    wzMozliweIdDla_zk = 0;
                                    opakAsIds.Add("Wystąpił błąd podczas zapisu dokumentu");
                                    opakAsIds.AddRange(cx.GetErrors(wz).Where(x => x.Level == System.Diagnostics.Tracing.EventLevel.Error)
                                        .Select(x => x.Content));
                                    flaga = false;
                                    break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Anything thrown while building the fallback document lands in the
                            // ex2 handler below.
                            try
                            {
                                if (cx.Var(a => a.WZbezZK) && ex.Message.Contains("pozycjeZK"))
                                {
                                    // Looks up the custom flag with a fixed id; if none is found,
                                    // f is null and f.Dane throws into the ex2 handler.
                                    var f = cx.PodajObiektTypu<InsERT.Moria.Flagi.IFlagiWlasne>().Znajdz(cx.PodajObiektTypu<InsERT.Moria.Flagi.IFlagiWlasne>().Dane.Wszystkie().Where(fl => fl.Id == 100002).FirstOrDefault());
                                    using (var wz = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IWydaniaZewnetrzne>().Utworz(konfig))
                                    {
                                        allWZ.Add(wz);
                                        wz.Dane.StatusDokumentu = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IStatusyDokumentow>().DaneDomyslne.Rozchod_Odlozony;
                                        wz.Dane.Magazyn = zkOb.Dane.Magazyn;

                                        // The counterparty is copied by hand because
                                        // WypelnijNaPodstawieZK is not called on this path.
                                        wz.Dane.Podmiot = zkOb.Dane.Podmiot;
                                        // Empty on purpose: the filter then keeps every selected
                                        // position, so all are added one by one.
                                        var DodaneWZ = new int[0];
                                        foreach (var poz in pozycjeNaZk.Where(p => !DodaneWZ.Contains(p.Id)))
                                        {
                                            decimal Zb = cx.Var(a => a._ppI2_Ilosc2)[poz.Id];
                                            var wzp = wz.Pozycje.DodajPozycjeNaPodstawieInnejPozycji(poz, poz.AsortymentAktualny,
                                                Zb, poz.JednostkaMiaryAs, poz.Magazyn);
                                        }

                                        // Same count check as the normal path; here every line so
                                        // far comes from the loop above.
                                        if (wz.Dane.Pozycje.Count != pozycjeNaZk.Count())
                                        {
                                            opakAsIds.Add("Błąd dodawania pozycji na dokumencie");
                                            flaga = false;
                                            break;
                                        }

                                        var opaki = cx.Var(a => a._zk_opak2)[_zkWZ.Key];

                                        for (int oI = 0; oI < opaki.Length; oI++)
                                        {
                                            var op = opaki[oI];

                                            var stosAs = cx.PodajObiektTypu<InsERT.Moria.Asortymenty.IAsortymenty>().Dane.Wszystkie()
                                                .Where(t => t.Id == op.Item1).First();

                                            var p = wz.Pozycje.Dodaj(stosAs,
                                                op.Item2.ZaokraglenieIlosci(
                                                stosAs.JednostkaSprzedazy.Precyzja),
                                                stosAs.JednostkaSprzedazy);
                                        }

                                        var userId = cx.Var(a => a.userId2);
                                        wz.Dane.WystawilaOsoba = cx.PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>().Dane.Wszystkie().Where(p => p.Osoba != null && p.Osoba.Id == userId).FirstOrDefault().Osoba;

                                        wz.Dane.Odebral = cx.Var(a => a._zk_odebral)[_zkWZ.Key];
                                        wz.Dane.Podtytul = "(do zrealizowanego już " + zkOb.Dane.NumerWewnetrzny.PelnaSygnatura + ")";
                                        wz.Dane.Uwagi = cx.Var(a => a.uwaga2);

                                        wz.Dane.Podtytul = cx.Var(a => a.numerator);
                                        // Attaching the flag is the only marker that separates
                                        // these documents from ones built the normal way.
                                        wz.Dane.FlagaWlasna = f.Dane;

                                        // Same save handling as the normal path: a positive id is
                                        // recorded, and anything else records messages and stops.
                                        if (wz.Zapisz())
                                        {
                                            wzMozliweIdDla_zk = wz.Dokument.Id;
                                            if (wzMozliweIdDla_zk > 0)
                                            {
                                                dictOpakWz.Add(_zkWZ.Key, wzMozliweIdDla_zk);
                                            }
                                            else
                                            {
                                                opakAsIds.Add("Błąd wczytywania danych o wystawionym dokumencie WZ");
                                                flaga = false;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            wzMozliweIdDla_zk = 0;
                                            opakAsIds.Add("Wystąpił błąd podczas zapisu dokumentu");
                                            opakAsIds.AddRange(cx.GetErrors(wz).Where(x => x.Level == System.Diagnostics.Tracing.EventLevel.Error)
                                                .Select(x => x.Content));
                                            flaga = false;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // Any other exception, or any exception when WZbezZK is false,
                                    // is reported with its message.
                                    opakAsIds.Add("Błąd wystawiania WZ: " + ex.Message);
                                    flaga = false;
                                    break;
                                }
                            }
                            catch (Exception ex2)
                            {
                                // A distinct prefix separates fallback failures from those of the
                                // normal path.
                                opakAsIds.Add("Błąd wystawiania WZ2: " + ex2.Message);
                                flaga = false;
                                break;
                            }
                        }
                    }
                }
                }
                catch (Exception ex3)
                {
                    // The loop has already exited here, so recording the message and clearing
                    // flaga are enough to trigger the rollback.
                    opakAsIds.Add("Błąd wystawiania WZ: " + ex3.Message);
                    flaga = false;
                }

                //jeżeli coś poszło nie tak to usuwamy utworzone dokumenty

                if (!flaga)
                {
                    // Each saved document is looked up by id and deleted; a failed Usun adds no
                    // message, and the map is still returned with those ids.
                    foreach (var _zkWZ in dictOpakWz)
                    {
                        // The map already holds only ids above zero, so every entry is processed.
                        if (_zkWZ.Value > 0)
                        {
                            var WZ = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IWydaniaZewnetrzne>().Dane.Wszystkie()
                                .Where(dok => dok.Id == _zkWZ.Value).FirstOrDefault();
                            using (var newWZOb = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IWydaniaZewnetrzne>().Znajdz(WZ))
                            {
                                if (newWZOb.Usun())
                                {
                                    //wszystko jest git
                                }
                                else
                                {
                                    //wystapil blad przy usuwaniu dokumentu WZ
                                }
                            }
                        }
                    }
                }

                // Both branches return a success result; only Item1 differs.
                if (flaga)
                    return cx.CreateSuccess(new Tuple2<bool, string[], Dictionary<int, int>>(true, opakAsIds.ToArray(), dictOpakWz));
                else
                    return cx.CreateSuccess(new Tuple2<bool, string[], Dictionary<int, int>>(false, opakAsIds.ToArray(), dictOpakWz));
            }
            catch (Exception ex)
            {
                // Unlike the other returns, Item3 is null here.
                return cx.CreateSuccess(new Tuple2<bool, string[], Dictionary<int, int>>(false, new[] { ex.Message }, null));
            }
        }
    }
}
