/*
 * Builds the data behind a supervisor's schedule view: active order items grouped three ways,
 * per-station assignments with estimated time blocks, approximate start times, and a check that
 * input stock covers an assignment's components. Loaded data is kept in per-instance dictionaries
 * created by the constructor, and the _Buffor object supplies stations, norms and stock.
 * Buffor_przydzialyStanowisk loads or refreshes a station's assignments and passes them to
 * OszacujPrzydzial in status order. OszacujPrzydzial writes Id -1 blocks and, unless fantomowy is
 * set, records the station's last assignment so the next estimate chains after it.
 * OszacujPrzydzialDodawany, OszacujPrzydzialyDodawaneStanowiska and OszacujPrzydzialEdytowany call
 * the loader first, so that chain is in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adWspolne;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    /// <summary>
    /// Every cache is an instance field, and the estimation methods edit the cached assignment
    /// objects in place. Every array handed out for a station therefore shares those objects.
    /// </summary>
    public class GeneratorBloczkow
    {
        /// <summary>
        /// Station whose order items the getter below loads. The constructor sets it, and any
        /// grouping method that receives a non-null station replaces it. The change persists into
        /// later calls that pass no station.
        /// </summary>
        private Stanowisko stanowiskoBrygadzisty;
		/// <summary>
		/// Created once in the constructor and never replaced. Supplies stations by Id through
		/// GetStanowisko, along with their shift workers, machine states and stock. It is cleared
		/// through WyczyscBufory when a station is reloaded with odNowa.
		/// </summary>
		public _Buffor buffor { get; private set; }
        /// <summary>
        /// Backing array for the order-item getter. Item1 is the text key used by
        /// AktywneZleceniaWgZlecenia, Item2 the date grouped by AktywneZleceniaWgTerminu, and Item3
        /// the order item whose IdTw_Sub selects the product. Item4 to Item6 are passed on, and two
        /// of the groupings also compute Item4 minus Item5.
        /// </summary>
        private Tuple<string, DateTime, PozycjaZlecenia, decimal, decimal, decimal>[] buffor_pozycjeZleceniaBrygadzisty;
        /// <summary>
        /// Reloads into the existing array on every read. Setting the field to null forces a fresh
        /// load in the group methods.
        /// </summary>
        private Tuple<string, DateTime, PozycjaZlecenia, decimal, decimal, decimal>[] Buffor_pozycjeZleceniaBrygadzisty { get {
                // The load is filtered to StatusZlecenia.Aktywne and to whatever station
                // stanowiskoBrygadzisty holds at the moment of the read. Each grouping method
                // therefore swaps the station in first, then reads the property once and keeps the
                // result in a local.
                PozycjaZlecenia.Wczytaj_WgStatusNieanulowaneStanowiskaBrygadzisty(ref buffor_pozycjeZleceniaBrygadzisty, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, StatusZlecenia.Aktywne, stanowiskoBrygadzisty);
                return buffor_pozycjeZleceniaBrygadzisty;
            } }
        /// <summary>
        /// Product cache keyed by product Id. The grouping methods fill it in bulk, and
        /// Buffor_towary fills it one Id at a time. When this dictionary is empty, the bulk path
        /// replaces it with a whole new dictionary.
        /// </summary>
        private Dictionary<int, ITowarERP> buffor_towary;
        /// <summary>
        /// Fetches a product on demand and caches it. A failed fetch is not cached, so the next
        /// call retries, and null is returned.
        /// </summary>
        public ITowarERP Buffor_towary(int idTw)
        {
            // The first test decides whether to fetch. The second test, after the fetch, tells a
            // product that is now cached from one whose fetch failed, without a separate flag.
            if (!buffor_towary.ContainsKey(idTw))
            {
                string error; ITowarERP towar;
                // The error text from the warehouse call is discarded. Only the boolean result
                // decides whether the product is stored.
                if (Program.BazaMagazyn.Towary.PobierzTowar(out towar, out error, idTw))
                    buffor_towary.Add(idTw, towar);
            }

            if (!buffor_towary.ContainsKey(idTw)) return null;
            else return buffor_towary[idTw];
        }

        /// <summary>
        /// Station list for the user's role, cached on first use.
        /// </summary>
        private Stanowisko[] buffor_stanowiska;
        /// <summary>
        /// Filled once per instance from the user's role. Later calls return the first result even
        /// for another user or station. A role matched by none of the branches leaves it null.
        /// </summary>
        public Stanowisko[] Buffor_Stanowiska(Uzytkownik uzytkownik, Stanowisko stanowisko)
        {
            // Only a null field starts loading. Once any array is stored, both arguments are
            // ignored on later calls.
            if (buffor_stanowiska == null)
            {
                // Kierownik and Pracownik are in this list too. They first receive the Szef list,
                // and their own branch below then replaces it. Szef and Brygadzista keep the Szef
                // list.
                if (uzytkownik.Rola == Rola.Szef || uzytkownik.Rola == Rola.Pracownik || uzytkownik.Rola == Rola.Brygadzista || uzytkownik.Rola == Rola.Kierownik)
                    Program.BazaProdukcji.PobierzStanowiskaDlaSzefa2(out buffor_stanowiska);
                // Overwrites the Szef list. stanowisko is read only in this branch and the next
                // one, so it may be null for Szef and Brygadzista.
                if (uzytkownik.Rola == Rola.Kierownik)
                    Program.BazaProdukcji.PobierzStanowiskaDlaKierownika2(out buffor_stanowiska, stanowisko.Id);
                // Pracownik gets the list loaded for a Brygadzista station, keyed by the passed
                // station's Id. It replaces the Szef list loaded above.
                if (uzytkownik.Rola == Rola.Pracownik)
                    Program.BazaProdukcji.PobierzStanowiskaDlaBrygadzisty2(out buffor_stanowiska, stanowisko.Id);
            }
            return buffor_stanowiska;
        }

        /// <summary>
        /// Maps a station Id to the assignment whose latest block ends the station's estimate
        /// chain. OszacujPrzydzial reads it to pick the next start time and shift, and writes it
        /// after each non-fantom estimate. The station loader and the end-date method remove
        /// entries so that a chain restarts.
        /// </summary>
        private Dictionary<int, Przydział> buffor_stanowiskoOstatniPrzydzial;
        /// <summary>
        /// Maps a station Id to the list of that station's assignment objects. OszacujPrzydzial
        /// edits these objects in place, so the arrays handed out by the loader share them.
        /// </summary>
        private Dictionary<int, List<Przydział>> buffor_przydzialyStanowisk;
        /// <summary>
        /// Returns the station's assignments with estimated blocks, loading and caching them per
        /// station on the first call. odNowa discards the station's cache and the shared buffers.
        /// p1/p2 replace cached copies with the same Id and re-estimate the whole station. On any
        /// estimation failure, error is true, an empty array is returned and nothing is saved.
        /// </summary>
        public Przydział[] Buffor_przydzialyStanowisk(out bool error, int idStanowiskaPracownika, bool odNowa, Przydział p1, Przydział p2,System.Windows.Forms.Form okno)
        {
            // WyczyscBufory runs on every odNowa call, even for a station that was never cached,
            // and before the station's own entries are dropped.
            if (odNowa) buffor.WyczyscBufory(false, false);
            // With both entries gone, the cached branch below is skipped, and the first-load
            // branch rebuilds the station from the database.
            if (odNowa && buffor_przydzialyStanowisk.ContainsKey(idStanowiskaPracownika)) buffor_przydzialyStanowisk.Remove(idStanowiskaPracownika);
            if (odNowa && buffor_stanowiskoOstatniPrzydzial.ContainsKey(idStanowiskaPracownika)) buffor_stanowiskoOstatniPrzydzial.Remove(idStanowiskaPracownika);

            // Collects the assignments whose estimates are written at the end. Only the first
            // three status loops of each branch add to it.
            List<Przydział> wczesniej_przeliczone = new List<Przydział>();
            // Re-estimation of an already cached station.
            if ((p1!=null || p2!=null) && buffor_przydzialyStanowisk.ContainsKey(idStanowiskaPracownika))
            {
                // Matching by Id drops the cached copy of an edited assignment, even when the
                // passed object is a different instance with the same Id.
                if (p1 != null) buffor_przydzialyStanowisk[idStanowiskaPracownika].RemoveAll(p=>p.Id==p1.Id);
                // p2 is handled like p1. If both carry the same Id, the cached copy is removed and
                // both objects are then appended.
                if (p2 != null) buffor_przydzialyStanowisk[idStanowiskaPracownika].RemoveAll(p => p.Id == p2.Id);

                // p1 and p2 are appended only after this loop, so any Id -1 blocks they already
                // carry stay on them.
                foreach (var jedenPrzydzial in buffor_przydzialyStanowisk[idStanowiskaPracownika])
                {
                    // Drop the Id -1 blocks from earlier estimates. Otherwise, a new pass would
                    // add blocks on top of them and count their time as already worked.
                    jedenPrzydzial.Bloczki.RemoveAll(b => b.Id == -1);
                }

                if (buffor_stanowiskoOstatniPrzydzial.ContainsKey(idStanowiskaPracownika)) 
                {
                    // Clear the chain start, so the first assignment is placed from the server
                    // time again rather than after its own old estimate.
                    buffor_stanowiskoOstatniPrzydzial.Remove(idStanowiskaPracownika);
                }

                // Appended at the end of the list. The loops below order by NumerPorzadkowy, so
                // list position affects only the order of the returned array.
                if (p1 != null) buffor_przydzialyStanowisk[idStanowiskaPracownika].Add(p1);
                if (p2 != null) buffor_przydzialyStanowisk[idStanowiskaPracownika].Add(p2);

                // The initial machine state comes from the station at server time. Each estimated
                // assignment then hands over the part before '-' of its norm's machine state.
                // Example: "A - B" becomes "A". Without a norm, an empty string is handed over,
                // which turns off the match test for the next assignment.
                string stanMaszyny = buffor.GetStanowisko(idStanowiskaPracownika).StanMaszyny(Program.BazaProdukcji.CzasSerwera());

                // Order matters: completed, then cancelled, then active assignments, each by
                // NumerPorzadkowy. Each group continues the time chain left by the previous one.
                foreach (var przydzial in buffor_przydzialyStanowisk[idStanowiskaPracownika].Where(p => p.StatusPrzydzialu == StatusPrzydzialu.Zakończone).OrderBy(p => p.NumerPorzadkowy))
                {
                    // On failure the method returns at once. Assignments estimated before this one
                    // keep their new blocks in the cache, later ones keep what they had, and the
                    // save call is skipped.
                    if (!OszacujPrzydzial(przydzial, false, stanMaszyny)) { error = true; return new Przydział[0]; }
                    wczesniej_przeliczone.Add(przydzial);
                    // A norm state with no '-' is handed on whole, trimmed. Example: " X " becomes
                    // "X".
                    stanMaszyny = przydzial.NormaProdukcji != null ? przydzial.NormaProdukcji.StanMaszyny.Split('-')[0].Trim() : "";
                }
                // Cancelled assignments chain on from the last completed one, so their blocks are
                // placed after those of the completed group.
                foreach (var przydzial in buffor_przydzialyStanowisk[idStanowiskaPracownika].Where(p => p.StatusPrzydzialu == StatusPrzydzialu.ZakonczonyAnulowany).OrderBy(p => p.NumerPorzadkowy))
                {
                    if (!OszacujPrzydzial(przydzial, false, stanMaszyny)) { error = true; return new Przydział[0]; }
                    wczesniej_przeliczone.Add(przydzial);
                    stanMaszyny = przydzial.NormaProdukcji != null ? przydzial.NormaProdukcji.StanMaszyny.Split('-')[0].Trim() : "";
                }
                // The active group covers three statuses, W_tolku, Akord_W_toku and Spauzowane,
                // which are estimated together in one NumerPorzadkowy order.
                foreach (var przydzial in buffor_przydzialyStanowisk[idStanowiskaPracownika].Where(p => p.StatusPrzydzialu == StatusPrzydzialu.W_tolku || p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku || p.StatusPrzydzialu == StatusPrzydzialu.Spauzowane).OrderBy(p => p.NumerPorzadkowy))
                {
                    if (!OszacujPrzydzial(przydzial, false, stanMaszyny)) { error = true; return new Przydział[0]; }
                    wczesniej_przeliczone.Add(przydzial);
                    stanMaszyny = przydzial.NormaProdukcji != null ? przydzial.NormaProdukcji.StanMaszyny.Split('-')[0].Trim() : "";
                }

                // Ptlowany assignments get a fresh machine state from the station. They are not
                // added to wczesniej_przeliczone, so their estimates are not saved below.
                stanMaszyny = buffor.GetStanowisko(idStanowiskaPracownika).StanMaszyny(Program.BazaProdukcji.CzasSerwera());
                // Queued assignments chain on from the chain end left by the earlier groups, but
                // their machine state restarts from the station's current state.
                foreach (var przydzial in buffor_przydzialyStanowisk[idStanowiskaPracownika].Where(p => p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce).OrderBy(p => p.NumerPorzadkowy))
                {
                    if (!OszacujPrzydzial(przydzial, false, stanMaszyny)) { error = true; return new Przydział[0]; }
                    stanMaszyny = przydzial.NormaProdukcji != null ? przydzial.NormaProdukcji.StanMaszyny.Split('-')[0].Trim() : "";
                }
                // These three statuses were already estimated above. This pass runs them again in
                // one combined NumerPorzadkowy order, with the machine state and chain end left by
                // the queued loop. Akord_W_toku and Spauzowane are not part of it. The objects are
                // the ones already in wczesniej_przeliczone, so the save call sees the blocks this
                // pass leaves on them.
                foreach (var przydzial in buffor_przydzialyStanowisk[idStanowiskaPracownika].Where(p => p.StatusPrzydzialu == StatusPrzydzialu.ZakonczonyAnulowany || p.StatusPrzydzialu == StatusPrzydzialu.Zakończone || p.StatusPrzydzialu == StatusPrzydzialu.W_tolku).OrderBy(p => p.NumerPorzadkowy))
                {
                    if (!OszacujPrzydzial(przydzial, false, stanMaszyny)) { error = true; return new Przydział[0]; }
                    stanMaszyny = przydzial.NormaProdukcji != null ? przydzial.NormaProdukcji.StanMaszyny.Split('-')[0].Trim() : "";
                }
            }
            
            // Runs on first use of a station, after odNowa, and after
            // OszacujDateZakonczeniaPrzydzialu has dropped the station. After the cached branch
            // above the key is present, so this branch is skipped.
            if (!buffor_przydzialyStanowisk.ContainsKey(idStanowiskaPracownika))
            {
                // Only on first load: reorder each shift worker's blocks before reading the
                // assignments, so the estimate works on the reordered data.
                foreach (var pracownik in buffor.GetStanowisko(idStanowiskaPracownika).PracownicyZmian())
                {
                    // Called once per shift worker, with settings read at call time: the skip
                    // count IloscPrzeskokowUPracownika, the negation of TrybKolejkowyBezAutoPauzy,
                    // and TrybKolejkowyRozszczelniony. okno is passed through only to this call.
                    Program.BazaProdukcji.UporzadkujBloczkiPracownikaZBlokowaniem(pracownik.Id, Ustawienia.Handler.ParametryOgolne.IloscPrzeskokowUPracownika, okno, !Ustawienia.Handler.ParametryOgolne.TrybKolejkowyBezAutoPauzy, Ustawienia.Handler.ParametryOgolne.TrybKolejkowyRozszczelniony);
                }

                Przydział[] przydzialy = null;
                // The station buffer is passed to the loader here, while the brigade loader passes
                // null.
                Przydział.Wczytaj_WgStanowiskoPracownikaAktywneZPozycjami(out przydzialy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, idStanowiskaPracownika, buffor);
                // Cached before estimation. The Ptlowany loops below read the assignments back
                // from the cache.
                buffor_przydzialyStanowisk.Add(idStanowiskaPracownika, new List<Przydział>(przydzialy));

                string stanMaszyny = buffor.GetStanowisko(idStanowiskaPracownika).StanMaszyny(Program.BazaProdukcji.CzasSerwera());
                // The first-load loops read the freshly loaded array. It holds the same objects as
                // the cache list added above, so estimating through either one edits both.
                foreach (var przydzial in przydzialy.Where(p => p.StatusPrzydzialu == StatusPrzydzialu.Zakończone).OrderBy(p => p.NumerPorzadkowy))
                {
                    if (!OszacujPrzydzial(przydzial, false, stanMaszyny)) { error = true; return new Przydział[0]; }
                    wczesniej_przeliczone.Add(przydzial);
                    stanMaszyny = przydzial.NormaProdukcji != null ? przydzial.NormaProdukcji.StanMaszyny.Split('-')[0].Trim() : "";
                }

                foreach (var przydzial in przydzialy.Where(p => p.StatusPrzydzialu == StatusPrzydzialu.ZakonczonyAnulowany).OrderBy(p => p.NumerPorzadkowy))
                {
                    if (!OszacujPrzydzial(przydzial, false, stanMaszyny)) { error = true; return new Przydział[0]; }
                    wczesniej_przeliczone.Add(przydzial);
                    stanMaszyny = przydzial.NormaProdukcji != null ? przydzial.NormaProdukcji.StanMaszyny.Split('-')[0].Trim() : "";
                }

                foreach (var przydzial in przydzialy.Where(p => p.StatusPrzydzialu == StatusPrzydzialu.W_tolku || p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku || p.StatusPrzydzialu == StatusPrzydzialu.Spauzowane).OrderBy(p => p.NumerPorzadkowy))
                {
                    if (!OszacujPrzydzial(przydzial, false, stanMaszyny)) { error = true; return new Przydział[0]; }
                    wczesniej_przeliczone.Add(przydzial);
                    stanMaszyny = przydzial.NormaProdukcji != null ? przydzial.NormaProdukcji.StanMaszyny.Split('-')[0].Trim() : "";
                }

                stanMaszyny = buffor.GetStanowisko(idStanowiskaPracownika).StanMaszyny(Program.BazaProdukcji.CzasSerwera());
                // From here on, the cache list is read instead of the local array. Both hold the
                // same assignment objects.
                foreach (var przydzial in buffor_przydzialyStanowisk[idStanowiskaPracownika].Where(p => p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce).OrderBy(p => p.NumerPorzadkowy))
                {
                    if (!OszacujPrzydzial(przydzial, false, stanMaszyny)) { error = true; return new Przydział[0]; }
                    stanMaszyny = przydzial.NormaProdukcji != null ? przydzial.NormaProdukcji.StanMaszyny.Split('-')[0].Trim() : "";
                }
                // The same second pass over completed, cancelled and in-progress assignments as in
                // the cached branch, continuing after the queued ones.
                foreach (var przydzial in buffor_przydzialyStanowisk[idStanowiskaPracownika].Where(p => p.StatusPrzydzialu == StatusPrzydzialu.ZakonczonyAnulowany || p.StatusPrzydzialu == StatusPrzydzialu.Zakończone || p.StatusPrzydzialu == StatusPrzydzialu.W_tolku).OrderBy(p => p.NumerPorzadkowy))
                {
                    if (!OszacujPrzydzial(przydzial, false, stanMaszyny)) { error = true; return new Przydział[0]; }
                    stanMaszyny = przydzial.NormaProdukcji != null ? przydzial.NormaProdukcji.StanMaszyny.Split('-')[0].Trim() : "";
                }
            }
            
            // error is assigned on every return path. false is reached only when each estimate in
            // the branch taken succeeded.
            error = false; 
            // Only completed, cancelled and active assignments have their estimates saved.
            Program.BazaProdukcji.ZapiszTylkoEstymacjePrzydzialow(wczesniej_przeliczone.ToArray());
            // Returns a new array over the cached list, in load order, with any replaced
            // assignments at the end. Statuses outside the groups above are returned without being
            // estimated.
            return buffor_przydzialyStanowisk[idStanowiskaPracownika].ToArray();
        }

        /// <summary>
        /// Maps a brigade station Id to its assignments. Kept apart from the worker-station cache,
        /// and the estimation chain never touches it.
        /// </summary>
        private Dictionary<int, List<Przydział>> buffor_przydzialyBrygad;
        /// <summary>
        /// Brigade assignments get no estimation here. They are loaded and cached per brigade
        /// station, p1/p2 replace copies by Id, and cached assignments with SzacowanaDataDo set are
        /// saved.
        /// </summary>
        public Przydział[] Buffor_przydzialyBrygad(out bool error, int idStanowiskaBrygady, bool odNowa = false, Przydział p1 = null, Przydział p2 = null)
        {
            // odNowa here only drops the brigade entry. The shared buffer is not cleared.
            if (odNowa && buffor_przydzialyBrygad.ContainsKey(idStanowiskaBrygady)) buffor_przydzialyBrygad.Remove(idStanowiskaBrygady);
            // Replacement happens only for a brigade that is already cached. For an uncached
            // brigade the passed objects are ignored and the fresh load below is used.
            if ((p1 != null || p2 != null) && buffor_przydzialyBrygad.ContainsKey(idStanowiskaBrygady))
            {
                if (p1 != null) buffor_przydzialyBrygad[idStanowiskaBrygady].RemoveAll(p => p.Id == p1.Id);
                if (p2 != null) buffor_przydzialyBrygad[idStanowiskaBrygady].RemoveAll(p => p.Id == p2.Id);
                if (p1 != null) buffor_przydzialyBrygad[idStanowiskaBrygady].Add(p1);
                if (p2 != null) buffor_przydzialyBrygad[idStanowiskaBrygady].Add(p2);
            }

            if (!buffor_przydzialyBrygad.ContainsKey(idStanowiskaBrygady))
            {
                Przydział[] przydzialy = null;
                // No station buffer is passed for brigades.
                Przydział.Wczytaj_WgStanowiskoPracownikaAktywneZPozycjami(out przydzialy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, idStanowiskaBrygady, null);
                buffor_przydzialyBrygad.Add(idStanowiskaBrygady, new List<Przydział>(przydzialy));
            }
            // The save runs on every call, with the cached assignments that carry an estimated end
            // date, whether or not anything changed.
            Program.BazaProdukcji.ZapiszTylkoEstymacjePrzydzialow(buffor_przydzialyBrygad[idStanowiskaBrygady].Where(x => x.SzacowanaDataDo.HasValue || x.SzacowanaDataDo.HasValue).ToArray());
            // No path in this method sets error to true.
            error = false;
            return buffor_przydzialyBrygad[idStanowiskaBrygady].ToArray();
        }

        /// <summary>
        /// Worker cache by Id. Buffor_pracownik fills it, and the working-day cache reads it.
        /// </summary>
        private Dictionary<int, Pracownik> buffor_pracownik;
        /// <summary>
        /// Workers are cached by Id. Id 0 means no worker and returns null.
        /// </summary>
        private Pracownik Buffor_pracownik(int idPracownika)
        {
            Pracownik pracownik = null;
            if (idPracownika != 0)
            {
                if (!buffor_pracownik.ContainsKey(idPracownika))
                {
                    // The loaded object is stored under the Id it carries, while the lookup below
                    // uses the requested Id.
                    Pracownik.Wczytaj(out pracownik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, idPracownika, false);
                    buffor_pracownik.Add(pracownik.Id, pracownik);
                }
                return buffor_pracownik[idPracownika];
            }
            return null;
        }
        /// <summary>
        /// The key is the worker Id with the date, time removed. The value is the working-day
        /// triple returned by Buffor_dzienPracyPracownika.
        /// </summary>
        private Dictionary<Tuple<int, DateTime>, Tuple<bool, DateTime, DateTime>> buffor_dzienPracyPracownika;
        /// <summary>
        /// Working hours are cached per worker and calendar date: Item1 whether the worker works
        /// that day, Item2 start, Item3 stop. Id 0 returns null.
        /// </summary>
        private Tuple<bool, DateTime, DateTime> Buffor_dzienPracyPracownika(int idPracownika, DateTime naDzien)
        {
            if (idPracownika != 0)
            {
                // naDzien.Date is used for every key, so 08:00 and 22:00 on the same day hit one
                // entry.
                if (!buffor_dzienPracyPracownika.ContainsKey(new Tuple<int, DateTime>(idPracownika, naDzien.Date)))
                {
                    Pracownik pracownik = Buffor_pracownik(idPracownika);
                    bool ma_praca; DateTime start; DateTime stop;
                    // The worker comes from the worker cache, so each worker is loaded once. The
                    // hours are then requested for the date alone.
                    pracownik.PobierzGodzinyPracy(out ma_praca, out start, out stop, naDzien.Date);
                    buffor_dzienPracyPracownika.Add(new Tuple<int, DateTime>(idPracownika, naDzien.Date), new Tuple<bool, DateTime, DateTime>(ma_praca, start, stop));
                }
                return buffor_dzienPracyPracownika[new Tuple<int, DateTime>(idPracownika, naDzien.Date)];
            }
            return null;
        }

        /// <summary>
        /// Lazily loaded. Setting null forces a reload on the next read.
        /// </summary>
        private Tuple2<int, int, decimal>[] przyblizoneCzasy;
        /// <summary>
        /// Loaded with RozdzielczoscNormyProdukcji as read at the first access. A later change of
        /// that setting takes effect only after the property is set to null.
        /// </summary>
        public Tuple2<int, int, decimal>[] PrzyblizoneCzasy
        {
            get
            {
                if (przyblizoneCzasy == null)
                {
                    // Passed by ref, so the loader writes the field directly.
                    Przydział.Wczytaj_PrzewidywalneCzasy(ref przyblizoneCzasy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji);
                }
                return przyblizoneCzasy;
            }
            set { przyblizoneCzasy = value; }
        }

        private Tuple2<int, int, decimal>[] przyblizoneCzasyKolejkowe;
        /// <summary>
        /// Same lazy pattern as PrzyblizoneCzasy, through the Wczytaj_PrzewidywalneCzasyKolejkowe
        /// overload that takes the norm resolution and yields decimal values.
        /// </summary>
        public Tuple2<int, int, decimal>[] PrzyblizoneCzasyKolejkowe
        {
            get
            {
                if (przyblizoneCzasyKolejkowe == null)
                {
                    Przydział.Wczytaj_PrzewidywalneCzasyKolejkowe(out przyblizoneCzasyKolejkowe, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji);
                }
                return przyblizoneCzasyKolejkowe;
            }
            set { przyblizoneCzasyKolejkowe = value; }
        }

        private Tuple2<int, int, DateTime, DateTime>[] przewidywalneCzasyKolejkowe;
        /// <summary>
        /// Date-valued variant. The overload without a resolution yields two DateTime values per
        /// entry instead of a decimal.
        /// </summary>
        public Tuple2<int, int, DateTime, DateTime>[] PrzewidywalneCzasyKolejkowe
        {
            get
            {
                if (przewidywalneCzasyKolejkowe == null)
                {
                    Przydział.Wczytaj_PrzewidywalneCzasyKolejkowe(out przewidywalneCzasyKolejkowe, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                }
                return przewidywalneCzasyKolejkowe;
            }
            set { przewidywalneCzasyKolejkowe = value; }
        }


        /// <summary>
        /// Created lazily inside PrzyblizonyCzasStartuDnia, not in the constructor.
        /// </summary>
        private Dictionary<int, DateTime> przyblizonyCzasStartuDnia;
        /// <summary>
        /// Earliest start today of piecework assignments in AktywnyAkordowy or ZakonczonyAkordowy.
        /// Only a found value is cached. Otherwise the current time is returned and the lookup is
        /// retried on the next call.
        /// </summary>
        public DateTime PrzyblizonyCzasStartuDnia(int Stanowisko_Id)
        {
            // This null check is the only initialisation of the dictionary.
            if (przyblizonyCzasStartuDnia == null) przyblizonyCzasStartuDnia = new Dictionary<int, DateTime>();

            if (przyblizonyCzasStartuDnia.ContainsKey(Stanowisko_Id))
                return przyblizonyCzasStartuDnia[Stanowisko_Id];
            else
            {
                Przydział[] przydzialy;
                // The load receives DateTime.Today as its date argument. All three conditions must
                // hold: the load succeeded, it returned an array, and at least one piecework
                // assignment has status Akord_W_toku or Zakończone.
                if (Przydział.Wczytaj_WgStanowiskaDataStartuOd(out przydzialy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Stanowisko_Id, DateTime.Today) && przydzialy != null && przydzialy.Where(p=>p.Akordowy && (p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku || p.StatusPrzydzialu == StatusPrzydzialu.Zakończone)).Count()>0)
                {
                    // The same filter picks the minimum DataStartu. Nothing in this class removes
                    // entries, so this value is returned for the rest of the instance's life, on
                    // later days as well.
                    przyblizonyCzasStartuDnia[Stanowisko_Id] = przydzialy.Where(p => p.Akordowy && (p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku || p.StatusPrzydzialu == StatusPrzydzialu.Zakończone)).Min(x=>x.DataStartu);
                    return przyblizonyCzasStartuDnia[Stanowisko_Id];
                }
                else return DateTime.Now;
            }
        }

        /// <summary>
        /// Non-piecework: now. Ptlowany: its own start. Other piecework: the latest norm end of the
        /// station's Ptlowany assignments, plus the norm times of earlier *Ptlowany assignments, by
        /// NumerPorzadkowy.
        /// </summary>
        public DateTime PrzyblizonyCzasStartuPrzydzialu(Przydział przydzial, System.Windows.Forms.Form okno)
        {
            DateTime przyblizonyCzasStartu;
            // Non-piecework assignments do not look at the station at all.
            if (!przydzial.Akordowy)
            {
                przyblizonyCzasStartu = DateTime.Now;
            }
            else
            {
                // Queued piecework uses its own recorded start.
                if (przydzial.StatusPrzydzialu == StatusPrzydzialu.W_kolejce)
                {
                    przyblizonyCzasStartu = przydzial.DataStartu;
                }
                else
                {
                    // Starts from now. The loop below can only move it later.
                    DateTime praca_do = DateTime.Now;
                    bool error;

                    // May trigger a full station load, estimation and save on first use. The error
                    // flag is not read, so after a failed estimate the loop runs over the empty
                    // array and praca_do stays at now.
                    foreach (var aktywny in Buffor_przydzialyStanowisk(out error, przydzial.StanowiskoPracownika_Id, false, null, null,okno).Where(p => p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce))
                    {
                        // Expected end of a queued assignment: its start plus the norm seconds for
                        // its machine state at start. Example: a start at 08:00 with 5400 s gives
                        // 09:30, which replaces praca_do if it is later than now.
                        DateTime m = aktywny.DataStartu.AddSeconds((double)aktywny.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, aktywny.StanMaszynyPrzyStarcie));
                        if (m > praca_do) praca_do = m;
                    }

                    // The second call finds the station cached, so it only runs the save with an
                    // empty list. Earlier assignments of these three statuses then add their norm
                    // time after the latest queued end.
                    foreach (var poprzedni in Buffor_przydzialyStanowisk(out error, przydzial.StanowiskoPracownika_Id, false, null, null,okno).Where(p => p.StatusPrzydzialu == StatusPrzydzialu.ZakonczonyAnulowany || p.StatusPrzydzialu == StatusPrzydzialu.Zakończone || p.StatusPrzydzialu == StatusPrzydzialu.W_tolku).OrderBy(p => p.NumerPorzadkowy))
                    {
                        // Reference comparison. The assignment must be the same instance as in the
                        // station cache, or all earlier ones are summed.
                        if (poprzedni == przydzial) break;
                        // This overload takes the assignment's PasujeStanMaszyny flag instead of a
                        // machine-state text. Example: praca_do at 09:30 and two earlier
                        // assignments of 600 s and 900 s give 09:55.
                        praca_do = praca_do.AddSeconds((double)poprzedni.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, poprzedni.PasujeStanMaszyny));
                    }

                    przyblizonyCzasStartu = praca_do;
                }
            }
            return przyblizonyCzasStartu;
        }

        /// <summary>
        /// The caches must exist before any Buffor_ method is used. The current production norms
        /// are loaded once here.
        /// </summary>
        public GeneratorBloczkow(Stanowisko _stanowiskoBrygadzisty)
        {
            // Kept for the order-item loader. The grouping methods can replace it later.
            stanowiskoBrygadzisty = _stanowiskoBrygadzisty;
            // The dictionaries start empty, so nothing is loaded until a method asks for it.
            buffor_towary = new Dictionary<int, ITowarERP>();
            buffor_przydzialyStanowisk = new Dictionary<int, List<Przydział>>();
            buffor_przydzialyBrygad = new Dictionary<int, List<Przydział>>();
            buffor_stanowiskoOstatniPrzydzial = new Dictionary<int, Przydział>();
            buffor_pracownik = new Dictionary<int, Pracownik>();
            buffor_dzienPracyPracownika = new Dictionary<Tuple<int, DateTime>, Tuple<bool, DateTime, DateTime>>();
            // The shared buffer gets the same three database handles as the rest of the class.
            buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            // Nothing in this class reloads the norms after this call.
            buffor.ZaladujNormyProdukcjiAktualneZPozycjami();
        }

        /// <summary>
        /// Tuple: Po Produktach, dostępne jednostki, jednostkiPrzydzielone, jednostkiDoPrzydzielenia
        /// </summary>
        public Dictionary<ITowarERP, List<Tuple<PozycjaZlecenia, DateTime, decimal, decimal, decimal, decimal>>> AktywneZleceniaWgTowaru(bool odNowa = false, Stanowisko _stanowiskoBrygadzisty = null)
        {
            // odNowa has two effects. The ref load below receives null instead of the previous
            // array, and products are bulk-fetched even when the product cache is not empty.
            if (odNowa)
            {
                buffor_pozycjeZleceniaBrygadzisty = null;
            }

            // A non-null station replaces the stored one for this call and every later call.
            if (_stanowiskoBrygadzisty != null) stanowiskoBrygadzisty = _stanowiskoBrygadzisty;

            // One read means one database load. The local keeps the result for the product fetch
            // and the grouping.
            var zleceniaBrygadzisty = Buffor_pozycjeZleceniaBrygadzisty;

            // Products are bulk-loaded on refresh or when the cache is empty. Existing entries are
            // kept and only missing Ids are added.
            if (odNowa || buffor_towary.Count == 0)
            {
                // One Id per distinct product across all loaded items, so a product shared by many
                // items is fetched once.
                int[] idTowarow = zleceniaBrygadzisty.Select(p => p.Item3.IdTw_Sub).Distinct().ToArray();
                // An empty item list skips the fetch entirely.
                if (idTowarow.Count() > 0)
                {                    
                    string error;
                    ITowarERP[] towary;
                    // When the bulk fetch fails, nothing is added, and the grouping below falls
                    // back to fetching each product through Buffor_towary.
                    if (Program.BazaMagazyn.Towary.PobierzTowary(out towary, out error, idTowarow))
                    {
                        if (buffor_towary.Count == 0)
                        {
                            // The cache is replaced by a new dictionary keyed by product Id.
                            // ToDictionary requires the returned products to have distinct Ids.
                            buffor_towary = towary.ToDictionary(x => x.Id, x => x);
                        }
                        else
                        {
                            // A non-empty cache keeps its existing product objects. odNowa adds
                            // missing Ids but does not replace products already cached.
                            foreach (var towar in towary)
                            {
                                if (!buffor_towary.ContainsKey(towar.Id))
                                {
                                    buffor_towary.Add(towar.Id, towar);
                                }
                            }
                        }
                    } 
                }
            }

            // Keys are product objects taken from the product cache, so one object per product Id
            // ends up as a key.
            Dictionary<ITowarERP, List<Tuple<PozycjaZlecenia, DateTime, decimal, decimal, decimal, decimal>>> aktywneZlecenia = new Dictionary<ITowarERP, List<Tuple<PozycjaZlecenia, DateTime, decimal, decimal, decimal, decimal>>>();

            foreach (var poz in zleceniaBrygadzisty)
            {
                // Keys are product objects, so grouping matches by Id rather than by reference.
                if (aktywneZlecenia.Keys.Count(t => t.Id == poz.Item3.IdTw_Sub) == 0)
                {
                    // An item whose product cannot be fetched is left out, and the next item of
                    // that product retries the fetch. Each entry's fifth value is Item4 minus
                    // Item5: for example, 10 and 4 give 6.
                    if (Buffor_towary(poz.Item3.IdTw_Sub) != null)
                        aktywneZlecenia.Add(Buffor_towary(poz.Item3.IdTw_Sub), new System.Collections.Generic.List<Tuple<PozycjaZlecenia, DateTime, decimal, decimal, decimal, decimal>> { new Tuple<PozycjaZlecenia, DateTime, decimal, decimal, decimal, decimal>(poz.Item3, poz.Item2, poz.Item4, poz.Item5, poz.Item4 - poz.Item5, poz.Item6) });
                }
                else aktywneZlecenia.SingleOrDefault(w => w.Key.Id == poz.Item3.IdTw_Sub).Value.Add(new Tuple<PozycjaZlecenia, DateTime, decimal, decimal, decimal, decimal>(poz.Item3, poz.Item2, poz.Item4, poz.Item5, poz.Item4 - poz.Item5, poz.Item6));
            }

            return aktywneZlecenia;
        }

        /// <summary>
        /// Groups by the date part of the due date. Items whose product is missing are still
        /// listed, with a null product.
        /// </summary>
        public Dictionary<DateTime, List<Tuple<PozycjaZlecenia, DateTime, ITowarERP, decimal, decimal, decimal, decimal>>> AktywneZleceniaWgTerminu(bool odNowa = false, Stanowisko _stanowiskoBrygadzisty = null)
        {
            // Same refresh, station and product-fetch steps as AktywneZleceniaWgTowaru.
            if (odNowa)
            {
                buffor_pozycjeZleceniaBrygadzisty = null;
            }

            if (_stanowiskoBrygadzisty != null) stanowiskoBrygadzisty = _stanowiskoBrygadzisty;

            var zleceniaBrygadzisty = Buffor_pozycjeZleceniaBrygadzisty;

            if (odNowa || buffor_towary.Count == 0)
            {
                int[] idTowarow = zleceniaBrygadzisty.Select(p => p.Item3.IdTw_Sub).Distinct().ToArray();
                if (idTowarow.Count() > 0)
                {
                    string error;
                    ITowarERP[] towary;
                    if (Program.BazaMagazyn.Towary.PobierzTowary(out towary, out error, idTowarow))
                    {
                        if (buffor_towary.Count == 0)
                        {
                            buffor_towary = towary.ToDictionary(x => x.Id, x => x);
                        }
                        else
                        {
                            foreach (var towar in towary)
                            {
                                if (!buffor_towary.ContainsKey(towar.Id))
                                {
                                    buffor_towary.Add(towar.Id, towar);
                                }
                            }
                        }
                    }
                }
            }

            Dictionary<DateTime, List<Tuple<PozycjaZlecenia, DateTime, ITowarERP, decimal, decimal, decimal, decimal>>> aktywneZlecenia = new Dictionary<DateTime, List<Tuple<PozycjaZlecenia, DateTime, ITowarERP, decimal, decimal, decimal, decimal>>>();

            foreach (var poz in zleceniaBrygadzisty)
            {
                // Keys are dates at midnight, so an item due at 10:00 and one due at 16:00 on the
                // same day share a key.
                if (aktywneZlecenia.Keys.Count(t => t == poz.Item2.Date) == 0)
                {
                    // Buffor_towary is called for each item. A product missing from the bulk fetch
                    // is therefore fetched on its own, and stays null in the tuple if that fetch
                    // fails too. The sixth value is Item4 minus Item5.
                    aktywneZlecenia.Add(poz.Item2.Date, new System.Collections.Generic.List<Tuple<PozycjaZlecenia, DateTime, ITowarERP, decimal, decimal, decimal, decimal>> { new Tuple<PozycjaZlecenia, DateTime, ITowarERP, decimal, decimal, decimal, decimal>(poz.Item3, poz.Item2, Buffor_towary(poz.Item3.IdTw_Sub), poz.Item4, poz.Item5, poz.Item4-poz.Item5, poz.Item6) });
                }
                else aktywneZlecenia.SingleOrDefault(t => t.Key == poz.Item2.Date).Value.Add(new Tuple<PozycjaZlecenia, DateTime, ITowarERP, decimal, decimal, decimal, decimal>(poz.Item3, poz.Item2, Buffor_towary(poz.Item3.IdTw_Sub), poz.Item4, poz.Item5, poz.Item4 - poz.Item5, poz.Item6));
            }

            return aktywneZlecenia;
        }

        /// <summary>
        /// Groups by Item1. Unlike the other two, the last values are the raw Item4, Item5 and
        /// Item6, with no difference computed.
        /// </summary>
        public Dictionary<string, List<Tuple<PozycjaZlecenia, string, DateTime, ITowarERP, decimal, decimal, decimal>>> AktywneZleceniaWgZlecenia(bool odNowa = false, Stanowisko _stanowiskoBrygadzisty = null)
        {
            // Same refresh, station and product-fetch steps as the other two groupings.
            if (odNowa)
            {
                buffor_pozycjeZleceniaBrygadzisty = null;
            }

            if (_stanowiskoBrygadzisty != null) stanowiskoBrygadzisty = _stanowiskoBrygadzisty;

            var zleceniaBrygadzisty = Buffor_pozycjeZleceniaBrygadzisty;

            if (odNowa || buffor_towary.Count == 0)
            {
                int[] idTowarow = zleceniaBrygadzisty.Select(p => p.Item3.IdTw_Sub).Distinct().ToArray();
                if (idTowarow.Count() > 0)
                {
                    string error;
                    ITowarERP[] towary;
                    if (Program.BazaMagazyn.Towary.PobierzTowary(out towary, out error, idTowarow))
                    {
                        if (buffor_towary.Count == 0)
                        {
                            buffor_towary = towary.ToDictionary(x => x.Id, x => x);
                        }
                        else
                        {
                            foreach (var towar in towary)
                            {
                                if (!buffor_towary.ContainsKey(towar.Id))
                                {
                                    buffor_towary.Add(towar.Id, towar);
                                }
                            }
                        }
                    }
                }
            }

            Dictionary<string, List<Tuple<PozycjaZlecenia, string, DateTime, ITowarERP, decimal, decimal, decimal>>> aktywneZlecenia = new Dictionary<string, List<Tuple<PozycjaZlecenia, string, DateTime, ITowarERP, decimal, decimal, decimal>>>();

            foreach (var poz in zleceniaBrygadzisty)
            {
                // Keys are the Item1 strings, compared with ordinal equality. Items with equal
                // Item1 share one list.
                if (aktywneZlecenia.Keys.Count(t => t == poz.Item1) == 0)
                {
                    // Tuple order here is: order item, Item1, Item2, product (which may be null),
                    // then Item4, Item5 and Item6 unchanged.
                    aktywneZlecenia.Add(poz.Item1, new System.Collections.Generic.List<Tuple<PozycjaZlecenia, string, DateTime, ITowarERP, decimal, decimal, decimal>> { new Tuple<PozycjaZlecenia, string, DateTime, ITowarERP, decimal, decimal, decimal>(poz.Item3, poz.Item1, poz.Item2, Buffor_towary(poz.Item3.IdTw_Sub), poz.Item4, poz.Item5, poz.Item6) });
                }
                else aktywneZlecenia.SingleOrDefault(t => t.Key == poz.Item1).Value.Add(new Tuple<PozycjaZlecenia, string, DateTime, ITowarERP, decimal, decimal, decimal>(poz.Item3, poz.Item1, poz.Item2, Buffor_towary(poz.Item3.IdTw_Sub), poz.Item4, poz.Item5, poz.Item6));
            }

            return aktywneZlecenia;
        }

        /// <summary>
        /// Estimates the time blocks of one assignment and writes them into its Bloczki. For a
        /// non-piecework assignment, the remaining standard time is laid over the shift calendar of
        /// the station's workers. A piecework assignment only gets PasujeStanMaszyny set and gets
        /// no blocks. Each block added here has Id -1 and status ZrealizowanyPlanowany. Returns
        /// false when 365 checked shift slots in a row have no working day, or when the date search
        /// goes past two years from today. Unless fantomowy is set, the assignment is then stored
        /// as the station's last assignment, so the next call for that station starts after its
        /// last block.
        /// </summary>
        private bool OszacujPrzydzial(Przydział przydzial, bool fantomowy=false, string stanMaszyny="")
        {
            // Non-piecework assignments get blocks. Piecework goes to the final else branch, which
            // only sets the machine-state flag.
            if (!przydzial.Akordowy)
            {
                // Estimation starts from the station's current shift unless the chain end below
                // overrides it.
                int zmiana = buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).AktualnaZmiana;
                // Server time is the earliest start. The chain can only move it later.
                DateTime _czasSerwera = Program.BazaProdukcji.CzasSerwera();

				// Chained estimation: if an earlier assignment of this station has already been
				// estimated, start no earlier than the end of its latest block, and continue on
				// that block's shift instead of the station's current shift.
				if (buffor_stanowiskoOstatniPrzydzial.ContainsKey(przydzial.StanowiskoPracownika_Id))
				{
					// A recorded assignment with no blocks leaves both the start time and the
					// shift unchanged.
					if (buffor_stanowiskoOstatniPrzydzial[przydzial.StanowiskoPracownika_Id].Bloczki.Count() > 0)
					{
						// Example: the last block ends at 13:00 and the server reports 11:00, so
						// estimation starts at 13:00. If the block ended at 09:00, 11:00 stays.
						if (buffor_stanowiskoOstatniPrzydzial[przydzial.StanowiskoPracownika_Id].Bloczki.OrderByDescending(b => b.Data_Do).First().Data_Do > _czasSerwera)
						{
							_czasSerwera = buffor_stanowiskoOstatniPrzydzial[przydzial.StanowiskoPracownika_Id].Bloczki.OrderByDescending(b => b.Data_Do).First().Data_Do;
						}
						// The shift is taken from the latest block even when that block ends
						// before server time.
						zmiana = buffor_stanowiskoOstatniPrzydzial[przydzial.StanowiskoPracownika_Id].Bloczki.OrderByDescending(b => b.Data_Do).First().zmiana;
					}
				}

				// An open (Otwarty) block means work on the assignment has started and not
				// finished. The else branch handles assignments with no open block.
				if (przydzial.Bloczki.Any(b=>b.Status==StatusBloczka.Otwarty))
                {
                    // Total standard time in seconds for the machine state recorded at start. The
                    // check below only overwrites PasujeStanMaszyny when both states are
                    // non-empty, comparing the text before the first '-'.
                    decimal ile = przydzial.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, przydzial.StanMaszynyPrzyStarcie);
					// Example: "A - 1" and "A-2" both reduce to "A", so the flag becomes true. If
					// either text is empty or there is no norm, the flag keeps its earlier value.
					if (przydzial.StanMaszynyPrzyStarcie != "" && przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.StanMaszyny != "")
					{
						przydzial.PasujeStanMaszyny = przydzial.StanMaszynyPrzyStarcie.Split('-')[0].Trim() == przydzial.NormaProdukcji.StanMaszyny.Split('-')[0].Trim();
					}

					// Seconds already spent in finished blocks. This sum also includes any Id -1
					// blocks still on the assignment.
					decimal juz_odpracowane = (decimal)przydzial.Bloczki.Where(b => b.Status == StatusBloczka.Zamknięty).Sum(b => b.Data_Do.Subtract(b.Data_Od).TotalSeconds);
                    // Stays 0 when the worker does not work on the open block's date.
                    decimal ile_dzis_pracowal = 0;
                    // Worker of the current shift. Their working day on the date of the active
                    // block gives the window used below (Item1 works that day, Item2 start, Item3
                    // stop).
                    int pracownik_id = buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).PracownikZmiany(zmiana).Id;
					// Single requires exactly one AktywnyPlanowany block here; Any above only
					// guarantees at least one.
					DateTime data_aktywnego_bloczka = przydzial.Bloczki.Single(b => b.Status == StatusBloczka.Otwarty).Data_Od;
					// Looked up for the open block's calendar date, not the server date, through
					// the per-day cache.
					var wymiar_czasu_pracy = Buffor_dzienPracyPracownika(pracownik_id, data_aktywnego_bloczka.Date);
                    if (wymiar_czasu_pracy.Item1)
                    {
                        // Time worked today runs from the active block's start up to the end of
                        // the working day, or up to the server time if the day has not ended yet.
                        if (wymiar_czasu_pracy.Item3 < _czasSerwera)
                        {
                            // The day is already over, so time is counted up to its end. Example:
                            // a block from 10:00, a day end of 14:00 and a server time of 15:00
                            // give 14400 s.
                            ile_dzis_pracowal = (decimal)wymiar_czasu_pracy.Item3.Subtract(przydzial.Bloczki.Single(b => b.Status == StatusBloczka.Otwarty).Data_Od).TotalSeconds;
                        }
                        else
                        {
                            // The day is still running, so time is counted up to server time.
                            // Example: a block from 10:00 and a server time of 12:00 give 7200 s.
                            ile_dzis_pracowal = (decimal)_czasSerwera.Subtract(przydzial.Bloczki.Single(b => b.Status == StatusBloczka.Otwarty).Data_Od).TotalSeconds;
                        }
                    }

                    // Already covered by finished plus today's work. Example: norm 3600 s, 1800 s
                    // finished, 2000 s today, 3800 >= 3600. The active block then ends at the
                    // earlier of day end and server time.
                    if (ile <= juz_odpracowane + ile_dzis_pracowal)
                    {
                        // The open block keeps its Otwarty status. Only its end and shift are set.
                        przydzial.Bloczki.Single(b => b.Status == StatusBloczka.Otwarty).Data_Do = wymiar_czasu_pracy.Item3 < _czasSerwera ? wymiar_czasu_pracy.Item3 : _czasSerwera;
                        przydzial.Bloczki.Single(b => b.Status == StatusBloczka.Otwarty).zmiana = zmiana;
                        // A fantomowy call leaves the chain untouched, so a preview estimate does
                        // not move the start of the station's next assignment.
                        if (!fantomowy)
                        {
                            if (!buffor_stanowiskoOstatniPrzydzial.ContainsKey(przydzial.StanowiskoPracownika_Id)) buffor_stanowiskoOstatniPrzydzial.Add(przydzial.StanowiskoPracownika_Id, przydzial);
                            else buffor_stanowiskoOstatniPrzydzial[przydzial.StanowiskoPracownika_Id] = przydzial;
                        }
                        return true;
                    }
                    else
                    {
                        // Repeats the earlier test. A non-working date goes to the search branch
                        // further down.
                        if (wymiar_czasu_pracy.Item1)
                        {
							// The rest fits before today's end. Example: active block from 10:00,
							// norm 7200 s, 1800 s finished, so it ends at 11:30.
							if (((decimal)wymiar_czasu_pracy.Item3.Subtract(przydzial.Bloczki.Single(b => b.Status == StatusBloczka.Otwarty).Data_Od).TotalSeconds) >= ile - juz_odpracowane)
							{
								// bl and the Single on the next line refer to the same open block.
								var bl = przydzial.Bloczki.Single(b => b.Status == StatusBloczka.Otwarty);
								DateTime data_aktywnego_bloczka2 = przydzial.Bloczki.Single(b => b.Status == StatusBloczka.Otwarty).Data_Od;
								bl.Data_Do = data_aktywnego_bloczka2.AddSeconds((double)(ile - juz_odpracowane));
								przydzial.Bloczki.Single(b => b.Status == StatusBloczka.Otwarty).zmiana = zmiana;
								if (!fantomowy)
								{
									if (!buffor_stanowiskoOstatniPrzydzial.ContainsKey(przydzial.StanowiskoPracownika_Id)) buffor_stanowiskoOstatniPrzydzial.Add(przydzial.StanowiskoPracownika_Id, przydzial);
									else buffor_stanowiskoOstatniPrzydzial[przydzial.StanowiskoPracownika_Id] = przydzial;
								}
								return true;
							}
							else
							{
								// The rest does not fit today. The active block is stretched to
								// the day's end, and the remainder is laid over the following
								// shifts and days.
								var bloczek=przydzial.Bloczki.Single(b => b.Status == StatusBloczka.Otwarty);
								// The open block now ends at the day's end, and its time counts
								// toward the loop condition below.
								bloczek.Data_Do = wymiar_czasu_pracy.Item3;
								bloczek.zmiana = zmiana;

								// The next calendar day after the open block's end. Example: an
								// end at 16:00 gives midnight of the following day as the first
								// date checked.
								DateTime nast_dzien = przydzial.Bloczki.Single(b => b.Status == StatusBloczka.Otwarty).Data_Do;
                                nast_dzien = nast_dzien.AddDays(1);
                                DateTime data_sprawdzania = nast_dzien.Date;
								// Counts consecutive checked slots that have a worker but no
								// working day.
								int zabezpieczenie = 0;

								// The loop condition sums all blocks, including the stretched
								// active one. It stops once total block time reaches the norm.
								while ((decimal)przydzial.Bloczki.Sum(b=>b.Data_Do.Subtract(b.Data_Od).TotalSeconds)<ile)
								{
									// Walks the shifts of one day, starting from the current
									// zmiana. It returns to the outer loop either after the final
									// block or when the day's shifts run out.
									while (true)
									{
										// Shifts with no assigned worker are skipped and do not
										// count toward the limit.
										if (buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).PracownikZmiany(zmiana) != null)
										{
											var wymiar_czasu_pracy2 = Buffor_dzienPracyPracownika(buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).PracownikZmiany(zmiana).Id, data_sprawdzania.Date);
											if (wymiar_czasu_pracy2.Item1)
											{
                                                // The counter is reset on every working slot, so it
                                                // counts only consecutive non-working slots.
                                                zabezpieczenie = 0;
												// A remainder shorter than a whole shift produces
												// the final, shortened block. Example: 5000 s
												// remaining and an 08:00 to 16:00 window (28800 s)
												// give a block from 08:00 to 09:23:20.
												if (ile - (decimal)przydzial.Bloczki.Sum(b => b.Data_Do.Subtract(b.Data_Od).TotalSeconds) < (decimal)wymiar_czasu_pracy2.Item3.Subtract(wymiar_czasu_pracy2.Item2).TotalSeconds)
												{
													// The last block is rounded up to whole seconds and
													// is never shorter than 1 s. Example: 0.4 s
													// remaining gives a 1 s block.
													przydzial.Bloczki.Add(new Bloczek(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = -1, Data_Od = wymiar_czasu_pracy2.Item2, Data_Do = wymiar_czasu_pracy2.Item2.AddSeconds(Math.Max(Math.Ceiling((double)(ile - (decimal)przydzial.Bloczki.Sum(b => b.Data_Do.Subtract(b.Data_Od).TotalSeconds))), 1)), Przydzial = przydzial, Pracownik = buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).PracownikZmiany(zmiana), Status = StatusBloczka.Zamknięty, zmiana = zmiana });
													// Leaves the inner loop. The rounded-up final block
													// brings the total to at least ile, so the outer
													// loop stops too.
													break;
												}

												// The remainder fills this whole shift window, and
												// the walk moves on to the next shift of the same
												// day.
												przydzial.Bloczki.Add(new Bloczek(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = -1, Data_Od = wymiar_czasu_pracy2.Item2, Data_Do = wymiar_czasu_pracy2.Item3, Przydzial = przydzial, Pracownik = buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).PracownikZmiany(zmiana), Status = StatusBloczka.Zamknięty, zmiana = zmiana });
											}
											else
											{
												zabezpieczenie++;
												// 365 consecutive checked slots without a working
												// day end the estimate as failed.
												if (zabezpieczenie >= 365) return false;
											}
										}
										// Shifts are numbered from 0 to IloscZmian-1. Passing the
										// last shift moves to shift 0 of the next calendar day.
										zmiana++;
										// Example: with IloscZmian set to 3, the walk goes from
										// shift 2 back to shift 0 on the next date.
										if (zmiana >= Ustawienia.Handler.ParametryOgolne.IloscZmian)
										{
											zmiana = 0;
											nast_dzien = data_sprawdzania.AddDays(1);
											data_sprawdzania = nast_dzien.Date;
											break;
										}
									}
								}
								if (!fantomowy)
								{

									if (!buffor_stanowiskoOstatniPrzydzial.ContainsKey(przydzial.StanowiskoPracownika_Id)) buffor_stanowiskoOstatniPrzydzial.Add(przydzial.StanowiskoPracownika_Id, przydzial);
									else buffor_stanowiskoOstatniPrzydzial[przydzial.StanowiskoPracownika_Id] = przydzial;
								}
								return true;
							}
						}
                        else
                        {
                            // The worker has no working day at the active block's date. Advance
                            // shift by shift until a slot's working day contains the server time,
                            // or until the shift count wraps to the next day.
                            DateTime data_sprawdzania = przydzial.Bloczki.Single(b => b.Status == StatusBloczka.Otwarty).Data_Do;
                            // zmiana is advanced before the first test, so the open block's own
                            // shift is never checked here.
                            while (true)
                            {
                                zmiana++;
                                if (zmiana >= Ustawienia.Handler.ParametryOgolne.IloscZmian)
                                {
                                    zmiana = 0;
                                    // Wrapping past the last shift moves the fill below to the day
                                    // after the open block's end.
                                    DateTime nast_dzien = przydzial.Bloczki.Single(b => b.Status == StatusBloczka.Otwarty).Data_Do;
                                    nast_dzien = nast_dzien.AddDays(1);
                                    data_sprawdzania = nast_dzien.Date;
                                    break;
                                }
                                else
                                {
                                    // A shift with no worker continues the loop, which advances to
                                    // the next shift.
                                    if (buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).PracownikZmiany(zmiana) != null)
                                    {
                                        var wymiar_czasu_pracy2 = Buffor_dzienPracyPracownika(buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).PracownikZmiany(zmiana).Id, data_sprawdzania.Date);
                                        // Stops at a shift whose window on the open block's date
                                        // contains the server time. The fill below then starts
                                        // from that shift on that date.
                                        if (wymiar_czasu_pracy2.Item1 && wymiar_czasu_pracy2.Item2 <= _czasSerwera && wymiar_czasu_pracy2.Item3 >= _czasSerwera)
                                            break;
                                    }
                                    else continue;
                                }
                            }
                            // In this branch the open block is neither shortened nor extended, so
                            // its current length counts toward the total checked below.
                            int zabezpieczenie = 0;
                            while ((decimal)przydzial.Bloczki.Sum(b => b.Data_Do.Subtract(b.Data_Od).TotalSeconds) < ile)
                            {
                                while (true)
                                {
                                    if (buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).PracownikZmiany(zmiana) != null)
                                    {
                                        var wymiar_czasu_pracy2 = Buffor_dzienPracyPracownika(buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).PracownikZmiany(zmiana).Id, data_sprawdzania.Date);
                                        if (wymiar_czasu_pracy2.Item1)
                                        { 
                                            zabezpieczenie = 0;
                                            // This uses <= where the branch above uses <. A
                                            // remainder exactly equal to a full shift is closed
                                            // with one rounded block here.
                                            if (ile - (decimal)przydzial.Bloczki.Sum(b => b.Data_Do.Subtract(b.Data_Od).TotalSeconds) <= (decimal)wymiar_czasu_pracy2.Item3.Subtract(wymiar_czasu_pracy2.Item2).TotalSeconds)
                                            {
                                                przydzial.Bloczki.Add(new Bloczek(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = -1, Data_Od = wymiar_czasu_pracy2.Item2, Data_Do = wymiar_czasu_pracy2.Item2.AddSeconds(Math.Max(Math.Ceiling((double)(ile - (decimal)przydzial.Bloczki.Sum(b => b.Data_Do.Subtract(b.Data_Od).TotalSeconds))), 1)), Przydzial = przydzial, Pracownik = buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).PracownikZmiany(zmiana), Status = StatusBloczka.Zamknięty, zmiana = zmiana });
                                                break;
                                            }

                                            // A whole-shift block, after which the walk continues
                                            // with the next shift.
                                            przydzial.Bloczki.Add(new Bloczek(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = -1, Data_Od = wymiar_czasu_pracy2.Item2, Data_Do = wymiar_czasu_pracy2.Item3, Przydzial = przydzial, Pracownik = buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).PracownikZmiany(zmiana), Status = StatusBloczka.Zamknięty, zmiana = zmiana });
                                        }
                                        else
                                        {
                                            // The counter is reset above on every working slot, so
                                            // only an unbroken run of 365 non-working slots fails.
                                            zabezpieczenie++;
                                            if (zabezpieczenie >= 365) return false;
                                        }
                                    }
                                    zmiana++;
                                    if (zmiana >= Ustawienia.Handler.ParametryOgolne.IloscZmian)
                                    {
                                        zmiana = 0;
                                        DateTime nast_dzien = data_sprawdzania.AddDays(1);
                                        data_sprawdzania = nast_dzien.Date;
                                        break;
                                    }
                                }
                            }
                            if (!fantomowy)
                            {

                                if (!buffor_stanowiskoOstatniPrzydzial.ContainsKey(przydzial.StanowiskoPracownika_Id)) buffor_stanowiskoOstatniPrzydzial.Add(przydzial.StanowiskoPracownika_Id, przydzial);
                                else buffor_stanowiskoOstatniPrzydzial[przydzial.StanowiskoPracownika_Id] = przydzial;
                            }
                            return true;
                        }
                    }
                }
                else
                {
                    // Cancelled assignments use the machine state recorded at their start. Others
                    // use the state left by the previous assignment in the chain, which the caller
                    // passes in.
                    decimal ile = przydzial.StatusPrzydzialu == StatusPrzydzialu.ZakonczonyAnulowany ? przydzial.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, przydzial.StanMaszynyPrzyStarcie) : przydzial.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, stanMaszyny);
                    // The match flag is set only when both state texts are non-empty and a norm
                    // exists. Otherwise it keeps its earlier value.
                    if (przydzial.StatusPrzydzialu == StatusPrzydzialu.ZakonczonyAnulowany)
                    {
                        if (przydzial.StanMaszynyPrzyStarcie != "" && przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.StanMaszyny != "")
                        {
                            przydzial.PasujeStanMaszyny = przydzial.StanMaszynyPrzyStarcie.Split('-')[0].Trim() == przydzial.NormaProdukcji.StanMaszyny.Split('-')[0].Trim();
                        }
                    }
                    else
                    {
                        // Example: a predecessor without a norm passes "", so this assignment's
                        // flag is left as it was.
                        if (stanMaszyny != "" && przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.StanMaszyny != "")
                        {
                            przydzial.PasujeStanMaszyny = stanMaszyny.Split('-')[0].Trim() == przydzial.NormaProdukcji.StanMaszyny.Split('-')[0].Trim();
                        }
                    }

                    // With no open block, all booked time is in closed blocks, including earlier
                    // Id -1 blocks.
                    decimal juz_odpracowane = (decimal)przydzial.Bloczki.Where(b => b.Status == StatusBloczka.Zamknięty).Sum(b => b.Data_Do.Subtract(b.Data_Od).TotalSeconds);

                    // The norm is already covered by finished blocks. A zero-length block is added
                    // at the first reachable working moment, so the assignment still has a
                    // position in time for the schedule.
                    if (ile <= juz_odpracowane)
                    {
						// This lookup uses the station's own worker, not the current shift's
						// worker, on the server date.
						var wymiar_czasu_pracy = Buffor_dzienPracyPracownika(przydzial.StanowiskoPracownika.Pracownik_Id, _czasSerwera.Date);
						if (wymiar_czasu_pracy.Item1)
						{
							// Only a working day that has not yet ended is usable.
							if (wymiar_czasu_pracy.Item3 >= _czasSerwera)
							{
								var start = _czasSerwera;
								// Within today's working window, but not before its start.
								if (start < wymiar_czasu_pracy.Item2) start = wymiar_czasu_pracy.Item2;
								// Example: a server time of 06:30 and a 07:00 to 15:00 day give a
								// zero-length block at 07:00.
								przydzial.Bloczki.Add(new Bloczek(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = -1, Data_Od = start, Data_Do = start, Przydzial = przydzial, Pracownik = buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).Pracownik, Status = StatusBloczka.Zamknięty, zmiana = zmiana });
								if (!fantomowy)
								{
									if (!buffor_stanowiskoOstatniPrzydzial.ContainsKey(przydzial.StanowiskoPracownika_Id)) buffor_stanowiskoOstatniPrzydzial.Add(przydzial.StanowiskoPracownika_Id, przydzial);
									else buffor_stanowiskoOstatniPrzydzial[przydzial.StanowiskoPracownika_Id] = przydzial;
								}
								return true;
							}
						}

						// Not working today: look for the next working slot, then place the
						// zero-length block at its start.
						DateTime data_szukania = _czasSerwera;
						// Same shift search as elsewhere. Shifts advance first, and the first wrap
						// moves the search to the day after the server date.
						while (true)
						{
							zmiana++;
							if (zmiana >= Ustawienia.Handler.ParametryOgolne.IloscZmian)
							{
								zmiana = 0;
								DateTime nast_dzien = _czasSerwera;
								nast_dzien = nast_dzien.AddDays(1);
								data_szukania = nast_dzien.Date;
								break;
							}
							else
							{
								if (buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).PracownikZmiany(zmiana) != null)
								{
									var wymiar_czasu_pracy2 = Buffor_dzienPracyPracownika(buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).PracownikZmiany(zmiana).Id, data_szukania.Date);
									// A slot whose window holds the server time keeps
									// data_szukania at the server date.
									if (wymiar_czasu_pracy2.Item1 && wymiar_czasu_pracy2.Item2 <= _czasSerwera && wymiar_czasu_pracy2.Item3 >= _czasSerwera)
										break;
								}
								else continue;
							}
						}
						int zabezpieczenie = 0;
						// Only a return leaves this loop: either a zero-length block at the first
						// working slot, or failure after 365 non-working slots.
						while (true)
						{
							while (true)
							{
								if (buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).PracownikZmiany(zmiana) != null)
								{
									var wymiar_czasu_pracy2 = Buffor_dzienPracyPracownika(buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).PracownikZmiany(zmiana).Id, data_szukania.Date);
									if (wymiar_czasu_pracy2.Item1)
									{
										// This block belongs to the shift's worker, unlike the
										// zero-length block for today, which uses the station's
										// worker.
										przydzial.Bloczki.Add(new Bloczek(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = -1, Data_Od = wymiar_czasu_pracy2.Item2, Data_Do = wymiar_czasu_pracy2.Item2, Przydzial = przydzial, Pracownik = buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).PracownikZmiany(zmiana), Status = StatusBloczka.Zamknięty, zmiana = zmiana });
										if (!fantomowy)
										{
											if (!buffor_stanowiskoOstatniPrzydzial.ContainsKey(przydzial.StanowiskoPracownika_Id)) buffor_stanowiskoOstatniPrzydzial.Add(przydzial.StanowiskoPracownika_Id, przydzial);
											else buffor_stanowiskoOstatniPrzydzial[przydzial.StanowiskoPracownika_Id] = przydzial;
										}
										return true;
									}
									// A slot with a worker but no working day counts toward the
									// 365-slot limit. Slots without a worker do not.
									zabezpieczenie++;
									if (zabezpieczenie >= 365) return false;
								}
								zmiana++;
								if (zmiana >= Ustawienia.Handler.ParametryOgolne.IloscZmian)
								{
									zmiana = 0;
									DateTime nast_dzien = data_szukania.AddDays(1);
									data_szukania = nast_dzien.Date;
									break;
								}
							}
						}
					}
                    // Today's window of the current shift's worker. The remainder starts at the
                    // server time (or the day start if later) and is clipped to the day end.
                    var wymiar_czasu_pracy3 = Buffor_dzienPracyPracownika(buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).PracownikZmiany(zmiana).Id, _czasSerwera.Date);
					// A null triple comes from a shift whose worker Id is 0, and it skips today's
					// block.
					if (wymiar_czasu_pracy3 != null && wymiar_czasu_pracy3.Item1)
					{
						// A day that is already over contributes no block.
						if (wymiar_czasu_pracy3.Item3 >= _czasSerwera)
						{
							var start = _czasSerwera;
							if (start < wymiar_czasu_pracy3.Item2) start = wymiar_czasu_pracy3.Item2;
							// Example: start 14:30, day end 15:00 gives 1800 s available. A 1200 s
							// remainder yields one block 14:30 to 14:50, and the method returns.
							if (ile - (decimal)przydzial.Bloczki.Sum(b => b.Data_Do.Subtract(b.Data_Od).TotalSeconds) <= (decimal)wymiar_czasu_pracy3.Item3.Subtract(start).TotalSeconds)
							{
								// Today's final block is assigned to the station's worker, while
								// blocks on later days use each shift's worker. It is rounded up
								// to whole seconds and is at least 1 s long.
								przydzial.Bloczki.Add(new Bloczek(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = -1, Data_Od = start, Data_Do = start.AddSeconds(Math.Max(Math.Ceiling((double)(ile - (decimal)przydzial.Bloczki.Sum(b => b.Data_Do.Subtract(b.Data_Od).TotalSeconds))), 1)), Przydzial = przydzial, Pracownik = buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).Pracownik, Status = StatusBloczka.Zamknięty, zmiana = zmiana });
								if (!fantomowy)
								{
									if (!buffor_stanowiskoOstatniPrzydzial.ContainsKey(przydzial.StanowiskoPracownika_Id)) buffor_stanowiskoOstatniPrzydzial.Add(przydzial.StanowiskoPracownika_Id, przydzial);
									else buffor_stanowiskoOstatniPrzydzial[przydzial.StanowiskoPracownika_Id] = przydzial;
								}
								return true;
							}
							// Does not fit. Today's block runs to the day end and the loop below
							// carries the rest over.
							przydzial.Bloczki.Add(new Bloczek(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = -1, Data_Od = start, Data_Do = wymiar_czasu_pracy3.Item3, Przydzial = przydzial, Pracownik = buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).Pracownik, Status = StatusBloczka.Zamknięty, zmiana = zmiana });
						}
					}

					// Move past today's shift to a later slot before laying out the remaining
					// blocks.
					DateTime data_sprawdzania = _czasSerwera;
					// Advances from the current shift like the other searches. If a later shift
					// today has a window holding the server time, the fill starts there on today's
					// date. Otherwise it starts at shift 0 on the next day.
					while (true)
					{
						zmiana++;
						if (zmiana >= Ustawienia.Handler.ParametryOgolne.IloscZmian)
						{
							zmiana = 0;
							DateTime nast_dzien = _czasSerwera;
							nast_dzien = nast_dzien.AddDays(1);
							data_sprawdzania = nast_dzien.Date;
							break;
						}
						else
						{
							if (buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).PracownikZmiany(zmiana) != null)
							{
								var wymiar_czasu_pracy2 = Buffor_dzienPracyPracownika(buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).PracownikZmiany(zmiana).Id, data_sprawdzania.Date);
								if (wymiar_czasu_pracy2.Item1 && wymiar_czasu_pracy2.Item2 <= _czasSerwera && wymiar_czasu_pracy2.Item3 >= _czasSerwera)
									break;
							}
							else continue;
						}
					}
					int zabezp = 0;
					// The total includes today's block, so the fill adds only what remains.
					while ((decimal)przydzial.Bloczki.Sum(b => b.Data_Do.Subtract(b.Data_Od).TotalSeconds) < ile)
					{
						while (true)
						{
							if (buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).PracownikZmiany(zmiana) != null)
							{
								var wymiar_czasu_pracy2 = Buffor_dzienPracyPracownika(buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).PracownikZmiany(zmiana).Id, data_sprawdzania.Date);
								if (wymiar_czasu_pracy2.Item1)
								{
									zabezp = 0;
									// Uses <=, so a remainder equal to a whole shift becomes one
									// rounded block. Example: 28800 s remaining and a 28800 s
									// window give one block that ends at the window end.
									if (ile - (decimal)przydzial.Bloczki.Sum(b => b.Data_Do.Subtract(b.Data_Od).TotalSeconds) <= (decimal)wymiar_czasu_pracy2.Item3.Subtract(wymiar_czasu_pracy2.Item2).TotalSeconds)
									{
										przydzial.Bloczki.Add(new Bloczek(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = -1, Data_Od = wymiar_czasu_pracy2.Item2, Data_Do = wymiar_czasu_pracy2.Item2.AddSeconds(Math.Max(Math.Ceiling((double)(ile - (decimal)przydzial.Bloczki.Sum(b => b.Data_Do.Subtract(b.Data_Od).TotalSeconds))), 1)), Przydzial = przydzial, Pracownik = buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).PracownikZmiany(zmiana), Status = StatusBloczka.Zamknięty, zmiana = zmiana });
										break;
									}

									// A whole-shift block, after which the walk goes on to the
									// next shift.
									przydzial.Bloczki.Add(new Bloczek(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = -1, Data_Od = wymiar_czasu_pracy2.Item2, Data_Do = wymiar_czasu_pracy2.Item3, Przydzial = przydzial, Pracownik = buffor.GetStanowisko(przydzial.StanowiskoPracownika_Id).PracownikZmiany(zmiana), Status = StatusBloczka.Zamknięty, zmiana = zmiana });
								}
								else
								{
									// Counted here and reset on each working slot.
									zabezp++;
									if (zabezp >= 365) return false;
								}
							}
							zmiana++;
							if (zmiana >= Ustawienia.Handler.ParametryOgolne.IloscZmian)
							{
								zmiana = 0;
								DateTime nast_dzien = data_sprawdzania.AddDays(1);
								data_sprawdzania = nast_dzien.Date;
								// Besides the 365-slot limit, the date search stops two years
								// after today.
								if (data_sprawdzania > DateTime.Today.AddYears(2)) return false;
								break;
							}
						}
					}
					if (!fantomowy)
					{

						if (!buffor_stanowiskoOstatniPrzydzial.ContainsKey(przydzial.StanowiskoPracownika_Id)) buffor_stanowiskoOstatniPrzydzial.Add(przydzial.StanowiskoPracownika_Id, przydzial);
						else buffor_stanowiskoOstatniPrzydzial[przydzial.StanowiskoPracownika_Id] = przydzial;
					}
					return true;
				}
            }
            else
            {
                // Piecework: Ptlowany uses the state recorded at its own start. Other statuses use
                // the state handed over from the previous assignment.
                if (przydzial.StatusPrzydzialu == StatusPrzydzialu.W_kolejce)
                {
                    // Both piecework paths compare only the text before the first '-'. They leave
                    // the flag untouched when a text is empty or there is no norm.
                    if (przydzial.StanMaszynyPrzyStarcie != "" && przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.StanMaszyny != "")
                    {
                        przydzial.PasujeStanMaszyny = przydzial.StanMaszynyPrzyStarcie.Split('-')[0].Trim() == przydzial.NormaProdukcji.StanMaszyny.Split('-')[0].Trim();
                    }
                }
                else
                {
                    if (stanMaszyny != "" && przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.StanMaszyny != "")
                    {
                        przydzial.PasujeStanMaszyny = stanMaszyny.Split('-')[0].Trim() == przydzial.NormaProdukcji.StanMaszyny.Split('-')[0].Trim();
                    }
                }

                // Piecework always succeeds here. It adds no blocks and never touches the chain
                // end, so fantomowy has no effect on it.
                return true;
            }
        }

        /// <summary>
        /// Estimates a new assignment after the station's current chain without recording it as the
        /// station's last assignment.
        /// </summary>
        public bool OszacujPrzydzialDodawany(Przydział nowyPrzydzial, System.Windows.Forms.Form okno)
        {
            bool error;
            // Makes sure the station is loaded and estimated, which leaves the station's chain end
            // in place. For an already cached station, this only runs the save with an empty list.
            Buffor_przydzialyStanowisk(out error, nowyPrzydzial.StanowiskoPracownika_Id, false, null, null, okno);
            // On success, the new assignment is estimated with fantomowy set and an empty machine
            // state. It is placed after the chain end without becoming the chain end.
            if (error) return false;
            else return OszacujPrzydzial(nowyPrzydzial, true);
        }

        /// <summary>
        /// Estimates several new assignments in sequence, each one after the previous one.
        /// Afterwards, the station's real last assignment is restored, so a preview does not shift
        /// later estimates. Needs a non-empty array, because the station is taken from the first
        /// element.
        /// </summary>
        public bool OszacujPrzydzialyDodawaneStanowiska(Przydział[] nowePrzydzialy, System.Windows.Forms.Form okno)
        {
            bool error;
            // The station is taken from the first element, and the restore at the end also touches
            // only that station's entry.
            Buffor_przydzialyStanowisk(out error, nowePrzydzialy[0].StanowiskoPracownika_Id, false, null, null, okno);
            if (error) return false;
            else
            {
                // Keeps the real chain end so the preview can be undone.
                Przydział ostatni = null;
                if (buffor_stanowiskoOstatniPrzydzial.ContainsKey(nowePrzydzialy[0].StanowiskoPracownika_Id)) ostatni = buffor_stanowiskoOstatniPrzydzial[nowePrzydzialy[0].StanowiskoPracownika_Id];

                bool ok = true;
                foreach (var np in nowePrzydzialy)
                {
                    // Each element is estimated as a fantom and then recorded by hand, so the next
                    // element chains after it.
                    if (OszacujPrzydzial(np, true))
                    {
                        if (!buffor_stanowiskoOstatniPrzydzial.ContainsKey(np.StanowiskoPracownika_Id)) buffor_stanowiskoOstatniPrzydzial.Add(np.StanowiskoPracownika_Id, np);
                        else buffor_stanowiskoOstatniPrzydzial[np.StanowiskoPracownika_Id] = np;
                    }
                    else
                    {
                        // Stops at the first failure. Elements already estimated keep their
                        // blocks.
                        ok = false;
                        break;
                    }
                }

                // If there was no chain end before, the entry is removed, so the next estimate
                // starts from server time again.
                if (ostatni == null) buffor_stanowiskoOstatniPrzydzial.Remove(nowePrzydzialy[0].StanowiskoPracownika_Id);
                else buffor_stanowiskoOstatniPrzydzial[nowePrzydzialy[0].StanowiskoPracownika_Id] = ostatni;

                // ok is false when any element failed. The chain end is restored either way.
                return ok;
            }
        }

        /// <summary>
        /// Re-estimates the station with the edited assignment in place of its cached copy. Only
        /// the success flag is returned.
        /// </summary>
        public bool OszacujPrzydzialEdytowany(Przydział nowyPrzydzial, System.Windows.Forms.Form okno)
        {
            bool error;
            // The edited object replaces the cached copy by Id only when the station is already
            // cached. Otherwise a fresh load is estimated and the edited object is not used.
            Buffor_przydzialyStanowisk(out error, nowyPrzydzial.StanowiskoPracownika_Id, false, nowyPrzydzial, null, okno);
            // The returned assignments are discarded. When the station was cached, the edited
            // object itself carries the new blocks.
            if (error) return false;
            else return true;
        }

        /// <summary>
        /// Drops the station's cache and chain start, so the estimate begins from server time. Id 0
        /// estimates the passed object. Otherwise, a fresh copy is loaded and estimated. On
        /// failure, both dates are the current time.
        /// </summary>
        public bool OszacujDateZakonczeniaPrzydzialu(Przydział przydział, out DateTime dataRozpoczecia, out DateTime dataZakonczenia)
        {

            // Dropping the station forces the next loader call to rebuild it. Dropping the chain
            // end makes this estimate begin at server time on the station's current shift.
            if (buffor_przydzialyStanowisk.ContainsKey(przydział.StanowiskoPracownika_Id)) buffor_przydzialyStanowisk.Remove(przydział.StanowiskoPracownika_Id);
            if (buffor_stanowiskoOstatniPrzydzial.ContainsKey(przydział.StanowiskoPracownika_Id)) buffor_stanowiskoOstatniPrzydzial.Remove(przydział.StanowiskoPracownika_Id);

            // Id 0 marks an assignment that is not stored, so the passed object is estimated
            // directly.
            if (przydział.Id == 0)
            {
                // The block-count test makes a piecework assignment return false unless it already
                // carries blocks, since piecework gets no blocks here.
                if (OszacujPrzydzial(przydział, true) && przydział.Bloczki.Count() > 0)
                {
                    // The range covers all blocks, including finished ones.
                    dataZakonczenia = przydział.Bloczki.Max(b => b.Data_Do);
                    dataRozpoczecia = przydział.Bloczki.Min(b => b.Data_Od);
                    return true;
                }
                else
                {
                    dataZakonczenia = DateTime.Now;
                    dataRozpoczecia = DateTime.Now;
                    return false;
                }
            }
            else
            {
                Przydział _przydzial;
                // Stored assignments are reloaded, so the passed object stays unchanged and the
                // dates come from the fresh copy.
                if (Przydział.Wczytaj(out _przydzial, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, przydział.Id, false))
                {
                    if (OszacujPrzydzial(_przydzial, true))
                    {
                        dataZakonczenia = _przydzial.Bloczki.Max(b => b.Data_Do);
                        dataRozpoczecia = _przydzial.Bloczki.Min(b => b.Data_Od);
                        return true;
                    }
                    else
                    {
                        dataZakonczenia = DateTime.Now;
                        dataRozpoczecia = DateTime.Now;
                        return false;
                    }
                }
                else
                {
                    dataZakonczenia = DateTime.Now;
                    dataRozpoczecia = DateTime.Now;
                    // A failed load of the stored assignment also sets both dates to the current
                    // time.
                    return false;
                }
            }
        }

        /// <summary>
        /// Checks whether the input warehouse holds enough of every component for the assignment's
        /// quantity, net of what was already issued to it. Any exception, or a query returning
        /// null, gives false.
        /// </summary>
        public bool CzySaWszystkieSurowcePrzydzialu(Przydział przydział, Stanowisko stanowisko)
        {
            // True when the assignment's components are issued through warehouse movements.
            bool ma_magazyn = false;

            // Components count as issued through the warehouse only for the ...ZPrzesunieciem
            // preparation kinds. The norm's kind is used when there is a norm, otherwise the one
            // set by hand.
            if ((przydział.NormaProdukcji == null && (przydział.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga || przydział.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM || przydział.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste || przydział.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM))
                || (przydział.NormaProdukcji != null && (przydział.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga || przydział.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM || przydział.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste || przydział.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM)))
            {
                ma_magazyn = true;
            }


            // Everything issued and no mass-element handling: nothing left to check.
            if (ma_magazyn && przydział.WydanoJuzWszystkieElementy && (!Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe || Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId == 0))
            {
                // Example: a Wymaga norm with all elements issued and ElementyMasowe off returns
                // true without running any query.
                return true;
            }
            else
            {
                // Any exception in this block gives false, whether it comes from a query, a value
                // conversion, a First that finds no matching component, or a duplicate key.
                try
                {
                    // Stays empty when components are not issued through the warehouse, so demand
                    // is then not reduced.
                    Dictionary<int, decimal> wydano = new Dictionary<int, decimal>();
                    if (ma_magazyn)
                    {
                        // Net issued per product for this assignment. Movements of kind 1 and 2
                        // count negative, kind 3 positive, and only status 2 movements are
                        // included.
                        using (System.Data.DataTable dt = Program.BazaProdukcji.Baza.Zapytanie(@"
                            SELECT 
                            Id_tw, SUM(Ilosc * Znak) AS Wydania
                            FROM
                            (
                                SELECT pr.*, -1 AS Znak FROM _produkcjaGT_PozycjaRuchuMagazynowego pr
                                    LEFT OUTER JOIN _produkcjaGT_RuchMagazynowy rm ON rm.Id = pr.RuchMagazynowy_Id
                                    WHERE rm.Przydzial_Id = @id AND rm.Rodzaj = 1 AND rm.Status = 2
                                UNION
                                SELECT pr.*, -1 AS Znak FROM _produkcjaGT_PozycjaRuchuMagazynowego pr
                                    LEFT OUTER JOIN _produkcjaGT_RuchMagazynowy rm ON rm.Id = pr.RuchMagazynowy_Id
                                    WHERE rm.Przydzial_Id = @id AND rm.Rodzaj = 2 AND rm.Status = 2
                                UNION
                                SELECT pr.*, 1 AS Znak FROM _produkcjaGT_PozycjaRuchuMagazynowego pr
                                    LEFT OUTER JOIN _produkcjaGT_RuchMagazynowy rm ON rm.Id = pr.RuchMagazynowy_Id
                                    WHERE rm.Przydzial_Id = @id AND rm.Rodzaj = 3 AND rm.Status = 2
                            ) T GROUP BY Id_tw", new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", przydział.Id) }, 10))
                        {
                            // A null table ends the check with false.
                            if (dt != null)
                                foreach (System.Data.DataRow dr in dt.Rows)
                                {
                                    // GROUP BY Id_tw yields one row per product, so each key is
                                    // added once. Values are signed net sums: for example, a kind
                                    // 1 movement of 50 and a kind 3 movement of 20 give -30.
                                    wydano.Add(dr["Id_tw"].NaInt(), dr["Wydania"].NaDecimal());
                                }
                            else return false;
                        }
                    }

                    // With own components, demand comes from the norm's component list. Otherwise,
                    // it comes from the product's kit structure queried further down.
                    if (przydział.NormaProdukcji != null && przydział.NormaProdukcji.SkladnikiWlasne)
                    {
                        // Unit factors: 'tys. szt.' and k1000/K1000 give 1000, k100/K100 give 100,
                        // k10/K10 give 10, any other unit gives 1.
                        using (System.Data.DataTable dt = Program.BazaMagazyn.BazaSQL.Zapytanie(@"
                            SELECT 
	                            tw.tw_Id AS kpl_IdSkladnik
	                            ,tw.tw_Rodzaj
	                            ,st_Stan
	                            ,CASE  
                                    WHEN tw.tw_JednMiary = 'tys. szt.' THEN 1000.0 
		                            WHEN tw.tw_JednMiary = 'k1000' THEN 1000.0   
		                            WHEN tw.tw_JednMiary = 'K1000' THEN 1000.0
		                            WHEN tw.tw_JednMiary = 'k100' THEN 100.0  
		                            WHEN tw.tw_JednMiary = 'K100' THEN 100.0  
		                            WHEN tw.tw_JednMiary = 'k10' THEN 10.0  
		                            WHEN tw.tw_JednMiary = 'K10' THEN 10.0  
		                            ELSE 1   
	                            END AS PrzelicznikSkladnik
	                            ,CASE  
                                        WHEN kom.tw_JednMiary = 'tys. szt.' THEN 1000.0
		                                WHEN kom.tw_JednMiary = 'k1000' THEN 1000.0   
		                                WHEN kom.tw_JednMiary = 'K1000' THEN 1000.0  
		                                WHEN kom.tw_JednMiary = 'k100' THEN 100.0  
		                                WHEN kom.tw_JednMiary = 'K100' THEN 100.0  
		                                WHEN kom.tw_JednMiary = 'k10' THEN 10.0  
		                                WHEN kom.tw_JednMiary = 'K10' THEN 10.0  
		                                ELSE 1   
	                            END AS PrzelicznikKomplet
                                ,ISNULL(ce.cht_IdCecha, 0) AS Masowy
                            FROM tw__Towar tw 
                            LEFT OUTER JOIN tw_Stan st ON st.st_TowId = tw.tw_id
                            LEFT OUTER JOIN tw__Towar kom ON kom.tw_Id = @kom
                            LEFT OUTER JOIN tw_CechaTw ce ON ce.cht_IdTowar = tw.tw_Id AND ce.cht_IdCecha = @masowy
                            WHERE tw.tw_Id IN (" + String.Join(", ", przydział.NormaProdukcji.SkladnikiNormy.Select(s => s.Towar_Id).Distinct().Select(t => t.ToString()).ToArray()) + ") AND st.st_MagId = @mag", new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@kom", przydział.PozycjaZlecenia.IdTw_Sub), new System.Data.SqlClient.SqlParameter("@mag", przydział.Hala.MagazynWejscia_Id), new System.Data.SqlClient.SqlParameter("@masowy", Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) }, 10))
                        {
                            // With KodyDostaw, stock is summed only from deliveries whose serial
                            // number equals the item's delivery code or the universal code. If no
                            // universal code is set, the item's code is used twice.
                            using (System.Data.DataTable dtm = Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? Program.BazaMagazyn.BazaSQL.Zapytanie(@"
                            SELECT 
	                            tw.tw_Id AS kpl_IdSkladnik
	                            ,tw.tw_Rodzaj
	                            ,ISNULL(st.st_Stan, 0) AS st_Stan
	                            ,CASE  
                                    WHEN tw.tw_JednMiary = 'tys. szt.' THEN 1000.0
		                            WHEN tw.tw_JednMiary = 'k1000' THEN 1000.0   
		                            WHEN tw.tw_JednMiary = 'K1000' THEN 1000.0
		                            WHEN tw.tw_JednMiary = 'k100' THEN 100.0  
		                            WHEN tw.tw_JednMiary = 'K100' THEN 100.0  
		                            WHEN tw.tw_JednMiary = 'k10' THEN 10.0  
		                            WHEN tw.tw_JednMiary = 'K10' THEN 10.0  
		                            ELSE 1   
	                            END AS PrzelicznikSkladnik
	                            ,CASE  
                                        WHEN kom.tw_JednMiary = 'tys. szt.' THEN 1000.0
		                                WHEN kom.tw_JednMiary = 'k1000' THEN 1000.0   
		                                WHEN kom.tw_JednMiary = 'K1000' THEN 1000.0  
		                                WHEN kom.tw_JednMiary = 'k100' THEN 100.0  
		                                WHEN kom.tw_JednMiary = 'K100' THEN 100.0  
		                                WHEN kom.tw_JednMiary = 'k10' THEN 10.0  
		                                WHEN kom.tw_JednMiary = 'K10' THEN 10.0  
		                                ELSE 1   
	                            END AS PrzelicznikKomplet
                                ,ISNULL(ce.cht_IdCecha, 0) AS Masowy
                            FROM tw__Towar tw 
                            LEFT OUTER JOIN 
	                            (
		                            SELECT mr.mr_TowId AS st_TowId, mr.mr_MagId AS st_MagId, SUM(mr.mr_Pozostalo) AS st_Stan
		                            FROM dok_MagRuch mr
		                            LEFT OUTER JOIN dok_MagRuch mr2 ON mr2.mr_Id = mr.mr_SeriaId
		                            LEFT OUTER JOIN dok_Pozycja ob ON ob.ob_Id = mr2.mr_PozId
		                            WHERE (mr.mr_MagId IS NOT NULL AND ISNULL(ob.ob_NumerSeryjny, '') COLLATE Polish_CS_AS = @kod OR mr.mr_MagId IS NOT NULL AND ISNULL(ob.ob_NumerSeryjny, '') COLLATE Polish_CS_AS = @kod2)
		                            GROUP BY mr.mr_TowId, mr.mr_MagId--, ISNULL(ob.ob_NumerSeryjny, '') COLLATE Polish_CS_AS
	                            ) st ON st.st_TowId = tw.tw_Id AND st.st_MagId = @mag
                            LEFT OUTER JOIN tw__Towar kom ON kom.tw_Id = @kom
                            LEFT OUTER JOIN tw_CechaTw ce ON ce.cht_IdTowar = tw.tw_Id AND ce.cht_IdCecha = @masowy
                            WHERE tw.tw_Id IN (" + String.Join(", ", przydział.NormaProdukcji.SkladnikiNormy.Select(s => s.Towar_Id).Distinct().Select(t => t.ToString()).ToArray()) + ")", new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", przydział.PozycjaZlecenia.IdTw_Sub), new System.Data.SqlClient.SqlParameter("@kom", przydział.PozycjaZlecenia.IdTw_Sub), new System.Data.SqlClient.SqlParameter("@mag", przydział.Hala.MagazynWejscia_Id), new System.Data.SqlClient.SqlParameter("@kod", przydział.PozycjaZlecenia.KodDostawy), new System.Data.SqlClient.SqlParameter("@kod2", Ustawienia.Handler.ParametryMontazysta.KodUniwersalny == "" ? przydział.PozycjaZlecenia.KodDostawy : Ustawienia.Handler.ParametryMontazysta.KodUniwersalny), new System.Data.SqlClient.SqlParameter("@masowy", Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) }, 10) : null)
                            {
                                // Only the norm variant is checked in this branch, and every path
                                // inside it returns. The kit query below therefore runs only when
                                // there is no norm, or the norm has no own components.
                                if (dt != null)
                                {
                                    foreach (System.Data.DataRow dr in dt.Rows)
                                    {
                                        // Only product kinds 1, 4 and 8 are checked. Kind 8 is
                                        // taken from this query only when delivery codes are off.
                                        if (dr["tw_Rodzaj"].NaInt() == 1 || dr["tw_Rodzaj"].NaInt() == 4 || dr["tw_Rodzaj"].NaInt() == 8)
                                        {
                                            if (dr["tw_Rodzaj"].NaInt() != 8 || !Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
                                            {
                                                // Mass elements matching the station are checked
                                                // against the station's own stock, without netting
                                                // what was issued.
                                                if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe && Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId != 0 && ma_magazyn == true && dr["Masowy"].NaInt() == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId && buffor.GetStanowisko(stanowisko.Id).CzyPasujeMUElementMasowy(dr["kpl_IdSkladnik"].NaInt(), Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
                                                {
                                                    // Example: quantity 2000, 3 per kit, kit unit 'tys.
                                                    // szt.' (1000), component unit factor 1: 2000 * 3 /
                                                    // 1000 * 1 = 6.
                                                    decimal zapotrzebowanie = przydział.Ilosc * przydział.NormaProdukcji.SkladnikiNormy.First(s => s.Towar_Id == dr["kpl_IdSkladnik"].NaInt()).Ilosc / dr["PrzelicznikKomplet"].NaDecimal() * dr["PrzelicznikSkladnik"].NaDecimal();
                                                    // Station stock is summed over all of its entries
                                                    // for the component, with no delivery-code filter in
                                                    // this path.
                                                    if (buffor.GetStanowisko(stanowisko.Id).StanyMagazynowe.Where(s => s.Id_tw == dr["kpl_IdSkladnik"].NaInt()).Sum(s => s.Ilosc) < zapotrzebowanie)
                                                        return false;
                                                }
                                                else
                                                {
                                                    // Issued amounts are negative, so demand shrinks by
                                                    // what was issued, clamped to between 0 and the full
                                                    // demand. Example: demand 100, issued 30: 100 - 30 =
                                                    // 70. A surplus of returns cannot raise it above
                                                    // 100.
                                                    decimal zapotrzebowanie = Zakres(przydział.Ilosc * przydział.NormaProdukcji.SkladnikiNormy.First(s => s.Towar_Id == dr["kpl_IdSkladnik"].NaInt()).Ilosc / dr["PrzelicznikKomplet"].NaDecimal() * dr["PrzelicznikSkladnik"].NaDecimal() + (wydano.ContainsKey(dr["kpl_IdSkladnik"].NaInt()) ? wydano[dr["kpl_IdSkladnik"].NaInt()] : 0), 0, przydział.Ilosc * przydział.NormaProdukcji.SkladnikiNormy.First(s => s.Towar_Id == dr["kpl_IdSkladnik"].NaInt()).Ilosc / dr["PrzelicznikKomplet"].NaDecimal() * dr["PrzelicznikSkladnik"].NaDecimal());

                                                    // Example: a demand of 70 after netting and a stock
                                                    // of 50 with factor 1 give 50 < 70, so the result is
                                                    // false. A demand of 0 skips the stock test.
                                                    if (zapotrzebowanie > 0)
                                                    {
                                                        // Stock is scaled by the same component factor as
                                                        // demand before comparing.
                                                        if (dr["st_Stan"].NaDecimal() * dr["PrzelicznikSkladnik"].NaDecimal() < zapotrzebowanie)
                                                            return false;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // dtm exists only when KodyDostaw is on. It supplies the kind
                                    // 8 rows skipped above.
                                    if (dtm != null)
                                    {
                                        foreach (System.Data.DataRow dr in dtm.Rows)
                                        {
                                            // Kind 8 with delivery codes on is checked only
                                            // against stock of matching delivery codes.
                                            if (dr["tw_Rodzaj"].NaInt() == 8 && Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
                                            {
                                                // Same mass-element test as the other kinds. For
                                                // kind 8 the station stock is then narrowed to
                                                // delivery codes.
                                                if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe && Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId != 0 && ma_magazyn == true && dr["Masowy"].NaInt() == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId && buffor.GetStanowisko(stanowisko.Id).CzyPasujeMUElementMasowy(dr["kpl_IdSkladnik"].NaInt(), Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
                                                {
                                                    decimal zapotrzebowanie = przydział.Ilosc * przydział.NormaProdukcji.SkladnikiNormy.First(s => s.Towar_Id == dr["kpl_IdSkladnik"].NaInt()).Ilosc / dr["PrzelicznikKomplet"].NaDecimal() * dr["PrzelicznikSkladnik"].NaDecimal();
                                                    // Station stock counts entries carrying the item's
                                                    // delivery code, or the universal code when one is
                                                    // set.
                                                    if (buffor.GetStanowisko(stanowisko.Id).StanyMagazynowe.Where(s => s.Id_tw == dr["kpl_IdSkladnik"].NaInt() && (s.KodDostawy == przydział.PozycjaZlecenia.KodDostawy || (Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != "" && s.KodDostawy == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny))).Sum(s => s.Ilosc) < zapotrzebowanie)
                                                        return false;
                                                }
                                                else
                                                {
                                                    decimal zapotrzebowanie = Zakres(przydział.Ilosc * przydział.NormaProdukcji.SkladnikiNormy.First(s => s.Towar_Id == dr["kpl_IdSkladnik"].NaInt()).Ilosc / dr["PrzelicznikKomplet"].NaDecimal() * dr["PrzelicznikSkladnik"].NaDecimal() + (wydano.ContainsKey(dr["kpl_IdSkladnik"].NaInt()) ? wydano[dr["kpl_IdSkladnik"].NaInt()] : 0), 0, przydział.Ilosc * przydział.NormaProdukcji.SkladnikiNormy.First(s => s.Towar_Id == dr["kpl_IdSkladnik"].NaInt()).Ilosc / dr["PrzelicznikKomplet"].NaDecimal() * dr["PrzelicznikSkladnik"].NaDecimal());

                                                    if (zapotrzebowanie > 0)
                                                    {
                                                        if (dr["st_Stan"].NaDecimal() * dr["PrzelicznikSkladnik"].NaDecimal() < zapotrzebowanie)
                                                            return false;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Reached only when no component failed. An empty result also
                                    // gives true.
                                    return true;
                                }
                                else return false;
                            }
                        }
                    }

                    // Kit variant: demand per unit comes from kpl_Liczba, or from
                    // TowarGT.Skladniki for mass elements.
                    using (System.Data.DataTable dt = Program.BazaMagazyn.BazaSQL.Zapytanie(@"
                            SELECT * FROM
	                            (SELECT 
                                    kpl_IdSkladnik  
                                    ,tw.tw_Rodzaj
		                            ,st.st_Stan
		                            ,CASE  
                                        WHEN tw.tw_JednMiary = 'tys. szt.' THEN 1000.0
		                                WHEN tw.tw_JednMiary = 'k1000' THEN 1000.0   
		                                WHEN tw.tw_JednMiary = 'K1000' THEN 1000.0
		                                WHEN tw.tw_JednMiary = 'k100' THEN 100.0  
		                                WHEN tw.tw_JednMiary = 'K100' THEN 100.0  
		                                WHEN tw.tw_JednMiary = 'k10' THEN 10.0  
		                                WHEN tw.tw_JednMiary = 'K10' THEN 10.0  
		                                ELSE 1   
		                            END AS PrzelicznikSkladnik
		                            ,kpl_Liczba
		                            ,CASE  
                                        WHEN kom.tw_JednMiary = 'tys. szt.' THEN 1000.0
		                                WHEN kom.tw_JednMiary = 'k1000' THEN 1000.0   
		                                WHEN kom.tw_JednMiary = 'K1000' THEN 1000.0  
		                                WHEN kom.tw_JednMiary = 'k100' THEN 100.0  
		                                WHEN kom.tw_JednMiary = 'K100' THEN 100.0  
		                                WHEN kom.tw_JednMiary = 'k10' THEN 10.0  
		                                WHEN kom.tw_JednMiary = 'K10' THEN 10.0  
		                                ELSE 1   
		                            END AS PrzelicznikKomplet
                                    ,ISNULL(ce.cht_IdCecha, 0) AS Masowy
	                            FROM tw_Komplet ko
	                            LEFT OUTER JOIN tw_Stan st ON st.st_TowId = ko.kpl_IdSkladnik
	                            LEFT OUTER JOIN tw__Towar tw ON tw.tw_Id = ko.kpl_IdSkladnik
	                            LEFT OUTER JOIN tw__Towar kom ON kom.tw_Id = ko.kpl_IdKomplet
                                LEFT OUTER JOIN tw_CechaTw ce ON ce.cht_IdTowar = tw.tw_Id AND ce.cht_IdCecha = @masowy
	                            WHERE ko.kpl_IdKomplet = @id AND st.st_MagId = @mag
                            ) T /*ORDER BY kpl_IdSkladnik*/", new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", przydział.PozycjaZlecenia.IdTw_Sub), new System.Data.SqlClient.SqlParameter("@mag", przydział.Hala.MagazynWejscia_Id), new System.Data.SqlClient.SqlParameter("@masowy", Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) }, 10))
                    {
                        // Delivery-code query for the kit variant. Like the norm variant, it runs
                        // only when KodyDostaw is on.
                        using (System.Data.DataTable dtm = Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? Program.BazaMagazyn.BazaSQL.Zapytanie(@"
                            SELECT * FROM
	                            (SELECT 
                                    kpl_IdSkladnik
                                    ,tw.tw_Rodzaj
		                            ,ISNULL(st.st_Stan, 0) AS st_Stan
		                            ,CASE  
                                        WHEN tw.tw_JednMiary = 'tys. szt.' THEN 1000.0
		                                WHEN tw.tw_JednMiary = 'k1000' THEN 1000.0   
		                                WHEN tw.tw_JednMiary = 'K1000' THEN 1000.0
		                                WHEN tw.tw_JednMiary = 'k100' THEN 100.0  
		                                WHEN tw.tw_JednMiary = 'K100' THEN 100.0  
		                                WHEN tw.tw_JednMiary = 'k10' THEN 10.0  
		                                WHEN tw.tw_JednMiary = 'K10' THEN 10.0  
		                                ELSE 1   
		                            END AS PrzelicznikSkladnik
		                            ,kpl_Liczba
		                            ,CASE  
                                        WHEN kom.tw_JednMiary = 'tys. szt.' THEN 1000.0
		                                WHEN kom.tw_JednMiary = 'k1000' THEN 1000.0   
		                                WHEN kom.tw_JednMiary = 'K1000' THEN 1000.0  
		                                WHEN kom.tw_JednMiary = 'k100' THEN 100.0  
		                                WHEN kom.tw_JednMiary = 'K100' THEN 100.0  
		                                WHEN kom.tw_JednMiary = 'k10' THEN 10.0  
		                                WHEN kom.tw_JednMiary = 'K10' THEN 10.0  
		                                ELSE 1   
		                            END AS PrzelicznikKomplet
                                    ,ISNULL(ce.cht_IdCecha, 0) AS Masowy
	                            FROM tw_Komplet ko
	                            LEFT OUTER JOIN 
	                            (
		                            SELECT mr.mr_TowId AS st_TowId, mr.mr_MagId AS st_MagId, SUM(mr.mr_Pozostalo) AS st_Stan
		                            FROM dok_MagRuch mr
									LEFT OUTER JOIN dok_MagRuch mr2 ON mr2.mr_Id = mr.mr_SeriaId
									LEFT OUTER JOIN dok_Pozycja ob ON ob.ob_Id = mr2.mr_PozId
		                            WHERE (mr.mr_MagId IS NOT NULL AND ISNULL(ob.ob_NumerSeryjny, '') COLLATE Polish_CS_AS = @kod OR mr.mr_MagId IS NOT NULL AND ISNULL(ob.ob_NumerSeryjny, '') COLLATE Polish_CS_AS = @kod2)
		                            GROUP BY mr.mr_TowId, mr.mr_MagId--, ISNULL(ob.ob_NumerSeryjny, '') COLLATE Polish_CS_AS
	                            ) st ON st.st_TowId = ko.kpl_IdSkladnik AND st.st_MagId = @mag
	                            LEFT OUTER JOIN tw__Towar tw ON tw.tw_Id = ko.kpl_IdSkladnik
	                            LEFT OUTER JOIN tw__Towar kom ON kom.tw_Id = ko.kpl_IdKomplet
                                LEFT OUTER JOIN tw_CechaTw ce ON ce.cht_IdTowar = tw.tw_Id AND ce.cht_IdCecha = @masowy
	                            WHERE ko.kpl_IdKomplet = @id 
                            ) T /*ORDER BY kpl_IdSkladnik*/", new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", przydział.PozycjaZlecenia.IdTw_Sub), new System.Data.SqlClient.SqlParameter("@mag", przydział.Hala.MagazynWejscia_Id), new System.Data.SqlClient.SqlParameter("@kod", przydział.PozycjaZlecenia.KodDostawy), new System.Data.SqlClient.SqlParameter("@kod2", Ustawienia.Handler.ParametryMontazysta.KodUniwersalny == "" ? przydział.PozycjaZlecenia.KodDostawy : Ustawienia.Handler.ParametryMontazysta.KodUniwersalny), new System.Data.SqlClient.SqlParameter("@masowy", Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) }, 10) : null)
                        {
                            if (dt != null)
                            {
                                foreach (System.Data.DataRow dr in dt.Rows)
                                {
                                    // Same kind filter as the norm variant: kinds 1, 4 and 8, with
                                    // kind 8 taken from dtm when delivery codes are on.
                                    if (dr["tw_Rodzaj"].NaInt() == 1 || dr["tw_Rodzaj"].NaInt() == 4 || dr["tw_Rodzaj"].NaInt() == 8)
                                    {
                                        if (dr["tw_Rodzaj"].NaInt() != 8 || !Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
                                        {
                                            if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe && Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId != 0 && ma_magazyn == true && dr["Masowy"].NaInt() == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId && buffor.GetStanowisko(stanowisko.Id).CzyPasujeMUElementMasowy(dr["kpl_IdSkladnik"].NaInt(), Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
                                            {
                                                // For mass elements, the quantity per unit comes
                                                // from TowarGT.Skladniki, matched by
                                                // SkladnikKompletu_Id.
                                                decimal zapotrzebowanie = przydział.Ilosc * przydział.PozycjaZlecenia.TowarGT.Skladniki.First(s => s.SkladnikKompletu_Id == dr["kpl_IdSkladnik"].NaInt()).Ilosc / dr["PrzelicznikKomplet"].NaDecimal() * dr["PrzelicznikSkladnik"].NaDecimal();
                                                if (buffor.GetStanowisko(stanowisko.Id).StanyMagazynowe.Where(s => s.Id_tw == dr["kpl_IdSkladnik"].NaInt()).Sum(s => s.Ilosc) < zapotrzebowanie)
                                                    return false;
                                            }
                                            else
                                            {
                                                // Example: a quantity of 500, kpl_Liczba 2, both
                                                // factors 1 and a net issued value of -400 give 1000
                                                // - 400 = 600.
                                                decimal zapotrzebowanie = Zakres(przydział.Ilosc * dr["kpl_Liczba"].NaDecimal() / dr["PrzelicznikKomplet"].NaDecimal() * dr["PrzelicznikSkladnik"].NaDecimal() + (wydano.ContainsKey(dr["kpl_IdSkladnik"].NaInt()) ? wydano[dr["kpl_IdSkladnik"].NaInt()] : 0), 0, przydział.Ilosc * dr["kpl_Liczba"].NaDecimal() / dr["PrzelicznikKomplet"].NaDecimal() * dr["PrzelicznikSkladnik"].NaDecimal());
                                                if (zapotrzebowanie > 0)
                                                {
                                                    if (dr["st_Stan"].NaDecimal() * dr["PrzelicznikSkladnik"].NaDecimal() < zapotrzebowanie)
                                                        return false;
                                                }
                                            }
                                        }
                                    }
                                }

                                if (dtm != null)
                                {
                                    foreach (System.Data.DataRow dr in dtm.Rows)
                                    {
                                        if (dr["tw_Rodzaj"].NaInt() == 8 && Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
                                        {
                                            if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe && Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId != 0 && ma_magazyn == true && dr["Masowy"].NaInt() == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId && buffor.GetStanowisko(stanowisko.Id).CzyPasujeMUElementMasowy(dr["kpl_IdSkladnik"].NaInt(), Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
                                            {
                                                decimal zapotrzebowanie = przydział.Ilosc * przydział.PozycjaZlecenia.TowarGT.Skladniki.First(s => s.SkladnikKompletu_Id == dr["kpl_IdSkladnik"].NaInt()).Ilosc / dr["PrzelicznikKomplet"].NaDecimal() * dr["PrzelicznikSkladnik"].NaDecimal();
                                                if (buffor.GetStanowisko(stanowisko.Id).StanyMagazynowe.Where(s => s.Id_tw == dr["kpl_IdSkladnik"].NaInt() && (s.KodDostawy == przydział.PozycjaZlecenia.KodDostawy || (Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != "" && s.KodDostawy == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny))).Sum(s => s.Ilosc) < zapotrzebowanie)
                                                    return false;
                                            }
                                            else
                                            {
                                                decimal zapotrzebowanie = Zakres(przydział.Ilosc * dr["kpl_Liczba"].NaDecimal() / dr["PrzelicznikKomplet"].NaDecimal() * dr["PrzelicznikSkladnik"].NaDecimal() + (wydano.ContainsKey(dr["kpl_IdSkladnik"].NaInt()) ? wydano[dr["kpl_IdSkladnik"].NaInt()] : 0), 0, przydział.Ilosc * dr["kpl_Liczba"].NaDecimal() / dr["PrzelicznikKomplet"].NaDecimal() * dr["PrzelicznikSkladnik"].NaDecimal());
                                                if (zapotrzebowanie > 0)
                                                {
                                                    if (dr["st_Stan"].NaDecimal() * dr["PrzelicznikSkladnik"].NaDecimal() < zapotrzebowanie)
                                                        return false;
                                                }
                                            }
                                        }
                                    }
                                }

                                // True once every checked component has passed. A kit with no rows
                                // also passes.
                                return true;
                            }
                            else return false;
                        }
                    }
                }
                catch
                {
                    return false;
                }

            }
        }

        /// <summary>
        /// Clamps ilosc into [min, max]. Example: Zakres(-5, 0, 10) gives 0, Zakres(12, 0, 10)
        /// gives 10.
        /// </summary>
        private decimal Zakres(decimal ilosc, decimal min, decimal max)
        {
            // min is tested first, so when min is above max the result is min.
            if (ilosc < min) return min;
            else if (ilosc > max) return max;
            else return ilosc;
        }
    }
}
