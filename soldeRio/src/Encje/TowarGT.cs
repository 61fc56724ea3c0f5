/*
 * Represents one goods item from the ERP database. EncjaZRow copies its plain values from a
 * tw__Towar row, and related data is loaded on first read through the repositories reached from
 * Baza, then cached in private fields. The group, supplier and VAT lookups run only when their
 * stored id is non-zero. The collection lookups run whenever their cache is null, so a failed load
 * returns null and is tried again on the next read. Pictures, the characteristic text, the
 * top-level flags, custom fields and price levels come from direct SQL through Baza.BazaSQL.
 * Custom field values pass through a per-instance dictionary, and the two workstation stock limits
 * read them through that dictionary.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using tordeTo.Encje;
using System.Data;
using tordeTo;
using System.Drawing;
using adWspolne;
using System.Data.SqlClient;
using System.Linq;

namespace soldeRio.Encje
{
    /// <summary>
    /// Encja Towaru wzbogacona o niestandardową grupę Kody Towaru 
    /// </summary>
    [ComVisible(false)]
    public class TowarGT : EncjaBazowy, ITowarERP
    {
        /// <summary>
        /// Backing field for Charakterystyka. It starts null, so the first read of that property
        /// goes to the database.
        /// </summary>
        private string charakterystyka=null;

        /// <summary>
        /// Overrides the base identity. EncjaZRow sets it from tw_Id, and it is the key in every
        /// lazy lookup and SQL query below, so it must be set before any of them is read.
        /// </summary>
        public override int Id { get; set; }

        public string Symbol { get; set; }
        /// <summary>
        /// Kod, TwrId and twr_IdTwr only forward to Symbol and Id, so they change whenever those
        /// do.
        /// </summary>
        public string Kod => Symbol;
        public int TwrId => Id;
        public int twr_IdTwr => Id;
        /// <summary>
        /// Forwards to PolaRozszerzone, so reading BD can trigger the extended-field lookup and can
        /// set BrakPolaWlasnego.
        /// </summary>
        public IPolaWlasneRozszerzoneERP BD => PolaRozszerzone;
        /// <summary>
        /// True when any loaded feature has IdCechy equal to idObszaru. Reading Cechy here can
        /// trigger its lazy load, and a failed load gives false. Example: features with ids 4 and 9
        /// and idObszaru 9 give true.
        /// </summary>
        public bool JestNaSciezceElementu(int idObszaru) => Cechy != null && Cechy.Any(c => c.IdCechy == idObszaru);

        public string Nazwa { get; set; }

        public string Opis { get; set; }

        /// <summary>
        /// Id of the goods group, set only in the constructors or through the GrupaTowaru setter. A
        /// value of 0 means no group, and the getter then skips the lookup.
        /// </summary>
        public int GrupaTowaru_Id { get; private set; }

        private IGrupaTowaruERP grupaTowaru;

        /// <summary>
        /// Grupa Towarów
        /// </summary>
        public IGrupaTowaruERP GrupaTowaru
        {
            get
            {
                // Loads only when nothing is cached and an id exists. With GrupaTowaru_Id equal to
                // 0, the getter returns the cached null without querying.
                if (grupaTowaru == null && GrupaTowaru_Id != 0)
                {
                    string komunikat;
                    IGrupaTowaruERP encja;
                    // On failure the message in komunikat is dropped and nothing is cached, so the
                    // next read tries again.
                    if (Baza.GrupyTowarow.PobierzGrupeTowaru(out encja, out komunikat, GrupaTowaru_Id))
                    {
                        grupaTowaru = encja;

                        return grupaTowaru;
                    }
                    else
                        return null;
                }
                else
                    return grupaTowaru;
            }
            set
            {
                grupaTowaru = value;
                // Keeps GrupaTowaru_Id in step with the assigned object. Assigning null sets the
                // id to 0, which also stops the getter from loading a group again.
                GrupaTowaru_Id = value == null ? 0 : value.Id;
            }
        }
        public RodzajTowaruERP Rodzaj { get; set; }

        /// <summary>
        /// Stock levels of this item; the field stays null until the first successful read.
        /// </summary>
        private IStanMagazynowyERP[] stanyMagazynowe;

        /// <summary>
        /// Stany Magazynowe
        /// </summary>
        public IStanMagazynowyERP[] StanyMagazynowe
        {
            get
            {
                if (stanyMagazynowe == null)
                {
                    string komunikat;
                    IStanMagazynowyERP[] encje;
                    // Passes the whole entity to the repository rather than an id. Only a
                    // successful result is cached.
                    if (Baza.StanyMagazynowe.PobierzStanyMagazynowe(out encje, out komunikat, this))
                    {
                        stanyMagazynowe = encje;

                        return stanyMagazynowe;
                    }
                    else
                        return null;
                }
                else
                    return stanyMagazynowe;
            }
            // Assigning an array replaces the cache; assigning null makes the next read query
            // again.
            set { stanyMagazynowe = value; }
        }

        private IStanMagazynowyKoduDostawyERP[] stanyMagazynoweKodowDostaw;

        /// <summary>
        /// Stany Magazynowe po Kodach Dostawy
        /// </summary>
        public IStanMagazynowyKoduDostawyERP[] StanyMagazynoweKodowDostaw
        {
            get
            {
                if (stanyMagazynoweKodowDostaw == null)
                {
                    string komunikat;
                    IStanMagazynowyKoduDostawyERP[] encje;
                    // Stock split by delivery code. It follows the same pattern as StanyMagazynowe
                    // and caches only a successful result.
                    if (Baza.StanyMagazynoweKoduDostawy.PobierzStanyMagazynoweKoduDostawy(out encje, out komunikat, this))
                    {
                        stanyMagazynoweKodowDostaw = encje;

                        return stanyMagazynoweKodowDostaw;
                    }
                    else
                        return null;
                }
                else
                    return stanyMagazynoweKodowDostaw;
            }
            set { stanyMagazynoweKodowDostaw = value; }
        }

        public string Jm { get; set; }

        /// <summary>
        /// Used as the divisor in IloscPozostalaWJednostceNadrzednej, where a value of 0 is treated
        /// as 1.
        /// </summary>
        public decimal PrzelicznikJm { get; set; }

        public string JmPrzelicznika { get; set; }

        private ISkladnikERP[] skladniki;

        /// <summary>
        /// Składniki wielokrotnego złożenia
        /// </summary>
        public ISkladnikERP[] Skladniki
        {
            get
            {
                if (skladniki == null)
                {
                    ISkladnikERP[] pobraneSkladniki;
                    string komunikat;
                    // EncjaZRow assigns null to Skladniki explicitly, so the first read here loads
                    // the components from the repository.
                    if (Baza.Skladniki.PobierzSkladniki(out pobraneSkladniki, out komunikat, this))
                    {
                        skladniki = pobraneSkladniki;

                        return skladniki;
                    }
                    else
                        return null;
                }
                else
                    return skladniki;
            }
            set { skladniki = value; }
        }

        /// <summary>
        /// Main picture as an Image, cached after the first successful read.
        /// </summary>
        private Image obrazek;

        /// <summary>
        /// Obrazek Towaru
        /// </summary>
        public Image Obrazek
        {
            get
            {
                if (obrazek == null)
                {
                    try
                    {
                        // Takes only the row flagged zd_Glowne = 1 for this item. TOP 1 makes the
                        // row count either 0 or 1.
                        using (DataTable dane = Baza.BazaSQL.Zapytanie(@"
                            SELECT TOP 1 zd_Zdjecie
                            FROM tw_ZdjecieTw z
                            WHERE z.zd_Glowne = 1 AND z.zd_IdTowar = @id",
                            new[] { new SqlParameter("@id", this.Id) }, 10))
                        {
                            // With no main picture, obrazek stays null, so each later read repeats
                            // the query.
                            if (dane.Rows.Count == 1)
                            {
                                // The column is cast to byte[] and converted with NaImage. A
                                // DBNull value makes the cast throw into the catch below, which
                                // also leaves the cache null.
                                obrazek = ((byte[])dane.Rows[0]["zd_Zdjecie"]).NaImage();
                            }
                            else
                            {
                                obrazek = null;
                            }
                        }
                    }
                    catch
                    {
                        // Any failure, including a query error, is swallowed and treated as no
                        // picture.
                        obrazek = null;
                    }

                }
                return obrazek;
            }
        }

        private string obrazekS64;

        /// <summary>
        /// Obrazek Towaru
        /// </summary>
        public string ObrazekS64
        {
            get
            {
                if (obrazekS64 == null)
                {
                    try
                    {
                        // Same query as Obrazek, run separately. Reading Obrazek, ObrazekS64 and
                        // ObrazekByte runs it three times.
                        using (DataTable dane = Baza.BazaSQL.Zapytanie(@"
                            SELECT TOP 1 zd_Zdjecie
                            FROM tw_ZdjecieTw z
                            WHERE z.zd_Glowne = 1 AND z.zd_IdTowar = @id",
                            new[] { new SqlParameter("@id", this.Id) }, 10))
                        {
                            if (dane.Rows.Count == 1)
                            {
                                // The raw column value goes straight to NaString64, without a
                                // byte[] cast.
                                obrazekS64 = (dane.Rows[0]["zd_Zdjecie"]).NaString64();
                            }
                            else
                            {
                                obrazekS64 = null;
                            }
                        }
                    }
                    catch
                    {
                        obrazekS64 = null;
                    }

                }
                return obrazekS64;
            }
        }

        private byte[] obrazekByte;

        /// <summary>
        /// Obrazek Towaru
        /// </summary>
        public byte[] ObrazekByte
        {
            get
            {
                if (obrazekByte == null)
                {
                    try
                    {
                        using (DataTable dane = Baza.BazaSQL.Zapytanie(@"
                            SELECT TOP 1 zd_Zdjecie
                            FROM tw_ZdjecieTw z
                            WHERE z.zd_Glowne = 1 AND z.zd_IdTowar = @id",
                            new[] { new SqlParameter("@id", this.Id) }, 10))
                        {
                            if (dane.Rows.Count == 1)
                            {
                                // The byte array from the row is cached and handed out as the same
                                // reference, so every caller shares one array.
                                obrazekByte = (byte[])dane.Rows[0]["zd_Zdjecie"];
                            }
                            else
                            {
                                obrazekByte = null;
                            }
                        }
                    }
                    catch
                    {
                        obrazekByte = null;
                    }

                }
                return obrazekByte;
            }
        }

        private Image[] obrazki;

        /// <summary>
        /// Obrazki Towaru
        /// </summary>
        public Image[] Obrazki
        {
            get
            {
                if (obrazki == null)
                {
                    try
                    {
                        // Unlike the single-picture properties, this query has no zd_Glowne filter
                        // and no ORDER BY, so it returns every picture of the item in whatever
                        // order the server gives.
                        using (DataTable dane = Baza.BazaSQL.Zapytanie(@"
                            SELECT zd_Zdjecie
                            FROM tw_ZdjecieTw z
                            WHERE z.zd_IdTowar = @id",
                            new[] { new SqlParameter("@id", this.Id) }, 10))
                        {
                            // An item with no pictures gets an empty array, which is cached.
                            // Unlike a failure, this result is not queried again.
                            if (dane.Rows.Count > 0)
                            {
                                List<Image> obrazkiL = new List<Image>();
                                foreach (DataRow obrazek in dane.Rows)
                                {
                                    // Each picture goes through NaString64 first, and NaImage is
                                    // then applied to that string.
                                    obrazkiL.Add(((obrazek["zd_Zdjecie"]).NaString64()).NaImage());
                                }
                                obrazki = obrazkiL.ToArray();
                            }
                            else
                            {
                                obrazki = new Image[0];
                            }
                        }
                    }
                    catch
                    {
                        // A failure on any row drops the whole result, not just that picture, and
                        // leaves the cache null for a retry.
                        obrazki = null;
                    }

                }
                return obrazki;
            }
        }

        private string[] obrazkiS64;

        /// <summary>
        /// Obrazki Towaru
        /// </summary>
        public string[] ObrazkiS64
        {
            get
            {
                if (obrazkiS64 == null)
                {
                    try
                    {
                        using (DataTable dane = Baza.BazaSQL.Zapytanie(@"
                            SELECT zd_Zdjecie
                            FROM tw_ZdjecieTw z
                            WHERE z.zd_IdTowar = @id",
                            new[] { new SqlParameter("@id", this.Id) }, 10))
                        {
                            if (dane.Rows.Count > 0)
                            {
                                List<string> obrazkiL = new List<string>();
                                foreach (DataRow obrazek in dane.Rows)
                                {
                                    // Same all-pictures query as Obrazki. Each value is kept as
                                    // the NaString64 text, without building an Image.
                                    obrazkiL.Add((obrazek["zd_Zdjecie"]).NaString64());
                                }
                                obrazkiS64 = obrazkiL.ToArray();
                            }
                            else
                            {
                                obrazkiS64 = new string[0];
                            }
                        }
                    }
                    catch
                    {
                        obrazkiS64 = null;
                    }

                }
                return obrazkiS64;
            }
        }

        private List<byte[]> obrazkiByte;

        /// <summary>
        /// Obrazki Towaru
        /// </summary>
        public List<byte[]> ObrazkiByte
        {
            get
            {
                if (obrazkiByte == null)
                {
                    try
                    {
                        using (DataTable dane = Baza.BazaSQL.Zapytanie(@"
                            SELECT zd_Zdjecie
                            FROM tw_ZdjecieTw z
                            WHERE z.zd_IdTowar = @id",
                            new[] { new SqlParameter("@id", this.Id) }, 10))
                        {
                            if (dane.Rows.Count > 0)
                            {
                                List<byte[]> obrazkiL = new List<byte[]>();
                                foreach (DataRow obrazek in dane.Rows)
                                {
                                    // Each raw column value is cast to byte[]. A DBNull value
                                    // throws and sends the whole read to the catch.
                                    obrazkiL.Add((byte[])obrazek["zd_Zdjecie"]);
                                }
                                // The list itself is cached and returned, so items a caller adds
                                // or removes stay in the cache.
                                obrazkiByte = obrazkiL;
                            }
                            else
                            {
                                obrazkiByte = new List<byte[]>();
                            }
                        }
                    }
                    catch
                    {
                        obrazkiByte = null;
                    }

                }
                return obrazkiByte;
            }
        }

        /// <summary>
        /// Id of the primary supplier. A value of 0 means none, and the getter then skips the
        /// lookup.
        /// </summary>
        public int PodstDostawca_Id { get; private set; }

        private IKontrahentERP podstDostawca;

        /// <summary>
        /// Podstawowy Dostawca
        /// </summary>
        public IKontrahentERP PodstDostawca
        {
            get
            {
                if (podstDostawca == null && PodstDostawca_Id != 0)
                {
                    string komunikat;
                    IKontrahentERP encja;
                    if (Baza.Kontrahenci.PobierzKontrahenta(out encja, out komunikat, PodstDostawca_Id))
                    {
                        podstDostawca = encja;

                        return podstDostawca;
                    }
                    else
                        return null;
                }
                else
                    return podstDostawca;
            }
            // This setter replaces only the cached object; PodstDostawca_Id keeps its value.
            set { podstDostawca = value; }
        }

        public decimal StanMin { get; set; }

        /// <summary>
        /// Primary barcode; WszystkieKodyKreskowe lists it first.
        /// </summary>
        public string PodstKodKresk { get; set; }

        private IKodKreskowyERP[] kodyKreskowe;

        /// <summary>
        /// Kody kreskowe (dodatkowe Kody Towaru)
        /// </summary>
        public IKodKreskowyERP[] KodyKreskowe
        {
            get
            {
                if (kodyKreskowe == null)
                {
                    string komunikat;
                    IKodKreskowyERP[] encje;
                    if (Baza.KodyKreskowe.PobierzKodyTowaru(out encje, out komunikat, this))
                    {
                        kodyKreskowe = encje;

                        return kodyKreskowe;
                    }
                    else
                        return null;
                }
                else
                    return kodyKreskowe;
            }
            set { kodyKreskowe = value; }
        }

        public string[] WszystkieKodyKreskowe
        {
            get
            {
                // Builds a new array on each read. The primary barcode comes first when it is not
                // blank, then the Kod of every non-blank extra barcode, in the order KodyKreskowe
                // returns them. Example: PodstKodKresk "590" and extra codes " " and "111" give
                // ["590", "111"].
                List<string> wszystkieKody = new List<string>();

                // Blank means empty after Trim, but the value added is the untrimmed text.
                if (PodstKodKresk.Trim().Length > 0) wszystkieKody.Add(PodstKodKresk);

                // Reading KodyKreskowe here can trigger its lazy load.
                wszystkieKody.AddRange(KodyKreskowe
                    .Where(q => q.Kod.Trim().Length > 0)
                    .Select(q => q.Kod));

                return wszystkieKody.ToArray();
            }
        }

        private ICecha_TowarERP[] cechy;

        /// <summary>
        /// Cechy
        /// </summary>
        public ICecha_TowarERP[] Cechy
        {
            get
            {
                if (cechy == null)
                {
                    ICecha_TowarERP[] pobraneCechy;
                    string komunikat;
                    if (Baza.Cechy_Towar.PobierzCechy(out pobraneCechy, out komunikat, this))
                    {
                        cechy = pobraneCechy;

                        return cechy;
                    }
                    else
                        return null;
                }
                else
                    return cechy;
            }
            set { cechy = value; }
        }

        public decimal Masa { get; set; }

        public string Uwagi { get; set; }

        public bool Zablokowany { get; set; }

        public decimal Objetosc { get; set; }

        private IJednostkiMiaryERP[] jednostkiMiary;

        /// <summary>
        /// Jednostki miary
        /// </summary>
        public IJednostkiMiaryERP[] JednostkiMiary
        {
            get
            {
                if (jednostkiMiary == null)
                {
                    string komunikat;
                    IJednostkiMiaryERP[] encje;
                    // Units of measure follow the same pattern: loaded with the entity passed in,
                    // and cached only on success.
                    if (Baza.JednostkiMiary.PobierzJednotkiMiary(out encje, out komunikat, this))
                    {
                        jednostkiMiary = encje;

                        return jednostkiMiary;
                    }
                    else
                        return null;
                }
                else
                    return jednostkiMiary;
            }
            set { jednostkiMiary = value; }
        }

        private ITowarCenaERP ceny;

        /// <summary>
        /// Ceny Towaru
        /// </summary>
        public ITowarCenaERP Ceny
        {
            get
            {
                if (ceny == null)
                {
                    string komunikat;
                    ITowarCenaERP encja;
                    // Prices come as one object rather than an array, and are cached only when
                    // PobierzCeny succeeds.
                    if (Baza.TowarCena.PobierzCeny(out encja, out komunikat, this))
                    {
                        ceny = encja;

                        return ceny;
                    }
                    else
                        return null;
                }
                else
                    return ceny;
            }
            set { ceny = value; }
        }

        /// <summary>
        /// Pole1 to Pole8 are the eight free text fields copied from tw_Pole1 to tw_Pole8; Pole and
        /// Pola expose them by number.
        /// </summary>
        public string Pole1 { get; set; }

        public string Pole2 { get; set; }

        public string Pole3 { get; set; }

        public string Pole4 { get; set; }

        public string Pole5 { get; set; }

        public string Pole6 { get; set; }

        public string Pole7 { get; set; }

        public string Pole8 { get; set; }

        /// <summary>
        /// Null means not computed yet. A null DataTable also leaves it null, so the getter returns
        /// null and queries again next time.
        /// </summary>
        private bool? najwyzszegoPoziomu;

        /// <summary>
        /// Towar jest Najwyższego poziomu
        /// </summary>
        public bool? NajwyzszegoPoziomu
        {
            get
            {
                if (!najwyzszegoPoziomu.HasValue)
                {
                    // Any tw_Komplet row with this item as kpl_IdSkladnik means some set contains
                    // it, so the item is not top level. No rows means top level.
                    using (DataTable dane = Baza.BazaSQL.Zapytanie(@"SELECT 1
                        FROM tw_Komplet
                        WHERE kpl_IdSkladnik = @id",
                        new SqlParameter("@id", Id), 5))
                    {
                        if (dane != null)
                        {
                            if (dane.Rows.Count == 0)
                                najwyzszegoPoziomu = true;
                            else
                                najwyzszegoPoziomu = false;
                        }
                    }
                }

                return najwyzszegoPoziomu;
            }
            // Assigning a value overrides the computed result; assigning null makes the next read
            // query again.
            set { najwyzszegoPoziomu = value; }
        }

        private bool? najwyzszegoPoziomuTylkoAktywne;

        /// <summary>
        /// Towar jest Najwyższego poziomu
        /// </summary>
        public bool? NajwyzszegoPoziomuTylkoAktywne
        {
            get
            {
                if (!najwyzszegoPoziomuTylkoAktywne.HasValue)
                {
                    // Same test as NajwyzszegoPoziomu, but only rows whose set has tw_Zablokowany
                    // = 0 in tw__Towar count. An item used only in blocked sets gets zero rows and
                    // reports true.
                    using (DataTable dane = Baza.BazaSQL.Zapytanie(@"SELECT 1, t.tw_Zablokowany
                        FROM tw_Komplet k
                        LEFT OUTER JOIN tw__Towar t ON t.tw_Id = k.kpl_IdKomplet
                        WHERE kpl_IdSkladnik = @id AND t.tw_Zablokowany = 0",
                        new SqlParameter("@id", Id), 5))
                    {
                        if (dane != null)
                        {
                            if (dane.Rows.Count == 0)
                                najwyzszegoPoziomuTylkoAktywne = true;
                            else
                                najwyzszegoPoziomuTylkoAktywne = false;
                        }
                    }
                }

                return najwyzszegoPoziomuTylkoAktywne;
            }
            set { najwyzszegoPoziomuTylkoAktywne = value; }
        }

        /// <summary>
        /// Set to true after a failed extended-field lookup so PolaRozszerzone stops querying.
        /// Setting it back to false allows another try.
        /// </summary>
        public bool BrakPolaWlasnego { get; set; }

        private IPolaWlasneRozszerzoneERP polaRozszerzone;

        public IPolaWlasneRozszerzoneERP PolaRozszerzone
        {
            get
            {
                if (polaRozszerzone == null)
                {
                    // Checks the flag before querying, so a record already known to be missing
                    // costs no more round trips.
                    if (!BrakPolaWlasnego)
                    {
                        string komunikat;
                        IPolaWlasneRozszerzoneERP encja;
                        // Looks up the extended fields by Id, with TypObiektuPWR_ERP.Towar as the
                        // object type.
                        if (Baza.PolaWlasneRozszerzone.PobierzPolaWlasneRozszerzone(out encja, out komunikat, this.Id, TypObiektuPWR_ERP.Towar))
                        {
                            polaRozszerzone = encja;

                            return polaRozszerzone;
                        }
                        else
                        {
                            // Remembers the failure. Later reads return null at once until
                            // BrakPolaWlasnego is cleared or PolaRozszerzone is assigned.
                            BrakPolaWlasnego = true;
                            return null;
                        }
                    }
                    else return null;
                }
                else return polaRozszerzone;
            }
            set { polaRozszerzone = value; }
        }

        public int VatSp_Id { get; private set; }

        public string VatSp_GUID { get; private set; }

        private IVatERP vatSp;

        /// <summary>
        /// Stawka Vat
        /// </summary>
        public IVatERP VatSp
        {
            get
            {
                // Sales VAT is loaded by VatSp_Id only when nothing is cached and the id is
                // non-zero.
                if (vatSp == null && VatSp_Id != 0)
                {
                    string komunikat;
                    IVatERP encja;
                    if (Baza.Vaty.PobierzVat(out encja, out komunikat, VatSp_Id))
                    {
                        vatSp = encja;

                        return vatSp;
                    }
                    else
                        return null;
                }
                else
                    return vatSp;
            }
            set
            {
                vatSp = value;
                // Assigning null sets VatSp_Id to 0, so the getter will not load a rate again.
                VatSp_Id = value == null ? 0 : value.Id;
            }
        }

        public int VatZak_Id { get; private set; }

        public string VatZak_GUID { get; private set; }

        private IVatERP vatZak;

        /// <summary>
        /// Stawka Vat
        /// </summary>
        public IVatERP VatZak
        {
            get
            {
                // Purchase VAT follows the same rule as VatSp, keyed by VatZak_Id.
                if (vatZak == null && VatZak_Id != 0)
                {
                    string komunikat;
                    IVatERP encja;
                    if (Baza.Vaty.PobierzVat(out encja, out komunikat, VatZak_Id))
                    {
                        vatZak = encja;

                        return vatZak;
                    }
                    else
                        return null;
                }
                else
                    return vatZak;
            }
            set
            {
                vatZak = value;
                // Keeps VatZak_Id in step with the assigned rate; null gives 0.
                VatZak_Id = value == null ? 0 : value.Id;
            }
        }

        public string PKWiU { get; set; }

        public string SWW { get; set; }

        public string SymbolUDostawcy { get; set; }

        public int CzasDostawy { get; set; }

        public string NazwaNaUrzadzeniu { get; set; }

        public int PLU { get; set; }

        public decimal StanMaks { get; set; }

        /// <summary>
        /// Charakterystyka Towaru
        /// </summary>
        public string Charakterystyka
        {
            get
            {
                // EncjaZRow does not copy tw_Charakter, so this getter is the only place the value
                // is read.
                if (charakterystyka == null)
                {
                    try
                    {
                        // This reads tw__Towar, the item table also joined in
                        // NajwyzszegoPoziomuTylkoAktywne; a missing row, a null value, or an error all
                        // leave the cache null, so each read queries again.
                        using (DataTable dane = Baza.BazaSQL.Zapytanie(@"
                            SELECT TOP 1 tw_Charakter
                            FROM tw__Towar z
                            WHERE tw_Id = @id",
                            new[] { new SqlParameter("@id", this.Id) }, 10))
                        {
                            if (dane.Rows.Count == 1)
                            {
                                charakterystyka = (dane.Rows[0]["tw_Charakter"]).NaString();
                            }
                            else
                            {
                                charakterystyka = null;
                            }
                        }
                    }
                    catch
                    {
                        charakterystyka = null;
                    }

                }
                return charakterystyka;
            }
        }

        /// <summary>
        /// A value of -1 marks the field as not read yet. The getter replaces it with 0 or the
        /// parsed field value, so a stored value of exactly -1 would be looked up again on every
        /// read.
        /// </summary>
        private decimal stanMinimalnyStanowiska = -1;

        /// <summary>
        /// Minimalny stan resowy ( towar kupiony) 
        /// </summary>
        public decimal StanMinimalnyStanowiska
        {
            get
            {
                if (stanMinimalnyStanowiska == -1)
                {
                    // A missing extended-field record gives 0 without reading the custom field.
                    // Reading PolaRozszerzone here may itself query and may set BrakPolaWlasnego.
                    if (PolaRozszerzone == null)
                        stanMinimalnyStanowiska = 0;
                    else
                    {
                        // The text comes through PolaWlasne and its buffer, then NaDecimal
                        // converts it. An empty result, for example when the item has no pw_Dane
                        // row, gives 0.
                        string val = PolaWlasne("Stan minimalny stanowiska");
                        if (val == null || val.Length == 0)
                            stanMinimalnyStanowiska = 0;
                        else
                            stanMinimalnyStanowiska = val.NaDecimal();
                    }
                }

                return stanMinimalnyStanowiska;
            }
            // Assigning -1 makes the next read look the value up again.
            set { stanMinimalnyStanowiska = value; }
        }

        private decimal stanMaksymalnyStanowiska = -1;

        /// <summary>
        /// Maksymalny stan resowy ( towar kupiony) 
        /// </summary>
        public decimal StanMaksymalnyStanowiska
        {
            get
            {
                if (stanMaksymalnyStanowiska == -1)
                {
                    if (PolaRozszerzone == null)
                        stanMaksymalnyStanowiska = 0;
                    else
                    {
                        // Same steps as StanMinimalnyStanowiska, but for the maximum field, with
                        // the same -1 marker and the same 0 defaults.
                        string val = PolaWlasne("Stan maksymalny stanowiska");
                        if (val == null || val.Length == 0)
                            stanMaksymalnyStanowiska = 0;
                        else
                            stanMaksymalnyStanowiska = val.NaDecimal();
                    }
                }

                return stanMaksymalnyStanowiska;
            }
            set { stanMaksymalnyStanowiska = value; }
        }

        /// <summary>
        /// False for services and fees (Usluga, Oplata); every other kind of item counts.
        /// </summary>
        public bool CzyPrzydzielalny => Rodzaj != RodzajTowaruERP.Usluga && Rodzaj != RodzajTowaruERP.Oplata;
        // Stock of all warehouses in the upper unit (PrzelicznikJm units make one) and in grams (Masa in kg).
        public decimal IloscPozostalaWJednostceNadrzednej => (StanyMagazynowe ?? new IStanMagazynowyERP[0]).Sum(s => s.Stan) / (PrzelicznikJm == 0 ? 1 : PrzelicznikJm);
        /// <summary>
        /// Example: total stock 4 with Masa 0.25 gives 1000. For the line above, total stock 24
        /// with PrzelicznikJm 6 gives 4, and PrzelicznikJm 0 gives 24. Missing stock data counts as
        /// 0 in both.
        /// </summary>
        public decimal IloscPozostalaWGramach => (StanyMagazynowe ?? new IStanMagazynowyERP[0]).Sum(s => s.Stan) * Masa * 1000;
        public bool CzyJestPodTowaremSkompletowanym => Rodzaj == RodzajTowaruERP.Komplet;
        public decimal Wysokosc { get; set; }

        public decimal Szerokosc { get; set; }

        public decimal Glebokosc { get; set; }

        public string KodyKreskoweRazem { get; set; }

        /// <summary>
        /// Tag, Tag2 and Tag3 are free slots for callers; the class itself never reads them.
        /// </summary>
        public object Tag { get; set; }

        public object Tag2 { get; set; }

        public object Tag3 { get; set; }

        /// <summary>
        /// Stany magazynowe w przeszłości
        /// </summary>
        /// <param name="data">Data stanów magazynowych</param>
        /// <param name="przeladuj">True - pomiń oczytane wartości i przeczytaj je ponownie</param>
        /// <returns></returns>
        public IStanMagazynowyERP[] StanyMagazynoweNaDzien(DateTime data, bool przeladuj = false)
        {
            // This cache does not keep the date. Once it is filled, a later call with another date
            // returns the first result unless przeladuj is true.
            if (stanyMagazynoweNaDzien == null || przeladuj)
            {
                string komunikat;
                IStanMagazynowyERP[] encje;
                // A failed reload returns null but keeps the earlier array, which later calls
                // without przeladuj still return.
                if (Baza.StanyMagazynowe.PobierzStanyMagazynoweNaDzien(out encje, out komunikat, this, data))
                {
                    stanyMagazynoweNaDzien = encje;

                    return stanyMagazynoweNaDzien;
                }
                else
                    return null;
            }
            else
                return stanyMagazynoweNaDzien;
        }
        /// <summary>
        /// Backing field for StanyMagazynoweNaDzien; it holds the result of a single date.
        /// </summary>
        private IStanMagazynowyERP[] stanyMagazynoweNaDzien;
        /// <summary>
        /// Tworzy encję Towaru
        /// </summary>
        /// <param name="erp">Kontekst bazy</param>
        /// <param name="_Grupa_Id">ID Grupy towaru</param>
        /// <param name="_PodstDostawca_Id">ID Podstawowego dostawcy</param>
        /// <param name="_VatSP_Id">ID vatu sprzedaży</param>
        /// <param name="_VatZak_Id">ID vatu zakupu</param>
        public TowarGT(IBazaERP erp, int _id,
            int _Grupa_Id, int _PodstDostawca_Id, int _VatSP_Id, int _VatZak_Id) : base(erp)
        {
            // This overload sets Id directly, for callers that already know the key.
            Id = _id;
            GrupaTowaru_Id = _Grupa_Id;
            PodstDostawca_Id = _PodstDostawca_Id;
            VatSp_Id = _VatSP_Id;
            VatZak_Id = _VatZak_Id;
            
            // Each instance gets its own empty buffer, so custom field values are cached per item.
            this.polaWlasneBuffor = new Dictionary<string, string>();
        }

        public TowarGT(IBazaERP erp,
            int _Grupa_Id, int _PodstDostawca_Id, int _VatSP_Id, int _VatZak_Id)
            : base(erp)
        {
            // Leaves Id at 0. EncjaZRow uses this overload and then sets Id in its object
            // initializer.
            GrupaTowaru_Id = _Grupa_Id;
            PodstDostawca_Id = _PodstDostawca_Id;
            VatSp_Id = _VatSP_Id;
            VatZak_Id = _VatZak_Id;

            // Without this buffer, PolaWlasne would skip buffering and query on every call.
            this.polaWlasneBuffor = new Dictionary<string, string>();
        }

        /// <summary>
        /// A blank goods item (no group, supplier or VAT rates), as the norm templates use it.
        /// </summary>
        public TowarGT(IBazaERP erp) : this(erp, 0, 0, 0, 0)
        {
        }

        public static ITowarERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // The four foreign-key ids go through the constructor because their setters are
            // private; everything else comes from the initializer. Every column named here must
            // exist in the row, because DataRow's indexer throws for an unknown column name.
            // tw_Rodzaj is cast directly to RodzajTowaruERP.
            return    new TowarGT(bazaSubiekta, r["tw_IdGrupa"].NaInt2(), 
                        r["tw_IdPodstDostawca"].NaInt2(), r["tw_IdVatSp"].NaInt2(), r["tw_IdVatZak"].NaInt2())
                    {
                        Id = r["tw_Id"].NaInt2(),
                        Symbol = r["tw_Symbol"].NaString2(),
                        Nazwa = r["tw_Nazwa"].NaString2(),
                        Opis = r["tw_Opis"].NaString2(),
                        Rodzaj = (RodzajTowaruERP)r["tw_Rodzaj"].NaInt2(),
                        Jm = r["tw_JednMiary"].NaString2(),
                        Uwagi = r["tw_Uwagi"].NaString2(),
                        Zablokowany = r["tw_Zablokowany"].NaBoolean2(),
                        Skladniki = null,
                        StanMin = r["tw_StanMin"].NaDecimal2(),
                        PodstKodKresk = r["tw_PodstKodKresk"].NaString2(),
                        Masa = r["tw_Masa"].NaDecimal2(),
                        Objetosc = r["tw_Objetosc"].NaDecimal2(),
                        Wysokosc = r["tw_Wysokosc"].NaDecimal2(),
                        Szerokosc = r["tw_Szerokosc"].NaDecimal2(),
                        Glebokosc = r["tw_Glebokosc"].NaDecimal2(),
                        Pole1 = r["tw_Pole1"].NaString2(),
                        Pole2 = r["tw_Pole2"].NaString2(),
                        Pole3 = r["tw_Pole3"].NaString2(),
                        Pole4 = r["tw_Pole4"].NaString2(),
                        Pole5 = r["tw_Pole5"].NaString2(),
                        Pole6 = r["tw_Pole6"].NaString2(),
                        Pole7 = r["tw_Pole7"].NaString2(),
                        Pole8 = r["tw_Pole8"].NaString2(),
                        PKWiU = r["tw_PKWiU"].NaString2(),
                        SWW = r["tw_SWW"].NaString2(),
                        SymbolUDostawcy = r["tw_DostSymbol"].NaString2(),
                        CzasDostawy = r["tw_CzasDostawy"].NaInt2(),
                        NazwaNaUrzadzeniu = r["tw_UrzNazwa"].NaString2(),
                        PLU = r["tw_PLU"].NaInt2(),
                        StanMaks = r["tw_StanMaks"].NaDecimal2()
                    };
        }

        /// <summary>
        /// Parametry pól poszczególnych z pól towaru dostępne w Formule w GT
        /// </summary>
        /// <param name="numer">Numer pola od 1 do 8</param>
        /// <returns>Pole towaru</returns>
        public string Pole(int numer)
        {
            // Numbers outside 1 to 8, including 0 and negatives, give an empty string. A number in
            // range gives whatever that field holds, possibly null. Example: Pole(3) returns
            // Pole3.
            if (numer == 1)
                return Pole1;
            else if (numer == 2)
                return Pole2;
            else if (numer == 3)
                return Pole3;
            else if (numer == 4)
                return Pole4;
            else if (numer == 5)
                return Pole5;
            else if (numer == 6)
                return Pole6;
            else if (numer == 7)
                return Pole7;
            else if (numer == 8)
                return Pole8;
            else
                return "";
        }

        /// <summary>
        /// Parametry pól poszczególnych z pól towaru dostępne w Formule w GT
        /// </summary>
        public string[] Pola()
        {
            // Builds a new array on each call, ordered Pole1 to Pole8, so index i holds Pole(i +
            // 1).
            return new string[] { Pole1, Pole2, Pole3, Pole4, Pole5, Pole6, Pole7, Pole8 };
        }

        /// <summary>
        /// Maps a requested field name to its last value. Misses and empty results are stored as
        /// empty strings, while exceptions store nothing.
        /// </summary>
        private Dictionary<string, string> polaWlasneBuffor;
        /// <summary>
        /// Parametry pól PW dostępne w Formule w GT
        /// </summary>
        public string PolaWlasne(string nazwa)
        {
            // The one-argument form always uses the buffer.
            return PolaWlasne(nazwa, false);
        }

        /// <summary>
        /// Parametry pól PW dostępne w Formule w GT
        /// </summary>
        /// <param name="nazwa">Nazwa pola PW</param>
        /// <param name="ominBuffor">TRUE - odczyt ominie buffor i wartości odczyta ponownie  
        /// z bazy</param>
        /// <returns></returns>
        public string PolaWlasne(string nazwa, bool ominBuffor)
        {
            try
            {
                // A buffered entry, even an empty string, skips both queries unless ominBuffor is
                // true. The buffer key is the name exactly as passed.
                if (!ominBuffor && polaWlasneBuffor != null)
                {
                    string buffPW;
                    if (polaWlasneBuffor.TryGetValue(nazwa, out buffPW))
                        return buffPW;
                }

                // First finds the physical pw_Dane column behind the field name, comparing the
                // given name with the lower-cased pwp_Nazwa and using the same object type value
                // as the data query.
                using (DataTable danePoleInfo = Baza.BazaSQL.Zapytanie(@"
                    SELECT pwp_Pole
                    FROM pw_Pole
                    WHERE pwp_TypObiektu = -14 AND LOWER(pwp_Nazwa) = @nazwaFlagi",
                        new[] { new SqlParameter("@nazwaFlagi", nazwa) }, 10))
                {
                    // Zero or several matching definitions both fall through to buffering and
                    // returning an empty string.
                    if (danePoleInfo.Rows.Count == 1)
                    {
                        string nazwaFlagi = (danePoleInfo.Rows[0]["pwp_Pole"]).NaString();

                        // A column name cannot be a SQL parameter, so it is placed in the text
                        // inside brackets with every ] doubled, which keeps it one bracketed
                        // identifier. The item id stays a parameter.
                        using (DataTable danePW = Baza.BazaSQL.Zapytanie(@"SELECT 
                            pwd_IdObiektu, [" + nazwaFlagi.Replace("]", "]]") + @"]
                            FROM pw_Dane
                            WHERE pwd_TypObiektu = -14 AND pwd_IdObiektu = @pwd_IdObiektu",
                            new[] { new SqlParameter("@pwd_IdObiektu", this.Id) }, 10))
                        {
                            // Exactly one pw_Dane row gives its value. No row means the item has
                            // no custom data and yields an empty string.
                            if (danePW.Rows.Count == 1)
                            {
                                if (polaWlasneBuffor != null)
                                {
                                    // The buffer stores the NaString text, and the same conversion
                                    // is returned.
                                    polaWlasneBuffor[nazwa] = (danePW.Rows[0][nazwaFlagi]).NaString();
                                }
                                return (danePW.Rows[0][nazwaFlagi]).NaString();
                            }
                            else
                            {
                                if (polaWlasneBuffor != null)
                                {
                                    polaWlasneBuffor[nazwa] = "";
                                }
                                return "";
                            }
                        }

                    }

                    if (polaWlasneBuffor != null)
                    {
                        polaWlasneBuffor[nazwa] = "";
                    }
                    return "";
                }
            }
            catch
            {
                // Errors return an empty string without buffering it, so the next call queries
                // again.
                return "";
            }
        }

        /// <summary>
        /// Parametry poziomów cen dostępne w Formule w GT
        /// </summary>
        /// <param name="poziom">Poziom ceny od 1 do 15</param>
        /// <returns>Cena danego poziomu</returns>
        public decimal SubCenyPoziom(int poziom)
        {
            try
            {
                // The level number is placed into the procedure name, so poziom 3 calls
                // spSub_CenyPoziom_3, and the output parameter is selected back as one Cena
                // column. A level with no matching procedure raises an error, which the catch
                // turns into 0.
                using (DataTable dane = Baza.BazaSQL.Zapytanie(@"
                    DECLARE	@return_value int,
		                    @Cena money
                    EXEC	@return_value = [dbo].[spSub_CenyPoziom_" + poziom.ToString() + @"]
		                    @TowId = @id,
		                    @Cena = @Cena OUTPUT
                    SELECT	@Cena as N'Cena'",
                       new[] { new SqlParameter("@id", this.Id) }, 10))
                {
                    // A null table, a row count other than one, and any exception all give 0, so a
                    // real price of 0 looks the same as a failure.
                    if (dane != null)
                    {
                        if (dane.Rows.Count == 1)
                        {
                            return (dane.Rows[0]["Cena"]).NaDecimal();
                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
            }
            catch
            {
                return 0;
            }
        }

        public override string ToString()
        {
            // Example: Id 15, Symbol "AB-1" and Nazwa "Pen" give "Id: 15 AB-1 - Pen".
            return "Id: " + Id.ToString() + " " + Symbol + " - " + Nazwa;
        }
    }
}
