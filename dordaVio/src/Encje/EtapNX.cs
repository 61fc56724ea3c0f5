/*
 * A simple entity with an id and a name, built from the trd_Id and trd_Nazwa columns of a DataRow.
 */
using tordeTo.Encje;
using tordeTo;
using System.Data;
using adWspolne;

namespace dordaVio.Encje
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class EtapNX : EncjaBazowy, IEtapERP
    {		
        public override int Id { get; set; }
        public string Nazwa { get; set; }

        public EtapNX(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Copies the two columns; nothing else is read now or loaded later.
        /// </summary>
        public static IEtapERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new EtapNX(bazaSubiekta)
            {
                Id = r["trd_Id"].NaInt(),
                Nazwa = r["trd_Nazwa"].NaString(),
            };
        }
    }
}
