/*
 * Maps one row of _produkcjaGT_SkladnikNormy, a norm component with quantity, variant, kind and
 * modifier, linked to a production norm and to a warehouse product. The static loaders run a query
 * and turn each row into an instance through EncjaZRow. Zapisz inserts or updates, Usun deletes by
 * id and Kreacja creates the table. The norm and the product are loaded lazily on first access,
 * from the shared _Buffor when one is set, otherwise straight from the databases given to the
 * constructor. WczytajSkladnikiNormy fills a norm's component list and gives each component that
 * norm and its buffer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using adBaza;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Holds both the raw foreign-key ids and lazily filled object caches for them; the property
    /// setters keep each id in step with its cached object.
    /// </summary>
    public class SkladnikNormy
    {
        /// <summary>
        /// When non-null, Norma and TowarGT take their objects from this buffer instead of
        /// querying; WczytajSkladnikiNormy copies the parent norm's buffer here.
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// Used to load Norma lazily and as the default database for Zapisz when no database is
        /// passed in.
        /// </summary>
        BazaProdukcji bazaProdukcji;
        /// <summary>
        /// Only TowarGT reads this handle, to fetch the product when there is no buffer.
        /// </summary>
        IBazaERP bazaMagazyn;
        IBazaERP bazaKadry;
        /// <summary>
        /// EncjaZRow does not pass a buffer, so freshly loaded components start without one unless
        /// a caller sets Buffor afterwards.
        /// </summary>
        public SkladnikNormy(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }
        #region "Kolumny Bazy Danych"
        /// <summary>
        /// 0 marks a component not yet saved; Zapisz inserts it and then takes the new Id from the
        /// transaction response.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Norma_Id can only be set through Norma or EncjaZRow, so the id and the cached object
        /// stay in step.
        /// </summary>
        public int Norma_Id { get; private set; } NormaProdukcji norma; public NormaProdukcji Norma
        {
            // EncjaZRow sets Norma_Id without norma, so the first read of this getter is what
            // triggers the load.
            get
            {
                // An id of 0 means no norm; nothing is queried.
                if (Norma_Id == 0)
                    return null;
                // Once loaded, the cached norm is reused; because Norma_Id changes only through
                // the setter or EncjaZRow, the cache cannot drift from the id after loading.
                if (norma == null)
                {
                    // Without a buffer a failed load leaves norma null, and the next access
                    // queries again.
                    if (Buffor == null)
                        NormaProdukcji.Wczytaj(out norma, bazaProdukcji, bazaMagazyn, bazaKadry, Norma_Id, false);
                    else
                        norma = Buffor.GetNormaProdukcji(Norma_Id);
                }

                // Can be null even with a non-zero Norma_Id when the load or buffer lookup finds
                // nothing.
                return norma;
            }
            set
            {
                // Storing the object itself lets later reads skip both the database and the
                // buffer.
                norma = value;
                // Assigning null clears the link to 0, which is saved as NULL through Norma.
                Norma_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Setting Towar_Id directly does not clear a cached towarGT, so TowarGT can return a
        /// product that no longer matches the id.
        /// </summary>
        public int Towar_Id { get; set; } ITowarERP towarGT;
        public ITowarERP TowarGT
        {
            get
            {
                if (towarGT == null)
                {
                    // Towar_Id 0 means no product, and null is returned without any query.
                    if (Towar_Id != 0)
                    {
                        if (Buffor == null)
                        {
                            string opis;
                            // The description and success flag are ignored; a failed fetch returns
                            // null and is retried on the next access.
                            bazaMagazyn.Towary.PobierzTowar(out towarGT, out opis, Towar_Id);


                        }
                        else
                            towarGT = Buffor.GetTowarGT(Towar_Id);
                        return towarGT;
                    }
                    else
                        return null;
                }
                else
                    return towarGT;
            }
            set
            {
                towarGT = value;
                // Same rule as Norma: null clears the id to 0.
                Towar_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Kreacja creates this column as decimal(16,4), so at most four decimal places are kept.
        /// </summary>
        public decimal Ilosc { get; set; }
        public int Wariant { get; set; }
        /// <summary>
        /// Written to the database as the enum's integer value and read back by casting in
        /// EncjaZRow.
        /// </summary>
        public RodzajSkladnika RodzajSkladnika { get; set; }
        public string Modyfikator { get; set; }
        #endregion
        #region "Działania na polach"


        /// <summary>
        /// Only a marker for callers; Zapisz and Usun never read it.
        /// </summary>
        public bool DoUsuniecia = false;
        #endregion
        #region "metody wewnetrzne"
        /// <summary>
        /// Casts the stored int to RodzajSkladnika without a range check, so an unknown number
        /// becomes an unnamed enum value.
        /// </summary>
        public static SkladnikNormy EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            // The private Norma_Id setter is reachable here, so only the id is set and Norma stays
            // unloaded until first read; Buffor stays null.
            return new SkladnikNormy(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Norma_Id = dr[prefix + "Norma_Id"].NaInt2(),
                Towar_Id = dr[prefix + "Towar_Id"].NaInt2(),
                Ilosc = dr[prefix + "Ilosc"].NaDecimal2(),
                Wariant = dr[prefix + "Wariant"].NaInt2(),
                RodzajSkladnika = (RodzajSkladnika)dr[prefix + "RodzajSkladnika"].NaInt2(),
                Modyfikator = dr[prefix + "Modyfikator"].NaString2()
            };
        }

        #endregion
        #region "metody publiczne"
        /// <summary>
        /// Otwiera polaczenie na pojedynczą transakcję, Przyjmuje _bazaProdukcji.
        /// </summary>
        /// <param name="_bazaProdukcji">Jeśli to pole jest puste korzysta z głównej bazy w encji.</param>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, Boolean zapis_kaskadowy = false)
        {

            // The choice between INSERT and UPDATE rests only on Id, so a component copied from a
            // saved one keeps its Id and updates that row.
            if (Id == 0)
            {
                try
                {
                    #region "INSERT"
                    Odpowiedz odp = new Odpowiedz();
                    // The INSERT takes @Norma_Id from the Norma property rather than from
                    // Norma_Id, so saving may first load the norm; if that gives null, the column
                    // is written as NULL.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(
                    #region zapytania
                    new Zapytanie[] { new Zapytanie(@"INSERT INTO _produkcjaGT_SkladnikNormy (
                                    Norma_Id
                                    ,Towar_Id
                                    ,Ilosc
                                    ,Wariant
                                    ,RodzajSkladnika
                                    ,Modyfikator
                            ) VALUES (
                                    @Norma_Id
                                    ,@Towar_Id
                                    ,@Ilosc
                                    ,@Wariant
                                    ,@RodzajSkladnika
                                    ,@Modyfikator
                            )",
                    new SqlParameter[] {
                    new SqlParameter("@Norma_Id", Norma == null ? DBNull.Value : (object)Norma.Id),
                    new SqlParameter("@Towar_Id", Towar_Id),
                    new SqlParameter("@Ilosc", Ilosc),
                    new SqlParameter("@Wariant", Wariant),
                    new SqlParameter("@RodzajSkladnika", RodzajSkladnika),
                    new SqlParameter("@Modyfikator", (object)Modyfikator ?? DBNull.Value)
                    }, false, true) }
                    #endregion
                    , IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // Only here does a new component get its Id, taken from the response
                        // filled in by Transakcja for the insert query.
                        Id = odp.id;
                        // Components have no child records, so the cascade flag has no effect.
                        if (zapis_kaskadowy)
                        {
                            return true;
                        }
                        return true;
                    }
                    // The transaction reported failure; Id stays 0, so a later call tries the
                    // INSERT again.
                    return false;
                    #endregion
                }
                catch { return false; }
            }
            #region "UPDATE"
            else
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // Unlike the INSERT, the UPDATE uses Norma_Id directly, so no norm load
                    // happens; 0 is written as NULL.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(
                    #region zapytania
                    new Zapytanie[] { new Zapytanie(@"UPDATE _produkcjaGT_SkladnikNormy 
                                SET Norma_Id = @Norma_Id
                                    ,Towar_Id = @Towar_Id
                                    ,Ilosc =  @Ilosc
                                    ,Wariant = @Wariant
                                    ,RodzajSkladnika = @RodzajSkladnika
                                    ,Modyfikator = @Modyfikator
                                WHERE Id = @Id",
                    new SqlParameter[] {
                    new SqlParameter("@Id", Id),
                    new SqlParameter("@Norma_Id", Norma_Id == 0 ? DBNull.Value : (object)Norma_Id),
                    new SqlParameter("@Towar_Id", Towar_Id),
                    new SqlParameter("@Ilosc", Ilosc),
                    new SqlParameter("@Wariant", Wariant),
                    new SqlParameter("@RodzajSkladnika", RodzajSkladnika),
                    new SqlParameter("@Modyfikator", (object)Modyfikator ?? DBNull.Value)
                    }, false, false) }
                    #endregion
                    , IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        if (zapis_kaskadowy)
                        {
                            return true;
                        }
                        return true;
                    }
                    // Both a reported failure and any exception, through the catch below, end as
                    // false with the object unchanged.
                    return false;
                }
                catch { return false; }
                #endregion
            }
        }

        /// <summary>
        /// Metoda statyczna zwraca obiekt o zadanych parametrach.
        /// </summary>
        public static bool Wczytaj(out SkladnikNormy encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                // SELECT * relies on every column read by EncjaZRow being present in the table.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_SkladnikNormy
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            // The result has no buffer, so its Norma and TowarGT go to the
                            // databases passed in here.
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);

                            // Components have no child records, so a cascading read returns the
                            // same result.
                            if (wczytywanie_kaskadowe)
                            {
                                return true;
                            }
                            return true;
                        }
                        else
                        {
                            // The out parameter is assigned on every path, so callers always get
                            // null when false is returned.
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
                // Errors from the query or from EncjaZRow, such as a missing column, end here
                // rather than reaching the caller.
                encja = null;
                return false;
            }
        }

        public static bool WczytajSkladnikiNormy(NormaProdukcji norma, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                // A null norma throws on norma.Id, which the catch turns into false.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_SkladnikNormy
                        WHERE Norma_Id = @Norma_Id", new SqlParameter[] { new SqlParameter("@Norma_Id", norma.Id) }))
                {
                    if (dt != null)
                    {
                        // Rows are kept in the order the query returns them, since no ORDER BY is
                        // given.
                        List<SkladnikNormy> skladniki = new List<SkladnikNormy>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            SkladnikNormy s = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // The parent is attached directly, so later access to Norma reuses it
                            // instead of querying again.
                            s.Norma = norma;
                            // All components of a norm share that norm's buffer, which may be
                            // null.
                            s.Buffor = norma.Buffor;
                            skladniki.Add(s);
                        }
                        // Replaces the norm's whole list. An empty result gives an empty list, not
                        // null.
                        norma.SkladnikiNormy = skladniki;
                        return true;
                    }
                    else
                    {

                        // On failure the norm's existing SkladnikiNormy list is left as it was.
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
        /// Metoda statyczna zwraca [] obiektów o zadanych parametrach.
        /// </summary>
        public static bool WczytajWgSkladnika(out SkladnikNormy[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id_Twskladnika)
        {
            try
            {
                // Finds every component that uses the given product, across all norms, for example
                // to see where a product is used.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_SkladnikNormy
                        WHERE Towar_Id = @Towar_Id", new SqlParameter[] { new SqlParameter("@Towar_Id", id_Twskladnika) }))
                {
                    if (dt != null)
                    {
                        List<SkladnikNormy> skladniki = new List<SkladnikNormy>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            // No norm or buffer is attached here, so reading Norma on each result
                            // queries the database separately.
                            SkladnikNormy s = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            skladniki.Add(s);
                        }
                        // No matching rows give an empty array and true, not null.
                        encje = skladniki.ToArray();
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
        /// Metoda statyczna usuwa obiekt o zadanym id.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                // The DELETE runs through the query helper; success means only that no error came
                // back, even if no row matched the id.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                    DELETE FROM _produkcjaGT_SkladnikNormy
                    WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }))
                {
                    // A null table is how the query helper signals an error, which is the only
                    // case reported as false.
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
        /// Metoda statyczna tworzy tabele do obiektu SkladnikNormy.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {


                Odpowiedz odp = new Odpowiedz();
                // The batch creates the table and then adds a foreign key to _produkcjaGT_Norma,
                // so that table must already exist; like the other Kreacja methods, it returns
                // false when the table is already there.
                if (SQL.Transakcja(
                #region zapytania
                new Zapytanie[] { new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_SkladnikNormy](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Norma_Id] [int] NULL,
	                        [Towar_Id] [int] NOT NULL,
                            [Ilosc] [decimal](16, 4) NOT NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_SkladnikNormy] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_SkladnikNormy]  WITH CHECK ADD  CONSTRAINT [FK_dbo.SkladnikNormy_dbo.Norma_Norma_Id] FOREIGN KEY([Norma_Id])
                        REFERENCES [dbo].[_produkcjaGT_Norma] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_SkladnikNormy] CHECK CONSTRAINT [FK_dbo.SkladnikNormy_dbo.Norma_Norma_Id]", new SqlParameter[0], false, false) }
                #endregion
                , IsolationLevel.Serializable, "Produkcja", odp))
                {

                    return true;
                }
                return false;
            }
            catch { return false; }
        }
        #endregion

        public override string ToString()
        {
            // base.ToString() is object.ToString, so the text is the id followed by the full type
            // name.
            return "Id:" + Id.ToString() + " - " + base.ToString();
        }
    }
}
