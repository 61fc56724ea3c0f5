namespace adKontrolki
{
    /// <summary>
    /// Przycisk DevExpress używany przez formularze programu.
    /// </summary>
    public class adSimpleButton : DevExpress.XtraEditors.SimpleButton
    {
    }
}
