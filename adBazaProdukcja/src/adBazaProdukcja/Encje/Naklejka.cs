/*
 * Represents one production label stored as a row of the _produkcjaGT_Naklejka table, and moves it
 * to and from SQL Server. The static loaders run a SELECT and turn each row into an instance
 * through EncjaZRow, then attach an optional _Buffor. An instance holds plain Ids for related
 * production entities and ERP records, and resolves each one on first read, either from the buffer
 * or by loading it from the production database or the warehouse ERP database. Zapisz inserts a
 * new row while Id is 0 and updates that row afterwards. Two narrower updates write only the WMS
 * columns or only the print columns, and Kreacja creates the table.
 */
namespace adBazaProdukcja.Encje
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using adBaza;
    using System.Data.SqlClient;
    using System.Data;
    using tordeTo;
    using tordeTo.Encje;
    using adWspolne;

    /// <summary>
    /// Every loading and saving method here returns a bool and catches all exceptions. A failure,
    /// including a missing column or a database error, comes back as false (with a null out array
    /// or entity) and never as a thrown exception.
    /// </summary>
    public class Naklejka : ILokalizowany
    {
        /// <summary>
        /// BazaERP Magazyn
        /// </summary>
        private IBazaERP bazaMagazyn;

        /// <summary>
        /// BazaERP HRM
        /// </summary>
        private IBazaERP bazaKadry;

        /// <summary>
        /// These fields cache the objects behind the lazy properties below. Each is filled on first
        /// read or by the matching setter, and from then on the getter returns it without querying
        /// again.
        /// </summary>
        private StacjaRobocza stacjaRoboczaWydruku;
        private ITowarERP towarGT;
        private Zlecenie zlecenie;
        private PozycjaZlecenia pozycjaZlecenia;
        private Przydział przydzial;
        private Produkcja produkcja;
        private NormaProdukcji normaProdukcji;
        private Paleta paleta;
        private Pracownik pracownik;
        private Stanowisko stanowisko;
        private StacjaRobocza stacjaRobocza;
        private Uzytkownik uzytkownik;
        private IUzytkownikERP uzytkownikGT;
        private IDokumentERP dokumentGT;
        private string dokumentNrPelny;
        private IPozycjaDokumentuERP pozycjaDokumentu;
        private IDokMagRuchERP dokMagRuch;
        private IKontrahentERP kontrahent;

        /// <summary>
        /// Caches for the stored WMS_ relations. They follow the same lazy pattern as the
        /// production-side caches above.
        /// </summary>
        private Przydział WMS_podPrzydzial;
        private tordeTo.Encje.IMagazynERP WMS_magazyn;
        private LokalizacjaWMS WMS_lokalizacjaWMS;
        private tordeTo.Encje.ITowarERP WMS_opakowanie;
        private PakowanieWyrobu WMS_sposobPakowania;

        /// <summary>
        /// When this is non-null, the lazy getters take related objects from the buffer instead of
        /// querying a database. EncjaZRow leaves it null. The multi-row loaders then assign their
        /// buffor argument, while single-row Wczytaj does not, so a label from Wczytaj always loads
        /// its relations directly.
        /// </summary>
        public _Buffor Buffor { get; set; }
        /// <summary>
        /// This is the database used by Zapisz and the two narrower save methods whenever their
        /// _bazaProdukcji argument is null. It is also passed on to the Wczytaj calls of related
        /// production entities.
        /// </summary>
        public BazaProdukcji bazaProdukcji { get; private set; }
        /// <summary>
        /// Only the three databases and the optional buffer are stored. Every data property starts
        /// at its default, so a freshly constructed label has Id 0 and its first Zapisz inserts a
        /// new row.
        /// </summary>
        public Naklejka(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        /// <summary>
        /// Id Naklejki (_produkcjaGT_Naklejka)
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Data utworzenia naklejki
        /// </summary>
        public DateTime DataUtworzenia { get; set; }

        /// <summary>
        /// Status naklejki
        /// </summary>
        public StatusNaklejki Status { get; set; }

        /// <summary>
        /// Rodzaj naklejki
        /// </summary>
        public RodzajNaklejki Rodzaj { get; set; }

        /// <summary>
        /// 0 = Nieokreślone; 1: Nie drukować; 2: Do druku; 3: Wydrukowane
        /// </summary>
        public FlagaDrukowania FlagaDrukowania { get; set; }

        /// <summary>
        /// Data ostatniego wydruku naklejki
        /// </summary>
        public DateTime? DataWydruku { get; set; }

        /// <summary>
        /// Stanowisko na którym naklejka została wydrukowana
        /// </summary>

        public int StacjaRoboczaWydruku_Id { get; private set; }
        /// <summary>
        /// Stanowisko na którym naklejka została wydrukowana
        /// </summary>
        public StacjaRobocza StacjaRoboczaWydruku
        {
            get
            {
                // An Id of 0 means no station. Because the Id is tested before the cache,
                // assigning a station whose own Id is still 0 records 0 here, and the getter then
                // returns null for it.
                if (StacjaRoboczaWydruku_Id == 0) return null;
                if (stacjaRoboczaWydruku == null)
                {
                    // Without a buffer, the station is loaded on its own with cascading load
                    // turned off, and whatever the load yields is cached. A null result leaves the
                    // cache empty, so the next read queries again.
                    if (Buffor == null) adBazaProdukcja.Encje.StacjaRobocza.Wczytaj(out stacjaRoboczaWydruku, bazaProdukcji, bazaMagazyn, bazaKadry, StacjaRoboczaWydruku_Id, false);
                    else stacjaRoboczaWydruku = Buffor.GetStacjaRobocza(StacjaRoboczaWydruku_Id);
                }

                return stacjaRoboczaWydruku;
            }
            set
            {
                stacjaRoboczaWydruku = value;
                // The Id must stay in step with the object, because the getter tests it, Zapisz
                // writes the object's Id, and the print query in Wczytaj_WgDrukowania filters on
                // the stored column.
                StacjaRoboczaWydruku_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Wolny tekst
        /// </summary>
        public string Uwagi { get; set; }

        /// <summary>
        /// Id towaru GT (dbo.vwTowar)
        /// </summary>
        public int Id_tw { get; set; }

        /// <summary>
        /// Towar GT (dbo.vwTowar)
        /// </summary>
        public ITowarERP TowarGT
        {
            get
            {
                // Unlike the production-side properties, this getter tests the cache before the
                // Id. An assigned towar is therefore returned even when its Id is 0. Id_tw has a
                // public setter, so changing Id_tw on its own leaves a previously cached towar in
                // place.
                if (towarGT == null)
                {
                    if (Id_tw != 0)
                    {
                        if (Buffor == null)
                        {
                            string error;
                            // The towar is fetched from the warehouse ERP database and the error
                            // text is discarded. If the fetch leaves towarGT null, this read
                            // returns null and the next read tries again.
                            bazaMagazyn.Towary.PobierzTowar(out towarGT, out error, Id_tw);
                        }
                        else towarGT = Buffor.GetTowarGT(Id_tw);
                        return towarGT;
                    }
                    return null;
                }
                else return towarGT;
            }
            set
            {
                towarGT = value;
                // Zapisz stores the plain Id_tw value, so a cleared towar is written as 0 rather
                // than NULL.
                Id_tw = (value == null) ? 0 : value.Id;
            }
        }


        /// <summary>
        /// Ilość wyprodukowanego towaru
        /// </summary>
        public decimal Ilosc { get; set; }

        /// <summary>
        /// KOD DOSTAWY
        /// </summary>
        public string KodDostawy { get; set; }

        /// <summary>
        /// Zlecenie z którego pochodzi naklejka
        /// </summary>
        public int Zlecenie_Id { get; private set; }
        /// <summary>
        /// Zlecenie z którego pochodzi naklejka
        /// </summary>
        public Zlecenie Zlecenie
        {
            get
            {
                // Null is returned here only when both the Id and the cache are empty. A Zlecenie
                // assigned while its own Id is still 0 therefore stays readable, whereas the other
                // production properties return null in that case. Zapisz then writes that
                // Zlecenie's Id, which is 0.
                if (Zlecenie_Id == 0 && zlecenie == null) return null;
                if (zlecenie == null)
                {
                    // Loaded with cascading load turned off. Any nested relations of the zlecenie
                    // resolve lazily on its side, if at all.
                    if (Buffor == null) adBazaProdukcja.Encje.Zlecenie.Wczytaj(out zlecenie, bazaProdukcji, bazaMagazyn, bazaKadry, Zlecenie_Id, false);
                    else zlecenie = Buffor.GetZlecenie(Zlecenie_Id);
                }

                return zlecenie;
            }
            set
            {
                zlecenie = value;
                Zlecenie_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Pozycja zlecenia z którego pochodzi naklejka
        /// </summary>

        public int PozycjaZlecenia_Id { get; private set; }
        /// <summary>
        /// Pozycja zlecenia z którego pochodzi naklejka
        /// </summary>
        public PozycjaZlecenia PozycjaZlecenia
        {
            get
            {
                // Same pattern as the print station: an Id of 0 reads as null. Otherwise the
                // position is loaded once, from the buffer or the database, and cached.
                if (PozycjaZlecenia_Id == 0) return null;
                if (pozycjaZlecenia == null)
                {
                    if (Buffor == null) adBazaProdukcja.Encje.PozycjaZlecenia.Wczytaj(out pozycjaZlecenia, bazaProdukcji, bazaMagazyn, bazaKadry, PozycjaZlecenia_Id, false);
                    else pozycjaZlecenia = Buffor.GetPozycjaZlecenia(PozycjaZlecenia_Id);
                }

                return pozycjaZlecenia;
            }
            set
            {
                pozycjaZlecenia = value;
                PozycjaZlecenia_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Przydział na którym wyprodukowano naklejkę
        /// </summary>

        public int Przydzial_Id { get; private set; }
        /// <summary>
        /// Przydział na którym wyprodukowano naklejkę
        /// </summary>
        public Przydział Przydzial
        {
            get
            {
                // NormaProdukcji also reads this property when NormaProdukcji_Id is 0. Reading a
                // norm can therefore load the przydział as a side effect.
                if (Przydzial_Id == 0) return null;
                if (przydzial == null)
                {
                    if (Buffor == null) Przydział.Wczytaj(out przydzial, bazaProdukcji, bazaMagazyn, bazaKadry, Przydzial_Id, false);
                    else przydzial = Buffor.GetPrzydzial(Przydzial_Id);
                }

                return przydzial;
            }
            set
            {
                przydzial = value;
                Przydzial_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Produkcja z której utworzono naklejkę
        /// </summary>

        public int Produkcja_Id { get; private set; }
        /// <summary>
        /// Produkcja z której utworzono naklejkę
        /// </summary>
        public Produkcja Produkcja
        {
            get
            {
                if (Produkcja_Id == 0) return null;
                if (produkcja == null)
                {
                    if (Buffor == null) adBazaProdukcja.Encje.Produkcja.Wczytaj(out produkcja, bazaProdukcji, bazaMagazyn, bazaKadry, Produkcja_Id, false);
                    else produkcja = Buffor.GetProdukcja(Produkcja_Id);
                }

                return produkcja;
            }
            set
            {
                produkcja = value;
                Produkcja_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Norma produkcji za którą przyznano ilość zaewidencjonowaną przez naklejkę
        /// </summary>

        public int NormaProdukcji_Id { get; private set; }
        /// <summary>
        /// Norma produkcji za którą przyznano ilość zaewidencjonowaną przez naklejkę
        /// </summary>
        public NormaProdukcji NormaProdukcji
        {
            get
            {
                // With no norm Id of its own, the label takes the norm of its przydział. For
                // example, with NormaProdukcji_Id 0 and Przydzial_Id 7 whose norm has Id 3, this
                // returns norm 3, and Zapisz writes 3 into the NormaProdukcji_Id column.
                if (NormaProdukcji_Id == 0)
                {
                    if (Przydzial != null)
                        return Przydzial.NormaProdukcji;
                    // Neither the fallback norm nor its Id is kept. NormaProdukcji_Id stays 0 in
                    // memory until the label is reloaded, and every read repeats the lookup
                    // through Przydzial.
                    return null;
                }
                if (normaProdukcji == null)
                {
                    // Only an explicit NormaProdukcji_Id reaches this load, and the result is
                    // cached the same way as the other production-side relations.
                    if (Buffor == null) adBazaProdukcja.Encje.NormaProdukcji.Wczytaj(out normaProdukcji, bazaProdukcji, bazaMagazyn, bazaKadry, NormaProdukcji_Id, false);
                    else normaProdukcji = Buffor.GetNormaProdukcji(NormaProdukcji_Id);
                }

                return normaProdukcji;
            }
            set
            {
                normaProdukcji = value;
                // Assigning null sets the Id back to 0, which re-enables the Przydzial fallback on
                // the next read instead of yielding null.
                NormaProdukcji_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Obecna paleta na której nakję zlokalizowano (naklejkę można przenosić)
        /// </summary>

        public int Paleta_Id { get; private set; }
        /// <summary>
        /// Obecna paleta na której nakję zlokalizowano (naklejkę można przenosić)
        /// </summary>
        public Paleta Paleta
        {
            get
            {
                // Paleta_Id has a private setter, so only this setter or EncjaZRow can change it.
                // The cached object and the Id therefore cannot drift apart. The same holds for
                // every production-side relation with a private _Id setter.
                if (Paleta_Id == 0) return null;
                if (paleta == null)
                {
                    if (Buffor == null) adBazaProdukcja.Encje.Paleta.Wczytaj(out paleta, bazaProdukcji, bazaMagazyn, bazaKadry, Paleta_Id, false);
                    else paleta = Buffor.GetPaleta(Paleta_Id);
                }

                return paleta;
            }
            set
            {
                paleta = value;
                // A paleta whose own Id is still 0 is recorded as Paleta_Id 0. The getter then
                // returns null, and Zapisz writes NULL for it.
                Paleta_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Obecny pracownik który wykonał produkcję na podstawie naklejki
        /// </summary>

        public int Pracownik_Id { get; private set; }
        /// <summary>
        /// Obecny pracownik który wykonał produkcję na podstawie naklejki
        /// </summary>
        public Pracownik Pracownik
        {
            get
            {
                // An Id of 0 reads as null. Otherwise the pracownik is loaded once, with cascading
                // load turned off, from the buffer or the databases, and cached.
                if (Pracownik_Id == 0) return null;
                if (pracownik == null)
                {
                    if (Buffor == null) adBazaProdukcja.Encje.Pracownik.Wczytaj(out pracownik, bazaProdukcji, bazaMagazyn, bazaKadry, Pracownik_Id, false);
                    else pracownik = Buffor.GetPracownik(Pracownik_Id);
                }

                return pracownik;
            }
            set
            {
                pracownik = value;
                Pracownik_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Obecne stanowisko na którym naklejkę zlokalizowano
        /// </summary>

        public int Stanowisko_Id { get; private set; }
        /// <summary>
        /// Obecne stanowisko na którym naklejkę zlokalizowano
        /// </summary>
        public Stanowisko Stanowisko
        {
            get
            {
                // Follows the same lazy pattern. Zapisz reads this getter, so saving a label with
                // a non-zero Stanowisko_Id loads the stanowisko if it is not cached yet.
                if (Stanowisko_Id == 0) return null;
                if (stanowisko == null)
                {
                    if (Buffor == null) adBazaProdukcja.Encje.Stanowisko.Wczytaj(out stanowisko, bazaProdukcji, bazaMagazyn, bazaKadry, Stanowisko_Id, false);
                    else stanowisko = Buffor.GetStanowisko(Stanowisko_Id);
                }

                return stanowisko;
            }
            set
            {
                stanowisko = value;
                Stanowisko_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Obecna stacja robocza na dla której jest obecnie przeznaczona naklejka
        /// </summary>

        public int StacjaRobocza_Id { get; private set; }
        /// <summary>
        /// Obecna stacja robocza na dla której jest obecnie przeznaczona naklejka
        /// </summary>
        public StacjaRobocza StacjaRobocza
        {
            get
            {
                // This is separate from StacjaRoboczaWydruku and has its own Id and cache.
                // Wczytaj_WgDrukowania filters only on the print station, never on this one.
                if (StacjaRobocza_Id == 0) return null;
                if (stacjaRobocza == null)
                {
                    if (Buffor == null) adBazaProdukcja.Encje.StacjaRobocza.Wczytaj(out stacjaRobocza, bazaProdukcji, bazaMagazyn, bazaKadry, StacjaRobocza_Id, false);
                    else stacjaRobocza = Buffor.GetStacjaRobocza(StacjaRobocza_Id);
                }

                return stacjaRobocza;
            }
            set
            {
                stacjaRobocza = value;
                StacjaRobocza_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Użytkownik produkcji, który wyprodukował naklejkę
        /// </summary>

        public int Uzytkownik_Id { get; private set; }
        /// <summary>
        /// Użytkownik produkcji, który wyprodukował naklejkę
        /// </summary>
        public Uzytkownik Uzytkownik
        {
            get
            {
                // This is the production-side user, unlike UzytkownikGT, which comes from the ERP
                // database and is stored as a plain int.
                if (Uzytkownik_Id == 0) return null;
                if (uzytkownik == null)
                {
                    if (Buffor == null) adBazaProdukcja.Encje.Uzytkownik.Wczytaj(out uzytkownik, bazaProdukcji, bazaMagazyn, bazaKadry, Uzytkownik_Id, false);
                    else uzytkownik = Buffor.GetUzytkownik(Uzytkownik_Id);
                }

                return uzytkownik;
            }
            set
            {
                uzytkownik = value;
                Uzytkownik_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Id użytkownika GT (UzytkownicyERP)
        /// </summary>
        public int UzytkownikGT_Id { get; set; }

        /// <summary>
        /// Użytkownik GT (UzytkownicyERP)
        /// </summary>
        public IUzytkownikERP UzytkownikGT
        {
            get
            {
                // The cache is tested first, as with TowarGT. UzytkownikGT_Id has a public setter,
                // so changing it directly leaves a cached user unchanged.
                if (uzytkownikGT == null)
                {
                    if (UzytkownikGT_Id != 0)
                    {
                        if (Buffor == null)
                        {
                            string error;
                            // The user is fetched from the warehouse ERP database and the error
                            // text is discarded. A null result is not cached, so the next read
                            // fetches again.
                            bazaMagazyn.Uzytkownicy.PobierzUzytkownika(out uzytkownikGT, out error, UzytkownikGT_Id);
                        }
                        else uzytkownikGT = Buffor.GetUzytkownikGT(UzytkownikGT_Id);
                        return uzytkownikGT;
                    }
                    return null;
                }
                else return uzytkownikGT;
            }
            // The setter keeps the cached object and UzytkownikGT_Id in step, and that Id is what
            // Zapisz writes.
            set
            {
                uzytkownikGT = value;
                UzytkownikGT_Id = (value == null) ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Id dokumentu GT (dbo.HM -> Id)
        /// </summary>
        public int Dokument_Id { get; set; }


        /// <summary>
        /// Dokument magazynowy GT (dbo.vwHM)
        /// </summary>
        public IDokumentERP DokumentGT
        {
            get
            {
                // The cache is tested before Dokument_Id. A document assigned through the setter
                // is therefore returned as is, even when its Id is 0.
                if (dokumentGT == null)
                {
                    if (Dokument_Id != 0)
                    {
                        if (Buffor == null)
                        {
                            string error;
                            // The fetch goes through the warehouse ERP database. DokumentNrPelny
                            // reads this getter, so resolving the number may trigger this query.
                            bazaMagazyn.Dokumenty.PobierzDokument(out dokumentGT, out error, Dokument_Id);
                        }
                        else dokumentGT = Buffor.GetDokumentGT(Dokument_Id);
                        return dokumentGT;
                    }
                    return null;
                }
                else return dokumentGT;
            }
            set
            {
                dokumentGT = value;
                Dokument_Id = (value == null) ? 0 : value.Id;
                // Clearing the document resets the cached number to an empty string, which
                // DokumentNrPelny treats as not yet fetched. Assigning a document copies its
                // number directly, so no later lookup is needed.
                dokumentNrPelny = (value == null) ? "" : value.NrPelny;
            }
        }

        /// <summary>
        /// Pełny numer dokumentu GT (dbo.vwHM -> HM_NrPelnyUnikalny)
        /// </summary>
        public string DokumentNrPelny
        {
            get
            {
                // Only an empty string triggers the lookup. A null number, which is the field's
                // initial value on a label built with the constructor, is returned unchanged.
                // Reading DokumentGT in this condition can itself query the ERP database.
                if (dokumentNrPelny == "" && Dokument_Id > 0 && DokumentGT != null)
                {
                    // The field is assigned before the save below. Zapisz reads DokumentNrPelny
                    // for its parameter, finds it non-empty, and does not re-enter this branch.
                    dokumentNrPelny = DokumentGT.NrPelny;
                    // Reading this property can write to the database. For a label that is already
                    // stored, a non-empty fetched number is persisted by a full Zapisz against this
                    // instance's own database. The bool it returns is ignored, so the value stays
                    // cached even when that save fails.
                    if (Id > 0 && !string.IsNullOrEmpty(dokumentNrPelny)) Zapisz(null);
                }
                return dokumentNrPelny;
            }
            // Setting the number directly changes neither Dokument_Id nor the cached document.
            // Setting it to an empty string re-enables the lazy lookup on the next read.
            set { dokumentNrPelny = value; }
        }

        /// <summary>
        /// Id pozycji dokumentu GT (dbo.vwHM_MG)
        /// </summary>
        public int PozycjaDokumentu_Id { get; set; }

        /// <summary>
        /// Pozycja dokumentu GT (dbo.HM_MG)
        /// </summary>
        public IPozycjaDokumentuERP PozycjaDokumentu
        {
            get
            {
                // The cache is tested before the Id here as well. PozycjaDokumentu_Id is public,
                // and Zapisz writes that Id rather than the cached object's Id.
                if (pozycjaDokumentu == null)
                {
                    if (PozycjaDokumentu_Id != 0)
                    {
                        if (Buffor == null)
                        {
                            string error;
                            // The position is fetched from the warehouse ERP database and any
                            // error text is dropped. A null result leaves the cache empty for the
                            // next read.
                            bazaMagazyn.PozycjeDokumentu.PobierzPozycjeDokumentu(out pozycjaDokumentu, out error, PozycjaDokumentu_Id);
                        }
                        else pozycjaDokumentu = Buffor.GetPozycjaGT(PozycjaDokumentu_Id);
                        return pozycjaDokumentu;
                    }
                    return null;
                }
                else return pozycjaDokumentu;
            }
            set
            {
                pozycjaDokumentu = value;
                PozycjaDokumentu_Id = (value == null) ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Id ruchy magazynowego GT (dbo.vwMagPlus)
        /// </summary>
        public int DokMagRuch_Id { get; set; }
        /// <summary>
        /// Ruch magazynowy GT (dbo.vwMagPlus)
        /// </summary>
        public IDokMagRuchERP DokMagRuch
        {
            get
            {
                if (dokMagRuch == null)
                {
                    if (DokMagRuch_Id != 0)
                    {
                        if (Buffor == null)
                        {
                            string error;
                            // The movement is always requested as an incoming (Przychod) movement,
                            // and the buffer path likewise uses the buffer's incoming-movement
                            // lookup.
                            bazaMagazyn.DokMagRuchy.PobierzRuch(out dokMagRuch, out error, DokMagRuch_Id, RodzajDokMagRuchuERP.Przychod);
                        }
                        else dokMagRuch = Buffor.GetDokMagRuchPrzychodoweGT(DokMagRuch_Id);
                        return dokMagRuch;
                    }
                    return null;
                }
                else return dokMagRuch;
            }
            set
            {
                dokMagRuch = value;
                // Zapisz writes DokMagRuch_Id as a plain int, so a cleared movement is stored as
                // 0, not NULL.
                DokMagRuch_Id = (value == null) ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Id serii GT (MG_SeriaKod)
        /// </summary>
        public int Seria_Id { get; set; }

        /// <summary>
        /// Id kontrahenta GT
        /// </summary>
        public int Kontrahent_Id { get; set; }

        /// <summary>
        /// Kontrahent GT
        /// </summary>
        public IKontrahentERP Kontrahent
        {
            get
            {
                // This getter tests the Id before the cache, like the production-side properties,
                // so a kontrahent assigned with Id 0 reads back as null. Zapisz writes
                // Kontrahent_Id as a plain int either way.
                if (Kontrahent_Id == 0) return null;
                if (kontrahent == null)
                {
                    if (Buffor == null)
                    {
                        string error;
                        // The kontrahent is fetched from the warehouse ERP database and the error
                        // text is discarded. The result, even if null, is stored in the cache
                        // field.
                        bazaMagazyn.Kontrahenci.PobierzKontrahenta(out kontrahent, out error, Kontrahent_Id);
                    }
                    else kontrahent = Buffor.GetKontrahentGT(Kontrahent_Id);
                }

                return kontrahent;
            }
            set
            {
                kontrahent = value;
                Kontrahent_Id = (value == null) ? 0 : value.Id;
            }
        }


        /// <summary>
        /// Czy naklejka jest powiązana z inną naklejką
        /// Np. główny artykuł i jego część połączone w jeden ruch magazynowy GT
        /// </summary>
        public string Powiazania { get; set; }



        /// <summary>
        /// The read-only WMS_ members from here through WMS_PochodzenieNazwa are views of the
        /// label's own fields. They have no columns of their own, and changing Id, Ilosc, Id_tw,
        /// KodDostawy or DataUtworzenia changes them too.
        /// </summary>
        public int WMS_IdObiektu => this.Id;

        /// <summary>
        /// A constant object kind; every label reports this same kind regardless of its Rodzaj.
        /// </summary>
        public RodzajObiektuWMS WMS_RodzajObiektu => RodzajObiektuWMS.NaklejkaProsta;

        public decimal WMS_IloscPoczatkowa { get => this.Ilosc; }

        public int WMS_TowarId => this.Id_tw;

        /// <summary>
        /// Goes through TowarGT, so the first read can query the ERP database or the buffer.
        /// </summary>
        public tordeTo.Encje.ITowarERP WMS_Towar => this.TowarGT;

        public string WMS_KodDostawy => this.KodDostawy;

        public DateTime WMS_DataUtworzenia => this.DataUtworzenia;

        /// <summary>
        /// A fixed origin name, not read from the database.
        /// </summary>
        public string WMS_PochodzenieNazwa => "Naklejka";

        /// <summary>
        /// From here on, the WMS_ members are stored state. EncjaZRow reads them, and both Zapisz
        /// and ZapiszTylkoDaneWMS write them. WMS_IloscPozostala stays nullable throughout, so a
        /// null value is stored as NULL rather than 0.
        /// </summary>
        public decimal? WMS_IloscPozostala { get; set; }
        public StatusWMS WMS_Status { get; set; }
        public DateTime? WMS_DataStatusu { get; set; }
        public int WMS_PodPrzydzial_Id { get; set; }
        public Przydział WMS_PodPrzydzial
        {
            get
            {
                // This resolves a Przydział the same way as Przydzial does, but it keeps its own
                // cache. The two properties therefore hold separate objects even when their Ids
                // are equal.
                if (WMS_PodPrzydzial_Id == 0) return null;
                if (WMS_podPrzydzial == null)
                {
                    if (Buffor == null) Przydział.Wczytaj(out WMS_podPrzydzial, bazaProdukcji, bazaMagazyn, bazaKadry, WMS_PodPrzydzial_Id, false);
                    else WMS_podPrzydzial = Buffor.GetPrzydzial(WMS_PodPrzydzial_Id);
                }

                return WMS_podPrzydzial;
            }
            set
            {
                WMS_podPrzydzial = value;
                WMS_PodPrzydzial_Id = value == null ? 0 : value.Id;
            }
        }

        public int WMS_Magazyn_Id { get; set; }
        public tordeTo.Encje.IMagazynERP WMS_Magazyn
        {
            get
            {
                // The Id is tested before the cache. Zapisz and ZapiszTylkoDaneWMS write the Id of
                // the object returned here, not the WMS_Magazyn_Id field itself.
                if (WMS_Magazyn_Id == 0) return null;
                if (WMS_magazyn == null)
                {
                    if (Buffor == null)
                    {
                        string error;
                        // The magazyn is fetched from the warehouse ERP database and the error
                        // text is discarded. A null result is not cached.
                        bazaMagazyn.Magazyny.PobierzMagazyn(out WMS_magazyn, out error, WMS_Magazyn_Id);
                    }
                    else WMS_magazyn = Buffor.GetMagazynGT(WMS_Magazyn_Id);
                }

                return WMS_magazyn;
            }
            set
            {
                WMS_magazyn = value;
                WMS_Magazyn_Id = (value == null) ? 0 : value.Id;
            }
        }

        public int WMS_LokalizacjaWMS_Id { get; set; }
        public LokalizacjaWMS WMS_LokalizacjaWMS
        {
            get
            {
                // An Id of 0 reads as null. Otherwise the location is loaded once through
                // LokalizacjaWMS.Wczytaj, or taken from the buffer, and cached.
                if (WMS_LokalizacjaWMS_Id == 0) return null;
                if (WMS_lokalizacjaWMS == null)
                {
                    if (Buffor == null) LokalizacjaWMS.Wczytaj(out WMS_lokalizacjaWMS, bazaProdukcji, bazaMagazyn, bazaKadry, WMS_LokalizacjaWMS_Id, false);
                    else WMS_lokalizacjaWMS = Buffor.GetLokalizacjaWMS(WMS_LokalizacjaWMS_Id);
                }

                return WMS_lokalizacjaWMS;
            }
            set
            {
                WMS_lokalizacjaWMS = value;
                WMS_LokalizacjaWMS_Id = value == null ? 0 : value.Id;
            }
        }

        public StatusExWMS WMS_StatusEx { get; set; }
        public string WMS_NrOryginalu { get; set; }
        public int WMS_Opakowanie_Id { get; set; }
        public tordeTo.Encje.ITowarERP WMS_Opakowanie
        {
            get
            {
                // The cache is tested before the Id, as with TowarGT. Unlike most WMS relations,
                // the saves write WMS_Opakowanie_Id directly, so a cleared packaging is stored as
                // 0.
                if (WMS_opakowanie == null)
                {
                    if (WMS_Opakowanie_Id != 0)
                    {
                        if (Buffor == null)
                        {
                            string error;
                            bazaMagazyn.Towary.PobierzTowar(out WMS_opakowanie, out error, WMS_Opakowanie_Id);
                        }
                        else WMS_opakowanie = Buffor.GetTowarGT(WMS_Opakowanie_Id);
                        return WMS_opakowanie;
                    }
                    return null;
                }
                else return WMS_opakowanie;
            }
            set
            {
                WMS_opakowanie = value;
                WMS_Opakowanie_Id = (value == null) ? 0 : value.Id;
            }
        }
        public decimal WMS_IloscOpakowania { get; set; }
        public int WMS_SposobPakowania_Id { get; set; }
        public PakowanieWyrobu WMS_SposobPakowania
        {
            get
            {
                // An Id of 0 reads as null, and the saves then write NULL for the column. A
                // non-zero Id is loaded through PakowanieWyrobu.Wczytaj or taken from the buffer.
                if (WMS_SposobPakowania_Id == 0) return null;
                if (WMS_sposobPakowania == null)
                {
                    if (Buffor == null) PakowanieWyrobu.Wczytaj(out WMS_sposobPakowania, bazaProdukcji, bazaMagazyn, bazaKadry, WMS_SposobPakowania_Id, false);
                    else WMS_sposobPakowania = Buffor.GetPakowanieWyrobu(WMS_SposobPakowania_Id);
                }

                return WMS_sposobPakowania;
            }
            set
            {
                WMS_sposobPakowania = value;
                WMS_SposobPakowania_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Builds an instance from one row. The prefix is prepended to every column name, so rows
        /// whose columns carry a common prefix can be read the same way. Every named column must
        /// exist in the row, or the DataRow indexer throws, which the calling loaders turn into
        /// false. Enum values are cast from the stored ints without range checks.
        /// </summary>
        private static Naklejka EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            // The instance starts with no buffer; the multi-row loaders assign it afterwards.
            // Being inside the class, the object initializer can set the Ids whose setters are
            // private.
            return new Naklejka(bazaProdukcji, bazaMagazyn, bazaKadry, null)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                DataUtworzenia = dr[prefix + "DataUtworzenia"].NaDate2(),
                Status = (StatusNaklejki)dr[prefix + "Status"].NaInt2(),
                Rodzaj = (RodzajNaklejki)dr[prefix + "Rodzaj"].NaInt2(),
                FlagaDrukowania = (FlagaDrukowania)dr[prefix + "FlagaDrukowania"].NaInt2(),
                DataWydruku = dr[prefix + "DataWydruku"].NaDateN2(),
                StacjaRoboczaWydruku_Id = dr[prefix + "StacjaRoboczaWydruku_Id"].NaInt2(),
                Uwagi = dr[prefix + "Uwagi"].NaString2(),
                Id_tw = dr[prefix + "Id_tw"].NaInt2(),
                Ilosc = dr[prefix + "Ilosc"].NaDecimal2(),
                KodDostawy = dr[prefix + "KodDostawy"].NaString2(),
                Zlecenie_Id = dr[prefix + "Zlecenie_Id"].NaInt2(),
                PozycjaZlecenia_Id = dr[prefix + "PozycjaZlecenia_Id"].NaInt2(),
                Przydzial_Id = dr[prefix + "Przydzial_Id"].NaInt2(),
                Produkcja_Id = dr[prefix + "Produkcja_Id"].NaInt2(),
                NormaProdukcji_Id = dr[prefix + "NormaProdukcji_Id"].NaInt2(),
                Paleta_Id = dr[prefix + "Paleta_Id"].NaInt2(),
                Pracownik_Id = dr[prefix + "Pracownik_Id"].NaInt2(),
                Stanowisko_Id = dr[prefix + "Stanowisko_Id"].NaInt2(),
                StacjaRobocza_Id = dr[prefix + "StacjaRobocza_Id"].NaInt2(),
                Uzytkownik_Id = dr[prefix + "Uzytkownik_Id"].NaInt2(),
                UzytkownikGT_Id = dr[prefix + "UzytkownikGT_Id"].NaInt2(),
                Dokument_Id = dr[prefix + "Dokument_Id"].NaInt2(),
                DokumentNrPelny = dr[prefix + "DokumentNrPelny"].NaString2(),
                PozycjaDokumentu_Id = dr[prefix + "PozycjaDokumentu_Id"].NaInt2(),
                DokMagRuch_Id = dr[prefix + "DokMagRuch_Id"].NaInt2(),
                Seria_Id = dr[prefix + "Seria_Id"].NaInt2(),
                Kontrahent_Id = dr[prefix + "Kontrahent_Id"].NaInt2(),
                Powiazania = dr[prefix + "Powiazania"].NaString2(),

                WMS_IloscPozostala = dr[prefix + "WMS_IloscPozostala"].NaDecimalN2(),
                WMS_Status = (StatusWMS)dr[prefix + "WMS_Status"].NaInt2(),
                WMS_DataStatusu = dr[prefix + "WMS_DataStatusu"].NaDateN2(),
                WMS_PodPrzydzial_Id = dr[prefix + "WMS_PodPrzydzial_Id"].NaInt2(),
                WMS_Magazyn_Id = dr[prefix + "WMS_Magazyn_Id"].NaInt2(),
                WMS_LokalizacjaWMS_Id = dr[prefix + "WMS_LokalizacjaWMS_Id"].NaInt2(),
                WMS_StatusEx = (StatusExWMS)dr[prefix + "WMS_StatusEx"].NaInt2(),
                WMS_NrOryginalu = dr[prefix + "WMS_NrOryginalu"].NaString2(),
                WMS_Opakowanie_Id = dr[prefix + "WMS_Opakowanie_Id"].NaInt2(),
                WMS_IloscOpakowania = dr[prefix + "WMS_IloscOpakowania"].NaDecimal2(),
                WMS_SposobPakowania_Id = dr[prefix + "WMS_SposobPakowania_Id"].NaInt2(),
            };
        }

        /// <summary>
        /// Saves the whole label as one statement inside a Serializable transaction tagged
        /// "Produkcja". The insert or update is chosen by Id. Building the parameters reads each
        /// navigation getter, so saving can lazily load related entities first. A relation that
        /// resolves to null is written as NULL, while ERP Ids are written as plain ints.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // Id 0 marks a label that has never been stored. After a successful insert, Id holds
            // the new key and later calls take the update branch.
            if (this.Id == 0)
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // The target is the caller's database when one is given, otherwise the
                    // instance's own. The insert's Zapytanie is built with its last flag true,
                    // unlike the updates, and the new Id is then read from odp.id.
                    if ((_bazaProdukcji == null ? this.bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                                new Zapytanie(@"INSERT INTO _produkcjaGT_Naklejka (
                                    DataUtworzenia
                                    ,Status
                                    ,Rodzaj
                                    ,FlagaDrukowania
                                    ,DataWydruku
                                    ,StacjaRoboczaWydruku_Id
                                    ,Uwagi
                                    ,Id_tw
                                    ,Ilosc
                                    ,KodDostawy
                                    ,Zlecenie_Id
                                    ,PozycjaZlecenia_Id
                                    ,Przydzial_Id
                                    ,Produkcja_Id
                                    ,NormaProdukcji_Id
                                    ,Paleta_Id
                                    ,Pracownik_Id
                                    ,Stanowisko_Id
                                    ,StacjaRobocza_Id
                                    ,Uzytkownik_Id
                                    ,UzytkownikGT_Id
                                    ,Dokument_Id
                                    ,DokumentNrPelny
                                    ,PozycjaDokumentu_Id
                                    ,DokMagRuch_Id
                                    ,Seria_Id
                                    ,Kontrahent_Id
                                    ,Powiazania

                                    ,WMS_IloscPozostala
                                    ,WMS_Status
                                    ,WMS_DataStatusu
                                    ,WMS_PodPrzydzial_Id
                                    ,WMS_Magazyn_Id
                                    ,WMS_LokalizacjaWMS_Id
                                    ,WMS_StatusEx
                                    ,WMS_NrOryginalu
                                    ,WMS_Opakowanie_Id
                                    ,WMS_IloscOpakowania
                                    ,WMS_SposobPakowania_Id
                            ) VALUES (
                                    @DataUtworzenia
                                    ,@Status
                                    ,@Rodzaj
                                    ,@FlagaDrukowania
                                    ,@DataWydruku
                                    ,@StacjaRoboczaWydruku_Id
                                    ,@Uwagi
                                    ,@Id_tw
                                    ,@Ilosc
                                    ,@KodDostawy
                                    ,@Zlecenie_Id
                                    ,@PozycjaZlecenia_Id
                                    ,@Przydzial_Id
                                    ,@Produkcja_Id
                                    ,@NormaProdukcji_Id
                                    ,@Paleta_Id
                                    ,@Pracownik_Id
                                    ,@Stanowisko_Id
                                    ,@StacjaRobocza_Id
                                    ,@Uzytkownik_Id
                                    ,@UzytkownikGT_Id
                                    ,@Dokument_Id
                                    ,@DokumentNrPelny
                                    ,@PozycjaDokumentu_Id
                                    ,@DokMagRuch_Id
                                    ,@Seria_Id
                                    ,@Kontrahent_Id
                                    ,@Powiazania

                                    ,@WMS_IloscPozostala
                                    ,@WMS_Status
                                    ,@WMS_DataStatusu
                                    ,@WMS_PodPrzydzial_Id
                                    ,@WMS_Magazyn_Id
                                    ,@WMS_LokalizacjaWMS_Id
                                    ,@WMS_StatusEx
                                    ,@WMS_NrOryginalu
                                    ,@WMS_Opakowanie_Id
                                    ,@WMS_IloscOpakowania
                                    ,@WMS_SposobPakowania_Id
                            )", new SqlParameter[]{
                                new SqlParameter("@DataUtworzenia", DataUtworzenia),
                                new SqlParameter("@Status", (int)Status),
                                new SqlParameter("@Rodzaj", (int)Rodzaj),
                                new SqlParameter("@FlagaDrukowania", (int)this.FlagaDrukowania),
                                new SqlParameter("@DataWydruku", DataWydruku == null ? (object)DBNull.Value : DataWydruku),
                                new SqlParameter("@StacjaRoboczaWydruku_Id", StacjaRoboczaWydruku == null ? (object)DBNull.Value : StacjaRoboczaWydruku.Id),
                                new SqlParameter("@Uwagi", Uwagi.NaString()),
                                new SqlParameter("@Id_tw", Id_tw),
                                new SqlParameter("@Ilosc", Ilosc),
                                new SqlParameter("@KodDostawy", KodDostawy.NaString()),
                                new SqlParameter("@Zlecenie_Id", Zlecenie == null ? (object)DBNull.Value : Zlecenie.Id),
                                new SqlParameter("@PozycjaZlecenia_Id", PozycjaZlecenia == null ? (object)DBNull.Value : PozycjaZlecenia.Id),
                                new SqlParameter("@Przydzial_Id", Przydzial == null ? (object)DBNull.Value : Przydzial.Id),
                                new SqlParameter("@Produkcja_Id", Produkcja == null ? (object)DBNull.Value : Produkcja.Id),
                                new SqlParameter("@NormaProdukcji_Id", NormaProdukcji == null ? (object)DBNull.Value : NormaProdukcji.Id),
                                new SqlParameter("@Paleta_Id", Paleta == null ? (object)DBNull.Value : Paleta.Id),
                                new SqlParameter("@Pracownik_Id", Pracownik == null ? (object)DBNull.Value : Pracownik.Id),
                                new SqlParameter("@Stanowisko_Id", Stanowisko == null ? (object)DBNull.Value : Stanowisko.Id),
                                new SqlParameter("@StacjaRobocza_Id", StacjaRobocza == null ? (object)DBNull.Value : StacjaRobocza.Id),
                                new SqlParameter("@Uzytkownik_Id", Uzytkownik == null ? (object)DBNull.Value : Uzytkownik.Id),
                                new SqlParameter("@UzytkownikGT_Id", UzytkownikGT_Id),
                                new SqlParameter("@Dokument_Id", Dokument_Id),
                                new SqlParameter("@DokumentNrPelny", DokumentNrPelny.NaString()),
                                new SqlParameter("@PozycjaDokumentu_Id", PozycjaDokumentu_Id),
                                new SqlParameter("@DokMagRuch_Id", DokMagRuch_Id),
                                new SqlParameter("@Seria_Id", Seria_Id),
                                new SqlParameter("@Kontrahent_Id", Kontrahent_Id),
                                new SqlParameter("@Powiazania", Powiazania.NaString()),
                                new SqlParameter("@WMS_IloscPozostala", WMS_IloscPozostala == null ? (object)DBNull.Value : WMS_IloscPozostala.Value),
                                new SqlParameter("@WMS_Status", (int)WMS_Status),
                                new SqlParameter("@WMS_DataStatusu", WMS_DataStatusu == null ? (object)DBNull.Value : WMS_DataStatusu),
                                new SqlParameter("@WMS_PodPrzydzial_Id", WMS_PodPrzydzial == null ? (object)DBNull.Value : WMS_PodPrzydzial.Id),
                                new SqlParameter("@WMS_Magazyn_Id", WMS_Magazyn == null ? (object)DBNull.Value : WMS_Magazyn.Id),
                                new SqlParameter("@WMS_LokalizacjaWMS_Id", WMS_LokalizacjaWMS == null ? (object)DBNull.Value : WMS_LokalizacjaWMS.Id),
                                new SqlParameter("@WMS_StatusEx", (int)WMS_StatusEx),
                                new SqlParameter("@WMS_NrOryginalu", WMS_NrOryginalu.NaString()),
                                new SqlParameter("@WMS_Opakowanie_Id", WMS_Opakowanie_Id),
                                new SqlParameter("@WMS_IloscOpakowania", WMS_IloscOpakowania),
                                new SqlParameter("@WMS_SposobPakowania_Id", WMS_SposobPakowania == null ? (object)DBNull.Value : WMS_SposobPakowania.Id)
                        }, false, true)}, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // Only the label's own Id is updated. The navigation Ids and caches keep
                        // their in-memory values, including NormaProdukcji_Id 0 when the norm was
                        // written through the Przydzial fallback.
                        this.Id = odp.id;
                        if (zapis_kaskadowy)
                        {
                            return true;
                        }
                        return true;
                    }
                    // On failure, Id stays 0, so calling Zapisz again attempts another insert.
                    return false;
                }
                catch { return false; }
            }
            else
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // Every column in the row is overwritten from this instance, including the WMS
                    // and print columns. A label loaded earlier and saved later replaces values
                    // that the narrower save methods wrote in between.
                    if ((_bazaProdukcji == null ? this.bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                                new Zapytanie(@"UPDATE _produkcjaGT_Naklejka 
                                SET DataUtworzenia = @DataUtworzenia
                                    ,Status = @Status
                                    ,Rodzaj = @Rodzaj
                                    ,FlagaDrukowania = @FlagaDrukowania
                                    ,DataWydruku = @DataWydruku
                                    ,StacjaRoboczaWydruku_Id = @StacjaRoboczaWydruku_Id
                                    ,Uwagi = @Uwagi
                                    ,Id_tw = @Id_tw
                                    ,Ilosc = @Ilosc
                                    ,KodDostawy = @KodDostawy
                                    ,Zlecenie_Id = @Zlecenie_Id
                                    ,PozycjaZlecenia_Id = @PozycjaZlecenia_Id
                                    ,Przydzial_Id = @Przydzial_Id
                                    ,Produkcja_Id = @Produkcja_Id
                                    ,NormaProdukcji_Id = @NormaProdukcji_Id
                                    ,Paleta_Id = @Paleta_Id
                                    ,Pracownik_Id = @Pracownik_Id
                                    ,Stanowisko_Id = @Stanowisko_Id
                                    ,StacjaRobocza_Id = @StacjaRobocza_Id
                                    ,Uzytkownik_Id = @Uzytkownik_Id
                                    ,UzytkownikGT_Id = @UzytkownikGT_Id
                                    ,Dokument_Id = @Dokument_Id
                                    ,DokumentNrPelny = @DokumentNrPelny
                                    ,PozycjaDokumentu_Id = @PozycjaDokumentu_Id
                                    ,DokMagRuch_Id = @DokMagRuch_Id
                                    ,Seria_Id = @Seria_Id
                                    ,Kontrahent_Id = @Kontrahent_Id
                                    ,Powiazania = @Powiazania

                                    ,WMS_IloscPozostala = @WMS_IloscPozostala
                                    ,WMS_Status = @WMS_Status
                                    ,WMS_DataStatusu = @WMS_DataStatusu
                                    ,WMS_PodPrzydzial_Id = @WMS_PodPrzydzial_Id
                                    ,WMS_Magazyn_Id = @WMS_Magazyn_Id
                                    ,WMS_LokalizacjaWMS_Id = @WMS_LokalizacjaWMS_Id
                                    ,WMS_StatusEx = @WMS_StatusEx
                                    ,WMS_NrOryginalu = @WMS_NrOryginalu
                                    ,WMS_Opakowanie_Id = @WMS_Opakowanie_Id
                                    ,WMS_IloscOpakowania = @WMS_IloscOpakowania
                                    ,WMS_SposobPakowania_Id = @WMS_SposobPakowania_Id
                                WHERE Id = @Id", new SqlParameter[]{
                                new SqlParameter("@Id", Id),
                                new SqlParameter("@DataUtworzenia", DataUtworzenia),
                                new SqlParameter("@Status", (int)Status),
                                new SqlParameter("@Rodzaj", (int)Rodzaj),
                                new SqlParameter("@FlagaDrukowania", (int)this.FlagaDrukowania),
                                new SqlParameter("@DataWydruku", DataWydruku == null ? (object)DBNull.Value : DataWydruku),
                                new SqlParameter("@StacjaRoboczaWydruku_Id", StacjaRoboczaWydruku == null ? (object)DBNull.Value : StacjaRoboczaWydruku.Id),
                                new SqlParameter("@Uwagi", Uwagi.NaString()),
                                new SqlParameter("@Id_tw", Id_tw),
                                new SqlParameter("@Ilosc", Ilosc),
                                new SqlParameter("@KodDostawy", KodDostawy.NaString()),
                                new SqlParameter("@Zlecenie_Id", Zlecenie == null ? (object)DBNull.Value : Zlecenie.Id),
                                new SqlParameter("@PozycjaZlecenia_Id", PozycjaZlecenia == null ? (object)DBNull.Value : PozycjaZlecenia.Id),
                                new SqlParameter("@Przydzial_Id", Przydzial == null ? (object)DBNull.Value : Przydzial.Id),
                                new SqlParameter("@Produkcja_Id", Produkcja == null ? (object)DBNull.Value : Produkcja.Id),
                                new SqlParameter("@NormaProdukcji_Id", NormaProdukcji == null ? (object)DBNull.Value : NormaProdukcji.Id),
                                new SqlParameter("@Paleta_Id", Paleta == null ? (object)DBNull.Value : Paleta.Id),
                                new SqlParameter("@Pracownik_Id", Pracownik == null ? (object)DBNull.Value : Pracownik.Id),
                                new SqlParameter("@Stanowisko_Id", Stanowisko == null ? (object)DBNull.Value : Stanowisko.Id),
                                new SqlParameter("@StacjaRobocza_Id", StacjaRobocza == null ? (object)DBNull.Value : StacjaRobocza.Id),
                                new SqlParameter("@Uzytkownik_Id", Uzytkownik == null ? (object)DBNull.Value : Uzytkownik.Id),
                                new SqlParameter("@UzytkownikGT_Id", UzytkownikGT_Id),
                                new SqlParameter("@Dokument_Id", Dokument_Id),
                                new SqlParameter("@DokumentNrPelny", DokumentNrPelny.NaString()),
                                new SqlParameter("@PozycjaDokumentu_Id", PozycjaDokumentu_Id),
                                new SqlParameter("@DokMagRuch_Id", DokMagRuch_Id),
                                new SqlParameter("@Seria_Id", Seria_Id),
                                new SqlParameter("@Kontrahent_Id", Kontrahent_Id),
                                new SqlParameter("@Powiazania", Powiazania.NaString()),
                                new SqlParameter("@WMS_IloscPozostala", WMS_IloscPozostala == null ? (object)DBNull.Value : WMS_IloscPozostala.Value),
                                new SqlParameter("@WMS_Status", (int)WMS_Status),
                                new SqlParameter("@WMS_DataStatusu", WMS_DataStatusu == null ? (object)DBNull.Value : WMS_DataStatusu),
                                new SqlParameter("@WMS_PodPrzydzial_Id", WMS_PodPrzydzial == null ? (object)DBNull.Value : WMS_PodPrzydzial.Id),
                                new SqlParameter("@WMS_Magazyn_Id", WMS_Magazyn == null ? (object)DBNull.Value : WMS_Magazyn.Id),
                                new SqlParameter("@WMS_LokalizacjaWMS_Id", WMS_LokalizacjaWMS == null ? (object)DBNull.Value : WMS_LokalizacjaWMS.Id),
                                new SqlParameter("@WMS_StatusEx", (int)WMS_StatusEx),
                                new SqlParameter("@WMS_NrOryginalu", WMS_NrOryginalu.NaString()),
                                new SqlParameter("@WMS_Opakowanie_Id", WMS_Opakowanie_Id),
                                new SqlParameter("@WMS_IloscOpakowania", WMS_IloscOpakowania),
                                new SqlParameter("@WMS_SposobPakowania_Id", WMS_SposobPakowania == null ? (object)DBNull.Value : WMS_SposobPakowania.Id)
                        }, false, false)}, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        if (zapis_kaskadowy)
                        {
                            return true;
                        }
                        return true;
                    }
                    return false;
                }
                catch { return false; }
            }
        }

        /// <summary>
        /// Updates only the WMS columns of the row with this Id and leaves everything else
        /// untouched. It never inserts, so with Id 0 the UPDATE matches no row.
        /// </summary>
        public bool ZapiszTylkoDaneWMS(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();
                // The magazyn, location, pod-przydział and packaging-method Ids come from their
                // getters, which may load those objects first. The packaging Id and quantity are
                // written directly.
                if ((_bazaProdukcji == null ? this.bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                            new Zapytanie(@"UPDATE _produkcjaGT_Naklejka 
                            SET WMS_IloscPozostala = @WMS_IloscPozostala
                                ,WMS_Status = @WMS_Status
                                ,WMS_DataStatusu = @WMS_DataStatusu
                                ,WMS_PodPrzydzial_Id = @WMS_PodPrzydzial_Id
                                ,WMS_Magazyn_Id = @WMS_Magazyn_Id
                                ,WMS_LokalizacjaWMS_Id = @WMS_LokalizacjaWMS_Id
                                ,WMS_StatusEx = @WMS_StatusEx
                                ,WMS_NrOryginalu = @WMS_NrOryginalu
                                ,WMS_Opakowanie_Id = @WMS_Opakowanie_Id
                                ,WMS_IloscOpakowania = @WMS_IloscOpakowania
                                ,WMS_SposobPakowania_Id = @WMS_SposobPakowania_Id
                            WHERE Id = @Id", new SqlParameter[]{
                                new SqlParameter("@Id", Id),
                                new SqlParameter("@WMS_IloscPozostala", WMS_IloscPozostala == null ? (object)DBNull.Value : WMS_IloscPozostala.Value),
                                new SqlParameter("@WMS_Status", (int)WMS_Status),
                                new SqlParameter("@WMS_DataStatusu", WMS_DataStatusu == null ? (object)DBNull.Value : WMS_DataStatusu),
                                new SqlParameter("@WMS_PodPrzydzial_Id", WMS_PodPrzydzial == null ? (object)DBNull.Value : WMS_PodPrzydzial.Id),
                                new SqlParameter("@WMS_Magazyn_Id", WMS_Magazyn == null ? (object)DBNull.Value : WMS_Magazyn.Id),
                                new SqlParameter("@WMS_LokalizacjaWMS_Id", WMS_LokalizacjaWMS == null ? (object)DBNull.Value : WMS_LokalizacjaWMS.Id),
                                new SqlParameter("@WMS_StatusEx", (int)WMS_StatusEx),
                                new SqlParameter("@WMS_NrOryginalu", WMS_NrOryginalu.NaString()),
                                new SqlParameter("@WMS_Opakowanie_Id", WMS_Opakowanie_Id),
                                new SqlParameter("@WMS_IloscOpakowania", WMS_IloscOpakowania),
                                new SqlParameter("@WMS_SposobPakowania_Id", WMS_SposobPakowania == null ? (object)DBNull.Value : WMS_SposobPakowania.Id)
                            }, false, false)}, System.Data.IsolationLevel.Serializable, "Produkcja", odp)) return true;
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Updates only the print flag, print date and print station of the row with this Id.
        /// Nothing else is written, and no row is inserted.
        /// </summary>
        public bool ZapiszTylkoFlagaDrukowaniaIStacja(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();
                // The station Id comes from the StacjaRoboczaWydruku getter. A label with
                // StacjaRoboczaWydruku_Id 0 therefore gets NULL, which Wczytaj_WgDrukowania cannot
                // match.
                if ((_bazaProdukcji == null ? this.bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                            new Zapytanie(@"UPDATE _produkcjaGT_Naklejka 
                            SET FlagaDrukowania = @FlagaDrukowania
                                ,DataWydruku = @DataWydruku
                                ,StacjaRoboczaWydruku_Id = @StacjaRoboczaWydruku_Id
                            WHERE Id = @Id", new SqlParameter[]{
                                new SqlParameter("@Id", Id),
                                new SqlParameter("@FlagaDrukowania", (int)this.FlagaDrukowania),
                                new SqlParameter("@DataWydruku", DataWydruku == null ? (object)DBNull.Value : DataWydruku),
                                new SqlParameter("@StacjaRoboczaWydruku_Id", StacjaRoboczaWydruku == null ? (object)DBNull.Value : StacjaRoboczaWydruku.Id)
                            }, false, false)}, System.Data.IsolationLevel.Serializable, "Produkcja", odp)) return true;
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Loads one label by Id into encja. The instance gets no buffer, so each of its relations
        /// loads directly from the databases on first read. The wczytywanie_kaskadowe flag leads to
        /// the same result either way.
        /// </summary>
        public static bool Wczytaj(out Naklejka encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Naklejka
                        --LEFT OUTER JOIN _produkcjaGT_PolaWlasneObiektu pw ON pw.pw_Obiekt_Id = Id AND pw_TypObiektu = @typ
                        WHERE Id = @id", new SqlParameter[] {
                                new SqlParameter("@id", id),
                        }, 10))
                {
                    // A null table from the query helper is reported the same way as a missing
                    // row: encja is null and the result is false.
                    if (tabela != null)
                    {
                        // Zero rows means no label with that Id. The Id is the primary key, so
                        // more than one row cannot occur.
                        if (tabela.Rows.Count == 1)
                        {
                            encja = EncjaZRow(tabela.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                            if (wczytywanie_kaskadowe)
                            {
                                return true;
                            }
                            return true;
                        }
                        else
                        {
                            encja = null;
                            return false;
                        }
                    }
                    else
                    {
                        encja = null;
                        return false;
                    }
                }
            }
            catch
            {
                encja = null;
                return false;
            }
        }

        /// <summary>
        /// Loads the labels whose Ids appear in ids and gives each of them the supplied buffer. Ids
        /// with no matching row are simply absent from the result, and the array follows the row
        /// order the database returns, not the order of ids.
        /// </summary>
        public static bool Wczytaj_WgIds(out Naklejka[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int[] ids, _Buffor buffor = null)
        {
            try
            {
                // A null or empty list counts as success, returning an empty array without
                // touching the database. An IN clause with no values would not be valid SQL.
                if (ids == null || ids.Count() == 0)
                {
                    encje = new Naklejka[] { };
                    return true;
                }


                // The Ids are deduplicated and inlined as integer text rather than passed as
                // parameters. For example, ids {4, 4, 9} become WHERE Id IN (4, 9).
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT *
                    FROM _produkcjaGT_Naklejka
                    WHERE Id IN (" + String.Join(", ", ids.Distinct().Select(x => x.ToString()).ToArray()) + ")", null, 10))
                {
                    if (tabela != null)
                    {
                        List<Naklejka> result = new List<Naklejka>();
                        foreach (DataRow row in tabela.Rows)
                        {
                            var n = EncjaZRow(row, bazaProdukcji, bazaMagazyn, bazaKadry);
                            n.Buffor = buffor;
                            result.Add(n);
                        }
                        encje = result.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch
            {
                encje = null;
                return false;

            }
        }

        /// <summary>
        /// Loads the labels created, or last printed, on or after dataOd, and gives each the
        /// supplied buffer. The buffor argument is required here but may be null.
        /// </summary>
        public static bool Wczytaj_WgDatyUtworzeniaIDruku(out Naklejka[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, DateTime dataOd)
        {
            try
            {
                // The two conditions are joined with OR, so a label matches on either date. A
                // label with a NULL print date can match only through its creation date.
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Naklejka
                        WHERE DataUtworzenia >= @DataUtworzenia OR DataWydruku >= @DataUtworzenia", new SqlParameter("@DataUtworzenia", dataOd), 5))
                {
                    if (tabela != null)
                    {
                        List<Naklejka> result = new List<Naklejka>();
                        foreach (DataRow row in tabela.Rows)
                        {
                            var n = EncjaZRow(row, bazaProdukcji, bazaMagazyn, bazaKadry);
                            n.Buffor = buffor;
                            result.Add(n);
                        }
                        encje = result.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// As below, with the production database's own ERP databases and no buffer.
        /// </summary>
        public static bool Wczytaj_WgDrukowania(out Naklejka[] encje, BazaProdukcji bazaProdukcji, FlagaDrukowania flaga, int stacjaId)
        {
            return Wczytaj_WgDrukowania(out encje, bazaProdukcji, bazaProdukcji.BazaMagazyn, bazaProdukcji.BazaKadry, null, flaga, stacjaId);
        }

        /// <summary>
        /// Returns the labels with the given print flag that are assigned to the given print
        /// station, each with the supplied buffer.
        /// </summary>
        public static bool Wczytaj_WgDrukowania(out Naklejka[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, FlagaDrukowania flaga, int stacjaId)
        {
            try
            {
                // The station test is a plain equality. Labels whose print station was saved as
                // NULL (Zapisz writes NULL when StacjaRoboczaWydruku is null) never match, not
                // even for stacjaId 0.
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT *
                    FROM _produkcjaGT_Naklejka
                    WHERE FlagaDrukowania = @FlagaDrukowania AND StacjaRoboczaWydruku_Id = @StacjaRoboczaWydruku_Id", new SqlParameter[] {
                            new SqlParameter("@FlagaDrukowania", (int)flaga),
                            new SqlParameter("@StacjaRoboczaWydruku_Id", stacjaId)
                        }, 10))
                {
                    if (tabela != null)
                    {
                        List<Naklejka> result = new List<Naklejka>();
                        foreach (DataRow row in tabela.Rows)
                        {
                            var n = EncjaZRow(row, bazaProdukcji, bazaMagazyn, bazaKadry);
                            n.Buffor = buffor;
                            result.Add(n);
                        }
                        encje = result.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Loads every row of the table in one query, which can be large, and gives each label the
        /// supplied buffer.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out Naklejka[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor = null)
        {
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Naklejka
                        --LEFT OUTER JOIN _produkcjaGT_PolaWlasneObiektu pw ON pw.pw_Obiekt_Id = Id AND pw_TypObiektu = @typ", null, 10))
                {
                    if (tabela != null)
                    {
                        List<Naklejka> result = new List<Naklejka>();
                        foreach (DataRow row in tabela.Rows)
                        {
                            var n = EncjaZRow(row, bazaProdukcji, bazaMagazyn, bazaKadry);
                            n.Buffor = buffor;
                            result.Add(n);
                        }
                        encje = result.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch
            {
                encje = null;
                return false;

            }
        }

        /// <summary>
        /// Deletes the row with this Id. Success is judged only by the query helper returning a
        /// non-null table, and the number of deleted rows is not checked. Any in-memory instance
        /// keeps its Id, and a later Zapisz on it updates no row.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        DELETE FROM _produkcjaGT_Naklejka
                        WHERE Id = @id", new SqlParameter[] {
                                new SqlParameter("@id", id),
                        }, 10))
                {
                    if (tabela != null)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates the label table on the given connection inside a Serializable transaction. Id is
        /// an IDENTITY primary key, and this is the key Zapisz reads back after an insert. Ilosc is
        /// stored as decimal(16,4). Running it against a database that already has the table
        /// returns false, because the exception is caught.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();
                // In the created table, only DataUtworzenia, Status, Rodzaj, FlagaDrukowania and
                // Ilosc are NOT NULL. Every relation column accepts NULL, which is what Zapisz
                // writes for an unresolved production-side relation.
                if (SQL.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_Naklejka](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [DataUtworzenia] [datetime] NOT NULL,
                            [Status] [int] NOT NULL,
                            [Rodzaj] [int] NOT NULL,
                            [FlagaDrukowania] [int] NOT NULL,
                            [DataWydruku] [datetime] NULL,
                            [StacjaRoboczaWydruku_Id] [int] NULL,
                            [Uwagi] [nvarchar](max) NULL,
                            [Id_tw] [int] NULL,
                            [Ilosc] [decimal](16, 4) NOT NULL,
                            [KodDostawy] [nvarchar](max) NULL,
                            [Zlecenie_Id] [int] NULL,
                            [PozycjaZlecenia_Id] [int] NULL,
                            [Przydzial_Id] [int] NULL,
                            [Produkcja_Id] [int] NULL,
                            [NormaProdukcji_Id] [int] NULL,
                            [Paleta_Id] [int] NULL,
                            [Pracownik_Id] [int] NULL,
                            [Stanowisko_Id] [int] NULL,
                            [StacjaRobocza_Id] [int] NULL,
                            [Uzytkownik_Id] [int] NULL,
                            [UzytkownikGT_Id] [int] NULL,
                            [Dokument_Id] [int] NULL,
                            [DokumentNrPelny] [nvarchar](max) NULL,
                            [PozycjaDokumentu_Id] [int] NULL,
                            [DokMagRuch_Id] [int] NULL,
                            [Seria_Id] [int] NULL,
                            [Kontrahent_Id] [int] NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_Naklejka] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]", new SqlParameter[0], false, false)}, System.Data.IsolationLevel.Serializable,"Produkcja", odp)) return true;
                return false;
            }
            catch { return false; }
        }
    }
}
