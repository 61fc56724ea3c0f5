/*
 * Reads employee feature definitions from the Cechy table of ModelDanychContainer and wraps each
 * row in a CechaPracownikaNX via CechaPracownikaNX.EncjaZRow. The queries use the BazaSQL helper
 * and BazaERP handle inherited from MgrBazowy. Each method returns true with its out value filled
 * and an empty err. On a missing row, a null table or any exception, it returns false with a null
 * out value and a message in err naming the method.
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
    public class CechyPracownikaNXMgr : MgrBazowy<CechaPracownikaNX, ICechaPracownikaERP>,
        ICechyPracownikaMgr,
        IMgr<ICechaPracownikaERP>
    {

        /// <summary>
        /// Passes the ERP database straight to MgrBazowy.
        /// </summary>
        public CechyPracownikaNXMgr(IBazaERP erp) : base(erp) { }

        public bool PobierzCechePracownika(out ICechaPracownikaERP cecha,
            out string err, int ce_id)
        {
            try
            {
                // The rows carry the columns ckh_Id and ckh_Nazwa into
                // CechaPracownikaNX.EncjaZRow. The lookup filters only by Id, so any feature in
                // Cechy can be returned.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT [Id] AS ckh_Id
                        ,[Nazwa] AS ckh_Nazwa
                    FROM [ModelDanychContainer].[Cechy]
                    --WHERE TypPodmiotu = 0 OR TypPodmiotu = 2
                    WHERE Id = @id",
                        new SqlParameter[] { new SqlParameter { ParameterName = "@id", Value = ce_id } }))
                {
                    // Zero rows, for an unknown id, or more than one row both fail. A null table
                    // would throw on Rows and be turned into false by the catch.
                    if (dt.Rows.Count == 1)
                    {

                        cecha = CechaPracownikaNX.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        cecha = default(ICechaPracownikaERP);
                        err = "PobierzCechePracownika(" + ce_id.NaString()
                            + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // err gets the method name, the id as formatted by NaString and the exception
                // text.
                err = "PobierzCechePracownika(" + ce_id.NaString()
                    + "): " + ex.Message;
                cecha = default(ICechaPracownikaERP);
                return false;
            }
        }

        public bool PobierzCechyPracownikow(out ICechaPracownikaERP[] cechy,
            out string err)
        {
            try
            {
                // Uses the same TypPodmiotu 0 or 2 filter and the same column aliases as the
                // contractor feature list, with no ORDER BY.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT [Id] AS ckh_Id
                        ,[Nazwa] AS ckh_Nazwa
                    FROM [ModelDanychContainer].[Cechy]
                    WHERE TypPodmiotu = 0 OR TypPodmiotu = 2
                    /*ORDER BY Nazwa ASC*/"))
                {
                    // No matching rows still yields true and an empty array rather than null.
                    if (dt != null)
                    {
                        List<ICechaPracownikaERP> l = new List<ICechaPracownikaERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            l.Add(CechaPracownikaNX.EncjaZRow(dr, BazaERP));
                        }
                        cechy = l.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        cechy = default(ICechaPracownikaERP[]);
                        err = "PobierzCechyPracownikow(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzCechyPracownikow(): " + ex.Message;
                cechy = default(ICechaPracownikaERP[]);
                return false;
            }
        }

    }
}
