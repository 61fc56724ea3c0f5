/*
 * Loads rows of pk_KartotekaPozycja and converts them into KartotekaPozycjaGT entities through
 * EncjaZRow, either one row by kwp_Id or the whole table. The two PobierzPozycje overloads differ
 * only in their out type, a single entity or an array. Both return a bool with the result and err
 * in out parameters, and turn any exception into false with a null result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;

using adWspolne;

using soldeRio.Encje;

namespace soldeRio.Managery
{
    /// <summary>
    /// Excluded from COM. The IBazaERP given to the constructor goes to MgrBazowy, which supplies
    /// BazaSQL and BazaERP.
    /// </summary>
    [ComVisible(false)]
    public class KartotekaPozycjeGTMgr : MgrBazowy<KartotekaPozycjaGT, IKartotekaPozycjaERP>, IKartotekaPozycjeMgr
    {
        public KartotekaPozycjeGTMgr(IBazaERP erp) : base(erp) { }

        public bool PobierzPozycje(out IKartotekaPozycjaERP pozycja, out string err, Int32 kwp_id)
        {
            try
            {
                string sql = @"
                    SELECT kwp_Id
                          ,kwp_IdKartoteki
                          ,kwp_Nazwa
                          ,kwp_NrAnalityki
                    FROM pk_KartotekaPozycja
                    WHERE kwp_Id = @id";

                using (DataTable dt = BazaSQL.Zapytanie(sql, new SqlParameter[] { new SqlParameter("@id", kwp_id) }))
                {
                    // Only a single matching row is a success, and zero rows give false with the
                    // Rows.Count message. A null table throws when Rows is read and is reported by
                    // the catch block.
                    if (dt.Rows.Count == 1)
                    {
                        pozycja = KartotekaPozycjaGT.EncjaZRow(dt.Rows[0], BazaERP);

                        err = "";
                        return true;
                    }
                    else
                    {
                        pozycja = null;

                        err = "PobierzPozycje(" + kwp_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzPozycje(" + kwp_id.NaString() + "): " + ex.Message;
                pozycja = null;
                return false;
            }
        }

        public bool PobierzPozycje(out IKartotekaPozycjaERP[] pozycje, out string err)
        {
            try
            {
                // The ORDER BY is commented out, so the array follows whatever row order the
                // server returns.
                string sql = @"
                    SELECT kwp_Id
                          ,kwp_IdKartoteki
                          ,kwp_Nazwa
                          ,kwp_NrAnalityki
                    FROM pk_KartotekaPozycja
                    /*ORDER BY pa_Nazwa ASC*/";

                using (DataTable dt = BazaSQL.Zapytanie(sql))
                {
                    // An empty table still yields true and an empty array. Only a null table is
                    // reported as a failure here.
                    if (dt != null)
                    {
                        List<IKartotekaPozycjaERP> pozycjeLista = new List<IKartotekaPozycjaERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            pozycjeLista.Add(KartotekaPozycjaGT.EncjaZRow(r, BazaERP));
                        }

                        pozycje = pozycjeLista.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        pozycje = null;

                        err = "PobierzPozycje(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzPozycje(): " + ex.Message;
                pozycje = null;
                return false;
            }
        }
    }
}
