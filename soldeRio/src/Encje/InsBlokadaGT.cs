/*
 * Carries the values of one row read from the unprefixed columns obid, obextra, obtype,
 * workstation, username, locktime and counter. EncjaZRow converts them with the NaInt2, NaString2
 * and NaDate2 helpers into an IInsBlokadaERP.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;

using tordeTo;
using tordeTo.Encje;
using InsERT;
using adWspolne;

namespace soldeRio.Encje
{
    [ComVisible(false)]
    public class InsBlokadaGT : EncjaBazowy, IInsBlokadaERP
    {
        #region IInsBlokadaERP Members

        public override int Id { get; set; }
        public int ObiektId { get; set; }
        public int ObiektExtra { get; set; }
        public int ObiektTyp { get; set; }
        public string Workstation { get; set; }
        public string Username { get; set; }
        /// <summary>
        /// Filled through NaDate2, so it is a non-nullable DateTime, unlike the NaDateN2 fields
        /// used in other entities.
        /// </summary>
        public DateTime Locktime { get; set; }
        public int Counter { get; set; }

        public InsBlokadaGT(IBazaERP erp)
            : base(erp)
        {
        }

        public static IInsBlokadaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)        
        {
            return new InsBlokadaGT(bazaSubiekta)
            {
                ObiektId = r["obid"].NaInt2()
                ,
                ObiektExtra = r["obextra"].NaInt2()
                ,
                ObiektTyp = r["obtype"].NaInt2()
                ,
                Workstation = r["workstation"].NaString2()
                ,
                Username = r["username"].NaString2()
                ,
                Locktime = r["locktime"].NaDate2()
                ,
                Counter = r["counter"].NaInt2()
            };
        }

        #endregion        
    }
}
