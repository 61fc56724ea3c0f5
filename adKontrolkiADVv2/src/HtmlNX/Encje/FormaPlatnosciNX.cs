/*
 * Holds a payment form as an id and a name. The static factory builds it from one query row and
 * ties it to the database object passed to the base class.
 */
namespace adKontrolkiADVv2.HtmlNX.Encje
{
    using tordeTo;
    using tordeTo.Encje;

    using System.Data;
    using adWspolne;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public class FormaPlatnosciNX : EncjaBazowy, IFormaPlatnosciERP
    {
        public override int Id { get; set; }
        public string Nazwa { get; set; }

        public FormaPlatnosciNX(IBazaERP erp)
            : base(erp)
        {
        }

        public static IFormaPlatnosciERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new FormaPlatnosciNX(bazaSubiekta)
            {
                Id = r["Id"].NaInt(),
                Nazwa = r["Nazwa"].NaString()	
            };
        }
    }
}
