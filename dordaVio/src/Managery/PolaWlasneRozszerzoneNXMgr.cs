/*
 * Answers every PolaWlasneRozszerzone request through IPolaWlasneRozszerzoneMgr without running a
 * query: the three lookup overloads and the insert method each set the out result to null, build
 * an error text from their arguments and return false.
 */
using System.Data.SqlClient;
using dordaVio.Encje;
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using adWspolne;
using System.Drawing.Imaging;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.Data.Common;
using System.Security.Cryptography;

namespace dordaVio.Managery
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class PolaWlasneRozszerzoneNXMgr : MgrBazowy<PolaWlasneRozszerzoneNX, IPolaWlasneRozszerzoneERP>, IPolaWlasneRozszerzoneMgr
    {
        #region Konstruktory
        public PolaWlasneRozszerzoneNXMgr(IBazaERP erp)
            : base(erp)
        {
        }
        #endregion

        #region Pobieranie i zliczanie

        /// <summary>
        /// Callers get false for any pwd_id, so they must be ready for a null result.
        /// </summary>
        public bool PobierzPolaWlasneRozszerzone(out IPolaWlasneRozszerzoneERP pola, out string err, int pwd_id)
        {
            pola = null;
            err = "PobierzPolaWlasneRozszerzone(" + pwd_id.NaString() + "): dt.Rows.Count != 1";
            return false;
        }

        /// <summary>
        /// The error text carries the object id and the numeric value of typObiektu, cast to int
        /// before NaString.
        /// </summary>
        public bool PobierzPolaWlasneRozszerzone(out IPolaWlasneRozszerzoneERP pola, out string err, int idObiektu, TypObiektuPWR_ERP typObiektu)
        {
            pola = null;
            err = "PobierzAdres(" + idObiektu.NaString() + 
                ", " + ((int)typObiektu).NaString() + 
                "): dt.Rows.Count != 1";
            return false;
        }

        /// <summary>
        /// This overload is chosen when a position id is passed alongside the object id; the
        /// outcome is the same false with a null result.
        /// </summary>
        public bool PobierzPolaWlasneRozszerzone(out IPolaWlasneRozszerzoneERP pola, out string err, int idObiektu, int idPozycji, TypObiektuPWR_ERP typObiektu)
        {
            pola = null;
            err = "PobierzAdres(" + idObiektu.NaString() +
                ", " + ((int)typObiektu).NaString() +
                "): dt.Rows.Count != 1";
            return false;
        }
        #endregion

        #region Dodawanie i usuwanie

        /// <summary>
        /// Inserting also returns false and creates nothing, leaving pola null; only idObiektu goes
        /// into the message.
        /// </summary>
        public bool WstawPolaWlasneRozszerzone(out IPolaWlasneRozszerzoneERP pola, out string err, TypObiektuPWR_ERP typObiektu, int idObiektu)
        {
            pola = null;
            err = "WstawPolaWlasneRozszerzone(" + idObiektu.NaString() + "): dt.Rows.Count != 1";
            return false;
        }
        #endregion

    }
}
