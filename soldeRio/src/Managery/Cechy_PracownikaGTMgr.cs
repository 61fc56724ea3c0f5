/*
 * Loads the features assigned to one employee from pr_CechaPr, filtered by cp_IdPrac, and builds
 * one Cecha_PracownikGT per row. The employee object passed in is attached to every result.
 * Success is true with an empty err. Failure is false with a null array and a message beginning
 * with PobierzCechy().
 */
using System;
using System.Collections.Generic;
using System.Linq;

using tordeTo.Encje;
using tordeTo.Managery;

using adWspolne;

using System.Data;
using soldeRio.Encje;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace soldeRio.Managery
{
    [ComVisible(false)]
    public class Cechy_PracownikaGTMgr : tordeTo.Managery.MgrBazowy<Cecha_PracownikGT, ICecha_PracownikERP>, ICechy_PracownikaMgr
    {
        public Cechy_PracownikaGTMgr(tordeTo.IBazaERP erp) : base(erp)
        { }

        public bool PobierzCechy(out ICecha_PracownikERP[] cechy_pracownik, out string err, IPracownikERP pracownik)
        {
            try
            {
                // The cast to IEncja happens inside the try. A null employee, or one that does not
                // implement IEncja, is therefore reported through err instead of thrown.
                using (var dt = BazaSQL.Zapytanie(@"
                    SELECT cp_Id
                          ,cp_IdPrac
                          ,cp_IdCecha
                    FROM pr_CechaPr
                    WHERE cp_IdPrac = @id", new SqlParameter[] { new SqlParameter("@id", ((IEncja)pracownik).Id) }, 10))
                {
                    if (dt != null)
                    {
                        var lista = new List<ICecha_PracownikERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            ICecha_PracownikERP e = Cecha_PracownikGT.EncjaZRow(dr, BazaERP);
                            // Every link shares the caller's employee instance.
                            e.Pracownik = pracownik;
                            lista.Add(e);
                        }
                        // An employee with no features yields an empty array and true.
                        cechy_pracownik = lista.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        cechy_pracownik = null;
                        err = "PobierzCechy(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzCechy(): " + e.Message;
                cechy_pracownik = null;
                return false;
            }
        }
    }
}
