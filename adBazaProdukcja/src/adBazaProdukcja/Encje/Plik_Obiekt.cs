/*
 * Represents one link row in _produkcjaGT_Plik_Obiekt, which ties a stored file header
 * (PlikNaglowek) to an object given by Typ and Obiekt_Id. The class also runs that table's SQL
 * reads, writes, delete and creation. Rows are mapped by EncjaZRow, which fills only Plik_Id. The
 * header loads lazily through the Plik getter, from a _Buffor when one is set or else from the
 * database. Zapisz inserts when Id is 0 and updates otherwise, saving an unsaved header first so
 * its Id can go into the link. Each database method catches exceptions and reports failure by
 * returning false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using adBaza;
using System.Data.SqlClient;
using adWspolne;
using System.Data;
using tordeTo;

namespace adBazaProdukcja.Encje
{
    public class Plik_Obiekt
    {
        //-------------- Fundamentals ------------------

        private BazaProdukcji bazaProdukcji;
        /// <summary>
        /// Handed on to PlikNaglowek.Wczytaj when the header is loaded lazily.
        /// </summary>
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;
        /// <summary>
        /// When set, Plik is looked up with GetPlikNaglowek instead of a query; EncjaZRow always
        /// leaves it null.
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// Constructor with initializing properties
        /// </summary>
        /// <param name="_bazaProdukcji"></param>
        /// <param name="_bazaMagazyn"></param>
        /// <param name="_bazaKadry"></param>
        public Plik_Obiekt(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        //---------------- Properties ------------------

        public int Id { get; set; }

        private int plik_Id;
        public int Plik_Id
        {
            get
            {
                return plik_Id;
            }
            // Private: Plik_Id changes only through EncjaZRow or by assigning Plik.
            private set
            {
                plik_Id = value;
            }
        }

        private PlikNaglowek plik;
        public PlikNaglowek Plik
        {
            // Plik_Id 0 yields null. Otherwise the header is fetched once, with a non-cascading
            // load or from the buffer, and kept in plik for later reads.
            get
            {
                // Try to use existing Parent property value first
                if (plik == null)
                {
                    // Check if parent Id isn't 0
                    if (Plik_Id == 0) return null;
                    // Parent object hasn't been read from database yet.
                    // Read it from files or database, based on Buffor object existance
                    //
                    if (plik == null)
                    {
                        if (Buffor == null) PlikNaglowek.Wczytaj(out plik, bazaProdukcji, bazaMagazyn, bazaKadry, Plik_Id, false);
                        else plik = Buffor.GetPlikNaglowek(Plik_Id);
                    }
                    // Return the result of operation
                    return plik;
                }
                else return plik;
            }
            set
            {
                // Plik_Id is copied from value.Id at the moment of assignment, so a header
                // assigned before it was saved leaves Plik_Id at 0. For that reason Zapisz writes
                // Plik.Id, not Plik_Id.
                plik = value;
                Plik_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Stored as its int value in the Typ column and cast back from it in EncjaZRow.
        /// </summary>
        public TypObiektuEncji Typ { get; set; }
        public int Obiekt_Id { get; set; }

        //------------------------------- MODEL BIZNESOWY -----------------------------

        //------------------------------- WSZYSTKIE METODY CRUD NIE PRZEZ SERWER DEDYKOWANY ---------------------------

        #region CRUD without DT server

        /// <summary>
        /// Convert a DataRow into new instance of class
        /// </summary>
        /// <param name="dr">DataRow</param>
        /// <param name="prefix">Column prefix like "C_Pr_"</param>
        /// <returns></returns>
        private static Plik_Obiekt EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            // Builds an unbuffered instance from a row without reading the header. For example,
            // prefix "C_Pr_" reads the columns C_Pr_Id, C_Pr_Plik_Id, C_Pr_Typ and C_Pr_Obiekt_Id.
            Plik_Obiekt en = new Plik_Obiekt(bazaProdukcji, bazaMagazyn, bazaKadry, null);
            en.Id = dr[prefix + "Id"].NaInt2();
            en.Plik_Id = dr[prefix + "Plik_Id"].NaInt2();
            en.Typ = (TypObiektuEncji)dr[prefix + "Typ"].NaInt2();
            en.Obiekt_Id = dr[prefix + "Obiekt_Id"].NaInt2();
            return en;
        }

        /// <summary>
        /// Method that saves current instance to database. Constructor and Properties must be set.
        /// </summary>
        /// <param name="_bazaProdukcji"></param>
        /// <param name="zapis_kaskadowy"></param>
        /// <returns></returns>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // Id 0 marks a row not yet inserted and selects INSERT; any other value selects
            // UPDATE. A non-null _bazaProdukcji replaces the handle from the constructor for this
            // call and for the cascaded header save.
            if (Id == 0)
            {
                // INSERTD
                try
                {
                    // An unsaved header is inserted first, with cascade, so that its Id can be
                    // written into the link's Plik_Id column. A header that already has an Id is
                    // not saved in this step.
                    if (Plik != null && Plik.Id == 0)
                    {
                        if (!Plik.Zapisz(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, true)) return false;
                    }

                    // Odpowiedz receives the outcome of the transaction; its id is read only after
                    // the transaction succeeds.
                    Odpowiedz odp = new Odpowiedz();
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(
                        new Zapytanie("INSERT INTO _produkcjaGT_Plik_Obiekt (" +
                                  "\r\n                                  Plik_Id" +
                                  "\r\n                                  ,Typ" +
                                  "\r\n                                  ,Obiekt_Id" +
                            ") VALUES (" +
                                  "\r\n                                  @Plik_Id" +
                                  "\r\n                                  ,@Typ" +
                                  "\r\n                                  ,@Obiekt_Id" +
                            ")", new SqlParameter[] {
            new SqlParameter("@Plik_Id", Plik == null ? (object)DBNull.Value : (object)Plik.Id),
            new SqlParameter("@Typ", (int)Typ),
            new SqlParameter("@Obiekt_Id", Obiekt_Id)
                            }, false, true)
                        , System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // odp.id holds the identity of the new row, so later calls of Zapisz
                        // update this row. With zapis_kaskadowy the header is saved once more,
                        // cascading, and that result becomes the return value.
                        Id = odp.id;
                        // Zapisywanie kaskadowe
                        if (zapis_kaskadowy)
                        {
                            if (Plik.Zapisz(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, true))
                                return true;
                            else return false;
                        }
                        else return true;
                    }
                    else return false;
                }
                catch
                {
                    // Any exception, from SQL or from a header save, gives false. Id stays 0 when
                    // the insert itself had not completed.
                    return false;
                }
            }
            else
            {
                // UPDATE
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // Rewrites all three columns of the row with this Id. No header is inserted
                    // first in this branch, so Plik.Id is used as it stands.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(
                        new Zapytanie(@"UPDATE _produkcjaGT_Plik_Obiekt 
                                SET Plik_Id = @Plik_Id
                                    ,Typ = @Typ
                                    ,Obiekt_Id = @Obiekt_Id
                                WHERE Id = @Id", new SqlParameter[] {
            new SqlParameter("@Id",Id),
            new SqlParameter("@Plik_Id", Plik == null ? (object)DBNull.Value : (object)Plik.Id),
            new SqlParameter("@Typ", (int)Typ),
            new SqlParameter("@Obiekt_Id", Obiekt_Id)
                            })
                        , System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // Zapisywanie kaskadowe
                        if (zapis_kaskadowy)
                        {
                            if (Plik.Zapisz(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, true))
                                return true;
                            else return false;
                        }
                        else return true;
                    }
                    else return false;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Method that reads instance from database by Id
        /// </summary>
        /// <param name="encja"></param>
        /// <param name="bazaProdukcji"></param>
        /// <param name="bazaMagazyn"></param>
        /// <param name="bazaKadry"></param>
        /// <param name="id"></param>
        /// <param name="wczytywanie_kaskadowe"></param>
        /// <returns></returns>
        public static bool Wczytaj(out Plik_Obiekt encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                // Succeeds only when exactly one row matches; zero rows, a null table or an
                // exception give false and a null encja.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                        @"
                        SELECT *
                        FROM _produkcjaGT_Plik_Obiekt
                        WHERE Id = @id"
                        , new SqlParameter[]
                        {
                            new SqlParameter("@id",id)
                        }))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            encja = Plik_Obiekt.EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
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
        /// Read all instances
        /// </summary>
        /// <param name="encje"></param>
        /// <param name="bazaProdukcji"></param>
        /// <param name="bazaMagazyn"></param>
        /// <param name="bazaKadry"></param>
        /// <returns></returns>
        public static bool Wczytaj_Wszystkie(out Plik_Obiekt[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                // Loads every link in the table. An empty table gives true and an empty array,
                // while a null result or an exception gives false and null.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                        @"
                        SELECT *
                        FROM _produkcjaGT_Plik_Obiekt"
                        , null))
                {
                    if (dt != null)
                    {
                        List<Plik_Obiekt> elist = new List<Plik_Obiekt>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            Plik_Obiekt en = Plik_Obiekt.EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            elist.Add(en);
                        }
                        encje = elist.ToArray();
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
        /// Filters on both Typ (as int) and Obiekt_Id, so the same Obiekt_Id under another Typ is a
        /// different object. No matching rows still returns true with an empty array, which PlikMgr
        /// treats as an object without files.
        /// </summary>
        public static bool Wczytaj_WgTypObiektId(out Plik_Obiekt[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, TypObiektuEncji typ, int obiekt_Id)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                        @"
                        SELECT *
                        FROM _produkcjaGT_Plik_Obiekt
                        WHERE Typ = @Typ AND Obiekt_Id = @Obiekt_Id"
                        , new SqlParameter[]
                        {
                            new SqlParameter("@Typ", (int)typ),
                            new SqlParameter("@Obiekt_Id", obiekt_Id)
                        }))
                {
                    if (dt != null)
                    {
                        List<Plik_Obiekt> elist = new List<Plik_Obiekt>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            Plik_Obiekt en = Plik_Obiekt.EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            elist.Add(en);
                        }
                        encje = elist.ToArray();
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
        /// Deletes instance from databse by Id
        /// </summary>
        /// <param name="bazaProdukcji"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                // Success is judged only by getting a non-null table back, so an Id with no row
                // still returns true. The header row this link points to is not deleted.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                        @"
                        DELETE FROM _produkcjaGT_Plik_Obiekt
                        WHERE Id = @id"
                        , new SqlParameter[]
                        {
                            new SqlParameter("@id",id)
                        }))
                {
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
        /// Creates underlying table in database
        /// </summary>
        /// <param name="SQL"></param>
        /// <returns></returns>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();
                // Creates the table with an identity Id and a checked foreign key from Plik_Id to
                // _produkcjaGT_PlikNaglowek. That table must therefore exist first, and every link
                // must point at a stored header. If the table already exists, the CREATE fails and
                // false is returned.
                if (SQL.Transakcja(
                    new Zapytanie(
                        @"CREATE TABLE [dbo].[_produkcjaGT_Plik_Obiekt](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Plik_Id] [int] NOT NULL,
                            [Typ] [int] NOT NULL,
	                        [Obiekt_Id] [int] NOT NULL,
                            CONSTRAINT [PK_dbo._produkcjaGT_Plik_Obiekt] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_Plik_Obiekt]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Plik_Obiekt_dbo.Plik_Obiekt_PlikNaglowek_Id] FOREIGN KEY([Plik_Id])
                        REFERENCES [dbo].[_produkcjaGT_PlikNaglowek] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Plik_Obiekt] CHECK CONSTRAINT [FK_dbo.Plik_Obiekt_dbo.Plik_Obiekt_PlikNaglowek_Id]"
                        , new SqlParameter[] { })
                    , System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                {
                    return true;
                }
                else return false;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
