/*
 * Holds an IEtapERP with only an id and a name, which EncjaZRow reads from the trd_Id and
 * trd_Nazwa columns through NaInt2 and NaString2, passing the database handle on to the base
 * class.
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
    public class EtapGT : EncjaBazowy, IEtapERP
    {
        #region IEtapERP Members

        public override int Id{ get; set; }

        public string Nazwa { get; set; }

        public EtapGT(IBazaERP erp)
            : base(erp)
        {
        }

        public static IEtapERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new EtapGT(bazaSubiekta)
            {
                Id = r["trd_Id"].NaInt2()
                ,
                Nazwa = r["trd_Nazwa"].NaString2()
            };
        }

        #endregion        
    }
}
