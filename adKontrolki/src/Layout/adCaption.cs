/*
 * Label preset to a bold 8-point Tahoma font and drawn double-buffered.
 */
using System.Windows.Forms;
using System.Drawing;

namespace adKontrolki.Layout
{
    public class adCaption : Label
    {
        public adCaption()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            Font = new System.Drawing.Font("Tahoma", 8, FontStyle.Bold);
        }
    }
}
