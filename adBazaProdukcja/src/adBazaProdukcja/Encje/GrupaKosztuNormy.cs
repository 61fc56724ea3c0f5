/*
 * Keeps rows of the _produkcjaGT_GrupaKosztuNormy table in step with objects, each holding a name,
 * description, active flag, decimal parameter and unit. Loaders read rows and build objects
 * through EncjaZRow, passing on the three database references they receive. Zapisz inserts while
 * Id is 0 and updates otherwise, and Kreacja creates the table. ToString reads TrybSerwisowy from
 * the production database, so it needs that reference set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using adWspolne;
using adBaza;
using tordeTo;

namespace adBazaProdukcja.Encje
{
    public class GrupaKosztuNormy
    {
        /// <summary>
        /// Production database used by Zapisz when none is passed. ToString also reads it, and
        /// throws if it is null.
        /// </summary>
        BazaProdukcji bazaProdukcji = null;
        /// <summary>
        /// ERP references, stored with the object and passed on unchanged by EncjaZRow.
        /// </summary>
        IBazaERP bazaMagazyn = null;
        IBazaERP bazaKadry = null;
                                          //                         Id  Nazwa Opis Aktywna Parametr Jm
        public _Buffor Buffor { get; set; }
        /// <summary>
        /// Unlike FlagaWlasna, the three databases must be supplied, though null is accepted. Only
        /// Buffor is optional, and EncjaZRow leaves it null.
        /// </summary>
        public GrupaKosztuNormy(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
             Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }                 
                                                // Id  Nazwa Opis Aktywna Parametr Jm
        public int Id { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public bool Aktywna { get; set; }
        /// <summary>
        /// Stored as decimal(16,4): up to 12 digits before the point and 4 after, so 1.23456 cannot
        /// keep its fifth decimal. A value too large for the column makes the statement fail and
        /// Zapisz return false.
        /// </summary>
        public decimal Parametr { get; set; }
        public string Jm { get; set; }

        /// <summary>
        /// Builds an object from one row by column name, optionally with a prefix for joined
        /// results; the callers here use plain names.
        /// </summary>
        static private GrupaKosztuNormy EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            return new GrupaKosztuNormy(bazaProdukcji, bazaMagazyn, bazaKadry)
            {                                                                                              // Id  Nazwa Opis Aktywna Parametr Jm
                Id = dr[prefix + "Id"].NaInt2(),
                Nazwa = dr[prefix + "Nazwa"].NaString2(),
                Opis = dr[prefix + "Opis"].NaString2(),
                Aktywna = dr[prefix + "Aktywna"].NaBoolean2(),
                 Parametr =dr[prefix + "Parametr"].NaDecimal2(),
                 Jm = dr[prefix + "Jm"].NaString2()                
            };
        }
        /// <summary>
        /// Zapisuje obiekt klasy GrupaKosztuNormy do bazy
        /// </summary>
        /// <param name="_bazaProdukcji">Jeśli == null zapisuje wykorzystując bazę z którą obiekt został utworzony. W przeciwynm wypadku wykorzystuje podaną bazę danych</param>
        /// <returns></returns>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
            {
            // Id 0 means the group is not stored yet and selects the INSERT; a nonzero Id updates
            // that row. Example: a new group saved once gets its identity key, and a second save
            // updates it instead of adding a duplicate.
            if (this.Id == 0)
                {
                try
                    {
                    Odpowiedz odp = new Odpowiedz();
                    // The given database takes precedence over the constructor's. The insert
                    // passes true as the last Zapytanie argument and afterwards reads the new key
                    // from odp.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { 
                                                                  new Zapytanie(@"INSERT INTO _produkcjaGT_GrupaKosztuNormy (
                                    Nazwa
                                    ,Opis
                                    ,Aktywna
                                    ,Parametr
                                    ,Jm
                            ) VALUES (
                                    @Nazwa
                                    ,@Opis
                                    ,@Aktywna
                                    ,@Parametr
                                    ,@Jm
                            )", new SqlParameter[] {
                               new SqlParameter("@Nazwa", (object)Nazwa ?? DBNull.Value)
                               ,new SqlParameter("@Opis", (object)Opis ?? DBNull.Value)
                               ,new SqlParameter("@Aktywna", Aktywna)
                               ,new SqlParameter("@Parametr", Parametr)
                               ,new SqlParameter("@Jm", (object)Jm ?? DBNull.Value)
                               }, false, true)
                }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                        {
                        // Keeping the key is what turns the next save into an update.
                        Id = odp.id;
                        return true;
                        }
                    else
                        return false;
                    }
                catch
                    {
                    // Any exception, such as a null database or an oversized Parametr, gives false
                    // and leaves Id at 0.
                    return false;
                    }
                }
            else
                {
                try
                    {
                    Odpowiedz odp = new Odpowiedz();
                    // Overwrites all five data columns of the row with this Id. Only Transakcja's
                    // answer is checked, not how many rows changed.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { 
                                                                new Zapytanie(@"UPDATE _produkcjaGT_GrupaKosztuNormy 
                                SET Nazwa = @Nazwa
                                    ,Opis = @Opis
                                    ,Aktywna = @Aktywna
                                    ,Parametr = @Parametr
                                    ,Jm = @Jm
                                WHERE Id = @Id", new SqlParameter[] {
                                                                new SqlParameter("@Id", Id) 
                                , new SqlParameter("@Nazwa", (object)Nazwa ?? DBNull.Value)
                               ,new SqlParameter("@Opis", (object)Opis ?? DBNull.Value)
                               ,new SqlParameter("@Aktywna", Aktywna)
                               ,new SqlParameter("@Parametr", Parametr)
                               ,new SqlParameter("@Jm", (object)Jm ?? DBNull.Value)
                               }, false, false)
                }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                        
                        {               
                        return true;
                        }
                    else
                        return false;
                    }
                catch
                    {
                    // An exception here returns false without touching the object's values.
                    return false;
                    }
                }
            }

        /// <summary>
        /// Loads one group by key and returns true only with exactly one row; otherwise encja is
        /// null. Here wczytywanie_kaskadowe has no default, so callers must pass it.
        /// </summary>
        static public bool Wczytaj(out GrupaKosztuNormy encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
            {
            try
                {
                using (System.Data.DataTable _wynik = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_GrupaKosztuNormy
                        WHERE Id = @id", new System.Data.SqlClient.SqlParameter[] { new SqlParameter("@id", id) }, 10))
                    {
                    if(_wynik != null)
                        {
                        // The identity primary key allows at most one match, so zero rows means
                        // the key does not exist.
                        if (_wynik.Rows.Count == 1)
                            {
                            encja = EncjaZRow(_wynik.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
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
        /// Reads all rows unfiltered and unordered. An empty table yields an empty array and true,
        /// while a null table or an exception yields null and false.
        /// </summary>
        static public bool Wczytaj_Wszystkie(out GrupaKosztuNormy[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
            {
            try
                {
                using (System.Data.DataTable _wynik = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_GrupaKosztuNormy",(SqlParameter[])null, 10))
                    {
                    if(_wynik != null)
                        {
                        List<GrupaKosztuNormy> encjeList = new List<GrupaKosztuNormy>();
                        foreach (System.Data.DataRow dr in _wynik.Rows)
                            {
                            GrupaKosztuNormy encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            encjeList.Add(encja);
                            }
                        encje = encjeList.ToArray();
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
        /// Creates the table. Aktywna defaults to 0 when an insert omits it, and Parametr may not
        /// be null. Id starts at 1, so 0 stays the unsaved marker. If the table exists already, the
        /// method returns false.
        /// </summary>
        static public bool Kreacja(MSSQL SQL)
            {
            try
                {
                Odpowiedz odp = new Odpowiedz();
                if (SQL.Transakcja(new Zapytanie[] { 
                    new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_GrupaKosztuNormy](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Nazwa] [nvarchar](max) NULL,
	                        [Opis] [nvarchar](max) NULL,
	                        [Aktywna] [bit] NOT NULL DEFAULT ((0)),
                            [Parametr] [decimal](16, 4) NOT NULL,
                            [Jm] [nvarchar](max) NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_GrupaKosztuNormy] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]", new SqlParameter[0], false, false)
                }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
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
          
        #region STANDART            
        public override string ToString()
            {
            // With TrybSerwisowy on, the key is shown as well, e.g. Id 7 with Nazwa "A" gives
            // "Id:7 - A"; otherwise only Nazwa is returned. A null bazaProdukcji makes this line
            // throw.
            if (bazaProdukcji.TrybSerwisowy)
                return "Id:" + Id.ToString() + " - " + Nazwa;
            else
                return Nazwa;
            }
        #endregion
                           
    }
}
