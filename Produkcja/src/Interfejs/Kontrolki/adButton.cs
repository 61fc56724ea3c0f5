// The program's flat button, which the designers create with their
// components container.
using System.ComponentModel;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kontrolki
{
    public class adButton : Button
    {
        public adButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            TextImageRelation = TextImageRelation.ImageBeforeText;
            UseVisualStyleBackColor = false;
        }

        public adButton(IContainer container) : this()
        {
            container?.Add(this);
        }
    }
}
