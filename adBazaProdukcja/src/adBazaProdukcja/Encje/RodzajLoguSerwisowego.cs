/*
 * Service log entry kinds grouped by numeric band. Session and maintenance events are below 20,
 * with 9 skipped. Generic codes run 97 to 100, SPY is 999 and ERR codes start at 1001. Norm import
 * uses 2000 and 2001, the finalising service 3000 and WMS 4000.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajLoguSerwisowego
    {
        NONE=0,
        LogowanieSerwisanta = 1,
        WylogowanieSerwisanta = 2,
        WykonanieKontroliDanych = 3,
        DodanieKluczaLicencyjnego = 4,
        WykonanoMigracjeBazyDanych = 5,
        BladWykonywaniaMigracjiBazyDanych = 6,
        BrakLicencjiSfery = 7,
        WstawRozchodProdukcjiZeStanowiska = 8,
        KorygowanieCzasuNormy = 10,
        KorygowanieWynikuPorudukcji = 11,
        BladMontazu = 12,
        WarringOgolny = 98,
        BladOgolny = 99,
        RozwiazanieIndywidualne = 100,
        SPY=999,
        ERRUsuwanieNadmiarowegoBloczka = 1001,
        ERRMigracji = 1002,
        ERRBladImportuNorm = 2000,
        ImportNorm = 2001,
        BladUslugiFinalizujacej = 3000,
        WMS = 4000,

        /// <summary>
        /// The generic information code, beside the generic warning (98) and error (99).
        /// </summary>
        Informacja = 97,
    }
}
