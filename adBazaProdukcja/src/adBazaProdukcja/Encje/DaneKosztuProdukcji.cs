/*
 * Maps rows of the _produkcjaGT_DaneKosztuProdukcji table to cost entries and back. Wczytaj reads
 * rows by Id and WczytajKosztyProdukcji reads them for one Produkcja, both building objects
 * through EncjaZRow. Zapisz inserts when Id is 0 and updates otherwise, Usun deletes by Id, and
 * Kreacja creates the table. Each object holds only the Produkcja, Grupa and Towar keys until a
 * navigation property is read. It then loads the linked object from the shared _Buffor when one is
 * set, or otherwise straight from the databases given to the constructor.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Data.SqlClient;

using adBaza;
using adWspolne;

using tordeTo;
using tordeTo.Encje;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Dane Kosztu Produkcji
    /// </summary>
    public class DaneKosztuProdukcji
    {
        /// <summary>
        /// Production database used for the lazy loads of Produkcja and Grupa, and for saving
        /// unless Zapisz is given another one.
        /// </summary>
        BazaProdukcji bazaProdukcji;
        /// <summary>
        /// Passed on to the loads of Produkcja and Grupa; its Towary member also supplies TowarGT
        /// when no Buffor is set.
        /// </summary>
        IBazaERP bazaMagazyn;
        /// <summary>
        /// Only passed on to the loads of Produkcja and Grupa.
        /// </summary>
        IBazaERP bazaKadry;

        #region Pola wewnetrzne
        /// <summary>
        /// Backing fields for the lazy properties, where null means not loaded yet, so a load that
        /// yields null is tried again on the next read.
        /// </summary>
        Produkcja produkcja;
        GrupaKosztuNormy grupa;
        ITowarERP towarGT;
        #endregion
        #region BUFFOR
        /// <summary>
        /// When set, the lazy properties take linked objects from this shared cache instead of
        /// querying. EncjaZRow leaves it null, and WczytajKosztyProdukcji copies it from the owning
        /// Produkcja.
        /// </summary>
        public _Buffor Buffor { get; set; }
        #endregion

        #region DaneKosztuProdukcji

        /// <summary>
        /// Dane Kosztu Produkcji
        /// Konstruktor
        /// </summary>
        public DaneKosztuProdukcji(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            this.bazaProdukcji = _bazaProdukcji;
            this.bazaMagazyn = _bazaMagazyn;
            this.bazaKadry = _bazaKadry;
        }
        #endregion
        #region Właściwości/Pola

        /// <summary>
        /// Identity key: 0 marks an object not yet stored, which makes Zapisz insert and then fill
        /// this from the new row.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The private setter keeps this key in step with the Produkcja setter; inside the class
        /// only EncjaZRow writes it directly.
        /// </summary>
        public int Produkcja_Id { get; private set; }
        public Produkcja Produkcja
        {
            get
            {
                // A key of 0 means no link, so neither the cache nor the database is asked.
                if (this.Produkcja_Id == 0)
                    return null;
                if (this.produkcja == null)
                {
                    // Without a Buffor the Produkcja is read from the database with cascading
                    // loading turned off; with one, the cache is asked for it by key.
                    if (this.Buffor == null)
                        Encje.Produkcja.Wczytaj(out this.produkcja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this.Produkcja_Id, false);
                    else
                        this.produkcja = this.Buffor.GetProdukcja(this.Produkcja_Id);
                }
                return this.produkcja;
            }
            set
            {
                this.produkcja = value;
                // Setting null clears the key to 0, which Zapisz writes as NULL.
                this.Produkcja_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Kept in step with Grupa by its setter, the same way as Produkcja_Id.
        /// </summary>
        public int Grupa_Id { get; private set; }
        public GrupaKosztuNormy Grupa
        {
            get
            {
                if (this.Grupa_Id == 0)
                    return null;
                if (this.grupa == null)
                {
                    // Same load order as Produkcja: a database read without cascade when there is
                    // no Buffor, and a cache lookup otherwise.
                    if (this.Buffor == null)
                        GrupaKosztuNormy.Wczytaj(out this.grupa, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this.Grupa_Id, false);
                    else
                        this.grupa = this.Buffor.GetGrupaKosztuNormy(this.Grupa_Id);
                }
                return this.grupa;
            }
            set
            {
                this.grupa = value;
                this.Grupa_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Unlike the other two keys, this setter is public. Changing it directly does not clear an
        /// already loaded towarGT, so TowarGT keeps returning the earlier object.
        /// </summary>
        public int Towar_Id { get; set; }

        public tordeTo.Encje.ITowarERP TowarGT
        {
            get
            {
                // A load happens only on a read with a non-zero key; a 0 key returns null without
                // touching any database.
                if (this.towarGT == null)
                {
                    if (this.Towar_Id != 0)
                    {
                        if (this.Buffor == null)
                        {
                            string err;
                            // The goods record comes from the warehouse database. The error text
                            // is discarded, and whatever PobierzTowar puts in towarGT is kept and
                            // returned.
                            this.bazaMagazyn.Towary.PobierzTowar(out this.towarGT, out err, this.Towar_Id);
                        }
                        else
                            this.towarGT = this.Buffor.GetTowarGT(this.Towar_Id);
                        return this.towarGT;
                    }
                    return null;
                }
                return this.towarGT;
            }
            set
            {
                this.towarGT = value;
                this.Towar_Id = value == null ? 0 : value.Id;
            }
        }


        /// <summary>
        /// Mnoznik and Wartosc go into decimal(16,4) columns, so SQL Server keeps four decimal
        /// places on save; for example, 1.23456 comes back as 1.2346.
        /// </summary>
        public decimal Mnoznik { get; set; }
        /// <summary>
        /// Saved as its int value and read back by casting that int, so a stored number with no
        /// matching member still loads without error.
        /// </summary>
        public RodzajKosztuNormy Rodzaj { get; set; }
        public decimal Wartosc { get; set; }
        public string Uwagi { get; set; }
        public string Nazwa { get; set; }
        #endregion

        #region Funkcje
        #region static

        /// <summary>
        /// Rekord do encji
        /// </summary>
        /// <param name="dr">Rekord bazy z pobranymi danymi</param>
        /// <param name="bazaProdukcji">Baza Produkcji</param>
        /// <param name="bazaMagazyn">Baza Magazynu</param>
        /// <param name="bazaKadry">Baza Kadry</param>
        /// <param name="prefix">Prefiks nazw kolumn</param>
        /// <returns></returns>
        public static DaneKosztuProdukcji EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            // The prefix goes before every column name, so rows with aliased columns can be read;
            // with prefix "k_" the key comes from column "k_Id". No Buffor is passed, so links
            // from these objects load from the databases.
            return new DaneKosztuProdukcji(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Produkcja_Id = dr[prefix + "Produkcja_Id"].NaInt2(),
                Grupa_Id = dr[prefix + "Grupa_Id"].NaInt2(),
                Towar_Id = dr[prefix + "Towar_Id"].NaInt2(),
                Mnoznik = dr[prefix + "Mnoznik"].NaDecimal2(),
                Rodzaj = (RodzajKosztuNormy)dr[prefix + "Rodzaj"].NaInt2(),
                Wartosc = dr[prefix + "Wartosc"].NaDecimal2(),
                Uwagi = dr[prefix + "Uwagi"].NaString2(),
                Nazwa = dr[prefix + "Nazwa"].NaString2(),
            };
        }
        #endregion
        /// <summary>
        /// Saves one row in a transaction with Serializable isolation, and any exception is caught
        /// and reported only as false. An explicitly passed database takes precedence over the
        /// constructor's.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            #region Insert
            if (this.Id == 0)
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();

                    // The insert reads the Produkcja and Grupa properties rather than the keys, so
                    // a link not yet loaded is fetched first; if that load returns null, NULL is
                    // written. Towar_Id is sent as is, so 0 is stored as 0, not NULL.
                    Zapytanie[] zap = {
                            new adBaza.Zapytanie(
@"INSERT INTO _produkcjaGT_DaneKosztuProdukcji (
                                    Produkcja_Id
                                    ,Grupa_Id
                                    ,Towar_Id
                                    ,Mnoznik
                                    ,Wartosc
                                    ,Uwagi
                                    ,Rodzaj
                                    ,Nazwa
                            ) VALUES (
                                    @Produkcja_Id
                                    ,@Grupa_Id
                                    ,@Towar_Id
                                    ,@Mnoznik
                                    ,@Wartosc
                                    ,@Uwagi
                                    ,@Rodzaj
                                    ,@Nazwa
                            )",
                            new SqlParameter[] {
                            new SqlParameter("@Produkcja_Id", this.Produkcja == null ? (object)DBNull.Value : (object)this.Produkcja.Id),
                            new SqlParameter("@Grupa_Id", this.Grupa == null ? (object)DBNull.Value : (object)this.Grupa.Id),
                            new SqlParameter("@Towar_Id", this.Towar_Id),
                            new SqlParameter("@Mnoznik", this.Mnoznik),
                            new SqlParameter("@Wartosc", this.Wartosc),
                            new SqlParameter("@Uwagi", (object)this.Uwagi ?? DBNull.Value),
                            new SqlParameter("@Rodzaj", (int)this.Rodzaj),
                            new SqlParameter("@Nazwa", (object)this.Nazwa ?? DBNull.Value) },
                            false, true)
                                    };

                    // The insert's query is built with true as its last argument, and on success
                    // odp.id is taken as the new Id. On failure Id stays 0, so the next Zapisz
                    // inserts again.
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

                    // The update writes the keys directly, so no linked object is loaded. A key of
                    // 0 is written as NULL, except Towar_Id, which is written as is.
                    Zapytanie[] zap = {
                            new adBaza.Zapytanie(
@"UPDATE _produkcjaGT_DaneKosztuProdukcji 
                                SET Produkcja_Id = @Produkcja_Id
                                    ,Grupa_Id = @Grupa_Id
                                    ,Towar_Id = @Towar_Id
                                    ,Mnoznik =  @Mnoznik
                                    ,Wartosc = @Wartosc
                                    ,Uwagi = @Uwagi
                                    ,Rodzaj = @Rodzaj
                                    ,Nazwa = @Nazwa
                                WHERE Id = @Id",
                            new SqlParameter[] {
                            new SqlParameter("@Id", Id),
                            new SqlParameter("@Produkcja_Id", this.Produkcja_Id == 0 ? DBNull.Value : (object)this.Produkcja_Id),
                            new SqlParameter("@Grupa_Id", this.Grupa_Id == 0 ? DBNull.Value : (object)this.Grupa_Id),
                            new SqlParameter("@Towar_Id", this.Towar_Id),
                            new SqlParameter("@Mnoznik", this.Mnoznik),
                            new SqlParameter("@Wartosc", this.Wartosc),
                            new SqlParameter("@Uwagi", (object)this.Uwagi ?? DBNull.Value),
                            new SqlParameter("@Rodzaj", (int)this.Rodzaj),
                            new SqlParameter("@Nazwa", (object)this.Nazwa ?? DBNull.Value) },
                            false, false)
                        };
                    
                    // The result depends only on Transakcja; the update's row count is not read
                    // here.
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
        /// <param name="bazaMagazyn">Baza Magazynu</param>
        /// <param name="bazaKadry">Baza Kadry</param>
        /// <param name="id">Primary Key Id</param>
        /// <param name="wczytywanie_kaskadowe">Wczytywanie kaskadowe</param>
        /// <returns></returns>
        public static bool Wczytaj(out DaneKosztuProdukcji encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            // Returns true and an entity only when exactly one row has the given Id. No row, a
            // null table or any exception gives null and false.
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                                  @"
                        SELECT *
                        FROM _produkcjaGT_DaneKosztuProdukcji
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }))
                {
                    if (dt != null)
                        if (dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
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
        /// <param name="produkcja">Produkcja</param>
        /// <param name="bazaProdukcji">Baza Produkcji</param>
        /// <param name="bazaMagazyn">Baza Magazynu</param>
        /// <param name="bazaKadry">Baza Kadry</param>
        /// <returns></returns>
        public static bool WczytajKosztyProdukcji(Produkcja produkcja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            // Replaces produkcja.DaneKosztow with a fresh list of every row for that Produkcja, or
            // an empty list when none match. Each entry gets the given Produkcja and its Buffor,
            // so later lazy loads go through that cache. A null produkcja throws inside the try
            // and yields false.
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                                           @"
                        SELECT *
                        FROM _produkcjaGT_DaneKosztuProdukcji
                        WHERE Produkcja_Id = @Produkcja_Id", new SqlParameter[] { new SqlParameter("@Produkcja_Id", produkcja.Id) }))
                {
                    if (dt != null)
                    {
                        List<DaneKosztuProdukcji> encje = new List<DaneKosztuProdukcji>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            DaneKosztuProdukcji encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            encja.Produkcja = produkcja;
                            encja.Buffor = produkcja.Buffor;
                            encje.Add(encja);
                        }
                        // Assigned only after all rows are mapped, so an exception partway through
                        // leaves the previous list in place.
                        produkcja.DaneKosztow = encje;

                        return true;
                    }
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Usuwa rekord o wskazanym id z bazy danych
        /// </summary>
        /// <param name="bazaProdukcji">Baza Produkcji</param>
        /// <param name="id">Primary Key Id</param>
        /// <returns></returns>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            // True means only that the query call returned a table; it does not show that a row
            // with that Id existed.
            try
            {
                using (System.Data.DataTable dt = bazaProdukcji.Baza.Zapytanie(
                                  @"
                    DELETE FROM _produkcjaGT_DaneKosztuProdukcji
                    WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }))
                {
                    if (dt != null)
                        return true;
                    else
                        return false;
                }
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Tworzy tablice _produkcjaGT_DaneKosztuProdukcji
        /// </summary>
        /// <param name="SQL">Baza docelowa</param>
        /// <returns></returns>
        public static bool Kreacja(MSSQL SQL)
        {
            // Creates the table in one Serializable transaction. The foreign keys need
            // _produkcjaGT_Produkcja and _produkcjaGT_GrupaKosztuNormy to exist first. If the
            // table already exists, the statement fails and false is returned. Towar_Id gets no
            // foreign key, as goods are read from the warehouse database.
            try
            {
                Odpowiedz odp = new Odpowiedz();
                if (SQL.Transakcja(
                    new Zapytanie[] {
                    new Zapytanie(
                        @"CREATE TABLE [dbo].[_produkcjaGT_DaneKosztuProdukcji](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Produkcja_Id] [int] NULL,
	                        [Grupa_Id] [int] NULL,
	                        [Towar_Id] [int] NULL,
                            [Mnoznik] [decimal](16, 4) NOT NULL,
                            [Wartosc] [decimal](16, 4) NOT NULL,
                            [Uwagi] [nvarchar](max) NULL,
                            [Rodzaj] [int] NOT NULL,
                            [Nazwa] [nvarchar](max) NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_DaneKosztuProdukcji] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_DaneKosztuProdukcji]  WITH CHECK ADD  CONSTRAINT [FK_dbo.DaneKosztuProdukcji_dbo.Produkcja_Produkcja_Id] FOREIGN KEY([Produkcja_Id])
                        REFERENCES [dbo].[_produkcjaGT_Produkcja] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_DaneKosztuProdukcji] CHECK CONSTRAINT [FK_dbo.DaneKosztuProdukcji_dbo.Produkcja_Produkcja_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_DaneKosztuProdukcji]  WITH CHECK ADD  CONSTRAINT [FK_dbo.DaneKosztuProdukcji_dbo.Grupa_Grupa_Id] FOREIGN KEY([Grupa_Id])
                        REFERENCES [dbo].[_produkcjaGT_GrupaKosztuNormy] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_DaneKosztuProdukcji] CHECK CONSTRAINT [FK_dbo.DaneKosztuProdukcji_dbo.Grupa_Grupa_Id]",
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
            // Gives the key followed by the type name from object.ToString, for example "Id:5 -
            // adBazaProdukcja.Encje.DaneKosztuProdukcji".
            return "Id:" + this.Id.ToString() + " - " + base.ToString();
        }
    }
}
