/*
 * Holds one report category as a plain settable record of id, name and icon number, with the ERP
 * database passed to the base class when it is constructed.
 */
using System.Runtime.InteropServices;
using System.Data;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace dordaVio.Encje
{
    /// <summary>
    /// Encja kategorii zestawień - implementacja IKategoriaZestawienERP
    /// </summary>
    [ComVisible(false)]
    public class KategoriaZestawienNX : EncjaBazowy, IKategoriaZestawienERP
    {
        public override int Id { get; set; }
        public string Nazwa { get; set; }
        public int Ikona { get; set; }


        public KategoriaZestawienNX(IBazaERP erp)
            : base(erp)
        { }


        // Statyczna klasa fabryczna

    }
}
