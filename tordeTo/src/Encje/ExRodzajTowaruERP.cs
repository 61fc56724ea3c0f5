/*
 * Maps each RodzajTowaruERP value to its Polish display label through one switch, with no state
 * and no lookups elsewhere.
 */
namespace tordeTo.Encje
{
    /// <summary>
    /// Display label of a product kind, for filters and lists. A value without a case (such as
    /// a filter-only kind) gives string.Empty.
    /// </summary>
    public static class ExRodzajTowaruERP
    {
        /// <summary>
        /// An extension method, so callers write rodzaj.GetNapis(); the combined kinds get labels
        /// that join their parts, e.g. TowarLUBKompletLUBopakowanie gives "Towar, komplet lub
        /// opakowanie".
        /// </summary>
        public static string GetNapis(this RodzajTowaruERP rodzaj)
        {
            switch (rodzaj)
            {
                case RodzajTowaruERP.Dowolny: return "Dowolny";
                case RodzajTowaruERP.Towar: return "Towar";
                case RodzajTowaruERP.Usluga: return "Usługa";
                case RodzajTowaruERP.Opakowanie: return "Opakowanie";
                case RodzajTowaruERP.Komplet: return "Komplet";
                case RodzajTowaruERP.Oplata: return "Opłata";
                case RodzajTowaruERP.Koszty: return "Koszty";
                case RodzajTowaruERP.Surowiec: return "Surowiec";
                case RodzajTowaruERP.TowarLUBKomplet: return "Towar lub komplet";
                case RodzajTowaruERP.TowarLUBKompletLUBopakowanie: return "Towar, komplet lub opakowanie";
                case RodzajTowaruERP.KompletNajwyzszegoPoziomu: return "Komplet najwyższego poziomu";
                case RodzajTowaruERP.KompletNajnizszegoPoziomu: return "Komplet najniższego poziomu";
                // Also reached by any number cast to RodzajTowaruERP that names no member, so such
                // a value shows as an empty label instead of throwing.
                default: return string.Empty;
            }
        }
    }
}
