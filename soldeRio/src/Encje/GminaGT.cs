/*
 * Maps a gm_ row to an IGminaERP with a name, a GUS code, a Powiat and a TypGminy, where TypGminy
 * is the stored gm_Typ number cast to TypGminyERP.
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
    public class GminaGT : EncjaBazowy, IGminaERP
    {
        #region IGminaERP Members

        public override int Id { get; set; }

        public string Nazwa { get; set; }

        public TypGminyERP TypGminy { get; set; }

        public string KodGUS { get; set; }

        public string Powiat { get; set; }

        public GminaGT(IBazaERP erp)
            : base(erp)
        {
        }

        public static IGminaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new GminaGT(bazaSubiekta)
            {
                Id = r["gm_Id"].NaInt2()
                ,
                Nazwa = r["gm_Nazwa"].NaString2()
                ,
                TypGminy = (TypGminyERP)r["gm_Typ"].NaInt2()
                ,
                KodGUS = r["gm_KodGUS"].NaString2()
                ,
                Powiat = r["gm_Powiat"].NaString2()
            };
        }

        #endregion
    }
}
