/*
 * Edits one hall record in a modal dialog. PopUp either creates an empty entity or loads an
 * existing one into the hala field, then fills the text fields and the five combo boxes and calls
 * ShowDialog. Each combo box has a placeholder item at index 0, and the matching stored id moves
 * the selection onto a real item. The save handler validates the choices, writes them back into
 * the same hala object and saves it to the production database. DialogResult becomes OK only when
 * that save succeeds.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adLicencja;
using System;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    public partial class F_Hala : Form
    {
        /// <summary>
        /// The entity being edited. PopUp sets it before ShowDialog, and f_zapisz_Click changes it
        /// in place and saves it, so the form relies on being opened through PopUp.
        /// </summary>
        adBazaProdukcja.Encje.Hala hala;

        public F_Hala()
        {
            // Turns on optimized double buffering before the controls are built, in addition to
            // DoubleBuffered set in InitializeComponent, to reduce flicker while painting.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
        }

        /// <summary>
        /// An id_hali of 0 means a new hall, and any other value loads that hall. The method
        /// returns Cancel without showing the form when the warehouse list cannot be fetched.
        /// Otherwise it returns the dialog result, which is OK only after a successful save. The
        /// using block disposes the form in both cases.
        /// </summary>
        public static DialogResult PopUp(int id_hali = 0)
        {
            using (F_Hala f = new F_Hala())
            {
                if (id_hali == 0)
                {
                    // All warehouse ids start at 0, so in the loops below no warehouse normally
                    // matches and every list stays on its placeholder. A new hall is active by
                    // default.
                    f.hala = new Hala(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        Brygady = new System.Collections.Generic.List<adBazaProdukcja.Encje.Stanowisko>(),
                        Lokalizacja = null,
                        Magazynierzy = new System.Collections.Generic.List<Uzytkownik>(),
                        Symbol = string.Empty,
                        Nazwa = string.Empty,
                        MagazynWejscia_Id = 0,
                        RezerwacjaStanow = false,
                        MagazynWProdukcji_Id = 0,
                        MagazynPodgladowy = false,
                        MagazynPomocniczy_Id = 0,
                        MagazynWynikowy = false,
                        MagazynWyjscia_Id = 0,
                        Aktywna = true
                    };
                }
                else
                {
                    // Loads the existing hall by id through the out parameter. Its Lokalizacja_Id
                    // and warehouse ids drive the preselection below.
                    Hala.Wczytaj(out f.hala, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, id_hali, false);
                }

                // The text fields show the entity's current symbol and name, which are empty
                // strings for a new hall.
                f.f_symbol.Value = f.hala.Symbol;
                f.f_nazwa.Value = f.hala.Nazwa;

                Lokalizacja[] lokalizacje;
                Lokalizacja.Wczytaj_Wszystkie(out lokalizacje, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                ((ComboBox)f.f_lokalizacja.ValueControl).Items.Clear();
                ((ComboBox)f.f_lokalizacja.ValueControl).Items.Add("(wybierz)");
                ((ComboBox)f.f_lokalizacja.ValueControl).SelectedIndex = 0;
                // Items are appended after the placeholder, so item k of lokalizacje sits at combo
                // index k+1. For example, with three locations where the second one matches,
                // Items.Count is 3 right after adding it, so SelectedIndex becomes 2.
                foreach (Lokalizacja o in lokalizacje)
                {
                    ((ComboBox)f.f_lokalizacja.ValueControl).Items.Add(o);
                    // If no id matches, the selection stays on the placeholder. If several match,
                    // the last one wins.
                    if (o.Id == f.hala.Lokalizacja_Id)
                        ((ComboBox)f.f_lokalizacja.ValueControl).SelectedIndex = ((ComboBox)f.f_lokalizacja.ValueControl).Items.Count - 1;
                }
                string errMsg;
                tordeTo.Encje.IMagazynERP[] magazyny;
                // The four lists are filled only when the ERP returns its warehouses. Otherwise
                // the error is shown and the dialog is not opened.
                if (Program.BazaMagazyn.Magazyny.PobierzMagazyny(out magazyny, out errMsg))
                {
                    ((ComboBox)f.f_magazynGlowny.ValueControl).Items.Clear();
                    ((ComboBox)f.f_magazynWtoku.ValueControl).Items.Clear();
                    ((ComboBox)f.f_magazynWyjscia.ValueControl).Items.Clear();
                    ((ComboBox)f.f_magazynPomocniczy.ValueControl).Items.Clear();
                    ((ComboBox)f.f_magazynGlowny.ValueControl).Items.Add("(wybierz)");
                    ((ComboBox)f.f_magazynWtoku.ValueControl).Items.Add("(wybierz)");
                    ((ComboBox)f.f_magazynWyjscia.ValueControl).Items.Add("(wybierz)");
                    ((ComboBox)f.f_magazynPomocniczy.ValueControl).Items.Add("(wybierz)");
                    ((ComboBox)f.f_magazynGlowny.ValueControl).SelectedIndex = 0;
                    ((ComboBox)f.f_magazynWtoku.ValueControl).SelectedIndex = 0;
                    ((ComboBox)f.f_magazynWyjscia.ValueControl).SelectedIndex = 0;
                    ((ComboBox)f.f_magazynPomocniczy.ValueControl).SelectedIndex = 0;
                    // The same warehouse objects go into all four lists, and each list compares
                    // against its own field. Main maps to MagazynWejscia_Id, in progress to
                    // MagazynWProdukcji_Id, output to MagazynWyjscia_Id, and auxiliary to
                    // MagazynPomocniczy_Id.
                    foreach (tordeTo.Encje.IMagazynERP m in magazyny)
                    {
                        ((ComboBox)f.f_magazynGlowny.ValueControl).Items.Add(m);
                        if (m.Id == f.hala.MagazynWejscia_Id)
                            ((ComboBox)f.f_magazynGlowny.ValueControl).SelectedIndex = ((ComboBox)f.f_magazynGlowny.ValueControl).Items.Count - 1;
                        ((ComboBox)f.f_magazynWtoku.ValueControl).Items.Add(m);
                        if (m.Id == f.hala.MagazynWProdukcji_Id)
                            ((ComboBox)f.f_magazynWtoku.ValueControl).SelectedIndex = ((ComboBox)f.f_magazynWtoku.ValueControl).Items.Count - 1;
                        ((ComboBox)f.f_magazynWyjscia.ValueControl).Items.Add(m);
                        if (m.Id == f.hala.MagazynWyjscia_Id)
                            ((ComboBox)f.f_magazynWyjscia.ValueControl).SelectedIndex = ((ComboBox)f.f_magazynWyjscia.ValueControl).Items.Count - 1;
                        ((ComboBox)f.f_magazynPomocniczy.ValueControl).Items.Add(m);
                        if (m.Id == f.hala.MagazynPomocniczy_Id)
                            ((ComboBox)f.f_magazynPomocniczy.ValueControl).SelectedIndex = ((ComboBox)f.f_magazynPomocniczy.ValueControl).Items.Count - 1;
                    }
                }
                else
                {
                    MessageBox.Show(errMsg, "Błąd pobierania magazynów", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The form was never shown, and leaving the using block still disposes it.
                    return DialogResult.Cancel;
                }
                // Without the ProdukcjaNX licence the auxiliary warehouse list becomes read-only.
                // Its preselected item, or the placeholder, is then saved back unchanged.
                if (!Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.ProdukcjaNX])
                {
                    f.f_magazynPomocniczy.ReadOnly = true;
                }

                // Blocks until the form closes. Closing it without a successful save yields
                // Cancel.
                return f.ShowDialog();
            }
        }

        /// <summary>
        /// Every check runs even after an earlier one fails, showing its own warning and setting or
        /// clearing that field's Error mark, so one click reports every missing field. The flag
        /// error stays true only while all checks pass. Output and auxiliary warehouses are
        /// optional.
        /// </summary>
        private void f_zapisz_Click(object sender, EventArgs e)
        {
            bool error = true;
            // A symbol made only of spaces counts as missing, but the value stored later is the
            // untrimmed text.
            if (f_symbol.Value.Trim().Length == 0)
            {
                MessageBox.Show("Należy uzupełnić symbol Hali", "Brak symbolu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                f_symbol.Error = true;
                error = false;
            }
            else
            {
                f_symbol.Error = false;
            }

            if (f_nazwa.Value.Trim().Length == 0)
            {
                MessageBox.Show("Należy podać nazwę Hali", "Brak nazwy", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                f_nazwa.Error = true;
                error = false;
            }
            else
            {
                f_nazwa.Error = false;
            }

            if (((ComboBox)f_lokalizacja.ValueControl).SelectedIndex == 0)
            {
                MessageBox.Show("Należy wybrac Lokalizację", "Brak Lokalizacji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                f_lokalizacja.Error = true;
                error = false;
            }
            else
            {
                f_lokalizacja.Error = false;
            }

            if (((ComboBox)f_magazynGlowny.ValueControl).SelectedIndex == 0)
            {
                MessageBox.Show("Należy wybrac magazyn główny", "Brak magazynu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                f_magazynGlowny.Error = true;
                error = false;
            }
            else
            {
                f_magazynGlowny.Error = false;
            }

            if (((ComboBox)f_magazynWtoku.ValueControl).SelectedIndex == 0)
            {
                MessageBox.Show("Należy wybrac magazyn w toku", "Brak magazynu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                f_magazynWtoku.Error = true;
                error = false;
            }
            else
            {
                f_magazynWtoku.Error = false;
            }



            // Stops here when any of the five required fields is missing. The form stays open and
            // hala is untouched.
            if (!error) return;
            hala.Symbol = f_symbol.Value;
            hala.Nazwa = f_nazwa.Value;
            // Index 0 maps to no location. Any other index holds a Lokalizacja object added by
            // PopUp, so the cast matches the item type.
            if (((ComboBox)f_lokalizacja.ValueControl).SelectedIndex == 0)
                hala.Lokalizacja = null;
            else
                hala.Lokalizacja = (Lokalizacja)((ComboBox)f_lokalizacja.ValueControl).SelectedItem;
            if (((ComboBox)f_magazynGlowny.ValueControl).SelectedIndex == 0)
                hala.MagazynWejscia_Id = 0;
            else
                hala.MagazynWejscia_Id = ((tordeTo.Encje.IMagazynERP)((ComboBox)f_magazynGlowny.ValueControl).SelectedItem).Id;
            // Choosing an in-progress warehouse also sets RezerwacjaStanow to true, while the
            // placeholder clears both the id and the flag. The output list drives MagazynWynikowy
            // and the auxiliary list drives MagazynPodgladowy in the same way.
            if (((ComboBox)f_magazynWtoku.ValueControl).SelectedIndex == 0)
            {
                hala.MagazynWProdukcji_Id = 0;
                hala.RezerwacjaStanow = false;
            }
            else
            {
                hala.MagazynWProdukcji_Id = ((tordeTo.Encje.IMagazynERP)((ComboBox)f_magazynWtoku.ValueControl).SelectedItem).Id;
                hala.RezerwacjaStanow = true;
            }
            if (((ComboBox)f_magazynWyjscia.ValueControl).SelectedIndex == 0)
            {
                hala.MagazynWyjscia_Id = 0;
                hala.MagazynWynikowy = false;
            }
            else
            {
                hala.MagazynWyjscia_Id = ((tordeTo.Encje.IMagazynERP)((ComboBox)f_magazynWyjscia.ValueControl).SelectedItem).Id;
                hala.MagazynWynikowy = true;
            }
            if (((ComboBox)f_magazynPomocniczy.ValueControl).SelectedIndex == 0)
            {
                hala.MagazynPomocniczy_Id = 0;
                hala.MagazynPodgladowy = false;
            }
            else
            {
                hala.MagazynPomocniczy_Id = ((tordeTo.Encje.IMagazynERP)((ComboBox)f_magazynPomocniczy.ValueControl).SelectedItem).Id;
                hala.MagazynPodgladowy = true;
            }
            // On success, setting DialogResult to OK closes the modal dialog and ends PopUp. On
            // failure the form stays open with the edits already copied into hala, so clicking
            // again retries the save.
            if (hala.Zapisz(Program.BazaProdukcji, true))
            {
                MessageBox.Show("Zapisano zmiany", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
                MessageBox.Show("Błąd zapisu danych do bazy", "Błąd bazy produkcji", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
