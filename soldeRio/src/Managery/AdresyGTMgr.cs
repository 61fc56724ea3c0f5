/*
 * Reads address records from the adr__Ewid table and maps each row to an AdresGT through
 * EncjaZRow. The lookups cover one address by adr_Id, one by owner object id and address type, all
 * addresses, all addresses of one type, and the addresses of many owner ids of one type. The
 * many-ids lookup splits the id array with Pagination(10000) and runs PobierzAdresyPart for each
 * part, joining the results and stopping at the first part that fails. Every public method returns
 * true with data and an empty err, or false with a null result and an err that names the method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Concurrent;

using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;

using soldeRio.Encje;

using adWspolne;

namespace soldeRio.Managery
{
    public class AdresyGTMgr : MgrBazowy<AdresGT, IAdresERP>, IAdresyMgr
    {

        public AdresyGTMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Requires exactly one row for adr_Id. No match or duplicate rows give false, with the id
        /// in err.
        /// </summary>
        public bool PobierzAdres(out IAdresERP adres, out string err, int adr_id)
        {
            const string zapytanie =
                @"
                    SELECT adr_Id
                      ,adr_IdObiektu
                      ,adr_TypAdresu
                      ,adr_Nazwa
                      ,adr_NazwaPelna
                      ,adr_Telefon
                      ,adr_Faks
                      ,adr_Ulica
                      ,adr_NrDomu
                      ,adr_NrLokalu
                      ,adr_Adres
                      ,adr_Kod
                      ,adr_Miejscowosc
                      ,adr_IdWojewodztwo
                      ,adr_IdPanstwo
                      ,adr_NIP
                      ,adr_Poczta
                      ,adr_Gmina
                      ,adr_Powiat
                      ,adr_Skrytka
                      ,adr_Symbol
                      ,adr_IdGminy
                    FROM adr__Ewid
                    WHERE adr_Id = @id";
            try
            {
                SqlParameter[] param = {
                           new SqlParameter("@id", adr_id)
                        };
                using (var dt = BazaSQL.Zapytanie(zapytanie, param))
                    if (dt.Rows.Count == 1)
                    {
                        adres = AdresGT.EncjaZRow(dt.Rows[0], BazaERP);

                        err = "";
                        return true;
                    }
                // Reached when the row count is not one. err carries the id so the caller can
                // report which lookup failed.
                adres = null;
                err = "PobierzAdres(" + adr_id.NaString() + "): dt.Rows.Count != 1";
                return false;
            }
            catch (Exception ex)
            {
                err = "PobierzAdres(" + adr_id.NaString() + "): " + ex.Message;
                adres = null;
                return false;
            }
        }

        /// <summary>
        /// Looks up the address of a given owner and type. If the owner has no address of that
        /// type, or has several, the result is false with both values in err. A missing address and
        /// a query error therefore both come back as false and differ only in err.
        /// </summary>
        public bool PobierzAdres(out IAdresERP adres, out string err, int adr_IdObiektu, int adr_TypAdresu)
        {
            const string zapytanie =
                @"
                    SELECT adr_Id
                      ,adr_IdObiektu
                      ,adr_TypAdresu
                      ,adr_Nazwa
                      ,adr_NazwaPelna
                      ,adr_Telefon
                      ,adr_Faks
                      ,adr_Ulica
                      ,adr_NrDomu
                      ,adr_NrLokalu
                      ,adr_Adres
                      ,adr_Kod
                      ,adr_Miejscowosc
                      ,adr_IdWojewodztwo
                      ,adr_IdPanstwo
                      ,adr_NIP
                      ,adr_Poczta
                      ,adr_Gmina
                      ,adr_Powiat
                      ,adr_Skrytka
                      ,adr_Symbol
                      ,adr_IdGminy
                    FROM adr__Ewid
                    WHERE adr_IdObiektu = @adr_IdObiektu AND adr_TypAdresu = @adr_TypAdresu";
            try
            {
                SqlParameter[] param = {
                           new SqlParameter("@adr_IdObiektu", adr_IdObiektu),
                           new SqlParameter("@adr_TypAdresu", adr_TypAdresu),
                        };
                using (var dt = BazaSQL.Zapytanie(zapytanie, param))
                    if (dt.Rows.Count == 1)
                    {
                        adres = AdresGT.EncjaZRow(dt.Rows[0], BazaERP);

                        err = "";
                        return true;
                    }
                adres = null;
                err = "PobierzAdres(" + adr_IdObiektu.NaString() + ", " + adr_TypAdresu.NaString() + "): dt.Rows.Count != 1";
                return false;
            }
            catch (Exception ex)
            {
                err = "PobierzAdres(" + adr_IdObiektu.NaString() + ", " + adr_TypAdresu.NaString() + "): " + ex.Message;
                adres = null;
                return false;
            }
        }


        /// <summary>
        /// Loads every address row with a timeout of 10 and no filter. The ORDER BY is commented
        /// out, so the order is left to the server.
        /// </summary>
        public bool PobierzAdresy(out IAdresERP[] adresy, out string err)
        {
            const string zapytanie =
                @"
                    SELECT adr_Id
                      ,adr_IdObiektu
                      ,adr_TypAdresu
                      ,adr_Nazwa
                      ,adr_NazwaPelna
                      ,adr_Telefon
                      ,adr_Faks
                      ,adr_Ulica
                      ,adr_NrDomu
                      ,adr_NrLokalu
                      ,adr_Adres
                      ,adr_Kod
                      ,adr_Miejscowosc
                      ,adr_IdWojewodztwo
                      ,adr_IdPanstwo
                      ,adr_NIP
                      ,adr_Poczta
                      ,adr_Gmina
                      ,adr_Powiat
                      ,adr_Skrytka
                      ,adr_Symbol
                      ,adr_IdGminy
                    FROM adr__Ewid
                    /*ORDER BY adr_NazwaPelna ASC*/";
            try
            {
                using (var dt = BazaSQL.Zapytanie(zapytanie, timeout:10))
                    if (dt != null)
                    {
                        var tmp = new List<IAdresERP>();
                        foreach (DataRow row in dt.Rows)
                            tmp.Add(AdresGT.EncjaZRow(row, BazaERP));

                        adresy = tmp.ToArray();
                        err = "";
                        return true;
                    }
                // Apart from exceptions, a null table is the only failure here; zero rows yield an
                // empty array.
                adresy = null;
                err = "PobierzAdresy(): dt == null";
                return false;
            }
            catch (Exception ex)
            {
                err = "PobierzAdresy(): " + ex.Message;
                adresy = null;
                return false;
            }
        }

        /// <summary>
        /// A null or empty id array returns true at once, with an empty array and no query, so an
        /// empty input is not treated as an error.
        /// </summary>
        public bool PobierzAdresy(out IAdresERP[] adresy, out string err, int[] idsObiektu, TypAdresuERP typ)
        {
            if (idsObiektu == null || !idsObiektu.Any())
            {
                err = "";
                adresy = new IAdresERP[0];
                return true;
            }

            // err is set before the loop because the out parameter must be assigned even if
            // Pagination yields no parts; each part call then overwrites it.
            err = "";
            var tmp = new List<IAdresERP>();
            // Runs one query per part. Results are appended in part order, and the first failing
            // part discards everything gathered so far and returns false with that part's err.
            foreach (var part in idsObiektu.Pagination(10000))
            {
                IAdresERP[] adrsTmp;
                if (!PobierzAdresyPart(out adrsTmp, out err, part, typ))
                {
                    adresy = null;
                    return false;
                }
                tmp.AddRange(adrsTmp);
            }
            adresy = tmp.ToArray();
            return true;
        }

        /// <summary>
        /// Builds the IN list from the ids as literal text because a single SqlParameter cannot
        /// hold a list; only the address type is bound as a parameter. Duplicate ids are not
        /// removed here, and the IN clause returns each matching row once regardless.
        /// </summary>
        private bool PobierzAdresyPart(out IAdresERP[] adresy, out string err, int[] idsObiektu, TypAdresuERP typ)
        {
            // Guards against an empty part, which would otherwise produce 'IN ()' and invalid SQL.
            if (!idsObiektu.Any())
            {
                err = "";
                adresy = new AdresGT[0];
                return true;
            }

            // Example: ids {3, 7, 9} become the text '3,7,9', giving WHERE adr_IdObiektu IN
            // (3,7,9).
            var ids = string.Join(",", idsObiektu.Select(x => x.ToString()).ToArray());
            string zapytanie =
                @"
                    SELECT adr_Id
                      ,adr_IdObiektu
                      ,adr_TypAdresu
                      ,adr_Nazwa
                      ,adr_NazwaPelna
                      ,adr_Telefon
                      ,adr_Faks
                      ,adr_Ulica
                      ,adr_NrDomu
                      ,adr_NrLokalu
                      ,adr_Adres
                      ,adr_Kod
                      ,adr_Miejscowosc
                      ,adr_IdWojewodztwo
                      ,adr_IdPanstwo
                      ,adr_NIP
                      ,adr_Poczta
                      ,adr_Gmina
                      ,adr_Powiat
                      ,adr_Skrytka
                      ,adr_Symbol
                      ,adr_IdGminy
                    FROM adr__Ewid
                    WHERE adr_IdObiektu IN (" + ids + @") AND adr_TypAdresu = @adr_TypAdresu
                    /*ORDER BY adr_NazwaPelna ASC*/";
            try
            {
                // The enum is sent as its integer value.
                SqlParameter[] param = {
                           new SqlParameter("@adr_TypAdresu", (int)typ),
                        };
                using (var dt = BazaSQL.Zapytanie(zapytanie, param, 5))
                    if (dt != null)
                    {
                        var tmp = new List<IAdresERP>();
                        foreach (DataRow row in dt.Rows)
                            tmp.Add(AdresGT.EncjaZRow(row, BazaERP));

                        adresy = tmp.ToArray();
                        err = "";
                        return true;
                    }
                // The err text names PobierzAdresy, the public caller, rather than this helper.
                adresy = null;
                err = "PobierzAdresy(): dt == null";
                return false;
            }
            catch (Exception ex)
            {
                // Any exception from a part is reported as false here, and the public caller then
                // stops paging and passes this err on.
                err = "PobierzAdresy(): " + ex.Message;
                adresy = null;
                return false;
            }
        }

        /// <summary>
        /// Returns every address of one type, for all owners, in a single query.
        /// </summary>
        public bool PobierzAdresy_WgTyp(out IAdresERP[] adresy, out string err, TypAdresuERP typ)
        {
            const string zapytanie =
                @"
                    SELECT adr_Id
                      ,adr_IdObiektu
                      ,adr_TypAdresu
                      ,adr_Nazwa
                      ,adr_NazwaPelna
                      ,adr_Telefon
                      ,adr_Faks
                      ,adr_Ulica
                      ,adr_NrDomu
                      ,adr_NrLokalu
                      ,adr_Adres
                      ,adr_Kod
                      ,adr_Miejscowosc
                      ,adr_IdWojewodztwo
                      ,adr_IdPanstwo
                      ,adr_NIP
                      ,adr_Poczta
                      ,adr_Gmina
                      ,adr_Powiat
                      ,adr_Skrytka
                      ,adr_Symbol
                      ,adr_IdGminy
                    FROM adr__Ewid
                    WHERE adr_TypAdresu = @adr_TypAdresu
                    /*ORDER BY adr_NazwaPelna ASC*/";
            try
            {
                SqlParameter[] param = {
                           new SqlParameter("@adr_TypAdresu", (int)typ),
                        };
                using (var dt = BazaSQL.Zapytanie(zapytanie, param, 10))
                    if (dt != null)
                    {
                        // Rows go into a ConcurrentBag, which does not keep insertion order, so
                        // the returned array need not follow the row order of the table.
                        var tmp = new ConcurrentBag<IAdresERP>();
                        foreach (DataRow row in dt.Rows)
                            tmp.Add(AdresGT.EncjaZRow(row, BazaERP));

                        adresy = tmp.ToArray();
                        err = "";
                        return true;
                    }
                adresy = null;
                err = "PobierzAdresy(): dt == null";
                return false;
            }
            catch (Exception ex)
            {
                err = "PobierzAdresy(): " + ex.Message;
                adresy = null;
                return false;
            }
        }
    }
}
