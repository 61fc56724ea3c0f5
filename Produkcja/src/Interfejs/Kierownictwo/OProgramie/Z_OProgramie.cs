using System.Collections.Generic;
using System.Windows.Forms;

using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.OProgramie
{
    /// <summary>
    /// Zakładka "O programie" okna kierownictwa: pokazuje panel Z_ProdukcjaGT (licencja, licencjobiorca,
    /// opiekun, połączenie, listy zmian). Panel czyta te dane przy tworzeniu, więc każde
    /// przygotowanie zakładki tworzy go na nowo.
    /// </summary>
    public class Z_OProgramie : UserControl
    {
        private Z_ProdukcjaGT z_ProdukcjaGT1;

        public void OProgramie_Przygotuj(Rola _rola, Dictionary<RodzajModulu, bool> moduly)
        {
            SuspendLayout();
            if (z_ProdukcjaGT1 != null)
            {
                Controls.Remove(z_ProdukcjaGT1);
                z_ProdukcjaGT1.Dispose();
            }
            z_ProdukcjaGT1 = new Z_ProdukcjaGT { Dock = DockStyle.Fill };
            Controls.Add(z_ProdukcjaGT1);
            ResumeLayout(true);
        }
    }
}
