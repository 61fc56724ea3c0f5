/*
 * Shows a modal dialog that creates a new workstation record or edits an existing one. PopUp
 * builds the form, fills the three fixed drop-down lists and then takes one of two paths: id 0
 * prepares defaults, and any other id loads that station and copies its values into the fields.
 * f_zapisz_Click checks the name, builds a StacjaRobocza from the fields and saves it with Zapisz.
 * When editing, the values that the form does not show are copied from the station PopUp loaded,
 * so PopUp must set id_sr and wczytanaStacja before the save handler can run.
 */
using soldeRio;
using adLicencja;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo
{
    public partial class F_StacjaRobocza : Form
    {
        /// <summary>
        /// 0 marks a new station. Any other value is the id loaded in PopUp, and it is written back
        /// as Id when saving.
        /// </summary>
        int id_sr;
        /// <summary>
        /// Set only on the edit path. The edit branch of f_zapisz_Click reads Hala2–Hala5,
        /// DrukarkaWydrukow and Archiwalna from it, so it must be non-null whenever id_sr is not 0.
        /// </summary>
        adBazaProdukcja.Encje.StacjaRobocza wczytanaStacja;

        public F_StacjaRobocza()
        {
            // Requests buffered painting for the form; the designer also sets DoubleBuffered.
            this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
        }

        /// <summary>
        /// Returns Abort without showing the form when loading the station fails, and otherwise
        /// returns whatever ShowDialog returns. The using block disposes the form once the dialog
        /// closes.
        /// </summary>
        public static System.Windows.Forms.DialogResult PopUp(int id = 0)
        {
            using (F_StacjaRobocza f = new F_StacjaRobocza())
            {
                // The item order in these three lists matters. The save handler casts
                // SelectedIndex straight to UkladStacji, UkryjZadaniaStacji and
                // EkranPoZalogowaniu, and edit mode casts back, so "Pionowy" at index 1 is stored
                // as enum value 1.
                f.f_uklad.ValueControl.Items.Clear();
                f.f_uklad.ValueControl.Items.Add("Domyślny");
                f.f_uklad.ValueControl.Items.Add("Pionowy");
                f.f_uklad.ValueControl.Items.Add("Poziomy");
                f.f_uklad.ValueControl.Items.Add("Zamiana pomiarów z surowcami");

                f.f_ukryjZadania.ValueControl.Items.Clear();
                f.f_ukryjZadania.ValueControl.Items.Add("Bez opcji ukrywania");
                f.f_ukryjZadania.ValueControl.Items.Add("Domyślnie ukryj");
                f.f_ukryjZadania.ValueControl.Items.Add("Domyślnie pokaż");
                f.f_ukryjZadania.ValueControl.Items.Add("Domyślnie ukryj (duża lista wyboru)");
                f.f_ukryjZadania.ValueControl.Items.Add("Domyślnie pokaż (duża lista wyboru)");

                f.f_ekran.ValueControl.Items.Clear();
                f.f_ekran.ValueControl.Items.Add("Aktualne zadanie");
                f.f_ekran.ValueControl.Items.Add("Wybór zadania");

                if (id == 0)
                {//Nowa sc
                    f.id_sr = 0;
                    // Only the icon changes for a new station; the button keeps its designer text
                    // "&Dodaj stację".
                    f.f_zapisz.Image = Properties.Resources.Add24;

                    // The printer list is shown only when the licence is not Demo and the
                    // barcoding module is licensed. Otherwise f_drukarka stays hidden with no
                    // items, and DrukarkaEtykiet is saved from that empty list.
                    if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Demo && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.ModulBarkodowanie])
                    {
                        f.f_drukarka.Visible = true;
                        try
                        {
                            // The new-station path lists the Name of each entry in
                            // LokalneDrukarkiLabel. Any exception while reading it leaves the list
                            // empty instead of stopping the dialog.
                            f.f_drukarka.ValueControl.Items.AddRange(Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).ToArray());
                        }
                        catch { }
                    }

                    adBazaProdukcja.Encje.Hala[] hale;
                    adBazaProdukcja.Encje.Hala.Wczytaj_Wszystkie(out hale, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    // "(brak)" at index 0 means no hall. The save handler maps index 0 to Hala =
                    // null, so real halls start at index 1.
                    f.f_hala.ValueControl.Items.Add("(brak)");
                    f.f_hala.ValueControl.SelectedIndex = 0;
                    foreach (var hala in hale)
                        f.f_hala.ValueControl.Items.Add(hala);

                    // A count of 2 means "(brak)" plus exactly one hall, so that single hall is
                    // preselected. With zero halls or several, "(brak)" stays selected.
                    if (f.f_hala.ValueControl.Items.Count == 2) f.f_hala.ValueControl.SelectedIndex = 1;

                    // A new station starts with the first entry of each fixed list, which is enum
                    // value 0 when saved.
                    f.f_uklad.ValueControl.SelectedIndex = 0;
                    f.f_ukryjZadania.ValueControl.SelectedIndex = 0;
                    f.f_ekran.ValueControl.SelectedIndex = 0;
                }
                else
                {//Edycja stacji
                    adBazaProdukcja.Encje.StacjaRobocza sc;
                    // The station is read by id. If reading fails, the user sees an error and the
                    // dialog is never shown.
                    if (adBazaProdukcja.Encje.StacjaRobocza.Wczytaj(out sc, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, id, false))
                    {
                        f.id_sr = id;
                        f.wczytanaStacja = sc;
                        f.Text = "Stacja robocza - Edycja";
                        f.f_naglowek.Text = "Parametry stacji roboczej";
                        f.f_nazwa.Value = sc.Nazwa;
                        f.f_opis.Value = sc.Opis;
                        f.f_hostname.Value = sc.Hostname;
                        f.f_zapisz.Text = "Zapisz stację";

                        if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Demo && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.ModulBarkodowanie])
                        {
                            f.f_drukarka.Visible = true;
                            try
                            {
                                // The edit path adds the LokalneDrukarki entries directly, while
                                // the new-station path adds printer names from
                                // LokalneDrukarkiLabel.
                                f.f_drukarka.ValueControl.Items.AddRange(Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarki);

                                // A stored printer that is not among the local printers is
                                // appended, so it can still be selected and kept on save. If
                                // listing throws, the catch adds only the stored name.
                                if (Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarki.Count(d => d == sc.DrukarkaEtykiet) == 0)
                                    f.f_drukarka.ValueControl.Items.Add(sc.DrukarkaEtykiet);
                            }
                            catch { f.f_drukarka.ValueControl.Items.Add(sc.DrukarkaEtykiet); }
                            // Selects the stored printer by its text.
                            f.f_drukarka.ValueControl.Text = sc.DrukarkaEtykiet;
                        }

                        adBazaProdukcja.Encje.Hala[] hale;
                        adBazaProdukcja.Encje.Hala.Wczytaj_Wszystkie(out hale, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                        f.f_hala.ValueControl.Items.Add("(brak)");
                        f.f_hala.ValueControl.SelectedIndex = 0;
                        foreach (var hala in hale)
                        {
                            f.f_hala.ValueControl.Items.Add(hala);
                            // Items.Count - 1 is the index of the hall just added; for example,
                            // the second hall in hale sits at index 2 after "(brak)". If no hall
                            // matches Hala_Id, "(brak)" stays selected, and saving will store no
                            // hall.
                            if (hala.Id == sc.Hala_Id) f.f_hala.ValueControl.SelectedIndex = f.f_hala.ValueControl.Items.Count - 1;
                        }

                        // Assumes each stored enum value is a valid index in the lists filled
                        // above.
                        f.f_uklad.ValueControl.SelectedIndex = (int)sc.Uklad;
                        f.f_ukryjZadania.ValueControl.SelectedIndex = (int)sc.UkryjZadania;
                        f.f_ekran.ValueControl.SelectedIndex = (int)sc.Ekran;

                    }
                    else
                    {
                        MessageBox.Show("Błąd pobierania danych z bazy Asystenta", "Błąd bazy asystenta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return DialogResult.Abort;
                    }
                }
                // The save handler sets DialogResult to OK after a successful save, which closes
                // the modal form and becomes this return value.
                return f.ShowDialog();
            }
        }

        /// <summary>
        /// Validates, builds a full StacjaRobocza from the form (new or with id_sr) and saves it.
        /// On failure the form stays open so the user can try again.
        /// </summary>
        private void f_zapisz_Click(object sender, EventArgs e)
        {
            // A name made only of whitespace is rejected: the field is marked with an error,
            // receives focus and the form stays open. An accepted name is saved untrimmed.
            if (f_nazwa.Value.Trim().Length == 0)
            {
                MessageBox.Show("Należy uzupełnić nazwę stacji roboczej", "Brak nazwy", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                f_nazwa.Error = true;
                f_nazwa.Focus();
                return;
            }
            else f_nazwa.Error = false;

            // A new station gets Id 0, no extra halls, an empty DrukarkaWydrukow and Archiwalna
            // false. The edit branch below carries those values over from wczytanaStacja.
            if (id_sr == 0)
            {//Nowa stacja robocza
                var s = new adBazaProdukcja.Encje.StacjaRobocza(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                {
                    Id = 0,
                    Nazwa = f_nazwa.Value,
                    Opis = f_opis.Value,
                    Hostname = f_hostname.Value,
                    Hala = f_hala.ValueControl.SelectedIndex == 0 ? null : (adBazaProdukcja.Encje.Hala)f_hala.ValueControl.SelectedItem,
                    Hala2 = null,
                    Hala3 = null,
                    Hala4 = null,
                    Hala5 = null,
                    DrukarkaEtykiet = f_drukarka.ValueControl.Text,
                    Uklad = (adBazaProdukcja.Encje.UkladStacji)f_uklad.ValueControl.SelectedIndex,
                    UkryjZadania = (adBazaProdukcja.Encje.UkryjZadaniaStacji)f_ukryjZadania.ValueControl.SelectedIndex,
                    Ekran = (adBazaProdukcja.Encje.EkranPoZalogowaniu)f_ekran.ValueControl.SelectedIndex,
                    DrukarkaWydrukow = "",
                    Archiwalna = false
                };

                // On success, setting DialogResult closes the dialog with OK. On failure only the
                // error message is shown.
                if (s.Zapisz(Program.BazaProdukcji, true))
                {
                    MessageBox.Show("Dodano nową stację roboczą", "Dodawanie stacji", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Błąd zapisu danych do bazy", "Błąd bazy Asystenta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {//Edytowana stacja robocza
                // Fields not shown on the form are carried over from the loaded station.
                var s = new adBazaProdukcja.Encje.StacjaRobocza(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                {
                    Id = id_sr,
                    Nazwa = f_nazwa.Value,
                    Opis = f_opis.Value,
                    Hostname = f_hostname.Value,
                    Hala = f_hala.ValueControl.SelectedIndex == 0 ? null : (adBazaProdukcja.Encje.Hala)f_hala.ValueControl.SelectedItem,
                    Hala2 = wczytanaStacja.Hala2,
                    Hala3 = wczytanaStacja.Hala3,
                    Hala4 = wczytanaStacja.Hala4,
                    Hala5 = wczytanaStacja.Hala5,
                    DrukarkaEtykiet = f_drukarka.ValueControl.Text,
                    Uklad = (adBazaProdukcja.Encje.UkladStacji)f_uklad.ValueControl.SelectedIndex,
                    UkryjZadania = (adBazaProdukcja.Encje.UkryjZadaniaStacji)f_ukryjZadania.ValueControl.SelectedIndex,
                    Ekran = (adBazaProdukcja.Encje.EkranPoZalogowaniu)f_ekran.ValueControl.SelectedIndex,
                    DrukarkaWydrukow = wczytanaStacja.DrukarkaWydrukow,
                    Archiwalna = wczytanaStacja.Archiwalna
                };

                // Same outcome handling as for a new station, with a message about saved changes.
                if (s.Zapisz(Program.BazaProdukcji, true))
                {
                    MessageBox.Show("Zapisano zmiany stacji roboczej", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Błąd zapisu danych do bazy", "Błąd bazy Asystenta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Both branches put Environment.MachineName into the hostname field, but only after the
        /// user answers Yes. The question asked depends on whether a hostname was already entered,
        /// so an existing value is never replaced without confirmation.
        /// </summary>
        private void llPobierzNazweKompotera_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!string.IsNullOrEmpty(f_hostname.Value))
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show("Czy nadpisać wprowadzoną nazwę komputera?", Ustawienia.Handler.NazwaAplikacji, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    f_hostname.Value = Environment.MachineName;
            }
            else
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show("Czy chcesz aby ten komputer stał się Stacją roboczą dla Pracowników?", Ustawienia.Handler.NazwaAplikacji, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    f_hostname.Value = Environment.MachineName;
            }
        }
    }
}
