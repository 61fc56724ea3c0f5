/*
 * Holds a PoraDnia value with Od and Do as TimeSpans and has no row factory of its own.
 * KalendarzGodzinaGT derives from it and fills these fields.
 */
using System;
using System.Runtime.InteropServices;

using tordeTo;
using tordeTo.Encje;
using InsERT;
using adWspolne;

namespace soldeRio.Encje
{
    [ComVisible(false)]
    public class GodzinyPracyGT : EncjaBazowy, IGodzinyPracyERP
    {
        #region IGodzinyPracyERP Members

        public GodzinyPracyGT(IBazaERP erp)
            : base(erp)
        {
        }

        public override int Id { get; set; }

        public PoraDniaERP PoraDnia { get; set; }

        public TimeSpan Od { get; set; }

        public TimeSpan Do { get; set; }

        #endregion
    }
}
