namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Domyslny is 0 and therefore the default.
    /// </summary>
    public enum UkladStacji
    {
        Domyslny=0,
        Pionowy=1,
        Poziomy=2,
        ZamianaPomiarowZsurowcami=3,

        // Other names the callers use: the default (global) layout, the vertical one, and the
        // station-only layout with measurements in place of raw materials.
        DomyslnyUkladStacjiRobotniczyaacji=Domyslny,
        PionowyPoszerzranyOPrawo=Pionowy,
        EvletecPelnyPoziomy=ZamianaPomiarowZsurowcami
    }
}
