/*
 * Keeps production pallets in step with warehouse documents in the ERP database by working through
 * a queue of SpyLog entries, one for each changed or deleted document. SynchronizujSerie runs in
 * two stages. First, when both delay settings are positive, it adds queue entries for recent RW
 * and PW documents that have none. Then it walks the entries still marked Nowy in Id order, locks
 * each one and hands it to SynchonizujWpis. SynchonizujWpis reads the document and its pallets,
 * then detaches, deactivates, refreshes or creates pallets position by position, and returns a
 * newline-joined log that the caller appends to the entry's Uwagi. Entries that succeed become
 * Wykoanano; failed ones stay Nowy so a later call can pick them up again, while
 * StanRezerwacjiERPtowaru separately gathers ERP reservation data for products in batches.
 */
using tordeTo;
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adKontrolkiADVv2.tordeToext;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Linq;

namespace adBazaProdukcja
{
    public partial class BazaProdukcji
    {
        /// <summary>
        /// Returns true when every loaded queue entry was handled, whether it succeeded or had its
        /// error recorded. Returns null when there was nothing to do, or when the run stopped early
        /// because a lock was not obtained or an entry was too young. Returns false when the queue
        /// could not be loaded or saved, or an exception occurred. bledy collects the distinct
        /// error texts of entries left Nowy. po_UtworzPalete is passed through to SynchonizujWpis,
        /// which calls it on each newly created pallet before saving it.
        /// </summary>
        public Boolean? SynchronizujSerie(out String[] bledy,
            Int32 cechaPaletowaId, Int32 cechaRozszczelnionaId, Int32 sekundOdstepu, Int32 sekundOdstepuPGT,
            Uzytkownik user, Boolean sledzeniePartii,
            Func<Paleta, IPozycjaDokumentuERP, Boolean> po_UtworzPalete = null /*partial*/
        )
        {
            try
            {
                #region DSD
                // The DSD stage runs only when both delays are positive. Any exception inside it
                // is swallowed by the empty catch below, so a failure here does not stop the queue
                // processing that follows.
                if (sekundOdstepu > 0 && sekundOdstepuPGT > 0)
                {
                    Int32? innyUzID = null;
                    // RW documents are looked up from the server's current date minus one day for
                    // SubiektGT, and minus seven days for any other ERP kind. For example, with
                    // SubiektGT a server date D gives a lower bound of D−1 at 00:00.
                    if (BazaMagazyn.Dokumenty.PobierzDokumentyMagazynowe(out IDokumentERP[] ery, out String tytul1, typDokumentu: TypDokumentuGT.RW,
                        magazyn: null, uzytkownikGT: null, idTw: null,
                        dataWyst_min: BazaMagazyn.CzasSerwera(false).Date.AddDays(BazaMagazyn.RodzajERP == RodzajBazyERP.SubiektGT ? -1 : -7)) && ery != null)
                    {
                        // PW documents use the same window. Both lists must be fetched and
                        // non-null before existing queue entries are checked.
                        if (BazaMagazyn.Dokumenty.PobierzDokumentyMagazynowe(out IDokumentERP[] rew, out String tytul2, typDokumentu: TypDokumentuGT.PW,
                            magazyn: null, uzytkownikGT: null, idTw: null,
                            dataWyst_min: BazaMagazyn.CzasSerwera(false).Date.AddDays(BazaMagazyn.RodzajERP == RodzajBazyERP.SubiektGT ? -1 : -7)) && rew != null)
                        {
                            // Loads all existing Dokument-type queue entries for the ids of both
                            // lists in one call, so the loop below can test membership in memory
                            // rather than query once per document.
                            if (SpyLog.WczytajWgTypIdObiektu(out SpyLog[] spyOko,
                                bazaProdukcji: this, bazaMagazyn: this.BazaMagazyn, bazaKadry: this.BazaKadry, typ: SpyLogTyp.Dokument,
                                ids: ery.Union(rew).Select(x => ((IEncja)x).Id).ToArray()))
                            {
                                //Dopisujemy brakujące wpisy w dzienniku synchronizacjiintegracji
                                foreach (var dok in ery.Union(rew).OrderByDescending(x => x.DataWyst).ThenBy(x => ((IEncja)x).Id))
                                {
                                    // A document with no entry of any status gets one Zapisano
                                    // entry, dated sixteen seconds before server time so it
                                    // already has some age when the delay check runs. With
                                    // sekundOdstepu of 10 and matching server and local clocks, it
                                    // becomes eligible in this same call. Its "(DSD) " remark does
                                    // not start with "PGT", so sekundOdstepu rather than
                                    // sekundOdstepuPGT governs it.
                                    if (!spyOko.Any(x => x.ObiektId == ((IEncja)dok).Id))
                                    {
                                        //Paleta była wyjmowana z POZYCJI, GT nie kasuje starego Dokument_id, spy tego nie wyłapuje, bo nie widzi usunięcia rekordu z nagłówka
                                        SpyLog spy = new SpyLog(
                                            _bazaProdukcji: this, _bazaMagazyn: this.BazaMagazyn, _bazaKadry: this.BazaKadry, _buffor: null)
                                        {
                                            Id = 0,
                                            Akcja = SpyLogAkcja.Zapisano,
                                            Buffor = null,
                                            Data = CzasSerwera(false).AddSeconds(-16),
                                            ObiektId = ((IEncja)dok).Id,
                                            ObiektNazwa = dok.NrPelny,
                                            Obsluzono = CzasSerwera(false),
                                            Status = SpyLogStatus.Nowy,
                                            Typ = SpyLogTyp.Dokument,
                                            Uwagi = "(DSD) "
                                        };
                                        // New entries are saved one at a time, newest issue date
                                        // first, then lowest document id.
                                        spy.Zapisz(true);
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch
            {
            }

            // Holds the distinct error texts from entries that stay Nowy. It is returned as bledy
            // on every exit except the exception path, which replaces it with a single message.
            List<String> bld = new List<String>();
            try
            {
                // Loads Nowy entries, passing server time minus four days as dataMin. A failed
                // load ends the run with false and an empty error list.
                if (SpyLog.WczytajWgStatusuDatyDodania(out SpyLog[] spy, this, this.BazaMagazyn, this.BazaKadry, status: SpyLogStatus.Nowy, dataMin: BazaMagazyn.CzasSerwera(false).AddDays(-4)))
                {
                    // An empty queue is reported as null, the same value used when processing
                    // stops early, rather than as true.
                    if (spy.Count() > 0)
                    {
                        // Ascending Id order processes entries first in, first out. Because any
                        // early return below ends the loop, an entry that is locked elsewhere or
                        // too young also holds back every entry after it until a later call.
                        foreach (SpyLog s in spy.OrderBy(x => x.Id))
                        {
                            Boolean b = false;
                            // A lock keyed on SynchronizacjaSerii and the entry id, lasting one
                            // second, stops two runs from handling the same entry at once. If the
                            // lock call fails or reports b as false, the whole run returns null.
                            if (Blokada.ZalozBlokade(out b, out Blokada bl, this, this.BazaMagazyn, this.BazaKadry, TypObiektu.SynchronizacjaSerii, s.Id, user, ileSekund: 1) && b)
                            {
                                try
                                {
                                    // The age is local DateTime.Now minus the stored Data. Remarks
                                    // starting with "PGT" wait sekundOdstepuPGT seconds and all
                                    // others wait sekundOdstepu. Example: with sekundOdstepu of
                                    // 30, an entry dated 20 seconds ago fails the test and the run
                                    // returns null. A null Uwagi would throw here and end in the
                                    // outer catch.
                                    if ((s.Uwagi.StartsWith("PGT") && (DateTime.Now - s.Data).TotalSeconds >= sekundOdstepuPGT) ||
                                        (!s.Uwagi.StartsWith("PGT") && (DateTime.Now - s.Data).TotalSeconds >= sekundOdstepu))
                                    {
                                        // true means the pallets now match the document, null
                                        // means the document could not be read, and false means
                                        // any other failure.
                                        Boolean? odp = SynchonizujWpis(out String err, s, cechaPaletowaId: cechaPaletowaId, cechaRozszczelnionaId: cechaRozszczelnionaId, sledzeniePartii: sledzeniePartii, po_UtworzPalete: po_UtworzPalete);
                                        // On success the entry is closed as Wykoanano and the log
                                        // is appended to Uwagi, so Uwagi accumulates the text of
                                        // every attempt.
                                        if (odp == true)
                                        {
                                            s.Obsluzono = DateTime.Now;
                                            s.Status = SpyLogStatus.Wykoanano;
                                            s.Uwagi += err;
                                            if (!s.Zapisz(false))
                                            {
                                                bledy = bld.ToArray();
                                                return false;
                                            }
                                        }
                                        else if (odp == null)
                                        {
                                            // A document that could not be read gets one immediate
                                            // second attempt.
                                            odp = SynchonizujWpis(out err, s, cechaPaletowaId: cechaPaletowaId, cechaRozszczelnionaId: cechaRozszczelnionaId, sledzeniePartii: sledzeniePartii, po_UtworzPalete: po_UtworzPalete);
                                            // If the second attempt succeeds, or again cannot read
                                            // the document, the entry is closed anyway. In the
                                            // latter case it is marked " odp==null", so an
                                            // unreadable document does not stay in the queue.
                                            if (odp == true || odp == null)
                                            {
                                                s.Obsluzono = DateTime.Now;
                                                s.Status = SpyLogStatus.Wykoanano;
                                                s.Uwagi += err + (odp == null ? " odp==null" : "");
                                                if (!s.Zapisz(false))
                                                {
                                                    bledy = bld.ToArray();
                                                    return false;
                                                }
                                            }
                                            else
                                            {
                                                // A false result on the retry leaves the entry Nowy
                                                // for a later run. It still updates Obsluzono and
                                                // records the error once in bld.
                                                s.Obsluzono = DateTime.Now;
                                                s.Status = SpyLogStatus.Nowy;
                                                s.Uwagi += err;
                                                if (!bld.Contains(err))
                                                    bld.Add(err);
                                                if (!s.Zapisz(false))
                                                {
                                                    bledy = bld.ToArray();
                                                    return false;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Handled like a failed retry: the entry stays Nowy,
                                            // Obsluzono is refreshed, and the log text is added to
                                            // bld unless an identical text is already there.
                                            s.Obsluzono = DateTime.Now;
                                            s.Status = SpyLogStatus.Nowy;
                                            s.Uwagi += err;
                                            if (!bld.Contains(err))
                                                bld.Add(err);
                                            if (!s.Zapisz(false))
                                            {
                                                bledy = bld.ToArray();
                                                return false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The first entry not yet old enough ends the run with
                                        // null, and the finally block still releases its lock.
                                        bledy = bld.ToArray();
                                        return null;
                                    }
                                }
                                finally
                                {
                                    // Runs on every exit from the try, including the returns above
                                    // and exceptions, so the lock on this entry is released before
                                    // the method leaves or moves on.
                                    Blokada.ZdejmijBlokade(this, this.BazaMagazyn, this.BazaKadry, TypObiektu.SynchronizacjaSerii, s.Id, user);
                                }
                            }
                            else
                            {
                                // When the lock is not obtained, the run stops and reports null,
                                // leaving this entry and all later ones for another run.
                                bledy = bld.ToArray();
                                return null;
                            }
                        }
                        // Reached only after every entry was processed. bledy may still be
                        // non-empty when some entries failed and stayed Nowy.
                        bledy = bld.ToArray();
                        return true;
                    }
                    else
                    {
                        bledy = bld.ToArray();
                        return null;
                    }
                }
                else
                {
                    bledy = bld.ToArray();
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from a lock or save call, discards the collected
                // errors and returns only this message.
                bledy = new String[] { "Błąd ogólny: " + ex.Message };
                return false;
            }
        }

        /// <summary>
        /// Brings the pallets linked to one queue entry's document in line with the current ERP
        /// document. It returns true when all pallet changes were saved. It returns null only when
        /// the document itself could not be loaded on the Zapisano path, and false otherwise. Apart
        /// from the two connection checks at the start, err holds the newline-joined step log,
        /// which the caller appends to the entry.
        /// </summary>
        public Boolean? SynchonizujWpis(out String err, SpyLog sl, Int32 cechaPaletowaId, Int32 cechaRozszczelnionaId, Boolean sledzeniePartii,
            Func<Paleta, IPozycjaDokumentuERP, Boolean> po_UtworzPalete = null /*partial*/
        )
        {
            List<String> bld = new List<String>();
            try
            {
                // Testuj sets err. A failed connection test on the next line returns false with
                // that same err text and no step log.
                if (!Testuj(out err)) return false;
                if (!BazaMagazyn.BazaSQL.TestPolaczenia()) return false;
                Boolean brakDok = false;
                // If the object id is positive and the lookup succeeds but returns an empty array,
                // the document is gone, and this is handled like a Usunieto action. A failed
                // lookup leaves brakDok false.
                if (sl.ObiektId > 0 && BazaMagazyn.Dokumenty.PobierzDokumenty(out IDokumentERP[] dok, new int[] { sl.ObiektId }, out err) && dok != null && dok.Count() == 0) brakDok = true;
                if (sl.Akcja == SpyLogAkcja.Usunieto || brakDok)
                {
                    bld.Add("Akcja.Usunieto");
                    //na ogół nie będe używał w GT więc jak GT usunie to usuwam palety
                    Int32 dokId = sl.ObiektId;
                    // Every pallet linked to the deleted document is detached from its document,
                    // position, warehouse movement and series, and marked Usunieta. With no linked
                    // pallets the method still returns true after logging KONIEC.
                    if (Paleta.Wczytaj_WgDokumentId(out Paleta[] pp, this, this.BazaMagazyn, this.BazaKadry, dokId, null))
                    {
                        foreach (Paleta p in pp)
                        {
                            p.Dokument_Id = 0;
                            p.PozycjaDokumentu_Id = 0;
                            p.DokMagRuch_Id = 0;
                            p.Seria_Id = 0;
                            p.Status = StatusPalety.Usunieta;
                            //BLOKADĘ już mam, obecność tej w klasie może byc problemem dla innych
                            if (p.ZapiszTylkoDaneMagazynowe(this))
                            {
                                bld.Add(string.Format("Pal id: {0}, Usunieto", p.Id));
                            }
                            else
                            {
                                bld.Add(string.Format("Pal id: {0}, ERROR-Usunieto", p.Id));
                                err = string.Join(Environment.NewLine, bld.ToArray());
                                // The first failed save stops the loop. Pallets saved before it
                                // keep their changes, since nothing here reverts them.
                                return false;
                            }
                        }
                        bld.Add(string.Format("KONIEC"));
                        err = string.Join(Environment.NewLine, bld.ToArray());
                        return true;
                    }
                    else
                    {
                        bld.Add("Pal err: WgDokumentId");
                        err = string.Join(Environment.NewLine, bld.ToArray());
                        return false;
                    }
                }
                else if (sl.Akcja == SpyLogAkcja.Zapisano)
                {
                    bld.Add("Akcja.Zapisano");
                    Int32 dokId = sl.ObiektId;
                    // A document that cannot be loaded returns null. The caller treats this as a
                    // reason to retry once and then close the entry.
                    if (BazaMagazyn.Dokumenty.PobierzDokument(out IDokumentERP nd, out err, dokId))
                    {
                        // A failure to load the pallets returns false, with the loader's err text
                        // in the log.
                        if (Paleta.Wczytaj_WgDokumentId(out Paleta[] pp, this, this.BazaMagazyn, this.BazaKadry, dokId, null))
                        {
                            //	W palecie i w starym dokumencie pojawiają się nowe wartości
                            //	Patrzymy czy stara WZ-ka występuje w nowym dokumencie (jest jej odpowiednik)
                            //		Nie ma takiego, wyrzucamy starą paletę
                            foreach (Paleta p in pp)//palety podpięte pod dokument - wszystkie, niezależnie czy kasujemy czy wpisujemy
                            {
                                // First pass: a pallet whose position id no longer occurs among
                                // the document's positions has lost its position, so it is
                                // detached and marked Usunieta.
                                if (!nd.PozycjeDokumentu.Any(x => ((IEncja)x).Id == p.PozycjaDokumentu_Id))
                                {
                                    p.Dokument_Id = 0;
                                    p.PozycjaDokumentu_Id = 0;
                                    p.DokMagRuch_Id = 0;
                                    p.Seria_Id = 0;
                                    // This line must run before DokumentNrPelny is overwritten,
                                    // because it swaps the old document number inside NumerPelny
                                    // for the new one. For example, "RW 5//Poz LP 2." with old "RW
                                    // 5" and new "RW 6" becomes "RW 6//Poz LP 2.". It applies only
                                    // to Magazynowa pallets with a non-blank old number.
                                    if (p.Rodzaj == RodzajPalety.Magazynowa && p.DokumentNrPelny.Trim().Length > 0) p.NumerPelny = p.NumerPelny.Replace(p.DokumentNrPelny, nd.NrPelny);
                                    p.DokumentNrPelny = nd.NrPelny;
                                    p.Status = StatusPalety.Usunieta;

                                    //BLOKADĘ już mam, obecność tej w klasie może byc problemem dla innych
                                    if (!p.ZapiszTylkoDaneMagazynowe(this))
                                    {
                                        bld.Add(string.Format("Pal id: {0}, ERROR-Usunieta", p.Id));
                                        err = string.Join(Environment.NewLine, bld.ToArray());
                                        return false;
                                    }
                                    else
                                        bld.Add(string.Format("Pal id: {0}, Usunieta", p.Id));
                                }
                            }
                            //	Jak jest, to podmieniamy jej dane na dane nowego dokumentu
                            //		Wchodzi nowy dokument, mamy w nim pozycje handlowe i magazynowe złączone pod spodem
                            //			Każdą pozycję dokumentową, czy to handlową, czy magazynową, analizujemy osobno
                            //				Pozycja niemagazynowa
                            //					Nie ma odpowiednika w starych pozycjach, nie nastąpi nic
                            //					Jeśli nie ma, musimy stworzyć nową paletę i podpiąć pod nową pozycję
                            //				Pozycja magazynowa
                            //					Nie ma odpowiednika w magazynie
                            //						To co w InsERT'cie, nie zrobimy nic, czyli odflaagujemy pozycję, bo niema czego podpinać
                            //					Jeśli nie ma, musimy stworzyć nową paletę i podpiąć pod nową pozycję
                            //					Jeśli jest, musimy zmienić wartości (zapisać palete)
                            foreach (IPozycjaDokumentuERP poz in nd.PozycjeDokumentu)
                            {
                                // Because && binds tighter than ||, a position qualifies in one of
                                // two ways. Either it has a loaded Towar that is a product,
                                // service or set carrying the pallet feature cechaPaletowaId, or a
                                // pallet already points at it. Every other position is only logged
                                // as Zignorowana.
                                if (poz.Towar_Id > 0 && poz.Towar != null &&    //pozycja handlowa i pozycja magazynowa
                                    ((poz.RodzajTowaru == RodzajTowaruERP.Towar || poz.RodzajTowaru == RodzajTowaruERP.Usluga || poz.RodzajTowaru == RodzajTowaruERP.Komplet) && poz.Towar.Cechy.Any(c => c.CechaTowaru_Id == cechaPaletowaId)) || //tu nas to interesuje
                                    pp.Any(p => p.PozycjaDokumentu_Id == ((IEncja)poz).Id)) //dodane zmiennoscia na RW, gdzie nie mam PZP-TowarUsługa.
                                {
                                    // For a position without a pallet, one is created only when
                                    // three things hold. The position must have warehouse
                                    // movements and a positive warehouse quantity. Its first
                                    // movement must start its series: its id equals its SeriaId,
                                    // or, for SubiektNexo, equals the id of PoczatekSerii.
                                    // Otherwise the position is logged as Pominięta or
                                    // SeriaId<>MrId, and the loop moves on without failing.
                                    if (!pp.Any(p => p.PozycjaDokumentu_Id == ((IEncja)poz).Id))
                                    {
                                        //tu nas to interesuje
                                        //PZ, PZ-MM, PW, FZ
                                        //Jeśli jest co podpinać (bo nie ma to wychodzimy i DSD ustawia status na "zrealizowano" - żeby nie odpytywać ciągle)
                                        if (poz.DokMagRuchy.Count() > 0 && poz.IloscMagazynowa > 0)
                                        {
                                            //Musi być pierwszy dmr serii (przy magazynowych błąd przy producentach - podpinało całą ilość pod pierwszy kod i tworzyło błędne etykiety).
                                            //Wiem, że to co pod by było pod wszystkimi wpisami, ale w innych przypadkach podpinało pod pierwszą serię a ilość na palecie jest inna.
                                            if (((IEncja)poz.DokMagRuchy[0]).Id == poz.DokMagRuchy[0].SeriaId || (BazaMagazyn.RodzajERP == RodzajBazyERP.SubiektNexo && poz.DokMagRuchy[0].PoczatekSerii != null && ((IEncja)poz.DokMagRuchy[0]).Id == ((IEncja)poz.DokMagRuchy[0].PoczatekSerii).Id))
                                            {
                                                // With batch tracking on, the trimmed serial number
                                                // is used as a delivery code. It must not already
                                                // belong to a pallet of the same product, unless the
                                                // product carries the cechaRozszczelnionaId feature.
                                                // A duplicate or a failed lookup returns false, so
                                                // the caller keeps the entry Nowy.
                                                if (sledzeniePartii)
                                                {
                                                    if (Paleta.Wczytaj_WgKodDostawyLower(out Paleta[] ppp, this, this.BazaMagazyn, this.BazaKadry, buffor: null, kod: poz.NumerSeryjny.Trim()))
                                                    {
                                                        if (ppp.Count(x => x.Id_tw == poz.Towar_Id) > 0)
                                                        {
                                                            //Upewnienie się, że to nie jest partia rozszczelniona.
                                                            if (!poz.Towar.Cechy.Any(c => c.CechaTowaru_Id == cechaRozszczelnionaId))
                                                            {
                                                                bld.Add(string.Format("Poz id: {0}, UWAGA-Dodaj-kontrola powtórzeń-zdublowany kod dostawy: ", ((IEncja)poz).Id) + poz.NumerSeryjny.Trim() + " na: " + nd.NrPelny);
                                                                err = string.Join(Environment.NewLine, bld.ToArray());
                                                                return false;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        bld.Add(string.Format("Poz id: {0}, ERROR-Dodaj-kontrola powtórzeń", ((IEncja)poz).Id));
                                                        err = string.Join(Environment.NewLine, bld.ToArray());
                                                        return false;
                                                    }
                                                }

                                                //Jak nie ma, tworzysz paletę nad pozcyją i wskazujesz palecie tą pozycję, bo to nie jest robione w php-ie.
                                                //Paleta powinna mieć na dokumentcie wskazane, bez tego Palety_pobierPaletyDokumentu z pozycji nie zwróci niczego.
                                                var p = Paleta.UtworzNaPodstawiePozycjiDokumentu(this, this.BazaMagazyn, this.BazaKadry, pozycja: poz, stacjaRobocza: null, stanowisko: null, uwagi: poz.Opis);
                                                // The hook runs after the pallet is built from the
                                                // position and before its first save. Its Boolean
                                                // result is not used.
                                                if (po_UtworzPalete != null)
                                                    po_UtworzPalete(p, poz);
                                                // New pallets are saved with the full Zapisz,
                                                // whereas existing pallets in this method use
                                                // ZapiszTylkoDaneMagazynowe. A failed save returns
                                                // false, and earlier pallet changes stay stored.
                                                if (p.Zapisz(this))
                                                {
                                                    bld.Add(string.Format("Poz id: {0}, Dodana", ((IEncja)poz).Id));
                                                }
                                                else
                                                {
                                                    bld.Add(string.Format("Poz id: {0}, ERROR-Dodaj", ((IEncja)poz).Id));
                                                    err = string.Join(Environment.NewLine, bld.ToArray());
                                                    return false;
                                                }
                                            }
                                            else
                                            {
                                                //Ta pozycja wychodzona jest błędem programu, nie traktuj jako białą chorągiewkę.
                                                bld.Add(string.Format("Poz id: {0}, SeriaId<>MrId", ((IEncja)poz).Id));
                                            }
                                        }
                                        else
                                        {
                                            bld.Add(string.Format("Poz id: {0}, Pominięta", ((IEncja)poz).Id));
                                        }
                                    }
                                    else
                                    {
                                        //z zalozenia zwracana pozycja jest tylko jedna, w tabeli nie ma unikatowego ograniczenia na Paleta. PozycjaDokumentu_Id
                                        Paleta p = pp.First(x => x.PozycjaDokumentu_Id == ((IEncja)poz).Id);

                                        // Only the first pallet pointing at this position is
                                        // updated; any others with the same PozycjaDokumentu_Id
                                        // are left untouched. If the position has movements, the
                                        // pallet is refreshed from the first movement and set
                                        // Aktywna. Without movements, it takes the new code and
                                        // quantity but loses its movement and series and becomes
                                        // Usunieta.
                                        if (poz.DokMagRuchy.Count() > 0)
                                        {
                                            p.KodDostawy = poz.NumerSeryjny.NaString();
                                            // Quantity is the warehouse quantity converted by the
                                            // product's unit factor and rounded to three decimals.
                                            // For example, 7 × 0.1429 = 1.0003 becomes 1.000.
                                            p.Ilosc = Math.Round(poz.IloscMagazynowa * poz.Towar.PrzelicznikJm, 3);
                                            if (p.Rodzaj == RodzajPalety.Magazynowa) p.Uwagi = poz.Opis;
                                            p.DokMagRuch = poz.DokMagRuchy[0];
                                            p.Seria_Id = poz.DokMagRuchy[0].SeriaId;
                                            // The old DokumentNrPelny is checked before the next
                                            // line replaces it. NumerPelny becomes the warehouse
                                            // document number plus "//Poz LP" and the line number,
                                            // for example "PW 3//Poz LP 2.". When Magazynowy is
                                            // null, the commercial document's number and line are
                                            // used instead.
                                            if (p.Rodzaj == RodzajPalety.Magazynowa && p.DokumentNrPelny.Trim().Length > 0) p.NumerPelny = poz.Magazynowy != null ? poz.Magazynowy.NrPelny + "//Poz LP " + poz.DokumentMagazynowyLp + "." : poz.Handlowy.NrPelny + "//Poz LP " + poz.DokumentHandlowyLp + ".";
                                            p.DokumentNrPelny = nd.NrPelny;
                                            p.Status = StatusPalety.Aktywna;
                                            //BLOKADĘ już mam, obecność tej w klasie może byc problemem dla innych
                                            if (p.ZapiszTylkoDaneMagazynowe(this))
                                            {
                                                bld.Add(string.Format("Poz id: {0}, Pal id: {1}, Zapisana", ((IEncja)poz).Id, p.Id));
                                            }
                                            else
                                            {
                                                bld.Add(string.Format("Poz id: {0}, Pal id: {1}, ERROR-Zapisu", ((IEncja)poz).Id, p.Id));
                                                err = string.Join(Environment.NewLine, bld.ToArray());
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            p.KodDostawy = poz.NumerSeryjny.NaString();
                                            p.Ilosc = Math.Round(poz.IloscMagazynowa * poz.Towar.PrzelicznikJm, 3);
                                            if (p.Rodzaj == RodzajPalety.Magazynowa) p.Uwagi = poz.Opis;
                                            // With no warehouse movements behind the position, the
                                            // pallet is kept but loses its movement and series
                                            // link and is deactivated.
                                            p.DokMagRuch = null;
                                            p.Seria_Id = 0;
                                            if (p.Rodzaj == RodzajPalety.Magazynowa && p.DokumentNrPelny.Trim().Length > 0) p.NumerPelny = poz.Magazynowy != null ? poz.Magazynowy.NrPelny + "//Poz LP " + poz.DokumentMagazynowyLp + "." : poz.Handlowy.NrPelny + "//Poz LP " + poz.DokumentHandlowyLp + ".";
                                            p.DokumentNrPelny = nd.NrPelny;
                                            p.Status = StatusPalety.Usunieta;
                                            //BLOKADĘ już mam, obecność tej w klasie może byc problemem dla innych
                                            if (p.ZapiszTylkoDaneMagazynowe(this))
                                            {
                                                bld.Add(string.Format("Poz id: {0}, Pal id: {1}, Deaktywowana", ((IEncja)poz).Id, p.Id));
                                            }
                                            else
                                            {
                                                bld.Add(string.Format("Poz id: {0}, Pal id: {1}, ERROR-Deaktywacja", ((IEncja)poz).Id, p.Id));
                                                err = string.Join(Environment.NewLine, bld.ToArray());
                                                return false;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    bld.Add(string.Format("Poz id: {0}, Zignorowana", ((IEncja)poz).Id));
                                }
                            }
                            // Reached after all positions. Informational lines such as Pominięta,
                            // Zignorowana or SeriaId<>MrId do not turn the result into a failure.
                            bld.Add(string.Format("KONIEC"));
                            err = string.Join(Environment.NewLine, bld.ToArray());
                            return true;
                        }
                        else
                        {
                            bld.Add("Pal err: " + err);
                            err = string.Join(Environment.NewLine, bld.ToArray());
                            return false;
                        }
                    }
                    else
                    {
                        bld.Add("Dok err: " + err);
                        err = string.Join(Environment.NewLine, bld.ToArray());
                        return null;
                    }
                }
                else
                {
                    // Any action other than Usunieto or Zapisano returns false, so the caller
                    // leaves the entry Nowy.
                    bld.Add("Akcja.NONE");
                    err = string.Join(Environment.NewLine, bld.ToArray());
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The partial log is kept, with the exception message appended as its last line.
                err = string.Join(Environment.NewLine, bld.ToArray()) + Environment.NewLine + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Fills twMagRezerwacjaERP with ERP reservation data for the given product ids by
        /// delegating batches of ids to StanRezerwacjiERPtowaruPart. magId is passed unchanged to
        /// every batch without being checked here.
        /// </summary>
        public Boolean StanRezerwacjiERPtowaru(out Dictionary<Int32, List<Tuple2<Int32, Decimal>>> twMagRezerwacjaERP, Int32[] twId, Int32[] magId)
        {
            // A null or empty id list yields an empty dictionary and true without calling
            // StanRezerwacjiERPtowaruPart.
            if (twId == null || twId.Count() == 0)
            {
                twMagRezerwacjaERP = new Dictionary<Int32, List<Tuple2<Int32, Decimal>>>();
                return true;
            }

            Dictionary<Int32, List<Tuple2<Int32, Decimal>>> wynik = new Dictionary<int, List<Tuple2<Int32, Decimal>>>();
            // Every batch from Pagination(25000) receives the same wynik dictionary, so the out
            // value combines all batches. No result of the per-batch call is checked, so the
            // method returns true once all batches have run.
            foreach (Int32[] tid in twId.Pagination(25000))
            {
                StanRezerwacjiERPtowaruPart(wynik, tid, magId);
            }
            twMagRezerwacjaERP = wynik;
            return true;
        }
    }
}
