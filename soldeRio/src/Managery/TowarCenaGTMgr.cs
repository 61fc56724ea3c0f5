/*
 * Reads the single price record of a product from tw_Cena. The record holds base net and gross
 * prices and currency fields. It also holds ten numbered price levels, each with net and gross
 * price, profit, markup, margin, currency id and exchange rate, plus the rate's date and bank. The
 * row is mapped through TowarCenaGT.EncjaZRow and linked back to the product passed in. As in the
 * other managers, the method reports through a bool and an out error string and catches
 * exceptions. On failure the price is null.
 */
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using soldeRio.Encje;
using adWspolne;
using System;
using System.Data;
using System.Runtime.InteropServices;

namespace soldeRio.Managery
{
    /// <summary>
    /// The type arguments pair the concrete TowarCenaGT entity with the ITowarCenaERP interface
    /// that callers receive.
    /// </summary>
    [ComVisible(false)]
    public class TowarCenaGTMgr : MgrBazowy<TowarCenaGT, ITowarCenaERP>, ITowarCenaMgr
    {
        public TowarCenaGTMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Pobiera ceny towaru
        /// </summary>
        /// <param name="ceny"></param>
        /// <param name="err"></param>
        /// <param name="towar"></param>
        /// <returns></returns>
        public bool PobierzCeny(out ITowarCenaERP ceny, out string err, ITowarERP towar)
        {
            try
            {
                // Every column read by TowarCenaGT.EncjaZRow must appear in this list. Adding a
                // field to the entity means adding its column here too.
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT tc_Id
                      ,tc_IdTowar
                      ,tc_CenaNetto0
                      ,tc_CenaBrutto0
                      ,tc_WalutaId
                      ,tc_IdWalutaKurs
                      ,tc_WalutaKurs
                      ,tc_CenaNettoWaluta
                      ,tc_CenaNettoWaluta2
                      ,tc_CenaWalutaNarzut
                      ,tc_WalutaJedn
                      ,tc_PodstawaKC
                      ,tc_CenaNetto1
                      ,tc_CenaNetto2
                      ,tc_CenaNetto3
                      ,tc_CenaNetto4
                      ,tc_CenaNetto5
                      ,tc_CenaNetto6
                      ,tc_CenaNetto7
                      ,tc_CenaNetto8
                      ,tc_CenaNetto9
                      ,tc_CenaNetto10
                      ,tc_CenaBrutto1
                      ,tc_CenaBrutto2
                      ,tc_CenaBrutto3
                      ,tc_CenaBrutto4
                      ,tc_CenaBrutto5
                      ,tc_CenaBrutto6
                      ,tc_CenaBrutto7
                      ,tc_CenaBrutto8
                      ,tc_CenaBrutto9
                      ,tc_CenaBrutto10
                      ,tc_Zysk1
                      ,tc_Zysk2
                      ,tc_Zysk3
                      ,tc_Zysk4
                      ,tc_Zysk5
                      ,tc_Zysk6
                      ,tc_Zysk7
                      ,tc_Zysk8
                      ,tc_Zysk9
                      ,tc_Zysk10
                      ,tc_Narzut1
                      ,tc_Narzut2
                      ,tc_Narzut3
                      ,tc_Narzut4
                      ,tc_Narzut5
                      ,tc_Narzut6
                      ,tc_Narzut7
                      ,tc_Narzut8
                      ,tc_Narzut9
                      ,tc_Narzut10
                      ,tc_Marza1
                      ,tc_Marza2
                      ,tc_Marza3
                      ,tc_Marza4
                      ,tc_Marza5
                      ,tc_Marza6
                      ,tc_Marza7
                      ,tc_Marza8
                      ,tc_Marza9
                      ,tc_Marza10
                      ,tc_IdWaluta0
                      ,tc_IdWaluta1
                      ,tc_IdWaluta2
                      ,tc_IdWaluta3
                      ,tc_IdWaluta4
                      ,tc_IdWaluta5
                      ,tc_IdWaluta6
                      ,tc_IdWaluta7
                      ,tc_IdWaluta8
                      ,tc_IdWaluta9
                      ,tc_IdWaluta10
                      ,tc_KursWaluty1
                      ,tc_KursWaluty2
                      ,tc_KursWaluty3
                      ,tc_KursWaluty4
                      ,tc_KursWaluty5
                      ,tc_KursWaluty6
                      ,tc_KursWaluty7
                      ,tc_KursWaluty8
                      ,tc_KursWaluty9
                      ,tc_KursWaluty10
                      ,tc_DataKursuWaluty
                      ,tc_BankKursuWaluty
                  FROM tw_Cena
                  WHERE tc_IdTowar = @id",
                    new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", towar.Id) }
                    ))
                {
                    // A null table and a wrong row count fail separately, and each message names
                    // the product id.
                    if (dt != null)
                    {
                        // Exactly one price row per product is accepted. A product with no tw_Cena
                        // row fails, and so does one with two rows. In both cases the result is
                        // false and a null ceny.
                        if (dt.Rows.Count == 1)
                        {
                            ceny = TowarCenaGT.EncjaZRow(dt.Rows[0], BazaERP);
                            // The price entity is linked to the caller's ITowarERP instance.
                            ceny.Towar = towar;
                            err = "";
                            return true;
                        }
                        else
                        {
                            err = "PobierzCeny(" + towar.Id.NaString() + "): dt.Rows.Count != 1";
                            ceny = null;
                            return false;
                        }
                    }
                    else
                    {
                        err = "PobierzCeny(" + towar.Id.NaString() + "): dt == null";
                        ceny = null;
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                // This prefix carries no id. A null towar, which fails while the query parameter
                // is built, also ends here.
                err = "PobierzCeny(): " + ex.Message;
                ceny = null;
                return false;
            }
        }
    }
}
