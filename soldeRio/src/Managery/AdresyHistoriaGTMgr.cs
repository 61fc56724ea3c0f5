/*
 * Reads historical versions of addresses from adr_Historia and maps each row to an AdresHistoriaGT
 * through EncjaZRow. Records can be fetched singly by adrh_Id, all at once, as all versions of one
 * address by adrh_IdAdresu, or by a list of adrh_Id values. The list lookup cuts the ids into
 * parts with Pagination(10000), builds one IN query per part in PobierzAdresyHistoriaPart, and
 * joins the results in part order. Each method returns true with data and an empty err, or false
 * with a null result and an err naming the method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;

using soldeRio.Encje;

using adWspolne;

namespace soldeRio.Managery
{
    public class AdresyHistoriaGTMgr : MgrBazowy<AdresHistoriaGT, IAdresHistoriaERP>, IAdresyHistoriaMgr
    {

        public AdresyHistoriaGTMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// adr_id is matched against adrh_Id, the history record's own key, not adrh_IdAdresu.
        /// Exactly one row is required; any other count gives false with the id in err.
        /// </summary>
        public bool PobierzAdresHistoria(out IAdresHistoriaERP adresH, out string err, int adr_id)
        {
            const string zapytanie =
                @"
                    SELECT adrh_Id
                          ,adrh_IdAdresu
                          ,adrh_Nazwa
                          ,adrh_NazwaPelna
                          ,adrh_Telefon
                          ,adrh_Faks
                          ,adrh_Ulica
                          ,adrh_NrDomu
                          ,adrh_NrLokalu
                          ,adrh_Adres
                          ,adrh_Kod
                          ,adrh_Miejscowosc
                          ,adrh_IdWojewodztwo
                          ,adrh_IdPanstwo
                          ,adrh_NIP
                          ,adrh_Poczta
                          ,adrh_Gmina
                          ,adrh_Powiat
                          ,adrh_Skrytka
                          ,adrh_Symbol
                          ,adrh_IdGminy
                          ,adrh_IdWersja
                          ,adrh_IdZmienil
                          ,adrh_DataZmiany
                    FROM adr_Historia
                    WHERE adrh_Id = @id";
            try
            {
                SqlParameter[] param = {
                           new SqlParameter("@id", adr_id)
                        };
                using (var dt = BazaSQL.Zapytanie(zapytanie, param))
                    if (dt.Rows.Count == 1)
                    {
                        adresH = AdresHistoriaGT.EncjaZRow(dt.Rows[0], BazaERP);

                        err = "";
                        return true;
                    }
                adresH = null;
                err = "PobierzAdresHistoria(" + adr_id.NaString() + "): dt.Rows.Count != 1";
                return false;
            }
            catch (Exception ex)
            {
                // The caught message is prefixed with the method name and the id, so the caller
                // sees which lookup raised it.
                err = "PobierzAdresHistoria(" + adr_id.NaString() + "): " + ex.Message;
                adresH = null;
                return false;
            }
        }


		/// <summary>
		/// Loads the whole history table with a timeout of 10. With the ORDER BY commented out, the
		/// row order is up to the server.
		/// </summary>
		public bool PobierzAdresyHistoria(out IAdresHistoriaERP[] adresyH, out string err)
        {
            const string zapytanie =
                @"
                    SELECT adrh_Id
                          ,adrh_IdAdresu
                          ,adrh_Nazwa
                          ,adrh_NazwaPelna
                          ,adrh_Telefon
                          ,adrh_Faks
                          ,adrh_Ulica
                          ,adrh_NrDomu
                          ,adrh_NrLokalu
                          ,adrh_Adres
                          ,adrh_Kod
                          ,adrh_Miejscowosc
                          ,adrh_IdWojewodztwo
                          ,adrh_IdPanstwo
                          ,adrh_NIP
                          ,adrh_Poczta
                          ,adrh_Gmina
                          ,adrh_Powiat
                          ,adrh_Skrytka
                          ,adrh_Symbol
                          ,adrh_IdGminy
                          ,adrh_IdWersja
                          ,adrh_IdZmienil
                          ,adrh_DataZmiany
                    FROM adr_Historia
                    /*ORDER BY adrh_NazwaPelna ASC*/";
            try
            {
                using (var dt = BazaSQL.Zapytanie(zapytanie, timeout:10))
                    if (dt != null)
                    {
                        var tmp = new List<IAdresHistoriaERP>();
                        // Rows are mapped in the order the table returns them; nothing here sorts
                        // or removes duplicates.
                        foreach (DataRow row in dt.Rows)
                            tmp.Add(AdresHistoriaGT.EncjaZRow(row, BazaERP));

                        adresyH = tmp.ToArray();
                        err = "";
                        return true;
                    }
                // Only a null table fails; an empty table gives true with an empty array.
                adresyH = null;
                err = "PobierzAdresyHistoria(): dt == null";
                return false;
            }
            catch (Exception ex)
            {
                err = "PobierzAdresyHistoria(): " + ex.Message;
                adresyH = null;
                return false;
            }
        }


        /// <summary>
        /// Returns every history row of one address, matched on adrh_IdAdresu. An address with no
        /// history gives true and an empty array, not false.
        /// </summary>
        public bool PobierzAdresyHistoria(out IAdresHistoriaERP[] adresyH, out string err, int IdAdresu)
        {
            const string zapytanie =
                @"
                    SELECT adrh_Id
                          ,adrh_IdAdresu
                          ,adrh_Nazwa
                          ,adrh_NazwaPelna
                          ,adrh_Telefon
                          ,adrh_Faks
                          ,adrh_Ulica
                          ,adrh_NrDomu
                          ,adrh_NrLokalu
                          ,adrh_Adres
                          ,adrh_Kod
                          ,adrh_Miejscowosc
                          ,adrh_IdWojewodztwo
                          ,adrh_IdPanstwo
                          ,adrh_NIP
                          ,adrh_Poczta
                          ,adrh_Gmina
                          ,adrh_Powiat
                          ,adrh_Skrytka
                          ,adrh_Symbol
                          ,adrh_IdGminy
                          ,adrh_IdWersja
                          ,adrh_IdZmienil
                          ,adrh_DataZmiany
                    FROM adr_Historia
                    WHERE adrh_IdAdresu = @adrh_IdAdresu
                    /*ORDER BY adrh_NazwaPelna ASC*/";
            try
            {
                SqlParameter[] param = {
                           new SqlParameter("@adrh_IdAdresu", IdAdresu),
                        };
                using (var dt = BazaSQL.Zapytanie(zapytanie, param, 5))
                    if (dt != null)
                    {
                        var tmp = new List<IAdresHistoriaERP>();
                        foreach (DataRow row in dt.Rows)
                            tmp.Add(AdresHistoriaGT.EncjaZRow(row, BazaERP));

                        adresyH = tmp.ToArray();
                        err = "";
                        return true;
                    }
                adresyH = null;
                err = "PobierzAdresyHistoria(): dt == null";
                return false;
            }
            catch (Exception ex)
            {
                err = "PobierzAdresyHistoria(): " + ex.Message;
                adresyH = null;
                return false;
            }
        }

        /// <summary>
        /// Unlike the other overloads, this one takes ids before err. A null or empty array returns
        /// true at once, with an empty array and no query.
        /// </summary>
        public bool PobierzAdresyHistoria(out IAdresHistoriaERP[] adresyH, int[] ids, out string err)
        {
            if (ids == null || ids.Count() == 0)
            {
                err = "";
                adresyH = new IAdresHistoriaERP[0];
                return true;
            }

            // err must be assigned before the loop to satisfy the out rule in case no part is
            // produced; each part call overwrites it.
            err = "";
            var tmp = new List<IAdresHistoriaERP>();
            // Runs one query per part. The first part that fails discards the rows already
            // gathered and returns false with that part's err.
            foreach (var part in ids.Pagination(10000))
            {
                IAdresHistoriaERP[] adrsTmp;
                if (!PobierzAdresyHistoriaPart(out adrsTmp, part, out err))
                {
                    adresyH = null;
                    return false;
                }
                // Results keep part order, so the output follows the order in which Pagination
                // hands out parts, not the order of ids inside each IN query.
                tmp.AddRange(adrsTmp);
            }
            adresyH = tmp.ToArray();
            return true;
        }

        /// <summary>
        /// Builds the IN list inline from the distinct ids, since a list cannot be passed as one
        /// SqlParameter. Example: ids {5, 5, 8} give IN (5,8), so a repeated id yields its row only
        /// once.
        /// </summary>
        private bool PobierzAdresyHistoriaPart(out IAdresHistoriaERP[] adresyH, int[] ids, out string err)
        {
            // An empty part would produce 'IN ()', which SQL Server rejects, so it returns an
            // empty array first.
            if (ids.Count() == 0)
            {
                adresyH = new AdresHistoriaGT[0];
                err = "";
                return true;
            }

            string zapytanie =
                @"
                    SELECT adrh_Id
                          ,adrh_IdAdresu
                          ,adrh_Nazwa
                          ,adrh_NazwaPelna
                          ,adrh_Telefon
                          ,adrh_Faks
                          ,adrh_Ulica
                          ,adrh_NrDomu
                          ,adrh_NrLokalu
                          ,adrh_Adres
                          ,adrh_Kod
                          ,adrh_Miejscowosc
                          ,adrh_IdWojewodztwo
                          ,adrh_IdPanstwo
                          ,adrh_NIP
                          ,adrh_Poczta
                          ,adrh_Gmina
                          ,adrh_Powiat
                          ,adrh_Skrytka
                          ,adrh_Symbol
                          ,adrh_IdGminy
                          ,adrh_IdWersja
                          ,adrh_IdZmienil
                          ,adrh_DataZmiany
                    FROM adr_Historia
                    WHERE adrh_Id IN (" + string.Join(",", ids.Distinct().Select(i => i.ToString()).ToArray()) + @")
                    /*ORDER BY adrh_NazwaPelna ASC*/";
            try
            {
                // No parameter array is passed, since every value is already inside the query
                // text.
                using (var dt = BazaSQL.Zapytanie(zapytanie, timeout:10))
                    if (dt != null)
                    {
                        var tmp = new List<IAdresHistoriaERP>();
                        foreach (DataRow row in dt.Rows)
                            tmp.Add(AdresHistoriaGT.EncjaZRow(row, BazaERP));

                        adresyH = tmp.ToArray();
                        err = "";
                        return true;
                    }
                // err names PobierzAdresyHistoria, the public method, rather than this helper, so
                // the message matches the other overloads.
                adresyH = null;
                err = "PobierzAdresyHistoria(): dt == null";
                return false;
            }
            catch (Exception ex)
            {
                // Exceptions, for example a query error, end here; the paging caller then stops
                // and passes this err on.
                err = "PobierzAdresyHistoria(): " + ex.Message;
                adresyH = null;
                return false;
            }
        }
    }
}
