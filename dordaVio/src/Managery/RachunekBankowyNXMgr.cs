/*
 * Loads the bank accounts of one owner from the RachunekBankowy table and maps each row to a
 * RachunekBankowyNX through EncjaZRow. The query joins SWIFT codes for the bank name and
 * currencies for the currency symbol. On success err is empty and true is returned. Any exception
 * is caught and reported through err, with a null array.
 */
namespace dordaVio.Managery
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Runtime.InteropServices;
    using dordaVio;
    using dordaVio.Encje;
    using tordeTo;
    using tordeTo.Encje;
    using tordeTo.Managery;
    using adWspolne;

    [ComVisible(false)]
    public class RachunekBankowyNXMgr : MgrBazowy<RachunekBankowyNX, IRachunekBankowyERP>, IRachunekBankowyMgr
    {
        public RachunekBankowyNXMgr(IBazaERP erp)
            : base(erp)
        { }

        /// <summary>
        /// Returns the accounts whose owner (Wlasciciel_Id) is the Podmioty row obiektId. Every
        /// owner kind is a Podmioty row here, so typObiektu narrows nothing. An empty result
        /// returns an empty array and true. Failure returns null and false.
        /// </summary>
        public bool PobierzRachunkiBankowe(out IRachunekBankowyERP[] rachunki, out string err,
            int obiektId, TypObiektuRachunkuBankowegoERP typObiektu)
        {
            try
            {
                // The SWIFT and currency joins are left joins, so an account with no matching code
                // or currency is still returned, with rb_Bank or rb_IdWaluty null. rb_Numer is the
                // number stored without separators. rb_Podstawowy is a string flag: an account
                // whose WlascicielPodstawowego_Id holds any value, for example 42, gets '1', and
                // one where it is NULL gets '0'.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
                        cgf.Id as rb_Id, 
                        cgf.Opis as rb_Nazwa, 
                        cgf.NumerBezSeparatorow as rb_Numer, 
                        ks.NazwaBanku as rb_Bank, 
                        w.Symbol as rb_IdWaluty,
                        CASE 
                        WHEN cgf.WlascicielPodstawowego_Id IS NULL THEN '0' 
                        else '1' 
                        END as rb_Podstawowy
                        FROM [ModelDanychContainer].[CentraGromadzeniaFinansow_RachunekBankowy] cgf
                        left join [ModelDanychContainer].[Podmioty] p
                        on cgf.Wlasciciel_Id = p.Id
                        left join [ModelDanychContainer].[KodySWIFT] ks
                        on cgf.KodSWIFTId = ks.Id
                        left join [ModelDanychContainer].[Waluty] w
                        on w.Id = cgf.Waluta_Id
                    WHERE cgf.Wlasciciel_Id = @id",
                     new SqlParameter[] { new SqlParameter("@id", obiektId) }, 10))
                {
                    if (dt != null)
                    {
                        var lista = new List<IRachunekBankowyERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Each result row becomes one entity, so the array keeps whatever
                            // order the database returns, since the query has no ORDER BY.
                            lista.Add(RachunekBankowyNX.EncjaZRow(dr, BazaERP));
                        }
                        rachunki = lista.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        rachunki = null;
                        err = "PobierzRachunkiBankowe(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ee)
            {
                // Any exception, from the connection, the query or the row conversion in
                // EncjaZRow, ends here, and its message is prefixed with the method name.
                err = "PobierzRachunkiBankowe(): " + ee.Message;
                rachunki = null;
                return false;
            }
        }
    }
}
