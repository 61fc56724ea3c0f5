/*
 * Reads and sets flags attached to objects, where a flag value is keyed by group, object type and
 * object id. Reading joins fl_Wartosc with fl__Flagi to also get the flag's number and text, and
 * builds an IFlagaWlasnaERP from the single matching row via FlagaWlasnaGT.EncjaZRow. Setting
 * hands all writing to the dbo.spFlaguj stored procedure and reports only success or failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using soldeRio.Encje;
using adWspolne;

namespace soldeRio.Managery
{
    /// <summary>
    /// Obsługa rekordów przechowujących flagi nadane obiektom
    /// </summary>
    [ComVisible(false)]
    public class FlagiWlasneGTMgr : MgrBazowy<FlagaWlasnaGT, IFlagaWlasnaERP>, IFlagiWlasneMgr
    {


        /// <summary>
        /// Passes the ERP database object to MgrBazowy, which provides BazaSQL and BazaERP.
        /// </summary>
        public FlagiWlasneGTMgr(IBazaERP erp)
            : base(erp)
        {
        }


        #region IFlagiWlasneMgr Members

        public bool PobierzFlageWlasna(out IFlagaWlasnaERP flaga, out string err, int idObiektu, GrupaFW_ERP grupaFlag, TypObiektuFW_ERP typObiektu)
        {
            try
            {
                // The LEFT OUTER JOIN keeps a value row even when flw_IdFlagi matches no fl__Flagi
                // entry; in that case flg_Numer and flg_Text come back as NULL.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT flw_IdGrupyFlag
                        ,flw_TypObiektu
                        ,flw_IdObiektu
                        ,flw_IdFlagi
                        ,flw_Komentarz
                        ,flw_IdUzytkownika
                        ,flw_CzasOstatniejZmiany
                        ,flg_Numer
                        ,flg_Text
                    FROM fl_Wartosc fl
                    LEFT OUTER JOIN fl__Flagi flg ON flg.flg_Id = fl.flw_IdFlagi
                    WHERE flw_IdGrupyFlag = @flw_IdGrupyFlag AND flw_TypObiektu = @flw_TypObiektu AND flw_IdObiektu = @flw_IdObiektu",
                    new System.Data.SqlClient.SqlParameter[] { 
                        new SqlParameter("@flw_IdGrupyFlag", (int)grupaFlag), 
                        new SqlParameter("@flw_TypObiektu", (int)typObiektu), 
                        new SqlParameter("@flw_IdObiektu", idObiektu)
                    },
                    10))
                {
                    // Exactly one row must match the group, type and object id triple; none or
                    // several give false. The error text names the object id and type but not the
                    // group.
                    if (dt.Rows.Count == 1)
                    {
                        flaga = FlagaWlasnaGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return (true);
                    }
                    else
                    {
                        flaga = null;
                        err = "PobierzFlageWlasna(" + idObiektu.NaString() + ", " + ((int)typObiektu).NaString() + "): dt.Rows.Count != 1";
                        return (false);
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzFlageWlasna(" + idObiektu.NaString() + ", " + ((int)typObiektu).NaString() + "): " + ex.Message;
                flaga = null;
                return (false);
            }
        }

        /// <summary>
        /// The enums are sent as their int values; the user's Id is read from user, so a null user
        /// raises an exception that the catch turns into false.
        /// </summary>
        public bool UstawFlage(GrupaFW_ERP grupaFlag, TypObiektuFW_ERP typObiektu, int idObiektu, int flagaId, string komentarz, IUzytkownikERP user)
        {
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    EXEC dbo.spFlaguj 
                        @IdGrupyFlag = @grupaFlag,
                        @TypObiektu = @typObiektu,
                        @IdObiektu = @idObiektu,
                        @IdFlagi = @flaga,
                        @Komentarz = @komentarz,
                        @IdUzytkownika = @user",
                    new System.Data.SqlClient.SqlParameter[] { 
                        new SqlParameter("@grupaFlag", (int)grupaFlag), 
                        new SqlParameter("@typObiektu", (int)typObiektu), 
                        new SqlParameter("@idObiektu", idObiektu),
                        new SqlParameter("@flaga", flagaId),
                        new SqlParameter("@komentarz", komentarz.NaString()),
                        new SqlParameter("@user", user.Id)
                    },
                    10))
                {
                    // A non-null table means success; the procedure's result rows are not
                    // inspected.
                    if (dt != null)
                        return(true);
                    else
                        return(false);
                }
            }
            catch (Exception)
            {
                // The exception is dropped without any message, so callers only learn that the
                // call failed, not why.
                return(false);
            }
        }
        #endregion


    }
}
