/*
 * Access grid for users in the Kierownik role, with eight columns. Each column pairs a getter and
 * a setter of ParametryIndywidualne. Grid column i+1 corresponds to the i-th DodajKolumne call
 * here, so reordering these calls reorders the grid.
 */
using System.Collections.Generic;

using adBazaProdukcja.Encje;
using Produkcja.UstawieniaProdukcja;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Uprawnienia
{
    /// <summary>
    /// Dostęp kierowników do harmonogramów, zleceń, kreatora zleceń i asortymentu.
    /// </summary>
    public class P_DostepyKierownikow : P_DostepyUzytkownikow
    {
        public P_DostepyKierownikow()
        {
            // This uses the manager-specific harmonogram setting, not the one in the foremen's
            // grid, even though both share the value type DostepDoHarmonogramow.
            DodajKolumne<DostepDoHarmonogramow>("Harmonogramy",
                u => Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowKierownika(u),
                (u, w) => Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowKierownika(u, w));
            DodajKolumne<DostepDoHarmonogramowFirmy>("Harmonogramy firmy",
                u => Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowFirmy(u),
                (u, w) => Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowFirmy(u, w));
            DodajKolumne<DostepDoUwalnianiaNaHarmonogramie>("Uwalnianie na harmonogramie",
                u => Ustawienia.Handler.ParametryIndywidualne.DostepDoUwalnianiaNaHarmonogramie(u),
                (u, w) => Ustawienia.Handler.ParametryIndywidualne.DostepDoUwalnianiaNaHarmonogramie(u, w));
            DodajKolumne<DostepDoZlecenProdukcji>("Zlecenia produkcji",
                u => Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(u),
                (u, w) => Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(u, w));
            DodajKolumne<DostepDoSymulacjiKreatoraZlecen>("Kreator zleceń",
                u => Ustawienia.Handler.ParametryIndywidualne.DostepDoSymulacjiKreatoraZlecen(u),
                (u, w) => Ustawienia.Handler.ParametryIndywidualne.DostepDoSymulacjiKreatoraZlecen(u, w));
            DodajKolumne<DostepDoMenuAsortymentow>("Menu asortymentów",
                u => Ustawienia.Handler.ParametryIndywidualne.DostepDoMenuAsortymentow(u),
                (u, w) => Ustawienia.Handler.ParametryIndywidualne.DostepDoMenuAsortymentow(u, w));
            // The setters for withdrawing WP acceptance and for editing the contractor on a ZP are
            // the manager variants, whose names end in Kierownika.
            DodajKolumne<DostepDoWycofaniaWP>("Wycofanie akceptacji WP",
                u => Ustawienia.Handler.ParametryIndywidualne.DostepDoWycofaniaAkceptacjiWPKierownika(u),
                (u, w) => Ustawienia.Handler.ParametryIndywidualne.DostepDoWycofaniaAkceptacjiWPKierownika(u, w));
            DodajKolumne<DostepDoEdycjiKhNaZP>("Edycja kontrahenta na ZP",
                u => Ustawienia.Handler.ParametryIndywidualne.DostepDoEdycjiKhNaZPKierownika(u),
                (u, w) => Ustawienia.Handler.ParametryIndywidualne.DostepDoEdycjiKhNaZPKierownika(u, w));
        }

        public void DostepyKierownikow_Przygotuj(Rola _rola, Dictionary<RodzajModulu, bool> moduly)
        {
            // The base class makes the grid editable for both Szef and Kierownik, so a viewer in
            // the Kierownik role can also change the rows listed here.
            Przygotuj(_rola, u => u.Rola == Rola.Kierownik);
        }
    }
}
