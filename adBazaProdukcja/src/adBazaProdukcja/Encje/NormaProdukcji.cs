/*
 * Maps one row of _produkcjaGT_Norma to a NormaProdukcji and back. EncjaZRow fills the scalar
 * columns, Zapisz inserts or updates them and, when asked, saves the child lists, and the static
 * Wczytaj_ methods run filtered SELECTs that all end in Wczytaj_Zapytanie. Related objects (user,
 * product, service, crew, print templates, measurement card) are held as ids and read on first
 * get, through the optional _Buffor when one is set and otherwise straight from the databases.
 * Child lists load lazily the same way, and only the cascade save writes them back, skipping lists
 * never read. The time methods turn step minutes, setup and cleanup into seconds, in memory for
 * one norm and in SQL for many norms at once.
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
    /// Production norm of a product (Id_Tw) in _produkcjaGT_Norma: one version of one variant, with its
    /// steps (PozycjeNormy, minutes per rozdzielczosc pieces), setup and cleanup minutes, components,
    /// costs, packings, linked sets, crews and measurement fields, and how production by it is
    /// prepared, corrected and documented.
    /// </summary>
    public class NormaProdukcji
    {
        /// <summary>
        /// These connections are passed to every lazy read, and Zapisz uses bazaProdukcji when no
        /// other database is given.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;
        private Uzytkownik użytkownik;
        /// <summary>
        /// Cached related objects. Each stays null until its property is first read or set, and any
        /// get made while it is still null reads again.
        /// </summary>
        private ITowarERP towarGT;
        private ICechaTowaruERP rodzinaWyrobu;
        private ITowarERP usluga;
        private Stanowisko domyslnaBrygada;
        private WzorWydruku wzorWydruku;
        private WzorWydruku wzorWydrukuPalet;
        private KartaPomiarowa kartaPomiarowa;

        /// <summary>
        /// Optional shared cache. When it is set, most lazy getters ask it instead of querying, and
        /// ZapiszKaskadowo tells it to forget this norm's cost list.
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// Leaves Id at 0, which makes Zapisz insert and keeps the child-list getters from
        /// querying.
        /// </summary>
        public NormaProdukcji(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        #region Pola

        /// <summary>
        /// 0 marks a norm not yet stored. Zapisz replaces it with the identity of the inserted row,
        /// and the lazy child-list getters read only when it is above 0.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 0 marks a template tied to no product (see Wczytaj_WszystkieSzblony). Unlike the other
        /// related ids, it is saved as 0, not as NULL.
        /// </summary>
        public int Id_Tw { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public DateTime DataUtworzenia { get; set; }
        public DateTime DataDeaktywacji { get; set; }
        /// <summary>
        /// Marks the current version of a variant. The Wczytaj_…Aktualna queries filter on it, and
        /// Wczytaj_WgIdTwPOPRZEDNIAAktualna picks the newest row where it is false.
        /// </summary>
        public bool Aktualna { get; set; }
        /// <summary>
        /// Set only by EncjaZRow or by the Użytkownik setter, so the id and the cached object stay
        /// in step; the other ids with a private setter follow the same rule.
        /// </summary>
        public int Uzytkownik_Id { get; private set; }
        public decimal WagaKosztu { get; set; }
        public int RodzinaWyrobu_Id { get; private set; }
        public int Usluga_Id { get; private set; }
        public decimal MnoznikUslugi { get; set; }
        /// <summary>
        /// Setup and cleanup are in minutes. The time methods add each once per run, not per piece,
        /// and then multiply by 60.
        /// </summary>
        public int CzasSzykowania { get; set; }
        public int CzasSprzatania { get; set; }
        /// <summary>
        /// Versions of one variant share Id_Tw and WariantNumer and differ by DataUtworzenia.
        /// ToString shows the number when it is above 1 or when a variant name is set.
        /// </summary>
        public int WariantNumer { get; set; }
        public string WariantNazwa { get; set; }
        /// <summary>
        /// Checked by the tylkoAktywne option of the Wczytaj_ methods, separately from Aktualna.
        /// </summary>
        public bool Aktywna { get; set; }
        public bool DomyslnieUwolniony { get; set; }
        public bool DomyslnieAkord { get; set; }
        public RodzajPrzygotowania RodzajPrzygotowania { get; set; }
        public bool Testowy { get; set; }
        /// <summary>
        /// Compared with a machine's state by the text before the first '-' in
        /// CzasPotrzebnySekundNaSzt(string); a match leaves the setup minutes out.
        /// </summary>
        public string StanMaszyny { get; set; }
        public bool SkladnikiWlasne { get; set; }
        public int DomyslnaBrygada_Id { get; private set; }
        public RodzajKorygowania KorygowanieSkladnikow { get; set; }
        public string DodatkowyOpis { get; set; }
        public bool BezRW { get; set; }
        public bool BezPW { get; set; }
        public bool BezRWodpadow { get; set; }
        public RodzajAutoPrzydzielania AutoPrzydzielanie { get; set; }
        public TrybAutoPrzydzielania TrybPrzydzielania { get; set; }
        public int WzorWydruku_Id { get; private set; }
        public int WzorWydrukuPalet_Id { get; private set; }
        public int KategoriaDokPW { get; set; }
        public int KategoriaDokRW { get; set; }
        public int KategoriaDokRWo { get; set; }
        public int DokumentDefiniowalnyPW { get; set; }
        public int DokumentDefiniowalnyRW { get; set; }
        public int DokumentDefiniowalnyRWo { get; set; }
        public RejestracjaFaktow RejestracjaFaktow { get; set; }
        public int IloscEtykiet { get; set; }
        public TrybFaktow TrybFaktow { get; set; }
        public TrybPomiarow TrybPomiarow { get; set; }
        public int KartaPomiarowa_Id { get; private set; }
        /// <summary>
        /// Holds the number of pieces between measurements as text. SpodziewanychPomiarow reads it
        /// as a decimal, and a value of 0 or less means no measurements.
        /// </summary>
        public string ParametrPomiaru { get; set; }
        /// <summary>
        /// Unlike the ids above, this one has a public setter and no lazily read object, and Zapisz
        /// writes 0 as 0 rather than as NULL.
        /// </summary>
        public int MagazynPW_Id { get; set; }
        public RodzajKorygowaniaEx KorygowanieSkladnikowEx { get; set; }

        public Uzytkownik Użytkownik
        {
            // Id 0 gives null without a query. Otherwise the cached user is returned, or read
            // once: from the buffer when it is set, else through Uzytkownik.Wczytaj, whose result
            // flag is ignored. While the field stays null, each get tries again.
            get
            {
                if (Uzytkownik_Id == 0)
                    return null;

                if (użytkownik == null)
                {
                    if (Buffor == null)
                        Uzytkownik.Wczytaj(out użytkownik, bazaProdukcji, bazaMagazyn, bazaKadry, Uzytkownik_Id, false);
                    else
                        użytkownik = Buffor.GetUzytkownik(Uzytkownik_Id);
                }
                return użytkownik;
            }
            set
            {
                // Sets the object and the id together, so Zapisz stores what the object says. Null
                // clears the id to 0, which is saved as NULL.
                użytkownik = value;
                Uzytkownik_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Follows the same pattern as Użytkownik, reading the product through bazaMagazyn.Towary
        /// or the buffer.
        /// </summary>
        public ITowarERP TowarGT
        {
            get
            {
                if (Id_Tw == 0)
                    return null;

                if (towarGT == null)
                {
                    if (Buffor == null)
                    {
                        string komunikat;
                        // The message from PobierzTowar is dropped, and towarGT keeps whatever the
                        // call put in it.
                        bazaMagazyn.Towary.PobierzTowar(out towarGT, out komunikat, Id_Tw);
                    }
                    else
                        towarGT = Buffor.GetTowarGT(Id_Tw);
                }
                return towarGT;
            }
            set
            {
                // Changing the product here also changes Id_Tw. On the next save the norm then
                // belongs to that product, or becomes a template when the value is null.
                towarGT = value;
                Id_Tw = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// The product family is always read straight from bazaMagazyn, even when a buffer is set.
        /// </summary>
        public ICechaTowaruERP RodzinaWyrobu
        {
            get
            {
                if (RodzinaWyrobu_Id == 0)
                    return null;

                if (rodzinaWyrobu == null)
                {
                    string komunikat;
                    bazaMagazyn.CechyTowaru.PobierzCecheTowaru(out rodzinaWyrobu, out komunikat, RodzinaWyrobu_Id);
                }
                return rodzinaWyrobu;
            }
            set
            {
                rodzinaWyrobu = value;
                RodzinaWyrobu_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// The service is read as a product, through the same buffer call GetTowarGT that TowarGT
        /// uses.
        /// </summary>
        public ITowarERP Usluga
        {
            get
            {
                if (Usluga_Id == 0)
                    return null;

                if (usluga == null)
                {
                    if (Buffor == null)
                    {
                        string komunikat;
                        bazaMagazyn.Towary.PobierzTowar(out usluga, out komunikat, Usluga_Id);
                    }
                    else
                        usluga = Buffor.GetTowarGT(Usluga_Id);
                }
                return usluga;
            }
            set
            {
                usluga = value;
                Usluga_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Follows the same pattern as Użytkownik, with Stanowisko.Wczytaj or Buffor.GetStanowisko.
        /// </summary>
        public Stanowisko DomyslnaBrygada
        {
            get
            {
                if (DomyslnaBrygada_Id == 0)
                    return null;

                if (domyslnaBrygada == null)
                {
                    if (Buffor == null)
                        Stanowisko.Wczytaj(out domyslnaBrygada, bazaProdukcji, bazaMagazyn, bazaKadry, DomyslnaBrygada_Id, false);
                    else
                        domyslnaBrygada = Buffor.GetStanowisko(DomyslnaBrygada_Id);
                }
                return domyslnaBrygada;
            }
            set
            {
                domyslnaBrygada = value;
                DomyslnaBrygada_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// This print template and the pallet one below ignore the buffer and always read through
        /// WzorWydruku.Wczytaj.
        /// </summary>
        public WzorWydruku WzorWydruku
        {
            get
            {
                if (WzorWydruku_Id == 0)
                    return null;

                if (wzorWydruku == null)
                {
                    WzorWydruku.Wczytaj(out wzorWydruku, bazaProdukcji, bazaMagazyn, bazaKadry, WzorWydruku_Id, false);
                }
                return wzorWydruku;
            }
            set
            {
                wzorWydruku = value;
                WzorWydruku_Id = value == null ? 0 : value.Id;
            }
        }
        public WzorWydruku WzorWydrukuPalet
        {
            get
            {
                if (WzorWydrukuPalet_Id == 0)
                    return null;

                if (wzorWydrukuPalet == null)
                {
                    WzorWydruku.Wczytaj(out wzorWydrukuPalet, bazaProdukcji, bazaMagazyn, bazaKadry, WzorWydrukuPalet_Id, false);
                }
                return wzorWydrukuPalet;
            }
            set
            {
                wzorWydrukuPalet = value;
                WzorWydrukuPalet_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Follows the same pattern with the buffer. CzySaPolaPomiarowSR tests KartaPomiarowa_Id,
        /// not this object.
        /// </summary>
        public KartaPomiarowa KartaPomiarowa
        {
            get
            {
                if (KartaPomiarowa_Id == 0)
                    return null;

                if (kartaPomiarowa == null)
                {
                    if (Buffor == null)
                        KartaPomiarowa.Wczytaj(out kartaPomiarowa, bazaProdukcji, bazaMagazyn, bazaKadry, KartaPomiarowa_Id, false);
                    else
                        kartaPomiarowa = Buffor.GetKartaPomiarowa(KartaPomiarowa_Id);
                }
                return kartaPomiarowa;
            }
            set
            {
                kartaPomiarowa = value;
                KartaPomiarowa_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Null means the list has not been read yet. ZapiszKaskadowo works on this field, so a
        /// list never read is not saved.
        /// </summary>
        private List<PozycjaNormy> pozycjeNormy;
        /// <summary>
        /// Read on first use for a saved record (Id above 0); a new record starts with no list.
        /// </summary>
        public List<PozycjaNormy> PozycjeNormy
        {
            get
            {
                // The loader receives the norm itself, and the getter returns the field
                // afterwards. The list therefore comes back only if that call assigned it through
                // the setter; otherwise null is returned and the next get asks again.
                if (pozycjeNormy == null && Id > 0)
                    PozycjaNormy.WczytajPozycjeNormy(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                return pozycjeNormy;
            }
            set { pozycjeNormy = value; }
        }
        private List<SkladnikNormy> skladnikiNormy;
        /// <summary>
        /// Read on first use for a saved record (Id above 0); a new record starts with no list.
        /// </summary>
        public List<SkladnikNormy> SkladnikiNormy
        {
            get
            {
                // Same lazy read as PozycjeNormy, through SkladnikNormy.WczytajSkladnikiNormy.
                if (skladnikiNormy == null && Id > 0)
                    SkladnikNormy.WczytajSkladnikiNormy(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                return skladnikiNormy;
            }
            set { skladnikiNormy = value; }
        }
        private List<PakowanieWyrobu> pakowaniaWyrobu;
        /// <summary>
        /// Read on first use for a saved record (Id above 0); a new record starts with no list.
        /// </summary>
        public List<PakowanieWyrobu> PakowaniaWyrobu
        {
            get
            {
                // Same lazy read. ZapiszKaskadowo saves every packing as it stands, with no
                // DoUsuniecia check.
                if (pakowaniaWyrobu == null && Id > 0)
                    PakowanieWyrobu.WczytajPakowaniaNormy(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                return pakowaniaWyrobu;
            }
            set { pakowaniaWyrobu = value; }
        }
        private List<PowiazanyKompletNormy> powiazaneKomplety;
        /// <summary>
        /// Read on first use for a saved record (Id above 0); a new record starts with no list.
        /// </summary>
        public List<PowiazanyKompletNormy> PowiazaneKomplety
        {
            get
            {
                if (powiazaneKomplety == null && Id > 0)
                    PowiazanyKompletNormy.WczytajPowiazaneKompletyNormy(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                return powiazaneKomplety;
            }
            set { powiazaneKomplety = value; }
        }
        private List<BrygadaNormy> brygady;
        /// <summary>
        /// Read on first use for a saved record (Id above 0); a new record starts with an empty list,
        /// which the norm dialog fills from the crews.
        /// </summary>
        public List<BrygadaNormy> Brygady
        {
            get
            {
                // Unlike the lists above, a new norm gets an empty list here instead of null, so
                // callers can add crews without a null check.
                if (brygady == null && Id > 0)
                    BrygadaNormy.WczytajBrygadyNormy(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                else if (brygady == null)
                    brygady = new List<BrygadaNormy>();
                return brygady;
            }
            set { brygady = value; }
        }
        private List<PolePomiaru> polaDoPomiaru;
        /// <summary>
        /// Read on first use for a saved record (Id above 0); a new record starts with an empty list
        /// (BazaProdukcji.ZapiszNorme walks it).
        /// </summary>
        public List<PolePomiaru> PolaDoPomiaru
        {
            get
            {
                // As with Brygady, a new norm gets an empty list, which ZapiszKaskadowo then
                // walks.
                if (polaDoPomiaru == null && Id > 0)
                    PolePomiaru.WczytajPolaPomiaruNormy(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                else if (polaDoPomiaru == null)
                    polaDoPomiaru = new List<PolePomiaru>();
                return polaDoPomiaru;
            }
            set { polaDoPomiaru = value; }
        }

        private List<KosztNormy> kosztyNormy;
        /// <summary>
        /// The norm's costs, read on first use for a saved norm (through the buffer when set).
        /// </summary>
        public List<KosztNormy> KosztyNormy
        {
            get
            {
                // With a buffer, the cost list comes through Buffor.GetListaKosztyNormy, which
                // receives the norm itself. ZapiszKaskadowo later calls
                // Buffor.ZapomnijListeKosztyNormy for this Id.
                if (kosztyNormy == null && Id > 0)
                {
                    if (Buffor == null)
                        KosztNormy.WczytajKosztyNormy(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                    else
                        Buffor.GetListaKosztyNormy(this);
                }
                return kosztyNormy;
            }
            set { kosztyNormy = value; }
        }

        /// <summary>
        /// Set by the norm editor when something was changed; not stored.
        /// </summary>
        public bool Zmiany { get; set; }

        private PlikMgr plikiMgr;
        /// <summary>
        /// Files attached to the norm.
        /// </summary>
        public PlikMgr PlikiMgr
        {
            get
            {
                // Created on first get with the Id current at that moment. A manager created for a
                // new norm keeps Id 0, because it is not rebuilt after Zapisz assigns the real Id.
                if (plikiMgr == null)
                    plikiMgr = new PlikMgr(bazaProdukcji, bazaMagazyn, bazaKadry, Id, TypObiektuEncji.NormaProdukcji);
                return plikiMgr;
            }
        }

        #endregion

        /// <summary>
        /// The prefix lets rows of joined queries with prefixed column names be read.
        /// </summary>
        public static NormaProdukcji EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            // No buffer is given here; Wczytaj_Zapytanie attaches one afterwards. Columns are read
            // by name, so the row must have every one of them, or the DataRow indexer throws.
            // Example: prefix "n_" reads column "n_Id" into Id.
            NormaProdukcji encja = new NormaProdukcji(bazaProdukcji, bazaMagazyn, bazaKadry);

            encja.Id = dr[prefix + "Id"].NaInt2();
            encja.Id_Tw = dr[prefix + "Id_Tw"].NaInt2();
            encja.Symbol = dr[prefix + "Symbol"].NaString2();
            encja.Nazwa = dr[prefix + "Nazwa"].NaString2();
            encja.DataUtworzenia = dr[prefix + "DataUtworzenia"].NaDate2();
            encja.DataDeaktywacji = dr[prefix + "DataDeaktywacji"].NaDate2();
            encja.Aktualna = dr[prefix + "Aktualna"].NaBoolean2();
            // The ids with private setters are set directly here. The related objects stay unread
            // until their properties are first used.
            encja.Uzytkownik_Id = dr[prefix + "Uzytkownik_Id"].NaInt2();
            encja.WagaKosztu = dr[prefix + "WagaKosztu"].NaDecimal2();
            encja.RodzinaWyrobu_Id = dr[prefix + "RodzinaWyrobu_Id"].NaInt2();
            encja.Usluga_Id = dr[prefix + "Usluga_Id"].NaInt2();
            encja.MnoznikUslugi = dr[prefix + "MnoznikUslugi"].NaDecimal2();
            encja.CzasSzykowania = dr[prefix + "CzasSzykowania"].NaInt2();
            encja.CzasSprzatania = dr[prefix + "CzasSprzatania"].NaInt2();
            encja.WariantNumer = dr[prefix + "WariantNumer"].NaInt2();
            encja.WariantNazwa = dr[prefix + "WariantNazwa"].NaString2();
            encja.Aktywna = dr[prefix + "Aktywna"].NaBoolean2();
            encja.DomyslnieUwolniony = dr[prefix + "DomyslnieUwolniony"].NaBoolean2();
            encja.DomyslnieAkord = dr[prefix + "DomyslnieAkord"].NaBoolean2();
            // Enum values are cast from the stored int without a range check, so a number that
            // matches no enum member is kept as it is, and GetNapis then shows "-".
            encja.RodzajPrzygotowania = (RodzajPrzygotowania)dr[prefix + "RodzajPrzygotowania"].NaInt2();
            encja.Testowy = dr[prefix + "Testowy"].NaBoolean2();
            encja.StanMaszyny = dr[prefix + "StanMaszyny"].NaString2();
            encja.SkladnikiWlasne = dr[prefix + "SkladnikiWlasne"].NaBoolean2();
            encja.DomyslnaBrygada_Id = dr[prefix + "DomyslnaBrygada_Id"].NaInt2();
            encja.KorygowanieSkladnikow = (RodzajKorygowania)dr[prefix + "KorygowanieSkladnikow"].NaInt2();
            encja.DodatkowyOpis = dr[prefix + "DodatkowyOpis"].NaString2();
            encja.BezRW = dr[prefix + "BezRW"].NaBoolean2();
            encja.BezPW = dr[prefix + "BezPW"].NaBoolean2();
            encja.BezRWodpadow = dr[prefix + "BezRWodpadow"].NaBoolean2();
            encja.AutoPrzydzielanie = (RodzajAutoPrzydzielania)dr[prefix + "AutoPrzydzielanie"].NaInt2();
            encja.TrybPrzydzielania = (TrybAutoPrzydzielania)dr[prefix + "TrybPrzydzielania"].NaInt2();
            encja.WzorWydruku_Id = dr[prefix + "WzorWydruku_Id"].NaInt2();
            encja.WzorWydrukuPalet_Id = dr[prefix + "WzorWydrukuPalet_Id"].NaInt2();
            encja.KategoriaDokPW = dr[prefix + "KategoriaDokPW"].NaInt2();
            encja.KategoriaDokRW = dr[prefix + "KategoriaDokRW"].NaInt2();
            encja.KategoriaDokRWo = dr[prefix + "KategoriaDokRWo"].NaInt2();
            encja.DokumentDefiniowalnyPW = dr[prefix + "DokumentDefiniowalnyPW"].NaInt2();
            encja.DokumentDefiniowalnyRW = dr[prefix + "DokumentDefiniowalnyRW"].NaInt2();
            encja.DokumentDefiniowalnyRWo = dr[prefix + "DokumentDefiniowalnyRWo"].NaInt2();
            encja.RejestracjaFaktow = (RejestracjaFaktow)dr[prefix + "RejestracjaFaktow"].NaInt2();
            encja.IloscEtykiet = dr[prefix + "IloscEtykiet"].NaInt2();
            encja.TrybFaktow = (TrybFaktow)dr[prefix + "TrybFaktow"].NaInt2();
            encja.TrybPomiarow = (TrybPomiarow)dr[prefix + "TrybPomiarow"].NaInt2();
            encja.KartaPomiarowa_Id = dr[prefix + "KartaPomiarowa_Id"].NaInt2();
            encja.ParametrPomiaru = dr[prefix + "ParametrPomiaru"].NaString2();
            encja.MagazynPW_Id = dr[prefix + "MagazynPW_Id"].NaInt2();
            encja.KorygowanieSkladnikowEx = (RodzajKorygowaniaEx)dr[prefix + "KorygowanieSkladnikowEx"].NaInt2();

            return encja;
        }

        /// <summary>
        /// Id 0 inserts and takes the new identity into Id; any other Id updates that row. A passed
        /// database replaces the one held by the object. Any exception gives false.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();

                // Insert path: every column except Id is written. Null strings become "", zero ids
                // of related objects become NULL, and enums are stored as their int.
                if (Id == 0)
                {
                    // Uses the passed database when one is given, else the held one; the cascade
                    // below makes the same choice. On success the response object odp carries the
                    // new row's id, which is read below.
                    if (((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"INSERT INTO _produkcjaGT_Norma (
                                  Id_Tw
                                  ,Symbol
                                  ,Nazwa
                                  ,DataUtworzenia
                                  ,DataDeaktywacji
                                  ,Aktualna
                                  ,Uzytkownik_Id
                                  ,WagaKosztu
                                  ,RodzinaWyrobu_Id
                                  ,Usluga_Id
                                  ,MnoznikUslugi
                                  ,CzasSzykowania
                                  ,CzasSprzatania
                                  ,WariantNumer
                                  ,WariantNazwa
                                  ,Aktywna
                                  ,DomyslnieUwolniony
                                  ,DomyslnieAkord
                                  ,RodzajPrzygotowania
                                  ,Testowy
                                  ,StanMaszyny
                                  ,SkladnikiWlasne
                                  ,DomyslnaBrygada_Id
                                  ,KorygowanieSkladnikow
                                  ,DodatkowyOpis
                                  ,BezRW
                                  ,BezPW
                                  ,BezRWodpadow
                                  ,AutoPrzydzielanie
                                  ,TrybPrzydzielania
                                  ,WzorWydruku_Id
                                  ,WzorWydrukuPalet_Id
                                  ,KategoriaDokPW
                                  ,KategoriaDokRW
                                  ,KategoriaDokRWo
                                  ,DokumentDefiniowalnyPW
                                  ,DokumentDefiniowalnyRW
                                  ,DokumentDefiniowalnyRWo
                                  ,RejestracjaFaktow
                                  ,IloscEtykiet
                                  ,TrybFaktow
                                  ,TrybPomiarow
                                  ,KartaPomiarowa_Id
                                  ,ParametrPomiaru
                                  ,MagazynPW_Id
                                  ,KorygowanieSkladnikowEx
                            ) VALUES (
                                  @Id_Tw
                                  ,@Symbol
                                  ,@Nazwa
                                  ,@DataUtworzenia
                                  ,@DataDeaktywacji
                                  ,@Aktualna
                                  ,@Uzytkownik_Id
                                  ,@WagaKosztu
                                  ,@RodzinaWyrobu_Id
                                  ,@Usluga_Id
                                  ,@MnoznikUslugi
                                  ,@CzasSzykowania
                                  ,@CzasSprzatania
                                  ,@WariantNumer
                                  ,@WariantNazwa
                                  ,@Aktywna
                                  ,@DomyslnieUwolniony
                                  ,@DomyslnieAkord
                                  ,@RodzajPrzygotowania
                                  ,@Testowy
                                  ,@StanMaszyny
                                  ,@SkladnikiWlasne
                                  ,@DomyslnaBrygada_Id
                                  ,@KorygowanieSkladnikow
                                  ,@DodatkowyOpis
                                  ,@BezRW
                                  ,@BezPW
                                  ,@BezRWodpadow
                                  ,@AutoPrzydzielanie
                                  ,@TrybPrzydzielania
                                  ,@WzorWydruku_Id
                                  ,@WzorWydrukuPalet_Id
                                  ,@KategoriaDokPW
                                  ,@KategoriaDokRW
                                  ,@KategoriaDokRWo
                                  ,@DokumentDefiniowalnyPW
                                  ,@DokumentDefiniowalnyRW
                                  ,@DokumentDefiniowalnyRWo
                                  ,@RejestracjaFaktow
                                  ,@IloscEtykiet
                                  ,@TrybFaktow
                                  ,@TrybPomiarow
                                  ,@KartaPomiarowa_Id
                                  ,@ParametrPomiaru
                                  ,@MagazynPW_Id
                                  ,@KorygowanieSkladnikowEx
                            )", new SqlParameter[] {
                                new SqlParameter("@Id_Tw", Id_Tw)
                                ,new SqlParameter("@Symbol", Symbol == null ? "" : Symbol)
                                ,new SqlParameter("@Nazwa", Nazwa == null ? "" : Nazwa)
                                ,new SqlParameter("@DataUtworzenia", DataUtworzenia)
                                ,new SqlParameter("@DataDeaktywacji", DataDeaktywacji)
                                ,new SqlParameter("@Aktualna", Aktualna)
                                ,new SqlParameter("@Uzytkownik_Id", Uzytkownik_Id == 0 ? DBNull.Value : (object)Uzytkownik_Id)
                                ,new SqlParameter("@WagaKosztu", WagaKosztu)
                                ,new SqlParameter("@RodzinaWyrobu_Id", RodzinaWyrobu_Id == 0 ? DBNull.Value : (object)RodzinaWyrobu_Id)
                                ,new SqlParameter("@Usluga_Id", Usluga_Id == 0 ? DBNull.Value : (object)Usluga_Id)
                                ,new SqlParameter("@MnoznikUslugi", MnoznikUslugi)
                                ,new SqlParameter("@CzasSzykowania", CzasSzykowania)
                                ,new SqlParameter("@CzasSprzatania", CzasSprzatania)
                                ,new SqlParameter("@WariantNumer", WariantNumer)
                                ,new SqlParameter("@WariantNazwa", WariantNazwa == null ? "" : WariantNazwa)
                                ,new SqlParameter("@Aktywna", Aktywna)
                                ,new SqlParameter("@DomyslnieUwolniony", DomyslnieUwolniony)
                                ,new SqlParameter("@DomyslnieAkord", DomyslnieAkord)
                                ,new SqlParameter("@RodzajPrzygotowania", (int)RodzajPrzygotowania)
                                ,new SqlParameter("@Testowy", Testowy)
                                ,new SqlParameter("@StanMaszyny", StanMaszyny == null ? "" : StanMaszyny)
                                ,new SqlParameter("@SkladnikiWlasne", SkladnikiWlasne)
                                ,new SqlParameter("@DomyslnaBrygada_Id", DomyslnaBrygada_Id == 0 ? DBNull.Value : (object)DomyslnaBrygada_Id)
                                ,new SqlParameter("@KorygowanieSkladnikow", (int)KorygowanieSkladnikow)
                                ,new SqlParameter("@DodatkowyOpis", DodatkowyOpis == null ? "" : DodatkowyOpis)
                                ,new SqlParameter("@BezRW", BezRW)
                                ,new SqlParameter("@BezPW", BezPW)
                                ,new SqlParameter("@BezRWodpadow", BezRWodpadow)
                                ,new SqlParameter("@AutoPrzydzielanie", (int)AutoPrzydzielanie)
                                ,new SqlParameter("@TrybPrzydzielania", (int)TrybPrzydzielania)
                                ,new SqlParameter("@WzorWydruku_Id", WzorWydruku_Id == 0 ? DBNull.Value : (object)WzorWydruku_Id)
                                ,new SqlParameter("@WzorWydrukuPalet_Id", WzorWydrukuPalet_Id == 0 ? DBNull.Value : (object)WzorWydrukuPalet_Id)
                                ,new SqlParameter("@KategoriaDokPW", KategoriaDokPW)
                                ,new SqlParameter("@KategoriaDokRW", KategoriaDokRW)
                                ,new SqlParameter("@KategoriaDokRWo", KategoriaDokRWo)
                                ,new SqlParameter("@DokumentDefiniowalnyPW", DokumentDefiniowalnyPW)
                                ,new SqlParameter("@DokumentDefiniowalnyRW", DokumentDefiniowalnyRW)
                                ,new SqlParameter("@DokumentDefiniowalnyRWo", DokumentDefiniowalnyRWo)
                                ,new SqlParameter("@RejestracjaFaktow", (int)RejestracjaFaktow)
                                ,new SqlParameter("@IloscEtykiet", IloscEtykiet)
                                ,new SqlParameter("@TrybFaktow", (int)TrybFaktow)
                                ,new SqlParameter("@TrybPomiarow", (int)TrybPomiarow)
                                ,new SqlParameter("@KartaPomiarowa_Id", KartaPomiarowa_Id == 0 ? DBNull.Value : (object)KartaPomiarowa_Id)
                                ,new SqlParameter("@ParametrPomiaru", ParametrPomiaru == null ? "" : ParametrPomiaru)
                                ,new SqlParameter("@MagazynPW_Id", MagazynPW_Id)
                                ,new SqlParameter("@KorygowanieSkladnikowEx", (int)KorygowanieSkladnikowEx)
                            }, false, true)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // From here on Id is above 0. Child lists can now be saved with this norm
                        // as their parent, and a later Zapisz updates the row instead of inserting
                        // again.
                        Id = odp.id;
                    }
                    else
                        return false;
                }
                else
                {
                    // Update path: rewrites every column of the row with this Id, DataUtworzenia
                    // included, using the same null and zero rules as the insert.
                    if (!((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"UPDATE _produkcjaGT_Norma
                                SET Id_Tw = @Id_Tw
                                    ,Symbol = @Symbol
                                    ,Nazwa = @Nazwa
                                    ,DataUtworzenia = @DataUtworzenia
                                    ,DataDeaktywacji = @DataDeaktywacji
                                    ,Aktualna = @Aktualna
                                    ,Uzytkownik_Id = @Uzytkownik_Id
                                    ,WagaKosztu = @WagaKosztu
                                    ,RodzinaWyrobu_Id = @RodzinaWyrobu_Id
                                    ,Usluga_Id = @Usluga_Id
                                    ,MnoznikUslugi = @MnoznikUslugi
                                    ,CzasSzykowania = @CzasSzykowania
                                    ,CzasSprzatania = @CzasSprzatania
                                    ,WariantNumer = @WariantNumer
                                    ,WariantNazwa = @WariantNazwa
                                    ,Aktywna = @Aktywna
                                    ,DomyslnieUwolniony = @DomyslnieUwolniony
                                    ,DomyslnieAkord = @DomyslnieAkord
                                    ,RodzajPrzygotowania = @RodzajPrzygotowania
                                    ,Testowy = @Testowy
                                    ,StanMaszyny = @StanMaszyny
                                    ,SkladnikiWlasne = @SkladnikiWlasne
                                    ,DomyslnaBrygada_Id = @DomyslnaBrygada_Id
                                    ,KorygowanieSkladnikow = @KorygowanieSkladnikow
                                    ,DodatkowyOpis = @DodatkowyOpis
                                    ,BezRW = @BezRW
                                    ,BezPW = @BezPW
                                    ,BezRWodpadow = @BezRWodpadow
                                    ,AutoPrzydzielanie = @AutoPrzydzielanie
                                    ,TrybPrzydzielania = @TrybPrzydzielania
                                    ,WzorWydruku_Id = @WzorWydruku_Id
                                    ,WzorWydrukuPalet_Id = @WzorWydrukuPalet_Id
                                    ,KategoriaDokPW = @KategoriaDokPW
                                    ,KategoriaDokRW = @KategoriaDokRW
                                    ,KategoriaDokRWo = @KategoriaDokRWo
                                    ,DokumentDefiniowalnyPW = @DokumentDefiniowalnyPW
                                    ,DokumentDefiniowalnyRW = @DokumentDefiniowalnyRW
                                    ,DokumentDefiniowalnyRWo = @DokumentDefiniowalnyRWo
                                    ,RejestracjaFaktow = @RejestracjaFaktow
                                    ,IloscEtykiet = @IloscEtykiet
                                    ,TrybFaktow = @TrybFaktow
                                    ,TrybPomiarow = @TrybPomiarow
                                    ,KartaPomiarowa_Id = @KartaPomiarowa_Id
                                    ,ParametrPomiaru = @ParametrPomiaru
                                    ,MagazynPW_Id = @MagazynPW_Id
                                    ,KorygowanieSkladnikowEx = @KorygowanieSkladnikowEx
                                WHERE Id = @Id", new SqlParameter[] {
                                new SqlParameter("@Id", Id)
                                ,new SqlParameter("@Id_Tw", Id_Tw)
                                ,new SqlParameter("@Symbol", Symbol == null ? "" : Symbol)
                                ,new SqlParameter("@Nazwa", Nazwa == null ? "" : Nazwa)
                                ,new SqlParameter("@DataUtworzenia", DataUtworzenia)
                                ,new SqlParameter("@DataDeaktywacji", DataDeaktywacji)
                                ,new SqlParameter("@Aktualna", Aktualna)
                                ,new SqlParameter("@Uzytkownik_Id", Uzytkownik_Id == 0 ? DBNull.Value : (object)Uzytkownik_Id)
                                ,new SqlParameter("@WagaKosztu", WagaKosztu)
                                ,new SqlParameter("@RodzinaWyrobu_Id", RodzinaWyrobu_Id == 0 ? DBNull.Value : (object)RodzinaWyrobu_Id)
                                ,new SqlParameter("@Usluga_Id", Usluga_Id == 0 ? DBNull.Value : (object)Usluga_Id)
                                ,new SqlParameter("@MnoznikUslugi", MnoznikUslugi)
                                ,new SqlParameter("@CzasSzykowania", CzasSzykowania)
                                ,new SqlParameter("@CzasSprzatania", CzasSprzatania)
                                ,new SqlParameter("@WariantNumer", WariantNumer)
                                ,new SqlParameter("@WariantNazwa", WariantNazwa == null ? "" : WariantNazwa)
                                ,new SqlParameter("@Aktywna", Aktywna)
                                ,new SqlParameter("@DomyslnieUwolniony", DomyslnieUwolniony)
                                ,new SqlParameter("@DomyslnieAkord", DomyslnieAkord)
                                ,new SqlParameter("@RodzajPrzygotowania", (int)RodzajPrzygotowania)
                                ,new SqlParameter("@Testowy", Testowy)
                                ,new SqlParameter("@StanMaszyny", StanMaszyny == null ? "" : StanMaszyny)
                                ,new SqlParameter("@SkladnikiWlasne", SkladnikiWlasne)
                                ,new SqlParameter("@DomyslnaBrygada_Id", DomyslnaBrygada_Id == 0 ? DBNull.Value : (object)DomyslnaBrygada_Id)
                                ,new SqlParameter("@KorygowanieSkladnikow", (int)KorygowanieSkladnikow)
                                ,new SqlParameter("@DodatkowyOpis", DodatkowyOpis == null ? "" : DodatkowyOpis)
                                ,new SqlParameter("@BezRW", BezRW)
                                ,new SqlParameter("@BezPW", BezPW)
                                ,new SqlParameter("@BezRWodpadow", BezRWodpadow)
                                ,new SqlParameter("@AutoPrzydzielanie", (int)AutoPrzydzielanie)
                                ,new SqlParameter("@TrybPrzydzielania", (int)TrybPrzydzielania)
                                ,new SqlParameter("@WzorWydruku_Id", WzorWydruku_Id == 0 ? DBNull.Value : (object)WzorWydruku_Id)
                                ,new SqlParameter("@WzorWydrukuPalet_Id", WzorWydrukuPalet_Id == 0 ? DBNull.Value : (object)WzorWydrukuPalet_Id)
                                ,new SqlParameter("@KategoriaDokPW", KategoriaDokPW)
                                ,new SqlParameter("@KategoriaDokRW", KategoriaDokRW)
                                ,new SqlParameter("@KategoriaDokRWo", KategoriaDokRWo)
                                ,new SqlParameter("@DokumentDefiniowalnyPW", DokumentDefiniowalnyPW)
                                ,new SqlParameter("@DokumentDefiniowalnyRW", DokumentDefiniowalnyRW)
                                ,new SqlParameter("@DokumentDefiniowalnyRWo", DokumentDefiniowalnyRWo)
                                ,new SqlParameter("@RejestracjaFaktow", (int)RejestracjaFaktow)
                                ,new SqlParameter("@IloscEtykiet", IloscEtykiet)
                                ,new SqlParameter("@TrybFaktow", (int)TrybFaktow)
                                ,new SqlParameter("@TrybPomiarow", (int)TrybPomiarow)
                                ,new SqlParameter("@KartaPomiarowa_Id", KartaPomiarowa_Id == 0 ? DBNull.Value : (object)KartaPomiarowa_Id)
                                ,new SqlParameter("@ParametrPomiaru", ParametrPomiaru == null ? "" : ParametrPomiaru)
                                ,new SqlParameter("@MagazynPW_Id", MagazynPW_Id)
                                ,new SqlParameter("@KorygowanieSkladnikowEx", (int)KorygowanieSkladnikowEx)
                            }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                        return false;
                }

                // The cascade runs after the norm row's own transaction has finished. A failed
                // child save returns false, while the norm row, and a newly assigned Id, stay in
                // place.
                return zapis_kaskadowy ? ZapiszKaskadowo(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji) : true;
            }
            catch
            {
                // Any exception, from the queries or from the cascade, becomes false, and its
                // message is not kept.
                return false;
            }
        }

        /// <summary>
        /// Succeeds only when exactly one row matches.
        /// </summary>
        public static bool Wczytaj(out NormaProdukcji encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe = false)
        {
            try
            {
                // Reads by primary key. A missing row, more than one row, or any exception leaves
                // encja null and returns false.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Norma
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    if (dt != null && dt.Rows.Count == 1)
                    {
                        encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                        // Cascade reading loads only the steps and components eagerly; the other
                        // child lists stay lazy.
                        if (wczytywanie_kaskadowe) encja.WczytajKaskadowo();
                        return true;
                    }
                }
            }
            catch
            {
            }

            encja = null;
            return false;
        }

        /// <summary>
        /// Reads the rows of a query; an empty result gives an empty array and true, a failed query
        /// null and false. Each entity gets the passed buffer.
        /// </summary>
        private static bool Wczytaj_Zapytanie(out NormaProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string sql, params SqlParameter[] parametry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(sql, parametry, null, null, 30))
                {
                    if (dt != null)
                    {
                        List<NormaProdukcji> lista = new List<NormaProdukcji>();
                        // Every row becomes an entity sharing the one buffer passed in, so all
                        // their lazy getters use the same cache.
                        foreach (DataRow dr in dt.Rows)
                        {
                            NormaProdukcji e = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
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
        private static bool Wczytaj_WgKolumnaIds(out NormaProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string kolumna, int[] ids, string warunek = "")
        {
            List<NormaProdukcji> wynik = new List<NormaProdukcji>();
            // Null ids give an empty array and true. Duplicates are removed before splitting, so
            // each matching norm appears once per call, and 4500 distinct ids need at least three
            // queries.
            if (ids != null)
                foreach (int[] czesc in ids.Distinct().ToArray().Pagination(2000))
                {
                    // Parameters are named @id0, @id1 and so on within each part, so the names
                    // restart for every query. Example: ids {7, 9} give IN (@id0, @id1), followed
                    // by warunek.
                    SqlParameter[] parametry = czesc.Select((x, i) => new SqlParameter("@id" + i, x)).ToArray();
                    // kolumna and warunek are pasted into the SQL text. Only this class's callers
                    // pass them, with fixed column names and conditions, and warunek must begin
                    // with AND.
                    if (!Wczytaj_Zapytanie(out NormaProdukcji[] encjeCzesci, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_Norma
                        WHERE " + kolumna + " IN (" + String.Join(", ", parametry.Select(p => p.ParameterName)) + ")" + warunek, parametry))
                    {
                        // One failed part discards the parts already read.
                        encje = null;
                        return false;
                    }
                    wynik.AddRange(encjeCzesci);
                }
            encje = wynik.ToArray();
            return true;
        }

        public static bool Wczytaj_WgIds(out NormaProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] ids)
        {
            return Wczytaj_WgKolumnaIds(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, "Id", ids);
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

                // Runs the single CREATE TABLE in a serializable transaction. Id is an identity
                // column starting at 1, which lets Id 0 mark an unsaved norm.
                return SQL.Transakcja(new Zapytanie[] {
                    new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_Norma](
                            [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Id_Tw] [int] NOT NULL,
                            [Symbol] [nvarchar](max) NULL,
                            [Nazwa] [nvarchar](max) NULL,
                            [DataUtworzenia] [datetime] NOT NULL,
                            [DataDeaktywacji] [datetime] NOT NULL,
                            [Aktualna] [bit] NOT NULL,
                            [Uzytkownik_Id] [int] NULL,
                            CONSTRAINT [PK_dbo._produkcjaGT_Norma] PRIMARY KEY CLUSTERED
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
        /// Saves every child list with this norm as its parent; children marked DoUsuniecia are
        /// deleted instead.
        /// </summary>
        private bool ZapiszKaskadowo(BazaProdukcji baza)
        {
            // wynik is and-ed with every result and the loops carry on after a failure. Every
            // child is therefore tried, and a single failure makes the whole result false.
            bool wynik = true;
            // Uses the fields, not the properties, so lists never read are skipped rather than
            // loaded just to be written back.
            if (pozycjeNormy != null)
                foreach (var p in pozycjeNormy)
                {
                    // A child marked for deletion with Id 0 was never stored, so it is only
                    // skipped; it stays in the in-memory list.
                    if (p.DoUsuniecia) { if (p.Id != 0) wynik &= PozycjaNormy.Usun(baza, p.Id); continue; }
                    // Norm is set before each save so that new children take this norm's Id, which
                    // for a new norm Zapisz has only just assigned.
                    p.Norma = this;
                    wynik &= p.Zapisz(baza);
                }
            if (skladnikiNormy != null)
                foreach (var s in skladnikiNormy)
                {
                    if (s.DoUsuniecia) { if (s.Id != 0) wynik &= SkladnikNormy.Usun(baza, s.Id); continue; }
                    s.Norma = this;
                    wynik &= s.Zapisz(baza);
                }
            if (kosztyNormy != null)
                foreach (var k in kosztyNormy)
                {
                    if (k.DoUsuniecia) { if (k.Id != 0) wynik &= KosztNormy.Usun(baza, k.Id); continue; }
                    k.Norma = this;
                    wynik &= k.Zapisz(baza);
                }
            if (pakowaniaWyrobu != null)
                foreach (var p in pakowaniaWyrobu)
                {
                    // Packings and crews have no DoUsuniecia branch here; each is saved as it
                    // stands.
                    p.Norma = this;
                    wynik &= p.Zapisz(baza);
                }
            if (powiazaneKomplety != null)
                foreach (var p in powiazaneKomplety)
                {
                    if (p.DoUsuniecia) { if (p.Id != 0) wynik &= PowiazanyKompletNormy.Usun(baza, p.Id); continue; }
                    p.Norma = this;
                    wynik &= p.Zapisz(baza);
                }
            if (brygady != null)
                foreach (var b in brygady)
                {
                    b.Norma = this;
                    wynik &= b.Zapisz(baza);
                }
            if (polaDoPomiaru != null)
                foreach (var p in polaDoPomiaru)
                {
                    if (p.DoUsuniecia) { if (p.Id != 0) wynik &= PolePomiaru.Usun(baza, p.Id); continue; }
                    p.Norma = this;
                    wynik &= p.Zapisz(baza);
                }
            // After all children are written, the buffer is told to forget its cost list for this
            // Id. This happens even when some saves failed.
            if (Buffor != null) Buffor.ZapomnijListeKosztyNormy(Id);
            return wynik;
        }

        private void WczytajKaskadowo()
        {
            // Reads only the steps and components. The loaders receive the norm itself, as in the
            // lazy getters.
            PozycjaNormy.WczytajPozycjeNormy(this, bazaProdukcji, bazaMagazyn, bazaKadry);
            SkladnikNormy.WczytajSkladnikiNormy(this, bazaProdukcji, bazaMagazyn, bazaKadry);
        }

        #region Czasy

        /// <summary>
        /// Minutes of all steps for rozdzielczosc pieces.
        /// </summary>
        private decimal MinutyPozycji
        {
            // Goes through the PozycjeNormy property, so a saved norm reads its steps on first
            // use. Steps marked DoUsuniecia are left out because they will be deleted on save.
            // Example: steps of 12, 8 and 10 minutes give 30.
            get { return PozycjeNormy == null ? 0 : PozycjeNormy.Where(p => !p.DoUsuniecia).Sum(p => p.Czas); }
        }

        /// <summary>
        /// Seconds needed for ilosc pieces: the steps scaled from rozdzielczosc pieces, plus the
        /// setup and cleanup minutes; the setup is left out when the machine is already set for
        /// this norm (czyPasujeStanMaszyny). All times are kept in minutes.
        /// </summary>
        public decimal CzasPotrzebnySekundNaSzt(decimal ilosc, decimal rozdzielczosc, bool czyPasujeStanMaszyny)
        {
            // A rozdzielczosc of 0 would divide by zero, so it returns 0 seconds instead of
            // failing.
            if (rozdzielczosc == 0)
                return 0;
            // Worked example: 30 step minutes per rozdzielczosc 100, ilosc 250, cleanup 5, setup
            // 10 and no machine match. 30 × 250 / 100 = 75, plus 5 plus 10 gives 90 minutes,
            // returned as 5400 seconds. With a match the setup drops out, and 80 minutes give 4800
            // seconds.
            decimal minuty = MinutyPozycji * ilosc / rozdzielczosc + CzasSprzatania + (czyPasujeStanMaszyny ? 0 : CzasSzykowania);
            return minuty * 60m;
        }

        public decimal CzasPotrzebnySekundNaSzt(decimal ilosc, decimal rozdzielczosc, bool? czyPasujeStanMaszyny)
        {
            // An unknown machine state (null) counts as not matching, so the setup is included.
            return CzasPotrzebnySekundNaSzt(ilosc, rozdzielczosc, czyPasujeStanMaszyny ?? false);
        }

        public decimal CzasPotrzebnySekundNaSzt(decimal ilosc, decimal rozdzielczosc)
        {
            // With no machine state given, the setup is always included.
            return CzasPotrzebnySekundNaSzt(ilosc, rozdzielczosc, false);
        }

        /// <summary>
        /// The machine state matches when the texts before the first '-' are equal (trimmed); an
        /// empty state is never a match.
        /// </summary>
        public decimal CzasPotrzebnySekundNaSzt(decimal ilosc, decimal rozdzielczosc, string stanMaszyny)
        {
            // Example: StanMaszyny "A12 - blue" and state "A12-red" both give "A12", so they match
            // and the setup is left out. A norm whose StanMaszyny is null never matches. Split
            // always returns at least one element, so index 0 exists for any string.
            bool pasuje = !String.IsNullOrWhiteSpace(stanMaszyny) && StanMaszyny != null
                && StanMaszyny.Split('-')[0].Trim() == stanMaszyny.Split('-')[0].Trim();
            return CzasPotrzebnySekundNaSzt(ilosc, rozdzielczosc, pasuje);
        }

        public decimal CzasPotrzebnySekundNaSztBezSzykowaniaISzprzatania(decimal ilosc, decimal rozdzielczosc)
        {
            if (rozdzielczosc == 0)
                return 0;
            // Counts the steps only, with no setup or cleanup. Example: 30 step minutes per 100
            // pieces and ilosc 250 give 75 minutes, or 4500 seconds.
            return MinutyPozycji * ilosc / rozdzielczosc * 60m;
        }

        /// <summary>
        /// Seconds of one piece with the setup and cleanup spread over rozdzielczosc pieces.
        /// </summary>
        public decimal CzasPotrzebnySekundProporcjonalnyNaJednaSztuke(decimal rozdzielczosc)
        {
            if (rozdzielczosc == 0)
                return 0;
            // Computes the full time for exactly rozdzielczosc pieces, setup included, and then
            // divides. Example: 30 step minutes per 100 pieces, cleanup 5 and setup 10 give 45
            // minutes, or 2700 seconds, which is 27 seconds per piece.
            return CzasPotrzebnySekundNaSzt(rozdzielczosc, rozdzielczosc, false) / rozdzielczosc;
        }

        #endregion

        /// <summary>
        /// Measurements expected for ilosc pieces: one every ParametrPomiaru pieces, rounded up.
        /// </summary>
        public int SpodziewanychPomiarow(decimal ilosc)
        {
            decimal co = ParametrPomiaru.NaDecimal();
            // A value of 0 or below means no measurements, and this check also guards the division
            // below.
            if (co <= 0)
                return 0;
            // Example: ParametrPomiaru "100" and ilosc 250 give 2.5, rounded up to 3; ilosc 0
            // gives 0.
            return (int)Math.Ceiling(ilosc / co);
        }

        /// <summary>
        /// Whether the task screen has measurement fields to show.
        /// </summary>
        public bool CzySaPolaPomiarowSR
        {
            // Needs both a measurement card id and at least one field not marked DoUsuniecia.
            // Reading PolaDoPomiaru may query the fields of a saved norm.
            get { return KartaPomiarowa_Id != 0 && PolaDoPomiaru != null && PolaDoPomiaru.Count(p => !p.DoUsuniecia) > 0; }
        }

        public static bool Wczytaj_Wszystkie(out NormaProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor = null)
        {
            // No filter is applied: current and old versions, templates and inactive norms are all
            // returned.
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_Norma");
        }

        /// <summary>
        /// Every norm of the product, all variants and versions.
        /// </summary>
        public static bool Wczytaj_WgIdTw(out NormaProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int idTw)
        {
            // No buffer is attached to the returned norms, so their lazy getters query the
            // databases directly.
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, null, @"
                        SELECT *
                        FROM _produkcjaGT_Norma
                        WHERE Id_Tw = @Id_Tw", new SqlParameter("@Id_Tw", idTw));
        }

        /// <summary>
        /// The current versions of the product's norms (one per variant); with tylkoAktywne only
        /// the active variants.
        /// </summary>
        public static bool Wczytaj_WgIdTwAktualna(out NormaProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int idTw, bool tylkoAktywne = false)
        {
            return Wczytaj_WgIdsTwAktualna(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, new[] { idTw }, tylkoAktywne);
        }

        public static bool Wczytaj_WgIdsTwAktualna(out NormaProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int[] idsTw, bool tylkoAktywne)
        {
            // The condition text is appended after the IN list. Example: with tylkoAktywne, " AND
            // Aktywna = 1" is added, and only current, active versions come back.
            return Wczytaj_WgKolumnaIds(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, null, "Id_Tw", idsTw, " AND Aktualna = 1" + (tylkoAktywne ? " AND Aktywna = 1" : ""));
        }

        /// <summary>
        /// Current norm versions of the given product families (RodzinaWyrobu_Id); appended to
        /// encje.
        /// </summary>
        public static bool Wczytaj_WgAktualnaRodziny(ref NormaProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, bool tylkoAktywne, int[] rodziny, _Buffor buffor = null)
        {
            // Family id 0 is dropped before querying; Zapisz stores a zero family as NULL, so it
            // could not match anyway. A null rodziny counts as no families.
            if (Wczytaj_WgKolumnaIds(out NormaProdukcji[] wynik, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, "RodzinaWyrobu_Id", (rodziny ?? new int[0]).Where(r => r != 0).ToArray(), " AND Aktualna = 1" + (tylkoAktywne ? " AND Aktywna = 1" : "")))
            {
                // Appends rather than replaces, so callers can collect the norms of several calls
                // into one array. On failure encje is left as it was.
                encje = (encje ?? new NormaProdukcji[0]).Concat(wynik).ToArray();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Seconds each norm needs for badanaIlosc pieces, computed in the database from its
        /// steps (minutes per procenty pieces, the norm resolution), with the setup and cleanup
        /// minutes, or without the setup. Appended to czasy as (norm id, seconds).
        /// </summary>
        private static bool Wczytaj_Czasy(ref Tuple<int, decimal>[] czasy, BazaProdukcji bazaProdukcji, int[] idNormy, decimal procenty, decimal badanaIlosc, bool zeSzykowaniem)
        {
            // procenty is the divisor in the SQL below, so 0 is refused before any query, and
            // czasy stays unchanged.
            if (procenty == 0)
                return false;
            List<Tuple<int, decimal>> wynik = new List<Tuple<int, decimal>>();
            try
            {
                // Norm ids are de-duplicated and sent in parts of at most 2000 parameters, named
                // from @id0 upward in each part.
                foreach (int[] czesc in (idNormy ?? new int[0]).Distinct().ToArray().Pagination(2000))
                {
                    SqlParameter[] parametry = czesc.Select((x, i) => new SqlParameter("@id" + i, x)).ToArray();
                    // The LEFT JOIN keeps norms that have no steps; ISNULL turns their step sum
                    // into 0, so they still get setup and cleanup. Setup and cleanup appear in
                    // GROUP BY because they are selected beside the SUM. Example: setup 10,
                    // cleanup 5, steps summing 30, @ilosc 250 and @rozdzielczosc 100 give (10 + 5
                    // + 75) × 60 = 5400 seconds, the same as CzasPotrzebnySekundNaSzt.
                    using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT n.Id, (" + (zeSzykowaniem ? "n.CzasSzykowania + " : "") + @"n.CzasSprzatania + ISNULL(SUM(pn.Czas), 0) * @ilosc / @rozdzielczosc) * 60 AS Sekund
                        FROM _produkcjaGT_Norma n
                        LEFT OUTER JOIN _produkcjaGT_PozycjaNormy pn ON pn.Norma_Id = n.Id
                        WHERE n.Id IN (" + String.Join(", ", parametry.Select(p => p.ParameterName)) + @")
                        GROUP BY n.Id, n.CzasSzykowania, n.CzasSprzatania", parametry,
                        new[] { new SqlParameter("@ilosc", badanaIlosc), new SqlParameter("@rozdzielczosc", procenty) }, null, 30))
                    {
                        // A null table means a failed query. Everything gathered so far is
                        // dropped, and czasy stays unchanged.
                        if (dt == null)
                            return false;
                        foreach (DataRow dr in dt.Rows)
                            wynik.Add(new Tuple<int, decimal>(dr["Id"].NaInt(), dr["Sekund"].NaDecimal()));
                    }
                }
            }
            catch
            {
                return false;
            }
            // The (norm id, seconds) pairs are appended only after every part succeeds. Ids with
            // no row in the table give no pair.
            czasy = (czasy ?? new Tuple<int, decimal>[0]).Concat(wynik).ToArray();
            return true;
        }

        public static bool Wczytaj_CzasyPotrzebneSekundNaSzt(ref Tuple<int, decimal>[] czasy, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, int[] idNormy, decimal procenty, decimal badanaIlosc)
        {
            // Counts the setup for every norm, as when the machine state does not match.
            return Wczytaj_Czasy(ref czasy, bazaProdukcji, idNormy, procenty, badanaIlosc, true);
        }

        public static bool Wczytaj_CzasyPotrzebneSekundNaSztBezSzykowania(ref Tuple<int, decimal>[] czasy, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, int[] idNormy, decimal procenty, decimal badanaIlosc)
        {
            // Leaves the setup out for every norm, as when the machine state matches; cleanup is
            // still counted.
            return Wczytaj_Czasy(ref czasy, bazaProdukcji, idNormy, procenty, badanaIlosc, false);
        }

        public static bool Wczytaj_WgAktualnaRodzina(out NormaProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, bool tylkoAktywne, int rodzina)
        {
            // encje starts as null, so the appending call returns only this family's norms.
            encje = null;
            return Wczytaj_WgAktualnaRodziny(ref encje, bazaProdukcji, bazaMagazyn, bazaKadry, tylkoAktywne, new[] { rodzina });
        }

        /// <summary>
        /// The current norm versions of the given products, grouped per product; added to normy.
        /// </summary>
        public static bool Wczytaj_WgIdsTwAktualnaPokubelkowane(ref Dictionary<int, List<NormaProdukcji>> normy, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int[] idsTw, bool tylkoAktywne)
        {
            // A failed read returns false and leaves normy untouched.
            if (!Wczytaj_WgIdsTwAktualna(out NormaProdukcji[] encje, bazaProdukcji, bazaMagazyn, bazaKadry, idsTw, tylkoAktywne))
                return false;
            // A null dictionary is created here. Existing keys keep their lists, and the new norms
            // are appended to them.
            if (normy == null)
                normy = new Dictionary<int, List<NormaProdukcji>>();
            foreach (var n in encje)
            {
                if (!normy.ContainsKey(n.Id_Tw))
                    normy[n.Id_Tw] = new List<NormaProdukcji>();
                normy[n.Id_Tw].Add(n);
            }
            return true;
        }

        /// <summary>
        /// Current norms that register facts (RejestracjaFaktow other than Brak).
        /// </summary>
        public static bool Wczytaj_WgAktualnaFaktow(out NormaProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, bool tylkoAktywne)
        {
            // RejestracjaFaktow.Brak is passed as its int value, matching the way Zapisz stores
            // the enum.
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, null, @"
                        SELECT *
                        FROM _produkcjaGT_Norma
                        WHERE Aktualna = 1 AND RejestracjaFaktow <> @Brak" + (tylkoAktywne ? " AND Aktywna = 1" : ""), new SqlParameter("@Brak", (object)(int)RejestracjaFaktow.Brak));
        }

        /// <summary>
        /// Templates are the norms of no product (Id_Tw 0); their current versions.
        /// </summary>
        public static bool Wczytaj_WszystkieSzblony(out NormaProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            // Id_Tw 0 marks a template, because Zapisz writes Id_Tw as it stands and never as
            // NULL.
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, null, @"
                        SELECT *
                        FROM _produkcjaGT_Norma
                        WHERE Id_Tw = 0 AND Aktualna = 1");
        }

        /// <summary>
        /// Current templates, created in the filter's date range when a filter is given.
        /// </summary>
        public static bool Wczytaj_WgUtworzoneAktualneSablony(out NormaProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, adKontrolki.GridScheme.adFiltrDaty datyUtworzenia, _Buffor buffor)
        {
            SqlParameter[] parametry = new SqlParameter[0];
            // Without a filter the condition is empty and parametry stays an empty array. With a
            // filter, the filter builds the DataUtworzenia condition and its parameters, and a
            // null parameter array is replaced by an empty one below.
            string warunek = datyUtworzenia == null ? "" : " AND " + datyUtworzenia.WarunekSQLZakresieDat(out parametry, "DataUtworzenia");
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_Norma
                        WHERE Id_Tw = 0 AND Aktualna = 1" + warunek, parametry ?? new SqlParameter[0]);
        }

        /// <summary>
        /// Every version of one variant of the product's norm, newest first.
        /// </summary>
        public static bool Wczytaj_WgIdTwWariant(out NormaProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int idTw, int wariant)
        {
            // Id DESC breaks ties between versions created at the same DataUtworzenia, so the
            // newest row comes first.
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_Norma
                        WHERE Id_Tw = @Id_Tw AND WariantNumer = @WariantNumer
                        ORDER BY DataUtworzenia DESC, Id DESC", new SqlParameter("@Id_Tw", idTw), new SqlParameter("@WariantNumer", wariant));
        }

        /// <summary>
        /// The version of the variant that was current before the present one: the newest that is
        /// not current. null (and true) when there is none.
        /// </summary>
        public static bool Wczytaj_WgIdTwPOPRZEDNIAAktualna(ref NormaProdukcji encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int idTw, int wariant)
        {
            if (!Wczytaj_WgIdTwWariant(out NormaProdukcji[] wersje, bazaProdukcji, bazaMagazyn, bazaKadry, null, idTw, wariant))
                return false;
            // Relies on the newest-first order. Example: versions v1, v2 and v3 created in that
            // order, with v3 current, give v2 as the first row that is not current. With no
            // earlier version encja becomes null and true is still returned; a failed query leaves
            // encja as it was passed.
            encja = wersje.FirstOrDefault(n => !n.Aktualna);
            return true;
        }

        /// <summary>
        /// Every current norm version.
        /// </summary>
        public static bool Wczytaj_WgAktualna(out NormaProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, bool tylkoAktywne, _Buffor buffor = null)
        {
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_Norma
                        WHERE Aktualna = 1" + (tylkoAktywne ? " AND Aktywna = 1" : ""));
        }

        /// <summary>
        /// Current norm versions created in the filter's date range.
        /// </summary>
        public static bool Wczytaj_WgUtworzoneAktualne(out NormaProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, adKontrolki.GridScheme.adFiltrDaty datyUtworzenia, _Buffor Buffor = null)
        {
            SqlParameter[] parametry;
            // datyUtworzenia must be given here; the template variant is the one that accepts
            // null.
            string warunek = datyUtworzenia.WarunekSQLZakresieDat(out parametry, "DataUtworzenia");
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, Buffor, @"
                        SELECT *
                        FROM _produkcjaGT_Norma
                        WHERE Aktualna = 1 AND " + warunek, parametry ?? new SqlParameter[0]);
        }

        /// <summary>
        /// Norms by ids (every current norm when ids is null), each with its steps read.
        /// </summary>
        public static bool Wczytaj_WgIdsZPozycjami(out NormaProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] ids)
        {
            // Without ids, every current norm is read, inactive ones included.
            bool ok = ids == null
                ? Wczytaj_WgAktualna(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, false, buffor)
                : Wczytaj_WgIds(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, ids);
            if (ok)
                foreach (var n in encje)
                    PozycjaNormy.WczytajPozycjeNormy(n, bazaProdukcji, bazaMagazyn, bazaKadry);
            return ok;
        }

        public static bool Wczytaj_WgIdsAktualneZPozycjami(out NormaProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] ids)
        {
            if (!Wczytaj_WgIdsZPozycjami(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, ids))
                return false;
            // The filter runs after reading, so non-current norms among the ids are read with
            // their steps and then dropped.
            encje = encje.Where(n => n.Aktualna).ToArray();
            return true;
        }

        public static bool Wczytaj_WgIdsZeSkladnikami(out NormaProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] ids)
        {
            // Unlike Wczytaj_WgIdsZPozycjami, null ids give an empty array here rather than all
            // current norms.
            if (!Wczytaj_WgIds(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, ids))
                return false;
            foreach (var n in encje)
                SkladnikNormy.WczytajSkladnikiNormy(n, bazaProdukcji, bazaMagazyn, bazaKadry);
            return true;
        }

        public override string ToString()
        {
            // The bracket appears only for variants above 1 or with a non-blank name. Example:
            // Symbol "N1", Nazwa "Frame", WariantNumer 1 and WariantNazwa "wide" give "N1 - Frame
            // [1 wide]"; with no name and variant 1 the result is just "N1 - Frame".
            return (Symbol + " - " + Nazwa + (WariantNumer > 1 || (WariantNazwa != null && WariantNazwa.Trim().Length > 0) ? " [" + WariantNumer.ToString() + " " + WariantNazwa + "]" : "")).Trim();
        }

    }
}
