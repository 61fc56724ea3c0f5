/*
 * Default implementation of the host's navigation event interface, registered with an unknown
 * object type. It reports a wait time of 0 and answers every hook with OK: after login, before and
 * after the interface is shown, when the time elapses and before closing. Each member is virtual,
 * so subclasses override only the ones they need.
 */
using InsERT;

namespace MontazystaZalneTec.Common
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public abstract class NavireoZdarzenia : Zdarzenia, InsERT.NavireoZdarzenia
    {
        public NavireoZdarzenia(string nazwa, string opis)
        : base(InsERT.NavireoObiektEnum.ogObiektNieznany, nazwa, opis)
        {
        
        }

        #region NawigacjaZdarzenie Members

        public virtual int CzasOczekiwania
        {
            get
            {
                return 0;
            }
        }

        public virtual InsERT.StatusZdarzeniaEnum PoUplywieCzasu()
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        public virtual InsERT.StatusZdarzeniaEnum PoWyswietleniuInterfejsu()
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        public virtual InsERT.StatusZdarzeniaEnum PoZalogowaniu()
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        public virtual InsERT.StatusZdarzeniaEnum PrzedWyswietleniemInterfejsu()
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        public virtual InsERT.StatusZdarzeniaEnum PrzedZamknieciem()
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        #endregion
    }
}
