/*
 * Maps one row of _produkcjaGT_RuchMagazynowy to an object and back. EncjaZRow turns a row into an
 * object, and every reader builds on it: Wczytaj for one row, and Wczytaj_Zapytanie for sets of
 * rows, which the id-list, assignment and filter readers all go through. Zapisz writes the object
 * back as an insert or an update; with cascade it also writes the lines and WMS label moves held
 * in memory. Related objects are fetched only when first read and then cached in private fields.
 * They come from a shared _Buffor when one is set, else straight from the database. WarunekFiltru
 * builds the WHERE text that both the filtered reader here and the lines' report use.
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
    /// Warehouse movement of an assignment's materials in _produkcjaGT_RuchMagazynowy: an issue to
    /// production, an extra issue or a receipt from production, with its lines, its WMS label moves and
    /// the MM document it produced.
    /// </summary>
    public class RuchMagazynowy
    {
        /// <summary>
        /// Connections given at construction; every lazy load, and every save made without an
        /// explicit database, uses them.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;
        /// <summary>
        /// Caches for the lazy properties below; each stays null until its property is read or set.
        /// </summary>
        private Przydział przydzial;
        private Pracownik pracownik;
        private Uzytkownik utowrzyl;
        private Uzytkownik akceptowal;

        /// <summary>
        /// When set, the lazy properties take related objects from this shared cache instead of
        /// querying the database; the batch readers set it on every object they build.
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// The buffer is optional: EncjaZRow always constructs without one, and Wczytaj_Zapytanie
        /// assigns it afterwards.
        /// </summary>
        public RuchMagazynowy(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        #region Pola

        /// <summary>
        /// 0 means not yet saved: Zapisz then inserts, and the lazy lists don't load.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// The key properties have private setters, so outside code changes a key only through its
        /// object property, which sets the key and the cached object together.
        /// </summary>
        public int Przydzial_Id { get; private set; }
        public RodzajRuchuMagazynowego Rodzaj { get; set; }
        // Other name the callers use: the kind as its stored number.
        public int TypRuchuMagazynowego => (int)Rodzaj;
        public StatusRuchuMagazynowego Status { get; set; }
        public int Pracownik_Id { get; private set; }
        public int Utowrzyl_Id { get; private set; }
        public int Akceptowal_Id { get; private set; }
        /// <summary>
        /// Both dates go into NOT NULL datetime columns. The SQL datetime type can't hold
        /// DateTime.MinValue, which is the value of an unset date, so both dates must be set before
        /// Zapisz.
        /// </summary>
        public DateTime DataUtworzenia { get; set; }
        public DateTime DataAkceptacji { get; set; }
        /// <summary>
        /// Stored in a NOT NULL column, so 0 is written as 0, while the other keys turn 0 into
        /// NULL.
        /// </summary>
        public int Id_Dok_MM { get; set; }
        public string Uwagi { get; set; }

        public Przydział Przydzial
        {
            get
            {
                // Key 0 means there is no assignment; nothing is loaded and nothing is cached.
                if (Przydzial_Id == 0)
                    return null;

                // While the cache is null, each read repeats the lookup, so a lookup that yielded
                // null is tried again on the next read.
                if (przydzial == null)
                {
                    if (Buffor == null)
                    {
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
                // Setting null clears the key to 0, so Zapisz then stores NULL and the getter
                // returns null without a lookup.
                Przydzial_Id = value == null ? 0 : value.Id;
            }
        }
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
        public Uzytkownik Utowrzyl
        {
            get
            {
                if (Utowrzyl_Id == 0)
                    return null;

                if (utowrzyl == null)
                {
                    if (Buffor == null)
                        Uzytkownik.Wczytaj(out utowrzyl, bazaProdukcji, bazaMagazyn, bazaKadry, Utowrzyl_Id, false);
                    else
                        utowrzyl = Buffor.GetUzytkownik(Utowrzyl_Id);
                }
                return utowrzyl;
            }
            set
            {
                utowrzyl = value;
                Utowrzyl_Id = value == null ? 0 : value.Id;
            }
        }
        public Uzytkownik Akceptowal
        {
            get
            {
                if (Akceptowal_Id == 0)
                    return null;

                if (akceptowal == null)
                {
                    if (Buffor == null)
                        Uzytkownik.Wczytaj(out akceptowal, bazaProdukcji, bazaMagazyn, bazaKadry, Akceptowal_Id, false);
                    else
                        akceptowal = Buffor.GetUzytkownik(Akceptowal_Id);
                }
                return akceptowal;
            }
            set
            {
                akceptowal = value;
                Akceptowal_Id = value == null ? 0 : value.Id;
            }
        }
        private List<PozycjaRuchuMagazynowego> pozycjeRuchuMagazynowego;
        /// <summary>
        /// Read on first use for a saved record (Id above 0); a new record starts with no list.
        /// </summary>
        public List<PozycjaRuchuMagazynowego> PozycjeRuchuMagazynowego
        {
            get
            {
                // The loader is given this object, and the getter returns the field straight after
                // the call, so the loader fills the list through this object.
                if (pozycjeRuchuMagazynowego == null && Id > 0)
                    PozycjaRuchuMagazynowego.WczytajPozycjeRuchu(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                // For a new record this is null unless a list was assigned, so callers must assign
                // a list before adding lines.
                return pozycjeRuchuMagazynowego;
            }
            set { pozycjeRuchuMagazynowego = value; }
        }
        private List<RuchEtykietyWMS> ruchyEtykietWMS;
        /// <summary>
        /// Read on first use for a saved record (Id above 0); a new record starts with no list.
        /// </summary>
        public List<RuchEtykietyWMS> RuchyEtykietWMS
        {
            get
            {
                // Label moves load the same way as the lines: only for a saved record, and through
                // this object.
                if (ruchyEtykietWMS == null && Id > 0)
                    RuchEtykietyWMS.WczytajPozycjeRuchuMagazynowego(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                return ruchyEtykietWMS;
            }
            set { ruchyEtykietWMS = value; }
        }

        #endregion

        /// <summary>
        /// The prefix lets rows of joined queries with prefixed column names be read.
        /// </summary>
        public static RuchMagazynowy EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            RuchMagazynowy encja = new RuchMagazynowy(bazaProdukcji, bazaMagazyn, bazaKadry);

            // Every column must be present under prefix + name, or the DataRow indexer throws.
            encja.Id = dr[prefix + "Id"].NaInt2();
            encja.Przydzial_Id = dr[prefix + "Przydzial_Id"].NaInt2();
            // Rodzaj and Status are cast from the stored ints without a range check, so an unknown
            // number yields an enum value that has no name.
            encja.Rodzaj = (RodzajRuchuMagazynowego)dr[prefix + "Rodzaj"].NaInt2();
            encja.Status = (StatusRuchuMagazynowego)dr[prefix + "Status"].NaInt2();
            encja.Pracownik_Id = dr[prefix + "Pracownik_Id"].NaInt2();
            encja.Utowrzyl_Id = dr[prefix + "Utowrzyl_Id"].NaInt2();
            encja.Akceptowal_Id = dr[prefix + "Akceptowal_Id"].NaInt2();
            encja.DataUtworzenia = dr[prefix + "DataUtworzenia"].NaDate2();
            encja.DataAkceptacji = dr[prefix + "DataAkceptacji"].NaDate2();
            encja.Id_Dok_MM = dr[prefix + "Id_Dok_MM"].NaInt2();
            encja.Uwagi = dr[prefix + "Uwagi"].NaString2();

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
                // Each write runs as a single-query Serializable transaction, and odp receives its
                // outcome.
                Odpowiedz odp = new Odpowiedz();

                if (Id == 0)
                {
                    // Only the INSERT query passes true as its last flag, and odp.id is read as
                    // the new key only after it.
                    if (((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"INSERT INTO _produkcjaGT_RuchMagazynowy (
                                  Przydzial_Id
                                  ,Rodzaj
                                  ,Status
                                  ,Pracownik_Id
                                  ,Utowrzyl_Id
                                  ,Akceptowal_Id
                                  ,DataUtworzenia
                                  ,DataAkceptacji
                                  ,Id_Dok_MM
                                  ,Uwagi
                            ) VALUES (
                                  @Przydzial_Id
                                  ,@Rodzaj
                                  ,@Status
                                  ,@Pracownik_Id
                                  ,@Utowrzyl_Id
                                  ,@Akceptowal_Id
                                  ,@DataUtworzenia
                                  ,@DataAkceptacji
                                  ,@Id_Dok_MM
                                  ,@Uwagi
                            )", new SqlParameter[] {
                                new SqlParameter("@Przydzial_Id", Przydzial_Id == 0 ? DBNull.Value : (object)Przydzial_Id)
                                ,new SqlParameter("@Rodzaj", (int)Rodzaj)
                                ,new SqlParameter("@Status", (int)Status)
                                ,new SqlParameter("@Pracownik_Id", Pracownik_Id == 0 ? DBNull.Value : (object)Pracownik_Id)
                                ,new SqlParameter("@Utowrzyl_Id", Utowrzyl_Id == 0 ? DBNull.Value : (object)Utowrzyl_Id)
                                ,new SqlParameter("@Akceptowal_Id", Akceptowal_Id == 0 ? DBNull.Value : (object)Akceptowal_Id)
                                ,new SqlParameter("@DataUtworzenia", DataUtworzenia)
                                ,new SqlParameter("@DataAkceptacji", DataAkceptacji)
                                ,new SqlParameter("@Id_Dok_MM", Id_Dok_MM)
                                ,new SqlParameter("@Uwagi", Uwagi == null ? "" : Uwagi)
                            }, false, true)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // From here on Id is nonzero, so a second Zapisz of the same object
                        // updates the row instead of inserting again.
                        Id = odp.id;
                    }
                    else
                        return false;
                }
                else
                {
                    // The UPDATE sends every column, so the whole row takes the object's current
                    // values, including any left unset.
                    if (!((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"UPDATE _produkcjaGT_RuchMagazynowy
                                SET Przydzial_Id = @Przydzial_Id
                                    ,Rodzaj = @Rodzaj
                                    ,Status = @Status
                                    ,Pracownik_Id = @Pracownik_Id
                                    ,Utowrzyl_Id = @Utowrzyl_Id
                                    ,Akceptowal_Id = @Akceptowal_Id
                                    ,DataUtworzenia = @DataUtworzenia
                                    ,DataAkceptacji = @DataAkceptacji
                                    ,Id_Dok_MM = @Id_Dok_MM
                                    ,Uwagi = @Uwagi
                                WHERE Id = @Id", new SqlParameter[] {
                                new SqlParameter("@Id", Id)
                                ,new SqlParameter("@Przydzial_Id", Przydzial_Id == 0 ? DBNull.Value : (object)Przydzial_Id)
                                ,new SqlParameter("@Rodzaj", (int)Rodzaj)
                                ,new SqlParameter("@Status", (int)Status)
                                ,new SqlParameter("@Pracownik_Id", Pracownik_Id == 0 ? DBNull.Value : (object)Pracownik_Id)
                                ,new SqlParameter("@Utowrzyl_Id", Utowrzyl_Id == 0 ? DBNull.Value : (object)Utowrzyl_Id)
                                ,new SqlParameter("@Akceptowal_Id", Akceptowal_Id == 0 ? DBNull.Value : (object)Akceptowal_Id)
                                ,new SqlParameter("@DataUtworzenia", DataUtworzenia)
                                ,new SqlParameter("@DataAkceptacji", DataAkceptacji)
                                ,new SqlParameter("@Id_Dok_MM", Id_Dok_MM)
                                ,new SqlParameter("@Uwagi", Uwagi == null ? "" : Uwagi)
                            }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                        return false;
                }

                // The cascade runs only after the parent row is written, so a new movement already
                // has its Id when its lines take it as parent. The child writes are separate from
                // the write above: a failed child save returns false but leaves the movement
                // saved.
                return zapis_kaskadowy ? ZapiszKaskadowo(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji) : true;
            }
            catch
            {
                // Exceptions from building the parameters or from the database end here, and the
                // caller sees only false.
                return false;
            }
        }

        /// <summary>
        /// Succeeds only when exactly one row matches.
        /// </summary>
        public static bool Wczytaj(out RuchMagazynowy encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe = false)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_RuchMagazynowy
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    // Zero rows and more than one row both fall through to null and false, as does
                    // any exception.
                    if (dt != null && dt.Rows.Count == 1)
                    {
                        encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                        // Cascade loading reads the lines only; label moves still load on first
                        // use.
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
        private static bool Wczytaj_Zapytanie(out RuchMagazynowy[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string sql, params SqlParameter[] parametry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(sql, parametry, null, null, 30))
                {
                    if (dt != null)
                    {
                        List<RuchMagazynowy> lista = new List<RuchMagazynowy>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            RuchMagazynowy e = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // The buffer is set after EncjaZRow because EncjaZRow always builds
                            // objects without one.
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
        private static bool Wczytaj_WgKolumnaIds(out RuchMagazynowy[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string kolumna, int[] ids, string warunek = "")
        {
            List<RuchMagazynowy> wynik = new List<RuchMagazynowy>();
            // Null or empty ids give an empty array and true without any query. Distinct keeps a
            // repeated id from being sent twice. Example: 4,500 distinct ids split into parts of
            // 2,000, 2,000 and 500, so three queries run and their rows are appended in that
            // order.
            if (ids != null)
                foreach (int[] czesc in ids.Distinct().ToArray().Pagination(2000))
                {
                    // Parameter names restart at @id0 in each part, as each part is its own query.
                    SqlParameter[] parametry = czesc.Select((x, i) => new SqlParameter("@id" + i, x)).ToArray();
                    // kolumna and warunek are pasted into the SQL text as they are. warunek
                    // follows the closing parenthesis directly, so it must begin with a space and
                    // AND.
                    if (!Wczytaj_Zapytanie(out RuchMagazynowy[] encjeCzesci, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_RuchMagazynowy
                        WHERE " + kolumna + " IN (" + String.Join(", ", parametry.Select(p => p.ParameterName)) + ")" + warunek, parametry))
                    {
                        // If any part fails, the rows of earlier parts are dropped and the caller
                        // gets null and false.
                        encje = null;
                        return false;
                    }
                    wynik.AddRange(encjeCzesci);
                }
            encje = wynik.ToArray();
            return true;
        }

        public static bool Wczytaj_WgIds(out RuchMagazynowy[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] ids)
        {
            return Wczytaj_WgKolumnaIds(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, "Id", ids);
        }

        /// <summary>
        /// Deletes the movement together with its lines, in one transaction: either all go or none.
        /// Rows that still point at them elsewhere make it fail and return false.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();
                // The lines are deleted before the movement row in the same transaction, so no
                // line of this movement remains when its row goes.
                return bazaProdukcji.Baza.Transakcja(new Zapytanie[] {
                    new Zapytanie(@"DELETE FROM _produkcjaGT_PozycjaRuchuMagazynowego WHERE RuchMagazynowy_Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, false, false)
                    ,new Zapytanie(@"DELETE FROM _produkcjaGT_RuchMagazynowy WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, false, false)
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
                // Only the movement row is deleted here, unlike the transactional Usun above,
                // which removes the lines as well.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        DELETE FROM _produkcjaGT_RuchMagazynowy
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

                // Rodzaj, Status, both dates and Id_Dok_MM are NOT NULL, which is why Zapisz
                // always sends values for them.
                return SQL.Transakcja(new Zapytanie[] {
                    new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_RuchMagazynowy](
                            [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Przydzial_Id] [int] NULL,
                            [Rodzaj] [int] NOT NULL,
                            [Status] [int] NOT NULL,
                            [Pracownik_Id] [int] NULL,
                            [Utowrzyl_Id] [int] NULL,
                            [Akceptowal_Id] [int] NULL,
                            [DataUtworzenia] [datetime] NOT NULL,
                            [DataAkceptacji] [datetime] NOT NULL,
                            [Id_Dok_MM] [int] NOT NULL,
                            [Uwagi] [nvarchar](max) NULL,
                            CONSTRAINT [PK_dbo._produkcjaGT_RuchMagazynowy] PRIMARY KEY CLUSTERED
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
        /// Saves the lines and the WMS label moves with this movement as their parent; label moves
        /// marked DoUsuniecia are deleted instead.
        /// </summary>
        private bool ZapiszKaskadowo(BazaProdukcji baza)
        {
            bool wynik = true;
            // The fields are used rather than the properties, so nothing is loaded here: only
            // lists already read or assigned are saved.
            if (pozycjeRuchuMagazynowego != null)
                foreach (var p in pozycjeRuchuMagazynowego)
                {
                    // The parent is set just before each save, after this movement has its Id.
                    p.RuchMagazynowy = this;
                    // &= keeps going after a failure, so every item is tried, and the result is
                    // false if any one failed.
                    wynik &= p.Zapisz(baza);
                }
            if (ruchyEtykietWMS != null)
                foreach (var r in ruchyEtykietWMS)
                {
                    // A label move marked for deletion that was never saved (Id 0) is just skipped
                    // and stays in the list.
                    if (r.DoUsuniecia)
                    {
                        if (r.Id != 0) wynik &= RuchEtykietyWMS.Usun(baza, r.Id);
                    }
                    else
                    {
                        r.RuchMagazynowy = this;
                        wynik &= r.Zapisz(baza);
                    }
                }
            return wynik;
        }

        private void WczytajKaskadowo()
        {
            PozycjaRuchuMagazynowego.WczytajPozycjeRuchu(this, bazaProdukcji, bazaMagazyn, bazaKadry);
        }

        /// <summary>
        /// Sets przydzial.RuchyMagazynowe to the assignment's movements, ordered by Id; their lines
        /// are read on first use.
        /// </summary>
        public static bool WczytajRuchyMagazynowePrzydzialu(Przydział przydzial, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            // The movements get the assignment's buffer, so their own lazy properties share its
            // cache.
            if (Wczytaj_Zapytanie(out RuchMagazynowy[] encje, bazaProdukcji, bazaMagazyn, bazaKadry, przydzial.Buffor, @"
                        SELECT *
                        FROM _produkcjaGT_RuchMagazynowy
                        WHERE Przydzial_Id = @Przydzial_Id
                        ORDER BY Id", new SqlParameter("@Przydzial_Id", przydzial.Id)))
            {
                // Handing over the assignment already held means that reading Przydzial on these
                // movements makes no new query.
                foreach (var e in encje) e.Przydzial = przydzial;
                przydzial.RuchyMagazynowe = encje.ToList();
                return true;
            }
            // On failure przydzial.RuchyMagazynowe is left as it was.
            return false;
        }

        public static bool Wczytaj_WgIdsPrzydzialow(out RuchMagazynowy[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] ids)
        {
            return Wczytaj_WgKolumnaIds(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, "Przydzial_Id", ids);
        }

        /// <summary>
        /// The WHERE text shared with the lines' report (alias r for the movement, p for its
        /// employee). wszyscy 1 keeps active employees, 2 inactive ones, any other value all; the
        /// date filter applies to the creation date.
        /// </summary>
        internal static string WarunekFiltru(out SqlParameter[] parametry, RodzajRuchuMagazynowego? rodzaj, int? idPracownika, int wszyscy, Uzytkownik magazynier, adKontrolki.GridScheme.adFiltrDaty filtr_daty)
        {
            SqlParameter[] prm;
            List<SqlParameter> lista = new List<SqlParameter>();
            // The date condition comes first, and every other condition is appended after it with
            // AND. Example: rodzaj set, idPracownika null, wszyscy 1 and magazynier null give the
            // date text + " AND r.Rodzaj = @Rodzaj AND p.Aktywny = 1", with the date parameters
            // plus @Rodzaj.
            string warunek = filtr_daty.WarunekSQLZakresieDat(out prm, "r.DataUtworzenia", "DataUtworzenia");
            if (prm != null) lista.AddRange(prm);
            if (rodzaj.HasValue) { warunek += " AND r.Rodzaj = @Rodzaj"; lista.Add(new SqlParameter("@Rodzaj", (int)rodzaj.Value)); }
            if (idPracownika.HasValue) { warunek += " AND r.Pracownik_Id = @Pracownik_Id"; lista.Add(new SqlParameter("@Pracownik_Id", idPracownika.Value)); }
            // In the movements' own query p comes from a LEFT JOIN, so with wszyscy 1 or 2 a
            // movement without an employee drops out, because its p.Aktywny is NULL.
            if (wszyscy == 1) warunek += " AND p.Aktywny = 1";
            if (wszyscy == 2) warunek += " AND p.Aktywny = 0";
            // This filters on who created the movement, not on who accepted it.
            if (magazynier != null) { warunek += " AND r.Utowrzyl_Id = @Utowrzyl_Id"; lista.Add(new SqlParameter("@Utowrzyl_Id", magazynier.Id)); }
            parametry = lista.ToArray();
            return warunek;
        }

        /// <summary>
        /// Movements by kind, employee, warehouse user and creation date; rows are appended to
        /// encje.
        /// </summary>
        public static bool Wczytaj_WgRudzajuIdPracownikaMagazynieraZOkresu(ref RuchMagazynowy[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, RodzajRuchuMagazynowego? rodzaj, int? idPracownika, int wszyscy, Uzytkownik magazynier, adKontrolki.GridScheme.adFiltrDaty filtr_daty, _Buffor buffor)
        {
            SqlParameter[] parametry;
            string warunek = WarunekFiltru(out parametry, rodzaj, idPracownika, wszyscy, magazynier, filtr_daty);
            if (Wczytaj_Zapytanie(out RuchMagazynowy[] wynik, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT r.*
                        FROM _produkcjaGT_RuchMagazynowy r
                        LEFT OUTER JOIN _produkcjaGT_Pracownik p ON p.Id = r.Pracownik_Id
                        WHERE " + warunek, parametry))
            {
                // A null encje counts as empty, and on failure encje is left unchanged.
                encje = (encje ?? new RuchMagazynowy[0]).Concat(wynik).ToArray();
                return true;
            }
            return false;
        }

        public override string ToString()
        {
            // The date is shown as year-month-day hours:minutes, without seconds.
            return ExRodzajRuchuMagazynowego.GetNapis(Rodzaj) + " " + DataUtworzenia.ToString("yyyy-MM-dd HH:mm");
        }

    }
}
