namespace adKontrolki
{
    /// <summary>
    /// Zakładki DevExpress używane przez formularze programu.
    /// </summary>
    public class adXtraTabControl : DevExpress.XtraTab.XtraTabControl
    {
    }
}
