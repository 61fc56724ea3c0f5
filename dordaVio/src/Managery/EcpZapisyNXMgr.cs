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
    /// Zawiera zestaw metod do zarządzania encjami <see cref="EcpZapisNX"/> w ramach programu Nexo.
    /// Jeżeli encja jest używane w programie Nexo, metody znajdujące się w tej klasie powinny być jedyną drogą uzyskiwania odwołań i operowania obiektami tej encji.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class EcpZapisyNXMgr : MgrBazowy<EcpZapisNX, IEcpZapisERP>, IEcpZapisyMgr
    {
        /// <summary>
        /// Konstruktor menadżera zapisów ECP, przyjmuje jako parametr interfejs do sterownika bazydanowego dla bazy Nexo.
        /// </summary>
        public EcpZapisyNXMgr(IBazaERP erp) : base(erp)
        {}

        #region IEcpZapisyMgr Members

        /// <summary>
        /// Metoda odpowiedzialna za uzyskanie jednej encji, która możliwa jest do przechowania w programie Nexo.
        /// </summary>
        /// <param name="zapis">Parametr zwraca jeden typ zapisu, którą system ECP ma przechować.</param>
        /// <param name="err">Parametr wyjściowy, może zawierać informacje o błędach mogących zajść w czasie wykonywania tej metody.</param>
        /// <param name="za_id">Parametr identyfikuje pojedynczy zapis ECP z bazy danych.</param>
        /// <returns>Zwraca wartość logiczną: prawda - jeżeli operacja wykona się poprawnie, fałsz - jeżeli zajdzie jakikolwiek błąd.</returns>
        public bool PobierzEcpZapis(out IEcpZapisERP zapis, out string err, Int32 za_id)
        {
            // This lookup runs no query: it always sets the record to null and returns false,
            // whatever the id.
            zapis = null;
            // The message imitates a row-count failure, so its text alone does not show that no
            // query ran.
            err   = "PobierzEcpZapis(" + za_id.NaString() + "): dt.Rows.Count != 1";
            return false;
        }

        /// <summary>
        /// Metoda odpowiedzialna za uzyskanie zestawu encji typu <see cref="IEcpZapisERP"/>, które możliwe są do przechowania w programie Nexo.
        /// </summary>
        /// <param name="zapisy">Parametr zwraca zestaw zapisów ECP, które system ECP ma przechować.</param>
        /// <param name="err">Parametr może zawierać informacje o błędach mogących zajść w czasie wykonywania tej metody.</param>
        /// <returns>Zwraca wartość logiczną: prawda - jeżeli operacja wykona się poprawnie, fałsz - jeżeli zajdzie jakikolwiek błąd.</returns>
        public bool PobierzEcpZapisy(out IEcpZapisERP[] zapisy, out string err)
        {
            // No query runs; the output array is null rather than empty, so callers must test the
            // return value before using it.
            zapisy = null;
            err    = "PobierzEcpZapisy(): dt == null";
            return false;
        }
        #endregion
        #region IEcpZapisyMgr.ZapisyPracownikaECP Members

        /// <summary>
        /// Metoda uzyskuje wszystkie encję typu <see cref="IEcpZapisERP"/>, które możliwe są do przechowania w programie Nexo, powiązane z wybranym pracownikiem.
        /// </summary>
        /// <param name="zapisy">Parametr zwraca zestaw zapisów ECP, które system ECP ma przechować.</param>
        /// <param name="err">Parametr może zawierać informacje o błędach mogących zajść w czasie wykonywania tej metody.</param>
        /// <param name="pracownik">Parametr wejściowy dla metody, określa pracownika, którego encje typu <see cref="EcpZapisNX"/> są potrzebne.</param>
        /// <returns>Zwraca wartość logiczną: prawda - jeżeli operacja wykona się poprawnie, fałsz - jeżeli zajdzie jakikolwiek błąd.</returns>
        public bool PobierzEcpZapisy(out IEcpZapisERP[] zapisy, out string err, IPracownikERP pracownik)
        {
            // Always fails for any employee, and the pracownik argument is never read, so a null
            // argument does not throw.
            zapisy = null;
            // The text is the same as the parameterless overload's, so the message does not show
            // which overload failed.
            err    = "PobierzEcpZapisy(): dt == null";
            return false;
        }

        #endregion
    }
}
