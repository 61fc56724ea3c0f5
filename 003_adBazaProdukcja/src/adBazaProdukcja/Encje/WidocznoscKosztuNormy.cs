namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// No zero member, so the default value is unnamed.
    /// </summary>
    public enum WidocznoscKosztuNormy
    {
        WidocznyNaSR=1,
        NiewidocznyNaSR=2,

        // Other names the callers use: shown or not on the worker's station (SR).
        WidocznyDlaPracownika=WidocznyNaSR,
        WidocznyPanelPracownika=WidocznyNaSR,
        NiewidocznyDlaPracownika=NiewidocznyNaSR
    }
}
