/*
 * Links a production order to an ERP document and stores the link as a row of
 * _produkcjaGT_ZlecenieDokument, with the document type and its full and original numbers.
 * EncjaZRow turns rows into instances, and the static loaders read links for one order (filed into
 * Zlecenie.Dokumenty by type), for many orders, or for many documents. The Zlecenie and DokumentGT
 * properties load lazily from the shared _Buffor when one is set, otherwise from the databases.
 * The number getters fill empty fields from the document and save the row back. Zapisz inserts
 * when Id is 0 and updates otherwise; the methods that run SQL catch exceptions and return false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using adBaza;
using adWspolne;
using tordeTo.Encje;
using System.Data.Common;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Each instance stands for one row of _produkcjaGT_ZlecenieDokument; Id 0 means the row has
    /// not been inserted yet.
    /// </summary>
    public class ZlecenieDokument
    {
        /// <summary>
        /// Also the default database for Zapisz when it is called without one.
        /// </summary>
        private BazaProdukcji bazaProdukcji; // pr
        /// <summary>
        /// Used to read DokumentGT when there is no buffer; bazaKadry is only passed on to
        /// Zlecenie.Wczytaj and to new instances.
        /// </summary>
        private tordeTo.IBazaERP bazaMagazyn = null;
        private tordeTo.IBazaERP bazaKadry = null;

        /// <summary>
        /// Cache behind the Zlecenie property; null means it is not loaded yet.
        /// </summary>
        private Zlecenie zlecenie;
        private IDokumentERP dokumentGT;
        /// <summary>
        /// An empty string marks "not known yet" for both numbers; the getters then look them up in
        /// the document.
        /// </summary>
        private string nrPelny;
        private string nrPelnyOryginalu;

        /// <summary>
        /// Shared cache of orders and documents; when set, the lazy properties read from it instead
        /// of the databases.
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// Both numbers start empty, the marker that the NrPelny and NrPelnyOryginalu getters treat
        /// as not loaded.
        /// </summary>
        public ZlecenieDokument(BazaProdukcji _bazaProdukcji, tordeTo.IBazaERP _bazaMagazyn, tordeTo.IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;

            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;

            nrPelny = "";
            nrPelnyOryginalu = "";
        }

        #region Pola

        /// <summary>
        /// Id rekordu z tabeli _produkcjaGT_ZlecenieDokument
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Set only from a row in EncjaZRow or through the Zlecenie setter, which keeps it equal to
        /// the cached order's Id.
        /// </summary>
        public int Zlecenie_Id { get; private set; }
        public Zlecenie Zlecenie
        {
            get
            {
                // Id 0 stands for no order, so no lookup is attempted.
                if (Zlecenie_Id == 0) return null;
                if (zlecenie == null)
                {
                    // Either path stores the result in zlecenie, so later reads reuse it without
                    // another lookup.
                    if (Buffor == null) Zlecenie.Wczytaj(out zlecenie, bazaProdukcji, bazaMagazyn, bazaKadry, Zlecenie_Id);
                    else zlecenie = Buffor.GetZlecenie(Zlecenie_Id);
                }
                return zlecenie;
            }
            set
            {
                zlecenie = value;
                // A null order resets the id to 0.
                Zlecenie_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Picks the list in Zlecenie.Dokumenty that the link is filed under, and decides whether
        /// NrPelnyOryginalu is looked up (PZ only).
        /// </summary>
        public TypDokumentuGT Typ { get; set; }

        /// <summary>
        /// Id of the ERP document; 0 means none.
        /// </summary>
        public int Dokument_Id { get; set; }
        public IDokumentERP DokumentGT
        {
            get
            {
                if (dokumentGT == null)
                {
                    // With no cached document and Dokument_Id 0, null comes back without touching
                    // any database.
                    if (Dokument_Id == 0) return null;
                    if (Buffor == null)
                    {
                        string _error;
                        // The error text from PobierzDokument is not used here.
                        bazaMagazyn.Dokumenty.PobierzDokument(out dokumentGT, out _error, Dokument_Id);
                    }
                    else dokumentGT = Buffor.GetDokumentGT(Dokument_Id);
                    return dokumentGT;
                }
                return dokumentGT;
            }
            set
            {
                // Setting a document also copies its id and full number, so NrPelny needs no later
                // lookup; null resets them to 0 and "".
                dokumentGT = value;
                Dokument_Id = value == null ? 0 : value.Id;
                nrPelny = value == null ? "" : value.NrPelny;
            }
        }

        /// <summary>
        /// Jeżeli pole nie jest załadowane to próbuje załadować
        /// </summary>
        public string NrPelny
        {
            get
            {
                // An empty string means "not loaded yet", so the number is fetched from the
                // document and, when not empty, written back.
                if (nrPelny == "" && this.DokumentGT != null)
                {
                    nrPelny = this.DokumentGT.NrPelny;
                    // The number is written to the row only for a saved link (Id > 0); a new link
                    // stores it with its first insert. Zapisz reads NrPelny again, but nrPelny is
                    // no longer empty by then, so the lookup is not repeated.
                    if (nrPelny != "" && Id > 0) this.Zapisz(null, false);
                }
                return nrPelny;
            }
            set
            {
                nrPelny = value;
            }
        }

        /// <summary>
        /// Jeżeli pole nie jest załadowane to próbuje załadować
        /// </summary>
        public string NrPelnyOryginalu
        {
            get
            {
                // Only PZ documents are asked for an original number; for other types the field
                // stays as loaded, often empty.
                if (nrPelnyOryginalu == "" && this.Typ == TypDokumentuGT.PZ && this.DokumentGT != null)
                {
                    nrPelnyOryginalu = this.DokumentGT.NrPelnyOryg;
                    // A missing original number is kept as a single space, which differs from the
                    // empty marker, so the document is not asked again on later reads.
                    if (nrPelnyOryginalu == "") nrPelnyOryginalu = " ";
                    // A saved link gets the loaded value written to its row at once.
                    if (nrPelnyOryginalu != "" && Id > 0) this.Zapisz(null, false);
                }
                return nrPelnyOryginalu;
            }
            set
            {
                nrPelnyOryginalu = value;
            }
        }

        /// <summary>
        /// Usuwany podczas zapisu
        /// </summary>
        public bool DoUsuniecia { get; set; }

        /// <summary>
        /// The document's name: the letters its full number starts with ("ZL" for "ZL 12/2024").
        /// </summary>
        public string Nazwa => new string((NrPelny ?? "").TakeWhile(char.IsLetter).ToArray());
        /// <summary>
        /// The document's gross total; 0 when the document can't be read.
        /// </summary>
        public decimal LacznaWartosc => DokumentGT == null ? 0m : DokumentGT.WartBrutto;
        /// <summary>
        /// The document's positions; empty when the document can't be read.
        /// </summary>
        public IPozycjaDokumentuERP[] PozycjeDokumentu => DokumentGT == null || DokumentGT.PozycjeDokumentu == null ? new IPozycjaDokumentuERP[0] : DokumentGT.PozycjeDokumentu;
        public IPozycjaDokumentuERP[] Pozycje => PozycjeDokumentu;
        /// <summary>
        /// Direction of a transfer (MM) as the int of RodzajDokMagRuchuERP: the sign of its positions
        /// (Przychod 1, Rozchod -1), 0 (NONE) with no positions.
        /// </summary>
        public int RodzajDokumentuMMint => PozycjeDokumentu.Length == 0 ? (int)RodzajDokMagRuchuERP.NONE : (int)PozycjeDokumentu[0].Znak;

        #endregion

        /// <summary>
        /// Builds a link from one row, with prefix put in front of every column name. Fields are
        /// set directly, so neither the order nor the document is loaded, and Buffor stays null
        /// until the caller sets it. An empty stored number still triggers a lookup on first read.
        /// </summary>
        private static ZlecenieDokument EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, string prefix = "")
        {
            return new ZlecenieDokument(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Zlecenie_Id = dr[prefix + "Zlecenie_Id"].NaInt2(),
                Typ = (TypDokumentuGT) dr[prefix + "Typ"].NaInt2(),
                Dokument_Id = dr[prefix + "Dokument_Id"].NaInt2(),
                nrPelny = dr[prefix + "NrPelny"].NaString2(),
                nrPelnyOryginalu = dr[prefix + "NrPelnyOryginalu"].NaString2()
            };
        }

        /// <summary>
        /// Id, Zlecenie, Typ, Dokument_id
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // Id 0 means the row does not exist yet, so it is inserted, and the new identity comes
            // back in o.id.
            if (this.Id == 0) // NOWOSC
            {
                // Any exception, from the lazy getters or the transaction, ends in false.
                try
                {
                    Odpowiedz o = new Odpowiedz();

                    // A database given as argument takes precedence over the one from the
                    // constructor. Building the parameters reads Zlecenie, NrPelny and
                    // NrPelnyOryginalu, which may load the order or document first. Because Id is
                    // still 0, those getters do not call Zapisz themselves.
                    if ((_bazaProdukcji == null ? this.bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[]
                    {
                            new Zapytanie( @"INSERT INTO _produkcjaGT_ZlecenieDokument (
                                    Zlecenie_Id
                                    ,Typ
                                    ,Dokument_Id
                                    ,NrPelny
                                    ,NrPelnyOryginalu
                            ) VALUES (
                                    @Zlecenie_Id
                                    ,@Typ
                                    ,@Dokument_Id
                                    ,@NrPelny
                                    ,@NrPelnyOryginalu
                            )", 
                                    new SqlParameter[]
                                    {
                                        new SqlParameter( "@Zlecenie_Id", this.Zlecenie == null ? DBNull.Value : (object)this.Zlecenie.Id ),
                                        new SqlParameter( "@Typ", (int)Typ ),
                                        new SqlParameter( "@Dokument_Id", Dokument_Id ),
                                        new SqlParameter( "@NrPelny", this.NrPelny.NaString() ),
                                        new SqlParameter( "@NrPelnyOryginalu", this.NrPelnyOryginalu.NaString() )
                                    }, false, true)
                    }, IsolationLevel.Serializable, "Produkcja", o))
                    {
                        // With the identity stored, later calls take the UPDATE branch.
                        this.Id = o.id;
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
                    // Every column is overwritten by Id. The number getters read here call Zapisz
                    // again only when their field was empty, and by then it is filled, so the
                    // update does not repeat itself.
                    if ((_bazaProdukcji == null ? this.bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[]
                    {
                            new Zapytanie( @"UPDATE _produkcjaGT_ZlecenieDokument 
                                SET Zlecenie_Id = @Zlecenie_Id
                                    ,Typ = @Typ
                                    ,Dokument_Id = @Dokument_Id
                                    ,NrPelny = @NrPelny
                                    ,NrPelnyOryginalu = @NrPelnyOryginalu
                                WHERE Id = @Id",
                                new SqlParameter[]
                                {
                                    new SqlParameter("@Id", this.Id),
                                    new SqlParameter("@Zlecenie_Id", this.Zlecenie == null ? DBNull.Value : (object)this.Zlecenie.Id),
                                    new SqlParameter("@Typ", (int)Typ),
                                    new SqlParameter("@Dokument_Id", Dokument_Id),
                                    new SqlParameter("@NrPelny", this.NrPelny.NaString()),
                                    new SqlParameter("@NrPelnyOryginalu", this.NrPelnyOryginalu.NaString())
                                }, false, false)
                    }, IsolationLevel.Serializable, "Produkcja", o))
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
            }
        }

        /// <summary>
        /// BUFFOR_READY
        /// </summary>
        public static bool WczytajDokumentyZlecenia(Zlecenie zlecenie, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            // Reads every link of one order and files it under its type in zlecenie.Dokumenty.
            // Each link gets the order object and the order's Buffor, so lazy reads use the same
            // cache as the order.
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                    @"
                        SELECT *
                        FROM _produkcjaGT_ZlecenieDokument
                        WHERE Zlecenie_Id = @Zlecenie_Id",
                    new SqlParameter[]
                    {
                            new SqlParameter("@Zlecenie_Id", zlecenie.Id)
                    }))
                {
                    // A null table counts as failure and leaves the order's Dokumenty as it was.
                    if (dt != null)
                    {
                        // The dictionary is rebuilt on every call, so earlier in-memory links of
                        // this order are discarded; the known types always get a list, even
                        // if empty.
                        zlecenie.Dokumenty = new Dictionary<TypDokumentuGT, List<ZlecenieDokument>>();
                        zlecenie.Dokumenty.Add(TypDokumentuGT.PZ, new List<ZlecenieDokument>());
                        zlecenie.Dokumenty.Add(TypDokumentuGT.WZ, new List<ZlecenieDokument>());
                        zlecenie.Dokumenty.Add(TypDokumentuGT.RW, new List<ZlecenieDokument>());
                        zlecenie.Dokumenty.Add(TypDokumentuGT.MM, new List<ZlecenieDokument>());
                        // The order's own documents, which the callers index directly (Dokumenty[TypDokumentuGT.ZK]).
                        zlecenie.Dokumenty.Add(TypDokumentuGT.ZK, new List<ZlecenieDokument>());
                        zlecenie.Dokumenty.Add(TypDokumentuGT.ZD, new List<ZlecenieDokument>());
                        zlecenie.Dokumenty.Add(TypDokumentuGT.PW, new List<ZlecenieDokument>());

                        foreach (DataRow r in dt.Rows)
                        {
                            var zD = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // Assigning the order object means it is never loaded again for this
                            // link; the setter also sets Zlecenie_Id from zlecenie.Id.
                            zD.Zlecenie = zlecenie;
                            zD.Buffor = zlecenie.Buffor;
                            List<ZlecenieDokument> l;
                            // A type without a preset list gets its own list, starting with this
                            // link.
                            if (!zlecenie.Dokumenty.TryGetValue(zD.Typ, out l))
                            {
                                // podczas przebudowy bazy doszedl nowy typ dokumentu PodwykonawstwoWZWartosc
                                zlecenie.Dokumenty.Add(zD.Typ, new List<ZlecenieDokument>() { zD });
                            }
                            else
                            {
                                l.Add(zD);
                            }
                        }
                        return true;
                    }
                    else return false;
                }
            }
            catch { return false; }
        }

        /// <summary>
        /// BUFFOR_READY
        /// </summary>
        public static bool WczytajDokumentyZlecen(out ZlecenieDokument[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int[] zleIds, _Buffor buffor = null)
        {
            // Null or empty input gives an empty array and true, without any query.
            if (zleIds == null || zleIds.Count() == 0)
            {
                encje = new ZlecenieDokument[0];
                return true;
            }

            List<ZlecenieDokument> wyniki = new List<ZlecenieDokument>();

            // Ids are split by Pagination(10000) and each part runs its own query. The first
            // failing part makes the whole call return false with encje null, and results of
            // earlier parts are dropped.
            foreach (var part in zleIds.Pagination(10000))
            {
                ZlecenieDokument[] p;
                if (!WczytajDokumentyZlecenPart(out p, bazaProdukcji, bazaMagazyn, bazaKadry, part, buffor)) 
                { encje = null; return false; }
                wyniki.AddRange(p);
            }
            encje = wyniki.ToArray();
            return true;
        }

        /// <summary>
        /// BUFFOR_READY
        /// </summary>
        private static bool WczytajDokumentyZlecenPart(out ZlecenieDokument[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int[] zleIds, _Buffor buffor = null)
        {
            try
            {
                // An empty part is answered without a query, since an empty IN () list is not
                // valid SQL.
                if (zleIds.Count() == 0)
                {
                    encje = new ZlecenieDokument[0];
                    return true;
                }

                // The int ids are joined into the IN list, e.g. {3, 7} gives WHERE Zlecenie_Id IN
                // (3, 7); duplicates are kept as given.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                    @"
                        SELECT *
                        FROM _produkcjaGT_ZlecenieDokument
                        WHERE Zlecenie_Id IN (" + string.Join(", ", zleIds) + ")",
                    new SqlParameter[0]
                ))
                {
                    if (dt != null)
                    {
                        List<ZlecenieDokument> encjeL = new List<ZlecenieDokument>();

                        foreach (DataRow r in dt.Rows)
                        {
                            var zD = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // Unlike WczytajDokumentyZlecenia, these links get only the buffer and
                            // no order object, so Zlecenie is resolved later from Zlecenie_Id.
                            zD.Buffor = buffor;
                            encjeL.Add(zD);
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
        public static bool Wczytaj_WgIdsDokGT(out ZlecenieDokument[] encje, int[] idsDokumentowGT, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            // Null or empty input gives an empty array and true, without any query.
            if (idsDokumentowGT == null || idsDokumentowGT.Count() == 0)
            {
                encje = new ZlecenieDokument[0];
                return true;
            }

            List<ZlecenieDokument> wyniki = new List<ZlecenieDokument>();

            // Same splitting as in WczytajDokumentyZlecen: one query per part, and any failed part
            // fails the whole call with encje null.
            foreach (var part in idsDokumentowGT.Pagination(10000))
            {
                ZlecenieDokument[] p;
                if (!Wczytaj_WgIdsDokGTPart(out p, part, bazaProdukcji, bazaMagazyn, bazaKadry)) { encje = null; return false; }
                wyniki.AddRange(p);
            }
            encje = wyniki.ToArray();
            return true;
        }

        /// <summary>
        /// BUFFOR_READY
        /// </summary>
        private static bool Wczytaj_WgIdsDokGTPart(out ZlecenieDokument[] encje, int[] idsDokumentowGT, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            try
            {
                // An empty part is answered without a query, since an empty IN () list is not
                // valid SQL.
                if (idsDokumentowGT.Count() == 0)
                {
                    encje = new ZlecenieDokument[0];
                    return true;
                }

                // Duplicate ids are removed before joining, e.g. {5, 5, 9} gives IN (5, 9). One
                // document can still match several links, and each one is returned.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                    @"
                        SELECT *
                        FROM _produkcjaGT_ZlecenieDokument
                        WHERE Dokument_Id IN (" + string.Join(", ", idsDokumentowGT.Distinct().Select(d => d.ToString()).ToArray()) + ")"
                ))
                {
                    if (dt != null)
                    {
                        List<ZlecenieDokument> encjeL = new List<ZlecenieDokument>();

                        foreach (DataRow r in dt.Rows)
                        {
                            // No Buffor is set on these links, so their lazy properties read
                            // straight from the databases.
                            var zD = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);

                            encjeL.Add(zD);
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
        /// Creates the table with a clustered primary key on Id and a foreign key from Zlecenie_Id
        /// to _produkcjaGT_Zlecenie, so that table has to exist first. Running this when the table
        /// already exists fails and returns false.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz o = new Odpowiedz();
                if (SQL.Transakcja(new Zapytanie[]
                {

                        new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_ZlecenieDokument](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Zlecenie_Id] [int] NOT NULL,
                            [Typ] [int] NOT NULL,
	                        [Dokument_Id] [int] NULL
                         CONSTRAINT [PK_dbo._produkcjaGT_ZlecenieDokument] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_ZlecenieDokument]  WITH CHECK ADD  CONSTRAINT [FK_dbo.ZlecenieDokument_dbo.ZlecenieDokument_Zlecenie_Id] FOREIGN KEY([Zlecenie_Id])
                        REFERENCES [dbo].[_produkcjaGT_Zlecenie] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_ZlecenieDokument] CHECK CONSTRAINT [FK_dbo.ZlecenieDokument_dbo.ZlecenieDokument_Zlecenie_Id]",
                        new SqlParameter[0], false, false)
                }, IsolationLevel.Serializable, "Produkcja", o))
                {
                    return true;
                }
                else return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// BUFFOR_READY
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                // Deletes one link by its row id. Success is judged only by the query helper
                // returning a non-null table.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                    @"
                    DELETE FROM _produkcjaGT_ZlecenieDokument
                    WHERE Id = @id",
                    new SqlParameter[]
                    {
                            new SqlParameter("@id", id)
                    }))
                {
                    if (dt != null)
                    {
                        return true;
                    }
                    else return false;
                }
            }
            catch { return false; }
        }

        /// <summary>
        /// Gives the row id followed by the default object text, the type's full name, e.g. "Id:12
        /// - adBazaProdukcja.Encje.ZlecenieDokument".
        /// </summary>
        public override string ToString()
        {
            return "Id:" + Id.ToString() + " - " + base.ToString();
        }
    }
}
