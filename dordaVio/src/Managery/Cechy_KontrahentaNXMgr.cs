/*
 * Loads the features assigned to one contractor from the CechaPodmiot link table. Each link row
 * becomes a Cecha_KontrahentNX via Cecha_KontrahentNX.EncjaZRow and then gets a reference to the
 * contractor object the caller passed in. On success it returns true with an empty err; on a null
 * table or any exception it returns false with a null array and a message in err.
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
    internal class Cechy_KontrahentaNXMgr : MgrBazowy<Cecha_KontrahentNX, ICecha_KontrahentERP>,
        ICechy_KontrahentaMgr, IMgr<ICecha_KontrahentERP>
    {

        /// <summary>
        /// Passes the ERP database to MgrBazowy, which supplies BazaSQL and BazaERP.
        /// </summary>
        public Cechy_KontrahentaNXMgr(IBazaERP erp) : base(erp) { }

        public bool PobierzCechy(out ICecha_KontrahentERP[] cechy_kontrahent,
            out string err, IKontrahentERP kontrahent)
        {
            try
            {
                // The contractor's Id is read through the IEncja cast. A null contractor, or one
                // not implementing IEncja, throws here and is reported by the catch as false.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
                        Podmioty_Id AS ck_IdKhnt,
                        Cechy_Id AS ck_IdCecha
                        FROM [ModelDanychContainer].[CechaPodmiot]
                    WHERE Podmioty_Id = @id"
                    , new SqlParameter[] { new SqlParameter { ParameterName = "@id", Value = ((IEncja)kontrahent).Id } }))
                {
                    if (dt != null)
                    {
                        List<ICecha_KontrahentERP> l = new List<ICecha_KontrahentERP>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            ICecha_KontrahentERP cech = Cecha_KontrahentNX.EncjaZRow(dr, BazaERP);
                            // Sets the link's Kontrahent to the very object the caller supplied,
                            // so each link refers back to that contractor.
                            cech.Kontrahent = kontrahent;
                            l.Add(cech);
                        }

                        cechy_kontrahent = l.ToArray();

                        // A contractor with no features still returns true, with an empty array.
                        err = "";
                        return true;
                    }
                    else
                    {
                        cechy_kontrahent = default(Cecha_KontrahentNX[]);
                        err = "PobierzCechy(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzCechy(): " + ex.Message;
                cechy_kontrahent = default(Cecha_KontrahentNX[]);
                return false;
            }
        }

    }
}
