/*
 * Empty subclass of the DevExpress CheckButton, adding nothing to it.
 */
namespace adKontrolki
{
    public class adCheckButton : DevExpress.XtraEditors.CheckButton
    {
        public adCheckButton()
        {
        }
    }
}
