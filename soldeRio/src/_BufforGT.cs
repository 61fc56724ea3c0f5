/*
 * Caches ERP entities for one database in one dictionary per entity type, keyed by integer id.
 * Each single lookup checks its dictionary first; on a miss it asks the matching manager on bazaGT
 * and stores the entity only if the fetch succeeded, so a failed id is queried again on the next
 * call. Hits on the id lookups and on the two list caches add to Liczniktrafien. The Zaladuj
 * methods fill the dictionaries in bulk ahead of the single lookups. The contract and calendar
 * list caches also set Buffor and back-references on the objects they hand out. WyczyscBufory
 * empties every dictionary.
 */
using tordeTo;
using tordeTo.Encje;
using soldeRio.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Linq;

namespace soldeRio
{
    public class _BufforGT : IBufforERP
    {
        /// <summary>
        /// Source for every miss and bulk load; each dictionary below is filled from one of its
        /// managers.
        /// </summary>
        IBazaERP bazaGT;

        /// <summary>
        /// Entity caches keyed by entity id. Only successful fetches are stored, so null values
        /// come only from a manager that reports success with a null entity.
        /// </summary>
        Dictionary<int, IDokumentERP> dokumenty;
        Dictionary<int, IMagazynERP> magazyny;
        Dictionary<int, IPracownikERP> pracownicy;
        Dictionary<int, ITowarERP> towary;
        Dictionary<int, IGrupaTowaruERP> grupyTowaru;
        Dictionary<int, IUzytkownikERP> uzytkownik;
        Dictionary<int, IKontrahentERP> kontrahent;
        Dictionary<int, IAdresHistoriaERP> adresHistoria;
        Dictionary<int, IKategoriaDokumentuERP> kategoriaDokumentu;
        Dictionary<int, IKategoriaERP> kategoria;
        Dictionary<int, IKalendarzERP> kalendarz;

        /// <summary>
        /// Contract arrays keyed by employee id. The same array object is returned to every caller
        /// for that employee.
        /// </summary>
        Dictionary<int, IUmowaERP[]> listaUmowPracownika;
        /// <summary>
        /// Contract-calendar arrays keyed by contract id, shared by callers in the same way.
        /// </summary>
        Dictionary<int, IUmowa_KalendarzERP[]> listaKalendarzyUmowy;

        /// <summary>
        /// Counts cache hits only. Misses, bulk loads and PESEL lookups do not change it, and
        /// WyczyscBufory does not reset it.
        /// </summary>
        public int Liczniktrafien { get; set; }

        /// <summary>
        /// All dictionaries are created here, so no lookup method has to check a dictionary for
        /// null.
        /// </summary>
        public _BufforGT(IBazaERP _baza)
        {
            bazaGT = _baza;

            Liczniktrafien = 0;

            dokumenty = new Dictionary<int, IDokumentERP>();
            magazyny = new Dictionary<int, IMagazynERP>();
            pracownicy = new Dictionary<int, IPracownikERP>();
            towary = new Dictionary<int, ITowarERP>();
            uzytkownik = new Dictionary<int, IUzytkownikERP>();
            kalendarz = new Dictionary<int, IKalendarzERP>();
            kontrahent = new Dictionary<int, IKontrahentERP>();
            adresHistoria = new Dictionary<int, IAdresHistoriaERP>();
            kategoriaDokumentu = new Dictionary<int, IKategoriaDokumentuERP>();
            kategoria = new Dictionary<int, IKategoriaERP>();
            grupyTowaru = new Dictionary<int, IGrupaTowaruERP>();

            listaUmowPracownika = new Dictionary<int, IUmowaERP[]>();
            listaKalendarzyUmowy = new Dictionary<int, IUmowa_KalendarzERP[]>();
        }

        /// <summary>
        /// Empties the caches, but entities already handed out keep their references, and the hit
        /// counter is kept.
        /// </summary>
        public void WyczyscBufory()
        {
            dokumenty.Clear();
            magazyny.Clear();
            pracownicy.Clear();
            towary.Clear();
            uzytkownik.Clear();
            kalendarz.Clear();
            kontrahent.Clear();
            adresHistoria.Clear();
            kategoriaDokumentu.Clear();
            kategoria.Clear();
            grupyTowaru.Clear();
            listaUmowPracownika.Clear();
            listaKalendarzyUmowy.Clear();
        }

        /// <summary>
        /// A zero or negative id returns null without querying. The manager's error text is
        /// discarded, so the caller sees only null on failure.
        /// </summary>
        public IDokumentERP GetDokument(int id)
        {
            if (id <= 0)
                return null;
            IDokumentERP _dokument;

            if (!dokumenty.TryGetValue(id, out _dokument))
            {
                string err;
                IDokumentERP dokument;

                if (bazaGT.Dokumenty.PobierzDokument(out dokument, out err, id))
                {
                    // Add cannot collide here, because TryGetValue has just shown that the key is
                    // absent.
                    dokumenty.Add(id, dokument);
                    return dokument;
                }
                else
                    return null;
            }
            // Only this path counts as a hit.
            Liczniktrafien++;
            return _dokument;
        }

        /// <summary>
        /// Same flow as GetDokument, using the warehouse manager.
        /// </summary>
        public IMagazynERP GetMagazyn(int id)
        {
            if (id <= 0)
                return null;
            IMagazynERP _magazyn;

            if (!magazyny.TryGetValue(id, out _magazyn))
            {
                string err;
                IMagazynERP magazyn;

                if (bazaGT.Magazyny.PobierzMagazyn(out magazyn, out err, id))
                {
                    magazyny.Add(id, magazyn);
                    return magazyn;
                }
                else
                    return null;
            }
            Liczniktrafien++;
            return _magazyn;
        }

        /// <summary>
        /// Same flow as GetDokument, using the employee manager; entries may also arrive through
        /// GetPracownik(string).
        /// </summary>
        public IPracownikERP GetPracownik(int id)
        {
            if (id <= 0)
                return null;
            IPracownikERP _pracownik;

            if (!pracownicy.TryGetValue(id, out _pracownik))
            {
                string err;
                IPracownikERP pracownik;

                if (bazaGT.Pracownicy.PobierzPracownika(out pracownik, out err, id))
                {
                    pracownicy.Add(id, pracownik);
                    return pracownik;
                }
                else
                    return null;
            }
            Liczniktrafien++;
            return _pracownik;
        }

        /// <summary>
        /// The search by PESEL is not counted as a hit. On a miss it queries with the trimmed
        /// value, takes the first of possibly several employees returned and caches it under its
        /// id. A null pesel throws on the cached side before any query.
        /// </summary>
        public IPracownikERP GetPracownik(string pesel)
        {
            // The cached side is a linear scan over all cached employees that compares trimmed
            // PESEL values. A null pesel argument throws here.
            if (pracownicy.Where(p => p.Value.PESEL?.Trim() == pesel.Trim()).Count() == 0)
            {
                string err;
                IPracownikERP[] _p;
            
                if (bazaGT.Pracownicy.PobierzPracownikow_WgPESEL(out _p, out err, pesel.Trim()) && _p.Count() > 0)
                {
                    // The returned employee's id may already be cached under a different stored
                    // PESEL value, in which case Add would throw; the existing entry is kept and
                    // the fresh object is still returned.
                    if (!pracownicy.ContainsKey(_p[0].Id))
                    {
                        pracownicy.Add(_p[0].Id, _p[0]);
                    }

                    return _p[0];
                }
                else
                    return null;
            }

            // The dictionary is scanned a second time, and First takes the first match in
            // dictionary enumeration order when several cached employees share a PESEL.
            return pracownicy.Where(p => p.Value.PESEL?.Trim() == pesel.Trim()).Select(p => p.Value).First();
        }

        /// <summary>
        /// Same flow as GetDokument, using the goods manager. The bulk Zaladuj methods below fill
        /// the same dictionary.
        /// </summary>
        public ITowarERP GetTowar(int id)
        {
            if (id <= 0)
                return null;
            ITowarERP _towar;

            if (!towary.TryGetValue(id, out _towar))
            {
                string err;
                ITowarERP towar;

                if (bazaGT.Towary.PobierzTowar(out towar, out err, id))
                {
                    towary.Add(id, towar);
                    return towar;
                }
                else
                    return null;
            }
            Liczniktrafien++;
            return _towar;
        }

        public IGrupaTowaruERP GetGrupaTowaru(int id)
        {
            if (id <= 0)
                return null;
            IGrupaTowaruERP _grupy;

            if (!grupyTowaru.TryGetValue(id, out _grupy))
            {
                string err;
                IGrupaTowaruERP grupy;

                if (bazaGT.GrupyTowarow.PobierzGrupeTowaru(out grupy, out err, id))
                {
                    grupyTowaru.Add(id, grupy);
                    return grupy;
                }
                else
                    return null;
            }
            Liczniktrafien++;
            return _grupy;
        }

        /// <summary>
        /// Same flow as GetDokument; ZaladujUzytkownik can fill this cache in bulk.
        /// </summary>
        public IUzytkownikERP GetUzytkownik(int id)
        {
            if (id <= 0)
                return null;
            IUzytkownikERP _uzytkownicy;

            if (!uzytkownik.TryGetValue(id, out _uzytkownicy))
            {
                string err;
                IUzytkownikERP uzytkownicy;

                if (bazaGT.Uzytkownicy.PobierzUzytkownika(out uzytkownicy, out err, id))
                {
                    uzytkownik.Add(id, uzytkownicy);
                    return uzytkownicy;
                }
                else
                    return null;
            }
            Liczniktrafien++;
            return _uzytkownicy;
        }

        public IKontrahentERP GetKontrahent(int id)
        {
            if (id <= 0)
                return null;
            IKontrahentERP _kontrahent;
            if (!kontrahent.TryGetValue(id, out _kontrahent))
            {
                string err;
                IKontrahentERP kontrah;

                if (bazaGT.Kontrahenci.PobierzKontrahenta(out kontrah, out err, id))
                {
                    kontrahent.Add(id, kontrah);
                    return kontrah;
                }
                else
                    return null;
            }
            Liczniktrafien++;
            return _kontrahent;
        }

        public IAdresHistoriaERP GetAdresHistoria(int id)
        {
            if (id <= 0)
                return null;
            IAdresHistoriaERP _adres;
            if (!adresHistoria.TryGetValue(id, out _adres))
            {
                string err;
                IAdresHistoriaERP adresy;

                if (bazaGT.AdresyHistoria.PobierzAdresHistoria(out adresy, out err, id))
                {
                    adresHistoria.Add(id, adresy);
                    return adresy;
                }
                else
                    return null;
            }
            Liczniktrafien++;
            return _adres;
        }

        /// <summary>
        /// Unlike the lookups above, there is no guard for ids at or below zero, so every id,
        /// including 0, reaches the manager on a miss.
        /// </summary>
        public IKategoriaDokumentuERP GetKategoriaDokumentu(int id)
        {
            IKategoriaDokumentuERP _kategoriaDoc;
            if (!kategoriaDokumentu.TryGetValue(id, out _kategoriaDoc))
            {
                string err;
                IKategoriaDokumentuERP kdoku;

                if (bazaGT.KategorieDokumentow.PobierzKategorieDokumentu(out kdoku, out err, id))
                {
                    kategoriaDokumentu.Add(id, kdoku);
                    return kdoku;
                }
                else
                    return null;
            }
            Liczniktrafien++;
            return _kategoriaDoc;
        }

        /// <summary>
        /// Has no id guard either, so any id reaches the manager on a miss.
        /// </summary>
        public IKategoriaERP GetKategoria(int id)
        {
            IKategoriaERP _kateg;
            if (!kategoria.TryGetValue(id, out _kateg))
            {
                string err;
                IKategoriaERP kat;

                if (bazaGT.Kategorie.PobierzKategorie(out kat, out err, id))
                {
                    kategoria.Add(id, kat);
                    return kat;
                }
                else
                    return null;
            }
            Liczniktrafien++;
            return _kateg;
        }

        /// <summary>
        /// Has no id guard either; ZaladujKalendarze can fill this cache in bulk.
        /// </summary>
        public IKalendarzERP GetKalendarz(int id)
        {
            IKalendarzERP _kalenda;
            if (!kalendarz.TryGetValue(id, out _kalenda))
            {
                string err;
                IKalendarzERP kalenda;

                if (bazaGT.Kalendarze.PobierzKalendarz(out kalenda, out err, id))
                {
                    kalendarz.Add(id, kalenda);
                    return kalenda;
                }
                else
                    return null;
            }
            Liczniktrafien++;
            return _kalenda;
        }


        /// <summary>
        /// Returns nothing and delivers its result by setting pracownik.Umowy. On a miss, Buffor is
        /// set before the fetch; if the fetch fails, Umowy is left unchanged and nothing is cached,
        /// so the next call queries again. A null pracownik throws.
        /// </summary>
        public void GetListaUmowPracownika(IPracownikERP pracownik)
        {
            IUmowaERP[] _umowy;
            if (!listaUmowPracownika.TryGetValue(pracownik.Id, out _umowy))
            {
                pracownik.Buffor = this;
                string err;
                IUmowaERP[] umowy;

                if (bazaGT.Umowy.PobierzUmowy(out umowy, out err, pracownik))
                {
                    listaUmowPracownika.Add(pracownik.Id, umowy);
                    pracownik.Umowy = umowy;
                }
            }
            else
            {
                // A cached array may have been built for another object of the same employee, for
                // example by ZaladujUmowyPracownikaWgPracownikow. Each contract's Pracownik is
                // therefore reset to the caller's object before the shared array is assigned.
                Liczniktrafien++;
                foreach(var em in _umowy)
                    em.Pracownik = pracownik;

                pracownik.Umowy = _umowy;
            }
        }

        /// <summary>
        /// Mirrors GetListaUmowPracownika for contract calendars: it sets umowa.Umowa_Kalendarze,
        /// sets Buffor on a miss, and on a hit points each cached calendar's Umowa at the caller's
        /// contract.
        /// </summary>
        public void GetListaKalendarzyUmowy(IUmowaERP umowa)
        {
            IUmowa_KalendarzERP[] _kalen;
            if (!listaKalendarzyUmowy.TryGetValue(umowa.Id, out _kalen))
            {
                umowa.Buffor = this;

                string err;
                IUmowa_KalendarzERP[] kalen;

                if (bazaGT.Umowa_Kalendarze.PobierzUmowa_Kalendarze(out kalen, out err, umowa))
                {
                    listaKalendarzyUmowy.Add(umowa.Id, kalen);
                    umowa.Umowa_Kalendarze = kalen;
                }
            }
            else
            {
                Liczniktrafien++;
                foreach (var em in _kalen)
                    em.Umowa = umowa;

                umowa.Umowa_Kalendarze = _kalen;
            }
        }

        /// <summary>
        /// Duże załadowanie towarów IDsami w tablicy ids.
        /// </summary>
        /// <param name="ids"></param>
        public void ZaladujTowary(int[] ids)
        {
            int[] _towaryDoZaladowania = ids.Except(towary.Keys.ToArray()).ToArray();
            if (_towaryDoZaladowania.Count() > 0)
            {
                string err;
                ITowarERP[] tow;
                if (bazaGT.Towary.PobierzTowary(out tow, out err, _towaryDoZaladowania))
                {
                    foreach (ITowarERP towar in tow)
                    {
                        towary.Add(towar.Id, towar);
                    }
                }
            }
        }


        /// <summary>
        /// Załadowanie towarów ze składnikami i stanami plus stany wszystkich składników
        /// </summary>
        /// <param name="ids"></param>
        public void ZaladujTowaryGTplus(int[] ids)
        {
            int[] _towaryDoZaladowania = ids.Except(towary.Keys.ToArray()).ToArray();
            if (_towaryDoZaladowania.Count() > 0)
            {
                string err;
                ITowarERP[] tow;
                if (bazaGT.Towary.PobierzTowaryZeSkladnikamiIStanami(out tow, out err, _towaryDoZaladowania))
                {
                    foreach (ITowarERP towar in tow)
                    {
                        towary[towar.Id] = towar;
                    }

                    // Runs after the requested goods are stored, so Except leaves out components
                    // that were among them. Except also removes duplicates, so a component shared
                    // by many sets is requested once.
                    int[] _skladniki = tow.SelectMany(s => s.Skladniki).Select(s => s.SkladnikKompletu_Id).Except(towary.Keys.ToArray()).ToArray();
                    if (_skladniki.Count() > 0)
                    {
                        if (_skladniki.Count() < 1000)
                        {
                            // tow is reused as the out target here, which replaces the first
                            // result array; by this point that array is no longer needed.
                            if (bazaGT.Towary.PobierzTowaryZeStanami(out tow, out err, _skladniki))
                            {
                                foreach (ITowarERP towar in tow)
                                {
                                    towary[towar.Id] = towar;
                                }
                            }
                        }
                        else
                        {
                            foreach (var _tids in _skladniki.Pagination(1000))
                            {
                                if (bazaGT.Towary.PobierzTowaryZeStanami(out tow, out err, _tids))
                                {
                                    foreach (ITowarERP towar in tow)
                                    {
                                        towary[towar.Id] = towar;
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Skips contractors that are already cached. Returned contractors are stored with the
        /// indexer, so a repeated id overwrites instead of throwing.
        /// </summary>
        public void ZaladujKontrahent(int[] ids)
        {
            int[] _kontrahentDoZaladowania = ids.Except(kontrahent.Keys.ToArray()).ToArray();
            if (_kontrahentDoZaladowania.Count() > 0)
            {
                string err;
                IKontrahentERP[] kon;
                if (bazaGT.Kontrahenci.PobierzKontrahentow(out kon, out err, _kontrahentDoZaladowania))
                {
                    foreach (IKontrahentERP kontrat in kon)
                    {
                        kontrahent[kontrat.Id] = kontrat;
                    }
                }
            }
        }

        /// <summary>
        /// Every listed employee is queried, including those already cached. The returned contracts
        /// are grouped by Pracownik_Id, and an array is stored only for employees that have no
        /// cached list yet. Employees with no contracts get no entry, so GetListaUmowPracownika
        /// still queries them later. Pracownik back-references are set on a hit by
        /// GetListaUmowPracownika, not here.
        /// </summary>
        public void ZaladujUmowyPracownikaWgPracownikow(int[] idsPracownikow)
        {
            string err;
            IUmowaERP[] umowy;

            if (bazaGT.Umowy.PobierzUmowy(out umowy, out err, idsPracownikow))
            {
                Dictionary<int, List<IUmowaERP>> _wg_pracownikow = new Dictionary<int, List<IUmowaERP>>();

                foreach (IUmowaERP umowa in umowy)
                {
                    umowa.Buffor = this;
                    // Starts a one-element list for an employee's first contract and appends each
                    // later contract to it.
                    if(!_wg_pracownikow.TryGetValue(umowa.Pracownik_Id, out List<IUmowaERP> wartosc))
                        _wg_pracownikow.Add(umowa.Pracownik_Id, new List<IUmowaERP>(new IUmowaERP[]{ umowa }));
                    else
                        wartosc.Add(umowa);
                }

                foreach (KeyValuePair<int, List<IUmowaERP>> item in _wg_pracownikow)
                {
                    if(!listaUmowPracownika.ContainsKey(item.Key))
                        listaUmowPracownika.Add(item.Key, item.Value.ToArray());
                }
            }
        }

        /// <summary>
        /// With null ids, every contract-calendar link is loaded; otherwise only those of the
        /// listed contracts. Both branches group by Umowa_Id and keep any list that is already
        /// cached. Contracts with no calendars get no entry.
        /// </summary>
        public void ZaladujUmowyKalendarzyWgUmow(int[] idsUmow = null)
        {
            string err;

            if (idsUmow != null)
            {
                IUmowa_KalendarzERP[] kalen;

                if (bazaGT.Umowa_Kalendarze.PobierzUmowa_Kalendarze(out kalen, out err, idsUmow))
                {
                    Dictionary<int, List<IUmowa_KalendarzERP>> _wg_umow = new Dictionary<int, List<IUmowa_KalendarzERP>>();

                    foreach (IUmowa_KalendarzERP _kalen in kalen)
                    {
                        _kalen.Buffor = this;
                        if(!_wg_umow.TryGetValue(_kalen.Umowa_Id, out List<IUmowa_KalendarzERP> wartosc))
                            _wg_umow.Add(_kalen.Umowa_Id, new List<IUmowa_KalendarzERP>( new IUmowa_KalendarzERP[] { _kalen }));
                        else
                            wartosc.Add(_kalen);
                    }

                    foreach (KeyValuePair<int, List<IUmowa_KalendarzERP>> item in _wg_umow)
                    {
                        if(!listaKalendarzyUmowy.ContainsKey(item.Key))
                            listaKalendarzyUmowy.Add(item.Key, item.Value.ToArray());
                    }
                }
            }
            else
            {
                IUmowa_KalendarzERP[] kalen;

                if (bazaGT.Umowa_Kalendarze.PobierzUmowa_Kalendarze(out kalen, out err))
                {
                    Dictionary<int, List<IUmowa_KalendarzERP>> _wg_umow = new Dictionary<int, List<IUmowa_KalendarzERP>>();

                    foreach (IUmowa_KalendarzERP _kalen in kalen)
                    {
                        _kalen.Buffor = this;
                        if (!_wg_umow.TryGetValue(_kalen.Umowa_Id, out List<IUmowa_KalendarzERP> wartosc))
                            _wg_umow.Add(_kalen.Umowa_Id, new List<IUmowa_KalendarzERP>(new IUmowa_KalendarzERP[] { _kalen }));
                        else
                            wartosc.Add(_kalen);
                    }

                    foreach (KeyValuePair<int, List<IUmowa_KalendarzERP>> item in _wg_umow)
                    {
                        if (!listaKalendarzyUmowy.ContainsKey(item.Key))
                            listaKalendarzyUmowy.Add(item.Key, item.Value.ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// Loads every calendar and overwrites cached ones with the same id.
        /// </summary>
        public void ZaladujKalendarze()
        {
            string err;

                IKalendarzERP[] kalen;

                if (bazaGT.Kalendarze.PobierzKalendarze(out kalen, out err))
                {
                    foreach (var v in kalen)
                        kalendarz[v.Id] = v;
                }
        }

        /// <summary>
        /// Loads every user but keeps any entry already cached, so objects handed out earlier
        /// remain the cached ones.
        /// </summary>
        public void ZaladujUzytkownik()
        {
            string err;

            IUzytkownikERP[] uzyt;

            if (bazaGT.Uzytkownicy.PobierzUzytkownikow(out uzyt, out err))
            {
                foreach (IUzytkownikERP u in uzyt)
                {
                    if(!uzytkownik.ContainsKey(u.Id))
                    {
                        uzytkownik[u.Id] = u;
                    }
                }
            }
        }
    }
}
