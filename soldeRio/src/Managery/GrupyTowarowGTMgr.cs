/*
 * Reads product groups from the sl_GrupaTw table and adds new ones to it. Every method sends one
 * SQL text to BazaSQL.Zapytanie and maps each returned row to a GrupaTowaruGT through EncjaZRow,
 * passing BazaERP along. Each method reports in the same way: a bool result, the entity or array
 * in an out parameter, and an error text. On success err is the empty string. On every failure the
 * entity is null and err holds the method name, its argument and the cause. The class keeps no
 * fields of its own and relies on BazaSQL and BazaERP from MgrBazowy.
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
    /// Hidden from COM by ComVisible(false). Implements IGrupyTowarowMgr on top of MgrBazowy, which
    /// supplies BazaSQL for the queries and BazaERP for building entities.
    /// </summary>
    [ComVisible(false)]
    public class GrupyTowarowGTMgr : MgrBazowy<Encje.GrupaTowaruGT, IGrupaTowaruERP>, IGrupyTowarowMgr
    {
        #region konstruktory

        public GrupyTowarowGTMgr(IBazaERP erp) : base(erp)
        {
        }

        #endregion

        #region IGrupyTowarowMgr Members

        /// <summary>Pobiera wybraną grupę towarów</summary>
        public bool PobierzGrupeTowaru(out IGrupaTowaruERP grupaTw, out String err, Int32 grp_id)
        {
            // Succeeds only when exactly one row has the id. An unknown id, or several rows with
            // it, ends in false with a Count != 1 message instead of an exception.
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT grt_Id
                          ,grt_Nazwa
                          ,grt_NrAnalityka
                    FROM sl_GrupaTw
                    WHERE grt_Id = @id",
                                new SqlParameter[] { new SqlParameter("@id", grp_id) }))
                {
                    if (dt.Rows.Count == 1)
                    {
                        grupaTw = Encje.GrupaTowaruGT.EncjaZRow(dt.Rows[0], BazaERP);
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
            catch (Exception e)
            {
                // Any exception from the query or from mapping the row becomes a false result. The
                // message keeps the id and the exception text but not the stack trace.
                err = "PobierzGrupeTowaru(" + grp_id.NaString() + "): " + e.Message;
                grupaTw = null;
                return false;
            }
        }

        /// <summary>Pobiera wszystkie grupy towarów zdefiniowane w programie</summary>
        public bool PobierzGrupyTowarow(out IGrupaTowaruERP[] grupyTw, out String err)
        {
            try
            {
                // There is no WHERE and no active ORDER BY, so every group comes back in whatever
                // order the server returns.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT grt_Id
                          ,grt_Nazwa
                          ,grt_NrAnalityka
                    FROM sl_GrupaTw
                    /*ORDER BY grt_Nazwa ASC*/"))
                {
                    // Only a null table counts as failure here. An empty sl_GrupaTw is valid and
                    // gives an empty array with true, unlike the single-row lookups, where zero
                    // rows means false.
                    if (dt != null)
                    {
                        List<IGrupaTowaruERP> grupy = new List<IGrupaTowaruERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            grupy.Add(Encje.GrupaTowaruGT.EncjaZRow(row, BazaERP));
                        }
                        grupyTw = grupy.ToArray();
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
            catch (Exception e)
            {
                err = "PobierzGrupyTowarow(): " + e.Message;
                grupyTw = null;
                return false;
            }
        }

        /// <summary>Pobiera grupę towarów o zadanej nazwie</summary>
        public bool PobierzGrupeTowaruWgNazwa(out IGrupaTowaruERP grupaTw, out String err, String nazwa)
        {
            try
            {
                // The name is matched with SQL equality. If two groups share the name, the count
                // check below fails and false is returned; the method does not pick one of them.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT grt_Id
                          ,grt_Nazwa
                          ,grt_NrAnalityka
                    FROM sl_GrupaTw
                    WHERE grt_Nazwa = @nazwa",
                                new SqlParameter[] { new SqlParameter("@nazwa", nazwa) }))
                {
                    if (dt.Rows.Count == 1)
                    {
                        grupaTw = Encje.GrupaTowaruGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        grupaTw = null;
                        // Two rows with the same name and no row at all give the same message, so
                        // err does not tell the caller which case happened.
                        err = "PobierzGrupeTowaruWgNazwa(" + nazwa.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzGrupeTowaruWgNazwa(" + nazwa.NaString() + "): " + e.Message;
                grupaTw = null;
                return false;
            }
        }

        /// <summary>Wstawia do programu grupę towarów o wybranej nazwie</summary>
        public bool WstawGrupeTowaru(out IGrupaTowaruERP nowaGrupaTw, out String err, String nazwa)
        {
            try
            {
                // One batch does three steps in order. spIdentyfikator fills @id for 'sl_GrupaTw'
                // through its OUTPUT parameter, the row is inserted with that id and the given
                // name, and the same row is read back by @id. Because the steps run as one text,
                // @id stays in scope for the final SELECT, and the caller gets the stored values,
                // including grt_NrAnalityka, which the INSERT does not set.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    DECLARE @id INT;
                    SET @id = 0;
                    EXEC spIdentyfikator 'sl_GrupaTw', 1, @id OUTPUT;  

                    INSERT INTO sl_GrupaTw
                    (
                        grt_Id,
                        grt_Nazwa
                    )
                    VALUES
                    (
                        @id,
                        @nazwa
                    )

                    SELECT grt_Id
                          ,grt_Nazwa
                          ,grt_NrAnalityka
                    FROM sl_GrupaTw
                    WHERE grt_Id = @id",
                                new SqlParameter[] { new SqlParameter("@nazwa", nazwa) }))
                {
                    // The read-back is checked like a lookup. The returned entity reflects what
                    // the database holds, not just the name that was passed in.
                    if (dt.Rows.Count == 1)
                    {
                        nowaGrupaTw = Encje.GrupaTowaruGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        nowaGrupaTw = null;
                        err = "WstawGrupeTowaru(" + nazwa.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // The name is kept in the message, so a failed insert can be matched to its input.
                err = "WstawGrupeTowaru(" + nazwa.NaString() + "): " + e.Message;
                nowaGrupaTw = null;
                return false;
            }
        }

        #endregion
    }
}
