/*
 * Reads transaction records from tr__Transakcja and maps each row to an entity through
 * TransakcjaGT.EncjaZRow. One overload fetches a single transaction by id with a parameterised
 * query. The other fetches all transactions, oldest first. Both report through a bool result, an
 * out value and an out error text, and turn exceptions into false.
 */
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using adWspolne;
using soldeRio.Encje;
using System.Collections.Generic;

namespace soldeRio.Managery
{
    [System.Runtime.InteropServices.ComVisible(false)]
    /// <summary>
    /// Manager dla transakcji w subiekcie
    /// </summary>
    public class TransakcjeGTMgr : MgrBazowy<TransakcjaGT, ITransakcjaERP>, ITransakcjeMgr
    {
        public TransakcjeGTMgr(IBazaERP erp) : base(erp) { }

        /// <summary>
        /// Returns true only when the id matches exactly one row; no match gives false with a
        /// row-count message.
        /// </summary>
        public bool PobierzTransakcje(out ITransakcjaERP transakcja, out string err, int tr_id)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT tr_Id
                      ,tr_Nazwa
                      ,tr_Etap
                      ,tr_DataUtworzenia
                      ,tr_PlanowanaDataZamkniecia
                      ,tr_Klient
                      ,tr_MaObsluzyc
                      ,tr_Oferta
                      ,tr_Scenariusz
                      ,tr_StatusOpis
                    FROM tr__Transakcja
                    WHERE tr_Id = @id", new SqlParameter[] { new SqlParameter("@id", tr_id)}))
                {
                    // An exception thrown while reading dt is caught below and its message goes
                    // into err.
                    if (dt.Rows.Count == 1)
                    {
                        transakcja = TransakcjaGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    transakcja = null;
                    err = $"PobierzTransakcje({tr_id.NaString()}): dt.Rows.Count != 1";
                    return false;

                }
            }
            catch (Exception ex)
            {
                err = $"PobierzTransakcje({tr_id.NaString()}): {ex.Message}";
                transakcja = null;
                return false;
            }
        }
        /// <summary>
        /// Returns all transactions ordered by tr_DataUtworzenia ascending. An empty table still
        /// gives true with an empty array.
        /// </summary>
        public bool PobierzTransakcje(out ITransakcjaERP[] transakcje, out string err)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie( 
                   @"
                    SELECT tr_Id
                      ,tr_Nazwa
                      ,tr_Etap
                      ,tr_DataUtworzenia
                      ,tr_PlanowanaDataZamkniecia
                      ,tr_Klient
                      ,tr_MaObsluzyc
                      ,tr_Oferta
                      ,tr_Scenariusz
                      ,tr_StatusOpis
                    FROM tr__Transakcja
                    ORDER BY tr_DataUtworzenia ASC"))
                {
                    if (dt != null)
                    {
                        var listaTransakcji = new List<ITransakcjaERP>();
                        foreach(DataRow row in dt.Rows)
                        {
                            // Rows are mapped one by one, so the array keeps the creation-date
                            // order of the query.
                            listaTransakcji.Add(TransakcjaGT.EncjaZRow(row, BazaERP));
                        }
                        transakcje = listaTransakcji.ToArray();
                        err = "";
                        return true;
                    }
                    transakcje = null;
                    err = $"PobierzTransakcje(): dt == null";
                    return false;

                }
            }
            catch (Exception ex)
            {
                err = $"PobierzTransakcje(): {ex.Message}";
                transakcje = null;
                return false;
            }
        }
    }
}
