/*
 * Builds a region from one database row, holding only its id and name, with no related objects to
 * fetch later.
 */
using tordeTo;
using adWspolne;
using System.Data;
using System.Runtime.InteropServices;
using NEW = tordeTo.Encje;

namespace dordaVio.Encje
{
    /// <summary>
    /// Region with only id and name, both read from the woj_ columns.
    /// </summary>
    [ComVisible(false)]
    public class WojewodztwoNX : NEW.EncjaBazowy, NEW.IWojewodztwoERP
    {
        public override int Id { get; set; }

        public string Nazwa { get; set; }

        public WojewodztwoNX(IBazaERP erp) : base(erp) { }


        public static NEW.IWojewodztwoERP EncjaZRow(DataRow r, IBazaERP bazaSubiekt)
        {
            // Unlike the link entities, Id here is read from the row rather than left at zero.
            return new WojewodztwoNX(bazaSubiekt)
            {
                Id = r["woj_Id"].NaInt(),
                Nazwa = r["woj_Nazwa"].NaString()
            };
        }
    }
}
