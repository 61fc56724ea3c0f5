/*
 * Maps a grt_ row to an IGrupaTowaruERP with an id, a name and NrAnalityka, all filled by
 * EncjaZRow through NaInt2 and NaString2.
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
    public class GrupaTowaruGT : EncjaBazowy, IGrupaTowaruERP
    {
        #region IGrupaTowaruERP Members

        public override int Id { get; set; }

        public string Nazwa { get; set; }

        public string NrAnalityka { get; set; }

        public GrupaTowaruGT(IBazaERP erp)
            : base(erp)
        {
        }

        public static IGrupaTowaruERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new GrupaTowaruGT(bazaSubiekta)
            {
                Id = r["grt_Id"].NaInt2()
                ,
                Nazwa = r["grt_Nazwa"].NaString2()
                ,
                NrAnalityka = r["grt_NrAnalityka"].NaString2()
            };
        }

        /// <summary>
        /// Returns Nazwa as stored, so a null name gives null here rather than an empty string.
        /// </summary>
        public override string ToString()
        {
            return Nazwa;   
        }

        #endregion        
    }
}
