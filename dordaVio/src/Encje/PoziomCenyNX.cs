/*
 * Price-level entity with an Id and a name, shown by its name.
 */
using tordeTo.Encje;
using tordeTo;

namespace dordaVio.Encje
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class PoziomCenyNX : EncjaBazowy, IPoziomCenyERP
    {
        public override int Id
        {
            get;
            set;
        }

        /// <summary>
        /// Nazwa poziomu cen
        /// </summary>
        public string Nazwa
        {
            get;
            set;
        }

        public PoziomCenyNX(IBazaERP erp)
            : base(erp)
        { }

        public override string ToString()
        {
            // Returns Nazwa itself, so a null name gives null rather than an empty string.
            return Nazwa;
        }
    }
}
