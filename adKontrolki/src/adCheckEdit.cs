/*
 * Empty subclass of the DevExpress CheckEdit, adding nothing to it.
 */
namespace adKontrolki
{
    public class adCheckEdit : DevExpress.XtraEditors.CheckEdit
    {
        public adCheckEdit()
        {
        }
    }
}
