/*
 * Builds and saves one internal issue (RW) document for an assembly from a ParametryMontazuRW
 * object read through the Sfera context, and returns the saved document's id, its stock cost, the
 * summed value of added services and a flag marking components issued short or flagged for
 * production. Component rows go in first, either by plain quantity or split across specific
 * receipt batches. Prices are then recalculated, after which service and labor rows are added at
 * their evidence price. Remarks and category are set last, before saving. Every failure path
 * returns a failure result carrying the document's error-level messages, and the using block
 * disposes the unsaved document on those early returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using InsERT;
using adWspolne;
using NexoSfera;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Klienci;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Dokumenty;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelOrganizacyjny;
using InsERT.Moria.API;
using InsERT.Mox.ObiektyBiznesowe;

namespace MontazystaZalneTec
{
    /// <summary>
    /// Input for MWMontazRW, read field by field through cx.Var. An id of 0 in kategoriaRW means no
    /// category is set on the document.
    /// </summary>
    public class ParametryMontazuRW
    {
        public int kategoriaRW { get; set; }
        public int magRwId { get; set; }
        /// <summary>
        /// Per component, as the method reads it: Item1 is the goods kind, Item2 the assortment id,
        /// Item3 the requested quantity, Item4 the component's own delivery code, Item5 the
        /// quantity to issue when short, Item6 the production flag and Item7 the batch allocations.
        /// Each allocation is a receipt id, a batch id and a quantity.
        /// </summary>
        public Tuple2<int, int, decimal, string, decimal, bool, List<Tuple2<int, int, decimal>>>[] RWsklRidIloscKodstan { get; set; }
        /// <summary>
        /// Pairs of assortment id and quantity. They are added only when doliczUslugi is set.
        /// </summary>
        public Tuple2<int, decimal>[] RWuslugaIlosc { get; set; }
        /// <summary>
        /// Pairs of assortment id and quantity. They are always added to the document, but they
        /// count toward the returned value only when doliczUslugi is set.
        /// </summary>
        public Tuple2<int, decimal>[] RWuslugiPracy { get; set; }
        public string RWuwagaRW { get; set; }
        public string kodDostawyRW { get; set; }
        public bool doliczUslugi { get; set; }
        public bool ignorujStany { get; set; }
        /// <summary>
        /// Either pallet flag switches batch allocation to the component's own delivery code
        /// (Item4). Without them, only Komplet components with a document-wide kodDostawyRW are
        /// allocated.
        /// </summary>
        public bool RodzajMontazu_ProporcjonalnyCalosciowyPaletami { get; set; }
        public bool RodzajMontazu_ProporcjonalnyCalosciowyPaletamiAdv { get; set; }
        public DateTime? dataRW { get; set; }
    }

    public static partial class Montazysta
    {
        #region Paczki
        /// <summary>
        /// Result tuple is (document id, stock cost, service value, DoProdukcji). On any failure
        /// before saving, the tuple holds only zeros and false.
        /// </summary>
        public static Result<Tuple2<int, decimal, decimal, bool>> MWMontazRW(this ISferaContext<ParametryMontazuRW> cx)
        {
            // Dokument RW surowców na montaż - wykonywany w inSpect
            //parametry kontekstu to obiekt połączony wcześniej w GT:
            //składniki, usługi, wartość pracy, uwaga do dokumentu, typ dokumentu
            try
            {
                IAsortymenty asortymenty = cx.PodajObiektTypu<IAsortymenty>();
                IJednostkiMiar jednostkiMiar = cx.PodajObiektTypu<IJednostkiMiar>();
                IPodmioty podmioty = cx.PodajObiektTypu<IPodmioty>();
                var statusy = cx.PodajObiektTypu<IStatusyDokumentow>().DaneDomyslne;
                var kategorie = cx.PodajObiektTypu<IKategorieDokumentow>();
                int kategoriaRWId = cx.Var(v => v.kategoriaRW);
                // A category id that matches nothing also gives null, so the category is simply
                // left unset.
                KategoriaDokumentu kategoriaRw = kategoriaRWId == 0 ? null : kategorie.Dane.Wszystkie().Where(k => k.Id == kategoriaRWId).FirstOrDefault();
                var konfiguracje = cx.PodajObiektTypu<IKonfiguracje>();
                var konfigRw = konfiguracje.DaneDomyslne.RozchodWewnetrzny;
                int _magRwId = cx.Var(v => v.magRwId);
                var magazyny = cx.PodajObiektTypu<IMagazyny>();
                var magazynRw = magazyny.Dane.Wszystkie().Where(m => m.Id == _magRwId).FirstOrDefault();
                var dokumentyRW = cx.PodajObiektTypu<IRozchodyWewnetrzne>();
                // The document is created from the default RW configuration. Each early return
                // inside this block leaves it unsaved.
                using (IRozchodWewnetrzny doc = dokumentyRW.Utworz(konfigRw))
                {
                    bool DoProdukcji = false;
                    decimal wartosc = 0;
                    decimal ewidencyjna = 0;
                    int idDokumentuRW = 0;
                    doc.Dokument.Magazyn = magazynRw;
                    // The time part is dropped, so the document date is midnight of the given day.
                    if (cx.Var(v => v.dataRW) != null) ((IDokument)doc).Dokument.DataWprowadzenia = ((DateTime)cx.Var(v => v.dataRW)).Date; // Data RW taka sama jak data zlecenia

                    var RWSkl = cx.Var(v => v.RWsklRidIloscKodstan);
                    for (int a = 0; a < RWSkl.Length; a++)
                    {
                        var skladnik = RWSkl[a];
                        try
                        {
                            // Only components of kind Towar and Komplet are issued. Other types in the array
                            // are skipped silently.
                            if (skladnik.Item1 == (int)tordeTo.Encje.RodzajTowaruERP.Towar || skladnik.Item1 == (int)tordeTo.Encje.RodzajTowaruERP.Komplet) // Asortyment
                            {
                                // First throws when the id is unknown, and the catch below turns
                                // that into a failure result naming the exception.
                                var asortyment = asortymenty.Dane.Wszystkie().Where(t => t.Id == skladnik.Item2).First();
                                PozycjaDokumentu pozycjaRw;
                                // Batch allocation applies in three cases. In pallet modes, it
                                // applies to any Towar or Komplet component that has its own delivery
                                // code. Outside them, it applies only to Komplet components, and
                                // only when a document-wide delivery code is given. Every other
                                // component is added by plain quantity.
                                if ((!cx.Var(v => v.RodzajMontazu_ProporcjonalnyCalosciowyPaletami) && !cx.Var(v => v.RodzajMontazu_ProporcjonalnyCalosciowyPaletamiAdv) && skladnik.Item1 == (int)tordeTo.Encje.RodzajTowaruERP.Komplet && cx.Var(v => v.kodDostawyRW) != null)
                                    || (cx.Var(v => v.RodzajMontazu_ProporcjonalnyCalosciowyPaletami) && skladnik.Item4 != null)
                                    || (cx.Var(v => v.RodzajMontazu_ProporcjonalnyCalosciowyPaletamiAdv) && skladnik.Item4 != null)) //skladniki palet montuje się metoda alokacji
                                {
                                    // Allocation needs at least one allocation entry. It also
                                    // needs either ignorujStany set, or the production flag
                                    // (Item6) clear. With ignorujStany off and Item6 set, the else
                                    // branch fails with a missing-stock message, so that component
                                    // never gets a row.
                                    if (skladnik.Item7.Count > 0 && ((cx.Var(v => v.ignorujStany) == false && skladnik.Item6 == false) || cx.Var(v => v.ignorujStany) == true))
                                    {

                                        // The row starts at quantity 0. Its quantity comes from
                                        // the split rows filled in the loop below.
                                        pozycjaRw = doc.Pozycje.Dodaj(asortyment, 0, asortyment.PodstawowaJednostkaMiaryAsortymentu);
                                        var rozbicie = (IRozbiciePozycjiRozchodowe)((IDokumentZRozbiciem)doc).RozpocznijRozbicie(pozycjaRw);
                                        //Alokacja surowców komponentu na magazynie
                                        if (skladnik.Item6) DoProdukcji = true; // jeżeli jest choć jedna pozycja popdatna doprodukcji, to nie zdejmujemy ze stanu robocizny za wyprodukowany asortyment
                                        foreach (var alokacja in skladnik.Item7)
                                        {
                                            // Matches the split rows whose source batch has the
                                            // allocation's batch id and whose receipts include the
                                            // allocation's receipt id.
                                            var pozycjeEwidencji = rozbicie.Pozycje.Where(x => x.PartiaZrodlowa != null && x.PartiaZrodlowa.Przychody != null && x.PartiaZrodlowa.Przychody.Any(p => p.Id == alokacja.Item1) && x.PartiaZrodlowa.Id == alokacja.Item2);
                                            // Exactly one match is required. Zero or several
                                            // matches abort the whole document instead of guessing
                                            // a row.
                                            if (pozycjeEwidencji.Count() == 1) // istnieje jedna pozycja ewidencji partii przychodu 
                                            {
                                                // The quantity is rounded to the precision of the
                                                // assortment's base unit before it is set on the
                                                // split row.
                                                pozycjeEwidencji.First().Ilosc = NexoSfera.MyExtensions.ZaokraglenieIlosci(alokacja.Item3, asortyment.PodstawowaJednostkaMiaryAsortymentu.Precyzja);
                                            }
                                            else
                                            {
                                                // Error-level messages already reported on the
                                                // document are joined ahead of the missing-batch
                                                // text. The delivery code shown is Item4 in pallet
                                                // modes, otherwise kodDostawyRW.
                                                var errors = cx.GetErrors(doc).Where(x => x.Level == System.Diagnostics.Tracing.EventLevel.Error).Select(x => x.Content);
                                                return cx.CreateFailure(new Tuple2<int, decimal, decimal, bool>(0, 0, 0, false), string.Join(Environment.NewLine, errors) + "" + Environment.NewLine + "Brak partii elementów typu: " + asortyment.Nazwa
                                                    + ", o kodzie dostawy: " + (cx.Var(v => v.RodzajMontazu_ProporcjonalnyCalosciowyPaletami) || cx.Var(v => v.RodzajMontazu_ProporcjonalnyCalosciowyPaletamiAdv) ? skladnik.Item4 : cx.Var(v => v.kodDostawyRW)) + ", na magazynie.");
                                            }
                                        }
                                        ((IRozbiciePozycji)rozbicie).ZakonczRozbicie();
                                    }
                                    else
                                    {
                                        // This failure is reached when there are no allocations,
                                        // or when stock is not ignored and Item6 is set.
                                        var errors = cx.GetErrors(doc).Where(x => x.Level == System.Diagnostics.Tracing.EventLevel.Error).Select(x => x.Content);
                                        return cx.CreateFailure(new Tuple2<int, decimal, decimal, bool>(0, 0, 0, false), string.Join(Environment.NewLine, errors) + Environment.NewLine + "Brak elementów typu: " + asortyment.Nazwa
                                            + ", o kodzie dostawy: " + (cx.Var(v => v.RodzajMontazu_ProporcjonalnyCalosciowyPaletami) || cx.Var(v => v.RodzajMontazu_ProporcjonalnyCalosciowyPaletamiAdv) ? skladnik.Item4 : cx.Var(v => v.kodDostawyRW)) + ", na magazynie.");
                                    }
                                }
                                else
                                {
                                    if (cx.Var(v => v.ignorujStany) == true)
                                    {
                                        // Short stock: with Item3 = 10 and Item5 = 4, a row of 4
                                        // is added and DoProdukcji becomes true. With Item5 >=
                                        // Item3, the full Item3 is issued.
                                        if (skladnik.Item5 < skladnik.Item3)
                                        {
                                            DoProdukcji = true; // jeżeli jest choćby jedna pozycja popdatna doprodukcji, to nie zdejmujemy ze stanu robocizny za wyprodukowany asortyment
                                            var pozycjaRwOdlamek = doc.Pozycje.Dodaj(asortyment, NexoSfera.MyExtensions.ZaokraglenieIlosci(skladnik.Item5, asortyment.PodstawowaJednostkaMiaryAsortymentu.Precyzja), asortyment.PodstawowaJednostkaMiaryAsortymentu);
                                        }
                                        else
                                        {
                                            pozycjaRw = doc.Pozycje.Dodaj(asortyment, NexoSfera.MyExtensions.ZaokraglenieIlosci(skladnik.Item3, asortyment.PodstawowaJednostkaMiaryAsortymentu.Precyzja), asortyment.PodstawowaJednostkaMiaryAsortymentu);
                                        }
                                    }
                                    else
                                    {
                                        pozycjaRw = doc.Pozycje.Dodaj(asortyment, NexoSfera.MyExtensions.ZaokraglenieIlosci(skladnik.Item3, asortyment.PodstawowaJednostkaMiaryAsortymentu.Precyzja), asortyment.PodstawowaJednostkaMiaryAsortymentu);
                                    }
                                }
                            }
                        }
                        catch (Exception ex2)
                        {
                            // Any exception while adding one component fails the whole document.
                            // It reports the exception message after the document's error-level
                            // messages.
                            var errors = cx.GetErrors(doc).Where(x => x.Level == System.Diagnostics.Tracing.EventLevel.Error).Select(x => x.Content);
                            return cx.CreateFailure(new Tuple2<int, decimal, decimal, bool>(0, 0, 0, false), string.Join(Environment.NewLine, errors) + Environment.NewLine + ex2.Message);
                        }
                    }
                    ((ICena)doc).UstawCenyIPrzelicz();
                    // Recalculation has already run on the component rows only. Service and labor
                    // rows are added after it, with their net prices set explicitly.
                    if (cx.Var(v => v.doliczUslugi)) // jeżeli opcja jest zaznaczona doliczamy pracę
                    {
                        var RWUslugi = cx.Var(v => v.RWuslugaIlosc);
                        for (int a = 0; a < RWUslugi.Length; a++)
                        {
                            var usluga = RWUslugi[a];
                            try
                            {
                                var asortyment = asortymenty.Dane.Wszystkie().Where(t => t.Id == usluga.Item1).First();
                                var uslugaOp = doc.Pozycje.Dodaj(asortyment, NexoSfera.MyExtensions.ZaokraglenieIlosci(usluga.Item2, asortyment.PodstawowaJednostkaMiaryAsortymentu.Precyzja), asortyment.PodstawowaJednostkaMiaryAsortymentu);
                                // Both net prices before and after discount are set to the row's
                                // evidence price. The row's net value then follows that price:
                                // quantity 2 at 15 gives 30, which is added to wartosc.
                                uslugaOp.Cena.NettoPrzedRabatem = uslugaOp.CenaEwidencyjna;
                                uslugaOp.Cena.NettoPoRabacie = uslugaOp.CenaEwidencyjna;
                                wartosc = wartosc + uslugaOp.Wartosc.NettoPoRabacie;
                            }
                            catch (Exception ex2)
                            {
                                var errors = cx.GetErrors(doc).Where(x => x.Level == System.Diagnostics.Tracing.EventLevel.Error).Select(x => x.Content);
                                return cx.CreateFailure(new Tuple2<int, decimal, decimal, bool>(0, 0, 0, false), string.Join(Environment.NewLine, errors) + Environment.NewLine + ex2.Message);
                            }
                        }
                    }
                    // Labor rows are added whether or not doliczUslugi is set. Only their
                    // contribution to wartosc depends on it.
                    var pracaSk = cx.Var(v => v.RWuslugiPracy);
                    for (int a = 0; a < pracaSk.Length; a++)
                    {
                        var praca = pracaSk[a];
                        try
                        {
                            var usluga = asortymenty.Dane.Wszystkie().Where(t => t.Id == praca.Item1).First();
                            var pracaOp = doc.Pozycje.Dodaj(usluga, NexoSfera.MyExtensions.ZaokraglenieIlosci(praca.Item2, usluga.PodstawowaJednostkaMiaryAsortymentu.Precyzja), usluga.PodstawowaJednostkaMiaryAsortymentu);
                            pracaOp.Cena.NettoPrzedRabatem = pracaOp.CenaEwidencyjna;
                            pracaOp.Cena.NettoPoRabacie = pracaOp.CenaEwidencyjna;
                            // With doliczUslugi on, a 30 service row plus a 50 labor row gives
                            // wartosc = 80. With it off, wartosc stays 0.
                            if (cx.Var(v => v.doliczUslugi)) wartosc = wartosc + pracaOp.Wartosc.NettoPoRabacie;
                        }
                        catch (Exception ex2)
                        {
                            var errors = cx.GetErrors(doc).Where(x => x.Level == System.Diagnostics.Tracing.EventLevel.Error).Select(x => x.Content);
                            return cx.CreateFailure(new Tuple2<int, decimal, decimal, bool>(0, 0, 0, false), string.Join(Environment.NewLine, errors) + Environment.NewLine + ex2.Message);
                        }
                    }
                    ((IDokument)doc).Dokument.Uwagi = cx.Var(v => v.RWuwagaRW);
                    if (kategoriaRw != null) ((IDokument)doc).Dokument.KategoriaDokumentu = kategoriaRw;

                    // Stock cost is the cost of issued goods plus issued packaging, read from the
                    // document data before saving.
                    ewidencyjna = ((Dokument)doc.Dane).KosztMagazynowyTowarowWydanych + ((Dokument)doc.Dane).KosztMagazynowyOpakowanWydanych;
                    // On a failed save the result carries id 0 together with the computed cost,
                    // value and flag, plus the save errors.
                    if (!((IObiektBiznesowy)doc).Zapisz())
                    {
                        return cx.CreateFailure(new Tuple2<int, decimal, decimal, bool>(idDokumentuRW, ewidencyjna, wartosc, DoProdukcji), string.Join(Environment.NewLine, cx.GetErrors((IObiektBiznesowy)doc).Where(x => x.Level == System.Diagnostics.Tracing.EventLevel.Error).Select(x => x.Content).ToArray()));
                    }
                    // A save that reports success but leaves no positive id is still treated as a
                    // failure.
                    if (((IDokument)doc).Dokument.Id > 0)
                    {
                        idDokumentuRW = ((IDokument)doc).Dokument.Id;
                        return cx.CreateSuccess(new Tuple2<int, decimal, decimal, bool>(idDokumentuRW, ewidencyjna, wartosc, DoProdukcji));
                    }
                    else
                    {
                        return cx.CreateFailure(new Tuple2<int, decimal, decimal, bool>(idDokumentuRW, ewidencyjna, wartosc, DoProdukcji), string.Join(Environment.NewLine, cx.GetErrors((IObiektBiznesowy)doc).Where(x => x.Level == System.Diagnostics.Tracing.EventLevel.Error).Select(x => x.Content).ToArray()));
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions outside the per-row handlers, such as those from service lookup or
                // document creation, end here with only the exception message.
                return cx.CreateFailure(new Tuple2<int, decimal, decimal, bool>(0, 0, 0, false), ex.Message); ;
            }
        }

        #endregion
    }
}
