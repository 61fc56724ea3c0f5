/*
 * Removes and edits production assignments (Przydział) for the partial BazaProdukcji class,
 * reporting failures through the err out parameter and a false result. Both methods reload the
 * assignment from the database by id and decide from that fresh copy. They check that its status
 * permits the change and then persist only the columns touched, through the narrow ZapiszTylko*
 * calls. Removal marks the assignment Usuniety and clears its pairing on both sides; when it
 * carries warehouse movements, every component's accepted issues must first be matched by accepted
 * returns. Editing either updates in place on the same workstation or moves the assignment to
 * another one, with a new ordinal at the end or the start, and may then shift it with
 * PrzesunPrzydzial by due date or machine state.
 */
using System;
using System.Linq;

using adKontrolki;
using tordeTo.Encje;
using adLicencja;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adWspolne;

namespace adBazaProdukcja
{
    public partial class BazaProdukcji
    {
        /// <summary>
        /// Marks the assignment with the given id as Usuniety, provided its status and warehouse
        /// history allow it. Any exception is caught at the bottom and turned into err = "Błąd: "
        /// plus the message, with false returned, so callers never see a throw. WybranyUżytkownik
        /// is used only when releasing the lock in the branch with no movements.
        /// </summary>
        public bool ZabierzPrzydzialSila(out string err, int przydzial_id, Uzytkownik WybranyUżytkownik = null)
        {
            try
            {
                Przydział przydzial_siłowo;
                // The assignment is loaded fresh by id together with its norm, movements and
                // pairing, using this database and the warehouse and HR databases; a failed load
                // ends at the error message below.
                if (Przydział.Wczytaj(out przydzial_siłowo, this, BazaMagazyn, BazaKadry, przydzial_id))
                {
                    // Picks the preparation kind from the production norm when there is one,
                    // otherwise from the manually set RodzajPrzygotowania_z_reki. Wymaga,
                    // WymagaBezMM, WymagaProste and WymagaProsteBezMM lead into the
                    // warehouse-aware branch. Every other kind goes to the simpler status-only
                    // branch further down.
                    if (przydzial_siłowo.NormaProdukcji!=null && (przydzial_siłowo.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga || przydzial_siłowo.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM) || (przydzial_siłowo.NormaProdukcji == null && (przydzial_siłowo.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga || przydzial_siłowo.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM)) || (przydzial_siłowo.NormaProdukcji != null && przydzial_siłowo.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste) || (przydzial_siłowo.NormaProdukcji != null && przydzial_siłowo.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) || (przydzial_siłowo.NormaProdukcji == null && przydzial_siłowo.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste || przydzial_siłowo.NormaProdukcji == null && przydzial_siłowo.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM))
                    {
                        // Nine statuses are accepted here, covering the pre-work, queued,
                        // in-progress and paused states of both the normal and the Akord families;
                        // anything else is refused.
                        if (przydzial_siłowo.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania || przydzial_siłowo.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo || przydzial_siłowo.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || przydzial_siłowo.StatusPrzydzialu == StatusPrzydzialu.Akord_DoPrzygotowania || przydzial_siłowo.StatusPrzydzialu == StatusPrzydzialu.Akord_PrzygotowaneCzesciowo || przydzial_siłowo.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce || przydzial_siłowo.StatusPrzydzialu == StatusPrzydzialu.Spauzowane || przydzial_siłowo.StatusPrzydzialu == StatusPrzydzialu.W_tolku || przydzial_siłowo.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku)
                        {
                            // With no warehouse movements of any kind there is nothing to balance,
                            // so deletion proceeds directly.
                            if (przydzial_siłowo.RuchyMagazynowe.Count == 0)
                            {
                                // The status is changed in memory before saving; if the save fails
                                // the object still holds Usuniety while the method reports false.
                                przydzial_siłowo.StatusPrzydzialu = StatusPrzydzialu.Usuniety;

                                // ZapiszTylkoStatus writes only the status column, so no other
                                // field of the loaded copy is persisted here.
                                if (przydzial_siłowo.ZapiszTylkoStatus(this))
                                {
                                    // Pairing is cleared on both sides. The partner is reached
                                    // through this assignment's own Sparowany reference, so the
                                    // partner must be reset and saved before that reference is set
                                    // to null.
                                    if (przydzial_siłowo.Sparowany != null)
                                    {
                                        przydzial_siłowo.Sparowany.Sparowany = null;
                                        przydzial_siłowo.Sparowany.ZapiszTylkoSparowany(null);

                                        przydzial_siłowo.Sparowany = null;
                                        przydzial_siłowo.ZapiszTylkoSparowany(null);
                                    }

                                    // Releases the lock on this assignment, keyed by
                                    // TypObiektu.Przydzial and its id. It happens whether or not
                                    // the status save succeeded.
                                    Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry, TypObiektu.Przydzial, przydzial_siłowo.Id, WybranyUżytkownik);

                                    err = "";
                                    return true;
                                }
                                else
                                {
                                    Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry, TypObiektu.Przydzial, przydzial_siłowo.Id, WybranyUżytkownik);
                                    err = "Błąd zapisu danych w bazie Produkcji GT";
                                    return false;
                                }
                            }
                            else
                            {
                                // Assumed balanced until some component is found whose issued and
                                // returned totals differ.
                                bool zero = true;
                                ITowarERP wsadowy;
                                // Fetches the ERP product of the order position (IdTw_Sub) to get
                                // its component list. If the fetch fails the loop is skipped and
                                // zero stays true. Every return path below overwrites err, so
                                // nothing written here survives.
                                if (BazaMagazyn.Towary.PobierzTowar(out wsadowy, out err, przydzial_siłowo.PozycjaZlecenia.IdTw_Sub))
                                {
                                    // Components are derived from the product together with the
                                    // assignment's norm and its Buffor value.
                                    ISkladnikERP[] skl_tab = BazaSubiektExt.Skladniki(wsadowy, przydzial_siłowo.NormaProdukcji, przydzial_siłowo.Buffor);

                                    foreach (ISkladnikERP skl in skl_tab)
                                    {
                                        // For one component, sums the quantities of accepted
                                        // WydanieNaProdukcję and WydanieNadmiaroweNaProdukcję
                                        // positions and compares that with the sum of accepted
                                        // PrzyjęcieZProdukcji positions. Movements that are not
                                        // accepted are ignored. For example, 10 issued plus 2
                                        // excess issued against 12 returned balances, but 11
                                        // returned does not. Goods outside the component list are
                                        // never checked.
                                        if (przydzial_siłowo.RuchyMagazynowe.Where(
                                            r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję) && r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(
                                            p => p.PozycjeRuchuMagazynowego).Where(
                                            p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(
                                            p => p.Ilosc) != przydzial_siłowo.RuchyMagazynowe.Where(
                                            r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(
                                            p => p.PozycjeRuchuMagazynowego).Where(
                                            p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(
                                            p => p.Ilosc))
                                        {
                                            // One unbalanced component is enough to refuse the
                                            // deletion, so the remaining components are not
                                            // examined.
                                            zero = false;
                                            break;
                                        }
                                    }
                                }

                                // Reached when every listed component balances, or when the
                                // component list was empty or could not be fetched.
                                if (zero)
                                {
                                    // Same status change, save and unpairing as the no-movement
                                    // branch, but no lock release is done on this path.
                                    przydzial_siłowo.StatusPrzydzialu = StatusPrzydzialu.Usuniety;

                                    if (przydzial_siłowo.ZapiszTylkoStatus(this))
                                    {
                                        if (przydzial_siłowo.Sparowany != null)
                                        {
                                            przydzial_siłowo.Sparowany.Sparowany = null;
                                            przydzial_siłowo.Sparowany.ZapiszTylkoSparowany(null);

                                            przydzial_siłowo.Sparowany = null;
                                            przydzial_siłowo.ZapiszTylkoSparowany(null);
                                        }
                                        err = "";
                                        return true;
                                    }
                                    else
                                    {
                                        err = "Błąd zapisu danych w bazie Produkcji GT";
                                        return false;
                                    }
                                }
                                else
                                {
                                    // At least one component still has net stock issued to
                                    // production, so the assignment stays.
                                    err = "Usunąć można tylko przydział, który ma wyzerowane wydania magazynowe przy pomocy zwrotów z produkcji";
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            err = "Usunąć można tylko przydział, który ma status: Do przygotowania, Przygotowane częściowo, W kolejce";
                            return false;
                        }
                    }
                    else
                    {
                        // Assignments whose preparation kind needs no preparation skip the
                        // warehouse check entirely. The same nine statuses are accepted as above.
                        if (przydzial_siłowo.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || przydzial_siłowo.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce || przydzial_siłowo.StatusPrzydzialu == StatusPrzydzialu.Akord_DoPrzygotowania || przydzial_siłowo.StatusPrzydzialu == StatusPrzydzialu.Akord_PrzygotowaneCzesciowo || przydzial_siłowo.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku || przydzial_siłowo.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania || przydzial_siłowo.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo || przydzial_siłowo.StatusPrzydzialu == StatusPrzydzialu.Spauzowane || przydzial_siłowo.StatusPrzydzialu == StatusPrzydzialu.W_tolku)
                        {
                            // Status change, save and unpairing follow the same order as the other
                            // branches; no lock release is done here.
                            przydzial_siłowo.StatusPrzydzialu = StatusPrzydzialu.Usuniety;

                            if (przydzial_siłowo.ZapiszTylkoStatus(this))
                            {
                                if (przydzial_siłowo.Sparowany != null)
                                {
                                    przydzial_siłowo.Sparowany.Sparowany = null;
                                    przydzial_siłowo.Sparowany.ZapiszTylkoSparowany(null);

                                    przydzial_siłowo.Sparowany = null;
                                    przydzial_siłowo.ZapiszTylkoSparowany(null);
                                }

                                err = "";
                                return true;
                            }
                            else
                            {
                                err = "Błąd zapisu danych w bazie Produkcji GT";
                                return false;
                            }
                        }
                        else
                        {
                            err = "Usunąć można tylko przydział, który ma status: W kolejce";
                            return false;
                        }
                    }
                }
                else
                {
                    // Reached only when Przydział.Wczytaj returns false for the id.
                    err = "Błąd wczytywania danych z bazy danych Produkcji GT";
                    return false;
                }
            }
            catch (Exception ex) { err = "Błąd: " + ex.Message; return false; }
        }

        /// <summary>
        /// Applies the values in nowy to the stored assignment identified by stary.Id. Comparing
        /// the workstation ids of stary and nowy decides between an in-place update and a move.
        /// cechaMasowaId and masoweNeutralne reach only AktualizujStatus in the in-place branch.
        /// naPoczatek, wgTerminu and wgMaszynyIstanu only affect placement after a move. There is
        /// no try/catch, so exceptions from loads, saves or moves propagate to the caller.
        /// </summary>
        public bool EdytujPrzydzial(out string err, Przydział stary, Przydział nowy, int cechaMasowaId, bool masoweNeutralne, bool naPoczatek, bool wgTerminu, bool wgMaszynyIstanu)
        {
            // When the workstation is unchanged, fields are updated but the ordinal and the
            // position in the queue are left as loaded.
            if (stary.StanowiskoPracownika_Id == nowy.StanowiskoPracownika_Id)
            {
                Przydział przydzial_edycyjny;
                // Reloads the stored copy by stary.Id so the status check reflects the database,
                // not the caller's possibly stale object.
                if (Przydział.Wczytaj(out przydzial_edycyjny, this, BazaMagazyn, BazaKadry, stary.Id))
                {
                    // Only the six not-yet-started states are editable (pre-work, partly prepared,
                    // queued, plain or Akord). In-progress, paused or removed assignments are
                    // refused as edited in the meantime.
                    if(przydzial_edycyjny.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania || przydzial_edycyjny.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo || przydzial_edycyjny.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || przydzial_edycyjny.StatusPrzydzialu == StatusPrzydzialu.Akord_DoPrzygotowania || przydzial_edycyjny.StatusPrzydzialu == StatusPrzydzialu.Akord_PrzygotowaneCzesciowo || przydzial_edycyjny.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce)
                    {
                        przydzial_edycyjny.Ilosc = nowy.Ilosc;
                        przydzial_edycyjny.FlagaUwonienia = nowy.FlagaUwonienia;
                        przydzial_edycyjny.DodatkoweInfo = nowy.DodatkoweInfo;
                        przydzial_edycyjny.FlagaWlasna = nowy.FlagaWlasna;
                        przydzial_edycyjny.FlagaWlasnaUwaga = nowy.FlagaWlasnaUwaga;

                        // When the piecework flag flips, the status named by nowy is mapped to its
                        // twin in the other family. For example, nowy W_kolejce becomes
                        // Akord_W_kolejce, and nowy Akord_DoPrzygotowania becomes DoPrzygotowania.
                        // The mapping reads nowy.StatusPrzydzialu, not the reloaded status. A
                        // status outside these six leaves the stored status as it was.
                        if (przydzial_edycyjny.Akordowy != nowy.Akordowy)
                        {
                            przydzial_edycyjny.Akordowy = nowy.Akordowy;

                            if (nowy.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania)
                                przydzial_edycyjny.StatusPrzydzialu = StatusPrzydzialu.Akord_DoPrzygotowania;
                            if (nowy.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo)
                                przydzial_edycyjny.StatusPrzydzialu = StatusPrzydzialu.Akord_PrzygotowaneCzesciowo;
                            if (nowy.StatusPrzydzialu == StatusPrzydzialu.W_kolejce)
                                przydzial_edycyjny.StatusPrzydzialu = StatusPrzydzialu.Akord_W_kolejce;

                            if (nowy.StatusPrzydzialu == StatusPrzydzialu.Akord_DoPrzygotowania)
                                przydzial_edycyjny.StatusPrzydzialu = StatusPrzydzialu.DoPrzygotowania;
                            if (nowy.StatusPrzydzialu == StatusPrzydzialu.Akord_PrzygotowaneCzesciowo)
                                przydzial_edycyjny.StatusPrzydzialu = StatusPrzydzialu.PrzygotowaneCzesciowo;
                            if (nowy.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce)
                                przydzial_edycyjny.StatusPrzydzialu = StatusPrzydzialu.W_kolejce;

                            // Persists the status and piecework flag together, separately from the
                            // main field save below.
                            przydzial_edycyjny.ZapiszTylkoStatusAkordowy(this);
                        }
   
                        // Same preparation-kind test as in removal: the norm's kind when a norm
                        // exists, otherwise the manual kind, with any of the four Wymaga variants
                        // qualifying.
                        if (przydzial_edycyjny.NormaProdukcji == null && (przydzial_edycyjny.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga || przydzial_edycyjny.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) || przydzial_edycyjny.NormaProdukcji == null && (przydzial_edycyjny.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste || przydzial_edycyjny.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM) || przydzial_edycyjny.NormaProdukcji != null && przydzial_edycyjny.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga || przydzial_edycyjny.NormaProdukcji != null && przydzial_edycyjny.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM || przydzial_edycyjny.NormaProdukcji != null && przydzial_edycyjny.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste || przydzial_edycyjny.NormaProdukcji != null && przydzial_edycyjny.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM)
                        {
                            // The issued-everything flag is reset so that AktualizujStatus
                            // recomputes the status from scratch after the quantity change.
                            przydzial_edycyjny.WydanoJuzWszystkieElementy = false;

                            // A queued assignment is first moved back to partly prepared, in its
                            // own family, before the status is recalculated.
                            if (przydzial_edycyjny.StatusPrzydzialu == StatusPrzydzialu.W_kolejce)
                                przydzial_edycyjny.StatusPrzydzialu = StatusPrzydzialu.PrzygotowaneCzesciowo;
                            if (przydzial_edycyjny.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce)
                                przydzial_edycyjny.StatusPrzydzialu = StatusPrzydzialu.Akord_PrzygotowaneCzesciowo;

                            // Recalculates the status; the two false arguments are passed as they
                            // stand, and the bulk-feature id and neutral flag come straight from
                            // the caller.
                            przydzial_edycyjny.AktualizujStatus(false, false, cechaMasowaId, masoweNeutralne);

                            // Persists only the status and the issued-everything flag produced
                            // above.
                            przydzial_edycyjny.ZapiszTylkoStatusiWydano(this);
                        }

                        // Writes quantity, workstation, release flag, notes, ordinal and own flag.
                        // On this path the workstation and ordinal are the loaded values, so only
                        // the copied fields actually change.
                        if (przydzial_edycyjny.ZapiszTylkoIloscStanowiskoFlagaUwolnieniaUwagiNumerPorzadkowyFlagaWlasna(this))
                        {
                            err = "";
                            return true;
                        }
                        else
                        {
                            err = "Błąd zapisu danych do bazy Produkcji GT";
                            return false;
                        }
                    }
                    else
                    {
                        err = "Przydział w międzyczasie został edytowany i o tym statusie nie może zostać zmieniony.";
                        return false;
                    }

                }
                else
                {
                    err = "Błąd wczytywania danych z bazy Produkcji GT";
                    return false;
                }
            }
            else
            {
                // Moving to another workstation requires a new ordinal there, either after the
                // highest or before the lowest.
                Przydział przydzial_edycyjny;
                int nowy_numer_porzadkowy = 1;
                int min_nr = -1;
                int max_numer = -1;
                // Loads the assignment and, depending on naPoczatek, the maximum or the minimum
                // ordinal on the target workstation. Short-circuiting means only one of the two
                // ordinal queries runs. Any failure ends at the load error below.
                if (Przydział.Wczytaj(out przydzial_edycyjny, this, BazaMagazyn, BazaKadry, stary.Id) &&
                    ((naPoczatek == false && Przydział.Wczytaj_MaxNumerWgStanowiskoPracownika(out max_numer, this, BazaMagazyn, BazaKadry, nowy.StanowiskoPracownika_Id) == true) ||
                    (naPoczatek == true && Przydział.Wczytaj_MinNumerWgStanowiskoPracownika(out min_nr, this, BazaMagazyn, BazaKadry, nowy.StanowiskoPracownika_Id) == true)))
                {
                    // Appending goes after the highest ordinal: a maximum of 7 gives 8, and a
                    // maximum of 0 or the initial -1 gives 1.
                    if (naPoczatek == false)
                    {
                        if (max_numer > 0)
                        {
                            nowy_numer_porzadkowy = max_numer + 1;
                        }
                        else
                            nowy_numer_porzadkowy = 1;
                    }
                    // Prepending goes before the lowest ordinal: a minimum of 3 gives 2, and a
                    // minimum of 1 gives 0, so ordinals may reach zero or below.
                    if (naPoczatek == true) { nowy_numer_porzadkowy = min_nr - 1; }

                    // The same six not-yet-started states as the in-place branch are required
                    // before moving.
                    if(przydzial_edycyjny.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania || przydzial_edycyjny.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo || przydzial_edycyjny.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || przydzial_edycyjny.StatusPrzydzialu == StatusPrzydzialu.Akord_DoPrzygotowania || przydzial_edycyjny.StatusPrzydzialu == StatusPrzydzialu.Akord_PrzygotowaneCzesciowo || przydzial_edycyjny.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce)
                    {
                        // 2021-02-04 blokuj siłą brygadzie czynności z wydaniami...
                        if (nowy.StanowiskoPracownika.Rola == Rola.Brygadzista)
                        {
                            // For a foreman's workstation, the assignment must have balanced
                            // warehouse issues unless the new status is queued. A failed product
                            // fetch leaves mozna true.
                            bool mozna = true;

                            // Queued states, plain or Akord, skip the balance check altogether.
                            if (nowy.StatusPrzydzialu != StatusPrzydzialu.W_kolejce && nowy.StatusPrzydzialu != StatusPrzydzialu.Akord_W_kolejce)
                            {
                                ITowarERP wsadowy;
                                if (BazaMagazyn.Towary.PobierzTowar(out wsadowy, out err, przydzial_edycyjny.PozycjaZlecenia.IdTw_Sub))
                                {
                                    // Components come from the product, norm and Buffor, exactly
                                    // as in removal.
                                    ISkladnikERP[] skl_tab = BazaSubiektExt.Skladniki(wsadowy, przydzial_edycyjny.NormaProdukcji, przydzial_edycyjny.Buffor);

                                    foreach (ISkladnikERP skl in skl_tab)
                                    {
                                        // Accepted issues, plain plus excess, must equal accepted
                                        // returns from production for each component. For example,
                                        // 5 issued and 5 returned passes, while 5 issued and 3
                                        // returned blocks the move.
                                        if (przydzial_edycyjny.RuchyMagazynowe.Where(
                                            r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję) && r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(
                                            p => p.PozycjeRuchuMagazynowego).Where(
                                            p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(
                                            p => p.Ilosc) != przydzial_edycyjny.RuchyMagazynowe.Where(
                                            r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(
                                            p => p.PozycjeRuchuMagazynowego).Where(
                                            p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(
                                            p => p.Ilosc))
                                        {
                                            mozna = false;
                                            break;
                                        }
                                    }
                                }
                            }

                            // The move is refused before any field is changed or saved.
                            if (mozna == false)
                            {
                                err = "Brygadzie można przydzielić tylko przydział, który ma wyzerowane wydania magazynowe przy pomocy zwrotów z produkcji";
                                return false;
                            }
                        }

                        // Copies the new values, including the target workstation and the ordinal
                        // computed above.
                        przydzial_edycyjny.Ilosc = nowy.Ilosc;
                        przydzial_edycyjny.FlagaUwonienia = nowy.FlagaUwonienia;
                        przydzial_edycyjny.StanowiskoPracownika = nowy.StanowiskoPracownika;
                        przydzial_edycyjny.DodatkoweInfo = nowy.DodatkoweInfo;
                        przydzial_edycyjny.NumerPorzadkowy = nowy_numer_porzadkowy;
                        przydzial_edycyjny.FlagaWlasna = nowy.FlagaWlasna;
                        przydzial_edycyjny.FlagaWlasnaUwaga = nowy.FlagaWlasnaUwaga;

                        // Same family swap as in the in-place branch, driven by nowy's status.
                        if (przydzial_edycyjny.Akordowy != nowy.Akordowy)
                        {
                            przydzial_edycyjny.Akordowy = nowy.Akordowy;

                            if (nowy.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania)
                                przydzial_edycyjny.StatusPrzydzialu = StatusPrzydzialu.Akord_DoPrzygotowania;
                            if (nowy.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo)
                                przydzial_edycyjny.StatusPrzydzialu = StatusPrzydzialu.Akord_PrzygotowaneCzesciowo;
                            if (nowy.StatusPrzydzialu == StatusPrzydzialu.W_kolejce)
                                przydzial_edycyjny.StatusPrzydzialu = StatusPrzydzialu.Akord_W_kolejce;

                            if (nowy.StatusPrzydzialu == StatusPrzydzialu.Akord_DoPrzygotowania)
                                przydzial_edycyjny.StatusPrzydzialu = StatusPrzydzialu.DoPrzygotowania;
                            if (nowy.StatusPrzydzialu == StatusPrzydzialu.Akord_PrzygotowaneCzesciowo)
                                przydzial_edycyjny.StatusPrzydzialu = StatusPrzydzialu.PrzygotowaneCzesciowo;
                            if (nowy.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce)
                                przydzial_edycyjny.StatusPrzydzialu = StatusPrzydzialu.W_kolejce;

                            przydzial_edycyjny.ZapiszTylkoStatusAkordowy(this);
                        }

                        // After this save succeeds the method returns true on every path below,
                        // whatever the later repositioning does.
                        if (przydzial_edycyjny.ZapiszTylkoIloscStanowiskoFlagaUwolnieniaUwagiNumerPorzadkowyFlagaWlasna(this))
                        {
                            err = "";

                            // Without either ordering option the assignment simply stays at its
                            // computed ordinal.
                            if (wgTerminu == false && wgTerminu == false && wgMaszynyIstanu == false)
                                return true;
                            else
                            {
                                // After prepending, the assignment is stepped forward with
                                // PrzesunPrzydzial on nowy.Id. Each call reports, in
                                // przydział_do_sparowania, the assignment it was exchanged with.
                                if (naPoczatek)
                                {
                                    Przydział przydział_do_sparowania;
                                    Przydział przydział_do_starego;

                                    // Two unconditional forward steps are taken, even when only
                                    // wgMaszynyIstanu is set.
                                    PrzesunPrzydzial(nowy.Id, 1, out przydział_do_sparowania, out przydział_do_starego, false);
                                    PrzesunPrzydzial(nowy.Id, 1, out przydział_do_sparowania, out przydział_do_starego, false);

                                    // Due date of the moved assignment's order position;
                                    // comparisons below use only the date part.
                                    DateTime termin = nowy.PozycjaZlecenia.TerminRealizacji();

                                    // Machine grouping does not apply to prepended assignments;
                                    // only the due-date ordering is done here.
                                    if (wgTerminu)
                                    {
                                        // Keeps stepping forward until a step fails, meaning no
                                        // further move is possible, or a neighbour with an equal
                                        // or later due date is passed.
                                        while (PrzesunPrzydzial(nowy.Id, 1, out przydział_do_sparowania, out przydział_do_starego, false))
                                        {
                                            // For example, with its own due date the 10th, a
                                            // neighbour due the 8th is passed and stepping
                                            // continues. A neighbour due the 10th triggers one
                                            // step back, so the assignment ends just before it.
                                            if (przydział_do_sparowania.PozycjaZlecenia.TerminRealizacji().Date >= termin.Date)
                                            {
                                                PrzesunPrzydzial(nowy.Id, -1, out przydział_do_sparowania, out przydział_do_starego, false);

                                                break;
                                            }
                                        }
                                    }                                    

                                    return true;
                                }
                                else
                                {
                                    // Appending with an ordering option groups the assignment by
                                    // machine; it needs nowy to have a norm and the active
                                    // assignments of the target workstation to load.
                                    Przydział[] przydzialy;
                                    if (nowy.NormaProdukcji != null && Przydział.Wczytaj_WgStanowiskoPracownikaAktywne(out przydzialy, this, BazaMagazyn, BazaKadry, nowy.StanowiskoPracownika_Id, null))
                                    {
                                        // Only assignments of the same piecework kind, other than
                                        // this one and having a norm, are candidates.
                                        przydzialy = przydzialy.Where(p => p.Akordowy == nowy.Akordowy && p.Id != nowy.Id && p.NormaProdukcji != null).ToArray();

                                        if (przydzialy.Count() > 0)
                                        {
                                            // The machine key is the StanMaszyny text before the
                                            // first '-', trimmed, so "M1 - A" and "M1-B" share the
                                            // key "M1". Grouping runs only if some candidate
                                            // shares the key.
                                            if (przydzialy.Count(p => p.NormaProdukcji.StanMaszyny.Split('-')[0].Trim() == nowy.NormaProdukcji.StanMaszyny.Split('-')[0].Trim()) > 0)
                                            {
                                                // Climbs one step at a time until it meets an
                                                // assignment on the same machine key or can move no
                                                // further.
                                                while (true)
                                                {
                                                    Przydział sparowany_do_przesuwania;
                                                    Przydział nowy_do_przesuwania;

                                                    if(PrzesunPrzydzial(nowy.Id, -1, out sparowany_do_przesuwania, out nowy_do_przesuwania, false)) // cofa w górę, aż nie wejdzie w drugą maszynę lub nolicznik nie wyrzuci false
                                                    {
                                                        // On reaching the same machine, it steps back down
                                                        // one so it sits just below that assignment, at the
                                                        // end of the machine's block.
                                                        if (sparowany_do_przesuwania.NormaProdukcji != null && sparowany_do_przesuwania.NormaProdukcji.StanMaszyny.Split('-')[0].Trim() == nowy.NormaProdukcji.StanMaszyny.Split('-')[0].Trim())
                                                        {
                                                            // After stepping back, sparowany_do_przesuwania is
                                                            // the assignment exchanged in that step, and its
                                                            // product is compared below.
                                                            PrzesunPrzydzial(nowy.Id, 1, out sparowany_do_przesuwania, out nowy_do_przesuwania, false);
                                                            if (sparowany_do_przesuwania.PozycjaZlecenia.IdTw_Sub == nowy.PozycjaZlecenia.IdTw_Sub) // przerwij, bo mamy to samo na TEJ MASZYNIE!!!
                                                            {
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                #region CZAD
                                                                // If the same product exists elsewhere on the
                                                                // workstation, climbs further within the machine
                                                                // block toward it.
                                                                if (przydzialy.Count(p => p.PozycjaZlecenia.IdTw_Sub == nowy.PozycjaZlecenia.IdTw_Sub) > 0)
                                                                {
                                                                    while (true)
                                                                    {
                                                                        if (PrzesunPrzydzial(nowy.Id, -1, out sparowany_do_przesuwania, out nowy_do_przesuwania, false))
                                                                        {
                                                                            // Stops at an assignment with no norm, on another
                                                                            // machine key, or with the same product, and steps
                                                                            // back below it. This leaves the assignment either
                                                                            // at the top of the machine block or right after the
                                                                            // same product.
                                                                            if ((sparowany_do_przesuwania.NormaProdukcji == null || sparowany_do_przesuwania.NormaProdukcji.StanMaszyny.Split('-')[0].Trim() != nowy.NormaProdukcji.StanMaszyny.Split('-')[0].Trim()) || (sparowany_do_przesuwania.PozycjaZlecenia.IdTw_Sub == nowy.PozycjaZlecenia.IdTw_Sub))
                                                                            {
                                                                                PrzesunPrzydzial(nowy.Id, 1, out sparowany_do_przesuwania, out nowy_do_przesuwania, false);
                                                                                break;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // Stepping up is no longer possible, so the
                                                                            // assignment stays where it is.
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                                #endregion
                                                                // Grouping ends after one pass through the machine
                                                                // block, whatever the inner loop did.
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // PrzesunPrzydzial could not move further up, so the
                                                        // climb ends without any grouping.
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Returned even when no candidates were found or the active
                                    // assignments failed to load.
                                    return true;
                                }
                            }

                        }
                        else
                        {
                            // The main field save failed; any status and piecework change saved
                            // above stays in the database.
                            err = "Błąd zapisu danych do bazy Produkcji GT";
                            return false;
                        }
                    }
                    else
                    {
                        // The freshly loaded status is outside the six editable states, so nothing
                        // is changed.
                        err = "Przydział w międzyczasie został edytowany i o tym statusie nie może zostać zmieniony.";
                        return false;
                    }


                }
                else
                {
                    // Either the assignment or the target workstation's ordinal could not be read.
                    err = "Błąd wczytywania danych z bazy Produkcji GT";
                    return false;
                }
            }
        }
    }
}
