/*
 * Caches ERP entities by id in memory so repeated lookups through one IBazaERP don't query again.
 * Each Get method first checks its dictionary. On a miss it asks the matching manager and stores
 * only successful results; on a hit it increments Liczniktrafien. The Zaladuj methods preload in
 * bulk, and the contract and calendar-link methods also set back-references (Buffor, Pracownik,
 * Umowa) between cached objects. Failed loads are not stored, so they are tried again on the next
 * call.
 */
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace dordaVio
{
    public class _BufforNX : IBufforERP
    {
        /// <summary>
        /// Every miss and bulk load goes through the managers of this database object.
        /// </summary>
        private IBazaERP bazaGT;
        private Dictionary<int, IDokumentERP> dokumenty;
        private Dictionary<int, IMagazynERP> magazyny;
        private Dictionary<int, IPracownikERP> pracownicy;
        private Dictionary<int, ITowarERP> towary;
        private Dictionary<int, IGrupaTowaruERP> grupyTowaru;
        private Dictionary<int, IUzytkownikERP> uzytkownik;
        private Dictionary<int, IKontrahentERP> kontrahent;
        private Dictionary<int, IAdresHistoriaERP> adresHistoria;
        private Dictionary<int, IKategoriaDokumentuERP> kategoriaDokumentu;
        private Dictionary<int, IKategoriaERP> kategoria;
        private Dictionary<int, IKalendarzERP> kalendarz;
        /// <summary>
        /// Keyed by employee Id; each value is that employee's whole contract array as loaded.
        /// </summary>
        private Dictionary<int, IUmowaERP[]> listaUmowPracownika;
        /// <summary>
        /// Keyed by contract Id; each value is that contract's array of calendar links.
        /// </summary>
        private Dictionary<int, IUmowa_KalendarzERP[]> listaKalendarzyUmowy;

        /// <summary>
        /// Incremented on a dictionary hit by the id-based Get methods and the two list methods.
        /// The PESEL lookup, misses and bulk loads leave it unchanged, and WyczyscBufory does not
        /// reset it.
        /// </summary>
        public int Liczniktrafien { get; set; }

        /// <summary>
        /// _baza is stored without a null check, so a null value only shows up on the first miss or
        /// bulk load.
        /// </summary>
        public _BufforNX(IBazaERP _baza)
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
        /// Entries otherwise stay until a bulk load overwrites them, so this is the only way to
        /// make the Get methods query again; Liczniktrafien is kept.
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
        /// Non-positive ids return null before the cache is checked, so they never reach the
        /// database. The manager's error text is thrown away, and a failed lookup is not
        /// remembered: GetDokument(5) failing twice queries twice.
        /// </summary>
        public IDokumentERP GetDokument(int id)
        {
            if (id <= 0) return null;
            if (!dokumenty.ContainsKey(id))
            {
                string _err;
                IDokumentERP dok;
                if (bazaGT.Dokumenty.PobierzDokument(out dok, out _err, id))
                {
                    dokumenty.Add(id, dok);
                    return dok;
                }
                return null;
            }
            Liczniktrafien++;
            return dokumenty[id];
        }
        /// <summary>
        /// Same miss and hit pattern as GetDokument, for warehouses; the methods that follow repeat
        /// it for their own entity.
        /// </summary>
        public IMagazynERP GetMagazyn(int id)
        {
            if (id <= 0) return null;
            if (!magazyny.ContainsKey(id))
            {
                string _err;
                IMagazynERP mag;
                if (bazaGT.Magazyny.PobierzMagazyn(out mag, out _err, id))
                {
                    magazyny.Add(id, mag);
                    return mag;
                }
                return null;
            }
            Liczniktrafien++;
            return magazyny[id];
        }
        public IPracownikERP GetPracownik(int id)
        {
            if (id <= 0) return null;
            if (!pracownicy.ContainsKey(id))
            {
                string _err;
                IPracownikERP prac;
                if (bazaGT.Pracownicy.PobierzPracownika(out prac, out _err, id))
                {
                    pracownicy.Add(id, prac);
                    return prac;
                }
                return null;
            }
            Liczniktrafien++;
            return pracownicy[id];
        }
        /// <summary>
        /// Searches the cache by scanning every entry and comparing trimmed PESELs, so the cost
        /// grows with the number of cached employees and no hit is counted. A null pesel argument,
        /// or a cached employee whose PESEL is null, throws NullReferenceException on Trim.
        /// </summary>
        public IPracownikERP GetPracownik(string pesel)
        {
            IPracownikERP prac;
            if (pracownicy.Count(p => p.Value.PESEL.Trim() == pesel.Trim()) == 0)
            {
                string _err;
                IPracownikERP[] prace;
                // On a miss it queries by the trimmed PESEL and uses only the first employee
                // returned; an empty result gives null.
                if (bazaGT.Pracownicy.PobierzPracownikow_WgPESEL(out prace, out _err, pesel.Trim())
                    && prace.Count() > 0)
                {
                    // The Id may already be cached under a differently stored PESEL text. Add is
                    // skipped then to avoid a duplicate-key exception, and the freshly loaded
                    // object is still returned.
                    if (!pracownicy.ContainsKey(prace[0].Id))
                    {
                        pracownicy.Add(prace[0].Id, prace[0]);
                    }
                    return prace[0];
                }
                return null;
            }
            else
            {
                // If several cached employees share the PESEL, First picks whichever comes first
                // in the dictionary's enumeration order.
                prac = pracownicy.Where(p => p.Value.PESEL.Trim() == pesel.Trim()).Select(p => p.Value).First();
                return prac;
            }
        }
        public ITowarERP GetTowar(int id)
        {
            if (id <= 0) return null;
            if (!towary.ContainsKey(id))
            {
                string _err;
                ITowarERP towr;
                if (bazaGT.Towary.PobierzTowar(out towr, out _err, id))
                {
                    towary.Add(id, towr);
                    return towr;
                }
                return null;
            }
            Liczniktrafien++;
            return towary[id];
        }
        public IGrupaTowaruERP GetGrupaTowaru(int id)
        {
            if (id <= 0) return null;
            if (!grupyTowaru.ContainsKey(id))
            {
                string _err;
                IGrupaTowaruERP grp;
                if (bazaGT.GrupyTowarow.PobierzGrupeTowaru(out grp, out _err, id))
                {
                    grupyTowaru.Add(id, grp);
                    return grp;
                }
                return null;
            }
            Liczniktrafien++;
            return grupyTowaru[id];
        }
        public IUzytkownikERP GetUzytkownik(int id)
        {
            if (id <= 0) return null;
            if (!uzytkownik.ContainsKey(id))
            {
                string _err;
                IUzytkownikERP uzyt;
                if (bazaGT.Uzytkownicy.PobierzUzytkownika(out uzyt, out _err, id))
                {
                    uzytkownik.Add(id, uzyt);
                    return uzyt;
                }
                return null;
            }
            Liczniktrafien++;
            return uzytkownik[id];
        }
        public IKontrahentERP GetKontrahent(int id)
        {
            if (id <= 0) return null;
            if (!kontrahent.ContainsKey(id))
            {
                string _err;
                IKontrahentERP _aktyw;
                if (bazaGT.Kontrahenci.PobierzKontrahenta(out _aktyw, out _err, id))
                {
                    kontrahent.Add(id, _aktyw);
                    return _aktyw;
                }
                return null;
            }
            Liczniktrafien++;
            return kontrahent[id];
        }
        public IAdresHistoriaERP GetAdresHistoria(int id)
        {
            if (id <= 0) return null;
            if (!adresHistoria.ContainsKey(id))
            {
                string _err;
                IAdresHistoriaERP _adres_hist;
                if (bazaGT.AdresyHistoria.PobierzAdresHistoria(out _adres_hist, out _err, id))
                {
                    adresHistoria.Add(id, _adres_hist);
                    return _adres_hist;
                }
                return null;
            }
            Liczniktrafien++;
            return adresHistoria[id];
        }
        /// <summary>
        /// Every id is passed on here, including zero and negative ones, and the same holds in
        /// GetKategoria and GetKalendarz.
        /// </summary>
        public IKategoriaDokumentuERP GetKategoriaDokumentu(int id)
        {
            if (!kategoriaDokumentu.ContainsKey(id))
            {
                string _err;
                IKategoriaDokumentuERP _katdok;
                if (bazaGT.KategorieDokumentow.PobierzKategorieDokumentu(out _katdok, out _err, id))
                {
                    kategoriaDokumentu.Add(id, _katdok);
                    return _katdok;
                }
                return null;
            }
            Liczniktrafien++;
            return kategoriaDokumentu[id];
        }
        public IKategoriaERP GetKategoria(int id)
        {
            if (!kategoria.ContainsKey(id))
            {
                string _err;
                IKategoriaERP _kateg;
                if (bazaGT.Kategorie.PobierzKategorie(out _kateg, out _err, id))
                {
                    kategoria.Add(id, _kateg);
                    return _kateg;
                }
                return null;
            }
            Liczniktrafien++;
            return kategoria[id];
        }
        public IKalendarzERP GetKalendarz(int id)
        {
            if (!kalendarz.ContainsKey(id))
            {
                string _err;
                IKalendarzERP kalend;
                if (bazaGT.Kalendarze.PobierzKalendarz(out kalend, out _err, id))
                {
                    kalendarz.Add(id, kalend);
                    return kalend;
                }
                return null;
            }
            Liczniktrafien++;
            return kalendarz[id];
        }
        /// <summary>
        /// Returns nothing; the result is delivered by setting pracownik.Umowy. On a miss it sets
        /// pracownik.Buffor to this cache before loading, then caches the array under pracownik.Id.
        /// On failure Umowy is left unchanged and nothing is stored. A null pracownik throws on the
        /// first line.
        /// </summary>
        public void GetListaUmowPracownika(IPracownikERP pracownik)
        {
            if (!listaUmowPracownika.ContainsKey(pracownik.Id))
            {
                pracownik.Buffor = this;
                string _err;
                IUmowaERP[] umowyPrac;
                if (bazaGT.Umowy.PobierzUmowy(out umowyPrac, out _err, pracownik))
                {
                    listaUmowPracownika.Add(pracownik.Id, umowyPrac);
                    pracownik.Umowy = umowyPrac;
                }
            }
            else
            {
                Liczniktrafien++;
                // The cached array is shared, so each contract's Pracownik is pointed at the
                // instance passed now. The hit path leaves pracownik.Buffor untouched.
                foreach (var umowa in listaUmowPracownika[pracownik.Id]) umowa.Pracownik = pracownik;
                pracownik.Umowy = listaUmowPracownika[pracownik.Id];
            }
        }
        /// <summary>
        /// Mirrors GetListaUmowPracownika for a contract's calendar links. The result goes to
        /// umowa.Umowa_Kalendarze under key umowa.Id, umowa.Buffor is set on a miss, and on a hit
        /// each cached link's Umowa is pointed at the passed contract.
        /// </summary>
        public void GetListaKalendarzyUmowy(IUmowaERP umowa)
        {
            if (!listaKalendarzyUmowy.ContainsKey(umowa.Id))
            {
                umowa.Buffor = this;
                string _err;
                IUmowa_KalendarzERP[] uk;
                if (bazaGT.Umowa_Kalendarze.PobierzUmowa_Kalendarze(out uk, out _err, umowa))
                {
                    listaKalendarzyUmowy.Add(umowa.Id, uk);
                    umowa.Umowa_Kalendarze = uk;
                }
            }
            else
            {
                Liczniktrafien++;
                foreach (var umowa_k in listaKalendarzyUmowy[umowa.Id]) umowa_k.Umowa = umowa;
                umowa.Umowa_Kalendarze = listaKalendarzyUmowy[umowa.Id];
            }
        }

        /// <summary>
        /// Asks for only the ids not cached yet, in a single call, and skips the query when none
        /// remain. Duplicates in ids are not removed, so Add throws ArgumentException if the
        /// manager returns an Id twice. A failed load is silently ignored, and a null ids array
        /// throws.
        /// </summary>
        public void ZaladujTowary(int[] ids)
        {
            int[] _ids = ids.Where(i => !towary.ContainsKey(i)).ToArray();
            if (_ids.Count() > 0)
            {
                string _err;
                ITowarERP[] _towary;
                //ładowanie towarów do buforu
                if (bazaGT.Towary.PobierzTowary(out _towary, out _err, _ids))
                {
                    foreach (var towar in _towary)
                    {
                        towary.Add(towar.Id, towar);
                    }
                }
            }
        }
        /// <summary>
        /// Preloads in two stages. It first fetches the requested uncached goods with their
        /// components and stock, then every component id (SkladnikKompletu_Id) still missing, with
        /// stock only. It writes through the indexer, so an Id returned again overwrites the entry
        /// instead of throwing.
        /// </summary>
        public void ZaladujTowaryGTplus(int[] ids)
        {
            int[] _ids = ids.Where(i => !towary.ContainsKey(i)).ToArray();
            if (_ids.Count() > 0)
            {
                string _err;
                ITowarERP[] _towary;
                //ładowanie towarów do buforu
                if (bazaGT.Towary.PobierzTowaryZeSkladnikamiIStanami(out _towary, out _err, _ids))
                {
                    foreach (var towar in _towary)
                    {
                        towary[towar.Id] = towar;
                    }
                    // This runs after the first-stage goods are stored, so a component that was
                    // itself requested is already cached and is not fetched twice. Component ids
                    // shared by several goods are not deduplicated.
                    int[] _ids2 = _towary.SelectMany(s => s.Skladniki).Select(s => s.SkladnikKompletu_Id).Where(i => !towary.ContainsKey(i)).ToArray();
                    if (_ids2.Count() > 0)
                    {
                        // For example, 999 component ids go in one call, while 1000 or more are
                        // split by Pagination<int>(1000), with one call for each page it returns.
                        if (_ids2.Count() < 1000)
                        {
                            if (bazaGT.Towary.PobierzTowaryZeStanami(out _towary, out _err, _ids2))
                            {
                                foreach (var towar in _towary)
                                {
                                    towary[towar.Id] = towar;
                                }
                            }
                        }
                        else
                        {
                            foreach (var item in _ids2.Pagination<int>(1000).ToList())
                            {
                                if (bazaGT.Towary.PobierzTowaryZeStanami(out _towary, out _err, item.ToArray()))
                                {
                                    foreach (var towar in _towary)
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
        /// Same filter-then-Add pattern as ZaladujTowary, for contractors.
        /// </summary>
        public void ZaladujKontrahent(int[] ids)
        {
            int[] _ids = ids.Where(i => !kontrahent.ContainsKey(i)).ToArray();
            if (_ids.Count() > 0)
            {
                string _err;
                IKontrahentERP[] _akrywne;
                //ładowanie kontrahentów do buforu
                if (bazaGT.Kontrahenci.PobierzKontrahentow(out _akrywne, out _err, _ids))
                {
                    foreach (var aktyw in _akrywne)
                    {
                        kontrahent.Add(aktyw.Id, aktyw);
                    }
                }
            }
        }
        /// <summary>
        /// Loads contracts for all the given employees in one call, with no filtering against the
        /// cache first. It sets each contract's Buffor, groups the contracts by Pracownik_Id and
        /// caches each group as an array. Employees already cached keep their existing array.
        /// Employees with no contracts get no entry, so a later GetListaUmowPracownika for them
        /// still queries.
        /// </summary>
        public void ZaladujUmowyPracownikaWgPracownikow(int[] idsPracownikow)
        {
            string blad;
            IUmowaERP[] umowy;
            if (bazaGT.Umowy.PobierzUmowy(out umowy, out blad, idsPracownikow))
            {
                Dictionary<int, List<IUmowaERP>> kolubUmow = new Dictionary<int, List<IUmowaERP>>();
                foreach (IUmowaERP umowa in umowy)
                {
                    umowa.Buffor = this;
                    if (!kolubUmow.ContainsKey(umowa.Pracownik_Id))
                        kolubUmow.Add(umowa.Pracownik_Id, new List<IUmowaERP>(new[] { umowa }));
                    else kolubUmow[umowa.Pracownik_Id].Add(umowa);
                }
                foreach (KeyValuePair<int, List<IUmowaERP>> item in kolubUmow)
                {
                    if (!listaUmowPracownika.ContainsKey(item.Key)) listaUmowPracownika.Add(item.Key, item.Value.ToArray());
                }
            }
        }
        /// <summary>
        /// With ids it loads calendar links for those contracts; with null (the default) it calls
        /// the overload that takes no ids. Both branches set each link's Buffor, group the links by
        /// Umowa_Id, and add only contracts that are not cached yet.
        /// </summary>
        public void ZaladujUmowyKalendarzyWgUmow(int[] idsUmow = null)
        {
            if (idsUmow != null)
            {
                string blad;
                IUmowa_KalendarzERP[] kalendarze;
                if (bazaGT.Umowa_Kalendarze.PobierzUmowa_Kalendarze(out kalendarze, out blad, idsUmow))
                {
                    Dictionary<int, List<IUmowa_KalendarzERP>> kolubUK = new Dictionary<int, List<IUmowa_KalendarzERP>>();
                    foreach (IUmowa_KalendarzERP kal in kalendarze)
                    {
                        kal.Buffor = this;
                        if (!kolubUK.ContainsKey(kal.Umowa_Id))
                            kolubUK.Add(kal.Umowa_Id, new List<IUmowa_KalendarzERP>(new[] { kal }));
                        else kolubUK[kal.Umowa_Id].Add(kal);
                    }
                    foreach (KeyValuePair<int, List<IUmowa_KalendarzERP>> item in kolubUK)
                    {
                        if (!listaKalendarzyUmowy.ContainsKey(item.Key)) listaKalendarzyUmowy.Add(item.Key, item.Value.ToArray());
                    }
                }
            }
            else
            {
                string blad;
                IUmowa_KalendarzERP[] kalendarze;
                if (bazaGT.Umowa_Kalendarze.PobierzUmowa_Kalendarze(out kalendarze, out blad))
                {
                    Dictionary<int, List<IUmowa_KalendarzERP>> kolubUK = new Dictionary<int, List<IUmowa_KalendarzERP>>();
                    foreach (var kal in kalendarze)
                    {
                        kal.Buffor = this;
                        if (!kolubUK.ContainsKey(kal.Umowa_Id))
                            kolubUK.Add(kal.Umowa_Id, new List<IUmowa_KalendarzERP>(new[] { kal }));
                        else kolubUK[kal.Umowa_Id].Add(kal);
                    }
                    foreach (KeyValuePair<int, List<IUmowa_KalendarzERP>> item in kolubUK)
                    {
                        if (!listaKalendarzyUmowy.ContainsKey(item.Key)) listaKalendarzyUmowy.Add(item.Key, item.Value.ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// Overwrites any cached calendar with the same Id, so afterwards GetKalendarz hits for
        /// every id that was loaded.
        /// </summary>
        public void ZaladujKalendarze()
        {
            string _err;
            IKalendarzERP[] kalendarze2;
            if (bazaGT.Kalendarze.PobierzKalendarze(out kalendarze2, out _err))
            {
                foreach (IKalendarzERP k in kalendarze2)
                {
                    kalendarz[k.Id] = k;
                }
            }
        }
        /// <summary>
        /// Preloads only users with status Aktywny. Unlike ZaladujKalendarze it keeps users already
        /// cached instead of replacing them; any other user is still loaded one at a time by
        /// GetUzytkownik.
        /// </summary>
        public void ZaladujUzytkownik()
        {
            string _err;
            IUzytkownikERP[] uzytkownicy2;
            if (bazaGT.Uzytkownicy.PobierzUzytkownikow(out uzytkownicy2, out _err, StatusUzytkownikaERP.Aktywny))
            {
                foreach (IUzytkownikERP u in uzytkownicy2)
                {
                    if (!uzytkownik.ContainsKey(u.Id))
                    {
                        uzytkownik[u.Id] = u;
                    }
                }
            }
        }
    }
}
