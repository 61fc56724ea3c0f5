using System.Runtime.InteropServices;
using System.Data;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace dordaVio.Encje
{
    /// <summary>
    /// Encja opisu absencji - implementacja IOpisAbsencjiERP
    /// </summary>
    [ComVisible(false)]
    public class OpisAbsencjiNX : EncjaBazowy,IOpisAbsencjiERP
    {
        public override int Id { get; set; }
        public string Nazwa { get; set; }


        public OpisAbsencjiNX(IBazaERP erp)
            : base(erp)
        { }


        // Statyczna klasa fabryczna

    }
}
