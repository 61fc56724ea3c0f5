/*
 * Extension methods that map three enum types to fixed Polish display strings, each through its
 * own switch. Any value a switch does not list, such as an integer cast to the enum, yields an
 * empty string rather than an exception.
 */
using tordeTo.Encje;
using soldeRio.Encje;
using dordaVio.Encje;
using adWspolne;

namespace adBazaProdukcja.Encje
{
    public static class ExILokalizowany
    {
        /// <summary>
        /// The text is picked per member and is not derived from the member name; EtykietaPozycji,
        /// for example, shows as "Zawieszka".
        /// </summary>
        public static string GetNapis(this RodzajObiektuWMS sp)
        {
            switch (sp)
            {
                case RodzajObiektuWMS.NONE:
                    return "NONE";
                case RodzajObiektuWMS.WynikProdukcji:
                    return "Wynik produkcji";
                case RodzajObiektuWMS.EtykietaPozycji:
                    return "Zawieszka";
                case RodzajObiektuWMS.NaklejkaProsta:
                    return "Naklejka prosta";
                case RodzajObiektuWMS.Paleta:
                    return "Paleta";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Unlisted values fall to the default branch, so their empty result cannot be told apart
        /// from a blank label.
        /// </summary>
        public static string GetNapis(this StatusWMS st)
        {
            switch (st)
            {
                case StatusWMS.Nieaktywny:
                    return "Nieaktywna";
                case StatusWMS.Aktywny:
                    return "Aktywna";
                case StatusWMS.Masowy:
                    return "Masowa";
                case StatusWMS.Usunieta:
                    return "Usunięta";
                case StatusWMS.WydanieZewnetrzne:
                    return "Odprawiona na WZ";
                default:
                    return string.Empty;
            }
        }

        public static string GetNapis (this StatusExWMS st)
        {
            switch (st)
            {
                case StatusExWMS.NONE:
                    return "NONE";
                case StatusExWMS.DoKontroli:
                    return "Do kontroli";
                case StatusExWMS.Trefna:
                    return "Zablokowana";
            }

            // Only StatusExWMS values that the switch does not list reach this line; Trefna, for
            // instance, returns "Zablokowana" above.
            return string.Empty;
        }

    }
}
