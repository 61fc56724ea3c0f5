/*
 * Access grid with one column for issuing goods from the office. Users are chosen by having the
 * Magazynier module rather than by role, so users of any role can appear.
 */
using System.Collections.Generic;

using adBazaProdukcja.Encje;
using Produkcja.UstawieniaProdukcja;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Uprawnienia
{
    /// <summary>
    /// Dostęp magazynierów do wydań z poziomu biura.
    /// </summary>
    public class P_DostepyMagazynierow : P_DostepyUzytkownikow
    {
        public P_DostepyMagazynierow()
        {
            DodajKolumne<DostepDoWydanZpoziomuBiura>("Wydania z poziomu biura",
                u => Ustawienia.Handler.ParametryIndywidualne.DostepDoWydanZpoziomuBiura(u),
                (u, w) => Ustawienia.Handler.ParametryIndywidualne.DostepDoWydanZpoziomuBiura(u, w));
        }

        public void DostepyMagazynierow_Przygotuj(Rola _rola, Dictionary<RodzajModulu, bool> moduly)
        {
            Przygotuj(_rola, u => u.MaModul(RodzajModulu.Magazynier));
        }
    }
}
