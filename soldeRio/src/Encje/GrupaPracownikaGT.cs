/*
 * Represents an IGrupaPracownikaERP with only an id and a name, which EncjaZRow reads from the
 * grp_Id and grp_Nazwa columns of a DataRow.
 */
using System.Data;

using tordeTo;
using tordeTo.Encje;
using InsERT;
using adWspolne;

namespace soldeRio.Encje
{
    public class GrupaPracownikaGT : EncjaBazowy, IGrupaPracownikaERP
    {
        #region IGrupaPracownikaERP Members

        public override int Id { get; set; }

        public string Nazwa { get; set; }

        public GrupaPracownikaGT(IBazaERP erp)
            : base(erp)
        {
        }

        public static IGrupaPracownikaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new GrupaPracownikaGT(bazaSubiekta)
            {
                Id = r["grp_Id"].NaInt2()
                ,
                Nazwa = r["grp_Nazwa"].NaString2()
            };
        }

        #endregion        
    }
}
