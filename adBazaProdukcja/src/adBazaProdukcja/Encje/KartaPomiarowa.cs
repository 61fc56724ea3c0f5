/*
 * Maps measurement-card rows in _produkcjaGT_KartaPomiarowa to KartaPomiarowa objects and back.
 * Each object keeps the production database and two IBazaERP handles, and passes them on when it
 * lazily loads the users behind Utworzyl and Modyfikowal and the PolaWlasne behind DefinicjaPol.
 * Those loads go through Buffor when one is set, otherwise straight to the database. The static
 * loaders build objects through EncjaZRow. Zapisz inserts or updates depending on whether Id is 0,
 * and on insert it saves DefinicjaPol first so that its Id exists for the foreign key. Kreacja
 * creates the table with foreign keys to the PolaWlasne and Uzytkownik tables, so those tables
 * must exist before it runs.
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
    /// KartaPomiarowa: nazwa, opis...
    /// </summary>
    public class KartaPomiarowa
    {
        /// <summary>
        /// Default database for Zapisz, used when no other database is passed in. It is also passed
        /// to the lazy loaders of the related entities.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private tordeTo.IBazaERP bazaMagazyn;
        private tordeTo.IBazaERP bazaKadry;
        /// <summary>
        /// Cache for the Utworzyl property. It stays null until the getter first loads the user or
        /// the setter assigns one.
        /// </summary>
        private Uzytkownik utworzyl;
        private Uzytkownik modyfikowal;
        /// <summary>
        /// Cache for DefinicjaPol. Unlike the user caches, the getter returns it before it looks at
        /// DefinicjaPol_Id.
        /// </summary>
        private PolaWlasne definicjaPol;
        /// <summary>
        /// Tablice buforów powiązań z innymi klasami (encjami).
        /// </summary>
        public _Buffor Buffor { get; set; }
        /// <summary>
        /// Konstruktor klasy.
        /// </summary>
        /// <param name="_bazaProdukcji">Domyślna instancja bazy powiązania.</param>
        /// <param name="_bazaMagazyn">Domyślna instancja bazy powiązania.</param>
        /// <param name="_bazaKadry">Domyślna instancja bazy powiązania.</param>
        public KartaPomiarowa(BazaProdukcji _bazaProdukcji, tordeTo.IBazaERP _bazaMagazyn, tordeTo.IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            // When Buffor is set, the user getters read from it instead of querying the database;
            // DefinicjaPol ignores it.
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        ///Pole zapytania SELECT:
        ///
        ///Id

        public int Id { get; set; }


        ///Pole zapytania SELECT:
        ///
        ///Aktywna

        public bool Aktywna { get; set; }


        ///Pole zapytania SELECT:
        ///
        ///Nazwa

        public string Nazwa { get; set; }


        ///Pole zapytania SELECT:
        ///
        ///Opis

        public string Opis { get; set; }


        ///Pole zapytania SELECT:
        ///
        ///Utworzyl_Id

        public int Utworzyl_Id { get; private set; }
        /// <summary>
        /// Lazy user reference kept in step with Utworzyl_Id, which only this setter and EncjaZRow
        /// can change.
        /// </summary>
        public virtual Uzytkownik Utworzyl
        {
            get
            {
                // An Id of 0 always gives null, even if the setter stored an object whose own Id
                // was 0. Such an object is therefore saved as NULL.
                if (Utworzyl_Id == 0)
                {
                    return null;
                }
                else
                {
                    // The load runs only while the cache is null. If the lookup leaves it null,
                    // for example because the user was not found, the next read tries again.
                    if (utworzyl == null)
                    {
                        if (this.Buffor == null)
                        {
                            Uzytkownik.Wczytaj(out utworzyl, bazaProdukcji, bazaMagazyn, bazaKadry, Utworzyl_Id, false);
                        }
                        else
                        {
                            utworzyl = this.Buffor.GetUzytkownik(Utworzyl_Id);
                        }
                    }

                    return utworzyl;
                }
            }
            set
            {
                utworzyl = value;
                // Setting null clears the Id to 0. Setting a user copies its Id at this moment, so
                // a later change to that user's Id is not reflected here.
                Utworzyl_Id = value == null ? 0 : value.Id;
            }
        }



        ///Pole zapytania SELECT:
        ///
        ///DataUtworzenia

        public DateTime DataUtworzenia { get; set; }


        ///Pole zapytania SELECT:
        ///
        ///Modyfikowal_Id

        public int Modyfikowal_Id { get; private set; }
        /// <summary>
        /// Works the same way as Utworzyl, but with Modyfikowal_Id and the modyfikowal cache.
        /// </summary>
        public virtual Uzytkownik Modyfikowal
        {
            get
            {
                if (Modyfikowal_Id == 0)
                {
                    return null;
                }
                else
                {
                    // A failed load leaves the cache null, and the next read repeats the query or
                    // the Buffor lookup.
                    if (modyfikowal == null)
                    {
                        if (this.Buffor == null)
                        {
                            Uzytkownik.Wczytaj(out modyfikowal, bazaProdukcji, bazaMagazyn, bazaKadry, Modyfikowal_Id, false);
                        }
                        else
                        {
                            modyfikowal = this.Buffor.GetUzytkownik(Modyfikowal_Id);
                        }
                    }

                    return modyfikowal;
                }
            }
            set
            {
                modyfikowal = value;
                Modyfikowal_Id = value == null ? 0 : value.Id;
            }
        }



        ///Pole zapytania SELECT:
        ///
        ///DataModyfikacji

        public DateTime DataModyfikacji { get; set; }


        ///Pole zapytania SELECT:
        ///
        ///DefinicjaPol_Id

        public int DefinicjaPol_Id { get; private set; }
        /// <summary>
        /// Lazily loaded field definition. It always reads through PolaWlasne.Wczytaj and never
        /// through Buffor.
        /// </summary>
        public PolaWlasne DefinicjaPol
        {
            get
            {
                // Checking the cache first lets a newly assigned PolaWlasne with Id 0 still be
                // returned, so Zapisz can save it and then use its new Id.
                if (definicjaPol != null)
                {
                    return definicjaPol;
                }
                else if (DefinicjaPol_Id == 0)
                {
                    return null;
                }
                else
                {
                    if (definicjaPol == null)
                    {
                        PolaWlasne.Wczytaj(out definicjaPol, bazaProdukcji, bazaMagazyn, bazaKadry, DefinicjaPol_Id, false);
                    }

                    return definicjaPol;
                }
            }
            set
            {
                definicjaPol = value;
                // DefinicjaPol_Id is copied only here. After Zapisz saves a new definition, this
                // property keeps 0, although the row itself stores the definition's new Id.
                DefinicjaPol_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Reads every column by prefix plus name. All three links are filled only as Ids, and
        /// their objects load later on first access.
        /// </summary>
        private static KartaPomiarowa EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, string prefix = "")
        {
            return new KartaPomiarowa(bazaProdukcji, bazaMagazyn, bazaKadry, null)
            {
                Id = (dr[prefix+"Id"]).NaInt2()
                ,
                Aktywna = (dr[prefix+"Aktywna"]).NaBoolean2()
                ,
                Nazwa = (dr[prefix+"Nazwa"]).NaString2()
                ,
                Opis = (dr[prefix+"Opis"]).NaString2()
                ,
                Utworzyl_Id = (dr[prefix+"Utworzyl_Id"]).NaInt2()
                ,
                DataUtworzenia = (dr[prefix+"DataUtworzenia"]).NaDate2()
                ,
                Modyfikowal_Id = (dr[prefix+"Modyfikowal_Id"]).NaInt2()
                ,
                DataModyfikacji = (dr[prefix+"DataModyfikacji"]).NaDate2()
                ,
                DefinicjaPol_Id = (dr[prefix+"DefinicjaPol_Id"]).NaInt2()
            };

        }

        /// <summary>
        /// Returns true only when every step succeeds. _bazaProdukcji overrides the constructor's
        /// database for this call and for the cascade save of DefinicjaPol.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // Id 0 means the card has no row yet; the identity column starts at 1.
            if (this.Id == 0)
            {
                try
                {
                    adBaza.Odpowiedz odp = new adBaza.Odpowiedz();

                    // On insert the field definition is saved first, with the cascade flag true,
                    // so that DefinicjaPol.Id is set before it is written as the foreign key. If
                    // that save fails, nothing is inserted.
                    if (this.DefinicjaPol != null && !this.DefinicjaPol.Zapisz(_bazaProdukcji ?? bazaProdukcji, true))
                    {
                        return false;
                    }


                    // Reading Utworzyl, Modyfikowal and DefinicjaPol while building the parameters
                    // can trigger their lazy database loads. A link that fails to load is written
                    // as NULL even when its stored Id was not 0.
                    if (!(_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(
                        new adBaza.Zapytanie[]
                            {
                                new adBaza.Zapytanie(@"INSERT INTO _produkcjaGT_KartaPomiarowa (
                                    Aktywna
                                    ,Nazwa
                                    ,Opis
                                    ,Utworzyl_Id
                                    ,DataUtworzenia
                                    ,Modyfikowal_Id
                                    ,DataModyfikacji
                                    ,DefinicjaPol_Id
                            ) VALUES (
                                    @Aktywna
                                    ,@Nazwa
                                    ,@Opis
                                    ,@Utworzyl_Id
                                    ,@DataUtworzenia
                                    ,@Modyfikowal_Id
                                    ,@DataModyfikacji
                                    ,@DefinicjaPol_Id
                            )", new SqlParameter[] {
                                new SqlParameter("@Aktywna", Aktywna) 
                                ,
                                new SqlParameter("@Nazwa", Nazwa.NaString()) 
                                ,
                                new SqlParameter("@Opis", Opis.NaString()) 
                                ,
                                new SqlParameter("@Utworzyl_Id", Utworzyl == null ? DBNull.Value : (object)this.Utworzyl.Id) 
                                ,
                                new SqlParameter("@DataUtworzenia", DataUtworzenia) 
                                ,
                                new SqlParameter("@Modyfikowal_Id", Modyfikowal == null ? DBNull.Value : (object)this.Modyfikowal.Id) 
                                ,
                                new SqlParameter("@DataModyfikacji", DataModyfikacji) 
                                ,
                                new SqlParameter("@DefinicjaPol_Id", DefinicjaPol == null ? DBNull.Value : (object)this.DefinicjaPol.Id) 
                            }, false, true)
                            }
                    , System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        return false;
                    }
                    // The new identity comes back through odp.id. Storing it here makes the next
                    // Zapisz take the UPDATE branch.
                    this.Id = odp.id;

                    return true;
                }
                catch
                {
                    // Any exception gives false and leaves Id at 0. An already saved DefinicjaPol
                    // keeps its row, because it was written in a separate transaction.
                    return false;
                }
            }
            else
            {
                try
                {
                    adBaza.Odpowiedz odp = new adBaza.Odpowiedz();

                    // The update branch does not save DefinicjaPol; it only writes the
                    // definition's current Id. Changes made to that definition need their own
                    // Zapisz.
                    if (!(_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(
                        new adBaza.Zapytanie[]
                            {
                                new adBaza.Zapytanie(@"UPDATE _produkcjaGT_KartaPomiarowa 
                                SET Aktywna = @Aktywna
                                    ,Nazwa = @Nazwa
                                    ,Opis = @Opis
                                    ,Utworzyl_Id = @Utworzyl_Id
                                    ,DataUtworzenia = @DataUtworzenia
                                    ,Modyfikowal_Id = @Modyfikowal_Id
                                    ,DataModyfikacji = @DataModyfikacji
                                    ,DefinicjaPol_Id = @DefinicjaPol_Id
                                WHERE Id = @Id", new SqlParameter[] {
                                new SqlParameter("@Id", Id),
                                new SqlParameter("@Aktywna", Aktywna) 
                                ,
                                new SqlParameter("@Nazwa", Nazwa.NaString()) 
                                ,
                                new SqlParameter("@Opis", Opis.NaString()) 
                                ,
                                new SqlParameter("@Utworzyl_Id", Utworzyl == null ? DBNull.Value : (object)this.Utworzyl.Id) 
                                ,
                                new SqlParameter("@DataUtworzenia", DataUtworzenia) 
                                ,
                                new SqlParameter("@Modyfikowal_Id", Modyfikowal == null ? DBNull.Value : (object)this.Modyfikowal.Id) 
                                ,
                                new SqlParameter("@DataModyfikacji", DataModyfikacji) 
                                ,
                                new SqlParameter("@DefinicjaPol_Id", DefinicjaPol == null ? DBNull.Value : (object)this.DefinicjaPol.Id) 
                            }, false, false)
                            }
                    , System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        return false;
                    }

                    return true;
                }
                catch
                {
                    // Any exception gives false, and the object keeps the values the caller set.
                    return false;
                }
            }
        }

        /// <summary>
        /// SELECT * relies on the table's column names matching the names EncjaZRow reads. The
        /// wczytywanie_kaskadowe argument is never read; links still load lazily.
        /// </summary>
        public static bool Wczytaj(out KartaPomiarowa encja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                   @"
                        SELECT *
                        FROM _produkcjaGT_KartaPomiarowa
                        WHERE Id = @id"
                   , new SqlParameter[] { new SqlParameter("@id", id) },10))
                {
                    if (dt != null)
                    {
                        // Zero rows, meaning no card with that id, gives false with encja set to
                        // null.
                        if (dt.Rows.Count == 1)
                        {
                            encja = KartaPomiarowa.EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);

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
        /// Loads every card, active or not. The array order is whatever the server returns.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out KartaPomiarowa[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                    @"
                        SELECT *
                        FROM _produkcjaGT_KartaPomiarowa"
                    , null,10))
                {
                    if (dt != null)
                    {
                        List<KartaPomiarowa> temp = new List<KartaPomiarowa>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            KartaPomiarowa encja = KartaPomiarowa.EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);

                            temp.Add(encja);
                        }

                        // An empty table gives true with an empty array. Only a null result or an
                        // exception gives false.
                        encje = temp.ToArray();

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
        /// Filters on the Aktywna bit, so passing true returns the active cards and passing false
        /// the inactive ones.
        /// </summary>
        public static bool Wczytaj_WgAktywne(out KartaPomiarowa[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, bool aktywne)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                    @"
                        SELECT *
                        FROM _produkcjaGT_KartaPomiarowa
                        WHERE Aktywna = @aktywne"
                    , new SqlParameter[] { new SqlParameter("@aktywne", aktywne) },10))
                {
                    if (dt != null)
                    {
                        List<KartaPomiarowa> temp = new List<KartaPomiarowa>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            KartaPomiarowa encja = KartaPomiarowa.EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);

                            temp.Add(encja);
                        }

                        encje = temp.ToArray();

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
        /// Deletes the row through the same Zapytanie call used for reads. The linked PolaWlasne
        /// and users stay in place.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                   @"
                        DELETE FROM _produkcjaGT_KartaPomiarowa
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) },10))
                {
                    // Success is judged only by Zapytanie returning a non-null table, not by how
                    // many rows were deleted, so an id that does not exist can still give true.
                    if (dt != null)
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
        /// Runs one batch that creates the table and then adds three checked foreign keys:
        /// DefinicjaPol_Id to _produkcjaGT_PolaWlasne, and Utworzyl_Id and Modyfikowal_Id to
        /// _produkcjaGT_Uzytkownik.
        /// </summary>
        public static bool Kreacja(adBaza.MSSQL SQL)
        {
            try
            {
                adBaza.Odpowiedz odp = new adBaza.Odpowiedz();

                // If either referenced table is missing, or this table already exists, the batch
                // fails and the method returns false. The tables for PolaWlasne and Uzytkownik
                // must therefore be created first.
                if (!SQL.Transakcja(
                    new adBaza.Zapytanie[]
                            {
                                new adBaza.Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_KartaPomiarowa](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Aktywna] [bit] NOT NULL,
	                        [Nazwa] [nvarchar](max) NULL,
	                        [Opis] [nvarchar](max) NULL,
	                        [Utworzyl_Id] [int] NULL,
                            [DataUtworzenia] [datetime] NOT NULL,
	                        [Modyfikowal_Id] [int] NULL,
                            [DataModyfikacji] [datetime] NOT NULL,
	                        [DefinicjaPol_Id] [int] NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_KartaPomiarowa] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_KartaPomiarowa]  WITH CHECK ADD  CONSTRAINT [FK_dbo.KartaPomiarowa_dbo.PolaWlasne_DefinicjaPol_Id] FOREIGN KEY([DefinicjaPol_Id])
                        REFERENCES [dbo].[_produkcjaGT_PolaWlasne] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_KartaPomiarowa] CHECK CONSTRAINT [FK_dbo.KartaPomiarowa_dbo.PolaWlasne_DefinicjaPol_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_KartaPomiarowa]  WITH CHECK ADD  CONSTRAINT [FK_dbo.KartaPomiarowa_dbo.Uzytkownik_Utworzyl_Id] FOREIGN KEY([Utworzyl_Id])
                        REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_KartaPomiarowa] CHECK CONSTRAINT [FK_dbo.KartaPomiarowa_dbo.Uzytkownik_Utworzyl_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_KartaPomiarowa]  WITH CHECK ADD  CONSTRAINT [FK_dbo.KartaPomiarowa_dbo.Uzytkownik_Modyfikowal_Id] FOREIGN KEY([Modyfikowal_Id])
                        REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_KartaPomiarowa] CHECK CONSTRAINT [FK_dbo.KartaPomiarowa_dbo.Uzytkownik_Modyfikowal_Id]
                        ", new SqlParameter[] { }, false, false)
                            }
                , System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                // Any exception while sending the batch also gives false, so the caller cannot
                // tell a missing prerequisite from a connection error.
                return false;
            }
        }


    }

}
