namespace adKontrolki
{
    /// <summary>
    /// Thin subclass of the DevExpress drop-down button, so the application references one type it
    /// can extend later.
    /// </summary>
    public class adDropDownButton : DevExpress.XtraEditors.DropDownButton
    {
        public adDropDownButton()
        {
        }
    }
}
