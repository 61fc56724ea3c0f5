/*
 * Reads lock records from the ins_blokada table, using the columns obid, obextra, obtype,
 * workstation, username, locktime and counter. PobierzBlokade and PobierzBlokady return a bool
 * together with out parameters and an error text. CzyObiektMaBlokade instead returns the matching
 * lock entity, or null when there is none. Every row is mapped to InsBlokadaGT by EncjaZRow with
 * BazaERP. Only CzyObiektMaBlokade filters by type and by age, measured against the server's
 * clock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tordeTo;
using tordeTo.Managery;
using tordeTo.Encje;
using InsERT;
using adWspolne;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

namespace soldeRio.Managery
{
    /// <summary>
    /// Hidden from COM. Implements IInsBlokadaMgr over MgrBazowy and uses its BazaSQL and BazaERP.
    /// </summary>
    [ComVisible(false)]
    public class InsBlokadaGTMgr : MgrBazowy<Encje.InsBlokadaGT, IInsBlokadaERP>, IInsBlokadaMgr
    {
        #region konstruktory

        public InsBlokadaGTMgr(IBazaERP erp) : base(erp)
        {
        }

        #endregion

        #region IInsBlokadaMgr Members

        /// <summary>Pobiera wybraną blokadę</summary>
        public bool PobierzBlokade(out IInsBlokadaERP blokada, out String err, Int32 bl_id)
        {
            // The query filters on obid alone. If one object id has several lock rows, the count
            // check fails and false is returned, even though each row is a real lock.
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT obid
                        ,obextra
                        ,obtype
                        ,workstation
                        ,username
                        ,locktime
                        ,counter
                    FROM ins_blokada
                    WHERE obid = @id",
                                new SqlParameter[] { new SqlParameter("@id", bl_id) }))
                {
                    if (dt.Rows.Count == 1)
                    {
                        blokada = Encje.InsBlokadaGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        blokada = null;
                        err = "PobierzBlokade(" + bl_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzBlokade(" + bl_id.NaString() + "): " + e.Message;
                blokada = null;
                return false;
            }
        }

        /// <summary>Pobiera wszystkie blokady zdefiniowane w programie</summary>
        public bool PobierzBlokady(out IInsBlokadaERP[] blokady, out String err)
        {
            try
            {
                // Reads every lock row, with no filter on type or age. An empty table gives an
                // empty array and true.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT obid
                        ,obextra
                        ,obtype
                        ,workstation
                        ,username
                        ,locktime
                        ,counter
                    FROM ins_blokada"))
                {
                    if (dt != null)
                    {
                        List<IInsBlokadaERP> bl = new List<IInsBlokadaERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            bl.Add(Encje.InsBlokadaGT.EncjaZRow(row, BazaERP));
                        }
                        blokady = bl.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        blokady = null;
                        err = "PobierzBlokady(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzBlokady(): " + e.Message;
                blokady = null;
                return false;
            }
        }

        /// <summary>Sprawdza czy obiekt ma blokadę</summary>
        public IInsBlokadaERP CzyObiektMaBlokade(int id, TypInsBlokadyERP typ, int minut)
        {
            // Returns null in two cases the caller cannot tell apart: no matching lock, and any
            // exception during the query or mapping, which the bare catch absorbs without an error
            // text.
            try
            {
                // A lock counts only if its locktime is no earlier than minut minutes before the
                // time from BazaERP.CzasSerwera(false). Example: a server time of 10:30 and minut
                // = 20 give @locktime = 10:10, so a lock from 10:15 is returned and one from 10:05
                // is not. With minut = 0 only locks stamped at or after the server time match, and
                // a negative minut moves the bound into the future. typ is sent as its integer
                // value to match obtype.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT obid
                        ,obextra
                        ,obtype
                        ,workstation
                        ,username
                        ,locktime
                        ,counter
                    FROM ins_blokada
                    WHERE obid = @id AND obtype = @obtype AND locktime >= @locktime",
                                new SqlParameter[] {
                                new SqlParameter("@id", id),
                                new SqlParameter("@obtype", (int)typ),
                                new SqlParameter("@locktime", BazaERP.CzasSerwera(false).AddMinutes(-minut))
                                }))
                {
                    // When several rows match, only the first one returned by the server is used,
                    // and nothing orders them.
                    if (dt.Rows.Count > 0)
                    {
                        return Encje.InsBlokadaGT.EncjaZRow(dt.Rows[0], BazaERP);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        #endregion
    }
}
