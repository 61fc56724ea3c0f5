/*
 * Termination-reason entity holding a name and a code, with no lookups or row mapping.
 */
using System.Data;
using adWspolne;
using tordeTo;
using tordeTo.Encje;
using adBaza;

namespace dordaVio.Encje
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class PowodRozwiazaniaNX : EncjaBazowy, IPowodRozwiazaniaERP
    {
        public override int Id { get; set; }

        /// <summary>
        /// Nazwa powodu rozwiązania umowy o pracę
        /// </summary>
        public string Nazwa { get; set; }

        public string KodZUS { get; set; }

        /// <summary>
        /// Only passes the database object to the base class; the properties are set after
        /// construction.
        /// </summary>
        public PowodRozwiazaniaNX(IBazaERP erp) : base(erp) { }
        

    }
}
