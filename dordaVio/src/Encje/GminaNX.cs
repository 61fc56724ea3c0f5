/*
 * Holds one gmina record (Nazwa, TypGminy, KodGUS and Powiat), filled from the gm_ columns of a
 * DataRow.
 */
using tordeTo.Encje;
using tordeTo;
using System.Data;
using adWspolne;

namespace dordaVio.Encje
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class GminaNX : EncjaBazowy, IGminaERP
    {		
        public override int Id { get; set; }
        public string Nazwa { get; set; }
		public TypGminyERP TypGminy { get; set; }
		public string KodGUS { get; set; }
		public string Powiat { get; set; }

        public GminaNX(IBazaERP erp)
            : base(erp)
        {
        }

        public static IGminaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
			// gm_Typ becomes TypGminyERP by a plain cast, so an unlisted integer is kept as an
			// undefined enum value.
			GminaNX gmina = new GminaNX(bazaSubiekta);
			gmina.Id = r["gm_Id"].NaInt();
			gmina.Nazwa = r["gm_Nazwa"].NaString();
			gmina.TypGminy = (TypGminyERP)r["gm_Typ"].NaInt();
			gmina.KodGUS = r["gm_KodGUS"].NaString();
			gmina.Powiat = r["gm_Powiat"].NaString();

			return gmina;
        }
    }
}
