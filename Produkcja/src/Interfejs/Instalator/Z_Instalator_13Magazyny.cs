/*
 * Wizard step that asks for the warehouse the program works on and, when a reservation licence is
 * held, a second warehouse for reservations. Reset fills both drop-downs with active warehouses
 * behind a "(wybierz)" placeholder, and the refresh button reloads them the same way. On Dalej the
 * choices are checked, written to hall record 1 and saved, and only then is the Dalej event
 * raised. The Wstecz, Anuluj and Dalej events leave all navigation between steps to the hosting
 * wizard.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;


using adLicencja;

namespace Produkcja.Interfejs.Instalator
{
    public partial class Z_Instalator_13Magazyny : UserControl
    {
        public event EventHandler Dalej;
        public event EventHandler Wstecz;
        public event EventHandler Anuluj;

        public Z_Instalator_13Magazyny()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares the step for display: restarts the label animations, reloads both warehouse
        /// lists and shows the reservation picker if either reservation licence is held. If
        /// fetching the warehouses fails, both lists keep their current items.
        /// </summary>
        public void Reset()
        {
            adLabelShow1.Reset();
            adLabelShow2.Reset();
            adLabelShow3.Reset();
            if (Program.BazaMagazyn.Magazyny.PobierzMagazyny(out var temp, out _))
            {
                f_magazyny.Items.Clear();
                // The placeholder always sits at index 0, and f_dalej_Click reads index 0 as
                // "nothing chosen".
                f_magazyny.Items.Add("(wybierz)");
                f_magazyny.SelectedIndex = 0;

                // Only warehouses with status Aktywny are offered, in the order PobierzMagazyny
                // returns them.
                foreach (var f in temp.Where(m => m.Status == tordeTo.Encje.StatusMagazynuERP.Aktywny))
                {
                    f_magazyny.Items.Add(f);
                }

                f_magazyny2.Items.Clear();
                f_magazyny2.Items.Add("(wybierz)");
                f_magazyny2.SelectedIndex = 0;

                foreach (var f in temp.Where(m => m.Status == tordeTo.Encje.StatusMagazynuERP.Aktywny))
                {
                    f_magazyny2.Items.Add(f);
                }
            }

            // The reservation picker and its label stay hidden unless one of these two licences is
            // present.
            if (Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.SolriniaRezerwacje] || Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.GTRezerwacje])
            {
                f_magazyny2.Visible = true;
                adLabelShow4.Visible = true;
                adLabelShow4.Reset();
            }
        }

        private void f_anuluj_Click(object sender, EventArgs e)
        {
            Anuluj?.Invoke(sender, e);
        }

        private void f_dalej_Click(object sender, EventArgs e)
        {
            // Checks run in order: main warehouse chosen, then reservation warehouse chosen, then
            // the two differ. Comparing indexes is enough because both lists are filled from the
            // same filtered sequence, so index 3 in each is the same warehouse.
            if (f_magazyny.SelectedIndex == 0)
                MessageBox.Show("Należy wybrać magazyn podmiotu, na którym pracować będzie program Produkcja GT", "Wybór magazynu pracy", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            else if (f_magazyny2.Visible && f_magazyny2.SelectedIndex == 0)
                MessageBox.Show("Należy wybrać magazyn podmiotu, na którym trzymane będą rezerwacje", "Wybór magazynu rezerwacji", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            else if (f_magazyny2.Visible && f_magazyny2.SelectedIndex == f_magazyny.SelectedIndex)
                MessageBox.Show("Wybrane magazyny muszą być różne", "Wybór magazynów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            else
            {
                adBazaProdukcja.Encje.Lokalizacja loka = new adBazaProdukcja.Encje.Lokalizacja();
                // Loads location record 1, which is attached to the hall below.
                adBazaProdukcja.Encje.Lokalizacja.Wczytaj(out loka, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, 1, false);

                if (adBazaProdukcja.Encje.Hala.Wczytaj(out var hala, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, 1, false))
                {
                    // Both the entry and exit warehouse of hall 1 become the one main warehouse.
                    hala.MagazynWejscia_Id = (f_magazyny.SelectedItem as tordeTo.Encje.IMagazynERP).Id;
                    hala.MagazynWyjscia_Id = (f_magazyny.SelectedItem as tordeTo.Encje.IMagazynERP).Id;

                    // The production warehouse is set only when the reservation picker is shown.
                    if (f_magazyny2.Visible)
                        hala.MagazynWProdukcji_Id = (f_magazyny2.SelectedItem as tordeTo.Encje.IMagazynERP).Id;

                    hala.Lokalizacja = loka;
                    hala.Zapisz(Program.BazaProdukcji, false);
                    // Raised only after the hall has been loaded and Zapisz has been called.
                    Dalej?.Invoke(sender, e);
                }
                else
                    MessageBox.Show("Nie udało się wczytać danych hali, ustawienia magazynów nie zostały zapisane", "Wybór magazynów", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void f_wstecz_Click(object sender, EventArgs e)
        {
            Wstecz?.Invoke(sender, e);
        }

        /// <summary>
        /// Refills both lists as Reset does, which drops any selection back to the placeholder.
        /// </summary>
        private void f_odswiez_Click(object sender, EventArgs e)
        {
            if (Program.BazaMagazyn.Magazyny.PobierzMagazyny(out var temp, out _))
            {
                f_magazyny.Items.Clear();
                f_magazyny.Items.Add("(wybierz)");
                f_magazyny.SelectedIndex = 0;

                foreach (var f in temp.Where(m => m.Status == tordeTo.Encje.StatusMagazynuERP.Aktywny))
                {
                    f_magazyny.Items.Add(f);
                }

                f_magazyny2.Items.Clear();
                f_magazyny2.Items.Add("(wybierz)");
                f_magazyny2.SelectedIndex = 0;

                foreach (var f in temp.Where(m => m.Status == tordeTo.Encje.StatusMagazynuERP.Aktywny))
                {
                    f_magazyny2.Items.Add(f);
                }
            }
        }
    }
}
