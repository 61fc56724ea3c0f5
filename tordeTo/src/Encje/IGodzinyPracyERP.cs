/*
 * Extended by IEcpGodzinaERP, IKalendarzGodzinaERP and IKalendarzWyjatekGodzinaERP; it holds a
 * PoraDnia and two TimeSpan properties.
 */
using System;

namespace tordeTo.Encje
{
    public interface IGodzinyPracyERP: IEncja
    {
        PoraDniaERP PoraDnia { get; set; }
        TimeSpan Od { get; set; }
        TimeSpan Do { get; set; }
    }
}
