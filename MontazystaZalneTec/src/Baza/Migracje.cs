/*
 * Brings the stored program version forward one step at a time, saving the Informacja record
 * through Zapisz at each step. The checks run in order on the same mutated object, so 7.00.00
 * becomes 8.00.00 and then 9.00.00 in a single call.
 */
using System.Data.SqlClient;
using tordeTo;
using System.Runtime.InteropServices;

namespace MontazystaZalneTec.Baza
{
    [ComVisible(false)]
    public static class Migracje
    {
        /// <summary>
        /// Versions matched by no step pass through unchanged and return true; a failed save stops
        /// the chain and returns false.
        /// </summary>
        public static bool Migruj(Encje.Informacja inf, BazaMGT bazaMGT)
        {
            #region 7.00.00

            if(inf.WersjaProgramu == "7.00.00")
                if (!MigracjaDo_8_00_00(inf, bazaMGT)) return false;

            #endregion
            #region 8.00.00

            if(inf.WersjaProgramu == "8.00.00")
                if (!MigracjaDo_9_00_00(inf, bazaMGT)) return false;

            #endregion

            return true;
        }

        #region 7.00.00
        static bool MigracjaDo_8_00_00(Encje.Informacja inf, BazaMGT bazaMGT)
        {
            inf.WersjaProgramu = "8.00.00";

            if (!inf.Zapisz(bazaMGT, false)) return false;

            return true;
        }
        #endregion

        #region 8.00.00
        static bool MigracjaDo_9_00_00(Encje.Informacja inf, BazaMGT bazaMGT)
        {
            inf.WersjaProgramu = "9.00.00";

            if (!inf.Zapisz(bazaMGT, false)) return false;

            return true;
        }
        #endregion
    }
}
