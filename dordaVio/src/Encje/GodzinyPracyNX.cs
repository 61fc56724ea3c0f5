/*
 * Base for time-range entities, holding a PoraDnia value and Od and Do bounds. KalendarzGodzinaNX
 * and EcpGodzinaNX derive from it and fill Od and Do from minute counts.
 */
using System;
using tordeTo.Encje;
using tordeTo;
using adWspolne;

namespace dordaVio.Encje
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class GodzinyPracyNX : EncjaBazowy, IGodzinyPracyERP
    {		
        public GodzinyPracyNX(IBazaERP erp)
        : base(erp)
		{
		}

		public override int Id { get; set; }
		public PoraDniaERP PoraDnia { get; set; }
		public TimeSpan Od { get; set; }
		public TimeSpan Do { get; set; }
    }
}
