// The window that Program opens when the database is older than the program:
// it hosts the migration wizard Z_Migrator.
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Migrator
{
    public class F_Migrator : DevExpress.XtraEditors.XtraForm
    {
        private Instalator.Z_Migrator z_Migrator1;

        public F_Migrator()
        {
            z_Migrator1 = new Instalator.Z_Migrator { Dock = DockStyle.Fill };
            ClientSize = new Size(1040, 565);
            Controls.Add(z_Migrator1);
            StartPosition = FormStartPosition.CenterScreen;
            Name = "F_Migrator";
            Text = "Aktualizacja bazy programu Produkcja GT";
            Load += (s, e) => z_Migrator1.Reset();
        }

        /// <summary>
        /// Shows the wizard until it is closed; its last page restarts the program.
        /// </summary>
        public static void PupUp()
        {
            using (F_Migrator f = new F_Migrator())
                f.ShowDialog();
        }
    }
}
