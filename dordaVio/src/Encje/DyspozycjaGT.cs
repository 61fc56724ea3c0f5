/*
 * Pairs a warehouse movement with the quantity disposed from it; both properties are plainly
 * settable.
 */
using tordeTo.Encje;
using adWspolne;
using NexoSfera;

namespace dordaVio.Encje
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DyspozycjaGT : IDyspozycjaERP
    {
        public IDokMagRuchERP DokMagRuch { get; set; }
        public decimal Zadysponowane { get; set; }
    }
}
