/*
 * Holds a currency's symbol, name, unit count and active flag, with Baza supplied through the
 * constructor as for the other entities.
 */
using tordeTo;
using System.Data;
using System.Runtime.InteropServices;
using NEW = tordeTo.Encje;

namespace dordaVio.Encje
{
    [ComVisible(false)]
    public class WalutaNX : NEW.EncjaBazowy, NEW.IWalutaERP
    {
        public override int Id { get; set; }


        public string Symbol { get; set; }

        public string Nazwa { get; set; }

        public int LiczbaJednostek { get; set; }

        public bool Aktywna { get; set; }



        public WalutaNX(IBazaERP erp)
            : base(erp)
        { }



        public static NEW.IWalutaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new WalutaNX(bazaSubiekta);
        }

    }
}
