/*
 * Reads correction reasons from the PrzyczynyKorekt table, either one by Id or all of them. Each
 * row becomes a PrzyczynaKorektyNX through EncjaZRow, using the manager's BazaERP. Both methods
 * keep the same contract. On success the out value is set, err is empty and true is returned. On
 * any failure the out value is null, err names the method and the cause, and false is returned.
 */
namespace dordaVio.Managery
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Runtime.InteropServices;
    using dordaVio;
    using dordaVio.Encje;
    using tordeTo;
    using tordeTo.Encje;
    using tordeTo.Managery;
    using adWspolne;

    [ComVisible(false)]
    public class PrzyczynyKorektyNXMgr : MgrBazowy<PrzyczynaKorektyNX, IPrzyczynaKorektyERP>, IPrzyczynyKorektyMgr
    {

        public PrzyczynyKorektyNXMgr(IBazaERP erp)
            : base(erp)
        { }

        /// <summary>
        /// The Id is passed as a SQL parameter, and only exactly one matching row counts as found.
        /// Zero rows (an unknown Id) and more than one row both end in false with the row-count
        /// message. An exception from the query or from EncjaZRow is caught, and its message is
        /// appended to err after the method name and Id.
        /// </summary>
        public bool PobierzPrzyczyneKorekty(out IPrzyczynaKorektyERP przyczyna, out string err, int prz_id)
        {
            try
            {
                // Id and Nazwa are aliased to pkr_Id and pkr_Nazwa, so these are the column names
                // the row carries when it reaches EncjaZRow.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT
                        Id as pkr_Id,
                        Nazwa as pkr_Nazwa
                        FROM [ModelDanychContainer].[PrzyczynyKorekt]
                    WHERE Id = @id",
                    new SqlParameter[] { new SqlParameter("@id", prz_id) }, 10))
                {
                    if (dt.Rows.Count == 1)
                    {
                        przyczyna = PrzyczynaKorektyNX.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        przyczyna = null;
                        err = "PobierzPrzyczyneKorekty(" + prz_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ee)
            {
                err = "PobierzPrzyczyneKorekty(" + prz_id.NaString() + "): " + ee.Message;
                przyczyna = null;
                return false;
            }
        }

        public bool PobierzPrzyczynyKorekty(out IPrzyczynaKorektyERP[] przyczyny, out string err)
        {
            try
            {
                // The ORDER BY is commented out, so SQL Server returns the rows in no guaranteed
                // order and callers must not expect the array sorted by name. A table with no rows
                // passes the null check and yields an empty array with true.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT
                        Id as pkr_Id,
                        Nazwa as pkr_Nazwa
                        FROM [ModelDanychContainer].[PrzyczynyKorekt]
                    /*ORDER BY Nazwa ASC*/", null, 10))
                {
                    if (dt != null)
                    {
                        var lista = new List<IPrzyczynaKorektyERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            lista.Add(PrzyczynaKorektyNX.EncjaZRow(dr, BazaERP));
                        }
                        przyczyny = lista.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        przyczyny = null;
                        err = "PobierzPrzyczynyKorekty(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ee)
            {
                err = "PobierzPrzyczynyKorekty(): " + ee.Message;
                przyczyny = null;
                return false;
            }
        }

    }
}
