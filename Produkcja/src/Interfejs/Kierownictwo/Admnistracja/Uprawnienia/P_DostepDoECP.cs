/*
 * Access grid with one column, the DostepDoECP setting of ParametryIndywidualne, read and written
 * per user. It lists every user except those in the Pracownik and BezUprawnien roles.
 */
using System.Collections.Generic;

using adBazaProdukcja.Encje;
using Produkcja.UstawieniaProdukcja;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Uprawnienia
{
    /// <summary>
    /// Dostęp użytkowników do ewidencji czasu pracy.
    /// </summary>
    public class P_DostepDoECP : P_DostepyUzytkownikow
    {
        public P_DostepDoECP()
        {
            DodajKolumne<DostepDoECP>("Ewidencja czasu pracy",
                u => Ustawienia.Handler.ParametryIndywidualne.DostepDoECP(u),
                (u, w) => Ustawienia.Handler.ParametryIndywidualne.DostepDoECP(u, w));
        }

        public void DostepDoECP_Przygotuj(Rola _rola, Dictionary<RodzajModulu, bool> moduly)
        {
            Przygotuj(_rola, u => u.Rola != Rola.Pracownik && u.Rola != Rola.BezUprawnien);
        }
    }
}
