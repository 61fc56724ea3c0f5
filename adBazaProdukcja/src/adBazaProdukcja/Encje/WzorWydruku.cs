/*
 * Maps one row of table _produkcjaGT_WzorWydruku to a print template and provides reading one row
 * or all rows, saving by insert or update, and creating the table. The printable content comes
 * from one of two places. If the template links to a file header, its content is used, and that
 * header is loaded lazily from its own buffer or from the database. Otherwise the Wzorzec text is
 * used, and the loaders leave it out of their SELECT so it is fetched only on first read. Every
 * database method catches exceptions and reports failure as false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using adWspolne;
using adBaza;

namespace adBazaProdukcja.Encje
{
    public class WzorWydruku
    {
        /// <summary>
        /// These three database handles are kept so the linked file header can later be loaded with
        /// the same connections that built this object.
        /// </summary>
        BazaProdukcji bazaProdukcji;
        tordeTo.IBazaERP bazaMagazyn;
        tordeTo.IBazaERP bazaKadry;
        /// <summary>
        /// Cache behind PlikWzorca; null means not loaded yet or no file linked.
        /// </summary>
        PlikNaglowek plikWzorca;

        /// <summary>
        /// When set, the linked file header is taken from this buffer instead of being read from
        /// the database.
        /// </summary>
        public _Buffor Buffor
        { get; set; }

        /// <summary>
        /// No template: what a setting, norm or packing way without one holds (Nieznany), and what
        /// the caller then passes on to print with (BRAK).
        /// </summary>
        public static readonly WzorWydruku Nieznany = null;
        public static readonly WzorWydruku BRAK = null;

        /// <summary>
        /// The buffer is optional. EncjaZRow never passes one, so loaded templates read their file
        /// header straight from the database unless Buffor is assigned afterwards.
        /// </summary>
        public WzorWydruku(BazaProdukcji _bazaProdukcji, tordeTo.IBazaERP _bazaMagazyn, tordeTo.IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            this.Buffor = _buffor;
            this.bazaProdukcji = _bazaProdukcji;
            this.bazaMagazyn = _bazaMagazyn;
            this.bazaKadry = _bazaKadry;
        }

        /// <summary>
        /// 0 marks a template not yet stored; Zapisz inserts in that case and updates otherwise.
        /// </summary>
        public int Id
        { get; set; }

        public TypObiektu TypObiektu
        { get; set; }

        public RodzajWzoruWydruku Rodzaj
        { get; set; }

        /// <summary>
        /// Nazwa wzoru
        /// </summary>
        public string Nazwa
        { get; set; }

        /// <summary>
        /// Opis wzoru
        /// </summary>
        public string Opis
        { get; set; }

        /// <summary>
        /// Only the PlikWzorca setter and EncjaZRow change this, so the id and the cached header
        /// stay consistent; 0 means no linked file.
        /// </summary>
        public int PlikWzorca_Id
        { get; private set; }

        /// <summary>
        /// Returns the cached header if there is one, null when no file is linked, and otherwise
        /// loads it by id. A load that leaves the cache null is retried on every later access.
        /// </summary>
        public PlikNaglowek PlikWzorca
        {
            get
            {
                if (plikWzorca == null)
                {
                    if (PlikWzorca_Id == 0)
                        return null;
                    else
                    {
                        if (plikWzorca == null)
                        {
                            if (Buffor == null)
                                PlikNaglowek.Wczytaj(out plikWzorca, bazaProdukcji, bazaMagazyn, bazaKadry, PlikWzorca_Id, false);
                            else
                                plikWzorca = Buffor.GetPlikNaglowek(PlikWzorca_Id);
                        }

                        return plikWzorca;
                    }
                }
                else
                    return plikWzorca;
            }
            set
            {
                plikWzorca = value;
                // Assigning null also clears the id to 0, so a saved template loses its file link.
                this.PlikWzorca_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Raw cache for Wzorzec; setting it to null on a saved template makes the next Wzorzec
        /// read query the database again.
        /// </summary>
        public string wzorzec
        { get; set; }

        /// <summary>
        /// Wzorzec pliku
        /// </summary>
        public string Wzorzec
        {
            get
            {
                // The text is fetched lazily and only for saved rows; an unsaved template just
                // returns whatever was assigned.
                if (wzorzec == null && Id > 0)
                {
                    wzorzec = bazaProdukcji.Baza.Result<string>(@"
                        SELECT Wzorzec
                        FROM _produkcjaGT_WzorWydruku
                        WHERE Id = @id",
                      new SqlParameter("@id", Id));
                }

                return wzorzec;
            }
            set
            {
                wzorzec = value;
            }
        }

        /// <summary>
        /// The linked file's content wins over the stored text, so a template with both prints the
        /// file. Reading PlikWzorca here may trigger a database or buffer load.
        /// </summary>
        public string WzorDrukowania
        {
            get
            {
                if (PlikWzorca != null)
                {
                    return this.PlikWzorca.PobierzZawartosc();
                }
                else
                {
                    return this.Wzorzec;
                }
            }
        }

        public int Kopie
        { get; set; }

        public string Drukarka
        { get; set; }

        /// <summary>
        /// The prefix lets rows from joined queries with prefixed column names be read, e.g. prefix
        /// "W_" reads columns "W_Id", "W_Nazwa" and so on. Wzorzec is set to null so the text is
        /// fetched only when first needed.
        /// </summary>
        static WzorWydruku EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, string prefix = "")
        {
            return new WzorWydruku(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                TypObiektu = (TypObiektu)dr[prefix + "TypObiektu"].NaInt2(),
                Rodzaj = (RodzajWzoruWydruku)dr[prefix + "Rodzaj"].NaInt2(),
                Nazwa = dr[prefix + "Nazwa"].NaString2(),
                Opis = dr[prefix + "Opis"].NaString2(),
                PlikWzorca_Id = dr[prefix + "PlikWzorca_Id"].NaInt2(),
                Wzorzec = null,
                Kopie = dr[prefix + "Kopie"].NaInt2(),
                Drukarka = dr[prefix + "Drukarka"].NaString2(),
            };
        }

        /// <summary>
        /// The optional _bazaProdukcji replaces the object's own database for this call only. The
        /// result is true only when the transaction reports success.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            if (Id == 0)
            { // INSERT
                try
                {
                    adBaza.Odpowiedz odpowiedz = new Odpowiedz();

                    // The insert runs in a serializable transaction. After it succeeds, the
                    // identity assigned to the new row is read back from odpowiedz.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[]{
                        new Zapytanie(
                            @"INSERT INTO _produkcjaGT_WzorWydruku (
                                  TypObiektu
                                  ,Rodzaj
                                  ,Nazwa
                                  ,Opis
                                  ,PlikWzorca_Id
                                  ,Wzorzec
                                  ,Kopie
                                  ,Drukarka
                            ) VALUES (
                                  @TypObiektu
                                  ,@Rodzaj
                                  ,@Nazwa
                                  ,@Opis
                                  ,@PlikWzorca_Id
                                  ,@Wzorzec
                                  ,@Kopie
                                  ,@Drukarka
                            )",
                            new SqlParameter[] {
                            new SqlParameter("@TypObiektu", (int)TypObiektu),
                            new SqlParameter("@Rodzaj", (int)Rodzaj),
                            new SqlParameter("@Nazwa", Nazwa),
                            new SqlParameter("@Opis", Opis),
                            new SqlParameter("@PlikWzorca_Id", PlikWzorca == null ? (object)DBNull.Value : (object)PlikWzorca.Id),
                            new SqlParameter("@Wzorzec", Wzorzec),
                            new SqlParameter("@Kopie", Kopie),
                            new SqlParameter("@Drukarka", Drukarka.NaString()) }, false, true),
	                    }, IsolationLevel.Serializable, "Produkcja", odpowiedz))
                    {
                        // Storing the new id means any later Zapisz on this object updates the row
                        // instead of inserting a second one.
                        Id = odpowiedz.id;
                        
                        if (zapis_kaskadowy)
                        {
                            return true;
                        }

                        return true;
                    }
                    else
                        return false;
                }
                catch
                {
                    // Any exception, including one from building parameters or from lazy loading,
                    // is turned into false, and Id stays 0.
                    return false;
                }
            }
            else
            { // UPDATE
                try
                {
                    adBaza.Odpowiedz odpowiedz = new Odpowiedz();

                    // The parameters read PlikWzorca and Wzorzec through their properties. For a
                    // loaded template whose text was never read, the Wzorzec getter first fetches
                    // the stored text, so the update writes it back unchanged instead of clearing
                    // it.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[]{
                        new Zapytanie(
                            @"UPDATE _produkcjaGT_WzorWydruku 
                                SET TypObiektu = @TypObiektu
                                    ,Rodzaj = @Rodzaj
                                    ,Nazwa = @Nazwa
                                    ,Opis = @Opis
                                    ,PlikWzorca_Id = @PlikWzorca_Id
                                    ,Wzorzec = @Wzorzec
                                    ,Kopie = @Kopie
                                    ,Drukarka = @Drukarka
                                WHERE Id = @Id",
                            new SqlParameter[] {
                            new SqlParameter("@Id", Id),
                            new SqlParameter("@TypObiektu", (int)TypObiektu),
                            new SqlParameter("@Rodzaj", (int)Rodzaj),
                            new SqlParameter("@Nazwa", Nazwa),
                            new SqlParameter("@Opis", Opis),
                            new SqlParameter("@PlikWzorca_Id", PlikWzorca == null ? (object)DBNull.Value : (object)PlikWzorca.Id),
                            new SqlParameter("@Wzorzec", Wzorzec),
                            new SqlParameter("@Kopie", Kopie),
                            new SqlParameter("@Drukarka", Drukarka.NaString()) }, false, false),
	                    }, IsolationLevel.Serializable, "Produkcja", odpowiedz))
                    {
                        if (zapis_kaskadowy)
                        {
                            return true;
                        }

                        return true;
                    }
                    else
                        return false;
                }
                catch
                {
                    // Failures here leave the object unchanged in memory even though the row was
                    // not updated.
                    return false;
                }
            }
        }

        /// <summary>
        /// Succeeds only when exactly one row matches; zero rows, a null table or an exception give
        /// false with a null entity. The Wzorzec column is commented out of the SELECT, which pairs
        /// with EncjaZRow deferring the text.
        /// </summary>
        public static bool Wczytaj(out WzorWydruku encja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT Id, 
                            TypObiektu, 
                            Rodzaj, 
                            Nazwa, 
                            Opis, 
                            PlikWzorca_Id, 
                            --Wzorzec, 
                            Kopie, 
                            Drukarka
                        FROM _produkcjaGT_WzorWydruku
                        WHERE Id = @id",
                    new SqlParameter[] { new SqlParameter("@id", id) }))
                {
                    if (tabela != null)
                    {
                        if (tabela.Rows.Count == 1)
                        {
                            encja = EncjaZRow(tabela.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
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
        /// An empty table yields true with an empty array, while a null table or an exception
        /// yields false with a null array. Every entity shares the same three database handles.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out WzorWydruku[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT Id, 
                            TypObiektu, 
                            Rodzaj, 
                            Nazwa, 
                            Opis, 
                            PlikWzorca_Id, 
                            --Wzorzec, 
                            Kopie, 
                            Drukarka
                        FROM _produkcjaGT_WzorWydruku"))
                {
                    if (tabela != null)
                    {
                        // Rows come back in whatever order the query returns, since the SELECT has
                        // no ORDER BY.
                        List<WzorWydruku> lista = new List<WzorWydruku>();
                        foreach (DataRow dr in tabela.Rows)
                        {
                            WzorWydruku encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            lista.Add(encja);
                        }
                        encje = lista.ToArray();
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

        //Inicjalizacja bazy danych
        public static bool Kreacja(adBaza.MSSQL SQL)
        {
            try
            {
                adBaza.Odpowiedz odpowiedz = new Odpowiedz();

                // Creates the table in a serializable transaction. IDENTITY(1,1) makes stored ids
                // start at 1, which keeps 0 free to mean "not saved" for Id.
                if (SQL.Transakcja(new adBaza.Zapytanie[]{
                    new Zapytanie(
                        @"CREATE TABLE [dbo].[_produkcjaGT_WzorWydruku](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [TypObiektu] [int] NOT NULL,
                            [Rodzaj] [int] NOT NULL,
                            [Nazwa] [nvarchar](max) NULL,
                            [Opis] [nvarchar](max) NULL,
                            [PlikWzorca_Id] [int] NULL,
                            [Wzorzec] [nvarchar](max) NULL,
                            CONSTRAINT [PK_dbo._produkcjaGT_WzorWydruku] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]",
                        new SqlParameter[0], false, false),
	            }, IsolationLevel.Serializable, "Produkcja", odpowiedz))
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

        public override string ToString()
        {
            // Joins the name with the kind, with underscores shown as spaces, so a kind named A_B
            // gives "Name (A B)". For the kind NONE, "Name (NONE)" loses "(NONE)" and the trailing
            // space is trimmed, leaving "Name". A null Nazwa concatenates as empty.
            return (Nazwa + " (" + this.Rodzaj.ToString().Replace("_", " ") + ")").Replace("(NONE)", "").Trim();
        }
    }
}
