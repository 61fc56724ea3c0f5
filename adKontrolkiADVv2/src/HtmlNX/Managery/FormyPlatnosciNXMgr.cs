/*
 * Looks up a single payment form by id with a parameterized SQL query and returns it through out
 * parameters. Success is reported as a bool, and the reason for any failure goes into a message
 * string instead of being thrown.
 */
namespace adKontrolkiADVv2.HtmlNX.Managery
{
    using System;
    using System.Data;
    using System.Runtime.InteropServices;
    using System.Data.SqlClient;


    using adWspolne;

    using tordeTo;
    using tordeTo.Encje;
    using tordeTo.Managery;
    using adKontrolkiADVv2.HtmlNX.Encje;

    [ComVisible(false)]
    public class FormyPlatnosciNXMgr : MgrBazowy<FormaPlatnosciNX, IFormaPlatnosciERP>, IFormyPlatnosciMgr
    {
        public FormyPlatnosciNXMgr(IBazaERP erp) : base(erp)
        {
        }
        
        public bool PobierzFormaPlatnosci(out IFormaPlatnosciERP forma, out string err, int id)
        {
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT [Id], [Nazwa]
                    FROM [ModelDanychContainer].[FormyPlatnosci]
                    WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    // Anything other than exactly one row, including no match, counts as failure
                    // and leaves a null result.
                    if (dt.Rows.Count == 1)
                    {
                        forma = FormaPlatnosciNX.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        forma = null;
                        err = "PobierzFormaPlatnosci(" + id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the query or from row mapping are caught and turned into a false
                // result, with the exception message added after the id.
                err = "PobierzFormaPlatnosci(" + id.NaString() + "): " + ex.Message;
                forma = null;
                return false;
            }
        }
    }
}
