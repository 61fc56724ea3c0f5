/*
 * Maps one row of the _produkcjaGT_RuchEtykietyWMS table to an object and writes it back.
 * EncjaZRow builds instances from a DataRow for both loaders: Wczytaj reads a single row by Id,
 * and WczytajPozycjeRuchuMagazynowego reads every row of one RuchMagazynowy into that movement's
 * list. Related objects (user, stock movement, ERP document, product, EAN data) are loaded lazily
 * on first read and cached in private fields. They come from the shared Buffor cache when one is
 * set, and otherwise from the three databases given to the constructor. Zapisz inserts while Id is
 * 0 and updates afterwards, Kreacja creates the table and Usun deletes a row.
 */
using System;
using System.Data;
using System.Collections.Generic;
using adBaza;
using tordeTo;
using adWspolne;
using tordeTo.Encje;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace adBazaProdukcja.Encje
{
    public class RuchEtykietyWMS
    {
        /// <summary>
        /// Database handles kept from the constructor; the lazy properties and Zapisz use them
        /// whenever no Buffor or override is supplied.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;

        /// <summary>
        /// Backing caches for the lazy properties. Once one of these fields is filled it is
        /// returned as is, even if the Id or Ean it came from changes later.
        /// </summary>
        private EAN13Etykiety ean13;
        private ITowarERP towarGT;
        private Uzytkownik uzytkownik;
        private RuchMagazynowy ruchMagazynowy;
        private IDokumentERP dokumentGT;
        /// <summary>
        /// Cached full document number. The NrPelny getter treats exactly "" as "not yet known",
        /// and it fills the value from DokumentGT.
        /// </summary>
        private string nrPelny;

        public bool DoUsuniecia;
        /// <summary>
        /// Optional cache shared between entities. When it is set, Uzytkownik, RuchMagazynowy and
        /// DokumentGT are taken from it instead of being queried. Ean13 and TowarGT never use it.
        /// </summary>
        public _Buffor Buffor
        { get; set; }
        /// <summary>
        /// Only stores the handles. Nothing is loaded here, so a fresh instance has Id 0 and counts
        /// as unsaved until Zapisz assigns an Id.
        /// </summary>
        public RuchEtykietyWMS(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;

            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }
        public int Id
        { get; set; }
        public string Ean
        { get; set; }
        /// <summary>
        /// Built once from Ean on the first read. Changing Ean afterwards does not rebuild it,
        /// because the cached object keeps being returned.
        /// </summary>
        public EAN13Etykiety Ean13
        {
            get
            {
                if (ean13 == null)
                    ean13 = new EAN13Etykiety(Ean, bazaProdukcji);

                return ean13;
            }
        }
        /// <summary>
        /// Looks up the ERP product by the Ean13's Towar_IdTowaru, converted with NaInt. The
        /// message returned in bl is discarded. If the lookup leaves towarGT null, the next read
        /// queries again.
        /// </summary>
        public ITowarERP TowarGT
        {
            get
            {
                if (towarGT == null)
                {
                    String bl;
                    bazaMagazyn.Towary.PobierzTowar(out towarGT,out bl, Ean13.Towar_IdTowaru.NaInt());
                }
                return towarGT;
            }
        }
        public RodzajRuchuEtykietuWMS Rodzaj
        { get; set; }
        public RodzajObiektuWMS RodzajObiektu
        { get; set; }
        public int IdObiektu
        { get; set; }
        public DateTime Data
        { get; set; }
        /// <summary>
        /// Only the Uzytkownik setter and EncjaZRow change this value, so the Id and the cached
        /// user stay in step. The value 0 means no user.
        /// </summary>
        public int Uzytkownik_Id
        { get; private set; }
        /// <summary>
        /// Returns null without any lookup while the Id is 0. Otherwise the user is loaded once,
        /// either from Buffor or through Uzytkownik.Wczytaj without cascading, and then the cached
        /// object is reused.
        /// </summary>
        public Uzytkownik Uzytkownik
        {
            get
            {
                if (Uzytkownik_Id == 0)
                    return null;

                if (uzytkownik == null)
                {
                    if (Buffor == null)
                        Uzytkownik.Wczytaj(out uzytkownik, bazaProdukcji, bazaMagazyn, bazaKadry, Uzytkownik_Id, false);
                    else
                        uzytkownik = Buffor.GetUzytkownik(Uzytkownik_Id);
                }
                return uzytkownik;
            }
            set
            {
                uzytkownik = value;
                // Assigning null resets the Id to 0. Zapisz then writes NULL, which the foreign
                // key on Uzytkownik_Id accepts.
                Uzytkownik_Id = value == null ? 0 : value.Id;
            }
        }
        public int RuchMagazynowy_Id
        { get; private set; }
        /// <summary>
        /// Works like Uzytkownik: an Id of 0 gives null, and a non-zero Id is loaded once from
        /// Buffor or through RuchMagazynowy.Wczytaj and then cached.
        /// </summary>
        public RuchMagazynowy RuchMagazynowy
        {
            get
            {
                if (RuchMagazynowy_Id == 0)
                    return null;

                // This if has no braces, so it governs the whole if/else that follows. A cached
                // movement skips both the Buffor lookup and the database lookup.
                if (ruchMagazynowy == null)
                
                    if (Buffor == null)
                        RuchMagazynowy.Wczytaj(out ruchMagazynowy, bazaProdukcji, bazaMagazyn, bazaKadry, RuchMagazynowy_Id, false);
                    else
                        ruchMagazynowy = Buffor.GetRuchMagazynowy(RuchMagazynowy_Id);                

                return ruchMagazynowy;
            }
            set
            {
                ruchMagazynowy = value;
                RuchMagazynowy_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Setting this directly does not clear dokumentGT. A document that was already loaded
        /// keeps being returned, and NrPelny is not refreshed.
        /// </summary>
        public int Dokument_Id
        { get; set; }
        /// <summary>
        /// Returns the cached document if there is one. Otherwise it returns null for Id 0, or
        /// loads the document from Buffor or from the warehouse ERP base (ignoring the error text)
        /// and caches it.
        /// </summary>
        public IDokumentERP DokumentGT
        {            
            get 
            {
                if (dokumentGT == null)
                {
                    if (Dokument_Id == 0)
                        return null;
                    else
                    {
                        if (Buffor == null)
                        {
                            String bl;
                            bazaMagazyn.Dokumenty.PobierzDokument(out dokumentGT, out bl, Dokument_Id);
                        }
                        else
                            dokumentGT = Buffor.GetDokumentGT(Dokument_Id);
                        
                        return dokumentGT;
                    }
                }
                else
                    return dokumentGT;
            }
            set
            {
                dokumentGT = value;
                // The Id comes from the document's IEncja side. A null document sets Id 0 and
                // nrPelny "", so a later NrPelny read finds no document and stays "".
                Dokument_Id = value == null ? 0 : ((IEncja)value).Id;
                nrPelny = value == null ? "" : value.NrPelny;
            }
        }
        public string NrPelny
        {
            get
            {
                // NrPelny is filled from the ERP document only when the stored value is exactly
                // "", and a null value is not treated as empty. When the record already has an Id
                // and the document's number is not empty, the read also writes the row back
                // through Zapisz. A getter call can therefore cause a database UPDATE.
                if (nrPelny == "" && DokumentGT != null)
                {
                    nrPelny = DokumentGT.NrPelny;
                    // Zapisz reads NrPelny again while building its parameters. nrPelny is no
                    // longer "" by then, so that nested read does not call Zapisz a second time.
                    // An unsaved record (Id 0) is only filled in memory here and is written when
                    // it is saved.
                    if (Id > 0 && nrPelny != "")
                        Zapisz();
                }
                return nrPelny;
            }
            set
            {
                // EncjaZRow assigns the stored column here. A row saved with an empty number is
                // therefore completed from the ERP document on its first read.
                nrPelny = value;
            }
        }
        /// <summary>
        /// Stored as decimal(16,4) NOT NULL, so for example 12.34567 is kept as 12.3457 in the
        /// table.
        /// </summary>
        public decimal Ilosc
        { get; set; }
        public decimal Wrocilo
        { get; set; }
        public string KodDostawy
        { get; set; }
        public string Uwagi
        { get; set; }

        /// <summary>
        /// The prefix is put in front of every column name, so prefix "r_" reads "r_Id", "r_Ean"
        /// and so on. It lets rows that carry these columns under prefixed names be mapped as well.
        /// Private setters can be assigned because the initializer runs inside the class. Buffor
        /// stays null, and related objects are not loaded here.
        /// </summary>
        static RuchEtykietyWMS EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            return new RuchEtykietyWMS(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Ean = dr[prefix + "Ean"].NaString2(),
                Rodzaj = (RodzajRuchuEtykietuWMS)dr[prefix + "Rodzaj"].NaInt2(),
                RodzajObiektu = (RodzajObiektuWMS)dr[prefix + "RodzajObiektu"].NaInt2(),
                IdObiektu = dr[prefix + "IdObiektu"].NaInt2(),
                Data = dr[prefix + "Data"].NaDate2(),
                Uzytkownik_Id = dr[prefix + "Uzytkownik_Id"].NaInt2(),
                RuchMagazynowy_Id = dr[prefix + "RuchMagazynowy_Id"].NaInt2(),                
                Dokument_Id = dr[prefix + "Dokument_Id"].NaInt2(),
                NrPelny = dr[prefix + "NrPelny"].NaString2(),
                Ilosc = dr[prefix + "Ilosc"].NaDecimal2(),
                Wrocilo = dr[prefix + "Wrocilo"].NaDecimal2(),                
                KodDostawy = dr[prefix + "KodDostawy"].NaString2(),
                Uwagi = dr[prefix + "Uwagi"].NaString2()
            };
        }
        /// <summary>
        /// Returns true only when the query yields exactly one row. A null table, zero rows, more
        /// than one row, or any exception gives false with encja set to null.
        /// </summary>
        public static Boolean Wczytaj(out RuchEtykietyWMS encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Int32 id, Boolean wczytywanie_kaskadowe)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                    @"
                        SELECT *
                        FROM _produkcjaGT_RuchEtykietyWMS
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);                            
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
        /// Replaces ruchMagazynowy.RuchyEtykietWMS with a new list whenever the query returns a
        /// table, so a movement with no rows ends up with an empty list rather than null. A null
        /// movement or a query error is caught and gives false.
        /// </summary>
        public static Boolean WczytajPozycjeRuchuMagazynowego(RuchMagazynowy ruchMagazynowy, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                    @"
                        SELECT *
                        FROM _produkcjaGT_RuchEtykietyWMS
                        WHERE RuchMagazynowy_Id = @RuchMagazynowy_Id", new SqlParameter[] { new SqlParameter("@RuchMagazynowy_Id", ruchMagazynowy.Id) }, 10))
                {
     	            if (dt != null)
                    {      
                        ruchMagazynowy.RuchyEtykietWMS = new List<RuchEtykietyWMS>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            var ruchEtykietyWMS = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            ruchMagazynowy.RuchyEtykietWMS.Add(ruchEtykietyWMS);
                            // Each loaded entry shares the movement's Buffor, so its lazy lookups
                            // use the same cache. If an exception occurs partway through, the list
                            // keeps the entries already added and false is returned.
                            ruchEtykietyWMS.Buffor = ruchMagazynowy.Buffor;
                        }
                        return true;
                    }
                    else { return false; }
                }
            }
            catch
            {                
                return false;
            }
        }
        /// <summary>
        /// Inserts while Id is 0 and updates by Id otherwise. Both run as a single-statement
        /// Serializable transaction under the name "Produkcja" on the override base when one is
        /// given, otherwise on the stored one. Any exception gives false, and the object keeps its
        /// state.
        /// </summary>
        public Boolean Zapisz(BazaProdukcji _bazaProdukcji = null, Boolean zapis_kaskadowy = false)
        {
            if (Id == 0)
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // Reading Uzytkownik and RuchMagazynowy while building the parameters can
                    // trigger their lazy load. A non-zero Id whose object fails to load is written
                    // as NULL. The INSERT is the only statement built with true as its last
                    // argument.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {                               
                            new Zapytanie(
                            @"INSERT INTO _produkcjaGT_RuchEtykietyWMS (
                                    Ean
                                    ,Rodzaj
                                    ,RodzajObiektu
                                    ,IdObiektu
                                    ,Data
                                    ,Uzytkownik_Id
                                    ,RuchMagazynowy_Id
                                    ,Dokument_Id
                                    ,NrPelny
                                    ,Ilosc
                                    ,Wrocilo
                                    ,KodDostawy
                                    ,Uwagi
                            ) VALUES (
                                    @Ean
                                    ,@Rodzaj
                                    ,@RodzajObiektu
                                    ,@IdObiektu
                                    ,@Data
                                    ,@Uzytkownik_Id
                                    ,@RuchMagazynowy_Id
                                    ,@Dokument_Id
                                    ,@NrPelny
                                    ,@Ilosc
                                    ,@Wrocilo
                                    ,@KodDostawy
                                    ,@Uwagi
                            )", new SqlParameter[]{new SqlParameter("@Ean", Ean)
                                                  ,new SqlParameter("@Rodzaj", (int)Rodzaj)
                                                  ,new SqlParameter("@RodzajObiektu", (int)RodzajObiektu)
                                                  ,new SqlParameter("@IdObiektu", IdObiektu)
                                                  ,new SqlParameter("@Data", Data)
                                                  ,new SqlParameter("@Uzytkownik_Id", Uzytkownik == null ? DBNull.Value : (Object)Uzytkownik.Id)
                                                  ,new SqlParameter("@RuchMagazynowy_Id", RuchMagazynowy == null ? DBNull.Value : (Object)RuchMagazynowy.Id)
                                                  ,new SqlParameter("@Dokument_Id", Dokument_Id)
                                                  ,new SqlParameter("@NrPelny", NrPelny)
                                                  ,new SqlParameter("@Ilosc", Ilosc)
                                                  ,new SqlParameter("@Wrocilo", Wrocilo)
                                                  ,new SqlParameter("@KodDostawy", KodDostawy)
                                                  ,new SqlParameter("@Uwagi", Uwagi)
									}, false, true)},
                            System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // Taking the new Id from odp means a second Zapisz on the same object runs
                        // the UPDATE branch instead of inserting a duplicate row.
                        Id = odp.id;                        
                        if (zapis_kaskadowy)
                            return true;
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
            else
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // The UPDATE rewrites every column from the current property values. Any field
                    // left at its default on this object overwrites what the row held.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {                               
                            new Zapytanie(
                            @"UPDATE _produkcjaGT_RuchEtykietyWMS
                                SET Ean = @Ean
                                    ,Rodzaj = @Rodzaj
                                    ,RodzajObiektu = @RodzajObiektu
                                    ,IdObiektu = @IdObiektu
                                    ,Data = @Data
                                    ,Uzytkownik_Id = @Uzytkownik_Id
                                    ,RuchMagazynowy_Id = @RuchMagazynowy_Id
                                    ,Dokument_Id = @Dokument_Id
                                    ,NrPelny = @NrPelny
                                    ,Ilosc = @Ilosc
                                    ,Wrocilo = @Wrocilo
                                    ,KodDostawy = @KodDostawy
                                    ,Uwagi = @Uwagi
                                WHERE Id = @Id", new SqlParameter[]{new SqlParameter("@Id", Id)
                                                  ,new SqlParameter("@Ean", Ean)
                                                  ,new SqlParameter("@Rodzaj", (int)Rodzaj)
                                                  ,new SqlParameter("@RodzajObiektu", (int)RodzajObiektu)
                                                  ,new SqlParameter("@IdObiektu", IdObiektu)
                                                  ,new SqlParameter("@Data", Data)
                                                  ,new SqlParameter("@Uzytkownik_Id", Uzytkownik == null ? DBNull.Value : (Object)Uzytkownik.Id)
                                                  ,new SqlParameter("@RuchMagazynowy_Id", RuchMagazynowy == null ? DBNull.Value : (Object)RuchMagazynowy.Id)
                                                  ,new SqlParameter("@Dokument_Id", Dokument_Id)
                                                  ,new SqlParameter("@NrPelny", NrPelny)
                                                  ,new SqlParameter("@Ilosc", Ilosc)
                                                  ,new SqlParameter("@Wrocilo", Wrocilo)
                                                  ,new SqlParameter("@KodDostawy", KodDostawy)
                                                  ,new SqlParameter("@Uwagi", Uwagi)
                                }, false, false)},
                                                System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        if (zapis_kaskadowy)
                            return true;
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
        }
        /// <summary>
        /// Creates the table with an identity primary key and two foreign keys, to
        /// _produkcjaGT_Uzytkownik and _produkcjaGT_RuchMagazynowy. Those keys are why Zapisz sends
        /// NULL instead of 0 for a missing user or movement. Dokument_Id has no foreign key. If the
        /// statement fails, for example because the table already exists, the result is false,
        /// either from Transakcja or from the catch.
        /// </summary>
        public static Boolean Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();
                if (SQL.Transakcja(new Zapytanie[] {                               
                            new Zapytanie(
                            @"CREATE TABLE [dbo].[_produkcjaGT_RuchEtykietyWMS](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Ean] [nvarchar](max) NULL,
                            [Rodzaj] [int] NOT NULL,
                            [RodzajObiektu] [int] NOT NULL,
                            [IdObiektu] [int] NULL,
                            [Data] [datetime] NULL,
                            [Uzytkownik_Id] [int] NULL,
                            [RuchMagazynowy_Id] [int] NULL,
                            [Dokument_Id] [int] NULL,
                            [NrPelny] [nvarchar](max) NULL,
                            [Ilosc] [decimal](16, 4) NOT NULL,
                            [Wrocilo] [decimal](16, 4) NOT NULL,
                            [KodDostawy] [nvarchar](max) NULL,
                            [Uwagi] [nvarchar](max) NULL,                            
                         CONSTRAINT [PK_dbo._produkcjaGT_RuchEtykietyWMS] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_RuchEtykietyWMS]  WITH CHECK ADD  CONSTRAINT [FK_dbo.RuchEtykietyWMS_dbo.RuchEtykietyWMS_Uzytkownik_Id] FOREIGN KEY([Uzytkownik_Id])
                        REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_RuchEtykietyWMS] CHECK CONSTRAINT [FK_dbo.RuchEtykietyWMS_dbo.RuchEtykietyWMS_Uzytkownik_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_RuchEtykietyWMS]  WITH CHECK ADD  CONSTRAINT [FK_dbo.RuchEtykietyWMS_dbo.RuchMagazynowy_RuchMagazynowy_Id] FOREIGN KEY([RuchMagazynowy_Id])
                        REFERENCES [dbo].[_produkcjaGT_RuchMagazynowy] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_RuchEtykietyWMS] CHECK CONSTRAINT [FK_dbo.RuchEtykietyWMS_dbo.RuchMagazynowy_RuchMagazynowy_Id]
                        ", new SqlParameter[]{}, false, false)},
                            System.Data.IsolationLevel.Serializable, "Produkcja", odp))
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
        /// <summary>
        /// The result only reflects whether Zapytanie returned a non-null table. The number of
        /// deleted rows is not checked, so an Id with no row can still give true, and exceptions
        /// give false.
        /// </summary>
        public static Boolean Usun(BazaProdukcji bazaProdukcji, Int32 id)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                    @"
                    DELETE FROM _produkcjaGT_RuchEtykietyWMS
                    WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    if (dt != null)
                        return true;
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// In service mode (TrybSerwisowy) this shows the Id together with object.ToString(), which
        /// is the full type name. Otherwise it returns Ean, which may be null.
        /// </summary>
        public override string ToString()
        {
            if (bazaProdukcji.TrybSerwisowy)
                return "Id:" + Id.ToString() + " - " + base.ToString();
            else
                return Ean;
        }
    }
}
