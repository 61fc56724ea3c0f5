/*
 * Fetches all payment entries for one document id from the payments table and returns them as an
 * array through an out parameter. Success is reported as a bool, with an error string instead of
 * exceptions.
 */
namespace adKontrolkiADVv2.HtmlNX.Managery
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.InteropServices;
    using System.Data.SqlClient;


    using adWspolne;

    using tordeTo;
    using tordeTo.Encje;
    using tordeTo.Managery;
    using adKontrolkiADVv2.HtmlNX.Encje;

    [ComVisible(false)]
    public class PlatnosciDokumentowNXMgr :
        MgrBazowy<PlatnoscDokumentuNX, IPlatnoscDokumentuERP>, IPlatnosciDokumentowMgr
    {
        public PlatnosciDokumentowNXMgr(IBazaERP erp) : base(erp)
        {
        }

        public bool PobierzPlatnosciWgDokumentu(out IPlatnoscDokumentuERP[] platnosci, out string err, int dok_id)
        {
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
	                    SELECT [Id], [KwotaDokumentu], [KwotaPlatnosci], [Termin], [TerminDni], [FormaPlatnosci_Id]
                        FROM [ModelDanychContainer].[PlatnosciDokumentow]
                        WHERE DokumentId=@Id", new SqlParameter[] { new SqlParameter("@Id", dok_id) }, 10))
                {
                    // A document with no payments yields an empty array and true rather than a
                    // failure, so callers can cache the empty result.
                    if (dt != null)
                    {
                        var platnosciList = new List<IPlatnoscDokumentuERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            // Each row becomes a PlatnoscDokumentuNX whose payment form is still
                            // only an id until it is first read.
                            IPlatnoscDokumentuERP platnosc = PlatnoscDokumentuNX.EncjaZRow(r, this.BazaERP);
                            platnosciList.Add(platnosc);
                        }
                        platnosci = platnosciList.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        err = "PobierzPlatnosciWgDokumentu(): dt == null";
                        platnosci = null;
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception becomes a false result with a null array, and the exception detail
                // is not kept in err.
                err = "PobierzPlatnosciWgDokumentu(): dt == null";
                platnosci = null;
                return false;
            }
        }
    }
}
