/*
 * Builds an OpisAbsencjiGT from one oa_ database row through the static EncjaZRow factory, copying
 * only its id and name.
 */
using System.Runtime.InteropServices;
using System.Data;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace soldeRio.Encje
{
    /// <summary>
    /// Encja opisu absencji - implementacja IOpisAbsencjiERP
    /// </summary>
    [ComVisible(false)]
    public class OpisAbsencjiGT : EncjaBazowy,IOpisAbsencjiERP
    {
        public override int Id { get; set; }
        public string Nazwa { get; set; }


        public OpisAbsencjiGT(IBazaERP erp)
            : base(erp)
        { }


        // Statyczna klasa fabryczna

        public static IOpisAbsencjiERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // Both oa_ columns are read by name and must be present in the row. Nothing else is
            // loaded.
            return new OpisAbsencjiGT(bazaSubiekta)
            {
                Id = r["oa_Id"].NaInt2(),
                Nazwa = r["oa_Nazwa"].NaString2()
            };
        }
    }
}
