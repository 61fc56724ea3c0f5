/*
 * Reverses part of an earlier assembly in the Nexo ERP by booking two documents through the Sfera
 * context. A receipt (PW) brings the components back into stock, and an issue (RW) takes the
 * assembled product out. Component quantities and prices are traced from the stock movements of
 * the assembly's RW. Product batches are picked from the open series of the assembly's PW, newest
 * first. The receipt is saved first and its net value is passed into the issue. If the issue
 * fails, the receipt is deleted. A DemontazGT record holding both documents is then added to the
 * assembly and saved.
 */
using tordeTo;
using tordeTo.Encje;
using adKontrolki;
using adKontrolki.Utils;
using adWspolne;
using MontazystaZalneTec.Baza.Encje;
using NexoSfera;
using System;
using System.Collections.Generic;
using System.Linq;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Klienci;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelOrganizacyjny;

namespace MontazystaZalneTec
{
    public static partial class Montazysta
    {

        /// <summary>
        /// Returns true and fills demontaz on success. Otherwise it returns false with err set and
        /// demontaz null. iloscSzt is in the same units as montaz.IloscZmontowana, since every
        /// per-unit component share is computed as position quantity / IloscZmontowana * iloscSzt.
        /// Exceptions outside the Sfera lambdas are caught and turned into err. Exceptions inside
        /// them become failed results.
        /// </summary>
        static bool Rozmontuj(

            out string err,
            out DemontazGT demontaz,

            MontazGT montaz,
            NexoSfera.SferaProxy nexo,
            IBazaERP bazaMagazyn,
            IUzytkownikERP user,
            string uwagaDemontazu,
            decimal iloscSzt,

            string uwagaRW,
            int magPwId, string uwagaPW,

            bool wyswietl, bool wylaczKontroleUprawnien
            )
        {
            {
                // The dialog is only opened when wyswietl is set, and the finally block closes it
                // under the same condition.
                if (wyswietl)
                {
                    DlgStatusProgress.Instance.Display("Demontaż: Magazyn i finanse, proszę czekać...");
                }
            }
            try
            {

                // Each entry is one line of the receipt to build: goods kind, item id, quantity,
                // serial number (or null) and the unit price taken from the series start.
                var g1cRtwTwIloscSnCena = new List<Tuple2<int, int, decimal, string, decimal>>();

                // Components come from the assembly's issue document, which consumed them. Each
                // position is split back over the stock movements that issued it.
                foreach (var pozRoz in montaz.DokumentRW.PozycjeDokumentu)
                {
                    if (pozRoz.RodzajTowaru == RodzajTowaruERP.Towar || pozRoz.RodzajTowaru == RodzajTowaruERP.Opakowanie || pozRoz.RodzajTowaru == RodzajTowaruERP.Komplet)
                    {
                        // The array holds the movement objects themselves. Quantities lowered in
                        // the first pass below are therefore seen by the second pass over the same
                        // array.
                        var magRuchyNal = pozRoz.DokMagRuchy.ToArray();

                        // Earlier disassemblies already returned part of each movement, so that
                        // share is first removed from the newest movements. This keeps the same
                        // stock from being returned twice.
                        if (montaz.Ilosc_JuzZdemontowano > 0)
                        {
                            // Per-unit share times units already disassembled. For example, 10 in
                            // stock for 5 assembled with 2 already disassembled gives 10/5*2 = 4.
                            // With movements of 3 (newer) and 7, the newer drops to 0 and the
                            // older to 6.
                            var doRef = (pozRoz.IloscMagazynowa / montaz.IloscZmontowana) * montaz.Ilosc_JuzZdemontowano;
                            foreach (var rmag in magRuchyNal.OrderByDescending(r => r.Id))
                            {
                                // Takes the whole remaining amount from this movement and stops.
                                // Otherwise the movement is emptied and the rest carries on to the
                                // next older one.
                                if (rmag.Ilosc >= doRef)
                                {
                                    rmag.Ilosc -= doRef;
                                    doRef = 0;
                                    break;
                                }
                                else
                                {
                                    doRef -= rmag.Ilosc;
                                    rmag.Ilosc = 0;
                                }
                            }
                        }

                        // The share to return now. Continuing the example, with iloscSzt 1 it is
                        // 10/5*1 = 2, taken from the movement left at 6.
                        var doRozec = (pozRoz.IloscMagazynowa / montaz.IloscZmontowana) * iloscSzt;
                        // Movements emptied by the previous pass are skipped. A quantity spanning
                        // several movements yields several receipt lines, each with its own series
                        // price and serial.
                        foreach (var mr in magRuchyNal.Where(r => r.Ilosc > 0).OrderByDescending(r => r.Id))
                        {
                            if (mr.Ilosc >= doRozec)
                            {
                                // An empty serial number is stored as null, so the receipt does
                                // not split this line into a delivery code.
                                g1cRtwTwIloscSnCena.Add(new Tuple2<int, int, decimal, string, decimal>((int)pozRoz.RodzajTowaru, pozRoz.Towar_Id, doRozec, mr.PoczatekSerii.PozycjaDokumentu.NumerSeryjny.NaString().Length > 0 ? mr.PoczatekSerii.PozycjaDokumentu.NumerSeryjny : null, mr.PoczatekSerii.Cena));

                                mr.Ilosc = mr.Ilosc - doRozec;
                                doRozec = 0;

                                break;
                            }
                            else
                            {
                                // This movement cannot cover the rest. All of what remains in it
                                // is booked, and the balance moves to the next older movement.
                                g1cRtwTwIloscSnCena.Add(new Tuple2<int, int, decimal, string, decimal>((int)pozRoz.RodzajTowaru, pozRoz.Towar_Id, mr.Ilosc, mr.PoczatekSerii.PozycjaDokumentu.NumerSeryjny.NaString().Length > 0 ? mr.PoczatekSerii.PozycjaDokumentu.NumerSeryjny : null, mr.PoczatekSerii.Cena));
                                doRozec = doRozec - mr.Ilosc;
                                mr.Ilosc = 0;
                            }
                        }
                    }

                    // Services have no stock movements, so they get a single line with price 0.
                    // The receipt lambda adds only kinds Towar and Komplet, so these lines are never
                    // booked.
                    if (pozRoz.RodzajTowaru == RodzajTowaruERP.Usluga)
                    {
                        g1cRtwTwIloscSnCena.Add(new Tuple2<int, int, decimal, string, decimal>((int)pozRoz.RodzajTowaru, pozRoz.Towar_Id, pozRoz.IloscMagazynowa / montaz.IloscZmontowana * iloscSzt, null, 0));
                    }
                }

                // Each entry is one product line of the issue: goods kind, item id, and the
                // batches to take, as (series movement id, series id, quantity).
                var ppzzRtwTwMrSeZad = new List<Tuple2<int, int, List<Tuple2<int, int, decimal>>>>();

                // The assembled product was received on the assembly's PW document, so its open
                // series there are what the issue must consume.
                foreach (var pozPm in montaz.DokumentPW.PozycjeDokumentu)
                {
                    if (pozPm.RodzajTowaru == RodzajTowaruERP.Towar || pozPm.RodzajTowaru == RodzajTowaruERP.Opakowanie || pozPm.RodzajTowaru == RodzajTowaruERP.Komplet)
                    {
                        // A new entry is appended before its batches are collected, because the
                        // loop below fills Last().Item3.
                        ppzzRtwTwMrSeZad.Add(new Tuple2<int, int, List<Tuple2<int, int, decimal>>>((int)pozPm.RodzajTowaru, pozPm.Towar_Id, new List<Tuple2<int, int, decimal>>()));

                        // The product quantity to issue is iloscSzt divided by the kit's
                        // PrzelicznikJm. For example, 2 units with PrzelicznikJm 1 gives 2.
                        var doRozec = iloscSzt / montaz.Komplet.PrzelicznikJm;

                        // Only open series movements are used: some quantity left. Newest are
                        // taken first, and each chosen series records its movement id, series id
                        // and quantity.
                        foreach (var mr in pozPm.DokMagRuchy.SelectMany(r => r.RuchySerii).Where(r => r.Pozostalo > 0).OrderByDescending(r => r.Id))
                        {
                            if (mr.Pozostalo >= doRozec)
                            {
                                // Covered by this series, so the loop stops. Unlike the component
                                // pass, Pozostalo itself is not lowered here.
                                ppzzRtwTwMrSeZad.Last().Item3.Add(new Tuple2<int, int, decimal>(mr.Id, mr.SeriaId, doRozec));
                                doRozec = 0;
                                break;
                            }
                            else
                            {
                                ppzzRtwTwMrSeZad.Last().Item3.Add(new Tuple2<int, int, decimal>(mr.Id, mr.SeriaId, mr.Pozostalo));
                                // This series only partly covers the need, so all of what remains
                                // in it is taken and the balance goes to the next older series.
                                doRozec = doRozec - mr.Pozostalo;
                            }
                        }
                    }
                }

                // The document note is PrefixDemontazu for this database, the assembly's
                // Pochodzenie and the caller's note, passed through Dotnij with a limit of 499.
                string uwagiPW = Dotnij(PrefixDemontazu(bazaMagazyn) + montaz.Pochodzenie.ToString() + " - " + uwagaPW, 499);

                // The issue is made in the warehouse where the assembly received the product. The
                // receipt goes to the caller's magPwId.
                int magRWId = montaz.DokumentPW.Magazyn_Id;
                string uwagiRW = Dotnij(PrefixDemontazu(bazaMagazyn) + montaz.Pochodzenie.ToString() + " - " + uwagaRW, 499);

                decimal wartoscPW;

                NexoSfera.Result<Tuple2<int, decimal>> g1ResPrzychod = null;

                // Values the lambda needs are read with cx.Var from the anonymous object built by
                // the second argument to Uruchom. This covers the warehouse id, the note and the
                // component list.
                g1ResPrzychod = nexo.Uruchom(cx =>
                {
                    try
                    {
                        var g1PIdDuplikatDoc = 0;

                        var nexoAsortymenty = cx.PodajObiektTypu<IAsortymenty>();
                        var nexoJednostkiMiary = cx.PodajObiektTypu<IJednostkiMiar>();
                        var nexoKlienci = cx.PodajObiektTypu<IPodmioty>(); //InsERT.Moria.Klienci.IPodmioty
                        var nexoStatusyDok = cx.PodajObiektTypu<IStatusyDokumentow>().DaneDomyslne;
                        var nexoKategorieDok = cx.PodajObiektTypu<IKategorieDokumentow>();
                        // The receipt is created from the default internal receipt configuration.
                        var konfigPw = cx.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.PrzychodWewnetrzny; //InsERT.Moria.ModelDanych.Konfiguracja
                        var magNal = cx.Var((a) => a.magPwId);
                        // FirstOrDefault leaves magazyn1 null when no warehouse has the requested
                        // id.
                        var magazyn1 = cx.PodajObiektTypu<IMagazyny>().Dane.Wszystkie().Where(m => m.Id == magNal).FirstOrDefault();
                        var przychody = cx.PodajObiektTypu<IPrzychodyWewnetrzne>(); //InsERT.Moria.Dokumenty.Logistyka.IPrzychodyWewnetrzne

                        // The receipt object is disposed when the block ends, whether it was saved
                        // or not.
                        using (var nexoPrzychod1 = przychody.Utworz(konfigPw)) //InsERT.Moria.Dokumenty.Logistyka.IPrzychodWewnetrzny
                        {
                            nexoPrzychod1.Dane.Magazyn = magazyn1;

                            foreach (var towar in cx.Var((a) => a.RtwTwIloscSnCena))
                            {
                                try
                                {
                                    // Towar and Komplet are the only kinds booked. The same check is
                                    // on the issue side.
                                    if (towar.Item1 == (int)RodzajTowaruERP.Towar || towar.Item1 == (int)RodzajTowaruERP.Komplet) // Towar || Składnik z definicji
                                    {
                                        var twId = towar.Item2;
                                        // First throws when the item id is not found. The catch
                                        // below turns that into a failure carrying the document's
                                        // error messages.
                                        var asortyment1 = nexoAsortymenty.Dane.Wszystkie().Where(t => t.Id == twId).First();

                                        // The quantity is rounded to the precision of the item's
                                        // base unit before the line is added.
                                        var pozycja1 = nexoPrzychod1.Pozycje.Dodaj(asortyment1, NexoSfera.MyExtensions.ZaokraglenieIlosci(towar.Item3, asortyment1.PodstawowaJednostkaMiaryAsortymentu.Precyzja), asortyment1.PodstawowaJednostkaMiaryAsortymentu);

                                        if (towar.Item4 != null)
                                        {
                                            // When a serial number was recorded, the line is split
                                            // and the first split entry gets it as its delivery
                                            // code. The returned stock is then booked under that
                                            // code.
                                            var dokZRozbiciem = (IDokumentZRozbiciem)nexoPrzychod1;
                                            var rozbiciePoz = (IRozbiciePozycjiPrzyjeciowe)dokZRozbiciem.RozpocznijRozbicie(pozycja1);

                                            var pozRozbicia = rozbiciePoz.Pozycje.First();
                                            pozRozbicia.KodDostawy = towar.Item4;

                                            rozbiciePoz.ZakonczRozbicie();
                                        }

                                        // The line value is price times quantity, rounded to 2
                                        // places with decimal Math.Round (round half to even). For
                                        // example, 12.345 * 3 = 37.035 gives 37.04. The same value
                                        // is set before and after discount.
                                        pozycja1.Wartosc.NettoPrzedRabatem = Math.Round(towar.Item5 * towar.Item3, 2);
                                        pozycja1.Wartosc.NettoPoRabacie = Math.Round(towar.Item5 * towar.Item3, 2);
                                    }
                                }
                                catch (Exception exPoz)
                                {
                                    return cx.CreateFailure(new Tuple2<int, decimal>(0, 0.00m), String.Join(Environment.NewLine, cx.GetErrors((IObiektBiznesowy)nexoPrzychod1).Where(x => x.Level == System.Diagnostics.Tracing.EventLevel.Error).Select(x => x.Content)) + Environment.NewLine + exPoz.Message);
                                }
                            }

                            nexoPrzychod1.Dokument.Uwagi = cx.Var<string>(a => a.uwagiPW);

                            // Success needs both a true save and a positive document id. The
                            // result carries that id and the document's net value after discount.
                            if (nexoPrzychod1.Zapisz() && nexoPrzychod1.Dokument.Id > 0)
                            {
                                g1PIdDuplikatDoc = nexoPrzychod1.Dokument.Id;

                                var wartoscNettoPW = nexoPrzychod1.Dane.Wartosc.NettoPoRabacie;

                                return cx.CreateSuccess(new Tuple2<int, decimal>(g1PIdDuplikatDoc, wartoscNettoPW));
                            }
                            else
                            {
                                return cx.CreateFailure(new Tuple2<int, decimal>(0, 0.00m), String.Join(Environment.NewLine, cx.GetErrors((IObiektBiznesowy)nexoPrzychod1).Where(x => x.Level == System.Diagnostics.Tracing.EventLevel.Error).Select(x => x.Content)));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        return cx.CreateFailure(new Tuple2<int, decimal>(0, 0.00m), ex.Message);
                    }
                }, () => new
                {
                    magPwId = magPwId,
                    uwagiPW = uwagiPW,
                    RtwTwIloscSnCena = g1cRtwTwIloscSnCena,
                });

                // On this failure nothing has been saved in Nexo yet, so the method just reports
                // and returns.
                if (g1ResPrzychod == null || !g1ResPrzychod.IsSuccess)
                {
                    err = "Demontaz.WystawPW: " + g1ResPrzychod?.ToString() == null ? "" : g1ResPrzychod.ErrorMessage;
                    demontaz = null;
                    return false;
                }

                // The receipt's total net value becomes the value of the issued product lines
                // below.
                wartoscPW = g1ResPrzychod.Value.Item2;

                NexoSfera.Result<Tuple2<int>> g1ResRozchod = null;

                // Same pattern as the receipt: the warehouse id, the note, the receipt value and
                // the batch list are passed through the anonymous object and read with cx.Var.
                g1ResRozchod = nexo.Uruchom(cx =>
                {
                    try
                    {
                        var nexoAsortymenty = cx.PodajObiektTypu<IAsortymenty>();
                        var nexoJednostkiMiary = cx.PodajObiektTypu<IJednostkiMiar>();
                        var nexoKlienci = cx.PodajObiektTypu<IPodmioty>(); //InsERT.Moria.Klienci.IPodmioty
                        var nexoStatusyDok = cx.PodajObiektTypu<IStatusyDokumentow>().DaneDomyslne;
                        var nexoKategorieDok = cx.PodajObiektTypu<IKategorieDokumentow>();
                        // The issue is created from the default internal issue configuration.
                        var konfigRw = cx.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.RozchodWewnetrzny;
                        var magNal = cx.Var((a) => a.magRWId);
                        var magazyn2 = cx.PodajObiektTypu<IMagazyny>().Dane.Wszystkie().Where(m => m.Id == magNal).FirstOrDefault();
                        var rozchody = cx.PodajObiektTypu<IRozchodyWewnetrzne>(); //InsERT.Moria.Dokumenty.Logistyka.IRozchodyWewnetrzne

                        using (var nexoRozchod1 = rozchody.Utworz(konfigRw)) //InsERT.Moria.Dokumenty.Logistyka.IRozchodWewnetrzny
                        {
                            var g1PIdMmDok = 0;

                            nexoRozchod1.Dane.Magazyn = magazyn2;

                            // Only Towar and Komplet product lines are booked, matching the
                            // receipt side.
                            foreach (var towar in cx.Var(a => a.ppzzRtwTwMrSeZad))
                            {
                                try
                                {
                                    if (towar.Item1 == (int)RodzajTowaruERP.Towar || towar.Item1 == (int)RodzajTowaruERP.Komplet) // Towar || Składnik z definicji
                                    {
                                        var asortyment2 = nexoAsortymenty.Dane.Wszystkie().Where(t => t.Id == towar.Item2).First();

                                        // No open series was found for this product, so the issue
                                        // fails.
                                        if (towar.Item3.Count() > 0)
                                        {
                                            // The line starts with quantity 0. The split below
                                            // sets a quantity on each chosen batch instead.
                                            var pozycja2 = nexoRozchod1.Pozycje.Dodaj(asortyment2, 0, asortyment2.PodstawowaJednostkaMiaryAsortymentu);
                                            var dokZRozbiciem = (IDokumentZRozbiciem)nexoRozchod1;
                                            var rozbiciePoz = (IRozbiciePozycjiRozchodowe)dokZRozbiciem.RozpocznijRozbicie(pozycja2);

                                            foreach (var partia in towar.Item3)
                                            {
                                                // A split entry matches when its source batch has a
                                                // receipt with the recorded movement id and the
                                                // batch id equals the recorded series id.
                                                var pozycjaRozbicia = rozbiciePoz.Pozycje.Where(x => x.PartiaZrodlowa != null && x.PartiaZrodlowa.Przychody != null && x.PartiaZrodlowa.Przychody.Any(p => p.Id == partia.Item1) && x.PartiaZrodlowa.Id == partia.Item2);

                                                // Exactly one matching split entry is required. None
                                                // or several both fail with a message that the
                                                // needed batches are missing from the warehouse.
                                                if (pozycjaRozbicia.Count() == 1)
                                                {
                                                    pozycjaRozbicia.First().Ilosc = NexoSfera.MyExtensions.ZaokraglenieIlosci(partia.Item3, asortyment2.PodstawowaJednostkaMiaryAsortymentu.Precyzja);
                                                }
                                                else
                                                {
                                                    return cx.CreateFailure(new Tuple2<int>(0), String.Join(Environment.NewLine, cx.GetErrors((IObiektBiznesowy)nexoRozchod1).Where(x => x.Level == System.Diagnostics.Tracing.EventLevel.Error).Select(x => x.Content)) + Environment.NewLine + "Brak odpowiednich partii elementów typu: " + asortyment2.Nazwa + ", na magazynie.");
                                                }
                                            }

                                            rozbiciePoz.ZakonczRozbicie();

                                            // Both net fields of the line take the full net value
                                            // of the saved receipt.
                                            pozycja2.Wartosc.NettoPrzedRabatem = cx.Var<decimal>(a => a.wartoscPW);
                                            pozycja2.Wartosc.NettoPoRabacie = cx.Var<decimal>(a => a.wartoscPW);
                                        }
                                        else
                                        {
                                            return cx.CreateFailure(new Tuple2<int>(0), "Brak odpowiednich partii elementów typu: " + asortyment2.Nazwa + ", na magazynie.");
                                        }
                                    }
                                }
                                catch (Exception exPoz)
                                {
                                    return cx.CreateFailure(new Tuple2<int>(0), String.Join(Environment.NewLine, cx.GetErrors((IObiektBiznesowy)nexoRozchod1).Where(x => x.Level == System.Diagnostics.Tracing.EventLevel.Error).Select(x => x.Content)) + Environment.NewLine + exPoz.Message);
                                }
                            }

                            nexoRozchod1.Dokument.Uwagi = cx.Var<string>(a => a.uwagiRW);

                            // Success again needs a true save and a positive document id. Only the
                            // id is returned.
                            if (nexoRozchod1.Zapisz() && nexoRozchod1.Dokument.Id > 0)
                            {
                                g1PIdMmDok = nexoRozchod1.Dokument.Id;

                                return cx.CreateSuccess(new Tuple2<int>(g1PIdMmDok));
                            }
                            else
                            {
                                return cx.CreateFailure(new Tuple2<int>(g1PIdMmDok), String.Join(Environment.NewLine, cx.GetErrors((IObiektBiznesowy)nexoRozchod1).Where(x => x.Level == System.Diagnostics.Tracing.EventLevel.Error).Select(x => x.Content)));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        return cx.CreateFailure(new Tuple2<int>(0), ex.Message);
                    }
                }, () => new
                {
                    magRWId = magRWId,
                    uwagiRW = uwagiRW,
                    wartoscPW = wartoscPW,
                    ppzzRtwTwMrSeZad = ppzzRtwTwMrSeZad,
                });

                // The issue failed after the receipt was saved, so the receipt is deleted by its
                // id to undo it.
                if (g1ResRozchod == null || !g1ResRozchod.IsSuccess)
                {
                    if (g1ResPrzychod != null)
                        UsunDokument(g1ResPrzychod.Value.Item1, nexo, wylaczKontroleUprawnien);

                    err = "Demontaz.WystawRW: " + g1ResRozchod?.ToString() == null ? "" : g1ResRozchod.ErrorMessage;
                    demontaz = null;
                    return false;
                }

                // Both documents are loaded by the ids Nexo returned, to be linked into the
                // disassembly record.
                bazaMagazyn.Dokumenty.PobierzDokument(out IDokumentERP dokRW, out err, g1ResRozchod.Value.Item1);
                bazaMagazyn.Dokumenty.PobierzDokument(out IDokumentERP dokPW, out err, g1ResPrzychod.Value.Item1);

                // Id 0 marks the record as not yet stored. The rollback below relies on that to
                // find it.
                var demTmp = new DemontazGT(bazaMagazyn)
                {
                    Id = 0,
                    Montaz = montaz,
                    DataWykonania = bazaMagazyn.CzasSerwera(false),
                    IloscDemontowana = iloscSzt,
                    Uzytkownik = user,
                    DokumentRW = dokRW,
                    DokumentPW = dokPW,
                    Uwagi = uwagaDemontazu,
                };

                // The record is added to the assembly's list before saving, so Zapisz stores it
                // with the assembly.
                montaz.Demontaze.Add(demTmp);

                if (!montaz.Zapisz(bazaMagazyn, true))
                {
                    // On a failed save, every entry still with Id 0 is removed, so the assembly's
                    // list holds only stored records again.
                    montaz.Demontaze.RemoveAll(d => d.Id == 0);
                    err = "Montaz.Zapisz()";
                    demontaz = null;
                    return false;
                }

                err = "";
                demontaz = demTmp;
                return true;
            }
            catch (Exception ex)
            {
                // Any exception outside the Sfera lambdas ends here, with its message as err.
                err = ex.Message;
                demontaz = null;
                return false;
            }
            finally
            {
                // The finally block runs on every return path, so a dialog opened above is always
                // closed.
                if (wyswietl)
                {
                    DlgStatusProgress.Instance.Close();
                }
            }
        }
    }
}
