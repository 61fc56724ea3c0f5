/*
 * Maps rows of the _produkcjaGT_WykazElementow table to objects and back. The static loaders run a
 * SELECT and turn each row into an object through EncjaZRow, Zapisz inserts or updates one row,
 * and Kreacja creates the table. Each object holds the production database and the two ERP handles
 * given to its constructor. The Pracownik and DokumentGT properties use those handles, or the
 * optional buffer when one is set, to load the linked employee and document on first read. The
 * loaders attach the caller's buffer to every object they return, so later lazy reads go through
 * that buffer instead of the databases.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using adBaza;
using adWspolne;
using tordeTo.Encje;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Element list of one employee on one date, with its ERP document and the summed quality error
    /// count.
    /// </summary>
    public class WykazElementow
    {
        /// <summary>
        /// Production database used by Zapisz when no other is passed, and handed to
        /// Pracownik.Wczytaj for the employee load.
        /// </summary>
        private BazaProdukcji bazaProdukcji; // pr
        /// <summary>
        /// ERP handle used to fetch the document by Dokument_Id when there is no buffer; it is also
        /// passed on to the employee load.
        /// </summary>
        private tordeTo.IBazaERP bazaMagazyn = null;
        /// <summary>
        /// Used only as an argument to Pracownik.Wczytaj.
        /// </summary>
        private tordeTo.IBazaERP bazaKadry = null;

        /// <summary>
        /// Cached employee; null means not loaded yet, or the last load gave nothing.
        /// </summary>
        private Pracownik pracownik;
        /// <summary>
        /// Cached ERP document, filled by the DokumentGT getter or setter.
        /// </summary>
        private IDokumentERP dokumentGT;

        /// <summary>
        /// When not null, the lazy properties ask this buffer instead of the databases. EncjaZRow
        /// leaves it null, and the loaders set it after building each object.
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// Only stores the handles; nothing is read here, so a new object has Id 0 and no links
        /// until its fields are set.
        /// </summary>
        public WykazElementow(BazaProdukcji _bazaProdukcji, tordeTo.IBazaERP _bazaMagazyn, tordeTo.IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;

            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        #region Pola

        /// <summary>
        /// Id rekordu z tabeli _produkcjaGT_WykazElementow
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Data wykazu
        /// </summary>
        public DateTime Data { get; set; }

        /// <summary>
        /// Klucz obcy do tabeli _produkcjaGT_Pracownik
        /// </summary>
        public int Pracownik_Id { get; private set; }
        /// <summary>
        /// Virtual, unlike the order link; loaded lazily like Zlecenie and cached after the first
        /// read.
        /// </summary>
        public virtual Pracownik Pracownik
        {
            // Id 0 gives null with no load. A load that yields null leaves the field null, so the
            // next get repeats it.
            get
            {
                if (Pracownik_Id == 0) return null;
                if (pracownik == null)
                {
                    if (Buffor == null) Pracownik.Wczytaj(out pracownik, bazaProdukcji, bazaMagazyn, bazaKadry, Pracownik_Id);
                    else pracownik = Buffor.GetPracownik(Pracownik_Id);
                }
                return pracownik;
            }
            // Setting null clears both the cached object and the id, so Zapisz then writes DBNull
            // for the employee.
            set
            {
                pracownik = value;
                // Pracownik_Id has a private setter, so besides this setter only EncjaZRow changes
                // it; the id and the cached employee stay paired.
                Pracownik_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Setting this directly does not clear a document already cached in dokumentGT, nor
        /// NrPelny; only the DokumentGT setter keeps all three together.
        /// </summary>
        public int Dokument_Id { get; set; }
        public IDokumentERP DokumentGT
        {
            get
            {
                // As for ZlecenieDokument, a null document is not cached and each get tries again.
                if (dokumentGT == null)
                {
                    if (Dokument_Id == 0) return null;
                    if (Buffor == null)
                    {
                        string _error;
                        // The error text is dropped; a failed fetch leaves dokumentGT null, and
                        // the getter returns null.
                        bazaMagazyn.Dokumenty.PobierzDokument(out dokumentGT, out _error, Dokument_Id);
                    }
                    else dokumentGT = Buffor.GetDokumentGT(Dokument_Id);
                    return dokumentGT;
                }
                return dokumentGT;
            }
            set
            {
                dokumentGT = value;
                Dokument_Id = value == null ? 0 : value.Id;
                // Keeps the stored number matched to the document set here.
                NrPelny = value == null ? "" : value.NrPelny;
            }
        }

        /// <summary>
        /// Numer pelny dokumentu
        /// </summary>
        public string NrPelny { get; set; }

        /// <summary>
        /// Suma błędów jakościowych na liście błędów dla go wykazu
        /// </summary>
        public decimal BledowJakosciowych { get; set; }

        #endregion

        /// <summary>
        /// Builds an object with no buffer. Pracownik_Id and Dokument_Id are set as plain ids, so
        /// neither the employee nor the document is loaded here. With prefix "w_", the columns read
        /// are "w_Id", "w_Data" and so on.
        /// </summary>
        private static WykazElementow EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, string prefix = "")
        {
            return new WykazElementow(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Data = dr[prefix + "Data"].NaDate2(),
                Pracownik_Id = dr[prefix + "Pracownik_Id"].NaInt2(),
                Dokument_Id = dr[prefix + "Dokument_Id"].NaInt2(),
                NrPelny = dr[prefix + "NrPelny"].NaString2(),
                BledowJakosciowych = dr[prefix + "BledowJakosciowych"].NaDecimal2()
            };
        }

        /// <summary>
        /// Id, Data, Pracownik, Dokument_id
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // Id 0 means INSERT, otherwise UPDATE by Id.
            if (this.Id == 0) // NOWOSC
            {
                try
                {
                    // Receives the identity of the inserted row as o.id.
                    Odpowiedz o = new Odpowiedz();

                    // A database passed in wins over the object's own for this save only. Building
                    // @Pracownik_Id reads the Pracownik property, so this can load the employee
                    // first. An employee id of 0 sends DBNull, which the NOT NULL column from
                    // Kreacja does not accept, and the call then ends with false. Only this INSERT
                    // passes true as the last Zapytanie flag, the one whose identity is read back.
                    if ((_bazaProdukcji == null ? this.bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[]
                    {
                            new Zapytanie( @"INSERT INTO _produkcjaGT_WykazElementow (
                                    Data
                                    ,Pracownik_Id
                                    ,Dokument_Id
                                    ,NrPelny
                                    ,BledowJakosciowych
                            ) VALUES (
                                    @Data
                                    ,@Pracownik_Id
                                    ,@Dokument_Id
                                    ,@NrPelny
                                    ,@BledowJakosciowych
                            )", 
                                    new SqlParameter[]
                                    {
                                        new SqlParameter( "@Data", Data ),
                                        new SqlParameter( "@Pracownik_Id", this.Pracownik == null ? DBNull.Value : (object)this.Pracownik.Id ),
                                        new SqlParameter( "@Dokument_Id", Dokument_Id ),
                                        new SqlParameter( "@NrPelny", NrPelny ),
                                        new SqlParameter( "@BledowJakosciowych", BledowJakosciowych )
                                    }, false, true)
                    }, IsolationLevel.Serializable, "Produkcja", o))
                    {
                        // The identity returned by the insert becomes this entity's Id.
                        this.Id = o.id;

                        // zapis_kaskadowy changes nothing here; both paths return true.
                        if (zapis_kaskadowy)
                        {
                            return true;
                        }
                        return true;
                    }
                    else return false;
                }
                catch { return false; }
            }
            else // AKTUALIZACJA
            {
                try
                {
                    Odpowiedz o = new Odpowiedz();
                    // Same column list as the insert, matched by Id. Id is not checked against the
                    // table before the update runs.
                    if ((_bazaProdukcji == null ? this.bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[]
                    {
                            new Zapytanie( @"UPDATE _produkcjaGT_WykazElementow
                                SET Data = @Data
                                    ,Pracownik_Id = @Pracownik_Id
                                    ,Dokument_Id = @Dokument_Id
                                    ,NrPelny = @NrPelny
                                    ,BledowJakosciowych = @BledowJakosciowych
                                WHERE Id = @Id",
                                new SqlParameter[]
                                {
                                    new SqlParameter("@Id", this.Id),
                                    new SqlParameter("@Data", Data),
                                    new SqlParameter("@Pracownik_Id", this.Pracownik == null ? DBNull.Value : (object)this.Pracownik.Id),
                                    new SqlParameter("@Dokument_Id", Dokument_Id),
                                    new SqlParameter("@NrPelny", NrPelny),
                                    new SqlParameter("@BledowJakosciowych", BledowJakosciowych)
                                }, false, false)
                    }, IsolationLevel.Serializable, "Produkcja", o))
                    {
                        // As in the insert branch, the cascade flag has no effect.
                        if (zapis_kaskadowy)
                        {
                            return true;
                        }
                        return true;
                    }
                    else return false;
                }
                catch { return false; }
            }
        }

        /// <summary>
        /// BUFFOR_READY
        /// </summary>
        public static bool WczytajWykazyMiesiaca(out WykazElementow[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, DateTime data, _Buffor buffor = null)
        {
            try
            {
                // Matches one exact date; rows stored with a time part are not found.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                    @"
                        SELECT *
                        FROM _produkcjaGT_WykazElementow
                        WHERE Data = @Data",
                    new SqlParameter("@Data", data.Date)))
                {
                    // A null table means the query failed, giving false and null. An empty table
                    // gives an empty array and true.
                    if (dt != null)
                    {
                        List<WykazElementow> encjeL = new List<WykazElementow>();

                        foreach (DataRow r in dt.Rows)
                        {
                            var wyE = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // The buffer is attached after EncjaZRow, so every object of this call
                            // shares the caller's buffer, or none.
                            wyE.Buffor = buffor;
                            encjeL.Add(wyE);
                        }
                        encje = encjeL.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch { encje = null; return false; }
        }

        /// <summary>
        /// BUFFOR_READY
        /// </summary>
        public static bool WczytajWykazyZzakresu(out WykazElementow[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, DateTime dataOd, DateTime dataDo, _Buffor buffor = null)
        {
            try
            {
                // Half-open range: dataDo is excluded. For example 2-1 to 3-1 covers February
                // only.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                    @"
                        SELECT *
                        FROM _produkcjaGT_WykazElementow
                        WHERE Data >= @dataOd AND Data < @dataDo",
                    new SqlParameter("@dataOd", dataOd.Date), new SqlParameter("@dataDo", dataDo.Date)))
                {
                    // Same result rules as WczytajWykazyMiesiaca: null table gives false, no rows
                    // give an empty array.
                    if (dt != null)
                    {
                        List<WykazElementow> encjeL = new List<WykazElementow>();

                        foreach (DataRow r in dt.Rows)
                        {
                            var wyE = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // Each object gets the caller's buffer, so lazy employee and document
                            // reads go through it.
                            wyE.Buffor = buffor;
                            encjeL.Add(wyE);
                        }
                        encje = encjeL.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch { encje = null; return false; }
        }

        /// <summary>
        /// BUFFOR_READY
        /// </summary>
        public static bool WczytajWszystkie(out WykazElementow[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, _Buffor buffor = null)
        {
            try
            {
                // Reads the whole table with no filter, so the result grows with every list ever
                // saved.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                    @"
                        SELECT *
                        FROM _produkcjaGT_WykazElementow"
                ))
                {
                    // A failed query gives false and null; an exception is caught and handled the
                    // same way.
                    if (dt != null)
                    {
                        List<WykazElementow> encjeL = new List<WykazElementow>();

                        foreach (DataRow r in dt.Rows)
                        {
                            var wyE = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);
                            wyE.Buffor = buffor;
                            encjeL.Add(wyE);
                        }
                        encje = encjeL.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch { encje = null; return false; }
        }

        /// <summary>
        /// Creates the table with a foreign key to the employees table; that table must exist
        /// first, and a second run fails.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz o = new Odpowiedz();
                // Dokument_Id and NrPelny are nullable, while Pracownik_Id and BledowJakosciowych
                // are required. The error count keeps four decimal places.
                if (SQL.Transakcja(new Zapytanie[]
                {

                        new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_WykazElementow](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Data] [datetime] NOT NULL,
                            [Pracownik_Id] [int] NOT NULL,
	                        [Dokument_Id] [int] NULL,
                            [NrPelny] [nvarchar](max) NULL,
                            [BledowJakosciowych] [decimal](16, 4) NOT NULL
                         CONSTRAINT [PK_dbo._produkcjaGT_WykazElementow] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_WykazElementow]  WITH CHECK ADD  CONSTRAINT [FK_dbo.WykazElementow_dbo.Pracownik_Pracownik_Id] FOREIGN KEY([Pracownik_Id])
                        REFERENCES [dbo].[_produkcjaGT_Pracownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_WykazElementow] CHECK CONSTRAINT [FK_dbo.WykazElementow_dbo.Pracownik_Pracownik_Id]",
                        new SqlParameter[0], false, false)
                }, IsolationLevel.Serializable, "Produkcja", o))
                {
                    return true;
                }
                else return false;
            }
            catch { return false; }
        }

        public override string ToString()
        {
            // Uses the type's full name from object.ToString, e.g. "Id:5 -
            // adBazaProdukcja.Encje.WykazElementow".
            return "Id:" + Id.ToString() + " - " + base.ToString();
        }
    }
}
