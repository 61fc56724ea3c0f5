/*
 * Reads document items from the ERP database with one SQL query and turns each row into an item
 * entity, exposed as an extension method on the item manager. The query keeps only items whose
 * goods have type 8 and group 2 and whose trimmed description is empty or exactly HU. Those items
 * must belong to documents of type 16 and status 6, in warehouses 1, 2 or 15, with no linked
 * document and none of flags 1001 to 1003. Callers get a success flag plus the array instead of an
 * exception.
 */
using tordeTo.Encje;
using adWspolne;
using System.Collections.Generic;
using System.Data;

namespace Produkcja.IndywidualneRozwiazania.Talnerio
{
    public static class BazaSubiektExtTalnerio
    {
        /// <summary>
        /// Returns true with the items in ascending ob_Id order, or an empty array when no row
        /// matches; returns false with null when the query yields no table or anything throws.
        /// </summary>
        public static bool PobierzPozycjeNietknietychZKwTalnerio(this tordeTo.Managery.IPozycjeDokumentuMgr mg, out tordeTo.Encje.IPozycjaDokumentuERP[] pozycje)
        {
            // The goods conditions in the outer WHERE drop items with no matching goods row, so
            // the left join to tw__Towar behaves like an inner join here.
            try
            {
                // The subquery left-joins flag values, so a document with several flags yields
                // several rows; IN collapses those, and a document carrying 1001, 1002 or 1003
                // is excluded whatever other flag rows it has.
                using (var d = mg.BazaERP.BazaSQL.Zapytanie(@"
                    SELECT * 
                    FROM dok_Pozycja 
                    LEFT OUTER JOIN tw__Towar tw oN tw.tw_Id = ob_TowId
                    WHERE ob_DokHanId IN
                    (
	                    SELECT dok_Id
	                    FROM dok__Dokument 
	                    LEFT OUTER JOIN [Talnerio].[dbo].[fl_Wartosc] fl ON fl.flw_IdObiektu = dok__Dokument.dok_Id
	                    WHERE 
	                    dok_Typ = 16 
	                    AND dok_DataWyst > '2018-04-01'
	                    AND dok_DoDokId IS NULL
	                    AND dok_MagId IN (1,2,15)
	                    AND dok_Status = 6
	                    AND NOT EXISTS (SELECT 1 FROM [Talnerio].[dbo].[fl_Wartosc] fx WHERE fx.flw_IdObiektu = dok__Dokument.dok_Id AND fx.flw_IdFlagi IN (1001,1002,1003))
                    )
                    AND tw.tw_Rodzaj = 8
                    AND tw.tw_IdGrupa = 2
                    AND (ob_Opis IS NULL OR LTRIM(RTRIM(ob_Opis)) = '' OR LTRIM(RTRIM(ob_Opis)) = 'HU')
                    ORDER BY ob_Id ASC", null, 10))
                {
                    if (d != null)
                    {
                        var o = new List<IPozycjaDokumentuERP>();
                        // Each row becomes one entity: the constructor takes the identifier
                        // columns and the initializer sets the rest through the Na* conversions,
                        // with sign, status and goods kind cast directly from integers to their
                        // enums.
                        foreach (DataRow r in d.Rows)
                            o.Add(new soldeRio.Encje.PozycjaDokumentuGT(mg.BazaERP, r["ob_DoId"].NaInt(), r["ob_DokHanId"].NaInt(), (r["ob_DokMagId"]).NaInt(), r["ob_TowId"].NaInt(), r["ob_VatId"].NaInt(), r["ob_PrzyczynaKorektyId"].NaInt(), r["ob_KategoriaId"].NaInt()) { Id = r["ob_Id"].NaInt(), Znak = (ZnakERP)r["ob_Znak"].NaInt(), StatusPozycji = (StatusPozycjiERP)r["ob_Status"].NaInt(), RodzajTowaru = (RodzajTowaruERP)r["ob_TowRodzaj"].NaInt(), Opis = r["ob_Opis"].NaString(), DokumentHandlowyLp = r["ob_DokHanLp"].NaInt(), DokumentMagazynowyLp = r["ob_DokMagLp"].NaInt(), Ilosc = r["ob_Ilosc"].NaDecimal(), IloscMagazynowa = r["ob_IloscMag"].NaDecimal(), Jm = r["ob_Jm"].NaString(), CenaMagazynowa = r["ob_CenaMag"].NaDecimal(), CenaWaluta = r["ob_CenaWaluta"].NaDecimal(), CenaNetto = r["ob_CenaNetto"].NaDecimal(), CenaBrutto = r["ob_CenaBrutto"].NaDecimal(), Rabat = r["ob_Rabat"].NaDecimal(), WartoscMagazynowa = r["ob_WartMag"].NaDecimal(), WartoscNetto = r["ob_WartNetto"].NaDecimal(), WartoscVat = r["ob_WartVat"].NaDecimal(), WartoscBrutto = r["ob_WartBrutto"].NaDecimal(), VatProc = r["ob_VatProc"].NaDecimal(), Termin = r["ob_Termin"].NaDateN(), NumerSeryjny = r["ob_NumerSeryjny"].NaString(), Akcyza = r["ob_Akcyza"].NaBoolean(), AkcyzaKwota = r["ob_AkcyzaKwota"].NaDecimal(), AkcyzaWartosc = r["ob_AkcyzaWartosc"].NaDecimal(), CenaNabycia = r["ob_CenaNabycia"].NaDecimal(), WartoscNabycia = r["ob_WartNabycia"].NaDecimal() });

                        pozycje = o.ToArray();
                        return true;
                    }

                    pozycje = null;
                    return false;
                }
            }
            catch
            {
                // Every exception, whether from the query or from converting a column, ends up
                // only as this false result.
                pozycje = null;
                return false;
            }
        }
    }
}
