using System.Windows.Forms;

namespace adKontrolki
{
    /// <summary>
    /// Ikona zapisu układu filtrów; właściciel obsługuje Click.
    /// </summary>
    public class adSave : PictureBox
    {
        /// <summary>
        /// Siatka, której układ jest zapisywany.
        /// </summary>
        public GridScheme.adGridControl Grid { get; set; }

        public adSave()
        {
            this.Image = adKontrolki.Properties.Resources.SaveB;
            this.SizeMode = PictureBoxSizeMode.Zoom;
            this.Size = new System.Drawing.Size(23, 25);
            this.Cursor = Cursors.Hand;
        }
    }
}
