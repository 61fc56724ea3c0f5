/*
 * Maps rows of _produkcjaGT_Produkcja to objects and back, and offers queries that list results by
 * id, worker, customer, norm, document, assembly, print state or date. EncjaZRow fills only scalar
 * columns and foreign-key ids. Related objects, child lists and custom fields are read lazily on
 * first access, from the attached _Buffor when there is one, else from the three databases given
 * to the constructor. Zapisz inserts or updates the full row and by default then saves the
 * rejects, costs, pallets and custom fields, while the ZapiszTylko methods update narrow groups of
 * columns. Every reader and writer catches exceptions and reports failure as false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using adBaza;
using adWspolne;
using tordeTo;
using tordeTo.Encje;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Production result (a report of work done) in _produkcjaGT_Produkcja: how much of which product
    /// an assignment's worker made and when, its rejects, pallets and costs, the PW/RW documents it
    /// produced, its acceptance and auto-acceptance, its print state and its WMS location data.
    /// </summary>
    public class Produkcja : ILokalizowany
    {
        /// <summary>
        /// The three databases that every lazy read and every instance-level save fall back on;
        /// bazaMagazyn also answers the ERP lookups for goods, documents, warehouses and
        /// assemblies. The constructor fixes them, though Zapisz and the ZapiszTylko methods accept
        /// another production database for a single call.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;
        /// <summary>
        /// Cache fields of the lazy properties below. A null field with a non-zero id means not yet
        /// read. Once filled, the object is reused until the property's setter replaces it, so
        /// changing only the matching id property does not reload it.
        /// </summary>
        private Przydział przydzial;
        private Pracownik pracownik;
        private Uzytkownik brygadzista;
        private Stanowisko stanowisko;
        private Uzytkownik akceptujacy;
        private StacjaRobocza stacjaRobocza;
        private MontazystaZalneTec.Baza.Encje.MontazGT montaz;
        private StacjaRobocza stacjaRoboczaWydruku;
        private Pracownik pracownikRaportujacy;
        private Uzytkownik modyfikujacy;
        private ITowarERP towarGT;
        private IDokumentERP dokumentGTPW;
        private IDokumentERP dokumentGTRW;
        private IDokumentERP dokumentGTRWOdrzuty;
        private Przydział WMS_podPrzydzial;
        private IMagazynERP WMS_magazyn;
        private LokalizacjaWMS WMS_lokalizacjaWMS;
        private ITowarERP WMS_opakowanie;
        private PakowanieWyrobu WMS_sposobPakowania;

        /// <summary>
        /// When set, related objects and custom fields are taken from this shared buffer instead of
        /// querying the database for each entity. EncjaZRow leaves it null; the list readers assign
        /// the buffer they were given to every entity they build.
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// Only stores the dependencies. Every id starts at 0, so a fresh object counts as unsaved
        /// and all its lazy properties return null until ids or objects are assigned.
        /// </summary>
        public Produkcja(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        #region Pola

        /// <summary>
        /// 0 or below means the row does not exist yet: Zapisz inserts, and the child lists and
        /// custom fields skip their reads.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Written to a NOT NULL column exactly as held, so 0 is stored as 0 and not as NULL.
        /// Before writing, Zapisz overwrites it from a cached assignment object when there is one.
        /// </summary>
        public int Przydzial_Id { get; set; }
        /// <summary>
        /// The ids with private setters change only through their object properties or EncjaZRow.
        /// Zapisz writes 0 in any of them as NULL.
        /// </summary>
        public int Pracownik_Id { get; private set; }
        public int Brygadzista_Id { get; private set; }
        public int Stanowisko_Id { get; private set; }
        public int Id_tw { get; set; }
        public decimal Ilosc { get; set; }
        /// <summary>
        /// The date the range queries filter on; Wczytaj_WgIdPracownikaDataFinalizacji treats its
        /// range as half-open.
        /// </summary>
        public DateTime DataFinalizacji { get; set; }
        public string Uwagi { get; set; }
        /// <summary>
        /// ERP document ids; 0 means no document and is written as 0, because these base columns
        /// are NOT NULL.
        /// </summary>
        public int Id_Dok_PW { get; set; }
        public int Id_Dok_RW { get; set; }
        public int Id_Dok_RW_odrzuty { get; set; }
        public int Akceptujacy_Id { get; private set; }
        /// <summary>
        /// Enums here are stored as their int value and cast back without a range check, so an
        /// unknown stored number comes back as an undefined enum value.
        /// </summary>
        public StatusProdukcji StatusProdukcji { get; set; }
        /// <summary>
        /// Written by the full save and by
        /// ZapiszTylkoPracownikDataZakonczeniaUwagaIloscModyfikacja, together with Modyfikujacy_Id
        /// and DataModyfikacji.
        /// </summary>
        public bool Modyfikowana { get; set; }
        /// <summary>
        /// Tested by the date filter of the accepted-results list.
        /// </summary>
        public DateTime DataAkceptacji { get; set; }
        public int StacjaRobocza_Id { get; private set; }
        public int Montaz_Id { get; private set; }
        /// <summary>
        /// Nullable WMS and print values map to NULL in both directions; a null WMS_IloscPozostala
        /// is written as NULL, not 0.
        /// </summary>
        public decimal? WMS_IloscPozostala { get; set; }
        public StatusWMS WMS_Status { get; set; }
        public DateTime? WMS_DataStatusu { get; set; }
        public int WMS_PodPrzydzial_Id { get; set; }
        public int WMS_Magazyn_Id { get; set; }
        public int WMS_LokalizacjaWMS_Id { get; set; }
        public StatusExWMS WMS_StatusEx { get; set; }
        /// <summary>
        /// A null string here, in Uwagi and in UwagaAutoAkceptacji is saved as an empty string.
        /// </summary>
        public string WMS_NrOryginalu { get; set; }
        public int WMS_Opakowanie_Id { get; set; }
        public decimal WMS_IloscOpakowania { get; set; }
        public int WMS_SposobPakowania_Id { get; set; }
        /// <summary>
        /// Wczytaj_WgDrukowania matches this together with StacjaRoboczaWydruku_Id to find results
        /// waiting at one workstation.
        /// </summary>
        public FlagaDrukowania FlagaDrukowania { get; set; }
        /// <summary>
        /// Tested next to DataFinalizacji by Wczytaj_WgDatyFinalizacjiIDruku.
        /// </summary>
        public DateTime? DataWydruku { get; set; }
        public int StacjaRoboczaWydruku_Id { get; private set; }
        /// <summary>
        /// Print quantities, written by the full save and by
        /// ZapiszTylkoFlagaDrukowaniaIStacjaIlosc, but not by ZapiszTylkoFlagaDrukowaniaIStacja.
        /// </summary>
        public decimal IloscNaWydruku { get; set; }
        public decimal IloscNaWydruku2 { get; set; }
        public int PracownikRaportujacy_Id { get; private set; }
        public int Modyfikujacy_Id { get; private set; }
        public DateTime DataModyfikacji { get; set; }
        /// <summary>
        /// Written alone, with its note, by ZapiszTylkoAWP.
        /// </summary>
        public WynikAutoAkceptacji WynikAutoAkceptacji { get; set; }
        public string UwagaAutoAkceptacji { get; set; }
        /// <summary>
        /// Written by the full save and by the edit save, next to Ilosc.
        /// </summary>
        public decimal IloscUszkodzonych { get; set; }

        /// <summary>
        /// Pattern shared by every related-object property below. An id of 0 gives null without any
        /// read. Otherwise the cached object is returned, or read once: from the buffer if one is
        /// attached, else from the databases. Nothing records a failed read, so while the cache
        /// stays null each access queries again. The setter stores the object and copies its Id (0
        /// for null), keeping the pair in step.
        /// </summary>
        public Przydział Przydzial
        {
            get
            {
                if (Przydzial_Id == 0)
                    return null;

                if (przydzial == null)
                {
                    // Whenever a buffer is attached it takes priority over the databases.
                    if (Buffor == null)
                    {
                        // The bool returned by Wczytaj is not checked; only the out value is kept
                        // in the field.
                        Przydział.Wczytaj(out przydzial, bazaProdukcji, bazaMagazyn, bazaKadry, Przydzial_Id, false);
                    }
                    else
                        przydzial = Buffor.GetPrzydzial(Przydzial_Id);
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
        /// The worker who made the output. It has its own cache, separate from
        /// PracownikRaportujacy, even when both ids are equal.
        /// </summary>
        public Pracownik Pracownik
        {
            get
            {
                if (Pracownik_Id == 0)
                    return null;

                if (pracownik == null)
                {
                    if (Buffor == null)
                        Pracownik.Wczytaj(out pracownik, bazaProdukcji, bazaMagazyn, bazaKadry, Pracownik_Id, false);
                    else
                        pracownik = Buffor.GetPracownik(Pracownik_Id);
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
        /// Brygadzista, Akceptujacy and Modyfikujacy are all users, looked up with the same loader
        /// and buffer method under different ids, each with its own cache field.
        /// </summary>
        public Uzytkownik Brygadzista
        {
            get
            {
                if (Brygadzista_Id == 0)
                    return null;

                if (brygadzista == null)
                {
                    if (Buffor == null)
                        Uzytkownik.Wczytaj(out brygadzista, bazaProdukcji, bazaMagazyn, bazaKadry, Brygadzista_Id, false);
                    else
                        brygadzista = Buffor.GetUzytkownik(Brygadzista_Id);
                }
                return brygadzista;
            }
            set
            {
                brygadzista = value;
                Brygadzista_Id = value == null ? 0 : value.Id;
            }
        }
        public Stanowisko Stanowisko
        {
            get
            {
                if (Stanowisko_Id == 0)
                    return null;

                if (stanowisko == null)
                {
                    if (Buffor == null)
                        Stanowisko.Wczytaj(out stanowisko, bazaProdukcji, bazaMagazyn, bazaKadry, Stanowisko_Id, false);
                    else
                        stanowisko = Buffor.GetStanowisko(Stanowisko_Id);
                }
                return stanowisko;
            }
            set
            {
                stanowisko = value;
                Stanowisko_Id = value == null ? 0 : value.Id;
            }
        }
        public Uzytkownik Akceptujacy
        {
            get
            {
                if (Akceptujacy_Id == 0)
                    return null;

                if (akceptujacy == null)
                {
                    if (Buffor == null)
                        Uzytkownik.Wczytaj(out akceptujacy, bazaProdukcji, bazaMagazyn, bazaKadry, Akceptujacy_Id, false);
                    else
                        akceptujacy = Buffor.GetUzytkownik(Akceptujacy_Id);
                }
                return akceptujacy;
            }
            set
            {
                akceptujacy = value;
                Akceptujacy_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// StacjaRobocza and StacjaRoboczaWydruku share the loader but not the cache, so a station
        /// used for both is read twice when no buffer is attached.
        /// </summary>
        public StacjaRobocza StacjaRobocza
        {
            get
            {
                if (StacjaRobocza_Id == 0)
                    return null;

                if (stacjaRobocza == null)
                {
                    if (Buffor == null)
                        StacjaRobocza.Wczytaj(out stacjaRobocza, bazaProdukcji, bazaMagazyn, bazaKadry, StacjaRobocza_Id, false);
                    else
                        stacjaRobocza = Buffor.GetStacjaRobocza(StacjaRobocza_Id);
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
        /// Assemblies are read from the ERP-side database: the direct read passes only bazaMagazyn,
        /// not the production or staff databases. Montaz_Id is written as a number even when 0.
        /// </summary>
        public MontazystaZalneTec.Baza.Encje.MontazGT Montaz
        {
            get
            {
                if (Montaz_Id == 0)
                    return null;

                if (montaz == null)
                {
                    if (Buffor == null)
                    {
                        MontazystaZalneTec.Baza.Encje.MontazGT.Wczytaj(out montaz, bazaMagazyn, Montaz_Id, false);
                    }
                    else
                        montaz = Buffor.GetMontazGT(Montaz_Id);
                }
                return montaz;
            }
            set
            {
                montaz = value;
                Montaz_Id = value == null ? 0 : value.Id;
            }
        }
        public StacjaRobocza StacjaRoboczaWydruku
        {
            get
            {
                if (StacjaRoboczaWydruku_Id == 0)
                    return null;

                if (stacjaRoboczaWydruku == null)
                {
                    if (Buffor == null)
                        StacjaRobocza.Wczytaj(out stacjaRoboczaWydruku, bazaProdukcji, bazaMagazyn, bazaKadry, StacjaRoboczaWydruku_Id, false);
                    else
                        stacjaRoboczaWydruku = Buffor.GetStacjaRobocza(StacjaRoboczaWydruku_Id);
                }
                return stacjaRoboczaWydruku;
            }
            set
            {
                stacjaRoboczaWydruku = value;
                StacjaRoboczaWydruku_Id = value == null ? 0 : value.Id;
            }
        }
        public Pracownik PracownikRaportujacy
        {
            get
            {
                if (PracownikRaportujacy_Id == 0)
                    return null;

                if (pracownikRaportujacy == null)
                {
                    if (Buffor == null)
                        Pracownik.Wczytaj(out pracownikRaportujacy, bazaProdukcji, bazaMagazyn, bazaKadry, PracownikRaportujacy_Id, false);
                    else
                        pracownikRaportujacy = Buffor.GetPracownik(PracownikRaportujacy_Id);
                }
                return pracownikRaportujacy;
            }
            set
            {
                pracownikRaportujacy = value;
                PracownikRaportujacy_Id = value == null ? 0 : value.Id;
            }
        }
        public Uzytkownik Modyfikujacy
        {
            get
            {
                if (Modyfikujacy_Id == 0)
                    return null;

                if (modyfikujacy == null)
                {
                    if (Buffor == null)
                        Uzytkownik.Wczytaj(out modyfikujacy, bazaProdukcji, bazaMagazyn, bazaKadry, Modyfikujacy_Id, false);
                    else
                        modyfikujacy = Buffor.GetUzytkownik(Modyfikujacy_Id);
                }
                return modyfikujacy;
            }
            set
            {
                modyfikujacy = value;
                Modyfikujacy_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Goods come straight from the ERP goods service. The message it returns in komunikat is
        /// discarded, so a failed lookup just leaves the cache null.
        /// </summary>
        public ITowarERP TowarGT
        {
            get
            {
                if (Id_tw == 0)
                    return null;

                if (towarGT == null)
                {
                    if (Buffor == null)
                    {
                        string komunikat;
                        bazaMagazyn.Towary.PobierzTowar(out towarGT, out komunikat, Id_tw);
                    }
                    else
                        towarGT = Buffor.GetTowarGT(Id_tw);
                }
                return towarGT;
            }
            set
            {
                towarGT = value;
                Id_tw = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// The three document properties use the same ERP document call and the same buffer method,
        /// each with its own id and cache.
        /// </summary>
        public IDokumentERP DokumentGTPW
        {
            get
            {
                if (Id_Dok_PW == 0)
                    return null;

                if (dokumentGTPW == null)
                {
                    if (Buffor == null)
                    {
                        string komunikat;
                        bazaMagazyn.Dokumenty.PobierzDokument(out dokumentGTPW, out komunikat, Id_Dok_PW);
                    }
                    else
                        dokumentGTPW = Buffor.GetDokumentGT(Id_Dok_PW);
                }
                return dokumentGTPW;
            }
            set
            {
                dokumentGTPW = value;
                Id_Dok_PW = value == null ? 0 : value.Id;
            }
        }
        public IDokumentERP DokumentGTRW
        {
            get
            {
                if (Id_Dok_RW == 0)
                    return null;

                if (dokumentGTRW == null)
                {
                    if (Buffor == null)
                    {
                        string komunikat;
                        bazaMagazyn.Dokumenty.PobierzDokument(out dokumentGTRW, out komunikat, Id_Dok_RW);
                    }
                    else
                        dokumentGTRW = Buffor.GetDokumentGT(Id_Dok_RW);
                }
                return dokumentGTRW;
            }
            set
            {
                dokumentGTRW = value;
                Id_Dok_RW = value == null ? 0 : value.Id;
            }
        }
        public IDokumentERP DokumentGTRWOdrzuty
        {
            get
            {
                if (Id_Dok_RW_odrzuty == 0)
                    return null;

                if (dokumentGTRWOdrzuty == null)
                {
                    if (Buffor == null)
                    {
                        string komunikat;
                        bazaMagazyn.Dokumenty.PobierzDokument(out dokumentGTRWOdrzuty, out komunikat, Id_Dok_RW_odrzuty);
                    }
                    else
                        dokumentGTRWOdrzuty = Buffor.GetDokumentGT(Id_Dok_RW_odrzuty);
                }
                return dokumentGTRWOdrzuty;
            }
            set
            {
                dokumentGTRWOdrzuty = value;
                Id_Dok_RW_odrzuty = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// A second assignment link used by the WMS data, separate from Przydzial; Zapisz does not
        /// refresh its id from the cached object.
        /// </summary>
        public Przydział WMS_PodPrzydzial
        {
            get
            {
                if (WMS_PodPrzydzial_Id == 0)
                    return null;

                if (WMS_podPrzydzial == null)
                {
                    if (Buffor == null)
                    {
                        Przydział.Wczytaj(out WMS_podPrzydzial, bazaProdukcji, bazaMagazyn, bazaKadry, WMS_PodPrzydzial_Id, false);
                    }
                    else
                        WMS_podPrzydzial = Buffor.GetPrzydzial(WMS_PodPrzydzial_Id);
                }
                return WMS_podPrzydzial;
            }
            set
            {
                WMS_podPrzydzial = value;
                WMS_PodPrzydzial_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// The warehouse of the WMS data, read through the ERP warehouse service.
        /// </summary>
        public IMagazynERP WMS_Magazyn
        {
            get
            {
                if (WMS_Magazyn_Id == 0)
                    return null;

                if (WMS_magazyn == null)
                {
                    if (Buffor == null)
                    {
                        string komunikat;
                        bazaMagazyn.Magazyny.PobierzMagazyn(out WMS_magazyn, out komunikat, WMS_Magazyn_Id);
                    }
                    else
                        WMS_magazyn = Buffor.GetMagazynGT(WMS_Magazyn_Id);
                }
                return WMS_magazyn;
            }
            set
            {
                WMS_magazyn = value;
                WMS_Magazyn_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Location and packing method are production-side entities, read by their own Wczytaj with
        /// all three databases.
        /// </summary>
        public LokalizacjaWMS WMS_LokalizacjaWMS
        {
            get
            {
                if (WMS_LokalizacjaWMS_Id == 0)
                    return null;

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
        /// <summary>
        /// The packaging is a goods item, so it uses the same ERP goods lookup and buffer method as
        /// TowarGT.
        /// </summary>
        public ITowarERP WMS_Opakowanie
        {
            get
            {
                if (WMS_Opakowanie_Id == 0)
                    return null;

                if (WMS_opakowanie == null)
                {
                    if (Buffor == null)
                    {
                        string komunikat;
                        bazaMagazyn.Towary.PobierzTowar(out WMS_opakowanie, out komunikat, WMS_Opakowanie_Id);
                    }
                    else
                        WMS_opakowanie = Buffor.GetTowarGT(WMS_Opakowanie_Id);
                }
                return WMS_opakowanie;
            }
            set
            {
                WMS_opakowanie = value;
                WMS_Opakowanie_Id = value == null ? 0 : value.Id;
            }
        }
        public PakowanieWyrobu WMS_SposobPakowania
        {
            get
            {
                if (WMS_SposobPakowania_Id == 0)
                    return null;

                if (WMS_sposobPakowania == null)
                {
                    if (Buffor == null)
                        PakowanieWyrobu.Wczytaj(out WMS_sposobPakowania, bazaProdukcji, bazaMagazyn, bazaKadry, WMS_SposobPakowania_Id, false);
                    else
                        WMS_sposobPakowania = Buffor.GetPakowanieWyrobu(WMS_SposobPakowania_Id);
                }
                return WMS_sposobPakowania;
            }
            set
            {
                WMS_sposobPakowania = value;
                WMS_SposobPakowania_Id = value == null ? 0 : value.Id;
            }
        }
        private List<OdrzutProdukcji> odrzutyProdukcji;
        /// <summary>
        /// Read on first use for a saved record (Id above 0); a new record starts with no list.
        /// </summary>
        public List<OdrzutProdukcji> OdrzutyProdukcji
        {
            get
            {
                // The getter returns the field right after this call, so the list is whatever the
                // loader assigned through the setter. If it assigns nothing, null comes back and
                // the next access reads again.
                if (odrzutyProdukcji == null && Id > 0)
                    OdrzutProdukcji.WczytajOdrzutyProdukcji(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                return odrzutyProdukcji;
            }
            set { odrzutyProdukcji = value; }
        }
        private List<Paleta> palety;
        /// <summary>
        /// Read on first use for a saved record (Id above 0); a new record starts with no list.
        /// </summary>
        public List<Paleta> Palety
        {
            get
            {
                // ZapiszKaskadowo walks only this field, so pallets that were never read or
                // assigned are left alone on save.
                if (palety == null && Id > 0)
                    Paleta.WczytajPaletyProdukcji(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                return palety;
            }
            set { palety = value; }
        }
        private List<DaneKosztuProdukcji> daneKosztow;
        /// <summary>
        /// Read on first use for a saved record (Id above 0); a new record starts with no list.
        /// </summary>
        public List<DaneKosztuProdukcji> DaneKosztow
        {
            get
            {
                // WczytajKaskadowo does not load costs, so they stay lazy even after a cascading
                // read.
                if (daneKosztow == null && Id > 0)
                    DaneKosztuProdukcji.WczytajKosztyProdukcji(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                return daneKosztow;
            }
            set { daneKosztow = value; }
        }
        private PolaWlasneObiektu polaWlasne;
        /// <summary>
        /// Never returns null: a record with no stored custom fields (or not saved yet) gets an
        /// empty set tied to it.
        /// </summary>
        public PolaWlasneObiektu PolaWlasne
        {
            get
            {
                // Filled once. A set created empty for an unsaved result is kept after the first
                // save, and ZapiszKaskadowo then gives it the new Id.
                if (polaWlasne == null)
                {
                    if (Id > 0)
                    {
                        if (Buffor == null)
                            PolaWlasneObiektu.Wczytaj_WgTypObiektId(out polaWlasne, bazaProdukcji, bazaMagazyn, bazaKadry, TypObiektuEncji.WynikProdukcji, Id);
                        else
                            polaWlasne = Buffor.GetPolaWlasne(TypObiektuEncji.WynikProdukcji, Id);
                    }
                    // Also reached when a saved result has no stored set or its read fails. The
                    // new set's Obiekt_Id is this result's Id at this moment, which is 0 before
                    // the first save.
                    if (polaWlasne == null)
                    {
                        // The new set gets this result's buffer, so its own lookups use the same
                        // cache.
                        polaWlasne = new PolaWlasneObiektu(bazaProdukcji, bazaMagazyn, bazaKadry, Buffor);
                        polaWlasne.Obiekt_Id = Id;
                        polaWlasne.TypObiektu = TypObiektuEncji.WynikProdukcji;
                    }
                }
                return polaWlasne;
            }
        }

        /// <summary>
        /// Reading PolaWlasne creates the set if needed, so after this call a set exists and the
        /// next cascading save writes it. odswiez and serie are handed on unchanged.
        /// </summary>
        public void PrzeliczPolaWlasne(PolaWlasne _polaWlasne, bool odswiez, bool serie)
        {
            if (PolaWlasne != null)
                PolaWlasne.PrzeliczWartosci(_polaWlasne, this, odswiez, serie);
        }

        /// <summary>
        /// Reads the id only, so unlike Przydzial it never triggers a load.
        /// </summary>
        public int IdPrzydzial { get { return Przydzial_Id; } }

        #region ILokalizowany

        /// <summary>
        /// These members expose this result to the WMS code under common names; most are plain
        /// aliases of the fields above.
        /// </summary>
        public int WMS_IdObiektu => Id;
        public RodzajObiektuWMS WMS_RodzajObiektu => RodzajObiektuWMS.WynikProdukcji;
        public decimal WMS_IloscPoczatkowa => Ilosc;
        public int WMS_TowarId => Id_tw;
        public ITowarERP WMS_Towar => TowarGT;
        /// <summary>
        /// Reading this loads the assignment and its order position if they are not cached. A
        /// missing link at either step gives an empty string rather than null.
        /// </summary>
        public string WMS_KodDostawy => Przydzial == null || Przydzial.PozycjaZlecenia == null ? "" : Przydzial.PozycjaZlecenia.KodDostawy;
        public DateTime WMS_DataUtworzenia => DataFinalizacji;
        /// <summary>
        /// Walks assignment, position and order; the first missing link gives an empty string.
        /// </summary>
        public string WMS_PochodzenieNazwa => Przydzial == null || Przydzial.PozycjaZlecenia == null || Przydzial.PozycjaZlecenia.Zlecenie == null ? "" : Przydzial.PozycjaZlecenia.Zlecenie.Nazwa;

        #endregion

        #endregion

        /// <summary>
        /// The prefix lets rows of joined queries with prefixed column names be read.
        /// </summary>
        public static Produkcja EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            // Uses the constructor without a buffer, so rows read here load related objects
            // straight from the databases unless the caller sets Buffor afterwards.
            Produkcja encja = new Produkcja(bazaProdukcji, bazaMagazyn, bazaKadry);

            // Every column is looked up by its prefixed name, and DataRow throws for a column it
            // lacks, so a query must return the full set of columns.
            encja.Id = dr[prefix + "Id"].NaInt2();
            encja.Przydzial_Id = dr[prefix + "Przydzial_Id"].NaInt2();
            // The private-set ids can be assigned here because this factory is inside the class.
            encja.Pracownik_Id = dr[prefix + "Pracownik_Id"].NaInt2();
            encja.Brygadzista_Id = dr[prefix + "Brygadzista_Id"].NaInt2();
            encja.Stanowisko_Id = dr[prefix + "Stanowisko_Id"].NaInt2();
            encja.Id_tw = dr[prefix + "Id_tw"].NaInt2();
            encja.Ilosc = dr[prefix + "Ilosc"].NaDecimal2();
            encja.DataFinalizacji = dr[prefix + "DataFinalizacji"].NaDate2();
            encja.Uwagi = dr[prefix + "Uwagi"].NaString2();
            encja.Id_Dok_PW = dr[prefix + "Id_Dok_PW"].NaInt2();
            encja.Id_Dok_RW = dr[prefix + "Id_Dok_RW"].NaInt2();
            encja.Id_Dok_RW_odrzuty = dr[prefix + "Id_Dok_RW_odrzuty"].NaInt2();
            encja.Akceptujacy_Id = dr[prefix + "Akceptujacy_Id"].NaInt2();
            encja.StatusProdukcji = (StatusProdukcji)dr[prefix + "StatusProdukcji"].NaInt2();
            encja.Modyfikowana = dr[prefix + "Modyfikowana"].NaBoolean2();
            encja.DataAkceptacji = dr[prefix + "DataAkceptacji"].NaDate2();
            encja.StacjaRobocza_Id = dr[prefix + "StacjaRobocza_Id"].NaInt2();
            encja.Montaz_Id = dr[prefix + "Montaz_Id"].NaInt2();
            // WMS_IloscPozostala, WMS_DataStatusu and DataWydruku are read into nullable
            // properties, so a NULL column stays distinct from zero or a default date.
            encja.WMS_IloscPozostala = dr[prefix + "WMS_IloscPozostala"].NaDecimalN();
            encja.WMS_Status = (StatusWMS)dr[prefix + "WMS_Status"].NaInt2();
            encja.WMS_DataStatusu = dr[prefix + "WMS_DataStatusu"].NaDateN();
            encja.WMS_PodPrzydzial_Id = dr[prefix + "WMS_PodPrzydzial_Id"].NaInt2();
            encja.WMS_Magazyn_Id = dr[prefix + "WMS_Magazyn_Id"].NaInt2();
            encja.WMS_LokalizacjaWMS_Id = dr[prefix + "WMS_LokalizacjaWMS_Id"].NaInt2();
            encja.WMS_StatusEx = (StatusExWMS)dr[prefix + "WMS_StatusEx"].NaInt2();
            encja.WMS_NrOryginalu = dr[prefix + "WMS_NrOryginalu"].NaString2();
            encja.WMS_Opakowanie_Id = dr[prefix + "WMS_Opakowanie_Id"].NaInt2();
            encja.WMS_IloscOpakowania = dr[prefix + "WMS_IloscOpakowania"].NaDecimal2();
            encja.WMS_SposobPakowania_Id = dr[prefix + "WMS_SposobPakowania_Id"].NaInt2();
            encja.FlagaDrukowania = (FlagaDrukowania)dr[prefix + "FlagaDrukowania"].NaInt2();
            encja.DataWydruku = dr[prefix + "DataWydruku"].NaDateN();
            encja.StacjaRoboczaWydruku_Id = dr[prefix + "StacjaRoboczaWydruku_Id"].NaInt2();
            encja.IloscNaWydruku = dr[prefix + "IloscNaWydruku"].NaDecimal2();
            encja.IloscNaWydruku2 = dr[prefix + "IloscNaWydruku2"].NaDecimal2();
            encja.PracownikRaportujacy_Id = dr[prefix + "PracownikRaportujacy_Id"].NaInt2();
            encja.Modyfikujacy_Id = dr[prefix + "Modyfikujacy_Id"].NaInt2();
            encja.DataModyfikacji = dr[prefix + "DataModyfikacji"].NaDate2();
            encja.WynikAutoAkceptacji = (WynikAutoAkceptacji)dr[prefix + "WynikAutoAkceptacji"].NaInt2();
            encja.UwagaAutoAkceptacji = dr[prefix + "UwagaAutoAkceptacji"].NaString2();
            encja.IloscUszkodzonych = dr[prefix + "IloscUszkodzonych"].NaDecimal2();

            return encja;
        }

        /// <summary>
        /// Id 0 (or -1, a result made in memory, e.g. by splitting) inserts and takes the new identity
        /// into Id; any other Id updates that row. The linked assignment's Id is taken as it is now
        /// (it may have been saved after the link was made). A passed database replaces the one
        /// held by the object. Any exception gives false. By default the rejects, costs and pallets
        /// go with it: the callers that want the row alone pass false.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = true)
        {
            try
            {
                // Receives the identity of an inserted row from Transakcja; only the insert branch
                // reads it.
                Odpowiedz odp = new Odpowiedz();
                // Only a cached assignment is consulted. If none was ever read or assigned,
                // Przydzial_Id is written as it stands; if one is cached, a Przydzial_Id changed
                // directly is overwritten here.
                if (przydzial != null) Przydzial_Id = przydzial.Id;

                if (Id <= 0)
                {
                    // Both branches map parameters the same way. Nullable foreign keys (worker,
                    // brigade leader, station, acceptor, WMS links, packaging, print station,
                    // reporter, modifier) turn 0 into NULL. Przydzial_Id, Id_tw, the three
                    // document ids and Montaz_Id, which are NOT NULL in the base table, are
                    // written as numbers even when 0. Null strings become empty; nullable dates
                    // and quantities become NULL. Keep both lists and ZapiszTylko's in step when
                    // adding a column.
                    if (((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"INSERT INTO _produkcjaGT_Produkcja (
                                  Przydzial_Id
                                  ,Pracownik_Id
                                  ,Brygadzista_Id
                                  ,Stanowisko_Id
                                  ,Id_tw
                                  ,Ilosc
                                  ,DataFinalizacji
                                  ,Uwagi
                                  ,Id_Dok_PW
                                  ,Id_Dok_RW
                                  ,Id_Dok_RW_odrzuty
                                  ,Akceptujacy_Id
                                  ,StatusProdukcji
                                  ,Modyfikowana
                                  ,DataAkceptacji
                                  ,StacjaRobocza_Id
                                  ,Montaz_Id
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
                                  ,FlagaDrukowania
                                  ,DataWydruku
                                  ,StacjaRoboczaWydruku_Id
                                  ,IloscNaWydruku
                                  ,IloscNaWydruku2
                                  ,PracownikRaportujacy_Id
                                  ,Modyfikujacy_Id
                                  ,DataModyfikacji
                                  ,WynikAutoAkceptacji
                                  ,UwagaAutoAkceptacji
                                  ,IloscUszkodzonych
                            ) VALUES (
                                  @Przydzial_Id
                                  ,@Pracownik_Id
                                  ,@Brygadzista_Id
                                  ,@Stanowisko_Id
                                  ,@Id_tw
                                  ,@Ilosc
                                  ,@DataFinalizacji
                                  ,@Uwagi
                                  ,@Id_Dok_PW
                                  ,@Id_Dok_RW
                                  ,@Id_Dok_RW_odrzuty
                                  ,@Akceptujacy_Id
                                  ,@StatusProdukcji
                                  ,@Modyfikowana
                                  ,@DataAkceptacji
                                  ,@StacjaRobocza_Id
                                  ,@Montaz_Id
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
                                  ,@FlagaDrukowania
                                  ,@DataWydruku
                                  ,@StacjaRoboczaWydruku_Id
                                  ,@IloscNaWydruku
                                  ,@IloscNaWydruku2
                                  ,@PracownikRaportujacy_Id
                                  ,@Modyfikujacy_Id
                                  ,@DataModyfikacji
                                  ,@WynikAutoAkceptacji
                                  ,@UwagaAutoAkceptacji
                                  ,@IloscUszkodzonych
                            )", new SqlParameter[] {
                                new SqlParameter("@Przydzial_Id", Przydzial_Id)
                                ,new SqlParameter("@Pracownik_Id", Pracownik_Id == 0 ? DBNull.Value : (object)Pracownik_Id)
                                ,new SqlParameter("@Brygadzista_Id", Brygadzista_Id == 0 ? DBNull.Value : (object)Brygadzista_Id)
                                ,new SqlParameter("@Stanowisko_Id", Stanowisko_Id == 0 ? DBNull.Value : (object)Stanowisko_Id)
                                ,new SqlParameter("@Id_tw", Id_tw)
                                ,new SqlParameter("@Ilosc", Ilosc)
                                ,new SqlParameter("@DataFinalizacji", DataFinalizacji)
                                ,new SqlParameter("@Uwagi", Uwagi == null ? "" : Uwagi)
                                ,new SqlParameter("@Id_Dok_PW", Id_Dok_PW)
                                ,new SqlParameter("@Id_Dok_RW", Id_Dok_RW)
                                ,new SqlParameter("@Id_Dok_RW_odrzuty", Id_Dok_RW_odrzuty)
                                ,new SqlParameter("@Akceptujacy_Id", Akceptujacy_Id == 0 ? DBNull.Value : (object)Akceptujacy_Id)
                                ,new SqlParameter("@StatusProdukcji", (int)StatusProdukcji)
                                ,new SqlParameter("@Modyfikowana", Modyfikowana)
                                ,new SqlParameter("@DataAkceptacji", DataAkceptacji)
                                ,new SqlParameter("@StacjaRobocza_Id", StacjaRobocza_Id == 0 ? DBNull.Value : (object)StacjaRobocza_Id)
                                ,new SqlParameter("@Montaz_Id", Montaz_Id)
                                ,new SqlParameter("@WMS_IloscPozostala", WMS_IloscPozostala == null ? DBNull.Value : (object)WMS_IloscPozostala.Value)
                                ,new SqlParameter("@WMS_Status", (int)WMS_Status)
                                ,new SqlParameter("@WMS_DataStatusu", WMS_DataStatusu == null ? DBNull.Value : (object)WMS_DataStatusu.Value)
                                ,new SqlParameter("@WMS_PodPrzydzial_Id", WMS_PodPrzydzial_Id == 0 ? DBNull.Value : (object)WMS_PodPrzydzial_Id)
                                ,new SqlParameter("@WMS_Magazyn_Id", WMS_Magazyn_Id == 0 ? DBNull.Value : (object)WMS_Magazyn_Id)
                                ,new SqlParameter("@WMS_LokalizacjaWMS_Id", WMS_LokalizacjaWMS_Id == 0 ? DBNull.Value : (object)WMS_LokalizacjaWMS_Id)
                                ,new SqlParameter("@WMS_StatusEx", (int)WMS_StatusEx)
                                ,new SqlParameter("@WMS_NrOryginalu", WMS_NrOryginalu == null ? "" : WMS_NrOryginalu)
                                ,new SqlParameter("@WMS_Opakowanie_Id", WMS_Opakowanie_Id == 0 ? DBNull.Value : (object)WMS_Opakowanie_Id)
                                ,new SqlParameter("@WMS_IloscOpakowania", WMS_IloscOpakowania)
                                ,new SqlParameter("@WMS_SposobPakowania_Id", WMS_SposobPakowania_Id == 0 ? DBNull.Value : (object)WMS_SposobPakowania_Id)
                                ,new SqlParameter("@FlagaDrukowania", (int)FlagaDrukowania)
                                ,new SqlParameter("@DataWydruku", DataWydruku == null ? DBNull.Value : (object)DataWydruku.Value)
                                ,new SqlParameter("@StacjaRoboczaWydruku_Id", StacjaRoboczaWydruku_Id == 0 ? DBNull.Value : (object)StacjaRoboczaWydruku_Id)
                                ,new SqlParameter("@IloscNaWydruku", IloscNaWydruku)
                                ,new SqlParameter("@IloscNaWydruku2", IloscNaWydruku2)
                                ,new SqlParameter("@PracownikRaportujacy_Id", PracownikRaportujacy_Id == 0 ? DBNull.Value : (object)PracownikRaportujacy_Id)
                                ,new SqlParameter("@Modyfikujacy_Id", Modyfikujacy_Id == 0 ? DBNull.Value : (object)Modyfikujacy_Id)
                                ,new SqlParameter("@DataModyfikacji", DataModyfikacji)
                                ,new SqlParameter("@WynikAutoAkceptacji", (int)WynikAutoAkceptacji)
                                ,new SqlParameter("@UwagaAutoAkceptacji", UwagaAutoAkceptacji == null ? "" : UwagaAutoAkceptacji)
                                ,new SqlParameter("@IloscUszkodzonych", IloscUszkodzonych)
                            }, false, true)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // Id must be set before the cascade, because each child takes this result
                        // as its parent and needs the new key.
                        Id = odp.id;
                    }
                    else
                        return false;
                }
                else
                {
                    // Updates every column by Id under serializable isolation; an Id with no row
                    // changes nothing.
                    if (!((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"UPDATE _produkcjaGT_Produkcja
                                SET Przydzial_Id = @Przydzial_Id
                                    ,Pracownik_Id = @Pracownik_Id
                                    ,Brygadzista_Id = @Brygadzista_Id
                                    ,Stanowisko_Id = @Stanowisko_Id
                                    ,Id_tw = @Id_tw
                                    ,Ilosc = @Ilosc
                                    ,DataFinalizacji = @DataFinalizacji
                                    ,Uwagi = @Uwagi
                                    ,Id_Dok_PW = @Id_Dok_PW
                                    ,Id_Dok_RW = @Id_Dok_RW
                                    ,Id_Dok_RW_odrzuty = @Id_Dok_RW_odrzuty
                                    ,Akceptujacy_Id = @Akceptujacy_Id
                                    ,StatusProdukcji = @StatusProdukcji
                                    ,Modyfikowana = @Modyfikowana
                                    ,DataAkceptacji = @DataAkceptacji
                                    ,StacjaRobocza_Id = @StacjaRobocza_Id
                                    ,Montaz_Id = @Montaz_Id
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
                                    ,FlagaDrukowania = @FlagaDrukowania
                                    ,DataWydruku = @DataWydruku
                                    ,StacjaRoboczaWydruku_Id = @StacjaRoboczaWydruku_Id
                                    ,IloscNaWydruku = @IloscNaWydruku
                                    ,IloscNaWydruku2 = @IloscNaWydruku2
                                    ,PracownikRaportujacy_Id = @PracownikRaportujacy_Id
                                    ,Modyfikujacy_Id = @Modyfikujacy_Id
                                    ,DataModyfikacji = @DataModyfikacji
                                    ,WynikAutoAkceptacji = @WynikAutoAkceptacji
                                    ,UwagaAutoAkceptacji = @UwagaAutoAkceptacji
                                    ,IloscUszkodzonych = @IloscUszkodzonych
                                WHERE Id = @Id", new SqlParameter[] {
                                new SqlParameter("@Id", Id)
                                ,new SqlParameter("@Przydzial_Id", Przydzial_Id)
                                ,new SqlParameter("@Pracownik_Id", Pracownik_Id == 0 ? DBNull.Value : (object)Pracownik_Id)
                                ,new SqlParameter("@Brygadzista_Id", Brygadzista_Id == 0 ? DBNull.Value : (object)Brygadzista_Id)
                                ,new SqlParameter("@Stanowisko_Id", Stanowisko_Id == 0 ? DBNull.Value : (object)Stanowisko_Id)
                                ,new SqlParameter("@Id_tw", Id_tw)
                                ,new SqlParameter("@Ilosc", Ilosc)
                                ,new SqlParameter("@DataFinalizacji", DataFinalizacji)
                                ,new SqlParameter("@Uwagi", Uwagi == null ? "" : Uwagi)
                                ,new SqlParameter("@Id_Dok_PW", Id_Dok_PW)
                                ,new SqlParameter("@Id_Dok_RW", Id_Dok_RW)
                                ,new SqlParameter("@Id_Dok_RW_odrzuty", Id_Dok_RW_odrzuty)
                                ,new SqlParameter("@Akceptujacy_Id", Akceptujacy_Id == 0 ? DBNull.Value : (object)Akceptujacy_Id)
                                ,new SqlParameter("@StatusProdukcji", (int)StatusProdukcji)
                                ,new SqlParameter("@Modyfikowana", Modyfikowana)
                                ,new SqlParameter("@DataAkceptacji", DataAkceptacji)
                                ,new SqlParameter("@StacjaRobocza_Id", StacjaRobocza_Id == 0 ? DBNull.Value : (object)StacjaRobocza_Id)
                                ,new SqlParameter("@Montaz_Id", Montaz_Id)
                                ,new SqlParameter("@WMS_IloscPozostala", WMS_IloscPozostala == null ? DBNull.Value : (object)WMS_IloscPozostala.Value)
                                ,new SqlParameter("@WMS_Status", (int)WMS_Status)
                                ,new SqlParameter("@WMS_DataStatusu", WMS_DataStatusu == null ? DBNull.Value : (object)WMS_DataStatusu.Value)
                                ,new SqlParameter("@WMS_PodPrzydzial_Id", WMS_PodPrzydzial_Id == 0 ? DBNull.Value : (object)WMS_PodPrzydzial_Id)
                                ,new SqlParameter("@WMS_Magazyn_Id", WMS_Magazyn_Id == 0 ? DBNull.Value : (object)WMS_Magazyn_Id)
                                ,new SqlParameter("@WMS_LokalizacjaWMS_Id", WMS_LokalizacjaWMS_Id == 0 ? DBNull.Value : (object)WMS_LokalizacjaWMS_Id)
                                ,new SqlParameter("@WMS_StatusEx", (int)WMS_StatusEx)
                                ,new SqlParameter("@WMS_NrOryginalu", WMS_NrOryginalu == null ? "" : WMS_NrOryginalu)
                                ,new SqlParameter("@WMS_Opakowanie_Id", WMS_Opakowanie_Id == 0 ? DBNull.Value : (object)WMS_Opakowanie_Id)
                                ,new SqlParameter("@WMS_IloscOpakowania", WMS_IloscOpakowania)
                                ,new SqlParameter("@WMS_SposobPakowania_Id", WMS_SposobPakowania_Id == 0 ? DBNull.Value : (object)WMS_SposobPakowania_Id)
                                ,new SqlParameter("@FlagaDrukowania", (int)FlagaDrukowania)
                                ,new SqlParameter("@DataWydruku", DataWydruku == null ? DBNull.Value : (object)DataWydruku.Value)
                                ,new SqlParameter("@StacjaRoboczaWydruku_Id", StacjaRoboczaWydruku_Id == 0 ? DBNull.Value : (object)StacjaRoboczaWydruku_Id)
                                ,new SqlParameter("@IloscNaWydruku", IloscNaWydruku)
                                ,new SqlParameter("@IloscNaWydruku2", IloscNaWydruku2)
                                ,new SqlParameter("@PracownikRaportujacy_Id", PracownikRaportujacy_Id == 0 ? DBNull.Value : (object)PracownikRaportujacy_Id)
                                ,new SqlParameter("@Modyfikujacy_Id", Modyfikujacy_Id == 0 ? DBNull.Value : (object)Modyfikujacy_Id)
                                ,new SqlParameter("@DataModyfikacji", DataModyfikacji)
                                ,new SqlParameter("@WynikAutoAkceptacji", (int)WynikAutoAkceptacji)
                                ,new SqlParameter("@UwagaAutoAkceptacji", UwagaAutoAkceptacji == null ? "" : UwagaAutoAkceptacji)
                                ,new SqlParameter("@IloscUszkodzonych", IloscUszkodzonych)
                            }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                        return false;
                }

                // Runs only after the row itself succeeded, against the same database. A false
                // from the cascade makes the whole call return false although the row has been
                // written; Id is now positive, so a retry updates instead of inserting again.
                return zapis_kaskadowy ? ZapiszKaskadowo(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji) : true;
            }
            catch
            {
                // Exceptions from anywhere end here, including those from the children's saves;
                // after an insert, Id may already hold the new key.
                return false;
            }
        }

        /// <summary>
        /// Succeeds only when exactly one row matches.
        /// </summary>
        public static bool Wczytaj(out Produkcja encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe = false)
        {
            try
            {
                // A single-row lookup by primary key.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Produkcja
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    // No row, or a failed query that gives null, falls through to the false path.
                    if (dt != null && dt.Rows.Count == 1)
                    {
                        encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                        // A cascading read loads only the rejects; pallets, costs and custom
                        // fields stay lazy.
                        if (wczytywanie_kaskadowe) encja.WczytajKaskadowo();
                        return true;
                    }
                }
            }
            catch
            {
            }

            // Reached after an exception too, so encja is always null when false is returned.
            encja = null;
            return false;
        }

        /// <summary>
        /// Reads the rows of a query; an empty result gives an empty array and true, a failed query
        /// null and false. Each entity gets the passed buffer.
        /// </summary>
        private static bool Wczytaj_Zapytanie(out Produkcja[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string sql, params SqlParameter[] parametry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(sql, parametry, null, null, 30))
                {
                    // A null table is the failure signal; a table with no rows still succeeds.
                    if (dt != null)
                    {
                        List<Produkcja> lista = new List<Produkcja>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            Produkcja e = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // The buffer is assigned after EncjaZRow, which never sets it. With
                            // buffor null, the entities read related objects directly.
                            e.Buffor = buffor;
                            lista.Add(e);
                        }
                        encje = lista.ToArray();
                        return true;
                    }
                }
            }
            catch
            {
            }

            encje = null;
            return false;
        }

        /// <summary>
        /// Ids are sent as parameters, in parts of at most 2000 (the server's parameter limit).
        /// </summary>
        private static bool Wczytaj_WgKolumnaIds(out Produkcja[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string kolumna, int[] ids, string warunek = "")
        {
            // Null ids give an empty array and true, with no query.
            List<Produkcja> wynik = new List<Produkcja>();
            if (ids != null)
                foreach (int[] czesc in ids.Distinct().ToArray().Pagination(2000))
                {
                    // Parameter names restart at @id0 in each part, which works because every part
                    // is its own query.
                    SqlParameter[] parametry = czesc.Select((x, i) => new SqlParameter("@id" + i, x)).ToArray();
                    // kolumna and warunek are inserted into the SQL as text. warunek follows the
                    // closing bracket directly, so it must start with its own AND.
                    if (!Wczytaj_Zapytanie(out Produkcja[] encjeCzesci, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_Produkcja
                        WHERE " + kolumna + " IN (" + String.Join(", ", parametry.Select(p => p.ParameterName)) + ")" + warunek, parametry))
                    {
                        // One failing part discards the results of parts already read.
                        encje = null;
                        return false;
                    }
                    wynik.AddRange(encjeCzesci);
                }
            encje = wynik.ToArray();
            return true;
        }

        public static bool Wczytaj_WgIds(out Produkcja[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] ids)
        {
            // Matches on the primary key, so there is at most one entity per distinct id, with no
            // guaranteed order.
            return Wczytaj_WgKolumnaIds(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, "Id", ids);
        }

        /// <summary>
        /// True when the query ran, whether or not a row with that id existed.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                // Deletes only this row; rejects, pallets, costs and custom fields tied to it are
                // not removed by this call.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        DELETE FROM _produkcjaGT_Produkcja
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    return dt != null;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates the table with its base columns; the columns added later come from the
        /// migrations. On an existing table the statement fails and this returns false.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();

                // Id is IDENTITY(1,1), so every saved row has a positive Id. The Id <= 0 test in
                // Zapisz and the Id > 0 tests of the lazy lists rely on that.
                return SQL.Transakcja(new Zapytanie[] {
                    new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_Produkcja](
                            [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Przydzial_Id] [int] NOT NULL,
                            [Pracownik_Id] [int] NULL,
                            [Brygadzista_Id] [int] NULL,
                            [Stanowisko_Id] [int] NULL,
                            [Id_tw] [int] NOT NULL,
                            [Ilosc] [decimal](16, 4) NOT NULL,
                            [DataFinalizacji] [datetime] NOT NULL,
                            [Uwagi] [nvarchar](max) NULL,
                            [Id_Dok_PW] [int] NOT NULL,
                            [Id_Dok_RW] [int] NOT NULL,
                            [Id_Dok_RW_odrzuty] [int] NOT NULL,
                            [Akceptujacy_Id] [int] NULL,
                            [StatusProdukcji] [int] NOT NULL,
                            [Modyfikowana] [bit] NOT NULL,
                            [DataAkceptacji] [datetime] NOT NULL,
                            [StacjaRobocza_Id] [int] NULL,
                            [Montaz_Id] [int] NOT NULL,
                            CONSTRAINT [PK_dbo._produkcjaGT_Produkcja] PRIMARY KEY CLUSTERED
                        (
                            [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]", new SqlParameter[0], false, false)
                }, System.Data.IsolationLevel.Serializable, "Produkcja", odp);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Saves the rejects (deleting those marked doUsuniecia), the cost data, the pallets and the
        /// custom fields with this result as their parent.
        /// </summary>
        private bool ZapiszKaskadowo(BazaProdukcji baza)
        {
            // Each child's result is ANDed in without stopping, so every child is attempted even
            // after one fails, and true comes back only when all succeeded.
            bool wynik = true;
            // Only lists already read or assigned are walked; a list never touched stays null and
            // its rows are left as they are.
            if (odrzutyProdukcji != null)
                foreach (var o in odrzutyProdukcji)
                {
                    if (o.doUsuniecia)
                    {
                        // A reject marked for deletion that was never saved (Id 0) is skipped.
                        // Deleted rejects stay in the list with their flag, so a later save tries
                        // to delete them again.
                        if (o.Id != 0) wynik &= OdrzutProdukcji.Usun(baza, o.Id);
                        continue;
                    }
                    // The parent is set on every save, so children of a result inserted just now
                    // pick up its new Id.
                    o.Produkcja = this;
                    wynik &= o.Zapisz(baza);
                }
            if (daneKosztow != null)
                foreach (var d in daneKosztow)
                {
                    d.Produkcja = this;
                    wynik &= d.Zapisz(baza);
                }
            // The output pallets the task made (F_KonczenieProdukcji hands them over) belong to this result.
            if (palety != null)
                foreach (var p in palety)
                {
                    p.Produkcja = this;
                    wynik &= p.Zapisz(baza);
                }
            if (polaWlasne != null)
            {
                // Needed because a set created before the first save carries Obiekt_Id 0.
                polaWlasne.Obiekt_Id = Id;
                polaWlasne.TypObiektu = TypObiektuEncji.WynikProdukcji;
                wynik &= polaWlasne.Zapisz(baza, true);
            }
            return wynik;
        }

        /// <summary>
        /// Loads the rejects whether or not the list is already set, bypassing the lazy check in
        /// OdrzutyProdukcji.
        /// </summary>
        private void WczytajKaskadowo()
        {
            OdrzutProdukcji.WczytajOdrzutyProdukcji(this, bazaProdukcji, bazaMagazyn, bazaKadry);
        }

        private bool ZapiszTylko(BazaProdukcji _bazaProdukcji, string kolumny, params SqlParameter[] parametry)
        {
            try
            {
                return ((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                    new Zapytanie(@"UPDATE _produkcjaGT_Produkcja
                                SET " + kolumny + @"
                                WHERE Id = @Id", parametry.Concat(new[] { new SqlParameter("@Id", Id) }).ToArray(), false, false)
                }, System.Data.IsolationLevel.Serializable, "Produkcja", new Odpowiedz());
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes only the auto-acceptance result and note.
        /// </summary>
        public bool ZapiszTylkoAWP(BazaProdukcji _bazaProdukcji = null)
        {
            // Leaves every other column as stored, so other unsaved edits on this object are not
            // written.
            return ZapiszTylko(_bazaProdukcji, "WynikAutoAkceptacji = @WynikAutoAkceptacji, UwagaAutoAkceptacji = @UwagaAutoAkceptacji",
                new SqlParameter("@WynikAutoAkceptacji", (int)WynikAutoAkceptacji),
                new SqlParameter("@UwagaAutoAkceptacji", UwagaAutoAkceptacji == null ? "" : UwagaAutoAkceptacji));
        }

        public bool ZapiszTylkoDaneWMS(BazaProdukcji _bazaProdukcji = null)
        {
            // Writes the WMS group with the same null rules as Zapisz: zero link ids and a null
            // quantity or date become NULL, and a null original number becomes empty.
            return ZapiszTylko(_bazaProdukcji, @"WMS_IloscPozostala = @WMS_IloscPozostala, WMS_Status = @WMS_Status, WMS_DataStatusu = @WMS_DataStatusu,
                                    WMS_PodPrzydzial_Id = @WMS_PodPrzydzial_Id, WMS_Magazyn_Id = @WMS_Magazyn_Id, WMS_LokalizacjaWMS_Id = @WMS_LokalizacjaWMS_Id,
                                    WMS_StatusEx = @WMS_StatusEx, WMS_NrOryginalu = @WMS_NrOryginalu, WMS_Opakowanie_Id = @WMS_Opakowanie_Id,
                                    WMS_IloscOpakowania = @WMS_IloscOpakowania, WMS_SposobPakowania_Id = @WMS_SposobPakowania_Id",
                new SqlParameter("@WMS_IloscPozostala", WMS_IloscPozostala == null ? DBNull.Value : (object)WMS_IloscPozostala.Value),
                new SqlParameter("@WMS_Status", (int)WMS_Status),
                new SqlParameter("@WMS_DataStatusu", WMS_DataStatusu == null ? DBNull.Value : (object)WMS_DataStatusu.Value),
                new SqlParameter("@WMS_PodPrzydzial_Id", WMS_PodPrzydzial_Id == 0 ? DBNull.Value : (object)WMS_PodPrzydzial_Id),
                new SqlParameter("@WMS_Magazyn_Id", WMS_Magazyn_Id == 0 ? DBNull.Value : (object)WMS_Magazyn_Id),
                new SqlParameter("@WMS_LokalizacjaWMS_Id", WMS_LokalizacjaWMS_Id == 0 ? DBNull.Value : (object)WMS_LokalizacjaWMS_Id),
                new SqlParameter("@WMS_StatusEx", (int)WMS_StatusEx),
                new SqlParameter("@WMS_NrOryginalu", WMS_NrOryginalu == null ? "" : WMS_NrOryginalu),
                new SqlParameter("@WMS_Opakowanie_Id", WMS_Opakowanie_Id == 0 ? DBNull.Value : (object)WMS_Opakowanie_Id),
                new SqlParameter("@WMS_IloscOpakowania", WMS_IloscOpakowania),
                new SqlParameter("@WMS_SposobPakowania_Id", WMS_SposobPakowania_Id == 0 ? DBNull.Value : (object)WMS_SposobPakowania_Id));
        }

        public bool ZapiszTylkoFlagaDrukowaniaIStacja(BazaProdukcji _bazaProdukcji = null)
        {
            // Sets the print flag, time and station without touching the print quantities.
            return ZapiszTylko(_bazaProdukcji, "FlagaDrukowania = @FlagaDrukowania, DataWydruku = @DataWydruku, StacjaRoboczaWydruku_Id = @StacjaRoboczaWydruku_Id",
                new SqlParameter("@FlagaDrukowania", (int)FlagaDrukowania),
                new SqlParameter("@DataWydruku", DataWydruku == null ? DBNull.Value : (object)DataWydruku.Value),
                new SqlParameter("@StacjaRoboczaWydruku_Id", StacjaRoboczaWydruku_Id == 0 ? DBNull.Value : (object)StacjaRoboczaWydruku_Id));
        }

        public bool ZapiszTylkoFlagaDrukowaniaIStacjaIlosc(BazaProdukcji _bazaProdukcji = null)
        {
            // The same as ZapiszTylkoFlagaDrukowaniaIStacja, plus both print quantities.
            return ZapiszTylko(_bazaProdukcji, "FlagaDrukowania = @FlagaDrukowania, DataWydruku = @DataWydruku, StacjaRoboczaWydruku_Id = @StacjaRoboczaWydruku_Id, IloscNaWydruku = @IloscNaWydruku, IloscNaWydruku2 = @IloscNaWydruku2",
                new SqlParameter("@FlagaDrukowania", (int)FlagaDrukowania),
                new SqlParameter("@DataWydruku", DataWydruku == null ? DBNull.Value : (object)DataWydruku.Value),
                new SqlParameter("@StacjaRoboczaWydruku_Id", StacjaRoboczaWydruku_Id == 0 ? DBNull.Value : (object)StacjaRoboczaWydruku_Id),
                new SqlParameter("@IloscNaWydruku", IloscNaWydruku),
                new SqlParameter("@IloscNaWydruku2", IloscNaWydruku2));
        }

        public bool ZapiszTylkoPracownikDataZakonczeniaUwagaIloscModyfikacja(BazaProdukcji _bazaProdukcji = null)
        {
            // Saves the fields that an edit of a reported result changes, with the editor and
            // time. Status, documents, assignment and children are not written.
            return ZapiszTylko(_bazaProdukcji, "Pracownik_Id = @Pracownik_Id, DataFinalizacji = @DataFinalizacji, Uwagi = @Uwagi, Ilosc = @Ilosc, IloscUszkodzonych = @IloscUszkodzonych, Modyfikowana = @Modyfikowana, Modyfikujacy_Id = @Modyfikujacy_Id, DataModyfikacji = @DataModyfikacji",
                new SqlParameter("@Pracownik_Id", Pracownik_Id == 0 ? DBNull.Value : (object)Pracownik_Id),
                new SqlParameter("@DataFinalizacji", DataFinalizacji),
                new SqlParameter("@Uwagi", Uwagi == null ? "" : Uwagi),
                new SqlParameter("@Ilosc", Ilosc),
                new SqlParameter("@IloscUszkodzonych", IloscUszkodzonych),
                new SqlParameter("@Modyfikowana", Modyfikowana),
                new SqlParameter("@Modyfikujacy_Id", Modyfikujacy_Id == 0 ? DBNull.Value : (object)Modyfikujacy_Id),
                new SqlParameter("@DataModyfikacji", DataModyfikacji));
        }

        public static bool Wczytaj_Wszystkie(out Produkcja[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor = null)
        {
            // Every row, with no filter; the buffer goes to each entity.
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_Produkcja");
        }

        /// <summary>
        /// The result booked for an assembly; null (and true) when there is none.
        /// </summary>
        public static bool Wczytaj_WgMontazu(out Produkcja encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int montazId)
        {
            encja = null;
            // encja is cleared first, so a failed query also leaves it null.
            if (!Wczytaj_Zapytanie(out Produkcja[] encje, bazaProdukcji, bazaMagazyn, bazaKadry, null, @"
                        SELECT *
                        FROM _produkcjaGT_Produkcja
                        WHERE Montaz_Id = @Montaz_Id
                        ORDER BY Id", new SqlParameter("@Montaz_Id", montazId)))
                return false;
            // With several results for one assembly, the one with the lowest Id wins because of
            // ORDER BY Id. Entities read here get no buffer.
            encja = encje.FirstOrDefault();
            return true;
        }

        /// <summary>
        /// Results of one worker (all when idPracownika is null) finalised in [od, do).
        /// </summary>
        public static bool Wczytaj_WgIdPracownikaDataFinalizacji(out Produkcja[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int? idPracownika, DateTime od, DateTime @do, _Buffor buffor)
        {
            List<SqlParameter> parametry = new List<SqlParameter> { new SqlParameter("@Od", od), new SqlParameter("@Do", @do) };
            // Half-open range: a result finalised exactly at do is left out, so back-to-back
            // ranges such as one midnight to the next never count a result twice.
            string warunek = "DataFinalizacji >= @Od AND DataFinalizacji < @Do";
            if (idPracownika.HasValue)
            {
                warunek += " AND Pracownik_Id = @Pracownik_Id";
                parametry.Add(new SqlParameter("@Pracownik_Id", idPracownika.Value));
            }
            // This overload joins no worker table, so it cannot filter on worker activity.
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_Produkcja
                        WHERE " + warunek, parametry.ToArray());
        }

        /// <summary>
        /// Results of one worker (all when idPracownika is null) finalised in the filter's range;
        /// wszyscy 1 keeps active workers, 2 inactive ones. Appended to encje.
        /// </summary>
        public static bool Wczytaj_WgIdPracownikaDataFinalizacji(ref Produkcja[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int? idPracownika, int wszyscy, adKontrolki.GridScheme.adFiltrDaty filtr_daty, _Buffor buffor)
        {
            SqlParameter[] prm;
            List<SqlParameter> parametry = new List<SqlParameter>();
            // Columns carry the q alias because the worker table is joined.
            string warunek = filtr_daty.WarunekSQLZakresieDat(out prm, "q.DataFinalizacji", "DataFinalizacji");
            // When prm is null, no date parameters are added.
            if (prm != null) parametry.AddRange(prm);
            if (idPracownika.HasValue)
            {
                warunek += " AND q.Pracownik_Id = @Pracownik_Id";
                parametry.Add(new SqlParameter("@Pracownik_Id", idPracownika.Value));
            }
            // Because of the LEFT JOIN, results with no worker row pass when wszyscy is neither 1
            // nor 2. Under either activity filter they drop out, because p.Aktywny is then NULL.
            if (wszyscy == 1) warunek += " AND p.Aktywny = 1";
            if (wszyscy == 2) warunek += " AND p.Aktywny = 0";
            if (Wczytaj_Zapytanie(out Produkcja[] wynik, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT q.*
                        FROM _produkcjaGT_Produkcja q
                        LEFT OUTER JOIN _produkcjaGT_Pracownik p ON p.Id = q.Pracownik_Id
                        WHERE " + warunek, parametry.ToArray()))
            {
                // Appends instead of replacing, and a null encje counts as empty. On failure encje
                // is left as it was.
                encje = (encje ?? new Produkcja[0]).Concat(wynik).ToArray();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Results of one worker (all when null; wszyscy 1 active workers, 2 inactive ones)
        /// finalised in the period, only for orders of the given customer when one is given;
        /// with tylkoTestowe only results made by a test norm, with zOdrzutami each result with its
        /// rejects read.
        /// </summary>
        public static bool Wczytaj_WgPracownikaKontrahentZPzOkresu(out Produkcja[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Pracownik pracownik, int wszyscy, IKontrahentERP kontrahent, adKontrolki.GridScheme.adFiltrDaty okres, _Buffor buffor, bool tylkoTestowe = false, bool zOdrzutami = false)
        {
            // Set first, so a failed read leaves null.
            encje = null;
            SqlParameter[] prm;
            List<SqlParameter> parametry = new List<SqlParameter>();
            string warunek = okres.WarunekSQLZakresieDat(out prm, "q.DataFinalizacji", "DataFinalizacji");
            if (prm != null) parametry.AddRange(prm);
            if (pracownik != null)
            {
                warunek += " AND q.Pracownik_Id = @Pracownik_Id";
                parametry.Add(new SqlParameter("@Pracownik_Id", pracownik.Id));
            }
            if (wszyscy == 1) warunek += " AND p.Aktywny = 1";
            // The same activity filter: results with no worker row drop out under 1 or 2.
            if (wszyscy == 2) warunek += " AND p.Aktywny = 0";
            if (kontrahent != null)
            {
                // EXISTS keeps one row per result, where a join could repeat results. The customer
                // is the one on the order reached through the assignment and its order position.
                warunek += @" AND EXISTS (SELECT 1 FROM _produkcjaGT_Przydzial prz
                        INNER JOIN _produkcjaGT_PozycjaZlecenia pz ON pz.Id = prz.PozycjaZlecenia_Id
                        INNER JOIN _produkcjaGT_Zlecenie z ON z.Id = pz.Zlecenie_Id
                        WHERE prz.Id = q.Przydzial_Id AND z.Kontrahent_Id = @Kontrahent_Id)";
                parametry.Add(new SqlParameter("@Kontrahent_Id", kontrahent.Id));
            }
            // A result counts as test output when its assignment's own norm has Testowy = 1; a
            // norm known only from the order position is not checked here.
            if (tylkoTestowe)
                warunek += @" AND EXISTS (SELECT 1 FROM _produkcjaGT_Przydzial prz
                        INNER JOIN _produkcjaGT_Norma n ON n.Id = prz.NormaProdukcji_Id
                        WHERE prz.Id = q.Przydzial_Id AND n.Testowy = 1)";
            if (!Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT q.*
                        FROM _produkcjaGT_Produkcja q
                        LEFT OUTER JOIN _produkcjaGT_Pracownik p ON p.Id = q.Pracownik_Id
                        WHERE " + warunek, parametry.ToArray()))
                return false;
            // Rejects are loaded one result at a time after the main query, and whatever the
            // loader reports is not checked.
            if (zOdrzutami)
                foreach (var e in encje)
                    OdrzutProdukcji.WczytajOdrzutyProdukcji(e, bazaProdukcji, bazaMagazyn, bazaKadry);
            return true;
        }

        /// <summary>
        /// As Wczytaj_WgPracownikaKontrahentZPzOkresu, only results made by a test norm.
        /// </summary>
        public static bool Wczytaj_WgTestowePracownikaKontrahentZPzOkresu(out Produkcja[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Pracownik pracownik, int wszyscy, IKontrahentERP kontrahent, adKontrolki.GridScheme.adFiltrDaty okres, _Buffor buffor)
        {
            // Passes tylkoTestowe true and zOdrzutami false.
            return Wczytaj_WgPracownikaKontrahentZPzOkresu(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, pracownik, wszyscy, kontrahent, okres, buffor, true, false);
        }

        /// <summary>
        /// The acceptance list: results in the given status of one worker (all when null;
        /// wszyscy 1 active workers, 2 inactive ones), of order positions led by the given
        /// brigade-leader station, of orders of the given manager station, started (the
        /// assignment's DataStartu), finished (DataFinalizacji) and due (the position's date, else
        /// the order's) in the filters' ranges. On success encje is replaced by the result.
        /// </summary>
        public static bool Wczytaj_WgPracownikaBrygadzistyKierownikaDataRozpoczeciaDataZakonczeniaTermin(ref Produkcja[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, StatusProdukcji status, Pracownik pracownik, int wszyscy, Stanowisko brygadzista, Stanowisko kierownik, adKontrolki.GridScheme.adFiltrDaty dataRozpoczecia, adKontrolki.GridScheme.adFiltrDaty dataZakonczenia, adKontrolki.GridScheme.adFiltrDaty termin, _Buffor buffor)
        {
            // Here the brigade leader and manager are stations (Stanowisko), matched to the order
            // position's and the order's station; the accepted-results overload matches users
            // instead.
            List<SqlParameter> parametry = new List<SqlParameter> { new SqlParameter("@StatusProdukcji", (int)status) };
            string warunek = "q.StatusProdukcji = @StatusProdukcji";
            if (brygadzista != null)
            {
                warunek += " AND pz.Stanowisko_Id = @Brygadzista";
                parametry.Add(new SqlParameter("@Brygadzista", brygadzista.Id));
            }
            if (kierownik != null)
            {
                warunek += " AND z.Stanowisko_Id = @Kierownik";
                parametry.Add(new SqlParameter("@Kierownik", kierownik.Id));
            }
            // Each tuple holds a date filter, the SQL expression to test and the parameter name
            // for it. The due date is the position's date when it has one, else the order's.
            return Wczytaj_WgFiltrowAkceptacji(ref encje, bazaProdukcji, bazaMagazyn, bazaKadry, warunek, parametry, pracownik, wszyscy,
                new[] { Tuple.Create(dataRozpoczecia, "prz.DataStartu", "DataStartu"), Tuple.Create(dataZakonczenia, "q.DataFinalizacji", "DataFinalizacji"), Tuple.Create(termin, "ISNULL(pz.TerminPozycji, z.Termin)", "Termin") }, buffor);
        }

        /// <summary>
        /// The accepted-results list: results in the given status of one worker (as above), of
        /// orders of the given manager, of assignments of the given brigade leader, accepted by
        /// the given user (each when given), started, finished and accepted (DataAkceptacji) in the
        /// filters' ranges. On success encje is replaced by the result.
        /// </summary>
        public static bool Wczytaj_WgPracownikaBrygadzistyKierownikaAkceptujacegoDataRozpoczeciaDataZakonczeniaAkceptacja(ref Produkcja[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, StatusProdukcji status, Pracownik pracownik, int wszyscy, Uzytkownik kierownik, Uzytkownik brygadzista, Uzytkownik akceptujacy, adKontrolki.GridScheme.adFiltrDaty dataRozpoczecia, adKontrolki.GridScheme.adFiltrDaty dataZakonczenia, adKontrolki.GridScheme.adFiltrDaty akceptacja, _Buffor buffor)
        {
            // Users are matched to the order's user, the assignment's brigade leader and the
            // result's acceptor.
            List<SqlParameter> parametry = new List<SqlParameter> { new SqlParameter("@StatusProdukcji", (int)status) };
            string warunek = "q.StatusProdukcji = @StatusProdukcji";
            if (kierownik != null)
            {
                warunek += " AND z.Uzytkownik_Id = @Kierownik";
                parametry.Add(new SqlParameter("@Kierownik", kierownik.Id));
            }
            if (brygadzista != null)
            {
                warunek += " AND prz.Brygadzista_Id = @Brygadzista";
                parametry.Add(new SqlParameter("@Brygadzista", brygadzista.Id));
            }
            if (akceptujacy != null)
            {
                warunek += " AND q.Akceptujacy_Id = @Akceptujacy";
                parametry.Add(new SqlParameter("@Akceptujacy", akceptujacy.Id));
            }
            return Wczytaj_WgFiltrowAkceptacji(ref encje, bazaProdukcji, bazaMagazyn, bazaKadry, warunek, parametry, pracownik, wszyscy,
                new[] { Tuple.Create(dataRozpoczecia, "prz.DataStartu", "DataStartu"), Tuple.Create(dataZakonczenia, "q.DataFinalizacji", "DataFinalizacji"), Tuple.Create(akceptacja, "q.DataAkceptacji", "DataAkceptacji") }, buffor);
        }

        /// <summary>
        /// Shared part of the acceptance lists: adds the worker condition and each date filter
        /// (expression, parameter name) that has a choice, and reads the results with their
        /// assignment, order position and order joined.
        /// </summary>
        private static bool Wczytaj_WgFiltrowAkceptacji(ref Produkcja[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string warunek, List<SqlParameter> parametry, Pracownik pracownik, int wszyscy, Tuple<adKontrolki.GridScheme.adFiltrDaty, string, string>[] daty, _Buffor buffor)
        {
            try
            {
                // parametry is the caller's list and is extended in place.
                if (pracownik != null)
                {
                    warunek += " AND q.Pracownik_Id = @Pracownik_Id";
                    parametry.Add(new SqlParameter("@Pracownik_Id", pracownik.Id));
                }
                if (wszyscy == 1) warunek += " AND p.Aktywny = 1";
                if (wszyscy == 2) warunek += " AND p.Aktywny = 0";
                foreach (var f in daty)
                {
                    // A missing filter, or one with no option chosen, adds no condition.
                    if (f.Item1 == null || f.Item1.WybranaOpcja == null) continue;
                    // The filter hands back its parameters through prm, and they are added next to
                    // the condition that uses them.
                    warunek += " AND " + f.Item1.WarunekSQLZakresieDat(out SqlParameter[] prm, f.Item2, f.Item3);
                    parametry.AddRange(prm);
                }
                // The LEFT JOINs keep results whose assignment, position or order is missing,
                // unless a condition on one of those tables needs a value.
                if (!Wczytaj_Zapytanie(out Produkcja[] wynik, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT q.*
                        FROM _produkcjaGT_Produkcja q
                        LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.Id = q.Przydzial_Id
                        LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia pz ON pz.Id = prz.PozycjaZlecenia_Id
                        LEFT OUTER JOIN _produkcjaGT_Zlecenie z ON z.Id = pz.Zlecenie_Id
                        LEFT OUTER JOIN _produkcjaGT_Pracownik p ON p.Id = q.Pracownik_Id
                        WHERE " + warunek, parametry.ToArray()))
                    return false;
                // encje is replaced only on success; after a failure it keeps what the caller
                // passed.
                encje = wynik;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// As Wczytaj_WgIdPracownikaDataFinalizacji for one worker (all when null), each result
        /// with its rejects read.
        /// </summary>
        public static bool Wczytaj_WgIdPracownikaDataFinalizacjiZOdrzutami(ref Produkcja[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Pracownik pracownik, int wszyscy, adKontrolki.GridScheme.adFiltrDaty filtr_daty, _Buffor buffor)
        {
            // Starts from null so that the ref overload, which appends, returns only this query's
            // rows; those are then appended to the caller's array.
            Produkcja[] wynik = null;
            if (!Wczytaj_WgIdPracownikaDataFinalizacji(ref wynik, bazaProdukcji, bazaMagazyn, bazaKadry, pracownik == null ? (int?)null : pracownik.Id, wszyscy, filtr_daty, buffor))
                return false;
            // The reject loader is called once per result, after the main query.
            foreach (var p in wynik)
                OdrzutProdukcji.WczytajOdrzutyProdukcji(p, bazaProdukcji, bazaMagazyn, bazaKadry);
            encje = (encje ?? new Produkcja[0]).Concat(wynik).ToArray();
            return true;
        }

        /// <summary>
        /// Results made by the given norms (the assignment's norm, else its order position's), with
        /// the seconds logged in the assignment's time blocks; piecework (akordowe) or queued
        /// assignments only. Added to encje per norm id.
        /// </summary>
        private static bool Wczytaj_WgIdNormyZCzasem(ref Dictionary<int, List<Tuple<Produkcja, int>>> encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int[] idNormy, bool akordowe, _Buffor buffor)
        {
            // A passed dictionary is added to, not cleared, so results read over several calls
            // gather under their norm ids.
            if (encje == null)
                encje = new Dictionary<int, List<Tuple<Produkcja, int>>>();
            try
            {
                // A null or empty idNormy runs no query and returns true. Norm ids are
                // de-duplicated and sent in parts of at most 2000, as in Wczytaj_WgKolumnaIds.
                foreach (int[] czesc in (idNormy ?? new int[0]).Distinct().ToArray().Pagination(2000))
                {
                    SqlParameter[] parametry = czesc.Select((x, i) => new SqlParameter("@id" + i, x)).ToArray();
                    // The assignment's own norm comes before its order position's. @Akordowy picks
                    // piecework assignments (true) or the others (false).
                    string warunek = "ISNULL(prz.NormaProdukcji_Id, pz.NormaProdukcji_Id) IN (" + String.Join(", ", parametry.Select(p => p.ParameterName)) + ") AND prz.Akordowy = @Akordowy";
                    // Sekund sums the lengths of all time blocks of the result's assignment in
                    // seconds, or 0 when there are none: blocks of two hours and thirty minutes
                    // give 7200 + 1800 = 9000. The sum is per assignment, so several results of
                    // one assignment each carry the full total. The INNER JOIN drops results
                    // without an assignment row.
                    using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT pro.*, ISNULL(prz.NormaProdukcji_Id, pz.NormaProdukcji_Id) AS Norma_Id,
                            (SELECT ISNULL(SUM(DATEDIFF(second, b.Data_Od, b.Data_Do)), 0) FROM _produkcjaGT_Bloczek b WHERE b.Przydzial_Id = prz.Id) AS Sekund
                        FROM _produkcjaGT_Produkcja pro
                        INNER JOIN _produkcjaGT_Przydzial prz ON prz.Id = pro.Przydzial_Id
                        LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia pz ON pz.Id = prz.PozycjaZlecenia_Id
                        WHERE " + warunek, parametry, new[] { new SqlParameter("@Akordowy", akordowe) }, null, 30))
                    {
                        // A failed part returns false but keeps the entries that earlier parts
                        // added to encje.
                        if (dt == null)
                            return false;
                        foreach (DataRow dr in dt.Rows)
                        {
                            Produkcja e = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            e.Buffor = buffor;
                            // Norma_Id and Sekund are extra columns of this query; EncjaZRow reads
                            // only the entity's own columns and ignores them.
                            int norma = dr["Norma_Id"].NaInt();
                            // Results are grouped under the norm that matched, and the list is
                            // created on a norm's first result.
                            if (!encje.ContainsKey(norma))
                                encje[norma] = new List<Tuple<Produkcja, int>>();
                            // Each entry pairs the result with its assignment's seconds.
                            encje[norma].Add(new Tuple<Produkcja, int>(e, dr["Sekund"].NaInt()));
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool Wczytaj_WgIdNormy(ref Dictionary<int, List<Tuple<Produkcja, int>>> encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int[] idNormy, _Buffor Buffor = null)
        {
            // Non-piecework assignments only.
            return Wczytaj_WgIdNormyZCzasem(ref encje, bazaProdukcji, bazaMagazyn, bazaKadry, idNormy, false, Buffor);
        }

        public static bool Wczytaj_WgIdNormyAkordy(ref Dictionary<int, List<Tuple<Produkcja, int>>> encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int[] idNormy, _Buffor Buffor = null)
        {
            // Piecework assignments only.
            return Wczytaj_WgIdNormyZCzasem(ref encje, bazaProdukcji, bazaMagazyn, bazaKadry, idNormy, true, Buffor);
        }

        /// <summary>
        /// The result whose RW or rejects' RW document is the given ERP document; null (and true)
        /// when there is none.
        /// </summary>
        public static bool Wczytaj_WgIdRWlubRWo(ref Produkcja encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int idDokumentu)
        {
            // One document id is matched against both the RW column and the rejects' RW column.
            if (!Wczytaj_Zapytanie(out Produkcja[] encje, bazaProdukcji, bazaMagazyn, bazaKadry, null, @"
                        SELECT *
                        FROM _produkcjaGT_Produkcja
                        WHERE Id_Dok_RW = @Dok OR Id_Dok_RW_odrzuty = @Dok
                        ORDER BY Id", new SqlParameter("@Dok", idDokumentu)))
                return false;
            // Overwrites the passed entity: null when nothing matches, the lowest Id when several
            // do. No buffer is attached.
            encja = encje.FirstOrDefault();
            return true;
        }

        /// <summary>
        /// Results waiting for the print flag at the given workstation.
        /// </summary>
        public static bool Wczytaj_WgDrukowania(out Produkcja[] encje, BazaProdukcji bazaProdukcji, FlagaDrukowania flaga, int stacjaId)
        {
            // These entities read related objects through the databases held by bazaProdukcji; no
            // buffer is attached.
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaProdukcji.BazaMagazyn, bazaProdukcji.BazaKadry, null, @"
                        SELECT *
                        FROM _produkcjaGT_Produkcja
                        WHERE FlagaDrukowania = @FlagaDrukowania AND StacjaRoboczaWydruku_Id = @StacjaRoboczaWydruku_Id",
                        new SqlParameter("@FlagaDrukowania", (int)flaga), new SqlParameter("@StacjaRoboczaWydruku_Id", stacjaId));
        }

        /// <summary>
        /// Results finalised or printed on or after the given time; appended to encje.
        /// </summary>
        public static bool Wczytaj_WgDatyFinalizacjiIDruku(ref Produkcja[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, DateTime od)
        {
            // A result matches if either date qualifies. A result never printed has a NULL
            // DataWydruku, which matches nothing, so it depends on DataFinalizacji alone.
            if (Wczytaj_Zapytanie(out Produkcja[] wynik, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_Produkcja
                        WHERE DataFinalizacji >= @Od OR DataWydruku >= @Od", new SqlParameter("@Od", od)))
            {
                // Appends to the array passed in, and a null one counts as empty; a failure leaves
                // it untouched.
                encje = (encje ?? new Produkcja[0]).Concat(wynik).ToArray();
                return true;
            }
            return false;
        }

        public override string ToString()
        {
            // The format 0.### keeps up to three decimals and drops trailing zeros: Id 7 with
            // Ilosc 12.5000 gives Id:7 - 12.5, with 3.14159 gives Id:7 - 3.142, and with 4 gives
            // Id:7 - 4. The decimal separator follows the current culture.
            return "Id:" + Id.ToString() + " - " + Ilosc.ToString("0.###");
        }

    }
}
