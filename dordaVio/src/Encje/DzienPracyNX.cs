/*
 * Holds the plain data of one working day: a name, a RodzajDniaERP kind, and day-time and
 * night-time amounts as TimeSpan values. It has no loading logic, and KalendarzDzienNX extends it.
 */
using System;
using tordeTo.Encje;
using tordeTo;

namespace dordaVio.Encje
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DzienPracyNX : EncjaBazowy, IDzienPracyERP
    {		
        public override int Id { get; set; }

        public DzienPracyNX(IBazaERP erp)
        : base(erp)
        {
        }

        public string Nazwa { get; set; }

		public RodzajDniaERP RodzajDnia { get; set; }
		public TimeSpan MinutDziennych { get; set; }
		public TimeSpan MinutNocnych { get; set; }
    }
}
