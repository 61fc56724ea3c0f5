/*
 * Works out, for each tracked item in each production warehouse, how much stock the ERP should
 * hold reserved. It then writes those reservations back. The larger method loads orders,
 * positions, items, norms, allocations, productions and warehouse movements into one shared
 * _Buffor. It sums the still-needed component quantities into a per-item, per-warehouse deficit
 * list, using the shared station stock rows for mass elements. Finally it adds those deficits to
 * the ERP's current reservations and saves them through ZapiszRezerwacjeERP. Every failure path
 * writes a LogSerwisowy entry and returns false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using adBazaProdukcja.Encje;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace adBazaProdukcja
{


    /// <summary>
    /// Baza danych produkcji
    /// </summary>
    public partial class BazaProdukcji 
    {

        #region Synchronizacja z buforem

        /// <summary>
        /// Synchronises the reservations of the given kits (towIds) for every active order: the
        /// form the warehouse movements call it in, by name.
        /// </summary>
        public bool SynchronizujRezerwacjeDoERP(bool rezerwujKomplety, int[] kompletyId, bool rezerwujSurowce, bool pominCechyMagazynowe, int cechaMasowaId, bool stanowiskaNeutralne)
        {
            // Passes kompletyId as towIds, rezerwujKomplety as komplety, rezerwujSurowce as
            // surowce, pominCechyMagazynowe as pelnaSynchronizacja and stanowiskaNeutralne as
            // masoweNautralne. There is no single order (zlecenieId 0) and no position filter, and
            // usunRezerwacje and ignorujMasowki are both false.
            return SynchronizujRezerwacjeDoERP(0, null, kompletyId, rezerwujKomplety, rezerwujSurowce, pominCechyMagazynowe, cechaMasowaId, stanowiskaNeutralne, false, false);
        }

        /// <summary>
        /// Synchronizuje rezerwacje z buforem
        /// </summary>
        /// <param name="zlecenieId">gdy podane, zsynchronizuj rezerwacje tylko dla surowców tego zlecenia; jesli nie podane, wszystkie aktywne zlecenia</param>
        /// <param name="pozycjaIds">gdy podane, rezerwacje pozycji o podanych Id; jesli nie podane - wszystkie pozycje zlecenia (jesli zlecenie nie podane, to nie ma zastosowania)</param>
        /// <param name="komplety">czy doliczac zapotrzebowanie produkcji dla kompletow</param>
        /// <param name="surowce">czy doliczac zapotrzebowanie produkcji dla surowcow i towarow nieskladowanych</param>
        /// <param name="pelnaSynchronizacja">czy dolaczyc towary z rozjechanymi rezerwacjami</param>
        /// <param name="cechaMasowaId">id cechy reprezentujacej towar elementu masowego</param>
        /// <param name="masoweNautralne">czy rezerwujemy w naturalnym skaluje dla maualnego usuwania towarow masowych</param>
        /// <param name="usunRezerwacje">pozostawia tylko aktualny stan rezerwacji, bez zapotrzebowania produkcji</param>
        /// <param name="ignorujMasowki">czy zapotrzebowanie elementow masowych liczyc osobno dla magazynu w produkcji</param>
        /// <returns>czy sukces</returns>
        /// <remarks>The parameters carry the names the callers pass them by; the body reads them
        /// under the names documented above.</remarks>
        public bool SynchronizujRezerwacjeDoERP(int zlecenieId, int[] pozycjaIds, int[] towIds, bool rezerwuj, bool usunSkladniki, bool zwrocRzeczywiste, int magazyn, bool MasoweStanowiskaNietykalne
            , bool strategiaRezerwacji
            , bool IgnorujStanMasowych
        ) {
            // Copies the positional arguments into the locals the body uses. Each flag below is
            // read only through these locals, so the signature's parameter names do not describe
            // their effect.
            bool komplety = rezerwuj, surowce = usunSkladniki, pelnaSynchronizacja = zwrocRzeczywiste, masoweNautralne = MasoweStanowiskaNietykalne,
                usunRezerwacje = strategiaRezerwacji, ignorujMasowki = IgnorujStanMasowych;
            // The value passed as magazyn is used only as the id of the item feature that marks a
            // mass element; it is compared against CechaTowaru_Id further down.
            int cechaMasowaId = magazyn;
            // Any exception in the loading or calculation, including Single finding no matching
            // station, is caught below, logged with its message and turned into false.
            try
            {
                // One buffer serves every load and lookup below, so later calls such as
                // SkladnikiZbufforem and GetTowarGT read from what the earlier Zaladuj calls
                // filled.
                _Buffor bufor = new _Buffor(this, BazaMagazyn, BazaKadry);

                // Stays null when zlecenieId is 0, which switches off the per-order item
                // collection further down.
                Zlecenie zlecenie = null;

                // Continues only if the requested order loads successfully and is non-null (when
                // zlecenieId is not 0), and if the active or awaiting-acceptance orders also load.
                // The second load runs even when zlecenieId is 0. If either fails, the else branch
                // logs and returns false.
                if ((zlecenieId == 0 || (zlecenieId != 0 && Zlecenie.Wczytaj(out zlecenie, this, BazaMagazyn, BazaKadry,
                    zlecenieId, false) && zlecenie != null)) &&
                                        Zlecenie.Wczytaj_WgAktywneLubDoAkceptacji(out Zlecenie[] zlecenia, this,
                                            BazaMagazyn, BazaKadry, bufor) && zlecenia != null)
                {
                    // The requested order may not be among the active ones, so its id is unioned
                    // into the set of orders whose positions get loaded.
                    if (zlecenie != null)
                    {
                        // Gives the requested order the same buffer, so its positions and
                        // components resolve against the shared cache.
                        zlecenie.Buffor = bufor;
                        // Union also removes a duplicate id when the requested order is itself
                        // active.
                        bufor.ZaladujPozycjaZleceniaWgZlecen(zlecenia.Select(z => z.Id).Union(new List<int> {zlecenie.Id}).ToArray());
                    }
                    else
                    {
                        // Without a requested order, only the active orders' positions are loaded.
                        bufor.ZaladujPozycjaZleceniaWgZlecen(zlecenia.Select(z => z.Id).ToArray());
                    }

                    // Loads the position products and, on the next line, their production norms.
                    // The component query that follows reads TowarGT and NormaProdukcji of each
                    // position, so it comes after these two loads.
                    bufor.ZaladujTowaryGTplus(zlecenia.SelectMany(z => z.Pozycje).Select(p => p.IdTw_Sub).ToArray());
                    // Norm ids come from every position of the active orders and are passed to the
                    // buffer as they are.
                    bufor.ZaladujNormyProdukcjiPlus(zlecenia.SelectMany(z => z.Pozycje).Select(p => p.NormaProdukcji_Id).ToArray());

                    //od razu załadujemy skladniki kompletów, 
                    //wtedy oszczędzimy połączeń w następnych krokach
                    bufor.ZaladujTowaryGTplus(zlecenia.SelectMany(z => z.Pozycje).Where(p => p.TowarGT != null)
                        .SelectMany(p => p.TowarGT.SkladnikiZbufforem(p.NormaProdukcji, bufor))
                        .Select(x => x.SkladnikKompletu_Id).ToArray());

                    //doładujemy jeszcze elementy z towIds
                    if (towIds != null && towIds.Count() > 0)
                        bufor.ZaladujTowaryGTplus(towIds);

                    //towary i skladniki pozycji wskazanego zlecenia
                    List<int> idTowarow = new List<int>();
                    // Collects the products and their components for the requested order only.
                    // Without one, idTowarow gets items only from the diverged-reservation step.
                    if (zlecenie != null)
                    {
                        // A null pozycjaIds takes every position of the order; otherwise only
                        // positions whose Id is in the array.
                        foreach (PozycjaZlecenia p in zlecenie.Pozycje.Where(x => pozycjaIds == null ||
                                                                                  pozycjaIds != null &&
                                                                                  pozycjaIds.Contains(x.Id)))
                        {
                            // Positions without a product are skipped, so they add neither a
                            // product nor components.
                            if (p.TowarGT != null)
                            {
                                // Both the product itself and each of its components under the
                                // position's norm are queued for recalculation.
                                idTowarow.Add(p.TowarGT.Id);
                                idTowarow.AddRange(p.TowarGT.SkladnikiZbufforem(p.NormaProdukcji, bufor)
                                    .Select(x => x.SkladnikKompletu_Id));
                            }
                        }
                    }

                    //towary z rezerwacji
                    if (pelnaSynchronizacja)
                    {
                        // Adds items whose ERP reservations have diverged; Item1 of each returned
                        // triple is used as the item id.
                        if (StanRezerwacjiERPtowarowRozjechanych(out Tuple2<int, int, decimal>[] rozjechane) && rozjechane != null
                        )
                        {
                            // Duplicates are allowed here because the list is made distinct before
                            // recalculation.
                            idTowarow.AddRange(rozjechane.Select(x => x.Item1));
                        }
                    }

                    // Loads the diverged and order items into the buffer so the GetTowarGT lookups
                    // in the main loop can find them.
                    bufor.ZaladujTowaryGTplus(zlecenia.SelectMany(z => z.Pozycje).Select(p => p.IdTw_Sub)
                        .Union(idTowarow)
                        .ToArray());

                    // Allocations have to be loaded before the next two calls, which read each
                    // position's Przydziały to get production and allocation ids.
                    bufor.ZaladujPrzydzialyWgPozycjaZlecenia(zlecenia.SelectMany(z => z.Pozycje).Select(p => p.Id)
                        .ToArray());

                    //potem wczytywanie produkcji i ruchów magazynowych dla zleceń
                    bufor.ZaladujProdukcje(zlecenia.SelectMany(z => z.Pozycje)
                        .SelectMany(p => p.Przydziały).Select(p => p.Produkcja_Id).ToArray());
                    // The warehouse movements of each allocation are needed later to compute
                    // automatic issues and returns.
                    bufor.ZaladujRuchyMagazynoweWgPrzydzialow(zlecenia.SelectMany(z => z.Pozycje)
                        .SelectMany(p => p.Przydziały).Select(p => p.Id).ToArray());

                    // All stations are loaded once. Their StanyMagazynowe rows are decreased in
                    // place below, so stock used up by one allocation is no longer available to
                    // later allocations and positions in this call.
                    Stanowisko.Wczytaj_Wszystkie(out Stanowisko[] stanowiska, this, BazaMagazyn, BazaKadry, null);

                    // Each entry is (item, its type, warehouse id, accumulated deficit). There is
                    // at most one entry per item and warehouse, and the Any/Single checks below
                    // keep it that way.
                    List<Tuple2<ITowarERP, RodzajTowaruERP, int, decimal>>
                        deficytDostepnego = new List<Tuple2<ITowarERP, RodzajTowaruERP, int, decimal>>(); //Tw, ,mag,deficyt

                    // The items to recalculate are the order and diverged items plus towIds. If
                    // zlecenieId is 0, pelnaSynchronizacja is false and towIds is null, this set
                    // is empty and no deficits are computed.
                    int[] towaryDoPrzeliczenia = idTowarow.Distinct().ToArray();
                    if (towIds != null)
                        towaryDoPrzeliczenia = towaryDoPrzeliczenia.Union(towIds).Distinct().ToArray();

                    // Only the warehouse array is used; the comment string returned alongside it
                    // is ignored.
                    BazaMagazyn.Magazyny.PobierzMagazyny(out IMagazynERP[] magazyny, out string comment);

                    // Only positions of the active orders that have a product take part in the
                    // deficit calculation. The requested order's positions count only if that
                    // order is itself active.
                    PozycjaZlecenia[] pozycjeZKompletami = zlecenia.SelectMany(z => z.Pozycje).Where(p => p.TowarGT != null).ToArray();

                    #region Wstępne ustawienie słownika skladników każdej pozycji zlecenia

                    // Position id mapped to its product's components under that position's norm.
                    // It is computed once here and reused for every item in the main loop.
                    Dictionary<int, ISkladnikERP[]> skladnikiPozycji = new Dictionary<int, ISkladnikERP[]>();

                    // The keys match pozycjeZKompletami exactly, so the lookup by pozycja.Id
                    // inside the main loop always finds an entry.
                    foreach (PozycjaZlecenia pozycja in pozycjeZKompletami)
                    {
                        skladnikiPozycji[pozycja.Id] =
                            pozycja.TowarGT.SkladnikiZbufforem(pozycja.NormaProdukcji, bufor).ToArray();
                    }

                    #endregion

                    #region Przetwarzanie rezerwacji magazynowych

                    // Each hall supplies the two warehouses a position uses: the entry warehouse
                    // for regular need and the in-production warehouse for the mass-element
                    // balance.
                    Hala[] hale; //hale produkcyjne w celu sprawdzenia m. wejscia i wsprodukcji
                    // Reservations are calculated and saved only for the entry and in-production
                    // warehouses of these halls.
                    Hala.Wczytaj_Wszystkie(out hale, this, BazaMagazyn, BazaKadry);

                    //tylko dla tych magazynów synchronizuj rezerwacje
                    int[] magazynyDoRezerwacji = hale.Select(h => h.MagazynWejscia_Id)
                        .Union(hale.Select(q => q.MagazynWProdukcji_Id)).Distinct().ToArray();

                    // Each item is processed once; its deficit is built up across all kit
                    // positions that use it as a component.
                    foreach (int idT in towaryDoPrzeliczenia)
                    {
                        // Items missing from the buffer return null and are skipped by the test
                        // that follows.
                        ITowarERP towarGT = bufor.GetTowarGT(idT);

                        // Only raw materials, services and kits get reservations. Other item types
                        // produce no deficit entry and are not written.
                        if (towarGT != null && (towarGT.Rodzaj == RodzajTowaruERP.Surowiec ||
                                                towarGT.Rodzaj == RodzajTowaruERP.Usluga ||
                                                towarGT.Rodzaj == RodzajTowaruERP.Komplet))
                        {
                            // Casts each warehouse to IEncja to filter it by Id against the
                            // reservation warehouses.
                            foreach (IMagazynERP mag in magazyny.Where(
                                m => magazynyDoRezerwacji.Contains(((IEncja) m).Id)))
                            {
                                // Seeds a zero deficit for every reservation warehouse. This way
                                // the item is also written for warehouses with no need, and its
                                // reservation there is set back to the current ERP value.
                                if (!deficytDostepnego.Any(x => x.Item1.Id == towarGT.Id && x.Item3 == mag.Id))
                                    deficytDostepnego.Add(new Tuple2<ITowarERP, RodzajTowaruERP, int, decimal>(
                                        towarGT, towarGT.Rodzaj, mag.Id, 0));
                            }

                            //pozycje zleceń w celu pomniejszenia dostepnych rezerw w buforze
                            foreach (PozycjaZlecenia pozycja in pozycjeZKompletami)
                            {
                                // The position's product supplies the unit factor for the
                                // conversion below. Positions whose product is not in the buffer
                                // are skipped entirely.
                                ITowarERP towarSurowcaBaGe = bufor.GetTowarGT(pozycja.IdTw_Sub);

                                if (towarSurowcaBaGe == null)
                                {
                                    continue;
                                }

                                // Both balances start at zero for each position. bilansSurowcaML
                                // goes to the hall's entry warehouse and bilansSurowcaMasowegoML
                                // to its in-production warehouse.
                                decimal bilansSurowcaML = 0;
                                decimal bilansSurowcaMasowegoML = 0;

                                // When both hall warehouses are the same, both balances land in
                                // the one deficit entry at the update step below.
                                int magId = pozycja.Hala.MagazynWejscia_Id;
                                int magId2 = pozycja.Hala.MagazynWProdukcji_Id;

                                // Only components equal to the item being processed count. An item
                                // that is not a component of this position's product adds nothing
                                // here, but the two deficit updates below still run.
                                foreach (
                                    ISkladnikERP skladnikKompletu in skladnikiPozycji[pozycja.Id].Where(s =>
                                        s.SkladnikKompletu_Id == ((IEncja) towarGT).Id))
                                {

                                    #region Przydzialy

                                    #region zakladki: Produkcja (2.0),Dodatkowe, Zlecenie, Gotowe, Nadmiaroweok
                                    
                                    #region Pozycja zlecenia

                                    // A cancelled position adds no outstanding need, but its
                                    // allocations are still processed below.
                                    if (!pozycja.Anulowana)
                                    {

                                        // The quantity ordered but not yet allocated. It can be
                                        // negative if Przypisano exceeds Ilosc_Zlecenia, and then
                                        // it lowers the balance.
                                        decimal ilosc_Wymagana_Jm = pozycja.Ilosc_Zlecenia - pozycja.Przypisano;
                                        
                                        
                                        //PRZELICZENIE _surowca_, POTRZEBNEJ LICZBY SZTUK W JEDNOSTKE TOWARU GŁÓWNEGO;
                                        decimal sztukWyminagane = ilosc_Wymagana_Jm/towarSurowcaBaGe.PrzelicznikJm*
                                                                  skladnikKompletu.Ilosc* towarGT.PrzelicznikJm;
                                        
                                        // Example: Ilosc_Zlecenia 10 and Przypisano 4 give 6.
                                        // Divided by a product factor of 2 that is 3 units; times
                                        // a component quantity of 5 that is 15; times an item
                                        // factor of 1, so 15 is added.
                                        bilansSurowcaML += sztukWyminagane;
                                    }


                                    #endregion


                                    #region Przydział
                                    // Allocations with status Usuniety are ignored; all others are
                                    // checked by the production condition that follows.
                                    foreach (Przydział przydzial in
                                        pozycja.Przydziały.Where(p => p.StatusPrzydzialu != StatusPrzydzialu.Usuniety)
                                    )
                                    {

                                        #region Gotowe i Do Akceptacji

                                        
                                        // Only allocations with no production yet, or with
                                        // production awaiting acceptance, still need material.
                                        // Allocations whose production is in any other state add
                                        // nothing.
                                        if ((przydzial.Produkcja == null ||//produkcja nie wskazana
                                            przydzial.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji)
                                        )
                                        {
                                            // Converted below with the same formula as the
                                            // unallocated need.
                                            decimal ilosc_Przydzial_Jm = przydzial.Ilosc;
                                                                                        
                                            
                                            //PRZELICZENIE _surowca_, POTRZEBNEJ LICZBY SZTUK W JEDNOSTKE TOWARU GŁÓWNEGO;
                                            decimal sztukprzydzial =ilosc_Przydzial_Jm / towarSurowcaBaGe.PrzelicznikJm* skladnikKompletu.Ilosc*towarGT.PrzelicznikJm;


                                            // Stays 0 unless the norm, or the manual preparation
                                            // type when there is no norm, is one of the four
                                            // Wymaga variants.
                                            decimal ilosc_wydan_AUTO_ML = 0;

                                            //Ilosc wydań AUTO, gdy wczeniej wydano automatycznie
                                            if ((pozycja.NormaProdukcji != null &&
                                                (pozycja.NormaProdukcji.RodzajPrzygotowania ==
                                                 RodzajPrzygotowania.Wymaga ||
                                                 pozycja.NormaProdukcji.RodzajPrzygotowania ==
                                                 RodzajPrzygotowania.WymagaProste ||
                                                 pozycja.NormaProdukcji.RodzajPrzygotowania ==
                                                 RodzajPrzygotowania.WymagaBezMM ||
                                                 pozycja.NormaProdukcji.RodzajPrzygotowania ==
                                                 RodzajPrzygotowania.WymagaProsteBezMM)) ||
                                                (pozycja.NormaProdukcji == null &&
                                                (pozycja.RodzajPrzygotowania_z_reki ==
                                                 RodzajPrzygotowania.Wymaga ||
                                                 pozycja.RodzajPrzygotowania_z_reki ==
                                                 RodzajPrzygotowania.WymagaProste ||
                                                 pozycja.RodzajPrzygotowania_z_reki ==
                                                 RodzajPrzygotowania.WymagaBezMM ||
                                                 pozycja.RodzajPrzygotowania_z_reki ==
                                                 RodzajPrzygotowania.WymagaProsteBezMM))
                                            ) //to znaczy że wydano automatycznie i ilość trzeba pomniejszyć
                                            {


                                                // Sums this item's quantities on the allocation's
                                                // production issues and excess production issues.
                                                ilosc_wydan_AUTO_ML =
                                                    przydzial.RuchyMagazynowe.Where(r =>
                                                            r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję ||
                                                            r.Rodzaj ==
                                                            RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję
                                                        )
                                                        .SelectMany(p => p.PozycjeRuchuMagazynowego)
                                                        .Where(p => p.Id_tw == ((IEncja) towarGT).Id)
                                                        .Sum(p => (decimal) p.Ilosc);


                                                // Returns from production of the same item are
                                                // subtracted, so the value is the net amount already
                                                // issued automatically. It can go negative if more
                                                // came back than went out.
                                                ilosc_wydan_AUTO_ML -=
                                                    przydzial.RuchyMagazynowe.Where(r =>
                                                            r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji
                                                        )
                                                        .SelectMany(p => p.PozycjeRuchuMagazynowego)
                                                        .Where(p => p.Id_tw == ((IEncja) towarGT).Id)
                                                        .Sum(p => (decimal) p.Ilosc);


                                            }

                                            // Mass-element path: the item carries the mass-element
                                            // feature and the allocation's station accepts it.
                                            // Single throws if the station id is not among the
                                            // loaded stations, and the catch block then logs it.
                                            if (towarGT.Cechy.Any(c => c.CechaTowaru_Id == cechaMasowaId) &&
                                                stanowiska.Single(s => s.Id == przydzial.StanowiskoPracownika_Id)
                                                    .CzyPasujeMUElementMasowy(((IEncja) towarGT).Id, masoweNautralne)
                                            )
                                            {
                                                // With ignorujMasowki the whole converted allocation
                                                // quantity goes to the in-production balance.
                                                // Automatic issues and station stock are not
                                                // considered.
                                                if (ignorujMasowki)
                                                {
                                                    bilansSurowcaMasowegoML += sztukprzydzial;
                                                }
                                                else
                                                {
                                                    // Station stock is used only if the station holds a
                                                    // row for this item; otherwise the need minus
                                                    // automatic issues goes to the entry warehouse.
                                                    if (stanowiska.Single(s => s.Id == przydzial.StanowiskoPracownika_Id)
                                                            .StanyMagazynowe.Count(s => s.Id_tw == ((IEncja) towarGT).Id) > 0)
                                                    {

                                                        // If the station has several rows for the item, only
                                                        // the first one is drawn from.
                                                        StanMagazynowyStanowiska stan =
                                                            stanowiska.Single(s =>
                                                                    s.Id == przydzial.StanowiskoPracownika_Id)
                                                                .StanyMagazynowe.First(s => s.Id_tw == ((IEncja) towarGT).Id);

                                                        // Once automatic issues cover the whole allocation,
                                                        // the Math.Max in the else branch adds 0.
                                                        if (sztukprzydzial - ilosc_wydan_AUTO_ML > 0)
                                                        {

                                                            // Example: sztukprzydzial 12 and automatic issues 4
                                                            // leave 8. With station stock 10 the stock drops to
                                                            // 2 and nothing is added.
                                                            if (sztukprzydzial - ilosc_wydan_AUTO_ML <= stan.Ilosc)
                                                            {
                                                                // Decreasing the shared station row means later
                                                                // allocations from the same station see only the
                                                                // remaining stock.
                                                                stan.Ilosc -= sztukprzydzial - ilosc_wydan_AUTO_ML;
                                                                bilansSurowcaML += 0;
                                                            }
                                                            else
                                                            {
                                                                // Example: 12 needed, 4 issued automatically and 5
                                                                // in station stock add 12 - (4 + 5) = 3 to the
                                                                // entry-warehouse balance.
                                                                bilansSurowcaML +=
                                                                    Math.Max(0, sztukprzydzial -
                                                                                (ilosc_wydan_AUTO_ML + stan.Ilosc));
                                                                // The station row is used up completely, so later
                                                                // allocations from the same station draw nothing
                                                                // from it.
                                                                stan.Ilosc = 0;
                                                            }

                                                        }
                                                        else
                                                            bilansSurowcaML += Math.Max(0,
                                                                sztukprzydzial - ilosc_wydan_AUTO_ML);

                                                        
                                                    }
                                                    else
                                                        bilansSurowcaML +=
                                                            Math.Max(0, sztukprzydzial - ilosc_wydan_AUTO_ML);
                                                }

                                            }
                                            else
                                                bilansSurowcaML += Math.Max(0, sztukprzydzial - ilosc_wydan_AUTO_ML);

                                        }

                                        #endregion

                                    }
                                    #endregion

                                    #endregion

                                    #endregion

                                    


                                    
                                }//skaldnikiPozycji foreach konczymy

                                #region Aktualizacja deficytu w magazynie wejscia i w produkcji

                                // Adds the position's regular balance to this item's
                                // entry-warehouse deficit. An entry for a warehouse outside the
                                // reservation set is created here if it is missing.
                                if (deficytDostepnego.Any(x => x.Item1.Id == towarGT.Id && x.Item3 == magId))
                                    deficytDostepnego.Single(x => x.Item1.Id == towarGT.Id && x.Item3 == magId)
                                        .Item4 += bilansSurowcaML;
                                else
                                    deficytDostepnego.Add(new Tuple2<ITowarERP, RodzajTowaruERP, int, decimal>(
                                        towarGT, towarGT.Rodzaj, magId, bilansSurowcaML));

                                // Same for the in-production warehouse with the mass-element
                                // balance, which is 0 unless ignorujMasowki sent mass quantities
                                // there.
                                if (deficytDostepnego.Any(x => x.Item1.Id == towarGT.Id && x.Item3 == magId2))
                                    deficytDostepnego.Single(x => x.Item1.Id == towarGT.Id && x.Item3 == magId2)
                                        .Item4 += bilansSurowcaMasowegoML;
                                else
                                    deficytDostepnego.Add(new Tuple2<ITowarERP, RodzajTowaruERP, int, decimal>(
                                        towarGT, towarGT.Rodzaj, magId2, bilansSurowcaMasowegoML));

                                #endregion

                            }//foreach (PozycjaZlecenia pozycja in pozycjeZKompletami) konczymy

                        }

                    }
                    #endregion


                    // Reads the ERP's current reservations for every item in the deficit list
                    // across the reservation warehouses. Each result lists (warehouse, quantity)
                    // pairs per item id. A failed read or a null result falls through to the log
                    // below.
                    if (StanRezerwacjiERPtowaru(out Dictionary<int, List<Tuple2<int, decimal>>> lzp,
                        deficytDostepnego.Select(x => x.Item1.Id).ToArray(),
                        magazynyDoRezerwacji)
                        && lzp != null
                    )
                    {
                        // Each entry is (item id, warehouse id, reservation to write).
                        List<Tuple<int, int, decimal>> l = new List<Tuple<int, int, decimal>>();

                        #region Wyliczenie rezerwacji do zapisu

                        // One record is written per deficit entry, so every item and warehouse
                        // pair gets an explicit target value.
                        foreach (Tuple2<ITowarERP, RodzajTowaruERP, int, decimal> item in deficytDostepnego)
                        {
                            // Current reservation of this item in this entry's warehouse, or 0
                            // when the ERP returned nothing for the item.
                            decimal dostepne = lzp.TryGetValue(item.Item1.Id, out List<Tuple2<int, decimal>> lrz)
                                ? lrz.Where(x => x.Item1 == item.Item3).Sum(x => x.Item2)
                                : 0;

                            // With usunRezerwacje every record keeps only the current reservation
                            // and the calculated deficit is dropped.
                            if (!usunRezerwacje)
                            {
                                // && binds tighter than ||, so kits need komplety and raw
                                // materials or services need surowce. Types whose flag is off keep
                                // their current reservation.
                                if (komplety && item.Item2 == RodzajTowaruERP.Komplet ||
                                    surowce && (item.Item2 == RodzajTowaruERP.Surowiec ||
                                                item.Item2 == RodzajTowaruERP.Usluga))
                                {
                                    // Example: current 7 plus a deficit of 3 gives 10. A current 7
                                    // with a deficit of -9 is clamped to 0 rather than written as
                                    // -2.
                                    l.Add(new Tuple<int, int, decimal>(item.Item1.Id, item.Item3,
                                        Math.Max(0, dostepne + item.Item4)));
                                }
                                else
                                {
                                    // Used for types whose flag is off; the clamp only guards
                                    // against a negative current value.
                                    l.Add(new Tuple<int, int, decimal>(item.Item1.Id, item.Item3,
                                        Math.Max(0, dostepne)));
                                }
                            }
                            else
                                l.Add(new Tuple<int, int, decimal>(item.Item1.Id, item.Item3, Math.Max(0, dostepne)));
                        }

                        #endregion


                        // A failed write is logged and the method returns false.
                        if (!ZapiszRezerwacjeERP(l.ToArray()))
                        {
                            // The log carries zlecenieId, which is 0 when called without an order,
                            // so the failing call can be identified.
                            new LogSerwisowy(this, BazaMagazyn, BazaKadry, null)
                            {
                                Id = 0,
                                Data = CzasSerwera(false),
                                Nazwa =
                                    "SynchronizujRezerwacjeDoERP1",
                                Opis = "error ZapiszRezerwacjeERP " + zlecenieId,
                                Rodzaj = RodzajLoguSerwisowego
                                    .BladOgolny,
                                Serwisant = null,
                                Status =
                                    StatusLoguSerwisowego.Brak
                            }.Zapisz(this, false);
                            // Returns false after the log is saved; the reservations stay as the
                            // failed write left them.
                            return false;
                        }


                        


                        // Returned only after both the reservation read and the write succeed.
                        return true;
                    }
                    // Reached when the reservation state could not be read or came back null;
                    // nothing is written to the ERP.
                    new LogSerwisowy(this, BazaMagazyn, BazaKadry, null)
                    {
                        Id = 0,
                        Data = CzasSerwera(false),
                        Nazwa = "SynchronizujRezerwacjeDoERP",
                        Opis = "error StanRezerwacjiERPtowaru " + zlecenieId,
                        Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                        Serwisant = null,
                        Status = StatusLoguSerwisowego.Brak
                    }.Zapisz(this, false);
                    // Reports the failed reservation read to the caller.
                    return false;
                }
                else
                {
                    // Reached when the requested order or the active order list fails to load or
                    // is null.
                    new LogSerwisowy(this, BazaMagazyn, BazaKadry, null)
                    {
                        Id = 0,
                        Data = CzasSerwera(false),
                        Nazwa = "SynchronizujRezerwacjeDoERP",
                        Opis = "error Wczytaj / Wczytaj_WgAktywne " + zlecenieId,
                        Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                        Serwisant = null,
                        Status = StatusLoguSerwisowego.Brak
                    }.Zapisz(this, false);
                    // No reservations are calculated or written on this path.
                    return false;
                }

            }
            catch (Exception ex)
            {
                // The exception message is appended to zlecenieId in the description. The
                // exception itself is not rethrown, so callers see only false.
                new LogSerwisowy(this, BazaMagazyn, BazaKadry, null)
                {
                    Id = 0,
                    Data = CzasSerwera(false),
                    Nazwa = "SynchronizujRezerwacjeDoERP",
                    Opis = "error " + zlecenieId + " - " + ex.Message,
                    Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                    Serwisant = null,
                    Status = StatusLoguSerwisowego.Brak
                }.Zapisz(this, false);
                // Reports the caught exception as a failure to the caller.
                return false;
            }
        }

        #endregion







    }
}
