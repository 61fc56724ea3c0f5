/*
 * Maps each StatusEtykietaPozycjiZlecenia value to a Polish display label through an extension
 * method, so callers can write status.GetNapis(). Six listed states get fixed texts, and any other
 * value falls through to a dash, including one cast from an unknown integer.
 */
using System.Data.SqlClient;

namespace adBazaProdukcja.Encje
{
    static public class ExStatusEtykietaPozycjiZlecenia
    {
        public static string GetNapis(this StatusEtykietaPozycjiZlecenia sp)
        {
            switch (sp)
            {
                case StatusEtykietaPozycjiZlecenia.CzekaNaKontroleJakosci:
                    return "Czeka na kontrolę jakości";

                case StatusEtykietaPozycjiZlecenia.CofnieteDoNaprawy:
                    return "Cofnięto do naprawy";

                case StatusEtykietaPozycjiZlecenia.Sprawdzone:
                    return "Po sprawdzeniu";

                case StatusEtykietaPozycjiZlecenia.PodniesionePrzezWozek:
                    return "Przenoszony";

                case StatusEtykietaPozycjiZlecenia.OdstawionePrzezWozek:
                    return "Na magazynie";

                case StatusEtykietaPozycjiZlecenia.Wyslane:
                    return "Wysłany";

                // Catches every unlisted enum value, so the method never returns null and a label
                // can always be shown.
                default:
                    return "-";
            }
        }
    }
}
