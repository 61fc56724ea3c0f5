/*
 * Reads contractor feature definitions from the Cechy table of ModelDanychContainer and turns each
 * row into a CechaKontrahentaNX through CechaKontrahentaNX.EncjaZRow. The query helper BazaSQL and
 * the BazaERP handle passed to each entity are inherited from MgrBazowy. Both methods report their
 * outcome the same way. On success they fill the out value, set err to an empty string and return
 * true. On any failure they leave the out value null, put the method name and the reason in err
 * and return false, so no exception reaches the caller.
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
    public class CechyKontrahentaNXMgr : MgrBazowy<CechaKontrahentaNX, ICechaKontrahentaERP>,
        ICechyKontrahentaMgr,
        IMgr<ICechaKontrahentaERP>
    {

        /// <summary>
        /// Hands the ERP database to the MgrBazowy constructor; nothing else is set up here.
        /// </summary>
        public CechyKontrahentaNXMgr(IBazaERP erp) : base(erp) { }

        public bool PobierzCecheKontrahenta(out ICechaKontrahentaERP cecha,
            out string err, int ce_id)
        {
            try
            {
                // This lookup has no TypPodmiotu filter, so any id in Cechy is returned whatever
                // subject type it belongs to; ce_id is sent as the @id parameter.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT [Id] AS ckh_Id
                        ,[Nazwa] AS ckh_Nazwa
                    FROM [ModelDanychContainer].[Cechy]
                    --WHERE TypPodmiotu = 0 OR TypPodmiotu = 2
                    WHERE Id = @id",
                        new SqlParameter[] { new SqlParameter { ParameterName = "@id", Value = ce_id } }))
                {
                    // Only exactly one row counts as found; an unknown id gives zero rows and
                    // lands in the else branch. If the helper returned null, reading Rows would
                    // throw and the catch below would report it.
                    if (dt.Rows.Count == 1)
                    {

                        cecha = CechaKontrahentaNX.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        cecha = default(ICechaKontrahentaERP);
                        err = "PobierzCecheKontrahenta(" + ce_id.NaString()
                            + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures from the query and from building the entity alike; err gets the
                // method name, the id as formatted by NaString, and the exception message.
                err = "PobierzCecheKontrahenta(" + ce_id.NaString()
                    + "): " + ex.Message;
                cecha = default(ICechaKontrahentaERP);
                return false;
            }
        }

        public bool PobierzCechyKontrahentow(out ICechaKontrahentaERP[] cechy,
            out string err)
        {
            try
            {
                // Only features with TypPodmiotu 0 or 2 are listed, in whatever order the server
                // returns since no ORDER BY applies.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT [Id] AS ckh_Id
                        ,[Nazwa] AS ckh_Nazwa
                    FROM [ModelDanychContainer].[Cechy]
                    WHERE TypPodmiotu = 0 OR TypPodmiotu = 2
                    /*ORDER BY Nazwa ASC*/"))
                {
                    // An empty result still succeeds with a zero-length array; only a null table
                    // counts as failure.
                    if (dt != null)
                    {
                        List<ICechaKontrahentaERP> l = new List<ICechaKontrahentaERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            l.Add(CechaKontrahentaNX.EncjaZRow(dr, BazaERP));
                        }
                        cechy = l.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        cechy = default(ICechaKontrahentaERP[]);
                        err = "PobierzCechyKontrahentow(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzCechyKontrahentow(): " + ex.Message;
                cechy = default(ICechaKontrahentaERP[]);
                return false;
            }
        }

    }
}
