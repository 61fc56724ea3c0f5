
/*
 * Extension method turning each DrukowanieEtykiet value into a Polish label string.
 */
namespace Produkcja.UstawieniaProdukcja
{
    public static class EXParametryBibliotekiPlikow
    {
        public static string Napis(this DrukowanieEtykiet obj)
        {
            // Values other than the three compared here return an empty string rather than
            // throwing.
            if (obj == DrukowanieEtykiet.BrakObslugi)
                return "Brak obsługi";
            else if (obj == DrukowanieEtykiet.DomyslnieNie)
                return "Domyślnie nie";
            else if (obj == DrukowanieEtykiet.DomyslnieTak)
                return "Domyślnie tak";
            else
                return "";
        }
    }
}
