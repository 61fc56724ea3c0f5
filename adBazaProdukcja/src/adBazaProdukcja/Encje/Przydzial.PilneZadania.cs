/*
 * Builds the list of storekeeper issue tasks for one hall. Each task names a station, an item, the
 * amount needed and the amount to issue. The single method loads the hall, its active stations,
 * their assignments that need the storekeeper, and the stock of bulk-feature items, all through
 * one shared _Buffor. It can then add bulk top-up tasks per station. Groups of assignments run
 * through up to six ordered passes that share one list of taken ids, turn component shortages into
 * tasks, and stamp sort numbers and priorities. After a filter, every task gets a coverage total
 * computed from all active assignments and from station balances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraTreeList.Nodes;

using adWspolne;
using tordeTo;
using tordeTo.Encje;

namespace adBazaProdukcja.Encje
{
    public partial class Przydział : DevExpress.XtraTreeList.TreeList.IVirtualTreeListData, IEquatable<Przydział>
    {
        /// <summary>
        /// Returns true with the task array, or false with null when the stations or the later full
        /// assignment load fail. priorytetMax works as a ceiling. The first four passes always run.
        /// Ważne adds the pass for paired assignments without the storekeeper. Normalne adds that
        /// pass, the bulk fill-to-maximum tasks and a final catch-all pass. Sort numbers set here:
        /// 1 and 2 for the first two passes, 3 and 5 for bulk stock under the minimum, 4 and 6 for
        /// the later storekeeper passes, 7 and 8 for paired assignments without the storekeeper, 9
        /// for bulk fill-up and 10 for the rest.
        /// </summary>
        public static bool ListaPilnychZadanMagazyniera(out PilneZadanie[] zadania
            , int hala_id, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry
            , int cechaMasowaId, bool kodyDostaw, string kodUniwersalny
            , bool masoweNeutralne, decimal porcjowanieMasowe, string polePorcjowanieMasowe, PriorytetPilnegoZadania priorytetMax = PriorytetPilnegoZadania.Pilne
            , Stanowisko stanowisko = null, bool laczPary = false, bool takzeNaBrygade = false)
        {
            // Local copies of the parameters, used inside the lambdas below.
            int hala_IdA4 = hala_id;
            // Null means no station is forced into the selection, so only the hall's warehouse
            // decides which stations take part.
            Stanowisko stanowiskoA4 = stanowisko;
            // Every bulk test below compares an item's feature ids with this value. That holds in
            // the station top-up pass and also where shortages are split into issue amounts and
            // task kinds.
            int cechaMasowaIdA4 = cechaMasowaId;

            // One shared buffer for all loads, so the same records are not fetched again.
            _Buffor buf = new _Buffor(bazaProdukcji, bazaMagazyn, bazaKadry);
            Hala hala;
            // The hall supplies the input warehouse id used for all station filtering and stock
            // checks. The result of the load is not checked.
            Encje.Hala.Wczytaj(out hala, bazaProdukcji, bazaMagazyn, bazaKadry, hala_IdA4, false);
            // Holds every active worker station, not only this hall's. Worker lookups for
            // assignments and for coverage search this full array. So an assignment whose worker
            // sits at a station outside the hall still resolves to a loaded station that carries
            // stocks and elements.
            Stanowisko[] stanowiska;
            // When stations fail to load, the result is null and false.
            if (Stanowisko.Wczytaj_WgAktywnePracowniczeZelementamiIstanami(out stanowiska, bazaProdukcji, bazaMagazyn, bazaKadry, true, buf, takzeNaBrygade))
            {
                // The hall's stations. Their ids select which assignments to load, their workers
                // are loaded into the buffer, and they alone take part in the bulk top-up pass.
                Stanowisko[] stanowiskaPracownicze;
                // A station counts if the hall's input warehouse is its main or its emergency
                // warehouse. The station passed in is always kept, even when its warehouses belong
                // to another hall.
                if(stanowiskoA4 != null)
                    stanowiskaPracownicze = stanowiska.Where(stan=> stan.Magazyn_Id == hala.MagazynWejscia_Id || stan.MagazynAwaryjny_Id == hala.MagazynWejscia_Id || stan.Id == stanowiskoA4.Id).ToArray();
                else
                    stanowiskaPracownicze = stanowiska.Where(stan=> stan.Magazyn_Id == hala.MagazynWejscia_Id || stan.MagazynAwaryjny_Id == hala.MagazynWejscia_Id).ToArray();
                // No matching station gives an empty list and success, not failure.
                if (!stanowiskaPracownicze.Any())
                {
                    // Returning here, before anything else is loaded, means no coverage is
                    // computed. The caller gets an empty array rather than null.
                    zadania = new PilneZadanie[0];
                    return true;
                }


                string kom;
                // Collects tasks from the bulk pass and from every assignment pass, in the order
                // they are created. Nothing merges entries, so the same station and item can
                // appear both as a bulk top-up task and as a shortage task from an assignment. The
                // returned array keeps this creation order, because only the coverage loop walks
                // the tasks by NrSortowania.
                List<PilneZadanie> zadaniaS = new List<PilneZadanie>();
                // Because of the short-circuit && below, this is filled only when the assignment
                // load succeeds. It is read only by the bulk top-up pass.
                tordeTo.Encje.ITowarERP[] towaryZeStanami;
                // Assignments grouped in lists under an int key. Groups are visited in the order
                // given by jestPrzyDostawieDaty, and each list is walked several times, once per
                // pass.
                Dictionary<int, List<Przydział>> przydzialyI;
                // Not touched by the condition below. It later receives the active assignments of
                // every kind and serves only the coverage computation.
                Przydział[] przydzialyMasowe;
                // When the assignments or the bulk stock fail to load, no task is built here.
                // Execution still moves on to the bulk-assignment loading below with an empty
                // list.
                if (Wczytaj_WgAktywneWymagajaceMagazyniweraStanowisk(out przydzialyI, bazaProdukcji, bazaMagazyn, bazaKadry, stanowiskaPracownicze.Select(x=> x.Id).ToArray(), buf)
                    && bazaMagazyn.Towary.PobierzTowaryZeSkladnikamiIStanamiWgCechy(out towaryZeStanami, out kom, cechaMasowaIdA4)
                    )
                {
                    // Buffers are filled before the loops so that lookups inside them hit the
                    // buffer. Order items must be loaded first, because the next calls read
                    // PozycjaZlecenia.TowarGT.
                    buf.ZaladujPozycjaZlecenia(przydzialyI.SelectMany(przzz => przzz.Value).Select(przzz => przzz.PozycjaZlecenia_Id).ToArray());
                    // The next statement calls Skladniki with each assignment's NormaProdukcji, so
                    // the norms must be in the buffer before it runs.
                    buf.ZaladujNormyProdukcjiPlus(przydzialyI.SelectMany(przzz => przzz.Value).Select(przzz => przzz.NormaProdukcji_Id).ToArray());
                    // Loads the products and their assignable components in one batch. The Union
                    // removes duplicate ids.
                    buf.ZaladujTowaryGTplus(przydzialyI.SelectMany(przzz => przzz.Value).Where(przzz => przzz.PozycjaZlecenia.TowarGT != null).SelectMany(przzz =>przzz.PozycjaZlecenia.TowarGT.Skladniki(przzz.NormaProdukcji, buf).Where(sk=> sk.SkladnikKompletu != null)).Select(pz => pz.SkladnikKompletu_Id)
                        .Union(przydzialyI.SelectMany(przzz =>przzz.Value).Select(przzz => przzz.PozycjaZlecenia.TowarGT_Id)).ToArray());
                    // Loads every worker of every station, up to four per station.
                    buf.ZaladujPracownik(stanowiskaPracownicze.Select(x=> x.Pracownik_Id).Union(stanowiskaPracownicze.Select(x=> x.Pracownik2_Id)).Union(stanowiskaPracownicze.Select(x=> x.Pracownik3_Id)).Union(stanowiskaPracownicze.Select(x=> x.Pracownik4_Id)).ToArray());

                    // The bulk-stock pass runs only when a bulk feature id is given. With 0 it is
                    // skipped, and the later bulk checks never match.
                    if (cechaMasowaIdA4 != 0)
                    {
                        // All stocked items carrying the bulk feature. They are checked against
                        // every selected station.
                        var mFull = towaryZeStanami.Where(x => x.Cechy.Any(y => y.Id == cechaMasowaIdA4)).ToArray(); //wszystkie masowe
                        // With masoweNeutralne the stations that have bulk elements are used.
                        // Otherwise the selection is replaced by the stations that have none.
                        var mk = stanowiskaPracownicze.Where(x =>x.ElementyMasowe.Any()).ToArray();
                        // The selection made on the previous line is thrown away, not combined.
                        // The two branches pick disjoint sets of stations, and the same flag is
                        // then passed to CzyPasujeMUElementMasowy for each item.
                        if (!masoweNeutralne)
                            mk = stanowiskaPracownicze.Where(x=> !x.ElementyMasowe.Any()).ToArray();
                        // For each station and bulk item at most one task is added. The branches
                        // are tried in this order: no stock at all, stock up to 68% of the
                        // minimum, stock under the minimum, and, under the Normalne ceiling, stock
                        // under the maximum. Stock at or above the maximum adds nothing. Without
                        // Normalne, stock at or above the minimum also adds nothing.
                        foreach (var row1 in mk) //kolejno kazde stanowisko X
                        {
                            // mFull is the same for every station, so each station's availability
                            // flags read the same input-warehouse stock. Nothing reserves that
                            // stock between stations, so several tasks can each be flagged as
                            // possible against the same quantity.
                            foreach (var towar in mFull)
                            {
                                // Items with no station minimum set are never topped up here.
                                if (towar.StanMinimalnyStanowiska > 0)
                                {
                                    // The station's own rule, with masoweNeutralne passed through,
                                    // decides whether this item counts as bulk there. Items that
                                    // do not match are skipped for this station.
                                    if (row1.CzyPasujeMUElementMasowy(towar.Id, masoweNeutralne))
                                    {
                                        // No stock at the station: it gets the full minimum as
                                        // need and the full maximum as issue, with sort 3.
                                        if (!row1.StanyMagazynowe.Any(x => x.Towar_Id == towar.Id)) //nie ma stanu elementu masowego Q
                                        {
                                            // Example: minimum 10, maximum 40, conversion factor 1
                                            // and 25 in the input warehouse give need 10 and issue
                                            // 40. So CzyJestMozliwaPotrzeba is true and
                                            // CzyJestMozliweWydanie is false. KodDostawy is empty
                                            // and Przydzial is null because the task comes from
                                            // stock levels, not from an assignment.
                                            zadaniaS.Add(new PilneZadanie()
                                            {
                                                Stanowisko = row1,
                                                Towar = towar,
                                                Potrzeba = towar.StanMinimalnyStanowiska * towar.PrzelicznikJm,
                                                IloscDoWydania = towar.StanMaksymalnyStanowiska * towar.PrzelicznikJm,
                                                KodDostawy = "",
                                                Przydzial = null,
                                                Rodzaj = RodzajPilnegoZadania.ElementyMasowe,
                                                NrSortowania= 3,
                                                Priorytet = PriorytetPilnegoZadania.Pilne,
                                                CzyJestMozliwaPotrzeba = towar.StanMinimalnyStanowiska * towar.PrzelicznikJm <= towar.StanyMagazynowe.Where(x => x.Magazyn_Id == hala.MagazynWejscia_Id).Sum(x => x.Ilosc),
                                                CzyJestMozliweWydanie = towar.StanMaksymalnyStanowiska * towar.PrzelicznikJm <= towar.StanyMagazynowe.Where(x => x.Magazyn_Id == hala.MagazynWejscia_Id).Sum(x => x.Ilosc),
                                            });
                                        }
                                        else if (row1.StanyMagazynowe.Where(x => x.Towar_Id == towar.Id).Sum(x => x.Ilosc) <= towar.StanMinimalnyStanowiska * 0.68M)
                                        { //jest stan ale nie więcej niż 68% minimalnego
                                            // Example: a minimum of 50 gives the threshold 34.
                                            // With factor 1, maximum 80 and station stock 30, the
                                            // need is 50 - 30 = 20 and the issue is 80 - 30 = 50.
                                            // The threshold compares station stock with the
                                            // minimum as stored, while need and issue use the
                                            // minimum and maximum multiplied by PrzelicznikJm.
                                            zadaniaS.Add(new PilneZadanie()
                                            {
                                                Stanowisko = row1,
                                                Towar = towar,
                                                Potrzeba = towar.StanMinimalnyStanowiska * towar.PrzelicznikJm - row1.StanyMagazynowe.Where(x => x.Towar_Id == towar.Id).Sum(x => x.Ilosc),
                                                IloscDoWydania = towar.StanMaksymalnyStanowiska * towar.PrzelicznikJm - row1.StanyMagazynowe.Where(x => x.Towar_Id == towar.Id).Sum(x => x.Ilosc),
                                                KodDostawy = "",
                                                Przydzial = null,
                                                Rodzaj = RodzajPilnegoZadania.ElementyMasowe,
                                                NrSortowania= 3,
                                                Priorytet=PriorytetPilnegoZadania.Pilne,
                                                CzyJestMozliwaPotrzeba = towar.StanMinimalnyStanowiska * towar.PrzelicznikJm - row1.StanyMagazynowe.Where(x => x.Towar_Id == towar.Id).Sum(x => x.Ilosc)
                                                                            <= towar.StanyMagazynowe.Where(x => x.Magazyn_Id == hala.MagazynWejscia_Id).Sum(x => x.Ilosc),
                                                CzyJestMozliweWydanie = towar.StanMaksymalnyStanowiska * towar.PrzelicznikJm - row1.StanyMagazynowe.Where(x => x.Towar_Id == towar.Id).Sum(x => x.Ilosc)
                                                                            <= towar.StanyMagazynowe.Where(x => x.Magazyn_Id == hala.MagazynWejscia_Id).Sum(x => x.Ilosc)
                                            });
                                        }
                                        else if (row1.StanyMagazynowe.Where(x => x.Towar_Id == towar.Id).Sum(x => x.Ilosc) < towar.StanMinimalnyStanowiska * 1.00M)
                                        { //jest stan ale mniej niż 100% minimalnego
                                            // Reached only when the stock is above 68% of the
                                            // minimum. Example: minimum 50 and station stock 40
                                            // give need 10 and, with maximum 80, issue 40. The
                                            // task gets sort 5 instead of 3, so these less
                                            // depleted stations come after the deeper shortages.
                                            zadaniaS.Add(new PilneZadanie()
                                            {
                                                Stanowisko = row1,
                                                Towar = towar,
                                                Potrzeba = towar.StanMinimalnyStanowiska * towar.PrzelicznikJm - row1.StanyMagazynowe.Where(x => x.Towar_Id == towar.Id).Sum(x => x.Ilosc),
                                                IloscDoWydania = towar.StanMaksymalnyStanowiska * towar.PrzelicznikJm - row1.StanyMagazynowe.Where(x => x.Towar_Id == towar.Id).Sum(x => x.Ilosc),
                                                KodDostawy = "",
                                                Przydzial = null,
                                                Rodzaj = RodzajPilnegoZadania.ElementyMasowe,
                                                NrSortowania= 5,
                                                Priorytet = PriorytetPilnegoZadania.Pilne,
                                                CzyJestMozliwaPotrzeba = towar.StanMinimalnyStanowiska * towar.PrzelicznikJm - row1.StanyMagazynowe.Where(x => x.Towar_Id == towar.Id).Sum(x => x.Ilosc)
                                                                            <= towar.StanyMagazynowe.Where(x => x.Magazyn_Id == hala.MagazynWejscia_Id).Sum(x => x.Ilosc),
                                                CzyJestMozliweWydanie = towar.StanMaksymalnyStanowiska * towar.PrzelicznikJm - row1.StanyMagazynowe.Where(x => x.Towar_Id == towar.Id).Sum(x => x.Ilosc)
                                                                            <= towar.StanyMagazynowe.Where(x => x.Magazyn_Id == hala.MagazynWejscia_Id).Sum(x => x.Ilosc)
                                            });
                                        }
                                        else if (priorytetMax == PriorytetPilnegoZadania.Normalne)
                                        {
                                            // Under the Normalne ceiling, a station below its
                                            // maximum gets a fill-up to the maximum with sort 9.
                                            // Example: maximum 50, stock 40, factor 1, so the need
                                            // is 10.
                                            if (row1.StanyMagazynowe.Where(x => x.Towar_Id == towar.Id).Sum(x => x.Ilosc) < towar.StanMaksymalnyStanowiska * 1.00M)
                                            { //jest stan ale mniej niż 100% maksymalnego
                                                // Here need and issue are the same amount, both
                                                // measured up to the maximum, and the task carries
                                                // priority Normalne instead of Pilne. Without the
                                                // Normalne ceiling, a station between its minimum
                                                // and its maximum gets no bulk task at all.
                                                zadaniaS.Add(new PilneZadanie()
                                                {
                                                    Stanowisko = row1,
                                                    Towar = towar,
                                                    Potrzeba = towar.StanMaksymalnyStanowiska * towar.PrzelicznikJm - row1.StanyMagazynowe.Where(x => x.Towar_Id == towar.Id).Sum(x => x.Ilosc),
                                                    IloscDoWydania = towar.StanMaksymalnyStanowiska * towar.PrzelicznikJm - row1.StanyMagazynowe.Where(x => x.Towar_Id == towar.Id).Sum(x => x.Ilosc),
                                                    KodDostawy = "",
                                                    Przydzial = null,
                                                    Rodzaj = RodzajPilnegoZadania.ElementyMasowe,
                                                    NrSortowania= 9,
                                                    Priorytet = PriorytetPilnegoZadania.Normalne,
                                                    CzyJestMozliwaPotrzeba = towar.StanMaksymalnyStanowiska * towar.PrzelicznikJm - row1.StanyMagazynowe.Where(x => x.Towar_Id == towar.Id).Sum(x => x.Ilosc)
                                                                                <= towar.StanyMagazynowe.Where(x => x.Magazyn_Id == hala.MagazynWejscia_Id).Sum(x => x.Ilosc),
                                                    CzyJestMozliweWydanie = towar.StanMaksymalnyStanowiska * towar.PrzelicznikJm - row1.StanyMagazynowe.Where(x => x.Towar_Id == towar.Id).Sum(x => x.Ilosc)
                                                                                <= towar.StanyMagazynowe.Where(x => x.Magazyn_Id == hala.MagazynWejscia_Id).Sum(x => x.Ilosc)
                                                });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The bulk top-up tasks above have no assignment and never enter this list.
                    // Ids are only ever added, never removed, across all groups, and each Contains
                    // call searches the list from the start.
                    var ids = new List<int>();
                    // Groups are handled in the order given by jestPrzyDostawieDaty. The shared
                    // ids list carries over between groups and between passes, so an assignment is
                    // reported at most once, and the first pass that takes it decides its
                    // NrSortowania and Priorytet. Changing the order of groups or passes changes
                    // which sort number an assignment ends up with.
                    foreach (var przzz in przydzialyI.OrderBy(jestPrzyDostawieDaty))
                    { //WYDAWANIE Z LINII NA DLA SAMEGO STANOWISKA
                        // Within a group, only current assignments that are not backward, need the
                        // storekeeper, and are ordered by delivery distance.
                        foreach (var prz in przzz.Value.Where(x => x.CzyAktualnyJestPrzydzialWstecznyCzyNie == false).Where(elWym).OrderBy(odleglosc_dostawyDNI))
                        {
                            // Skips an assignment already taken by an earlier pass or group, or
                            // already swallowed as the partner of a paired assignment.
                            if (ids.Contains(prz.Id))
                                continue;
                            // The assignment counts as taken even if it later yields no task, for
                            // example when none of its components is short. Later passes, with
                            // other sort numbers, then skip it.
                            ids.Add(prz.Id);
                            // With pairing on, the partner's id is recorded too. The partner's
                            // need is then reported inside this task (Potrzeba2, IloscDoWydania2)
                            // and never as a task of its own.
                            if(laczPary && prz.Sparowany != null)
                                ids.Add(prz.Sparowany_Id);

                            // The id is recorded before this check, so an assignment with no
                            // product is also kept out of every later pass, not only this one.
                            if (prz.PozycjaZlecenia.TowarGT == null)
                                continue;

                            // A queued assignment that has already had all its elements issued
                            // produces nothing when no bulk feature is configured. With a bulk
                            // feature it still goes on, so that bulk components can be topped up.
                            if ((prz.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce || prz.StatusPrzydzialu == StatusPrzydzialu.W_kolejce)
                                && cechaMasowaIdA4 == 0
                                && prz.WydanoJuzWszystkieElementy)
                                continue;


                            // The station is looked up among all loaded stations by worker match
                            // first. Only when no loaded station matches does the assignment's own
                            // station object get used, and that object can lack the stock and
                            // element data the loaded ones carry.
                            Stanowisko stanowiskoPracownika = stanowiska.FirstOrDefault(x =>x.CzyPasujePracownik(prz.StanowiskoPracownika_Id));
                            // Matching uses CzyPasujePracownik on the assignment's station id and
                            // takes the first loaded station that accepts it. When several
                            // stations match, the order of stanowiska decides which one is used.
                            if (stanowiskoPracownika == null)
                                stanowiskoPracownika = prz.StanowiskoPracownika;

                            // Stays null unless the assignment has a partner. It is used only when
                            // pairing is on and a partner exists.
                            Stanowisko stanowiskoPracownikaS = null;
                            // The partner's station is resolved whenever a partner exists, even
                            // with laczPary off. So the write-back onto the partner happens in
                            // that case too.
                            if (prz.Sparowany != null)
                            {
                                stanowiskoPracownikaS = stanowiska.FirstOrDefault(x =>x.CzyPasujePracownik(prz.Sparowany.StanowiskoPracownika_Id));
                                if (stanowiskoPracownikaS == null)
                                    stanowiskoPracownikaS = prz.Sparowany.StanowiskoPracownika;

                                // The resolved station is written back onto the partner
                                // assignment, so later reads through prz.Sparowany see the same
                                // station object used here.
                                prz.Sparowany.StanowiskoPracownika = stanowiskoPracownikaS;
                            }


                            // Written back for the same reason, before the component loop and the
                            // coverage pass read stations through the assignment.
                            prz.StanowiskoPracownika = stanowiskoPracownika;

                            //czy trzeba cos wydac
                            var brakiM1_3 = new List<BrakiSurowcow>();
                            // Holds a deferred LINQ query. The Where filters, including
                            // CzyPasujeMUElementMasowy, run only while the loop below enumerates
                            // it.
                            IEnumerable<ISkladnikERP> skladniki;
                            // Once everything is issued, for this assignment and also for its
                            // partner when pairing is on, only components matching the station's
                            // bulk-item rule are left. The other components have nothing left to
                            // issue.
                            if (prz.WydanoJuzWszystkieElementy && (!laczPary || prz.Sparowany == null || prz.Sparowany.WydanoJuzWszystkieElementy))
                                skladniki = prz.pozycjaZlecenia.TowarGT.Skladniki(prz.NormaProdukcji, buf).Where(sk=> sk.SkladnikKompletu != null && sk.SkladnikKompletu.CzyPrzydzielalny==true).Where(sk=> stanowiskoPracownika.CzyPasujeMUElementMasowy(sk.SkladnikKompletu_Id, masoweNeutralne));
                            else
                                skladniki = prz.PozycjaZlecenia.TowarGT.Skladniki(prz.NormaProdukcji, buf).Where(sk=> sk.SkladnikKompletu != null && sk.SkladnikKompletu.CzyPrzydzielalny==true);
                            // Each component adds the need for the whole assignment, and with
                            // pairing the need for the partner, into one BrakiSurowcow entry per
                            // item in brakiM1_3. The list is created anew for each assignment, so
                            // amounts never mix between assignments.
                            foreach (var skl in skladniki)
                            {
                                // The filter above already drops components with no kit item, so
                                // this check only matters if that filter is changed.
                                if (skl.SkladnikKompletu == null)
                                    continue;

                                // DodajBrakSurowcowy is expected to leave exactly one entry for
                                // this component in the list. The SingleOrDefault calls below
                                // throw if two entries share the same item. The quantity passed is
                                // the amount per unit of the product.
                                prz.DodajBrakSurowcowy(brakiM1_3
                                    , cechaMasowaIdA4, hala.MagazynWejscia_Id, kodyDostaw, skl.SkladnikKompletu
                                    , decimal.One * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm
                                    , kodUniwersalny, masoweNeutralne, true, laczPary);

                                // The kit branch (with delivery codes) and the tray branch add the
                                // same amounts. The only thing the split decides is which branch a
                                // future change would go into.
                                if (skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet && kodyDostaw /*A1.2 partonie*/ )
                                {
                                    // Need for the whole assignment is its quantity times the
                                    // per-unit amount. Example: 10 * 4 / 2 * 1 = 20.
                                    brakiM1_3.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt += (prz.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                    // The partner's need is added to the second counter so the two
                                    // stations can be reported separately within one task.
                                    if(laczPary && prz.Sparowany != null)
                                        brakiM1_3.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt2 += (prz.Sparowany.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                }
                                else /*A3 przydzielony materiał z kuwety (dla montaży półfabrykatów) */
                                {
                                    brakiM1_3.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt += (prz.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                    // PotrzebaSzt2 is read later only under this same pairing
                                    // condition. Without a pair, whatever it holds has no effect
                                    // on the task.
                                    if(laczPary && prz.Sparowany != null)
                                        brakiM1_3.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt2 += (prz.Sparowany.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                }
                            }

                            // Only shortages, where need is above what is already on hand, become
                            // tasks.
                            foreach(var br in brakiM1_3.Where(x=> x.PotrzebaSzt - x.NaStanieSzt > 0))
                            {
                                // Math.Max guards a value the Where above already keeps positive.
                                decimal iloscWydania = Math.Max(0, br.PotrzebaSzt - br.NaStanieSzt);
                                // For a bulk item that matches the station, the issue is raised so
                                // the station is filled up to its maximum. Example: need 5, on
                                // hand 2, so shortage 3. With a maximum of 50 and 20 at the
                                // station, the fill-up is 30, so 30 is issued.
                                decimal iloscWydania2 = Math.Max(0,
                                                        br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownika.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne)
                                                        ?
                                                            Math.Max(br.PotrzebaSzt - br.NaStanieSzt, 
                                                                    Math.Max(0, br.Towar.StanMaksymalnyStanowiska - stanowiskoPracownika.StanyMagazynowe.Where(x=> x.Towar == br.Towar).Sum(x=> x.Ilosc)))
                                                        :
                                                        (br.PotrzebaSzt - br.NaStanieSzt));

                                // A bulk item that does not match this station is issued only as
                                // far as the shortage, never topped up to the maximum.
                                if(br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && !stanowiskoPracownika.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne))
                                    iloscWydania2 = iloscWydania;

                                // These two hold the partner's share. The first two amounts keep
                                // only this assignment's own shortage and top-up.
                                decimal iloscWydania_druga=0;
                                decimal iloscWydania2_druga=0;
                                // The partner's amounts stay zero unless pairing is on and a
                                // partner exists. Task totals below are always first plus second.
                                if(laczPary && prz.Sparowany != null)
                                {
                                    // Same shortage and top-up rules as above, applied to the
                                    // partner's counters and the partner's station.
                                    iloscWydania_druga = Math.Max(0, br.PotrzebaSzt2 - br.NaStanieSzt2);
                                    // Example: partner need 6, partner on hand 1, partner station
                                    // maximum 20 and partner station stock 12 give a shortage of 5
                                    // and a top-up of 8. When the item is bulk for the partner
                                    // station, 8 is issued for the partner.
                                    iloscWydania2_druga = Math.Max(0,
                                                            br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownikaS.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne)
                                                            ?
                                                                Math.Max(br.PotrzebaSzt2 - br.NaStanieSzt2, 
                                                                        Math.Max(0, br.Towar.StanMaksymalnyStanowiska - stanowiskoPracownikaS.StanyMagazynowe.Where(x=> x.Towar == br.Towar).Sum(x=> x.Ilosc)))
                                                            :
                                                            (br.PotrzebaSzt2 - br.NaStanieSzt2));

                                    // Here the partner station decides. The task kind set below
                                    // checks only the first station, so the two stations can be
                                    // judged differently within one pair.
                                    if(br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && !stanowiskoPracownikaS.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne))
                                        iloscWydania2_druga = iloscWydania_druga;
                                }

                                // Stanowisko is always the first station, even for a pair. The
                                // partner station goes only into Stanowisko2.
                                zadaniaS.Add(new PilneZadanie()
                                {
                                    Stanowisko = stanowiskoPracownika,
                                    Towar = br.Towar,
                                    Potrzeba = iloscWydania + iloscWydania_druga,
                                    IloscDoWydania = iloscWydania2 + iloscWydania2_druga,
                                    KodDostawy = br.KodDostawy,
                                    Przydzial = prz,
                                    Rodzaj = (RodzajPilnegoZadania)(!(laczPary && prz.Sparowany != null) ? (br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownika.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne) ? 2 : 1) : (br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownika.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne) ? 4 : 3)),
                                    NrSortowania= 1,
                                    Priorytet= PriorytetPilnegoZadania.Pilne,
                                    CzyJestMozliwaPotrzeba = iloscWydania + iloscWydania_druga <= br.Towar.StanyMagazynowe.Where(x => x.Magazyn_Id == hala.MagazynWejscia_Id).Sum(x => x.Ilosc),
                                    CzyJestMozliweWydanie = iloscWydania2 + iloscWydania2_druga <= br.Towar.StanyMagazynowe.Where(x => x.Magazyn_Id == hala.MagazynWejscia_Id).Sum(x => x.Ilosc),

                                    Stanowisko2 = laczPary && prz.Sparowany != null ? stanowiskoPracownikaS : null,
                                    Przydzial2 = laczPary && prz.Sparowany != null ? prz.sparowany : null,
                                    Potrzeba2 = iloscWydania_druga,
                                    IloscDoWydania2 = iloscWydania2_druga
                                });
                            }
                        }

                        // Second pass takes assignments that do not need the storekeeper and have
                        // no pairing link in this group. They get sort number 2.
                        foreach (var prz in przzz.Value.Where(x => x.CzyAktualnyJestPrzydzialWstecznyCzyNie == false).Where(elBezWym).OrderBy(odleglosc_dostawyDNI))
                        {
                            // Anything taken by the first pass of this group, or by any pass of an
                            // earlier group, is skipped, including partners recorded there.
                            if (ids.Contains(prz.Id))
                                continue;
                            // In this pass the check comes before the id is recorded. The same
                            // condition is tested in every later pass, so such an assignment is
                            // skipped by all of them either way.
                            if ((prz.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce || prz.StatusPrzydzialu == StatusPrzydzialu.W_kolejce)
                                && cechaMasowaIdA4 == 0
                                && prz.WydanoJuzWszystkieElementy)
                                continue;

                            // Counts the assignments in this group that point at this one as their
                            // partner, plus the one this assignment points at, if present. A value
                            // of 0 means the assignment is unpaired here.
                            int sparowaneCount = przzz.Value.Count(x => x.Sparowany_Id == prz.Id || x.Id == prz.Sparowany_Id);
                            // Any paired assignment is left for the later passes that handle
                            // pairs.
                            if (sparowaneCount != 0)
                                continue;

                            // Recording happens only after the pairing check, so paired
                            // assignments stay free for the later passes of this group.
                            ids.Add(prz.Id);
                            // A partner in another group can still be set here, because
                            // sparowaneCount looks only at this group's list. With laczPary its id
                            // is recorded and its amounts go into the second counters.
                            if(laczPary && prz.Sparowany != null)
                                ids.Add(prz.Sparowany_Id);

                            // As in the first pass, the id stays recorded even though no task is
                            // built.
                            if (prz.PozycjaZlecenia.TowarGT == null)
                                continue;

                            // Resolved as in the first pass. The result is written back onto the
                            // assignment below, so later reads through prz.StanowiskoPracownika
                            // see this same object.
                            Stanowisko stanowiskoPracownika = stanowiska.FirstOrDefault(x =>x.CzyPasujePracownik(prz.StanowiskoPracownika_Id));
                            if (stanowiskoPracownika == null)
                                stanowiskoPracownika = prz.StanowiskoPracownika;

                            Stanowisko stanowiskoPracownikaS = null;
                            if (prz.Sparowany != null)
                            {
                                stanowiskoPracownikaS = stanowiska.FirstOrDefault(x =>x.CzyPasujePracownik(prz.Sparowany.StanowiskoPracownika_Id));
                                if (stanowiskoPracownikaS == null)
                                    stanowiskoPracownikaS = prz.Sparowany.StanowiskoPracownika;

                                prz.Sparowany.StanowiskoPracownika = stanowiskoPracownikaS;
                            }

                            prz.StanowiskoPracownika = stanowiskoPracownika;

                            //czy trzeba cos wydac
                            var brakiM3_2 = new List<BrakiSurowcow>();
                            IEnumerable<ISkladnikERP> skladniki;
                            // Once everything is issued, only components matching the station's
                            // bulk rule remain. With laczPary and a partner from another group,
                            // that partner's issue state counts too.
                            if (prz.WydanoJuzWszystkieElementy && (!laczPary || prz.Sparowany == null || prz.Sparowany.WydanoJuzWszystkieElementy))
                                skladniki = prz.pozycjaZlecenia.TowarGT.Skladniki(prz.NormaProdukcji, buf).Where(sk=> sk.SkladnikKompletu != null && sk.SkladnikKompletu.CzyPrzydzielalny==true).Where(sk=> stanowiskoPracownika.CzyPasujeMUElementMasowy(sk.SkladnikKompletu_Id, masoweNeutralne));
                            else
                                skladniki = prz.PozycjaZlecenia.TowarGT.Skladniki(prz.NormaProdukcji, buf).Where(sk=> sk.SkladnikKompletu != null && sk.SkladnikKompletu.CzyPrzydzielalny==true);
                            // Accumulates exactly as in the first pass, into brakiM3_2, which is
                            // created anew for each assignment.
                            foreach (var skl in skladniki)
                            {
                                if (skl.SkladnikKompletu == null)
                                    continue;

                                // This call must leave an entry for the item in the list, because
                                // the next statements look it up with SingleOrDefault and add to
                                // it.
                                prz.DodajBrakSurowcowy(brakiM3_2
                                    , cechaMasowaIdA4, hala.MagazynWejscia_Id, kodyDostaw, skl.SkladnikKompletu
                                    , decimal.One * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm
                                    , kodUniwersalny, masoweNeutralne, true, laczPary);

                                // Example for this branch: assignment quantity 6, component amount
                                // 3, product factor 1 and component factor 2 give 6 * 3 / 1 * 2 =
                                // 36 added to PotrzebaSzt.
                                if (skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet && kodyDostaw /*A1.2 partonie*/ )
                                {
                                    brakiM3_2.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt += (prz.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                    if(laczPary && prz.Sparowany != null)
                                        brakiM3_2.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt2 += (prz.Sparowany.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                }
                                else /*A3 przydzielony materiał z kuwety (dla montaży półfabrykatów) */
                                {
                                    brakiM3_2.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt += (prz.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                    if(laczPary && prz.Sparowany != null)
                                        brakiM3_2.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt2 += (prz.Sparowany.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                }
                            }

                            // Only the first counters decide whether a task is made. A partner
                            // shortage alone, with this assignment fully covered, creates no task.
                            foreach(var br in brakiM3_2.Where(x=> x.PotrzebaSzt - x.NaStanieSzt > 0))
                            {
                                decimal iloscWydania = Math.Max(0, br.PotrzebaSzt - br.NaStanieSzt);
                                // Example without a bulk match: need 12 and on hand 4 give 8 for
                                // both the need and the issue amount.
                                decimal iloscWydania2 = Math.Max(0,
                                                        br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownika.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne)
                                                        ?
                                                            Math.Max(br.PotrzebaSzt - br.NaStanieSzt, 
                                                                    Math.Max(0, br.Towar.StanMaksymalnyStanowiska - stanowiskoPracownika.StanyMagazynowe.Where(x=> x.Towar == br.Towar).Sum(x=> x.Ilosc)))
                                                        :
                                                        (br.PotrzebaSzt - br.NaStanieSzt));

                                if(br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && !stanowiskoPracownika.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne))
                                    iloscWydania2 = iloscWydania;

                                decimal iloscWydania_druga=0;
                                decimal iloscWydania2_druga=0;
                                if(laczPary && prz.Sparowany != null)
                                {
                                    // Here Math.Max does matter. The filter above checks only the
                                    // first counters, so the partner's difference can be negative
                                    // and is clamped to zero.
                                    iloscWydania_druga = Math.Max(0, br.PotrzebaSzt2 - br.NaStanieSzt2);
                                    iloscWydania2_druga = Math.Max(0,
                                                            br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownikaS.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne)
                                                            ?
                                                                Math.Max(br.PotrzebaSzt2 - br.NaStanieSzt2, 
                                                                        Math.Max(0, br.Towar.StanMaksymalnyStanowiska - stanowiskoPracownikaS.StanyMagazynowe.Where(x=> x.Towar == br.Towar).Sum(x=> x.Ilosc)))
                                                            :
                                                            (br.PotrzebaSzt2 - br.NaStanieSzt2));

                                    if(br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && !stanowiskoPracownikaS.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne))
                                        iloscWydania2_druga = iloscWydania_druga;
                                }

                                // The task kind is cast from a number. 1 means a single assignment
                                // with an item that is not bulk for the first station. 2 means a
                                // single assignment with a bulk item matching that station. 3 and
                                // 4 make the same split when pairing is on and a partner exists.
                                // Sort 2 places these after the first pass.
                                zadaniaS.Add(new PilneZadanie()
                                {
                                    Stanowisko = stanowiskoPracownika,
                                    Towar = br.Towar,
                                    Potrzeba = iloscWydania + iloscWydania_druga,
                                    IloscDoWydania = iloscWydania2 + iloscWydania2_druga,
                                    KodDostawy = br.KodDostawy,
                                    Przydzial = prz,
                                    Rodzaj = (RodzajPilnegoZadania)(!(laczPary && prz.Sparowany != null) ? (br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownika.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne) ? 2 : 1) : (br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownika.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne) ? 4 : 3)),
                                    NrSortowania= 2,
                                    Priorytet = PriorytetPilnegoZadania.Pilne,
                                    CzyJestMozliwaPotrzeba = iloscWydania + iloscWydania_druga <= br.Towar.StanyMagazynowe.Where(x => x.Magazyn_Id == hala.MagazynWejscia_Id).Sum(x => x.Ilosc),
                                    CzyJestMozliweWydanie = iloscWydania2 + iloscWydania2_druga <= br.Towar.StanyMagazynowe.Where(x => x.Magazyn_Id == hala.MagazynWejscia_Id).Sum(x => x.Ilosc),

                                    Stanowisko2 = laczPary && prz.Sparowany != null ? stanowiskoPracownikaS : null,
                                    Przydzial2 = laczPary && prz.Sparowany != null ? prz.sparowany : null,
                                    Potrzeba2 = iloscWydania_druga,
                                    IloscDoWydania2 = iloscWydania2_druga
                                });
                            }
                        }

                        // Third pass returns to assignments that need the storekeeper. It keeps
                        // only those the first pass left over that have a pairing link count of 1,
                        // or of 2 when the ceiling is exactly Ważne.
                        foreach (var prz in przzz.Value.Where(x => x.CzyAktualnyJestPrzydzialWstecznyCzyNie == false).Where(elWym).OrderBy(odleglosc_dostawyDNI))
                        {
                            if (ids.Contains(prz.Id))
                                continue;
                            if ((prz.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce || prz.StatusPrzydzialu == StatusPrzydzialu.W_kolejce)
                                && cechaMasowaIdA4 == 0
                                && prz.WydanoJuzWszystkieElementy)
                                continue;

                            // Example: A points to B and B points to A. When counting for A, B
                            // meets both conditions but is counted once, giving 1. If C also
                            // points to A, the count for A becomes 2.
                            int sparowaneCount = przzz.Value.Count(x => x.Sparowany_Id == prz.Id || x.Id == prz.Sparowany_Id);
                            // A count of 2 is accepted only when priorytetMax equals Ważne. With
                            // Normalne such assignments stay for the redistribution pass, which
                            // gives them sort number 4 instead.
                            if (!(sparowaneCount == 1 || sparowaneCount == 2 && priorytetMax == PriorytetPilnegoZadania.Ważne))
                                continue;

                            // Recorded only after the count check, so assignments with other
                            // counts stay free for the fourth pass.
                            ids.Add(prz.Id);
                            if(laczPary && prz.Sparowany != null)
                                ids.Add(prz.Sparowany_Id);

                            if (prz.PozycjaZlecenia.TowarGT == null)
                                continue;

                            // Station resolution and write-back follow the first pass.
                            Stanowisko stanowiskoPracownika = stanowiska.FirstOrDefault(x =>x.CzyPasujePracownik(prz.StanowiskoPracownika_Id));
                            if (stanowiskoPracownika == null)
                                stanowiskoPracownika = prz.StanowiskoPracownika;

                            Stanowisko stanowiskoPracownikaS = null;
                            if (prz.Sparowany != null)
                            {
                                stanowiskoPracownikaS = stanowiska.FirstOrDefault(x =>x.CzyPasujePracownik(prz.Sparowany.StanowiskoPracownika_Id));
                                if (stanowiskoPracownikaS == null)
                                    stanowiskoPracownikaS = prz.Sparowany.StanowiskoPracownika;

                                prz.Sparowany.StanowiskoPracownika = stanowiskoPracownikaS;
                            }

                            prz.StanowiskoPracownika = stanowiskoPracownika;

                            // Created anew for each assignment, like the shortage lists of the
                            // earlier passes.
                            var brakiunS4 = new List<BrakiSurowcow>();
                            IEnumerable<ISkladnikERP> skladniki;
                            // When this assignment is fully issued but laczPary is on and its
                            // partner is not, the full component list is kept, so the partner's
                            // remaining need still counts.
                            if (prz.WydanoJuzWszystkieElementy && (!laczPary || prz.Sparowany == null || prz.Sparowany.WydanoJuzWszystkieElementy))
                                skladniki = prz.pozycjaZlecenia.TowarGT.Skladniki(prz.NormaProdukcji, buf).Where(sk=> sk.SkladnikKompletu != null && sk.SkladnikKompletu.CzyPrzydzielalny==true).Where(sk=> stanowiskoPracownika.CzyPasujeMUElementMasowy(sk.SkladnikKompletu_Id, masoweNeutralne));
                            else
                                skladniki = prz.PozycjaZlecenia.TowarGT.Skladniki(prz.NormaProdukcji, buf).Where(sk=> sk.SkladnikKompletu != null && sk.SkladnikKompletu.CzyPrzydzielalny==true);
                            foreach (var skl in skladniki)
                            {
                                if (skl.SkladnikKompletu == null)
                                    continue;

                                prz.DodajBrakSurowcowy(brakiunS4
                                    , cechaMasowaIdA4, hala.MagazynWejscia_Id, kodyDostaw, skl.SkladnikKompletu
                                    , decimal.One * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm
                                    , kodUniwersalny, masoweNeutralne, true, laczPary);

                                if (skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet && kodyDostaw /*A1.2 partonie*/ )
                                {
                                    brakiunS4.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt += (prz.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                    if(laczPary && prz.Sparowany != null)
                                        brakiunS4.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt2 += (prz.Sparowany.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                }
                                else /*A3 przydzielony materiał z kuwety (dla montaży półfabrykatów) */
                                {
                                    brakiunS4.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt += (prz.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                    if(laczPary && prz.Sparowany != null)
                                        brakiunS4.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt2 += (prz.Sparowany.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                }
                            }

                            foreach(var br in brakiunS4.Where(x=> x.PotrzebaSzt - x.NaStanieSzt > 0))
                            {
                                decimal iloscWydania = Math.Max(0, br.PotrzebaSzt - br.NaStanieSzt);
                                // Example with a bulk match: need 5, on hand 1, station maximum 30
                                // and station stock 10 give a shortage of 4 and a top-up of 20. So
                                // 20 is issued while the need stays 4.
                                decimal iloscWydania2 = Math.Max(0,
                                                        br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownika.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne)
                                                        ?
                                                            Math.Max(br.PotrzebaSzt - br.NaStanieSzt, 
                                                                    Math.Max(0, br.Towar.StanMaksymalnyStanowiska - stanowiskoPracownika.StanyMagazynowe.Where(x=> x.Towar == br.Towar).Sum(x=> x.Ilosc)))
                                                        :
                                                        (br.PotrzebaSzt - br.NaStanieSzt));

                                if(br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && !stanowiskoPracownika.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne))
                                    iloscWydania2 = iloscWydania;

                                decimal iloscWydania_druga=0;
                                decimal iloscWydania2_druga=0;
                                if(laczPary && prz.Sparowany != null)
                                {
                                    iloscWydania_druga = Math.Max(0, br.PotrzebaSzt2 - br.NaStanieSzt2);
                                    iloscWydania2_druga = Math.Max(0,
                                                            br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownikaS.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne)
                                                            ?
                                                                Math.Max(br.PotrzebaSzt2 - br.NaStanieSzt2, 
                                                                        Math.Max(0, br.Towar.StanMaksymalnyStanowiska - stanowiskoPracownikaS.StanyMagazynowe.Where(x=> x.Towar == br.Towar).Sum(x=> x.Ilosc)))
                                                            :
                                                            (br.PotrzebaSzt2 - br.NaStanieSzt2));

                                    if(br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && !stanowiskoPracownikaS.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne))
                                        iloscWydania2_druga = iloscWydania_druga;
                                }

                                // Count 1 gives sort 4 and Pilne. The only other count accepted
                                // here is 2 under the Ważne ceiling, which gives sort 6 and Ważne.
                                zadaniaS.Add(new PilneZadanie()
                                {
                                    Stanowisko = stanowiskoPracownika,
                                    Towar = br.Towar,
                                    Potrzeba = iloscWydania + iloscWydania_druga,
                                    IloscDoWydania = iloscWydania2 + iloscWydania2_druga,
                                    KodDostawy = br.KodDostawy,
                                    Przydzial = prz,
                                    Rodzaj = (RodzajPilnegoZadania)(!(laczPary && prz.Sparowany != null) ? (br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownika.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne) ? 2 : 1) : (br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownika.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne) ? 4 : 3)),
                                    NrSortowania = sparowaneCount == 1 ? 4 : 6,
                                    Priorytet = sparowaneCount == 1 ? PriorytetPilnegoZadania.Pilne : PriorytetPilnegoZadania.Ważne,
                                    CzyJestMozliwaPotrzeba = iloscWydania + iloscWydania_druga <= br.Towar.StanyMagazynowe.Where(x => x.Magazyn_Id == hala.MagazynWejscia_Id).Sum(x => x.Ilosc),
                                    CzyJestMozliweWydanie = iloscWydania2 + iloscWydania2_druga <= br.Towar.StanyMagazynowe.Where(x => x.Magazyn_Id == hala.MagazynWejscia_Id).Sum(x => x.Ilosc),

                                    Stanowisko2 = laczPary && prz.Sparowany != null ? stanowiskoPracownikaS : null,
                                    Przydzial2 = laczPary && prz.Sparowany != null ? prz.sparowany : null,
                                    Potrzeba2 = iloscWydania_druga,
                                    IloscDoWydania2 = iloscWydania2_druga
                                });
                            }
                        }

                        // Fourth pass takes every storekeeper assignment still left, whatever its
                        // pairing count, with sort number 4 and Pilne.
                        foreach (var prz in przzz.Value.Where(x => x.CzyAktualnyJestPrzydzialWstecznyCzyNie == false).Where(elWym).OrderBy(odleglosc_dostawyDNI))
                        { //WYDAWANIE Z LINII NA DLA REDYSTRYBUCJI
                            // This pass runs under every ceiling and has no pairing condition. Any
                            // storekeeper assignment still free at this point is reported,
                            // whatever priorytetMax is.
                            if (ids.Contains(prz.Id))
                                continue;
                            if ((prz.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce || prz.StatusPrzydzialu == StatusPrzydzialu.W_kolejce)
                                && cechaMasowaIdA4 == 0
                                && prz.WydanoJuzWszystkieElementy)
                                continue;
                            // Recorded without any count check, so no storekeeper assignment of
                            // this group remains for the later passes.
                            ids.Add(prz.Id);
                            if(laczPary && prz.Sparowany != null)
                                ids.Add(prz.Sparowany_Id);

                            if (prz.PozycjaZlecenia.TowarGT == null)
                                continue;

                            Stanowisko stanowiskoPracownika = stanowiska.FirstOrDefault(x =>x.CzyPasujePracownik(prz.StanowiskoPracownika_Id));
                            if (stanowiskoPracownika == null)
                                stanowiskoPracownika = prz.StanowiskoPracownika;

                            Stanowisko stanowiskoPracownikaS = null;
                            if (prz.Sparowany != null)
                            {
                                stanowiskoPracownikaS = stanowiska.FirstOrDefault(x =>x.CzyPasujePracownik(prz.Sparowany.StanowiskoPracownika_Id));
                                if (stanowiskoPracownikaS == null)
                                    stanowiskoPracownikaS = prz.Sparowany.StanowiskoPracownika;

                                prz.Sparowany.StanowiskoPracownika = stanowiskoPracownikaS;
                            }

                            prz.StanowiskoPracownika = stanowiskoPracownika;

                            //czy trzeba cos wydac
                            var brakiM3 = new List<BrakiSurowcow>();
                            IEnumerable<ISkladnikERP> skladniki;
                            if (prz.WydanoJuzWszystkieElementy && (!laczPary || prz.Sparowany == null || prz.Sparowany.WydanoJuzWszystkieElementy))
                                skladniki = prz.pozycjaZlecenia.TowarGT.Skladniki(prz.NormaProdukcji, buf).Where(sk=> sk.SkladnikKompletu != null && sk.SkladnikKompletu.CzyPrzydzielalny==true).Where(sk=> stanowiskoPracownika.CzyPasujeMUElementMasowy(sk.SkladnikKompletu_Id, masoweNeutralne));
                            else
                                skladniki = prz.PozycjaZlecenia.TowarGT.Skladniki(prz.NormaProdukcji, buf).Where(sk=> sk.SkladnikKompletu != null && sk.SkladnikKompletu.CzyPrzydzielalny==true);
                            foreach (var skl in skladniki)
                            {
                                if (skl.SkladnikKompletu == null)
                                    continue;

                                prz.DodajBrakSurowcowy(brakiM3
                                    , cechaMasowaIdA4, hala.MagazynWejscia_Id, kodyDostaw, skl.SkladnikKompletu
                                    , decimal.One * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm
                                    , kodUniwersalny, masoweNeutralne, true, laczPary);

                                if (skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet && kodyDostaw /*A1.2 partonie*/ )
                                {
                                    brakiM3.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt += (prz.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                    if(laczPary && prz.Sparowany != null)
                                        brakiM3.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt2 += (prz.Sparowany.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                }
                                else /*A3 przydzielony materiał z kuwety (dla montaży półfabrykatów) */
                                {
                                    brakiM3.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt += (prz.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                    if(laczPary && prz.Sparowany != null)
                                        brakiM3.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt2 += (prz.Sparowany.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                }
                            }

                            foreach(var br in brakiM3.Where(x=> x.PotrzebaSzt - x.NaStanieSzt > 0))
                            {
                                decimal iloscWydania = Math.Max(0, br.PotrzebaSzt - br.NaStanieSzt);
                                // The top-up here uses StanMaksymalnyStanowiska without
                                // PrzelicznikJm, while the bulk pass multiplies it. Station stock
                                // here is matched by comparing Towar objects rather than Towar_Id
                                // values.
                                decimal iloscWydania2 = Math.Max(0,
                                                        br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownika.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne)
                                                        ?
                                                            Math.Max(br.PotrzebaSzt - br.NaStanieSzt, 
                                                                    Math.Max(0, br.Towar.StanMaksymalnyStanowiska - stanowiskoPracownika.StanyMagazynowe.Where(x=> x.Towar == br.Towar).Sum(x=> x.Ilosc)))
                                                        :
                                                        (br.PotrzebaSzt - br.NaStanieSzt));

                                if(br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && !stanowiskoPracownika.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne))
                                    iloscWydania2 = iloscWydania;

                                decimal iloscWydania_druga=0;
                                decimal iloscWydania2_druga=0;
                                if(laczPary && prz.Sparowany != null)
                                {
                                    iloscWydania_druga = Math.Max(0, br.PotrzebaSzt2 - br.NaStanieSzt2);
                                    iloscWydania2_druga = Math.Max(0,
                                                            br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownikaS.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne)
                                                            ?
                                                                Math.Max(br.PotrzebaSzt2 - br.NaStanieSzt2, 
                                                                        Math.Max(0, br.Towar.StanMaksymalnyStanowiska - stanowiskoPracownikaS.StanyMagazynowe.Where(x=> x.Towar == br.Towar).Sum(x=> x.Ilosc)))
                                                            :
                                                            (br.PotrzebaSzt2 - br.NaStanieSzt2));

                                    if(br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && !stanowiskoPracownikaS.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne))
                                        iloscWydania2_druga = iloscWydania_druga;
                                }

                                // Same sort number and priority as count 1 gets in the third pass.
                                // Under Pilne or Normalne, an assignment with count 2 therefore
                                // sorts alongside one with count 1.
                                zadaniaS.Add(new PilneZadanie()
                                {
                                    Stanowisko = stanowiskoPracownika,
                                    Towar = br.Towar,
                                    Potrzeba = iloscWydania + iloscWydania_druga,
                                    IloscDoWydania = iloscWydania2 + iloscWydania2_druga,
                                    KodDostawy = br.KodDostawy,
                                    Przydzial = prz,
                                    Rodzaj = (RodzajPilnegoZadania)(!(laczPary && prz.Sparowany != null) ? (br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownika.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne) ? 2 : 1) : (br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownika.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne) ? 4 : 3)),
                                    NrSortowania= 4,
                                    Priorytet = PriorytetPilnegoZadania.Pilne,
                                    CzyJestMozliwaPotrzeba = iloscWydania + iloscWydania_druga <= br.Towar.StanyMagazynowe.Where(x => x.Magazyn_Id == hala.MagazynWejscia_Id).Sum(x => x.Ilosc),
                                    CzyJestMozliweWydanie = iloscWydania2 + iloscWydania2_druga <= br.Towar.StanyMagazynowe.Where(x => x.Magazyn_Id == hala.MagazynWejscia_Id).Sum(x => x.Ilosc),

                                    Stanowisko2 = laczPary && prz.Sparowany != null ? stanowiskoPracownikaS : null,
                                    Przydzial2 = laczPary && prz.Sparowany != null ? prz.sparowany : null,
                                    Potrzeba2 = iloscWydania_druga,
                                    IloscDoWydania2 = iloscWydania2_druga
                                });
                            }
                        }

                        // Paired assignments that do not need the storekeeper are added only when
                        // the ceiling is Ważne or Normalne. With Pilne they are left out of the
                        // list.
                        if(priorytetMax == PriorytetPilnegoZadania.Ważne || priorytetMax == PriorytetPilnegoZadania.Normalne)
                        {
                            // Among assignments without the storekeeper, count 0 was taken by the
                            // second pass. Only counts of one and more remain here.
                            foreach (var prz in przzz.Value.Where(x => x.CzyAktualnyJestPrzydzialWstecznyCzyNie == false).Where(elBezWym).OrderBy(odleglosc_dostawyDNI))
                            {
                                if (ids.Contains(prz.Id))
                                    continue;
                                if ((prz.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce || prz.StatusPrzydzialu == StatusPrzydzialu.W_kolejce)
                                    && cechaMasowaIdA4 == 0
                                    && prz.WydanoJuzWszystkieElementy)
                                    continue;

                                // Example: A points to B, and B and C both point to A. For A, B is
                                // counted once and C once, giving 2 and sort 7. A further
                                // assignment pointing to A gives 3 and sort 8.
                                int sparowaneCount = przzz.Value.Count(x => x.Sparowany_Id == prz.Id || x.Id == prz.Sparowany_Id);
                                // Only pairing counts of 2 or 3 are taken here. Count 2 gives sort
                                // 7, count 3 gives sort 8, both Ważne. Other counts fall through
                                // to the Normalne pass.
                                if (!(sparowaneCount == 2 || sparowaneCount == 3))
                                    continue;

                                // Recorded only after the count check, so counts of 1 and of 4 or
                                // more stay free for the Normalne pass.
                                ids.Add(prz.Id);
                                if(laczPary && prz.Sparowany != null)
                                    ids.Add(prz.Sparowany_Id);

                                if (prz.PozycjaZlecenia.TowarGT == null)
                                    continue;

                                // Resolved as in the first pass. Only the variable names differ.
                                Stanowisko stanowiskoPracownika8_9 = stanowiska.FirstOrDefault(x =>x.CzyPasujePracownik(prz.StanowiskoPracownika_Id));
                                if (stanowiskoPracownika8_9 == null)
                                    stanowiskoPracownika8_9 = prz.StanowiskoPracownika;

                                Stanowisko stanowiskoPracownikaS8_9 = null;
                                if (prz.Sparowany != null)
                                {
                                    stanowiskoPracownikaS8_9 = stanowiska.FirstOrDefault(x =>x.CzyPasujePracownik(prz.Sparowany.StanowiskoPracownika_Id));
                                    if (stanowiskoPracownikaS8_9 == null)
                                        stanowiskoPracownikaS8_9 = prz.Sparowany.StanowiskoPracownika;

                                    prz.Sparowany.StanowiskoPracownika = stanowiskoPracownikaS8_9;
                                }

                                prz.StanowiskoPracownika = stanowiskoPracownika8_9;

                                var brakiunS89 = new List<BrakiSurowcow>();
                                IEnumerable<ISkladnikERP> skladniki;
                                // Once everything is issued, the bulk filter uses this pass's
                                // station.
                                if (prz.WydanoJuzWszystkieElementy && (!laczPary || prz.Sparowany == null || prz.Sparowany.WydanoJuzWszystkieElementy))
                                    skladniki = prz.pozycjaZlecenia.TowarGT.Skladniki(prz.NormaProdukcji, buf).Where(sk=> sk.SkladnikKompletu != null && sk.SkladnikKompletu.CzyPrzydzielalny==true).Where(sk=> stanowiskoPracownika8_9.CzyPasujeMUElementMasowy(sk.SkladnikKompletu_Id, masoweNeutralne));
                                else
                                    skladniki = prz.PozycjaZlecenia.TowarGT.Skladniki(prz.NormaProdukcji, buf).Where(sk=> sk.SkladnikKompletu != null && sk.SkladnikKompletu.CzyPrzydzielalny==true);
                                foreach (var skl in skladniki)
                                {
                                    if (skl.SkladnikKompletu == null)
                                        continue;

                                    prz.DodajBrakSurowcowy(brakiunS89
                                        , cechaMasowaIdA4, hala.MagazynWejscia_Id, kodyDostaw, skl.SkladnikKompletu
                                        , decimal.One * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm
                                        , kodUniwersalny, masoweNeutralne, true, laczPary);

                                    if (skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet && kodyDostaw /*A1.2 partonie*/ )
                                    {
                                        brakiunS89.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt += (prz.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                        if(laczPary && prz.Sparowany != null)
                                            brakiunS89.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt2 += (prz.Sparowany.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                    }
                                    else /*A3 przydzielony materiał z kuwety (dla montaży półfabrykatów) */
                                    {
                                        brakiunS89.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt += (prz.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                        if(laczPary && prz.Sparowany != null)
                                            brakiunS89.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt2 += (prz.Sparowany.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                    }
                                }

                                foreach(var br in brakiunS89.Where(x=> x.PotrzebaSzt - x.NaStanieSzt > 0))
                                {
                                    decimal iloscWydania = Math.Max(0, br.PotrzebaSzt - br.NaStanieSzt);
                                    decimal iloscWydania2 = Math.Max(0,
                                                            br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownika8_9.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne)
                                                            ?
                                                                Math.Max(br.PotrzebaSzt - br.NaStanieSzt, 
                                                                        Math.Max(0, br.Towar.StanMaksymalnyStanowiska - stanowiskoPracownika8_9.StanyMagazynowe.Where(x=> x.Towar == br.Towar).Sum(x=> x.Ilosc)))
                                                            :
                                                            (br.PotrzebaSzt - br.NaStanieSzt));

                                    if(br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && !stanowiskoPracownika8_9.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne))
                                        iloscWydania2 = iloscWydania;

                                    decimal iloscWydania_druga=0;
                                    decimal iloscWydania2_druga=0;
                                    if(laczPary && prz.Sparowany != null)
                                    {
                                        iloscWydania_druga = Math.Max(0, br.PotrzebaSzt2 - br.NaStanieSzt2);
                                        iloscWydania2_druga = Math.Max(0,
                                                                br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownikaS8_9.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne)
                                                                ?
                                                                    Math.Max(br.PotrzebaSzt2 - br.NaStanieSzt2, 
                                                                            Math.Max(0, br.Towar.StanMaksymalnyStanowiska - stanowiskoPracownikaS8_9.StanyMagazynowe.Where(x=> x.Towar == br.Towar).Sum(x=> x.Ilosc)))
                                                                :
                                                                (br.PotrzebaSzt2 - br.NaStanieSzt2));

                                        if(br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && !stanowiskoPracownikaS8_9.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne))
                                            iloscWydania2_druga = iloscWydania_druga;
                                    }

                                    // Both counts get priority Ważne, which makes this the only
                                    // pass that marks assignments without the storekeeper as
                                    // Ważne.
                                    zadaniaS.Add(new PilneZadanie()
                                    {
                                        Stanowisko = stanowiskoPracownika8_9,
                                        Towar = br.Towar,
                                        Potrzeba = iloscWydania + iloscWydania_druga,
                                        IloscDoWydania = iloscWydania2 + iloscWydania2_druga,
                                        KodDostawy = br.KodDostawy,
                                        Przydzial = prz,
                                        Rodzaj = (RodzajPilnegoZadania)(!(laczPary && prz.Sparowany != null) ? (br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownika8_9.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne) ? 2 : 1) : (br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownika8_9.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne) ? 4 : 3)),
                                        NrSortowania = sparowaneCount == 2 ? 7 : 8,
                                        Priorytet = PriorytetPilnegoZadania.Ważne,
                                        CzyJestMozliwaPotrzeba = iloscWydania + iloscWydania_druga <= br.Towar.StanyMagazynowe.Where(x => x.Magazyn_Id == hala.MagazynWejscia_Id).Sum(x => x.Ilosc),
                                        CzyJestMozliweWydanie = iloscWydania2 + iloscWydania2_druga <= br.Towar.StanyMagazynowe.Where(x => x.Magazyn_Id == hala.MagazynWejscia_Id).Sum(x => x.Ilosc),

                                        Stanowisko2 = laczPary && prz.Sparowany != null ? stanowiskoPracownikaS8_9 : null,
                                        Przydzial2 = laczPary && prz.Sparowany != null ? prz.sparowany : null,
                                        Potrzeba2 = iloscWydania_druga,
                                        IloscDoWydania2 = iloscWydania2_druga
                                    });
                                }
                            }
                        }

                        // Last pass, only for the Normalne ceiling. It takes every remaining
                        // assignment that does not need the storekeeper, with sort number 10.
                        if(priorytetMax == PriorytetPilnegoZadania.Normalne)
                        {
                            // What remains here are assignments without the storekeeper whose
                            // count is 1, or 4 and more, since the second and fifth passes took
                            // the others. Under Ważne these are never reported, and under Pilne no
                            // paired assignment without the storekeeper is reported at all.
                            foreach (var prz in przzz.Value.Where(x => x.CzyAktualnyJestPrzydzialWstecznyCzyNie == false).Where(elBezWym).OrderBy(odleglosc_dostawyDNI))
                            {
                                if (ids.Contains(prz.Id))
                                    continue;
                                if ((prz.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce || prz.StatusPrzydzialu == StatusPrzydzialu.W_kolejce)
                                    && cechaMasowaIdA4 == 0
                                    && prz.WydanoJuzWszystkieElementy)
                                    continue;

                                // Recorded before the product check, as in the other passes. The
                                // shared list ends with this group's last pass and carries into
                                // the next group.
                                ids.Add(prz.Id);
                                if(laczPary && prz.Sparowany != null)
                                    ids.Add(prz.Sparowany_Id);

                                if (prz.PozycjaZlecenia.TowarGT == null)
                                    continue;

                                Stanowisko stanowiskoPracownika = stanowiska.FirstOrDefault(x =>x.CzyPasujePracownik(prz.StanowiskoPracownika_Id));
                                if (stanowiskoPracownika == null)
                                    stanowiskoPracownika = prz.StanowiskoPracownika;

                                Stanowisko stanowiskoPracownikaS = null;
                                if (prz.Sparowany != null)
                                {
                                    stanowiskoPracownikaS = stanowiska.FirstOrDefault(x =>x.CzyPasujePracownik(prz.Sparowany.StanowiskoPracownika_Id));
                                    if (stanowiskoPracownikaS == null)
                                        stanowiskoPracownikaS = prz.Sparowany.StanowiskoPracownika;

                                    prz.Sparowany.StanowiskoPracownika = stanowiskoPracownikaS;
                                }


                                prz.StanowiskoPracownika = stanowiskoPracownika;

                                var brakiunS10 = new List<BrakiSurowcow>();
                                IEnumerable<ISkladnikERP> skladniki;
                                if (prz.WydanoJuzWszystkieElementy && (!laczPary || prz.Sparowany == null || prz.Sparowany.WydanoJuzWszystkieElementy))
                                    skladniki = prz.pozycjaZlecenia.TowarGT.Skladniki(prz.NormaProdukcji, buf).Where(sk=> sk.SkladnikKompletu != null && sk.SkladnikKompletu.CzyPrzydzielalny==true).Where(sk=> stanowiskoPracownika.CzyPasujeMUElementMasowy(sk.SkladnikKompletu_Id, masoweNeutralne));
                                else
                                    skladniki = prz.PozycjaZlecenia.TowarGT.Skladniki(prz.NormaProdukcji, buf).Where(sk=> sk.SkladnikKompletu != null && sk.SkladnikKompletu.CzyPrzydzielalny==true);
                                foreach (var skl in skladniki)
                                {
                                    if (skl.SkladnikKompletu == null)
                                        continue;

                                    prz.DodajBrakSurowcowy(brakiunS10
                                    , cechaMasowaIdA4, hala.MagazynWejscia_Id, kodyDostaw, skl.SkladnikKompletu
                                    , decimal.One * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm
                                    , kodUniwersalny, masoweNeutralne, true, laczPary);

                                    if (skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet && kodyDostaw /*A1.2 partonie*/ )
                                    {
                                        brakiunS10.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt += (prz.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                        if(laczPary && prz.Sparowany != null)
                                            brakiunS10.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt2 += (prz.Sparowany.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                    }
                                    else /*A3 przydzielony materiał z kuwety (dla montaży półfabrykatów) */
                                    {
                                        brakiunS10.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt += (prz.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                        if(laczPary && prz.Sparowany != null)
                                            brakiunS10.SingleOrDefault(x=> x.Towar == skl.SkladnikKompletu).PotrzebaSzt2 += (prz.Sparowany.Ilosc * skl.Ilosc / prz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                                    }
                                }

                                foreach(var br in brakiunS10.Where(x=> x.PotrzebaSzt - x.NaStanieSzt > 0))
                                {
                                    decimal iloscWydania = Math.Max(0, br.PotrzebaSzt - br.NaStanieSzt);
                                    decimal iloscWydania2 = Math.Max(0,
                                                            br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownika.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne)
                                                            ?
                                                                Math.Max(br.PotrzebaSzt - br.NaStanieSzt, 
                                                                        Math.Max(0, br.Towar.StanMaksymalnyStanowiska - stanowiskoPracownika.StanyMagazynowe.Where(x=> x.Towar == br.Towar).Sum(x=> x.Ilosc)))
                                                            :
                                                            (br.PotrzebaSzt - br.NaStanieSzt));

                                    if(br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && !stanowiskoPracownika.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne))
                                        iloscWydania2 = iloscWydania;

                                    decimal iloscWydania_druga=0;
                                    decimal iloscWydania2_druga=0;
                                    if(laczPary && prz.Sparowany != null)
                                    {
                                        iloscWydania_druga = Math.Max(0, br.PotrzebaSzt2 - br.NaStanieSzt2);
                                        iloscWydania2_druga = Math.Max(0,
                                                                br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownikaS.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne)
                                                                ?
                                                                    Math.Max(br.PotrzebaSzt2 - br.NaStanieSzt2, 
                                                                            Math.Max(0, br.Towar.StanMaksymalnyStanowiska - stanowiskoPracownikaS.StanyMagazynowe.Where(x=> x.Towar == br.Towar).Sum(x=> x.Ilosc)))
                                                                :
                                                                (br.PotrzebaSzt2 - br.NaStanieSzt2));

                                        if(br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && !stanowiskoPracownikaS.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne))
                                            iloscWydania2_druga = iloscWydania_druga;
                                    }

                                    // Sort 10 and priority Normalne put these tasks last.
                                    zadaniaS.Add(new PilneZadanie()
                                    {
                                        Stanowisko = stanowiskoPracownika,
                                        Towar = br.Towar,
                                        Potrzeba = iloscWydania + iloscWydania_druga,
                                        IloscDoWydania = iloscWydania2 + iloscWydania2_druga,
                                        KodDostawy = br.KodDostawy,
                                        Przydzial = prz,
                                        Rodzaj = (RodzajPilnegoZadania)(!(laczPary && prz.Sparowany != null) ? (br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownika.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne) ? 2 : 1) : (br.Towar.Cechy.Any(x=> x.Id == cechaMasowaIdA4) && stanowiskoPracownika.CzyPasujeMUElementMasowy(br.Towar.Id, masoweNeutralne) ? 4 : 3)),
                                        NrSortowania= 10,
                                        Priorytet = PriorytetPilnegoZadania.Normalne,
                                        CzyJestMozliwaPotrzeba = iloscWydania + iloscWydania_druga <= br.Towar.StanyMagazynowe.Where(x => x.Magazyn_Id == hala.MagazynWejscia_Id).Sum(x => x.Ilosc),
                                        CzyJestMozliweWydanie = iloscWydania2 + iloscWydania2_druga <= br.Towar.StanyMagazynowe.Where(x => x.Magazyn_Id == hala.MagazynWejscia_Id).Sum(x => x.Ilosc),

                                        Stanowisko2 = laczPary && prz.Sparowany != null ? stanowiskoPracownikaS : null,
                                        Przydzial2 = laczPary && prz.Sparowany != null ? prz.sparowany : null,
                                        Potrzeba2 = iloscWydania_druga,
                                        IloscDoWydania2 = iloscWydania2_druga
                                    });
                                }
                            }
                        }
                    }
                }

                // Final filter over every task built so far. A task is dropped if it has no item,
                // if the item's remaining quantity in the parent unit or in grams is zero, or if
                // nothing is to be issued. The last rule has one exception: a zero issue quantity
                // is kept for a bulk-item task whose item is not part of a kit product. Because
                // `&&` binds tighter than `||`, the exception applies only to the zero-issue test,
                // not to the three tests before it.
                zadaniaS.RemoveAll(zz => zz.Towar == null || zz.Towar.IloscPozostalaWJednostceNadrzednej == 0 || zz.Towar.IloscPozostalaWGramach == 0 || zz.IloscDoWydania == 0 && (zz.Rodzaj != RodzajPilnegoZadania.ElementyMasowe || zz.Towar.CzyJestPodTowaremSkompletowanym));
                // Only tasks with a positive need reach the caller. So a bulk task kept above with
                // zero issue still needs Potrzeba > 0 to survive.
                zadania = zadaniaS.Where(x => x.Potrzeba > 0).ToArray();

                // Loads all active assignments of every kind for the coverage check. If this
                // fails, the caller gets null and false, even though the tasks were already built.
                if (!Wczytaj_WgStatusAktywneKazdegoRodzaju(out przydzialyMasowe, bazaProdukcji, bazaMagazyn, bazaKadry, buf))
                {
                    zadania = null;
                    return false;
                }
                // Finished assignments do not count towards coverage.
                przydzialyMasowe = przydzialyMasowe.Where(x=> x.StatusPrzydzialu != StatusPrzydzialu.Zakończone).ToArray();
                // The coverage loop passes each assignment's NormaProdukcji to Skladniki, so the
                // norms for the full assignment set are loaded before the loop.
                buf.ZaladujNormyProdukcjiPlus(przydzialyMasowe.Select(x => x.NormaProdukcji_Id).ToArray());
                buf.ZaladujPozycjaZlecenia(przydzialyMasowe.Select(x=> x.PozycjaZlecenia_Id).ToArray());
                // Reads PozycjaZlecenia, so it must stay after the order items are loaded on the
                // line above.
                buf.ZaladujTowaryGTplus(przydzialyMasowe.Select(x=> x.PozycjaZlecenia).Select(x=> x.TowarGT_Id).ToArray());
                //w ten sposób ewentualną potrzebę z jednego stanowiska doliczę do innego

                foreach (var zad in zadania.OrderBy(x=> x.NrSortowania))
                {
                    // For bulk tasks with something to issue, the issue amount is replaced by a
                    // fixed portion.
                    if (zad.Rodzaj == RodzajPilnegoZadania.ElementyMasowe && zad.IloscDoWydania > 0)
                    {
                        // The parameter is the default portion. A positive value in the item's
                        // custom field overrides it.
                        decimal _porcjowanieMasowe = porcjowanieMasowe;
                        // Any exception while reading or converting the custom field is swallowed.
                        // _porcjowanieMasowe then keeps the default passed in, because it is
                        // overwritten only after a successful positive read.
                        try
                        {
                            // An empty field name means only the default portion is used.
                            if (polePorcjowanieMasowe != "")
                            {
                                decimal _pm = zad.Towar.PolaWlasne(polePorcjowanieMasowe).NaDecimal();
                                if (_pm > 0)
                                    _porcjowanieMasowe = _pm;
                            }
                        }
                        catch { }

                        // A portion of zero or less leaves the computed issue amount as it is.
                        if(_porcjowanieMasowe > 0)
                        {
                            // The issue becomes exactly one portion whatever the shortage was, so
                            // both availability flags are recomputed.
                            zad.IloscDoWydania = _porcjowanieMasowe;
                            // Potrzeba is unchanged, so for tasks from the bulk pass this flag
                            // comes out as before. Example: a portion of 25 with 20 in the input
                            // warehouse makes CzyJestMozliweWydanie false, even if the original
                            // issue was 10.
                            zad.CzyJestMozliwaPotrzeba = zad.Potrzeba <= zad.Towar.StanyMagazynowe.Where(x => x.Magazyn_Id == hala.MagazynWejscia_Id).Sum(x => x.Ilosc);
                            // Both flags compare against the sum of all the item's stock rows in
                            // the input warehouse.
                            zad.CzyJestMozliweWydanie = zad.IloscDoWydania <= zad.Towar.StanyMagazynowe.Where(x => x.Magazyn_Id == hala.MagazynWejscia_Id).Sum(x => x.Ilosc);
                        }
                    }

                    // Coverage is computed for each task separately from all active assignments,
                    // not only the one that produced the task.
                    decimal pokrycie = 0;

                    // Created anew for each task, so balances never carry over between tasks, and
                    // the NrSortowania order of this loop changes no result. Each entry pairs a
                    // station id with its running balance of this task's item. The task objects
                    // are the ones in the returned array, so changes made here reach the caller.
                    var danePrzydzialu = new List<Tuple2<int, decimal>>();
                    // Assignments with no product are skipped here. The bulk loop below skips
                    // them too.
                    foreach (var przzz in przydzialyMasowe.Where(x => x.PozycjaZlecenia.TowarGT != null))
                    {
                        // Same worker match as in the passes, but nothing is written back here.
                        Stanowisko stanowiskoPracownika8_9 = stanowiska.FirstOrDefault(x =>x.CzyPasujePracownik(przzz.StanowiskoPracownika_Id));
                        if (stanowiskoPracownika8_9 == null)
                            stanowiskoPracownika8_9 = przzz.StanowiskoPracownika;

                        // This loop does not filter assignments by station or hall. Each component
                        // equal to this task's item adds to the coverage.
                        foreach (var skl in przzz.PozycjaZlecenia.TowarGT.Skladniki(przzz.NormaProdukcji, buf).Where(x => x.SkladnikKompletu != null))
                        {
                            // Only assignments whose product uses this task's item add to
                            // coverage.
                            if (skl.SkladnikKompletu_Id == zad.Towar.Id)
                            {
                                // Planned amount of the item for the whole assignment. Same
                                // formula as the need above: quantity times the per-unit amount.
                                decimal ilosc = przzz.Ilosc * skl.Ilosc / przzz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm;
                                // This part covers only items that are not bulk for the
                                // assignment's station. Bulk items are counted in the per-station
                                // balance below.
                                if (!stanowiskoPracownika8_9.CzyPasujeMUElementMasowy(skl.SkladnikKompletu_Id, masoweNeutralne))
                                {
                                    // Sums this item's quantities on the assignment's movements of
                                    // the issue-to-production kind.
                                    decimal wydano = przzz.RuchyMagazynowe.Where(x => x.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję).SelectMany(x => x.PozycjeRuchuMagazynowego).Where(poz => poz.Id_tw == zad.Towar.Id).Sum(x => x.Ilosc);
                                    // Returns from production are added back to what the
                                    // assignment still needs.
                                    decimal zwrocono = przzz.RuchyMagazynowe.Where(x => x.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji).SelectMany(x => x.PozycjeRuchuMagazynowego).Where(poz => poz.Id_tw == zad.Towar.Id).Sum(x => x.Ilosc);

                                    // What the assignment still needs is planned minus issued plus
                                    // returned, never below zero. Example: 12 - 10 + 3 = 5.
                                    decimal przeniesienieSrodkow = Math.Max(0, ilosc - wydano + zwrocono);
                                    // An assignment already fully issued, or issued beyond plan,
                                    // adds zero.
                                    pokrycie += przeniesienieSrodkow;
                                }
                            }
                        }
                    }

                    // Bulk items: for each station, current stock minus all planned use. Only the
                    // deficits count.
                    if (zad.Towar.Cechy.Any(c => c.Id == cechaMasowaIdA4))
                    {
                        // When the item lacks the bulk feature this loop is skipped, so components
                        // matching a station's bulk rule add nothing for that item. When the item
                        // has the feature, each assignment's component counts in exactly one of
                        // the two loops.
                        foreach (var przzz in przydzialyMasowe.Where(x => x.PozycjaZlecenia.TowarGT != null))
                        {
                            Stanowisko stanowiskoPracownika8_9 = stanowiska.FirstOrDefault(x =>x.CzyPasujePracownik(przzz.StanowiskoPracownika_Id));
                            if (stanowiskoPracownika8_9 == null)
                                stanowiskoPracownika8_9 = przzz.StanowiskoPracownika;

                            foreach (var skl in przzz.PozycjaZlecenia.TowarGT.Skladniki(przzz.NormaProdukcji, buf).Where(x => x.SkladnikKompletu != null))
                            {
                                // Matched by id. When several assignments use the item at one
                                // station, each subtracts from that station's single balance.
                                if (skl.SkladnikKompletu_Id == zad.Towar.Id)
                                {
                                    // Example: quantity 5, component amount 2, product factor 1
                                    // and component factor 1 give 10 to subtract from the
                                    // station's balance.
                                    decimal ilosc = przzz.Ilosc * skl.Ilosc / przzz.PozycjaZlecenia.TowarGT.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm;
                                    // The reverse of the condition in the first loop.
                                    if (stanowiskoPracownika8_9.CzyPasujeMUElementMasowy(skl.SkladnikKompletu_Id, masoweNeutralne))
                                    {
                                        // A station's balance starts from its current stock the
                                        // first time it appears. Every matching assignment then
                                        // subtracts its planned amount.
                                        if (!danePrzydzialu.Any(x => x.Item1 == przzz.StanowiskoPracownika_Id))
                                        {
                                            // Keyed by the assignment's station id, but the stock
                                            // is read from the resolved station. Both must refer
                                            // to the same station for the balance to be right.
                                            danePrzydzialu.Add(new Tuple2<int, decimal>(przzz.StanowiskoPracownika_Id, stanowiskoPracownika8_9.StanyMagazynowe.Where(x => x.Towar_Id == zad.Towar.Id).Sum(x => x.Ilosc))); //stan aktualny
                                        }
                                        // Relies on Item2 being writable and on exactly one entry
                                        // per station existing, which the check above ensures.
                                        danePrzydzialu.Single(x => x.Item1 == przzz.StanowiskoPracownika_Id).Item2 -= ilosc;
                                    }
                                }
                            }
                        }
                        // Example: stock 8, assignments using 5 and 6, so the balance is -3 and 3
                        // is added to coverage. A station with a surplus adds nothing.
                        if (danePrzydzialu.Any())
                            pokrycie += danePrzydzialu.Where(x => x.Item2 < 0).Sum(x => x.Item2) * -1;
                    }

                    // Total amount still to be supplied across all assignments for this item.
                    zad.PokrycieSuma = pokrycie;
                    // True when the input warehouse holds at least the total coverage.
                    zad.PokrycieHaczyk = pokrycie <= zad.Towar.StanyMagazynowe.Where(x => x.Magazyn_Id == hala.MagazynWejscia_Id).Sum(x => x.Ilosc); //czy jest mozlwie wydac
                }

                // Every returned task now carries PokrycieSuma and PokrycieHaczyk. Bulk tasks may
                // also carry the portion-based issue amount and recomputed flags.
                return true;
            }
            else
            {
                // Reached only when the station load fails. Nothing else has been loaded, and no
                // task has been built.
                zadania = null;
                return false;
            }
        }
    }
}
