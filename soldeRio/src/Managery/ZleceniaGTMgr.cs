/*
 * Reads records from zlp__Zlecenie, with dates, a contractor id, name, description and status
 * columns, and builds a ZlecenieGT from each row through EncjaZRow. Both methods share the name
 * PobierzZlecenia. The overload with an int id returns one record; the overload without it returns
 * all records. Both report success or failure through a bool and err instead of throwing, and on
 * failure the result is null.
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
using soldeRio.Encje;

namespace soldeRio.Managery
{
    public class ZleceniaGTMgr : MgrBazowy<ZlecenieGT, IZlecenieERP>, IZleceniaMgr
    {
        public ZleceniaGTMgr(IBazaERP erp) : base(erp)
        {
        }

        /// <summary>
        /// Despite the plural name, this overload returns a single record, and it requires exactly
        /// one row matching zl_id. Any other count returns false with the id shown in err.
        /// </summary>
        public bool PobierzZlecenia(out IZlecenieERP zlecenie, out string err, int zl_id)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT zlpz_Id
                        ,zlpz_NumerZlecenia
                        ,zlpz_DataRejestracjiZlecenia
                        ,zlpz_DataPlanowanegoRozpoczeciaZlecenia
                        ,zlpz_DataPlanowanegoZakonczeniaZlecenia
                        ,zlpz_DataRzeczywistegoRozpoczeciaZlecenia
                        ,zlpz_DataRzeczywistegoZakonczeniaZlecenia
                        ,zlpz_TerminWykonania
                        ,zlpz_IdKontrahenta
                        ,zlpz_Nazwa
                        ,zlpz_Opis
                        ,zlpz_Analityka
                        ,zlpz_StatusZlecenia
                    FROM zlp__Zlecenie
                    WHERE zlpz_Id = @id", new SqlParameter[] { new SqlParameter("@id", zl_id) }, 10))
                {
                    if (dt.Rows.Count == 1)
                    {
                        zlecenie = ZlecenieGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    zlecenie = null;
                    err = "PobierzZlecenia(" + zl_id.NaString() + "): dt.Rows.Count != 1";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "PobierzZlecenia(" + zl_id.NaString() + "): " + ex.Message;
                zlecenie = null;
                return false;
            }
        }

        /// <summary>
        /// Reads every record in server order, because the ORDER BY is commented out. An empty
        /// table gives true and an empty array.
        /// </summary>
        public bool PobierzZlecenia(out IZlecenieERP[] zlecenia, out string err)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT zlpz_Id
                        ,zlpz_NumerZlecenia
                        ,zlpz_DataRejestracjiZlecenia
                        ,zlpz_DataPlanowanegoRozpoczeciaZlecenia
                        ,zlpz_DataPlanowanegoZakonczeniaZlecenia
                        ,zlpz_DataRzeczywistegoRozpoczeciaZlecenia
                        ,zlpz_DataRzeczywistegoZakonczeniaZlecenia
                        ,zlpz_TerminWykonania
                        ,zlpz_IdKontrahenta
                        ,zlpz_Nazwa
                        ,zlpz_Opis
                        ,zlpz_Analityka
                        ,zlpz_StatusZlecenia
                    FROM zlp__Zlecenie
                    /*ORDER BY zlpz_NumerZlecenia ASC*/", null, 10))
                {
                    if (dt != null)
                    {
                        List<IZlecenieERP> li = new List<IZlecenieERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            // A mapping exception on any row is caught below, so the caller gets
                            // false and no partial list.
                            li.Add(ZlecenieGT.EncjaZRow(r, BazaERP));
                        }
                        zlecenia = li.ToArray();
                        err = "";
                        return true;
                    }
                    zlecenia = null;
                    err = "PobierzZlecenia(): dt == null";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "PobierzZlecenia(): " + ex.Message;
                zlecenia = null;
                return false;
            }
        }
    }
}
