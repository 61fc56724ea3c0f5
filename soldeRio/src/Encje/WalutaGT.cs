/*
 * Maps a currency row into a plain entity with symbol, name, unit count and active flag; it has no
 * relations and no lazy loading.
 */
using System.Data;
using System.Runtime.InteropServices;

using InsERT;
using tordeTo;
using tordeTo.Encje;

using adWspolne;

namespace soldeRio.Encje
{
    [ComVisible(false)]
    public class WalutaGT : EncjaBazowy, IWalutaERP
    {
        public override int Id { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        /// <summary>
        /// Copied from wl_LiczbaJednostek as an integer, with no range check.
        /// </summary>
        public int LiczbaJednostek { get; set; }
        public bool Aktywna { get; set; }
        
        public WalutaGT(IBazaERP erp) : base(erp) { }

        public static IWalutaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new WalutaGT(bazaSubiekta) {
                Id = r["wl_Id"].NaInt2(),
                Symbol = r["wl_Symbol"].NaString2(),
                Nazwa = r["wl_Nazwa"].NaString2(),
                LiczbaJednostek = r["wl_LiczbaJednostek"].NaInt2(),
                Aktywna = r["wl_Aktywna"].NaBoolean2()
            };
        }
        public override string ToString()
        {
            // Returns Nazwa unchanged, so a null name gives null.
            return Nazwa;
        }
    }
}
