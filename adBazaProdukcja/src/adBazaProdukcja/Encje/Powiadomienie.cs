/*
 * Maps one row of the _produkcjaGT_Powiadomienie table, which holds a date, a flag and an optional
 * link to an assignment (Przydział), and reads and writes it with SQL through BazaProdukcji. The
 * static Wczytaj methods run a query and build each row with EncjaZRow. They report success
 * through their bool result and hand back the entity or array through an out parameter. Zapisz
 * chooses INSERT or UPDATE from whether Id is still zero, and Kreacja creates the table. The
 * linked assignment is loaded lazily, from the optional _Buffor cache when one is set or else from
 * the database using the stored connections. Every database method catches all exceptions and
 * returns false, with null out values from the readers.
 */
using adBaza;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using tordeTo;
using did = adWspolne.Extensions;

namespace adBazaProdukcja.Encje
{
    public class Powiadomienie
    {
        /// <summary>
        /// These three connections are taken in the constructor and reused by the lazy Przydzial
        /// load; Zapisz uses the production one unless it is given another.
        /// </summary>
        BazaProdukcji bazaProdukcji;
        IBazaERP bazaMagazyn;
        IBazaERP bazaKadry;

        /// <summary>
        /// An optional shared cache; when it is set, Przydzial is taken from it instead of running
        /// a separate query.
        /// </summary>
        public _Buffor Buffor { get; set; }

        public Powiadomienie(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            this.Buffor = _buffor;
            this.bazaProdukcji = _bazaProdukcji;
            this.bazaMagazyn = _bazaMagazyn;
            this.bazaKadry = _bazaKadry;
        }

        public Int32 Id { get; set; }

        /// <summary>
        /// The setter is private, so the id changes only through the Przydzial setter or EncjaZRow,
        /// which keeps it in step with the cached object.
        /// </summary>
        public Int32 Przydzial_Id { get; private set; }
        Przydział przydzial;
        public virtual Przydział Przydzial
        {
            get
            {
                // An id of zero means no assignment is linked, and neither the cache nor the
                // database is consulted.
                if (Przydzial_Id == 0) return null;
                else
                {
                    // The load runs only while nothing is cached, so repeated reads do not query
                    // again once an object has been set or loaded.
                    if (przydzial == null)
                    {
                        if (Buffor == null) Przydział.Wczytaj(out przydzial, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, Przydzial_Id, false);
                        else przydzial = Buffor.GetPrzydzial(Przydzial_Id);
                    }
                    return przydzial;
                }
            }
            set
            {
                przydzial = value;
                // Assigning an object also replaces the id, and assigning null sets it to 0, which
                // Zapisz then stores as NULL.
                Przydzial_Id = value == null ? 0 : value.Id;
            }
        }

        public DateTime Data { get; set; }

        public FlagaPowiadomienia Flaga { get; set; }

        /// <summary>
        /// !!! prefix = "Powiadomienie_"
        /// </summary>
        private static Powiadomienie EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            // The prefix lets the same mapping read aliased columns from joined queries, for
            // example "Powiadomienie_Id". Flaga is cast from its stored int with no range check.
            // Entities built here always have Buffor null, so Przydzial loads from the database
            // unless a caller sets Buffor afterwards.
            return new Powiadomienie(bazaProdukcji, bazaMagazyn, bazaKadry, null)
            {
                Id = did.NaInt2(dr[prefix + "Id"]),
                Data = did.NaDate2(dr[prefix + "Data"]),
                Flaga = (FlagaPowiadomienia)did.NaInt2(dr[prefix + "Flaga"]),
                Przydzial_Id = did.NaInt2(dr[prefix + "Przydzial_Id"])
            };
        }

        /// <summary>Zapisuje do obiektu BazaPGT</summary>
        /// <param name="zapis_kaskadowy">Kaskadowo zapisuje wszystkie obiektu tej encji, aż do końca struktury</param>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // An Id of zero marks an entity never saved, which is inserted; any other Id updates
            // the row with that key.
            if (this.Id == 0)
            {
                try
                {
                    Odpowiedz op = new Odpowiedz();
                    // A connection passed in takes precedence over the one given to the
                    // constructor. The statement runs in a Serializable transaction named
                    // "Produkcja". Its outcome comes back through op and the bool result.
                    if ((_bazaProdukcji == null ? this.bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new[] { new Zapytanie(
                        @"INSERT INTO _produkcjaGT_Powiadomienie (
                                    Przydzial_Id
                                    ,Data
                                    ,Flaga
                            ) VALUES (
                                    @Przydzial_Id
                                    ,@Data
                                    ,@Flaga
                            )", new SqlParameter[] {
                                                            new SqlParameter("@Przydzial_Id", this.Przydzial == null ? (object)DBNull.Value : this.Przydzial.Id),
                                                            new SqlParameter("@Data", this.Data),
                                                            new SqlParameter("@Flaga", this.Flaga),
                        }, false, true) }, IsolationLevel.Serializable, "Produkcja", op))
                    {
                        // Taking the new key from op.id makes the next Zapisz on this object an
                        // UPDATE instead of a second INSERT.
                        this.Id = op.id;
                        if (zapis_kaskadowy)
                        {
                            return true;
                        }
                        return true;
                    }
                    // A false result from the transaction and a thrown exception both end as
                    // false, so the caller cannot tell them apart.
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
                    Odpowiedz op = new Odpowiedz();
                    // The UPDATE matches on Id alone; if no row has that Id, nothing changes in
                    // the database.
                    if ((_bazaProdukcji == null ? this.bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new[] { new Zapytanie(
                        @"UPDATE _produkcjaGT_Powiadomienie 
                                SET Przydzial_Id = @Przydzial_Id
                                    ,Data = @Data
                                    ,Flaga =  @Flaga
                                WHERE Id = @Id", new SqlParameter[] {
                                                            new SqlParameter("@Id", this.Id),                                                            
                                                            new SqlParameter("@Przydzial_Id", this.Przydzial == null ? (object)DBNull.Value : this.Przydzial.Id),
                                                            new SqlParameter("@Data", this.Data),
                                                            new SqlParameter("@Flaga", this.Flaga),
                        }, false, false) }, IsolationLevel.Serializable, "Produkcja", op))
                    {
                        if (zapis_kaskadowy)
                        {
                            return true;
                        }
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
        /// Reads one notification by key and succeeds only when exactly one row comes back. A
        /// missing id, a null table and an exception all give false with encja set to null.
        /// </summary>
        public static bool Wczytaj(out Powiadomienie encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Int32 id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                        @"
                        SELECT Id
                            ,Przydzial_Id
                            ,Data
                            ,Flaga
                        FROM _produkcjaGT_Powiadomienie
                        WHERE Id = @id", new SqlParameter[]{
                        new SqlParameter("@id", id)
                    }, 10))
                {
                    if (dt != null)
                    {
                        // Zero rows means the id does not exist; Id is the identity primary key,
                        // so more than one row cannot occur.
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
        /// Returns every notification linked to one assignment. A query with no matches still
        /// succeeds and gives an empty array, so false means only that the query failed.
        /// </summary>
        public static bool Wczytaj_WgIdPrzydzialu(out Powiadomienie[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Int32 idPrzydzialu)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                        @"
                        SELECT *
                        FROM _produkcjaGT_Powiadomienie
                        WHERE Przydzial_Id = @Przydzial_Id", new SqlParameter[]{
                        new SqlParameter("@Przydzial_Id", idPrzydzialu)
                    }, 10))
                {
                    if (dt != null)
                    {                        
                        var lst = new List<Powiadomienie>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            var t = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            lst.Add(t);
                        }
                        encje = lst.ToArray();
                        return true;
                    }
                    encje = null;
                    return false;
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }
        
        /// <summary>
        /// Finds notifications with the given flag whose assignment leads through the employee's
        /// post (Stanowisko) to an employee whose default station is the given one. The inner joins
        /// drop notifications with a NULL Przydzial_Id and any assignment without a post or an
        /// employee.
        /// </summary>
        public static bool Wczytaj_WgDomyslnaStacjaIdFlaga(out Powiadomienie[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Int32 idDomyslnejStacji, FlagaPowiadomienia flaga)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                        @"
                        SELECT po.*
	                      FROM _produkcjaGT_Powiadomienie po
	                      JOIN _produkcjaGT_Przydzial pr ON po.Przydzial_Id = pr.Id
	                      JOIN _produkcjaGT_Stanowisko st ON pr.StanowiskoPracownika_Id = st.Id
	                      JOIN _produkcjaGT_Pracownik p ON st.Pracownik_Id = p.Id
	                      WHERE p.DomyslnaStacja_Id = @DomyslnaStacja_Id AND po.Flaga = @Flaga", new SqlParameter[]{
                        new SqlParameter("@DomyslnaStacja_Id", idDomyslnejStacji),
                        new SqlParameter("@Flaga", (Int32)flaga),
                    }, 10))
                {
                    if (dt != null)
                    {
                        var lst = new List<Powiadomienie>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            var t = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            lst.Add(t);
                        }
                        encje = lst.ToArray();
                        return true;
                    }
                    encje = null;
                    return false;
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Works like the default-station query but selects employees whose default station is a
        /// different one, and keeps only notifications dated strictly before date_max. In SQL,
        /// &lt;&gt; with a NULL DomyslnaStacja_Id is not true, so employees without a default
        /// station are left out.
        /// </summary>
        public static bool Wczytaj_WgDomyslnaStacjaIdROZNAFlagaDataLess(out Powiadomienie[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Int32 idDomyslnejStacji, FlagaPowiadomienia flaga, DateTime date_max)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                        @"
                        SELECT po.*
	                      FROM _produkcjaGT_Powiadomienie po
	                      JOIN _produkcjaGT_Przydzial pr ON po.Przydzial_Id = pr.Id
	                      JOIN _produkcjaGT_Stanowisko st ON pr.StanowiskoPracownika_Id = st.Id
	                      JOIN _produkcjaGT_Pracownik p ON st.Pracownik_Id = p.Id
	                      WHERE p.DomyslnaStacja_Id <> @DomyslnaStacja_Id AND po.Flaga = @Flaga AND po.Data < @Date_max", new SqlParameter[]{
                        new SqlParameter("@DomyslnaStacja_Id", idDomyslnejStacji),
                        new SqlParameter("@Flaga", (Int32)flaga),
                        new SqlParameter("@Date_max", date_max)
                    }, 10))
                {
                    if (dt != null)
                    {
                        var lst = new List<Powiadomienie>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            var t = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            lst.Add(t);
                        }
                        encje = lst.ToArray();
                        return true;
                    }
                    encje = null;
                    return false;
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Filters on the Pracownik_Id stored on the post itself, so the employee table is not
        /// joined; notifications with no assignment or post are still dropped by the inner joins.
        /// </summary>
        public static bool Wczytaj_WgIdPracownikaFlaga(out Powiadomienie[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Int32 idPracownik, FlagaPowiadomienia flaga)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                        @"
                        SELECT po.*
	                        FROM _produkcjaGT_Powiadomienie po
	                        JOIN _produkcjaGT_Przydzial pr ON po.Przydzial_Id = pr.Id
	                        JOIN _produkcjaGT_Stanowisko st ON pr.StanowiskoPracownika_Id = st.Id
	                        --JOIN _produkcjaGT_Pracownik p ON st.Pracownik_Id = p.Id
	                        WHERE st.Pracownik_Id = @Pracownik_Id AND po.Flaga = @Flaga", new System.Data.SqlClient.SqlParameter[]{
                        new SqlParameter("@Pracownik_Id", idPracownik),
                        new SqlParameter("@Flaga", (Int32)flaga),
                    }, 10))
                {
                    // As in the other list readers, no matching rows gives an empty array and
                    // true.
                    if (dt != null)
                    {
                        var lst = new List<Powiadomienie>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            var t = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            lst.Add(t);
                        }
                        encje = lst.ToArray();
                        return true;
                    }
                    encje = null;
                    return false;
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Creates the notification table with an identity key, and then adds and enables a foreign
        /// key from Przydzial_Id to _produkcjaGT_Przydzial. That table must already exist. Running
        /// this again fails because the table exists; the failure shows only as false, as does any
        /// other SQL error.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz op = new Odpowiedz();
                if (SQL.Transakcja(new[] { new Zapytanie(
                        @"CREATE TABLE [dbo].[_produkcjaGT_Powiadomienie](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Data] [datetime] NOT NULL,
	                        [Flaga] [int] NOT NULL,
	                        [Przydzial_Id] [int] NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_Powiadomienie] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_Powiadomienie]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Powiadomienie_dbo.Przydział_Przydzial_Id] FOREIGN KEY([Przydzial_Id])
                        REFERENCES [dbo].[_produkcjaGT_Przydzial] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Powiadomienie] CHECK CONSTRAINT [FK_dbo.Powiadomienie_dbo.Przydział_Przydzial_Id]", new SqlParameter[] { }, false, false) }, IsolationLevel.Serializable, "Produkcja", op))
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

        public override string ToString()
        {
            // Gives the Id followed by the result of object.ToString, which is the full type name,
            // for example "Id:5 - adBazaProdukcja.Encje.Powiadomienie".
            return "Id:" + this.Id.ToString() + " - " + base.ToString();
        }
    }
}
