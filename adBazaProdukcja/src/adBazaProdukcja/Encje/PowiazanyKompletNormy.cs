/*
 * Maps rows of the _produkcjaGT_PowiazanyKompletNormy table to objects and back; each row links a
 * production norm to a warehouse item, with a link kind and a value. Instances keep the
 * production, warehouse and staff database handles from their constructor. They use these handles,
 * or an optional shared buffer, to load the item and the norm on first read. The static readers
 * build instances from rows through EncjaZRow, and Zapisz inserts or updates depending on whether
 * Id is still zero. Every database method catches exceptions and reports failure as false.
 */
using adBaza;
using tordeTo;
using tordeTo.Encje;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using adWspolne;

namespace adBazaProdukcja.Encje
{
    public class PowiazanyKompletNormy
    {
        // --- KONSTRUKTORY ---
        private BazaProdukcji bazaProdukcji;
        /// <summary>
        /// The warehouse handle is used by TowarGT. Together with the staff handle, it is passed on
        /// when the norm is loaded without a buffer.
        /// </summary>
        IBazaERP bazaMagazyn;
        IBazaERP bazaKadry;
        /// <summary>
        /// Optional shared cache; when it is set, TowarGT and Norma take objects from it instead of
        /// querying the databases. Instances built by EncjaZRow leave it null.
        /// </summary>
        public _Buffor Buffor { get; set; }
        public PowiazanyKompletNormy(BazaProdukcji _bazaProdukcji, tordeTo.IBazaERP _bazaMagazyn, tordeTo.IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            // Konstruktor uniwersalny
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        #region Właściwości

        public int Id { get; set; }

        public int Towar_Id { get; set; }
        /// <summary>
        /// Loads the item once and keeps it in towarGT; when Towar_Id is zero it returns null
        /// without a query. If PobierzTowar leaves the item null, nothing is cached and the next
        /// read queries again. The error text from PobierzTowar is discarded.
        /// </summary>
        public ITowarERP TowarGT
        {
            get
            {
                if (towarGT == null)
                {
                    if (Towar_Id != 0)
                    {
                        if (Buffor == null)
                        {
                            string blad;
                            bazaMagazyn.Towary.PobierzTowar(out towarGT, out blad, Towar_Id);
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
                // Keeps Towar_Id in step with the assigned item so Zapisz writes the matching key;
                // assigning null resets it to 0.
                Towar_Id = value == null ? 0 : value.Id;
            }
        }
        private ITowarERP towarGT;

        /// <summary>
        /// Changes only through the Norma setter or when EncjaZRow reads a row, which leaves the
        /// norm itself unloaded until Norma is read.
        /// </summary>
        public int Norma_Id { get; private set; }

        public NormaProdukcji Norma
        {
            get
            {
                // Norma_Id is checked before the cached object. So a norm assigned while its own
                // Id is still 0 reads back as null, and Zapisz then stores DBNull for it.
                if (Norma_Id == 0)
                    return null;
                else
                {
                    if (norma == null)
                    {
                        // Without a buffer, the norm is read with cascading load off. A failed
                        // read leaves norma null, so the next get tries again.
                        if (Buffor == null)
                            NormaProdukcji.Wczytaj(out norma, bazaProdukcji, bazaMagazyn, bazaKadry, Norma_Id, false);
                        else
                            norma = Buffor.GetNormaProdukcji(Norma_Id);
                    }
                    return norma;
                }
            }
            set
            {
                norma = value;
                Norma_Id = value == null ? 0 : value.Id;
            }
        }
        private NormaProdukcji norma;

        public bool DoUsuniecia;

        public RodzajPowiazania RodzajPowiazania { get; set; }
        public decimal WartoscPowiazania { get; set; }
        /// <summary>
        /// The station the linked set is made on: its norm's default brigade (null without one).
        /// </summary>
        public Stanowisko Stanowisko => Norma == null ? null : Norma.DomyslnaBrygada;
        #endregion

        /// <summary>
        /// Builds an instance from a data row, reading each column under prefix plus its name; for
        /// example, prefix "p_" reads p_Norma_Id. The stored integer is cast directly to
        /// RodzajPowiazania. The new instance gets no buffer, so its lazy properties query the
        /// databases.
        /// </summary>
        static PowiazanyKompletNormy EncjaZRow(System.Data.DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            return new PowiazanyKompletNormy(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Norma_Id = dr[prefix + "Norma_Id"].NaInt2(),
                Towar_Id = dr[prefix + "Towar_Id"].NaInt2(),
                RodzajPowiazania = (RodzajPowiazania)dr[prefix + "RodzajPowiazania"].NaInt2(),
                WartoscPowiazania = dr[prefix + "WartoscPowiazania"].NaDecimal2()
            };
        }
        #region Zmiany w bazie

        /// <summary>
        /// Inserts when Id is 0 and otherwise updates the row with that Id, each in a serializable
        /// transaction. It uses the database passed in or, if none is passed, the one from the
        /// constructor. Reading Norma for the parameters may first load the norm from the database.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            if (Id == 0)
            {
                try
                {
                    var odpowiedz = new adBaza.Odpowiedz();
                    // Norma_Id goes in as DBNull when there is no norm, while Towar_Id is written
                    // as it stands, so 0 is stored for an unset item.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new[]{new adBaza.Zapytanie(@"INSERT INTO _produkcjaGT_PowiazanyKompletNormy (
                                    Norma_Id
                                    ,Towar_Id
                                    ,RodzajPowiazania
                                    ,WartoscPowiazania
                            ) VALUES (
                                    @Norma_Id
                                    ,@Towar_Id
                                    ,@RodzajPowiazania
                                    ,@WartoscPowiazania
                            )", new[]
                {
                    new System.Data.SqlClient.SqlParameter("@Norma_Id", Norma == null ? (object)DBNull.Value : Norma.Id),
                    new System.Data.SqlClient.SqlParameter("@Towar_Id", Towar_Id),
                    new System.Data.SqlClient.SqlParameter("@RodzajPowiazania", (int)RodzajPowiazania),
                    new System.Data.SqlClient.SqlParameter("@WartoscPowiazania", WartoscPowiazania),
                    }, false, true)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odpowiedz))
                    {
                        // After this the object counts as saved, and a second Zapisz call takes
                        // the UPDATE path instead of inserting a duplicate row.
                        Id = odpowiedz.id;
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
                    // Any exception, including one raised while loading Norma, becomes false, and
                    // Id stays 0.
                    return false;
                }
            }
            else
            {
                try
                {
                    var odpowiedz = new adBaza.Odpowiedz();
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new[]{new adBaza.Zapytanie(@"UPDATE _produkcjaGT_PowiazanyKompletNormy
                                SET Norma_Id = @Norma_Id
                                    ,Towar_Id = @Towar_Id
                                    ,RodzajPowiazania = @RodzajPowiazania
                                    ,WartoscPowiazania = @WartoscPowiazania
                                WHERE Id = @Id", new[]
                {
                    new System.Data.SqlClient.SqlParameter("@Id", Id),
                    new System.Data.SqlClient.SqlParameter("@Norma_Id", Norma == null ? (object)DBNull.Value : Norma.Id),
                    new System.Data.SqlClient.SqlParameter("@Towar_Id", Towar_Id),
                    new System.Data.SqlClient.SqlParameter("@RodzajPowiazania", (int)RodzajPowiazania),
                    new System.Data.SqlClient.SqlParameter("@WartoscPowiazania", WartoscPowiazania),
                    }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odpowiedz))
                    {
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
                    // A failed update leaves the object's properties as they are, so they may no
                    // longer match the stored row.
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads the row with the given Id into encja. A null table, an exception, or any row count
        /// other than one gives false with encja set to null.
        /// </summary>
        public static bool Wczytaj(out PowiazanyKompletNormy encja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (var dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PowiazanyKompletNormy
                        WHERE Id = @id", new[]{new System.Data.SqlClient.SqlParameter("@id", id)
                    }, 10))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            if (wczytywanie_kaskadowe)
                            {
                                return true;
                            }

                            else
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
        /// Replaces norma.PowiazaneKomplety with every row whose Norma_Id equals the norm's Id. An
        /// empty result still gives an empty list and true. A null norm throws inside the try and
        /// returns false without changing anything.
        /// </summary>
        public static bool WczytajPowiazaneKompletyNormy(NormaProdukcji norma, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            try
            {
                using (var dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PowiazanyKompletNormy
                        WHERE Norma_Id = @Norma_Id", new[]{new System.Data.SqlClient.SqlParameter("@Norma_Id", norma.Id)
                    }, 10))
                {
                    if (dt != null)
                    {
                        var listaProcesy = new List<PowiazanyKompletNormy>();
                        foreach (System.Data.DataRow dr in dt.Rows)
                        {
                            var pkn = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // Assigning the caller's norm caches it, so later reads of Norma make
                            // no query and all the links share that one norm object.
                            pkn.Norma = norma;
                            listaProcesy.Add(pkn);
                        }
                        // Assigned only after all rows are built, so an exception part way through
                        // leaves the norm's previous list in place.
                        norma.PowiazaneKomplety = listaProcesy;
                        return true;
                    }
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
        /// Success is judged only by Zapytanie returning a non-null table; the number of deleted
        /// rows is not checked.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                using (var dt = bazaProdukcji.Baza.Zapytanie(@"
                    DELETE FROM _produkcjaGT_PowiazanyKompletNormy
                    WHERE Id = @id", new[]{
                    new System.Data.SqlClient.SqlParameter("@id", id)
                           }, 10))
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
        #endregion

        #region Tworzenie struktury bazy w trakcie inicjacji karty

        /// <summary>
        /// Creates the table with an identity primary key and a checked foreign key from Norma_Id
        /// to _produkcjaGT_Norma, in one serializable transaction. _produkcjaGT_Norma must
        /// therefore exist first. If the table already exists, the CREATE fails and the method
        /// returns false.
        /// </summary>
        public static bool Kreacja(adBaza.MSSQL SQL)
        {
            try
            {
                var odpowiedz = new adBaza.Odpowiedz();
                if (SQL.Transakcja(new[]{new adBaza.Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_PowiazanyKompletNormy](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Norma_Id] [int] NULL,
	                        [Towar_Id] [int] NOT NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_PowiazanyKompletNormy] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_PowiazanyKompletNormy]  WITH CHECK ADD  CONSTRAINT [FK_dbo.PowiazanyKompletNormy_dbo.Norma_Norma_Id] FOREIGN KEY([Norma_Id])
                        REFERENCES [dbo].[_produkcjaGT_Norma] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_PowiazanyKompletNormy] CHECK CONSTRAINT [FK_dbo.PowiazanyKompletNormy_dbo.Norma_Norma_Id]", new System.Data.SqlClient.SqlParameter[0], false, false)}, System.Data.IsolationLevel.Serializable, "Produkcja", odpowiedz))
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
            // Gives, for example, "Id:5 - adBazaProdukcja.Encje.PowiazanyKompletNormy", because
            // object.ToString returns the type's full name.
            return "Id:" + Id.ToString() + " - " + base.ToString();
        }
    }
}
