/*
 * Represents one product row from the NX database as an ITowarERP entity. EncjaZRow fills its
 * plain columns and the keys for the group, supplier and VAT rates. Related data (group, supplier,
 * VAT rates, stocks, barcodes, features, units, prices, components, custom fields) is fetched
 * through the Baza repositories on first read and cached in private fields. For most of these, a
 * failed fetch returns null without caching, so the next read tries again, and the setters replace
 * the cache directly. A few members run SQL against ModelDanychContainer tables themselves, and
 * the derived stock figures build on the cached StanyMagazynowe.
 */
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;

namespace dordaVio.Encje
{
    /// <summary>
    /// Keeps the product's own columns as plain properties and its related records as lazily loaded
    /// caches; the class is not exposed to COM.
    /// </summary>
    [ComVisible(false)]
    public class TowarNX : EncjaBazowy, ITowarERP
    {
        /// <summary>
        /// Database key of the product; TwrId and twr_IdTwr are read-only aliases of it, and every
        /// lazy loader and SQL query below uses it to find related rows.
        /// </summary>
        public override int Id { get; set; }
        public string Symbol { get; set; }
        /// <summary>
        /// Kod and Symbol always read the same value.
        /// </summary>
        public string Kod => Symbol;
        public int TwrId => Id;
        public int twr_IdTwr => Id;
        /// <summary>
        /// BD returns PolaRozszerzone, so reading it can start the custom-field load below.
        /// </summary>
        public IPolaWlasneRozszerzoneERP BD => PolaRozszerzone;
        /// <summary>
        /// Reading Cechy may first load the features from the database; if that load fails, Cechy
        /// is null and the result is false.
        /// </summary>
        public bool JestNaSciezceElementu(int idObszaru) => Cechy != null && Cechy.Any(c => c.IdCechy == idObszaru);
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        /// <summary>
        /// Cache of the group, filled either by the getter from GrupaTowaru_Id or directly by the
        /// setter.
        /// </summary>
        private IGrupaTowaruERP grupaTowaru = null;
        /// <summary>
        /// Group key passed to the constructor; 0 means no group, and then the getter never
        /// queries.
        /// </summary>
        public int GrupaTowaru_Id { get; private set; }
        public IGrupaTowaruERP GrupaTowaru
        {
            get
            {
                // Queries only when nothing is cached and a key exists; on failure nothing is
                // cached, so the next read queries again.
                if (grupaTowaru == null && GrupaTowaru_Id != 0)
                {
                    string error;
                    IGrupaTowaruERP eGrupa;
                    if (Baza.GrupyTowarow.PobierzGrupeTowaru(out eGrupa, out error, GrupaTowaru_Id))
                    {
                        grupaTowaru = eGrupa;
                        return grupaTowaru;
                    }
                    else return null;
                }
                else return grupaTowaru;
            }
            set
            {
                // Setting the group also updates its key, and null resets the key to 0 so the
                // getter will not query afterwards.
                grupaTowaru = value;
                GrupaTowaru_Id = value == null ? 0 : value.Id;
            }
        }
        public RodzajTowaruERP Rodzaj { get; set; }
        /// <summary>
        /// Null means not loaded yet; the getter loads every stock record for this product through
        /// Baza.StanyMagazynowe.
        /// </summary>
        private IStanMagazynowyERP[] stanyMagazynowe = null;
        public IStanMagazynowyERP[] StanyMagazynowe
        {
            get
            {
                // On failure the getter returns null and leaves the cache empty, so callers must
                // handle null, and the next read retries the load.
                if (stanyMagazynowe == null)
                {
                    string error;
                    IStanMagazynowyERP[] eStanyM;
                    if (Baza.StanyMagazynowe.PobierzStanyMagazynowe(out eStanyM, out error, this))
                    {
                        stanyMagazynowe = eStanyM;
                        return stanyMagazynowe;
                    }
                    else return null;
                }
                else return stanyMagazynowe;
            }
            // Assigning null discards the cache and forces a reload on the next read.
            set
            {
                stanyMagazynowe = value;
            }
        }
        /// <summary>
        /// Stock per delivery code, loaded once through Baza.StanyMagazynoweKoduDostawy with the
        /// same retry-on-failure behaviour as StanyMagazynowe.
        /// </summary>
        private IStanMagazynowyKoduDostawyERP[] stanyMagazynoweKodowDostaw = null;
        public IStanMagazynowyKoduDostawyERP[] StanyMagazynoweKodowDostaw
        {
            get
            {
                if (stanyMagazynoweKodowDostaw == null)
                {
                    string error;
                    IStanMagazynowyKoduDostawyERP[] eStanKodowK;
                    if (Baza.StanyMagazynoweKoduDostawy.PobierzStanyMagazynoweKoduDostawy(out eStanKodowK, out error, this))
                    {
                        stanyMagazynoweKodowDostaw = eStanKodowK;
                        return stanyMagazynoweKodowDostaw;
                    }
                    else return null;
                }
                else return stanyMagazynoweKodowDostaw;
            }
            set
            {
                stanyMagazynoweKodowDostaw = value;
            }
        }
        public string Jm { get; set; }
        /// <summary>
        /// Number of base units in one upper unit; IloscPozostalaWJednostceNadrzednej divides by it
        /// and treats 0 as 1.
        /// </summary>
        public decimal PrzelicznikJm { get; set; }
        public string JmPrzelicznika { get; set; }
        /// <summary>
        /// Components loaded through Baza.Skladniki; EncjaZRow sets the property to null, which
        /// leaves the list to be loaded on first read.
        /// </summary>
        private ISkladnikERP[] skladniki = null;
        public ISkladnikERP[] Skladniki
        {
            get
            {
                if (skladniki == null)
                {
                    ISkladnikERP[] eSkladnik;
                    string error;
                    if (Baza.Skladniki.PobierzSkladniki(out eSkladnik, out error, this))
                    {
                        skladniki = eSkladnik;
                        return skladniki;
                    }
                    else return null;
                }
                else return skladniki;
            }
            set
            {
                skladniki = value;
            }
        }
        /// <summary>
        /// Read-only image properties backed by private fields that start as null.
        /// </summary>
        private Image obrazek = null;
        public Image Obrazek
        {
            get
            {
                return obrazek;
            }
        }
        private string obrazekS64 = null;
        public string ObrazekS64
        {
            get
            {
                return obrazekS64;
            }
        }
        private byte[] obrazekByte = null;
        public byte[] ObrazekByte
        {
            get
            {
                return obrazekByte;
            }
        }
        private Image[] obrazki = null;
        public Image[] Obrazki
        {
            get
            {
                return obrazki;
            }
        }
        private string[] obrazkiS64 = null;
        public string[] ObrazkiS64
        {
            get
            {
                return obrazkiS64;
            }
        }
        private List<byte[]> obrazkiByte = null;
        public List<byte[]> ObrazkiByte
        {
            get
            {
                return obrazkiByte;
            }
        }
        /// <summary>
        /// Supplier cache. Unlike the GrupaTowaru setter, this setter does not change
        /// PodstDostawca_Id, so assigning null lets the getter reload the supplier from the
        /// unchanged key.
        /// </summary>
        private IKontrahentERP podstDostawca = null;
        public int PodstDostawca_Id { get; private set; }
        public IKontrahentERP PodstDostawca
        {
            get
            {
                if (podstDostawca == null && PodstDostawca_Id != 0)
                {
                    string error;
                    IKontrahentERP ePodstDostawca;
                    if (Baza.Kontrahenci.PobierzKontrahenta(out ePodstDostawca, out error, PodstDostawca_Id))
                    {
                        podstDostawca = ePodstDostawca;
                        return podstDostawca;
                    }
                    else return null;
                }
                else return podstDostawca;
            }
            set
            {
                podstDostawca = value;
            }
        }
        public decimal StanMin { get; set; }
        /// <summary>
        /// Main barcode; WszystkieKodyKreskowe puts it first.
        /// </summary>
        public string PodstKodKresk { get; set; }
        /// <summary>
        /// Additional barcodes loaded through Baza.KodyKreskowe.PobierzKodyTowaru, cached after the
        /// first successful load.
        /// </summary>
        private IKodKreskowyERP[] kodyKreskowe = null;
        public IKodKreskowyERP[] KodyKreskowe
        {
            get
            {
                if (kodyKreskowe == null)
                {
                    string error;
                    IKodKreskowyERP[] eKodyK;
                    if (Baza.KodyKreskowe.PobierzKodyTowaru(out eKodyK, out error, this))
                    {
                        kodyKreskowe = eKodyK;
                        return kodyKreskowe;
                    }
                    else return null;
                }
                else return kodyKreskowe;
            }
            set
            {
                kodyKreskowe = value;
            }
        }
        /// <summary>
        /// Builds a new list on each read: the main barcode first if it is not blank, then every
        /// additional code whose Kod is not blank, in the order KodyKreskowe returns them. Example:
        /// main "590" with extra codes " " and "123" gives ["590", "123"]. The blank tests trim,
        /// but the values are added untrimmed, and duplicates are kept.
        /// </summary>
        public string[] WszystkieKodyKreskowe
        {
            get
            {
                List<string> wynik = new List<string>();
                if (PodstKodKresk.Trim().Length > 0) wynik.Add(PodstKodKresk);
                wynik.AddRange(KodyKreskowe.Where(q => q.Kod.Trim().Length > 0).Select(q => q.Kod));
                return wynik.ToArray();
            }
        }
        /// <summary>
        /// Features loaded through Baza.Cechy_Towar; JestNaSciezceElementu searches this list.
        /// </summary>
        private ICecha_TowarERP[] cechy = null;
        public ICecha_TowarERP[] Cechy
        {
            get
            {
                if (cechy == null)
                {
                    string error;
                    ICecha_TowarERP[] eCechyT;
                    if (Baza.Cechy_Towar.PobierzCechy(out eCechyT, out error, this))
                    {
                        cechy = eCechyT;
                        return cechy;
                    }
                    else return null;
                }
                else return cechy;
            }
            set
            {
                cechy = value;
            }
        }
        public decimal Masa { get; set; }
        public string Uwagi { get; set; }
        public bool Zablokowany { get; set; }
        public decimal Objetosc { get; set; }
        /// <summary>
        /// Units of measure loaded through Baza.JednostkiMiary.PobierzJednotkiMiary, cached the
        /// same way as the other collections.
        /// </summary>
        private IJednostkiMiaryERP[] jednostkiMiary = null;
        public IJednostkiMiaryERP[] JednostkiMiary
        {
            get
            {
                if (jednostkiMiary == null)
                {
                    string error;
                    IJednostkiMiaryERP[] eJedMiaryT;
                    if (Baza.JednostkiMiary.PobierzJednotkiMiary(out eJedMiaryT, out error, this))
                    {
                        jednostkiMiary = eJedMiaryT;
                        return jednostkiMiary;
                    }
                    else return null;
                }
                else return jednostkiMiary;
            }
            set
            {
                jednostkiMiary = value;
            }
        }
        /// <summary>
        /// A single price object rather than an array, loaded through Baza.TowarCena and cached
        /// after success.
        /// </summary>
        private ITowarCenaERP ceny = null;
        public ITowarCenaERP Ceny
        {
            get
            {
                if (ceny == null)
                {
                    string error;
                    ITowarCenaERP eCeny;
                    if (Baza.TowarCena.PobierzCeny(out eCeny, out error, this))
                    {
                        ceny = eCeny;
                        return ceny;
                    }
                    else return null;
                }
                else return ceny;
            }
            set
            {
                ceny = value;
            }
        }
        /// <summary>
        /// Eight free-text fields, read by number through Pole and all together through Pola.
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
        /// True when no SkladnikiKompletu row lists this product as a component, false when at
        /// least one does, and cached after the first answer. If the query returns no table, the
        /// value stays null and the query runs again on the next read.
        /// </summary>
        private bool? najwyzszegoPoziomu = null;
        public bool? NajwyzszegoPoziomu
        {
            get
            {
                if (najwyzszegoPoziomu == null)
                {
                    using (DataTable tabelaTemp = Baza.BazaSQL.Zapytanie(@"SELECT *
                        FROM [ModelDanychContainer].[SkladnikiKompletu]
                        WHERE Skladnik_Id = @id", new SqlParameter("@id", Id), 5))
                    {
                        if (tabelaTemp != null)
                        {
                            if (tabelaTemp.Rows.Count == 0)
                                najwyzszegoPoziomu = true;
                            else
                                najwyzszegoPoziomu = false;
                        }
                    }
                }
                return najwyzszegoPoziomu;
            }
            set
            {
                najwyzszegoPoziomu = value;
            }
        }
        /// <summary>
        /// Same test as NajwyzszegoPoziomu, but it counts only sets whose Asortymenty row has
        /// IsInRecycleBin = 0. A product used only in binned sets therefore counts as top level
        /// here. Component rows with no matching Asortymenty row also drop out, because the WHERE
        /// test on t.IsInRecycleBin rejects their null.
        /// </summary>
        private bool? najwyzszegoPoziomuTylkoAktywne = null;
        public bool? NajwyzszegoPoziomuTylkoAktywne
        {
            get
            {
                if (najwyzszegoPoziomuTylkoAktywne == null)
                {
                    using (DataTable tabelaTemp = Baza.BazaSQL.Zapytanie(@"SELECT k.*, t.IsInRecycleBin
                        FROM [ModelDanychContainer].[SkladnikiKompletu] k
                        LEFT OUTER JOIN [ModelDanychContainer].[Asortymenty] t ON t.Id = k.Komplet_Id
                        WHERE Skladnik_Id = @id AND t.IsInRecycleBin = 0", new SqlParameter("@id", Id), 5))
                    {
                        if (tabelaTemp != null)
                        {
                            if (tabelaTemp.Rows.Count == 0)
                                najwyzszegoPoziomuTylkoAktywne = true;
                            else
                                najwyzszegoPoziomuTylkoAktywne = false;
                        }
                    }
                }
                return najwyzszegoPoziomuTylkoAktywne;
            }
            set
            {
                najwyzszegoPoziomuTylkoAktywne = value;
            }
        }
        /// <summary>
        /// While true, PolaRozszerzone skips its query and returns null; the getter sets it after a
        /// failed load, so a missing custom-field record is looked up only once. Setting it back to
        /// false allows another attempt.
        /// </summary>
        public bool BrakPolaWlasnego { get; set; }
        private IPolaWlasneRozszerzoneERP polaRozszerzone = null;
        public IPolaWlasneRozszerzoneERP PolaRozszerzone
        {
            get
            {
                if (polaRozszerzone == null)
                {
                    if (!BrakPolaWlasnego)
                    {
                        string error;
                        IPolaWlasneRozszerzoneERP ePWR;
                        if (Baza.PolaWlasneRozszerzone.PobierzPolaWlasneRozszerzone(out ePWR, out error, Id, TypObiektuPWR_ERP.Towar))
                        {
                            polaRozszerzone = ePWR;
                            return polaRozszerzone;
                        }
                        else
                        {
                            // Remember the failure so later reads skip the query.
                            BrakPolaWlasnego = true;
                            return null;
                        }
                    }
                    else return null;
                }
                else return polaRozszerzone;
            }
            set
            {
                polaRozszerzone = value;
            }
        }
        /// <summary>
        /// Sales VAT rate, looked up by VatSp_GUID rather than VatSp_Id; EncjaZRow sets the Id to
        /// 0, and the getter does not read it.
        /// </summary>
        private IVatERP vatSp = null;
        public int VatSp_Id { get; private set; }
        public string VatSp_GUID { get; private set; }
        public IVatERP VatSp
        {
            get
            {
                // An empty GUID means no rate, so no query is made.
                if (vatSp == null && VatSp_GUID != "")
                {
                    string error;
                    IVatERP eVat;
                    if (Baza.Vaty.PobierzVat(out eVat, out error, VatSp_GUID))
                    {
                        vatSp = eVat;
                        return vatSp;
                    }
                    else return null;
                }
                else return vatSp;
            }
            // Setting the rate also updates its GUID, and null stores an empty GUID so the getter
            // will not query.
            set
            {
                vatSp = value;
                VatSp_GUID = value == null ? "" : value.GUID;
            }
        }
        /// <summary>
        /// Purchase VAT rate, loaded and cached from VatZak_GUID in the same way as VatSp.
        /// </summary>
        private IVatERP vatZak = null;
        public int VatZak_Id { get; private set; }
        public string VatZak_GUID { get; private set; }
        public IVatERP VatZak
        {
            get
            {
                if (vatZak == null && VatZak_GUID != "")
                {
                    string error;
                    IVatERP eVat;
                    if (Baza.Vaty.PobierzVat(out eVat, out error, VatZak_GUID))
                    {
                        vatZak = eVat;
                        return vatZak;
                    }
                    else return null;
                }
                else return vatZak;
            }
            set
            {
                vatZak = value;
                VatZak_GUID = value == null ? "" : value.GUID;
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
        /// Full description read from Asortymenty.PelnaCharakterystyka on first access, with no
        /// setter. Any exception, or a result without exactly one row, leaves it null, so the query
        /// is repeated on later reads.
        /// </summary>
        private string charakterystyka = null;
        public string Charakterystyka
        {
            get
            {
                if (charakterystyka == null)
                {
                    try
                    {
                        using(DataTable tabelaTemp = Baza.BazaSQL.Zapytanie(@"
                            SELECT TOP 1 PelnaCharakterystyka as tw_Charakter
                            FROM ModelDanychContainer.Asortymenty
                            WHERE Id = @id", 
                            new SqlParameter[] 
                            {
                                new SqlParameter("@id", Id)
                            }, 10))
                        {
                            if (tabelaTemp.Rows.Count == 1)
                            {
                                charakterystyka = tabelaTemp.Rows[0]["tw_Charakter"].NaString();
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
        /// Tag, Tag2 and Tag3 hold any object a caller attaches; this class itself never reads
        /// them.
        /// </summary>
        public object Tag { get; set; }
        public object Tag2 { get; set; }
        public object Tag3 { get; set; }
        /// <summary>
        /// -1 marks a value not yet computed. The getter then reads the custom field "Stan
        /// minimalny stanowiska", using 0 when there are no custom fields or the value is empty.
        /// Assigning -1 forces it to be computed again.
        /// </summary>
        private decimal stanMinimalnyStanowiska = -1;
        public decimal StanMinimalnyStanowiska
        {
            get
            {
                if (stanMinimalnyStanowiska == -1)
                {
                    // PolaRozszerzone serves only as a check that custom fields exist; the value
                    // itself comes from the column query in PolaWlasne.
                    if (PolaRozszerzone == null)
                        stanMinimalnyStanowiska = 0;
                    else
                    {
                        string pw = PolaWlasne("Stan minimalny stanowiska");
                        if (pw == null || pw.Length == 0)
                            stanMinimalnyStanowiska = 0;
                        else
                            stanMinimalnyStanowiska = pw.NaDecimal();
                    }
                }
                return stanMinimalnyStanowiska;
            }
            set
            {
                stanMinimalnyStanowiska = value;
            }
        }
        /// <summary>
        /// Same scheme as StanMinimalnyStanowiska, read from the custom field "Stan maksymalny
        /// stanowiska", with -1 meaning not yet computed.
        /// </summary>
        private decimal stanMaksymalnyStanowiska = -1;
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
                        string pw = PolaWlasne("Stan maksymalny stanowiska");
                        if (pw == null || pw.Length == 0)
                            stanMaksymalnyStanowiska = 0;
                        else
                            stanMaksymalnyStanowiska = pw.NaDecimal();
                    }
                }
                return stanMaksymalnyStanowiska;
            }
            set
            {
                stanMaksymalnyStanowiska = value;
            }
        }
        /// <summary>
        /// False for services and fees, and true for every other kind, sets and packaging included.
        /// </summary>
        public bool CzyPrzydzielalny => Rodzaj != RodzajTowaruERP.Usluga && Rodzaj != RodzajTowaruERP.Oplata;
        // Stock of all warehouses in the upper unit (PrzelicznikJm units make one) and in grams (Masa in kg).
        public decimal IloscPozostalaWJednostceNadrzednej => (StanyMagazynowe ?? new IStanMagazynowyERP[0]).Sum(s => s.Stan) / (PrzelicznikJm == 0 ? 1 : PrzelicznikJm);
        /// <summary>
        /// Example: stocks of 2 and 3 with Masa 0.25 give 5 * 0.25 * 1000 = 1250, and with
        /// PrzelicznikJm 10 the upper-unit figure above is 0.5. A failed stock load counts as zero
        /// stock in both.
        /// </summary>
        public decimal IloscPozostalaWGramach => (StanyMagazynowe ?? new IStanMagazynowyERP[0]).Sum(s => s.Stan) * Masa * 1000;
        /// <summary>
        /// True only for Komplet, which RodzajNXnaGT gives for code 4.
        /// </summary>
        public bool CzyJestPodTowaremSkompletowanym => Rodzaj == RodzajTowaruERP.Komplet;
        public decimal Wysokosc { get; set; }
        public decimal Szerokosc { get; set; }
        public decimal Glebokosc { get; set; }
        public string KodyKreskoweRazem { get; set; }

        /// <summary>
        /// Stores the keys the lazy getters use; a group or supplier key of 0 and empty VAT GUIDs
        /// mean nothing is looked up.
        /// </summary>
        public TowarNX(IBazaERP erp, int _id, int _Grupa_Id, int _PodstDostawca_Id, string _VatSP_GUID, string _VatZak_GUID) : base(erp)
        {
            Id = _id;
            GrupaTowaru_Id = _Grupa_Id;
            PodstDostawca_Id = _PodstDostawca_Id;
            VatSp_GUID = _VatSP_GUID;
            VatZak_GUID = _VatZak_GUID;
        }

        /// <summary>
        /// Leaves Id at 0 unless it is set afterwards; EncjaZRow uses this overload and sets Id in
        /// its object initializer.
        /// </summary>
        public TowarNX(IBazaERP erp, int _Grupa_Id, int _PodstDostawca_Id, string _VatSP_GUID, string _VatZak_GUID) : base(erp)
        {
            GrupaTowaru_Id = _Grupa_Id;
            PodstDostawca_Id = _PodstDostawca_Id;
            VatSp_GUID = _VatSP_GUID;
            VatZak_GUID = _VatZak_GUID;
        }

        /// <summary>
        /// Builds a product from a row with tw_-prefixed columns, converting each through NaInt,
        /// NaString, NaDecimal or NaBoolean. The group, supplier and VAT keys go through the
        /// constructor, and tw_Rodzaj is mapped by RodzajNXnaGT. Related collections are left
        /// unloaded, so each loads on first read.
        /// </summary>
        public static ITowarERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new TowarNX(bazaSubiekta, r["tw_IdGrupa"].NaInt(), r["tw_IdPodstDostawca"].NaInt(), r["tw_GUIDVatSp"].NaString(), r["tw_GIUDVatZak"].NaString())
            {
                Id = r["tw_Id"].NaInt(),
                VatSp_Id = 0,
                VatZak_Id = 0,
                Symbol = r["tw_Symbol"].NaString(),
                Nazwa = r["tw_Nazwa"].NaString(),
                Opis = r["tw_Opis"].NaString(),
                Rodzaj = RodzajNXnaGT(r["tw_Rodzaj"].NaInt()),
                Jm = r["tw_JednMiary"].NaString(),
                Uwagi = r["tw_Uwagi"].NaString(),
                Zablokowany = r["tw_Zablokowany"].NaBoolean(),
                Skladniki = null,
                StanMin = r["tw_StanMin"].NaDecimal(),
                PodstKodKresk = r["tw_PodstKodKresk"].NaString(),
                Masa = r["tw_Masa"].NaDecimal(),
                Objetosc = r["tw_Objetosc"].NaDecimal(),
                Wysokosc = r["tw_Wysokosc"].NaDecimal(),
                Szerokosc = r["tw_Szerokosc"].NaDecimal(),
                Glebokosc = r["tw_Glebokosc"].NaDecimal(),
                Pole1 = r["tw_Pole1"].NaString(),
                Pole2 = r["tw_Pole2"].NaString(),
                Pole3 = r["tw_Pole3"].NaString(),
                Pole4 = r["tw_Pole4"].NaString(),
                Pole5 = r["tw_Pole5"].NaString(),
                Pole6 = r["tw_Pole6"].NaString(),
                Pole7 = r["tw_Pole7"].NaString(),
                Pole8 = r["tw_Pole8"].NaString(),
                PKWiU = r["tw_PKWiU"].NaString(),
                SWW = r["tw_SWW"].NaString(),
                SymbolUDostawcy = r["tw_DostSymbol"].NaString(),
                CzasDostawy = r["tw_CzasDostawy"].NaInt(),
                NazwaNaUrzadzeniu = r["tw_UrzNazwa"].NaString(),
                PLU = r["tw_PLU"].NaInt(),
                StanMaks = r["tw_StanMaks"].NaDecimal()
            };
        }

        /// <summary>
        /// Returns free field 1 to 8 by its one-based number; any other number, 0 included, gives
        /// an empty string instead of an error.
        /// </summary>
        public string Pole(int numer)
        {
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
        /// Returns the eight fields in order in a new array, so index 0 holds Pole1.
        /// </summary>
        public string[] Pola()
        {
            return new string[]
            {
                Pole1,
                Pole2,
                Pole3,
                Pole4,
                Pole5,
                Pole6,
                Pole7,
                Pole8
            };
        }

        /// <summary>
        /// Reads one custom field of this product by column name from the two joined custom-field
        /// views. It returns the value when exactly one row matches, and an empty string when no
        /// row matches or the query throws, for example on an unknown column.
        /// </summary>
        public string PolaWlasne(string nazwa)
        {
            try
            {
                // Example: " [Stan] " trims to "[Stan]", loses its outer brackets to become
                // "Stan", and is wrapped back as "[Stan]"; a name like "a]b" becomes "[a]]b]".
                string kolumna = "[" + nazwa.Trim().TrimStart('[').TrimEnd(']').Replace("]", "]]") + "]";
                using (DataTable tabelaTemp = Baza.BazaSQL.Zapytanie(@"
                        SELECT v1.Id
                            ," + kolumna + @" AS Value
                        FROM ModelDanychContainer.Asortymenty_PolaWlasneAsortyment_Adv v1
                        LEFT OUTER JOIN ModelDanychContainer.Asortymenty_PolaWlasneAsortyment_Adv2 v2 ON v2.Id = v1.Id
                        WHERE v1.id = @id",
                        new SqlParameter[]
                        {
                            new SqlParameter("@nazwa", nazwa),
                            new SqlParameter("@id", Id)
                        }, 10))
                {
                    // Anything other than exactly one row is treated as no value.
                    if (tabelaTemp.Rows.Count == 1)
                    {
                        return tabelaTemp.Rows[0]["Value"].NaString();
                    }
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }

        public decimal SubCenyPoziom(int poziom)
        {
            return 0m;
        }

        /// <summary>
        /// Example: Id 12, symbol "A1" and name "Cup" give "Id: 12 A1 - Cup".
        /// </summary>
        public override string ToString()
        {
            return "Id: " + Id.ToString() + " " + Symbol + " - " + Nazwa;
        }

        /// <summary>
        /// Maps NX product kind codes to the shared enum. Codes 3, 5, 6 and 7 all map to Opakowanie, 1
        /// and 8 map to Usluga, 4 to Komplet, and any other code (2 included) to Towar.
        /// </summary>
        public static RodzajTowaruERP RodzajNXnaGT(int rodzajNX)
        {
            switch (rodzajNX)
            {
                case 1:
                    {
                        return RodzajTowaruERP.Usluga;
                    }
                case 2:
                    {
                        return RodzajTowaruERP.Towar;
                    }
                case 3:
                    {
                        return RodzajTowaruERP.Opakowanie;
                    }
                case 4:
                    {
                        return RodzajTowaruERP.Komplet;
                    }
                case 5:
                    {
                        return RodzajTowaruERP.Opakowanie;
                    }
                case 6:
                    {
                        return RodzajTowaruERP.Opakowanie;
                    }
                case 7:
                    {
                        return RodzajTowaruERP.Opakowanie;
                    }
                case 8:
                    {
                        return RodzajTowaruERP.Usluga;
                    }
                // Unknown codes fall back to Towar instead of throwing, so CzyPrzydzielalny treats
                // such products as assignable.
                default:
                    {
                        return RodzajTowaruERP.Towar;
                    }
            }
        }

        public IStanMagazynowyERP[] StanyMagazynoweNaDzien(DateTime data, bool przeladuj)
        {
            throw new NotSupportedException();
        }
    }
}
