/*
 * Rows listed in IPozycjaDokumentuERP.Partie, each with a nullable Termin, a decimal Ilosc, a
 * Numer and a Komentarz; ComVisible(false) hides the interface from COM.
 */
using System;

namespace tordeTo.Encje
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IPartiaERP : IEncja
    {
        int PozycjaDokumentu_Id { get; }
        IPozycjaDokumentuERP PozycjaDokumentu { get; set; }
        DateTime? Termin { get; set; }
        decimal Ilosc { get; set; }
        string Numer { get; set; }
        string Komentarz { get; set; }
    }
}
