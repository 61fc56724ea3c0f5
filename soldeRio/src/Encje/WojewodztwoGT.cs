/*
 * Maps a region row into an entity that holds only an id and a name.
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
    public class WojewodztwoGT : EncjaBazowy, IWojewodztwoERP
    {
        public override int Id { get; set; }
        public string Nazwa { get; set; }

        public WojewodztwoGT(IBazaERP erp) : base(erp) { }

        public static IWojewodztwoERP EncjaZRow(DataRow r, IBazaERP bazaSubiekt)
        {
            return new WojewodztwoGT(bazaSubiekt) {
                Id = r["woj_Id"].NaInt2(),
                Nazwa = r["woj_Nazwa"].NaString2()
            };
        }
    }
}
