/*
 * Builds and saves an internal receipt (PW) document for an assembly run from the ParametryPW
 * values read through the Sfera context, and can link it to an existing internal issue (RW)
 * document. DodajPWRWRodzajRozchodu first resolves the category, the default PW configuration and
 * the warehouse, then creates the document. It adds positions through three blocks, chosen by the
 * RodzajMontazu flags and by whether the tuple array is empty: one kit position, one position per
 * tuple valued by its share of quantity, or one per tuple valued by quantity times weight. After
 * saving it returns the new document id, or a failure that carries the document's error messages
 * and any exception text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using tordeTo;
using adWspolne;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Dokumenty;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.API;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.ModelOrganizacyjny;
using System.Data;
using InsERT.Moria.Sfera;
using NexoSfera;
using InsERT.Moria.Klienci;
using InsERT.Moria.Skojarzenia;

namespace MontazystaZalneTec
{
    public static partial class Montazysta
    {
        /// <summary>
        /// Input bundle for DodajPWRWRodzajRozchodu, read property by property through cx.Var.
        /// </summary>
        public sealed class ParametryPW
        {
            /// <summary>
            /// Id matched against all warehouses and assigned as the document's warehouse.
            /// </summary>
            public Int32 magPwId { get; set; }

            /// <summary>
            /// Assortment id used only by the single-kit-position path.
            /// </summary>
            public Int32 kompletId { get; set; }

            /// <summary>
            /// Kit quantity, rounded to the precision of the kit's base unit before the position is
            /// added.
            /// </summary>
            public Decimal kompletIlosc { get; set; }

            /// <summary>
            /// Added to wartUsl to give the total net value spread over the positions.
            /// </summary>
            public Decimal wartMag { get; set; }

            public Decimal wartUsl { get; set; }

            /// <summary>
            /// Delivery code for the single kit position; null skips the position split.
            /// </summary>
            public String kodDostawyPW { get; set; }

            /// <summary>
            /// When true, no net values are assigned and the document is recalculated with Przelicz
            /// after each position instead.
            /// </summary>
            public Boolean bezRW { get; set; }

            /// <summary>
            /// Item1 is an assortment id, Item2 a quantity, Item3 a delivery code or null, and
            /// Item4 a weight used only by the weighted block.
            /// </summary>
            public Tuple2<Int32, Decimal, String, Decimal>[] kompletyPWIloscKodWaga { get; set; }

            /// <summary>
            /// Copied into the document remarks just before saving.
            /// </summary>
            public String PWuwagaPW { get; set; }

            /// <summary>
            /// Document category id; 0 leaves the category as the configuration sets it.
            /// </summary>
            public Int32 kategoriaPW { get; set; }

            /// <summary>
            /// This flag, ProporcjonalnyWgWzorca or ProporcjonalnyCalosciowy, together with an
            /// empty tuple array, selects the single-kit-position path.
            /// </summary>
            public Boolean RodzajMontazu_Proporcjonalny { get; set; }

            public Boolean RodzajMontazu_ProporcjonalnyWgWzorca { get; set; }

            public Boolean RodzajMontazu_ProporcjonalnyCalosciowy { get; set; }

            public Boolean RodzajMontazu_ProporcjonalnySzczegolowy { get; set; }

            /// <summary>
            /// Pallet mode: one position per tuple with positive quantity, valued by its share of
            /// the summed quantities.
            /// </summary>
            public Boolean RodzajMontazu_ProporcjonalnyCalosciowyPaletami { get; set; }

            /// <summary>
            /// Adv mode: enables the weighted block that values positions by quantity times weight.
            /// </summary>
            public Boolean RodzajMontazu_ProporcjonalnyCalosciowyPaletamiAdv { get; set; }

            /// <summary>
            /// When greater than 0, the saved PW is associated with this RW document.
            /// </summary>
            public Int32 dokRWid { get; set; }

            /// <summary>
            /// Only the date part is used; null keeps the date the new document already has.
            /// </summary>
            public DateTime? dataPW { get; set; }
        }

        /// <summary>
        /// Creates, fills and saves the PW and returns its id, or 0 with error text. Every failure
        /// path returns a result instead of throwing. Failures inside position handling return
        /// before Zapisz, so the disposed document is never saved.
        /// </summary>
        public static Result<Tuple2<Int32>> DodajPWRWRodzajRozchodu(ISferaContext<ParametryPW> cx)
        {
            try
            {
                Int32 idDokumentu = default(Int32);

                IAsortymenty asortymenty = cx.PodajObiektTypu<IAsortymenty>();

                IKategorieDokumentow kategorie = cx.PodajObiektTypu<IKategorieDokumentow>();

                Int32 kategoriaPWId = cx.Var(a => a.kategoriaPW);

                // A category id of 0 means no category is looked up, and kategoria stays null so
                // the document keeps its default.
                KategoriaDokumentu kategoria = cx.Var(a => a.kategoriaPW) != 0
                    ? kategorie.Dane.Wszystkie().FirstOrDefault(k => k.Id == kategoriaPWId)
                    : null;

                Konfiguracja konfiguracjaPW = cx.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.PrzychodWewnetrzny;

                Int32 _magPwId = cx.Var(a => a.magPwId);

                Magazyn magazynPW = cx.PodajObiektTypu<IMagazyny>().Dane.Wszystkie().FirstOrDefault(m => m.Id == _magPwId);

                InsERT.Moria.Dokumenty.Logistyka.IPrzychodyWewnetrzne przychody = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IPrzychodyWewnetrzne>();

                // The using block disposes the document object on every return, whether it
                // succeeds or fails.
                using (InsERT.Moria.Dokumenty.Logistyka.IPrzychodWewnetrzny pw = przychody.Utworz(konfiguracjaPW))
                {
                    pw.Dane.Magazyn = magazynPW;

                    if (cx.Var(a => a.dataPW).HasValue)
                    {
                        pw.Dane.DataWprowadzenia = cx.Var(a => a.dataPW).Value.Date;
                    }

                    // The single-kit path runs only when no per-item tuples are given, so the kit
                    // itself becomes the only position.
                    if ((cx.Var(a => a.RodzajMontazu_Proporcjonalny) || cx.Var(a => a.RodzajMontazu_ProporcjonalnyWgWzorca) || cx.Var(a => a.RodzajMontazu_ProporcjonalnyCalosciowy)) && cx.Var(a => a.kompletyPWIloscKodWaga).Count() == 0)
                    {
                        try
                        {
                            Int32 _kompletId = cx.Var(a => a.kompletId);

                            Asortyment komplet = asortymenty.Dane.Wszystkie().First(t => t.Id == _kompletId);

                            // The position is added in the kit's base unit, with the quantity
                            // rounded to that unit's precision.
                            PozycjaDokumentu pozycja = pw.Pozycje.Dodaj(komplet, cx.Var(a => a.kompletIlosc).ZaokraglenieIlosci(komplet.PodstawowaJednostkaMiaryAsortymentu.Precyzja), komplet.PodstawowaJednostkaMiaryAsortymentu);

                            // Both gross prices take the evidential price, so the position carries
                            // no discount.
                            pozycja.Cena.BruttoPrzedRabatem = pozycja.CenaEwidencyjna;

                            pozycja.Cena.BruttoPoRabacie = pozycja.CenaEwidencyjna;

                            if (cx.Var(a => a.kodDostawyPW) != null)
                            {
                                // The delivery code is set through a split of the position: it is
                                // written on the first split line, and the split is then closed.
                                IDokumentZRozbiciem dokumentZRozbiciem = (IDokumentZRozbiciem) pw;

                                IRozbiciePozycjiPrzyjeciowe rozbicie = (IRozbiciePozycjiPrzyjeciowe) dokumentZRozbiciem.RozpocznijRozbicie(pozycja);

                                IPozycjaRozbiciaPrzyjeciowa pozycjaRozbicia = rozbicie.Pozycje.First();

                                pozycjaRozbicia.KodDostawy = cx.Var(a => a.kodDostawyPW);

                                rozbicie.ZakonczRozbicie();
                            }

                            if (!cx.Var(a => a.bezRW))
                            {
                                // The whole value, wartMag plus wartUsl, goes to the single
                                // position, for example 80 + 20 gives a net value of 100.
                                pozycja.Wartosc.NettoPrzedRabatem = cx.Var(a => a.wartMag) + cx.Var(a => a.wartUsl);

                                pozycja.Wartosc.NettoPoRabacie = cx.Var(a => a.wartMag) + cx.Var(a => a.wartUsl);
                            }
                            else
                            {
                                pw.Przelicz();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Returns id 0 with the document's non-null error messages, followed
                            // by the exception message.
                            return cx.CreateFailure(new Tuple2<Int32>(0), String.Join(Environment.NewLine, cx.GetErrors(pw).Where(ir => ir != null).Select(it => it.Content)) + Environment.NewLine + ex.Message);
                        }
                    }

                    if (cx.Var(a => a.RodzajMontazu_ProporcjonalnyCalosciowyPaletami))
                    {
                        // Tuples with zero or negative quantity are skipped and get no position.
                        foreach (Tuple2<Int32, Decimal, String, Decimal> kom in cx.Var(a => a.kompletyPWIloscKodWaga).Where(itkom => itkom.Item2 > 0M))
                        {
                            try
                            {
                                Asortyment asortyment = asortymenty.Dane.Wszystkie().First(t => t.Id == kom.Item1);

                                PozycjaDokumentu pozycja = pw.Pozycje.Dodaj(asortyment, kom.Item2.ZaokraglenieIlosci(asortyment.PodstawowaJednostkaMiaryAsortymentu.Precyzja), asortyment.PodstawowaJednostkaMiaryAsortymentu);

                                pozycja.Cena.BruttoPrzedRabatem = pozycja.CenaEwidencyjna;

                                pozycja.Cena.BruttoPoRabacie = pozycja.CenaEwidencyjna;

                                if (kom.Item3 != null)
                                {
                                    IDokumentZRozbiciem dokumentZRozbiciem = (IDokumentZRozbiciem) pw;

                                    IRozbiciePozycjiPrzyjeciowe rozbicie = (IRozbiciePozycjiPrzyjeciowe) dokumentZRozbiciem.RozpocznijRozbicie(pozycja);

                                    IPozycjaRozbiciaPrzyjeciowa pozycjaRozbicia = rozbicie.Pozycje.First();

                                    pozycjaRozbicia.KodDostawy = kom.Item3;

                                    rozbicie.ZakonczRozbicie();
                                }

                                if (!cx.Var(a => a.bezRW))
                                {
                                    // The value is shared by quantity against the sum of Item2
                                    // over the whole array, with no rounding. For a total of 100
                                    // and quantities 3 and 1, the positions get 75 and 25.
                                    pozycja.Wartosc.NettoPrzedRabatem = (cx.Var(a => a.wartMag) + cx.Var(a => a.wartUsl)) * kom.Item2 / cx.Var(a => a.kompletyPWIloscKodWaga).Sum(k => k.Item2);

                                    pozycja.Wartosc.NettoPoRabacie = (cx.Var(a => a.wartMag) + cx.Var(a => a.wartUsl)) * kom.Item2 / cx.Var(a => a.kompletyPWIloscKodWaga).Sum(k => k.Item2);
                                }
                                else
                                {
                                    pw.Przelicz();
                                }
                            }
                            catch (Exception ex)
                            {
                                return cx.CreateFailure(new Tuple2<Int32>(0), String.Join(Environment.NewLine, cx.GetErrors(pw).Where(iu => iu != null).Select(iv => iv.Content)) + Environment.NewLine + ex.Message);
                            }
                        }
                    }

                    // Runs for the Adv mode or whenever per-item tuples were passed outside the
                    // pallet mode, so in the pallet mode each item is added only once, above.
                    if (cx.Var(a => a.RodzajMontazu_ProporcjonalnyCalosciowyPaletamiAdv) || (!cx.Var(a => a.RodzajMontazu_ProporcjonalnyCalosciowyPaletami) && cx.Var(a => a.kompletyPWIloscKodWaga).Count() != 0))
                    {
                        // Under pallet mode, tuples with non-positive quantity are filtered out
                        // here too. Otherwise every tuple, whatever its quantity, gets a position.
                        IEnumerable<Tuple2<Int32, Decimal, String, Decimal>> komplety = cx.Var(a => a.RodzajMontazu_ProporcjonalnyCalosciowyPaletami)
                            ? cx.Var(a => a.kompletyPWIloscKodWaga).Where(itkom => itkom.Item2 > 0M)
                            : cx.Var(a => a.kompletyPWIloscKodWaga);

                        foreach (Tuple2<Int32, Decimal, String, Decimal> kom in komplety)
                        {
                            try
                            {
                                Asortyment asortyment = asortymenty.Dane.Wszystkie().First(t => t.Id == kom.Item1);

                                PozycjaDokumentu pozycja = pw.Pozycje.Dodaj(asortyment, kom.Item2.ZaokraglenieIlosci(asortyment.PodstawowaJednostkaMiaryAsortymentu.Precyzja), asortyment.PodstawowaJednostkaMiaryAsortymentu);

                                pozycja.Cena.BruttoPrzedRabatem = pozycja.CenaEwidencyjna;

                                pozycja.Cena.BruttoPoRabacie = pozycja.CenaEwidencyjna;

                                if (kom.Item3 != null)
                                {
                                    IDokumentZRozbiciem dokumentZRozbiciem = (IDokumentZRozbiciem) pw;

                                    IRozbiciePozycjiPrzyjeciowe rozbicie = (IRozbiciePozycjiPrzyjeciowe) dokumentZRozbiciem.RozpocznijRozbicie(pozycja);

                                    IPozycjaRozbiciaPrzyjeciowa pozycjaRozbicia = rozbicie.Pozycje.First();

                                    pozycjaRozbicia.KodDostawy = kom.Item3;

                                    rozbicie.ZakonczRozbicie();
                                }

                                if (!cx.Var(a => a.bezRW))
                                {
                                    // A tuple with zero or negative weight gets a net value of 0.
                                    if (kom.Item4 <= 0M)
                                    {
                                        pozycja.Wartosc.NettoPrzedRabatem = 0M;

                                        pozycja.Wartosc.NettoPoRabacie = 0M;
                                    }
                                    else
                                    {
                                        Decimal wartoscRW = cx.Var(a => a.wartMag) + cx.Var(a => a.wartUsl);

                                        // The weight sum covers every tuple in the array as
                                        // quantity times weight, not only the tuples that get
                                        // positions.
                                        Decimal sumaWag = cx.Var(a => a.kompletyPWIloscKodWaga).Sum(k => k.Item2 * k.Item4);

                                        if (sumaWag > 0M)
                                        {
                                            Decimal waga = kom.Item2 * kom.Item4;

                                            // Each position gets at least 0.01 and is rounded to 2
                                            // places. For a total of 100 and tuples (2, 3) and (4,
                                            // 1.5), the weights are 6 and 6, so each position gets
                                            // 50.00. A tiny share such as 0.000001 becomes 0.01.
                                            Decimal wartosc = Math.Max(0.01M, wartoscRW * waga / sumaWag);

                                            pozycja.Wartosc.NettoPrzedRabatem = Math.Round(wartosc, 2);

                                            pozycja.Wartosc.NettoPoRabacie = Math.Round(wartosc, 2);
                                        }
                                        else
                                        {
                                            pozycja.Wartosc.NettoPrzedRabatem = 0M;

                                            pozycja.Wartosc.NettoPoRabacie = 0M;
                                        }
                                    }
                                }
                                else
                                {
                                    pw.Przelicz();
                                }
                            }
                            catch (Exception ex)
                            {
                                return cx.CreateFailure(new Tuple2<Int32>(0), String.Join(Environment.NewLine, cx.GetErrors(pw).Where(iw => iw != null).Select(ix => ix.Content)) + Environment.NewLine + ex.Message);
                            }
                        }
                    }

                    // Remarks and category are set after all positions, just before the single
                    // save.
                    pw.Dokument.Uwagi = cx.Var(a => a.PWuwagaPW);

                    if (kategoria != null)
                    {
                        pw.Dokument.KategoriaDokumentu = kategoria;
                    }

                    // Success needs both a true result from Zapisz and a positive database id on
                    // the document.
                    if (pw.Zapisz() && pw.Dokument.Id > 0)
                    {
                        Int32 dokRwId = cx.Var(a => a.dokRWid);

                        idDokumentu = pw.Dokument.Id;

                        // The association is created only after the PW has been saved and has an
                        // id.
                        if (dokRwId > 0)
                        {
                            ISkojarzenia skojarzenia = cx.PodajObiektTypu<ISkojarzenia>();

                            using (ISkojarzenie skojarzenie = skojarzenia.Utworz())
                            {
                                DokumentRW dokumentRW = cx.PodajObiektTypu<IRozchodyWewnetrzne>().Dane.Wszystkie().FirstOrDefault(dok => dok.Id == dokRwId);

                                IRozchodWewnetrzny rozchod = cx.PodajObiektTypu<IRozchodyWewnetrzne>().Znajdz(dokumentRW);

                                // The RW is the main document and the new PW is the associated
                                // one, described as "Produkcja".
                                skojarzenie.Dane.GlownyDokument = rozchod.Dokument;

                                skojarzenie.Dane.SkojarzonyDokument = pw.Dokument;

                                skojarzenie.Dane.Opis = "Produkcja";

                                skojarzenie.Zapisz();
                            }
                        }

                        return cx.CreateSuccess(new Tuple2<Int32>(idDokumentu));
                    }
                    else
                    {
                        // A failed save returns id 0 with only the document's collected error
                        // messages.
                        return cx.CreateFailure(new Tuple2<Int32>(0), String.Join(Environment.NewLine, cx.GetErrors(pw).Where(iiy => iiy != null).Select(iiz => iiz.Content)));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors outside position handling, such as a failing lookup or save, return id 0
                // with only the exception message.
                return cx.CreateFailure(new Tuple2<Int32>(0), ex.Message);
            }
        }
    }
}
