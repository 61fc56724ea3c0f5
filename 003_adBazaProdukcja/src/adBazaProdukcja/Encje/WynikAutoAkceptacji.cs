namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// NieAutoAkceptowany is 0 and therefore the default; PodjetePrzezUsluge jumps to 10.
    /// </summary>
    public enum WynikAutoAkceptacji
    {
        NieAutoAkceptowany=0,
        AutoAleNiePrzeszloWarunkow=1,
        AutoAleBladMontazu=2,
        AutoWykonanoAkceptacje=3,
        PrzekazanoDoRecznejAkceptacji=4,

        PrzekazanoDoUslugiFinalizujacej = 5,
        PodjetePrzezUsluge = 10,

        // Other names the callers use: not taken into auto-acceptance (shown with no prefix).
        Nieokreslony = NieAutoAkceptowany,
        Nieokreślony = NieAutoAkceptowany,
        BrakAkceptacji = NieAutoAkceptowany,
        Nie_podejmowano_eksperyment = NieAutoAkceptowany,
        // A condition of auto-acceptance not met (norm, quantity, rejects out of range).
        Blad = AutoAleNiePrzeszloWarunkow,
        // Auto-acceptance started but the assembly or its documents failed.
        Niepowodzenie = AutoAleBladMontazu,
        // Auto-acceptance done.
        Ok = AutoWykonanoAkceptacje,
        AutoakceptacjaSystemowa = AutoWykonanoAkceptacje,
        // Left for manual acceptance.
        ZSzablonuUzytkownika = PrzekazanoDoRecznejAkceptacji,
        Skierowano_do_recznej_akceptacji = PrzekazanoDoRecznejAkceptacji,
        // Only marked for the finalising service, which does the acceptance itself.
        Przyjeta_automatyczna_akceptacja = PrzekazanoDoUslugiFinalizujacej,
        LiczbaOperacji = PrzekazanoDoUslugiFinalizujacej

    }
}
