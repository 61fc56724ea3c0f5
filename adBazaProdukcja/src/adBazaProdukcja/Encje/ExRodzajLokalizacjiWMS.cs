
/*
 * Extension methods turn the values of four location enums into the text shown for them, with one
 * switch per enum type. Each overload gives a fixed label for the members it lists and an empty
 * string for any other value, such as an integer cast to the enum.
 */
namespace adBazaProdukcja.Encje
{
    public static class ExRodzajLokalizacjiWMS
    {
        /// <summary>
        /// Called as status.GetNapis(); each listed status is shown under its own member name.
        /// </summary>
        public static string GetNapis(this StatusLokalizacjiWMS sp)
        {
            switch (sp)
            {
                case StatusLokalizacjiWMS.Nieaktywna: return "Nieaktywna";
                case StatusLokalizacjiWMS.Aktywna: return "Aktywna";
                case StatusLokalizacjiWMS.Inwentura: return "Inwentura";
                // An unlisted value yields an empty string instead of throwing, so callers get a
                // blank label.
                default: return string.Empty;
            }
        }

        public static string GetNapis(this StatusExLokalizacjiWMS sp)
        {
            switch (sp)
            {
                case StatusExLokalizacjiWMS.NONE: return "NONE";
                // The label differs from the member name, so searching the text by member name
                // finds nothing.
                case StatusExLokalizacjiWMS.Podejrzana: return "Do kontroli";
                default: return string.Empty;
            }
        }

        public static string GetNapis(this PriorytetLokalizacjiWMS sp)
        {
            switch (sp)
            {
                case PriorytetLokalizacjiWMS.Najwyzszy: return "Najwyższy";
                case PriorytetLokalizacjiWMS.Wyskoki: return "Wysoki";
                case PriorytetLokalizacjiWMS.Sredni: return "Średni";
                case PriorytetLokalizacjiWMS.Niski: return "Niski";
                case PriorytetLokalizacjiWMS.Najnizszy: return "Najniższy";
                // The shown labels are fixed strings, so renaming an enum member leaves the
                // displayed text unchanged.
                case PriorytetLokalizacjiWMS.Ukryty: return "Ukryj";
                default: return string.Empty;
            }
        }

        public static string GetNapis(this RodzajLokalizacjiWMS sp)
        {
            switch (sp)
            {
                // InOut and Jocker are shown under labels unrelated to their member names.
                case RodzajLokalizacjiWMS.InOut: return "Stanowiskowa";
                case RodzajLokalizacjiWMS.Jocker: return "Ogólna";
                case RodzajLokalizacjiWMS.Masowa: return "Masowa";
                case RodzajLokalizacjiWMS.PodElementy: return "Pod elementy";
                case RodzajLokalizacjiWMS.Zaginelo: return "Ele. zaginionych";
                default: return string.Empty;
            }
        }
    }
}
