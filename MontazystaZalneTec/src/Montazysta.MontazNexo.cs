/*
 * Assembles a kit proportionally in two steps. First it builds a list of components with their
 * quantities and the stock allocations that back them. It then asks the nexo proxy to issue an RW
 * (goods out) document and feeds that document's goods and service values into a PW (goods in)
 * document for the finished kit. Finally it saves a MontazGT record that links both documents. The
 * RW must come before the PW because the PW needs the RW's id and values, and a failed PW causes
 * the RW that was already issued to be deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using tordeTo;
using MontazystaZalneTec.Baza.Encje;
using NexoSfera;
using tordeTo.Encje;
using adWspolne;

namespace MontazystaZalneTec
{
    public static partial class Montazysta
    {
        /// <summary>
        /// Returns true and a saved MontazGT on success. On any failure it returns false, with
        /// montaz null and err describing the failing step. bezRW and bezPW skip either document,
        /// and when komplet is null the first entry of kompletyWyjscioweIloscKodWaga stands in as
        /// the assembled kit.
        /// </summary>
        private static bool MontujProporcjonalnie(
            out string err,
            out MontazGT montaz,
            NexoSfera.SferaProxy nexo,
            IBazaERP bazaMagazyn,
            IUzytkownikERP user,
            RodzajMontazu rodzaj,
            PochodzenieMontazu pochodzenie,
            string uwagaMontazu,
            ITowarERP komplet,
            Tuple2<ITowarERP, decimal, string>[] wzorzec,
            decimal iloscSzt,
            bool doliczUslugi,
            int poziomCen,
            uint cenaUslugi1do10,
            int magRwId,
            string uwagaRW,
            string kodDostawyRW,
            string kodUniwersalny,
            int magPwId,
            string uwagaPW,
            string kodDostawyPW,
            bool wyswietl,
            bool wylaczKontroleUprawnien,
            bool ignorujStany,
            bool bezRW,
            bool bezPW,
            Tuple2<ITowarERP, decimal, string, decimal>[] kompletyWyjscioweIloscKodWaga,
            int kategoriaRW,
            int kategoriaPW,
            int definiowalneRW,
            int definiowalnePW,
            Tuple2<ITowarERP, decimal, int>[] uslugiPracyRodzaj,
            DateTime? dataRW,
            DateTime? dataPW)
        {
            // Every exception from the steps below ends in the catch, which turns it into a false
            // result.
            try
            {
                // Each entry holds: goods kind as int, goods id, quantity to issue, delivery code,
                // summed positive stock, a flag for partial allocations, and the list of
                // allocations as (movement id, series id, allocated quantity).
                List<Tuple2<int, int, decimal, string, decimal, bool, List<Tuple2<int, int, decimal>>>> RWsklRidIloscKodstan = new List<Tuple2<int, int, decimal, string, decimal, bool, List<Tuple2<int, int, decimal>>>>();
                // In the pattern and whole-quantity modes the non-service lines come from wzorzec,
                // with its own delivery code. In the other modes they come from the kit's
                // component list, where the code is null.
                foreach (Tuple2<ITowarERP, decimal, string> kw in
                        (rodzaj == RodzajMontazu.ProporcjonalnyWgWzorca || rodzaj == RodzajMontazu.ProporcjonalnyCalosciowy || rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletami || rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv ?
                            from w in wzorzec where w.Item1.Rodzaj != RodzajTowaruERP.Usluga select w //towary proporcjonalnie wg wzorca
                            :
                            from s in komplet.Skladniki where s.SkladnikKompletu.Rodzaj != RodzajTowaruERP.Usluga select new Tuple2<ITowarERP, decimal, string>(s.SkladnikKompletu, s.Ilosc, null) //towary proporcjonalnie ze zestawienia
                        ))
                {
                   decimal iloscRWsklRidIloscKodstan;
                   // In the whole-quantity modes the pattern already gives the total, so it is
                   // only divided by the kit's unit conversion, or by 1 when there is no kit.
                   if (rodzaj == RodzajMontazu.ProporcjonalnyCalosciowy || rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletami || rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv)
                   {
                       iloscRWsklRidIloscKodstan = kw.Item2 / (komplet == null ? 1 : komplet.PrzelicznikJm); //wzorzec lub zestawienie
                   }
                   else
                   {
                       // Per-piece modes scale by the assembled count. For example, a pattern
                       // quantity of 2, a conversion of 4 and iloscSzt of 10 give 2 / 4 * 10 = 5.
                       // In this branch komplet must not be null.
                       iloscRWsklRidIloscKodstan = kw.Item2 / komplet.PrzelicznikJm * iloscSzt; //zestawienie, wzorzec
                   }

                    // The stock sum takes only positive stock entries, so negative stock cannot
                    // lower the total.
                    RWsklRidIloscKodstan.Add(new Tuple2<int, int, decimal, string, decimal, bool, List<Tuple2<int, int, decimal>>>(
                        (int)kw.Item1.Rodzaj,
                        kw.Item1.Id,
                        iloscRWsklRidIloscKodstan,
                        kw.Item3,
                        kw.Item1.StanyMagazynowe.Where(sm => sm.Stan > 0).Sum(sm => sm.Stan), //gdyby ujemne...
                        false, 
                        new List<Tuple2<int, int, decimal>>()
                        ));
                    // Allocations are fetched only for stock-type goods. Kit components need
                    // kodDostawyRW outside the pallet modes. In the pallet modes each line needs
                    // its own delivery code.
                    if ((kw.Item1.Rodzaj == RodzajTowaruERP.Towar ||
                        kw.Item1.Rodzaj == RodzajTowaruERP.Opakowanie ||
                        kw.Item1.Rodzaj == RodzajTowaruERP.Komplet) &&
                        ((kw.Item1.Rodzaj == RodzajTowaruERP.Komplet && kodDostawyRW != null && !(rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletami || rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv)) ||
                        ((rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletami || rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv) && kw.Item3 != null))
                       ) //towary z kodem dostawy RW, albo z kodem dostawy dla montazu typu palety
                    {
                        bool czyNiepelneDyspo;
                        IDyspozycjaERP[] dyspozycje;
                        // The delivery code comes from the line itself in pallet modes and from
                        // kodDostawyRW otherwise, and allocations are taken FIFO. The fetch counts
                        // as a success only if allocations are complete, unless ignorujStany
                        // allows partial ones.
                        if (bazaMagazyn.DokMagRuchy.PobierzDyspozycje(
                             out dyspozycje,
                             out err,
                             out czyNiepelneDyspo,
                             kw.Item1.Id,
                             (rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletami || rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv) ? kw.Item3 : kodDostawyRW,
                             iloscRWsklRidIloscKodstan,
                             magRwId,
                             KolejnoscDyspozycjiERP.FIFO,
                             kodUniwersalny
                            ) && (!ignorujStany && !czyNiepelneDyspo || ignorujStany) //niepelne stany tylko przy ignorowaniu stanow
                           )
                        {
                            // This flag can only be set when ignorujStany is true, because
                            // otherwise partial allocations take the error branch.
                            if (czyNiepelneDyspo) RWsklRidIloscKodstan.Last().Item6 = true;
                            // The allocations are added to the entry just appended, which is why
                            // Last() is used.
                            foreach (IDyspozycjaERP d in dyspozycje)
                            {
                                RWsklRidIloscKodstan.Last().Item7.Add(new Tuple2<int, int, decimal>(
                                    d.DokMagRuch.Id,
                                    d.DokMagRuch.SeriaId,
                                    d.Zadysponowane
                                ));
                            }
                        }
                        else
                        {
                            // This message replaces any err set by PobierzDyspozycje. Nothing has
                            // been issued yet, so returning here leaves no documents behind.
                            err = "Brak elementów typu: " + kw.Item1.Nazwa + ", o kodzie dostawy: " + ((rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletami || rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv) ? kw.Item3 : kodDostawyRW) + ", na magazynie.";
                            montaz = null;
                            return false; //przerwij całość
                        }
                    }
                }
                Tuple2<int, int, decimal, string, decimal, bool, List<Tuple2<int, int, decimal>>>[] skladnikiRW = RWsklRidIloscKodstan.ToArray();

                // Service lines are collected separately from goods lines, using the same source
                // choice and the same quantity rules as above.
                List<Tuple2<int, decimal>> RWuslugaIlosc = new List<Tuple2<int, decimal>>();
                foreach (Tuple2<ITowarERP, decimal, string> kw in
                        (rodzaj == RodzajMontazu.ProporcjonalnyWgWzorca || rodzaj == RodzajMontazu.ProporcjonalnyCalosciowy || rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletami || rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv ?
                            from w in wzorzec where w.Item1.Rodzaj == RodzajTowaruERP.Usluga select w //towary proporcjonalnie wg wzorca
                            :
                            from s in komplet.Skladniki where s.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Usluga select new Tuple2<ITowarERP, decimal, string>(s.SkladnikKompletu, s.Ilosc, null) //towary proporcjonalnie ze zestawienia
                        ))
                {
                    // The query above keeps only services, so this check holds for every item it
                    // yields.
                    if (kw.Item1.Rodzaj == RodzajTowaruERP.Usluga) //usluge z dodatkowa cena?
                    {
                        decimal iloscRWuslugaIlosc;
                        if (rodzaj == RodzajMontazu.ProporcjonalnyCalosciowy || rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletami || rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv)
                        {
                            iloscRWuslugaIlosc = kw.Item2 / (komplet == null ? 1 : komplet.PrzelicznikJm); //wzorzec lub zestawienie
                        }
                        else
                        {
                            iloscRWuslugaIlosc = kw.Item2 / komplet.PrzelicznikJm * iloscSzt; //zestawienie, wzorzec
                        }
                        RWuslugaIlosc.Add(new Tuple2<int, decimal>(
                            kw.Item1.Id,
                            iloscRWuslugaIlosc //szczegolowe obliczenie +zaokraglenie robi uslugodawca
                            ));
                    }
                }
                Tuple2<int, decimal>[] uslugiRW = RWuslugaIlosc.ToArray();

                List<Tuple2<int, decimal>> RWuslugiPracy = new List<Tuple2<int, decimal>>();
                // A null or empty array adds no labour services. Entries with no goods or with
                // zero or negative hours are dropped, and the int third item is not passed on.
                if (uslugiPracyRodzaj != null)
                    if (uslugiPracyRodzaj.Count() > 0)
                        foreach (Tuple2<ITowarERP, decimal, int> usl in uslugiPracyRodzaj)
                        {
                            if (usl.Item1 != null && usl.Item2 > 0)
                            {
                                RWuslugiPracy.Add(new Tuple2<int, decimal>(
                                    usl.Item1.Id,
                                    usl.Item2 //godziny
                                    ));
                            }
                        }
                // The RW receives the goods, service and labour arrays as three separate inputs.
                Tuple2<int, decimal>[] uslugiPracyRW = RWuslugiPracy.ToArray();

                // The remark is the montage prefix, the origin name, " - " and the user's remark,
                // passed to Dotnij with a limit of 499.
                string RWuwagaRW = Dotnij(PrefixMontazu(bazaMagazyn) + pochodzenie.ToString() + " - " + uwagaRW, 499);
                string PWuwagaPW = Dotnij(PrefixMontazu(bazaMagazyn) + pochodzenie.ToString() + " - " + uwagaPW, 499);

                // The mode is passed as one boolean per mode, and at most one of them is true.
                bool RodzajMontazu_Proporcjonalny = (RodzajMontazu.Proporcjonalny == rodzaj);
                bool RodzajMontazu_ProporcjonalnyWgWzorca = (RodzajMontazu.ProporcjonalnyWgWzorca == rodzaj);
                bool RodzajMontazu_ProporcjonalnySzczegolowy = (RodzajMontazu.ProporcjonalnySzczegolowy == rodzaj);
                bool RodzajMontazu_ProporcjonalnyCalosciowy = (RodzajMontazu.ProporcjonalnyCalosciowy == rodzaj);
                bool RodzajMontazu_ProporcjonalnyCalosciowyPaletami = (RodzajMontazu.ProporcjonalnyCalosciowyPaletami == rodzaj);
                bool RodzajMontazu_ProporcjonalnyCalosciowyPaletamiAdv = (RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv == rodzaj);

                // Without a kit, the id and quantity stay 0 and the PW output comes from
                // kompletyPW.
                int kompletId = 0;
                decimal kompletIlosc = 0;
                if (komplet != null)
                {
                    kompletId = komplet.Id;
                    // The kit quantity is the assembled count divided by the kit's conversion, so
                    // 12 pieces with a conversion of 6 give 2.
                    kompletIlosc = iloscSzt / komplet.PrzelicznikJm;
                }
                List<Tuple2<int, decimal, string, decimal>> kompletyPWIloscKodWaga = new List<Tuple2<int, decimal, string, decimal>>();
                // Each output kit's quantity is divided by its own unit conversion, while its
                // delivery code and weight are copied unchanged.
                if (kompletyWyjscioweIloscKodWaga != null)
                    foreach (Tuple2<ITowarERP, decimal, string, decimal> kw in kompletyWyjscioweIloscKodWaga)
                        kompletyPWIloscKodWaga.Add(new Tuple2<int, decimal, string, decimal>(kw.Item1.Id, kw.Item2 / kw.Item1.PrzelicznikJm, kw.Item3, kw.Item4));
                Tuple2<int, decimal, string, decimal>[] kompletyPW = kompletyPWIloscKodWaga.ToArray();

                NexoSfera.Result<Tuple2<int, decimal, decimal, bool>> rwp = null;
                if (!bezRW)
                {
                    // The RW result's Item1 is used as the document id, Item2 as the goods value
                    // and Item3 as the service value. All three are read further down.
                    rwp = nexo.Uruchom(c => c.WystawRWdlaMontazystyGT(), () => new
                    {
                        magRwId,
                        RWsklRidIloscKodstan = skladnikiRW,
                        RWuslugaIlosc = uslugiRW,
                        RWuslugiPracy = uslugiPracyRW,
                        kodDostawyRW,
                        kodUniwersalny,
                        ignorujStany,
                        doliczUslugi,
                        RWuwagaRW,
                        kategoriaRW,
                        RodzajMontazu_Proporcjonalny,
                        RodzajMontazu_ProporcjonalnyWgWzorca,
                        RodzajMontazu_ProporcjonalnySzczegolowy,
                        RodzajMontazu_ProporcjonalnyCalosciowy,
                        RodzajMontazu_ProporcjonalnyCalosciowyPaletami,
                        RodzajMontazu_ProporcjonalnyCalosciowyPaletamiAdv,
                        dataRW
                    });
                }

         // When the RW is skipped, rwp stays null and no error is raised.
         if (!bezRW && (rwp == null || !rwp.IsSuccess))
                {
             err = "Montaz.WystawRW: " + (rwp == null ? "" : rwp.ToString()) == "" ? "" : rwp.ErrorMessage;
             montaz = null;
             return false;
                }


                decimal wartUsl = 0;
                decimal wartMag = 0;
                // With bezRW both values stay 0, so the PW then receives zero goods and service
                // values.
                if (!bezRW) wartMag = rwp.Value.Item2;
                if (!bezRW) wartUsl = rwp.Value.Item3;


                NexoSfera.Result<Tuple2<int>> pwp = null;
                if (!bezPW)
                {
                    // 0 is sent as the RW id when no RW was issued.
                    int dokRWid = bezRW || rwp == null ? 0 : rwp.Value.Item1;
                    // The PW prices the assembled kit from the RW's goods and service values and
                    // receives the RW id through dokRWid.
                    pwp = nexo.Uruchom(c => c.WystawPWdlaMontazystyGT(), () => new
                    {
                        magPwId,
                        kompletId,
                        kompletIlosc,
                        wartMag,
                        wartUsl,
                        kodDostawyPW,
                        bezRW,
                        kompletyPWIloscKodWaga = kompletyPW,
                        PWuwagaPW,
                        kategoriaPW,
                        RodzajMontazu_Proporcjonalny,
                        RodzajMontazu_ProporcjonalnyWgWzorca,
                        RodzajMontazu_ProporcjonalnySzczegolowy,
                        RodzajMontazu_ProporcjonalnyCalosciowy,
                        RodzajMontazu_ProporcjonalnyCalosciowyPaletami,
                        RodzajMontazu_ProporcjonalnyCalosciowyPaletamiAdv,
                        dokRWid,
                        dataPW
                    });
                }

                // A failed or missing PW result ends the assembly after the RW cleanup below.
                if (!bezPW && (pwp == null || !pwp.IsSuccess))
                {
                    // rwp is non-null only when an RW was requested, so this removes an RW issued
                    // in this call so that it is not left without its PW.
                    if (rwp != null) UsunDokument(rwp.Value.Item1, nexo, wylaczKontroleUprawnien);
                    err = "Montaz.WystawPW: " + (pwp == null ? "" : pwp.ToString()) == "" ? "" : pwp.ErrorMessage;
                    montaz = null;
                    return false;
                }

                IDokumentERP DokumentRW = null;
                IDokumentERP DokumentPW = null;
                // Each document is loaded only when its id is positive, and the err from these
                // calls is replaced with "" on success.
                if (rwp != null && rwp.Value.Item1 > 0) bazaMagazyn.Dokumenty.PobierzDokument(out DokumentRW, out err, rwp.Value.Item1);
                if (pwp != null && pwp.Value.Item1 > 0) bazaMagazyn.Dokumenty.PobierzDokument(out DokumentPW, out err, pwp.Value.Item1);

                // The record's Rodzaj is set to Proporcjonalny whatever mode was used, and
                // DataWykonania is read from the server clock.
                MontazGT montaz2 = new MontazGT(bazaMagazyn)
                {
                    Id = 0,
                    Komplet = komplet == null ? kompletyWyjscioweIloscKodWaga[0].Item1 : komplet,
                    Komplet_KodDostawy = kodDostawyPW.NaString(),
                    DataWykonania = bazaMagazyn.CzasSerwera(false),
                    IloscZmontowana = iloscSzt,
                    Uzytkownik = user,
                    DokumentRW = DokumentRW,
                    DokumentPW = DokumentPW,
                    Pochodzenie = pochodzenie,
                    Rodzaj = RodzajMontazu.Proporcjonalny,
                    Uwagi = uwagaMontazu,
                    Demontaze = new List<DemontazGT>()
                };
                // If saving fails, the RW and PW issued above are not deleted here.
                if (!montaz2.Zapisz(bazaMagazyn, true))
                {
                    err = "Montaz.Zapisz()";
                    montaz = null;
                    return false;
                }

                // An empty err marks success, and it also clears any message left by the document
                // lookups.
                err = "";
                montaz = montaz2;
                return true;
            }
            catch (Exception e)
            {
                // Only the exception message is returned, and documents issued before the
                // exception are not removed in this path.
                err = e.Message;
                montaz = null;
                return false;
            }
        }
    }
}
