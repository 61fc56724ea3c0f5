/*
 * Maps rows of the _produkcjaGT_Pracownik table to worker objects and back, and works out a
 * worker's hours and exceptions for a given day. Every reader ends in EncjaZRow: the single-row
 * Wczytaj calls it directly, and all list readers go through Wczytaj_Zapytanie. Zapisz writes all
 * columns back with an insert or an update, and can then cascade to custom fields, areas and team
 * members. Linked objects are held as ids until first read, then loaded from the databases or from
 * an attached _Buffor and kept. The working-hour methods choose between the worker's own schedule
 * and the ERP employee's data according to RodzajEwidencjiCzasu.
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
    /// Production worker in _produkcjaGT_Pracownik: name, identifier, PIN and RFID card, the ERP
    /// employee (Id_Sub), default workstation, and how working time is kept (own schedule or the HR
    /// data). Haslo_Sub is stored encoded.
    /// </summary>
    public class Pracownik
    {
        /// <summary>
        /// The three database handles are passed to every lazily loaded related object, so those
        /// objects read from the same sources as this worker.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;
        /// <summary>
        /// Cache behind DomyslnaStacja. Null means not read yet, so the getter queries again on
        /// each access until a load succeeds.
        /// </summary>
        private StacjaRobocza domyslnaStacja;
        private HarmonogramPracy harmonogramPracy;
        private IPracownikERP pracownikKadr;

        /// <summary>
        /// When set, the lazy getters take related objects from this shared buffer instead of
        /// querying. EncjaZRow leaves it null, and Wczytaj_Zapytanie sets it to the caller's
        /// buffer.
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// A new object has Id 0, so Zapisz will insert it rather than update.
        /// </summary>
        public Pracownik(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        #region Pola

        /// <summary>
        /// Stays 0 until the first insert. The custom-field, area and member getters only query
        /// when it is above 0.
        /// </summary>
        public int Id { get; set; }
        public string Imie { get; set; }
        public string Nazwisko { get; set; }
        public string Identyfikator { get; set; }
        public string PIN { get; set; }
        public string PESEL { get; set; }
        public bool Aktywny { get; set; }
        /// <summary>
        /// The ERP employee's id. 0 means no link, and PracownikKadr then returns null.
        /// </summary>
        public int Id_Sub { get; set; }
        /// <summary>
        /// Holds the value exactly as it is stored in the column. EncjaZRow and Zapisz use this
        /// field directly, so reading and saving never encode or decode.
        /// </summary>
        private string hasloSubEncode;
        /// <summary>
        /// Kept encoded as in the Haslo_Sub column: encoded on set, decoded on get; an empty
        /// password stays empty.
        /// </summary>
        public string Haslo_Sub
        {
            get
            {
                // A missing value reads as an empty string, not null.
                if (hasloSubEncode == null || hasloSubEncode == "")
                    return "";
                string jawne;
                // Null, unlike the empty string, means a stored value that could not be decoded,
                // so callers can tell it apart from having no password.
                return hasloSubEncode.TryDecode(out jawne) ? jawne : null;
            }
            set
            {
                if (value == null || value == "")
                {
                    // Null and empty both store "", so this property never leaves the field null.
                    hasloSubEncode = "";
                    return;
                }
                string zakodowane;
                value.TryEncode(out zakodowane);
                hasloSubEncode = zakodowane;
            }
        }
        /// <summary>
        /// The private setter means only the DomyslnaStacja setter and EncjaZRow change it, which
        /// keeps the id and the cached object in step.
        /// </summary>
        public int DomyslnaStacja_Id { get; private set; }
        public string RFID { get; set; }
        public RodzajPracownika Rodzaj { get; set; }
        public int Jezyk_Id { get; set; }
        public bool Archiwalny { get; set; }
        public string Uwaga { get; set; }
        public RodzajEwidencjiCzasu RodzajEwidencjiCzasu { get; set; }
        /// <summary>
        /// Like DomyslnaStacja_Id, this changes only through the HarmonogramPracy setter or
        /// EncjaZRow.
        /// </summary>
        public int HarmonogramPracy_Id { get; private set; }

        public StacjaRobocza DomyslnaStacja
        {
            get
            {
                // The id is checked before the cache. A station assigned with Id 0 (not saved yet)
                // therefore reads back as null.
                if (DomyslnaStacja_Id == 0)
                    return null;

                if (domyslnaStacja == null)
                {
                    // Without a buffer the station is read from the production database, without
                    // cascading.
                    if (Buffor == null)
                        StacjaRobocza.Wczytaj(out domyslnaStacja, bazaProdukcji, bazaMagazyn, bazaKadry, DomyslnaStacja_Id, false);
                    else
                        domyslnaStacja = Buffor.GetStacjaRobocza(DomyslnaStacja_Id);
                }
                return domyslnaStacja;
            }
            set
            {
                domyslnaStacja = value;
                // The id follows the object, so the next Zapisz stores the new station. Null sets
                // it to 0, which is saved as NULL.
                DomyslnaStacja_Id = value == null ? 0 : value.Id;
            }
        }
        public HarmonogramPracy HarmonogramPracy
        {
            get
            {
                // As with the station, an id of 0 gives null even when an unsaved schedule was
                // assigned.
                if (HarmonogramPracy_Id == 0)
                    return null;

                if (harmonogramPracy == null)
                {
                    if (Buffor == null)
                        HarmonogramPracy.Wczytaj(out harmonogramPracy, bazaProdukcji, bazaMagazyn, bazaKadry, HarmonogramPracy_Id, false);
                    else
                        harmonogramPracy = Buffor.GetHarmonogramPracy(HarmonogramPracy_Id);
                }
                return harmonogramPracy;
            }
            set
            {
                harmonogramPracy = value;
                // Keeps HarmonogramPracy_Id in step so Zapisz stores the schedule link.
                HarmonogramPracy_Id = value == null ? 0 : value.Id;
            }
        }
        public IPracownikERP PracownikKadr
        {
            get
            {
                // Id_Sub 0 means the worker has no ERP employee, so no HR lookup is made.
                if (Id_Sub == 0)
                    return null;

                if (pracownikKadr == null)
                {
                    if (Buffor == null)
                    {
                        string komunikat;
                        // The message is not used. Whatever the call leaves in pracownikKadr is
                        // cached and returned, and a null leads to another lookup on the next
                        // access.
                        bazaKadry.Pracownicy.PobierzPracownika(out pracownikKadr, out komunikat, Id_Sub);
                    }
                    else
                        pracownikKadr = Buffor.GetPracownikGT(Id_Sub);
                }
                return pracownikKadr;
            }
            set
            {
                pracownikKadr = value;
                // Assigning the employee rewrites Id_Sub, which is the value Zapisz stores.
                Id_Sub = value == null ? 0 : value.Id;
            }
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
                if (polaWlasne == null)
                {
                    // An unsaved worker can have no stored fields, so no query is made for it.
                    if (Id > 0)
                    {
                        if (Buffor == null)
                            PolaWlasneObiektu.Wczytaj_WgTypObiektId(out polaWlasne, bazaProdukcji, bazaMagazyn, bazaKadry, TypObiektuEncji.Pracownik, Id);
                        else
                            polaWlasne = Buffor.GetPolaWlasne(TypObiektuEncji.Pracownik, Id);
                    }
                    // This covers both an unsaved worker and a lookup that found nothing; either
                    // way the getter ends with a non-null set.
                    if (polaWlasne == null)
                    {
                        polaWlasne = new PolaWlasneObiektu(bazaProdukcji, bazaMagazyn, bazaKadry, Buffor);
                        // For a new worker this is still 0. ZapiszKaskadowo sets the real Id
                        // before it saves the fields.
                        polaWlasne.Obiekt_Id = Id;
                        polaWlasne.TypObiektu = TypObiektuEncji.Pracownik;
                    }
                }
                return polaWlasne;
            }
        }

        public void PrzeliczPolaWlasne(PolaWlasne _polaWlasne, bool odswiez, bool serie)
        {
            // The getter always ends with a non-null set, so this check always passes. Reading it
            // may load the fields first.
            if (PolaWlasne != null)
                PolaWlasne.PrzeliczWartosci(_polaWlasne, this, odswiez, serie);
        }

        private List<PracownikObszar> obszary;
        /// <summary>
        /// The worker's areas, read on first use for a saved worker (through the buffer when set).
        /// </summary>
        public List<PracownikObszar> Obszary
        {
            get
            {
                // A new worker is never queried; it returns null until a list is assigned. A saved
                // worker with nothing loaded is queried again on each access.
                if (obszary == null && Id > 0)
                {
                    // Neither loader's result is assigned here, so obszary is filled only if the
                    // loader sets it on the passed worker.
                    if (Buffor == null)
                        PracownikObszar.WczytajObszaryPracownika(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                    else
                        Buffor.GetListaObszarowPracownika(this);
                }
                return obszary;
            }
            set { obszary = value; }
        }
        private List<PracownikZespol> czlonkowie;
        /// <summary>
        /// Read on first use for a saved record (Id above 0); a new record starts with no list.
        /// </summary>
        public List<PracownikZespol> Czlonkowie
        {
            get
            {
                // Unlike areas, members are always read from the database, even when a buffer is
                // attached.
                if (czlonkowie == null && Id > 0)
                    PracownikZespol.WczytajPracownikowZespolu(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                return czlonkowie;
            }
            set { czlonkowie = value; }
        }

        #endregion

        /// <summary>
        /// The prefix lets rows of joined queries with prefixed column names be read.
        /// </summary>
        public static Pracownik EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            // The entity gets no buffer here; list readers attach one afterwards.
            Pracownik encja = new Pracownik(bazaProdukcji, bazaMagazyn, bazaKadry);

            encja.Id = dr[prefix + "Id"].NaInt2();
            encja.Imie = dr[prefix + "Imie"].NaString2();
            encja.Nazwisko = dr[prefix + "Nazwisko"].NaString2();
            encja.Identyfikator = dr[prefix + "Identyfikator"].NaString2();
            encja.PIN = dr[prefix + "PIN"].NaString2();
            encja.PESEL = dr[prefix + "PESEL"].NaString2();
            encja.Aktywny = dr[prefix + "Aktywny"].NaBoolean2();
            encja.Id_Sub = dr[prefix + "Id_Sub"].NaInt2();
            // The stored value goes into the encoded field, bypassing the Haslo_Sub setter, so it
            // is not encoded a second time.
            encja.hasloSubEncode = dr[prefix + "Haslo_Sub"].NaString2();
            encja.DomyslnaStacja_Id = dr[prefix + "DomyslnaStacja_Id"].NaInt2();
            encja.RFID = dr[prefix + "RFID"].NaString2();
            // The stored number is cast without a range check, so an unknown number becomes an
            // unnamed enum value rather than an error.
            encja.Rodzaj = (RodzajPracownika)dr[prefix + "Rodzaj"].NaInt2();
            encja.Jezyk_Id = dr[prefix + "Jezyk_Id"].NaInt2();
            encja.Archiwalny = dr[prefix + "Archiwalny"].NaBoolean2();
            encja.Uwaga = dr[prefix + "Uwaga"].NaString2();
            encja.RodzajEwidencjiCzasu = (RodzajEwidencjiCzasu)dr[prefix + "RodzajEwidencjiCzasu"].NaInt2();
            // Only the id is set; the schedule object is loaded on first access.
            encja.HarmonogramPracy_Id = dr[prefix + "HarmonogramPracy_Id"].NaInt2();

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
                // After a successful insert, odp carries the new identity that is copied into Id.
                Odpowiedz odp = new Odpowiedz();

                if (Id == 0)
                {
                    // The passed database is used for this call only; the bazaProdukcji field
                    // keeps its value. Null strings are sent as "", and station or schedule ids of
                    // 0 as NULL.
                    if (((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"INSERT INTO _produkcjaGT_Pracownik (
                                  Imie
                                  ,Nazwisko
                                  ,Identyfikator
                                  ,PIN
                                  ,PESEL
                                  ,Aktywny
                                  ,Id_Sub
                                  ,Haslo_Sub
                                  ,DomyslnaStacja_Id
                                  ,RFID
                                  ,Rodzaj
                                  ,Jezyk_Id
                                  ,Archiwalny
                                  ,Uwaga
                                  ,RodzajEwidencjiCzasu
                                  ,HarmonogramPracy_Id
                            ) VALUES (
                                  @Imie
                                  ,@Nazwisko
                                  ,@Identyfikator
                                  ,@PIN
                                  ,@PESEL
                                  ,@Aktywny
                                  ,@Id_Sub
                                  ,@Haslo_Sub
                                  ,@DomyslnaStacja_Id
                                  ,@RFID
                                  ,@Rodzaj
                                  ,@Jezyk_Id
                                  ,@Archiwalny
                                  ,@Uwaga
                                  ,@RodzajEwidencjiCzasu
                                  ,@HarmonogramPracy_Id
                            )", new SqlParameter[] {
                                new SqlParameter("@Imie", Imie == null ? "" : Imie)
                                ,new SqlParameter("@Nazwisko", Nazwisko == null ? "" : Nazwisko)
                                ,new SqlParameter("@Identyfikator", Identyfikator == null ? "" : Identyfikator)
                                ,new SqlParameter("@PIN", PIN == null ? "" : PIN)
                                ,new SqlParameter("@PESEL", PESEL == null ? "" : PESEL)
                                ,new SqlParameter("@Aktywny", Aktywny)
                                ,new SqlParameter("@Id_Sub", Id_Sub)
                                ,new SqlParameter("@Haslo_Sub", hasloSubEncode == null ? "" : hasloSubEncode)
                                ,new SqlParameter("@DomyslnaStacja_Id", DomyslnaStacja_Id == 0 ? DBNull.Value : (object)DomyslnaStacja_Id)
                                ,new SqlParameter("@RFID", RFID == null ? "" : RFID)
                                ,new SqlParameter("@Rodzaj", (int)Rodzaj)
                                ,new SqlParameter("@Jezyk_Id", Jezyk_Id)
                                ,new SqlParameter("@Archiwalny", Archiwalny)
                                ,new SqlParameter("@Uwaga", Uwaga == null ? "" : Uwaga)
                                ,new SqlParameter("@RodzajEwidencjiCzasu", (int)RodzajEwidencjiCzasu)
                                ,new SqlParameter("@HarmonogramPracy_Id", HarmonogramPracy_Id == 0 ? DBNull.Value : (object)HarmonogramPracy_Id)
                            }, false, true)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // Id is set only after a successful insert. After a failure it stays 0, so
                        // a retry inserts again.
                        Id = odp.id;
                    }
                    else
                        return false;
                }
                else
                {
                    // Same columns and null handling as the insert, with the row chosen by Id.
                    if (!((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"UPDATE _produkcjaGT_Pracownik
                                SET Imie = @Imie
                                    ,Nazwisko = @Nazwisko
                                    ,Identyfikator = @Identyfikator
                                    ,PIN = @PIN
                                    ,PESEL = @PESEL
                                    ,Aktywny = @Aktywny
                                    ,Id_Sub = @Id_Sub
                                    ,Haslo_Sub = @Haslo_Sub
                                    ,DomyslnaStacja_Id = @DomyslnaStacja_Id
                                    ,RFID = @RFID
                                    ,Rodzaj = @Rodzaj
                                    ,Jezyk_Id = @Jezyk_Id
                                    ,Archiwalny = @Archiwalny
                                    ,Uwaga = @Uwaga
                                    ,RodzajEwidencjiCzasu = @RodzajEwidencjiCzasu
                                    ,HarmonogramPracy_Id = @HarmonogramPracy_Id
                                WHERE Id = @Id", new SqlParameter[] {
                                new SqlParameter("@Id", Id)
                                ,new SqlParameter("@Imie", Imie == null ? "" : Imie)
                                ,new SqlParameter("@Nazwisko", Nazwisko == null ? "" : Nazwisko)
                                ,new SqlParameter("@Identyfikator", Identyfikator == null ? "" : Identyfikator)
                                ,new SqlParameter("@PIN", PIN == null ? "" : PIN)
                                ,new SqlParameter("@PESEL", PESEL == null ? "" : PESEL)
                                ,new SqlParameter("@Aktywny", Aktywny)
                                ,new SqlParameter("@Id_Sub", Id_Sub)
                                ,new SqlParameter("@Haslo_Sub", hasloSubEncode == null ? "" : hasloSubEncode)
                                ,new SqlParameter("@DomyslnaStacja_Id", DomyslnaStacja_Id == 0 ? DBNull.Value : (object)DomyslnaStacja_Id)
                                ,new SqlParameter("@RFID", RFID == null ? "" : RFID)
                                ,new SqlParameter("@Rodzaj", (int)Rodzaj)
                                ,new SqlParameter("@Jezyk_Id", Jezyk_Id)
                                ,new SqlParameter("@Archiwalny", Archiwalny)
                                ,new SqlParameter("@Uwaga", Uwaga == null ? "" : Uwaga)
                                ,new SqlParameter("@RodzajEwidencjiCzasu", (int)RodzajEwidencjiCzasu)
                                ,new SqlParameter("@HarmonogramPracy_Id", HarmonogramPracy_Id == 0 ? DBNull.Value : (object)HarmonogramPracy_Id)
                            }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                        return false;
                }

                // The cascade runs after the worker row is written, so children receive the final
                // Id. It uses the same database as the row write. The worker row is written in its
                // own Transakcja call, so a false from the cascade comes after that call has
                // finished.
                return zapis_kaskadowy ? ZapiszKaskadowo(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji) : true;
            }
            catch
            {
                // Any exception, including one from a null database, becomes false with no
                // message.
                return false;
            }
        }

        /// <summary>
        /// Succeeds only when exactly one row matches.
        /// </summary>
        public static bool Wczytaj(out Pracownik encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe = false)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Pracownik
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    // Zero rows, or more than one for the same Id, both count as not found.
                    if (dt != null && dt.Rows.Count == 1)
                    {
                        // The entity has no buffer, so its related objects are read straight from
                        // the databases.
                        encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                        // The cascading read loads only the areas, not custom fields or team
                        // members.
                        if (wczytywanie_kaskadowe) encja.WczytajKaskadowo();
                        return true;
                    }
                }
            }
            catch
            {
            }

            // Reached both when no single row matched and when an exception was swallowed.
            encja = null;
            return false;
        }

        /// <summary>
        /// Reads the rows of a query; an empty result gives an empty array and true, a failed query
        /// null and false. Each entity gets the passed buffer.
        /// </summary>
        private static bool Wczytaj_Zapytanie(out Pracownik[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string sql, params SqlParameter[] parametry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(sql, parametry, null, null, 30))
                {
                    // A null table counts as a failed query; a table with no rows is a success.
                    if (dt != null)
                    {
                        List<Pracownik> lista = new List<Pracownik>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            Pracownik e = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // Every entity from one read shares the caller's buffer, which may be
                            // null.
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
        private static bool Wczytaj_WgKolumnaIds(out Pracownik[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string kolumna, int[] ids, string warunek = "")
        {
            // Results from all parts are gathered here. Null ids give an empty array and true.
            List<Pracownik> wynik = new List<Pracownik>();
            if (ids != null)
                foreach (int[] czesc in ids.Distinct().ToArray().Pagination(2000))
                {
                    // Parameter names restart at @id0 in every part, because each part is its own
                    // query.
                    SqlParameter[] parametry = czesc.Select((x, i) => new SqlParameter("@id" + i, x)).ToArray();
                    // Only parameter names carry the ids. kolumna and warunek are pasted into the
                    // SQL as text, and warunek follows the closing bracket directly, so it has to
                    // start with its own space and AND.
                    if (!Wczytaj_Zapytanie(out Pracownik[] encjeCzesci, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_Pracownik
                        WHERE " + kolumna + " IN (" + String.Join(", ", parametry.Select(p => p.ParameterName)) + ")" + warunek, parametry))
                    {
                        // One failed part fails the whole read, and rows from earlier parts are
                        // dropped.
                        encje = null;
                        return false;
                    }
                    wynik.AddRange(encjeCzesci);
                }
            encje = wynik.ToArray();
            return true;
        }

        public static bool Wczytaj_WgIds(out Pracownik[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] ids)
        {
            // Results come in the order each part's query returns them, not in the order of ids.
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

                // Runs as one serializable transaction on the given connection, outside any
                // BazaProdukcji.
                return SQL.Transakcja(new Zapytanie[] {
                    new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_Pracownik](
                            [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Imie] [nvarchar](max) NULL,
                            [Nazwisko] [nvarchar](max) NULL,
                            [Identyfikator] [nvarchar](max) NULL,
                            [PIN] [nvarchar](max) NULL,
                            [PESEL] [nvarchar](max) NULL,
                            [Aktywny] [bit] NOT NULL,
                            [Id_Sub] [int] NOT NULL,
                            [Haslo_Sub] [nvarchar](max) NULL,
                            [DomyslnaStacja_Id] [int] NULL,
                            CONSTRAINT [PK_dbo._produkcjaGT_Pracownik] PRIMARY KEY CLUSTERED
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
        /// Saves the custom fields, the areas (deleting those marked DoUsuniecia) and the team
        /// members with this worker as their owner.
        /// </summary>
        private bool ZapiszKaskadowo(BazaProdukcji baza)
        {
            // Every child is tried even after a failure; the &= keeps one false for the whole run.
            bool wynik = true;
            // Fields are used, not properties, so children that were never loaded are not read
            // just to be saved.
            if (polaWlasne != null)
            {
                // Fields created for an unsaved worker still carry Obiekt_Id 0, so the real Id is
                // set before saving.
                polaWlasne.Obiekt_Id = Id;
                polaWlasne.TypObiektu = TypObiektuEncji.Pracownik;
                wynik &= polaWlasne.Zapisz(baza, true);
            }
            if (obszary != null)
                foreach (var o in obszary)
                {
                    if (o.DoUsuniecia)
                    {
                        // An item marked for deletion that was never saved (Id 0) is skipped.
                        // Marked items stay in the list.
                        if (o.Id != 0) wynik &= PracownikObszar.Usun(baza, o.Id);
                    }
                    else
                    {
                        // Each area is relinked to this worker so it is saved under the current
                        // Id.
                        o.Pracownik = this;
                        wynik &= o.Zapisz(baza);
                    }
                }
            if (czlonkowie != null)
                foreach (var c in czlonkowie)
                {
                    if (c.DoUsuniecia)
                    {
                        if (c.Id != 0) wynik &= PracownikZespol.Usun(baza, c.Id);
                    }
                    else
                    {
                        // This worker is the team (Zespol) that each member row belongs to.
                        c.Zespol = this;
                        wynik &= c.Zapisz(baza);
                    }
                }
            return wynik;
        }

        private void WczytajKaskadowo()
        {
            // Reads the areas straight from the database, even when a buffer is attached.
            PracownikObszar.WczytajObszaryPracownika(this, bazaProdukcji, bazaMagazyn, bazaKadry);
        }

        /// <summary>
        /// Areas of the given kind in force on the day: of each kind the entries with the latest
        /// OdDaty not after the day.
        /// </summary>
        public PracownikObszar[] ObszaryNaDzien(DateTime dzien, RodzajObszaru rodzaj)
        {
            // Reading Obszary may load the areas first. A worker with none loaded gets an empty
            // array.
            if (Obszary == null)
                return new PracownikObszar[0];
            // Entries marked for deletion are left out, and the time of day is ignored on both
            // sides.
            var wazne = Obszary.Where(o => !o.DoUsuniecia && o.Rodzaj == rodzaj && o.OdDaty.Date <= dzien.Date).ToArray();
            if (wazne.Length == 0)
                return wazne;
            // Example: entries of the kind starting on days 1 and 10 of a month. Asked for day 15,
            // only the day-10 entries are returned; asked for day 5, the day-1 entries; asked for
            // any earlier day, none.
            DateTime od = wazne.Max(o => o.OdDaty.Date);
            return wazne.Where(o => o.OdDaty.Date == od).ToArray();
        }

        /// <summary>
        /// The working hours in the ERP's working day (first start to last end; an end before the
        /// start is on the next day).
        /// </summary>
        private static void GodzinyZERP(out bool czyPracuje, out DateTime od, out DateTime @do, IGodzinyPracyERP[] godziny, DateTime dzien)
        {
            // Null or empty hours mean no work that day, and both times become DateTime.MinValue.
            czyPracuje = godziny != null && godziny.Length > 0;
            // The earliest start and the latest end are taken separately. Entries 06:00–10:00 and
            // 11:00–14:00 give 06:00–14:00, and the gap between them is not kept.
            od = czyPracuje ? dzien.Date + godziny.Min(g => g.Od) : DateTime.MinValue;
            @do = czyPracuje ? dzien.Date + godziny.Max(g => g.Do) : DateTime.MinValue;
            // A night shift of 22:00–06:00 first gives an end before the start, so the end moves
            // to 06:00 on the next day.
            if (czyPracuje && @do < od) @do = @do.AddDays(1);
        }

        /// <summary>
        /// Working hours on the day: from the worker's own schedule (the version in force that day,
        /// with its exceptions) or, for time kept in the HR data, from the ERP employee's working
        /// day. False when the worker has neither.
        /// </summary>
        public bool PobierzGodzinyPracy(out bool czyPracuje, out DateTime od, out DateTime @do, DateTime dzien)
        {
            // The outputs are preset so every false path still returns defined values.
            czyPracuje = false;
            od = DateTime.MinValue;
            @do = DateTime.MinValue;
            if (RodzajEwidencjiCzasu == RodzajEwidencjiCzasu.Harmonogram)
            {
                // Without an own schedule, or without a version in force on that day, the method
                // returns false.
                HarmonogramPracy wDniu = HarmonogramPracy == null ? null : HarmonogramPracy.HarmonogramPracy_WDniu(dzien.Date);
                return wDniu != null && wDniu.PobierzGodzinyPracy(out czyPracuje, out od, out @do, dzien.Date);
            }
            // Any kind of time keeping other than Harmonogram is read from the ERP employee.
            if (PracownikKadr == null)
                return false;
            IDzienPracyERP dzienPracy;
            IGodzinyPracyERP[] godziny;
            IEcpZapisERP zapis;
            PracownikKadr.GodzinyPracyNaDzien(out dzienPracy, out godziny, out zapis, dzien.Date);
            GodzinyZERP(out czyPracuje, out od, out @do, godziny, dzien);
            // Returns true even when the ERP has no hours for the day; czyPracuje is then false.
            return true;
        }

        /// <summary>
        /// As PobierzGodzinyPracy, but the ERP absences of the given kinds count as worked time.
        /// </summary>
        public bool PobierzGodzinyPracyBezAbsencji(ref bool czyPracuje, ref DateTime od, ref DateTime @do, DateTime dzien, int[] absencjeWliczane)
        {
            // For an own schedule or a missing ERP link this falls back to PobierzGodzinyPracy,
            // which overwrites the ref values on every path. Absences are only taken into account
            // for ERP time keeping.
            if (RodzajEwidencjiCzasu == RodzajEwidencjiCzasu.Harmonogram || PracownikKadr == null)
                return PobierzGodzinyPracy(out czyPracuje, out od, out @do, dzien);
            IDzienPracyERP dzienPracy;
            IGodzinyPracyERP[] godziny;
            IEcpZapisERP zapis;
            // A null list becomes an empty array, so no absence counts as worked time.
            PracownikKadr.GodzinyPracyNaDzienZPomienieciemAbsencji(out dzienPracy, out godziny, out zapis, dzien.Date, absencjeWliczane ?? new int[0]);
            GodzinyZERP(out czyPracuje, out od, out @do, godziny, dzien);
            return true;
        }

        /// <summary>
        /// The day's exceptions to the working time: the own schedule's active exception, and the
        /// ERP's time sheet entry, contract exception and calendar exception; each null when there
        /// is none.
        /// </summary>
        public bool PobierzWyjatekPracy(ref WyjatekPracy wyjatek, ref IEcpZapisERP zapis, ref IUmowaWyjatekCzasuPracyERP wyjatekUmowy, ref IKalendarzWyjatekERP wyjatekKalendarza, DateTime dzien)
        {
            // The own-schedule exception comes from the main schedule, not from the version in
            // force that day.
            HarmonogramPracy glowny = HarmonogramPracy == null ? null : HarmonogramPracy.GlownyHarmonogrampracy;
            // The first active exception for the day is used; any later one for the same day is
            // ignored.
            wyjatek = glowny == null || glowny.WyjatkiPracy == null ? null : glowny.WyjatkiPracy.FirstOrDefault(w => w.Aktywny && w.NaDzien.Date == dzien.Date);
            zapis = null;
            wyjatekUmowy = null;
            wyjatekKalendarza = null;
            // Without an ERP employee the three ERP outputs stay null.
            if (PracownikKadr != null)
                PracownikKadr.WyjatkiPracyNaDzien(out zapis, out wyjatekUmowy, out wyjatekKalendarza, dzien.Date);
            // Always true; callers have to check the outputs themselves.
            return true;
        }

        public static bool Wczytaj_Wszystkie(out Pracownik[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor = null)
        {
            // Every row, including archived and inactive workers.
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_Pracownik");
        }

        public static bool Wczytaj_Niearchiwalnych(out Pracownik[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor = null)
        {
            // Archived workers are excluded, but inactive ones are still returned.
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_Pracownik
                        WHERE Archiwalny = 0");
        }

        /// <summary>
        /// Active workers whose RFID card matches (trimmed).
        /// </summary>
        public static bool Wczytaj_WgRFIDaktywny(out Pracownik[] encje, BazaProdukcji bazaProdukcji, string rfid, _Buffor buffor = null)
        {
            // The ERP handles are taken from the production database. A null card reads as empty,
            // and spaces around both the stored and the given number are ignored. Several workers
            // may share a card, so an array comes back.
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaProdukcji.BazaMagazyn, bazaProdukcji.BazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_Pracownik
                        WHERE Aktywny = 1 AND LTRIM(RTRIM(RFID)) = @RFID", new SqlParameter("@RFID", (rfid ?? "").Trim()));
        }

        /// <summary>
        /// Active workers of the given kind whose RFID card matches (trimmed).
        /// </summary>
        public static bool Wczytaj_WgRFIDaktywny(out Pracownik[] encje, BazaProdukcji bazaProdukcji, string rfid, RodzajPracownika rodzaj, _Buffor buffor = null)
        {
            // Forwards to the overload below, using the production database's ERP handles.
            return Wczytaj_WgRFIDaktywny(out encje, bazaProdukcji, bazaProdukcji.BazaMagazyn, bazaProdukcji.BazaKadry, buffor, rfid, rodzaj);
        }

        public static bool Wczytaj_WgRFIDaktywny(out Pracownik[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string rfid, RodzajPracownika rodzaj)
        {
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_Pracownik
                        WHERE Aktywny = 1 AND LTRIM(RTRIM(RFID)) = @RFID AND Rodzaj = @Rodzaj", new SqlParameter("@RFID", (rfid ?? "").Trim()), new SqlParameter("@Rodzaj", (int)rodzaj));
        }

        /// <summary>
        /// When one part is null or empty, Trim removes the lone space between them.
        /// </summary>
        public string _ImieNazwisko { get { return (Imie + " " + Nazwisko).Trim(); } }

        public override string ToString()
        {
            return _ImieNazwisko;
        }

        public string ToStringZUwaga()
        {
            // The note is added in brackets only when it has text other than spaces.
            return Uwaga != null && Uwaga.Trim().Length > 0 ? _ImieNazwisko + " (" + Uwaga.Trim() + ")" : _ImieNazwisko;
        }

    }
}
