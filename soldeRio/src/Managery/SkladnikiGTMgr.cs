/*
 * Reads kit composition rows from tw_Komplet (row id, kit id, component id, count) and maps each
 * row to an ISkladnikERP through SkladnikGT.EncjaZRow. One method lists the components of a given
 * kit product and links each back to that product as its Komplet. The other lists every row in
 * which a given product appears as a component. Both report through a bool and an out error
 * string. On failure they give a null array, and they catch exceptions instead of throwing them.
 */
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using soldeRio.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;

namespace soldeRio.Managery
{
    [ComVisible(false)]
    public class SkladnikiGTMgr : MgrBazowy<SkladnikGT, ISkladnikERP>, ISkladnikiMgr
    {
        public SkladnikiGTMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// towar.Id is read while the parameter is built, inside the try. A null towar therefore
        /// ends in the catch with false and a null array.
        /// </summary>
        public bool PobierzSkladniki(out ISkladnikERP[] skladniki, out string err, ITowarERP towar)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT kpl_Id
                          ,kpl_IdKomplet
                          ,kpl_IdSkladnik
                          ,kpl_Liczba
                    FROM tw_Komplet
                    WHERE kpl_IdKomplet = @id",
                    new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", towar.Id) }
                    ))
                {
                    // When the kit has no components, the table is empty and the result is an
                    // empty array with true.
                    if (dt != null)
                    {
                        var l = new List<ISkladnikERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            var s = SkladnikGT.EncjaZRow(r, BazaERP);
                            // Every returned component points at the very ITowarERP instance the
                            // caller passed in, not at a fresh copy.
                            s.Komplet = towar;
                            l.Add(s);
                        }
                        skladniki = l.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        skladniki = null;
                        err = "PobierzSkladniki(): dt == null";
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                err = "PobierzSkladniki(): " + ex.Message;
                skladniki = null;
                return false;
            }
        }

        /// <summary>
        /// Zwraca kompletacje w ktorych skladnik wystepuje
        /// </summary>
        /// <param name="skladniki"></param>
        /// <param name="err"></param>
        /// <param name="id_skladnika"></param>
        /// <returns></returns>
        public bool PobierzSkladnikiPoIdSkladnika(out ISkladnikERP[] skladniki, out string err, int id_skladnika)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT kpl_Id
                          ,kpl_IdKomplet
                          ,kpl_IdSkladnik
                          ,kpl_Liczba
                    FROM tw_Komplet
                    WHERE kpl_IdSkladnik = @id",
                    new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", id_skladnika) }
                    ))
                {
                    if (dt != null)
                    {
                        var l = new List<ISkladnikERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            // No Komplet is assigned here. Each entity carries only what
                            // SkladnikGT.EncjaZRow builds from its row, where kpl_IdKomplet
                            // identifies the kit.
                            var s = SkladnikGT.EncjaZRow(r, BazaERP);
                            l.Add(s);
                        }
                        skladniki = l.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        skladniki = null;
                        err = "PobierzSkladniki(): dt == null";
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                err = "PobierzSkladniki(): " + ex.Message;
                skladniki = null;
                return false;
            }
        }
    }
}
