/*
 * Holds one position of a price-list calculation and stores it in _produkcjaGT_PozycjaCennika. The
 * pricing constructor either takes a Towar price from warehouse or purchase history through
 * PobierzCeneTowaru, or treats the product as a set and builds a child per component plus labour
 * and fixed-cost positions. It then fills five Kalkulator entries. The selected entry,
 * WybranyKalkulator, feeds every C_ display string and SumyKosztów. Positions form a tree through
 * NadPozycja and PodPozycje, which are loaded lazily from the database or from a shared _Buffor.
 * Zapisz writes a position and optionally its subtree, and Usun deletes children before their
 * parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using tordeTo;
using adWspolne;
using tordeTo.Encje;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// The class carries both the stored state of a position and the logic that computes it. The
    /// short constructor only wires database handles. The long constructor runs price lookups and
    /// builds sub-positions at once, so creating an object that way queries the databases.
    /// </summary>
    public class PozycjaCennika
    {
        /// <summary>
        /// Optional shared cache. When it is non-null, the Cennik and NadPozycja getters take
        /// objects from it instead of querying. The list loaders copy a parent's buffer onto every
        /// child they create, so a whole loaded tree uses one cache.
        /// </summary>
        _Buffor _buffor;
        public _Buffor Buffor
        {
            get
            {
                return _buffor;
            }
            set
            {
                _buffor = value;
            }
        }
        /// <summary>
        /// Handles for three databases. The production database holds this entity's own table. The
        /// warehouse ERP database serves the price and feature queries. The HR database is passed
        /// on to norm and price-list loading. The pricing constructor does not assign bazaKadry, so
        /// positions built by it keep null there and pass null on to KosztProdukcji and
        /// KosztyStale.
        /// </summary>
        BazaProdukcji bazaProdukcji;
        IBazaERP bazaMagazyn;
        IBazaERP bazaKadry;
        /// <summary>
        /// Lightweight constructor that only stores the handles and the buffer and reads nothing.
        /// EncjaZRow and the two cost-position factories use it and then fill the properties
        /// through object initializers.
        /// </summary>
        public PozycjaCennika(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }
        /// <summary>
        /// Backing fields for the lazily loaded relations. A null value means not yet resolved, and
        /// each getter loads its object on first access.
        /// </summary>
        private Cennik cennik;
        private PozycjaCennika nadPozycja;
        private List<PozycjaCennika> podPozycje;
        private List<PozycjaCennikaDokument> dokumenty;
        /// <summary>
        /// Database identity. A value of 0 marks a position not yet stored, which makes Zapisz
        /// insert instead of update. After an insert it is replaced by the id returned in
        /// odpowiedz.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Kept in step with Cennik by its setter: assigning an object copies that object's Id, and
        /// assigning null stores 0. EncjaZRow fills it straight from the row so the object itself
        /// can be fetched on demand.
        /// </summary>
        public int Cennik_Id { get; private set; }
        public Cennik Cennik
        {
            // With no cached object and Cennik_Id 0 the getter returns null without any query.
            // Otherwise it calls Cennik.Wczytaj without cascading when there is no buffer, or
            // Buffor.GetCennik when there is one. The result is kept in the field so later reads
            // skip the lookup.
            get
            {
                if (cennik == null)
                {
                    if (Cennik_Id == 0) return null;
                    else
                    {
                        if (cennik == null)
                        {
                            if (Buffor == null) Cennik.Wczytaj(out cennik, bazaProdukcji, bazaMagazyn, bazaKadry, Cennik_Id, false);
                            else cennik = Buffor.GetCennik(Cennik_Id);
                        }
                        return cennik;
                    }
                }
                else return cennik;
            }
            // Assigning a Cennik whose Id is still 0 stores Cennik_Id 0, yet the getter keeps
            // returning the assigned object because the field is non-null.
            set
            {
                cennik = value;
                Cennik_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Id of the parent position, or 0 for a top-level position; it is maintained by the
        /// NadPozycja setter and by EncjaZRow.
        /// </summary>
        public int NadPozycja_Id { get; private set; }
        public PozycjaCennika NadPozycja
        {
            // Mirrors the Cennik getter. An id of 0 gives null. Otherwise the parent is loaded
            // through Wczytaj without cascading, or taken from Buffor.GetPozycjaCennika, and then
            // cached.
            get
            {
                if (nadPozycja == null)
                {
                    if (NadPozycja_Id == 0) return null;
                    else
                    {
                        if (nadPozycja == null)
                        {
                            if (Buffor == null) Wczytaj(out nadPozycja, bazaProdukcji, bazaMagazyn, bazaKadry, NadPozycja_Id, false);
                            else nadPozycja = Buffor.GetPozycjaCennika(NadPozycja_Id);
                        }
                        return nadPozycja;
                    }
                }
                else return nadPozycja;
            }
            // The Id is copied at the moment of assignment. A parent assigned before it has been
            // inserted therefore leaves NadPozycja_Id at 0. Zapisz reassigns NadPozycja on each
            // child after the parent's insert, which refreshes the id before the child is written.
            set
            {
                nadPozycja = value;
                NadPozycja_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Id of the ERP product this position was built from. PobierzCechy and the cost-position
        /// factories query by it, and cost positions themselves store -1.
        /// </summary>
        public int Id_tw { get; set; }
        /// <summary>
        /// The getter queries rows whose NadPozycja_Id equals this Id. WczytajPozycjePozycjiCennika
        /// assigns the list through this setter, so the field is filled before the return when that
        /// query succeeds. A position whose Id is still 0 runs the query with 0.
        /// </summary>
        public virtual List<PozycjaCennika> PodPozycje {
            get
            {
                if (podPozycje == null)
                {
                    WczytajPozycjePozycjiCennika(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                }
                return podPozycje;
            }
            set
            {
                podPozycje = value;
            }
        }
        /// <summary>
        /// Selects behaviour throughout the class. Towar positions get a looked-up price. Usluga
        /// positions show their quantity as time and are valued per hour. Komplet positions
        /// aggregate their children in SumyKosztów.
        /// </summary>
        public RodzajTowaruERP Rodzaj { get; set; }
        public bool Glowny { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public string Jm { get; set; }
        /// <summary>
        /// Price-source options chosen at construction. They are passed to PobierzCeneTowaru and
        /// also read by C_CenaZOkresu to describe where the price came from.
        /// </summary>
        public RodzajCeny RodzajCeny { get; set; }
        public RodzajWartosci RodzajWartosci { get; set; }
        /// <summary>
        /// Czy wyszukiwanie cen ma być z "dowolnego okresu", czy ograniczać się do określonych dat.
        /// </summary>
        public bool ZakresDat { get; set; }
        /// <summary>
        /// Read only when ZakresDat is true. DataDo is widened by one day before it is passed to
        /// the queries.
        /// </summary>
        public DateTime DataOd { get; set; }
        public DateTime DataDo { get; set; }
        /// <summary>
        /// Quantity of this position. The pricing constructor passes it into every Kalkulator; for
        /// a component it comes from the set's component quantity.
        /// </summary>
        public decimal Ilosc { get; set; }
        /// <summary>
        /// Index into Kalkulatory of the calculator used by every C_ property and by SumyKosztów.
        /// The pricing constructor sets 2 and cost positions use 4, so the value must stay within 0
        /// to 4.
        /// </summary>
        public int WybranyKalkulator { get; set; }
        /// <summary>
        /// Zapisz, EncjaZRow and the table layout all expect exactly five entries, indexes 0 to 4,
        /// each flattened into four columns.
        /// </summary>
        public Kalkulator[] Kalkulatory { get; set; }
        /// <summary>
        /// Lazy list of the source documents of the price. The getter relies on
        /// PozycjaCennikaDokument.WczytajDokumentyPozycjiCennika to assign the list on this
        /// instance, and only returns the field afterwards. The pricing constructor starts it as an
        /// empty list, so documents found there are added in memory.
        /// </summary>
        public virtual List<PozycjaCennikaDokument> Dokumenty {
            get
            {
                if (dokumenty == null)
                {
                    PozycjaCennikaDokument.WczytajDokumentyPozycjiCennika(this, bazaProdukcji);
                }
                return dokumenty;
            }
            set
            {
                dokumenty = value;
            }
        }
        /// <summary>
        /// Filled by PobierzCechy from the product's features; cost positions set both to NONE.
        /// </summary>
        public CechaKategoria CechaKategoria { get; set; }
        public CechaRodzaj CechaRodzaj { get; set; }
        /// <summary>
        /// Starts false in every construction path here; otherwise this class only saves and loads
        /// it.
        /// </summary>
        public bool FlagaEdycji { get; set; }
        /// <summary>
        /// Set by the pricing constructor to true when a Towar price could not be found and 0 was
        /// used instead, and to false when a price was found.
        /// </summary>
        public bool FlagaZera { get; set; }

        /// <summary>
        /// Builds a readable description of the price source. For Cena_w_magazynie or Cena_zakupu
        /// with a RodzajWartosci other than Max or Min, the inner checks fall through, no later
        /// check matches, and the result is the empty string. With ZakresDat the purchase texts
        /// append both dates formatted by DataPL.
        /// </summary>
        public string C_CenaZOkresu
        {
            get
            {
                if (RodzajCeny == RodzajCeny.Cena_w_magazynie)
                {
                    if (RodzajWartosci == RodzajWartosci.Max) return "Cena maksymalna zakupu towaru któru jest w magazynie";
                    if (RodzajWartosci == RodzajWartosci.Min) return "Cena minimalna zakupu towaru któru jest w magazynie";
                }
                if (RodzajCeny == RodzajCeny.Cena_zakupu)
                {
                    if (RodzajWartosci == RodzajWartosci.Max)
                    {
                        if (ZakresDat) return "Maksymalna cena zakupu z okresu " + DataOd.DataPL() + " - " + DataDo.DataPL();
                        return "Maksymalna cena zakupu z dowolnego okresu";
                    }
                    if (RodzajWartosci == RodzajWartosci.Min)
                    {
                        if (ZakresDat) return "Minimalna cena zakupu z okresu " + DataOd.DataPL() + " - " + DataDo.DataPL();
                        return "Minimalna cena zakupu z dowolnego okresu";
                    }
                }
                if (RodzajCeny == RodzajCeny.Ostatnia_cena_zakupu) return "Ostatnia cena zakupu";
                else if (RodzajCeny == RodzajCeny.Ostatnia_cena_dostawy) return "Cena z ostatniej dostawy";
                else if (RodzajCeny == RodzajCeny.Cena_zakupu_lub_Ostania_dostawy) return "Ostatnie cena zakupu lub z ostatniej dostawy";
                else return "";
            }
        }
        /// <summary>
        /// Every C_ property reads Kalkulatory[WybranyKalkulator], so Kalkulatory must be set and
        /// the index valid. Goods show the quantity with three decimals and the unit appended
        /// directly. Services treat the quantity as minutes: 90 becomes a TimeSpan of 1 h 30 min,
        /// rendered by NaString. The int cast drops fractions, so 90.7 also shows as 90 minutes.
        /// </summary>
        public string C_Ilosc
        {
            get
            {
                Kalkulator k = Kalkulatory[WybranyKalkulator];
                if (Rodzaj != RodzajTowaruERP.Usluga) return string.Format("{0:# ##0.000}", k.Ilosc) + Jm;
                else return new TimeSpan(0, (int)k.Ilosc, 0).NaString();
            }
        }
        /// <summary>
        /// Unlike the other amounts, the unit price uses the plain 0.00 pattern without the
        /// grouping space.
        /// </summary>
        public string C_CenaJednostkowa
        {
            get
            {
                return string.Format("{0:0.00}", Kalkulatory[WybranyKalkulator].CenaSztuka) + " zł";
            }
        }
        /// <summary>
        /// For goods the value is quantity times unit price. For services the unit price is per
        /// hour and the quantity is in minutes, so quantity 90 at 20 gives 90 / 60 * 20 = 30.00.
        /// </summary>
        public string C_Wartosc
        {
            get
            {
                Kalkulator k = Kalkulatory[WybranyKalkulator];
                if (Rodzaj != RodzajTowaruERP.Usluga) return string.Format("{0:# ##0.00}", k.Ilosc * k.CenaSztuka) + " zł";
                else return string.Format("{0:# ##0.00}", k.Ilosc / 60 * k.CenaSztuka) + " zł";
            }
        }
        /// <summary>
        /// Margin of the selected calculator's Cena over cost, in percent. A cost of 2 × 10 = 20
        /// and a Cena of 30 give (30 / 20 − 1) × 100 = 50.00%. A zero quantity or unit price
        /// returns "0.00%" before any division. Services convert minutes to hours first, as in
        /// C_Wartosc.
        /// </summary>
        public string C_Zysk
        {
            get
            {
                Kalkulator k = Kalkulatory[WybranyKalkulator];
                if (k.Ilosc == 0 || k.CenaSztuka == 0) return "0.00%";
                else if (Rodzaj != RodzajTowaruERP.Usluga) return string.Format("{0:# ##0.00}", (k.Cena / (k.Ilosc * k.CenaSztuka) - 1) * 100) + "%";
                else return string.Format("{0:# ##0.00}", (k.Cena / (k.Ilosc / 60 * k.CenaSztuka) - 1) * 100) + "%";
            }
        }
        public string C_CenaDetaliczna
        {
            get
            {
                return string.Format("{0:# ##0.00}", Kalkulatory[WybranyKalkulator].Cena) + " zł";
            }
        }
        /// <summary>
        /// Discount of CenaOstateczna against Cena. Cena 100 and CenaOstateczna 80 give (1 − 0.8) ×
        /// 100 = 20.00%. A zero Cena returns "0.00%" before the division.
        /// </summary>
        public string C_Upust
        {
            get
            {
                Kalkulator k = Kalkulatory[WybranyKalkulator];
                if (k.Cena == 0) return "0.00%";
                else return string.Format("{0:# ##0.00}", (1 - k.CenaOstateczna / k.Cena) * 100) + "%";
            }
        }
        public string C_CenaOstateczna
        {
            get
            {
                return string.Format("{0:# ##0.00}", Kalkulatory[WybranyKalkulator].CenaOstateczna) + " zł";
            }
        }
        /// <summary>
        /// Same formula as C_Zysk, measured on CenaOstateczna. A cost of 20 and a final price of 25
        /// give 25.00%, and the same zero guard applies.
        /// </summary>
        public string C_ZyskOstateczny
        {
            get
            {
                Kalkulator k = Kalkulatory[WybranyKalkulator];
                if (k.CenaSztuka == 0 || k.Ilosc == 0) return "0.00%";
                else if (Rodzaj != RodzajTowaruERP.Usluga) return string.Format("{0:# ##0.00}", (k.CenaOstateczna / (k.Ilosc * k.CenaSztuka) - 1) * 100) + "%";
                else return string.Format("{0:# ##0.00}", (k.CenaOstateczna / (k.Ilosc / 60 * k.CenaSztuka) - 1) * 100) + "%";
            }
        }

        /// <summary>
        /// Pobranie cechy do towaru gdy pozycja jest profilem
        /// </summary>
        public static bool PobierzCechy(IBazaERP bazaMagazyn, PozycjaCennika poz)
        {
            // Looks up the product's features, limited to the nine ids 14 to 22, and maps the
            // match to a CechaKategoria and CechaRodzaj pair on poz. The properties are set and
            // true returned only when exactly one such feature exists. No match or several matches
            // return false and leave poz untouched, and any exception from the query also yields
            // false.
            try
            {
                using (DataTable dt = bazaMagazyn.BazaSQL.Zapytanie(
                    @"
                        SELECT 
	                        c.cht_IdTowar
	                        ,c.cht_IdCecha
                        FROM tw__Towar
                        JOIN tw_CechaTw c ON c.cht_IdTowar = tw_Id 
	                        AND (c.cht_IdCecha = 14 OR c.cht_IdCecha = 15 OR c.cht_IdCecha = 16 OR c.cht_IdCecha = 17 OR c.cht_IdCecha = 18 OR 
		                        c.cht_IdCecha = 19 OR c.cht_IdCecha = 20 OR c.cht_IdCecha = 21 OR c.cht_IdCecha = 22)
                        WHERE c.cht_IdTowar = @id
                        "
                    , new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", poz.Id_tw) }
                    ))
                {
                    // Each id sets a fixed pair. Ids 20, 21 and 22 give AUT with three different
                    // kinds. The pairs 14/15, 16/17 and 18/19 give SAP, SSWiN and ST, each with
                    // Instalacja for the lower id and Sygnalizator for the higher.
                    if(dt.Rows.Count == 1)
                    {
                        if (dt.Rows[0]["cht_IdCecha"].NaString() == "20") { poz.CechaKategoria = CechaKategoria.AUT; poz.CechaRodzaj = CechaRodzaj.Kolumny; }
                        if (dt.Rows[0]["cht_IdCecha"].NaString() == "21") { poz.CechaKategoria = CechaKategoria.AUT; poz.CechaRodzaj = CechaRodzaj.SygnalizatoryAut; }
                        if (dt.Rows[0]["cht_IdCecha"].NaString() == "22") { poz.CechaKategoria = CechaKategoria.AUT; poz.CechaRodzaj = CechaRodzaj.WieżeSygnalizacyjne; }

                        if (dt.Rows[0]["cht_IdCecha"].NaString() == "14") { poz.CechaKategoria = CechaKategoria.SAP; poz.CechaRodzaj = CechaRodzaj.Instalacja; }
                        if (dt.Rows[0]["cht_IdCecha"].NaString() == "15") { poz.CechaKategoria = CechaKategoria.SAP; poz.CechaRodzaj = CechaRodzaj.Sygnalizator; }

                        if (dt.Rows[0]["cht_IdCecha"].NaString() == "16") { poz.CechaKategoria = CechaKategoria.SSWiN; poz.CechaRodzaj = CechaRodzaj.Instalacja; }
                        if (dt.Rows[0]["cht_IdCecha"].NaString() == "17") { poz.CechaKategoria = CechaKategoria.SSWiN; poz.CechaRodzaj = CechaRodzaj.Sygnalizator; }

                        if (dt.Rows[0]["cht_IdCecha"].NaString() == "18") { poz.CechaKategoria = CechaKategoria.ST; poz.CechaRodzaj = CechaRodzaj.Instalacja; }
                        if (dt.Rows[0]["cht_IdCecha"].NaString() == "19") { poz.CechaKategoria = CechaKategoria.ST; poz.CechaRodzaj = CechaRodzaj.Sygnalizator; }

                        return true;
                    }
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Pobranie ceny towaru wg wybranych opcji.
        /// Jest to funkcja skomplikowana wg takiej kolejności:
        /// 1. pobranie ceny wg wybranego rodzaju ceny.
        /// 2. pobranie ceny wg wybranego rodzaju wartości.
        /// 3. pobranie ceny wg wybranego zakresu dat.
        /// </summary>
        private bool PobierzCeneTowaru(RodzajCeny rodzaj_ceny, RodzajWartosci rodzaj_wartosci, bool zakres_dat, DateTime dataOd, DateTime dataDo, int id_towaru, out decimal cena, out int[] id_doks)
        {
            // Document ids are gathered here so every exit, including the catch, can return what
            // was collected as id_doks. The method returns true only when a price row was read; on
            // any failure cena is -1. The queries return all rows at the extreme price, so cena
            // comes from the first row and id_doks lists every document with that price, possibly
            // repeated; the constructor filters the repeats.
            List<int> dok_ids = new List<int>();
            try
            {
                cena = -1;
                #region Cena_w_magazynie
                // Warehouse price. Only movements with stock remaining (mr_Pozostalo > 0) and a
                // warehouse are considered. Each is traced through its series' originating
                // movement to a position and document, and only trade documents of the listed
                // types are kept. The window function marks rows equal to the product's minimum or
                // maximum price.
                if (rodzaj_ceny == RodzajCeny.Cena_w_magazynie)
                {
                    // Min uses the MIN query; every other RodzajWartosci, Max or not, falls
                    // through to the MAX query below.
                    if (rodzaj_wartosci == RodzajWartosci.Min)
                    {
                        using (System.Data.DataTable dt = bazaMagazyn.BazaSQL.Zapytanie(
                            @"
                            SELECT * FROM (
                            SELECT
                            d.dok_Id,
                            MR.mr_Cena,	
                            CASE Mr.mr_Cena 
                            WHEN MIN(mr.mr_Cena) OVER(PARTITION BY MR.mr_TowId) THEN 'MIN' 
                            ELSE '' END AS Poziom
                            FROM dok_MagRuch MR 
                            LEFT JOIN dok_MagRuch Org ON Org.mr_SeriaId = MR.mr_SeriaId AND Org.mr_DoId IS NULL
                            LEFT JOIN dok_Pozycja p ON p.ob_Id = Org.mr_PozId
                            LEFT JOIN dok__Dokument d ON ISNULL(p.ob_DokHanId, p.ob_DokMagId) = d.dok_Id
                            JOIN dok__Dokument dd ON dd.dok_Id = p.ob_DokHanId
                            WHERE 
							dd.dok_Typ IN (1, 2, 3, 4, 5, 6, 14, 21, 62)
                            AND MR.mr_TowId = @towar
                            AND MR.mr_MagId is not null
                            AND MR.mr_Pozostalo > 0	
                            ) AS T WHERE T.Poziom = 'MIN' ORDER BY T.mr_Cena ASC
                            "
                            , new SqlParameter[] { new SqlParameter("@towar", id_towaru) }))
                        {
                            // An empty result makes Rows[0] throw, and the catch turns that into
                            // false with cena -1 rather than a zero price.
                            cena = dt.Rows[0]["mr_Cena"].NaDecimal();
                            foreach (DataRow r in dt.Rows) dok_ids.Add(r["dok_Id"].NaInt());
                            id_doks = dok_ids.ToArray();
                            return true;
                        }
                    }
                    using (System.Data.DataTable dt = bazaMagazyn.BazaSQL.Zapytanie(
                        @"
                            SELECT * FROM (
                            SELECT
                            d.dok_Id,
                            MR.mr_Cena,	
                            CASE Mr.mr_Cena 
                            WHEN MAX(mr.mr_Cena) OVER(PARTITION BY MR.mr_TowId) THEN 'MAX'
                            ELSE '' END AS Poziom
                            FROM dok_MagRuch MR 
                            LEFT JOIN dok_MagRuch Org ON Org.mr_SeriaId = MR.mr_SeriaId AND Org.mr_DoId IS NULL
                            LEFT JOIN dok_Pozycja p ON p.ob_Id = Org.mr_PozId
                            LEFT JOIN dok__Dokument d ON ISNULL(p.ob_DokHanId, p.ob_DokMagId) = d.dok_Id
                            JOIN dok__Dokument dd ON dd.dok_Id = p.ob_DokHanId
                            WHERE 
							dd.dok_Typ IN (1, 2, 3, 4, 5, 6, 14, 21, 62)
                            AND MR.mr_TowId = @towar
                            AND MR.mr_MagId is not null
                            AND MR.mr_Pozostalo > 0	
                            ) AS T WHERE T.Poziom = 'MAX' ORDER BY T.mr_Cena ASC
                            "
                        , new SqlParameter[] { new SqlParameter("@towar", id_towaru) }))
                    {
                        // All returned rows carry the same maximum price, so the ascending order
                        // does not change the first row's price; the remaining rows only add
                        // document ids.
                        cena = dt.Rows[0]["mr_Cena"].NaDecimal();
                        foreach (DataRow r in dt.Rows) dok_ids.Add(r["dok_Id"].NaInt());
                        id_doks = dok_ids.ToArray();
                        return true;
                    }
                }
                #endregion
                #region Cena_zakupu_lub_Ostania_dostawy
                // Purchase price. Works like the warehouse branch, but each movement's series is
                // priced by dbo.fnSub_CenaSeriiOstatnia, there is no remaining-stock filter, and
                // the rows can be limited to a date window.
                if (rodzaj_ceny == RodzajCeny.Cena_zakupu)
                {
                    // With ZakresDat the window is mr_Data BETWEEN dataOd AND dataDo plus one day.
                    // BETWEEN is inclusive, so an end date at midnight extends to midnight of the
                    // next day and all of the end day's movements count.
                    if (zakres_dat)
                    {
                        if (rodzaj_wartosci == RodzajWartosci.Min)
                        {
                            using (System.Data.DataTable dt = bazaMagazyn.BazaSQL.Zapytanie(
                                @"
                            SELECT * FROM (
                            SELECT
                            d.dok_Id,
                            dbo.fnSub_CenaSeriiOstatnia(mr.mr_SeriaId) AS mr_Cena,
                            CASE dbo.fnSub_CenaSeriiOstatnia(mr.mr_SeriaId)
                            WHEN MIN(dbo.fnSub_CenaSeriiOstatnia(mr.mr_SeriaId)) OVER(PARTITION BY MR.mr_TowId) THEN 'MIN'
                            ELSE '' END AS Poziom
                            --* 
                            --ISNULL(MIN( dbo.fnSub_CenaSeriiOstatnia( a.mr_SeriaId ) ),0) AS Minimalna,
                            --ISNULL(MAX( dbo.fnSub_CenaSeriiOstatnia( a.mr_SeriaId ) ),0) AS Maksymalna
                            FROM dok_magruch MR WITH (NOLOCK)
                            LEFT JOIN dok_MagRuch Org ON Org.mr_SeriaId = MR.mr_SeriaId AND Org.mr_DoId IS NULL
                            LEFT JOIN dok_Pozycja p ON p.ob_Id = Org.mr_PozId
                            LEFT JOIN dok__Dokument d ON ISNULL(p.ob_DokHanId, p.ob_DokMagId) = d.dok_Id
                            JOIN dok__Dokument dd ON dd.dok_Id = p.ob_DokHanId
                            WHERE 
							dd.dok_Typ IN (1, 2, 3, 4, 5, 6, 14, 21, 62)
                            AND MR.mr_Data BETWEEN @data_od AND @data_do 
                            AND MR.mr_TowId = @towar 
                            AND MR.mr_MagId is not null
                             ) AS T WHERE T.Poziom = 'MIN' ORDER BY T.mr_Cena ASC
                            "
                                , new SqlParameter[] {
                                  new SqlParameter("@towar", id_towaru)
                                , new SqlParameter("@data_od", dataOd)
                                , new SqlParameter("@data_do", dataDo.AddDays(1))
                                }))
                            {
                                cena = dt.Rows[0]["mr_Cena"].NaDecimal();
                                foreach (DataRow r in dt.Rows) dok_ids.Add(r["dok_Id"].NaInt());
                                id_doks = dok_ids.ToArray();
                                return true;
                            }
                        }
                        using (System.Data.DataTable dt = bazaMagazyn.BazaSQL.Zapytanie(
                            @"
                            SELECT * FROM (
                            SELECT
                            d.dok_Id,
                            dbo.fnSub_CenaSeriiOstatnia(mr.mr_SeriaId) AS mr_Cena,
                            CASE dbo.fnSub_CenaSeriiOstatnia(mr.mr_SeriaId)
                            WHEN MAX(dbo.fnSub_CenaSeriiOstatnia(mr.mr_SeriaId)) OVER(PARTITION BY MR.mr_TowId) THEN 'MAX'
                            ELSE '' END AS Poziom
                            --* 
                            --ISNULL(MIN( dbo.fnSub_CenaSeriiOstatnia( a.mr_SeriaId ) ),0) AS Minimalna,
                            --ISNULL(MAX( dbo.fnSub_CenaSeriiOstatnia( a.mr_SeriaId ) ),0) AS Maksymalna
                            FROM dok_magruch MR WITH (NOLOCK)
                            LEFT JOIN dok_MagRuch Org ON Org.mr_SeriaId = MR.mr_SeriaId AND Org.mr_DoId IS NULL
                            LEFT JOIN dok_Pozycja p ON p.ob_Id = Org.mr_PozId
                            LEFT JOIN dok__Dokument d ON ISNULL(p.ob_DokHanId, p.ob_DokMagId) = d.dok_Id
                            JOIN dok__Dokument dd ON dd.dok_Id = p.ob_DokHanId
                            WHERE 
							dd.dok_Typ IN (1, 2, 3, 4, 5, 6, 14, 21, 62)
                            AND MR.mr_Data BETWEEN @data_od AND @data_do 
                            AND MR.mr_TowId = @towar 
                            AND MR.mr_MagId is not null
                             ) AS T WHERE T.Poziom = 'MAX' ORDER BY T.mr_Cena ASC
                            "
                            , new SqlParameter[] {
                              new SqlParameter("@towar", id_towaru)
                            , new SqlParameter("@data_od", dataOd)
                            , new SqlParameter("@data_do", dataDo.AddDays(1))
                            }))
                        {
                            cena = dt.Rows[0]["mr_Cena"].NaDecimal();
                            foreach (DataRow r in dt.Rows) dok_ids.Add(r["dok_Id"].NaInt());
                            id_doks = dok_ids.ToArray();
                            return true;
                        }
                    }
                    // Without a date range the same MIN or MAX query runs over the product's whole
                    // movement history.
                    if (rodzaj_wartosci == RodzajWartosci.Min)
                    {
                        using (System.Data.DataTable dt = bazaMagazyn.BazaSQL.Zapytanie(
                            @"
                            SELECT * FROM (
                            SELECT
                            d.dok_Id,
                            dbo.fnSub_CenaSeriiOstatnia(mr.mr_SeriaId) AS mr_Cena,
                            CASE dbo.fnSub_CenaSeriiOstatnia(mr.mr_SeriaId)
                            WHEN MIN(dbo.fnSub_CenaSeriiOstatnia(mr.mr_SeriaId)) OVER(PARTITION BY MR.mr_TowId) THEN 'MIN'
                            ELSE '' END AS Poziom
                            --* 
                            --ISNULL(MIN( dbo.fnSub_CenaSeriiOstatnia( a.mr_SeriaId ) ),0) AS Minimalna,
                            --ISNULL(MAX( dbo.fnSub_CenaSeriiOstatnia( a.mr_SeriaId ) ),0) AS Maksymalna
                            FROM dok_magruch MR WITH (NOLOCK)
                            LEFT JOIN dok_MagRuch Org ON Org.mr_SeriaId = MR.mr_SeriaId AND Org.mr_DoId IS NULL
                            LEFT JOIN dok_Pozycja p ON p.ob_Id = Org.mr_PozId
                            LEFT JOIN dok__Dokument d ON ISNULL(p.ob_DokHanId, p.ob_DokMagId) = d.dok_Id
                            JOIN dok__Dokument dd ON dd.dok_Id = p.ob_DokHanId
                            WHERE 
							dd.dok_Typ IN (1, 2, 3, 4, 5, 6, 14, 21, 62)
                            AND MR.mr_TowId = @towar 
                            AND MR.mr_MagId is not null
                             ) AS T WHERE T.Poziom = 'MIN' ORDER BY T.mr_Cena ASC
                            "
                            , new SqlParameter[] { new SqlParameter("@towar", id_towaru) }))
                        {
                            cena = dt.Rows[0]["mr_Cena"].NaDecimal();
                            foreach (DataRow r in dt.Rows) dok_ids.Add(r["dok_Id"].NaInt());
                            id_doks = dok_ids.ToArray();
                            return true;
                        }
                    }
                    using (System.Data.DataTable dt = bazaMagazyn.BazaSQL.Zapytanie(
                         @"
                            SELECT * FROM (
                            SELECT
                            d.dok_Id,
                            dbo.fnSub_CenaSeriiOstatnia(mr.mr_SeriaId) AS mr_Cena,
                            CASE dbo.fnSub_CenaSeriiOstatnia(mr.mr_SeriaId)
                            WHEN MAX(dbo.fnSub_CenaSeriiOstatnia(mr.mr_SeriaId)) OVER(PARTITION BY MR.mr_TowId) THEN 'MAX'
                            ELSE '' END AS Poziom
                            --* 
                            --ISNULL(MIN( dbo.fnSub_CenaSeriiOstatnia( a.mr_SeriaId ) ),0) AS Minimalna,
                            --ISNULL(MAX( dbo.fnSub_CenaSeriiOstatnia( a.mr_SeriaId ) ),0) AS Maksymalna
                            FROM dok_magruch MR WITH (NOLOCK)
                            LEFT JOIN dok_MagRuch Org ON Org.mr_SeriaId = MR.mr_SeriaId AND Org.mr_DoId IS NULL
                            LEFT JOIN dok_Pozycja p ON p.ob_Id = Org.mr_PozId
                            LEFT JOIN dok__Dokument d ON ISNULL(p.ob_DokHanId, p.ob_DokMagId) = d.dok_Id
                            JOIN dok__Dokument dd ON dd.dok_Id = p.ob_DokHanId
                            WHERE 
							dd.dok_Typ IN (1, 2, 3, 4, 5, 6, 14, 21, 62)
                            AND MR.mr_TowId = @towar 
                            AND MR.mr_MagId is not null
                             ) AS T WHERE T.Poziom = 'MAX' ORDER BY T.mr_Cena ASC
                            "
                         , new SqlParameter[] { new SqlParameter("@towar", id_towaru) }
                         ))
                    {
                        cena = dt.Rows[0]["mr_Cena"].NaDecimal();
                        foreach (DataRow r in dt.Rows) dok_ids.Add(r["dok_Id"].NaInt());
                        id_doks = dok_ids.ToArray();
                        return true;
                    }
                }
                #endregion
                #region Ostatnia_cena_zakupu
                // OstatniaCenaZakupu returns at most one row. A null table returns false here; an
                // empty one reaches Rows[0], throws, and ends in the catch with the same result.
                if (rodzaj_ceny == RodzajCeny.Ostatnia_cena_zakupu)
                {
                    using (DataTable ocz = OstatniaCenaZakupu(id_towaru))
                    {
                        if (ocz == null) { cena = -1; id_doks = dok_ids.ToArray(); return false; }
                        cena = ocz.Rows[0]["Cena"].NaDecimal();
                        foreach (DataRow r in ocz.Rows) dok_ids.Add(r["dok_Id"].NaInt());
                        id_doks = dok_ids.ToArray();
                        return true;
                    }
                }
                #endregion
                #region Ostatnia_cena_dostawy
                // Last delivery: the single newest series-opening movement for the product, with
                // no document type filter.
                if (rodzaj_ceny == RodzajCeny.Ostatnia_cena_dostawy)
                {
                    using (DataTable ocd = CenaZOstatniejDostawy(id_towaru))
                    {
                        if (ocd == null || ocd.Rows.Count == 0) { cena = -1; id_doks = dok_ids.ToArray(); return false; }
                        cena = ocd.Rows[0]["Cena"].NaDecimal();
                        foreach (DataRow r in ocd.Rows) dok_ids.Add(r["dok_Id"].NaInt());
                        id_doks = dok_ids.ToArray();
                        return true;
                    }
                }
                #endregion
                #region Cena_zakupu_lub_Ostania_dostawy
                // Tries the last purchase first and falls back to the last delivery only when it
                // yields no row. If neither yields a row, cena is -1 and the method returns false.
                if (rodzaj_ceny == RodzajCeny.Cena_zakupu_lub_Ostania_dostawy)
                {
                    using (DataTable ocz = OstatniaCenaZakupu(id_towaru))
                    {
                        if (ocz == null || ocz.Rows.Count == 0)
                        {
                            using (DataTable ocd = CenaZOstatniejDostawy(id_towaru))
                            {
                                if (ocd == null || ocd.Rows.Count == 0) { cena = -1; id_doks = dok_ids.ToArray(); return false; }
                                cena = ocd.Rows[0]["Cena"].NaDecimal();
                                foreach (DataRow r in ocd.Rows) dok_ids.Add(r["dok_Id"].NaInt());
                                id_doks = dok_ids.ToArray();
                                return true;
                            }
                        }
                        // When the purchase query has a row, its price wins and no delivery query
                        // runs.
                        cena = ocz.Rows[0]["Cena"].NaDecimal();
                        foreach (DataRow r in ocz.Rows) dok_ids.Add(r["dok_Id"].NaInt());
                        id_doks = dok_ids.ToArray();
                        return true;
                    }
                }
                #endregion
                // Reached for RodzajCeny values without a branch above, such as NONE.
                cena = -1;
                id_doks = dok_ids.ToArray();
                return false;
            }
            catch
            {
                cena = -1;
                id_doks = dok_ids.ToArray();
                return false;
            }
        }

        /// <summary>
        /// Returns the price of the newest movement that opens a series (mr_Id equal to mr_SeriaId)
        /// for the product. Rows are ordered by movement date, with ties settled by the higher ids.
        /// For document type 3 the price and the VAT percent plus 100 are passed to
        /// dbo.fnInsMulDiv. Other types use the stored price, and a NULL price becomes 0.
        /// </summary>
        private DataTable CenaZOstatniejDostawy(int id_towaru)
        {
            return bazaMagazyn.BazaSQL.Zapytanie(
                        @"SELECT TOP 1 
			    CASE WHEN d.dok_Typ=3 THEN 
					dbo.fnInsMulDiv( ISNULL(b.mw_Cena,0), 100.0, ( p.ob_VatProc + 100.0 ), 2 )
				ELSE 
					ISNULL(b.mw_Cena,0)
				END AS Cena ,
				d.dok_Id
		        FROM dok_MagRuch a WITH (NOLOCK) 
			        JOIN vwDokMagWart b WITH (NOLOCK) ON a.mr_SeriaId = b.mw_SeriaId 
			        JOIN dok_Pozycja p WITH (NOLOCK) ON a.mr_PozId = p.ob_Id
					        JOIN dok__Dokument d WITH (NOLOCK) ON ISNULL(p.ob_DokHanId,p.ob_DokMagId) = d.dok_Id 
		        WHERE a.mr_Id = a.mr_SeriaId AND a.mr_TowId = @towar
		        ORDER BY mr_Data DESC, mr_Id DESC, mw_Data DESC, mw_PozId DESC"
                    , new SqlParameter[] { new SqlParameter("@towar", id_towaru) });
        }

        /// <summary>
        /// Same as CenaZOstatniejDostawy plus an inner join on the position's trade document
        /// (ob_DokHanId), restricted to the listed document types. Positions without such a
        /// document are excluded. The column order differs, but callers read the columns by name.
        /// </summary>
        private DataTable OstatniaCenaZakupu(int id_towaru)
        {
            return bazaMagazyn.BazaSQL.Zapytanie(
                @"
                SELECT TOP 1 
                d.dok_Id,
                CASE WHEN d.dok_Typ=3 THEN 
                dbo.fnInsMulDiv( ISNULL(b.mw_Cena,0), 100.0, ( p.ob_VatProc + 100.0 ), 2 )
                ELSE 
                ISNULL(b.mw_Cena,0) 
                END AS Cena
                FROM dok_MagRuch a WITH (NOLOCK) 
                JOIN vwDokMagWart b WITH (NOLOCK) ON a.mr_SeriaId = b.mw_SeriaId 
                JOIN dok_Pozycja p WITH (NOLOCK) ON a.mr_PozId = p.ob_Id
                JOIN dok__Dokument d WITH (NOLOCK) ON ISNULL(p.ob_DokHanId,p.ob_DokMagId) = d.dok_Id 
                JOIN dok__Dokument dd ON dd.dok_Id = p.ob_DokHanId
                WHERE a.mr_Id = a.mr_SeriaId AND a.mr_TowId = @towar
				AND dd.dok_Typ IN (1, 2, 3, 4, 5, 6, 14, 21, 62)
                ORDER BY mr_Data DESC, mr_Id DESC, mw_Data DESC, mw_PozId DESC
                "
                    , new SqlParameter[] { new SqlParameter("@towar", id_towaru) });
        }

        /// <summary>
        /// Sumowanie kosztów
        /// </summary>
        public Dictionary<string, decimal> SumyKosztów()
        {
            // For a Komplet it collects the children's sums recursively and adds values that share
            // a key, so two children with Symbol PRACA worth 30 and 12 give one entry of 42. A
            // Usluga yields one entry keyed by its Symbol with the selected calculator's
            // CenaOstateczna. Any other kind returns null, which the parent loop skips, so goods
            // contribute nothing.
            if (Rodzaj == RodzajTowaruERP.Komplet)
            {
                Dictionary<string, decimal> wynik = new Dictionary<string, decimal>();
                // Children come from the lazy PodPozycje getter, so a loaded set reads its
                // sub-positions from the database here if they were not loaded yet.
                foreach (PozycjaCennika p in PodPozycje)
                {
                    Dictionary<string, decimal> pod = p.SumyKosztów();
                    if (pod != null)
                    {
                        foreach (KeyValuePair<string, decimal> kv in pod)
                        {
                            decimal wartość;
                            if (!wynik.TryGetValue(kv.Key, out wartość))
                                wynik.Add(kv.Key, kv.Value);
                            else
                                wynik[kv.Key] = wartość + kv.Value;
                        }
                    }
                }
                return wynik;
            }
            if (Rodzaj == RodzajTowaruERP.Usluga)
            {
                Dictionary<string, decimal> wynik = new Dictionary<string, decimal>();
                wynik.Add(this.Symbol, this.Kalkulatory[WybranyKalkulator].CenaOstateczna);
                return wynik;
            }
            return null;
        }
        #region konstruktory
        /// <summary>
        /// Builds a new, unsaved position (Id 0) for an ERP product and computes its price at once.
        /// PodPozycje and Dokumenty are created empty here, so their getters return these lists
        /// instead of querying. Buffor and bazaKadry are not assigned and stay null. Sets recurse:
        /// each component is built through this same constructor with Glowny false.
        /// </summary>
        public PozycjaCennika(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, tordeTo.Encje.ITowarERP towar, bool glowny, decimal ilosc, RodzajCeny rodzaj_ceny, RodzajWartosci rodzaj_wartosci, bool zakres_dat, DateTime dataOd, DateTime dataDo, decimal rozdzielczosc)
        {
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            Id_tw = towar.Id;
            Glowny = glowny;
            Ilosc = ilosc;
            Nazwa = towar.Nazwa;
            Symbol = towar.Symbol;
            Opis = towar.Opis;
            Jm = towar.Jm;
            RodzajCeny = rodzaj_ceny;
            RodzajWartosci = rodzaj_wartosci;
            ZakresDat = zakres_dat;
            DataOd = dataOd;
            DataDo = dataDo;
            FlagaEdycji = false;
            Rodzaj = towar.Rodzaj;
            dokumenty = new List<PozycjaCennikaDokument>();
            podPozycje = new List<PozycjaCennika>();
            decimal cena;
            cena = default(decimal);
            // Towar
            if (Rodzaj == RodzajTowaruERP.Towar)
            {
                int[] id_doks;
                // A found price also records its source documents. On failure the price is forced
                // to 0 and FlagaZera marks that.
                if (PobierzCeneTowaru(rodzaj_ceny, rodzaj_wartosci, zakres_dat, dataOd, dataDo, Id_tw, out cena, out id_doks))
                {
                    foreach (int dok_id in id_doks)
                    {
                        // The queries can return one document several times; this check keeps each
                        // document id only once in Dokumenty.
                        if (Dokumenty.Count(d => d.Dokument_Id == dok_id) == 0)
                        {
                            Dokumenty.Add(new PozycjaCennikaDokument(bazaProdukcji, null) { Dokument_Id = dok_id });
                        }
                    }
                    FlagaZera = false;
                }
                else
                {
                    cena = default(decimal);
                    FlagaZera = true;
                }
            }
            // Komplet
            else
            {
                // Every non-Towar kind is treated as a set. Each component with non-zero quantity
                // becomes a child built with the same pricing options, and the child's index-2
                // CenaOstateczna is added to cena. Index 2 works because children are non-main:
                // all five of their calculators are built from the same arguments, and 2 is the
                // index selected.
                foreach (ISkladnikERP ski in BazaSubiektExt.Skladniki(towar, null, Buffor))
                {
                    if (ski.Ilosc != 0)
                    {
                        // The component is ski.SkladnikKompletu with quantity ski.Ilosc. Because
                        // rozdzielczosc and the options are passed on unchanged, nested sets are
                        // handled the same way.
                        PozycjaCennika skladnik = new PozycjaCennika(bazaProdukcji, bazaMagazyn, ski.SkladnikKompletu, false, ski.Ilosc, rodzaj_ceny, rodzaj_wartosci, zakres_dat, dataOd, dataDo, rozdzielczosc);
                        skladnik.NadPozycja = this;
                        PodPozycje.Add(skladnik);
                        cena += skladnik.Kalkulatory[2].CenaOstateczna;
                    }
                }
                // The labour and fixed-cost positions are appended after the components and add
                // their selected calculator. Both select index 4, whose prices are 0, so they add
                // nothing to cena at construction time.
                PozycjaCennika koszt_produkcji = KosztProdukcji(this, bazaProdukcji, bazaMagazyn, bazaKadry, rozdzielczosc);
                koszt_produkcji.NadPozycja = this;
                PodPozycje.Add(koszt_produkcji);
                cena += koszt_produkcji.Kalkulatory[koszt_produkcji.WybranyKalkulator].CenaOstateczna;
                PozycjaCennika koszty_stale = KosztyStale(this, bazaProdukcji, bazaMagazyn, bazaKadry, rozdzielczosc);
                koszty_stale.NadPozycja = this;
                PodPozycje.Add(koszty_stale);
                cena += koszty_stale.Kalkulatory[koszty_stale.WybranyKalkulator].CenaOstateczna;
            }
            // Main positions get five calculators with factor 1.5 and a second factor stepping
            // through 0.90, 0.85, 0.80, 0.75 and 0.65. Non-main positions get 1 and 1 in all five.
            if (Glowny)
            {
                Kalkulatory = new Kalkulator[5];
                Kalkulatory[0] = new Kalkulator(cena, ilosc, (decimal)1.5, (decimal)0.90);
                Kalkulatory[1] = new Kalkulator(cena, ilosc, (decimal)1.5, (decimal)0.85);
                Kalkulatory[2] = new Kalkulator(cena, ilosc, (decimal)1.5, (decimal)0.80);
                Kalkulatory[3] = new Kalkulator(cena, ilosc, (decimal)1.5, (decimal)0.75);
                Kalkulatory[4] = new Kalkulator(cena, ilosc, (decimal)1.5, (decimal)0.65);
            }
            else
            {
                Kalkulatory = new Kalkulator[5];
                Kalkulatory[0] = new Kalkulator(cena, ilosc, 1, 1);
                Kalkulatory[1] = new Kalkulator(cena, ilosc, 1, 1);
                Kalkulatory[2] = new Kalkulator(cena, ilosc, 1, 1);
                Kalkulatory[3] = new Kalkulator(cena, ilosc, 1, 1);
                Kalkulatory[4] = new Kalkulator(cena, ilosc, 1, 1);
            }

            // The middle calculator is selected, so it drives the display strings and is the one a
            // parent set adds to its own price.
            WybranyKalkulator = 2;
        }
        #endregion
        #region Funkcje pobierające wartości z kadrowo-płacowej

        /// <summary>
        /// Builds the unsaved labour position for a set. inwestycja is the first current production
        /// norm's CzasPotrzebnySekundProporcjonalnyNaJednaSztuke(rozdzielczosc) divided by 60, or 0
        /// when loading fails or returns no norms. Calculators 0 to 3 price it as inwestycja / 60 ×
        /// rate, with rates 16, 18, 20 and 22. With inwestycja 90, calculator 2 gives 90 / 60 × 20
        /// = 30. Calculator 4 has rate and price 0 and is the one selected.
        /// </summary>
        public static PozycjaCennika KosztProdukcji(PozycjaCennika nadpozycja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, decimal rozdzielczosc)
        {
            decimal inwestycja = 0;
            NormaProdukcji[] normy;
            if (NormaProdukcji.Wczytaj_WgIdTwAktualna(out normy, bazaProdukcji, bazaMagazyn, bazaKadry, nadpozycja.Id_tw, true))
            {
                // Only the first norm in the returned array is used.
                if (normy.Count() > 0) inwestycja = normy[0].CzasPotrzebnySekundProporcjonalnyNaJednaSztuke(rozdzielczosc) / 60;
                else inwestycja = 0;
            }
            // The Ilosc property is fixed at 15 and is separate from the calculators' Ilosc, which
            // hold inwestycja. Id_tw -1 and Id 0 mark a position that is tied to no ERP product
            // and not yet stored. Both dates take the server time through two separate calls.
            return new PozycjaCennika(bazaProdukcji, bazaMagazyn, bazaKadry, null)
            {
                Kalkulatory = new Kalkulator[]{
                        new Kalkulator(){CenaSztuka = 16, Cena = inwestycja / 60 * 16, CenaOstateczna = inwestycja / 60 * 16, Ilosc = inwestycja}
                        ,new Kalkulator(){CenaSztuka = 18, Cena = inwestycja / 60 * 18, CenaOstateczna = inwestycja / 60 * 18, Ilosc = inwestycja}
                        ,new Kalkulator(){CenaSztuka = 20, Cena = inwestycja / 60 * 20, CenaOstateczna = inwestycja / 60 * 20, Ilosc = inwestycja}
                        ,new Kalkulator(){CenaSztuka = 22, Cena = inwestycja / 60 * 22, CenaOstateczna = inwestycja / 60 * 22, Ilosc = inwestycja}
                        ,new Kalkulator(){CenaSztuka = 0, Cena = 0, CenaOstateczna = 0, Ilosc = inwestycja}
                    },
                CechaKategoria = Encje.CechaKategoria.NONE,
                CechaRodzaj = Encje.CechaRodzaj.NONE,
                Dokumenty = new List<PozycjaCennikaDokument>(),
                FlagaEdycji = false,
                FlagaZera = false,
                Glowny = false,
                Id = 0,
                Id_tw = -1,
                Ilosc = 15,
                Nazwa = "Koszty pracy",
                Opis = "Koszty pracy wytworzenia produktu",
                Rodzaj = RodzajTowaruERP.Usluga,
                PodPozycje = new List<PozycjaCennika>(),
                Symbol = "PRACA",
                Jm = "h",
                DataDo = bazaProdukcji.CzasSerwera(),
                DataOd = bazaProdukcji.CzasSerwera(),
                RodzajCeny = RodzajCeny.NONE,
                RodzajWartosci = RodzajWartosci.NONE,
                ZakresDat = false,
                WybranyKalkulator = 4
            };
        }

        /// <summary>
        /// Built the same way as KosztProdukcji from the same norm, with rates 2.5, 3, 3.5 and 4.
        /// Inwestycja 90 gives 90 / 60 × 3.5 = 5.25 at calculator 2; calculator 4 is again zero and
        /// selected.
        /// </summary>
        public static PozycjaCennika KosztyStale(PozycjaCennika nadpozycja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, decimal rozdzielczosc)
        {
            decimal inwestycja = 0;
            NormaProdukcji[] normy;
            if (NormaProdukcji.Wczytaj_WgIdTwAktualna(out normy, bazaProdukcji, bazaMagazyn, bazaKadry, nadpozycja.Id_tw, true))
            {
                if (normy.Count() > 0) inwestycja = normy[0].CzasPotrzebnySekundProporcjonalnyNaJednaSztuke(rozdzielczosc) / 60;
                else inwestycja = 0;
            }
            return new PozycjaCennika(bazaProdukcji, bazaMagazyn, bazaKadry, null)
            {
                Kalkulatory = new Kalkulator[]{
                        new Kalkulator(){CenaSztuka = (decimal)2.5, Cena = inwestycja / 60 * (decimal)2.5, CenaOstateczna = inwestycja / 60 * (decimal)2.5, Ilosc = inwestycja}
                        ,new Kalkulator(){CenaSztuka = 3, Cena = inwestycja / 60 * 3, CenaOstateczna = inwestycja / 60 * 3, Ilosc = inwestycja}
                        ,new Kalkulator(){CenaSztuka = (decimal)3.5, Cena = inwestycja / 60 * (decimal)3.5, CenaOstateczna = inwestycja / 60 * (decimal)3.5, Ilosc = inwestycja}
                        ,new Kalkulator(){CenaSztuka = 4, Cena = inwestycja / 60 * 4, CenaOstateczna = inwestycja / 60 * 4, Ilosc = inwestycja}
                        ,new Kalkulator(){CenaSztuka = 0, Cena = 0, CenaOstateczna = 0, Ilosc = inwestycja}
                    },
                CechaKategoria = Encje.CechaKategoria.NONE,
                CechaRodzaj = Encje.CechaRodzaj.NONE,
                Dokumenty = new List<PozycjaCennikaDokument>(),
                FlagaEdycji = false,
                FlagaZera = false,
                Glowny = false,
                Id = 0,
                Id_tw = -1,
                Ilosc = 15,
                Nazwa = "Koszty stałe",
                Opis = "Koszty stałe wytworzenia produktu",
                Rodzaj = RodzajTowaruERP.Usluga,
                PodPozycje = new List<PozycjaCennika>(),
                Symbol = "KOSZTY",
                Jm = "h",
                DataDo = bazaProdukcji.CzasSerwera(),
                DataOd = bazaProdukcji.CzasSerwera(),
                RodzajCeny = RodzajCeny.NONE,
                RodzajWartosci = RodzajWartosci.NONE,
                ZakresDat = false,
                WybranyKalkulator = 4
            };
        }
        #endregion
        #region CRUD
        /// <summary>
        /// Maps one row of _produkcjaGT_PozycjaCennika to an object; prefix is prepended to every
        /// column name, so a caller can read a row whose columns carry a prefix. Relations are
        /// restored only as Cennik_Id and NadPozycja_Id, and the related objects load on first
        /// access. The five calculators are rebuilt from the twenty Kalkulator columns. Buffor
        /// starts null and the list loaders assign it afterwards.
        /// </summary>
        private static PozycjaCennika EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            return new PozycjaCennika(bazaProdukcji, bazaMagazyn, bazaKadry, null)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Cennik_Id = dr[prefix + "Cennik_Id"].NaInt2(),
                NadPozycja_Id = dr[prefix + "NadPozycja_Id"].NaInt2(),
                Id_tw = dr[prefix + "Id_tw"].NaInt2(),
                Rodzaj = (RodzajTowaruERP)dr[prefix + "Rodzaj"].NaInt2(),
                Glowny = dr[prefix + "Glowny"].NaBoolean2(),
                Symbol = dr[prefix + "Symbol"].NaString2(),
                Nazwa = dr[prefix + "Nazwa"].NaString2(),
                Opis = dr[prefix + "Opis"].NaString2(),
                Jm = dr[prefix + "Jm"].NaString2(),
                RodzajCeny = (RodzajCeny)dr[prefix + "RodzajCeny"].NaInt2(),
                RodzajWartosci = (RodzajWartosci)dr[prefix + "RodzajWartosci"].NaInt2(),
                ZakresDat = dr[prefix + "ZakresDat"].NaBoolean2(),
                DataOd = dr[prefix + "DataOd"].NaDate2(),
                DataDo = dr[prefix + "DataDo"].NaDate2(),
                Ilosc = dr[prefix + "Ilosc"].NaDecimal2(),
                WybranyKalkulator = dr[prefix + "WybranyKalkulator"].NaInt2(),
                Kalkulatory = new Kalkulator[]{
                    new Kalkulator(){CenaSztuka = dr[prefix + "Kalkulator0_CenaSztuka"].NaDecimal2(), Ilosc = dr[prefix + "Kalkulator0_Ilosc"].NaDecimal2(), Cena = dr[prefix + "Kalkulator0_Cena"].NaDecimal2(), CenaOstateczna = dr[prefix + "Kalkulator0_CenaOstateczna"].NaDecimal2()}
                    ,new Kalkulator(){CenaSztuka = dr[prefix + "Kalkulator1_CenaSztuka"].NaDecimal2(), Ilosc = dr[prefix + "Kalkulator1_Ilosc"].NaDecimal2(), Cena = dr[prefix + "Kalkulator1_Cena"].NaDecimal2(), CenaOstateczna = dr[prefix + "Kalkulator1_CenaOstateczna"].NaDecimal2()}
                    ,new Kalkulator(){CenaSztuka = dr[prefix + "Kalkulator2_CenaSztuka"].NaDecimal2(), Ilosc = dr[prefix + "Kalkulator2_Ilosc"].NaDecimal2(), Cena = dr[prefix + "Kalkulator2_Cena"].NaDecimal2(), CenaOstateczna = dr[prefix + "Kalkulator2_CenaOstateczna"].NaDecimal2()}
                    ,new Kalkulator(){CenaSztuka = dr[prefix + "Kalkulator3_CenaSztuka"].NaDecimal2(), Ilosc = dr[prefix + "Kalkulator3_Ilosc"].NaDecimal2(), Cena = dr[prefix + "Kalkulator3_Cena"].NaDecimal2(), CenaOstateczna = dr[prefix + "Kalkulator3_CenaOstateczna"].NaDecimal2()}
                    ,new Kalkulator(){CenaSztuka = dr[prefix + "Kalkulator4_CenaSztuka"].NaDecimal2(), Ilosc = dr[prefix + "Kalkulator4_Ilosc"].NaDecimal2(), Cena = dr[prefix + "Kalkulator4_Cena"].NaDecimal2(), CenaOstateczna = dr[prefix + "Kalkulator4_CenaOstateczna"].NaDecimal2()}
                    },
                CechaKategoria = (CechaKategoria)dr[prefix + "CechaKategoria"].NaInt2(),
                CechaRodzaj = (CechaRodzaj)dr[prefix + "CechaRodzaj"].NaInt2(),
                FlagaEdycji = dr[prefix + "FlagaEdycji"].NaBoolean2(),
                FlagaZera = dr[prefix + "FlagaZera"].NaBoolean2()
            };
        }
        /// <summary>
        /// Inserts when Id is 0 and otherwise updates the row with this Id, through Transakcja with
        /// IsolationLevel.Serializable. It runs on the BazaProdukcji passed in or, when none is
        /// passed, on the instance's own. Any exception makes it return false. With zapis_kaskadowy
        /// it then saves every sub-position recursively and every document, stopping at the first
        /// failure.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            if (this.Id == 0)
            {
                #region INSERT

                try
                {
                    adBaza.Odpowiedz odpowiedz = new adBaza.Odpowiedz();
                    // Reading Cennik and NadPozycja for the parameters may trigger their lazy
                    // load. An absent relation is written as DBNull, so the nullable foreign-key
                    // columns stay NULL.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(
                        new adBaza.Zapytanie[] {
                        new adBaza.Zapytanie("INSERT INTO _produkcjaGT_PozycjaCennika (" +
                                "Cennik_Id" +
                                ",NadPozycja_Id" +
                                ",Id_tw" +
                                ",Rodzaj" +
                                ",Glowny" +
                                ",Symbol" +
                                ",Nazwa" +
                                ",Opis" +
                                ",Jm" +
                                ",RodzajCeny" +
                                ",RodzajWartosci" +
                                ",ZakresDat" +
                                ",DataOd" +
                                ",DataDo" +
                                ",Ilosc" +
                                ",WybranyKalkulator" +
                                ",Kalkulator0_CenaSztuka" +
                                ",Kalkulator0_Ilosc" +
                                ",Kalkulator0_Cena" +
                                ",Kalkulator0_CenaOstateczna" +
                                ",Kalkulator1_CenaSztuka" +
                                ",Kalkulator1_Ilosc" +
                                ",Kalkulator1_Cena" +
                                ",Kalkulator1_CenaOstateczna" +
                                ",Kalkulator2_CenaSztuka" +
                                ",Kalkulator2_Ilosc" +
                                ",Kalkulator2_Cena" +
                                ",Kalkulator2_CenaOstateczna" +
                                ",Kalkulator3_CenaSztuka" +
                                ",Kalkulator3_Ilosc" +
                                ",Kalkulator3_Cena" +
                                ",Kalkulator3_CenaOstateczna" +
                                ",Kalkulator4_CenaSztuka" +
                                ",Kalkulator4_Ilosc" +
                                ",Kalkulator4_Cena" +
                                ",Kalkulator4_CenaOstateczna" +
                                ",CechaKategoria" +
                                ",CechaRodzaj" +
                                ",FlagaEdycji" +
                                ",FlagaZera" +
                        ") VALUES (" +
                                "@Cennik_Id" +
                                ",@NadPozycja_Id" +
                                ",@Id_tw" +
                                ",@Rodzaj" +
                                ",@Glowny" +
                                ",@Symbol" +
                                ",@Nazwa" +
                                ",@Opis" +
                                ",@Jm" +
                                ",@RodzajCeny" +
                                ",@RodzajWartosci" +
                                ",@ZakresDat" +
                                ",@DataOd" +
                                ",@DataDo" +
                                ",@Ilosc" +
                                ",@WybranyKalkulator" +
                                ",@Kalkulator0_CenaSztuka" +
                                ",@Kalkulator0_Ilosc" +
                                ",@Kalkulator0_Cena" +
                                ",@Kalkulator0_CenaOstateczna" +
                                ",@Kalkulator1_CenaSztuka" +
                                ",@Kalkulator1_Ilosc" +
                                ",@Kalkulator1_Cena" +
                                ",@Kalkulator1_CenaOstateczna" +
                                ",@Kalkulator2_CenaSztuka" +
                                ",@Kalkulator2_Ilosc" +
                                ",@Kalkulator2_Cena" +
                                ",@Kalkulator2_CenaOstateczna" +
                                ",@Kalkulator3_CenaSztuka" +
                                ",@Kalkulator3_Ilosc" +
                                ",@Kalkulator3_Cena" +
                                ",@Kalkulator3_CenaOstateczna" +
                                ",@Kalkulator4_CenaSztuka" +
                                ",@Kalkulator4_Ilosc" +
                                ",@Kalkulator4_Cena" +
                                ",@Kalkulator4_CenaOstateczna" +
                                ",@CechaKategoria" +
                                ",@CechaRodzaj" +
                                ",@FlagaEdycji" +
                                ",@FlagaZera" +
                        ")",
                            new SqlParameter[] {
                              new SqlParameter("@Cennik_Id", this.Cennik == null ? (object)DBNull.Value : (object)this.Cennik.Id)
                            , new SqlParameter("@NadPozycja_Id", NadPozycja == null ? (object)DBNull.Value : (object)NadPozycja.Id)
                            , new SqlParameter("@Id_tw", this.Id_tw)
                            , new SqlParameter("@Rodzaj", (int)this.Rodzaj)
                            , new SqlParameter("@Glowny", this.Glowny)
                            , new SqlParameter("@Symbol", this.Symbol)
                            , new SqlParameter("@Nazwa", this.Nazwa)
                            , new SqlParameter("@Opis", this.Opis)
                            , new SqlParameter("@Jm", this.Jm)
                            , new SqlParameter("@RodzajCeny", (int)this.RodzajCeny)
                            , new SqlParameter("@RodzajWartosci", (int)this.RodzajWartosci)
                            , new SqlParameter("@ZakresDat", this.ZakresDat)
                            , new SqlParameter("@DataOd", this.DataOd)
                            , new SqlParameter("@DataDo", this.DataDo)
                            , new SqlParameter("@Ilosc", this.Ilosc)
                            , new SqlParameter("@WybranyKalkulator", this.WybranyKalkulator)
                            , new SqlParameter("@Kalkulator0_CenaSztuka", this.Kalkulatory[0].CenaSztuka)
                            , new SqlParameter("@Kalkulator0_Ilosc", this.Kalkulatory[0].Ilosc)
                            , new SqlParameter("@Kalkulator0_Cena", this.Kalkulatory[0].Cena)
                            , new SqlParameter("@Kalkulator0_CenaOstateczna", this.Kalkulatory[0].CenaOstateczna)
                            , new SqlParameter("@Kalkulator1_CenaSztuka", this.Kalkulatory[1].CenaSztuka)
                            , new SqlParameter("@Kalkulator1_Ilosc", this.Kalkulatory[1].Ilosc)
                            , new SqlParameter("@Kalkulator1_Cena", this.Kalkulatory[1].Cena)
                            , new SqlParameter("@Kalkulator1_CenaOstateczna", this.Kalkulatory[1].CenaOstateczna)
                            , new SqlParameter("@Kalkulator2_CenaSztuka", this.Kalkulatory[2].CenaSztuka)
                            , new SqlParameter("@Kalkulator2_Ilosc", this.Kalkulatory[2].Ilosc)
                            , new SqlParameter("@Kalkulator2_Cena", this.Kalkulatory[2].Cena)
                            , new SqlParameter("@Kalkulator2_CenaOstateczna", this.Kalkulatory[2].CenaOstateczna)
                            , new SqlParameter("@Kalkulator3_CenaSztuka", this.Kalkulatory[3].CenaSztuka)
                            , new SqlParameter("@Kalkulator3_Ilosc", this.Kalkulatory[3].Ilosc)
                            , new SqlParameter("@Kalkulator3_Cena", this.Kalkulatory[3].Cena)
                            , new SqlParameter("@Kalkulator3_CenaOstateczna", this.Kalkulatory[3].CenaOstateczna)
                            , new SqlParameter("@Kalkulator4_CenaSztuka", this.Kalkulatory[4].CenaSztuka)
                            , new SqlParameter("@Kalkulator4_Ilosc", this.Kalkulatory[4].Ilosc)
                            , new SqlParameter("@Kalkulator4_Cena", this.Kalkulatory[4].Cena)
                            , new SqlParameter("@Kalkulator4_CenaOstateczna", this.Kalkulatory[4].CenaOstateczna)
                            , new SqlParameter("@CechaKategoria", (int)this.CechaKategoria)
                            , new SqlParameter("@CechaRodzaj", (int)this.CechaRodzaj)
                            , new SqlParameter("@FlagaEdycji", this.FlagaEdycji)
                            , new SqlParameter("@FlagaZera", this.FlagaZera)
                            }, false, true)
                        }, IsolationLevel.Serializable, "Produkcja", odpowiedz
                        )
                        )
                    {
                        // The new identity comes back in odpowiedz.id. It must be stored before
                        // the cascade, because the children's NadPozycja_Id and the documents'
                        // link are taken from this object.
                        this.Id = odpowiedz.id;
                        if (zapis_kaskadowy)
                        {
                            foreach (PozycjaCennika pc in PodPozycje)
                            {
                                // Reassigning NadPozycja refreshes the child's NadPozycja_Id now
                                // that the parent has an Id. Clearing Cennik writes a NULL
                                // Cennik_Id for children, so only the top position refers to the
                                // price list and WczytajPozycjeCennika does not return the
                                // children.
                                pc.NadPozycja = this;
                                pc.Cennik = null;
                                if (!pc.Zapisz(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, true))
                                {
                                    return false;
                                }
                            }
                            // Dokumenty goes through its lazy getter, so for a loaded position
                            // whose documents were not yet read, this triggers their load before
                            // saving.
                            foreach (PozycjaCennikaDokument pcd in Dokumenty)
                            {
                                pcd.PozycjaCennika = this;
                                if (!pcd.Zapisz(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, true))
                                {
                                    return false;
                                }
                            }
                            return true;
                        }
                        else
                        {
                            return true;
                        }

                    }
                    return false;
                }
                catch
                {
                    return false;
                }

                #endregion
            }
            else
            {
                #region UPDATE

                try
                {
                    adBaza.Odpowiedz odpowiedz = new adBaza.Odpowiedz();
                    // The UPDATE writes every column, so all properties, including all five
                    // calculators, must hold current values. The cascade then works as after an
                    // insert, with each child inserted or updated according to its own Id.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(
                        new adBaza.Zapytanie[] {
                        new adBaza.Zapytanie(@"UPDATE _produkcjaGT_PozycjaCennika 
                                SET Cennik_Id = @Cennik_Id
                                    ,NadPozycja_Id = @NadPozycja_Id
                                    ,Id_tw = @Id_tw
                                    ,Rodzaj = @Rodzaj
                                    ,Glowny = @Glowny
                                    ,Symbol = @Symbol
                                    ,Nazwa = @Nazwa
                                    ,Opis = @Opis
                                    ,Jm = @Jm
                                    ,RodzajCeny = @RodzajCeny
                                    ,RodzajWartosci = @RodzajWartosci
                                    ,ZakresDat = @ZakresDat
                                    ,DataOd = @DataOd
                                    ,DataDo = @DataDo
                                    ,Ilosc = @Ilosc
                                    ,WybranyKalkulator = @WybranyKalkulator
                                    ,Kalkulator0_CenaSztuka = @Kalkulator0_CenaSztuka
                                    ,Kalkulator0_Ilosc = @Kalkulator0_Ilosc
                                    ,Kalkulator0_Cena = @Kalkulator0_Cena
                                    ,Kalkulator0_CenaOstateczna = @Kalkulator0_CenaOstateczna
                                    ,Kalkulator1_CenaSztuka = @Kalkulator1_CenaSztuka
                                    ,Kalkulator1_Ilosc = @Kalkulator1_Ilosc
                                    ,Kalkulator1_Cena = @Kalkulator1_Cena
                                    ,Kalkulator1_CenaOstateczna = @Kalkulator1_CenaOstateczna
                                    ,Kalkulator2_CenaSztuka = @Kalkulator2_CenaSztuka
                                    ,Kalkulator2_Ilosc = @Kalkulator2_Ilosc
                                    ,Kalkulator2_Cena = @Kalkulator2_Cena
                                    ,Kalkulator2_CenaOstateczna = @Kalkulator2_CenaOstateczna
                                    ,Kalkulator3_CenaSztuka = @Kalkulator3_CenaSztuka
                                    ,Kalkulator3_Ilosc = @Kalkulator3_Ilosc
                                    ,Kalkulator3_Cena = @Kalkulator3_Cena
                                    ,Kalkulator3_CenaOstateczna = @Kalkulator3_CenaOstateczna
                                    ,Kalkulator4_CenaSztuka = @Kalkulator4_CenaSztuka
                                    ,Kalkulator4_Ilosc = @Kalkulator4_Ilosc
                                    ,Kalkulator4_Cena = @Kalkulator4_Cena
                                    ,Kalkulator4_CenaOstateczna = @Kalkulator4_CenaOstateczna
                                    ,CechaKategoria = @CechaKategoria
                                    ,CechaRodzaj = @CechaRodzaj
                                    ,FlagaEdycji = @FlagaEdycji
                                    ,FlagaZera = @FlagaZera
                                WHERE Id = @Id"
                            , new SqlParameter[] {
                              new SqlParameter("@Id", this.Id)
                            , new SqlParameter("@Cennik_Id", this.Cennik == null ? (object)DBNull.Value : (object)this.Cennik.Id)
                            , new SqlParameter("@NadPozycja_Id", NadPozycja == null ? (object)DBNull.Value : (object)NadPozycja.Id)
                            , new SqlParameter("@Id_tw", this.Id_tw)
                            , new SqlParameter("@Rodzaj", (int)this.Rodzaj)
                            , new SqlParameter("@Glowny", this.Glowny)
                            , new SqlParameter("@Symbol", this.Symbol)
                            , new SqlParameter("@Nazwa", this.Nazwa)
                            , new SqlParameter("@Opis", this.Opis)
                            , new SqlParameter("@Jm", this.Jm)
                            , new SqlParameter("@RodzajCeny", (int)this.RodzajCeny)
                            , new SqlParameter("@RodzajWartosci", (int)this.RodzajWartosci)
                            , new SqlParameter("@ZakresDat", this.ZakresDat)
                            , new SqlParameter("@DataOd", this.DataOd)
                            , new SqlParameter("@DataDo", this.DataDo)
                            , new SqlParameter("@Ilosc", this.Ilosc)
                            , new SqlParameter("@WybranyKalkulator", this.WybranyKalkulator)
                            , new SqlParameter("@Kalkulator0_CenaSztuka", this.Kalkulatory[0].CenaSztuka)
                            , new SqlParameter("@Kalkulator0_Ilosc", this.Kalkulatory[0].Ilosc)
                            , new SqlParameter("@Kalkulator0_Cena", this.Kalkulatory[0].Cena)
                            , new SqlParameter("@Kalkulator0_CenaOstateczna", this.Kalkulatory[0].CenaOstateczna)
                            , new SqlParameter("@Kalkulator1_CenaSztuka", this.Kalkulatory[1].CenaSztuka)
                            , new SqlParameter("@Kalkulator1_Ilosc", this.Kalkulatory[1].Ilosc)
                            , new SqlParameter("@Kalkulator1_Cena", this.Kalkulatory[1].Cena)
                            , new SqlParameter("@Kalkulator1_CenaOstateczna", this.Kalkulatory[1].CenaOstateczna)
                            , new SqlParameter("@Kalkulator2_CenaSztuka", this.Kalkulatory[2].CenaSztuka)
                            , new SqlParameter("@Kalkulator2_Ilosc", this.Kalkulatory[2].Ilosc)
                            , new SqlParameter("@Kalkulator2_Cena", this.Kalkulatory[2].Cena)
                            , new SqlParameter("@Kalkulator2_CenaOstateczna", this.Kalkulatory[2].CenaOstateczna)
                            , new SqlParameter("@Kalkulator3_CenaSztuka", this.Kalkulatory[3].CenaSztuka)
                            , new SqlParameter("@Kalkulator3_Ilosc", this.Kalkulatory[3].Ilosc)
                            , new SqlParameter("@Kalkulator3_Cena", this.Kalkulatory[3].Cena)
                            , new SqlParameter("@Kalkulator3_CenaOstateczna", this.Kalkulatory[3].CenaOstateczna)
                            , new SqlParameter("@Kalkulator4_CenaSztuka", this.Kalkulatory[4].CenaSztuka)
                            , new SqlParameter("@Kalkulator4_Ilosc", this.Kalkulatory[4].Ilosc)
                            , new SqlParameter("@Kalkulator4_Cena", this.Kalkulatory[4].Cena)
                            , new SqlParameter("@Kalkulator4_CenaOstateczna", this.Kalkulatory[4].CenaOstateczna)
                            , new SqlParameter("@CechaKategoria", (int)this.CechaKategoria)
                            , new SqlParameter("@CechaRodzaj", (int)this.CechaRodzaj)
                            , new SqlParameter("@FlagaEdycji", this.FlagaEdycji)
                            , new SqlParameter("@FlagaZera", this.FlagaZera)
                            }, false, false)
                        }, IsolationLevel.Serializable, "Produkcja", odpowiedz))
                    {
                        if (zapis_kaskadowy)
                        {
                            foreach (PozycjaCennika pc in PodPozycje)
                            {
                                pc.NadPozycja = this;
                                pc.Cennik = null;
                                if (!pc.Zapisz(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, true))
                                {
                                    return false;
                                }
                            }
                            foreach (PozycjaCennikaDokument pcd in Dokumenty)
                            {
                                pcd.PozycjaCennika = this;
                                if (!pcd.Zapisz(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, true))
                                {
                                    return false;
                                }
                            }
                            return true;
                        }
                        return true;
                    }
                    return false;
                }
                catch
                {
                    return false;
                }

                #endregion
            }
        }
        /// <summary>
        /// Returns true only when exactly one row has this id; zero rows, a null table or an
        /// exception give false with encja null. With wczytywanie_kaskadowe it also loads the
        /// direct sub-positions and documents. If either load fails the method returns false
        /// although encja is already set. Sub-positions are not loaded deeper here, and their own
        /// children load lazily.
        /// </summary>
        public static bool Wczytaj(out PozycjaCennika encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PozycjaCennika
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                            if (wczytywanie_kaskadowe)
                            {
                                if (WczytajPozycjePozycjiCennika(encja, bazaProdukcji, bazaMagazyn, bazaKadry))
                                {
                                    if (PozycjaCennikaDokument.WczytajDokumentyPozycjiCennika(encja, bazaProdukcji))
                                    {
                                        return true;
                                    }
                                    else { return false; }
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return true;
                            }
                        }
                        else { encja = null; return false; }
                    }
                    else { encja = null; return false; }
                }
            }
            catch
            {
                encja = null;
                return false;
            }
        }
        /// <summary>
        /// Reads the whole table into flat objects without linking parents, children or price
        /// lists. An empty table gives true with an empty array.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out PozycjaCennika[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PozycjaCennika", null))
                {
                    if (dt != null)
                    {
                        List<PozycjaCennika> pozs = new List<PozycjaCennika>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            PozycjaCennika item = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            pozs.Add(item);
                        }
                        encje = pozs.ToArray();
                        return true;
                    }
                    else { encje = null; return false; }
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }
        /// <summary>
        /// Replaces cennik.Pozycje with a fresh list of the rows whose Cennik_Id matches. The
        /// cennik field is set directly because Cennik_Id already came from the row, and each item
        /// shares the price list's buffer.
        /// </summary>
        public static bool WczytajPozycjeCennika(Cennik cennik, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PozycjaCennika
                        WHERE Cennik_Id = @Cennik_Id", new SqlParameter[] { new SqlParameter("@Cennik_Id", cennik.Id) }))
                {
                    if (dt != null)
                    {
                        cennik.Pozycje = new List<PozycjaCennika>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            PozycjaCennika item = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            item.cennik = cennik;
                            item.Buffor = cennik.Buffor;
                            cennik.Pozycje.Add(item);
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
        /// Loads a position's direct children into PodPozycje. Each child's NadPozycja is set to
        /// the given object so the parent is not fetched again, and the parent's buffer is passed
        /// on. The PodPozycje getter and cascading Wczytaj call this.
        /// </summary>
        private static bool WczytajPozycjePozycjiCennika(PozycjaCennika pozycjaCennika, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PozycjaCennika
                        WHERE NadPozycja_Id = @NadPozycja_Id", new SqlParameter[] { new SqlParameter("@NadPozycja_Id", pozycjaCennika.Id) }))
                {
                    if (dt != null)
                    {
                        pozycjaCennika.PodPozycje = new List<PozycjaCennika>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            PozycjaCennika item = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            item.NadPozycja = pozycjaCennika;
                            item.Buffor = pozycjaCennika.Buffor;
                            pozycjaCennika.PodPozycje.Add(item);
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
        /// Creates the table with an identity key, a foreign key from NadPozycja_Id to the same
        /// table's Id, and one from Cennik_Id to _produkcjaGT_Cennik, so that table must exist
        /// first. Amounts are decimal(16, 4) and are stored with four decimal places. Cennik_Id,
        /// NadPozycja_Id and the text and feature columns are nullable; everything else must be
        /// supplied, as Zapisz does.
        /// </summary>
        public static bool Kreacja(adBaza.MSSQL SQL)
        {
            try
            {
                adBaza.Odpowiedz odpowiedz = new adBaza.Odpowiedz();
                if (SQL.Transakcja(
                    new adBaza.Zapytanie[] {
                    new adBaza.Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_PozycjaCennika](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Cennik_Id] [int] NULL,
	                        [NadPozycja_Id] [int] NULL,
	                        [Id_tw] [int] NOT NULL,
	                        [Rodzaj] [int] NOT NULL,
                            [Glowny] [bit] NOT NULL,
	                        [Symbol] [nvarchar](max) NULL,
	                        [Nazwa] [nvarchar](max) NULL,
	                        [Opis] [nvarchar](max) NULL,
	                        [Jm] [nvarchar](max) NULL,
	                        [RodzajCeny] [int] NOT NULL,
	                        [RodzajWartosci] [int] NOT NULL,
                            [ZakresDat] [bit] NOT NULL,
                            [DataOd] [datetime] NOT NULL,
                            [DataDo] [datetime] NOT NULL,
	                        [Ilosc] [decimal](16, 4) NOT NULL,
	                        [WybranyKalkulator] [int] NOT NULL,

                            [Kalkulator0_CenaSztuka] [decimal](16, 4) NOT NULL,
                            [Kalkulator0_Ilosc] [decimal](16, 4) NOT NULL,
                            [Kalkulator0_Cena] [decimal](16, 4) NOT NULL,
                            [Kalkulator0_CenaOstateczna] [decimal](16, 4) NOT NULL,

                            [Kalkulator1_CenaSztuka] [decimal](16, 4) NOT NULL,
                            [Kalkulator1_Ilosc] [decimal](16, 4) NOT NULL,
                            [Kalkulator1_Cena] [decimal](16, 4) NOT NULL,
                            [Kalkulator1_CenaOstateczna] [decimal](16, 4) NOT NULL,

                            [Kalkulator2_CenaSztuka] [decimal](16, 4) NOT NULL,
                            [Kalkulator2_Ilosc] [decimal](16, 4) NOT NULL,
                            [Kalkulator2_Cena] [decimal](16, 4) NOT NULL,
                            [Kalkulator2_CenaOstateczna] [decimal](16, 4) NOT NULL,

                            [Kalkulator3_CenaSztuka] [decimal](16, 4) NOT NULL,
                            [Kalkulator3_Ilosc] [decimal](16, 4) NOT NULL,
                            [Kalkulator3_Cena] [decimal](16, 4) NOT NULL,
                            [Kalkulator3_CenaOstateczna] [decimal](16, 4) NOT NULL,

                            [Kalkulator4_CenaSztuka] [decimal](16, 4) NOT NULL,
                            [Kalkulator4_Ilosc] [decimal](16, 4) NOT NULL,
                            [Kalkulator4_Cena] [decimal](16, 4) NOT NULL,
                            [Kalkulator4_CenaOstateczna] [decimal](16, 4) NOT NULL,

	                        [CechaKategoria] [int] NULL,
                            [CechaRodzaj] [int] NULL,
                            [FlagaEdycji] [bit] NOT NULL,
                            [FlagaZera] [bit] NOT NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_PozycjaCennika] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_PozycjaCennika]  WITH CHECK ADD  CONSTRAINT [FK_dbo.PozycjaCennika_dbo.PozycjaCennika_NadPozycja_Id] FOREIGN KEY([NadPozycja_Id])
                        REFERENCES [dbo].[_produkcjaGT_PozycjaCennika] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_PozycjaCennika] CHECK CONSTRAINT [FK_dbo.PozycjaCennika_dbo.PozycjaCennika_NadPozycja_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_PozycjaCennika]  WITH CHECK ADD  CONSTRAINT [FK_dbo.PozycjaCennika_dbo.Cennik_Cennik_Id] FOREIGN KEY([Cennik_Id])
                        REFERENCES [dbo].[_produkcjaGT_Cennik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_PozycjaCennika] CHECK CONSTRAINT [FK_dbo.PozycjaCennika_dbo.Cennik_Cennik_Id]", new SqlParameter[0], false, false)
                    }, IsolationLevel.Serializable, "Produkcja", odpowiedz
                    )
                    )
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes a position tree depth first. It loads the position with its children and
        /// documents, removes each child recursively, then each document, then the row itself. The
        /// order matters because the foreign key from NadPozycja_Id rejects deleting a parent that
        /// children still point to. The first failure returns false and stops there, and a non-null
        /// result from the DELETE counts as success.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id)
        {
            try
            {
                PozycjaCennika pozycja;
                if (!Wczytaj(out pozycja, bazaProdukcji, bazaMagazyn, bazaKadry, id, true)) return false;
                foreach (PozycjaCennika pod in pozycja.PodPozycje)
                {
                    if (!Usun(bazaProdukcji, bazaMagazyn, bazaKadry, pod.Id))
                        return false;
                }
                foreach (PozycjaCennikaDokument dok in pozycja.Dokumenty)
                {
                    if (!PozycjaCennikaDokument.Usun(bazaProdukcji, dok.Id))
                        return false;
                }
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                    DELETE FROM _produkcjaGT_PozycjaCennika
                    WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }))
                {
                    if (dt != null)
                    {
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
        /// Gives, for Id 5, "Id:5 - adBazaProdukcja.Encje.PozycjaCennika", since object's ToString
        /// yields the full type name.
        /// </summary>
        public override string ToString()
        {
            return "Id:" + Id.ToString() + " - " + base.ToString();
        }
        #endregion
    }
}
