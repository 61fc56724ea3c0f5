// Migrator page 4 of Z_Migrator: the user confirms the backups and that the programs are closed.
using System;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Instalator
{
    public class Z_Migrator_04BackUp : Z_StronaKreatora
    {
        /// <summary>
        /// These labels start empty here and are public, so any text they show has to be set from
        /// outside this class.
        /// </summary>
        public Label f_csGT, f_csPGT;
        public CheckBox f_archiwumGT, f_archiwumPGT, f_programPGT;

        public Z_Migrator_04BackUp() : base("Archiwizacja", false)
        {
            f_archiwumGT = DodajPole("", new CheckBox { Text = "Wykonano archiwizację bazy danych podmiotu" }, 600);
            f_csGT = DodajOpis("", 20);
            f_archiwumPGT = DodajPole("", new CheckBox { Text = "Wykonano archiwizację bazy danych programu Produkcja GT" }, 600);
            f_csPGT = DodajOpis("", 20);
            f_programPGT = DodajPole("", new CheckBox { Text = "Na wszystkich stanowiskach wyłączono program magazynowy oraz Produkcja GT" }, 600);
        }

        public override void Reset()
        {
            // Every Reset clears all three confirmations, so none of them carries over from an
            // earlier pass through the wizard.
            f_archiwumGT.Checked = f_archiwumPGT.Checked = f_programPGT.Checked = false;
        }
    }
}
