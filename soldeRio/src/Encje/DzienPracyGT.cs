/*
 * Work-day entity holding a name, a day kind and day and night durations as TimeSpan values, bound
 * through its base to an ERP database.
 */
using tordeTo;
using tordeTo.Encje;
using System;
using System.Runtime.InteropServices;

namespace soldeRio.Encje
{
    [ComVisible(false)]
    public class DzienPracyGT : EncjaBazowy, IDzienPracyERP
    {
        public override int Id { get; set; }

        public DzienPracyGT(IBazaERP erp) : base(erp) { }

        public string Nazwa { get; set; }
        public RodzajDniaERP RodzajDnia { get; set; }
        public TimeSpan MinutDziennych { get; set; }
        public TimeSpan MinutNocnych { get; set; }
    }
}
