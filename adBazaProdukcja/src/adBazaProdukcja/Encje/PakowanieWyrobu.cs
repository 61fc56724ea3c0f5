/*
 * Keeps one packing of a production norm's product as a row of _produkcjaGT_PakowanieWyrobu and
 * moves it between that row and the object. Rows become objects in EncjaZRow, which the single,
 * by-ids and per-norm readers all go through. Zapisz inserts or updates the row, and Kreacja
 * creates the table. The linked norm, label template and packaging item are held only as ids until
 * their property is first read. They are then fetched from the production database, the ERP or the
 * shared _Buffor and kept in private fields. The per-norm reader points every packing at the given
 * norm object and hands the norm the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using adBaza;
using adWspolne;
using tordeTo;
using tordeTo.Encje;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// A way of packing a norm's product in _produkcjaGT_PakowanieWyrobu: the packaging item (TowarGT)
    /// with how many of it are used (Ilosc), how much product one pack holds (Pojemnosc) and the label
    /// template.
    /// </summary>
    public class PakowanieWyrobu
    {
        /// <summary>
        /// The three database handles come from the constructor. The lazy getters use them, and
        /// Zapisz uses bazaProdukcji when it is given no database of its own.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;
        /// <summary>
        /// Cache fields, filled either by a property's setter or by its getter on first read. While
        /// a field is null and its id is not 0, every read of the property tries to load it again.
        /// </summary>
        private NormaProdukcji norma;
        private WzorWydruku wzorWydruku;
        private ITowarERP towarGT;

        /// <summary>
        /// When set, the lazy getters ask this buffer instead of querying. EncjaZRow leaves it
        /// null, and Wczytaj_Zapytanie assigns it once the entity is built.
        /// </summary>
        public _Buffor Buffor { get; set; }

        public PakowanieWyrobu(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        #region Pola

        public int Id { get; set; }
        /// <summary>
        /// Private setter: apart from EncjaZRow, this id changes only through the Norma setter,
        /// which keeps the id and the cached object in step.
        /// </summary>
        public int Norma_Id { get; private set; }
        public string Nazwa { get; set; }
        public int Towar_Id { get; set; }
        public decimal Ilosc { get; set; }
        public decimal Pojemnosc { get; set; }
        public decimal Powierzchnia { get; set; }
        public bool Aktywne { get; set; }
        public bool Domyslne { get; set; }
        /// <summary>
        /// Private setter: apart from EncjaZRow, this id changes only through the WzorWydruku
        /// setter.
        /// </summary>
        public int WzorWydruku_Id { get; private set; }
        public int IloscEtykiet { get; set; }

        public NormaProdukcji Norma
        {
            get
            {
                // Id 0 means no norm is linked, so the getter gives null without any query.
                if (Norma_Id == 0)
                    return null;

                if (norma == null)
                {
                    // Without a buffer, the norm is read straight from the database without
                    // cascading; with one, the buffer is asked for it.
                    if (Buffor == null)
                        NormaProdukcji.Wczytaj(out norma, bazaProdukcji, bazaMagazyn, bazaKadry, Norma_Id, false);
                    else
                        norma = Buffor.GetNormaProdukcji(Norma_Id);
                }
                return norma;
            }
            set
            {
                norma = value;
                // Setting null also clears the id, so a following Zapisz stores NULL in Norma_Id.
                // Setting a norm that was never saved stores its Id of 0, with the same result.
                Norma_Id = value == null ? 0 : value.Id;
            }
        }
        public WzorWydruku WzorWydruku
        {
            get
            {
                if (WzorWydruku_Id == 0)
                    return null;

                if (wzorWydruku == null)
                {
                    // Unlike the other links, this one always goes to the database through
                    // WzorWydruku.Wczytaj, whether or not Buffor is set.
                    WzorWydruku.Wczytaj(out wzorWydruku, bazaProdukcji, bazaMagazyn, bazaKadry, WzorWydruku_Id, false);
                }
                return wzorWydruku;
            }
            set
            {
                wzorWydruku = value;
                WzorWydruku_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// The packaging item, read from the ERP when first used (or from the buffer).
        /// </summary>
        public ITowarERP TowarGT
        {
            get
            {
                // An item id of 0 means no packaging item, and the getter gives null without
                // asking the ERP.
                if (Towar_Id == 0)
                    return null;

                if (towarGT == null)
                {
                    if (Buffor == null)
                    {
                        string komunikat;
                        // The ERP's message is read into komunikat and then dropped. If no item
                        // comes back, towarGT stays null and the next read asks the ERP again.
                        bazaMagazyn.Towary.PobierzTowar(out towarGT, out komunikat, Towar_Id);
                    }
                    else
                        towarGT = Buffor.GetTowarGT(Towar_Id);
                }
                return towarGT;
            }
            set
            {
                towarGT = value;
                // Only the item's Id is kept for storage; Zapisz writes it to Towar_Id, or NULL
                // when no item is set.
                Towar_Id = value == null ? 0 : value.Id;
            }
        }

        #endregion

        /// <summary>
        /// The prefix lets rows of joined queries with prefixed column names be read.
        /// </summary>
        public static PakowanieWyrobu EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            // The entity is built without a buffer. Readers that hold one set it after this method
            // returns.
            PakowanieWyrobu encja = new PakowanieWyrobu(bazaProdukcji, bazaMagazyn, bazaKadry);

            // Every prefixed column must exist in the row, because the DataRow indexer throws for
            // an unknown name. With prefix "pw_", for example, the Id is read from column "pw_Id".
            encja.Id = dr[prefix + "Id"].NaInt2();
            encja.Norma_Id = dr[prefix + "Norma_Id"].NaInt2();
            encja.Nazwa = dr[prefix + "Nazwa"].NaString2();
            encja.Towar_Id = dr[prefix + "Towar_Id"].NaInt2();
            encja.Ilosc = dr[prefix + "Ilosc"].NaDecimal2();
            encja.Pojemnosc = dr[prefix + "Pojemnosc"].NaDecimal2();
            encja.Powierzchnia = dr[prefix + "Powierzchnia"].NaDecimal2();
            encja.Aktywne = dr[prefix + "Aktywne"].NaBoolean2();
            encja.Domyslne = dr[prefix + "Domyslne"].NaBoolean2();
            // These two columns are not part of Kreacja's CREATE TABLE, so reading a table made
            // only by Kreacja throws here.
            encja.WzorWydruku_Id = dr[prefix + "WzorWydruku_Id"].NaInt2();
            encja.IloscEtykiet = dr[prefix + "IloscEtykiet"].NaInt2();

            return encja;
        }

        /// <summary>
        /// Id 0 inserts and takes the new identity into Id; any other Id updates that row. A passed
        /// database replaces the one held by the object. Any exception gives false.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            try
            {
                // odp receives the transaction's result; after an insert, the new Id is taken from
                // odp.id.
                Odpowiedz odp = new Odpowiedz();

                if (Id == 0)
                {
                    // A passed database is used for this call only; the field bazaProdukcji keeps
                    // its value. Zero ids and null text are never sent as they are: Norma_Id 0
                    // goes as NULL, and a null Nazwa goes as an empty string.
                    if (((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"INSERT INTO _produkcjaGT_PakowanieWyrobu (
                                  Norma_Id
                                  ,Nazwa
                                  ,Towar_Id
                                  ,Ilosc
                                  ,Pojemnosc
                                  ,Powierzchnia
                                  ,Aktywne
                                  ,Domyslne
                                  ,WzorWydruku_Id
                                  ,IloscEtykiet
                            ) VALUES (
                                  @Norma_Id
                                  ,@Nazwa
                                  ,@Towar_Id
                                  ,@Ilosc
                                  ,@Pojemnosc
                                  ,@Powierzchnia
                                  ,@Aktywne
                                  ,@Domyslne
                                  ,@WzorWydruku_Id
                                  ,@IloscEtykiet
                            )", new SqlParameter[] {
                                new SqlParameter("@Norma_Id", Norma_Id == 0 ? DBNull.Value : (object)Norma_Id)
                                ,new SqlParameter("@Nazwa", Nazwa == null ? "" : Nazwa)
                                ,new SqlParameter("@Towar_Id", Towar_Id == 0 ? DBNull.Value : (object)Towar_Id)
                                ,new SqlParameter("@Ilosc", Ilosc)
                                ,new SqlParameter("@Pojemnosc", Pojemnosc)
                                ,new SqlParameter("@Powierzchnia", Powierzchnia)
                                ,new SqlParameter("@Aktywne", Aktywne)
                                ,new SqlParameter("@Domyslne", Domyslne)
                                ,new SqlParameter("@WzorWydruku_Id", WzorWydruku_Id == 0 ? DBNull.Value : (object)WzorWydruku_Id)
                                ,new SqlParameter("@IloscEtykiet", IloscEtykiet)
                            }, false, true)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // The object gets its new Id only after a successful insert. After a
                        // failure Id stays 0, so a later Zapisz inserts again.
                        Id = odp.id;
                    }
                    else
                        return false;
                }
                else
                {
                    // The update sends every column. Whatever the object holds overwrites the
                    // whole row, including columns changed by others since the row was read.
                    if (!((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"UPDATE _produkcjaGT_PakowanieWyrobu
                                SET Norma_Id = @Norma_Id
                                    ,Nazwa = @Nazwa
                                    ,Towar_Id = @Towar_Id
                                    ,Ilosc = @Ilosc
                                    ,Pojemnosc = @Pojemnosc
                                    ,Powierzchnia = @Powierzchnia
                                    ,Aktywne = @Aktywne
                                    ,Domyslne = @Domyslne
                                    ,WzorWydruku_Id = @WzorWydruku_Id
                                    ,IloscEtykiet = @IloscEtykiet
                                WHERE Id = @Id", new SqlParameter[] {
                                new SqlParameter("@Id", Id)
                                ,new SqlParameter("@Norma_Id", Norma_Id == 0 ? DBNull.Value : (object)Norma_Id)
                                ,new SqlParameter("@Nazwa", Nazwa == null ? "" : Nazwa)
                                ,new SqlParameter("@Towar_Id", Towar_Id == 0 ? DBNull.Value : (object)Towar_Id)
                                ,new SqlParameter("@Ilosc", Ilosc)
                                ,new SqlParameter("@Pojemnosc", Pojemnosc)
                                ,new SqlParameter("@Powierzchnia", Powierzchnia)
                                ,new SqlParameter("@Aktywne", Aktywne)
                                ,new SqlParameter("@Domyslne", Domyslne)
                                ,new SqlParameter("@WzorWydruku_Id", WzorWydruku_Id == 0 ? DBNull.Value : (object)WzorWydruku_Id)
                                ,new SqlParameter("@IloscEtykiet", IloscEtykiet)
                            }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                        return false;
                }

                // Reaching this line means the single statement went through; no linked object is
                // saved along with the packing.
                return true;
            }
            catch
            {
                // An exception gives false, and Id keeps the value it had before the call.
                return false;
            }
        }

        /// <summary>
        /// Succeeds only when exactly one row matches.
        /// </summary>
        public static bool Wczytaj(out PakowanieWyrobu encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe = false)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PakowanieWyrobu
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    // A null table, no row, or more than one row all fall through to the null
                    // result below.
                    if (dt != null && dt.Rows.Count == 1)
                    {
                        // The single reader gives the entity no buffer, so its links load straight
                        // from the databases.
                        encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                        
                        return true;
                    }
                }
            }
            catch
            {
            }

            // A missing row and an exception both end here, with encja null.
            encja = null;
            return false;
        }

        /// <summary>
        /// Reads the rows of a query; an empty result gives an empty array and true, a failed query
        /// null and false. Each entity gets the passed buffer.
        /// </summary>
        private static bool Wczytaj_Zapytanie(out PakowanieWyrobu[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string sql, params SqlParameter[] parametry)
        {
            try
            {
                // The caller supplies the SQL and its parameters. The select must return every
                // column that EncjaZRow reads.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(sql, parametry, null, null, 30))
                {
                    if (dt != null)
                    {
                        List<PakowanieWyrobu> lista = new List<PakowanieWyrobu>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            PakowanieWyrobu e = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // All entities from one query share the same buffer, so they all look
                            // up their links in the same place.
                            e.Buffor = buffor;
                            lista.Add(e);
                        }
                        encje = lista.ToArray();
                        return true;
                    }
                }
            }
            catch
            {
            }

            // Only a failed query or an exception ends here; an empty result returned earlier with
            // an empty array.
            encje = null;
            return false;
        }

        /// <summary>
        /// Ids are sent as parameters, in parts of at most 2000 (the server's parameter limit).
        /// </summary>
        private static bool Wczytaj_WgKolumnaIds(out PakowanieWyrobu[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string kolumna, int[] ids, string warunek = "")
        {
            List<PakowanieWyrobu> wynik = new List<PakowanieWyrobu>();
            // A null ids array gives an empty array and true, without any query.
            if (ids != null)
                foreach (int[] czesc in ids.Distinct().ToArray().Pagination(2000))
                {
                    // Parameters are named @id0, @id1 and so on within each part, so no name
                    // repeats inside one query. For ids {4, 4, 9}, Distinct leaves {4, 9}, and the
                    // query reads IN (@id0, @id1).
                    SqlParameter[] parametry = czesc.Select((x, i) => new SqlParameter("@id" + i, x)).ToArray();
                    // kolumna and warunek are pasted into the SQL text as they are. kolumna must
                    // be a column of the table, and warunek, when given, must begin with its own
                    // AND.
                    if (!Wczytaj_Zapytanie(out PakowanieWyrobu[] encjeCzesci, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_PakowanieWyrobu
                        WHERE " + kolumna + " IN (" + String.Join(", ", parametry.Select(p => p.ParameterName)) + ")" + warunek, parametry))
                    {
                        // One failed part discards all the parts already read.
                        encje = null;
                        return false;
                    }
                    wynik.AddRange(encjeCzesci);
                }
            // Rows from the parts are joined in the order of the parts. The query has no ORDER BY,
            // so the order within a part is whatever the server returns.
            encje = wynik.ToArray();
            return true;
        }

        public static bool Wczytaj_WgIds(out PakowanieWyrobu[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] ids)
        {
            return Wczytaj_WgKolumnaIds(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, "Id", ids);
        }

        /// <summary>
        /// Creates the table with its base columns; the columns added later come from the
        /// migrations. On an existing table the statement fails and this returns false.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();

                // Id is an identity starting at 1, and that is where Zapisz's new Id comes from
                // after an insert. Ilosc, Pojemnosc and Powierzchnia are decimal(16, 4) NOT NULL,
                // so four decimal places are kept.
                return SQL.Transakcja(new Zapytanie[] {
                    new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_PakowanieWyrobu](
                            [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Norma_Id] [int] NULL,
                            [Nazwa] [nvarchar](max) NULL,
                            [Towar_Id] [int] NULL,
                            [Ilosc] [decimal](16, 4) NOT NULL,
                            [Pojemnosc] [decimal](16, 4) NOT NULL,
                            [Powierzchnia] [decimal](16, 4) NOT NULL,
                            [Aktywne] [bit] NOT NULL,
                            [Domyslne] [bit] NOT NULL,
                            CONSTRAINT [PK_dbo._produkcjaGT_PakowanieWyrobu] PRIMARY KEY CLUSTERED
                        (
                            [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]", new SqlParameter[0], false, false)
                }, System.Data.IsolationLevel.Serializable, "Produkcja", odp);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces norma.PakowaniaWyrobu with the norm's packings, ordered by Id.
        /// </summary>
        public static bool WczytajPakowaniaNormy(NormaProdukcji norma, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            // The norm's own buffer is passed on, and ORDER BY Id keeps the packings in insertion
            // order, since Id is an identity.
            if (Wczytaj_Zapytanie(out PakowanieWyrobu[] encje, bazaProdukcji, bazaMagazyn, bazaKadry, norma.Buffor, @"
                        SELECT *
                        FROM _produkcjaGT_PakowanieWyrobu
                        WHERE Norma_Id = @Norma_Id
                        ORDER BY Id", new SqlParameter("@Norma_Id", norma.Id)))
            {
                // Setting Norma puts this very object into each packing's cache, so packing.Norma
                // gives back the same norm without a query.
                foreach (var e in encje) e.Norma = norma;
                norma.PakowaniaWyrobu = encje.ToList();
                return true;
            }
            // After a failed query, norma.PakowaniaWyrobu is left as it was.
            return false;
        }

        public override string ToString()
        {
            // Nazwa may be null, in which case ToString returns null for an unnamed packing.
            return Nazwa;
        }

    }
}
