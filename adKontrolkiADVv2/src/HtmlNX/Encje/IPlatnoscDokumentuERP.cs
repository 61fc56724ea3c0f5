/*
 * One payment entry as an entity: two amounts, a due date with day count, and a payment form held
 * as both id and object.
 */
using tordeTo.Encje;
using System;

namespace adKontrolkiADVv2.HtmlNX.Encje
{
    public interface IPlatnoscDokumentuERP : IEncja
    {
        decimal KwotaDokumentu { get; set; }
        decimal KwotaPlatnosci { get; set; }
        DateTime Termin { get; set; }
        int TerminDni { get; set; }
        int FormaPlatnosci_Id { get; set; }

        IFormaPlatnosciERP FormaPlatnosci { get; set; }
    }
}
