/*
 * Loads the features assigned to one product from the CechyAsortymentuAsortyment link table. Each
 * row is turned into a Cecha_TowarNX via Cecha_TowarNX.EncjaZRow and given a reference to the
 * product passed in. It returns true with an empty err on success. On a null table or any
 * exception it returns false with a null array and a message.
 */
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Runtime.InteropServices;

namespace dordaVio.Managery
{
    [ComVisible(false)]
    public class Cechy_TowarNXMgr : MgrBazowy<Cecha_TowarNX, ICecha_TowarERP>,
        ICechy_TowarMgr, IMgr<ICecha_TowarERP>
    {

        /// <summary>
        /// Passes the ERP database to MgrBazowy.
        /// </summary>
        public Cechy_TowarNXMgr(IBazaERP erp) : base(erp) { }

        public bool PobierzCechy(out ICecha_TowarERP[] cechy_towar,
            out string err, ITowarERP towar)
        {
            try
            {
                // The product's Id is taken through the IEncja cast. A null product or one not
                // implementing IEncja throws here, and the catch reports it as false.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT [Cechy_Id] AS cht_IdCecha
                          ,[Asortymenty_Id] AS cht_IdTowar
                    FROM [ModelDanychContainer].[CechyAsortymentuAsortyment]
                    WHERE [Asortymenty_Id] = @id"
                    , new SqlParameter[] { new SqlParameter { ParameterName = "@id", Value = ((IEncja)towar).Id } }))
                {
                    if (dt != null)
                    {
                        List<ICecha_TowarERP> l = new List<ICecha_TowarERP>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            ICecha_TowarERP cech = Cecha_TowarNX.EncjaZRow(dr, BazaERP);
                            // Each link gets the caller's product object as its Towar.
                            cech.Towar = towar;
                            l.Add(cech);
                        }

                        cechy_towar = l.ToArray();

                        // No linked features still means success, with an empty array.
                        err = "";
                        return true;
                    }
                    else
                    {
                        cechy_towar = default(Cecha_TowarNX[]);
                        err = "PobierzCechy(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzCechy(): " + ex.Message;
                cechy_towar = default(Cecha_TowarNX[]);
                return false;
            }
        }

    }
}
