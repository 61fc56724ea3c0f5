/*
 * Ties an IUzytkownikERP and an IMagazynERP to a Host, an AppId and a Data date. DataZamkniecia
 * and DataBlokadyRach are nullable, and Ignore is a flag.
 */
using System;

namespace tordeTo.Encje
{
    public interface ISesjaERP: IEncja
    {
        int User_Id { get; }
        IUzytkownikERP User{ get; set; }

        int Magazyn_Id { get; }
        IMagazynERP Magazyn { get; set; }

        string Host { get; set; }

        int AppId { get; set; }

        DateTime Data { get; set; }

        bool Ignore { get; set; }

        DateTime? DataZamkniecia { get; set; }

        DateTime? DataBlokadyRach { get; set; }

        int RokZalnetecwyId { get; set; }
    }
}
