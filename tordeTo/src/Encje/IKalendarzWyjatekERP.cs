/*
 * Dated entry of an IKalendarzERP with IDzienPracyERP fields, a WyjatekUstawowy flag and its own
 * IKalendarzWyjatekGodzinaERP entries.
 */
using System;

namespace tordeTo.Encje
{
    public interface IKalendarzWyjatekERP : IEncja, IDzienPracyERP
    {
        int Kalendarz_Id { get; }
        IKalendarzERP Kalendarz { get; set; }

        DateTime Data { get; set; }
        bool WyjatekUstawowy { get; set; }

        IKalendarzWyjatekGodzinaERP[] KalendarzWyjatkiGodzin { get; set; }
    }
}
