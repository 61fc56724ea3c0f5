/*
 * Reads product groups from the ModelDanychContainer schema and maps each result row to a
 * GrupaTowaruNX through GrupaTowaruNX.EncjaZRow, passing this manager's BazaERP. The lookups share
 * one SELECT that left-joins each group to its source and accounting file elements to get the
 * analytic number, and they differ only in the WHERE clause. Every method reports through out
 * parameters. Success is true with an empty err. Failure is false with a null output and a message
 * naming the method and its argument, and caught exceptions are turned into that same false
 * result.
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
    public class GrupyTowarowNXMgr : MgrBazowy<GrupaTowaruNX, IGrupaTowaruERP>, IGrupyTowarowMgr
    {
        public GrupyTowarowNXMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Looks a group up by Id without filtering on IsInRecycleBin, so a group in the recycle
        /// bin is still returned. Success needs exactly one row. An unknown Id gives zero rows and
        /// false. A group joined to more than one source file element gives one row per link, which
        /// also ends in false.
        /// </summary>
        public bool PobierzGrupeTowaru(out IGrupaTowaruERP grupaTw, out string err, int grp_id)
        {
            try
            {
                // The id travels as a SqlParameter, and ISNULL turns grt_NrAnalityka into an empty
                // string rather than NULL when the left joins find no accounting element.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT
	                    ga.Id as grt_Id,
	                    ga.Nazwa as grt_Nazwa,
	                    ISNULL(ekk.NumerAnalityki, '') as grt_NrAnalityka
                    FROM [ModelDanychContainer].[GrupyAsortymentu] ga
                    LEFT JOIN [ModelDanychContainer].[ElementyKartotekZrodlowych] ekz ON ekz.GrupaAsortymentu_Id = ga.Id
                    LEFT JOIN [ModelDanychContainer].[ElementyKartotekKsiegowych] ekk ON ekz.ElementKartotekiKsiegowej_Id = ekk.Id
                    WHERE ga.Id = @id",
                new SqlParameter[] { new SqlParameter("@id", grp_id) }, 10))
                {
                    if (dt.Rows.Count == 1)
                    {
                        grupaTw = GrupaTowaruNX.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        grupaTw = null;
                        err = "PobierzGrupeTowaru(" + grp_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures in the query, and in mapping the row through EncjaZRow, land here with
                // the exception message appended after the method name and id.
                err = "PobierzGrupeTowaru(" + grp_id.NaString() + "): " + ex.Message;
                grupaTw = null;
                return false;
            }
        }

        /// <summary>
        /// Lists every group outside the recycle bin, in whatever order the server returns, because
        /// the ORDER BY sits inside a SQL comment. A group linked to several source file elements
        /// appears once per link. Zero rows is still success and gives an empty array, not null.
        /// </summary>
        public bool PobierzGrupyTowarow(out IGrupaTowaruERP[] grupyTw, out string err)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT
	                    ga.Id as grt_Id,
	                    ga.Nazwa as grt_Nazwa,
	                    ISNULL(ekk.NumerAnalityki, '') as grt_NrAnalityka
                    FROM [ModelDanychContainer].[GrupyAsortymentu] ga
                    LEFT JOIN [ModelDanychContainer].[ElementyKartotekZrodlowych] ekz ON ekz.GrupaAsortymentu_Id = ga.Id
                    LEFT JOIN [ModelDanychContainer].[ElementyKartotekKsiegowych] ekk ON ekz.ElementKartotekiKsiegowej_Id = ekk.Id
                    WHERE ga.IsInRecycleBin = 0
                    /*ORDER BY ga.Nazwa ASC*/"))
                {
                    if (dt != null)
                    {
                        List<IGrupaTowaruERP> lista = new List<IGrupaTowaruERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            lista.Add(GrupaTowaruNX.EncjaZRow(row, BazaERP));
                        }

                        grupyTw = lista.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        grupyTw = null;
                        err = "PobierzGrupyTowarow(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzGrupyTowarow(): " + ex.Message;
                grupyTw = null;
                return false;
            }
        }

        /// <summary>
        /// Exact match on Nazwa among groups outside the recycle bin. Two live groups with the same
        /// name, or one group joined to several source file elements, give more than one row, and
        /// the method then returns false instead of picking one.
        /// </summary>
        public bool PobierzGrupeTowaruWgNazwa(out IGrupaTowaruERP grupaTw, out string err, string nazwa)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT
	                    ga.Id as grt_Id,
	                    ga.Nazwa as grt_Nazwa,
	                    ISNULL(ekk.NumerAnalityki, '') as grt_NrAnalityka
                    FROM [ModelDanychContainer].[GrupyAsortymentu] ga
                    LEFT JOIN [ModelDanychContainer].[ElementyKartotekZrodlowych] ekz ON ekz.GrupaAsortymentu_Id = ga.Id
                    LEFT JOIN [ModelDanychContainer].[ElementyKartotekKsiegowych] ekk ON ekz.ElementKartotekiKsiegowej_Id = ekk.Id
                    WHERE ga.IsInRecycleBin = 0 AND ga.Nazwa = @nazwa",
                new SqlParameter[] { new SqlParameter("@nazwa", nazwa) }, 10))
                {
                    if (dt.Rows.Count == 1)
                    {
                        grupaTw = GrupaTowaruNX.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        grupaTw = null;
                        err = "PobierzGrupeTowaruWgNazwa(" + nazwa.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzGrupeTowaruWgNazwa(" + nazwa.NaString() + "): " + ex.Message;
                grupaTw = null;
                return false;
            }
        }

        /// <summary>
        /// Runs no SQL and creates nothing: every call returns false with nowaGrupaTw null and err
        /// holding the method name and argument followed by an empty reason.
        /// </summary>
        public bool WstawGrupeTowaru(out IGrupaTowaruERP nowaGrupaTw, out string err, string nazwa)
        {
            err = "WstawGrupeTowaru(" + nazwa.NaString() + "): ";
            nowaGrupaTw = null;
            return false;
        }
    }
}
