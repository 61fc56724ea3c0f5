/*
 * Maps rows of the _produkcjaGT_ParaStanowisk table to objects that link two stations, and saves,
 * loads and creates that table. The static loaders build objects through EncjaZRow, which fills
 * only the station ids. The Stanowisko1 and Stanowisko2 properties load the station itself on
 * first read and keep it cached, using the Buffor when one is set and a Stanowisko.Wczytaj query
 * otherwise. Zapisz picks INSERT or UPDATE by whether Id is still 0, and after an insert it stores
 * the new key so later saves update the same row. Every database method catches exceptions and
 * reports failure as false.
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
    /// One instance per row; the three database handles from the constructor are kept for the lazy
    /// station loads and as the default target of Zapisz.
    /// </summary>
    public class ParaStanowisk
    {
        /// <summary>
        /// Default database for Zapisz when none is passed, and the first handle given to
        /// Stanowisko.Wczytaj; ToString reads its TrybSerwisowy flag, so it must be set before
        /// ToString is called.
        /// </summary>
        protected BazaProdukcji bazaProdukcji;
        /// <summary>
        /// This and bazaKadry are only handed on to Stanowisko.Wczytaj when a station is loaded
        /// without a Buffor; this class makes no other use of them.
        /// </summary>
        protected tordeTo.IBazaERP bazaMagazyn;
        protected tordeTo.IBazaERP bazaKadry;

        /// <summary>
        /// When set, station lookups go to Buffor.GetStanowisko instead of a query; EncjaZRow
        /// leaves it null, so loaders that want a buffer assign it afterwards.
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// The buffer is optional; without it each pair loads its stations with its own queries.
        /// </summary>
        public ParaStanowisk(BazaProdukcji _bazaProdukcji, tordeTo.IBazaERP _bazaMagazyn, tordeTo.IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        public int Id { get; set; }
        public bool Aktywna { get; set; }
        public string Nazwa { get; set; }
        public string Uwagi { get; set; }
        /// <summary>
        /// Only the Stanowisko1 setter and EncjaZRow change this, which keeps it in step with the
        /// cached object; 0 means no station.
        /// </summary>
        public int Stanowisko1_Id { get; private set; }
        /// <summary>
        /// Cache for the Stanowisko1 getter; null means not loaded yet, so a load that yields null
        /// is tried again on the next read.
        /// </summary>
        private Stanowisko stanowisko1 = null;
        public Stanowisko Stanowisko1
        {
            get
            {
                // An id of 0 means no station, so null comes back without any lookup.
                if (Stanowisko1_Id == 0) return null;
                else
                {
                    if (stanowisko1 == null)
                    {
                        // The buffer takes precedence over a direct query; either way the result
                        // is kept in stanowisko1, so later reads reuse it.
                        if (Buffor == null)
                            Stanowisko.Wczytaj(out stanowisko1, bazaProdukcji, bazaMagazyn, bazaKadry, Stanowisko1_Id, false);
                        else
                            stanowisko1 = Buffor.GetStanowisko(Stanowisko1_Id);
                    }
                    return stanowisko1;
                }
            }
            set
            {
                stanowisko1 = value;
                // Setting null clears the id to 0, and setting a station copies its Id, so a
                // station that was never saved (Id 0) also reads back as null through the getter.
                Stanowisko1_Id = value == null ? 0 : value.Id;
            }
        }
        public int Stanowisko2_Id { get; private set; }
        private Stanowisko stanowisko2 = null;
        /// <summary>
        /// Works like Stanowisko1, with its own id and cache.
        /// </summary>
        public Stanowisko Stanowisko2
        {
            get
            {
                if (Stanowisko2_Id == 0) return null;
                else
                {
                    if (stanowisko2 == null)
                    {
                        if (Buffor == null)
                            Stanowisko.Wczytaj(out stanowisko2, bazaProdukcji, bazaMagazyn, bazaKadry, Stanowisko2_Id, false);
                        else
                            stanowisko2 = Buffor.GetStanowisko(Stanowisko2_Id);
                    }
                    return stanowisko2;
                }
            }
            set
            {
                stanowisko2 = value;
                Stanowisko2_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Sprawdza czy obydwa stanowiska są aktywne oraz czy są do nich przypisani pracownicy
        /// </summary>
        public bool AktywneStanowiska
        {
            get
            {
                // The null checks come first so that && short-circuits before Aktywne or Pracownik
                // is read on a missing station; reading the properties also triggers the lazy
                // loads, so this check can cause up to two station lookups.
                if (Stanowisko1 != null && Stanowisko2 != null && Stanowisko1.Aktywne && Stanowisko2.Aktywne && Stanowisko1.Pracownik != null && Stanowisko2.Pracownik != null)
                    return true;
                else return false;
            }
        }

        #region Fabryka

        /// <summary>
        /// Builds an entity from a result row; prefix is put before every column name, so prefix
        /// "ps_" reads "ps_Id". The station ids are set without loading any station, and Buffor
        /// stays null.
        /// </summary>
        private static ParaStanowisk EncjaZRow(System.Data.DataRow dr, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazakadry, string prefix = "")
        {
            return new ParaStanowisk(bazaProdukcji, bazaMagazyn, bazakadry)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Aktywna = dr[prefix + "Aktywna"].NaBoolean2(),
                Nazwa = dr[prefix + "Nazwa"].NaString2(),
                Uwagi = dr[prefix + "Uwagi"].NaString2(),
                Stanowisko1_Id = dr[prefix + "Stanowisko1_Id"].NaInt2(),
                Stanowisko2_Id = dr[prefix + "Stanowisko2_Id"].NaInt2()
            };
        }

        #region Zapis

        /// <summary>
        /// Writes the pair to _bazaProdukcji when it is given, otherwise to the database the entity
        /// was built with; a failed transaction or any exception gives false.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // Id 0 marks an entity that has not been saved and takes the INSERT branch; any other
            // value updates the row with that key.
            if (Id == 0)
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // The station columns are filled through the Stanowisko1 and Stanowisko2
                    // properties, so saving can load the stations; a missing station is written as
                    // NULL, which the nullable columns and foreign keys from Kreacja allow.
                    bool ok = (_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie
                        (
                            @"INSERT INTO _produkcjaGT_ParaStanowisk (
                                    Aktywna
                                    ,Nazwa
                                    ,Uwagi
                                    ,Stanowisko1_Id
                                    ,Stanowisko2_Id
                            ) VALUES (
                                    @Aktywna
                                    ,@Nazwa
                                    ,@Uwagi
                                    ,@Stanowisko1_Id
                                    ,@Stanowisko2_Id
                            )"
                            , new SqlParameter[] {
                              new SqlParameter("@Aktywna", Aktywna)
                            , new SqlParameter("@Nazwa", Nazwa)
                            , new SqlParameter("@Uwagi", Uwagi)
                            , new SqlParameter("@Stanowisko1_Id", Stanowisko1 == null ? (object)DBNull.Value : Stanowisko1.Id)
                            , new SqlParameter("@Stanowisko2_Id", Stanowisko2 == null ? (object)DBNull.Value : Stanowisko2.Id)
                            }
                            , false, true
                        ) }, System.Data.IsolationLevel.Serializable, "Produkcja", odp);
                    if(ok)
                    {
                        // The new identity key comes back in odp.id; storing it makes the next
                        // Zapisz call take the UPDATE branch for this row.
                        Id = odp.id;
                        if (zapis_kaskadowy)
                            return true;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    // Exceptions are swallowed, so the caller sees only false, and a new entity
                    // keeps Id 0.
                    return false;
                }
            }
            else
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // Every column except Id is overwritten from the current values; if no row has
                    // this Id, the statement changes nothing.
                    bool ok = (_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie
                        (
                            @"UPDATE _produkcjaGT_ParaStanowisk 
                                SET Aktywna = @Aktywna
                                    ,Nazwa = @Nazwa
                                    ,Uwagi =  @Uwagi
                                    ,Stanowisko1_Id =  @Stanowisko1_Id
                                    ,Stanowisko2_Id =  @Stanowisko2_Id
                                WHERE Id = @Id"
                            , new SqlParameter[] {
                              new SqlParameter("@Id", Id)
                            , new SqlParameter("@Aktywna", Aktywna)
                            , new SqlParameter("@Nazwa", Nazwa)
                            , new SqlParameter("@Uwagi", Uwagi)
                            , new SqlParameter("@Stanowisko1_Id", Stanowisko1 == null ? (object)DBNull.Value : Stanowisko1.Id)
                            , new SqlParameter("@Stanowisko2_Id", Stanowisko2 == null ? (object)DBNull.Value : Stanowisko2.Id)
                            }
                            , false, false
                        ) }, System.Data.IsolationLevel.Serializable, "Produkcja", odp);
                    if(ok)
                    {
                        if (zapis_kaskadowy)
                            return true;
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
        /// Loads one pair by key; success needs exactly one row, so a missing Id gives false and a
        /// null encja. The returned entity has no Buffor, so its stations are read by direct
        /// queries.
        /// </summary>
        public static bool Wczytaj(out ParaStanowisk encja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (System.Data.DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_ParaStanowisk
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
                        encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);

                        if (wczytywanie_kaskadowe)
                        {
                            return true;
                        }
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
        /// Each entity gets the same buffor, so station reads share it; an empty table gives true
        /// and an empty array, while a failed query or an exception gives false and null.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out ParaStanowisk[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, _Buffor buffor = null)
        {
            try
            {
                using (System.Data.DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_ParaStanowisk", (SqlParameter[])null, 10))
                {
                    // Query: returned no table
                    if (dt == null)
                    {
                        encje = null;
                        return false;
                    }

                    List<ParaStanowisk> lista = new List<ParaStanowisk>();
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        ParaStanowisk encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                        // Set after EncjaZRow because the factory builds entities without a
                        // buffer.
                        encja.Buffor = buffor;
                        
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
        /// <summary>
        /// Returns pairs that hold the given station in either place; each row is matched once, so
        /// a pair holding it in both places appears only once. These entities get no Buffor.
        /// </summary>
        public static bool Wczytaj_WgIdStanowiska(out ParaStanowisk[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int idStanowiska)
        {
            try
            {
                using (System.Data.DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_ParaStanowisk
                        WHERE Stanowisko1_Id = @id OR Stanowisko2_Id = @id"
                    , new SqlParameter[] { new SqlParameter("@id", idStanowiska) }, 10))
                {
                    // Query: returned no table
                    if (dt == null)
                    {
                        encje = null;
                        return false;
                    }

                    List<ParaStanowisk> lista = new List<ParaStanowisk>();
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        ParaStanowisk encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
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

        /// <summary>
        /// dostaje id brygady 
        /// wyszukuje wszystkie pary stanowisk, których pierwsze stanowisko należy do danej brygady 
        /// </summary>
        public static bool Wczytaj_WgIdBrygady(out ParaStanowisk[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int idBrygady,_Buffor buffor=null)
        {
            try
            {
                // The WHERE on s1.Ojciec_Id drops pairs with no matching first station, because a
                // comparison with the NULL from the outer join is never true; the owner of the
                // second station is not checked.
                using (System.Data.DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT ps.*
                        FROM _produkcjaGT_ParaStanowisk ps
                        LEFT OUTER JOIN _produkcjaGT_Stanowisko s1 ON s1.Id = ps.Stanowisko1_Id
                        WHERE s1.Ojciec_Id = @id"
                    , new SqlParameter[] { new SqlParameter("@id", idBrygady) }, 10))
                {
                    // Query: returned no table
                    if (dt == null)
                    {
                        encje = null;
                        return false;
                    }

                    List<ParaStanowisk> lista = new List<ParaStanowisk>();
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        ParaStanowisk encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                        encja.Buffor = buffor;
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
        /// Creates the table with an identity key and two nullable foreign keys to
        /// _produkcjaGT_Stanowisko, so that table must exist first, or the ALTER statements fail
        /// and false is returned; running it when the table already exists also gives false.
        /// </summary>
        public static bool Kreacja(adBaza.MSSQL SQL)
        {
            try
            {
                adBaza.Odpowiedz odp = new adBaza.Odpowiedz();
                if (SQL.Transakcja(new adBaza.Zapytanie[] { new adBaza.Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_ParaStanowisk](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Aktywna] [bit] NOT NULL,
	                        [Nazwa] [nvarchar](max) NULL,
	                        [Uwagi] [nvarchar](max) NULL,
	                        [Stanowisko1_Id] [int] NULL,
	                        [Stanowisko2_Id] [int] NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_ParaStanowisk] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_ParaStanowisk]  WITH CHECK ADD  CONSTRAINT [FK_dbo.ParaStanowisk_dbo.Stanowisko_Stanowisko1_Id] FOREIGN KEY([Stanowisko1_Id])
                        REFERENCES [dbo].[_produkcjaGT_Stanowisko] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_ParaStanowisk] CHECK CONSTRAINT [FK_dbo.ParaStanowisk_dbo.Stanowisko_Stanowisko1_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_ParaStanowisk]  WITH CHECK ADD  CONSTRAINT [FK_dbo.ParaStanowisk_dbo.Stanowisko_Stanowisko2_Id] FOREIGN KEY([Stanowisko2_Id])
                        REFERENCES [dbo].[_produkcjaGT_Stanowisko] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_ParaStanowisk] CHECK CONSTRAINT [FK_dbo.ParaStanowisk_dbo.Stanowisko_Stanowisko2_Id]", new SqlParameter[0], false, false) }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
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
        /// <summary>
        /// The Id prefix appears only in service mode, so Id 7 and Nazwa "Para A" give "Id:7 - Para
        /// A"; outside service mode only Nazwa is returned, which may be null.
        /// </summary>
        public override string ToString()
        {
            if (!bazaProdukcji.TrybSerwisowy)
                return Nazwa;
            else
                return "Id:" + Id + " - " + Nazwa;
        }
    }
}
