using System.Data;
using tordeTo.Encje;
using adWspolne;
using tordeTo;
using System.Runtime.InteropServices;

namespace dordaVio.Encje {
    /// <summary>
    /// Entry of a user-defined dictionary. SlownikId groups the entries of one dictionary and Id
    /// identifies a single entry.
    /// </summary>
    [ComVisible(false)]
    public class SlownikWlasnyNX : EncjaBazowy, ISlownikWlasnyERP {
        /// <summary>
        /// Id obiektu.
        /// </summary>
        public override int Id { get; set; }

        /// <summary>
        /// Id typu słownika
        /// </summary>
        public int SlownikId { get; set; }
        
        /// <summary>
        /// Nazwa obiektu.
        /// </summary>
        public string Nazwa { get; set; }

        /// <summary>
        /// Tworzy instancję nowego obiektu.
        /// </summary>
        /// <param name="erp">Baza z której ma pochodzić obiekt.</param>
        public SlownikWlasnyNX(IBazaERP erp) : base(erp) { }

        /// <summary>
        /// Shows the entry by its name, so lists and combos display Nazwa.
        /// </summary>
        public override string ToString() {
            return this.Nazwa;
        }
    }
}
