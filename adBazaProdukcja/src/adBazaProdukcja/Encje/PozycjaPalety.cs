/*
 * Maps rows of the _produkcjaGT_PozycjaPalety SQL Server table to objects and back. The static
 * loaders build instances from DataRows through EncjaZRow, Zapisz inserts or updates one row, Usun
 * deletes one and Kreacja creates the table with its foreign keys. The linked pallet, production,
 * worker, reporting worker and ERP item are stored as ids. Each is resolved on first property
 * read, from the shared _Buffor cache when one is attached and from the database otherwise. Every
 * database method catches all exceptions and reports failure as false instead of throwing.
 */
using adBaza;
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace adBazaProdukcja.Encje
{
    public class PozycjaPalety
    {
        /// <summary>
        /// Used for this table's own queries and passed on to the Wczytaj calls of related
        /// entities; Zapisz can take another connection in its place.
        /// </summary>
        BazaProdukcji bazaProdukcji;
        /// <summary>
        /// Used directly only to fetch TowarGT through its Towary member; otherwise it is handed on
        /// to related loads, as bazaKadry is.
        /// </summary>
        IBazaERP bazaMagazyn;
        IBazaERP bazaKadry;

        /// <summary>
        /// Cached related objects. Null means not loaded yet, and a getter that finds null loads
        /// again on its next read, so a failed load is retried.
        /// </summary>
        private Paleta paleta;
        private Produkcja produkcja;
        private Pracownik pracownik;
        private Pracownik raportujacy;
        private ITowarERP towarGT;

        /// <summary>
        /// When set, related lookups go through this cache and not through the database. The
        /// constructor leaves it null unless one is passed; WczytajPozycjePalety and
        /// Wczytaj_Wszystkie assign it to every item they load.
        /// </summary>
        public _Buffor Buffor { get; set; }

        public PozycjaPalety(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        /// <summary>
        /// Zero means the row has not been stored yet; Zapisz uses this to choose between INSERT
        /// and UPDATE.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Changed only by the Paleta setter or by EncjaZRow, so the id and the cached object stay
        /// in step.
        /// </summary>
        public int Paleta_Id { get; private set; }
        public Paleta Paleta
        {
            get
            {
                // Unlike the other related getters, this one returns a cached pallet even when
                // Paleta_Id is 0, for example an unsaved pallet with Id 0 assigned through the
                // setter. Null comes back only when both the id and the cache are empty.
                if (Paleta_Id == 0 && paleta == null)
                    return null;

                // With a Buffor the pallet comes from the cache by id; without one it is read from
                // the database with a non-cascading load.
                if (paleta == null)
                    if (Buffor == null)
                        Encje.Paleta.Wczytaj(out paleta, bazaProdukcji, bazaMagazyn, bazaKadry, Paleta_Id, false);
                    else
                        paleta = Buffor.GetPaleta(Paleta_Id);
                return paleta;
            }
            set
            {
                paleta = value;
                // Assigning null clears the id to 0, which Zapisz then writes as a database NULL.
                Paleta_Id = value == null ? 0 : value.Id;
            }
        }
        public int Produkcja_Id { get; private set; }
        public Produkcja Produkcja
        {
            get
            {
                // An id of 0 returns null even if an object was assigned. For example, setting an
                // unsaved Produkcja whose Id is 0 stores Produkcja_Id 0, so this getter yields
                // null and Zapisz writes NULL.
                if (Produkcja_Id == 0)
                    return null;

                if (produkcja == null)
                    if (Buffor == null)
                        Encje.Produkcja.Wczytaj(out produkcja, bazaProdukcji, bazaMagazyn, bazaKadry, Produkcja_Id, false);
                    else
                        produkcja = Buffor.GetProdukcja(Produkcja_Id);
                return produkcja;
            }
            set
            {
                produkcja = value;
                Produkcja_Id = value == null ? 0 : value.Id;
            }
        }
        public int Pracownik_Id { get; private set; }
        public Pracownik Pracownik
        {
            get
            {
                // Like Raportujacy, this resolves through Pracownik.Wczytaj or
                // Buffor.GetPracownik. The two properties keep separate caches and ids, even when
                // both point to the same worker.
                if (Pracownik_Id == 0)
                    return null;

                if (pracownik == null)
                    if (Buffor == null)
                        Encje.Pracownik.Wczytaj(out pracownik, bazaProdukcji, bazaMagazyn, bazaKadry, Pracownik_Id, false);
                    else
                        pracownik = Buffor.GetPracownik(Pracownik_Id);
                return pracownik;
            }
            set
            {
                pracownik = value;
                Pracownik_Id = value == null ? 0 : value.Id;
            }
        }
        public int Raportujacy_Id { get; private set; }
        public Pracownik Raportujacy
        {
            get
            {
                if (Raportujacy_Id == 0)
                    return null;

                if (raportujacy == null)
                    if (Buffor == null)
                        Encje.Pracownik.Wczytaj(out raportujacy, bazaProdukcji, bazaMagazyn, bazaKadry, Raportujacy_Id, false);
                    else
                        raportujacy = Buffor.GetPracownik(Raportujacy_Id);
                return raportujacy;
            }
            set
            {
                raportujacy = value;
                Raportujacy_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Written as given. The column is NOT NULL, so an unset DateTime is sent as its default
        /// value.
        /// </summary>
        public DateTime DataUtworzenia { get; set; }
        /// <summary>
        /// Public setter: changing Id_tw directly leaves an already cached towarGT in place; only
        /// the TowarGT setter updates both.
        /// </summary>
        public int Id_tw { get; set; }
        public ITowarERP TowarGT
        {
            get
            {
                // The item is fetched once, while the cache is empty and Id_tw is non-zero. An
                // Id_tw of 0 always yields null.
                if(towarGT == null)
                    if (Id_tw != 0)
                    {
                        if (Buffor == null)
                        {
                            string kom;
                            // The message from PobierzTowar is not used. Whatever towarGT the call
                            // leaves is returned, and a null result is fetched again on the next
                            // read.
                            bazaMagazyn.Towary.PobierzTowar(out towarGT, out kom, Id_tw);
                        }
                        else
                            towarGT = Buffor.GetTowarGT(Id_tw);
                        return towarGT;
                    }
                    else
                        return null;
                else
                    return towarGT;
            }
            set
            {
                towarGT = value;
                Id_tw = value == null ? 0 : value.Id;
            }
        }
        public decimal Ilosc { get; set; }
        public string KodDostawy { get; set; }
        public string Uwagi { get; set; }


        /// <summary>
        /// Builds an entity from one row without touching related tables; related objects stay
        /// unloaded until their properties are read. The prefix is added to every column name, so
        /// prefix "P_" would read "P_Id", "P_Paleta_Id" and so on; all shown callers pass "".
        /// Buffor is not set here, and callers that need it assign it afterwards.
        /// </summary>
        static private PozycjaPalety EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, String prefix = "")
        {
            return new PozycjaPalety(bazaProdukcji, bazaMagazyn, bazaKadry)
                {
                    Id = dr[prefix + "Id"].NaInt2(),
                    Paleta_Id = dr[prefix + "Paleta_Id"].NaInt2(),
                    Produkcja_Id = dr[prefix + "Produkcja_Id"].NaInt2(),
                    Pracownik_Id = dr[prefix + "Pracownik_Id"].NaInt2(),
                    Raportujacy_Id = dr[prefix + "Raportujacy_Id"].NaInt2(),
                    DataUtworzenia = dr[prefix + "DataUtworzenia"].NaDate2(),
                    Id_tw = dr[prefix + "Id_tw"].NaInt2(),
                    Ilosc = dr[prefix + "Ilosc"].NaDecimal2(),
                    KodDostawy = dr[prefix + "KodDostawy"].NaString2(),
                    Uwagi = dr[prefix + "Uwagi"].NaString2(),
                };
        }

        /// <summary>
        /// Zapisuje encję w bazie. true - powodzenie, false - porażka
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // A new entity is inserted. The table's IDENTITY column generates the key, so Id is
            // not part of the column list.
            if (Id == 0)
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // The database passed in takes precedence over the one given to the
                    // constructor. The statement runs in a single Serializable transaction, and
                    // odp receives the result from Transakcja.
                    bool b = (_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[]{
                    new Zapytanie(
                        @"INSERT INTO _produkcjaGT_PozycjaPalety (
                                    Paleta_Id
                                    ,Produkcja_Id
                                    ,Pracownik_Id
                                    ,Raportujacy_Id
                                    ,DataUtworzenia
                                    ,Id_tw
                                    ,Ilosc
                                    ,KodDostawy
                                    ,Uwagi
                            ) VALUES (
                                    @Paleta_Id
                                    ,@Produkcja_Id
                                    ,@Pracownik_Id
                                    ,@Raportujacy_Id
                                    ,@DataUtworzenia
                                    ,@Id_tw
                                    ,@Ilosc
                                    ,@KodDostawy
                                    ,@Uwagi
                            )",
                        new SqlParameter[] {
                        new SqlParameter("@Paleta_Id", this.Paleta == null ? System.DBNull.Value : (object)this.Paleta.Id),
                        new SqlParameter("@Produkcja_Id", this.Produkcja == null ? System.DBNull.Value : (object)this.Produkcja.Id),
                        new SqlParameter("@Pracownik_Id", this.Pracownik == null ? System.DBNull.Value : (object)this.Pracownik.Id),
                        new SqlParameter("@Raportujacy_Id", this.Raportujacy == null ? System.DBNull.Value : (object)this.Raportujacy.Id),
                        new SqlParameter("@DataUtworzenia", DataUtworzenia),
                        new SqlParameter("@Id_tw", Id_tw),
                        new SqlParameter("@Ilosc", Ilosc),
                        new SqlParameter("@KodDostawy", KodDostawy ?? (object)System.DBNull.Value),
                        new SqlParameter("@Uwagi", Uwagi.NaString())
                        }, false, true
                    )
                }, IsolationLevel.Serializable, "Produkcja", odp);
                    // Only on success is the new key copied from odp into Id, so the next Zapisz
                    // call updates this row and does not insert it again.
                    if (b)
                        this.Id = odp.id;
                    return b;
                }
                catch
                {
                    // On any exception Id stays 0, so calling Zapisz again tries a fresh INSERT.
                    return false;
                }
            }
            else
            {

                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // An existing entity is updated by Id. Every column is overwritten with the
                    // current values, including null related objects, which become NULL.
                    bool b = (_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[]{
                    new Zapytanie(
                        @"UPDATE _produkcjaGT_PozycjaPalety 
                                SET Paleta_Id = @Paleta_Id
                                    ,Produkcja_Id = @Produkcja_Id
                                    ,Pracownik_Id = @Pracownik_Id
                                    ,Raportujacy_Id = @Raportujacy_Id
                                    ,DataUtworzenia = @DataUtworzenia
                                    ,Id_tw = @Id_tw
                                    ,Ilosc = @Ilosc
                                    ,KodDostawy = @KodDostawy
                                    ,Uwagi = @Uwagi
                                WHERE Id = @Id",
                        new SqlParameter[] {
                        new SqlParameter("@Id", Id),
                        new SqlParameter("@Paleta_Id", this.Paleta == null ? System.DBNull.Value : (object)this.Paleta.Id),
                        new SqlParameter("@Produkcja_Id", this.Produkcja == null ? System.DBNull.Value : (object)this.Produkcja.Id),
                        new SqlParameter("@Pracownik_Id", this.Pracownik == null ? System.DBNull.Value : (object)this.Pracownik.Id),
                        new SqlParameter("@Raportujacy_Id", this.Raportujacy == null ? System.DBNull.Value : (object)this.Raportujacy.Id),
                        new SqlParameter("@DataUtworzenia", DataUtworzenia),
                        new SqlParameter("@Id_tw", Id_tw),
                        new SqlParameter("@Ilosc", Ilosc),
                        new SqlParameter("@KodDostawy", KodDostawy ?? (object)System.DBNull.Value),
                        new SqlParameter("@Uwagi", Uwagi.NaString())
                        }, false, false
                    )
                }, IsolationLevel.Serializable, "Produkcja", odp);
                    // The result of Transakcja is returned unchanged; the number of rows the
                    // UPDATE matched is not checked here.
                    return b;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Loads a single row by primary key. Success requires exactly one row; no row, a null
        /// table or an exception all give false with encja set to null. The entity returned has no
        /// Buffor, so its related objects load from the database.
        /// </summary>
        static public bool Wczytaj(out PozycjaPalety encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, Boolean wczytywanie_kaskadowe)
        {
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PozycjaPalety
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {

                    if (tabela != null)
                    {
                        if (tabela.Rows.Count == 1)
                        {
                            encja = EncjaZRow(tabela.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry, "");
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
        /// Reloads the items belonging to one pallet and stores them in paleta.PozycjePalety.
        /// paleta must not be null, since its Id is read before the query.
        /// </summary>
        static public bool WczytajPozycjePalety(Paleta paleta, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PozycjaPalety
                        WHERE Paleta_Id = @Paleta_Id", new SqlParameter[] { new SqlParameter("@Paleta_Id", paleta.Id) }, 10))
                {

                    if (tabela != null)
                    {
                        // A new list replaces any previous one, even when no rows match, which
                        // leaves an empty list. If the query returns null, the old list is kept.
                        // An exception thrown mid-loop leaves the partly filled list assigned and
                        // returns false.
                        paleta.PozycjePalety = new List<PozycjaPalety>();
                        foreach (DataRow dr in tabela.Rows)
                        {
                            PozycjaPalety pallet = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            // Each item shares the pallet's cache, so its related lookups use the
                            // same _Buffor as the pallet.
                            pallet.Buffor = paleta.Buffor;
                            paleta.PozycjePalety.Add(pallet);
                        }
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
        /// Reads the whole table with no filter, and every entity gets the same buffor. On any
        /// failure encje is null, not an empty array.
        /// </summary>
        static public bool Wczytaj_Wszystkie(out PozycjaPalety[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor)
        {
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PozycjaPalety", (SqlParameter[])null, 10))
                {

                    if (tabela != null)
                    {
                        List<PozycjaPalety> le = new List<PozycjaPalety>();
                        foreach (DataRow dr in tabela.Rows)
                        {
                            PozycjaPalety pallet = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            pallet.Buffor = buffor;
                            le.Add(pallet);
                        }
                        encje = le.ToArray();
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
        /// Deletes one row by Id with a plain query, not a transaction. Success only means that
        /// Zapytanie returned a table; how many rows were removed is not checked.
        /// </summary>
        static public bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        DELETE FROM _produkcjaGT_PozycjaPalety
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {

                    if (tabela != null)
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
        /// Creates the table, its clustered primary key and four checked foreign keys in one
        /// Serializable transaction. The keys point to the Paleta, Produkcja and Pracownik tables,
        /// with Pracownik referenced twice, so those tables must exist first or the batch fails and
        /// false is returned.
        /// </summary>
        static public bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();
                // Ilosc is decimal(16,4), so quantities beyond four decimal places are not kept.
                // Id_tw and DataUtworzenia are NOT NULL, while the four related ids are nullable,
                // matching what Zapisz sends.
                if (SQL.Transakcja(new Zapytanie[] {new Zapytanie(
                        @"CREATE TABLE [dbo].[_produkcjaGT_PozycjaPalety](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Paleta_Id] [int] NULL,
	                        [Produkcja_Id] [int] NULL,
	                        [Pracownik_Id] [int] NULL,
	                        [Raportujacy_Id] [int] NULL,
                            [DataUtworzenia] [datetime] NOT NULL,
	                        [Id_tw] [int] NOT NULL,
	                        [Ilosc] [decimal](16, 4) NOT NULL,
                            [KodDostawy] [nvarchar](max) NULL,
                            [Uwagi] [nvarchar](max) NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_PozycjaPalety] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_PozycjaPalety]  WITH CHECK ADD  CONSTRAINT [FK_dbo.PozycjaPalety_dbo.Paleta_Paleta_Id] FOREIGN KEY([Paleta_Id])
                        REFERENCES [dbo].[_produkcjaGT_Paleta] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_PozycjaPalety] CHECK CONSTRAINT [FK_dbo.PozycjaPalety_dbo.Paleta_Paleta_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_PozycjaPalety]  WITH CHECK ADD  CONSTRAINT [FK_dbo.PozycjaPalety_dbo.Produkcja_Produkcja_Id] FOREIGN KEY([Produkcja_Id])
                        REFERENCES [dbo].[_produkcjaGT_Produkcja] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_PozycjaPalety] CHECK CONSTRAINT [FK_dbo.PozycjaPalety_dbo.Produkcja_Produkcja_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_PozycjaPalety]  WITH CHECK ADD  CONSTRAINT [FK_dbo.PozycjaPalety_dbo.Pracownik_Pracownik_Id] FOREIGN KEY([Pracownik_Id])
                        REFERENCES [dbo].[_produkcjaGT_Pracownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_PozycjaPalety] CHECK CONSTRAINT [FK_dbo.PozycjaPalety_dbo.Pracownik_Pracownik_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_PozycjaPalety]  WITH CHECK ADD  CONSTRAINT [FK_dbo.PozycjaPalety_dbo.Pracownik_Raportujacy_Id] FOREIGN KEY([Raportujacy_Id])
                        REFERENCES [dbo].[_produkcjaGT_Pracownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_PozycjaPalety] CHECK CONSTRAINT [FK_dbo.PozycjaPalety_dbo.Pracownik_Raportujacy_Id]", new SqlParameter[0], false, false)
                 }, IsolationLevel.Serializable, "Produkcja", odp))
                    return true;
                else
                    return false;
            }
            catch
            {
                // Errors such as a table that already exists are reported only as false; no
                // message is kept.
                return false;
            }
        }
    }
}
