/*
 * Shows a read-only card of one ERP product: its fields as label and value rows on the left and
 * its picture docked on the right. PopUp loads the product through the IBazaERP it is given, fills
 * the list row by row through Dodaj, sets the picture and shows the window modally. The window is
 * disposed when it closes, and Escape closes it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adBaza;
using tordeTo;
using tordeTo.Encje;

namespace adKontrolkiADVv2
{
    /// <summary>
    /// Karta towaru ERP do podglądu: dane towaru, kody kreskowe i obrazek.
    /// </summary>
    public class adPodgladTowaru : Form
    {
        private ListView f_dane;
        private PictureBox f_obrazek;

        public adPodgladTowaru()
        {
            f_dane = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.None };
            f_dane.Columns.Add("Pole", 180);
            f_dane.Columns.Add("Wartość", 420);
            // Zoom fits the whole picture into the 220-pixel strip and keeps its aspect ratio.
            f_obrazek = new PictureBox { Dock = DockStyle.Right, Width = 220, SizeMode = PictureBoxSizeMode.Zoom };
            Controls.Add(f_dane);
            // Docking is laid out from the back of the z-order, so the picture, added last, takes
            // its right strip first and the filling list gets the space that is left.
            Controls.Add(f_obrazek);
            Size = new Size(860, 480);
            StartPosition = FormStartPosition.CenterParent;
            KeyPreview = true;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
        }

        private void Dodaj(string pole, object wartosc)
        {
            // A null value still adds the row with an empty cell; other values are shown through
            // ToString.
            f_dane.Items.Add(new ListViewItem(new[] { pole, wartosc == null ? "" : wartosc.ToString() }));
        }

        /// <summary>
        /// Pokazuje kartę towaru o podanym id; Abort, gdy towaru nie udało się wczytać.
        /// </summary>
        public static DialogResult PopUp(int idTowaru, MSSQL sql, IBazaERP baza)
        {
            ITowarERP towar;
            string err;
            // Fails on a null baza, a false return or a null product; the short-circuit keeps
            // PobierzTowar from being called on a null baza.
            if (baza == null || !baza.Towary.PobierzTowar(out towar, out err, idTowaru) || towar == null)
            {
                MessageBox.Show("Nie można wczytać towaru.", "Podgląd towaru", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return DialogResult.Abort;
            }
            using (adPodgladTowaru okno = new adPodgladTowaru())
            {
                // For example, symbol ABC gives the title "Towar: ABC".
                okno.Text = "Towar: " + towar.Symbol;
                okno.Dodaj("Symbol", towar.Symbol);
                okno.Dodaj("Nazwa", towar.Nazwa);
                okno.Dodaj("Rodzaj", towar.Rodzaj);
                okno.Dodaj("Grupa", towar.GrupaTowaru);
                okno.Dodaj("Jednostka miary", towar.Jm);
                okno.Dodaj("Masa", towar.Masa);
                okno.Dodaj("Stan minimalny", towar.StanMin);
                okno.Dodaj("Podstawowy kod kreskowy", towar.PodstKodKresk);
                if (towar.WszystkieKodyKreskowe != null)
                    okno.Dodaj("Kody kreskowe", string.Join(", ", towar.WszystkieKodyKreskowe));
                okno.Dodaj("Opis", towar.Opis);
                // A null picture leaves the PictureBox empty.
                okno.f_obrazek.Image = towar.Obrazek;
                return okno.ShowDialog();
            }
        }
    }
}
