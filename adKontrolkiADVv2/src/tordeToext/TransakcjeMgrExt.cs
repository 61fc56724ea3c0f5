/*
 * Adds an ITransakcjeMgr extension that reads tr__Transakcja rows in one SQL query for Subiekt GT
 * or Quattro databases, filtered by optional scenario, stage and user plus a creation-date range.
 * Each row is mapped into a transaction with its joined offer document, handler address, scenario
 * and stage attached. Other database kinds, Nexo included, get false and no query runs.
 */
using tordeTo.Managery;
using soldeRio.Managery;
using adKontrolki.GridScheme;
using tordeTo.Encje;
using soldeRio.Encje;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data;
using System;
namespace adKontrolkiADVv2.tordeToext
{
    public static class TransakcjeMgrExt
    {
        /// <summary>
        /// On success it returns true, an empty err and the array, which is empty when no row
        /// matches; a null table or any exception gives false, a null transakcje and err prefixed
        /// with the method name.
        /// </summary>
        public static bool PobierzTransakcje(this ITransakcjeMgr traMgr
            , out ITransakcjaERP[] transakcje, out string err
            , IScenariuszERP scenariuszGT
            , IEtapERP etapGT
            , IUzytkownikERP uzytkownikGT
            , adFiltrDaty filtr_utworzono
            )
        {
            // Only these two kinds run the query; every other kind falls through to the failure
            // branches.
            if (traMgr.BazaERP.RodzajERP == RodzajBazyERP.SubiektQuattro || traMgr.BazaERP.RodzajERP == RodzajBazyERP.SubiektGT)
            {
                try
                {
                    // A null filter becomes the always-true (1=1), so the fixed ANDs in WHERE
                    // still hold; e.g. scenariuszGT null and etapGT set gives (1=1) AND (tr_Etap =
                    // @tr_Etap).
                    string scenariuszWarunek = scenariuszGT == null ? " (1=1) " : " (tr_Scenariusz = @tr_Scenariusz) ";
                    string etapWarunek = etapGT == null ? " (1=1) " : " (tr_Etap = @tr_Etap) ";
                    // The user is matched on adr_IdObiektu of the joined handler row mo, not on
                    // tr_MaObsluzyc itself.
                    string uzytkownikWarunek = uzytkownikGT == null ? " (1=1) " : " (mo.adr_IdObiektu = @UzytkownikId) ";
                    
                    SqlParameter[] parametryFiltrUtworzono;
                    // The date clause comes with its own parameters, passed to Zapytanie as a
                    // separate array.
                    string filtrUtworzonoWarunek = filtr_utworzono.WarunekSQLZakresieDat(out parametryFiltrUtworzono, "tr_DataUtworzenia", "");

                    // All three named parameters are always sent, with 0 for a null filter, even
                    // when their clause is (1=1). LEFT joins keep transactions that lack an offer,
                    // handler, scenario or stage.
                    using (DataTable dt = traMgr.BazaSQL.Zapytanie(
                    $@"
                    SELECT tr_Id
                      ,tr_Nazwa
                      ,tr_Etap
                      ,tr_DataUtworzenia
                      ,tr_Klient
                      ,tr_MaObsluzyc
                      ,tr_Oferta
                      ,tr_Scenariusz
                      ,tr_StatusOpis
                      ,of.*
                      --,kl.*
                      ,sc.*
                      ,et.*
                      ,mo.*

                      ,mo.adr_IdObiektu AS UzytkownikId
                    FROM tr__Transakcja
                    LEFT OUTER JOIN adr__Ewid mo ON mo.adr_Id = tr_MaObsluzyc
                    LEFT OUTER JOIN dok__Dokument of ON of.dok_Id = tr_Oferta
                    --LEFT OUTER JOIN adr__Ewid kl ON kl.adr_Id = tr_Klient
                    LEFT OUTER JOIN sl_CrmScenariusz sc ON sc.trc_Id = tr_Scenariusz
                    LEFT OUTER JOIN sl_CrmEtap et ON et.trd_Id = tr_Etap


                    WHERE {scenariuszWarunek} AND {etapWarunek} AND {uzytkownikWarunek} AND {filtrUtworzonoWarunek}
                    /*ORDER BY tr_DataUtworzenia ASC*/",
                        new SqlParameter[]
                        {
                            new SqlParameter("@tr_Scenariusz", scenariuszGT == null ? 0 : scenariuszGT.Id)
                            , new SqlParameter("@tr_Etap", etapGT == null ? 0 : etapGT.Id)
                            , new SqlParameter("@UzytkownikId", uzytkownikGT == null ? 0 : uzytkownikGT.Id)
                        }
                        , parametryFiltrUtworzono
                        , 5
                    ))
                    {
                        // A null table is a failure, unlike an empty table, which yields an empty
                        // array and true.
                        if (dt != null)
                        {
                            List<ITransakcjaERP> trs = new List<ITransakcjaERP>();

                            foreach (DataRow row in dt.Rows)
                            {
                                IDokumentERP doc = DokumentGT.EncjaZRow(row, traMgr.BazaERP);


                                // The only adr__Ewid columns in the row come from the handler join
                                // mo, since kl is commented out.
                                IAdresERP adres = AdresGT.EncjaZRow(row, traMgr.BazaERP);
                                IScenariuszERP scenariusz = ScenariuszGT.EncjaZRow(row, traMgr.BazaERP);
                                IEtapERP etap = EtapGT.EncjaZRow(row, traMgr.BazaERP);

                                // The transaction is mapped from the same row, then its four
                                // related properties are set from the entities above.
                                ITransakcjaERP tr = TransakcjaGT.EncjaZRow(row, traMgr.BazaERP);
                                tr.Oferta = doc;
                                tr.MaObsluzyc = adres;
                                tr.Scenariusz = scenariusz;
                                tr.Etap = etap;

                                trs.Add(tr);
                            }
                            transakcje = trs.ToArray();
                            err = "";
                            return true;

                        }
                        else
                        {
                            transakcje = null;
                            err = "PobierzTransakcje(): dt == null";
                            return false;
                        }
                    }
                }
                catch (Exception e)
                {
                    err = "PobierzTransakcje(): " + e.Message;
                    transakcje = null;

                    return false;
                }
            }
            else if (traMgr.BazaERP.RodzajERP == RodzajBazyERP.SubiektNexo)
            {
                // Nexo gets the same false result and err text as the final branch.
                err = "PobierzDokumenty()";
                transakcje = null;
                return false;
            }
            else
            {
                err = "PobierzDokumenty()";
                transakcje = null;
                return false;
            }
        }
    }
}
