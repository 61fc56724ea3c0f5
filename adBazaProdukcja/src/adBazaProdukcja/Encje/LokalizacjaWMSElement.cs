/*
 * Maps rows of the _produkcjaGT_LokalizacjaWMSElement table to objects and back. The static
 * loaders run SQL through bazaProdukcji.Baza and turn each returned row into an instance via
 * EncjaZRow, and Zapisz inserts or updates one row inside a serializable transaction. After
 * loading, an instance holds only the foreign-key ids. The LokalizacjaWMS and TowarGT properties
 * resolve the related objects on first read, from the attached _Buffor if there is one, otherwise
 * from the databases given to the constructor. Zapisz, Usun, Kreacja and every loader catch
 * exceptions and report failure as false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using adWspolne;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Klasa reprezentująca konkretny element masowy lub znak serywnego w wybranej lokalizacji WMS
    /// </summary>
    public class LokalizacjaWMSElement
    {
        /// <summary>
        /// Database handles kept from the constructor. bazaProdukcji serves Zapisz when no override
        /// is passed, bazaMagazyn serves the TowarGT lookup, and bazaKadry is only forwarded to
        /// LokalizacjaWMS.Wczytaj.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private tordeTo.IBazaERP bazaMagazyn;
        private tordeTo.IBazaERP bazaKadry;

        /// <summary>
        /// Cache behind the LokalizacjaWMS property; it stays null until the first successful read
        /// or an explicit set.
        /// </summary>
        private LokalizacjaWMS lokalizacjaWMS;
        private tordeTo.Encje.ITowarERP towarGT;
        /// <summary>
        /// When non-null, the lazy getters take related objects from this buffer instead of
        /// querying, so many elements can share already loaded locations and goods.
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// Only stores its arguments; nothing is loaded here, and the related objects are fetched
        /// later on demand.
        /// </summary>
        public LokalizacjaWMSElement(BazaProdukcji _bazaProdukcji, tordeTo.IBazaERP _bazaMagazyn, tordeTo.IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        public int Id { get; set; }
        /// <summary>
        /// A value of 0 means "no location": the getter then returns null and Zapisz writes NULL
        /// into the nullable column.
        /// </summary>
        public int LokalizacjaWMS_Id { get; set; }
        public LokalizacjaWMS LokalizacjaWMS
        {
            get
            {
                // The id is checked before the cache, so assigning a location whose Id is still 0
                // reads back as null even though the object sits in the field.
                if (LokalizacjaWMS_Id == 0)
                    return null;
                else
                {
                    // Loading happens once per instance; if the lookup leaves the field null, the
                    // next read tries again.
                    if (lokalizacjaWMS == default(LokalizacjaWMS))
                    {
                        if (Buffor == null)
                            Encje.LokalizacjaWMS.Wczytaj(out lokalizacjaWMS, bazaProdukcji, bazaMagazyn, bazaKadry, LokalizacjaWMS_Id, false);
                        else
                            lokalizacjaWMS = Buffor.GetLokalizacjaWMS(LokalizacjaWMS_Id);
                    }
                    return lokalizacjaWMS;
                }
            }
            set
            {
                lokalizacjaWMS = value;
                // Keeps the id in step with the object, so Zapisz and later reads agree on which
                // location is meant.
                LokalizacjaWMS_Id = value == null ? 0 : value.Id;
            }
        }

        public int Towar_Id { get; set; }

        /// <summary>
        /// Same lazy pattern as LokalizacjaWMS, except that here the cache is checked first, so a
        /// goods object assigned with Id 0 is still returned from the cache.
        /// </summary>
        public tordeTo.Encje.ITowarERP TowarGT
        {
            get
            {
                if (towarGT == default(tordeTo.Encje.ITowarERP))
                {
                    // Towar_Id 0 short-circuits to null without touching the buffer or the
                    // database.
                    if (Towar_Id != 0)
                    {
                        if (Buffor == null)
                        {
                            // The error text from PobierzTowar is kept only in this local, so a
                            // failed lookup just yields whatever towarGT was set to.
                            String e;
                            bazaMagazyn.Towary.PobierzTowar(out towarGT, out e, Towar_Id);
                        }
                        else
                            towarGT = Buffor.GetTowarGT(Towar_Id);
                        return towarGT;
                    }
                    else
                        return null;
                }
                else
                    return towarGT;
            }
            set
            {
                towarGT = value;
                // Setting null clears Towar_Id to 0. The column is NOT NULL, so Zapisz then stores
                // 0 rather than NULL.
                Towar_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Stored in the table as its integer value, both on save and on load.
        /// </summary>
        public RodzajElementuLokalizacjiWMS Rodzaj { get; set; }

        /// <summary>
        /// In-memory flag only: Zapisz does not store it and the loaders do not set it.
        /// </summary>
        public bool DoUsuniecia;

        /// <summary>
        /// Builds an instance from one row. The prefix lets the same mapping read aliased columns,
        /// e.g. prefix "E_" reads "E_Id", "E_Towar_Id" and so on. The new object never has a
        /// Buffor; callers attach one if needed.
        /// </summary>
        private static LokalizacjaWMSElement EncjaZRow(System.Data.DataRow dr, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, String prefix = "")
        {
            return new LokalizacjaWMSElement(bazaProdukcji, bazaMagazyn, bazaKadry, null)
            {
                Id = ((Object)dr[prefix + "Id"]).NaInt2(),
                LokalizacjaWMS_Id = ((Object)dr[prefix + "LokalizacjaWMS_Id"]).NaInt2(),
                Towar_Id = ((Object)dr[prefix + "Towar_Id"]).NaInt2(),
                Rodzaj = (RodzajElementuLokalizacjiWMS)((Object)dr[prefix + "Rodzaj"]).NaInt2(),
            };
        }

        /// <summary>
        /// Id 0 selects INSERT, any other Id selects UPDATE. _bazaProdukcji, when given, replaces
        /// the constructor's database for this call only. Both branches return true on success
        /// whether zapis_kaskadowy is set or not.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            if (Id == 0)
            {
                try
                {
                    adBaza.Odpowiedz odp_insert = new adBaza.Odpowiedz();

                    // The location parameter is read through the LokalizacjaWMS getter, so a
                    // nonzero LokalizacjaWMS_Id may trigger a load just to obtain its Id; Towar_Id
                    // is written directly.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new adBaza.Zapytanie[] { new adBaza.Zapytanie(@"INSERT INTO _produkcjaGT_LokalizacjaWMSElement (
                                    LokalizacjaWMS_Id
                                    ,Towar_Id
                                    ,Rodzaj
                            ) VALUES (
                                    @LokalizacjaWMS_Id
                                    ,@Towar_Id
                                    ,@Rodzaj
                            )", 

                            new System.Data.SqlClient.SqlParameter[] {
                            new System.Data.SqlClient.SqlParameter("@LokalizacjaWMS_Id", (LokalizacjaWMS == null ? DBNull.Value : (Object)LokalizacjaWMS.Id)),
                            new System.Data.SqlClient.SqlParameter("@Towar_Id", Towar_Id),
                            new System.Data.SqlClient.SqlParameter("@Rodzaj", (int)Rodzaj) }, false, true) }, System.Data.IsolationLevel.Serializable, "Produkcja", odp_insert))
                    {
                        // Taking the id reported in odp_insert is what turns the next Zapisz into
                        // an UPDATE. For example, once Id becomes 7, a second call runs UPDATE ...
                        // WHERE Id = 7 instead of inserting again.
                        this.Id = odp_insert.id;

                        if (zapis_kaskadowy)
                        {
                            return true;
                        }

                        return true;
                    }
                    else
                        return false;
                }
                catch
                {
                    // On any exception Id is left unchanged (still 0 for a failed insert), so a
                    // retry inserts again.
                    return false;
                }
            }
            else
            {
                try
                {
                    adBaza.Odpowiedz odp = new adBaza.Odpowiedz();

                    // The UPDATE rewrites all three columns from the current property values, not
                    // only the ones that changed.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new adBaza.Zapytanie[] { new adBaza.Zapytanie(@"UPDATE _produkcjaGT_LokalizacjaWMSElement
                                SET LokalizacjaWMS_Id = @LokalizacjaWMS_Id
                                    ,Towar_Id = @Towar_Id
                                    ,Rodzaj = @Rodzaj
                                WHERE Id = @Id",
                                
                                new System.Data.SqlClient.SqlParameter("@Id", this.Id),
                                new System.Data.SqlClient.SqlParameter("@LokalizacjaWMS_Id", (LokalizacjaWMS == null ? DBNull.Value : (Object)LokalizacjaWMS.Id)),
                                new System.Data.SqlClient.SqlParameter("@Towar_Id", Towar_Id),
                                new System.Data.SqlClient.SqlParameter("@Rodzaj", (int)Rodzaj)) }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        if (zapis_kaskadowy)
                        {
                            return true;
                        }

                        return true;
                    }
                    else
                        return false;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Succeeds only when exactly one row matches. Zero rows, a null table or an exception all
        /// give false with encja set to null. wczytywanie_kaskadowe does not change the result.
        /// </summary>
        public static bool Wczytaj(out LokalizacjaWMSElement encja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (System.Data.DataTable t = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_LokalizacjaWMSElement
                        WHERE Id = @id",
                        new System.Data.SqlClient.SqlParameter("@id", id)))
                {
                    // A null table is how this code detects a failed query, as opposed to an empty
                    // result.
                    if (t != null)
                    {
                        if (t.Rows.Count == 1)
                        {
                            encja = EncjaZRow(t.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);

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
        /// Pobiera listę <see cref="LokalizacjaWMSElement"/> w obrębie jednej wskazanej lokalizacji WMS
        /// </summary>
        /// <param name="lokalizacja">obiekt LokalizacjaWMS, z którego będzie pobrana</param>
        public static bool WczytajElementyLokalizacjiWMS(LokalizacjaWMS lokalizacja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            try
            {
                using (System.Data.DataTable t = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_LokalizacjaWMSElement
                        WHERE LokalizacjaWMS_Id = @LokalizacjaWMS_Id",
                        new System.Data.SqlClient.SqlParameter("@LokalizacjaWMS_Id", lokalizacja.Id)))
                {
                    if (t != null)
                    {
                        List<LokalizacjaWMSElement> el = new List<LokalizacjaWMSElement>();

                        foreach (System.Data.DataRow dr in t.Rows)
                        {
                            LokalizacjaWMSElement e = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // Assigning the known location object fills the cache and the id, so
                            // reading LokalizacjaWMS on these elements never reloads it.
                            e.LokalizacjaWMS = lokalizacja;

                            el.Add(e);
                        }

                        lokalizacja.ElementyMasowe = el;

                        return true;
                    }
                    else
                        return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Pobiera listę <see cref="LokalizacjaWMSElement"/> przypisanych do podanych parametrów
        /// </summary>
        public static bool Wczytaj_WgTwRodzaj(out LokalizacjaWMSElement[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int twId, RodzajElementuLokalizacjiWMS rodzaj, _Buffor buffor = null)
        {
            try
            {
                using (System.Data.DataTable t = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_LokalizacjaWMSElement
                        WHERE Towar_Id = @twId AND Rodzaj = @rodzaj",
                        new System.Data.SqlClient.SqlParameter("@twId", twId),
                        new System.Data.SqlClient.SqlParameter("@rodzaj", (int)rodzaj)))
                {
                    if (t != null)
                    {
                        List<LokalizacjaWMSElement> el = new List<LokalizacjaWMSElement>();

                        foreach (System.Data.DataRow dr in t.Rows)
                        {
                            LokalizacjaWMSElement e = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // Attaching the caller's buffer makes later TowarGT and LokalizacjaWMS
                            // reads on these elements use it instead of the databases.
                            e.Buffor = buffor;
                            el.Add(e);
                        }

                        encje = el.ToArray();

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
        /// Deletes by primary key. The result only tells whether Zapytanie handed back a table, not
        /// how many rows were removed.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                using (System.Data.DataTable t = bazaProdukcji.Baza.Zapytanie(@"
                    DELETE FROM _produkcjaGT_LokalizacjaWMSElement
                    WHERE Id = @id",
                        new System.Data.SqlClient.SqlParameter("@id", id)))
                {
                    if (t != null)
                    {
                        return true;
                    }
                    else
                        return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates the table with an identity primary key and a foreign key from LokalizacjaWMS_Id
        /// to _produkcjaGT_LokalizacjaWMS, so that table must already exist. Towar_Id has no
        /// foreign key. If the table already exists, the CREATE fails and false is returned.
        /// </summary>
        public static bool Kreacja(adBaza.MSSQL SQL)
        {
            try
            {
                adBaza.Odpowiedz odp_tran = new adBaza.Odpowiedz();

                if (SQL.Transakcja(new adBaza.Zapytanie[] { new adBaza.Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_LokalizacjaWMSElement](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [LokalizacjaWMS_Id] [int] NULL,
	                        [Towar_Id] [int] NOT NULL,
                            [Rodzaj] [int] NOT NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_LokalizacjaWMSElement] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_LokalizacjaWMSElement]  WITH CHECK ADD  CONSTRAINT [FK_dbo.LokalizacjaWMSElement_dbo.LokalizacjaWMS_LokalizacjaWMS_Id] FOREIGN KEY([LokalizacjaWMS_Id])
                        REFERENCES [dbo].[_produkcjaGT_LokalizacjaWMS] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_LokalizacjaWMSElement] CHECK CONSTRAINT [FK_dbo.LokalizacjaWMSElement_dbo.LokalizacjaWMS_LokalizacjaWMS_Id]", 
                        new System.Data.SqlClient.SqlParameter[] {}) }, System.Data.IsolationLevel.Serializable, "Produkcja", odp_tran))
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Object.ToString supplies the full type name, giving e.g. "Id:5 -
        /// adBazaProdukcja.Encje.LokalizacjaWMSElement".
        /// </summary>
        public override string ToString()
        {
            return "Id:" + Id.ToString() + " - " + base.ToString();
        }
    }
}
