/*
 * Access grid for users in the Brygadzista role only, with three columns of per-user settings.
 * Columns appear in the order they are added here.
 */
using System.Collections.Generic;

using adBazaProdukcja.Encje;
using Produkcja.UstawieniaProdukcja;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Uprawnienia
{
    /// <summary>
    /// Dostęp brygadzistów do wyników produkcji (własnych i innych brygad) oraz do harmonogramów.
    /// </summary>
    public class P_DostepyBrygadzistow : P_DostepyUzytkownikow
    {
        public P_DostepyBrygadzistow()
        {
            DodajKolumne<DostepDoWynikowProdukcji>("Wyniki produkcji",
                u => Ustawienia.Handler.ParametryIndywidualne.DostepDoWynikowProdukcji(u),
                (u, w) => Ustawienia.Handler.ParametryIndywidualne.DostepDoWynikowProdukcji(u, w));
            // This column has the same value type as the previous one but calls a different
            // setting. It covers results of other brigades, while the first column covers the
            // foreman's own.
            DodajKolumne<DostepDoWynikowProdukcji>("Wyniki produkcji innych brygad",
                u => Ustawienia.Handler.ParametryIndywidualne.DostepDoWynikowProdukcjiInnych(u),
                (u, w) => Ustawienia.Handler.ParametryIndywidualne.DostepDoWynikowProdukcjiInnych(u, w));
            DodajKolumne<DostepDoHarmonogramow>("Harmonogramy",
                u => Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(u),
                (u, w) => Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(u, w));
        }

        public void DostepyBrygadzistow_Przygotuj(Rola _rola, Dictionary<RodzajModulu, bool> moduly)
        {
            Przygotuj(_rola, u => u.Rola == Rola.Brygadzista);
        }
    }
}
