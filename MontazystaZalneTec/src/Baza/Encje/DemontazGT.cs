/*
 * Holds one row of the _montazystaGT_Demontaz SQL table and moves it between the database and
 * memory. The static readers run a SELECT and turn each DataRow into an object through EncjaZRow,
 * which fills only the plain id and text columns. The linked MontazGT, the user and the PW and RW
 * documents are fetched lazily on first property access and cached in private fields. Zapisz
 * inserts the row when Id is 0 and then takes the new id, and otherwise updates the row by Id.
 * Kreacja creates the table, whose foreign key needs _montazystaGT_Montaz to exist. The readers,
 * Zapisz and Kreacja catch every exception and report failure by returning false.
 */
namespace MontazystaZalneTec.Baza.Encje
{
    using adBaza;
    using tordeTo;
    using tordeTo.Encje;
    using adWspolne;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public class DemontazGT
    {

        #region  Pola prywatne
        /// <summary>
        /// Connection used by the lazy getters and by Zapisz when no other is passed; EncjaZRow
        /// passes its own argument on, so loaded objects reuse the reader's connection.
        /// </summary>
        IBazaERP bazaMagazyn;
        /// <summary>
        /// These four fields cache the objects behind Montaz, Uzytkownik, DokumentPW and
        /// DokumentRW; each stays null until its property is read or set, and is fetched again only
        /// while it is still null.
        /// </summary>
        private MontazGT montaz;
        private IUzytkownikERP uzytkownik = null;
        private IDokumentERP dokumentPW = null;
        private IDokumentERP dokumentRW = null;
        #endregion

        #region Konstruktor
        /// <summary>
        /// Only stores the connection; all columns start at their defaults, so Id 0 marks an object
        /// that Zapisz will insert.
        /// </summary>
        public DemontazGT(IBazaERP _bazaMagazyn)
        {
            this.bazaMagazyn = _bazaMagazyn;
        }
        #endregion

       
        #region Pola TypySQL

          
        public int Id { get; set; }
        /// <summary>
        /// Private setter: outside this class the id changes only through the Montaz setter, which
        /// keeps it matched to the cached object.
        /// </summary>
        public int Montaz_Id { get; private set; }
            public MontazGT Montaz
            {
                get
                {
                    // An id of 0 means no link, so no query is run.
                    if (Montaz_Id == 0)
                        return null;
                    if (montaz == null)
                    {
                        // Passes false as the last argument of MontazGT.Wczytaj and caches
                        // whatever it writes to montaz; if that is null, the next read queries
                        // again.
                        MontazGT.Wczytaj(out montaz, bazaMagazyn, Montaz_Id,false);
                    }
                    return montaz;
                }
                set
                {
                    montaz = value;

                    // Setting null clears the link to id 0; otherwise the id is copied from the
                    // object, e.g. an assembly object with Id 12 gives Montaz_Id 12.
                    this.Montaz_Id = montaz == null ? 0 : montaz.Id;
                }
            }       
        public DateTime DataWykonania { get; set; }
        public decimal IloscDemontowana { get; set; }
        public string Uzytkownik_NazwiskoImie { get; private set; }
        /// <summary>
        /// Public setter: changing it directly does not clear a user already cached in uzytkownik
        /// and does not refresh Uzytkownik_NazwiskoImie.
        /// </summary>
        public int Uzytkownik_Id { get; set; }

            public IUzytkownikERP Uzytkownik
            {
                get
                {
                    if (uzytkownik == null && Uzytkownik_Id != 0)
                    {
                        string blad;
                        IUzytkownikERP u;
                        // A failed lookup returns null and caches nothing, so every later read
                        // repeats the query; the error text in blad is discarded.
                        if (bazaMagazyn.Uzytkownicy.PobierzUzytkownika(out u, out blad, this.Uzytkownik_Id))
                        {
                            uzytkownik = u;
                            return uzytkownik;
                        }
                        else
                            return null;
                    }
                    else
                        return uzytkownik;
                }
                set
                {
                    uzytkownik = value;

                    this.Uzytkownik_Id = uzytkownik == null ? 0 : uzytkownik.Id;
                    // Keeps the user's ToString text in the row beside the id; null gives an empty
                    // string, which is saved as an empty string and not as NULL.
                    this.Uzytkownik_NazwiskoImie = uzytkownik == null ? "" : uzytkownik.ToString();
                }
            }
        public string DokumentPW_NrPelny { get; private set; }
        /// <summary>
        /// As with Uzytkownik_Id, a direct change here leaves a cached dokumentPW and
        /// DokumentPW_NrPelny as they were.
        /// </summary>
        public int DokumentPW_Id { get; set; }

            public IDokumentERP DokumentPW
            {
                get
                {
                    if (dokumentPW == null)
                    {
                        if (DokumentPW_Id != 0)
                        {
                            string blad;
                            // The bool result and blad are ignored; the out value goes straight
                            // into the cache field and is returned, so a null result is retried on
                            // the next read.
                            bazaMagazyn.Dokumenty.PobierzDokument(out dokumentPW, out blad, this.DokumentPW_Id);
                            return dokumentPW;
                        }
                        else
                            return null;
                    }
                    else
                        return dokumentPW;
                }
                set
                {
                    dokumentPW = value;
                    DokumentPW_Id = dokumentPW == null ? 0 : dokumentPW.Id;
                    // Keeps the document's full number beside its id; null gives Id 0 and an empty
                    // number.
                    DokumentPW_NrPelny = dokumentPW == null ? "" : dokumentPW.NrPelny;
                }
            }
        public string DokumentRW_NrPelny { get; private set; }
        /// <summary>
        /// The same rules as for DokumentPW_Id apply to this id, its cached dokumentRW and
        /// DokumentRW_NrPelny.
        /// </summary>
        public int DokumentRW_Id { get; set; }

            public IDokumentERP DokumentRW
            {
                get
                {
                    if (dokumentRW == null)
                    {
                        if (DokumentRW_Id != 0)
                        {
                            string blad;
                            // Works as in DokumentPW: the result and blad are ignored, and a null
                            // out value leaves the cache empty so the next read tries again.
                            bazaMagazyn.Dokumenty.PobierzDokument(out dokumentRW, out blad, this.DokumentRW_Id);
                            return dokumentRW;
                        }
                        else
                            return null;
                    }
                    else
                        return dokumentRW;
                }
                set
                {
                    dokumentRW = value;
                    DokumentRW_Id = dokumentRW == null ? 0 : dokumentRW.Id;
                    DokumentRW_NrPelny = dokumentRW == null ? "" : dokumentRW.NrPelny;
                }
            }
        public string Uwagi { get; set; }
        
        
        #endregion

        #region Metody Wczytywania
        /// <summary>
        /// Builds an object from one DataRow, reading each column by name with an optional prefix,
        /// e.g. prefix "d_" reads "d_Id" and "d_Montaz_Id". The private setters can be filled here
        /// because the initializer runs inside the class. Linked objects are not loaded, only their
        /// ids and stored texts. A missing column makes the DataRow indexer throw, and the calling
        /// readers catch that.
        /// </summary>
        static DemontazGT EncjaZRow(DataRow dr, IBazaERP bazaMagazyn, string prefix = "")
        {
            return new DemontazGT(bazaMagazyn)
            {
                Id = dr[prefix + "Id"].NaInt(),
                Montaz_Id = dr[prefix + "Montaz_Id"].NaInt(),
                DataWykonania = dr[prefix + "DataWykonania"].NaDate(),
                IloscDemontowana = dr[prefix + "IloscDemontowana"].NaDecimal(),
                Uzytkownik_NazwiskoImie = dr[prefix + "Uzytkownik_NazwiskoImie"].NaString(),
                Uzytkownik_Id = dr[prefix + "Uzytkownik_Id"].NaInt(),
                DokumentPW_NrPelny = dr[prefix + "DokumentPW_NrPelny"].NaString(),
                DokumentPW_Id = dr[prefix + "DokumentPW_Id"].NaInt(),
                DokumentRW_NrPelny = dr[prefix + "DokumentRW_NrPelny"].NaString(),
                DokumentRW_Id = dr[prefix + "DokumentRW_Id"].NaInt(),
                Uwagi = dr[prefix + "Uwagi"].NaString(),
            };
        }
        #endregion

        #region Operacje SQL
        /// <summary>
        /// Picks INSERT or UPDATE by Id and runs it as a single-statement Serializable transaction
        /// on _bazaMagazyn if given, else on the constructor's connection. Linked objects are not
        /// saved; only the ids and texts held in this object are written. Any exception is
        /// swallowed and returns false, and a failed save leaves Id unchanged.
        /// </summary>
        public bool Zapisz(IBazaERP _bazaMagazyn = null, bool zapis_kaskadowy = false)
        {

            // Id 0 is taken as not yet stored; e.g. an object built with new DemontazGT(baza) gets
            // its id from the first successful save, and a second call then updates that row.
            if (Id == 0)
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // Text columns go in as DBNull.Value when null, but the int ids are sent as
                    // they are, so an unset link is written as 0.
                    if ((_bazaMagazyn == null ? this.bazaMagazyn : _bazaMagazyn).BazaSQL.Transakcja(new Zapytanie[] {
                            new Zapytanie(@"INSERT INTO _montazystaGT_Demontaz (
                                    Montaz_Id
                                    ,DataWykonania
                                    ,IloscDemontowana
                                    ,Uzytkownik_NazwiskoImie
                                    ,Uzytkownik_Id
                                    ,DokumentPW_NrPelny
                                    ,DokumentPW_Id
                                    ,DokumentRW_NrPelny
                                    ,DokumentRW_Id
                                    ,Uwagi
                            ) VALUES (
                                    @Montaz_Id
                                    ,@DataWykonania
                                    ,@IloscDemontowana
                                    ,@Uzytkownik_NazwiskoImie
                                    ,@Uzytkownik_Id
                                    ,@DokumentPW_NrPelny
                                    ,@DokumentPW_Id
                                    ,@DokumentRW_NrPelny
                                    ,@DokumentRW_Id
                                    ,@Uwagi
                            )", new SqlParameter[] { 
                                new SqlParameter("@Montaz_Id", this.Montaz_Id),
                                               new SqlParameter("@DataWykonania", this.DataWykonania),
                                               new SqlParameter("@IloscDemontowana", this.IloscDemontowana),
                                               new SqlParameter("@Uzytkownik_NazwiskoImie", (object)this.Uzytkownik_NazwiskoImie ?? DBNull.Value),
                                               new SqlParameter("@Uzytkownik_Id", this.Uzytkownik_Id),
                                               new SqlParameter("@DokumentPW_NrPelny", (object)this.DokumentPW_NrPelny ?? DBNull.Value),
                                               new SqlParameter("@DokumentPW_Id", this.DokumentPW_Id),
                                               new SqlParameter("@DokumentRW_NrPelny", (object)this.DokumentRW_NrPelny ?? DBNull.Value),
                                               new SqlParameter("@DokumentRW_Id", this.DokumentRW_Id),
                                               new SqlParameter("@Uwagi", (object)this.Uwagi ?? DBNull.Value),
                                            }, false, true)
                }, IsolationLevel.Serializable, "Montazysta", odp))
                    {
                        // Copies odp.id into Id after a successful insert; the insert's Zapytanie
                        // ends with true where the update's ends with false, and the update never
                        // reads odp.
                        this.Id = odp.id;

                        if (zapis_kaskadowy)
                        {

                            return true;
                        }
                        else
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
                    // Overwrites every column of the row with this Id, using the same
                    // null-to-DBNull rule as the insert.
                    if ((_bazaMagazyn == null ? this.bazaMagazyn : _bazaMagazyn).BazaSQL.Transakcja(new Zapytanie[] {
                            new Zapytanie(@"UPDATE _montazystaGT_Demontaz 
                                SET Montaz_Id = @Montaz_Id
                                    ,DataWykonania = @DataWykonania
                                    ,IloscDemontowana = @IloscDemontowana
                                    ,Uzytkownik_NazwiskoImie = @Uzytkownik_NazwiskoImie
                                    ,Uzytkownik_Id = @Uzytkownik_Id
                                    ,DokumentPW_NrPelny = @DokumentPW_NrPelny
                                    ,DokumentPW_Id = @DokumentPW_Id
                                    ,DokumentRW_NrPelny = @DokumentRW_NrPelny
                                    ,DokumentRW_Id = @DokumentRW_Id
                                    ,Uwagi = @Uwagi
                                WHERE Id = @Id",new SqlParameter[] {new SqlParameter("@Id", this.Id),
                                                                    new SqlParameter("@Montaz_Id", this.Montaz_Id),
                                               new SqlParameter("@DataWykonania", this.DataWykonania),
                                               new SqlParameter("@IloscDemontowana", this.IloscDemontowana),
                                               new SqlParameter("@Uzytkownik_NazwiskoImie", (object)this.Uzytkownik_NazwiskoImie ?? DBNull.Value),
                                               new SqlParameter("@Uzytkownik_Id", this.Uzytkownik_Id),
                                               new SqlParameter("@DokumentPW_NrPelny", (object)this.DokumentPW_NrPelny ?? DBNull.Value),
                                               new SqlParameter("@DokumentPW_Id", this.DokumentPW_Id),
                                               new SqlParameter("@DokumentRW_NrPelny", (object)this.DokumentRW_NrPelny ?? DBNull.Value),
                                               new SqlParameter("@DokumentRW_Id", this.DokumentRW_Id),
                                               new SqlParameter("@Uwagi", (object)this.Uwagi ?? DBNull.Value),                                     
                                 }, false, false)
                }, IsolationLevel.Serializable, "Montazysta", odp))
                    {

                        if (zapis_kaskadowy)
                        {
                            if (zapis_kaskadowy)
                            {

                                return true;
                            }
                            else
                                return true;
                        }
                        else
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
        /// Reads the row with the given id and returns true only when exactly one row comes back;
        /// zero rows, a null table or an exception give false and a null encja. Linked objects are
        /// left to the lazy getters.
        /// </summary>
        public static bool Wczytaj(out DemontazGT encja, IBazaERP bazaMagazyn, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                // The using block disposes the DataTable after the object is built; EncjaZRow has
                // already copied the values into properties, so the object does not depend on the
                // table.
                using (DataTable dt = bazaMagazyn.BazaSQL.Zapytanie(@"
                        SELECT *
                        FROM _montazystaGT_Demontaz
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            encja = DemontazGT.EncjaZRow(dt.Rows[0], bazaMagazyn, "");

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
        /// Loads every row in no set order, since there is no ORDER BY; an empty table gives true
        /// and an empty array, while only a null table or an exception gives false and null.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out DemontazGT[] encje, IBazaERP bazaMagazyn)
        {
            try
            {
                using (DataTable dt = bazaMagazyn.BazaSQL.Zapytanie(@"
                        SELECT *
                        FROM _montazystaGT_Demontaz", (SqlParameter[])null, 10))
                {
                    if (dt != null)
                    {
                        List<DemontazGT> wynik = new List<DemontazGT>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            DemontazGT encja = EncjaZRow(dr, bazaMagazyn, "");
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
        /// Replaces montaz.Demontaze with the rows whose Montaz_Id matches montaz.Id, and links
        /// each row back to the same montaz object so its Montaz getter returns it without another
        /// query. A null montaz throws inside the try and yields false. A null table keeps the old
        /// list, but an exception inside the loop leaves a partly filled new list.
        /// </summary>
        public static bool WczytajDemontazeMontazu(MontazGT montaz, IBazaERP bazaMagazyn)
        {
            try
            {
                using (DataTable dt = bazaMagazyn.BazaSQL.Zapytanie(@"
                        SELECT *
                        FROM _montazystaGT_Demontaz
                        WHERE Montaz_Id = @Montaz_Id", new SqlParameter[] { new SqlParameter("@Montaz_Id", montaz.Id) }, 10))
                {
                    if (dt != null)
                    {
                        // A fresh list is assigned only after the query has returned a table; with
                        // no matching rows it stays empty and the method still returns true.
                        montaz.Demontaze = new List<DemontazGT>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            DemontazGT encja = EncjaZRow(dr, bazaMagazyn, "");
                            montaz.Demontaze.Add(encja);
                            // The setter fills both the cache and Montaz_Id, e.g. montaz.Id 7
                            // gives Montaz_Id 7.
                            encja.Montaz = montaz;
                        }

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
        /// Runs the CREATE TABLE and foreign-key statements in one Serializable transaction on the
        /// given connection; a failing statement gives false, whether Transakcja reports it or
        /// throws.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz MORIA_odp = new Odpowiedz();
                // The foreign key references _montazystaGT_Montaz, so that table has to be created
                // first. Montaz_Id may be NULL. As decimal(16,4), IloscDemontowana keeps 12 digits
                // before the point and 4 after, e.g. 1.23456 is stored as 1.2346.
                if (SQL.Transakcja(new Zapytanie[]
                { new Zapytanie(@"CREATE TABLE [dbo].[_montazystaGT_Demontaz](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Montaz_Id] [int] NULL,
                            [DataWykonania] [datetime] NOT NULL,
                            [IloscDemontowana] [decimal](16, 4) NOT NULL,
                            [Uzytkownik_NazwiskoImie] [nvarchar](max) NULL,
                            [Uzytkownik_Id] [int] NULL,
                            [DokumentPW_NrPelny] [nvarchar](max) NULL,
                            [DokumentPW_Id] [int] NULL,
                            [DokumentRW_NrPelny] [nvarchar](max) NULL,
                            [DokumentRW_Id] [int] NULL,
                            [Uwagi] [nvarchar](max) NULL,
                         CONSTRAINT [PK_dbo._montazystaGT_Demontaz] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_montazystaGT_Demontaz]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Demontaz_dbo.Montaz_Montaz_Id] FOREIGN KEY([Montaz_Id])
                        REFERENCES [dbo].[_montazystaGT_Montaz] ([Id])

                        ALTER TABLE [dbo].[_montazystaGT_Demontaz] CHECK CONSTRAINT [FK_dbo.Demontaz_dbo.Montaz_Montaz_Id]", new SqlParameter[0], false, false)}, IsolationLevel.Serializable, "Montazysta", MORIA_odp))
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
}
