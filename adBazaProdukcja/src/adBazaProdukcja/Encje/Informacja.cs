/*
 * Stores program-version records in the _produkcjaGT_Informacja table and maps them to and from
 * Informacja objects. EncjaZRow turns a DataRow into an object. Wczytaj and Wczytaj_Wszystkie read
 * through BazaProdukcji.Baza.Zapytanie and build their results with EncjaZRow. Zapisz writes the
 * object back in a serializable transaction, choosing INSERT or UPDATE by whether Id is still 0.
 * Kreacja creates the table itself, so it has to run before any read or write. Every method
 * catches exceptions and reports failure as false instead of throwing.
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
    /// Informacja: przechowuje wersję programu - w celu wykonania po aktualizacji baz odpowiednich konwersji.
    /// </summary>
    public class Informacja
    {
        /// <summary>
        /// Default database for Zapisz, used when no other database is passed in; it is also handed
        /// on to every object that the static loaders build.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        /// <summary>
        /// Tablice buforów powiązań z innymi klasami (encjami).
        /// </summary>
        public _Buffor Buffor { get; set; }
        /// <summary>
        /// Konstruktor klasy.
        /// </summary>
        /// <param name="_bazaProdukcji">Domyślna instancja bazy powiązania.</param>
        public Informacja(BazaProdukcji _bazaProdukcji, _Buffor _buffor = null)
        {
            // Kept only so the object can carry it; loaded objects always get null here, because
            // EncjaZRow passes null.
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
        }

        ///Pole zapytania SELECT:
        ///
        ///Id

        public int Id { get; set; }


        ///Pole zapytania SELECT:
        ///
        ///WersjaProgramu

        public string WersjaProgramu { get; set; }

        /// <summary>
        /// Column names are looked up as prefix plus field name, so with prefix "I_" the Id is read
        /// from column "I_Id". The default empty prefix matches the plain column names that Wczytaj
        /// and Wczytaj_Wszystkie select.
        /// </summary>
        private static Informacja EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, string prefix = "")
        {
            return new Informacja(bazaProdukcji, null)
            {
                Id = (dr[prefix+"Id"]).NaInt2()
                ,
                WersjaProgramu = (dr[prefix+"WersjaProgramu"]).NaString2()
            };

        }

        /// <summary>
        /// Returns true only when the transaction succeeds. A database passed as _bazaProdukcji
        /// overrides the one given to the constructor for this call only.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // Id 0 marks an object that is not stored yet. The IDENTITY(1,1) column in Kreacja
            // starts at 1, so a stored row never has Id 0.
            if (this.Id == 0)
            {
                try
                {
                    adBaza.Odpowiedz odp = new adBaza.Odpowiedz();

                    if (!(_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(
                        new adBaza.Zapytanie[]
                            {
                                new adBaza.Zapytanie(@"INSERT INTO _produkcjaGT_Informacja (
                                  WersjaProgramu
                            ) VALUES (
                                  @WersjaProgramu
                            )", new SqlParameter[] {
                                new SqlParameter("@WersjaProgramu", WersjaProgramu)
                            }, false, true)
                            }
                    , System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        return false;
                    }
                    // After a successful insert the new identity is read from odp.id. Later calls
                    // to Zapisz then take the UPDATE branch instead of inserting a second row.
                    this.Id = odp.id;

                    return true;
                }
                catch
                {
                    // Any exception, including a database error, turns into false, and Id keeps
                    // its old value.
                    return false;
                }
            }
            else
            {
                try
                {
                    adBaza.Odpowiedz odp = new adBaza.Odpowiedz();

                    if (!(_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(
                        new adBaza.Zapytanie[]
                            {
                                new adBaza.Zapytanie(@"UPDATE _produkcjaGT_Informacja 
                                SET WersjaProgramu = @WersjaProgramu
                                WHERE Id = @Id", new SqlParameter[] {
                                new SqlParameter("@Id", Id),
                                new SqlParameter("@WersjaProgramu", WersjaProgramu)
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
                    return false;
                }
            }
        }

        /// <summary>
        /// Succeeds only when exactly one row matches. When the call fails, encja is null.
        /// </summary>
        public static bool Wczytaj(out Informacja encja, BazaProdukcji bazaProdukcji, int id, bool wczytywanie_kaskadowe = false)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                   @"
                        SELECT Id
                              ,WersjaProgramu
                        FROM _produkcjaGT_Informacja
                        WHERE Id = @id"
                   , new SqlParameter[] { new SqlParameter("@id", id) },10))
                {
                    if (dt != null)
                    {
                        // Zero rows (the id does not exist) gives false. Because Id is the primary
                        // key, more than one row cannot come back.
                        if (dt.Rows.Count == 1)
                        {
                            encja = Informacja.EncjaZRow(dt.Rows[0], bazaProdukcji);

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
        /// Reads every row in the table with no filter or ordering. The array comes back in
        /// whatever order the server returns the rows.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out Informacja[] encje, BazaProdukcji bazaProdukcji)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                    @"
                        SELECT *
                        FROM _produkcjaGT_Informacja"
                    , null,10))
                {
                    if (dt != null)
                    {
                        List<Informacja> temp = new List<Informacja>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            Informacja encja = Informacja.EncjaZRow(dr, bazaProdukcji);

                            temp.Add(encja);
                        }

                        // An empty table still gives true, with an empty array. Only a null result
                        // or an exception gives false with encje set to null.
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
        /// Issues CREATE TABLE through the given MSSQL connection. If the table already exists, the
        /// statement fails and the method returns false.
        /// </summary>
        public static bool Kreacja(adBaza.MSSQL SQL)
        {
            try
            {
                adBaza.Odpowiedz odp = new adBaza.Odpowiedz();

                if (!SQL.Transakcja(
                    new adBaza.Zapytanie[]
                            {
                                new adBaza.Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_Informacja](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [WersjaProgramu] [nvarchar](max) NULL,
                            CONSTRAINT [PK_dbo._produkcjaGT_Informacja] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]", new SqlParameter[] { }, false, false)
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
                return false;
            }
        }


        /// <summary>
        /// Since the class derives only from object, base.ToString() is the full type name, so Id 5
        /// gives "Id:5 - adBazaProdukcja.Encje.Informacja".
        /// </summary>
        public override string ToString()
        {
            return "Id:" + this.Id.ToString() + " - " + base.ToString();
        }
    }

}
