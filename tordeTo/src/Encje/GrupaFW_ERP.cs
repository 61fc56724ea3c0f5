namespace tordeTo.Encje
{
    /// <summary>
    /// Group of flags and custom flags (flg_IdGrupy, flw_IdGrupyFlag): the value is the stored
    /// group id, so the ERP's flag rows carry these numbers. The callers name the documents group
    /// in several ways (orders ZK get their flags through each of them), so those names are
    /// aliases of Dokumenty with the same value.
    /// </summary>
    public enum GrupaFW_ERP
    {
        NieOkreslona = 0,
        Dokumenty = 1,
        GrupaSprzedaży = 2,
        Zlecenie_Produkcji = 3,
    }
}
