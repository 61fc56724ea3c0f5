/*
 * Cash-desk entity with no lazy lookups, filled from a database row by EncjaZRow.
 */
using System.Runtime.InteropServices;
using System.Data;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace dordaVio.Encje
{
    /// <summary>
    /// Encja nexo kasy - implementacja IKasaERP
    /// </summary>
    [ComVisible(false)]
    public class KasaNX : EncjaBazowy, IKasaERP
    {
        public override int Id { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }


        public KasaNX(IBazaERP erp)
            : base(erp)
        { }


        // Statyczna klasa fabryczna

        public static IKasaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // Maps the ks_-prefixed columns through the NaInt and NaString extensions. The
            // database object goes to the base constructor.
            return new KasaNX(bazaSubiekta)
            {
                Id = r["ks_Id"].NaInt(),
                Symbol = r["ks_Symbol"].NaString(),
                Nazwa = r["ks_Nazwa"].NaString(),
                Opis = r["ks_Opis"].NaString()
            };
        }
    }
}
