/*
 * SpinEdit subclass with an empty constructor, so it adds no behaviour of its own.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using adWspolne;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;

namespace adKontrolki
{
    public class adNumEdit : SpinEdit
    {
        public adNumEdit()
        {
        }
    }
}
