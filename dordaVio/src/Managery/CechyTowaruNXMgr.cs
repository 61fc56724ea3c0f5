/*
 * Reads product feature definitions from the CechyAsortymentu table of ModelDanychContainer and
 * maps each row to a CechaTowaruNX through CechaTowaruNX.EncjaZRow. BazaSQL and BazaERP come from
 * MgrBazowy. The two methods share the out-value and err convention: true with an empty err when
 * they succeed. Otherwise they return false with a null result and a message naming the method,
 * and exceptions are caught rather than rethrown.
 */
using dordaVio.Encje;
using tordeTo;
using tordeTo.Encje;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Runtime.InteropServices;
using tordeTo.Managery;
using adWspolne;

namespace dordaVio.Managery
{
    [ComVisible(false)]
    public class CechyTowaruNXMgr : MgrBazowy<CechaTowaruNX, ICechaTowaruERP>,
        ICechyTowaruMgr,
        IMgr<ICechaTowaruERP>
    {

        /// <summary>
        /// Hands the ERP database to MgrBazowy.
        /// </summary>
        public CechyTowaruNXMgr(IBazaERP erp) : base(erp) { }

        /// <summary>
        /// UWAGA NA POCZATKU SA WCIECIA
        /// </summary>
        public bool PobierzCecheTowaru(out ICechaTowaruERP cecha,
            out string err, int ce_id)
        {
            try
            {
                // Rows come back with the columns ctw_Id and ctw_Nazwa. Unlike the list query,
                // this lookup ignores IsInRecycleBin, so a feature in the recycle bin can still be
                // fetched by its id.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT [Id] AS ctw_Id
                        ,[Nazwa] AS ctw_Nazwa
                    FROM [ModelDanychContainer].[CechyAsortymentu]
                    WHERE Id = @id",
                        new SqlParameter[] { new SqlParameter { ParameterName = "@id", Value = ce_id } }))
                {
                    // Exactly one row is required; any other count, including none for an unknown
                    // id, fails with a fixed message.
                    if (dt.Rows.Count == 1)
                    {

                        cecha = CechaTowaruNX.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        cecha = default(ICechaTowaruERP);
                        err = "PobierzCecheTowaru(" + ce_id.NaString()
                            + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Query errors and entity construction errors both end here, with the method name,
                // the id from NaString and the exception message in err.
                err = "PobierzCecheTowaru(" + ce_id.NaString()
                    + "): " + ex.Message;
                cecha = default(ICechaTowaruERP);
                return false;
            }
        }

        /// <summary>
        /// UWAGA NA POCZATKU SA WCIECIA
        /// </summary>
        public bool PobierzCechyTowarow(out ICechaTowaruERP[] cechy,
            out string err)
        {
            try
            {
                // Lists only features whose IsInRecycleBin is 0, unordered because no ORDER BY
                // applies.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT [Id] AS ctw_Id
                        ,[Nazwa] AS ctw_Nazwa
                    FROM [ModelDanychContainer].[CechyAsortymentu]
                    WHERE IsInRecycleBin = 0
                    /*ORDER BY Nazwa ASC*/"))
                {
                    // Zero rows gives true and an empty array; only a null table fails.
                    if (dt != null)
                    {
                        List<ICechaTowaruERP> l = new List<ICechaTowaruERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            l.Add(CechaTowaruNX.EncjaZRow(dr, BazaERP));
                        }
                        cechy = l.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        cechy = default(ICechaTowaruERP[]);
                        err = "PobierzCechyTowarow(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzCechyTowarow(): " + ex.Message;
                cechy = default(ICechaTowaruERP[]);
                return false;
            }
        }

    }
}
