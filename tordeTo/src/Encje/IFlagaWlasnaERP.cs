/*
 * Entity referenced by IDokumentERP.FlagiWlasne, tied to an IUzytkownikERP through Uzytkownik_Id.
 */
using System;

namespace tordeTo.Encje
{
    public interface IFlagaWlasnaERP : IEncja
    {
        int Uzytkownik_Id { get; }
        IUzytkownikERP Uzytkownik { get; set; }

        GrupaFW_ERP GrupyFlag { get; set; }
        TypObiektuFW_ERP TypObiektu { get; set; }
        /// <summary>
        /// The flagged object is named by TypObiektu plus the int IdObiektu, and the flag by the
        /// int IdFlagi, not by object references.
        /// </summary>
        int IdObiektu { get; set; }
        int IdFlagi { get; set; }
        string Komentarz { get; set; }
        DateTime CzasOstatniejZmiany { get; set; }
        int Numer { get; set; }
        string Text { get; set; }
    }
}
