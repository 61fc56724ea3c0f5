/*
 * Maps a price list row of _produkcjaGT_Cennik to an object and back, and manages its
 * PozycjaCennika items. A row holds the creating user, the last updating user and both timestamps.
 * Rows are read through EncjaZRow, which is called from Wczytaj for one Id and from the two list
 * queries. The users and the items are loaded on first access; users come from the shared _Buffor
 * when one is set. Zapisz inserts or updates by Id and, when asked, then saves each item pointed
 * at this header. Usun deletes the items before the header row, and database errors come back as
 * false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace adBazaProdukcja.Encje
{
    public class Cennik
    {
        #region Zmienne prywatne


        /// <summary>
        /// Kept for the lazy getters and the item loader, and as the database Zapisz uses when no
        /// other is passed.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private tordeTo.IBazaERP bazaMagazyn;
        private tordeTo.IBazaERP bazaKadry;

        /// <summary>
        /// Cached users; null means not loaded yet, so the matching getter tries again on its next
        /// call.
        /// </summary>
        private Uzytkownik użytkownik;
        private Uzytkownik aktualizujacy;
        /// <summary>
        /// Null until Pozycje is first read or set. An empty list counts as loaded, and a loaded
        /// list is not queried again.
        /// </summary>
        private List<PozycjaCennika> pozycje;
        #endregion Zmienne prywatne


        #region Bufor
        public _Buffor Buffor { get; set; }
        /// <summary>
        /// A null _buffor makes each user lookup a separate database query.
        /// </summary>
        public Cennik(BazaProdukcji _bazaProdukcji, tordeTo.IBazaERP _bazaMagazyn, tordeTo.IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            this.Buffor = _buffor;
            this.bazaProdukcji = _bazaProdukcji;
            this.bazaMagazyn = _bazaMagazyn;
            this.bazaKadry = _bazaKadry;
        }
        #endregion Bufor


        /* Własności encji Cennik
         *      [Id] [int] IDENTITY(1,1) NOT NULL,
         *      [Nazwa] [nvarchar](max) NULL,
         *      [Uzytkownik_Id] [int] NULL,
         *      [DataUtworzenia] [datetime] NOT NULL,
         *      [Aktualizujacy_Id] [int] NULL,
         *      [DataAktualizacji] [datetime] NOT NULL
         */

        public int Id { get; set; }
        public string Nazwa { get; set; }
        public int Uzytkownik_Id { get; private set; }
        public virtual Uzytkownik Użytkownik
        {
            get
            {
                // An Id of 0 means no creator is stored, so no load is attempted.
                if (Uzytkownik_Id == 0) return null;
                // The creator is loaded once and cached, from the database without a buffer or
                // from the buffer by Id.
                if (użytkownik == null) if (Buffor == null) Uzytkownik.Wczytaj(out this.użytkownik, this.bazaProdukcji, bazaMagazyn, bazaKadry, this.Uzytkownik_Id, false);else użytkownik = Buffor.GetUzytkownik(this.Uzytkownik_Id);
                return this.użytkownik;
            }
            set
            {
                this.użytkownik = value;
                // Setting null clears the Id too, so a later save writes NULL for the creator.
                this.Uzytkownik_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// This is stored in a NOT NULL datetime column. It must be set to a value SQL datetime can
        /// hold before saving; the default DateTime lies below that range, so the save fails and
        /// Zapisz returns false.
        /// </summary>
        public DateTime DataUtworzenia { get; set; }
        public int Aktualizujacy_Id { get; private set; }
        public virtual Uzytkownik Aktualizujący
        {
            get
            {
                if (Aktualizujacy_Id == 0) return null;
                // Same lazy, cached load as Użytkownik, but for the last updater.
                if (aktualizujacy == null) if (Buffor == null) Uzytkownik.Wczytaj(out this.aktualizujacy, this.bazaProdukcji, bazaMagazyn, bazaKadry, this.Aktualizujacy_Id, false);else aktualizujacy = Buffor.GetUzytkownik(this.Aktualizujacy_Id);
                return this.aktualizujacy;
            }
            set
            {
                this.aktualizujacy = value;
                this.Aktualizujacy_Id = value == null ? 0 : value.Id;
            }
        }
        public DateTime DataAktualizacji { get; set; }

        /// <summary>
        /// The getter never assigns the field itself. It calls WczytajPozycjeCennika with this
        /// object and returns whatever the field holds after that call.
        /// </summary>
        public virtual List<PozycjaCennika> Pozycje
        {
            get
            {
                if (pozycje == null)
                {
                    PozycjaCennika.WczytajPozycjeCennika(this, bazaProdukcji, bazaMagazyn, bazaKadry);

                }
                return pozycje;

            }
            set { pozycje = value; }
        }


        /// <summary>
        /// Builds an object from one result row. prefix is put before each column name so rows with
        /// prefixed columns can be read. The object gets no buffer, so its users load from the
        /// database.
        /// </summary>
        private static Cennik EncjaZRow(System.Data.DataRow dr
            , BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry
            , string prefix = "")
        {
            Cennik encja = new Cennik(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = adWspolne.Extensions.NaInt2(dr[prefix + "Id"]),
                Nazwa = adWspolne.Extensions.NaString2(dr[prefix + "Nazwa"]),
                Uzytkownik_Id = adWspolne.Extensions.NaInt2(dr[prefix + "Uzytkownik_Id"]),
                DataUtworzenia = adWspolne.Extensions.NaDate2(dr[prefix + "DataUtworzenia"]),
                Aktualizujacy_Id = adWspolne.Extensions.NaInt2(dr[prefix + "Aktualizujacy_Id"]),
                DataAktualizacji = adWspolne.Extensions.NaDate2(dr[prefix + "DataAktualizacji"]),
            };
            return encja;
        }

        /// <summary>
        /// Id 0 selects INSERT and any other Id selects UPDATE. With zapis_kaskadowy, each item is
        /// saved after the header in its own Zapisz call against the same database. The first
        /// failing item makes the method return false, with the header and the earlier items
        /// already written.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            if (Id == 0)//Nowy - nie odczytany z bazy
            {
                #region Encja nie istnieje w DB

                try
                {
                    adBaza.Odpowiedz odp = new adBaza.Odpowiedz();

                    // The user ids come through the lazy getters, so saving may first load those
                    // users. A getter that returns null writes NULL.
                    if ((_bazaProdukcji ?? this.bazaProdukcji).Baza.Transakcja(
                        new adBaza.Zapytanie[] {
                    new adBaza.Zapytanie(
                        @"INSERT INTO _produkcjaGT_Cennik (
                                    Nazwa
                                    ,Uzytkownik_Id
                                    ,DataUtworzenia
                                    ,Aktualizujacy_Id
                                    ,DataAktualizacji
                            ) VALUES (
                                    @Nazwa
                                    ,@Uzytkownik_Id
                                    ,@DataUtworzenia
                                    ,@Aktualizujacy_Id
                                    ,@DataAktualizacji
                            )"
                        , new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@Nazwa", this.Nazwa)
                        ,new System.Data.SqlClient.SqlParameter("@Uzytkownik_Id", this.Użytkownik == null ? (object)System.DBNull.Value : Użytkownik.Id)
                        ,new System.Data.SqlClient.SqlParameter("@DataUtworzenia", this.DataUtworzenia)
                        ,new System.Data.SqlClient.SqlParameter("@Aktualizujacy_Id", Aktualizujący == null ? (object)System.DBNull.Value : Aktualizujący.Id)
                        ,new System.Data.SqlClient.SqlParameter("@DataAktualizacji", this.DataAktualizacji)
                        }, false, true)
                        }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // The new Id is stored before the items are saved, so the items pointed at
                        // this object in the loop below see it.
                        this.Id = odp.id;
                        if (zapis_kaskadowy)
                        {
                            // Reading Pozycje here may first load the items from the database.
                            foreach (PozycjaCennika elem in this.Pozycje)
                            {
                                // Points each item at this header before saving it; for a new
                                // header this Id was assigned just above.
                                elem.Cennik = this;
                                if (!elem.Zapisz(_bazaProdukcji ?? this.bazaProdukcji, true)) return false;

                            }
                            return true;

                        }
                        return true;

                    }
                    else return false;
                }
                catch { return false; }

                #endregion Encja nie istnieje w DB
            }
            else
            {
                #region Encja istnieje w DB
                try
                {
                    adBaza.Odpowiedz odp = new adBaza.Odpowiedz();

                    // The update overwrites every column with the object's current values,
                    // DataUtworzenia included.
                    if ((_bazaProdukcji ?? this.bazaProdukcji).Baza.Transakcja(
                        new adBaza.Zapytanie[] {
                    new adBaza.Zapytanie(@"UPDATE _produkcjaGT_Cennik 
                                SET Nazwa = @Nazwa
                                    ,Uzytkownik_Id = @Uzytkownik_Id
                                    ,DataUtworzenia =  @DataUtworzenia
                                    ,Aktualizujacy_Id =  @Aktualizujacy_Id
                                    ,DataAktualizacji =  @DataAktualizacji
                                WHERE Id = @Id"
                        , new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@Id", this.Id)
                        ,new System.Data.SqlClient.SqlParameter("@Nazwa", this.Nazwa)
                        ,new System.Data.SqlClient.SqlParameter("@Uzytkownik_Id", this.Użytkownik == null ? (object)System.DBNull.Value : Użytkownik.Id)
                        ,new System.Data.SqlClient.SqlParameter("@DataUtworzenia", this.DataUtworzenia)
                        ,new System.Data.SqlClient.SqlParameter("@Aktualizujacy_Id", Aktualizujący == null ? (object)System.DBNull.Value : Aktualizujący.Id)
                        ,new System.Data.SqlClient.SqlParameter("@DataAktualizacji", this.DataAktualizacji)
                        }, false, false)
                        }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        if (zapis_kaskadowy)
                        {
                            foreach (PozycjaCennika elem in this.Pozycje)
                            {
                                elem.Cennik = this;
                                if (!elem.Zapisz(_bazaProdukcji ?? this.bazaProdukcji, true)) return false;

                            }
                            return true;

                        }
                        return true;

                    }
                    else return false;
                }
                catch { return false; }

                #endregion Encja istnieje w DB
            }

        }

        /// <summary>
        /// Reads one price list by Id; exactly one row counts as found. With wczytywanie_kaskadowe
        /// the items are loaded too, and a failure there returns false even though encja has
        /// already been set.
        /// </summary>
        public static bool Wczytaj(out Cennik encja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                System.Data.DataTable tbl;

                tbl = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Cennik
                        WHERE Id = @id"
                    , new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", id) });
                if (tbl != null)
                {
                    if (tbl.Rows.Count == 1)
                    {
                        encja = Cennik.EncjaZRow(tbl.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                        if (wczytywanie_kaskadowe)
                        {
                            if (PozycjaCennika.WczytajPozycjeCennika(encja, bazaProdukcji, bazaMagazyn, bazaKadry)) return true;

                            else return false;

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
            catch
            {
                encja = null;
                return false;

            }

        }

        /// <summary>
        /// Reads every price list without its items, in whatever order the server returns them. An
        /// empty table gives an empty array and true.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out Cennik[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            try
            {
                System.Data.DataTable tbl;

                tbl = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Cennik"
                    , null);
                if (tbl != null)
                {
                    List<Cennik> lista = new List<Cennik>();
                    foreach (System.Data.DataRow dr in tbl.Rows)
                    {
                        Cennik elem = Cennik.EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                        lista.Add(elem);

                    }
                    encje = lista.ToArray();
                    return true;

                }
                else
                {
                    encje = null;
                    return false;

                }
            }
            catch
            {
                encje = null;
                return false;

            }

        }

        /// <summary>
        /// Filters price lists by creator, by last updater and by two date ranges, all joined with
        /// AND; a null user drops that condition. Only the header rows are read, not the items.
        /// </summary>
        public static bool Wczytaj_WgSzefaAktualizujacyUtworzoneZaktualizowane(out Cennik[] encje
            , BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry
            , Uzytkownik tworzacy, Uzytkownik aktualizujacy, adKontrolki.GridScheme.adFiltrDaty filtr_utworzono, adKontrolki.GridScheme.adFiltrDaty filtr_zaktualizowano)
        {
            try
            {
                string warunek_tworzacy = "";
                // 1=1 keeps the WHERE clause valid when a user filter is off, so the four
                // conditions can always be joined with AND. Example: a null tworzacy and an
                // aktualizujacy with Id 7 give WHERE 1=1 AND (Aktualizujacy_Id =
                // @Aktualizujacy_Id) AND the two date conditions, with @Aktualizujacy_Id bound to
                // 7.
                if (tworzacy == null) warunek_tworzacy = " 1=1 ";
                else warunek_tworzacy = " (Uzytkownik_Id = @Uzytkownik_Id) ";
                string warunek_aktualizujacy = "";
                if (aktualizujacy == null) warunek_aktualizujacy = " 1=1 ";
                else warunek_aktualizujacy = " (Aktualizujacy_Id = @Aktualizujacy_Id) ";

                System.Data.SqlClient.SqlParameter[] warunek_utworzono_Parameters;
                // Each date filter returns a SQL fragment for the named column together with the
                // parameters that fragment needs; the fragment is put into the query text
                // unchanged.
                string warunek_utworzono = filtr_utworzono.WarunekSQLZakresieDat(out warunek_utworzono_Parameters, "DataUtworzenia");
                System.Data.SqlClient.SqlParameter[] warunek_zaktualizowano_Parameters;
                string warunek_zaktualizowano = filtr_zaktualizowano.WarunekSQLZakresieDat(out warunek_zaktualizowano_Parameters, "DataAktualizacji");

                System.Data.DataTable tbl;

                tbl = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT *
                    FROM _produkcjaGT_Cennik
                    WHERE " + warunek_tworzacy + @" AND " + warunek_aktualizujacy + @" 
                        AND " + warunek_utworzono + @" AND " + warunek_zaktualizowano
                    , new SqlParameter[] { new SqlParameter("@Uzytkownik_Id", tworzacy == null ? (object)0 : tworzacy.Id)
                        , new SqlParameter("@Aktualizujacy_Id", aktualizujacy == null ? (object)0 : aktualizujacy.Id) }
                    , warunek_utworzono_Parameters, warunek_zaktualizowano_Parameters, 5);
                if (tbl != null)
                {
                    List<Cennik> lista = new List<Cennik>();
                    foreach (System.Data.DataRow dr in tbl.Rows)
                    {
                        Cennik elem = Cennik.EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                        lista.Add(elem);

                    }
                    encje = lista.ToArray();
                    return true;

                }
                else
                {
                    encje = null;
                    return false;

                }
            }
            catch
            {
                encje = null;
                return false;

            }

        }

        /// <summary>
        /// Loads the price list with its items first; an Id that cannot be loaded returns false
        /// before anything is deleted. Items are deleted one by one before the header, and the
        /// first failure returns false, leaving earlier items deleted and the header in place.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int id)
        {
            try
            {
                Cennik tmp;
                if (!Cennik.Wczytaj(out tmp, bazaProdukcji, bazaMagazyn, bazaKadry, id, true)) return false;
                foreach (PozycjaCennika elem in tmp.Pozycje)
                    if (!PozycjaCennika.Usun(bazaProdukcji, bazaMagazyn, bazaKadry, elem.Id)) return false;

                System.Data.DataTable tbl;

                // Success of the header delete is judged only by Zapytanie returning a non-null
                // table, not by a row count.
                tbl = bazaProdukcji.Baza.Zapytanie(@"
                    DELETE FROM _produkcjaGT_Cennik
                    WHERE Id = @id"
                    , new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@id", id) });

                if (tbl != null)
                {
                    return true;

                }
                else
                {
                    return false;

                }
            }
            catch
            {
                return false;

            }
        }

        /// <summary>
        /// Creates the table with its primary key and foreign keys from both user columns to
        /// _produkcjaGT_Uzytkownik, so that table must exist first. TEXTIMAGE_ON places the
        /// nvarchar(max) data in the PRIMARY filegroup. If the table already exists, the call
        /// returns false.
        /// </summary>
        public static bool Kreacja(adBaza.MSSQL SQL)
        {
            try
            {
                adBaza.Odpowiedz a_odp = new adBaza.Odpowiedz();
                if (SQL.Transakcja(new adBaza.Zapytanie[] { 
                new adBaza.Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_Cennik](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Nazwa] [nvarchar](max) NULL,
	                        [Uzytkownik_Id] [int] NULL,
	                        [DataUtworzenia] [datetime] NOT NULL,
	                        [Aktualizujacy_Id] [int] NULL,
	                        [DataAktualizacji] [datetime] NOT NULL
                         CONSTRAINT [PK_dbo._produkcjaGT_Cennik] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_Cennik]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Cennik_dbo.Użytkownik_Aktualizujacy_Id] FOREIGN KEY([Aktualizujacy_Id])
                        REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Cennik] CHECK CONSTRAINT [FK_dbo.Cennik_dbo.Użytkownik_Aktualizujacy_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_Cennik]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Cennik_dbo.Uzytkownik_Uzytkownik_Id] FOREIGN KEY([Uzytkownik_Id])
                        REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Cennik] CHECK CONSTRAINT [FK_dbo.Cennik_dbo.Uzytkownik_Uzytkownik_Id]"
                    , new System.Data.SqlClient.SqlParameter[0], false, false)
            }, System.Data.IsolationLevel.Serializable, "Produkcja", a_odp)) return true;
                else return false;

            }
            catch { return false; }
        }

        public override string ToString()
        {
            // The class has no explicit base class, so base.ToString() returns the full type name.
            return "Id:" + this.Id.ToString() + " - " + base.ToString();
        }
    }
}
