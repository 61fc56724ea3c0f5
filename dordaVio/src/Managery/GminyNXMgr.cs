using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using adWspolne;

namespace dordaVio.Managery
{
    /// <summary>
    /// Zawiera zestaw metod do zarządzania encjami <see cref="GminaNX"/> w ramach programu Nexo.
    /// Jeżeli encja jest używane w programie Nexo, metody znajdujące się w tej klasie powinny być jedyną drogą uzyskiwania odwołań i operowania obiektami tej encji.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class GminyNXMgr : MgrBazowy<GminaNX, IGminaERP>, IGminyMgr
    {
        /// <summary>
        /// Konstruktor menadżera gmin, przyjmuje jako parametr interfejs do sterownika bazydanowego dla bazy Nexo.
        /// </summary>
        public GminyNXMgr(IBazaERP erp) : base(erp)
        {}

        /// <summary>
        /// Metoda odpowiedzialna za uzyskanie jednej encji, która możliwa jest do przechowania w programie Nexo.
        /// </summary>
        /// <param name="gmina">Parametr zwraca jeden typ gminy, którą system ECP ma przechować.</param>
        /// <param name="err">Parametr wyjściowy, może zawierać informacje o błędach mogących zajść w czasie wykonywania tej metody.</param>
        /// <param name="gm_id">Parametr identyfikuje pojedynczą gminę z bazy danych.</param>
        /// <returns>Zwraca wartość logiczną: prawda - jeżeli operacja wykona się poprawnie, fałsz - jeżeli zajdzie jakikolwiek błąd.</returns>
        public bool PobierzGmine(out IGminaERP gmina, out string err, Int32 gm_id) {
            // Failures never throw out of this method; they come back as false with the reason in
            // err.
            try
            {
                // The LEFT JOIN keeps a municipality that has no county, and gm_Powiat is then
                // NULL rather than the row being dropped.
                using (DataTable dt = base.BazaSQL.Zapytanie(@"
                    SELECT
                        gm.Id as gm_Id,
                        gm.Nazwa as gm_Nazwa,
                        gm.TypGminy as gm_Typ,
                        gm.KodGus as gm_KodGUS,
                        pw.Nazwa as gm_Powiat
                        FROM [ModelDanychContainer].[Gminy] gm
                        LEFT JOIN [ModelDanychContainer].[Powiaty] pw ON gm.Powiat_Id = pw.Id
                    WHERE gm.Id = @id", 
                    new[] { new SqlParameter("@id", gm_id) }, 10))
                {
                    // Only exactly one row is a success; a missing id gives false with a null
                    // gmina.
                    if (dt.Rows.Count == 1)
                    {
                        gmina = GminaNX.EncjaZRow(dt.Rows[0], base.BazaERP);
                        err = "";

                        return true;
                    }
                    else
                    {
                        gmina = null;
                        err = "PobierzGmine(" + gm_id.NaString() + "): dt.Rows.Count != 1";

                        return false;
                    }
                }
            }
            catch(Exception e)
            {
                err = "PobierzGmine(" + gm_id.NaString() + "): " + e.Message;
                gmina = null;

                return false;
            }
        }

        /// <summary>
        /// Metoda odpowiedzialna za uzyskanie zestawu encji typu <see cref="IGminaERP"/>, które możliwe są do przechowania w programie Nexo.
        /// </summary>
        /// <param name="gminy">Parametr zwraca zestaw gmin, które system ECP ma przechować.</param>
        /// <param name="err">Parametr może zawierać informacje o błędach mogących zajść w czasie wykonywania tej metody.</param>
        /// <returns>Zwraca wartość logiczną: prawda - jeżeli operacja wykona się poprawnie, fałsz - jeżeli zajdzie jakikolwiek błąd.</returns>
        public bool PobierzGminy(out IGminaERP[] gminy, out string err) {
            try
            {
                // No ORDER BY applies, so the array order is whatever the database returns.
                using (DataTable dt = base.BazaSQL.Zapytanie(@"
                    SELECT
                        gm.Id as gm_Id,
                        gm.Nazwa as gm_Nazwa,
                        gm.TypGminy as gm_Typ,
                        gm.KodGus as gm_KodGUS,
                        pw.Nazwa as gm_Powiat
                        FROM [ModelDanychContainer].[Gminy] gm
                        LEFT JOIN [ModelDanychContainer].[Powiaty] pw ON gm.Powiat_Id = pw.Id
                    /*ORDER BY gm.Nazwa ASC*/", null, 10))
                {
                    // An empty result is a success with an empty array; only a null table is a
                    // failure.
                    if (dt != null)
                    {
                        List<IGminaERP> l = new List<IGminaERP>();
                        foreach(DataRow dr in dt.Rows)
                        {
                            // Each row is mapped with the same column aliases the single-item
                            // lookup uses, so both paths produce the same entity shape.
                            l.Add(GminaNX.EncjaZRow(dr, base.BazaERP));
                        }
                        gminy = l.ToArray();
                        err = "";

                        return true;
                    }
                    else
                    {
                        gminy = null;
                        err = "PobierzGminy(): dt == null";

                        return false;
                    }
                }
            }
            catch(Exception e)
            {
                err  = "PobierzGminy(): " + e.Message;
                gminy = null;

                return false;
            }
        }
    }
}
