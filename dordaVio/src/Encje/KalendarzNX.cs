/*
 * Calendar entity whose cycles and exceptions load from Baza on first read, with each loader given
 * this calendar. A successful load is cached in the backing field. A failed one returns null and
 * leaves the field null, so the next read queries again. PracownikNX reads KalendarzWyjatki,
 * KalendarzCykle[0] and RodzajGodzin from here to work out a day's hours.
 */
using System.Data;
using System.Runtime.InteropServices;

using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace dordaVio.Encje
{
    /// <summary>
    /// Keeps this type out of COM even if the assembly exposes its other types to COM.
    /// </summary>
    [ComVisible(false)]
    public class KalendarzNX : EncjaBazowy, IKalendarzERP
    {
        #region IKalendarzERP Members

        /// <summary>
        /// Null means not loaded yet. Assigning through the setter, even an empty array, skips the
        /// query.
        /// </summary>
        private IKalendarzCyklERP[] kalendarzCykle;
        private IKalendarzWyjatekERP[] kalendarzWyjatki;

        public override int Id { get; set; }

        public string Nazwa { get; set; }

        public RodzajGodzinERP RodzajGodzin { get; set; }

        public IKalendarzCyklERP[] KalendarzCykle
        {
            get
            {
                if (kalendarzCykle == null)
                {
                    string bd; IKalendarzCyklERP[] kalendarzCykle2;
                    // The loader's error text in bd is dropped; only the returned flag decides
                    // between caching the array and returning null.
                    if (Baza.KalendarzCykle.PobierzKalendarzCykle(out kalendarzCykle2, out bd, this))
                    {
                        kalendarzCykle = kalendarzCykle2;
                        return kalendarzCykle;
                    }
                    return null;
                }
                return kalendarzCykle;
            }
            set
            {
                kalendarzCykle = value;
            }
        }

        public IKalendarzWyjatekERP[] KalendarzWyjatki
        {
            get
            {
                if (kalendarzWyjatki == null)
                {
                    string bd; IKalendarzWyjatekERP[] kalendarzWyjatki2;
                    if (Baza.KalendarzWyjatki.PobierzKalendarzWyjatki(out kalendarzWyjatki2, out bd, this))
                    {
                        kalendarzWyjatki = kalendarzWyjatki2;
                        return kalendarzWyjatki;
                    }
                    return null;
                }
                return kalendarzWyjatki;
            }
            set
            {
                kalendarzWyjatki = value;
            }
        }

        public KalendarzNX(IBazaERP erp)
            : base(erp)
        {
        }

        #endregion        
    }
}
