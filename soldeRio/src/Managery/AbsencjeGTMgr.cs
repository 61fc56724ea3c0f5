/*
 * Reads absence records from the ecp_Absencja table in three ways: one record by its id, every
 * record ordered by id, or every record that belongs to one ECP entry. Each overload runs the same
 * sixteen-column SELECT through BazaSQL.Zapytanie and turns each row into an entity with
 * AbsencjaGT.EncjaZRow, passing the shared BazaERP. Failures are reported through a false return
 * and an out error message, and exceptions are caught rather than passed to the caller.
 */
using tordeTo.Encje;
using tordeTo.Managery;
using soldeRio.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Linq;

namespace soldeRio.Managery
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class AbsencjeGTMgr : MgrBazowy<AbsencjaGT, IAbsencjaERP>, IAbsencjeMgr
    {
        public AbsencjeGTMgr(tordeTo.IBazaERP erp) : base(erp) { }

        #region IAbsencjeMgr

        /// <summary>
        /// Succeeds only when exactly one row matches. Zero rows (an unknown id) or more than one
        /// row give false, a null absencja and a message that names the id.
        /// </summary>
        public bool PobierzAbsencje(out IAbsencjaERP absencja, out string err, int ab_id)
        {
            try
            {
                // The id goes in as a SQL parameter rather than being pasted into the text. The
                // column list is repeated in all three overloads, so keep them in step when a
                // column is added.
                using (var dt = BazaSQL.Zapytanie(@"
                    SELECT ecpa_Id
                          ,ecpa_IdZapis
                          ,ecpa_Rodzaj
                          ,ecpa_KodPrzerwy
                          ,ecpa_KodChoroby
                          ,ecpa_NrZwolnienia
                          ,ecpa_NrChoroby
                          ,ecpa_Procent
                          ,ecpa_Wypadek
                          ,ecpa_UrlopNaZadanie
                          ,ecpa_MiesSkladStale
                          ,ecpa_MiesSkladZmienne
                          ,ecpa_OpisAbsencji
                          ,ecpa_WspolczynnikWaloryzacji
                          ,ecpa_Pierwotnie3xx
                          ,ecpa_PodstawaUrlWych
                    FROM ecp_Absencja
                    WHERE ecpa_Id = @id",
                    new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", ab_id) }))
                {
                    // If the query returned a null table, reading Rows throws, and the catch below
                    // turns that into false with the exception text.
                    if (dt.Rows.Count == 1)
                    {
                        absencja = AbsencjaGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    absencja = null;
                    err = "PobierzAbsencje(" + ab_id.NaString() + "): dt.Rows.Count != 1";
                    return false;
                }
            }
            catch (Exception _ex)
            {
                err = "PobierzAbsencje(" + ab_id.NaString() + "): " + _ex.Message;
                absencja = null;
                return false;
            }
        }

        /// <summary>
        /// Loads the whole table in ascending ecpa_Id order, so the array index follows the ids. An
        /// empty table gives an empty array and true, not false.
        /// </summary>
        public bool PobierzAbsencje(out IAbsencjaERP[] absencje, out string err)
        {
            try
            {
                using (var dt = BazaSQL.Zapytanie(@"
                    SELECT ecpa_Id
                          ,ecpa_IdZapis
                          ,ecpa_Rodzaj
                          ,ecpa_KodPrzerwy
                          ,ecpa_KodChoroby
                          ,ecpa_NrZwolnienia
                          ,ecpa_NrChoroby
                          ,ecpa_Procent
                          ,ecpa_Wypadek
                          ,ecpa_UrlopNaZadanie
                          ,ecpa_MiesSkladStale
                          ,ecpa_MiesSkladZmienne
                          ,ecpa_OpisAbsencji
                          ,ecpa_WspolczynnikWaloryzacji
                          ,ecpa_Pierwotnie3xx
                          ,ecpa_PodstawaUrlWych
                    FROM ecp_Absencja
                    ORDER BY ecpa_Id ASC"))
                {
                    // Only a null table counts as failure here; zero rows is a valid result.
                    if (dt != null)
                    {
                        var lista = new List<IAbsencjaERP>();
                        foreach (System.Data.DataRow row in dt.Rows)
                        {
                            lista.Add(AbsencjaGT.EncjaZRow(row, BazaERP));
                        }
                        absencje = lista.ToArray();
                        err = "";
                        return true;
                    }
                    absencje = null;
                    err = "PobierzAbsencje(): dt == null";
                    return false;
                }
            }
            catch (Exception _ex)
            {
                err = "PobierzAbsencje(): " + _ex.Message;
                absencje = null;
                return false;
            }
        }

        /// <summary>
        /// Reading zapis.Id happens inside the try, so a null zapis ends in the catch and returns
        /// false. No ORDER BY is given, so row order is whatever the database returns.
        /// </summary>
        public bool PobierzAbsencje(out IAbsencjaERP[] absencje, out string err, IEcpZapisERP zapis)
        {
            try
            {
                using (var dt = BazaSQL.Zapytanie(@"
                    SELECT ecpa_Id
                          ,ecpa_IdZapis
                          ,ecpa_Rodzaj
                          ,ecpa_KodPrzerwy
                          ,ecpa_KodChoroby
                          ,ecpa_NrZwolnienia
                          ,ecpa_NrChoroby
                          ,ecpa_Procent
                          ,ecpa_Wypadek
                          ,ecpa_UrlopNaZadanie
                          ,ecpa_MiesSkladStale
                          ,ecpa_MiesSkladZmienne
                          ,ecpa_OpisAbsencji
                          ,ecpa_WspolczynnikWaloryzacji
                          ,ecpa_Pierwotnie3xx
                          ,ecpa_PodstawaUrlWych
                    FROM ecp_Absencja
                    WHERE ecpa_IdZapis = @id",
                    new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", zapis.Id) }))
                {
                    if (dt != null)
                    {
                        var lista = new List<IAbsencjaERP>();
                        foreach (System.Data.DataRow row in dt.Rows)
                        {
                            IAbsencjaERP ab = AbsencjaGT.EncjaZRow(row, BazaERP);
                            // Each absence is pointed back at the caller's zapis object, so the
                            // caller can navigate from absence to entry without another lookup.
                            ab.EcpZapis = zapis;
                            lista.Add(ab);
                        }
                        absencje = lista.ToArray();
                        err = "";
                        return true;
                    }
                    absencje = null;
                    // The error text is the same as in the parameterless overload, so the message
                    // alone does not tell which overload failed.
                    err = "PobierzAbsencje(): dt == null";
                    return false;
                }
            }
            catch (Exception _ex)
            {
                err = "PobierzAbsencje(): " + _ex.Message;
                absencje = null;
                return false;
            }
        }

        #endregion IAbsencjeMgr
    }
}
