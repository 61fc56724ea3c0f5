/*
 * Access grid with one tick-box column per report type, listing managers, foremen and analysts. A
 * ticked box means access is allowed, but the value is stored inverted, as a per-report ban flag.
 */
using System.Collections.Generic;
using System.Linq;

using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kierownictwo.Raporty;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Uprawnienia
{
    /// <summary>
    /// Dostęp kierowników i brygadzistów do poszczególnych raportów.
    /// </summary>
    public class P_DostepDoRaportow : P_DostepyUzytkownikow
    {
        public P_DostepDoRaportow()
        {
            // Only report types whose numeric value is above zero get a column. The column header
            // is the enum name.
            foreach (RodzajRaportu r in System.Enum.GetValues(typeof(RodzajRaportu)).Cast<RodzajRaportu>().Where(r => (int)r > 0))
            {
                // Each lambda captures this local, so every column reads and writes the ban for
                // its own report.
                RodzajRaportu raport = r;
                // Reading returns the opposite of the ban. Unticking stores
                // ZakazDostepuDoRaportu(raport, u, true).
                DodajKolumne<bool>(raport.ToString(),
                    u => !Ustawienia.Handler.ParametryIndywidualne.ZakazDostepuDoRaportu(raport, u),
                    (u, w) => Ustawienia.Handler.ParametryIndywidualne.ZakazDostepuDoRaportu(raport, u, !w));
            }
        }

        public void DostepDoRaportow_Przygotuj(Rola _rola, Dictionary<RodzajModulu, bool> moduly)
        {
            Przygotuj(_rola, u => u.Rola == Rola.Kierownik || u.Rola == Rola.Brygadzista || u.Rola == Rola.Analityk);
        }
    }
}
