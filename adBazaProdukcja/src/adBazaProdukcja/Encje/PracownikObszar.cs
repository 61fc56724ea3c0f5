/*
 * Maps rows of the _produkcjaGT_PracownikObszar table, each linking a worker to a product feature
 * with a kind and a start date, to and from PracownikObszar objects. Rows are read into objects
 * through EncjaZRow, either for one worker, for a list of worker ids in packets, or as a distinct
 * list of features. The worker and feature objects are loaded lazily from their ids on first
 * access, using a shared _Buffor when one is set. Zapisz inserts or updates depending on whether
 * Id is still zero, and Kreacja creates the table with its foreign key to the worker table.
 */
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SqlP = System.Data.SqlClient.SqlParameter;

namespace adBazaProdukcja.Encje
{
    public class PracownikObszar
    {
        /// <summary>
        /// The production store is used for this table and for loading the worker; the warehouse
        /// store also serves feature lookups; the HR store is only passed on to worker loading.
        /// </summary>
        BazaProdukcji bazaProdukcji;
        IBazaERP bazaMagazyn;
        IBazaERP bazaKadry;

        /// <summary>
        /// When set, the Pracownik getter resolves the worker through this buffer instead of
        /// querying the stores, so objects loaded in bulk can share one worker instance.
        /// </summary>
        public _Buffor Buffor { get; set; }

        public PracownikObszar(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        /// <summary>
        /// Zero means the row has not been inserted yet; Zapisz uses this to choose between INSERT
        /// and UPDATE.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The setter is private, so the id changes only through the Pracownik setter or when a row
        /// is read in EncjaZRow, which keeps it matched to the cached worker.
        /// </summary>
        public int Pracownik_Id { get; private set; }
        Pracownik pracownik;
        public Pracownik Pracownik
        {
            get
            {
                // An id of zero always yields null without touching the buffer or the database.
                if (Pracownik_Id == 0) return null;
                else
                {
                    // The result is cached in the field; if the load leaves it null, the next
                    // access tries to load again.
                    if (pracownik == null)
                        if (Buffor == null) Pracownik.Wczytaj(out pracownik, bazaProdukcji, bazaMagazyn, bazaKadry, Pracownik_Id);
                        else pracownik = Buffor.GetPracownik(Pracownik_Id);
                    return pracownik;
                }
            }
            set
            {
                pracownik = value;
                Pracownik_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Assigning this id directly does not clear an already cached cechaTowaru, so the
        /// CechaTowaru getter keeps returning the earlier object until the setter of CechaTowaru is
        /// used.
        /// </summary>
        public int CechaTowaru_Id { get; set; }
        ICechaTowaruERP cechaTowaru;
        public ICechaTowaruERP CechaTowaru
        {
            get
            {
                if (cechaTowaru == null)
                {
                    if (CechaTowaru_Id != 0)
                    {
                        string komunikat;
                        // The message returned by the lookup is discarded; the out parameter fills
                        // the cache field directly, so later calls skip the query.
                        bazaMagazyn.CechyTowaru.PobierzCecheTowaru(out cechaTowaru, out komunikat, CechaTowaru_Id);
                        return cechaTowaru;
                    }
                    else return null;
                }
                else return cechaTowaru;
            }
            set
            {
                cechaTowaru = value;
                CechaTowaru_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Stored alongside the feature id and not read from CechaTowaru, so the name is available
        /// without querying the warehouse store.
        /// </summary>
        public string NazwaCechy { get; set; }
        public RodzajObszaru Rodzaj { get; set; }
        public DateTime OdDaty { get; set; }
        public bool DoUsuniecia { get; set; }

        /// <summary>
        /// The prefix lets the same mapping read columns from a joined query, e.g. prefix "po_"
        /// reads "po_Id", "po_Pracownik_Id" and so on. The returned object has no buffer; callers
        /// set one if they need it.
        /// </summary>
        private static PracownikObszar EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            return new PracownikObszar(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Pracownik_Id = dr[prefix + "Pracownik_Id"].NaInt2(),
                CechaTowaru_Id = dr[prefix + "CechaTowaru_Id"].NaInt2(),
                NazwaCechy = dr[prefix + "NazwaCechy"].NaString2(),
                Rodzaj = (RodzajObszaru)dr[prefix + "Rodzaj"].NaInt2(),
                OdDaty = dr[prefix + "OdDaty"].NaDate2(),
            };
        }

        /// <summary>
        /// Returns false instead of throwing when the query fails or throws. The optional store
        /// overrides the one given to the constructor for this call only.
        /// </summary>
        public bool Zapisz( BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            if (Id == 0)
            {
                try
                {
                    adBaza.Odpowiedz odpowiedz = new adBaza.Odpowiedz();
                    // The last flag is true only for the insert, which is then followed by reading
                    // the new identity from odpowiedz into Id; both statements run in a
                    // Serializable transaction.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new adBaza.Zapytanie[] { new adBaza.Zapytanie($@"INSERT INTO _produkcjaGT_PracownikObszar (
                                    Pracownik_Id
                                    ,CechaTowaru_Id
                                    ,NazwaCechy
                                    ,Rodzaj
                                    ,OdDaty
                            ) VALUES (
                                    @Pracownik_Id
                                    ,@CechaTowaru_Id
                                    ,@NazwaCechy
                                    ,@Rodzaj
                                    ,@OdDaty
                            )"
                         , new SqlP[] { 
                            new SqlP("@Pracownik_Id", Pracownik == null ? (object)DBNull.Value : Pracownik.Id),
                            new SqlP("@CechaTowaru_Id", CechaTowaru_Id),
                            new SqlP("@NazwaCechy", NazwaCechy),
                            new SqlP("@Rodzaj", (int)Rodzaj),
                            new SqlP("@OdDaty", OdDaty),
                        }, false, true) }, System.Data.IsolationLevel.Serializable, "Produkcja", odpowiedz))
                    {
                        // Storing the new identity makes a second call to Zapisz run the UPDATE
                        // branch instead of inserting a duplicate row.
                        Id = odpowiedz.id;


						return true;
                    }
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
                    adBaza.Odpowiedz odpowiedz = new adBaza.Odpowiedz();
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new adBaza.Zapytanie[] { new adBaza.Zapytanie($@"UPDATE _produkcjaGT_PracownikObszar
                                SET Pracownik_Id = @Pracownik_Id
                                    ,CechaTowaru_Id = @CechaTowaru_Id
                                    ,NazwaCechy = @NazwaCechy
                                    ,Rodzaj = @Rodzaj
                                    ,OdDaty = @OdDaty
                                WHERE Id = @Id",
                        new SqlP[] { new SqlP("@Id", Id) ,
                            new SqlP("@Pracownik_Id", Pracownik == null ? (object)DBNull.Value : Pracownik.Id),
                            new SqlP("@CechaTowaru_Id", CechaTowaru_Id),
                            new SqlP("@NazwaCechy", NazwaCechy),
                            new SqlP("@Rodzaj", (int)Rodzaj),
                            new SqlP("@OdDaty", OdDaty),
                        }, false, false) }, System.Data.IsolationLevel.Serializable, "Produkcja", odpowiedz))
                    {
                        return true;
                    }
                    return false;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Replaces pracownik.Obszary with a fresh list only when the query returns a table; on
        /// failure the existing list is left as it was and false is returned.
        /// </summary>
        public static bool WczytajObszaryPracownika(Pracownik pracownik, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PracownikObszar
                        WHERE Pracownik_Id = @Pracownik_Id", new SqlP[] { new SqlP("@Pracownik_Id", pracownik.Id) }, 10))
                {
                    if (dt != null)
                    {
                        pracownik.Obszary = new List<PracownikObszar>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            

                            PracownikObszar obszar_pracownika = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // Assigning the already loaded worker fills the cache, so the
                            // Pracownik getter on these objects never queries the stores again.
                            obszar_pracownika.Pracownik = pracownik;
                            
                            pracownik.Obszary.Add(obszar_pracownika);

                        }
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
        /// Returns one entry per distinct CechaTowaru_Id found in the table; when several rows
        /// share an id with different names, MAX picks the name that sorts last.
        /// </summary>
        public static bool WczytajWszystkieObszary(out Tuple<int, string>[] obszary, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT DISTINCT CechaTowaru_Id, MAX(NazwaCechy) AS NazwaCechy
                        FROM _produkcjaGT_PracownikObszar
                        GROUP BY CechaTowaru_Id", (SqlP[])null, 10))
                {
                    if (dt != null)
                    {
                        List<Tuple<int, string>> res = new List<Tuple<int, string>>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            // Uses NaInt and NaString rather than the NaInt2 and NaString2
                            // conversions used in EncjaZRow.
                            res.Add(new Tuple<int, string>(dr["CechaTowaru_Id"].NaInt(), dr["NazwaCechy"].NaString()));

                        }
                        obszary = res.ToArray();
                        return true;
                    }
                    obszary = null;
                    return false;
                }
            }
            catch
            {
                obszary = null;
                return false;
            }
        }

        /// <summary>
        /// Loads the rows of many workers at once; a null or empty id list succeeds with an empty
        /// array and sends no query.
        /// </summary>
        public static bool Wczytaj_WgIdsPracownikow(out PracownikObszar[] obszary, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] idsPracownikow)
        {

            if (idsPracownikow == null || idsPracownikow.Count() == 0)
            {
                obszary = new PracownikObszar[0];
                return true;
            }

            List<PracownikObszar> tmp_obszary = new List<PracownikObszar>();

            // The ids are queried in packets from Pagination(10000) so that each IN list stays
            // bounded in size.
            foreach (int[] paczka_id in idsPracownikow.Pagination(10000))
            {
                PracownikObszar[] obszaryTmp;

                if (!Wczytaj_WgIdsPracownikowPart(out obszaryTmp, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, paczka_id))
                {
                    // A failure in any packet discards everything gathered so far, so the caller
                    // gets either all rows or null.
                    obszary = null;
                    return false;
                }

                tmp_obszary.AddRange(obszaryTmp);
            }

            obszary = tmp_obszary.ToArray();
            return true;
        }
        /// <summary>
        /// Loads one packet; every returned object receives the shared buffer so its worker is
        /// resolved from it.
        /// </summary>
        private static bool Wczytaj_WgIdsPracownikowPart(out PracownikObszar[] obszary, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] idsPracownikow)
        {
            try
            {
                if (idsPracownikow == null || !(idsPracownikow.Count() > 0))
                {
                    obszary = new PracownikObszar[0];
                    return true;
                }

                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PracownikObszar
                        WHERE Pracownik_Id IN (" + String.Join(", ", idsPracownikow.Select(p => p.ToString())) + ")", (SqlP[])null, 10))
                {
                    if (dt != null)
                    {
                        List<PracownikObszar> p = new List<PracownikObszar>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            PracownikObszar obszar_pracownika = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            obszar_pracownika.Buffor = buffor;
                            p.Add(obszar_pracownika);
                        }
                        obszary = p.ToArray();
                        return true;
                    }
                    obszary = null;
                    return false;
                }
            }
            catch
            {
                obszary = null;
                return false;
            }
        }

        /// <summary>
        /// Creates the table in one Serializable transaction and returns false on any error,
        /// including when the table already exists.
        /// </summary>
        public static bool Kreacja(adBaza.MSSQL SQL)
        {
            try
            {
                adBaza.Odpowiedz odpowiedz = new adBaza.Odpowiedz();
                if (SQL.Transakcja(new adBaza.Zapytanie[] { new adBaza.Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_PracownikObszar](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Pracownik_Id] [int] NOT NULL,
	                        [CechaTowaru_Id] [int] NULL,
                            [NazwaCechy] [nvarchar](max) NULL,
                            [Rodzaj] [int] NOT NULL,
                            [OdDaty] [datetime] NOT NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_PracownikObszar] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_PracownikObszar]  WITH CHECK ADD  CONSTRAINT [FK_dbo.PracownikObszar_dbo.PracownikObszar_Pracownik_Id] FOREIGN KEY([Pracownik_Id])
                        REFERENCES [dbo].[_produkcjaGT_Pracownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_PracownikObszar] CHECK CONSTRAINT [FK_dbo.PracownikObszar_dbo.PracownikObszar_Pracownik_Id]", new SqlP[0], false, false) }
                        , System.Data.IsolationLevel.Serializable, "Produkcja", odpowiedz))
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes by primary key; success is judged only by the query returning a table and not by
        /// how many rows were removed.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                    DELETE FROM _produkcjaGT_PracownikObszar
                    WHERE Id = @id", new SqlP[] { new SqlP("@id", id) }, 10))
                {
                    if (dt != null)
                    {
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

        public override string ToString()
        {
            // In service mode the text shows the Id and the type name from object.ToString;
            // otherwise only the feature name, which may be null.
            if (bazaProdukcji.TrybSerwisowy) return "Id:" + Id + " - " + base.ToString();
            return NazwaCechy;
        }
    }
}
