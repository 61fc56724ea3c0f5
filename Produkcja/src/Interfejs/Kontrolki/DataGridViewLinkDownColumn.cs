/*
 * Grid column type that adds nothing to DataGridViewColumn; its constructor sets no cell template.
 */
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kontrolki
{
    public class DataGridViewLinkDownColumn : DataGridViewColumn
    {
        public DataGridViewLinkDownColumn()
        {
        }
    }
}
