/*
 * Pairs a movement with a decimal amount; a plain data holder with no logic.
 */
using tordeTo.Encje;
using adWspolne;
using System.Runtime.InteropServices;

namespace soldeRio.Encje {
    [ComVisible(false)]
    public class DyspozycjaGT : IDyspozycjaERP {
        public IDokMagRuchERP DokMagRuch { get; set; }
        public decimal Zadysponowane { get; set; }
    }
}
