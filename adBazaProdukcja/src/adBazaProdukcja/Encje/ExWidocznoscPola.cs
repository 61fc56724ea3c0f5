/*
 * Turns each WidocznoscPola value into the Polish label shown to users for where a custom field
 * appears. The labels for the combined values name both places, for example ListySR gives "Listy i
 * Stacja robocza".
 */
namespace adBazaProdukcja.Encje
{
    public static class ExWidocznoscPola
    {
        public static string GetNapis(this WidocznoscPola sp)
        {
            switch (sp)
            {
                case WidocznoscPola.Wszedzie:
                    return "Wszędzie";
                case WidocznoscPola.ListyWP:                    
                    return "Listy i Okno obiektu";
                case WidocznoscPola.ListySR:                                        
                    return "Listy i Stacja robocza";
                case WidocznoscPola.SR_WP:                    
                    return "Stacja robocza i Okno obiektu";                
                case WidocznoscPola.Listy:                    
                    return "Listy";
                case WidocznoscPola.SR:                    
                    return "Stacja robocza";
                case WidocznoscPola.WP:                    
                    return "Okno obiektu";
                case WidocznoscPola.Nigdzie:
                    return "Nigdzie";
            }
            // A value without its own case, such as a number cast to the enum that has no member,
            // falls through to an empty label rather than throwing.
            return string.Empty;
        }
    }
}
