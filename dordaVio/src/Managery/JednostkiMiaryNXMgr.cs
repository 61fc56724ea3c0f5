/*
 * Loads the units of measure defined for one product and builds a JednostkiMiaryNX for each,
 * pointing its Towar back at the passed product. The query joins each product unit to its unit
 * symbol and to its conversion record, and computes the conversion factor in SQL. Results come
 * back through out parameters, and exceptions are caught and turned into false.
 */
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using adWspolne;

namespace dordaVio.Managery
{
    [ComVisible(false)]
    public class JednostkiMiaryNXMgr : MgrBazowy<JednostkiMiaryNX, IJednostkiMiaryERP>, IJednostkiMiaryMgr
    {
        public JednostkiMiaryNXMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// towar.Id is read inside the try, so a null towar ends as a caught exception and a false
        /// result. A product unit that is the subordinate unit in several conversion rows yields
        /// one entry per row.
        /// </summary>
        public bool PobierzJednotkiMiary(out IJednostkiMiaryERP[] jednostki, out string err, ITowarERP towar)
        {
            try
            {
                // jm_Przelicznik is Nadrzedna divided by Podrzedna, and the 1.0 keeps the division
                // from being integer: 10 and 2 give 5.0. A unit with no conversion row gives 1.0.
                // A stored zero in LiczbaJednostkiPodrzednej raises a divide-by-zero error that
                // ends in the catch. jm_DlaNaklejek is always 1.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT
	                    jma.Id AS jm_Id
	                    ,jm.Symbol AS jm_IdJednMiary
	                    ,jma.Asortyment_Id AS jm_IdTowar
	                    ,(1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1) AS jm_Przelicznik
	                    ,1 AS jm_DlaNaklejek
                    FROM [ModelDanychContainer].JednostkiMiarAsortymentow jma
                    LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiar jm ON jm.Id = jma.JednostkaMiary_Id
                    LEFT OUTER JOIN [ModelDanychContainer].PrzelicznikiJednostekMiarAsortymentu pjm ON pjm.JednostkaPodrzedna_Id = jma.Id
                    WHERE jma.Asortyment_Id = @id",
                new SqlParameter[] { new SqlParameter("@id", towar.Id) }, 10))
                {
                    if (dt != null)
                    {
                        List<IJednostkiMiaryERP> lista = new List<IJednostkiMiaryERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            JednostkiMiaryNX jm = JednostkiMiaryNX.EncjaZRow(row, BazaERP);
                            jm.Towar = towar;
                            lista.Add(jm);
                        }

                        jednostki = lista.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        jednostki = null;
                        err = "PobierzJednotkiMiary(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzJednotkiMiary(): " + ex.Message;
                jednostki = null;
                return false;
            }
        }
    }
}
