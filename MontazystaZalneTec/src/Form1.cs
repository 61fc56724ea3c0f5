/*
 * Test window that works without a Navireo session. Połącz opens BazaMGT from the typed connection
 * text and fills the operator and komplet lists; only after that are Montażownia and Montuj
 * enabled. Montażownia logs the chosen operator into Navireo for as long as its dialog is open.
 * Montuj hands the connection text and the chosen ids to MontazystaOkna.
 */
using MontazystaZalneTec.Baza;
using MontazystaZalneTec.UI;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using tordeTo.Encje;

namespace MontazystaZalneTec
{
    /// <summary>
    /// Okno testowe programu (bez Navireo): połączenie z bazą Subiekta GT, potem Montażownia (lista montaży, z niej
    /// demontaż) i montaż wybranego kompletu wybranym operatorem.
    /// </summary>
    [ComVisible(false)]
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set by BazaMGT.Uruchom on each Połącz; the two action buttons are enabled only after a
        /// connect that succeeds.
        /// </summary>
        BazaMGT bazaMGT;

        public Form1()
        {
            InitializeComponent();
            f_polaczenie.Text = Properties.Settings.Default.PolaczenieSubiektGT;
        }

        private void f_polacz_Click(object sender, EventArgs e)
        {
            string err;
            // On failure the lists and buttons keep whatever an earlier connect left in them.
            if (!BazaMGT.Uruchom(out bazaMGT, out err, f_polaczenie.Text))
            {
                MessageBox.Show(err, "Błąd połączenia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            f_operator.Items.Clear();
            // If fetching users fails, the list stays empty, Montażownia and Montuj stay disabled
            // and no message is shown.
            if (bazaMGT.BazaGT.Uzytkownicy.PobierzUzytkownikow(out IUzytkownikERP[] uzytkownicy, out err))
                foreach (var u in uzytkownicy)
                    f_operator.Items.Add(u);
            if (f_operator.Items.Count > 0) f_operator.SelectedIndex = 0;

            f_komplet.Items.Clear();
            // Only items of kind Komplet are fetched, and they are listed in Symbol order.
            if (bazaMGT.BazaGT.Towary.PobierzTowary(out ITowarERP[] komplety, out err, null, RodzajTowaruERP.Komplet, null, null, null))
                foreach (var t in komplety.OrderBy(x => x.Symbol))
                    f_komplet.Items.Add(t);
            if (f_komplet.Items.Count > 0) f_komplet.SelectedIndex = 0;

            f_montazownia.Enabled = f_operator.SelectedItem != null;
            f_montuj.Enabled = f_operator.SelectedItem != null && f_komplet.SelectedItem != null;
        }

        private void f_montazownia_Click(object sender, EventArgs e)
        {
            // Demontaż z listy wystawia dokumenty w sesji Navireo zalogowanego operatora.
            if (!SferaCore.UruchomNavireo(out string err, out InsERT.Navireo navireo, -1, f_polaczenie.Text, (IUzytkownikERP)f_operator.SelectedItem))
            {
                MessageBox.Show(err, "Błąd logowania operatora", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                F_Montazownia.PopUp(bazaMGT, navireo);
            }
            finally
            {
                // Closed in finally, so the Navireo session ends even if the dialog throws.
                SferaCore.ZamknijNavireo(navireo);
            }
        }

        private void f_montuj_Click(object sender, EventArgs e)
        {
            if (!MontazystaOkna.Montuj("", f_polaczenie.Text, ((ITowarERP)f_komplet.SelectedItem).Id, ((IUzytkownikERP)f_operator.SelectedItem).Id))
                MessageBox.Show("Nie udało się otworzyć okna montażu.", "Montaż", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
