// Installer page 1 of Z_Instalator: the connections to the ERP (warehouse) database and the HR database.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using adWspolne;

namespace Produkcja.Interfejs.Instalator
{
    public class Z_instalator_01BazyGT : Z_StronaKreatora
    {
        private TextBox f_magazyn;
        private TextBox f_kadry;
        private CheckBox f_kadryJakMagazyn;

        public Z_instalator_01BazyGT() : base("Bazy programu magazynowego", false)
        {
            DodajOpis("Wskaż bazę danych programu magazynowego oraz bazę kadrową (zwykle ta sama baza).");
            // The field is read-only and changes only through the Zmien dialog.
            f_magazyn = DodajPole("Baza magazynowa:", new TextBox { ReadOnly = true }, 560);
            Button zmienMagazyn = DodajPole("", new Button { Text = "Zmień połączenie z bazą magazynową..." }, 300);
            zmienMagazyn.Click += (s, e) => Zmien(f_magazyn, "magazynową");
            f_kadryJakMagazyn = DodajPole("", new CheckBox { Text = "Baza kadrowa taka sama jak magazynowa", Checked = true }, 400);
            f_kadry = DodajPole("Baza kadrowa:", new TextBox { ReadOnly = true }, 560);
            Button zmienKadry = DodajPole("", new Button { Text = "Zmień połączenie z bazą kadrową..." }, 300);
            zmienKadry.Click += (s, e) => Zmien(f_kadry, "kadrową");
            // The HR field and its button are usable only while the checkbox is cleared.
            f_kadryJakMagazyn.CheckedChanged += (s, e) => { f_kadry.Enabled = zmienKadry.Enabled = !f_kadryJakMagazyn.Checked; };
            // The checkbox starts ticked, so the HR controls start disabled to match it.
            f_kadry.Enabled = zmienKadry.Enabled = false;
        }

        public string BazaMagazynConnectionString { get { return f_magazyn.Text; } }
        /// <summary>
        /// While the box is ticked, whatever f_kadry holds is ignored and the warehouse string is
        /// returned. For example, with the box ticked and f_kadry pointing elsewhere, both
        /// properties return f_magazyn.Text.
        /// </summary>
        public string BazaKadryConnectionString { get { return f_kadryJakMagazyn.Checked ? f_magazyn.Text : f_kadry.Text; } }

        private void Zmien(TextBox pole, string nazwa)
        {
            // ZezwolNaZalozenie is false and the dialog starts from the current text. Only OK
            // replaces the text, so Cancel leaves it as it was.
            using (F_Polaczenie f = new F_Polaczenie { ZezwolNaZalozenie = false, Text = "Połączenie z bazą " + nazwa })
            {
                f.ConnectionString = pole.Text;
                if (f.ShowDialog() == DialogResult.OK) pole.Text = f.ConnectionString;
            }
        }

        protected override bool Sprawdz()
        {
            // Both connections must work. The check stops at the first failure, and with the box
            // ticked the same string is tested twice.
            if (!BazaMagazynConnectionString.SprawdzConnectionString(true) || !BazaKadryConnectionString.SprawdzConnectionString(true))
            {
                MessageBox.Show("Nie można połączyć się z bazą magazynową lub kadrową.", "Bazy programu magazynowego", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The kind of ERP is read from the chosen warehouse database; the program's ERP objects are then
            // made anew for that kind (nexo's for a nexo database), as at the program's start.
            Ustawienia.Handler.RodzajERP = RodzajERP.NONE;
            Program.BazaMagazyn.PolaczZBazaSubiekta(BazaMagazynConnectionString, out string err, false);
            // Rebuilding happens only when the two disagree: a Nexo kind with a BazaMagazyn that
            // is not BazaSubiektaNX, or a BazaSubiektaNX with another kind. When they agree, the
            // existing objects are kept.
            if ((Ustawienia.Handler.RodzajERP == RodzajERP.Nexo) != (Program.BazaMagazyn is dordaVio.BazaSubiektaNX))
                Program.UstawBazy(Program.BazaProdukcji, null, null);
            // Once both connections work, the page accepts whichever ERP kind was found.
            return true;
        }
    }
}
