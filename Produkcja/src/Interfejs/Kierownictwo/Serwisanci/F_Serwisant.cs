/*
 * Lets a user create or edit a service technician (Serwisant) and link it to an ERP user account.
 * PopUp builds the form and fills the account list with a placeholder followed by users loaded
 * from Program.BazaMagazyn. For a new record it creates a fresh Serwisant; for an existing one it
 * copies that record's values into the controls, then shows the form modally. f_zapisz_Click
 * validates the inputs, writes them back into the shared serwisant field, saves it, and then
 * creates or updates the linked Uzytkownik. The click handler relies on PopUp having set serwisant
 * before ShowDialog.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using adKontrolki;
using adKontrolki.Layout;
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using Produkcja;
using tordeTo;
using zenmeLor;

namespace Produkcja.Interfejs.Kierownictwo.Serwisanci
{
    public partial class F_Serwisant : Form
    {
        /// <summary>
        /// Set only in PopUp. When editing, it holds the caller's own object, so a successful save
        /// changes that instance directly.
        /// </summary>
        Serwisant serwisant;

        //////////////////CONSTQRTOR QNTD DESTRUKTQR/////////////////
        #region CONSTQRTOR QNTD DESTRUKTQR

        public F_Serwisant()
            : base()
        {
            // Set before InitializeComponent so that the double-buffering style is already in
            // place while the child controls are created.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
        }
        #endregion

        ////////////////////////METHODS/////////////////////////////
        #region METHODS

        public static DialogResult PopUp(Serwisant _serwisant)
        {

            //WYPEŁNIANIE LISTY ONLY do odczytu
            using (F_Serwisant frm = new F_Serwisant())
            {

                // "(Wybierz)" is kept at index 0, so real users occupy indices 1..n. The save
                // check (SelectedIndex == 0) and the edit loop starting at i = 1 both depend on
                // this.
                frm.f_konto.ValueControl.Items.Clear();
                frm.f_konto.ValueControl.Items.Add("(Wybierz)");
                frm.f_konto.ValueControl.SelectedIndex = 0;

                string komunikat;
                IUzytkownikERP[] Uzytkownicy;

                if (Program.BazaMagazyn.Uzytkownicy.PobierzUzytkownikow(out Uzytkownicy, out komunikat))
                {
                    foreach (IUzytkownikERP uzytkownik in Uzytkownicy)
                    {
                        frm.f_konto.ValueControl.Items.Add(uzytkownik);
                    }
                }
                else
                {
                    // On a load failure the form is never shown; the using block disposes it and
                    // the caller receives Abort.
                    MessageBox.Show("Błąd wczytywania danych z bazy Subiekta", "Błąd bazy Subiekta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return DialogResult.Abort;
                }

                if (_serwisant == null)
                {
                    frm.serwisant = new Serwisant(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);
                }
                else
                {
                    #region EDYCJA
                    //UZUPEŁNIENIE CONTROLI
                    frm.serwisant = _serwisant;
                    frm.Text = "Serwisant - Edycja";
                    frm.f_naglowek.Text = "Dane serwisanta";
                    frm.f_imie.Value = _serwisant.Imie;
                    frm.f_nazwisko.Value = _serwisant.Nazwisko;
                    frm.f_telefon.Value = _serwisant.Telefon;
                    frm.f_aktywny.Value = _serwisant.Aktywny;
                    frm.f_firma.Value = _serwisant.Firma;
                    frm.f_adres.Value = _serwisant.AdresFirmy;
                    // Both password boxes are filled with the stored password, so saving without
                    // retyping passes the match check.
                    frm.f_haslo.Value = _serwisant.Haslo;
                    frm.f_haslo2.Value = _serwisant.Haslo;
                    frm.f_zapisz.Text = "Zapisz serwisanta";

                    //KONTO
                    for (int i = 1; frm.serwisant.Uzytkownik != null && i < frm.f_konto.ValueControl.Items.Count; i++)
                    {
                        // Matches the list item Id against the linked account's IdSub. Example:
                        // with items [placeholder, Id 5, Id 9] and IdSub 9, index 2 is selected.
                        // If nothing matches, or Uzytkownik is null, the placeholder stays
                        // selected and the user must pick an account before saving.
                        if (((IUzytkownikERP)frm.f_konto.ValueControl.Items[i]).Id == frm.serwisant.Uzytkownik.IdSub)
                        {
                            frm.f_konto.ValueControl.SelectedIndex = i;
                            break;
                        }
                    }

                    #endregion
                }
                // Returns OK only when the save handler sets DialogResult; closing the window any
                // other way gives Cancel.
                return frm.ShowDialog();

            }
        }

        private void f_zapisz_Click(object sender, EventArgs e)
        {

            // Stays true only if every required field is non-blank after trimming. Every field is
            // checked before returning, so all empty fields are flagged at once.
            bool blad = true;

            //walidacja pustości
            if (f_imie.Value.Trim().Length == 0)
            {
                f_imie.Error = true;
                blad = false;
            }
            else
                f_imie.Error = false;

            if (f_nazwisko.Value.Trim().Length == 0)
            {
                f_nazwisko.Error = true;
                blad = false;
            }
            else
                f_nazwisko.Error = false;
            
            if (f_telefon.Value.Trim().Length == 0)
            {
                f_telefon.Error = true;
                blad = false;
            }
            else
                f_telefon.Error = false;

            if (f_firma.Value.Trim().Length == 0)
            {
                f_firma.Error = true;
                blad = false;
            }
            else
                f_firma.Error = false;
            if (f_adres.Value.Trim().Length == 0)
            {
                f_adres.Error = true;
                blad = false;
            }
            else
                f_adres.Error = false;
            if (f_haslo.Value.Trim().Length == 0)
            {
                f_haslo.Error = true;
                blad = false;
            }
            else
                f_haslo.Error = false;
            if (f_haslo2.Value.Trim().Length == 0)
            {
                f_haslo2.Error = true;
                blad = false;
            }
            else
                f_haslo2.Error = false;
            if (!blad)
                return;

            // The values are compared untrimmed, so " abc" and "abc" count as different. On a
            // mismatch both boxes are cleared and focus moves to the first one.
            if (f_haslo.Value!=f_haslo2.Value)
            {
                MessageBox.Show("Wpisane hasła są różne", "Niepoprawne dane", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                f_haslo.Value = "";
                f_haslo2.Value = "";
                f_haslo.Error = true;
                f_haslo2.Error = true;
                f_haslo.Focus();
            }
            else
            {
                f_haslo.Error = false;
                f_haslo2.Error = false;
                
                //walidajca konta subiekta
                if (f_konto.ValueControl.SelectedIndex == 0)
                {
                    MessageBox.Show("Należy wybrać konto Subiekta", "Niepoprawne dane", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    f_konto.Error = true;
                }
                else
                {
                    f_konto.Error = false;

                    serwisant.Imie = f_imie.Value;
                    serwisant.Nazwisko = f_nazwisko.Value;
                    serwisant.Telefon = f_telefon.Value;
                    serwisant.Aktywny = f_aktywny.Value;
                    serwisant.Firma = f_firma.Value;
                    serwisant.AdresFirmy = f_adres.Value;
                    serwisant.Haslo = f_haslo.Value;

                    // The technician must be saved first, because a new account takes serwisant.Id
                    // as its Serwisant_Id.
                    if (serwisant.Zapisz(Program.BazaProdukcji, true))
                    {
                        //dodaj konto serwisanta
                        if (serwisant.Uzytkownik == null)
                        {
                            // A new account is created active, with the Serwisant role, an empty
                            // RFID, and the selected ERP user's Id.
                            new Uzytkownik(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                            {
                                Aktywny = true,
                                IdSub = ((IUzytkownikERP)f_konto.ValueControl.SelectedItem).Id,
                                Rola = adBazaProdukcja.Encje.Rola.Serwisant,
                                Serwisant_Id = serwisant.Id,
                                RFID=""
                            }.Zapisz(Program.BazaProdukcji, true);

                        }
                        else
                        {
                            // For an existing account, only IdSub is changed to match the new
                            // selection.
                            Uzytkownik konto = serwisant.Uzytkownik;
                            konto.IdSub = ((IUzytkownikERP)f_konto.ValueControl.SelectedItem).Id;
                            konto.Zapisz(Program.BazaProdukcji, true);
                        }

                        MessageBox.Show("Zapisano zmiany", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Setting DialogResult closes the modal form, and PopUp returns OK. On a
                        // failed save the form stays open so the user can retry.
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MessageBox.Show("Błąd zapisu zmian", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }            
        }

        /// <summary>
        /// Wired to Load in the designer; all setup happens in PopUp before the form is shown.
        /// </summary>
        private void F_Serwisant_Load(object sender, EventArgs e)
        {

        }
        #endregion


    }
}
