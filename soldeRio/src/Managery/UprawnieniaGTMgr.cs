/*
 * Reads rows of table pd_Uprawnienie and builds entities through UprawnienieGT.EncjaZRow; each row
 * carries upr_Nazwa, upr_Program, upr_Modul, upr_Checked and upr_Magazynowe. One method fetches a
 * single row by upr_Id. The other returns the whole table in one unfiltered query. Both return
 * true with an empty err on success, and false with a null result and a message naming the method
 * on failure, catching any exception from the query or the row mapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tordeTo.Encje;
using tordeTo;
using tordeTo.Managery;
using adWspolne;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using soldeRio.Encje;


namespace soldeRio.Managery
{
    [ComVisible(false)]
    public class UprawnieniaGTMgr : MgrBazowy<UprawnienieGT, IUprawnienieERP>, IUprawnieniaMgr
    {
        public UprawnieniaGTMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Requires exactly one row with upr_Id equal to upr_id; zero rows and several rows both
        /// give false with the "dt.Rows.Count != 1" message.
        /// </summary>
        public bool PobierzUprawnienie(out IUprawnienieERP uprawnienie, out string err, int upr_id)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT upr_Id
                          ,upr_Nazwa
                          ,upr_Program
                          ,upr_Modul
                          ,upr_Checked
                          ,upr_Magazynowe
                    FROM pd_Uprawnienie
                    WHERE upr_Id = @id", new SqlParameter[] { new SqlParameter("@id", upr_id) }))
                {
                    if (dt.Rows.Count == 1)
                    {
                        uprawnienie = UprawnienieGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        uprawnienie = null;
                        err = "PobierzUprawnienie(" + upr_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                // The message repeats the requested id, so failures for different ids can be told
                // apart in logs.
                err = "PobierzUprawnienie(" + upr_id.NaString() + "): " + exc.Message;
                uprawnienie = null;
                return false;
            }
        }

        /// <summary>
        /// No rows gives an empty array and true; only a null table or an exception gives false.
        /// </summary>
        public bool PobierzUprawnienia(out IUprawnienieERP[] uprawnienia, out string err)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT upr_Id
                          ,upr_Nazwa
                          ,upr_Program
                          ,upr_Modul
                          ,upr_Checked
                          ,upr_Magazynowe
                    FROM pd_Uprawnienie"
                , null))
                {
                    if (dt != null)
                    {
                        var ret = new List<IUprawnienieERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            // These entities have no parent object to attach, so each row is
                            // mapped and added directly.
                            ret.Add(UprawnienieGT.EncjaZRow(dr, BazaERP));
                        }

                        uprawnienia = ret.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        uprawnienia = null;
                        err = "PobierzUprawnienia(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                err = "PobierzUprawnienia(): " + exc.Message;
                uprawnienia = null;
                return false;
            }
        }

    }
}
