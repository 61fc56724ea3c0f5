namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// NONE is 0 and is the default value; the members mirror FlagaDrukowaniaEtykiety value for
    /// value.
    /// </summary>
    public enum FlagaDrukowania
    {
        NONE=0,
        Wydrukowano = 1,
        BladDrukowania=2,
        PrzekierowanaDoDruku=3,

        /// <summary>Printing skipped on purpose: the entry leaves the print queue unprinted.</summary>
        Pominj=4,

        /// <summary>Other names the callers use for a new entry that is not printed or queued.</summary>
        NieDrukuj=NONE,
        NieWydrukowana=NONE,
        Niezdefiniowana=NONE,
        Nieznana=NONE,
        Puste=NONE,

        /// <summary>Other names the callers use for a successful print.</summary>
        Wydrukowane=Wydrukowano,
        Zdrukowana=Wydrukowano,
        Etykieta_PO=Wydrukowano,

        /// <summary>Other names the callers use for a failed print (kept for a later retry).</summary>
        Nie_Wydrukowano=BladDrukowania,
        DrukujLokalnie=BladDrukowania,

        /// <summary>Other names the callers use for an entry queued for a workstation's printer; the
        /// station's print queue reads each entity kind under this flag.</summary>
        Drukowanie_na_Inna_Stacje=PrzekierowanaDoDruku,
        DrukujStacja=PrzekierowanaDoDruku,
        Przekierowanie=PrzekierowanaDoDruku,
        EtykietaPozycjiZlecenia=PrzekierowanaDoDruku,
        Produkcja=PrzekierowanaDoDruku,
        Paleta=PrzekierowanaDoDruku,
        Naklejka=PrzekierowanaDoDruku
    }
}
