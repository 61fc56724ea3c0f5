/*
 * Maps rows of the _produkcjaGT_DzienPracy table, each a working-day flag with start and end
 * times, to objects and back. Wczytaj reads one row by Id and Wczytaj_Wszystkie reads the whole
 * table, both through EncjaZRow. Zapisz inserts when Id is 0 and updates otherwise, and Kreacja
 * creates the table. Times are TimeSpan values in memory but whole minutes in int columns:
 * EncjaZRow converts them on read and Zapisz on write.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.Data.SqlClient;

using adBaza;
using adWspolne;

using tordeTo;
using tordeTo.Encje;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Dzień Pracy
    /// </summary>
    public class DzienPracy
    {
        #region Pola wewnetrzne
        /// <summary>
        /// Default database for Zapisz; it is protected, so derived classes can reach it.
        /// </summary>
        protected BazaProdukcji bazaProdukcji;
        #endregion
        #region BUFFOR
        public _Buffor Buffor { get; set; }
        #endregion

        #region DzienPracy

        /// <summary>
        /// Dzień Pracy
        /// Konstruktor
        /// </summary>
        public DzienPracy(BazaProdukcji _bazaProdukcji, _Buffor _buffor = null)
        {
            Buffor = _buffor;
			this.bazaProdukcji = _bazaProdukcji;
			
        }
        #endregion
        #region Właściwości/Pola

        /// <summary>
        /// Identity key: 0 makes Zapisz insert and then take the new Id from the inserted row.
        /// </summary>
        public int Id { get; set; }

        public bool DzienPracujacy { get; set; }

        /// <summary>
        /// Time of day counted from midnight; it is stored as whole minutes, so only hours and
        /// minutes survive a save.
        /// </summary>
        public TimeSpan PracaOd { get; set; }

        public TimeSpan PracaDo { get; set; }

        #endregion

        #region Funkcje
        #region static
        
        /// <summary>
        /// Rekord do encji
        /// </summary>
        /// <param name="dr">Rekord bazy z pobranymi danymi</param>
        /// <param name="bazaProdukcji">Baza Produkcji</param>
        /// <param name="prefix">Prefiks nazw kolumn</param>
        /// <returns></returns>
        private static DzienPracy EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, string prefix = "")
        {
            // PracaOd and PracaDo are read as minutes, so a stored 480 becomes 08:00 and 1020
            // becomes 17:00. Values of 1440 or more give a TimeSpan with a day part; for example,
            // 1500 gives 1.01:00.
            return new DzienPracy(bazaProdukcji)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                DzienPracujacy = dr[prefix + "DzienPracujacy"].NaBoolean2(),
                PracaOd = new TimeSpan(0, dr[prefix + "PracaOd"].NaInt2(), 0),
                PracaDo = new TimeSpan(0, dr[prefix + "PracaDo"].NaInt2(), 0),
            };
        }
        #endregion
        /// <summary>
        /// Writes the row in a Serializable transaction, and any exception becomes false. An
        /// explicitly passed database is used instead of the constructor's.
        /// </summary>
        public bool Zapisz(bool zapis_kaskadowy, BazaProdukcji _bazaProdukcji = null)
        {
            #region Insert
            if (this.Id == 0)
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();

                    // The cast truncates the minutes rather than rounding them: 08:30:45 has
                    // 510.75 total minutes and is stored as 510.
                    Zapytanie[] zap = {
                            new adBaza.Zapytanie(
@"INSERT INTO _produkcjaGT_DzienPracy (
                                    DzienPracujacy
                                    ,PracaOd
                                    ,PracaDo
                            ) VALUES (
                                    @DzienPracujacy
                                    ,@PracaOd
                                    ,@PracaDo
                            )",
                            new SqlParameter[] {
                            new SqlParameter("@DzienPracujacy", this.DzienPracujacy),
                            new SqlParameter("@PracaOd", (int)this.PracaOd.TotalMinutes),
                            new SqlParameter("@PracaDo", (int)this.PracaDo.TotalMinutes) },
                            false, true)
                                    };
                    
                    // On success odp.id becomes the new Id. On failure Id stays 0, and the next
                    // call inserts again.
                    if ((_bazaProdukcji ?? this.bazaProdukcji).Baza.Transakcja(zap, IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        this.Id = odp.id;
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
            #endregion
            #region Update
            else
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();

                    // Same minute conversion as the insert, with the row picked by Id.
                    Zapytanie[] zap = {
                            new adBaza.Zapytanie(
@"UPDATE _produkcjaGT_DzienPracy 
                                SET DzienPracujacy = @DzienPracujacy
                                    ,PracaOd = @PracaOd
                                    ,PracaDo = @PracaDo
                                WHERE Id = @Id",
                            new SqlParameter[] {
                            new SqlParameter("@Id", Id),
                            new SqlParameter("@DzienPracujacy", this.DzienPracujacy),
                            new SqlParameter("@PracaOd", (int)this.PracaOd.TotalMinutes),
                            new SqlParameter("@PracaDo", (int)this.PracaDo.TotalMinutes) },
                            false, false)
                        };
                    
                    // True reflects only the transaction result; the row count is not read, so an
                    // Id with no matching row is not reported.
                    if ((_bazaProdukcji ?? this.bazaProdukcji).Baza.Transakcja(zap, IsolationLevel.Serializable, "Produkcja", odp))
                    {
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
            #endregion
		}

        /// <summary>
        /// Wczytuje dane z bazy i zwraca Encje
        /// </summary>
        /// <param name="encja">Encja do wczytania</param>
        /// <param name="bazaProdukcji">Baza Produkcji</param>
        /// <param name="id">Primary Key Id</param>
        /// <param name="wczytywanie_kaskadowe">Wczytywanie kaskadowe</param>
        /// <returns></returns>
        public static bool Wczytaj(out DzienPracy encja, BazaProdukcji bazaProdukcji, int id, bool wczytywanie_kaskadowe)
        {
            // Gives true and an entity only for exactly one matching row; otherwise, or on any
            // exception, it gives null and false.
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                                   @"
                        SELECT *
                        FROM _produkcjaGT_DzienPracy
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }))
                {
                    if (dt != null)
                        if (dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji);
                            return true;
                        }
                        else
                        {
                            encja = null;
                            return false;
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
        /// Wczytuje dane z bazy i zwraca Encje
        /// </summary>
        /// <param name="encje">Tablica wczytanych encji</param>
        /// <param name="bazaProdukcji">bazaProdukcji</param>
        /// <returns></returns>
        public static bool Wczytaj_Wszystkie(out DzienPracy[] encje, BazaProdukcji bazaProdukcji)
        {
            // Reads every row with no ORDER BY, so the array follows whatever order SQL Server
            // returns. An empty table gives an empty array and true, while a null table or any
            // exception gives null and false.
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                    @"
                        SELECT *
                        FROM _produkcjaGT_DzienPracy"))
                {
                    if (dt != null)
                    {
                        List<DzienPracy> elist = new List<DzienPracy>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            DzienPracy encja = EncjaZRow(dr, bazaProdukcji);
                            elist.Add(encja);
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
        /// Tworzy tablice _produkcjaGT_DzienPracy
        /// </summary>
        /// <param name="SQL">Baza docelowa</param>
        /// <returns></returns>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();
                // Creates the table in one Serializable transaction, with no foreign keys. If the
                // table already exists, the statement fails and false is returned.
                if (SQL.Transakcja(
                    new Zapytanie[] {
                    new Zapytanie(
                        @"CREATE TABLE [dbo].[_produkcjaGT_DzienPracy](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [DzienPracujacy] [bit] NOT NULL,
	                        [PracaOd] [int] NOT NULL,
	                        [PracaDo] [int] NOT NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_DzienPracy] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]",
                        new SqlParameter[0], false, false) }
                    , IsolationLevel.Serializable, "Produkcja", odp))
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        public override string ToString()
        {
        	// Gives the key and the type name, for example "Id:3 -
        	// adBazaProdukcja.Encje.DzienPracy".
        	return "Id:" + this.Id.ToString() + " - " + base.ToString();
        }
    }
}
