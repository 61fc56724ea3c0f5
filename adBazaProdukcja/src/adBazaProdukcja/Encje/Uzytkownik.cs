/*
 * Maps rows of _produkcjaGT_Uzytkownik to Uzytkownik objects and writes them back. Every read goes
 * through EncjaZRow, and the list reads also pass through Wczytaj_Zapytanie, which gives each
 * entity a shared _Buffor. The Hala, Serwisant and UzytkownikGT properties turn the stored ids
 * into objects on first access, taking them from the buffer when one is set and from the databases
 * otherwise. Zapisz inserts or updates the row and can then save the modules with this user as
 * their owner. Modules, passwords and names are read lazily, so a property read may query the
 * database.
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
    /// Program user in _produkcjaGT_Uzytkownik: an ERP operator account (IdSub) with its role, its
    /// modules, hall, PIN and RFID card. Name and password come from the ERP account.
    /// </summary>
    public class Uzytkownik
    {
        /// <summary>
        /// The production database this object reads from and, unless Zapisz or ZapiszTylkoPin is
        /// given another, writes to; it is also passed on to the lazy reads of the hall, the
        /// service account and the modules.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        /// <summary>
        /// Used directly only to look up the ERP account for IdSub; otherwise it is passed on with
        /// bazaKadry to the lazy reads.
        /// </summary>
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;
        /// <summary>
        /// Caches for the lazy properties; null means not read yet, so a read that leaves it null
        /// is tried again on the next access.
        /// </summary>
        private Hala hala;
        private Serwisant serwisant;
        private IUzytkownikERP uzytkownikGT;

        /// <summary>
        /// When set, the lazy properties take their objects from this buffer instead of querying;
        /// Wczytaj_Zapytanie sets it on every entity it reads.
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// Id starts at 0, so a new object is inserted by Zapisz rather than updated.
        /// </summary>
        public Uzytkownik(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        #region Pola

        public int Id { get; set; }
        /// <summary>
        /// Setting IdSub directly leaves an already cached UzytkownikGT in place; only the
        /// UzytkownikGT setter changes both.
        /// </summary>
        public int IdSub { get; set; }
        public Rola Rola { get; set; }
        public bool Aktywny { get; set; }
        /// <summary>
        /// Setting Serwisant_Id directly keeps a cached Serwisant object; the Serwisant setter
        /// keeps the id and the object together.
        /// </summary>
        public int Serwisant_Id { get; set; }
        /// <summary>
        /// Changed only by the Hala setter and by EncjaZRow, so the id and the cached hall stay in
        /// step outside reads.
        /// </summary>
        public int Hala_Id { get; private set; }
        public string RFID { get; set; }
        public string Pin { get; set; }
        public string NazwaSkrocona { get; set; }

        public Hala Hala
        {
            get
            {
                // 0 means no hall: nothing is read, and Zapisz stores it as NULL.
                if (Hala_Id == 0)
                    return null;

                if (hala == null)
                {
                    // The hall is read without its cascade, so only its own row is loaded here.
                    if (Buffor == null)
                        Hala.Wczytaj(out hala, bazaProdukcji, bazaMagazyn, bazaKadry, Hala_Id, false);
                    else
                        hala = Buffor.GetHala(Hala_Id);
                }
                return hala;
            }
            set
            {
                hala = value;
                // Setting a hall with Id 5 gives Hala_Id 5; setting null gives 0, written as NULL
                // on save.
                Hala_Id = value == null ? 0 : value.Id;
            }
        }
        public Serwisant Serwisant
        {
            get
            {
                // 0 means no service account; nothing is read and the column is saved as NULL.
                if (Serwisant_Id == 0)
                    return null;

                if (serwisant == null)
                {
                    if (Buffor == null)
                        Serwisant.Wczytaj(out serwisant, bazaProdukcji, bazaMagazyn, bazaKadry, Serwisant_Id, false);
                    else
                        serwisant = Buffor.GetSerwisant(Serwisant_Id);
                }
                return serwisant;
            }
            set
            {
                serwisant = value;
                Serwisant_Id = value == null ? 0 : value.Id;
            }
        }
        public IUzytkownikERP UzytkownikGT
        {
            get
            {
                // Without an ERP account the names and password below all fall back to empty
                // strings.
                if (IdSub == 0)
                    return null;

                if (uzytkownikGT == null)
                {
                    if (Buffor == null)
                    {
                        string komunikat;
                        // The message from the lookup is not used; the result is only whatever the
                        // out parameter holds.
                        bazaMagazyn.Uzytkownicy.PobierzUzytkownika(out uzytkownikGT, out komunikat, IdSub);
                    }
                    else
                        uzytkownikGT = Buffor.GetUzytkownikGT(IdSub);
                }
                return uzytkownikGT;
            }
            set
            {
                uzytkownikGT = value;
                IdSub = value == null ? 0 : value.Id;
            }
        }
        private List<UzytkownikModuly> moduly;
        /// <summary>
        /// Read on first use for a saved record (Id above 0); a new record starts with no list.
        /// </summary>
        public List<UzytkownikModuly> Moduly
        {
            get
            {
                // A new record (Id 0) never queries, so it keeps whatever list was assigned, or
                // null. If the call leaves the list unset, null is returned and the next read
                // queries again.
                if (moduly == null && Id > 0)
                    UzytkownikModuly.WczytajModulyUzytkownika(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                return moduly;
            }
            set { moduly = value; }
        }

        /// <summary>
        /// Falling back to "" lets ToString join the two names without null checks.
        /// </summary>
        public string Imie { get { return UzytkownikGT == null ? "" : UzytkownikGT.Imie; } }
        public string Nazwisko { get { return UzytkownikGT == null ? "" : UzytkownikGT.Nazwisko; } }

        /// <summary>
        /// The ERP account's password as text; empty when there is no account or password.
        /// </summary>
        public string HasloJawne
        {
            get
            {
                string jawne;
                // The decoded text is returned only when TryDecodeGT succeeds; a stored password
                // that cannot be decoded gives "" just like a missing one.
                if (UzytkownikGT != null && UzytkownikGT.Haslo != null && UzytkownikGT.Haslo.TryDecodeGT(out jawne))
                    return jawne ?? "";
                return "";
            }
        }

        #endregion

        /// <summary>
        /// The prefix lets rows of joined queries with prefixed column names be read.
        /// </summary>
        public static Uzytkownik EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            // The entity is created without a buffer; Wczytaj_Zapytanie sets one afterwards.
            Uzytkownik encja = new Uzytkownik(bazaProdukcji, bazaMagazyn, bazaKadry);

            // With prefix "u_" this reads column "u_Id", and the same prefix is put before every
            // column below.
            encja.Id = dr[prefix + "Id"].NaInt2();
            encja.IdSub = dr[prefix + "IdSub"].NaInt2();
            encja.Rola = (Rola)dr[prefix + "Rola"].NaInt2();
            encja.Aktywny = dr[prefix + "Aktywny"].NaBoolean2();
            encja.Serwisant_Id = dr[prefix + "Serwisant_Id"].NaInt2();
            // Hala_Id can be assigned here because its private setter is visible inside the class;
            // the hall object itself is read only when first asked for.
            encja.Hala_Id = dr[prefix + "Hala_Id"].NaInt2();
            encja.RFID = dr[prefix + "RFID"].NaString2();
            encja.Pin = dr[prefix + "Pin"].NaString2();
            encja.NazwaSkrocona = dr[prefix + "NazwaSkrocona"].NaString2();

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
                // After the insert the new identity is read from odp.id.
                Odpowiedz odp = new Odpowiedz();

                if (Id == 0)
                {
                    // The passed database wins over the field, and the same choice is made for the
                    // update and for the cascade save.
                    if (((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"INSERT INTO _produkcjaGT_Uzytkownik (
                                  IdSub
                                  ,Rola
                                  ,Aktywny
                                  ,Serwisant_Id
                                  ,Hala_Id
                                  ,RFID
                                  ,Pin
                                  ,NazwaSkrocona
                            ) VALUES (
                                  @IdSub
                                  ,@Rola
                                  ,@Aktywny
                                  ,@Serwisant_Id
                                  ,@Hala_Id
                                  ,@RFID
                                  ,@Pin
                                  ,@NazwaSkrocona
                            )", new SqlParameter[] {
                                new SqlParameter("@IdSub", IdSub)
                                ,new SqlParameter("@Rola", (int)Rola)
                                ,new SqlParameter("@Aktywny", Aktywny)
                                ,new SqlParameter("@Serwisant_Id", Serwisant_Id == 0 ? DBNull.Value : (object)Serwisant_Id)
                                ,new SqlParameter("@Hala_Id", Hala_Id == 0 ? DBNull.Value : (object)Hala_Id)
                                ,new SqlParameter("@RFID", RFID == null ? "" : RFID)
                                ,new SqlParameter("@Pin", Pin == null ? "" : Pin)
                                ,new SqlParameter("@NazwaSkrocona", NazwaSkrocona == null ? "" : NazwaSkrocona)
                            }, false, true)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // Storing the identity makes the next Zapisz on this object update the row
                        // instead of inserting another.
                        Id = odp.id;
                    }
                    else
                        return false;
                }
                else
                {
                    if (!((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"UPDATE _produkcjaGT_Uzytkownik
                                SET IdSub = @IdSub
                                    ,Rola = @Rola
                                    ,Aktywny = @Aktywny
                                    ,Serwisant_Id = @Serwisant_Id
                                    ,Hala_Id = @Hala_Id
                                    ,RFID = @RFID
                                    ,Pin = @Pin
                                    ,NazwaSkrocona = @NazwaSkrocona
                                WHERE Id = @Id", new SqlParameter[] {
                                new SqlParameter("@Id", Id)
                                ,new SqlParameter("@IdSub", IdSub)
                                ,new SqlParameter("@Rola", (int)Rola)
                                ,new SqlParameter("@Aktywny", Aktywny)
                                ,new SqlParameter("@Serwisant_Id", Serwisant_Id == 0 ? DBNull.Value : (object)Serwisant_Id)
                                ,new SqlParameter("@Hala_Id", Hala_Id == 0 ? DBNull.Value : (object)Hala_Id)
                                ,new SqlParameter("@RFID", RFID == null ? "" : RFID)
                                ,new SqlParameter("@Pin", Pin == null ? "" : Pin)
                                ,new SqlParameter("@NazwaSkrocona", NazwaSkrocona == null ? "" : NazwaSkrocona)
                            }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                        return false;
                }

                // Modules are saved only after the user row, so a newly inserted user already has
                // its Id when the modules take it as owner. A failed module save gives false while
                // the user row stays saved.
                return zapis_kaskadowy ? ZapiszKaskadowo(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji) : true;
            }
            catch
            {
                // Any exception, including one from the cascade, becomes false with no message.
                return false;
            }
        }

        /// <summary>
        /// Succeeds only when exactly one row matches.
        /// </summary>
        public static bool Wczytaj(out Uzytkownik encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe = false)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Uzytkownik
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    // No row or several rows both end with encja null and false, the same as an
                    // exception.
                    if (dt != null && dt.Rows.Count == 1)
                    {
                        encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                        // With the cascade the modules are read now instead of on the first read
                        // of Moduly.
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
        private static bool Wczytaj_Zapytanie(out Uzytkownik[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string sql, params SqlParameter[] parametry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(sql, parametry, null, null, 30))
                {
                    if (dt != null)
                    {
                        List<Uzytkownik> lista = new List<Uzytkownik>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            Uzytkownik e = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // All entities of one call share the same buffer, so their lazy
                            // lookups use the same stored objects.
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
        private static bool Wczytaj_WgKolumnaIds(out Uzytkownik[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string kolumna, int[] ids, string warunek = "")
        {
            List<Uzytkownik> wynik = new List<Uzytkownik>();
            // A null ids array gives an empty array and true without querying.
            if (ids != null)
                foreach (int[] czesc in ids.Distinct().ToArray().Pagination(2000))
                {
                    // Parameter names restart at @id0 in every part, because each part is a
                    // separate query.
                    SqlParameter[] parametry = czesc.Select((x, i) => new SqlParameter("@id" + i, x)).ToArray();
                    // kolumna and warunek are put into the SQL text as they are, so kolumna must
                    // be a column name and warunek must start with its own connector such as " AND
                    // ..."; only the id values are parameters.
                    if (!Wczytaj_Zapytanie(out Uzytkownik[] encjeCzesci, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_Uzytkownik
                        WHERE " + kolumna + " IN (" + String.Join(", ", parametry.Select(p => p.ParameterName)) + ")" + warunek, parametry))
                    {
                        // A failed part discards the parts already read, so the caller gets either
                        // every part or null.
                        encje = null;
                        return false;
                    }
                    wynik.AddRange(encjeCzesci);
                }
            // Entities come in part order and in database order within a part, not in the order of
            // ids.
            encje = wynik.ToArray();
            return true;
        }

        public static bool Wczytaj_WgIds(out Uzytkownik[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] ids)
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

                // The result of the transaction is returned as it is; false also covers a table
                // that already exists.
                return SQL.Transakcja(new Zapytanie[] {
                    new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_Uzytkownik](
                            [Id] [int] IDENTITY(1,1) NOT NULL,
                            [IdSub] [int] NOT NULL,
                            [Rola] [int] NOT NULL,
                            [Aktywny] [bit] NOT NULL,
                            CONSTRAINT [PK_dbo._produkcjaGT_Uzytkownik] PRIMARY KEY CLUSTERED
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
        /// The modules are saved with this user as their owner.
        /// </summary>
        private bool ZapiszKaskadowo(BazaProdukcji baza)
        {
            bool wynik = true;
            if (moduly != null)
                foreach (var m in moduly)
                {
                    // The owner is set before each save so the module gets this user's current Id.
                    m.Użytkownik = this;
                    // &= keeps going after a failure, so every module is tried and one failure
                    // makes the result false.
                    wynik &= m.Zapisz(baza);
                }
            return wynik;
        }

        private void WczytajKaskadowo()
        {
            UzytkownikModuly.WczytajModulyUzytkownika(this, bazaProdukcji, bazaMagazyn, bazaKadry);
        }

        public bool CzyHasloPoprawne(string haslo)
        {
            // With no ERP account no password is accepted.
            return UzytkownikGT != null && UzytkownikGT.CzyHasloPoprawne(haslo);
        }

        public bool MaModul(RodzajModulu modul)
        {
            // Reading Moduly may query the database the first time; a null list means no modules.
            return Moduly != null && Moduly.Any(m => m.Modul == modul);
        }

        /// <summary>
        /// Every module with whether this user has it.
        /// </summary>
        public Dictionary<RodzajModulu, bool> DostepneModuly()
        {
            Dictionary<RodzajModulu, bool> wynik = new Dictionary<RodzajModulu, bool>();
            // NONE is left out, so this returns the same keys as DostepneModulyEmpty and either
            // result can replace the other.
            foreach (RodzajModulu m in Enum.GetValues(typeof(RodzajModulu)))
                if (m != RodzajModulu.NONE)
                    wynik[m] = MaModul(m);
            return wynik;
        }

        /// <summary>
        /// Every module, none available: the state before a user is chosen.
        /// </summary>
        public static Dictionary<RodzajModulu, bool> DostepneModulyEmpty()
        {
            Dictionary<RodzajModulu, bool> wynik = new Dictionary<RodzajModulu, bool>();
            foreach (RodzajModulu m in Enum.GetValues(typeof(RodzajModulu)))
                if (m != RodzajModulu.NONE)
                    wynik[m] = false;
            return wynik;
        }

        /// <summary>
        /// The first of the user's modules, NONE when there is none.
        /// </summary>
        public RodzajModulu DomyslnyModul
        {
            // The module with the lowest Id is taken, whatever the list order.
            get { return Moduly == null || Moduly.Count == 0 ? RodzajModulu.NONE : Moduly.OrderBy(m => m.Id).First().Modul; }
        }

        public bool ZapiszTylkoPin(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                // Only the Pin column is written; other unsaved changes to this object stay
                // unsaved. The row is chosen by Id, so on a new record (Id 0) no row matches.
                return ((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                    new Zapytanie(@"UPDATE _produkcjaGT_Uzytkownik
                                SET Pin = @Pin
                                WHERE Id = @Id", new SqlParameter[] { new SqlParameter("@Id", Id), new SqlParameter("@Pin", Pin == null ? "" : Pin) }, false, false)
                }, System.Data.IsolationLevel.Serializable, "Produkcja", new Odpowiedz());
            }
            catch
            {
                return false;
            }
        }

        public static bool Wczytaj_Wszystkich(out Uzytkownik[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            // No buffer is passed, so each entity reads its hall, service account and ERP account
            // from the database on first use.
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, null, @"
                        SELECT *
                        FROM _produkcjaGT_Uzytkownik");
        }

        public static bool Wczytaj_WgRoli(out Uzytkownik[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Rola rola)
        {
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, null, @"
                        SELECT *
                        FROM _produkcjaGT_Uzytkownik
                        WHERE Rola = @Rola", new SqlParameter("@Rola", (int)rola));
        }

        /// <summary>
        /// The program users of an ERP account, other than service accounts.
        /// </summary>
        public static bool Wczytaj_WgIdSubNieSerwisanta(out Uzytkownik[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int idSub)
        {
            // Rows with the service role are excluded even when they share the same IdSub.
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, null, @"
                        SELECT *
                        FROM _produkcjaGT_Uzytkownik
                        WHERE IdSub = @IdSub AND Rola <> @Serwisant", new SqlParameter("@IdSub", idSub), new SqlParameter("@Serwisant", (int)Rola.Serwisant));
        }

        /// <summary>
        /// Users who have the given module.
        /// </summary>
        public static bool Wczytaj_WgModulu(out Uzytkownik[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, RodzajModulu modul)
        {
            // EXISTS returns each user once, even when several module rows match.
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, null, @"
                        SELECT u.*
                        FROM _produkcjaGT_Uzytkownik u
                        WHERE EXISTS (SELECT 1 FROM _produkcjaGT_UzytkownikModuly m WHERE m.Uzytkownik_Id = u.Id AND m.Modul = @Modul)", new SqlParameter("@Modul", (int)modul));
        }

        /// <summary>
        /// Sets hala.Magazynierzy to the users assigned to the hall.
        /// </summary>
        public static bool WczytajMagazynierowHali(Hala hala, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            // The hall's buffer is passed on, so the users share the hall's lookup cache.
            if (Wczytaj_Zapytanie(out Uzytkownik[] encje, bazaProdukcji, bazaMagazyn, bazaKadry, hala.Buffor, @"
                        SELECT *
                        FROM _produkcjaGT_Uzytkownik
                        WHERE Hala_Id = @Hala_Id", new SqlParameter("@Hala_Id", hala.Id)))
            {
                // Setting Hala to this object caches it, so u.Hala does not read the hall again;
                // Hala_Id keeps the same value.
                foreach (var u in encje) u.Hala = hala;
                hala.Magazynierzy = encje.ToList();
                return true;
            }
            return false;
        }

        public override string ToString()
        {
            // Without an ERP account a non-blank short name is shown; otherwise Id 12 gives
            // "Id:12".
            if (UzytkownikGT == null)
                return NazwaSkrocona != null && NazwaSkrocona.Trim().Length > 0 ? NazwaSkrocona : "Id:" + Id.ToString();
            // Trim removes the space when one name is empty, so a missing surname leaves just the
            // first name.
            return (Imie + " " + Nazwisko).Trim();
        }

    }
}
