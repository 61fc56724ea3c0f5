/*
 * Belongs to an IKalendarzERP and holds its Dni array; DzienWDniu takes a DateTime and returns an
 * IKalendarzDzienERP.
 */
using System;

namespace tordeTo.Encje
{
    public interface IKalendarzCyklERP: IEncja
    {
        int Kalendarz_Id { get; }
        IKalendarzERP Kalendarz { get; set; }
        DateTime Od { get; set; }
        IKalendarzDzienERP[] Dni { get; set; }

        IKalendarzDzienERP DzienWDniu(DateTime data);
    }
}
