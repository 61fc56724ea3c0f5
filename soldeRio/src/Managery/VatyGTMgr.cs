/*
 * Reads VAT rates from sl_StawkaVAT and maps each row to a VatGT through EncjaZRow. A rate can be
 * read by integer id, or all rates can be read at once. Results come back as a bool with the
 * reason in err, and exceptions are caught instead of rethrown. The overload that takes a GUID
 * string has no lookup: it returns false with an explanatory err and never queries the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tordeTo.Encje;
using tordeTo.Managery;
using System.Data;
using System.Data.SqlClient;
using adWspolne;
using tordeTo;
using System.Runtime.InteropServices;
using soldeRio.Encje;

namespace soldeRio.Managery
{
    [ComVisible(false)]
    public class VatyGTMgr : MgrBazowy<VatGT, IVatERP>, IVatyMgr
    {
        public VatyGTMgr(IBazaERP erp) : base(erp)
        {
        }

        /// <summary>
        /// Requires exactly one matching row. Any other count returns false with the id in err.
        /// Query and mapping exceptions are caught and reported with their message.
        /// </summary>
        public bool PobierzVat(out IVatERP vat, out string err, int va_id)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT vat_Id
                          ,vat_Nazwa
                          ,vat_Stawka
                          ,vat_Symbol
                          ,vat_CzySystemowa
                          ,vat_CzyWidoczna
                          ,vat_Pozycja
                          ,vat_PozSprzedaz
                          ,vat_PozZakup
                          ,vat_PozRR
                          ,vat_PozDomyslna
                          ,vat_Rodzaj
                    FROM sl_StawkaVAT
                    WHERE vat_Id = @id", new SqlParameter[] { new SqlParameter("@id", va_id) }, 10))
                {
                    if (dt.Rows.Count == 1)
                    {
                        vat = VatGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    vat = null;
                    err = "PobierzVat(" + va_id.NaString() + "): dt.Rows.Count != 1";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "PobierzVat(" + va_id.NaString() + "): " + ex.Message;
                vat = null;
                return false;
            }
        }

        /// <summary>
        /// va_GUID only appears in the err text; no query runs and the result is always null.
        /// </summary>
        public bool PobierzVat(out IVatERP vat, out string err, string va_GUID)
        {
            vat = null;
            err = "PobierzVat(" + va_GUID.NaString() + "): brak obsługi";
            return false;
        }

        /// <summary>
        /// Returns all rates in server order, because the ORDER BY is commented out. An empty table
        /// still gives true and an empty array, not false.
        /// </summary>
        public bool PobierzVaty(out IVatERP[] vaty, out string err)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT vat_Id
                          ,vat_Nazwa
                          ,vat_Stawka
                          ,vat_Symbol
                          ,vat_CzySystemowa
                          ,vat_CzyWidoczna
                          ,vat_Pozycja
                          ,vat_PozSprzedaz
                          ,vat_PozZakup
                          ,vat_PozRR
                          ,vat_PozDomyslna
                          ,vat_Rodzaj
                    FROM sl_StawkaVAT
                    /*ORDER BY vat_Nazwa ASC*/", null, 10))
                {
                    if (dt != null)
                    {
                        List<IVatERP> li = new List<IVatERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            li.Add(VatGT.EncjaZRow(r, BazaERP));
                        }
                        vaty = li.ToArray();
                        err = "";
                        return true;
                    }
                    vaty = null;
                    err = "PobierzVaty(): dt == null";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "PobierzVaty(): " + ex.Message;
                vaty = null;
                return false;
            }
        }
    }
}
