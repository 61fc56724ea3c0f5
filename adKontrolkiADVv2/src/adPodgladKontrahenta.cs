/*
 * Shows a read-only card of one ERP contractor, loaded through KontrolkiADVv2.BazaSubiekt, as
 * label and value rows. PopUp is the entry point: it loads the contractor, builds the window, adds
 * one row per field through Dodaj and shows the window modally, returning its dialog result. The
 * window is disposed as soon as the dialog closes.
 */
using System.Drawing;
using System.Windows.Forms;
using adBaza;
using tordeTo.Encje;

namespace adKontrolkiADVv2
{
    /// <summary>
    /// Karta kontrahenta ERP (z KontrolkiADVv2.BazaSubiekt) do podglądu.
    /// </summary>
    public class adPodgladKontrahenta : Form
    {
        private ListView f_dane;

        public adPodgladKontrahenta()
        {
            // The header row is hidden, so each item reads as a label and value pair; the 180 and
            // 420 pixel columns fit inside the 640-pixel form.
            f_dane = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.None };
            f_dane.Columns.Add("Pole", 180);
            f_dane.Columns.Add("Wartość", 420);
            Controls.Add(f_dane);
            Size = new Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;
            // KeyPreview lets the form see key presses first, so the Escape handler below also
            // fires while the list has focus.
            KeyPreview = true;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
        }

        private void Dodaj(string pole, object wartosc)
        {
            // A null value still adds the row, with an empty cell; any other value is shown
            // through its ToString, which is how the whole AdresSiedziby object becomes the Adres
            // row.
            f_dane.Items.Add(new ListViewItem(new[] { pole, wartosc == null ? "" : wartosc.ToString() }));
        }

        /// <summary>
        /// Pokazuje kartę kontrahenta o podanym id; Abort, gdy kontrahenta nie udało się wczytać.
        /// </summary>
        public static DialogResult PopUp(int idKontrahenta, string tytul, MSSQL sql)
        {
            IKontrahentERP kontrahent;
            string err;
            // The warning covers three failures: no ERP database set, the lookup returning false,
            // or a true result with a null contractor; the short-circuit keeps PobierzKontrahenta
            // from running when BazaSubiekt is null.
            if (KontrolkiADVv2.BazaSubiekt == null || !KontrolkiADVv2.BazaSubiekt.Kontrahenci.PobierzKontrahenta(out kontrahent, out err, idKontrahenta) || kontrahent == null)
            {
                MessageBox.Show("Nie można wczytać kontrahenta.", tytul, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Abort lets a caller tell a failed load from the result of closing the window.
                return DialogResult.Abort;
            }
            using (adPodgladKontrahenta okno = new adPodgladKontrahenta())
            {
                okno.Text = tytul;
                okno.Dodaj("Symbol", kontrahent.Symbol);
                // Nazwa, NIP and Adres rows appear only when a seat address exists, so the number
                // of rows varies.
                if (kontrahent.AdresSiedziby != null)
                {
                    okno.Dodaj("Nazwa", kontrahent.AdresSiedziby.Nazwa);
                    okno.Dodaj("NIP", kontrahent.AdresSiedziby.NIP);
                    okno.Dodaj("Adres", kontrahent.AdresSiedziby);
                }
                if (kontrahent.Osoba)
                    okno.Dodaj("Osoba", kontrahent.Imie + " " + kontrahent.Nazwisko);
                okno.Dodaj("Kontakt", kontrahent.Kontakt);
                okno.Dodaj("E-mail", kontrahent.Email);
                okno.Dodaj("WWW", kontrahent.WWW);
                okno.Dodaj("REGON", kontrahent.Regon);
                okno.Dodaj("Uwagi", kontrahent.Uwagi);
                return okno.ShowDialog();
            }
        }
    }
}
