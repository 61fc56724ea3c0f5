/*
 * Holds the rows of the _montazystaGT_Informacja table, each an identity Id and a WersjaProgramu
 * text, and moves them between SQL Server and memory. The readers build objects through EncjaZRow.
 * One Zapisz goes through BazaMGT.Baza, and an overload runs the same SQL on an MSSQL connection
 * passed to it; both insert when Id is 0 and otherwise update by Id. Kreacja creates the table.
 * The SQL methods catch every exception and return false.
 */
namespace MontazystaZalneTec.Baza.Encje
{
    using adBaza;
    using adWspolne;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public class Informacja
    {

        #region  Pola prywatne
        /// <summary>
        /// Used by the first Zapisz when no other BazaMGT is passed; the readers pass their own
        /// argument on, and the MSSQL overload of Zapisz does not touch it.
        /// </summary>
        private BazaMGT bazaMGT;
        #endregion

        #region Konstruktor
        public Informacja(BazaMGT _bazaMGT)
        {
            this.bazaMGT = _bazaMGT;
        }
        #endregion

        #region Pola TypySQL
        public int Id { get; set; }
        public string WersjaProgramu { get; set; }
        #endregion

        #region Metody Wczytywania
        /// <summary>
        /// Copies Id and WersjaProgramu from the row; a prefix such as "i_" reads "i_Id" and
        /// "i_WersjaProgramu".
        /// </summary>
        static Informacja EncjaZRow(DataRow dr, BazaMGT bazaMGT, string prefix = "")
        {
            return new Informacja(bazaMGT)
            {
                Id = dr[prefix + "Id"].NaInt(),
                WersjaProgramu = dr[prefix + "WersjaProgramu"].NaString(),
            };
        }
        #endregion
        
        #region Operacje SQL
        /// <summary>
        /// Uses _bazaMGT when given, otherwise the constructor's object, and runs one statement in
        /// a Serializable transaction. Id 0 means a new row: after a successful insert, Id takes
        /// odp.id, so a second call updates that row instead of adding another. Any exception
        /// returns false and leaves Id as it was.
        /// </summary>
        public bool Zapisz(BazaMGT _bazaMGT = null,bool zapis_kaskadowy = false)
        {

            if (Id == 0)
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    if ((_bazaMGT == null ? this.bazaMGT : _bazaMGT).Baza.Transakcja( new Zapytanie[] {
                            new Zapytanie(@"INSERT INTO _montazystaGT_Informacja (
                                  WersjaProgramu
                            ) VALUES (
                                  @WersjaProgramu
                            )"               , new SqlParameter[] { 
                                               new SqlParameter("@WersjaProgramu", this.WersjaProgramu),
                                            }, false, true)
                }, IsolationLevel.Serializable, "MontazystaGT", odp))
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
            else
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // Only WersjaProgramu is written; the row is chosen by Id.
                    if ((_bazaMGT == null ? this.bazaMGT : _bazaMGT).Baza.Transakcja( new Zapytanie[] {
                            new Zapytanie(@"UPDATE _montazystaGT_Informacja 
                                SET WersjaProgramu = @WersjaProgramu
                                WHERE Id = @Id"               , new SqlParameter[] { 
                                                                    new SqlParameter("@Id", this.Id),
                                               new SqlParameter("@WersjaProgramu", this.WersjaProgramu),                                     
                                 }, false, false)
                }, IsolationLevel.Serializable, "MontazystaGT", odp))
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
        }
        /// <summary>
        /// Same insert or update logic and SQL as the BazaMGT overload, but run on the MSSQL
        /// connection passed in, so it needs no BazaMGT. It passes Transakcja the same arguments,
        /// including the "MontazystaGT" name.
        /// </summary>
        public bool Zapisz(MSSQL _mssql, bool zapis_kaskadowy = false)
        {

            if (Id == 0)
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    if (_mssql.Transakcja(new Zapytanie[] {
                            new Zapytanie(@"INSERT INTO _montazystaGT_Informacja (
                                  WersjaProgramu
                            ) VALUES (
                                  @WersjaProgramu
                            )"               , new SqlParameter[] { 
                                               new SqlParameter("@WersjaProgramu", this.WersjaProgramu),
                                            }, false, true)
                }, IsolationLevel.Serializable, "MontazystaGT", odp))
                    {
                        // Only a successful insert moves odp.id into Id.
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
            else
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    if (_mssql.Transakcja( new Zapytanie[] {
                            new Zapytanie(@"UPDATE _montazystaGT_Informacja 
                                SET WersjaProgramu = @WersjaProgramu
                                WHERE Id = @Id"               , new SqlParameter[] { 
                                                                    new SqlParameter("@Id", this.Id),
                                               new SqlParameter("@WersjaProgramu", this.WersjaProgramu),                                     
                                 }, false, false)
                }, IsolationLevel.Serializable, "MontazystaGT", odp))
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
        }
         /// <summary>
         /// Selects just the two columns EncjaZRow reads and returns true only for exactly one row;
         /// no row, a null table or an exception give false and a null encja.
         /// </summary>
         public static bool Wczytaj(out Informacja encja, BazaMGT bazaMGT, int id,bool wczytywanie_kaskadowe)
        {
            try
            { 
                using (DataTable dt = bazaMGT.Baza.Zapytanie(@"
                        SELECT Id
                              ,WersjaProgramu
                        FROM _montazystaGT_Informacja
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            encja = Informacja.EncjaZRow(dt.Rows[0],bazaMGT, "");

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
        /// Returns every row in no set order, since there is no ORDER BY; an empty table gives true
        /// with an empty array, and only a null table or an exception gives false and null.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out Informacja[] encje, BazaMGT bazaMGT)
        {
            try
            {
                using (DataTable dt = bazaMGT.Baza.Zapytanie(@"
                        SELECT *
                        FROM _montazystaGT_Informacja", (SqlParameter[])null, 10))
                {
                    if (dt != null)
                    {
                        List<Informacja> wynik = new List<Informacja>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            Informacja encja = EncjaZRow(dr, bazaMGT, "");
                            wynik.Add(encja);
                        }
                        encje = wynik.ToArray();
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
        /// Creates the table in one Serializable transaction. Id is an identity key starting at 1
        /// and rising by 1, so the first row Zapisz inserts into a new table gets Id 1. Any failure
        /// gives false.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz MORIA_odp = new Odpowiedz();
                // TEXTIMAGE_ON puts the nvarchar(max) data on the PRIMARY filegroup, the same
                // filegroup as the table.
                if (SQL.Transakcja(new Zapytanie[]
                { new Zapytanie(@"CREATE TABLE [dbo].[_montazystaGT_Informacja](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [WersjaProgramu] [nvarchar](max) NULL,
                            CONSTRAINT [PK_dbo._terminalGT_Informacja] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]", new SqlParameter[0], false, false)}, IsolationLevel.Serializable, "MontazystaGT", MORIA_odp))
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
       
        
        public override string ToString()
        {
            // base.ToString gives the full type name, so Id 3 gives "Id:3 -
            // MontazystaZalneTec.Baza.Encje.Informacja".
            return "Id:" + Id.ToString() + " - " + base.ToString();
        }
    }
}
