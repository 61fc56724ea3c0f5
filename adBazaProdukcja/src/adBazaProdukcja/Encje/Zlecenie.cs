/*
 * Represents one production order row of _produkcjaGT_Zlecenie, together with the queries that
 * read, write and summarise orders. Each object keeps the ids of its related users, stations,
 * customer and own flag, and turns them into objects lazily through either the optional buffer or
 * the database loaders. Its positions, elements and documents are read as lists on first use for a
 * saved order. The static loaders build SQL and mostly share Wczytaj_Zapytanie, which maps each
 * row with EncjaZRow and attaches the caller's buffer. Zapisz writes every column and can cascade
 * to positions, elements and documents through ZapiszKaskadowo. Further methods compute progress
 * figures and position mode statuses, either from the loaded positions and assignments or from
 * aggregate SQL.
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
    /// Production order in _produkcjaGT_Zlecenie: its name, deadline, status and mode, who created,
    /// accepted, updated or cancelled it and at which workstation, the customer, and its positions,
    /// elements and linked ERP documents.
    /// </summary>
    public class Zlecenie
    {
        /// <summary>
        /// Database handles given to the constructor; every lazy load, PlikMgr and the cascade
        /// saves pass them on.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;
        /// <summary>
        /// Caches for the related users and stations. Each stays null until its getter sees a
        /// non-zero id and loads it.
        /// </summary>
        private Uzytkownik użytkownik;
        private Uzytkownik aktualizujacy;
        private Uzytkownik anulujacy;
        private Uzytkownik akceptujacy;
        private Stanowisko stanowisko;
        private Stanowisko stanowiskoAkceptujacy;
        private Stanowisko stanowiskoAktualizujacy;
        private Stanowisko stanowiskoAnulujacy;
        /// <summary>
        /// Cached ERP customer, filled from bazaMagazyn or the buffer.
        /// </summary>
        private IKontrahentERP kontrahent;
        /// <summary>
        /// Cached own flag; it is always read from the database, even when a buffer is set.
        /// </summary>
        private FlagaWlasna flagaWlasna;

        /// <summary>
        /// When set, users, stations, customer, positions and elements come from this buffer;
        /// documents and the own flag do not.
        /// </summary>
        public _Buffor Buffor { get; set; }

        public Zlecenie(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        #region Pola

        public int Id { get; set; }
        public string Nazwa { get; set; }
        public DateTime Termin { get; set; }
        public string Info { get; set; }
        /// <summary>
        /// Stored as its int value, and cast back without a range check in EncjaZRow.
        /// </summary>
        public StatusZlecenia StatusZlecenia { get; set; }
        /// <summary>
        /// The ids with private setters change only through their object property setter or
        /// EncjaZRow, so each id stays paired with its cached object.
        /// </summary>
        public int Uzytkownik_Id { get; private set; }
        public DateTime DataUtworzenia { get; set; }
        public int Aktualizujacy_Id { get; private set; }
        public DateTime DataAktualizacji { get; set; }
        public int FlagaWlasna_Id { get; private set; }
        public string FlagaWlasnaUwaga { get; set; }
        public int Stanowisko_Id { get; private set; }
        public DateTime DataAnulowania { get; set; }
        public int Anulujacy_Id { get; private set; }
        public string PrzyczynaAnulowania { get; set; }
        /// <summary>
        /// Only TrybZlecenia.Kaskadowy makes OdswiezTryb compute the cascade statuses; any other
        /// mode gives ProstyNONE.
        /// </summary>
        public TrybZlecenia Tryb { get; set; }
        public int Kontrahent_Id { get; private set; }
        // Other names the callers use: the order's dictionary ids (ZmienneSlownikowe) are its own
        // fields, and KontrahentGT_Id is Kontrahent_Id.
        public Zlecenie ZmienneSlownikowe => this;
        public int KontrahentGT_Id => Kontrahent_Id;
        public int StanowiskoAkceptujacy_Id { get; private set; }
        public int Akceptujacy_Id { get; private set; }
        public DateTime DataAkceptacji { get; set; }
        public int StanowiskoAktualizujacy_Id { get; private set; }
        public int StanowiskoAnulujacy_Id { get; private set; }

        /// <summary>
        /// The user and station properties below all follow one pattern. Id 0 gives null; otherwise
        /// the object is loaded once, from the buffer or through Wczytaj without a cascade, and
        /// cached. A load that gives null is not cached, so the next get tries again.
        /// </summary>
        public Uzytkownik Użytkownik
        {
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
            // Assigning null sets the id to 0, which Zapisz writes as DBNull.
            set
            {
                użytkownik = value;
                Uzytkownik_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// User who last updated the order; ZapiszTylkoDrobneZmiany also writes this id.
        /// </summary>
        public Uzytkownik Aktualizujacy
        {
            get
            {
                if (Aktualizujacy_Id == 0)
                    return null;

                if (aktualizujacy == null)
                {
                    if (Buffor == null)
                        Uzytkownik.Wczytaj(out aktualizujacy, bazaProdukcji, bazaMagazyn, bazaKadry, Aktualizujacy_Id, false);
                    else
                        aktualizujacy = Buffor.GetUzytkownik(Aktualizujacy_Id);
                }
                return aktualizujacy;
            }
            set
            {
                aktualizujacy = value;
                Aktualizujacy_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// User who cancelled the order, paired with DataAnulowania and PrzyczynaAnulowania.
        /// </summary>
        public Uzytkownik Anulujacy
        {
            get
            {
                if (Anulujacy_Id == 0)
                    return null;

                if (anulujacy == null)
                {
                    if (Buffor == null)
                        Uzytkownik.Wczytaj(out anulujacy, bazaProdukcji, bazaMagazyn, bazaKadry, Anulujacy_Id, false);
                    else
                        anulujacy = Buffor.GetUzytkownik(Anulujacy_Id);
                }
                return anulujacy;
            }
            set
            {
                anulujacy = value;
                Anulujacy_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// User who accepted the order; its station is StanowiskoAkceptujacy.
        /// </summary>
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
        /// Station loaded through Stanowisko.Wczytaj or the buffer's GetStanowisko. Its id also
        /// serves as the manager filter of the open-orders list.
        /// </summary>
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
        public Stanowisko StanowiskoAkceptujacy
        {
            get
            {
                if (StanowiskoAkceptujacy_Id == 0)
                    return null;

                if (stanowiskoAkceptujacy == null)
                {
                    if (Buffor == null)
                        Stanowisko.Wczytaj(out stanowiskoAkceptujacy, bazaProdukcji, bazaMagazyn, bazaKadry, StanowiskoAkceptujacy_Id, false);
                    else
                        stanowiskoAkceptujacy = Buffor.GetStanowisko(StanowiskoAkceptujacy_Id);
                }
                return stanowiskoAkceptujacy;
            }
            set
            {
                stanowiskoAkceptujacy = value;
                StanowiskoAkceptujacy_Id = value == null ? 0 : value.Id;
            }
        }
        public Stanowisko StanowiskoAktualizujacy
        {
            get
            {
                if (StanowiskoAktualizujacy_Id == 0)
                    return null;

                if (stanowiskoAktualizujacy == null)
                {
                    if (Buffor == null)
                        Stanowisko.Wczytaj(out stanowiskoAktualizujacy, bazaProdukcji, bazaMagazyn, bazaKadry, StanowiskoAktualizujacy_Id, false);
                    else
                        stanowiskoAktualizujacy = Buffor.GetStanowisko(StanowiskoAktualizujacy_Id);
                }
                return stanowiskoAktualizujacy;
            }
            set
            {
                stanowiskoAktualizujacy = value;
                StanowiskoAktualizujacy_Id = value == null ? 0 : value.Id;
            }
        }
        public Stanowisko StanowiskoAnulujacy
        {
            get
            {
                if (StanowiskoAnulujacy_Id == 0)
                    return null;

                if (stanowiskoAnulujacy == null)
                {
                    if (Buffor == null)
                        Stanowisko.Wczytaj(out stanowiskoAnulujacy, bazaProdukcji, bazaMagazyn, bazaKadry, StanowiskoAnulujacy_Id, false);
                    else
                        stanowiskoAnulujacy = Buffor.GetStanowisko(StanowiskoAnulujacy_Id);
                }
                return stanowiskoAnulujacy;
            }
            set
            {
                stanowiskoAnulujacy = value;
                StanowiskoAnulujacy_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// The customer comes from the ERP warehouse database, not from the production one.
        /// </summary>
        public IKontrahentERP Kontrahent
        {
            get
            {
                if (Kontrahent_Id == 0)
                    return null;

                if (kontrahent == null)
                {
                    if (Buffor == null)
                    {
                        string komunikat;
                        // The message is dropped; a failed fetch leaves kontrahent null and the
                        // next get tries again.
                        bazaMagazyn.Kontrahenci.PobierzKontrahenta(out kontrahent, out komunikat, Kontrahent_Id);
                    }
                    else
                        kontrahent = Buffor.GetKontrahentGT(Kontrahent_Id);
                }
                return kontrahent;
            }
            set
            {
                kontrahent = value;
                Kontrahent_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Unlike the other links, this one ignores the buffer and passes no bazaKadry.
        /// </summary>
        public FlagaWlasna FlagaWlasna
        {
            get
            {
                if (FlagaWlasna_Id == 0)
                    return null;

                if (flagaWlasna == null)
                {
                    Encje.FlagaWlasna.Wczytaj(out flagaWlasna, bazaProdukcji, bazaMagazyn, FlagaWlasna_Id, false);
                }
                return flagaWlasna;
            }
            set
            {
                flagaWlasna = value;
                FlagaWlasna_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Warehouses picked in the order creator, one row per element kind (RodzajElementu),
        /// stored as rows separated by ';' with ids separated by ','.
        /// </summary>
        public int[][] MagazynyKreatora { get; set; }

        /// <summary>
        /// Example: {{1,2},{},{5}} gives "1,2;;5". A null row becomes an empty segment, so the
        /// positions of the later rows keep their place.
        /// </summary>
        private static string MagazynyNaTekst(int[][] magazyny)
        {
            if (magazyny == null) return "";
            return String.Join(";", magazyny.Select(r => r == null ? "" : String.Join(",", r.Select(x => x.ToString()))));
        }

        /// <summary>
        /// Reverses MagazynyNaTekst: "1,2;;5" gives {{1,2},{},{5}}. Text of a single empty row,
        /// {{}}, is saved as "" and so reads back as no rows at all.
        /// </summary>
        private static int[][] MagazynyZTekstu(string tekst)
        {
            if (String.IsNullOrWhiteSpace(tekst)) return new int[0][];
            return tekst.Split(';').Select(r => r.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.NaInt()).ToArray()).ToArray();
        }

        /// <summary>
        /// Built on first read with the Id of that moment. It is not rebuilt when a later insert
        /// changes Id.
        /// </summary>
        private PlikMgr plikiMgr;
        /// <summary>
        /// Files attached to the order.
        /// </summary>
        public PlikMgr PlikiMgr
        {
            get
            {
                if (plikiMgr == null)
                    plikiMgr = new PlikMgr(bazaProdukcji, bazaMagazyn, bazaKadry, Id, TypObiektuEncji.ZlecenieProdukcji);
                return plikiMgr;
            }
        }

        private List<PozycjaZlecenia> pozycje;
        /// <summary>
        /// The order's positions, read on first use for a saved order (through the buffer when set).
        /// </summary>
        public List<PozycjaZlecenia> Pozycje
        {
            get
            {
                // The loader gets this order and is expected to store the list through the setter;
                // the getter then returns that field. If nothing is stored, null is returned and
                // the next get loads again. An unsaved order (Id 0) never loads.
                if (pozycje == null && Id > 0)
                {
                    if (Buffor == null)
                        PozycjaZlecenia.WczytajPozycjeZlecenia(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                    else
                        Buffor.GetListaPozycjeZlecenia(this);
                }
                return pozycje;
            }
            set { pozycje = value; }
        }

        private List<ZlecenieElement> elementy;
        public List<ZlecenieElement> Elementy
        {
            get
            {
                // Same lazy pattern as Pozycje: the loader or the buffer fills the list through
                // the setter.
                if (elementy == null && Id > 0)
                {
                    if (Buffor == null)
                        ZlecenieElement.WczytajElementyZlecenia(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                    else
                        Buffor.GetListaElementyZlecenia(this);
                }
                return elementy;
            }
            set { elementy = value; }
        }
        private Dictionary<TypDokumentuGT, List<ZlecenieDokument>> dokumenty;
        /// <summary>
        /// Read on first use for a saved record (Id above 0); a new record starts with no list.
        /// </summary>
        public Dictionary<TypDokumentuGT, List<ZlecenieDokument>> Dokumenty
        {
            get
            {
                // WczytajDokumentyZlecenia rebuilds the whole dictionary with one list per known
                // type, so any in-memory changes to links made before the first read would be
                // replaced.
                if (dokumenty == null && Id > 0)
                    ZlecenieDokument.WczytajDokumentyZlecenia(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                return dokumenty;
            }
            set { dokumenty = value; }
        }

        #endregion

        /// <summary>
        /// The prefix lets rows of joined queries with prefixed column names be read.
        /// </summary>
        public static Zlecenie EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            // The entity gets no buffer here; callers that want one set it afterwards.
            Zlecenie encja = new Zlecenie(bazaProdukcji, bazaMagazyn, bazaKadry);

            encja.Id = dr[prefix + "Id"].NaInt2();
            encja.Nazwa = dr[prefix + "Nazwa"].NaString2();
            encja.Termin = dr[prefix + "Termin"].NaDate2();
            encja.Info = dr[prefix + "Info"].NaString2();
            encja.StatusZlecenia = (StatusZlecenia)dr[prefix + "StatusZlecenia"].NaInt2();
            encja.Uzytkownik_Id = dr[prefix + "Uzytkownik_Id"].NaInt2();
            encja.DataUtworzenia = dr[prefix + "DataUtworzenia"].NaDate2();
            encja.Aktualizujacy_Id = dr[prefix + "Aktualizujacy_Id"].NaInt2();
            encja.DataAktualizacji = dr[prefix + "DataAktualizacji"].NaDate2();
            encja.FlagaWlasna_Id = dr[prefix + "FlagaWlasna_Id"].NaInt2();
            encja.FlagaWlasnaUwaga = dr[prefix + "FlagaWlasnaUwaga"].NaString2();
            encja.Stanowisko_Id = dr[prefix + "Stanowisko_Id"].NaInt2();
            encja.DataAnulowania = dr[prefix + "DataAnulowania"].NaDate2();
            encja.Anulujacy_Id = dr[prefix + "Anulujacy_Id"].NaInt2();
            encja.PrzyczynaAnulowania = dr[prefix + "PrzyczynaAnulowania"].NaString2();
            encja.Tryb = (TrybZlecenia)dr[prefix + "Tryb"].NaInt2();
            // Related ids are copied as numbers, so no user, station, customer or flag is loaded
            // while rows are mapped.
            encja.Kontrahent_Id = dr[prefix + "Kontrahent_Id"].NaInt2();
            encja.StanowiskoAkceptujacy_Id = dr[prefix + "StanowiskoAkceptujacy_Id"].NaInt2();
            encja.Akceptujacy_Id = dr[prefix + "Akceptujacy_Id"].NaInt2();
            encja.DataAkceptacji = dr[prefix + "DataAkceptacji"].NaDate2();
            encja.StanowiskoAktualizujacy_Id = dr[prefix + "StanowiskoAktualizujacy_Id"].NaInt2();
            encja.StanowiskoAnulujacy_Id = dr[prefix + "StanowiskoAnulujacy_Id"].NaInt2();

            // Needs a MagazynyKreatora column in the row; the Kreacja script does not create it.
            encja.MagazynyKreatora = MagazynyZTekstu(dr[prefix + "MagazynyKreatora"].NaString2());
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
                // Receives the new identity after the INSERT.
                Odpowiedz odp = new Odpowiedz();

                if (Id == 0)
                {
                    // Null strings are saved as "", zero ids as DBNull, and dates as they stand,
                    // even DateTime.MinValue on a record never accepted or cancelled.
                    if (((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"INSERT INTO _produkcjaGT_Zlecenie (
                                  Nazwa
                                  ,Termin
                                  ,Info
                                  ,StatusZlecenia
                                  ,Uzytkownik_Id
                                  ,DataUtworzenia
                                  ,Aktualizujacy_Id
                                  ,DataAktualizacji
                                  ,FlagaWlasna_Id
                                  ,FlagaWlasnaUwaga
                                  ,Stanowisko_Id
                                  ,DataAnulowania
                                  ,Anulujacy_Id
                                  ,PrzyczynaAnulowania
                                  ,Tryb
                                  ,Kontrahent_Id
                                  ,StanowiskoAkceptujacy_Id
                                  ,Akceptujacy_Id
                                  ,DataAkceptacji
                                  ,StanowiskoAktualizujacy_Id
                                  ,StanowiskoAnulujacy_Id
                                  ,MagazynyKreatora
                            ) VALUES (
                                  @Nazwa
                                  ,@Termin
                                  ,@Info
                                  ,@StatusZlecenia
                                  ,@Uzytkownik_Id
                                  ,@DataUtworzenia
                                  ,@Aktualizujacy_Id
                                  ,@DataAktualizacji
                                  ,@FlagaWlasna_Id
                                  ,@FlagaWlasnaUwaga
                                  ,@Stanowisko_Id
                                  ,@DataAnulowania
                                  ,@Anulujacy_Id
                                  ,@PrzyczynaAnulowania
                                  ,@Tryb
                                  ,@Kontrahent_Id
                                  ,@StanowiskoAkceptujacy_Id
                                  ,@Akceptujacy_Id
                                  ,@DataAkceptacji
                                  ,@StanowiskoAktualizujacy_Id
                                  ,@StanowiskoAnulujacy_Id
                                  ,@MagazynyKreatora
                            )", new SqlParameter[] {
                                new SqlParameter("@Nazwa", Nazwa == null ? "" : Nazwa)
                                ,new SqlParameter("@Termin", Termin)
                                ,new SqlParameter("@Info", Info == null ? "" : Info)
                                ,new SqlParameter("@StatusZlecenia", (int)StatusZlecenia)
                                ,new SqlParameter("@Uzytkownik_Id", Uzytkownik_Id == 0 ? DBNull.Value : (object)Uzytkownik_Id)
                                ,new SqlParameter("@DataUtworzenia", DataUtworzenia)
                                ,new SqlParameter("@Aktualizujacy_Id", Aktualizujacy_Id == 0 ? DBNull.Value : (object)Aktualizujacy_Id)
                                ,new SqlParameter("@DataAktualizacji", DataAktualizacji)
                                ,new SqlParameter("@FlagaWlasna_Id", FlagaWlasna_Id == 0 ? DBNull.Value : (object)FlagaWlasna_Id)
                                ,new SqlParameter("@FlagaWlasnaUwaga", FlagaWlasnaUwaga == null ? "" : FlagaWlasnaUwaga)
                                ,new SqlParameter("@Stanowisko_Id", Stanowisko_Id == 0 ? DBNull.Value : (object)Stanowisko_Id)
                                ,new SqlParameter("@DataAnulowania", DataAnulowania)
                                ,new SqlParameter("@Anulujacy_Id", Anulujacy_Id == 0 ? DBNull.Value : (object)Anulujacy_Id)
                                ,new SqlParameter("@PrzyczynaAnulowania", PrzyczynaAnulowania == null ? "" : PrzyczynaAnulowania)
                                ,new SqlParameter("@Tryb", (int)Tryb)
                                ,new SqlParameter("@Kontrahent_Id", Kontrahent_Id == 0 ? DBNull.Value : (object)Kontrahent_Id)
                                ,new SqlParameter("@StanowiskoAkceptujacy_Id", StanowiskoAkceptujacy_Id == 0 ? DBNull.Value : (object)StanowiskoAkceptujacy_Id)
                                ,new SqlParameter("@Akceptujacy_Id", Akceptujacy_Id == 0 ? DBNull.Value : (object)Akceptujacy_Id)
                                ,new SqlParameter("@DataAkceptacji", DataAkceptacji)
                                ,new SqlParameter("@StanowiskoAktualizujacy_Id", StanowiskoAktualizujacy_Id == 0 ? DBNull.Value : (object)StanowiskoAktualizujacy_Id)
                                ,new SqlParameter("@StanowiskoAnulujacy_Id", StanowiskoAnulujacy_Id == 0 ? DBNull.Value : (object)StanowiskoAnulujacy_Id)
                                ,new SqlParameter("@MagazynyKreatora", MagazynyNaTekst(MagazynyKreatora))
                            }, false, true)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // Id is set only after a successful insert, so a failed insert leaves Id 0
                        // and a later call inserts again.
                        Id = odp.id;
                    }
                    else
                        return false;
                }
                else
                {
                    // Rewrites every column, including the creation fields, so the whole object
                    // must be loaded before it is saved.
                    if (!((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"UPDATE _produkcjaGT_Zlecenie
                                SET Nazwa = @Nazwa
                                    ,Termin = @Termin
                                    ,Info = @Info
                                    ,StatusZlecenia = @StatusZlecenia
                                    ,Uzytkownik_Id = @Uzytkownik_Id
                                    ,DataUtworzenia = @DataUtworzenia
                                    ,Aktualizujacy_Id = @Aktualizujacy_Id
                                    ,DataAktualizacji = @DataAktualizacji
                                    ,FlagaWlasna_Id = @FlagaWlasna_Id
                                    ,FlagaWlasnaUwaga = @FlagaWlasnaUwaga
                                    ,Stanowisko_Id = @Stanowisko_Id
                                    ,DataAnulowania = @DataAnulowania
                                    ,Anulujacy_Id = @Anulujacy_Id
                                    ,PrzyczynaAnulowania = @PrzyczynaAnulowania
                                    ,Tryb = @Tryb
                                    ,Kontrahent_Id = @Kontrahent_Id
                                    ,StanowiskoAkceptujacy_Id = @StanowiskoAkceptujacy_Id
                                    ,Akceptujacy_Id = @Akceptujacy_Id
                                    ,DataAkceptacji = @DataAkceptacji
                                    ,StanowiskoAktualizujacy_Id = @StanowiskoAktualizujacy_Id
                                    ,StanowiskoAnulujacy_Id = @StanowiskoAnulujacy_Id
                                    ,MagazynyKreatora = @MagazynyKreatora
                                WHERE Id = @Id", new SqlParameter[] {
                                new SqlParameter("@Id", Id)
                                ,new SqlParameter("@Nazwa", Nazwa == null ? "" : Nazwa)
                                ,new SqlParameter("@Termin", Termin)
                                ,new SqlParameter("@Info", Info == null ? "" : Info)
                                ,new SqlParameter("@StatusZlecenia", (int)StatusZlecenia)
                                ,new SqlParameter("@Uzytkownik_Id", Uzytkownik_Id == 0 ? DBNull.Value : (object)Uzytkownik_Id)
                                ,new SqlParameter("@DataUtworzenia", DataUtworzenia)
                                ,new SqlParameter("@Aktualizujacy_Id", Aktualizujacy_Id == 0 ? DBNull.Value : (object)Aktualizujacy_Id)
                                ,new SqlParameter("@DataAktualizacji", DataAktualizacji)
                                ,new SqlParameter("@FlagaWlasna_Id", FlagaWlasna_Id == 0 ? DBNull.Value : (object)FlagaWlasna_Id)
                                ,new SqlParameter("@FlagaWlasnaUwaga", FlagaWlasnaUwaga == null ? "" : FlagaWlasnaUwaga)
                                ,new SqlParameter("@Stanowisko_Id", Stanowisko_Id == 0 ? DBNull.Value : (object)Stanowisko_Id)
                                ,new SqlParameter("@DataAnulowania", DataAnulowania)
                                ,new SqlParameter("@Anulujacy_Id", Anulujacy_Id == 0 ? DBNull.Value : (object)Anulujacy_Id)
                                ,new SqlParameter("@PrzyczynaAnulowania", PrzyczynaAnulowania == null ? "" : PrzyczynaAnulowania)
                                ,new SqlParameter("@Tryb", (int)Tryb)
                                ,new SqlParameter("@Kontrahent_Id", Kontrahent_Id == 0 ? DBNull.Value : (object)Kontrahent_Id)
                                ,new SqlParameter("@StanowiskoAkceptujacy_Id", StanowiskoAkceptujacy_Id == 0 ? DBNull.Value : (object)StanowiskoAkceptujacy_Id)
                                ,new SqlParameter("@Akceptujacy_Id", Akceptujacy_Id == 0 ? DBNull.Value : (object)Akceptujacy_Id)
                                ,new SqlParameter("@DataAkceptacji", DataAkceptacji)
                                ,new SqlParameter("@StanowiskoAktualizujacy_Id", StanowiskoAktualizujacy_Id == 0 ? DBNull.Value : (object)StanowiskoAktualizujacy_Id)
                                ,new SqlParameter("@StanowiskoAnulujacy_Id", StanowiskoAnulujacy_Id == 0 ? DBNull.Value : (object)StanowiskoAnulujacy_Id)
                                ,new SqlParameter("@MagazynyKreatora", MagazynyNaTekst(MagazynyKreatora))
                            }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                        return false;
                }

                // The cascade runs after the row is written, so children get the final Id. If the
                // order row was saved and the cascade fails, the row stays saved and the method
                // returns false.
                return zapis_kaskadowy ? ZapiszKaskadowo(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji) : true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Succeeds only when exactly one row matches.
        /// </summary>
        public static bool Wczytaj(out Zlecenie encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe = false)
        {
            try
            {
                // Any exception, and any count other than one row, ends with encja null and false.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Zlecenie
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    if (dt != null && dt.Rows.Count == 1)
                    {
                        encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                        // The cascade loads positions only. The object gets no buffer, so its
                        // later lazy reads use the databases.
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
        private static bool Wczytaj_Zapytanie(out Zlecenie[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string sql, params SqlParameter[] parametry)
        {
            try
            {
                // Exceptions are caught below and give the same null and false as a failed query.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(sql, parametry, null, null, 30))
                {
                    if (dt != null)
                    {
                        List<Zlecenie> lista = new List<Zlecenie>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Each row becomes an entity, and the buffer is attached after
                            // EncjaZRow.
                            Zlecenie e = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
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
        private static bool Wczytaj_WgKolumnaIds(out Zlecenie[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string kolumna, int[] ids, string warunek = "")
        {
            // Null ids give an empty array and true. Duplicates are removed first, so 4500
            // distinct ids become three queries of 2000, 2000 and 500, each with parameters @id0
            // and up.
            List<Zlecenie> wynik = new List<Zlecenie>();
            if (ids != null)
                foreach (int[] czesc in ids.Distinct().ToArray().Pagination(2000))
                {
                    SqlParameter[] parametry = czesc.Select((x, i) => new SqlParameter("@id" + i, x)).ToArray();
                    // kolumna and warunek are pasted into the SQL text and not sent as parameters,
                    // so warunek must bring its own leading " AND ...". One failed part discards
                    // the parts already read.
                    if (!Wczytaj_Zapytanie(out Zlecenie[] encjeCzesci, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_Zlecenie
                        WHERE " + kolumna + " IN (" + String.Join(", ", parametry.Select(p => p.ParameterName)) + ")" + warunek, parametry))
                    {
                        encje = null;
                        return false;
                    }
                    wynik.AddRange(encjeCzesci);
                }
            encje = wynik.ToArray();
            return true;
        }

        public static bool Wczytaj_WgIds(out Zlecenie[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] ids)
        {
            // The result follows the order of the server's rows, not the order of ids; an id with
            // no row is simply missing.
            return Wczytaj_WgKolumnaIds(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, "Id", ids);
        }

        /// <summary>
        /// Deletes the order together with its documents, elements and positions, in one transaction: either all go or none.
        /// Rows that still point at them elsewhere make it fail and return false.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();
                // Children go first. ZlecenieDokument has a foreign key to the order, so deleting
                // the order row first would fail while links exist.
                return bazaProdukcji.Baza.Transakcja(new Zapytanie[] {
                    new Zapytanie(@"DELETE FROM _produkcjaGT_ZlecenieDokument WHERE Zlecenie_Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, false, false)
                    ,new Zapytanie(@"DELETE FROM _produkcjaGT_ZlecenieElement WHERE Zlecenie_Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, false, false)
                    ,new Zapytanie(@"DELETE FROM _produkcjaGT_PozycjaZlecenia WHERE Zlecenie_Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, false, false)
                    ,new Zapytanie(@"DELETE FROM _produkcjaGT_Zlecenie WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, false, false)
                }, System.Data.IsolationLevel.Serializable, "Produkcja", odp);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True when the query ran, whether or not a row with that id existed.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                // Deletes only the order row; positions, elements and documents are not removed
                // here.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        DELETE FROM _produkcjaGT_Zlecenie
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

                // No foreign keys are declared in this script.
                return SQL.Transakcja(new Zapytanie[] {
                    new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_Zlecenie](
                            [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Nazwa] [nvarchar](max) NULL,
                            [Termin] [datetime] NOT NULL,
                            [Info] [nvarchar](max) NULL,
                            [StatusZlecenia] [int] NOT NULL,
                            [Uzytkownik_Id] [int] NULL,
                            [DataUtworzenia] [datetime] NOT NULL,
                            [Aktualizujacy_Id] [int] NULL,
                            [DataAktualizacji] [datetime] NOT NULL,
                            [FlagaWlasna_Id] [int] NULL,
                            [FlagaWlasnaUwaga] [nvarchar](max) NULL,
                            CONSTRAINT [PK_dbo._produkcjaGT_Zlecenie] PRIMARY KEY CLUSTERED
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
        /// Saves the positions, the elements and the documents with this order as their parent.
        /// </summary>
        private bool ZapiszKaskadowo(BazaProdukcji baza)
        {
            // wynik &= goes on after a failure, so every child still gets its save and the result
            // is false if any failed. The fields are used, not the properties, so lists never read
            // are neither loaded nor saved.
            bool wynik = true;
            if (pozycje != null)
                foreach (var p in pozycje)
                {
                    // Parent set before the save, so the position writes this order's Id, which is
                    // new after an insert.
                    p.Zlecenie = this;
                    wynik &= p.Zapisz(baza, true);
                }
            wynik &= ZapiszTylkoElementy(baza);
            wynik &= ZapiszTylkoDokumenty(baza);
            return wynik;
        }

        private void WczytajKaskadowo()
        {
            // Only positions are loaded eagerly; elements and documents stay lazy.
            PozycjaZlecenia.WczytajPozycjeZlecenia(this, bazaProdukcji, bazaMagazyn, bazaKadry);
        }

        /// <summary>
        /// Elements marked DoUsuniecia are deleted, the others saved with this order as parent.
        /// </summary>
        public bool ZapiszTylkoElementy(BazaProdukcji _bazaProdukcji = null)
        {
            BazaProdukcji baza = _bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji;
            bool wynik = true;
            if (elementy != null)
                foreach (var e in elementy)
                {
                    // A marked element with Id 0 was never stored and is just skipped. Deleted
                    // elements stay in the list after the save.
                    if (e.DoUsuniecia)
                    {
                        if (e.Id != 0) wynik &= ZlecenieElement.Usun(baza, e.Id);
                    }
                    else
                    {
                        e.Zlecenie = this;
                        wynik &= e.Zapisz(baza);
                    }
                }
            // Runs whether or not the saves succeeded. ZapiszTylkoDokumenty has no matching buffer
            // call.
            if (Buffor != null) Buffor.ZapomnijListeElementyZlecenia(Id);
            return wynik;
        }

        /// <summary>
        /// Document links marked DoUsuniecia are deleted, the others saved with this order as parent.
        /// </summary>
        public bool ZapiszTylkoDokumenty(BazaProdukcji _bazaProdukcji = null)
        {
            BazaProdukcji baza = _bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji;
            bool wynik = true;
            // Flattens the lists of all types; a type whose list is null is skipped.
            if (dokumenty != null)
                foreach (var d in dokumenty.Values.Where(l => l != null).SelectMany(l => l))
                {
                    if (d.DoUsuniecia)
                    {
                        if (d.Id != 0) wynik &= ZlecenieDokument.Usun(baza, d.Id);
                    }
                    else
                    {
                        d.Zlecenie = this;
                        wynik &= d.Zapisz(baza);
                    }
                }
            return wynik;
        }

        /// <summary>
        /// Writes only the fields an operator edits in passing: name, deadline, notes, own flag
        /// and who updated it when.
        /// </summary>
        public bool ZapiszTylkoDrobneZmiany(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                // Columns not listed here keep their stored values. The order must be saved
                // already: with Id 0 the WHERE matches no row.
                return ((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                    new Zapytanie(@"UPDATE _produkcjaGT_Zlecenie
                                SET Nazwa = @Nazwa
                                    ,Termin = @Termin
                                    ,Info = @Info
                                    ,FlagaWlasna_Id = @FlagaWlasna_Id
                                    ,FlagaWlasnaUwaga = @FlagaWlasnaUwaga
                                    ,Aktualizujacy_Id = @Aktualizujacy_Id
                                    ,StanowiskoAktualizujacy_Id = @StanowiskoAktualizujacy_Id
                                    ,DataAktualizacji = @DataAktualizacji
                                WHERE Id = @Id", new SqlParameter[] {
                                new SqlParameter("@Id", Id)
                                ,new SqlParameter("@Nazwa", Nazwa == null ? "" : Nazwa)
                                ,new SqlParameter("@Termin", Termin)
                                ,new SqlParameter("@Info", Info == null ? "" : Info)
                                ,new SqlParameter("@FlagaWlasna_Id", FlagaWlasna_Id == 0 ? DBNull.Value : (object)FlagaWlasna_Id)
                                ,new SqlParameter("@FlagaWlasnaUwaga", FlagaWlasnaUwaga == null ? "" : FlagaWlasnaUwaga)
                                ,new SqlParameter("@Aktualizujacy_Id", Aktualizujacy_Id == 0 ? DBNull.Value : (object)Aktualizujacy_Id)
                                ,new SqlParameter("@StanowiskoAktualizujacy_Id", StanowiskoAktualizujacy_Id == 0 ? DBNull.Value : (object)StanowiskoAktualizujacy_Id)
                                ,new SqlParameter("@DataAktualizacji", DataAktualizacji)
                            }, false, false)
                }, System.Data.IsolationLevel.Serializable, "Produkcja", new Odpowiedz());
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Orders linked to the given ERP document.
        /// </summary>
        public static bool Wczytaj_WgIdDokumentu(out Zlecenie[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int idDokumentu, _Buffor buffor = null)
        {
            // EXISTS returns an order once, even when it is linked to the document by several
            // rows.
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT z.*
                        FROM _produkcjaGT_Zlecenie z
                        WHERE EXISTS (SELECT 1 FROM _produkcjaGT_ZlecenieDokument d WHERE d.Zlecenie_Id = z.Id AND d.Dokument_Id = @Dokument_Id)", new SqlParameter("@Dokument_Id", idDokumentu));
        }

        /// <summary>
        /// Estimated progress (0 to 1) of the order's assignments that are not removed, each
        /// weighted by its time by the norm.
        /// </summary>
        public decimal SzacowanyPostepProcentowySQL(decimal rozdzielczosc)
        {
            // Reading Pozycje can load the positions. Cancelled positions and positions without
            // assignments add nothing.
            if (Pozycje == null)
                return 0;
            var przydzialy = Pozycje.Where(p => !p.Anulowana && p.Przydziały != null).SelectMany(p => p.Przydziały)
                .Where(p => p.StatusPrzydzialu != StatusPrzydzialu.Usuniety).ToArray();
            decimal czas = przydzialy.Sum(p => (decimal)p.CzasSekundyWgNormy(rozdzielczosc, ""));
            // With no norm time in total, 0 is returned instead of dividing by zero.
            if (czas == 0)
                return 0;
            // Time-weighted mean: assignments of 100 s at 0.5 and 300 s at 1 give (50 + 300) / 400
            // = 0.875.
            return przydzialy.Sum(p => p.SzacowanyPostepProcentowy(rozdzielczosc, "") * p.CzasSekundyWgNormy(rozdzielczosc, "")) / czas;
        }

        /// <summary>
        /// Ready quantity against the ordered one (0 to 1), as the production monitor counts it.
        /// </summary>
        public decimal SzacowanyPostepProcentowyGotoweSQL(decimal rozdzielczosc)
        {
            // Asks for this order only; a null result or a missing key gives 0. rozdzielczosc is
            // not passed on.
            Dictionary<int, decimal> postepy = bazaProdukcji.PostepyGotoweZlecenSQL(new[] { Id });
            return postepy != null && postepy.ContainsKey(Id) ? postepy[Id] : 0;
        }

        /// <summary>
        /// Active orders with a position not cancelled of the goods of any of the given document
        /// lines (those with a positive required quantity), which can take part of that quantity.
        /// Replaces encje on success.
        /// </summary>
        public static bool Wczytaj_WgAktywneZPozycjami(ref Zlecenie[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Tuple<IPozycjaDokumentuERP, decimal>[] wymagane, _Buffor buffor)
        {
            // Lines (goods 7, 3), (goods 7, 2) and (goods 9, 0) give goods {7}. A null wymagane
            // counts as no lines, and a null Item1 on a positive line throws here, outside any
            // try.
            int[] towary = (wymagane ?? new Tuple<IPozycjaDokumentuERP, decimal>[0]).Where(w => w.Item2 > 0).Select(w => w.Item1.Towar_Id).Distinct().ToArray();
            // With no goods there is no query; encje becomes an empty array.
            if (towary.Length == 0)
            {
                encje = new Zlecenie[0];
                return true;
            }
            List<SqlParameter> parametry = towary.Select((x, i) => new SqlParameter("@tw" + i, x)).ToList();
            string lista = String.Join(", ", parametry.Select(p => p.ParameterName));
            // Added after lista is built, so the status parameter is not part of the IN list.
            parametry.Add(new SqlParameter("@Aktywne", (int)StatusZlecenia.Aktywne));
            // All goods go into one query, not split into parts; a failure leaves encje as it was.
            if (!Wczytaj_Zapytanie(out Zlecenie[] wynik, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT z.*
                        FROM _produkcjaGT_Zlecenie z
                        WHERE z.StatusZlecenia = @Aktywne AND EXISTS (SELECT 1 FROM _produkcjaGT_PozycjaZlecenia p
                            WHERE p.Zlecenie_Id = z.Id AND p.Anulowana = 0 AND p.IdTw_Sub IN (" + lista + "))", parametry.ToArray()))
                return false;
            encje = wynik;
            return true;
        }

        /// <summary>
        /// Label (package) check data of the given orders: one (order Id, labels made for its
        /// positions, labels of those already checked - any status but waiting for the check or
        /// sent back for repair) per order that has labels. Replaces dane on success.
        /// </summary>
        public static bool WczytajDaneOZawieszkach(ref Tuple2<int, int, int>[] dane, BazaProdukcji bazaProdukcji, int[] idsZlecen)
        {
            List<Tuple2<int, int, int>> wynik = new List<Tuple2<int, int, int>>();
            try
            {
                // Ids are deduplicated and sent in parts of 2000. The two status parameters are
                // added to each part after its ids.
                foreach (int[] czesc in (idsZlecen ?? new int[0]).Distinct().ToArray().Pagination(2000))
                {
                    List<SqlParameter> parametry = czesc.Select((x, i) => new SqlParameter("@id" + i, x)).ToList();
                    string lista = String.Join(", ", parametry.Select(p => p.ParameterName));
                    parametry.Add(new SqlParameter("@CzekaNaKontroleJakosci", (int)StatusEtykietaPozycjiZlecenia.CzekaNaKontroleJakosci));
                    parametry.Add(new SqlParameter("@CofnieteDoNaprawy", (int)StatusEtykietaPozycjiZlecenia.CofnieteDoNaprawy));
                    // Example: an order with 5 labels, 2 waiting for the check and 1 sent back,
                    // gives (Id, 5, 2). Orders with no labels have no row, because of the inner
                    // join.
                    using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT pz.Zlecenie_Id, COUNT(e.Id) AS Nalezne,
                            SUM(CASE WHEN e.Status IN (@CzekaNaKontroleJakosci, @CofnieteDoNaprawy) THEN 0 ELSE 1 END) AS Wykonane
                        FROM _produkcjaGT_EtykietaPozycjiZlecenia e
                        INNER JOIN _produkcjaGT_PozycjaZlecenia pz ON pz.Id = e.PozycjaZlecenia_Id
                        WHERE pz.Zlecenie_Id IN (" + lista + @")
                        GROUP BY pz.Zlecenie_Id", parametry.ToArray()))
                    {
                        // A failed part returns false at once and leaves dane unchanged, dropping
                        // the parts already read.
                        if (dt == null)
                            return false;
                        foreach (DataRow dr in dt.Rows)
                            wynik.Add(new Tuple2<int, int, int>(dr["Zlecenie_Id"].NaInt(), dr["Nalezne"].NaInt(), dr["Wykonane"].NaInt()));
                    }
                }
                dane = wynik.ToArray();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// For the given customer-order lines, the orders that realise them: one (line Id, order
        /// name) per position not cancelled that is made for the line (DoPozycjaDokumentu_Id).
        /// </summary>
        public static bool WczytajDaneOrealizacjipozycjiZK(out Tuple2<int, string>[] doId, BazaProdukcji bazaProdukcji, int[] idsPozycji)
        {
            List<Tuple2<int, string>> wynik = new List<Tuple2<int, string>>();
            try
            {
                // Ids are deduplicated and sent in parts of 2000, as parameters.
                foreach (int[] czesc in (idsPozycji ?? new int[0]).Distinct().ToArray().Pagination(2000))
                {
                    SqlParameter[] parametry = czesc.Select((x, i) => new SqlParameter("@id" + i, x)).ToArray();
                    using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT pz.DoPozycjaDokumentu_Id, z.Nazwa
                        FROM _produkcjaGT_PozycjaZlecenia pz
                        INNER JOIN _produkcjaGT_Zlecenie z ON z.Id = pz.Zlecenie_Id
                        WHERE pz.Anulowana = 0 AND pz.DoPozycjaDokumentu_Id IN (" + String.Join(", ", parametry.Select(p => p.ParameterName)) + ")", parametry))
                    {
                        if (dt == null)
                        {
                            doId = null;
                            return false;
                        }
                        // A line realised by several positions gives several tuples, one per
                        // position, so the same line Id can repeat.
                        foreach (DataRow dr in dt.Rows)
                            wynik.Add(new Tuple2<int, string>(dr["DoPozycjaDokumentu_Id"].NaInt(), dr["Nazwa"].NaString()));
                    }
                }
                doId = wynik.ToArray();
                return true;
            }
            catch
            {
                doId = null;
                return false;
            }
        }

        /// <summary>
        /// Recomputes the mode status of each position that is not cancelled. In a simple order
        /// every position is ProstyNONE. In a cascade order a position whose produced quantity
        /// (productions of its finished assignments) reaches the ordered one is KaskadowyGotowy;
        /// one whose sub-positions (NadPozycjaZlecenia_Id) are all ready is KaskadowyMozliwy; any
        /// other is KaskadowyCzekajacy. A position set by hand to another status keeps it. With
        /// zapisz each changed status is saved.
        /// </summary>
        public void OdswiezTryb(bool zapisz = false)
        {
            // Reading Pozycje can load the positions; with none there is nothing to recompute.
            if (Pozycje == null)
                return;
            StatusTrybuPozycjiZlecenia[] wyliczane = { StatusTrybuPozycjiZlecenia.ProstyNONE, StatusTrybuPozycjiZlecenia.KaskadowyCzekajacy, StatusTrybuPozycjiZlecenia.KaskadowyMozliwy, StatusTrybuPozycjiZlecenia.KaskadowyGotowy };
            // Example: ordered 100, productions 60 and 50 on finished assignments give 110 >= 100,
            // so the position is ready. A null assignment list is never ready.
            Func<PozycjaZlecenia, bool> gotowa = p => p.Przydziały != null && p.Przydziały
                .Where(prz => prz.Produkcja != null && (prz.StatusPrzydzialu == StatusPrzydzialu.Zakończone || prz.StatusPrzydzialu == StatusPrzydzialu.ZakonczonyAnulowany))
                .Sum(prz => prz.Produkcja.Ilosc) >= p.Ilosc_Zlecenia;
            // Readiness is computed from productions, not from stored statuses, so the order in
            // which positions are visited does not change the result.
            foreach (PozycjaZlecenia poz in Pozycje.Where(p => !p.Anulowana && wyliczane.Contains(p.StatusTrybu)).ToArray())
            {
                StatusTrybuPozycjiZlecenia nowy;
                // A position with no sub-positions passes All on an empty set, so in a cascade
                // order it becomes KaskadowyMozliwy unless it is already ready.
                if (Tryb != TrybZlecenia.Kaskadowy)
                    nowy = StatusTrybuPozycjiZlecenia.ProstyNONE;
                else if (gotowa(poz))
                    nowy = StatusTrybuPozycjiZlecenia.KaskadowyGotowy;
                else if (Pozycje.Where(p => !p.Anulowana && p.Id != poz.Id && p.NadPozycjaZlecenia_Id == poz.Id).All(gotowa))
                    nowy = StatusTrybuPozycjiZlecenia.KaskadowyMozliwy;
                else
                    nowy = StatusTrybuPozycjiZlecenia.KaskadowyCzekajacy;
                // Unchanged statuses are skipped, so with zapisz only the positions that changed
                // are written.
                if (poz.StatusTrybu == nowy)
                    continue;
                poz.StatusTrybu = nowy;
                if (zapisz)
                    poz.ZapiszTylkoStatusTrybu(bazaProdukcji);
            }
        }

        /// <summary>
        /// Estimated progress per order position (key: position Id), in norm seconds: Item1 the
        /// time of its assignments that are not removed, Item2 the part of it already done (each
        /// assignment's SzacowanyPostepProcentowy times its time), Item3 the time of the ordered
        /// quantity not assigned yet, at the assignments' average time per unit.
        /// </summary>
        public Dictionary<int, Tuple<decimal, decimal, decimal>> SzczaowanePostepyProcentowePozycjiSQL(decimal rozdzielczosc)
        {
            Dictionary<int, Tuple<decimal, decimal, decimal>> wynik = new Dictionary<int, Tuple<decimal, decimal, decimal>>();
            if (Pozycje == null)
                return wynik;
            // Positions that are cancelled or have a null assignment list get no entry in the
            // dictionary.
            foreach (PozycjaZlecenia poz in Pozycje.Where(p => !p.Anulowana && p.Przydziały != null))
            {
                var przydzialy = poz.Przydziały.Where(p => p.StatusPrzydzialu != StatusPrzydzialu.Usuniety).ToArray();
                decimal czas = przydzialy.Sum(p => (decimal)p.CzasSekundyWgNormy(rozdzielczosc, ""));
                decimal wykonano = przydzialy.Sum(p => p.SzacowanyPostepProcentowy(rozdzielczosc, "") * p.CzasSekundyWgNormy(rozdzielczosc, ""));
                decimal przydzielono = przydzialy.Sum(p => p.Ilosc);
                // Example: ordered 100 with 80 assigned over 1600 s gives (100 - 80) * 1600 / 80 =
                // 400 s. With nothing assigned, or all of the quantity assigned, it is 0.
                decimal pozostalo = przydzielono > 0 && poz.Ilosc_Zlecenia > przydzielono ? (poz.Ilosc_Zlecenia - przydzielono) * czas / przydzielono : 0;
                wynik[poz.Id] = new Tuple<decimal, decimal, decimal>(czas, wykonano, pozostalo);
            }
            return wynik;
        }

        /// <summary>
        /// Ready quantities per order position (key: position Id), counted as the production
        /// monitor counts them (PostepyGotoweZlecenSQL): Item1 the assigned quantity, Item2 the
        /// ready quantity, Item3 the ordered quantity not assigned yet.
        /// </summary>
        public Dictionary<int, Tuple<decimal, decimal, decimal>> SzczaowanePostepyProcentoweGotowePozycjiSQL(decimal rozdzielczosc)
        {
            Dictionary<int, Tuple<decimal, decimal, decimal>> wynik = new Dictionary<int, Tuple<decimal, decimal, decimal>>();
            try
            {
                // The inner query gives one row per position, assignment, production and pallet
                // sum. Assigned quantity counts 0 for status 6. Ready quantity takes the
                // production quantity for statuses 4 and 5, and the pallet sum for other statuses
                // except 6 when the norm has KorygowanieSkladnikow 3. The left joins keep
                // positions with no assignment as rows of zeros.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT T.Id, MAX(T.Ilosc_Zlecenia) AS Ilosc_Zlecenia, SUM(T.przIlosc) AS Przydzielono,
                        SUM(CASE
                            WHEN T.StatusPrzydzialu = 4 OR T.StatusPrzydzialu = 5 THEN T.proIlosc
                            WHEN T.StatusPrzydzialu <> 6 AND T.KorygowanieSkladnikow = 3 THEN T.sumaPalet
                            ELSE 0
                        END) AS Ilosc_Gotowa
                    FROM
                    (
                        SELECT pz.Id, ISNULL(pz.Ilosc_Zlecenia,0) AS Ilosc_Zlecenia,
                            CASE WHEN prz.StatusPrzydzialu = 6 THEN 0 ELSE ISNULL(prz.Ilosc,0) END AS przIlosc,
                            ISNULL(pro.Ilosc,0) AS proIlosc, ISNULL(P.SumaPalet,0) AS sumaPalet, prz.StatusPrzydzialu, nor.KorygowanieSkladnikow
                        FROM _produkcjaGT_PozycjaZlecenia pz
                        LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.PozycjaZlecenia_Id = pz.Id
                        LEFT OUTER JOIN _produkcjaGT_Produkcja pro ON pro.Przydzial_Id = prz.Id
                        LEFT OUTER JOIN
                        (
                            SELECT pal.Przydzial_Id, SUM(pal.Ilosc) AS SumaPalet FROM _produkcjaGT_Paleta pal
                            GROUP BY pal.Przydzial_Id
                        ) P ON P.Przydzial_Id = prz.Id
                        LEFT OUTER JOIN _produkcjaGT_Norma nor ON nor.Id = prz.NormaProdukcji_Id
                        WHERE pz.Zlecenie_Id = @Zlecenie_Id
                    ) T
                    GROUP BY T.Id", new SqlParameter[] { new SqlParameter("@Zlecenie_Id", Id) }, 10))
                {
                    // Failure gives null, not an empty dictionary, so callers must check for null.
                    if (dt == null)
                        return null;
                    foreach (DataRow dr in dt.Rows)
                    {
                        decimal przydzielono = dr["Przydzielono"].NaDecimal();
                        decimal zlecono = dr["Ilosc_Zlecenia"].NaDecimal();
                        // Example: ordered 100 with 70 + 20 assigned gives Item3 = 10.
                        // Over-assignment gives 0, never a negative number.
                        wynik[dr["Id"].NaInt()] = new Tuple<decimal, decimal, decimal>(przydzielono, dr["Ilosc_Gotowa"].NaDecimal(), zlecono > przydzielono ? zlecono - przydzielono : 0);
                    }
                }
                return wynik;
            }
            catch
            {
                return null;
            }
        }

        public static bool Wczytaj_Wszystkie(out Zlecenie[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor = null)
        {
            // No filter, so every order ever saved is read.
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_Zlecenie");
        }

        public static bool Wczytaj_WgAktywne(out Zlecenie[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor = null)
        {
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_Zlecenie
                        WHERE StatusZlecenia = @Aktywne", new SqlParameter("@Aktywne", (int)StatusZlecenia.Aktywne));
        }

        /// <summary>
        /// The order with the given number (its Nazwa, as the numerator gives it); null and true
        /// when there is none.
        /// </summary>
        public static bool WczytajWgNumeru(ref Zlecenie encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string numer, bool wczytywanie_kaskadowe)
        {
            // The number is trimmed. Newest Id first, so when two orders share a number the one
            // with the highest Id is taken. No buffer is attached.
            if (!Wczytaj_Zapytanie(out Zlecenie[] encje, bazaProdukcji, bazaMagazyn, bazaKadry, null, @"
                        SELECT *
                        FROM _produkcjaGT_Zlecenie
                        WHERE Nazwa = @Nazwa
                        ORDER BY Id DESC", new SqlParameter("@Nazwa", (numer ?? "").Trim())))
                return false;
            encja = encje.FirstOrDefault();
            if (encja != null && wczytywanie_kaskadowe)
                encja.WczytajKaskadowo();
            return true;
        }

        /// <summary>
        /// Orders that are active or only saved, waiting to be accepted.
        /// </summary>
        public static bool Wczytaj_WgAktywneLubDoAkceptacji(out Zlecenie[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor = null)
        {
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_Zlecenie
                        WHERE StatusZlecenia = @Aktywne OR StatusZlecenia = @TylkoZapisane", new SqlParameter("@Aktywne", (int)StatusZlecenia.Aktywne), new SqlParameter("@TylkoZapisane", (int)StatusZlecenia.TylkoZapisane));
        }

        /// <summary>
        /// The periodic orders of a station for the period starting on the given day (their
        /// DataUtworzenia is the period start).
        /// </summary>
        public static bool Wczytaj_WgZPcZdnia(out Zlecenie[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, DateTime poczatekOkresu, int stanowiskoId, _Buffor buffor)
        {
            // Exact DateTime equality, so the time part of poczatekOkresu must match the stored
            // DataUtworzenia.
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_Zlecenie
                        WHERE DataUtworzenia = @DataUtworzenia AND Stanowisko_Id = @Stanowisko_Id", new SqlParameter("@DataUtworzenia", poczatekOkresu), new SqlParameter("@Stanowisko_Id", stanowiskoId));
        }

        /// <summary>
        /// Active orders with a position of any of the given products; appended to encje.
        /// </summary>
        public static bool Wczytaj_WgAktywneZWyrobami(ref Zlecenie[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int[] idsTw, _Buffor buffor)
        {
            // Nothing to look up: encje is left as it was, and the call succeeds.
            if (idsTw == null || idsTw.Length == 0)
                return true;
            // All goods go into one query, not split into parts.
            SqlParameter[] parametry = idsTw.Distinct().Select((x, i) => new SqlParameter("@tw" + i, x)).ToArray();
            if (Wczytaj_Zapytanie(out Zlecenie[] wynik, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT z.*
                        FROM _produkcjaGT_Zlecenie z
                        WHERE z.StatusZlecenia = @Aktywne
                            AND EXISTS (SELECT 1 FROM _produkcjaGT_PozycjaZlecenia p WHERE p.Zlecenie_Id = z.Id AND p.IdTw_Sub IN (" + String.Join(", ", parametry.Select(p => p.ParameterName)) + "))",
                        parametry.Concat(new[] { new SqlParameter("@Aktywne", (int)StatusZlecenia.Aktywne) }).ToArray()))
            {
                // Appended, not replaced, so calling this twice can list an order twice. A failed
                // query leaves encje unchanged.
                encje = (encje ?? new Zlecenie[0]).Concat(wynik).ToArray();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The manager's list of open orders: active, being withdrawn or only saved when no status
        /// is given, else that status; of the given manager station, created, accepted and due in
        /// the filters' ranges, in the given mode and for the given customer (each when given).
        /// On success encje is replaced by the result; a failed load leaves it as it was.
        /// </summary>
        public static bool Wczytaj_WgStatusuKierownikaUtworzoneTermin_AktywneiWycofaneZapisane(ref Zlecenie[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, StatusZlecenia? status, Stanowisko stanowisko, adKontrolki.GridScheme.adFiltrDaty utworzone, adKontrolki.GridScheme.adFiltrDaty zaakceptowane, adKontrolki.GridScheme.adFiltrDaty termin, TrybZlecenia? tryb, IKontrahentERP kontrahent, _Buffor buffor)
        {
            // A null station gives id 0, which drops the station filter in Wczytaj_WgFiltrowListy.
            return Wczytaj_WgFiltrowListy(ref encje, bazaProdukcji, bazaMagazyn, bazaKadry, status.HasValue ? new[] { status.Value } : new[] { StatusZlecenia.Aktywne, StatusZlecenia.Wycofywane, StatusZlecenia.TylkoZapisane },
                "Stanowisko_Id", stanowisko == null ? 0 : stanowisko.Id, utworzone, zaakceptowane, termin, tryb, kontrahent, buffor);
        }

        /// <summary>
        /// The history list: cancelled or finished orders when no status is given, else that
        /// status; created by the given manager, with the same other filters as the open list.
        /// </summary>
        public static bool Wczytaj_WgStatusuKierownikaUtworzoneTermin_AnulowaneiZakonczone(ref Zlecenie[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, StatusZlecenia? status, Uzytkownik kierownik, adKontrolki.GridScheme.adFiltrDaty utworzone, adKontrolki.GridScheme.adFiltrDaty zaakceptowane, adKontrolki.GridScheme.adFiltrDaty termin, TrybZlecenia? tryb, IKontrahentERP kontrahent, _Buffor buffor)
        {
            // Filters on the creating user's column; a null manager drops that filter.
            return Wczytaj_WgFiltrowListy(ref encje, bazaProdukcji, bazaMagazyn, bazaKadry, status.HasValue ? new[] { status.Value } : new[] { StatusZlecenia.AnulowaneZakonczone, StatusZlecenia.Zakonczone },
                "Uzytkownik_Id", kierownik == null ? 0 : kierownik.Id, utworzone, zaakceptowane, termin, tryb, kontrahent, buffor);
        }

        /// <summary>
        /// Orders with a position of the product made by a norm of the given variant that has an
        /// assignment still in the queue: the orders a changed norm can still be applied to.
        /// </summary>
        public static bool Wczytaj_WgIdTwOrazZPrzydzialemWKolejce(out Zlecenie[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int idTw, int wariantNumer)
        {
            // EXISTS returns an order once, however many of its assignments match. No buffer is
            // attached.
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, null, @"
                        SELECT z.*
                        FROM _produkcjaGT_Zlecenie z
                        WHERE EXISTS (SELECT 1 FROM _produkcjaGT_PozycjaZlecenia p
                            INNER JOIN _produkcjaGT_Norma n ON n.Id = p.NormaProdukcji_Id
                            INNER JOIN _produkcjaGT_Przydzial prz ON prz.PozycjaZlecenia_Id = p.Id
                            WHERE p.Zlecenie_Id = z.Id AND p.IdTw_Sub = @IdTw AND n.WariantNumer = @WariantNumer
                                AND prz.StatusPrzydzialu IN (@W_kolejce, @Akord_W_kolejce))",
                        new SqlParameter("@IdTw", idTw), new SqlParameter("@WariantNumer", wariantNumer),
                        new SqlParameter("@W_kolejce", (int)StatusPrzydzialu.W_kolejce), new SqlParameter("@Akord_W_kolejce", (int)StatusPrzydzialu.Akord_W_kolejce));
        }

        private static bool Wczytaj_WgFiltrowListy(ref Zlecenie[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, StatusZlecenia[] statusy, string kolumnaKierownika, int kierownikId, adKontrolki.GridScheme.adFiltrDaty utworzone, adKontrolki.GridScheme.adFiltrDaty zaakceptowane, adKontrolki.GridScheme.adFiltrDaty termin, TrybZlecenia? tryb, IKontrahentERP kontrahent, _Buffor buffor)
        {
            try
            {
                // Example: statuses {Aktywne}, station 3 and no mode give "StatusZlecenia IN
                // (@Status0) AND Stanowisko_Id = @Kierownik". kolumnaKierownika is pasted into the
                // text as a column name.
                List<SqlParameter> parametry = statusy.Select((x, i) => new SqlParameter("@Status" + i, (int)x)).ToList();
                string warunek = "StatusZlecenia IN (" + String.Join(", ", parametry.Select(p => p.ParameterName)) + ")";
                if (kierownikId != 0)
                {
                    warunek += " AND " + kolumnaKierownika + " = @Kierownik";
                    parametry.Add(new SqlParameter("@Kierownik", kierownikId));
                }
                if (tryb.HasValue)
                {
                    warunek += " AND Tryb = @Tryb";
                    parametry.Add(new SqlParameter("@Tryb", (int)tryb.Value));
                }
                if (kontrahent != null)
                {
                    warunek += " AND Kontrahent_Id = @Kontrahent_Id";
                    parametry.Add(new SqlParameter("@Kontrahent_Id", kontrahent.Id));
                }
                // A date filter that is null, or has no option chosen, adds nothing. Each one
                // writes its own SQL and parameters for its column.
                foreach (var f in new[] { Tuple.Create(utworzone, "DataUtworzenia"), Tuple.Create(zaakceptowane, "DataAkceptacji"), Tuple.Create(termin, "Termin") })
                {
                    if (f.Item1 == null || f.Item1.WybranaOpcja == null) continue;
                    warunek += " AND " + f.Item1.WarunekSQLZakresieDat(out SqlParameter[] prm, f.Item2);
                    parametry.AddRange(prm);
                }
                if (!Wczytaj_Zapytanie(out Zlecenie[] wynik, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_Zlecenie
                        WHERE " + warunek, parametry.ToArray()))
                    return false;
                // encje is replaced only when the query succeeds; an exception leaves it as it was
                // and returns false.
                encje = wynik;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public override string ToString()
        {
            // Can be null for an order whose Nazwa was never set.
            return Nazwa;
        }

    }
}
