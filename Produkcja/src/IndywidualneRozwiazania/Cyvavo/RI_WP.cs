// The Cyvavo hooks of the worker station and of finishing production that
// Rozwiazania calls (Cyvavo.RI_WP.*). Like the other companies' RI_WP, each
// hook answers true only when it ran code specific to the company. Only the attachments hook has
// Cyvavo-specific code: it opens the attachments window (F_Zalaczniki) for
// Cyvavo. The other hooks leave every installation,
// Cyvavo's included, on the standard path (false, with the out values of "nothing changed").
using adBazaProdukcja.Encje;
using InsERT;
using Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji;
using Produkcja.Interfejs.Pracownicza;
using Produkcja.Interfejs.Pracownicza.EkranZadania;

namespace Produkcja.IndywidualneRozwiazania.Cyvavo
{
    public static class RI_WP
    {
        public static bool BibliotekaPlikow_ZalacznikiClick(tordeTo.Encje.ITowarERP towar, NormaProdukcji norma)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                F_Zalaczniki.PopUp(towar, norma);
                return true; // Wykonano kod specyficzny
            }
            return false; // Nie jesteśmy w rozwiązaniu specyficznym
        }

        public static bool OknoFinalizacjiProdukcji(F_KonczenieProdukcji okno, Przydział przydzial, decimal ilosc)
        {
            return false;
        }

        public static bool OknoFinalizacjiProdukcjiPrzedZapisemProdukcji(out bool przerwij, F_KonczenieProdukcji okno, Przydział przydzial, adBazaProdukcja.Encje.Produkcja wynik_produkcji)
        {
            przerwij = false;
            return false;
        }

        public static bool OknoWynikuProdukcji(F_PodgladProdukcji okno, adBazaProdukcja.Encje.Produkcja produkcja)
        {
            return false;
        }

        public static bool WystawInneOdrzuty(Subiekt subiekt, Navireo navireo, adBazaProdukcja.Encje.Produkcja produkcja, bool wyswietl, int id_magazynu, tordeTo.Encje.IUzytkownikERP innyUser)
        {
            return false;
        }

        public static bool WP_MagazynWyjscia(out int magazynWyjscia, adBazaProdukcja.Encje.Produkcja produkcja, int magazynWyjsciaStandard, int magazynWejscia)
        {
            magazynWyjscia = magazynWyjsciaStandard;
            return false;
        }

        public static bool WP_WarunekDrukowania(out bool drukowac, adBazaProdukcja.Encje.Produkcja produkcja)
        {
            drukowac = false;
            return false;
        }

        public static bool StacjaRobocza_FiltrPraconikow(out bool pokaz, StacjaRobocza stacja, Stanowisko stanowisko)
        {
            pokaz = true;
            return false;
        }

        public static bool C_SRprzydzialy_PoZresetuj(C_SRprzydzialy c_SRprzydzialy, bool poZalogowaniu)
        {
            return false;
        }

        public static bool C_SRprzydzialy_PrzedPokazPrzydzialy(out bool przerwano, C_SRprzydzialy c_SRprzydzialy)
        {
            przerwano = false;
            return false;
        }
    }
}
