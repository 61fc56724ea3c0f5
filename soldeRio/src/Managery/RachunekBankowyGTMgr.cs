/*
 * Reads the bank accounts stored in rb__RachBankowy for one owning object, identified by its id
 * together with an object type, and builds a RachunekBankowyGT from each row through EncjaZRow. It
 * reports success with a bool and an error text in an out parameter rather than by exceptions.
 */
using System;
using System.Collections.Generic;
using tordeTo.Encje;
using System.Runtime.InteropServices;

namespace soldeRio.Managery
{
    /// <summary>
    /// klasa zawierajaca metody dla klasy RachunekBankoewGT
    /// </summary>
    [ComVisible(false)]
    public class RachunekBankowyGTMgr : tordeTo.Managery.MgrBazowy<soldeRio.Encje.RachunekBankowyGT, IRachunekBankowyERP>, tordeTo.Managery.IRachunekBankowyMgr
    {
        /// <summary>
        /// Passes the ERP connection to the base manager, which supplies the BazaSQL and BazaERP
        /// members used below.
        /// </summary>
        public RachunekBankowyGTMgr(tordeTo.IBazaERP erp) : base(erp) { }
        #region SQL
        /// <summary>
        /// pobieranie wszystkich rachunkow bankowych
        /// </summary>
        /// <param name="rachunki">wszystkie rachunki</param>
        /// <param name="err">ewentualni blad</param>
        /// <returns>true - gdy operacja sie powiodla</returns>
        public bool PobierzRachunkiBankowe(out IRachunekBankowyERP[] rachunki, out string err, int obiektId , TypObiektuRachunkuBankowegoERP typObiektu)
        {
            #region SQL
            try
            {
                // Both filters are SQL parameters; the enum is cast to its int value, so the
                // numbers stored in rb_TypObiektu must match the enum's numeric values.
                using (System.Data.DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT rb_Id
                          ,rb_Nazwa
                          ,rb_IdObiektu
                          ,rb_TypObiektu
                          ,rb_Numer
                          ,rb_Bank
                          ,rb_IBAN
                          ,rb_IdWaluty
                          ,rb_Podstawowy
                    FROM rb__RachBankowy
                    WHERE rb_IdObiektu = @id AND rb_TypObiektu = @typ",new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", obiektId), new System.Data.SqlClient.SqlParameter("@typ", (int) typObiektu) }))
                {
                    // An object with no matching account is still a success with an empty array;
                    // only a null table is failure, and any exception is caught below and gives a
                    // null result.
                    if (dt != null)
                    {
                        List<IRachunekBankowyERP> rachunkiForObydwaTypy = new List<IRachunekBankowyERP>();

                        foreach (System.Data.DataRow dr in dt.Rows)
                        {
                            rachunkiForObydwaTypy.Add(Encje.RachunekBankowyGT.EncjaZRow(dr, BazaERP));
                        }

                        rachunki = rachunkiForObydwaTypy.ToArray();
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
            catch (Exception ex)
            {
                err = "PobierzRachunkiBankowe(): " + ex.Message;
                rachunki = null;
                return false;
            }
            #endregion SQL
        }
        #endregion SQL
    }
}
