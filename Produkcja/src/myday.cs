/*
 * Subclasses the DevExpress DateNavigator, whose paint override only calls the base.
 */
using System.Windows.Forms;

using DevExpress.XtraScheduler;

namespace Produkcja
{
    class myday : DateNavigator
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
    }
}
