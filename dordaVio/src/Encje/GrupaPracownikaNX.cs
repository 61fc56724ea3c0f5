/*
 * A group entity with an id and a name, copied from grp_Id and grp_Nazwa of a DataRow, deriving
 * from EncjaBazowy like the other entities.
 */
using tordeTo.Encje;
using tordeTo;
using System.Data;
using adWspolne;

namespace dordaVio.Encje
{
    public class GrupaPracownikaNX : EncjaBazowy, IGrupaPracownikaERP
    {		
        public override int Id { get; set; }
        public string Nazwa { get; set; }

        public GrupaPracownikaNX(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Returns the interface type; the Baza reference is only handed on to the base
        /// constructor.
        /// </summary>
        public static IGrupaPracownikaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new GrupaPracownikaNX(bazaSubiekta)
            {
                Id = r["grp_Id"].NaInt(),
                Nazwa = r["grp_Nazwa"].NaString(),
            };
        }
    }
}
