/*
 * Maps rows of the _produkcjaGT_UzytkownikModuly table, each pairing a user id with one module
 * value, to objects and back. The static loaders query through BazaProdukcji.Baza and build
 * objects with EncjaZRow. The instance Zapisz inserts when Id is 0 and updates otherwise. The
 * linked user is loaded lazily on first access, either from the shared _Buffor or straight from
 * the database, using the three handles kept from construction. Every bool-returning method turns
 * a failure or exception into false instead of throwing.
 */
using System;
using adWspolne;
using System.Data;

namespace adBazaProdukcja.Encje
{
    public class UzytkownikModuly
    {
        /// <summary>
        /// Handles kept only so the lazy user load can pass them on to Uzytkownik.Wczytaj;
        /// bazaProdukcji is also the default target of Zapisz.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private tordeTo.IBazaERP bazaMagazyn;
        private tordeTo.IBazaERP bazaKadry;
        /// <summary>
        /// Cached user object behind Użytkownik; null means either no user or not loaded yet.
        /// </summary>
        private Uzytkownik użytkownik;
        /// <summary>
        /// Optional shared cache; when set, user lookups go through it instead of the database.
        /// EncjaZRow never sets it, so loaded objects query directly unless a caller assigns one.
        /// </summary>
        public Encje._Buffor Buffor { get; set; }

        public UzytkownikModuly(BazaProdukcji _bazaProdukcji, tordeTo.IBazaERP _bazaMagazyn, tordeTo.IBazaERP _bazaKadry, Encje._Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }
        #region Pola

            public Int32 Id { get; set; }
            /// <summary>
            /// 0 means no linked user. The private setter means only the Użytkownik setter and row
            /// mapping change it, which keeps the id and the cached object in step.
            /// </summary>
            public Int32 Uzytkownik_Id { get; private set; }
            /// <summary>
            /// Getter: id 0 gives null; otherwise the first read fills the cache from
            /// Buffor.GetUzytkownik when a buffer is set, or from Uzytkownik.Wczytaj without
            /// cascading, and later reads return the cache. Setter: assigning a user with Id 7
            /// stores it and sets Uzytkownik_Id to 7, while assigning null resets the id to 0.
            /// </summary>
            public Uzytkownik Użytkownik { get { if(Uzytkownik_Id == 0) return null; else { if (użytkownik == null) { if (Buffor == null) Uzytkownik.Wczytaj(out użytkownik,bazaProdukcji,bazaMagazyn,bazaKadry, Uzytkownik_Id, false); else użytkownik = Buffor.GetUzytkownik(Uzytkownik_Id); } return użytkownik; } } set { użytkownik = value; Uzytkownik_Id = value == null ? 0 : value.Id; } }
            public RodzajModulu Modul { get; set; }
            #endregion
        
        /// <summary>
        /// The prefix lets rows from joined queries be read, e.g. prefix "um_" reads columns um_Id,
        /// um_Uzytkownik_Id and um_Modul. The stored module integer is cast straight to
        /// RodzajModulu.
        /// </summary>
        private static UzytkownikModuly EncjaZRow(System.Data.DataRow dr, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, string prefix = "")
        {
            return new UzytkownikModuly(bazaProdukcji, bazaMagazyn, bazaKadry) { Id = dr[prefix + "Id"].NaInt2(), Uzytkownik_Id = dr[prefix + "Uzytkownik_Id"].NaInt2(), Modul = (RodzajModulu)dr[prefix + "Modul"].NaInt2() };
        }
        /// <summary>
        /// Zapisuje encję do bazy danych. Jeżeli pole encji Id jest równe 0, to insertuje wpis do bazy danych, w przeciwnym wypadku dokonuje aktualizacji.
        /// </summary>
        /// <returns>Wartość logiczna operacji w bazie</returns>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // Id 0 marks an object never saved, so it takes the INSERT path; any other value
            // updates the row with that Id.
            if(Id == 0)
            {
                try
                {
                    var insert = new adBaza.Odpowiedz();
                    // The user parameter reads Użytkownik, which may trigger the lazy load; the id
                    // written comes from the loaded object, so a load that yields null writes
                    // NULL. ReturnIdentity asks for the new identity value in the response object.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(
                        /*insert*/
                        new adBaza.Zapytanie(@"INSERT INTO _produkcjaGT_UzytkownikModuly (
                                  Uzytkownik_Id
                                  ,Modul
                            ) VALUES (
                                  @Uzytkownik_Id
                                  ,@Modul
                            )",
                            new System.Data.SqlClient.SqlParameter("@Uzytkownik_Id", Użytkownik == null ? DBNull.Value : (object)Użytkownik.Id),
                            new System.Data.SqlClient.SqlParameter("@Modul", (int)Modul)
                        ){ ReturnIdentity = true}
                    , System.Data.IsolationLevel.Serializable, "Produkcja", insert))
                    {
                        // Storing the new identity is what makes a second Zapisz call update this
                        // row instead of inserting a duplicate.
                        Id = insert.id;
                        return true;
                    }
                    else return false;
                }
                catch { return false; }
            }
            else
            {
                try
                {
                    var update = new adBaza.Odpowiedz();
                    // On a false result Id stays as it was, so the caller can simply retry the
                    // save.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(
                        new adBaza.Zapytanie(@"UPDATE _produkcjaGT_UzytkownikModuly 
                                SET Uzytkownik_Id = @Uzytkownik_Id,
                                    Modul = @Modul
                                WHERE Id = @Id",
                            new System.Data.SqlClient.SqlParameter("@Id", Id),
                            new System.Data.SqlClient.SqlParameter("@Uzytkownik_Id", Użytkownik == null ? DBNull.Value: (object)Użytkownik.Id),
                            new System.Data.SqlClient.SqlParameter("@Modul", (int)Modul)
                        )
                        , System.Data.IsolationLevel.Serializable, "Produkcja", update))
                        return true;
                    else return false;
                }
                catch { return false; }
            }
        }
        
        /// <summary>
        /// Succeeds only when exactly one row matches; zero rows, a null table or an exception all
        /// give false with encja set to null. wczytywanie_kaskadowe does not change what is loaded.
        /// </summary>
        public static bool Wczytaj(out UzytkownikModuly encja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT Id
                              ,Uzytkownik_Id
                              ,Modul
                        FROM _produkcjaGT_UzytkownikModuly
                        WHERE Id = @id"
                        ,new System.Data.SqlClient.SqlParameter("@id", id)))
                {
                    if(dt != null)
                    {
                        
                        if(dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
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
            catch { encja = null; return false; }
        }
        /// <summary>
        /// An empty table still returns true with an empty array; only a null table or an exception
        /// gives false and null.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out UzytkownikModuly[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_UzytkownikModuly"
                        ))
                {
                    if(dt != null)
                    {
                        System.Collections.Generic.List<UzytkownikModuly> lista = new System.Collections.Generic.List<UzytkownikModuly>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            UzytkownikModuly encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            lista.Add(encja);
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
            }
            catch { encje = null; return false; }
        }

        /// <summary>
        /// Replaces uzytkownik.Moduly with a fresh list of all rows for that user. A user with no
        /// rows ends up with an empty list and true. When the table is null the existing list is
        /// left untouched.
        /// </summary>
        public static bool WczytajModulyUzytkownika(Encje.Uzytkownik uzytkownik, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_UzytkownikModuly
                        WHERE Uzytkownik_Id = @Uzytkownik_Id",
                            new System.Data.SqlClient.SqlParameter("@Uzytkownik_Id", uzytkownik.Id)))
                {
                    if (dt != null)
                    {
                        uzytkownik.Moduly = new System.Collections.Generic.List<UzytkownikModuly>();
                        foreach(DataRow dr in dt.Rows)
                        {
                            var EncjaModuly = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // Setting the back reference fills the cache, so reading Użytkownik on
                            // these entries needs no further lookup.
                            EncjaModuly.Użytkownik = uzytkownik;
                            uzytkownik.Moduly.Add(EncjaModuly);
                        }
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch { return false; }
        }


        /// <summary>
        /// Creates the table with an identity key and a nullable Uzytkownik_Id. Its foreign key
        /// references _produkcjaGT_Uzytkownik, so that table has to exist before this runs.
        /// </summary>
        public static bool Kreacja(adBaza.MSSQL SQL)
        {
            try
            {
                var odp = new adBaza.Odpowiedz();
                if (SQL.Transakcja(
                        new adBaza.Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_UzytkownikModuly](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Uzytkownik_Id] [int] NULL,
                            [Modul] [int] NOT NULL,
                            CONSTRAINT [PK_dbo._produkcjaGT_UzytkownikModuly] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_UzytkownikModuly]  WITH CHECK ADD  CONSTRAINT [FK_dbo.UzytkownikModuly_dbo.Uzytkownik_Uzytkownik_Id] FOREIGN KEY([Uzytkownik_Id])
                        REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_UzytkownikModuly] CHECK CONSTRAINT [FK_dbo.UzytkownikModuly_dbo.Uzytkownik_Uzytkownik_Id]"
                        )
                    , System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    return true;
                else return false;
            }
            catch { return false; }
        }
        /// <summary>
        /// Usuwa wpis z bazie danych.
        /// </summary>
        /// <returns>Wartość logiczna operacji w bazie</returns>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                // The result only reflects whether the query call returned a table, not how many
                // rows were deleted.
                using (System.Data.DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                    DELETE FROM _produkcjaGT_UzytkownikModuly
                    WHERE Id = @id", new System.Data.SqlClient.SqlParameter("@id", id)))
                {
                    if (dt != null)
                    {
                        return true;
                    }
                    else return false;
                }
            }
            catch { return false; }
        }

        public override string ToString()
        {
            // Appends object.ToString, i.e. the full type name, so Id 5 gives "Id:5 -
            // adBazaProdukcja.Encje.UzytkownikModuly".
            return "Id:" + this.Id.ToString() + " - " + base.ToString();
        }
    }
}
