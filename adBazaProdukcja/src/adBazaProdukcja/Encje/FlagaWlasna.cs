/*
 * Maps rows of the _produkcjaGT_FlagaWlasna table to FlagaWlasna objects and writes them back. The
 * static loaders query the production database and turn each row into an object through EncjaZRow.
 * They hand the same database references to every object they create, so a loaded object can later
 * call Zapisz without arguments. Zapisz inserts while Id is 0 and updates otherwise, and after an
 * insert it keeps the new key, so repeated saves hit one row. Kreacja creates the table. Each
 * database method catches any exception and answers false, with a null out value for the loaders.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using adBaza;
using tordeTo;
using adWspolne;

namespace adBazaProdukcja.Encje
{
    public class FlagaWlasna
    {
        /// <summary>
        /// Default database for Zapisz when none is passed. It is filled by the constructor, and
        /// for loaded objects by the loader's own argument through EncjaZRow.
        /// </summary>
        BazaProdukcji bazaProdukcji = null;
        /// <summary>
        /// ERP database reference stored with the object; the loaders pass on the one they were
        /// given.
        /// </summary>
        IBazaERP bazaMagazyn = null;
                                           //                        Id  Typ Ksztalt KolorKsztaltu Znak KolorZnaku Opis Aktywna Domyslna  Opcja1 Opcja2 Opcja3                        
        public _Buffor Buffor { get; set; }
        /// <summary>
        /// Every argument may be omitted. An object built without a production database can still
        /// be saved by passing one to Zapisz. If neither is set, the null reference throws inside
        /// Zapisz's try block and the save returns false.
        /// </summary>
        public FlagaWlasna(BazaProdukcji _bazaProdukcji = null, IBazaERP _bazaMagazyn = null, _Buffor _buffor = null)
        {
             // Only the constructor sets Buffor from an argument. EncjaZRow does not pass one, so
             // objects from the loaders start with a null Buffor.
             Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
        }                 
                                               // Id  Typ Ksztalt KolorKsztaltu Znak KolorZnaku Opis Aktywna Domyslna  Opcja1 Opcja2 Opcja3
        public int Id { get; set; }
        /// <summary>
        /// Typ and the other enum properties are stored as int columns and cast back on load, so
        /// the numeric values of these enums must not change once rows exist.
        /// </summary>
        public TypObiektuEncji Typ { get; set; }
        public KsztaltFlagi Ksztalt { get; set; }
        public KolorFlagi KolorKsztaltu { get; set; }
        /// <summary>
        /// Znak and Opis may be null; Zapisz sends DBNull for them, and Kreacja creates both
        /// columns as nullable.
        /// </summary>
        public string Znak { get; set; }
        public KolorFlagi KolorZnaku { get; set; }
        public string Opis { get; set; }
        public bool Aktywna { get; set; }
        public bool Domyslna { get; set; }
        public OpcjeFlagi Opcja1 { get; set; }
        public OpcjeFlagi2 Opcja2 { get; set; }
        public OpcjeFlagi3 Opcja3 { get; set; }

        /// <summary>
        /// Turns one result row into an object, reading each column by name and casting each int to
        /// its enum. A prefix lets it read a joined result, e.g. prefix "F_" reads F_Id and F_Opis;
        /// every caller in this class keeps the default and reads plain names. Conversions go
        /// through the NaInt2, NaString2 and NaBoolean2 extensions.
        /// </summary>
        static private FlagaWlasna EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, string prefix = "")
        {
            return new FlagaWlasna(bazaProdukcji, bazaMagazyn)
            {                                                                                                                               // Id  Typ Ksztalt KolorKsztaltu Znak KolorZnaku Opis Aktywna Domyslna  Opcja1 Opcja2 Opcja3
                Id = dr[prefix + "Id"].NaInt2(),
                Typ = (TypObiektuEncji)(dr[prefix + "Typ"].NaInt2()),
                Ksztalt = (KsztaltFlagi)(dr[prefix + "Ksztalt"].NaInt2()),
                KolorKsztaltu = (KolorFlagi)(dr[prefix + "KolorKsztaltu"].NaInt2()),
                Znak = dr[prefix + "Znak"].NaString2(),
                KolorZnaku = (KolorFlagi)(dr[prefix + "KolorZnaku"].NaInt2()),
                Opis = dr[prefix + "Opis"].NaString2(),
                Aktywna = dr[prefix + "Aktywna"].NaBoolean2(),
                Domyslna = dr[prefix + "Domyslna"].NaBoolean2(),
                Opcja1 = (OpcjeFlagi)(dr[prefix + "Opcja1"].NaInt2()),
                Opcja2 = (OpcjeFlagi2)(dr[prefix + "Opcja2"].NaInt2()),
                Opcja3 = (OpcjeFlagi3)(dr[prefix + "Opcja3"].NaInt2())                
            };
        }
        /// <summary>
        /// Zapisuje obiekt klasy FlagaWlasna do bazy
        /// </summary>
        /// <param name="_bazaProdukcji">Jeśli == null zapisuje wykorzystując bazę z którą obiekt został utworzony. W przeciwynm wypadku wykorzystuje podaną bazę danych</param>
        /// <returns></returns>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
            {
            // Id 0 marks an object that has no row yet, so it is inserted; any other Id updates
            // the row with that key. Example: a new flag with Id 0 is inserted and receives, say,
            // Id 12, and the next Zapisz on it runs the UPDATE for row 12.
            if (this.Id == 0)
                {
                try
                    {
                    Odpowiedz odp = new Odpowiedz();
                    // The database passed in wins over the one given at construction. The single
                    // statement runs in a Serializable transaction. The insert passes true as the
                    // last Zapytanie argument and then reads odp.id, while the update passes false
                    // and reads nothing from odp.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { 
                                                                          new Zapytanie(@"INSERT INTO _produkcjaGT_FlagaWlasna (
                                    Typ
                                    ,Ksztalt
                                    ,KolorKsztaltu
                                    ,Znak
                                    ,KolorZnaku
                                    ,Opis
                                    ,Aktywna
                                    ,Domyslna
                                    ,Opcja1
                                    ,Opcja2
                                    ,Opcja3
                            ) VALUES (
                                    @Typ
                                    ,@Ksztalt
                                    ,@KolorKsztaltu
                                    ,@Znak
                                    ,@KolorZnaku
                                    ,@Opis
                                    ,@Aktywna
                                    ,@Domyslna
                                    ,@Opcja1
                                    ,@Opcja2
                                    ,@Opcja3
                            )", new SqlParameter[] { new SqlParameter("@Typ", (int)Typ)
                               , new SqlParameter("@Ksztalt", (int)Ksztalt)
                               , new SqlParameter("@KolorKsztaltu", (int)KolorKsztaltu)
                               , new SqlParameter("@Znak", (object)Znak ?? DBNull.Value)
                               , new SqlParameter("@KolorZnaku", (int)KolorZnaku)
                               , new SqlParameter("@Opis", (object)Opis ?? DBNull.Value)
                               , new SqlParameter("@Aktywna", Aktywna)
                               , new SqlParameter("@Domyslna", Domyslna)
                               , new SqlParameter("@Opcja1", (int)Opcja1)
                               , new SqlParameter("@Opcja2", (int)Opcja2)
                               , new SqlParameter("@Opcja3", (int)Opcja3) }, false, true)
                }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                        {
                        // Copies the key reported through odp into Id, which moves every later
                        // Zapisz on this object to the UPDATE branch.
                        Id = odp.id;
                        if (zapis_kaskadowy)
                            {
                            
                            return true;
                            }
                        else
                            {
                            
                            return true;
                            }

                        }
                    else
                        return false;
                    }
                catch
                    {
                    // Any exception, including one from a missing database, ends as false. Id
                    // stays 0 because it is set only after a successful transaction.
                    return false;
                    }
                }
            else
                {
                try
                    {
                    Odpowiedz odp = new Odpowiedz();
                    // Writes every column of the row whose Id matches, so the object's current
                    // values replace all stored ones. The outcome is what Transakcja reports; the
                    // number of rows changed is not checked here.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { 
                                                                          new Zapytanie(@"UPDATE _produkcjaGT_FlagaWlasna 
                                SET Typ = @Typ
                                    ,Ksztalt = @Ksztalt
                                    ,KolorKsztaltu = @KolorKsztaltu
                                    ,Znak = @Znak
                                    ,KolorZnaku = @KolorZnaku
                                    ,Opis = @Opis
                                    ,Aktywna = @Aktywna
                                    ,Domyslna = @Domyslna
                                    ,Opcja1 = @Opcja1
                                    ,Opcja2 = @Opcja2
                                    ,Opcja3 = @Opcja3
                                WHERE Id = @Id", new SqlParameter[] { new SqlParameter("@Id", Id)
                               , new SqlParameter("@Typ", (int)Typ)
                               , new SqlParameter("@Ksztalt", (int)Ksztalt)
                               , new SqlParameter("@KolorKsztaltu", (int)KolorKsztaltu)
                               , new SqlParameter("@Znak", (object)Znak ?? DBNull.Value)
                               , new SqlParameter("@KolorZnaku", (int)KolorZnaku)
                               , new SqlParameter("@Opis", (object)Opis ?? DBNull.Value)
                               , new SqlParameter("@Aktywna", Aktywna)
                               , new SqlParameter("@Domyslna", Domyslna)
                               , new SqlParameter("@Opcja1", (int)Opcja1)
                               , new SqlParameter("@Opcja2", (int)Opcja2)
                               , new SqlParameter("@Opcja3", (int)Opcja3) }, false, false)
                }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                        
                        {
                        
                        if (zapis_kaskadowy)
                            {
                            return true;
                            }
                        else
                            {
                            return true;
                            }

                        }
                    else
                        return false;
                    }
                catch
                    {
                    // Failures are swallowed here too, and the object's values are left as they
                    // were.
                    return false;
                    }
                }
            }

        /// <summary>
        /// Loads one flag by key. It succeeds only when exactly one row comes back. A missing key,
        /// a null table from Zapytanie or any exception sets encja to null and returns false.
        /// </summary>
        static public bool Wczytaj(out FlagaWlasna encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, int id, bool wczytywanie_kaskadowe = false)
            {
            try
                {
                // The using block disposes the DataTable after the object has been built from it;
                // EncjaZRow copies the values, so the object keeps no reference to the row.
                using (System.Data.DataTable _wynik = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_FlagaWlasna
                        WHERE Id = @id", new SqlParameter[] { 
                                   new SqlParameter("@id", id) 
                            }, 
                            10))
                    {
                    if(_wynik != null)
                        {
                        // Id is the identity primary key, so the count is 1 when the key exists
                        // and 0 when it does not.
                        if (_wynik.Rows.Count == 1)
                            {
                            encja = EncjaZRow(_wynik.Rows[0], bazaProdukcji, bazaMagazyn);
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
        /// Reads every row with no filter or ORDER BY, so the array follows whatever order the
        /// server returns. An empty table gives an empty array and true, unlike Wczytaj, which
        /// fails on zero rows.
        /// </summary>
        static public bool Wczytaj_Wszystkie(out FlagaWlasna[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn)
            {
            try
                {
                using (System.Data.DataTable _wynik = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_FlagaWlasna",(SqlParameter[])null, 
                            10))
                    {
                    if(_wynik != null)
                        {
                        List<FlagaWlasna> encjeList = new List<FlagaWlasna>();
                        foreach (System.Data.DataRow dr in _wynik.Rows)
                            {
                            FlagaWlasna encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn);
                            encjeList.Add(encja);
                            }
                        encje = encjeList.ToArray();
                        return true;
                        }
                    else
                        {
                        // Only a null table counts as failure here, not an empty one.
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
        /// Works like Wczytaj_Wszystkie but is limited to rows of one Typ. A type with no flags
        /// gives an empty array and true.
        /// </summary>
        static public bool Wczytaj_WgTyp(out FlagaWlasna[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, TypObiektuEncji typ)
            {
            try
                {
                using (System.Data.DataTable _wynik = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_FlagaWlasna
                        WHERE Typ = @Typ", new System.Data.SqlClient.SqlParameter[] { new SqlParameter("@Typ", (int)typ) }, 
                            10))
                    {
                    if(_wynik != null)
                        {
                        List<FlagaWlasna> encjeList = new List<FlagaWlasna>();
                        foreach (System.Data.DataRow dr in _wynik.Rows)
                            {
                            FlagaWlasna encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn);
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
        /// Creates the table through the given connection in a Serializable transaction. Id is
        /// IDENTITY(1,1), so keys start at 1 and 0 stays free as the unsaved marker that Zapisz
        /// tests. If the table already exists, CREATE TABLE fails, and the method returns false
        /// either from Transakcja's answer or from the catch.
        /// </summary>
        static public bool Kreacja(MSSQL SQL)
            {
            try
                {
                Odpowiedz odp = new Odpowiedz();
                if (SQL.Transakcja(new Zapytanie[] { 
                    new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_FlagaWlasna](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Typ] [int] NOT NULL,
                            [Ksztalt] [int] NOT NULL,
                            [KolorKsztaltu] [int] NOT NULL,
                            [Znak] [nvarchar](max) NULL,
                            [KolorZnaku] [int] NOT NULL,
                            [Opis] [nvarchar](max) NULL,
                            [Aktywna] [bit] NOT NULL,
                            [Domyslna] [bit] NOT NULL,
                            CONSTRAINT [PK_dbo._produkcjaGT_FlagaWlasna] PRIMARY KEY CLUSTERED 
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
            // Opis may be null, so a flag without a description yields a null string here.
            return Opis;
            }
        #endregion
                           
    }
}
