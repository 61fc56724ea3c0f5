/*
 * Decimal helper for cutting quantities to a number of decimal places.
 */
using System;
using System.Linq;

namespace NexoSfera
{
    public static class MyExtensions
    {
        /// <summary>
        /// Rounds toward negative infinity. A null or negative miejsc means zero places. For
        /// example, 2.349 with 2 gives 2.34, and -1.5 with 0 gives -2.
        /// </summary>
        public static decimal ZaokraglenieIlosci(this decimal ilosc, int? miejsc)
        {
            int minPrecision = 0;
            try
            {
                minPrecision = Math.Max(0, miejsc.Value);
            }
            catch
            {
                minPrecision = 0;
            }
            int jedenPrzezPrecision = (int)Math.Pow(10d, minPrecision);
            decimal rounded = Math.Floor(ilosc
                * jedenPrzezPrecision)
                / jedenPrzezPrecision;
            return rounded;
        }     
    }
}
