/*
 * A group entity with only an id and a name, read by EncjaZRow from grk_Id and grk_Nazwa of a
 * DataRow.
 */
using tordeTo.Encje;
using tordeTo;
using System.Data;
using adWspolne;

namespace dordaVio.Encje
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class GrupaKontrahentaNX : EncjaBazowy, IGrupaKontrahentaERP
    {		
        public override int Id { get; set; }
        public string Nazwa { get; set; }

        public GrupaKontrahentaNX(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Nothing is loaded lazily; the instance holds only these two copied values.
        /// </summary>
        public static IGrupaKontrahentaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new GrupaKontrahentaNX(bazaSubiekta)
            {
                Id = r["grk_Id"].NaInt(),
                Nazwa = r["grk_Nazwa"].NaString(),
            };
        }
    }
}
