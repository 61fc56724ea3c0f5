/*
 * Reads time-attendance entries from the ecp__Zapis table and turns each row into an entity
 * through EcpZapisGT.EncjaZRow, passing BazaERP along with the row. There are three lookups: one
 * entry by id, every entry, and every entry of one employee. All three select the same twelve
 * columns, so EncjaZRow always gets rows of the same shape. Each method returns a bool, gives its
 * result and an error text through out parameters, and catches every exception so that a failure
 * comes back as false with the result set to null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using soldeRio.Encje;
using adWspolne;

namespace soldeRio.Managery
{
    /// <summary>
    /// Obsługa rekordów przechowujących zapisy ewidencji czasu pracy
    /// </summary>
    [ComVisible(false)]
    public class EcpZapisyGTMgr : MgrBazowy<EcpZapisGT, IEcpZapisERP>, IEcpZapisyMgr
    {
        /// <summary>
        /// The constructor only passes erp on to MgrBazowy; the BazaSQL and BazaERP members used by
        /// the queries are inherited from it.
        /// </summary>
        public EcpZapisyGTMgr(IBazaERP erp)
            : base(erp)
        {
        }


        #region IEcpZapisyMgr Members

        /// <summary>
        /// Reads one time-attendance entry by id together with its correction columns; exactly one
        /// row is required for success.
        /// </summary>
        public bool PobierzEcpZapis(out IEcpZapisERP zapis, out string err, int za_id)
        {
            // Any exception in the try ends up in the catch below, including reading Rows on a
            // null table or a row that EncjaZRow cannot convert.
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT ecp_Id
                          ,ecp_IdPrac
                          ,ecp_Data
                          ,ecp_DataDo
                          ,ecp_RodzajZapisu
                          ,ecp_Korekta
                          ,ecp_PrzedKorekta
                          ,ecp_KorektaKiedy
                          ,ecp_KorektaKto
                          ,ecp_KorektaRozliczWyplata
                          ,ecp_KorektaIdRozliczajacejWyplaty
                          ,ecp_KorektaPrzedRodzajZapisu
                    FROM ecp__Zapis
                    WHERE ecp_Id = @id",
                    new System.Data.SqlClient.SqlParameter[] { 
                        new SqlParameter("@id", za_id)
                    },
                    10))
                {
                    // Zero or duplicate rows both give false with the same text, so the message
                    // does not tell which case happened.
                    if (dt.Rows.Count == 1)
                    {
                        // On success err is an empty string, not null, so it can be checked either
                        // by its content or through the return value.
                        zapis = EcpZapisGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return (true);
                    }
                    else
                    {
                        zapis = null;
                        err = "PobierzEcpZapis(" + za_id.NaString() + "): dt.Rows.Count != 1";
                        return (false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Out parameters must be assigned on every path, so the catch sets both of them
                // before returning false.
                err = "PobierzEcpZapis(" + za_id.NaString() + "): " + ex.Message;
                zapis = null;
                return (false);
            }
        }


        /// <summary>
        /// Returns all entries ordered by id; no rows gives true and an empty array.
        /// </summary>
        public bool PobierzEcpZapisy(out IEcpZapisERP[] zapisy, out string err)
        {
            try
            {
                // With ORDER BY ecp_Id ASC the array comes back in ascending id order; for
                // example, stored ids 5, 2, 9 are returned as 2, 5, 9.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT ecp_Id
                          ,ecp_IdPrac
                          ,ecp_Data
                          ,ecp_DataDo
                          ,ecp_RodzajZapisu
                          ,ecp_Korekta
                          ,ecp_PrzedKorekta
                          ,ecp_KorektaKiedy
                          ,ecp_KorektaKto
                          ,ecp_KorektaRozliczWyplata
                          ,ecp_KorektaIdRozliczajacejWyplaty
                          ,ecp_KorektaPrzedRodzajZapisu
                    FROM ecp__Zapis
                    ORDER BY ecp_Id ASC",
                    null,
                    10))
                {
                    if (dt != null)
                    {
                        // Rows are converted one at a time in table order. If EncjaZRow throws on
                        // any row, the partly filled list is dropped and the catch returns null
                        // instead.
                        List<IEcpZapisERP> lista = new List<IEcpZapisERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            lista.Add(EcpZapisGT.EncjaZRow(row, this.BazaERP));
                        }
                        // ToArray copies the list into a new array that belongs to the caller.
                        zapisy = lista.ToArray();
                        err = "";
                        return (true);
                    }
                    else
                    {
                        zapisy = null;
                        err = "PobierzEcpZapisy(): dt == null";
                        return (false);
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzEcpZapisy(): " + ex.Message;
                zapisy = null;
                return (false);
            }
        }


        /// <summary>
        /// The pracownik argument must not be null, since its Id is read before the try can report
        /// the failure as text.
        /// </summary>
        public bool PobierzEcpZapisy(out IEcpZapisERP[] zapisy, out string err, IPracownikERP pracownik)
        {
            try
            {
                // If pracownik is null, reading pracownik.Id throws inside this try. The catch
                // never reads pracownik, so the method returns false with the exception message.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT ecp_Id
                          ,ecp_IdPrac
                          ,ecp_Data
                          ,ecp_DataDo
                          ,ecp_RodzajZapisu
                          ,ecp_Korekta
                          ,ecp_PrzedKorekta
                          ,ecp_KorektaKiedy
                          ,ecp_KorektaKto
                          ,ecp_KorektaRozliczWyplata
                          ,ecp_KorektaIdRozliczajacejWyplaty
                          ,ecp_KorektaPrzedRodzajZapisu
                    FROM ecp__Zapis
                    WHERE ecp_IdPrac = @id",
                    new System.Data.SqlClient.SqlParameter[] { 
                        new SqlParameter("@id", pracownik.Id)
                    },
                    10))
                {
                    // No ORDER BY here, so row order is whatever the database returns.
                    if (dt != null)
                    {
                        List<IEcpZapisERP> lista = new List<IEcpZapisERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            // Each entity is built from its own row, and BazaERP is passed along
                            // with it just as in the other two lookups.
                            IEcpZapisERP z = EcpZapisGT.EncjaZRow(row, this.BazaERP);
                            // The employee passed in is attached to every entry read for them.
                            z.Pracownik = pracownik;
                            lista.Add(z);
                        }
                        zapisy = lista.ToArray();
                        err = "";
                        return (true);
                    }
                    else
                    {
                        zapisy = null;
                        err = "PobierzEcpZapisy(): dt == null";
                        // The error text carries no employee id, unlike the single-record methods.
                        return (false);
                    }
                }
            }
            catch (Exception ex)
            {
                // The catch text also leaves out the employee id, so failures for different
                // employees produce the same message.
                err = "PobierzEcpZapisy(): " + ex.Message;
                zapisy = null;
                return (false);
            }
        }

        #endregion
    }
}
