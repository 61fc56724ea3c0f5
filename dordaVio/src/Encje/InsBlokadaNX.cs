/*
 * Holds one row describing a lock held on an object: the object's id, extra value and type, the
 * workstation and user name, the lock time and a counter.
 */
using System;
using tordeTo.Encje;
using tordeTo;
using System.Data;
using adWspolne;

namespace dordaVio.Encje
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class InsBlokadaNX : EncjaBazowy, IInsBlokadaERP
    {
		public override int Id { get; set; }
        public int ObiektId { get; set; }
        public int ObiektExtra { get; set; }
        public int ObiektTyp { get; set; }
        public string Workstation { get; set; }
        public string Username { get; set; }
        public DateTime Locktime { get; set; }
        public int Counter { get; set; }

        public InsBlokadaNX(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Reads lowercase column names with no prefix, unlike the other entities. No column is
        /// read into Id, so Id keeps its initial value.
        /// </summary>
        public static IInsBlokadaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new InsBlokadaNX(bazaSubiekta)
            {
                ObiektId = r["obid"].NaInt(),
                ObiektExtra = r["obextra"].NaInt(),
                ObiektTyp = r["obtype"].NaInt(),
                Workstation = r["workstation"].NaString(),
                Username = r["username"].NaString(),
                Locktime = r["locktime"].NaDate(),
                Counter = r["counter"].NaInt()
            };
        }
    }
}
