using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace dordaVio.Managery
{
    /// <summary>
    /// Zawiera zestaw metod do zarządzania encjami <see cref="EtapNX"/> w ramach programu Nexo.
    /// Jeżeli encja jest używane w programie Nexo, metody znajdujące się w tej klasie powinny być jedyną drogą uzyskiwania odwołań i operowania obiektami tej encji.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class EtapyNXMgr : MgrBazowy<EtapNX, IEtapERP>, IEtapyMgr
    {
        /// <summary>
        /// Konstruktor menadżera etapów, przyjmuje jako parametr interfejs do sterownika bazydanowego dla bazy Nexo.
        /// </summary>
        public EtapyNXMgr(IBazaERP erp) : base(erp)
        {}

        /// <summary>
        /// Metoda odpowiedzialna za uzyskanie jednej encji, która możliwa jest do przechowania w programie Nexo.
        /// </summary>
        /// <param name="etap">Parametr zwraca jeden typ etapu, który system ECP ma przechować.</param>
        /// <param name="err">Parametr wyjściowy, może zawierać informacje o błędach mogących zajść w czasie wykonywania tej metody.</param>
        /// <param name="et_id">Parametr identyfikuje pojedynczy etap z bazy danych.</param>
        /// <returns>Zwraca wartość logiczną: prawda - jeżeli operacja wykona się poprawnie, fałsz - jeżeli zajdzie jakikolwiek błąd.</returns>
        public bool PobierzEtap(out IEtapERP etap, out string err, Int32 et_id)
        {
            // Every failure, including a database exception, is turned into a false result with a
            // message, so callers never see an exception from here.
            try
            {
                // The trd_ aliases are the column names EtapNX.EncjaZRow is given; renaming them
                // in the SQL means changing that mapping too. The last argument, 10, is passed on
                // every query in these managers.
                using (DataTable dt = base.BazaSQL.Zapytanie(@"
                    SELECT 
                        Id as trd_Id, 
                        Nazwa as trd_Nazwa
                        FROM [ModelDanychContainer].[EtapyScenariuszaObslugiKlienta]
                    WHERE Id = @id", 
                    new[] { new SqlParameter("@id", et_id) }, 10))
                {
                    // Zero rows (unknown id) and more than one row are both failures; only an
                    // exact single match yields an entity.
                    if (dt.Rows.Count == 1)
                    {
                        etap = EtapNX.EncjaZRow(dt.Rows[0], base.BazaERP);
                        err = "";

                        return true;
                    }
                    else
                    {
                        etap = null;
                        // The message names PobierzEtapy although this is the single-item method,
                        // so searching logs by method name needs both names.
                        err = "PobierzEtapy(" + et_id.NaString() + "): dt.Rows.Count != 1";

                        return false;
                    }
                }
            }
            catch(Exception e)
            {
                err = "PobierzEtapy(" + et_id.NaString() + "): " + e.Message;
                etap = null;

                return false;
            }
        }

        /// <summary>
        /// Metoda odpowiedzialna za uzyskanie zestawu encji typu <see cref="IEtapERP"/>, które możliwe są do przechowania w programie Nexo.
        /// </summary>
        /// <param name="etapy">Parametr zwraca zestaw etapów, które system ECP ma przechować.</param>
        /// <param name="err">Parametr może zawierać informacje o błędach mogących zajść w czasie wykonywania tej metody.</param>
        /// <returns>Zwraca wartość logiczną: prawda - jeżeli operacja wykona się poprawnie, fałsz - jeżeli zajdzie jakikolwiek błąd.</returns>
        public bool PobierzEtapy(out IEtapERP[] etapy, out string err)
        {
            try
            {
                // No ORDER BY applies, so the array order is whatever the database returns and may
                // differ between calls.
                using (DataTable dt = base.BazaSQL.Zapytanie(@"
                    SELECT 
                        Id as trd_Id, 
                        Nazwa as trd_Nazwa
                        FROM [ModelDanychContainer].[EtapyScenariuszaObslugiKlienta]
                    /*ORDER BY trd_Nazwa ASC*/", null, 10))
                {
                    // An empty table is a success with an empty array; only a null table counts as
                    // failure.
                    if (dt != null)
                    {
                        List<IEtapERP> l = new List<IEtapERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            l.Add(EtapNX.EncjaZRow(dr, base.BazaERP));
                        }
                        etapy = l.ToArray();
                        err = "";

                        return true;
                    }
                    else
                    {
                        etapy = null;
                        err = "PobierzEtapy(): dt == null";

                        return false;
                    }
                }
            }
            catch(Exception e)
            {
                err = "PobierzEtapy(): " + e.Message;
                etapy = null;

                return false;
            }
        }
    }
}
