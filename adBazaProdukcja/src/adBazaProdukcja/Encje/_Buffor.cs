/*
 * Caches production entities and ERP records for the lifetime of one instance, mostly keyed by
 * integer id, so repeated lookups reuse objects already loaded instead of querying again. The
 * single-item Get methods check their dictionary and count a hit in Liczniktrafien. On a miss they
 * load through the entity's static Wczytaj or a repository of bazaMagazyn or bazaKadry, and stamp
 * loaded production entities with Buffor = this. The bulk Zaladuj methods drop ids already cached,
 * query the rest in batches, and often store null, zero or empty-array markers for ids that came
 * back with nothing, so later Get calls hit instead of querying. GetLista methods rebuild a
 * parent's child collection from cached arrays, while the Zapomnij methods and WyczyscBufory evict
 * entries so the next access reloads.
 */
using adWspolne;
using tordeTo;
using tordeTo.Encje;
using melnoLia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// One dictionary per kind of record. In several caches a stored null, zero or empty array is a
    /// deliberate "looked up, nothing found" marker, distinct from an absent key: TryGetValue
    /// succeeds on it and the Get method returns the marker without a query. The dictionaries are
    /// plain Dictionary instances with no locking around them.
    /// </summary>
    public class _Buffor
    {
        /// <summary>
        /// Production database handle. It is forwarded to every production entity loader and
        /// queried directly by GetAktualnaNormaProdukcjiTw.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        /// <summary>
        /// ERP handle whose repositories (Towary, Dokumenty, Magazyny, DokMagRuchy, KodyKreskowe,
        /// Kontrahenci and others) answer all the GT lookups except employees. It is also forwarded
        /// to the production entity loaders.
        /// </summary>
        private IBazaERP bazaMagazyn;
        /// <summary>
        /// Second ERP handle. It is used directly only through its Pracownicy repository, by
        /// GetPracownikGT and ZaladujPracownikowGT, and is otherwise just passed on to entity
        /// loaders.
        /// </summary>
        private IBazaERP bazaKadry;

        /// <summary>
        /// Public cache keyed by an int and an optional int. This class only creates it and empties
        /// it in WyczyscBufory, so filling and reading it happen in calling code.
        /// </summary>
        public Dictionary<Tuple<int, int?>, ISkladnikERP[]> SkladnikiTowaruNormy;

        /// <summary>
        /// Counts cache hits: every Get or GetLista call answered from a dictionary adds one.
        /// Misses, bulk Zaladuj calls and the PESEL overload of GetPracownikGT never change it.
        /// WyczyscBufory does not reset it, so it grows for the whole life of the instance unless a
        /// caller sets it.
        /// </summary>
        public int Liczniktrafien { get; set; }

        /// <summary>
        /// Stores the three handles and creates every cache empty. Nothing is preloaded, so the
        /// first Get for any id always goes to a database unless a Zaladuj method ran before it.
        /// </summary>
        public _Buffor(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry)
        {
            this.bazaProdukcji = _bazaProdukcji;
            this.bazaMagazyn = _bazaMagazyn;
            this.bazaKadry = _bazaKadry;

            this.Liczniktrafien = 0;

            bloczki = new Dictionary<int, Encje.Bloczek>();

            cenniki = new Dictionary<int, Encje.Cennik>();

            dniPracy = new Dictionary<int, Encje.DzienPracy>();

            etykiety = new Dictionary<int, Encje.EtykietaPozycjiZlecenia>();

            grupaKosztowNormy = new Dictionary<int, Encje.GrupaKosztuNormy>();

            hale = new Dictionary<int, Encje.Hala>();

            harmonogramyPracy = new Dictionary<int, Encje.HarmonogramPracy>();

            informacje = new Dictionary<int, Encje.Informacja>();

            licencje = new Dictionary<int, Encje.Licencja>();

            logiSerwisowe = new Dictionary<int, Encje.LogSerwisowy>();

            lokalizacje = new Dictionary<int, Encje.Lokalizacja>();

            lokalizacjeWMS = new Dictionary<int, Encje.LokalizacjaWMS>();

            normyProdukcji = new Dictionary<int, Encje.NormaProdukcji>();

            kartyPomiarow = new Dictionary<int, Encje.KartaPomiarowa>();

            naklejki = new Dictionary<int, Encje.Naklejka>();

            numeratory = new Dictionary<int, Encje.Numerator>();

            odrzutyProdukcji = new Dictionary<int, Encje.OdrzutProdukcji>();

            opiekunowie = new Dictionary<int, Encje.Opiekun>();

            pakowania = new Dictionary<int, Encje.PakowanieWyrobu>();

            palety = new Dictionary<int, Encje.Paleta>();

            pliki_obiekt = new Dictionary<int, Encje.Plik_Obiekt>();

            plikiBinaria = new Dictionary<int, Encje.PlikBinaria>();

            plikiNaglowek = new Dictionary<int, Encje.PlikNaglowek>();

            polaUstawien = new Dictionary<int, Encje.PoleUstawienia>();

            // The only entity cache keyed by a pair rather than a bare id: the same object id
            // under two TypObiektuEncji values gives two separate entries.
            polaWlasne = new Dictionary<Tuple<TypObiektuEncji, int>, Encje.PolaWlasneObiektu>();

            powiadomienia = new Dictionary<int, Encje.Powiadomienie>();

            pozycjeCennika = new Dictionary<int, Encje.PozycjaCennika>();

            pozycjeNormy = new Dictionary<int, Encje.PozycjaNormy>();

            pozycjeRuchuMagazynowego = new Dictionary<int, Encje.PozycjaRuchuMagazynowego>();

            pozycjeZlecenia = new Dictionary<int, Encje.PozycjaZlecenia>();

            pracownicy = new Dictionary<int, Encje.Pracownik>();

            produkcje = new Dictionary<int, Encje.Produkcja>();

            prosbyONormy = new Dictionary<int, Encje.ProsbaONorme>();

            przerwy = new Dictionary<int, Encje.Przerwa>();

            przydzialy = new Dictionary<int, Encje.Przydział>();

            ruchyMagazynowe = new Dictionary<int, Encje.RuchMagazynowy>();

            ruchyNaStanowisko = new Dictionary<int, Encje.RuchNaStanowisko>();

            serwisanci = new Dictionary<int, Encje.Serwisant>();

            stacjeRobocze = new Dictionary<int, Encje.StacjaRobocza>();

            stanowiska = new Dictionary<int, Encje.Stanowisko>();

            ukladyTabeli = new Dictionary<int, Encje.UkladTabeli>();

            uzytkownicy = new Dictionary<int, Encje.Uzytkownik>();

            uzytkownicyModuly = new Dictionary<int, Encje.UzytkownikModuly>();

            wyjatkiPracy = new Dictionary<int, Encje.WyjatekPracy>();

            wymowkiPracy = new Dictionary<int, Encje.Wymówka>();

            zlecenia = new Dictionary<int, Encje.Zlecenie>();

            // From here the caches hold values derived for an id, such as current norms,
            // quantities in production, suggested values and series stock, rather than entities
            // loaded by their own primary key.
            aktualnaNormaProdukcjiTw = new Dictionary<int, NormaProdukcji>();

            iloscWProdukcjiTw = new Dictionary<int, decimal>();

            podpowiadanyBrygadzistaTw = new Dictionary<int, int>();

            podpowiadanyCzasZRekiTw = new Dictionary<int, int>();

            aktualneNormyProdukcjiTw = new Dictionary<int, NormaProdukcji[]>();

            iloscWProdukcjiZKodemDostawyTw = new Dictionary<int, Tuple<string, decimal>[]>();

            stanMagazynowySerii = new Dictionary<int, Tuple2<int, int, decimal>[]>();

            // Caches for records read through the ERP repositories. Their values are interfaces or
            // ERP types, and nothing in this class sets a Buffor on them.
            dokumentyGT = new Dictionary<int, IDokumentERP>();

            magazynyGT = new Dictionary<int, IMagazynERP>();

            montazeGT = new Dictionary<int, MontazystaZalneTec.Baza.Encje.MontazGT>();

            pracownicyGT = new Dictionary<int, IPracownikERP>();

            towaryGT = new Dictionary<int, ITowarERP>();

            pozycjeGT = new Dictionary<int, IPozycjaDokumentuERP>();

            dokMagRuchyGT = new Dictionary<int, IDokMagRuchERP>();

            uzytkownikGT = new Dictionary<int, IUzytkownikERP>();

            kontrahentGT = new Dictionary<int, IKontrahentERP>();

            adresHistoriaGT = new Dictionary<int, IAdresHistoriaERP>();

            kategoriaDokumentuGT = new Dictionary<int, IKategoriaDokumentuERP>();

            kategoriaGT = new Dictionary<int, IKategoriaERP>();

            grupyTowaruGT = new Dictionary<int, IGrupaTowaruERP>();

            // Child-list caches: each maps a parent id to the array of its children, so a GetLista
            // method can rebuild the parent's collection without a query.
            listaKodyKreskoweTowaru = new Dictionary<int, IKodKreskowyERP[]>();

            listaElementyZlecenia = new Dictionary<int, ZlecenieElement[]>();

            listaPozycjeZlecenia = new Dictionary<int, PozycjaZlecenia[]>();

            listaRozchodowPalety = new Dictionary<int, OdrzutProdukcji[]>();

            listaPrzydzialy = new Dictionary<int, Przydział[]>();

            listaObszarowPracownika = new Dictionary<int, PracownikObszar[]>();

            listaRuchyMagazynowePrzydzialu = new Dictionary<int, RuchMagazynowy[]>();

            listaKosztyNormy = new Dictionary<int, KosztNormy[]>();

            this.SkladnikiTowaruNormy = new Dictionary<Tuple<int, int?>, ISkladnikERP[]>();
        }

        /// <summary>
        /// Empties the caches so that later Get and GetLista calls reload from the databases. The
        /// two flags keep selected caches alive across the clear; every other dictionary, including
        /// SkladnikiTowaruNormy, is always emptied. Liczniktrafien is left unchanged.
        /// </summary>
        public void WyczyscBufory( bool _pominPracownikowGT = false, bool _bezNormProdukcji = false)
        {
            bloczki.Clear();
            cenniki.Clear();
            dniPracy.Clear();
            etykiety.Clear();
            grupaKosztowNormy.Clear();
            hale.Clear();
            harmonogramyPracy.Clear();
            informacje.Clear();
            licencje.Clear();
            logiSerwisowe.Clear();
            lokalizacje.Clear();
            lokalizacjeWMS.Clear();
            // With _bezNormProdukcji set, normyProdukcji and kartyPomiarow survive. The per-id
            // norm caches aktualnaNormaProdukcjiTw and aktualneNormyProdukcjiTw below are cleared
            // either way, so current-norm lookups still reload.
            if (!_bezNormProdukcji)
            {
                normyProdukcji.Clear();
                kartyPomiarow.Clear();
            }

            naklejki.Clear();
            numeratory.Clear();
            odrzutyProdukcji.Clear();
            opiekunowie.Clear();
            pakowania.Clear();
            palety.Clear();
            pliki_obiekt.Clear();
            plikiBinaria.Clear();
            plikiNaglowek.Clear();
            polaUstawien.Clear();
            polaWlasne.Clear();
            powiadomienia.Clear();
            pozycjeCennika.Clear();
            pozycjeNormy.Clear();
            pozycjeRuchuMagazynowego.Clear();
            pozycjeZlecenia.Clear();
            pracownicy.Clear();
            produkcje.Clear();
            prosbyONormy.Clear();
            przerwy.Clear();
            przydzialy.Clear();
            ruchyMagazynowe.Clear();
            ruchyNaStanowisko.Clear();
            serwisanci.Clear();
            stacjeRobocze.Clear();
            stanowiska.Clear();
            ukladyTabeli.Clear();
            uzytkownicy.Clear();
            uzytkownicyModuly.Clear();
            wyjatkiPracy.Clear();
            wymowkiPracy.Clear();
            zlecenia.Clear();
            aktualnaNormaProdukcjiTw.Clear();
            iloscWProdukcjiTw.Clear();
            podpowiadanyBrygadzistaTw.Clear();
            podpowiadanyCzasZRekiTw.Clear();
            aktualneNormyProdukcjiTw.Clear();
            iloscWProdukcjiZKodemDostawyTw.Clear();
            stanMagazynowySerii.Clear();

            dokumentyGT.Clear();
            magazynyGT.Clear();
            montazeGT.Clear();
            // With _pominPracownikowGT set, employees already held in pracownicyGT, for example
            // from a full ZaladujPracownikowGT load, stay available after the clear. Both
            // GetPracownikGT overloads then keep hitting them.
            if (!_pominPracownikowGT) pracownicyGT.Clear();            
            towaryGT.Clear();
            pozycjeGT.Clear();
            dokMagRuchyGT.Clear();
            uzytkownikGT.Clear();
            kontrahentGT.Clear();
            adresHistoriaGT.Clear();
            kategoriaDokumentuGT.Clear();
            kategoriaGT.Clear();
            grupyTowaruGT.Clear();
            // Child lists are cleared as well, so the next GetLista call runs the entity's loader
            // instead of reusing arrays built before the clear.
            listaKodyKreskoweTowaru.Clear();
            listaElementyZlecenia.Clear();
            listaPozycjeZlecenia.Clear();
            listaRozchodowPalety.Clear();
            listaPrzydzialy.Clear();
            listaObszarowPracownika.Clear();
            listaElementyZlecenia.Clear();
            listaRuchyMagazynowePrzydzialu.Clear();
            listaKosztyNormy.Clear();

            this.SkladnikiTowaruNormy.Clear();
        }


        //jeśli encji w buforze nie ma to jest dodawana automatycznie

        #region pola wlasne

        private Dictionary<Tuple<TypObiektuEncji, int>, PolaWlasneObiektu> polaWlasne;

        /// <summary>
        /// Returns the custom-field set for an object of the given type. It returns null for a
        /// non-positive id or when the loader reports failure, and failures are not cached. Unlike
        /// the other Get methods it finds the pair by scanning every cached entry with Any and
        /// again with First, so each call takes time proportional to the number of cached pairs.
        /// </summary>
        public PolaWlasneObiektu GetPolaWlasne(TypObiektuEncji typ, int obiekt_id)
        {
            if (obiekt_id <= 0) return null;

            if (!polaWlasne.Any(p => p.Key.Item1 == typ && p.Key.Item2 == obiekt_id))
            {
                if (PolaWlasneObiektu.Wczytaj_WgTypObiektId(out PolaWlasneObiektu encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, typ, obiekt_id))
                {
                    encja.Buffor = this;
                    // Tuple keys compare by value, so this indexer assignment replaces any entry
                    // with the same type and id instead of adding a second one.
                    polaWlasne[Tuple.Create(typ, obiekt_id)] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                // Hit path: counted, then fetched with a second scan over the entries using the
                // same predicate as the check above.
                this.Liczniktrafien++;
                return polaWlasne.First(p => p.Key.Item1 == typ && p.Key.Item2 == obiekt_id).Value;
            }
        }

        #endregion

        #region bloczki

        /// <summary>
        /// Cache of Bloczek entities by id, always emptied by WyczyscBufory.
        /// </summary>
        private Dictionary<int, Encje.Bloczek> bloczki;

        /// <summary>
        /// The shape shared by most single-entity lookups below. An id of 0 or less returns null
        /// with no query. A hit returns the cached object. A miss calls the entity's Wczytaj with
        /// the handles and false as the last argument, caches the result and returns it.
        /// </summary>
        public Encje.Bloczek GetBloczek(int id)
        {
            if (id <= 0) return null;

            // TryGetValue also supplies encja for the hit branch, so one dictionary lookup serves
            // both paths.
            if (!bloczki.TryGetValue(id, out Encje.Bloczek encja))
            {
                if (Encje.Bloczek.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    // The freshly loaded entity gets this instance as its Buffor before it is
                    // cached and handed out.
                    encja.Buffor = this;
                    bloczki[id] = encja;
                    return encja;
                }
                else
                {
                    // A failed load leaves no entry behind, so the same id is queried again on
                    // every call until it loads.
                    return null;
                }
            }
            else
            {
                // Hit: counted in Liczniktrafien and returned without touching any database.
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region cenniki

        private Dictionary<int, Encje.Cennik> cenniki;

        /// <summary>
        /// Same lookup pattern for Cennik. There is no bulk loader for it in this class, so each
        /// new id costs one query.
        /// </summary>
        public Encje.Cennik GetCennik(int id)
        {
            if (id <= 0) return null;

            if (!cenniki.TryGetValue(id, out Encje.Cennik encja))
            {
                if (Encje.Cennik.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    cenniki[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region dni pracy

        private Dictionary<int, Encje.DzienPracy> dniPracy;

        /// <summary>
        /// Unlike most lookups here, DzienPracy.Wczytaj receives only the production handle, not
        /// the two ERP handles.
        /// </summary>
        public Encje.DzienPracy GetDzienPracy(int id)
        {
            if (id <= 0) return null;

            if (!dniPracy.TryGetValue(id, out Encje.DzienPracy encja))
            {
                if (Encje.DzienPracy.Wczytaj(out encja, this.bazaProdukcji, id, false))
                {
                    encja.Buffor = this;
                    dniPracy[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        #endregion

        #region hale

        private Dictionary<int, Encje.Hala> hale;

        /// <summary>
        /// Hala lookup with all three handles. Failures are retried on the next call because
        /// nothing is stored for them.
        /// </summary>
        public Encje.Hala GetHala(int id)
        {
            if (id <= 0) return null;

            if (!hale.TryGetValue(id, out Encje.Hala encja))
            {
                if (Encje.Hala.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    hale[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        #endregion

        #region harmonogram pracy

        private Dictionary<int, Encje.HarmonogramPracy> harmonogramyPracy;

        /// <summary>
        /// HarmonogramPracy lookup. ZaladujHarmonogramyPracy fills the same dictionary with the
        /// whole table, after which every known id is a hit here.
        /// </summary>
        public Encje.HarmonogramPracy GetHarmonogramPracy(int id)
        {
            if (id <= 0) return null;

            if (!harmonogramyPracy.TryGetValue(id, out Encje.HarmonogramPracy encja))
            {
                if (Encje.HarmonogramPracy.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    harmonogramyPracy[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion 

        #region informacje

        private Dictionary<int, Encje.Informacja> informacje;

        /// <summary>
        /// Informacja is loaded with the production handle only. It is cleared by every
        /// WyczyscBufory call.
        /// </summary>
        public Encje.Informacja GetInformacja(int id)
        {
            if (id <= 0) return null;

            if (!informacje.TryGetValue(id, out Encje.Informacja encja))
            {
                if (Encje.Informacja.Wczytaj(out encja, this.bazaProdukcji, id, false))
                {
                    encja.Buffor = this;
                    informacje[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion 

        #region licencje
        private Dictionary<int, Encje.Licencja> licencje;

        /// <summary>
        /// Licencja lookup, also using only the production handle. A missing licence returns null
        /// and is queried again on the next call.
        /// </summary>
        public Encje.Licencja GetLicencja(int id)
        {
            if (id <= 0) return null;

            if (!licencje.TryGetValue(id, out Encje.Licencja encja))
            {
                if (Encje.Licencja.Wczytaj(out encja, this.bazaProdukcji, id, false))
                {
                    encja.Buffor = this;
                    licencje[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region logi serwisowe
        private Dictionary<int, Encje.LogSerwisowy> logiSerwisowe;

        /// <summary>
        /// LogSerwisowy lookup with all three handles. There is no bulk loader for it.
        /// </summary>
        public Encje.LogSerwisowy GetLogSerwisowy(int id)
        {
            if (id <= 0) return null;

            if (!logiSerwisowe.TryGetValue(id, out Encje.LogSerwisowy encja))
            {
                if (Encje.LogSerwisowy.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    logiSerwisowe[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region lokalizacje

        private Dictionary<int, Encje.Lokalizacja> lokalizacje;

        /// <summary>
        /// Lokalizacja lookup, using the shared pattern with the full set of handles.
        /// </summary>
        public Encje.Lokalizacja GetLokalizacja(int id)
        {
            if (id <= 0) return null;

            if (!lokalizacje.TryGetValue(id, out Encje.Lokalizacja encja))
            {
                if (Encje.Lokalizacja.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    lokalizacje[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region lokalizacje WMS

        private Dictionary<int, Encje.LokalizacjaWMS> lokalizacjeWMS;

        /// <summary>
        /// LokalizacjaWMS lookup. It is kept in its own dictionary, separate from lokalizacje, so
        /// the two types never collide on equal ids.
        /// </summary>
        public Encje.LokalizacjaWMS GetLokalizacjaWMS(int id)
        {
            if (id <= 0) return null;

            if (!lokalizacjeWMS.TryGetValue(id, out Encje.LokalizacjaWMS encja))
            {
                if (Encje.LokalizacjaWMS.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    lokalizacjeWMS[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region normy produkcji

        /// <summary>
        /// Norm cache by norm id. It survives WyczyscBufory when _bezNormProdukcji is set, and the
        /// ZaladujNormyProdukcji family fills it in bulk.
        /// </summary>
        private Dictionary<int, Encje.NormaProdukcji> normyProdukcji;

        /// <summary>
        /// Because most bulk norm loaders skip ids already cached, this returns whichever version
        /// was stored first, with or without components or positions. The exception is
        /// ZaladujNormyProdukcjiAktualneZPozycjami and ZaladujNormyProdukcjiZPozycjami called
        /// without ids, which overwrite existing entries.
        /// </summary>
        public Encje.NormaProdukcji GetNormaProdukcji(int id)
        {
            if (id <= 0) return null;

            if (!normyProdukcji.TryGetValue(id, out Encje.NormaProdukcji encja))
            {
                if (Encje.NormaProdukcji.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    normyProdukcji[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        #endregion

        #region karty pomiarowe

        /// <summary>
        /// Kept together with normyProdukcji when WyczyscBufory is called with _bezNormProdukcji.
        /// </summary>
        private Dictionary<int, Encje.KartaPomiarowa> kartyPomiarow;

        /// <summary>
        /// KartaPomiarowa lookup using the shared pattern with all three handles.
        /// </summary>
        public Encje.KartaPomiarowa GetKartaPomiarowa(int id)
        {
            if (id <= 0) return null;

            if (!kartyPomiarow.TryGetValue(id, out Encje.KartaPomiarowa encja))
            {
                if (Encje.KartaPomiarowa.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    kartyPomiarow[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        #endregion

        #region numeratory

        private Dictionary<int, Encje.Numerator> numeratory;

        /// <summary>
        /// Numerator lookup with the production handle only. The same object is returned on every
        /// later call until the cache is cleared.
        /// </summary>
        public Encje.Numerator GetNumerator(int id)
        {
            if (id <= 0) return null;

            if (!numeratory.TryGetValue(id, out Encje.Numerator encja))
            {
                if (Encje.Numerator.Wczytaj(out encja, this.bazaProdukcji, id, false))
                {
                    encja.Buffor = this;
                    numeratory[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        #endregion

        #region odrzuty produkcji

        private Dictionary<int, Encje.OdrzutProdukcji> odrzutyProdukcji;

        /// <summary>
        /// OdrzutProdukcji lookup by its own id. The pallet-grouped arrays built by
        /// ZaladujRozchodyPaletWgPalet are not copied into this dictionary.
        /// </summary>
        public Encje.OdrzutProdukcji GetOdrzutProdukcji(int id)
        {
            if (id <= 0) return null;

            if (!odrzutyProdukcji.TryGetValue(id, out Encje.OdrzutProdukcji encja))
            {
                if (Encje.OdrzutProdukcji.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    odrzutyProdukcji[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        #endregion

        #region opiekunowie

        private Dictionary<int, Encje.Opiekun> opiekunowie;

        /// <summary>
        /// Opiekun lookup, with the production handle as the loader's only database.
        /// </summary>
        public Encje.Opiekun GetOpiekun(int id)
        {
            if (id <= 0) return null;

            if (!opiekunowie.TryGetValue(id, out Encje.Opiekun encja))
            {
                if (Encje.Opiekun.Wczytaj(out encja, this.bazaProdukcji, id, false))
                {
                    encja.Buffor = this;
                    opiekunowie[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        #endregion

        #region pakowania wyrobu

        private Dictionary<int, Encje.PakowanieWyrobu> pakowania;

        /// <summary>
        /// PakowanieWyrobu lookup. ZaladujSposobyPakowania preloads the same dictionary.
        /// </summary>
        public Encje.PakowanieWyrobu GetPakowanieWyrobu(int id)
        {
            if (id <= 0) return null;

            if (!pakowania.TryGetValue(id, out Encje.PakowanieWyrobu encja))
            {
                if (Encje.PakowanieWyrobu.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    pakowania[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region palety

        private Dictionary<int, Encje.Paleta> palety;

        /// <summary>
        /// Paleta lookup. ZaladujPalety preloads the same dictionary, and GetListaRozchodowPalety
        /// attaches cached child arrays to the objects returned here.
        /// </summary>
        public Encje.Paleta GetPaleta(int id)
        {
            if (id <= 0) return null;

            if (!palety.TryGetValue(id, out Encje.Paleta encja))
            {
                if (Encje.Paleta.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    palety[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region pliki_obiekt

        private Dictionary<int, Encje.Plik_Obiekt> pliki_obiekt;

        /// <summary>
        /// Plik_Obiekt lookup using the shared pattern.
        /// </summary>
        public Encje.Plik_Obiekt GetPlik_Obiekt(int id)
        {
            if (id <= 0) return null;

            if (!pliki_obiekt.TryGetValue(id, out Encje.Plik_Obiekt encja))
            {
                if (Encje.Plik_Obiekt.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    pliki_obiekt[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region pliki_pliki binarne

        private Dictionary<int, Encje.PlikBinaria> plikiBinaria;

        /// <summary>
        /// PlikBinaria lookup with the production handle only. Loaded objects stay referenced by
        /// this cache until WyczyscBufory.
        /// </summary>
        public Encje.PlikBinaria GetPlikBinaria(int id)
        {
            if (id <= 0) return null;

            if (!plikiBinaria.TryGetValue(id, out Encje.PlikBinaria encja))
            {
                if (Encje.PlikBinaria.Wczytaj(out encja, this.bazaProdukcji, id, false))
                {
                    encja.Buffor = this;
                    plikiBinaria[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region pliki_naglowki

        private Dictionary<int, Encje.PlikNaglowek> plikiNaglowek;

        /// <summary>
        /// PlikNaglowek lookup with all three handles, cached separately from plikiBinaria.
        /// </summary>
        public Encje.PlikNaglowek GetPlikNaglowek(int id)
        {
            if (id <= 0) return null;

            if (!plikiNaglowek.TryGetValue(id, out Encje.PlikNaglowek encja))
            {
                if (Encje.PlikNaglowek.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    plikiNaglowek[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region pola ustawien

        private Dictionary<int, Encje.PoleUstawienia> polaUstawien;

        /// <summary>
        /// PoleUstawienia lookup using the shared pattern.
        /// </summary>
        public Encje.PoleUstawienia GetPoleUstawienia(int id)
        {
            if (id <= 0) return null;

            if (!polaUstawien.TryGetValue(id, out Encje.PoleUstawienia encja))
            {
                if (Encje.PoleUstawienia.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    polaUstawien[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region powiadomienia

        private Dictionary<int, Encje.Powiadomienie> powiadomienia;

        /// <summary>
        /// Powiadomienie lookup. A loaded notification is served from cache afterwards, so changes
        /// made in the database after the first load are not seen until the cache is cleared.
        /// </summary>
        public Encje.Powiadomienie GetPowiadomienie(int id)
        {
            if (id <= 0) return null;

            if (!powiadomienia.TryGetValue(id, out Encje.Powiadomienie encja))
            {
                if (Encje.Powiadomienie.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    powiadomienia[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region pozycje cennika

        private Dictionary<int, Encje.PozycjaCennika> pozycjeCennika;

        /// <summary>
        /// PozycjaCennika lookup with all three handles.
        /// </summary>
        public Encje.PozycjaCennika GetPozycjaCennika(int id)
        {
            if (id <= 0) return null;

            if (!pozycjeCennika.TryGetValue(id, out Encje.PozycjaCennika encja))
            {
                if (Encje.PozycjaCennika.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    pozycjeCennika[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region pozycje normy

        private Dictionary<int, Encje.PozycjaNormy> pozycjeNormy;

        /// <summary>
        /// PozycjaNormy lookup. It is emptied by WyczyscBufory even when _bezNormProdukcji keeps
        /// the norms themselves.
        /// </summary>
        public Encje.PozycjaNormy GetPozycjaNormy(int id)
        {
            if (id <= 0) return null;

            if (!pozycjeNormy.TryGetValue(id, out Encje.PozycjaNormy encja))
            {
                if (Encje.PozycjaNormy.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    pozycjeNormy[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region pozycje ruchu magazynowego

        private Dictionary<int, Encje.PozycjaRuchuMagazynowego> pozycjeRuchuMagazynowego;

        /// <summary>
        /// PozycjaRuchuMagazynowego lookup. ZaladujPozycjaRuchuMagazynowego preloads the same
        /// dictionary.
        /// </summary>
        public Encje.PozycjaRuchuMagazynowego GetPozycjaRuchuMagazynowego(int id)
        {
            if (id <= 0) return null;

            if (!pozycjeRuchuMagazynowego.TryGetValue(id, out Encje.PozycjaRuchuMagazynowego encja))
            {
                if (Encje.PozycjaRuchuMagazynowego.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    pozycjeRuchuMagazynowego[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region pozycje zlecenia

        private Dictionary<int, Encje.PozycjaZlecenia> pozycjeZlecenia;

        /// <summary>
        /// PozycjaZlecenia lookup. Both ZaladujPozycjaZlecenia and ZaladujPozycjaZleceniaWgZlecen
        /// fill this dictionary, so after either one the loaded ids are hits here.
        /// </summary>
        public Encje.PozycjaZlecenia GetPozycjaZlecenia(int id)
        {
            if (id <= 0) return null;

            if (!pozycjeZlecenia.TryGetValue(id, out Encje.PozycjaZlecenia encja))
            {
                if (Encje.PozycjaZlecenia.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    pozycjeZlecenia[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region pracownicy

        private Dictionary<int, Encje.Pracownik> pracownicy;

        /// <summary>
        /// Pracownik lookup for the production employee entity. It is distinct from GetPracownikGT,
        /// which returns the ERP employee record. ZaladujPracownik preloads this dictionary.
        /// </summary>
        public Encje.Pracownik GetPracownik(int id)
        {
            if (id <= 0) return null;

            if (!pracownicy.TryGetValue(id, out Encje.Pracownik encja))
            {
                if (Encje.Pracownik.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    pracownicy[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region produkcje

        private Dictionary<int, Encje.Produkcja> produkcje;

        /// <summary>
        /// Produkcja lookup. ZaladujProdukcje preloads the same dictionary.
        /// </summary>
        public Encje.Produkcja GetProdukcja(int id)
        {
            if (id <= 0) return null;

            if (!produkcje.TryGetValue(id, out Encje.Produkcja encja))
            {
                if (Encje.Produkcja.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    produkcje[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region prosby o normy

        private Dictionary<int, Encje.ProsbaONorme> prosbyONormy;

        /// <summary>
        /// ProsbaONorme lookup using the shared pattern.
        /// </summary>
        public Encje.ProsbaONorme GetProsbaONorme(int id)
        {
            if (id <= 0) return null;

            if (!prosbyONormy.TryGetValue(id, out Encje.ProsbaONorme encja))
            {
                if (Encje.ProsbaONorme.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    prosbyONormy[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region przerwy

        private Dictionary<int, Encje.Przerwa> przerwy;

        /// <summary>
        /// Przerwa lookup with all three handles.
        /// </summary>
        public Encje.Przerwa GetPrzerwa(int id)
        {
            if (id <= 0) return null;

            if (!przerwy.TryGetValue(id, out Encje.Przerwa encja))
            {
                if (Encje.Przerwa.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    przerwy[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region przydzialy

        private Dictionary<int, Encje.Przydział> przydzialy;

        /// <summary>
        /// Przydział lookup. ZaladujPrzydzialy and ZaladujPrzydzialyWgPozycjaZlecenia both store
        /// into this dictionary.
        /// </summary>
        public Encje.Przydział GetPrzydzial(int id)
        {
            if (id <= 0) return null;

            if (!przydzialy.TryGetValue(id, out Encje.Przydział encja))
            {
                if (Encje.Przydział.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    przydzialy[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region ruchMagazynowe

        private Dictionary<int, Encje.RuchMagazynowy> ruchyMagazynowe;

        /// <summary>
        /// RuchMagazynowy lookup. ZaladujRuchMagazynowy and ZaladujRuchyMagazynoweWgPrzydzialow
        /// both store into this dictionary.
        /// </summary>
        public Encje.RuchMagazynowy GetRuchMagazynowy(int id)
        {
            if (id <= 0) return null;

            if (!ruchyMagazynowe.TryGetValue(id, out Encje.RuchMagazynowy encja))
            {
                if (Encje.RuchMagazynowy.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    ruchyMagazynowe[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region ruchyNaStanowisko

        private Dictionary<int, Encje.RuchNaStanowisko> ruchyNaStanowisko;

        /// <summary>
        /// RuchNaStanowisko lookup. ZaladujRuchNaStanowisko preloads it.
        /// </summary>
        public Encje.RuchNaStanowisko GetRuchNaStanowisko(int id)
        {
            if (id <= 0) return null;

            if (!ruchyNaStanowisko.TryGetValue(id, out Encje.RuchNaStanowisko encja))
            {
                if (Encje.RuchNaStanowisko.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    ruchyNaStanowisko[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region serwisanci
        private Dictionary<int, Encje.Serwisant> serwisanci;

        /// <summary>
        /// Serwisant lookup using the shared pattern.
        /// </summary>
        public Encje.Serwisant GetSerwisant(int id)
        {
            if (id <= 0) return null;

            if (!serwisanci.TryGetValue(id, out Encje.Serwisant encja))
            {
                if (Encje.Serwisant.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    serwisanci[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion  

        #region stacje robocze

        private Dictionary<int, Encje.StacjaRobocza> stacjeRobocze;

        /// <summary>
        /// StacjaRobocza lookup. ZaladujStacjeRobocze loads the whole table into the same
        /// dictionary.
        /// </summary>
        public Encje.StacjaRobocza GetStacjaRobocza(int id)
        {
            if (id <= 0) return null;

            if (!stacjeRobocze.TryGetValue(id, out Encje.StacjaRobocza encja))
            {
                if (Encje.StacjaRobocza.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    stacjeRobocze[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region etykiety

        private Dictionary<int, Encje.EtykietaPozycjiZlecenia> etykiety;

        /// <summary>
        /// EtykietaPozycjiZlecenia lookup, stored in etykiety. ZaladujEtykiety preloads it either
        /// by ids or for the whole table.
        /// </summary>
        public Encje.EtykietaPozycjiZlecenia GetEtykieta(int id)
        {
            if (id <= 0) return null;

            if (!etykiety.TryGetValue(id, out Encje.EtykietaPozycjiZlecenia encja))
            {
                if (Encje.EtykietaPozycjiZlecenia.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    etykiety[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region naklejki

        private Dictionary<int, Encje.Naklejka> naklejki;

        /// <summary>
        /// Naklejka lookup. Zaladujnaklejki preloads the same dictionary.
        /// </summary>
        public Encje.Naklejka GetNaklejka(int id)
        {
            if (id <= 0) return null;

            if (!naklejki.TryGetValue(id, out Encje.Naklejka encja))
            {
                if (Encje.Naklejka.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    naklejki[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region stanowiska

        private Dictionary<int, Encje.Stanowisko> stanowiska;

        /// <summary>
        /// Stanowisko lookup using the shared pattern with all three handles.
        /// </summary>
        public Encje.Stanowisko GetStanowisko(int id)
        {
            if (id <= 0) return null;

            if (!stanowiska.TryGetValue(id, out Encje.Stanowisko encja))
            {
                if (Encje.Stanowisko.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    stanowiska[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        #endregion

        #region static
        /// <summary>
        /// Cache of GrupaKosztuNormy by id.
        /// </summary>
        private Dictionary<int, Encje.GrupaKosztuNormy> grupaKosztowNormy;

        /// <summary>
        /// GrupaKosztuNormy lookup. This dictionary is emptied by every WyczyscBufory call,
        /// whatever the flags.
        /// </summary>
        public Encje.GrupaKosztuNormy GetGrupaKosztuNormy(int id)
        {
            if (id <= 0) return null;

            if (!grupaKosztowNormy.TryGetValue(id, out Encje.GrupaKosztuNormy encja))
            {
                if (Encje.GrupaKosztuNormy.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    grupaKosztowNormy[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        private Dictionary<int, Encje.UkladTabeli> ukladyTabeli;

        /// <summary>
        /// UkladTabeli lookup using the shared pattern.
        /// </summary>
        public Encje.UkladTabeli GetUkladTabeli(int id)
        {
            if (id <= 0) return null;

            if (!ukladyTabeli.TryGetValue(id, out Encje.UkladTabeli encja))
            {
                if (Encje.UkladTabeli.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    ukladyTabeli[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        #endregion

        #region Uzytkownicy

        private Dictionary<int, Encje.Uzytkownik> uzytkownicy;

        /// <summary>
        /// Uzytkownik lookup for the production user entity. ZaladujUzytkownik preloads it, and
        /// GetUzytkownikGT serves the ERP user record separately.
        /// </summary>
        public Encje.Uzytkownik GetUzytkownik(int id)
        {
            if (id <= 0) return null;

            if (!uzytkownicy.TryGetValue(id, out Encje.Uzytkownik encja))
            {
                if (Encje.Uzytkownik.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    uzytkownicy[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        #endregion

        #region Uzytkownicy moduły

        private Dictionary<int, Encje.UzytkownikModuly> uzytkownicyModuly;

        /// <summary>
        /// UzytkownikModuly lookup, cached by its own id in a separate dictionary.
        /// </summary>
        public Encje.UzytkownikModuly GetUzytkownikModuly(int id)
        {
            if (id <= 0) return null;

            if (!uzytkownicyModuly.TryGetValue(id, out Encje.UzytkownikModuly encja))
            {
                if (Encje.UzytkownikModuly.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    uzytkownicyModuly[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        #endregion

        #region wyjatki z czasu pracy

        private Dictionary<int, Encje.WyjatekPracy> wyjatkiPracy;

        /// <summary>
        /// WyjatekPracy lookup with the production handle only.
        /// </summary>
        public Encje.WyjatekPracy GetWyjatekPracy(int id)
        {
            if (id <= 0) return null;

            if (!wyjatkiPracy.TryGetValue(id, out Encje.WyjatekPracy encja))
            {
                if (Encje.WyjatekPracy.Wczytaj(out encja, this.bazaProdukcji, id, false))
                {
                    encja.Buffor = this;
                    wyjatkiPracy[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region wymówki

        private Dictionary<int, Encje.Wymówka> wymowkiPracy;

        /// <summary>
        /// Wymówka lookup, also loaded with the production handle only.
        /// </summary>
        public Encje.Wymówka GetWymówka(int id)
        {
            if (id <= 0) return null;

            if (!wymowkiPracy.TryGetValue(id, out Encje.Wymówka encja))
            {
                if (Encje.Wymówka.Wczytaj(out encja, this.bazaProdukcji, id, false))
                {
                    encja.Buffor = this;
                    wymowkiPracy[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region zlecenia

        private Dictionary<int, Encje.Zlecenie> zlecenia;

        /// <summary>
        /// Zlecenie lookup. ZaladujZlecenie preloads the dictionary, and GetListaElementyZlecenia
        /// and GetListaPozycjeZlecenia fill the returned objects' child lists.
        /// </summary>
        public Encje.Zlecenie GetZlecenie(int id)
        {
            if (id <= 0) return null;

            if (!zlecenia.TryGetValue(id, out Encje.Zlecenie encja))
            {
                if (Encje.Zlecenie.Wczytaj(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, false))
                {
                    encja.Buffor = this;
                    zlecenia[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }


        #endregion

        #region aktualna norma produkcji towaru

        private Dictionary<int, Encje.NormaProdukcji> aktualnaNormaProdukcjiTw;

        /// <summary>
        /// Asks the production database for the current active norm of the id. A successful query
        /// that finds no norm yields null, and that null is cached, so later calls return it as a
        /// hit. Only a failed query leaves no entry and is retried.
        /// </summary>
        public Encje.NormaProdukcji GetAktualnaNormaProdukcjiTw(int id)
        {
            if (id <= 0) return null;

            if (!aktualnaNormaProdukcjiTw.TryGetValue(id, out Encje.NormaProdukcji encja))
            {
                if (this.bazaProdukcji.PobierzAktualnaAktywnaNormeProdukcjiTowaru(out encja, id))
                {
                    // Success does not guarantee a norm object, so Buffor is set only when one
                    // exists.
                    if (encja != null) encja.Buffor = this;
                    aktualnaNormaProdukcjiTw[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        #endregion

        #region aktualne normy produkcji towaru

        private Dictionary<int, Encje.NormaProdukcji[]> aktualneNormyProdukcjiTw;

        /// <summary>
        /// Returns every current norm for the id as one array, loaded with true as the last
        /// argument. The elements are neither given Buffor here nor copied into normyProdukcji, so
        /// they are cached only inside this array. ZaladujAktualneNormyProdukcjiTw fills the same
        /// dictionary in bulk.
        /// </summary>
        public Encje.NormaProdukcji[] GetAktualneNormyProdukcjiTw(int id)
        {
            if (id <= 0) return null;

            if (!aktualneNormyProdukcjiTw.TryGetValue(id, out Encje.NormaProdukcji[] encja))
            {
                if (NormaProdukcji.Wczytaj_WgIdTwAktualna(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id, true))
                {
                    aktualneNormyProdukcjiTw[id] = encja;
                    return encja;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        #endregion

        #region ilość w produkcji towaru

        private Dictionary<int, decimal> iloscWProdukcjiTw;

        /// <summary>
        /// Returns the quantity in production for the id. It returns 0 both for a non-positive id
        /// and for a failed query, which callers cannot tell apart. Only a successful result,
        /// possibly zero itself, is cached.
        /// </summary>
        public decimal GetIloscWProdukcjiTw(int id)
        {
            if (id <= 0) return 0;

            if (!iloscWProdukcjiTw.TryGetValue(id, out decimal encja))
            {
                if (Encje.PozycjaZlecenia.Wczytaj_WgIdTw_Ilosc_Produkcja(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id))
                {
                    iloscWProdukcjiTw[id] = encja;
                    return encja;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        #endregion

        #region ilość w produkcji towaru z kodami dostaw

        /// <summary>
        /// Slownik: Id towaru -- [ Kod dostawy -- Aktualna ilość towaru ]
        /// </summary>
        private Dictionary<int, Tuple<string, decimal>[]> iloscWProdukcjiZKodemDostawyTw;

        /// <summary>
        /// Loads and caches all (delivery code, quantity) pairs for the id in one query, then picks
        /// the pair whose code equals kodDostawy by ordinal string equality. A code not present
        /// gives 0: with cached pairs ("A", 5) and ("B", 2), "B" gives 2 and "C" gives 0.
        /// SingleOrDefault throws if the same code appears in two pairs.
        /// </summary>
        public decimal GetIloscWProdukcjiZKodemDostawyTw(int id, string kodDostawy)
        {
            if (id <= 0) return 0;

            if (!iloscWProdukcjiZKodemDostawyTw.TryGetValue(id, out Tuple<string, decimal>[] encja))
            {
                if (Encje.PozycjaZlecenia.Wczytaj_WgIdTw_Ilosc_Produkcja_zKodemDostaw(out encja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, id))
                {
                    iloscWProdukcjiZKodemDostawyTw[id] = encja;
                    // The array is cached before the search, so a later call for the same id with
                    // a different kodDostawy is answered from the cache.
                    if (encja.SingleOrDefault(i => i.Item1 == kodDostawy) == null) return 0;
                    else return encja.SingleOrDefault(i => i.Item1 == kodDostawy).Item2;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                this.Liczniktrafien++;
                // Hit path: the same search, run against the cached pairs.
                if (encja.SingleOrDefault(i => i.Item1 == kodDostawy) == null) return 0;
                else return encja.SingleOrDefault(i => i.Item1 == kodDostawy).Item2;
            }
        }

        #endregion

        #region stan magazynowy serii

        /// <summary>
        /// Series id mapped to an array of Tuple2 values in which Item1 repeats the series id, as
        /// ZaladujStanyMagazynoweSerii groups by it.
        /// </summary>
        private Dictionary<int, Tuple2<int, int, decimal>[]> stanMagazynowySerii;

        /// <summary>
        /// Zwraca tabelę stanów. Item2 to magazyn, Item3 to ich ilość
        /// </summary>
        public Tuple2<int, int, decimal>[] GetStanMagazynowySerii(int seriaId)
        {
            // A non-positive id gets a one-element placeholder (seriaId, 0, 0) instead of null, so
            // callers can always enumerate the result. The placeholder is not cached.
            if (seriaId <= 0) return new Tuple2<int, int, decimal>[] { new Tuple2<int, int, decimal>(seriaId, 0, decimal.Zero) };

            if (!stanMagazynowySerii.TryGetValue(seriaId, out Tuple2<int, int, decimal>[] encja))
            {
                // The extra null test treats a success flag without an array like a failure: the
                // placeholder is returned, nothing is cached and the next call queries again. The
                // error text in blad is discarded.
                if (this.bazaMagazyn.DokMagRuchy.StanMagzynowySerii(out encja, out string blad, seriaId) && encja != null)
                {
                    stanMagazynowySerii[seriaId] = encja;
                    return encja;
                }
                else
                {
                    return new Tuple2<int, int, decimal>[] { new Tuple2<int, int, decimal>(seriaId, 0, decimal.Zero) };
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        #endregion

        #region podpowiadany brygadzista towaru

        private Dictionary<int, int> podpowiadanyBrygadzistaTw;

        /// <summary>
        /// Returns the Stanowisko_Id of the PozycjaZlecenia that Wczytaj_WgIdTwOstatniBrygadzista
        /// returns for idTw, and caches only that integer. A failed query or a missing position
        /// yields 0 that is not cached. ZaladujPodpowiadanyBrygadzistaTw, by contrast, stores 0 for
        /// ids it found nothing for.
        /// </summary>
        public int GetPodpowiadanyBrygadzistaTw(int idTw)
        {
            if (idTw <= 0) return 0;

            if (!podpowiadanyBrygadzistaTw.TryGetValue(idTw, out int encja))
            {
                if (Encje.PozycjaZlecenia.Wczytaj_WgIdTwOstatniBrygadzista(out PozycjaZlecenia encjaPz,  this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, idTw) && encjaPz != null)
                {
                    podpowiadanyBrygadzistaTw[idTw] = encjaPz.Stanowisko_Id;
                    return encjaPz.Stanowisko_Id;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        #endregion

        #region podpowiadany czas z reki towaru

        private Dictionary<int, int> podpowiadanyCzasZRekiTw;

        /// <summary>
        /// Same scheme as the method above, but it caches the Czas_z_reki value of the position
        /// returned by Wczytaj_WgIdTwOstatniCzasZReki. Again, 0 from a failed query is not stored.
        /// </summary>
        public int GetPodpowiadanyCzasZRekiTw(int idTw)
        {
            if (idTw <= 0) return 0;

            if (!podpowiadanyCzasZRekiTw.TryGetValue(idTw, out int encja))
            {
                if (Encje.PozycjaZlecenia.Wczytaj_WgIdTwOstatniCzasZReki(out PozycjaZlecenia encjaPz, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, idTw)  && encjaPz != null)
                {
                    podpowiadanyCzasZRekiTw[idTw] = encjaPz.Czas_z_reki;
                    return encjaPz.Czas_z_reki;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        #endregion

        #region IERP

        private Dictionary<int, IDokumentERP> dokumentyGT;

        private Dictionary<int, IMagazynERP> magazynyGT;

        private Dictionary<int, MontazystaZalneTec.Baza.Encje.MontazGT> montazeGT;

        private Dictionary<int, IPracownikERP> pracownicyGT;

        private Dictionary<int, ITowarERP> towaryGT;

        private Dictionary<int, IPozycjaDokumentuERP> pozycjeGT;

        private Dictionary<int, IDokMagRuchERP> dokMagRuchyGT;

        private Dictionary<int, IUzytkownikERP> uzytkownikGT;

        private Dictionary<int, IKontrahentERP> kontrahentGT;

        private Dictionary<int, IAdresHistoriaERP> adresHistoriaGT;

        private Dictionary<int, IKategoriaDokumentuERP> kategoriaDokumentuGT;

        private Dictionary<int, IKategoriaERP> kategoriaGT;

        private Dictionary<int, IGrupaTowaruERP> grupyTowaruGT;

        /// <summary>
        /// Barcode arrays by towar id, filled by GetListaKodyKreskowe and
        /// ZaladujKodyKreskoweWgTowarow. An empty array means that no codes were found for that id.
        /// </summary>
        private Dictionary<int, IKodKreskowyERP[]> listaKodyKreskoweTowaru;

        /// <summary>
        /// Fetches one document through the batch API with a one-element id array. Exactly one
        /// result is cached and returned. Zero or several results cache null, so the id counts as
        /// absent from then on. A failed query caches nothing.
        /// </summary>
        public IDokumentERP GetDokumentGT(int id)
        {
            if (id <= 0) return null;

            if (!dokumentyGT.TryGetValue(id, out IDokumentERP encja))
            {
                if (this.bazaMagazyn.Dokumenty.PobierzDokumenty(out IDokumentERP[] encje, new int[] { id }, out string blad))
                {
                    if (encje.Count() == 1)
                    {
                        dokumentyGT[id] = encje[0];
                        return encje[0];
                    }
                    else
                    {
                        dokumentyGT[id] = null;
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        /// <summary>
        /// Warehouse lookup through Magazyny. Whatever a successful call returns is cached, even
        /// null. Failures are not cached, and the error message is dropped.
        /// </summary>
        public IMagazynERP GetMagazynGT(int id)
        {
            if (id <= 0) return null;

            if (!magazynyGT.TryGetValue(id, out IMagazynERP encja))
            {
                if (this.bazaMagazyn.Magazyny.PobierzMagazyn(out IMagazynERP encjeMag, out string blad, id))
                {
                    magazynyGT[id] = encjeMag;
                    return encjeMag;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        /// <summary>
        /// Loads through MontazGT.Wczytaj, which receives only bazaMagazyn. The result gets no
        /// Buffor and is cached only on success.
        /// </summary>
        public MontazystaZalneTec.Baza.Encje.MontazGT GetMontazGT(int id)
        {
            if (id <= 0) return null;

            if (!montazeGT.TryGetValue(id, out MontazystaZalneTec.Baza.Encje.MontazGT encja))
            {
                if (MontazystaZalneTec.Baza.Encje.MontazGT.Wczytaj(out MontazystaZalneTec.Baza.Encje.MontazGT encjeM, this.bazaMagazyn, id, false))
                {
                    montazeGT[id] = encjeM;
                    return encjeM;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        /// <summary>
        /// ERP employee lookup by id through bazaKadry. After ZaladujPracownikowGT has filled
        /// pracownicyGT, every employee that call returned is a hit here.
        /// </summary>
        public IPracownikERP GetPracownikGT(int id)
        {
            if (id <= 0) return null;

            if (!pracownicyGT.TryGetValue(id, out IPracownikERP encja))
            {
                if (this.bazaKadry.Pracownicy.PobierzPracownika(out IPracownikERP encjeP, out string blad, id))
                {
                    pracownicyGT[id] = encjeP;
                    return encjeP;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        /// <summary>
        /// Bufor GT poszukiwania pracownika
        /// </summary>
        public IPracownikERP GetPracownikGT(string pesel)
        {
            // Looks for a cached employee whose trimmed PESEL equals the trimmed argument by
            // scanning every cached entry, and returns a match without counting a hit. Otherwise
            // it queries bazaKadry by the trimmed PESEL and returns the first result, or null when
            // the query fails or finds nobody. A null pesel throws at Trim.
            if (!pracownicyGT.Any(p => p.Value.PESEL.Trim() == pesel.Trim()))
            {
                if (this.bazaKadry.Pracownicy.PobierzPracownikow_WgPESEL(out IPracownikERP[] encjeP, out string blad, pesel.Trim()))
                {
                    if (encjeP.Count() > 0)
                    {
                        // The ContainsKey check leaves an existing entry under that Id untouched,
                        // so an object already handed out by GetPracownikGT(int) stays the cached
                        // one, even though this call returns the fresh object.
                        if (!pracownicyGT.ContainsKey(encjeP[0].Id))
                        {
                            pracownicyGT[encjeP[0].Id] = encjeP[0];
                        }
                        return encjeP[0];
                    }
                    else
                    {
                        return null;
                    }

                }
                else
                {
                    return null;
                }
            }
            else
            {
                // Repeats the scan to fetch the match. If several cached employees share the
                // trimmed PESEL, the first in dictionary enumeration order is returned.
                return pracownicyGT.Where(p => p.Value.PESEL.Trim() == pesel.Trim()).Select(p => p.Value).First();
            }

        }

        /// <summary>
        /// towar lookup. Unlike most GT lookups, a failed query is cached as null, so the id is not
        /// asked for again until WyczyscBufory. Several of the bulk towar loaders below write into
        /// the same dictionary, some of them with null markers too.
        /// </summary>
        public ITowarERP GetTowarGT(int id)
        {
            if (id <= 0) return null;

            if (!towaryGT.TryGetValue(id, out ITowarERP encja))
            {
                if (this.bazaMagazyn.Towary.PobierzTowar(out ITowarERP encjeTo, out string blad, id))
                {
                    towaryGT[id] = encjeTo;
                    return encjeTo;
                }
                else
                {
                    towaryGT[id] = null;
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        /// <summary>
        /// Document-position lookup. ZaladujPozycjeGT shares pozycjeGT and marks ids it did not
        /// receive as null, which this method then returns as hits.
        /// </summary>
        public IPozycjaDokumentuERP GetPozycjaGT(int id)
        {
            if (id <= 0) return null;

            if (!pozycjeGT.TryGetValue(id, out IPozycjaDokumentuERP encja))
            {
                if (this.bazaMagazyn.PozycjeDokumentu.PobierzPozycjeDokumentu(out IPozycjaDokumentuERP encjePoz, out string blad, id))
                {
                    pozycjeGT[id] = encjePoz;
                    return encjePoz;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        /// <summary>
        /// Warehouse-movement lookup through DokMagRuchy.PobierzRuch. It shares dokMagRuchyGT with
        /// ZaladujDokMagRuchyGT, including that method's null markers.
        /// </summary>
        public IDokMagRuchERP GetDokMagRuchPrzychodoweGT(int id)
        {
            if (id <= 0) return null;

            if (!dokMagRuchyGT.TryGetValue(id, out IDokMagRuchERP encja))
            {
                if (this.bazaMagazyn.DokMagRuchy.PobierzRuch(out IDokMagRuchERP encjeMag, out string blad, id))
                {
                    dokMagRuchyGT[id] = encjeMag;
                    return encjeMag;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        /// <summary>
        /// IGrupaTowaruERP lookup. Nothing in this class fills grupyTowaruGT in bulk, so each new
        /// id costs one query.
        /// </summary>
        public IGrupaTowaruERP GetGrupaTowaruGT(int id)
        {
            if (id <= 0) return null;

            if (!grupyTowaruGT.TryGetValue(id, out IGrupaTowaruERP encja))
            {
                if (this.bazaMagazyn.GrupyTowarow.PobierzGrupeTowaru(out IGrupaTowaruERP encjeGr, out string blad, id))
                {
                    grupyTowaruGT[id] = encjeGr;
                    return encjeGr;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        /// <summary>
        /// ERP user lookup by id. ZaladujUzytkownikGT prefills the same dictionary, but only with
        /// active users, so other users still come through this query one by one.
        /// </summary>
        public IUzytkownikERP GetUzytkownikGT(int id)
        {
            if (id <= 0) return null;

            if (!uzytkownikGT.TryGetValue(id, out IUzytkownikERP encja))
            {
                if (this.bazaMagazyn.Uzytkownicy.PobierzUzytkownika(out IUzytkownikERP encjeU, out string blad, id))
                {
                    uzytkownikGT[id] = encjeU;
                    return encjeU;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        /// <summary>
        /// Contractor lookup. It shares kontrahentGT with ZaladujKontrahentGT, whose null markers
        /// make ids that query did not return come back as null here without a query.
        /// </summary>
        public IKontrahentERP GetKontrahentGT(int id)
        {
            if (id <= 0) return null;

            if (!kontrahentGT.TryGetValue(id, out IKontrahentERP encja))
            {
                if (this.bazaMagazyn.Kontrahenci.PobierzKontrahenta(out IKontrahentERP encjeK, out string blad, id))
                {
                    kontrahentGT[id] = encjeK;
                    return encjeK;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        /// <summary>
        /// IAdresHistoriaERP lookup through AdresyHistoria. Only successful calls are cached.
        /// </summary>
        public IAdresHistoriaERP GetAdresHistoriaGT(int id)
        {
            if (id <= 0) return null;

            if (!adresHistoriaGT.TryGetValue(id, out IAdresHistoriaERP encja))
            {
                if (this.bazaMagazyn.AdresyHistoria.PobierzAdresHistoria(out IAdresHistoriaERP encjeA, out string blad, id))
                {
                    adresHistoriaGT[id] = encjeA;
                    return encjeA;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        /// <summary>
        /// There is no check for id &lt;= 0 here, so 0 and negative ids go to the repository.
        /// Whatever a successful call returns for them, even null, is cached under that id.
        /// </summary>
        public IKategoriaDokumentuERP GetKategoriaDokumentuGT(int id)
        {
            if (!kategoriaDokumentuGT.TryGetValue(id, out IKategoriaDokumentuERP encja))
            {
                if (this.bazaMagazyn.KategorieDokumentow.PobierzKategorieDokumentu(out IKategoriaDokumentuERP encjeK, out string blad, id))
                {
                    kategoriaDokumentuGT[id] = encjeK;
                    return encjeK;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        /// <summary>
        /// Like GetKategoriaDokumentuGT: any id, including 0 and negatives, is passed on, and a
        /// successful result is cached as returned.
        /// </summary>
        public IKategoriaERP GetKategoriaGT(int id)
        {
            if (!kategoriaGT.TryGetValue(id, out IKategoriaERP encja))
            {
                if (this.bazaMagazyn.Kategorie.PobierzKategorie(out IKategoriaERP encjeK, out string blad, id))
                {
                    kategoriaGT[id] = encjeK;
                    return encjeK;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                this.Liczniktrafien++;
                return encja;
            }
        }

        /// <summary>
        /// On a hit, points every cached code's Towar at the given object and sets
        /// towar.KodyKreskowe to the cached array itself, so every ITowarERP served this way for
        /// that id shares one array instance. On a miss it caches the codes fetched for towar; this
        /// method assigns nothing to towar there, and a failed query caches nothing. A null towar
        /// throws at towar.Id.
        /// </summary>
        public void GetListaKodyKreskowe(ITowarERP towar)
        {
            if (!listaKodyKreskoweTowaru.TryGetValue(towar.Id, out IKodKreskowyERP[] encje))
            {
                if (this.bazaMagazyn.KodyKreskowe.PobierzKodyTowaru(out IKodKreskowyERP[] kody, out string blad, towar))
                {
                    listaKodyKreskoweTowaru[towar.Id] = kody;
                }
            }
            else
            {
                this.Liczniktrafien++;
                foreach (var item in encje) item.Towar = towar;
                towar.KodyKreskowe = encje;
            }
        }

        /// <summary>
        /// Returns PodstKodKresk followed by the other codes, with duplicates removed by Union and
        /// blank or whitespace-only values dropped. For example, PodstKodKresk "590" with codes
        /// "590", "123" and " " gives ["590", "123"]. A null tw gives an empty array, and so does
        /// any exception, for instance a null KodyKreskowe or a null PodstKodKresk reaching Trim.
        /// </summary>
        public string[] PodajWszystkieKodyTowaru(ITowarERP tw)
        {
            try
            {
                if (tw != null)
                {
                    // Called first so that, when the codes are cached, tw.KodyKreskowe is set
                    // before it is read on the next line.
                    GetListaKodyKreskowe(tw);
                    return (new string[] { tw.PodstKodKresk }.Union(tw.KodyKreskowe.Select(x => x.Kod))).Where(x => x.Trim() != "").ToArray();
                }
                else
                {
                    return new string[] { };
                }
            }
            catch
            {
                return new string[] { };
            }
        }

        #endregion

        #region ZlecenieElement

        /// <summary>
        /// Order id mapped to a snapshot of its ZlecenieElement objects.
        /// </summary>
        private Dictionary<int, ZlecenieElement[]> listaElementyZlecenia;

        /// <summary>
        /// On a miss, sets the order's Buffor, runs ZlecenieElement.WczytajElementyZlecenia and
        /// caches a ToArray copy of zlecenie.Elementy afterwards; a failed load caches nothing. On
        /// a hit, Elementy becomes a new List over the cached elements, so the list object is fresh
        /// but the elements are shared by every Zlecenie object given for that id.
        /// </summary>
        public void GetListaElementyZlecenia(Zlecenie zlecenie)
        {
            if (!listaElementyZlecenia.TryGetValue(zlecenie.Id, out ZlecenieElement[] encje))
            {
                zlecenie.Buffor = this;
                if (ZlecenieElement.WczytajElementyZlecenia(zlecenie, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry))
                {
                    // ToArray copies the references, so elements added to zlecenie.Elementy later
                    // are not in the cache. ZapomnijListeElementyZlecenia drops the entry, so the
                    // next GetListaElementyZlecenia call reloads.
                    listaElementyZlecenia[zlecenie .Id]= zlecenie.Elementy.ToArray();
                }
            }
            else
            {
                this.Liczniktrafien++;
                // Back-references are rewritten on every hit, so shared elements always point at
                // the Zlecenie passed most recently.
                foreach (var item in encje)item.Zlecenie = zlecenie;

                zlecenie.Elementy = new List<ZlecenieElement>(encje);
            }
        }

        /// <summary>
        /// Forgets the cached element list for one order id. Remove on a missing key is a no-op and
        /// any exception is swallowed, so this call never throws.
        /// </summary>
        public void ZapomnijListeElementyZlecenia(int id) { try { if (listaElementyZlecenia != null) listaElementyZlecenia.Remove(id); } catch { } }

        #endregion

        #region PozycjaZlecenia

        /// <summary>
        /// Order id mapped to a snapshot of its PozycjaZlecenia objects.
        /// </summary>
        private Dictionary<int, PozycjaZlecenia[]> listaPozycjeZlecenia;

        /// <summary>
        /// Same scheme as GetListaElementyZlecenia, for zlecenie.Pozycje. These arrays are separate
        /// from the pozycjeZlecenia dictionary, except that ZaladujPozycjaZleceniaWgZlecen can fill
        /// both with the same objects.
        /// </summary>
        public void GetListaPozycjeZlecenia(Zlecenie zlecenie)
        {
            if (!listaPozycjeZlecenia.TryGetValue(zlecenie.Id, out PozycjaZlecenia[] encje))
            {
                zlecenie.Buffor = this;
                if (PozycjaZlecenia.WczytajPozycjeZlecenia(zlecenie, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry))
                {
                    listaPozycjeZlecenia[zlecenie.Id] = zlecenie.Pozycje.ToArray();
                }
            }
            else
            {
                this.Liczniktrafien++;
                // Each cached position is re-pointed at this Zlecenie before the new list is
                // built.
                foreach (var item in encje) item.Zlecenie = zlecenie;
                zlecenie.Pozycje = new List<PozycjaZlecenia>(encje);
            }
        }

        /// <summary>
        /// Forgets the position list for one order id without ever throwing; the next
        /// GetListaPozycjeZlecenia call reloads it.
        /// </summary>
        public void ZapomnijListePozycjeZlecenia(int id) { try { if (listaPozycjeZlecenia != null) listaPozycjeZlecenia.Remove(id); } catch { } }


        #endregion

        #region KosztNormy

        private Dictionary<int, KosztNormy[]> listaKosztyNormy;

        /// <summary>
        /// Attaches the cost lines of a norm to norma.KosztyNormy, caching them per norm id.
        /// ZaladujKosztyWgNormy stores empty arrays for norms without costs, which this method then
        /// serves as hits with an empty list.
        /// </summary>
        public void GetListaKosztyNormy(NormaProdukcji norma)
        {
            if (!listaKosztyNormy.TryGetValue(norma.Id, out KosztNormy[] encje))
            {
                norma.Buffor = this;
                if (KosztNormy.WczytajKosztyNormy(norma, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry))
                {
                    listaKosztyNormy[norma.Id] = norma.KosztyNormy.ToArray();
                }
            }
            else
            {
                this.Liczniktrafien++;
                foreach (var item in encje) item.Norma = norma;
                norma.KosztyNormy = new List<KosztNormy>(encje);
            }
        }

        /// <summary>
        /// Drops the cached cost lines of one norm so the next GetListaKosztyNormy call reloads
        /// them.
        /// </summary>
        public void ZapomnijListeKosztyNormy(int id) { try { if (listaKosztyNormy != null) listaKosztyNormy.Remove(id); } catch { } }


        #endregion

        #region RuchMagazynowyPrzydzialu

        private Dictionary<int, RuchMagazynowy[]> listaRuchyMagazynowePrzydzialu;

        /// <summary>
        /// Same scheme for przydzial.RuchyMagazynowe. On a hit each movement's Przydzial is set to
        /// the given object. ZaladujRuchyMagazynoweWgPrzydzialow prefills this cache, including
        /// empty arrays.
        /// </summary>
        public void GetListaRuchyMagazynowePrzydzialu(Przydział przydzial)
        {
            if (!listaRuchyMagazynowePrzydzialu.TryGetValue(przydzial.Id, out RuchMagazynowy[] encje))
            {
                przydzial.Buffor = this;
                if (RuchMagazynowy.WczytajRuchyMagazynowePrzydzialu(przydzial, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry))
                {
                    listaRuchyMagazynowePrzydzialu[przydzial.Id] = przydzial.RuchyMagazynowe.ToArray();
                }
            }
            else
            {
                this.Liczniktrafien++;
                foreach (var item in encje) item.Przydzial = przydzial;

                przydzial.RuchyMagazynowe = new List<RuchMagazynowy>(encje);
            }
        }

        /// <summary>
        /// Drops the cached movements of one Przydział id, ignoring any exception.
        /// </summary>
        public void ZapomnijListeRuchowMagazynowychPrzydzialu(int id) { try { if (listaRuchyMagazynowePrzydzialu != null) listaRuchyMagazynowePrzydzialu.Remove(id); } catch { } }


        #endregion

        #region OdrzutProdukcji RozchodPalety

        /// <summary>
        /// Lista palet - uzycia
        /// </summary>
        private Dictionary<int, OdrzutProdukcji[]> listaRozchodowPalety;

        /// <summary>
        /// Same scheme for paleta.ZurzyciaPalety, loaded through
        /// OdrzutProdukcji.WczytajOdrzutyPalety on a miss. On a hit each item's Paleta is
        /// re-pointed at the given object.
        /// </summary>
        public void GetListaRozchodowPalety(Paleta paleta)
        {
            if (!listaRozchodowPalety.TryGetValue(paleta.Id, out OdrzutProdukcji[] encje))
            {
                paleta.Buffor = this;
                if (OdrzutProdukcji.WczytajOdrzutyPalety(paleta, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry))
                {
                    listaRozchodowPalety[paleta.Id] = paleta.ZurzyciaPalety.ToArray();
                }
            }
            else
            {
                this.Liczniktrafien++;
                foreach (var item in encje) item.Paleta = paleta;
                paleta.ZurzyciaPalety = new List<OdrzutProdukcji>(encje);
            }
        }

        /// <summary>
        /// Drops the cached array for one pallet id, ignoring any exception.
        /// </summary>
        public void ZapomnijListeRozchodowPalety(int id) { try { if (listaRozchodowPalety != null) listaRozchodowPalety.Remove(id); } catch { } }


        #endregion

        #region Przydzial PozycjaZlecenia

        private Dictionary<int, Przydział[]> listaPrzydzialy;

        /// <summary>
        /// Same scheme for pozycja.Przydziały. The back-reference rewritten on a hit is each item's
        /// PozycjaZlecenia.
        /// </summary>
        public void GetListaPrzydzialyPozycjiZlecenia(PozycjaZlecenia pozycja)
        {
            if (!listaPrzydzialy.TryGetValue(pozycja.Id, out Przydział[] encje))
            {
                pozycja.Buffor = this;
                if (Przydział.WczytajPrzydziałyPozycjiZlecenia(pozycja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry))
                {
                    listaPrzydzialy[pozycja.Id] = pozycja.Przydziały.ToArray();
                }
            }
            else
            {
                this.Liczniktrafien++;
                foreach (var item in encje) item.PozycjaZlecenia = pozycja;
                pozycja.Przydziały = new List<Przydział>(encje);
            }
        }

        /// <summary>
        /// Drops the cached Przydział array for one position id, ignoring any exception.
        /// </summary>
        public void ZapomnijListePrzydzialyPozycjiZlecenia(int id) { try { if (listaPrzydzialy != null) listaPrzydzialy.Remove(id); } catch { } }


        #endregion

        #region PracownikObszar Pracownik

        private Dictionary<int, PracownikObszar[]> listaObszarowPracownika;

        /// <summary>
        /// Same scheme for pracownik.Obszary. ZaladujObszaryPracownikaWgPracownikow stores no empty
        /// arrays, so for an employee without areas the first call here still queries.
        /// </summary>
        public void GetListaObszarowPracownika(Pracownik pracownik)
        {
            if (!listaObszarowPracownika.TryGetValue(pracownik.Id, out PracownikObszar[] encje))
            {
                pracownik.Buffor = this;
                if (PracownikObszar.WczytajObszaryPracownika(pracownik, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry))
                {
                    listaObszarowPracownika[pracownik.Id] = pracownik.Obszary.ToArray();
                }
            }
            else
            {
                this.Liczniktrafien++;
                foreach (var item in encje) item.Pracownik = pracownik;
                pracownik.Obszary = new List<PracownikObszar>(encje);
            }
        }

        /// <summary>
        /// Drops the cached areas of one employee id, ignoring any exception.
        /// </summary>
        public void ZapomnijListeObszarowPracownika(int id) { try { if (listaObszarowPracownika != null) listaObszarowPracownika.Remove(id); } catch { } }


        #endregion


        #region Hurtowe zaladowania

        /// <summary>
        /// ERP PRODUKCJA
        /// </summary>
        public void ZaladujTowaryGTZbuforowanychNormProdukcji() { ZaladujTowaryGT(this.normyProdukcji.Where(n => n.Value.SkladnikiWlasne).SelectMany(n => n.Value.SkladnikiNormy).Select(x => x.Towar_Id).ToArray()); }

        /// <summary>
        /// Bulk towar load without components through PobierzTowary. It uses one call below 10000
        /// new ids and Pagination(10000) batches above that. Every requested id still uncached
        /// afterwards, including all of them when the queries failed, is stored as null, so
        /// GetTowarGT returns null for it without a query.
        /// </summary>
        public void ZaladujTowaryGTFlat(int[] ids)
        {
            // Except drops cached ids and duplicates: ids {3, 3, 7, 9} with 7 cached give {3, 9}.
            var wsadFlat = ids.Except(this.towaryGT.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                if (wsadFlat.Count() < 10000)
                {
                    if (this.bazaMagazyn.Towary.PobierzTowary(out ITowarERP[] encje, out string blad, wsadFlat))
                    {
                        foreach (var item in encje)
                        {
                            this.towaryGT[item.Id] = item;
                        }
                    }
                }
                else
                {
                    foreach (int[] podwsad in wsadFlat.Pagination<int>(10000))
                    {
                        if (this.bazaMagazyn.Towary.PobierzTowary(out ITowarERP[] encje, out string blad, podwsad))
                        {
                            foreach (var item in encje)
                            {
                                this.towaryGT[item.Id] = item;
                            }
                        }
                    }
                }

                // The marking walks the full ids array, so zero or negative ids are stored as null
                // too. GetTowarGT rejects id <= 0 before looking, so those entries are never read
                // through it.
                foreach (int item in ids.Except(this.towaryGT.Keys.ToArray())) this.towaryGT[item] = null;
            }
        }

        /// <summary>
        /// Hurtowo uruchamia zapytanie o dane GT
        /// </summary>
        public void ZaladujTowaryGT(int[] ids)
        {
            var wsadFlat = ids.Except(this.towaryGT.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                if (wsadFlat.Count() < 1000) // >= 1000 > parametr sql
                {
                    if (this.bazaMagazyn.Towary.PobierzTowaryZeSkladnikami(out ITowarERP[] encje, out string blad, wsadFlat))
                    {
                        foreach (var item in encje)
                        {
                            this.towaryGT[item.Id] = item;
                        }
                    }
                }
                else
                {
                    foreach (int[] podwsad in wsadFlat.Pagination<int>(1000)) // >= 1000 > parametr sql
                    {
                        if (this.bazaMagazyn.Towary.PobierzTowaryZeSkladnikami(out ITowarERP[] encje, out string blad, podwsad))
                        {
                            foreach (var item in encje)
                            {
                                this.towaryGT[item.Id] = item;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hurtowo uruchamia zapytanie o dane GT (dane z kartotek bez magazynu)
        /// </summary>
        public void ZaladujTowaryGT_kartoteki(int[] ids)
        {
            var wsadFlat = ids.Except(this.towaryGT.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                if (wsadFlat.Count() < 1000) // >= 1000 > parametr sql
                {
                    if (this.bazaMagazyn.Towary.PobierzTowary(out ITowarERP[] encje, out string blad, wsadFlat, default(RodzajTowaruERP), null, null, null))
                    {
                        foreach (var item in encje)
                        {
                            this.towaryGT[item.Id] = item;
                        }
                    }
                }
                else
                {
                    foreach (int[] podwsad in wsadFlat.Pagination<int>(1000)) // >= 1000 > parametr sql
                    {
                        if (this.bazaMagazyn.Towary.PobierzTowary(out ITowarERP[] encje, out string blad, podwsad, default(RodzajTowaruERP), null, null, null))
                        {
                            foreach (var item in encje)
                            {
                                this.towaryGT[item.Id] = item;
                            }
                        }
                    }
                }

                //tworzenie kluczy do brakujących
                foreach (int item in ids.Except(this.towaryGT.Keys.ToArray())) this.towaryGT[item] = null; //tworzy puste pozycje w tablicy
            }
        }

        /// <summary>
        /// Hurtowo uruchamia zapytanie o pozycje dokumentu
        /// </summary>
        public void ZaladujPozycjeGT(int[] ids)
        {
            var wsadFlat = ids.Except(this.pozycjeGT.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                if (wsadFlat.Count() < 1000)
                {
                    if (this.bazaMagazyn.PozycjeDokumentu.PobierzPozycjeDokumentu(out IPozycjaDokumentuERP[] encje, out string blad, wsadFlat))
                    {
                        foreach (var item in encje)
                        {
                            this.pozycjeGT[item.Id] = item;
                        }
                    }
                }
                else
                {
                    foreach (int[] podwsad in wsadFlat.Pagination<int>(1000))
                    {
                        if (this.bazaMagazyn.PozycjeDokumentu.PobierzPozycjeDokumentu(out IPozycjaDokumentuERP[] encje, out string blad, podwsad))
                        {
                            foreach (var item in encje)
                            {
                                this.pozycjeGT[item.Id] = item;
                            }
                        }
                    }
                }

                foreach (int item in ids.Except(this.pozycjeGT.Keys.ToArray())) this.pozycjeGT[item] = null;
            }
        }

        /// <summary>
        /// Hurtowo uruchamia zapytanie o przychody roboty
        /// </summary>
        public void ZaladujDokMagRuchyGT(int[] ids)
        {
            var wsadFlat = ids.Except(this.dokMagRuchyGT.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                if (wsadFlat.Count() < 10000)
                {
                    if (this.bazaMagazyn.DokMagRuchy.PobierzRuchy(out IDokMagRuchERP[] encje, out string blad, wsadFlat))
                    {
                        foreach (var item in encje)
                        {
                            this.dokMagRuchyGT[item.Id] = item;
                        }
                    }
                }
                else
                {
                    foreach (int[] podwsad in wsadFlat.Pagination<int>(10000))
                    {
                        if (this.bazaMagazyn.DokMagRuchy.PobierzRuchy(out IDokMagRuchERP[] encje, out string blad, podwsad))
                        {
                            foreach (var item in encje)
                            {
                                this.dokMagRuchyGT[item.Id] = item;
                            }
                        }
                    }
                }

                foreach (int item in ids.Except(this.dokMagRuchyGT.Keys.ToArray())) this.dokMagRuchyGT[item] = null;
            }
        }

        /// <summary>
        /// Hurtowo uruchamia zapytanie o dane GT wraz z tabelkami skladnikow statycznych i tablicami norm
        /// </summary>
        public void ZaladujTowaryGTzPW(int[] ids)
        {
            var wsadFlat = ids.Except(this.towaryGT.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                if (wsadFlat.Count() < 10000)
                {
                    if (this.bazaMagazyn.Towary.PobierzTowaryZeSkladnikamizPW(out ITowarERP[] encje, out string blad, wsadFlat))
                    {
                        foreach (var item in encje)
                        {
                            this.towaryGT[item.Id] = item;
                        }
                    }
                }
                else
                {
                    foreach (int[] podwsad in wsadFlat.Pagination<int>(10000))
                    {
                        if (this.bazaMagazyn.Towary.PobierzTowaryZeSkladnikamizPW(out ITowarERP[] encje, out string blad, podwsad))
                        {
                            foreach (var item in encje)
                            {
                                this.towaryGT[item.Id] = item;
                            }
                        }
                    }
                }

                //tworzenie kluczy do brakujących
                foreach (int item in ids.Except(this.towaryGT.Keys.ToArray())) this.towaryGT[item] = null; //tworzy puste pozycje w tablicy
            }
        }

        /// <summary>
        /// Hurtowo uruchamia zapytanie o dane GT
        /// </summary>
        public void ZaladujTowaryGTzCechami(int[] ids)
        {
            var wsadFlat = ids.Except(this.towaryGT.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                if (wsadFlat.Count() < 1000)
                {
                    if (this.bazaMagazyn.Towary.PobierzTowary(out ITowarERP[] encje, out string blad, wsadFlat, default(RodzajTowaruERP), null, null, null))// idTw, rodzaj tw, grTw, cechyTw, kontrahent = null
                    {
                        foreach (var item in encje)
                        {
                            this.towaryGT[item.Id] = item;
                        }
                    }
                }
                else
                {
                    foreach (int[] podwsad in wsadFlat.Pagination<int>(1000))
                    {
                        if (this.bazaMagazyn.Towary.PobierzTowary(out ITowarERP[] encje, out string blad, podwsad, default(RodzajTowaruERP), null, null, null))// idTw, rodzaj tw, grTw, cechyTw, kontrahent = null
                        {
                            foreach (var item in encje)
                            {
                                this.towaryGT[item.Id] = item;
                            }
                        }
                    }
                }

                //tworzenie kluczy do brakujących
                foreach (int item in ids.Except(this.towaryGT.Keys.ToArray())) this.towaryGT[item] = null; //tworzy puste pozycje w tablicy
            }
        }

        /// <summary>
        /// With nadPisz false it behaves like the other bulk loads, using
        /// PobierzTowaryZeSkladnikamiIStanamiKodow. With nadPisz true every requested id is fetched
        /// again, duplicates included, and returned records replace cached ones. Ids that were
        /// cached but not returned keep their old value, because the null marking still skips
        /// existing keys.
        /// </summary>
        public void ZaladujTowaryGTKodow(int[] ids, bool nadPisz = false)
        {
            var wsadFlat = nadPisz ? ids : ids.Except(this.towaryGT.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                if (wsadFlat.Count() < 1000)
                {
                    if (this.bazaMagazyn.Towary.PobierzTowaryZeSkladnikamiIStanamiKodow(out ITowarERP[] encje, out string blad, wsadFlat))
                    {
                        foreach (var item in encje)
                        {
                            this.towaryGT[item.Id] = item;
                        }
                    }
                }
                else
                {
                    foreach (int[] podwsad in wsadFlat.Pagination<int>(1000))
                    {
                        if (this.bazaMagazyn.Towary.PobierzTowaryZeSkladnikamiIStanamiKodow(out ITowarERP[] encje, out string blad, podwsad))
                        {
                            foreach (var item in encje)
                            {
                                this.towaryGT[item.Id] = item;
                            }
                        }
                    }
                }

                //tworzenie kluczy do brakujących
                foreach (int item in ids.Except(this.towaryGT.Keys.ToArray())) this.towaryGT[item] = null; //tworzy puste pozycje w tablicy
            }
        }

        /// <summary>
        /// Two-level load. The uncached ids go to PobierzTowaryZeSkladnikamiIStanami in a single
        /// call with no batching. Then the SkladnikKompletu_Id values of their components not
        /// cached yet go to PobierzTowaryZeStanami in batches of 1000. Only the top-level ids get
        /// null markers; a component that is not found stays uncached.
        /// </summary>
        public void ZaladujTowaryGTplus(int[] ids)
        {
            var wsadFlat = ids.Except(this.towaryGT.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                // pobranie pozostałych informacji
                if (this.bazaMagazyn.Towary.PobierzTowaryZeSkladnikamiIStanami(out ITowarERP[] encje, out string blad, wsadFlat))
                {
                    foreach (var item in encje)
                    {
                        this.towaryGT[item.Id] = item;
                    }

                    // pobranie informacji o magazynach towarów składowych
                    var idsGlebokoscTw = encje.SelectMany(s => s.Skladniki).Select(s => s.SkladnikKompletu_Id).Except(this.towaryGT.Keys.ToArray()).ToArray();
                    if (idsGlebokoscTw.Count() > 0)
                    {
                        if (idsGlebokoscTw.Count() < 1000)
                        {
                            // encje and blad are reused from the first query. Components that were
                            // also top-level ids were cached just above and so are not fetched
                            // again.
                            if (this.bazaMagazyn.Towary.PobierzTowaryZeStanami(out encje, out blad, idsGlebokoscTw))
                            {
                                foreach (var item in encje)
                                {
                                    this.towaryGT[item.Id] = item;
                                }
                            }
                        }
                        else
                        {
                            foreach (var wsadPodzielony in idsGlebokoscTw.Pagination<int>(1000))
                            {
                                if (this.bazaMagazyn.Towary.PobierzTowaryZeStanami(out encje, out blad, wsadPodzielony))
                                {
                                    foreach (var item in encje)
                                    {
                                        this.towaryGT[item.Id] = item;
                                    }
                                }
                            }
                        }
                    }   
                }

                //tworzenie kluczy do brakujących
                foreach (int item in ids.Except(this.towaryGT.Keys.ToArray())) this.towaryGT[item] = null; //tworzy puste pozycje w tablicy         
            }
        }

        /// <summary>
        /// Same two-level load as ZaladujTowaryGTplus, but using the Kodow variants of the
        /// repository calls at both levels.
        /// </summary>
        public void ZaladujTowaryGTplusKodow(int[] ids)
        {
            var wsadFlat = ids.Except(this.towaryGT.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                // pobranie pozostałych informacji
                if (this.bazaMagazyn.Towary.PobierzTowaryZeSkladnikamiIStanamiKodow(out ITowarERP[] encje, out string blad, wsadFlat))
                {
                    foreach (var item in encje)
                    {
                        this.towaryGT[item.Id] = item;
                    }

                    // pobranie informacji o magazynach towarów składowych
                    var idsGlebokoscTw = encje.SelectMany(s => s.Skladniki).Select(s => s.SkladnikKompletu_Id).Except(this.towaryGT.Keys.ToArray()).ToArray();
                    if (idsGlebokoscTw.Count() > 0)
                    {
                        if (idsGlebokoscTw.Count() < 1000)
                        {
                            if (this.bazaMagazyn.Towary.PobierzTowaryZeStanamiKodow(out encje, out blad, idsGlebokoscTw))
                            {
                                foreach (var item in encje)
                                {
                                    this.towaryGT[item.Id] = item;
                                }
                            }
                        }
                        else
                        {
                            foreach (var wsadPodzielony in idsGlebokoscTw.Pagination<int>(1000))
                            {
                                if (this.bazaMagazyn.Towary.PobierzTowaryZeStanamiKodow(out encje, out blad, wsadPodzielony))
                                {
                                    foreach (var item in encje)
                                    {
                                        this.towaryGT[item.Id] = item;
                                    }
                                }
                            }
                        }
                    }
                }

                //tworzenie kluczy do brakujących
                foreach (int item in ids.Except(this.towaryGT.Keys.ToArray())) this.towaryGT[item] = null; //tworzy puste pozycje w tablicy         
            }
        }

        /// <summary>
        /// Hurtowo uruchamia zapytanie o kontrahentów
        /// </summary>
        public void ZaladujKontrahentGT(int[] ids)
        {
            var wsadFlat = ids.Except(this.kontrahentGT.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                if (wsadFlat.Count() < 10000)
                {
                    if (this.bazaMagazyn.Kontrahenci.PobierzKontrahentow(out IKontrahentERP[] encje, out string blad, wsadFlat))
                    {
                        foreach (var item in encje)
                        {
                            this.kontrahentGT[item.Id] = item;
                        }
                    }
                }
                else
                {
                    foreach (int[] podwsad in wsadFlat.Pagination<int>(10000))
                    {
                        if (this.bazaMagazyn.Kontrahenci.PobierzKontrahentow(out IKontrahentERP[] encje, out string blad, podwsad))
                        {
                            foreach (var item in encje)
                            {
                                this.kontrahentGT[item.Id] = item;
                            }
                        }
                    }
                }

                foreach (int item in ids.Except(this.kontrahentGT.Keys.ToArray())) this.kontrahentGT[item] = null;
            }
        }

        /// <summary>
        /// Bulk document load with a 10000 threshold. Inside each successful call the missing ids
        /// of that call are marked null, and the final loop over all ids also covers batches whose
        /// query failed, so every requested id ends up with a key.
        /// </summary>
        public void ZaladujDokumentyGT(int[] ids)
        {
            var wsadFlat = ids.Except(this.dokumentyGT.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                if (wsadFlat.Count() < 10000)
                {
                    if (this.bazaMagazyn.Dokumenty.PobierzDokumenty(out IDokumentERP[] encje, wsadFlat, out string blad))
                    {
                        foreach (var item in encje)
                        {
                            this.dokumentyGT[item.Id] = item;
                        }

                        foreach (var item in wsadFlat)
                        {
                            if (!this.dokumentyGT.ContainsKey(item)) this.dokumentyGT[item] = null;
                        }
                    }
                }
                else
                {
                    foreach (int[] podwsad in wsadFlat.Pagination<int>(10000))
                    {
                        if (this.bazaMagazyn.Dokumenty.PobierzDokumenty(out IDokumentERP[] encje, podwsad, out string blad))
                        {
                            foreach (var item in encje)
                            {
                                this.dokumentyGT[item.Id] = item;
                            }

                            foreach (var item in podwsad)
                            {
                                if (!this.dokumentyGT.ContainsKey(item)) this.dokumentyGT[item] = null;
                            }
                        }
                    }
                }

                foreach (int item in ids.Except(this.dokumentyGT.Keys.ToArray())) this.dokumentyGT[item] = null;
            }
        }

        /// <summary>
        /// Loads every employee from bazaKadry in one query and writes each under its Id, replacing
        /// any cached object. Nothing changes when the query fails. WyczyscBufory can keep the
        /// result with _pominPracownikowGT.
        /// </summary>
        public void ZaladujPracownikowGT()
        {
            if (this.bazaKadry.Pracownicy.PobierzPracownikow(out IPracownikERP[] encje, out string blad))
            {
                foreach (var item in encje)
                {
                    this.pracownicyGT[item.Id] = item;
                }
            }
        }

        #endregion

        #region kody kreskowe

        /// <summary>
        /// Queries barcodes in Pagination(1000) batches for towar ids not cached yet. Each
        /// successful batch is merged into a new dictionary that replaces the field, so the field
        /// refers to a different dictionary object afterwards; ToDictionary throws if a returned
        /// key is already cached.
        /// </summary>
        public void ZaladujKodyKreskoweWgTowarow(int[] idsTowarow)
        {
            var wsadFlat = idsTowarow.Except(this.listaKodyKreskoweTowaru.Keys).ToArray();
            if (wsadFlat.Count() > 0)
            {
                foreach (int[] wsadPodzielony in wsadFlat.Pagination<int>(1000))
                {
                    Dictionary<int, List<IKodKreskowyERP>> dKodyWgTowarow;
                    string blad;
                    if (this.bazaMagazyn.KodyKreskowe.PobierzKodyWgTowarow(out dKodyWgTowarow, out blad, wsadPodzielony))
                    {
                        // Cache {4: [a]} plus a returned {7: [b, c]} becomes a new dictionary {4:
                        // [a], 7: [b, c]}.
                        this.listaKodyKreskoweTowaru = this.listaKodyKreskoweTowaru.Concat(dKodyWgTowarow.ToDictionary(q => q.Key, q => q.Value.ToArray())).ToDictionary(x => x.Key, x => x.Value);
                    }
                    // Runs whether or not the query succeeded, so a failed batch also marks its
                    // ids as having no codes. GetListaKodyKreskowe will not retry them until the
                    // cache is cleared.
                    int[] pustaKolekcja = wsadPodzielony.Except(this.listaKodyKreskoweTowaru.Keys).ToArray();
                    foreach (int item in pustaKolekcja)
                    {
                        this.listaKodyKreskoweTowaru[item] = new IKodKreskowyERP[] { };
                    }
                }
            }
        }

        #endregion

        #region Zlecenie

        /// <summary>
        /// Ładuje dla podanych ids zawartość dla pozycji zlecenia
        /// </summary>
        public void ZaladujPozycjaZlecenia(int[] ids)
        {
            var wsadFlat = ids.Except(this.pozycjeZlecenia.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                if (wsadFlat.Count() < 10000)
                {
                    if (PozycjaZlecenia.Wczytaj_WgIds(out PozycjaZlecenia[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, wsadFlat))
                    {
                        foreach (var item in encje)
                        {
                            item.Buffor = this;
                            this.pozycjeZlecenia[item.Id] = item;
                        }
                    }
                }
                else
                {
                    foreach (int[] podwsad in wsadFlat.Pagination<int>(10000))
                    {
                        if (PozycjaZlecenia.Wczytaj_WgIds(out PozycjaZlecenia[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, podwsad))
                        {
                            foreach (var item in encje)
                            {
                                item.Buffor = this;
                                this.pozycjeZlecenia[item.Id] = item;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ładuje dla podanych ids zawartość dla elementów zlecenia
        /// </summary>
        public void ZaladujElementyZleceniaWgZlecen(int[] idsZlecen)
        {
            if (idsZlecen.Count() > 0)
            {
                foreach (int[] wsadPodzielony in idsZlecen.Pagination<int>(10000))
                {
                    if (ZlecenieElement.Wczytaj_WgIdsZlecen(out ZlecenieElement[] encje, wsadPodzielony, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this))
                    {
                        // Groups a batch by Zlecenie_Id in loader order: elements e1 (10), e2
                        // (11), e3 (10) give 10 -> [e1, e3] and 11 -> [e2].
                        Dictionary<int, List<ZlecenieElement>> dWgZlecen = new Dictionary<int, List<ZlecenieElement>>();
                        foreach (var item in encje)
                        {
                            item.Buffor = this;
                            if (!dWgZlecen.TryGetValue(item.Zlecenie_Id, out List<ZlecenieElement> listaE)) dWgZlecen[item.Zlecenie_Id] = new List<ZlecenieElement> { item };
                            else listaE.Add(item);
                        }

                        foreach (var itemZlecenie in dWgZlecen)
                        {
                            // ContainsKey keeps any array already cached for that order, so a bulk
                            // load never replaces element objects already attached through
                            // GetListaElementyZlecenia.
                            if (!this.listaElementyZlecenia.ContainsKey(itemZlecenie.Key)) this.listaElementyZlecenia[itemZlecenie.Key] = itemZlecenie.Value.ToArray();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ładuje dla podanych ids zawartość dla pozycji zlecenia
        /// </summary>
        public void ZaladujPozycjaZleceniaWgZlecen(int[] idsZlecen)
        {
            if (idsZlecen.Count() > 0)
            {
                foreach (int[] wsadPodzielony in idsZlecen.Pagination<int>(10000))
                {
                    if (PozycjaZlecenia.Wczytaj_WgIdsZlecen(out PozycjaZlecenia[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, wsadPodzielony))
                    {
                        Dictionary<int, List<PozycjaZlecenia>> dWgZlecen = new Dictionary<int, List<PozycjaZlecenia>>();
                        foreach (var item in encje)
                        {
                            item.Buffor = this;
                            if (!this.pozycjeZlecenia.ContainsKey(item.Id)) this.pozycjeZlecenia[item.Id] = item;
                            if (!dWgZlecen.TryGetValue(item.Zlecenie_Id, out List<PozycjaZlecenia> listaE)) dWgZlecen[item.Zlecenie_Id] = new List<PozycjaZlecenia> { item };
                            else listaE.Add(item);
                        }

                        foreach (var itemZlecenie in dWgZlecen)
                        {
                            if (!this.listaPozycjeZlecenia.ContainsKey(itemZlecenie.Key)) this.listaPozycjeZlecenia[itemZlecenie.Key] = itemZlecenie.Value.ToArray();
                        }
                    }
                }
            }
        }

        #endregion

        #region normy

        /// <summary>
        /// Ładuje dla podanych ids zawartość
        /// </summary>
        public void ZaladujKosztyWgNormy(int[] idsNorm)
        {
            if (idsNorm.Count() > 0)
            {
                foreach (int[] wsadPodzielony in idsNorm.Pagination<int>(10000))
                {
                    if (KosztNormy.Wczytaj_WgIdsNorm(out KosztNormy[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, wsadPodzielony))
                    {
                        Dictionary<int, List<KosztNormy>> dWgNorm = new Dictionary<int, List<KosztNormy>>();
                        foreach (var item in encje)
                        {
                            item.Buffor = this;
                            if (!dWgNorm.TryGetValue(item.Norma_Id, out List<KosztNormy> listaE)) dWgNorm[item.Norma_Id] = new List<KosztNormy> { item };
                            else listaE.Add(item);
                        }

                        foreach (var itemNorma in dWgNorm)
                        {
                            if (!this.listaKosztyNormy.ContainsKey(itemNorma.Key)) this.listaKosztyNormy[itemNorma.Key] = itemNorma.Value.ToArray();
                        }

                        // Runs only after a successful query: norms without costs get an empty
                        // array. A failed batch leaves its norms uncached, so GetListaKosztyNormy
                        // loads them one by one.
                        foreach (var item in wsadPodzielony) { if (!this.listaKosztyNormy.ContainsKey(item)) this.listaKosztyNormy[item] = new KosztNormy[] { }; }
                    }
                }
            }
        }

        #endregion

        #region ruchy magazynowe pozycji zlecenia

        /// <summary>
        /// Ładuje dla podanych ids zawartość
        /// </summary>
        public void ZaladujRuchyMagazynoweWgPrzydzialow(int[] idsPrzydzialow)
        {
            if (idsPrzydzialow.Count() > 0)
            {
                foreach (int[] wsadPodzielony in idsPrzydzialow.Pagination<int>(10000))
                {
                    if (RuchMagazynowy.Wczytaj_WgIdsPrzydzialow(out RuchMagazynowy[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, wsadPodzielony))
                    {
                        Dictionary<int, List<RuchMagazynowy>> dWgPrzydzialow = new Dictionary<int, List<RuchMagazynowy>>();
                        foreach (var item in encje)
                        {
                            item.Buffor = this;
                            // An id already cached keeps its old object, while the grouped array
                            // below gets the new one, so the two caches may differ for that id.
                            if (!this.ruchyMagazynowe.ContainsKey(item.Id)) this.ruchyMagazynowe[item.Id] = item;
                            if (!dWgPrzydzialow.TryGetValue(item.Przydzial_Id, out List<RuchMagazynowy> listaE)) dWgPrzydzialow[item.Przydzial_Id] = new List<RuchMagazynowy> { item };
                            else listaE.Add(item);
                        }

                        foreach (var itemPrzydzial in dWgPrzydzialow)
                        {
                            if (!this.listaRuchyMagazynowePrzydzialu.ContainsKey(itemPrzydzial.Key)) this.listaRuchyMagazynowePrzydzialu[itemPrzydzial.Key] = itemPrzydzial.Value.ToArray();
                        }

                        foreach (var item in wsadPodzielony) { if (!this.listaRuchyMagazynowePrzydzialu.ContainsKey(item)) this.listaRuchyMagazynowePrzydzialu[item] = new RuchMagazynowy[] { }; }
                    }
                }
            }
        }

        #endregion

        #region odrzuty/rozchody palet

        /// <summary>
        /// Ładuje dla podanych ids zawartość dla uzyth/rozchodw/odrzutow z magazynów
        /// </summary>
        public void ZaladujRozchodyPaletWgPalet(int[] idsPalet)
        {
            if (idsPalet.Count() > 0)
            {
                foreach (int[] wsadPodzielony in idsPalet.Pagination<int>(10000))
                {
                    if (OdrzutProdukcji.WczytajOdrzutyPaletyWgIdsPalet(out OdrzutProdukcji[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, wsadPodzielony))
                    {
                        Dictionary<int, List<OdrzutProdukcji>> dWgPaletZestaw = new Dictionary<int, List<OdrzutProdukcji>>();
                        foreach (var item in encje)
                        {
                            item.Buffor = this;
                            if (!dWgPaletZestaw.TryGetValue(item.Paleta_Id, out List<OdrzutProdukcji> listaE)) dWgPaletZestaw[item.Paleta_Id] = new List<OdrzutProdukcji> { item };
                            else listaE.Add(item);
                        }

                        foreach (var itemPaletyZestaw in dWgPaletZestaw)
                        {
                            if (!this.listaRozchodowPalety.ContainsKey(itemPaletyZestaw.Key)) this.listaRozchodowPalety[itemPaletyZestaw.Key] = itemPaletyZestaw.Value.ToArray();
                        }

                        foreach (var item in wsadPodzielony) { if (!this.listaRozchodowPalety.ContainsKey(item)) this.listaRozchodowPalety[item] = new OdrzutProdukcji[] { }; }
                    }
                }
            }
        }

        #endregion

        #region PracownikObszar pracownicy

        /// <summary>
        /// Ładuje dla podanych ids pracowników ich obszary
        /// </summary>
        public void ZaladujObszaryPracownikaWgPracownikow(int[] idsPracownikow)
        {
            if (idsPracownikow.Count() > 0)
            {
                foreach (int[] wsadPodzielony in idsPracownikow.Pagination<int>(10000))
                {
                    if (PracownikObszar.Wczytaj_WgIdsPracownikow(out PracownikObszar[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, wsadPodzielony))
                    {
                        Dictionary<int, List<PracownikObszar>> dWgPaletZestaw = new Dictionary<int, List<PracownikObszar>>();
                        foreach (var item in encje)
                        {
                            item.Buffor = this;
                            if (!dWgPaletZestaw.TryGetValue(item.Pracownik_Id, out List<PracownikObszar> listaE)) dWgPaletZestaw[item.Pracownik_Id] = new List<PracownikObszar> { item };
                            else listaE.Add(item);
                        }

                        foreach (var itemPaletyZestaw in dWgPaletZestaw)
                        {
                            if (!this.listaObszarowPracownika.ContainsKey(itemPaletyZestaw.Key)) this.listaObszarowPracownika[itemPaletyZestaw.Key] = itemPaletyZestaw.Value.ToArray();
                        }
                    }
                }
            }
        }


        #endregion

        #region Przydział PozycjaZlecenia

        /// <summary>
        /// Ładuje dla podanych ids pozyci zleceń przydzialy pozycji zleceń
        /// </summary>
        public void ZaladujPrzydzialyWgPozycjaZlecenia(int[] idsPozycjiZlecen)
        {
            if (idsPozycjiZlecen.Count() > 0)
            {
                foreach (int[] wsadPodzielony in idsPozycjiZlecen.Pagination<int>(10000))
                {
                    if (Przydział.Wczytaj_WgIdsPozycji(out Przydział[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, wsadPodzielony))
                    {
                        Dictionary<int, List<Przydział>> dWgPaletZestaw = new Dictionary<int, List<Przydział>>();
                        foreach (var item in encje)
                        {
                            item.Buffor = this;
                            if (!this.przydzialy.ContainsKey(item.Id)) this.przydzialy[item.Id] = item;
                            if (!dWgPaletZestaw.TryGetValue(item.PozycjaZlecenia_Id, out List<Przydział> listaE)) dWgPaletZestaw[item.PozycjaZlecenia_Id] = new List<Przydział> { item };
                            else listaE.Add(item);
                        }

                        foreach (var itemPaletyZestaw in dWgPaletZestaw)
                        {
                            if (!this.listaPrzydzialy.ContainsKey(itemPaletyZestaw.Key)) this.listaPrzydzialy[itemPaletyZestaw.Key] = itemPaletyZestaw.Value.ToArray();
                        }

                        foreach (var item in wsadPodzielony) { if (!this.listaPrzydzialy.ContainsKey(item)) this.listaPrzydzialy[item] = new Przydział[] { }; }
                    }
                }
            }
        }

        #endregion

        #region pozycjaRuchuMagazynowego

        /// <summary>
        /// Bulk-loads PozycjaRuchuMagazynowego by id with a 10000 threshold and sets Buffor on
        /// each. Ids that are not returned are left uncached.
        /// </summary>
        public void ZaladujPozycjaRuchuMagazynowego(int[] ids)
        {
            var wsadFlat = ids.Except(this.pozycjeRuchuMagazynowego.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                if (wsadFlat.Count() < 10000)
                {
                    if (PozycjaRuchuMagazynowego.Wczytaj_WgIds(out PozycjaRuchuMagazynowego[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, wsadFlat))
                    {
                        foreach (var item in encje)
                        {
                            item.Buffor = this;
                            this.pozycjeRuchuMagazynowego[item.Id] = item;
                        }
                    }
                }
                else
                {
                    foreach (int[] podwsad in wsadFlat.Pagination<int>(10000))
                    {
                        var encje = new PozycjaRuchuMagazynowego[] { };
                        if (PozycjaRuchuMagazynowego.Wczytaj_WgIds(out encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, podwsad))
                        {
                            foreach (var item in encje)
                            {
                                item.Buffor = this;
                                this.pozycjeRuchuMagazynowego[item.Id] = item;
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region aktualneNormyProdukcjiTw

        /// <summary>
        /// Ładuje dla podanych ids zawartość
        /// </summary>
        public void ZaladujAktualneNormyProdukcjiTw(int[] ids = null)
        {
            if (ids != null)
            {
                var wsadFlat = ids.Except(this.aktualneNormyProdukcjiTw.Keys.ToArray()).ToArray();
                if (wsadFlat.Count() > 0)
                {
                    foreach (int[] wsadPodzielony in wsadFlat.Pagination<int>(10000))
                    {
                        NormaProdukcji[] encje;
                        if (NormaProdukcji.Wczytaj_WgIdsTwAktualna(out encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, wsadPodzielony, true))
                        {
                            foreach (var encja in encje)
                            {
                                // The first norm seen for an Id_Tw takes every norm of the batch
                                // with that Id_Tw, and later norms of the same Id_Tw are skipped
                                // because the key now exists. For example, A and B with Id_Tw 5
                                // and C with Id_Tw 7 give 5 -> [A, B] and 7 -> [C].
                                if (!this.aktualneNormyProdukcjiTw.ContainsKey(encja.Id_Tw)) this.aktualneNormyProdukcjiTw[encja.Id_Tw] = encje.Where(n => n.Id_Tw == encja.Id_Tw).ToArray();
                            }

                            foreach (var wsadBrak in wsadPodzielony.Except(this.aktualneNormyProdukcjiTw.Keys.ToArray()))
                            {
                                this.aktualneNormyProdukcjiTw[wsadBrak] = new NormaProdukcji[] { };
                            }
                        }
                    }
                }
            }
            else
            {
                // Without ids, every current norm is loaded in one query and grouped the same way.
                // Keys already cached keep their arrays, and ids without a current norm get no
                // entry, so GetAktualneNormyProdukcjiTw queries for them.
                if (NormaProdukcji.Wczytaj_WgAktualna(out NormaProdukcji[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, true, null))
                {
                    foreach (var encja in encje)
                    {
                        if (!this.aktualneNormyProdukcjiTw.ContainsKey(encja.Id_Tw)) this.aktualneNormyProdukcjiTw[encja.Id_Tw] = encje.Where(n => n.Id_Tw == encja.Id_Tw).ToArray();
                    }
                }
            }
        }

        #endregion

        #region iloscWProdukcjiTw

        /// <summary>
        /// Ładuje dla podanych ids zawartość
        /// </summary>
        public void ZaladujIloscWProdukcjiTw(int[] ids)
        {
            var wsadFlat = ids.Except(this.iloscWProdukcjiTw.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                foreach (int[] wsadPodzielony in wsadFlat.Pagination<int>(10000))
                {
                    Dictionary<int, decimal> encje;
                    if (PozycjaZlecenia.Wczytaj_WgIdsTw_Ilosc_Produkcja(out encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, wsadPodzielony))
                    {
                        foreach (KeyValuePair<int, decimal> encja in encje)
                        {
                            this.iloscWProdukcjiTw[encja.Key] = encja.Value;
                        }

                        foreach (int wsadBrak in wsadPodzielony.Where(x => !this.iloscWProdukcjiTw.Keys.Contains(x)))
                        {
                            this.iloscWProdukcjiTw[wsadBrak] = decimal.Zero;
                        }
                    }
                }
            }
        }

        #endregion

        #region iloscWProdukcjiZKodamiDostawyTw

        /// <summary>
        /// Ładuje dla podanych ids zawartość
        /// </summary>
        public void ZaladujIloscWProdukcjiTwZKodamiDostaw(int[] ids)
        {
            var wsadFlat = ids.Except(this.iloscWProdukcjiZKodemDostawyTw.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                foreach (int[] wsadPodzielony in wsadFlat.Pagination<int>(10000))
                {
                    Tuple<int, string, decimal>[] encje;
                    if (PozycjaZlecenia.Wczytaj_WgIdsTw_Ilosc_Produkcja_zKodemDostawy(out encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, wsadPodzielony))
                    {
                        foreach (var encja in encje)
                        {
                            // Triples (5, "A", 2), (5, "B", 3) and (7, "A", 1) give 5 -> [("A",
                            // 2), ("B", 3)] and 7 -> [("A", 1)]. Each later triple for a key
                            // already present is skipped.
                            if (!this.iloscWProdukcjiZKodemDostawyTw.ContainsKey(encja.Item1)) this.iloscWProdukcjiZKodemDostawyTw[encja.Item1] = encje.Where(i => i.Item1 == encja.Item1).Select(e => new Tuple<string, decimal>(e.Item2, e.Item3)).ToArray();
                        }

                        foreach (int wsadBrak in wsadPodzielony.Where(x => !this.iloscWProdukcjiZKodemDostawyTw.Keys.Contains(x)))
                        {
                            // An empty array makes GetIloscWProdukcjiZKodemDostawyTw return 0 for
                            // any code without querying.
                            this.iloscWProdukcjiZKodemDostawyTw[wsadBrak] = new Tuple<string, decimal>[] { };
                        }
                    }
                }
            }
        }

        #endregion

        #region stanyMagazynowe serii

        /// <summary>
        /// Ładuje dla podanych ids zawartość
        /// Item2 to magazyn, Item3 to ich ilość
        /// </summary>
        public void ZaladujStanyMagazynoweSerii(int[] ids)
        {
            var wsadFlat = ids.Except(this.stanMagazynowySerii.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                foreach (int[] wsadPodzielony in wsadFlat.Pagination<int>(10000))
                {
                    if (this.bazaMagazyn.DokMagRuchy.StanMagzynowySerii(out Tuple2<int, int, decimal>[] encje, out string blad, wsadPodzielony))
                    {
                        foreach (var encja in encje.GroupBy(o => o.Item1).Select(g => new { g.Key, g }))
                        {
                            if (!this.stanMagazynowySerii.ContainsKey(encja.Key)) //item1 to seria id
                            {
                                this.stanMagazynowySerii[encja.Key] = encja.g.ToArray();
                            }
                        }

                        foreach (var wsadBrak in wsadPodzielony.Where(x => !this.stanMagazynowySerii.Keys.Contains(x)))
                        {
                            // A series with no rows gets the same (id, 0, 0) placeholder that
                            // GetStanMagazynowySerii returns for failures. Id 0 is skipped, while
                            // negative ids are stored.
                            if (wsadBrak != 0) this.stanMagazynowySerii[wsadBrak] = new Tuple2<int, int, decimal>[] { new Tuple2<int, int, decimal>(wsadBrak, 0, decimal.Zero) };
                        }
                    }
                }
            }
        }

        #endregion

        #region podpowiadanyBrygadzistaTw

        /// <summary>
        /// Ładuje dla podanych ids zawartość
        /// </summary>
        public void ZaladujPodpowiadanyBrygadzistaTw(int[] ids)
        {
            var wsadFlat = ids.Except(this.podpowiadanyBrygadzistaTw.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                foreach (int[] wsadPodzielony in wsadFlat.Pagination<int>(10000))
                {
                    Dictionary<int, PozycjaZlecenia> encje;
                    if (PozycjaZlecenia.Wczytaj_WgIdsTwOstatniBrygadzista(out encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, wsadPodzielony))
                    {
                        foreach (KeyValuePair<int, PozycjaZlecenia> encja in encje)
                        {
                            this.podpowiadanyBrygadzistaTw[encja.Key] = encja.Value.Stanowisko_Id;
                        }

                        foreach (int wsadBrak in wsadPodzielony.Where(x => !this.podpowiadanyBrygadzistaTw.Keys.Contains(x)))
                        {
                            this.podpowiadanyBrygadzistaTw[wsadBrak] = 0;
                        }
                    }
                }
            }
        }

        #endregion

        #region podpowiadanyCzasZRekiTw

        /// <summary>
        /// Ładuje dla podanych ids zawartość
        /// </summary>
        public void ZaladujPodpowiadanyCzasZRekiTw(int[] ids)
        {
            var wsadFlat = ids.Except(this.podpowiadanyCzasZRekiTw.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                foreach (int[] wsadPodzielony in wsadFlat.Pagination<int>(10000))
                {
                    Dictionary<int, PozycjaZlecenia> encje;
                    if (PozycjaZlecenia.Wczytaj_WgIdsTwOstatniCzasZReki(out encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, wsadPodzielony))
                    {
                        foreach (KeyValuePair<int, PozycjaZlecenia> encja in encje)
                        {
                            this.podpowiadanyCzasZRekiTw[encja.Key] = encja.Value.Czas_z_reki;
                        }

                        foreach (int wsadBrak in wsadPodzielony.Where(x => !this.podpowiadanyCzasZRekiTw.Keys.Contains(x)))
                        {
                            this.podpowiadanyCzasZRekiTw[wsadBrak] = 0;
                        }
                    }
                }
            }
        }

        #endregion

        #region etykiety

        /// <summary>
        /// With ids, loads the uncached EtykietaPozycjiZlecenia records in batches of 10000. With
        /// null, loads the whole table but adds only ids not cached yet, so objects already handed
        /// out stay the cached ones. Both branches set Buffor on what they store.
        /// </summary>
        public void ZaladujEtykiety(int[] ids = null)
        {
            if (ids != null)
            {
                var wsadFlat = ids.Except(this.etykiety.Keys.ToArray()).ToArray();
                if (wsadFlat.Count() > 0)
                {
                    foreach (int[] wsadPodzielony in wsadFlat.Pagination<int>(10000))
                    {
                        if (EtykietaPozycjiZlecenia.Wczytaj_WgIds(out EtykietaPozycjiZlecenia[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, wsadPodzielony))
                        {
                            foreach (var encja in encje)
                            {
                                encja.Buffor = this;
                                this.etykiety[encja.Id] = encja;
                            }
                        }
                    }
                }
            }
            else // cala tabela
            {
                if (EtykietaPozycjiZlecenia.Wczytaj_Wszystkie(out EtykietaPozycjiZlecenia[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this))
                {
                    foreach (var encja in encje)
                    {
                        if (!this.etykiety.ContainsKey(encja.Id))
                        {
                            encja.Buffor = this;
                            this.etykiety[encja.Id] = encja;
                        }
                    }
                }
            }
        }

        #endregion

        #region naklejki

        /// <summary>
        /// Same two modes for Naklejka. In the ids branch this code does not set Buffor itself, and
        /// the buffer is only passed to Naklejka.Wczytaj_WgIds. In the whole-table branch Buffor is
        /// set here for each new entry.
        /// </summary>
        public void Zaladujnaklejki(int[] ids = null)
        {
            if (ids != null)
            {
                var wsadFlat = ids.Except(this.naklejki.Keys.ToArray()).ToArray();
                if (wsadFlat.Count() > 0)
                {
                    foreach (int[] wsadPodzielony in wsadFlat.Pagination<int>(10000))
                    {
                        if (Naklejka.Wczytaj_WgIds(out Naklejka[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, wsadPodzielony, this))
                        {
                            foreach (var encja in encje)
                            {
                                this.naklejki[encja.Id] = encja;
                            }
                        }
                    }
                }
            }
            else // cala tabela
            {
                if (Naklejka.Wczytaj_Wszystkie(out Naklejka[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this))
                {
                    foreach (var encja in encje)
                    {
                        if (!this.naklejki.ContainsKey(encja.Id))
                        {
                            encja.Buffor = this;
                            this.naklejki[encja.Id] = encja;
                        }
                    }
                }
            }
        }

        #endregion

        #region Pracownicy

        /// <summary>
        /// Same two modes for Pracownik: ids in batches of 10000, or the whole table adding only
        /// ids not cached yet.
        /// </summary>
        public void ZaladujPracownik(int[] ids = null)
        {
            if (ids != null)
            {
                var wsadFlat = ids.Except(this.pracownicy.Keys.ToArray()).ToArray();
                if (wsadFlat.Count() > 0)
                {
                    foreach (int[] wsadPodzielony in wsadFlat.Pagination<int>(10000))
                    {
                        if (Pracownik.Wczytaj_WgIds(out Pracownik[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, wsadPodzielony))
                        {
                            foreach (var encja in encje)
                            {
                                encja.Buffor = this;
                                this.pracownicy[encja.Id] = encja;
                            }
                        }
                    }
                }
            }
            else // cala tabela 
            {
                if (Pracownik.Wczytaj_Wszystkie(out Pracownik[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this))
                {
                    foreach (var encja in encje)
                    {
                        if (!this.pracownicy.ContainsKey(encja.Id))
                        {
                            encja.Buffor = this;
                            this.pracownicy[encja.Id] = encja;
                        }
                    }
                }
            }
        }

        #endregion

        #region StacjaRoczobza

        /// <summary>
        /// Loads every StacjaRobocza and adds only ids not cached yet, setting Buffor on each one
        /// it adds. A failed query changes nothing.
        /// </summary>
        public void ZaladujStacjeRobocze()
        {
            if (StacjaRobocza.Wczytaj_Wszystkie(out StacjaRobocza[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this))
            {
                foreach (var encja in encje)
                {
                    if (!this.stacjeRobocze.ContainsKey(encja.Id))
                    {
                        encja.Buffor = this;
                        this.stacjeRobocze[encja.Id] = encja;
                    }
                }
            }
        }

        #endregion

        #region HarmonogramyPracy

        /// <summary>
        /// Loads every HarmonogramPracy. The loader receives no buffer argument, so Buffor is set
        /// here on each entry added, and existing entries are kept.
        /// </summary>
        public void ZaladujHarmonogramyPracy()
        {
            if (HarmonogramPracy.Wczytaj_Wszystkie(out HarmonogramPracy[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry))
            {
                foreach (var encja in encje)
                {
                    if (!this.harmonogramyPracy.ContainsKey(encja.Id))
                    {
                        encja.Buffor = this;
                        this.harmonogramyPracy[encja.Id] = encja;
                    }
                }
            }
        }

        #endregion

        #region Paleta

        /// <summary>
        /// Bulk-loads Paleta records by uncached id in batches of 10000, setting Buffor on each.
        /// Ids not returned stay uncached.
        /// </summary>
        public void ZaladujPalety(int[] ids)
        {
            var wsadFlat = ids.Except(this.palety.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                foreach (int[] wsadPodzielony in wsadFlat.Pagination<int>(10000))
                {
                    if (Paleta.Wczytaj_WgIds(out Paleta[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, wsadPodzielony, this))
                    {
                        foreach (var item in encje)
                        {
                            item.Buffor = this;
                            this.palety[item.Id] = item;
                        }
                    }
                }
            }
        }

        #endregion

        #region Przydzial

        /// <summary>
        /// Bulk-loads Przydział records by uncached id in batches of 10000 into przydzialy. Ids not
        /// returned stay uncached, so GetPrzydzial queries them later.
        /// </summary>
        public void ZaladujPrzydzialy(int[] ids)
        {
            var wsadFlat = ids.Except(this.przydzialy.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                foreach (int[] wsadPodzielony in wsadFlat.Pagination<int>(10000))
                {
                    if (Przydział.Wczytaj_WgIds(out Przydział[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, wsadPodzielony))
                    {
                        foreach (var item in encje)
                        {
                            item.Buffor = this;
                            this.przydzialy[item.Id] = item;
                        }
                    }
                }
            }
        }

        #endregion

        #region ProdukcjaLogowanie

        /// <summary>
        /// Bulk-loads Produkcja records by uncached id in batches of 10000, setting Buffor on each.
        /// </summary>
        public void ZaladujProdukcje(int[] ids)
        {
            var wsadFlat = ids.Except(this.produkcje.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                foreach (int[] wsadPodzielony in wsadFlat.Pagination<int>(10000))
                {
                    if (Encje.Produkcja.Wczytaj_WgIds(out Encje.Produkcja[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, wsadPodzielony))
                    {
                        foreach (var item in encje)
                        {
                            item.Buffor = this;
                            this.produkcje[item.Id] = item;
                        }
                    }
                }
            }
        }

        #endregion

        #region RuchMagazynowy

        /// <summary>
        /// Bulk-loads RuchMagazynowy records by uncached id in batches of 10000 into the same
        /// dictionary that GetRuchMagazynowy reads.
        /// </summary>
        public void ZaladujRuchMagazynowy(int[] ids)
        {
            var wsadFlat = ids.Except(this.ruchyMagazynowe.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                foreach (int[] wsadPodzielony in wsadFlat.Pagination<int>(10000))
                {
                    if (RuchMagazynowy.Wczytaj_WgIds(out RuchMagazynowy[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, wsadPodzielony))
                    {
                        foreach (var item in encje)
                        {
                            item.Buffor = this;
                            this.ruchyMagazynowe[item.Id] = item;
                        }
                    }
                }
            }
        }

        #endregion

        #region ruchnastanowisko

        /// <summary>
        /// Bulk-loads RuchNaStanowisko records by uncached id in batches of 10000. Ids not returned
        /// stay uncached.
        /// </summary>
        public void ZaladujRuchNaStanowisko(int[] ids)
        {
            var wsadFlat = ids.Except(this.ruchyNaStanowisko.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                foreach (int[] wsadPodzielony in wsadFlat.Pagination<int>(10000))
                {
                    if (RuchNaStanowisko.Wczytaj_WgIds(out RuchNaStanowisko[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, wsadPodzielony))
                    {
                        foreach (var item in encje)
                        {
                            item.Buffor = this;
                            this.ruchyNaStanowisko[item.Id] = item;
                        }
                    }
                }
            }
        }

        #endregion

        #region uzytkownicy

        /// <summary>
        /// Same two modes for Uzytkownik. The whole-table loader Wczytaj_Wszystkich takes no
        /// buffer, so Buffor is set here only on entries added.
        /// </summary>
        public void ZaladujUzytkownik(int[] ids = null)
        {
            if (ids != null)
            {
                var wsadFlat = ids.Except(this.uzytkownicy.Keys.ToArray()).ToArray();
                if (wsadFlat.Count() > 0)
                {
                    foreach (int[] wsadPodzielony in wsadFlat.Pagination<int>(10000))
                    {
                        if (Encje.Uzytkownik.Wczytaj_WgIds(out Uzytkownik[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, wsadPodzielony))
                        {
                            foreach (var encja in encje)
                            {
                                encja.Buffor = this;
                                this.uzytkownicy[encja.Id] = encja;
                            }
                        }
                    }
                }
            }
            else // cala tabela 
            {
                if (Encje.Uzytkownik.Wczytaj_Wszystkich(out Uzytkownik[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry))
                {
                    foreach (var encja in encje)
                    {
                        if (!this.uzytkownicy.ContainsKey(encja.Id))
                        {
                            encja.Buffor = this;
                            this.uzytkownicy[encja.Id] = encja;

                        }

                    }
                }
            }
        }

        /// <summary>
        /// Loads only ERP users with status Aktywny and adds those not cached. Other users remain
        /// reachable only through GetUzytkownikGT.
        /// </summary>
        public void ZaladujUzytkownikGT()
        {
            if (this.bazaMagazyn.Uzytkownicy.PobierzUzytkownikow(out IUzytkownikERP[] encje, out string blad, StatusUzytkownikaERP.Aktywny))
            {
                foreach (var encja in encje)
                {
                    if (!this.uzytkownikGT.ContainsKey(encja.Id))
                    {
                        this.uzytkownikGT[encja.Id] = encja;
                    }
                }
            }
        }

        #endregion

        #region zlecenie

        /// <summary>
        /// Ładuje dla podanych ids zawartość
        /// </summary>
        public void ZaladujZlecenie(int[] ids)
        {
            var wsadFlat = ids.Except(this.zlecenia.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                foreach (int[] wsadPodzielony in wsadFlat.Pagination<int>(10000))
                {
                    if (Zlecenie.Wczytaj_WgIds(out Zlecenie[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, wsadPodzielony))
                    {
                        foreach (var item in encje)
                        {
                            item.Buffor = this;
                            this.zlecenia[item.Id] = item;
                        }
                    }
                }
            }
        }

        #endregion

        #region sposób pakowania

        /// <summary>
        /// Bulk-loads PakowanieWyrobu records by uncached id in batches of 10000 into pakowania.
        /// </summary>
        public void ZaladujSposobyPakowania(int[] ids)
        {
            var wsadFlat = ids.Except(this.pakowania.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                foreach (int[] wsadPodzielony in wsadFlat.Pagination<int>(10000))
                {
                    if (PakowanieWyrobu.Wczytaj_WgIds(out PakowanieWyrobu[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, wsadPodzielony))
                    {
                        foreach (var item in encje)
                        {
                            item.Buffor = this;
                            this.pakowania[item.Id] = item;
                        }
                    }
                }
            }
        }

        #endregion

        #region normyProdukcji

        /// <summary>
        /// Bulk-loads norms by uncached id through Wczytaj_WgIds in batches of 10000. A norm
        /// already cached is not reloaded, whatever data it was loaded with.
        /// </summary>
        public void ZaladujNormyProdukcji(int[] ids)
        {
            var wsadFlat = ids.Except(this.normyProdukcji.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                foreach (int[] wsadPodzielony in wsadFlat.Pagination<int>(10000))
                {
                    if (NormaProdukcji.Wczytaj_WgIds(out NormaProdukcji[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, wsadPodzielony))
                    {
                        foreach (var item in encje)
                        {
                            item.Buffor = this;
                            this.normyProdukcji[item.Id] = item;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same batching through Wczytaj_WgIdsZeSkladnikami. Norms cached earlier by a loader
        /// without components are skipped by Except and keep their earlier form.
        /// </summary>
        public void ZaladujNormyProdukcjiPlus(int[] ids)
        {
            var wsadFlat = ids.Except(this.normyProdukcji.Keys.ToArray()).ToArray();
            if (wsadFlat.Count() > 0)
            {
                foreach (int[] wsadPodzielony in wsadFlat.Pagination<int>(10000))
                {
                    if (NormaProdukcji.Wczytaj_WgIdsZeSkladnikami(out NormaProdukcji[] encje, this.bazaProdukcji,  this.bazaMagazyn, this.bazaKadry, this, wsadPodzielony))
                    {
                        foreach (var item in encje)
                        {
                            item.Buffor = this;
                            this.normyProdukcji[item.Id] = item;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With ids, loads uncached norms through Wczytaj_WgIdsAktualneZPozycjami in batches of
        /// 10000. Without ids, the loader is called with null as its id set.
        /// </summary>
        public void ZaladujNormyProdukcjiAktualneZPozycjami(int[] ids = null)
        {
            if (ids != null)
            {
                var wsadFlat = ids.Except(this.normyProdukcji.Keys.ToArray()).ToArray();
                if (wsadFlat.Count() > 0)
                {
                    foreach (int[] wsadPodzielony in wsadFlat.Pagination<int>(10000))
                    {
                        if (NormaProdukcji.Wczytaj_WgIdsAktualneZPozycjami(out NormaProdukcji[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, wsadPodzielony))
                        {
                            foreach (var item in encje)
                            {
                                item.Buffor = this;
                                this.normyProdukcji[item.Id] = item;
                            }
                        }
                    }
                }
            }
            else
            {
                // This branch has no cache filter: each returned norm replaces the cached object
                // for its id, so objects handed out earlier are no longer the ones
                // GetNormaProdukcji returns.
                if (NormaProdukcji.Wczytaj_WgIdsAktualneZPozycjami(out NormaProdukcji[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, null))
                {
                    foreach (var item in encje)
                    {
                        item.Buffor = this;
                        this.normyProdukcji[item.Id] = item;
                    }
                }
            }
        }

        /// <summary>
        /// Same structure through Wczytaj_WgIdsZPozycjami. In the ids branch cached norms are
        /// skipped, while the null branch overwrites every id it returns.
        /// </summary>
        public void ZaladujNormyProdukcjiZPozycjami(int[] ids = null)
        {
            if (ids != null)
            {
                var wsadFlat = ids.Except(this.normyProdukcji.Keys.ToArray()).ToArray();
                if (wsadFlat.Count() > 0)
                {
                    foreach (int[] wsadPodzielony in wsadFlat.Pagination<int>(10000))
                    {
                        if (NormaProdukcji.Wczytaj_WgIdsZPozycjami(out NormaProdukcji[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, wsadPodzielony))
                        {
                            foreach (var item in encje)
                            {
                                item.Buffor = this;
                                this.normyProdukcji[item.Id] = item;
                            }
                        }
                    }
                }
            }
            else
            {
                // Called with null ids. Every returned norm replaces any cached entry, unlike the
                // whole-table branches elsewhere, which keep existing objects.
                if (NormaProdukcji.Wczytaj_WgIdsZPozycjami(out NormaProdukcji[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, null))
                {
                    foreach (var item in encje)
                    {
                        item.Buffor = this;
                        this.normyProdukcji[item.Id] = item;
                    }
                }
            }
        }

        /// <summary>
        /// With ids it uses the same Wczytaj_WgIds call as ZaladujNormyProdukcji. Only the null
        /// branch uses Wczytaj_WgAktualna, and that branch adds only norms whose ids are not cached
        /// yet.
        /// </summary>
        public void ZaladujNormyProdukcjiAktualne(int[] ids = null)
        {
            if (ids != null)
            {
                var wsadFlat = ids.Except(this.normyProdukcji.Keys.ToArray()).ToArray();
                if (wsadFlat.Count() > 0)
                {
                    foreach (int[] wsadPodzielony in wsadFlat.Pagination<int>(10000))
                    {
                        if (NormaProdukcji.Wczytaj_WgIds(out NormaProdukcji[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this, wsadPodzielony))
                        {
                            foreach (var item in encje)
                            {
                                item.Buffor = this;
                                this.normyProdukcji[item.Id] = item;
                            }
                        }
                    }
                }
            }
            else // cala tabela
            {
                if (NormaProdukcji.Wczytaj_WgAktualna(out NormaProdukcji[] encje, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, true, null))
                {
                    foreach (var item in encje)
                    {
                        // Existing norms are kept, so a norm loaded earlier with positions or
                        // components is not replaced by this whole-table load.
                        if (!this.normyProdukcji.ContainsKey(item.Id))
                        {
                            item.Buffor = this;
                            this.normyProdukcji[item.Id] = item;
                        }
                    }
                }
            }


        }

        #endregion
    }
}
