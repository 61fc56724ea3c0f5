/*
 * Maps rows of the table _produkcjaGT_StanMagazynowyStanowiska to objects and back. Each row holds
 * a station's stock of one goods item: station id, goods id, quantity and delivery code. The
 * static loaders run a SELECT and turn every returned row into an entity through EncjaZRow; most
 * of them report a null table or any exception as false with a null result. Zapisz inserts while
 * Id is 0 and keeps the new key, and updates by Id after that. The related station and ERP goods
 * are loaded lazily on first read, from the shared _Buffor when one is set, else straight from the
 * databases. Kreacja creates the table itself.
 */
using adWspolne;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using adBaza;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// One station stock row; the object keeps its database handles so that it can later save
    /// itself and load what it refers to.
    /// </summary>
    public class StanMagazynowyStanowiska
    {
        
        #region FK
        private BazaProdukcji bazaProdukcji;
        /// <summary>
        /// ERP database handles. They are passed on when the station is loaded, and bazaMagazyn is
        /// queried for the goods when there is no buffer.
        /// </summary>
        private tordeTo.IBazaERP bazaMagazyn;
        private tordeTo.IBazaERP bazaKadry;
            
            
        /// <summary>
        /// When set, the Stanowisko and Towar getters take their objects from this buffer instead
        /// of querying. EncjaZRow leaves it null, and WczytajStanyStanowiska copies it from the
        /// station.
        /// </summary>
        public _Buffor Buffor { get; set; }
        #endregion
        #region Konstruktory
		public StanMagazynowyStanowiska(BazaProdukcji _bazaProdukcji, tordeTo.IBazaERP _bazaMagazyn, tordeTo.IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
	        bazaKadry =  _bazaKadry;
        }
        #endregion
        
        #region Pola
        public int Id { get; set; }			
        /// <summary>
        /// It is changed only inside this class: by the Stanowisko setter or when a row is mapped.
        /// 0 means no station and is saved as NULL.
        /// </summary>
        public int Stanowisko_Id { get; private set; }		
        private adBazaProdukcja.Encje.Stanowisko stanowisko;
        public adBazaProdukcja.Encje.Stanowisko Stanowisko
        {
            get
            {
                // An id of 0 gives null without any query.
                if (Stanowisko_Id == 0) return null;
                else
                {
                    // The loaded station is cached in the field, so later reads return the same
                    // object without querying again.
                    if (stanowisko == null)
                        if (Buffor == null) adBazaProdukcja.Encje.Stanowisko.Wczytaj(out stanowisko, bazaProdukcji, bazaMagazyn, bazaKadry, Stanowisko_Id, false);
                        else stanowisko = Buffor.GetStanowisko(Stanowisko_Id);
                    return stanowisko;
                }
            }
            set
            {
                // The id is kept in step with the object; assigning null sets the id to 0.
                stanowisko = value;
                Stanowisko_Id = value == null ? 0 : value.Id;
            }
        }	
        public int Id_tw { get; set; }		
        // Other name the callers use for Id_tw (the Subiekt goods id).
        public int SubiektTowarId => Id_tw;
        /// <summary>
        /// A second read-only name for Id_tw.
        /// </summary>
        public int Towar_Id => Id_tw;
        /// <summary>
        /// Filled by the first read of Towar. It is not cleared when Id_tw changes, so after
        /// changing Id_tw, Towar still returns the goods of the old id.
        /// </summary>
        private tordeTo.Encje.ITowarERP towar;
        /// <summary>
        /// The ERP goods of Id_tw, from the buffer when there is one (so that it is the same object
        /// the buffer gives everyone else), else read once.
        /// </summary>
        public tordeTo.Encje.ITowarERP Towar
        {
            get
            {
                // Id_tw of 0 gives null without a query. The message from PobierzTowar is read
                // into a local and dropped.
                if (towar == null && Id_tw != 0)
                    if (Buffor == null) bazaMagazyn.Towary.PobierzTowar(out towar, out string komunikat, Id_tw);
                    else towar = Buffor.GetTowarGT(Id_tw);
                return towar;
            }
        }
        /// <summary>
        /// Stored in a decimal(16,4) column, so values with more than four decimal places are
        /// rounded by the database on save.
        /// </summary>
        public decimal Ilosc { get; set; }		
        /// <summary>
        /// The stock a demand is worked out from, and the part of it already settled: the station's
        /// quantity is kept net of what was settled, so that part is 0.
        /// </summary>
        public decimal ZapotrzebowanieWylicz => Ilosc;
        public decimal ZapotrzebowanieWylicz_salda => 0m;
        /// <summary>
        /// A null value is saved as NULL.
        /// </summary>
        public string KodDostawy { get; set; }		//nvarchar(max)

        #endregion
        
        #region Metody
        /// <summary>
        /// Builds an entity from one row without a buffer. The prefix allows reading aliased
        /// columns from a joined query; for example, with prefix "s_" the id is read from column
        /// "s_Id".
        /// </summary>
        public static StanMagazynowyStanowiska EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, string prefix = "")
        {
            return new StanMagazynowyStanowiska(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Stanowisko_Id = dr[prefix + "Stanowisko_Id"].NaInt2(),
                Id_tw = dr[prefix + "Id_tw"].NaInt2(),
                Ilosc = dr[prefix + "Ilosc"].NaDecimal2(),
                KodDostawy = dr[prefix + "KodDostawy"].NaString2(),
            };
        }
        /// <summary>
        /// Inserts when Id is 0 and updates otherwise, in a serializable transaction on
        /// _bazaProdukcji when given, else on the database the entity was built with. Any failure
        /// or exception returns false.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // Id 0 means the row has not been stored yet.
            if (Id == 0)
            {
                try
                {
                    // The transaction writes its result into odp; after a successful insert,
                    // odp.id is taken as the new key.
                    Odpowiedz odp = new Odpowiedz();
                    // Reading Stanowisko here may load the station only to take its Id. If it
                    // cannot be found, the stored Stanowisko_Id is used instead, and an id of 0
                    // goes in as NULL.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] { 
                        new Zapytanie(@"INSERT INTO _produkcjaGT_StanMagazynowyStanowiska (
                                    Stanowisko_Id
                                    ,Id_tw
                                    ,Ilosc
                                    ,KodDostawy
                            ) VALUES (
                                    @Stanowisko_Id
                                    ,@Id_tw
                                    ,@Ilosc
                                    ,@KodDostawy
                            )", new SqlParameter[]{ 
                new SqlParameter("@Stanowisko_Id", Stanowisko == null ? (Stanowisko_Id == 0 ? DBNull.Value : (object)Stanowisko_Id) : (object)Stanowisko.Id),
                new SqlParameter("@Id_tw", Id_tw),
                new SqlParameter("@Ilosc", Ilosc),
                new SqlParameter("@KodDostawy", KodDostawy == null ? DBNull.Value : (object)KodDostawy)}, false, true)
                    }, IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // Id is set only on success, so after a failed insert Id stays 0 and the
                        // next Zapisz tries the insert again.
                        Id = odp.id;

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch { return false; }
            }
            else
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // Overwrites all four columns of the row with this Id, with the same station
                    // fallback as the insert.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] { 
                        new Zapytanie(@"UPDATE _produkcjaGT_StanMagazynowyStanowiska 
                                SET Stanowisko_Id = @Stanowisko_Id
                                    ,Id_tw = @Id_tw
                                    ,Ilosc =  @Ilosc
                                    ,KodDostawy = @KodDostawy
                                WHERE Id = @Id", new SqlParameter[]{ 
                        new SqlParameter("@Id", Id),
                new SqlParameter("@Stanowisko_Id", Stanowisko == null ? (Stanowisko_Id == 0 ? DBNull.Value : (object)Stanowisko_Id) : (object)Stanowisko.Id),
                new SqlParameter("@Id_tw", Id_tw),
                new SqlParameter("@Ilosc", Ilosc),
                new SqlParameter("@KodDostawy", KodDostawy == null ? DBNull.Value : (object)KodDostawy)}, false, false)
                    }, IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch { return false; }
            }
        }
        /// <summary>
        /// Succeeds only when exactly one row matches the id; no row, a null table or an exception
        /// gives false with a null entity.
        /// </summary>
        public static bool Wczytaj(out StanMagazynowyStanowiska encja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (DataTable rt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_StanMagazynowyStanowiska
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    if (rt != null)
                    {
                        if (rt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(rt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry, "");

                            return true;
                        }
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
            catch { encja = null; return false; }
        }
        /// <summary>
        /// An empty table still succeeds, giving an empty array.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out StanMagazynowyStanowiska[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable rt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_StanMagazynowyStanowiska", (SqlParameter[])null, 10))
                {
                    if (rt != null)
                    {
                        List<StanMagazynowyStanowiska> eList = new List<StanMagazynowyStanowiska>();
                        foreach (DataRow dr in rt.Rows)
                        {
                            StanMagazynowyStanowiska encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            eList.Add(encja);
                        }
                        encje = eList.ToArray();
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
        /// The entities get no buffer and no station object, so each reads its Stanowisko and Towar
        /// on its own, unlike WczytajStanyStanowiska.
        /// </summary>
        public static bool Wczytaj_WgStanowiska(out StanMagazynowyStanowiska[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int stanowisko_id)
        {
            try
            {
                using (DataTable rt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_StanMagazynowyStanowiska
                        WHERE Stanowisko_Id = @stanowisko_id", new SqlParameter("@stanowisko_id", stanowisko_id), 5))
                {
                    if (rt != null)
                    {
                        List<StanMagazynowyStanowiska> eList = new List<StanMagazynowyStanowiska>();
                        foreach (DataRow dr in rt.Rows)
                        {
                            StanMagazynowyStanowiska encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            eList.Add(encja);
                        }
                        encje = eList.ToArray();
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
        /// Replaces stanowisko.StanyMagazynowe with a new list of its rows and links each entity
        /// back to this station and its buffer, so later getters need no query. A null table
        /// returns false and leaves the old list in place. An exception, including a null station,
        /// is caught as false, possibly after the list was already replaced and partly filled.
        /// </summary>
        public static bool WczytajStanyStanowiska(BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, Stanowisko stanowisko)
        {
            try
            {
                using (DataTable rt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_StanMagazynowyStanowiska
                        WHERE Stanowisko_Id = @stanowisko_id", new SqlParameter("@stanowisko_id", stanowisko.Id), 5))
                {
                    if (rt != null)
                    {
                        stanowisko.StanyMagazynowe = new List<StanMagazynowyStanowiska>();
                        foreach (DataRow dr in rt.Rows)
                        {
                            StanMagazynowyStanowiska encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            stanowisko.StanyMagazynowe.Add(encja);
                            // Set after the Add, straight into the private cache, so the
                            // Stanowisko getter returns this same object.
                            encja.stanowisko = stanowisko;
                            encja.Buffor = stanowisko.Buffor;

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
        /// Null or empty ids give an empty array and true without a query. Otherwise the ids are
        /// queried in parts from Pagination(10000), and one failed part makes the whole call fail
        /// with null. Duplicates are removed only within a part, so an id repeated in two parts
        /// returns its rows twice.
        /// </summary>
        public static bool Wczytaj_WgStanowiskaIdsTw(out StanMagazynowyStanowiska[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int stanowisko_id, int[] ids_tw)
        {
            if (ids_tw == null || ids_tw.Count() == 0)
            {
                encje = new StanMagazynowyStanowiska[] { }; return true;
            }
            else
            {
                List<StanMagazynowyStanowiska> el = new List<StanMagazynowyStanowiska>();
                foreach (int[] ids_twPart in ids_tw.Pagination(10000))
                {
                    StanMagazynowyStanowiska[] elPart;
                    if (!Wczytaj_WgStanowiskaIdsTwPart(out elPart, bazaProdukcji, bazaMagazyn, bazaKadry, stanowisko_id, ids_twPart)) { encje = null; return false; }
                    else el.AddRange(elPart);
                }
                encje = el.ToArray();
                return true;
            }
        }
        /// <summary>
        /// The ids are written into the IN list as integer text, with duplicates removed, while the
        /// station id goes in as a parameter. An empty part returns early because an empty IN () is
        /// not valid SQL.
        /// </summary>
        private static bool Wczytaj_WgStanowiskaIdsTwPart(out StanMagazynowyStanowiska[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int stanowisko_id, int[] ids_tw)
        {
            try
            {
                if (ids_tw.Count() == 0)
                {
                    encje = new StanMagazynowyStanowiska[] { }; return true;
                }
                else using (DataTable rt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_StanMagazynowyStanowiska
                        WHERE Stanowisko_Id = @stanowisko_id AND Id_tw IN (" + string.Join(", ", ids_tw.Distinct().Select(i => i.ToString()).ToArray()) + ")", new SqlParameter("@stanowisko_id", stanowisko_id), 5))
                {
                    if (rt != null)
                    {
                        List<StanMagazynowyStanowiska> eList = new List<StanMagazynowyStanowiska>();
                        foreach (DataRow dr in rt.Rows)
                        {
                            StanMagazynowyStanowiska encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            eList.Add(encja);
                        }
                        encje = eList.ToArray();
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
        #endregion
        
        #region Metody statyczne
        /// <summary>
        /// Creates the table with an identity key and a nullable Stanowisko_Id that has a checked
        /// foreign key to _produkcjaGT_Stanowisko, so that table has to exist first. Any error, for
        /// example the table already existing, returns false.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();
                if (SQL.Transakcja(new Zapytanie[] { 
                    new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_StanMagazynowyStanowiska](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Stanowisko_Id] [int] NULL,
	                        [Id_tw] [int] NOT NULL,
	                        [Ilosc] [decimal](16, 4) NOT NULL,
                            [KodDostawy] [nvarchar](max) NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_StanMagazynowyStanowiska] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_StanMagazynowyStanowiska]  WITH CHECK ADD  CONSTRAINT [FK_dbo.StanMagazynowyStanowiska_dbo.Stanowisko_Stanowisko_Id] FOREIGN KEY([Stanowisko_Id])
                        REFERENCES [dbo].[_produkcjaGT_Stanowisko] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_StanMagazynowyStanowiska] CHECK CONSTRAINT [FK_dbo.StanMagazynowyStanowiska_dbo.Stanowisko_Stanowisko_Id]", new SqlParameter[0], false, false)
                }, IsolationLevel.Serializable, "Produkcja", odp))
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch { return false; }
        }
        #endregion

        /// <summary>
        /// The inherited ToString gives the full type name, so an entity with Id 5 prints "Id:5 -
        /// adBazaProdukcja.Encje.StanMagazynowyStanowiska".
        /// </summary>
        public override string ToString()
        {
            return "Id:" + Id.ToString() + " - " + base.ToString();
        }
    }
}
