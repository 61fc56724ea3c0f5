/*
 * Loads the features assigned to one employee from the CechaPodmiot link table. Each row is mapped
 * to a Cecha_PracownikNX and linked back to the caller's employee object. It returns true with an
 * empty err on success, or false with a null array and an err message on a null table or any
 * exception.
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
    public class Cechy_PracownikaNXMgr : MgrBazowy<Cecha_PracownikNX, ICecha_PracownikERP>,
        ICechy_PracownikaMgr, IMgr<ICecha_PracownikERP>
    {

        /// <summary>
        /// Hands the ERP database to MgrBazowy.
        /// </summary>
        public Cechy_PracownikaNXMgr(IBazaERP erp) : base(erp) { }

        public bool PobierzCechy(out ICecha_PracownikERP[] cechy_pracownik,
            out string err, IPracownikERP pracownik)
        {
            try
            {
                // The left join to Podmioty adds no selected columns, and the WHERE tests only
                // cp.Podmioty_Id. Each CechaPodmiot row for the id is therefore kept, even when no
                // Podmioty row matches. A null employee, or one not implementing IEncja, throws on
                // the cast and ends in the catch.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT
                        cp.Podmioty_Id as cp_IdPrac,
                        cp.Cechy_Id as cp_IdCecha
                    FROM [ModelDanychContainer].[CechaPodmiot] cp
                    LEFT OUTER JOIN [ModelDanychContainer].Podmioty pd ON pd.Id = cp.Podmioty_Id
                    WHERE /*pd.Typ = 1 AND*/ cp.Podmioty_Id = @id"
                    , new SqlParameter[] { new SqlParameter { ParameterName = "@id", Value = ((IEncja)pracownik).Id } }))
                {
                    if (dt != null)
                    {
                        List<ICecha_PracownikERP> l = new List<ICecha_PracownikERP>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            ICecha_PracownikERP cech = Cecha_PracownikNX.EncjaZRow(dr, BazaERP);
                            // Points each link at the caller's employee object rather than leaving
                            // only the id from the row.
                            cech.Pracownik = pracownik;
                            l.Add(cech);
                        }

                        cechy_pracownik = l.ToArray();

                        // An employee with no features gives true and a zero-length array.
                        err = "";
                        return true;
                    }
                    else
                    {
                        cechy_pracownik = default(Cecha_PracownikNX[]);
                        err = "PobierzCechy(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzCechy(): " + ex.Message;
                cechy_pracownik = default(Cecha_PracownikNX[]);
                return false;
            }
        }

    }
}
