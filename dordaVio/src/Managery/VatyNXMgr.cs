/*
 * Reads VAT rates from StawkiVat and maps each row to an IVatERP through VatNX.EncjaZRow with the
 * manager's BazaERP. Both queries share one column list, which renames source columns to the vat_
 * prefix and fills columns that have no source with constants. The lookup by GUID and the full
 * list wrap their work in try/catch and report through the bool result and err. The lookup by int
 * id returns false without any query.
 */
namespace dordaVio.Managery
{
    using dordaVio.Encje;
    using tordeTo;
    using tordeTo.Encje;
    using tordeTo.Managery;
    using adWspolne;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public class VatyNXMgr : MgrBazowy<VatNX, IVatERP>, IVatyMgr
    {
        public VatyNXMgr(IBazaERP erp) : base(erp)
        {
        }

        /// <summary>
        /// The column list yields no integer id column, only vat_GUID. This overload returns false,
        /// and err holds the id followed by an empty reason.
        /// </summary>
        public bool PobierzVat(out IVatERP vat, out string err, int va_id)
        {
            vat = null;
            err = "PobierzVat(" + va_id.NaString() + "): ";
            return false;
        }

        public bool PobierzVat(out IVatERP vat, out string err, string va_GUID)
        {
            try
            {
                // Stawka is multiplied by 100, so a stored 0.23 comes out as 23. vat_CzyWidoczna
                // is always 1, and vat_PozDomyslna and vat_Rodzaj are always 0. vat_PozRR repeats
                // KolejnoscDlaZakupu, so vat_PozZakup and vat_PozRR are always equal.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT [Id] AS vat_GUID
                        ,[Nazwa] AS vat_Nazwa
	                    ,[Stawka] * 100 AS vat_Stawka
	                    ,[Symbol] AS vat_Symbol
	                    ,[Systemowa] AS vat_CzySystemowa
	                    ,1 AS vat_CzyWidoczna
	                    ,[NumerPorzadkowy] AS vat_Pozycja
	                    ,[KolejnoscDlaSprzedazy] AS vat_PozSprzedaz
	                    ,[KolejnoscDlaZakupu] AS vat_PozZakup
                        ,[KolejnoscDlaZakupu] AS vat_PozRR
                        ,0 AS vat_PozDomyslna
	                    ,0 AS vat_Rodzaj
                    FROM [ModelDanychContainer].[StawkiVat]
                    WHERE Id = @va_GUID",
                    new SqlParameter[] { new SqlParameter("@va_GUID", va_GUID) }))
                {
                    // Only exactly one row counts as found; no match, or more than one, gives
                    // false with a row-count message.
                    if (dt.Rows.Count == 1)
                    {

                        vat = VatNX.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        vat = null;
                        err = "PobierzVat(" + va_GUID.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // A failure in the query or in VatNX.EncjaZRow lands here, with the GUID in the
                // message.
                err = "PobierzVat(" + va_GUID.NaString() + "): " + e.Message;
                vat = null;
                return false;
            }
        }

        /// <summary>
        /// Lists every rate with no filter. With no ORDER BY in effect, the array follows the
        /// server's row order, and an empty table gives an empty array with true.
        /// </summary>
        public bool PobierzVaty(out IVatERP[] vaty, out string err)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT [Id] AS vat_GUID
                        ,[Nazwa] AS vat_Nazwa
	                    ,[Stawka] * 100 AS vat_Stawka
	                    ,[Symbol] AS vat_Symbol
	                    ,[Systemowa] AS vat_CzySystemowa
	                    ,1 AS vat_CzyWidoczna
	                    ,[NumerPorzadkowy] AS vat_Pozycja
	                    ,[KolejnoscDlaSprzedazy] AS vat_PozSprzedaz
	                    ,[KolejnoscDlaZakupu] AS vat_PozZakup
                        ,[KolejnoscDlaZakupu] AS vat_PozRR
                        ,0 AS vat_PozDomyslna
	                    ,0 AS vat_Rodzaj
                    FROM [ModelDanychContainer].[StawkiVat]
                    /*ORDER BY Nazwa ASC*/"))
                {
                    if (dt != null)
                    {
                        List<IVatERP> lvat = new List<IVatERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            lvat.Add(VatNX.EncjaZRow(r, BazaERP));
                        }

                        vaty = lvat.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        vaty = null;
                        err = "PobierzVaty(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzVaty(): " + e.Message;
                vaty = null;
                return false;
            }
        }
    }
}
