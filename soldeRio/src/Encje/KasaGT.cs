/*
 * Turns one ks_ database row into a KasaGT holding id, symbol, name and description through the
 * static EncjaZRow factory. It loads nothing else and keeps only the IBazaERP passed to the base
 * class.
 */
using System.Runtime.InteropServices;
using System.Data;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace soldeRio.Encje
{
    /// <summary>
    /// GT-encja kasy - implementacja IKasaERP
    /// </summary>
    [ComVisible(false)]
    public class KasaGT : EncjaBazowy, IKasaERP
    {
        public override int Id { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }


        public KasaGT(IBazaERP erp)
            : base(erp)
        { }


        // Statyczna klasa fabryczna

        public static IKasaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // Each column is read by name, so the row must come from a query that selects all four
            // ks_ columns.
            return new KasaGT(bazaSubiekta)
            {
                Id = r["ks_Id"].NaInt2(),
                Symbol = r["ks_Symbol"].NaString2(),
                Nazwa = r["ks_Nazwa"].NaString2(),
                Opis = r["ks_Opis"].NaString2()
            };
        }
    }
}
