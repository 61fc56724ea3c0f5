/*
 * Maps one row of _produkcjaGT_RuchNaStanowisko to an object and back. It reads and saves along
 * the same path as RuchMagazynowy: EncjaZRow, the Wczytaj readers, and Zapisz with an optional
 * cascade to the lines. Related objects (station, worker, users, production, assembly, ERP
 * document, lines) load lazily, from a shared _Buffor when one is set, else from the databases.
 * Recording goes through the private Wstaw: WstawRuchNaStanowisko and WstawRuchZeStanowiska give
 * it a sign of 1 or -1, and WstawRozchodProdukcjiZeStanowiska first builds the lines from a
 * production's consumption. Wstaw marks the movement accepted, changes the station's stock by the
 * lines, and only then saves the movement with its lines.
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
    /// Movement of goods to or from a workstation in _produkcjaGT_RuchNaStanowisko: its kind and
    /// status, the station and its worker, who created and accepted it, the MM document that moved the
    /// goods in the ERP, the production result or assembly it came from, and its lines. Recording it
    /// changes the station's stock (StanMagazynowyStanowiska).
    /// </summary>
    public class RuchNaStanowisko
    {
        /// <summary>
        /// Connections given at construction; lazy loads, stock changes and Wstaw all use them.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;
        /// <summary>
        /// Caches for the lazy properties below; each stays null until its property is read or set.
        /// </summary>
        private Stanowisko stanowisko;
        private Pracownik pracownikStanowiska;
        private Uzytkownik utowrzyl;
        private Uzytkownik akceptowal;
        private Produkcja produkcja;
        private MontazystaZalneTec.Baza.Encje.MontazGT montaz;
        private IDokumentERP dokumentGT;

        /// <summary>
        /// When set, the lazy properties take related objects from this shared cache; the batch
        /// readers set it on every object they build, and new stock records and lines inherit it.
        /// </summary>
        public _Buffor Buffor { get; set; }

        public RuchNaStanowisko(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        #region Pola

        /// <summary>
        /// 0 means not yet saved: Zapisz then inserts, and the line list doesn't load.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// The key properties have private setters, so outside code changes a key only through its
        /// object property, which sets the key and the cached object together.
        /// </summary>
        public int Stanowisko_Id { get; private set; }
        public RodzajRuchNaStanowisko Rodzaj { get; set; }
        public StatusRuchuNaStanowisko Status { get; set; }
        public int PracownikStanowiska_Id { get; private set; }
        public int Utowrzyl_Id { get; private set; }
        /// <summary>
        /// Both dates go into NOT NULL datetime columns, which can't hold DateTime.MinValue, the
        /// value of an unset date. Wstaw fills both when they are unset.
        /// </summary>
        public DateTime DataUtworzenia { get; set; }
        public int Akceptowal_Id { get; private set; }
        public DateTime DataAkceptacji { get; set; }
        /// <summary>
        /// Stored in a NOT NULL column, so 0, meaning no document, is written as 0; the production
        /// outflow saves with 0.
        /// </summary>
        public int Dokument_Id { get; set; }
        /// <summary>
        /// Shown by ToString, and stored as empty text when null.
        /// </summary>
        public string NrPelny { get; set; }
        /// <summary>
        /// Production and assembly keys are stored as NULL when 0.
        /// </summary>
        public int Produkcja_Id { get; private set; }
        public int Montaz_Id { get; private set; }
        public string Uwagi { get; set; }

        public Stanowisko Stanowisko
        {
            get
            {
                // Key 0 means there is no station; nothing is loaded.
                if (Stanowisko_Id == 0)
                    return null;

                // While the cache is null, each read repeats the lookup, so a lookup that yielded
                // null is tried again on the next read.
                if (stanowisko == null)
                {
                    if (Buffor == null)
                        Stanowisko.Wczytaj(out stanowisko, bazaProdukcji, bazaMagazyn, bazaKadry, Stanowisko_Id, false);
                    else
                        stanowisko = Buffor.GetStanowisko(Stanowisko_Id);
                }
                return stanowisko;
            }
            set
            {
                stanowisko = value;
                Stanowisko_Id = value == null ? 0 : value.Id;
            }
        }
        public Pracownik PracownikStanowiska
        {
            get
            {
                if (PracownikStanowiska_Id == 0)
                    return null;

                if (pracownikStanowiska == null)
                {
                    if (Buffor == null)
                        Pracownik.Wczytaj(out pracownikStanowiska, bazaProdukcji, bazaMagazyn, bazaKadry, PracownikStanowiska_Id, false);
                    else
                        pracownikStanowiska = Buffor.GetPracownik(PracownikStanowiska_Id);
                }
                return pracownikStanowiska;
            }
            set
            {
                pracownikStanowiska = value;
                PracownikStanowiska_Id = value == null ? 0 : value.Id;
            }
        }
        public Uzytkownik Utowrzyl
        {
            get
            {
                if (Utowrzyl_Id == 0)
                    return null;

                if (utowrzyl == null)
                {
                    if (Buffor == null)
                        Uzytkownik.Wczytaj(out utowrzyl, bazaProdukcji, bazaMagazyn, bazaKadry, Utowrzyl_Id, false);
                    else
                        utowrzyl = Buffor.GetUzytkownik(Utowrzyl_Id);
                }
                return utowrzyl;
            }
            set
            {
                utowrzyl = value;
                Utowrzyl_Id = value == null ? 0 : value.Id;
            }
        }
        public Uzytkownik Akceptowal
        {
            get
            {
                if (Akceptowal_Id == 0)
                    return null;

                if (akceptowal == null)
                {
                    if (Buffor == null)
                        Uzytkownik.Wczytaj(out akceptowal, bazaProdukcji, bazaMagazyn, bazaKadry, Akceptowal_Id, false);
                    else
                        akceptowal = Buffor.GetUzytkownik(Akceptowal_Id);
                }
                return akceptowal;
            }
            set
            {
                akceptowal = value;
                Akceptowal_Id = value == null ? 0 : value.Id;
            }
        }
        public Produkcja Produkcja
        {
            get
            {
                if (Produkcja_Id == 0)
                    return null;

                if (produkcja == null)
                {
                    if (Buffor == null)
                        Produkcja.Wczytaj(out produkcja, bazaProdukcji, bazaMagazyn, bazaKadry, Produkcja_Id, false);
                    else
                        produkcja = Buffor.GetProdukcja(Produkcja_Id);
                }
                return produkcja;
            }
            set
            {
                produkcja = value;
                Produkcja_Id = value == null ? 0 : value.Id;
            }
        }
        public MontazystaZalneTec.Baza.Encje.MontazGT Montaz
        {
            get
            {
                if (Montaz_Id == 0)
                    return null;

                if (montaz == null)
                {
                    if (Buffor == null)
                    {
                        // The assembly is read with bazaMagazyn alone, unlike the other loads,
                        // which also take the production and HR databases.
                        MontazystaZalneTec.Baza.Encje.MontazGT.Wczytaj(out montaz, bazaMagazyn, Montaz_Id, false);
                    }
                    else
                        montaz = Buffor.GetMontazGT(Montaz_Id);
                }
                return montaz;
            }
            set
            {
                montaz = value;
                Montaz_Id = value == null ? 0 : value.Id;
            }
        }
        public IDokumentERP DokumentGT
        {
            get
            {
                if (Dokument_Id == 0)
                    return null;

                if (dokumentGT == null)
                {
                    if (Buffor == null)
                    {
                        string komunikat;
                        // The returned message is never used; only the document is kept.
                        bazaMagazyn.Dokumenty.PobierzDokument(out dokumentGT, out komunikat, Dokument_Id);
                    }
                    else
                        dokumentGT = Buffor.GetDokumentGT(Dokument_Id);
                }
                return dokumentGT;
            }
            set
            {
                dokumentGT = value;
                // Setting null clears the key to 0, so ToString and Zapisz then see no document.
                Dokument_Id = value == null ? 0 : value.Id;
            }
        }
        private List<PozycjaRuchuNaStanowisko> pozycjeRuchuNaStanowisko;
        /// <summary>
        /// Read on first use for a saved record (Id above 0); a new record starts with no list.
        /// </summary>
        public List<PozycjaRuchuNaStanowisko> PozycjeRuchuNaStanowisko
        {
            get
            {
                // The loader is given this object, and the getter returns the field straight after
                // the call, so the loader fills the list through this object.
                if (pozycjeRuchuNaStanowisko == null && Id > 0)
                    PozycjaRuchuNaStanowisko.WczytajPozycjeRuchuNaStanowisko(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                // For a new record this is null unless a list was assigned;
                // WstawRozchodProdukcjiZeStanowiska assigns one itself.
                return pozycjeRuchuNaStanowisko;
            }
            set { pozycjeRuchuNaStanowisko = value; }
        }

        #endregion

        /// <summary>
        /// The prefix lets rows of joined queries with prefixed column names be read.
        /// </summary>
        public static RuchNaStanowisko EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            RuchNaStanowisko encja = new RuchNaStanowisko(bazaProdukcji, bazaMagazyn, bazaKadry);

            // Every column must be present under prefix + name, or the DataRow indexer throws.
            encja.Id = dr[prefix + "Id"].NaInt2();
            encja.Stanowisko_Id = dr[prefix + "Stanowisko_Id"].NaInt2();
            // Rodzaj and Status are cast from the stored ints without a range check, so an unknown
            // number yields an enum value that has no name.
            encja.Rodzaj = (RodzajRuchNaStanowisko)dr[prefix + "Rodzaj"].NaInt2();
            encja.Status = (StatusRuchuNaStanowisko)dr[prefix + "Status"].NaInt2();
            encja.PracownikStanowiska_Id = dr[prefix + "PracownikStanowiska_Id"].NaInt2();
            encja.Utowrzyl_Id = dr[prefix + "Utowrzyl_Id"].NaInt2();
            encja.DataUtworzenia = dr[prefix + "DataUtworzenia"].NaDate2();
            encja.Akceptowal_Id = dr[prefix + "Akceptowal_Id"].NaInt2();
            encja.DataAkceptacji = dr[prefix + "DataAkceptacji"].NaDate2();
            encja.Dokument_Id = dr[prefix + "Dokument_Id"].NaInt2();
            encja.NrPelny = dr[prefix + "NrPelny"].NaString2();
            encja.Produkcja_Id = dr[prefix + "Produkcja_Id"].NaInt2();
            encja.Montaz_Id = dr[prefix + "Montaz_Id"].NaInt2();
            encja.Uwagi = dr[prefix + "Uwagi"].NaString2();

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
                // Each write runs as a single-query Serializable transaction, and odp receives its
                // outcome.
                Odpowiedz odp = new Odpowiedz();

                if (Id == 0)
                {
                    // Only the INSERT query passes true as its last flag, and odp.id is read as
                    // the new key only after it.
                    if (((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"INSERT INTO _produkcjaGT_RuchNaStanowisko (
                                  Stanowisko_Id
                                  ,Rodzaj
                                  ,Status
                                  ,PracownikStanowiska_Id
                                  ,Utowrzyl_Id
                                  ,DataUtworzenia
                                  ,Akceptowal_Id
                                  ,DataAkceptacji
                                  ,Dokument_Id
                                  ,NrPelny
                                  ,Produkcja_Id
                                  ,Montaz_Id
                                  ,Uwagi
                            ) VALUES (
                                  @Stanowisko_Id
                                  ,@Rodzaj
                                  ,@Status
                                  ,@PracownikStanowiska_Id
                                  ,@Utowrzyl_Id
                                  ,@DataUtworzenia
                                  ,@Akceptowal_Id
                                  ,@DataAkceptacji
                                  ,@Dokument_Id
                                  ,@NrPelny
                                  ,@Produkcja_Id
                                  ,@Montaz_Id
                                  ,@Uwagi
                            )", new SqlParameter[] {
                                new SqlParameter("@Stanowisko_Id", Stanowisko_Id == 0 ? DBNull.Value : (object)Stanowisko_Id)
                                ,new SqlParameter("@Rodzaj", (int)Rodzaj)
                                ,new SqlParameter("@Status", (int)Status)
                                ,new SqlParameter("@PracownikStanowiska_Id", PracownikStanowiska_Id == 0 ? DBNull.Value : (object)PracownikStanowiska_Id)
                                ,new SqlParameter("@Utowrzyl_Id", Utowrzyl_Id == 0 ? DBNull.Value : (object)Utowrzyl_Id)
                                ,new SqlParameter("@DataUtworzenia", DataUtworzenia)
                                ,new SqlParameter("@Akceptowal_Id", Akceptowal_Id == 0 ? DBNull.Value : (object)Akceptowal_Id)
                                ,new SqlParameter("@DataAkceptacji", DataAkceptacji)
                                ,new SqlParameter("@Dokument_Id", Dokument_Id)
                                ,new SqlParameter("@NrPelny", NrPelny == null ? "" : NrPelny)
                                ,new SqlParameter("@Produkcja_Id", Produkcja_Id == 0 ? DBNull.Value : (object)Produkcja_Id)
                                ,new SqlParameter("@Montaz_Id", Montaz_Id == 0 ? DBNull.Value : (object)Montaz_Id)
                                ,new SqlParameter("@Uwagi", Uwagi == null ? "" : Uwagi)
                            }, false, true)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // From here on Id is nonzero, so the next Zapisz of this object updates
                        // the row instead of inserting again.
                        Id = odp.id;
                    }
                    else
                        return false;
                }
                else
                {
                    // The UPDATE sends every column, so the whole row takes the object's current
                    // values.
                    if (!((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"UPDATE _produkcjaGT_RuchNaStanowisko
                                SET Stanowisko_Id = @Stanowisko_Id
                                    ,Rodzaj = @Rodzaj
                                    ,Status = @Status
                                    ,PracownikStanowiska_Id = @PracownikStanowiska_Id
                                    ,Utowrzyl_Id = @Utowrzyl_Id
                                    ,DataUtworzenia = @DataUtworzenia
                                    ,Akceptowal_Id = @Akceptowal_Id
                                    ,DataAkceptacji = @DataAkceptacji
                                    ,Dokument_Id = @Dokument_Id
                                    ,NrPelny = @NrPelny
                                    ,Produkcja_Id = @Produkcja_Id
                                    ,Montaz_Id = @Montaz_Id
                                    ,Uwagi = @Uwagi
                                WHERE Id = @Id", new SqlParameter[] {
                                new SqlParameter("@Id", Id)
                                ,new SqlParameter("@Stanowisko_Id", Stanowisko_Id == 0 ? DBNull.Value : (object)Stanowisko_Id)
                                ,new SqlParameter("@Rodzaj", (int)Rodzaj)
                                ,new SqlParameter("@Status", (int)Status)
                                ,new SqlParameter("@PracownikStanowiska_Id", PracownikStanowiska_Id == 0 ? DBNull.Value : (object)PracownikStanowiska_Id)
                                ,new SqlParameter("@Utowrzyl_Id", Utowrzyl_Id == 0 ? DBNull.Value : (object)Utowrzyl_Id)
                                ,new SqlParameter("@DataUtworzenia", DataUtworzenia)
                                ,new SqlParameter("@Akceptowal_Id", Akceptowal_Id == 0 ? DBNull.Value : (object)Akceptowal_Id)
                                ,new SqlParameter("@DataAkceptacji", DataAkceptacji)
                                ,new SqlParameter("@Dokument_Id", Dokument_Id)
                                ,new SqlParameter("@NrPelny", NrPelny == null ? "" : NrPelny)
                                ,new SqlParameter("@Produkcja_Id", Produkcja_Id == 0 ? DBNull.Value : (object)Produkcja_Id)
                                ,new SqlParameter("@Montaz_Id", Montaz_Id == 0 ? DBNull.Value : (object)Montaz_Id)
                                ,new SqlParameter("@Uwagi", Uwagi == null ? "" : Uwagi)
                            }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                        return false;
                }

                // The cascade runs only after the parent row is written, so the lines of a new
                // movement see its new Id. The child writes are separate: a failed line save
                // returns false but leaves the movement saved.
                return zapis_kaskadowy ? ZapiszKaskadowo(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji) : true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Succeeds only when exactly one row matches.
        /// </summary>
        public static bool Wczytaj(out RuchNaStanowisko encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe = false)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_RuchNaStanowisko
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    // Zero rows and more than one row both fall through to null and false, as does
                    // any exception.
                    if (dt != null && dt.Rows.Count == 1)
                    {
                        encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                        // Cascade loading reads the lines, the only child list this movement has.
                        if (wczytywanie_kaskadowe) encja.WczytajKaskadowo();
                        return true;
                    }
                }
            }
            catch
            {
            }

            encja = null;
            return false;
        }

        /// <summary>
        /// Reads the rows of a query; an empty result gives an empty array and true, a failed query
        /// null and false. Each entity gets the passed buffer.
        /// </summary>
        private static bool Wczytaj_Zapytanie(out RuchNaStanowisko[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string sql, params SqlParameter[] parametry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(sql, parametry, null, null, 30))
                {
                    if (dt != null)
                    {
                        List<RuchNaStanowisko> lista = new List<RuchNaStanowisko>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            RuchNaStanowisko e = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // The buffer is set after EncjaZRow because EncjaZRow always builds
                            // objects without one.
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

            encje = null;
            return false;
        }

        /// <summary>
        /// Ids are sent as parameters, in parts of at most 2000 (the server's parameter limit).
        /// </summary>
        private static bool Wczytaj_WgKolumnaIds(out RuchNaStanowisko[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string kolumna, int[] ids, string warunek = "")
        {
            List<RuchNaStanowisko> wynik = new List<RuchNaStanowisko>();
            // Null or empty ids give an empty array and true without any query. Distinct drops
            // repeats. Example: 4,500 distinct ids run as three queries of 2,000, 2,000 and 500
            // ids.
            if (ids != null)
                foreach (int[] czesc in ids.Distinct().ToArray().Pagination(2000))
                {
                    // Parameter names restart at @id0 in each part, as each part is its own query.
                    SqlParameter[] parametry = czesc.Select((x, i) => new SqlParameter("@id" + i, x)).ToArray();
                    // kolumna and warunek are pasted into the SQL text as they are. warunek
                    // follows the closing parenthesis directly, so it must begin with a space and
                    // AND.
                    if (!Wczytaj_Zapytanie(out RuchNaStanowisko[] encjeCzesci, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_RuchNaStanowisko
                        WHERE " + kolumna + " IN (" + String.Join(", ", parametry.Select(p => p.ParameterName)) + ")" + warunek, parametry))
                    {
                        // If any part fails, the rows of earlier parts are dropped and the caller
                        // gets null and false.
                        encje = null;
                        return false;
                    }
                    wynik.AddRange(encjeCzesci);
                }
            encje = wynik.ToArray();
            return true;
        }

        public static bool Wczytaj_WgIds(out RuchNaStanowisko[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] ids)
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

                // Rodzaj, Status, both dates and Dokument_Id are NOT NULL, which is why Zapisz
                // always sends values for them.
                return SQL.Transakcja(new Zapytanie[] {
                    new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_RuchNaStanowisko](
                            [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Stanowisko_Id] [int] NULL,
                            [Rodzaj] [int] NOT NULL,
                            [Status] [int] NOT NULL,
                            [PracownikStanowiska_Id] [int] NULL,
                            [Utowrzyl_Id] [int] NULL,
                            [DataUtworzenia] [datetime] NOT NULL,
                            [Akceptowal_Id] [int] NULL,
                            [DataAkceptacji] [datetime] NOT NULL,
                            [Dokument_Id] [int] NOT NULL,
                            [NrPelny] [nvarchar](max) NULL,
                            [Produkcja_Id] [int] NULL,
                            [Montaz_Id] [int] NULL,
                            [Uwagi] [nvarchar](max) NULL,
                            CONSTRAINT [PK_dbo._produkcjaGT_RuchNaStanowisko] PRIMARY KEY CLUSTERED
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
        /// Saves the lines with this movement as their parent.
        /// </summary>
        private bool ZapiszKaskadowo(BazaProdukcji baza)
        {
            bool wynik = true;
            // The field is used rather than the property, so nothing is loaded here: only lines
            // already read or assigned are saved.
            if (pozycjeRuchuNaStanowisko != null)
                foreach (var p in pozycjeRuchuNaStanowisko)
                {
                    // The parent is set just before each save, after this movement has its Id.
                    p.RuchNaStanowisko = this;
                    // &= keeps going after a failure, so every line is tried, and the result is
                    // false if any one failed.
                    wynik &= p.Zapisz(baza);
                }
            return wynik;
        }

        private void WczytajKaskadowo()
        {
            PozycjaRuchuNaStanowisko.WczytajPozycjeRuchuNaStanowisko(this, bazaProdukcji, bazaMagazyn, bazaKadry);
        }

        /// <summary>
        /// Adds (znak 1) or takes (znak -1) the lines' quantities to or from the station's stock,
        /// per goods and delivery code, and notes each line's stock before the move in StanPrzed.
        /// </summary>
        private bool ZmienStanStanowiska(BazaProdukcji baza, int znak)
        {
            // With no lines, nothing changes and the result is success, so a movement without
            // lines never touches stock.
            if (pozycjeRuchuNaStanowisko == null || pozycjeRuchuNaStanowisko.Count == 0)
                return true;
            StanMagazynowyStanowiska[] stany;
            // One query loads this station's existing stock records for the distinct goods of the
            // lines; if it fails, nothing is changed.
            if (!StanMagazynowyStanowiska.Wczytaj_WgStanowiskaIdsTw(out stany, baza, bazaMagazyn, bazaKadry, Stanowisko_Id, pozycjeRuchuNaStanowisko.Select(p => p.Id_tw).Distinct().ToArray()))
                return false;
            List<StanMagazynowyStanowiska> zmienione = new List<StanMagazynowyStanowiska>();
            List<StanMagazynowyStanowiska> wszystkie = stany.ToList();
            foreach (var p in pozycjeRuchuNaStanowisko)
            {
                string kod = p.KodDostawy ?? "";
                // Null and empty delivery codes count as the same code, on both the line's side
                // and the stock's side.
                StanMagazynowyStanowiska stan = wszystkie.FirstOrDefault(s => s.Id_tw == p.Id_tw && (s.KodDostawy ?? "") == kod);
                if (stan == null)
                {
                    // Goods with no stock record yet start from a new record holding 0 (Id 0). It
                    // is added to wszystkie so that later lines for the same goods and code reuse
                    // it.
                    stan = new StanMagazynowyStanowiska(baza, bazaMagazyn, bazaKadry, Buffor) { Id = 0, Id_tw = p.Id_tw, KodDostawy = kod, Ilosc = 0 };
                    stan.Stanowisko = Stanowisko;
                    wszystkie.Add(stan);
                }
                // Lines that share goods and code update the same record in turn, so StanPrzed
                // chains. Example: stock 10, znak -1 and two lines of 3: the first line gets
                // StanPrzed 10 and leaves 7, the second gets StanPrzed 7 and leaves 4.
                p.StanPrzed = stan.Ilosc;
                stan.Ilosc += znak * p.Ilosc;
                // Contains compares references, so each stock record is saved once, however many
                // lines touched it.
                if (!zmienione.Contains(stan)) zmienione.Add(stan);
            }
            bool wynik = true;
            // Every changed record is tried even after a failure; these saves are separate from
            // the movement's own save.
            foreach (var s in zmienione)
                wynik &= s.Zapisz(baza);
            return wynik;
        }

        /// <summary>
        /// Records the movement after the MM document that moved the goods was issued: notes the
        /// document and who accepted it, changes the station's stock by the lines and saves the
        /// movement with its lines.
        /// </summary>
        private bool Wstaw(Uzytkownik uzytkownik, int dokumentId, string nrPelny, int znak)
        {
            // The fields are filled before the stock change, and StanPrzed is set on the lines
            // before Zapisz, so both are written with the movement and its lines.
            Dokument_Id = dokumentId;
            NrPelny = nrPelny;
            Akceptowal = uzytkownik;
            DataAkceptacji = bazaProdukcji.CzasSerwera(false);
            // The creator and the creation date default to the accepter and the acceptance time
            // only when unset; for the date, unset means DateTime.MinValue.
            if (Utowrzyl == null) Utowrzyl = uzytkownik;
            if (DataUtworzenia == DateTime.MinValue) DataUtworzenia = DataAkceptacji;
            Status = StatusRuchuNaStanowisko.Zaakceptowane;
            // Stock is written first. If that fails, the movement isn't saved; if the movement
            // save fails afterwards, the stock change stays written.
            if (!ZmienStanStanowiska(bazaProdukcji, znak))
                return false;
            return Zapisz(bazaProdukcji, true);
        }

        /// <summary>
        /// Goods given onto the station.
        /// </summary>
        public bool WstawRuchNaStanowisko(Uzytkownik uzytkownik, int dokumentId, string nrPelny)
        {
            // A sign of 1 adds each line's quantity to the station's stock.
            return Wstaw(uzytkownik, dokumentId, nrPelny, 1);
        }

        /// <summary>
        /// Goods taken back from the station.
        /// </summary>
        public bool WstawRuchZeStanowiska(Uzytkownik uzytkownik, int dokumentId, string nrPelny)
        {
            // A sign of -1 takes each line's quantity off the station's stock.
            return Wstaw(uzytkownik, dokumentId, nrPelny, -1);
        }

        /// <summary>
        /// The outflow of a finished production from its station's stock of mass elements (goods
        /// with the feature cechaMasowaId, 0 meaning any, that the station keeps by
        /// CzyPasujeMUElementMasowy): with zeSkladnikow the norm's components for the produced
        /// quantity (components that are themselves kits only with zPolproduktow), plus the given
        /// rejects, plus the warehouse rejects unless bezOdrzutowMagazynowych. The lines (with the
        /// rejects' delivery codes when kodyDostaw) are taken off the station's stock and the
        /// movement saved; with nothing to take nothing is saved.
        /// </summary>
        public bool WstawRozchodProdukcjiZeStanowiska(Uzytkownik uzytkownik, bool zeSkladnikow, Produkcja produkcja, bool zPolproduktow, OdrzutProdukcji[] odrzuty,
            bool bezOdrzutowMagazynowych, OdrzutProdukcji[] odrzutyMagazynowe, bool kodyDostaw, int cechaMasowaId, bool neutralne)
        {
            // Each entry holds goods, quantity and delivery code. The produkcja parameter hides
            // the field of the same name and is never stored, so this method leaves Produkcja_Id
            // unchanged.
            List<Tuple<ITowarERP, decimal, string>> zuzycie = new List<Tuple<ITowarERP, decimal, string>>();
            // A component's quantity is s.Ilosc × produkcja.Ilosc ÷ the product's PrzelicznikJm ×
            // the component's PrzelicznikJm. Example: 2 per unit, 50 made, a product factor of 10
            // and a component factor of 1 give 2 × 50 ÷ 10 × 1 = 10. Components carry an empty
            // delivery code.
            if (zeSkladnikow && produkcja.TowarGT != null)
                foreach (ISkladnikERP s in BazaSubiektExt.Skladniki(produkcja.TowarGT, produkcja.Przydzial.NormaProdukcji, Buffor)
                    .Where(s => s.SkladnikKompletu != null && (zPolproduktow || s.SkladnikKompletu.Rodzaj != RodzajTowaruERP.Komplet)))
                    zuzycie.Add(new Tuple<ITowarERP, decimal, string>(s.SkladnikKompletu, s.Ilosc * produkcja.Ilosc / produkcja.TowarGT.PrzelicznikJm * s.SkladnikKompletu.PrzelicznikJm, ""));
            // A null reject array counts as empty. Rejects without goods are skipped, and a
            // reject's delivery code is kept only when kodyDostaw, with null becoming empty.
            foreach (OdrzutProdukcji o in (odrzuty ?? new OdrzutProdukcji[0]).Concat(bezOdrzutowMagazynowych || odrzutyMagazynowe == null ? new OdrzutProdukcji[0] : odrzutyMagazynowe))
                if (o.TowarGT != null)
                    zuzycie.Add(new Tuple<ITowarERP, decimal, string>(o.TowarGT, o.Ilosc, kodyDostaw ? o.KodDostawy ?? "" : ""));

            // Stanowisko must be set, as every candidate is checked against it. Zero and negative
            // quantities drop out, and what remains is summed per goods and delivery code. So a
            // component of 100 and a reject of 5 of the same goods, both with an empty code,
            // become one line of 105. The new list replaces any lines the movement held.
            PozycjeRuchuNaStanowisko = zuzycie
                .Where(z => z.Item2 > 0 && (cechaMasowaId == 0 || z.Item1.Cechy.Any(c => c.CechaTowaru_Id == cechaMasowaId)) && Stanowisko.CzyPasujeMUElementMasowy(z.Item1.Id, neutralne))
                .GroupBy(z => new { z.Item1.Id, z.Item3 })
                .Select(g => new PozycjaRuchuNaStanowisko(bazaProdukcji, bazaMagazyn, bazaKadry, Buffor) { Id = 0, Id_tw = g.Key.Id, KodDostawy = g.Key.Item3, Ilosc = g.Sum(z => z.Item2) })
                .ToList();
            // An empty result returns true with nothing written, leaving the line list empty.
            if (PozycjeRuchuNaStanowisko.Count == 0)
                return true;
            // No MM document is passed, so Dokument_Id becomes 0 and the current NrPelny is kept.
            return Wstaw(uzytkownik, 0, NrPelny, -1);
        }

        public override string ToString()
        {
            // NrPelny is appended after a space only when it is non-empty.
            return ExRodzajRuchNaStanowisko.GetNapis(Rodzaj) + (NrPelny != null && NrPelny.Length > 0 ? " " + NrPelny : "");
        }

    }
}
