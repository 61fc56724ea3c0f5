/*
 * A group entity with an id, a name and an NrAnalityka string, read from the grt_ columns of a
 * DataRow; its text form is its name.
 */
using tordeTo.Encje;
using tordeTo;
using System.Data;
using adWspolne;

namespace dordaVio.Encje
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class GrupaTowaruNX : EncjaBazowy, IGrupaTowaruERP
    {
        public override int Id { get; set; }
        public string Nazwa { get; set; }
        public string NrAnalityka { get; set; }

        public GrupaTowaruNX(IBazaERP erp)
            : base(erp)
        {
        }

        public static IGrupaTowaruERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new GrupaTowaruNX(bazaSubiekta)
            {
                Id = r["grt_Id"].NaInt(),
                Nazwa = r["grt_Nazwa"].NaString(),
                NrAnalityka = r["grt_NrAnalityka"].NaString()
            };
        }

        /// <summary>
        /// Returns Nazwa as is, with no trimming or fallback, so a null name gives a null string.
        /// </summary>
        public override string ToString()
        {
            return Nazwa;
        }
    }
}
