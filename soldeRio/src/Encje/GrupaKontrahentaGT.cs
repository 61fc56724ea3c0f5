/*
 * Represents an IGrupaKontrahentaERP with only an id and a name, both read by EncjaZRow from the
 * grk_Id and grk_Nazwa columns of a DataRow through NaInt2 and NaString2.
 */
using System.Data;
using System.Runtime.InteropServices;

using tordeTo;
using tordeTo.Encje;
using InsERT;
using adWspolne;

namespace soldeRio.Encje
{
    [ComVisible(false)]
    public class GrupaKontrahentaGT : EncjaBazowy, IGrupaKontrahentaERP
    {
        #region IGrupaKontrahenta Members

        public override int Id { get; set; }

        public string Nazwa { get; set; }

        public GrupaKontrahentaGT(IBazaERP erp)
            : base(erp)
        {
        }

        public static IGrupaKontrahentaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new GrupaKontrahentaGT(bazaSubiekta)
            {
                Id = r["grk_Id"].NaInt2()
                ,
                Nazwa = r["grk_Nazwa"].NaString2()
            };
        }

        #endregion        
    }
}
