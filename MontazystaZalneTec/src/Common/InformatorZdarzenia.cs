/*
 * Joins the shared Zdarzenia base to the host's informer event interface and passes the object
 * type, name and description up unchanged. Its one hook runs before an informer is shown and
 * returns OK unless a subclass overrides it.
 */
using InsERT;
using MontazystaZalneTec.Common;

namespace MontazystaZalneTec.Common
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public abstract class InformatorZdarzenia : Zdarzenia, InsERT.InformatorZdarzenia
    {
        
        #region InformatorZdarzenia Members

        public InformatorZdarzenia (InsERT.NavireoObiektEnum typObiektu, string nazwa, string opis)
        :base(typObiektu, nazwa,opis)
        {
            
        }

        public virtual InsERT.StatusZdarzeniaEnum PrzedWyswietleniemInformatora(InsERT.TypInformatoraEnum eTyp, int lObiektId)
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        #endregion
    }
}
