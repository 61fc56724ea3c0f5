/*
 * Turns each WynikAutoAkceptacji value into the Polish text shown for an auto-acceptance result,
 * through the GetNapis extension method, so a caller can write result.GetNapis(). Each named
 * member maps to one fixed string.
 */
namespace adBazaProdukcja.Encje
{
    public static class ExWynikAutoAkceptacji
    {
        public static string GetNapis(this WynikAutoAkceptacji sp)
        {
            switch (sp)
            {
                case WynikAutoAkceptacji.NieAutoAkceptowany:
                    return "Nieuwzględniony przy autoakceptacji";
                case WynikAutoAkceptacji.AutoAleNiePrzeszloWarunkow:
                    return "Niespełniający warunków autoakceptacji";
                case WynikAutoAkceptacji.AutoAleBladMontazu:
                    return "Błąd montażu podczas autoakceptacji";
                case WynikAutoAkceptacji.AutoWykonanoAkceptacje:
                    return "Wykonano autoakceptację";
                case WynikAutoAkceptacji.PrzekazanoDoRecznejAkceptacji:
                    return "Przekazano do ręcznej akceptacji";
                case WynikAutoAkceptacji.PrzekazanoDoUslugiFinalizujacej:
                    return "Przekazano do ręcznej akceptacji.";
                case WynikAutoAkceptacji.PodjetePrzezUsluge:
                    return "Podjęte przez usługę.";
                // Any value without a case here, such as an integer cast to the enum, yields an
                // empty string rather than an exception.
                default:
                    return string.Empty;
            }
        }  
    }
}
