/*
 * Stores byte arrays as rows of the _produkcjaGT_PlikBinaria table, each under an identity key.
 * EncjaZRow turns a result row into an object, and the Wczytaj methods query by key or for the
 * whole table. Zapisz inserts when Id is 0 and updates otherwise, and Kreacja creates the table.
 * Failures and exceptions come back as false instead of being thrown.
 */
using adBaza;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Holds one stored blob; its content is loaded whole with the row, so Wczytaj_Wszystkie brings
    /// every blob in the table into memory at once.
    /// </summary>
    public class PlikBinaria
    {
        /// <summary>
        /// Default target of Zapisz when no other database is passed.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        public _Buffor Buffor { get; set; }
        public PlikBinaria(BazaProdukcji _bazaProdukcji, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
        }

        public int Id { get; set; }
        public byte[] Zawartosc { get; set; }

        #region Fabryka

        /// <summary>
        /// prefix is put before each column name, so a query that returns prefixed columns can
        /// reuse this mapping; the new entity gets no Buffor.
        /// </summary>
        private static PlikBinaria EncjaZRow(System.Data.DataRow dr, BazaProdukcji bazaProdukcji, string prefix = "")
        {
            return new PlikBinaria(bazaProdukcji)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Zawartosc = dr[prefix + "Zawartosc"].NaByte(),
            };
        }

        #region Zapis

        /// <summary>
        /// Id 0 takes the INSERT branch, and any other value updates that row; _bazaProdukcji, when
        /// given, replaces the stored database for this call only.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            if (Id == 0)
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // A null Zawartosc is sent as DBNull, because a SqlParameter whose value is
                    // plain null is treated as not supplied rather than as SQL NULL.
                    bool ok = (_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie
                        (
                            @"INSERT INTO _produkcjaGT_PlikBinaria (
                                  Zawartosc
                            ) VALUES (
                                  @Zawartosc
                            )"
                            , new SqlParameter[] { new SqlParameter("@Zawartosc", Zawartosc == null ? (object)DBNull.Value : Zawartosc) }
                            , false, true
                        ) }, System.Data.IsolationLevel.Serializable, "Produkcja", odp);
                    if(ok)
                    {
                        // Storing the returned key makes a second Zapisz update this row instead
                        // of inserting a copy.
                        Id = odp.id;
            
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
            else
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // Only Zawartosc is updated, and the new byte array fully replaces the old
                    // content.
                    bool ok = (_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie
                        (
                            @"UPDATE _produkcjaGT_PlikBinaria 
                                SET Zawartosc = @Zawartosc
                                WHERE Id = @Id"
                            , new SqlParameter[] {
                              new SqlParameter("@Id", Id)
                            , new SqlParameter("@Zawartosc", Zawartosc == null ? (object)DBNull.Value : Zawartosc)
                            }
                            , false, false
                        ) }, System.Data.IsolationLevel.Serializable, "Produkcja", odp);
                    if(ok)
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
        }
        #endregion Zapis

        #region Wczytywanie

        /// <summary>
        /// Returns true only when exactly one row matches; otherwise encja is null.
        /// </summary>
        public static bool Wczytaj(out PlikBinaria encja, BazaProdukcji bazaProdukcji, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (System.Data.DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PlikBinaria
                        WHERE Id = @id"
                    , new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    // Query: returned no table
                    if (dt == null)
                    {
                        encja = null;
                        return false;
                    }

                    if (dt.Rows.Count == 1)
                    {
                        encja = EncjaZRow(dt.Rows[0], bazaProdukcji);

                        return true;

                    }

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
        /// An empty table gives true and an empty array, while a failed query or an exception gives
        /// false and null.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out PlikBinaria[] encje, BazaProdukcji bazaProdukcji)
        {
            try
            {
                using (System.Data.DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PlikBinaria", (SqlParameter[])null, 10))
                {
                    // Query: returned no table
                    if (dt == null)
                    {
                        encje = null;
                        return false;
                    }

                    List<PlikBinaria> lista = new List<PlikBinaria>();
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        PlikBinaria encja = EncjaZRow(dr, bazaProdukcji);
                        lista.Add(encja);
                    }
                    encje = lista.ToArray();
                    return true;
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        #endregion Wczytywanie

        /// <summary>
        /// Creates the table with an identity key and a nullable VARBINARY(MAX) column; it has no
        /// foreign keys, so it does not depend on other tables, but it gives false if the table
        /// already exists.
        /// </summary>
        public static bool Kreacja(adBaza.MSSQL SQL)
        {
            try
            {
                adBaza.Odpowiedz odp = new adBaza.Odpowiedz();
                if (SQL.Transakcja(new adBaza.Zapytanie[] { new adBaza.Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_PlikBinaria](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Zawartosc] VARBINARY(MAX) NULL,
                            CONSTRAINT [PK_dbo._produkcjaGT_PlikBinaria] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]", new SqlParameter[0], false, false) }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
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

        #endregion Fabryka
    }
}
