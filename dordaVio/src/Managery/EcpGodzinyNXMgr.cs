using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using System;
using System.Data.SqlClient;
using adWspolne;
namespace dordaVio.Managery
{
    /// <summary>
    /// Zawiera zestaw metod do zarządzania encjami <see cref="EcpGodzinaNX"/> w ramach programu Nexo.
    /// Jeżeli encja jest używane w programie Nexo, metody znajdujące się w tej klasie powinny być jedyną drogą uzyskiwania odwołań i operowania obiektami tej encji.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class EcpGodzinyNXMgr : MgrBazowy<EcpGodzinaNX, IEcpGodzinaERP>, IEcpGodzinyMgr
    {
        
        /// <summary>
        /// Konstruktor menadżera godzin ECP, przyjmuje jako parametr interfejs do sterownika bazydanowego dla bazy Nexo.
        /// </summary>
        public EcpGodzinyNXMgr(IBazaERP erp) : base(erp)
        {}

        #region IEcpGodzinyMgr Members

        /// <summary>
        /// Metoda odpowiedzialna za uzyskanie jednej encji, która możliwa jest do przechowania w programie Nexo.
        /// </summary>
        /// <param name="godzina">Parametr zwraca jeden typ godziny, którą system ECP ma przechować.</param>
        /// <param name="err">Parametr wyjściowy, może zawierać informacje o błędach mogących zajść w czasie wykonywania tej metody.</param>
        /// <param name="ecg_id">Parametr identyfikuje pojedynczą godzinę ECP z bazy danych.</param>
        /// <returns>Zwraca wartość logiczną: prawda - jeżeli operacja wykona się poprawnie, fałsz - jeżeli zajdzie jakikolwiek błąd.</returns>
        public bool PobierzEcpGodzine(out IEcpGodzinaERP godzina, out string err, Int32 ecg_id)
        {
            // This lookup runs no query: it always sets the entity to null and returns false,
            // whatever the id.
            godzina = null;
            // The message reads like a row-count failure even though nothing was read, so callers
            // cannot tell this case from a real missing row by the text.
            err     = "PobierzEcpGodzine(" + ecg_id.NaString() + "): dt.Rows.Count != 1";
            return false;
        }

        /// <summary>
        /// Metoda odpowiedzialna za uzyskanie zestawu encji typu <see cref="IEcpGodzinaERP"/>, które możliwe są do przechowania w programie Nexo.
        /// </summary>
        /// <param name="godziny">Parametr zwraca zestaw godzin ECP, które system ECP ma przechować.</param>
        /// <param name="err">Parametr może zawierać informacje o błędach mogących zajść w czasie wykonywania tej metody.</param>
        /// <returns>Zwraca wartość logiczną: prawda - jeżeli operacja wykona się poprawnie, fałsz - jeżeli zajdzie jakikolwiek błąd.</returns>
        public bool PobierzEcpGodziny(out IEcpGodzinaERP[] godziny, out string err)
        {
            // There is no query here; the output array is null rather than empty, so callers must
            // check the return value before iterating.
            godziny = null;
            // The fixed text imitates a null table result, although no table is ever requested.
            err     = "PobierzEcpGodziny(): dt == null";
            return false;
        }
        #endregion
        #region IEcpGodzinyMgr.GodzinyZapisuECP Members

        /// <summary>
        /// Metoda uzyskuje wszystkie encję typu <see cref="IEcpGodzinaERP"/>, które możliwe są do przechowania w programie Nexo, powiązane z wybranym zapisem.
        /// </summary>
        /// <param name="godziny">Parametr zwraca zestaw godzin ECP, które system ECP ma przechować.</param>
        /// <param name="err">Parametr może zawierać informacje o błędach mogących zajść w czasie wykonywania tej metody.</param>
        /// <param name="zapis">Parametr wejściowy dla metody, określa zapis, którego encje typu <see cref="EcpGodzinaNX"/> są potrzebne.</param>
        /// <returns>Zwraca wartość logiczną: prawda - jeżeli operacja wykona się poprawnie, fałsz - jeżeli zajdzie jakikolwiek błąd.</returns>
        public bool PobierzEcpGodziny(out IEcpGodzinaERP[] godziny, out string err, IEcpZapisERP zapis)
        {
            // Always fails for any record; the array is null, not empty.
            godziny = null;
            // Reading zapis.Id here throws NullReferenceException when zapis is null, because
            // nothing guards this method with a try block.
            err     = "PobierzEcpGodziny(" + zapis.Id + "): dt == null";
            return false;
        }

        #endregion
    }
}
