/*
 * Holds one document category as a plain settable record of id, name, description and default
 * flag, with the ERP database passed to the base class when it is constructed.
 */
using System.Runtime.InteropServices;
using System.Data;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace dordaVio.Encje
{
    /// <summary>
    /// Encja kategorii dokumentu - implementacja IKategoriaDokumentuERP
    /// </summary>
    [ComVisible(false)]
    public class KategoriaDokumentuNX : EncjaBazowy, IKategoriaDokumentuERP
    {
        public override int Id { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public bool Domyslna { get; set; }


        public KategoriaDokumentuNX(IBazaERP erp)
            : base(erp)
        { }


        // Statyczna klasa fabryczna

    }
}
