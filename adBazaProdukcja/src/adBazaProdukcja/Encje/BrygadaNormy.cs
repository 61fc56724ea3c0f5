/*
 * Maps one row of the _produkcjaGT_BrygadaNormy table, which links a production norm to a
 * workstation, to an object and back. Rows become objects only through EncjaZRow, which Wczytaj
 * calls for a single Id and WczytajBrygadyNormy calls for all rows of one norm. The linked
 * NormaProdukcji and Stanowisko are loaded on first access: from the shared _Buffor when one is
 * set, otherwise straight from the database. Zapisz inserts when Id is 0 and updates otherwise,
 * Usun deletes by Id and Kreacja creates the table. The saving, loading, deleting and creating
 * methods catch every exception and report it as false.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace adBazaProdukcja.Encje
{
    public class BrygadaNormy
    {
        #region Zmienne prywatne


        /// <summary>
        /// Kept so the lazy Norma and Stanowisko getters can query the database when no buffer is
        /// set; bazaProdukcji is also the database Zapisz uses when no other is passed.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private tordeTo.IBazaERP bazaMagazyn;
        private tordeTo.IBazaERP bazaKadry;

        /// <summary>
        /// Cached linked objects; null means not loaded yet, so each getter call tries to load
        /// again until a load returns an object.
        /// </summary>
        private NormaProdukcji norma;
        private Stanowisko stanowisko;
        #endregion Zmienne prywatne

        /// <summary>
        /// EncjaZRow sets this to true for every row it reads; an object created with the
        /// constructor starts as false.
        /// </summary>
        public bool Dozwolona;
        #region Bufor
        public _Buffor Buffor { get; set; }
        /// <summary>
        /// With a null _buffor, each linked object is fetched by its own database query; with a
        /// buffer it is looked up there by Id.
        /// </summary>
        public BrygadaNormy(BazaProdukcji _bazaProdukcji, tordeTo.IBazaERP _bazaMagazyn, tordeTo.IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            this.Buffor = _buffor;
            this.bazaProdukcji = _bazaProdukcji;
            this.bazaMagazyn = _bazaMagazyn;
            this.bazaKadry = _bazaKadry;
        }
        #endregion Bufor


        /* Własności encji BrygadaNormy
         *      [Id] [int] IDENTITY(1,1) NOT NULL,
         *      [Norma_Id] [int] NULL,
         *      [Stanowisko_Id] [int] NOT NULL
         */

        public int Id { get; set; }
        /// <summary>
        /// The private setter means the Id changes only through the Norma setter or when a row is
        /// read, so it stays in step with the cached object.
        /// </summary>
        public int Norma_Id { get; private set; }
        public NormaProdukcji Norma
        {
            get
            {
                // An Id of 0 means no norm is linked, so no load is attempted.
                if (Norma_Id == 0) return null;
                // The result is cached in the field, so the database or buffer is asked only once
                // for each object.
                if (norma == null) if (Buffor == null) NormaProdukcji.Wczytaj(out this.norma, this.bazaProdukcji, bazaMagazyn, bazaKadry, this.Norma_Id, false);else norma = Buffor.GetNormaProdukcji(this.Norma_Id);
                return this.norma;
            }
            set
            {
                this.norma = value;
                // Setting null clears both the object and its Id, so a later save writes NULL for
                // the norm.
                this.Norma_Id = value == null ? 0 : value.Id;
            }
        }
        public int Stanowisko_Id { get; private set; }
        // Another name the callers use for Stanowisko_Id.
        public int IdStanowisko => Stanowisko_Id;
        public virtual Stanowisko Stanowisko
        {
            get
            {
                if (Stanowisko_Id == 0) return null;
                // Loads the workstation the same way as Norma: from the database without a buffer,
                // otherwise from the buffer, then caches it.
                if (stanowisko == null) if (Buffor == null) Stanowisko.Wczytaj(out this.stanowisko, this.bazaProdukcji, bazaMagazyn, bazaKadry, this.Stanowisko_Id, false);else stanowisko = Buffor.GetStanowisko(this.Stanowisko_Id);
                return this.stanowisko;
            }
            set
            {
                this.stanowisko = value;
                this.Stanowisko_Id = value == null ? 0 : value.Id;
            }
        }


        /// <summary>
        /// Builds an object from one result row; prefix is put before every column name so rows
        /// that carry these columns under prefixed names can be read too. The object gets no
        /// buffer, so its linked objects load from the database.
        /// </summary>
        private static BrygadaNormy EncjaZRow(System.Data.DataRow dr
            , BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry
            , string prefix = "")
        {
            BrygadaNormy encja = new BrygadaNormy(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = adWspolne.Extensions.NaInt2(dr[prefix + "Id"]),
                Norma_Id = adWspolne.Extensions.NaInt2(dr[prefix + "Norma_Id"]),
                Stanowisko_Id = adWspolne.Extensions.NaInt2(dr[prefix + "Stanowisko_Id"]),
                Dozwolona = true
            };
            return encja;
        }

        /// <summary>
        /// Id 0 means the row has never been saved, which selects INSERT; any other Id selects
        /// UPDATE. _bazaProdukcji replaces the constructor's database for this call only. A failed
        /// transaction or any exception returns false.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            if (Id == 0)//Nowy - nie odczytany z bazy
            {
                #region Encja nie istnieje w DB

                try
                {
                    adBaza.Odpowiedz odp = new adBaza.Odpowiedz();

                    // The parameter values come through the Norma and Stanowisko getters, so
                    // saving may first load these objects. A getter that returns null makes the
                    // column NULL.
                    if ((_bazaProdukcji ?? this.bazaProdukcji).Baza.Transakcja(
                        new adBaza.Zapytanie[] {
                    new adBaza.Zapytanie(
                        @"INSERT INTO _produkcjaGT_BrygadaNormy (
                                    Norma_Id
                                    ,Stanowisko_Id
                            ) VALUES (
                                    @Norma_Id
                                    ,@Stanowisko_Id
                            )"
                        , new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@Norma_Id", this.Norma == null ? (object)System.DBNull.Value : this.Norma.Id)
                        ,new System.Data.SqlClient.SqlParameter("@Stanowisko_Id", Stanowisko == null ? (object)System.DBNull.Value : this.Stanowisko.Id)
                        }, false, true)
                        }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // Stores the id reported in odp, so the next Zapisz on this object updates
                        // this row instead of inserting again.
                        this.Id = odp.id;
                        if (zapis_kaskadowy)
                        {
                            return true;

                        }
                        return true;

                    }
                    else return false;
                }
                catch { return false; }

                #endregion Encja nie istnieje w DB
            }
            else
            {
                #region Encja istnieje w DB
                try
                {
                    adBaza.Odpowiedz odp = new adBaza.Odpowiedz();

                    if ((_bazaProdukcji ?? this.bazaProdukcji).Baza.Transakcja(
                        new adBaza.Zapytanie[] {
                    new adBaza.Zapytanie(@"UPDATE _produkcjaGT_BrygadaNormy 
                                SET Norma_Id = @Norma_Id
                                    ,Stanowisko_Id = @Stanowisko_Id
                                WHERE Id = @Id"
                        , new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@Id", this.Id)
                        ,new System.Data.SqlClient.SqlParameter("@Norma_Id", this.Norma == null ? (object)System.DBNull.Value : this.Norma.Id)
                        ,new System.Data.SqlClient.SqlParameter("@Stanowisko_Id", Stanowisko == null ? (object)System.DBNull.Value : this.Stanowisko.Id)
                        }, false, false)
                        }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        if (zapis_kaskadowy)
                        {
                            return true;

                        }
                        return true;

                    }
                    else return false;
                }
                catch { return false; }

                #endregion Encja istnieje w DB
            }

        }

        /// <summary>
        /// Reads one row by primary key. Exactly one row gives a new object and true. No row, a
        /// null table or an exception gives null and false.
        /// </summary>
        public static bool Wczytaj(out BrygadaNormy encja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                System.Data.DataTable tbl;

                tbl = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_BrygadaNormy
                        WHERE Id = @id"
                    , new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", id) });
                if (tbl != null)
                {
                    if (tbl.Rows.Count == 1)
                    {
                        encja = BrygadaNormy.EncjaZRow(tbl.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                        if (wczytywanie_kaskadowe)
                        {
                            return true;

                        }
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
            catch
            {
                encja = null;
                return false;

            }

        }

        /// <summary>
        /// Reads every row for the given norm and stores the resulting list in norma.Brygady. If no
        /// rows match, the norm gets an empty list and the method returns true.
        /// </summary>
        public static bool WczytajBrygadyNormy(NormaProdukcji norma, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            try
            {
                System.Data.DataTable tbl;

                tbl = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_BrygadaNormy
                        WHERE Norma_Id = @Norma_Id"
                    , new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@Norma_Id", norma.Id) });
                if (tbl != null)
                {
                    List<BrygadaNormy> lista = new List<BrygadaNormy>();
                    foreach (System.Data.DataRow dr in tbl.Rows)
                    {
                        BrygadaNormy elem = BrygadaNormy.EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                        // Assigning the norm here stops each item from loading its own copy
                        // through the lazy getter.
                        elem.Norma = norma;
                        lista.Add(elem);

                    }
                    norma.Brygady = lista;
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

        /// <summary>
        /// Success is judged only by Zapytanie returning a non-null table, not by how many rows
        /// were deleted.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                System.Data.DataTable tbl;

                tbl = bazaProdukcji.Baza.Zapytanie(@"
                    DELETE FROM _produkcjaGT_BrygadaNormy
                    WHERE Id = @id"
                    , new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@id", id) });

                if (tbl != null)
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

        /// <summary>
        /// Creates the table with its primary key and foreign keys to _produkcjaGT_Norma and
        /// _produkcjaGT_Stanowisko, so those tables must exist first. If the table already exists,
        /// CREATE TABLE fails and the method returns false.
        /// </summary>
        public static bool Kreacja(adBaza.MSSQL SQL)
        {
            try
            {
                adBaza.Odpowiedz a_odp = new adBaza.Odpowiedz();
                if (SQL.Transakcja(new adBaza.Zapytanie[] { 
                new adBaza.Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_BrygadaNormy](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Norma_Id] [int] NULL,
	                        [Stanowisko_Id] [int] NOT NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_BrygadaNormy] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_BrygadaNormy]  WITH CHECK ADD  CONSTRAINT [FK_dbo.BrygadaNormy_dbo.Norma_Norma_Id] FOREIGN KEY([Norma_Id])
                        REFERENCES [dbo].[_produkcjaGT_Norma] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_BrygadaNormy] CHECK CONSTRAINT [FK_dbo.BrygadaNormy_dbo.Norma_Norma_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_BrygadaNormy]  WITH CHECK ADD  CONSTRAINT [FK_dbo.BrygadaNormy_dbo.Stanowisko_Stanowisko_Id] FOREIGN KEY([Stanowisko_Id])
                        REFERENCES [dbo].[_produkcjaGT_Stanowisko] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_BrygadaNormy] CHECK CONSTRAINT [FK_dbo.BrygadaNormy_dbo.Stanowisko_Stanowisko_Id]"
                    , new System.Data.SqlClient.SqlParameter[0], false, false)
            }, System.Data.IsolationLevel.Serializable, "Produkcja", a_odp)) return true;
                else return false;

            }
            catch { return false; }
        }

        public override string ToString()
        {
            // The class has no explicit base class, so base.ToString() is object's version, which
            // returns the full type name.
            return "Id:" + this.Id.ToString() + " - " + base.ToString();
        }
    }
}
