/*
 * Opens a modal dialog that applies one status change to a production label: send back for repair,
 * accept the package, or move it to a warehouse location. PopUp fills the read-only label fields
 * and builds the barcode object. It then sets up the captions and the user list for the requested
 * status, shows the form and returns its DialogResult. f_ok_Click reads the fields PopUp stored,
 * checks the chosen user and the note, and calls the matching Kolektory routine with the barcode.
 * The dialog closes with OK only when that routine succeeds; on failure it stays open so the user
 * can retry.
 */
using adBazaProdukcja;
using Produkcja.SferaSubiekt;
using Produkcja.UrzadzeniaZewnetrzne;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji {
    public partial class F_AkcjaZawieszki : Form {
        /// <summary>
        /// Label being acted on. PopUp assigns this and the two fields below before ShowDialog, and
        /// f_ok_Click reads all three, so a form built through the public constructor alone has
        /// none of them set.
        /// </summary>
        private adBazaProdukcja.Encje.EtykietaPozycjiZlecenia zawieszka;
        /// <summary>
        /// Target status chosen by the caller. It picks both the PopUp setup branch and the
        /// f_ok_Click branch, and only three values have a branch in either.
        /// </summary>
        private adBazaProdukcja.Encje.StatusEtykietaPozycjiZlecenia akcja;
        /// <summary>
        /// Barcode object for the label. Its Kod identifies the package in every Kolektory call,
        /// and its WMS and EtykietaPozycjiZlecenia members drive the location lookup when moving a
        /// package.
        /// </summary>
        private adBazaProdukcja.EAN13Etykiety ean;
        public F_AkcjaZawieszki()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns Abort without showing the form when acceptance is requested by a user who is not
        /// a Kierownik. Otherwise it returns whatever ShowDialog returns: OK after a successful
        /// action, Cancel from the cancel button or the window close box. The using block disposes
        /// the form on both paths, including the early return.
        /// </summary>
        public static DialogResult PopUp(adBazaProdukcja.Encje.EtykietaPozycjiZlecenia _zawieszka, adBazaProdukcja.Encje.StatusEtykietaPozycjiZlecenia _akcja) {
            DialogResult r;
            adBazaProdukcja.Encje.Uzytkownik[] uzytkownicy;

            using (F_AkcjaZawieszki f = new F_AkcjaZawieszki()) {
                f.zawieszka = _zawieszka;
                f.akcja = _akcja;

                f.f_nrEtykiety.Value = _zawieszka.NumerPelny;
                // The decimal quantity is cast to int, which truncates toward zero, so a label
                // with 12.75 gets a barcode built with 12.
                f.ean = new EAN13Etykiety(_zawieszka, (int)_zawieszka.Ilosc);
                f.f_kodKreskowy.Value = f.ean.Kod;

                

                f.f_symbolTowaru.Value = _zawieszka.TowarGT.Symbol;
                f.f_nazwaTowaru.Value = _zawieszka.TowarGT.Nazwa;
                f.f_ilosc.Value = _zawieszka.Ilosc;

                // Loads every user once; each of the three branches below filters this same array
                // differently.
                adBazaProdukcja.Encje.Uzytkownik.Wczytaj_Wszystkich(out uzytkownicy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

                // For any status other than the three handled here, no branch runs. The form then
                // keeps its designer captions and an empty user list.
                if(_akcja == adBazaProdukcja.Encje.StatusEtykietaPozycjiZlecenia.CofnieteDoNaprawy) {
                    f.f_grupa.Text = "Wycofaj do naprawy";
                    f.f_ok.Text = "Wycofaj do naprawy";

                    f.f_user.Caption = "Kierownik:";

                    f.f_user.ValueControl.Items.Clear();
                    // Index 0 is a text placeholder rather than a user. f_ok_Click treats
                    // SelectedIndex 0 as nothing chosen, and casts any other item to Uzytkownik.
                    f.f_user.ValueControl.Items.Add("(wybierz)");
                    f.f_user.ValueControl.SelectedIndex = 0;
                    // Only active users whose role is Brygadzista or Kierownik are listed, sorted
                    // by their display text. If the logged-in user is among them, they become the
                    // preselected item.
                    foreach (var item in uzytkownicy.Where(u => u.Aktywny && (u.Rola == adBazaProdukcja.Encje.Rola.Brygadzista || u.Rola == adBazaProdukcja.Encje.Rola.Kierownik)).OrderBy(u => u.ToString())) {
                        f.f_user.ValueControl.Items.Add(item);
                        if (item.Id == Ustawienia.Handler.WybranyUżytkownik.Id)
                            f.f_user.ValueControl.SelectedItem = item;
                    }

                    // The choice is locked only when the logged-in user was found in the list and
                    // is a Kierownik. A Brygadzista who was preselected can still pick someone
                    // else.
                    if (f.f_user.ValueControl.SelectedIndex != 0 && Ustawienia.Handler.WybranyUżytkownik.Rola == adBazaProdukcja.Encje.Rola.Kierownik)
                        f.f_user.ReadOnly = true;
                }

                if (_akcja == adBazaProdukcja.Encje.StatusEtykietaPozycjiZlecenia.Sprawdzone) {
                    // This check runs before any list setup. Non-managers are told to accept
                    // packages by scanning on a collector, and the form is never shown.
                    if (Ustawienia.Handler.WybranyUżytkownik.Rola != adBazaProdukcja.Encje.Rola.Kierownik) {
                        MessageBox.Show("Akceptację paczki z poziomu biura może dokonać tylko Kierownik. Brygadziści muszą to wykonać za pomocą kolektorów po zeskanowaniu etykiety.", "Akceptacja paczki", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return DialogResult.Abort;
                    }

                    f.f_grupa.Text = "Akceptuj paczkę";
                    f.f_ok.Text = "Akceptuj paczkę";

                    f.f_user.Caption = "Kierownik:";

                    f.f_user.ValueControl.Items.Clear();
                    f.f_user.ValueControl.Items.Add("(wybierz)");
                    f.f_user.ValueControl.SelectedIndex = 0;
                    foreach (var item in uzytkownicy.Where(u => u.Aktywny && (u.Rola == adBazaProdukcja.Encje.Rola.Brygadzista || u.Rola == adBazaProdukcja.Encje.Rola.Kierownik)).OrderBy(u => u.ToString())) {
                        f.f_user.ValueControl.Items.Add(item);
                        if (item.Id == Ustawienia.Handler.WybranyUżytkownik.Id)
                            f.f_user.ValueControl.SelectedItem = item;
                    }

                    if (f.f_user.ValueControl.SelectedIndex != 0 && Ustawienia.Handler.WybranyUżytkownik.Rola == adBazaProdukcja.Encje.Rola.Kierownik)
                        f.f_user.ReadOnly = true;

                    // The note is hidden because only the repair branch of f_ok_Click reads it.
                    f.f_notatka.Visible = false;
                }

                if (_akcja == adBazaProdukcja.Encje.StatusEtykietaPozycjiZlecenia.OdstawionePrzezWozek) {

                    

                    f.f_grupa.Text = "Przenieś paczkę";
                    f.f_ok.Text = "Przenieś paczkę";

                    f.f_user.Caption = "Magazynier:";

                    f.f_user.ValueControl.Items.Clear();
                    f.f_user.ValueControl.Items.Add("(wybierz)");
                    f.f_user.ValueControl.SelectedIndex = 0;
                    // Here users are chosen by having the Magazynier module rather than by role.
                    // The lock rule below still tests the logged-in user's role.
                    foreach (var item in uzytkownicy.Where(u=> u.Aktywny && u.MaModul(adBazaProdukcja.Encje.RodzajModulu.Magazynier)).OrderBy(u => u.ToString())) {
                        f.f_user.ValueControl.Items.Add(item);
                        if (item.Id == Ustawienia.Handler.WybranyUżytkownik.Id)
                            f.f_user.ValueControl.SelectedItem = item;
                    }

                    if (f.f_user.ValueControl.SelectedIndex != 0 && Ustawienia.Handler.WybranyUżytkownik.Rola == adBazaProdukcja.Encje.Rola.Kierownik)
                        f.f_user.ReadOnly = true;

                    f.f_notatka.Visible = false;

                    
                }


                r = f.ShowDialog();

                
            }


            return r;
        }

        /// <summary>
        /// Disables the button for the whole run so a second click cannot start the same action
        /// twice. The outer finally re-enables it on every exit, including the early validation
        /// returns. Setting DialogResult closes the modal form; the failure paths leave it unset,
        /// so the form stays open.
        /// </summary>
        private void f_ok_Click(object sender, EventArgs e) {
            String wiadomosc;
            try {
                this.f_ok.Enabled = false;

                // Rejects the placeholder entry. It must run before any cast of SelectedItem to
                // Uzytkownik below.
                if (this.f_user.ValueControl.SelectedIndex == 0) {
                    MessageBox.Show("Nie wybrano użytkownika, któr wykonał daną akcję.", "Brak użytkownika", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // A blank or whitespace-only note is rejected only for the repair action, since
                // that note is sent to Kolektory_KontrolaJakosciCofnij.
                if (akcja == adBazaProdukcja.Encje.StatusEtykietaPozycjiZlecenia.CofnieteDoNaprawy && f_notatka.Value.Trim().Length == 0) {
                    MessageBox.Show("Należy podac przyczynę cofnięcia paczki.", "Brak notatki", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                
                ////////////////////////////////////// Wycofaj paczkę  //////////////////////////////////////////////
                if (akcja == adBazaProdukcja.Encje.StatusEtykietaPozycjiZlecenia.CofnieteDoNaprawy) {
                    // Sends the barcode, the chosen user's Id and the note. On false, wiadomosc
                    // holds the reason, which is appended to the error message.
                    if (Kolektory.Kolektory_KontrolaJakosciCofnij(Program.BazaProdukcji, out wiadomosc, ean.Kod, ((adBazaProdukcja.Encje.Uzytkownik)this.f_user.ValueControl.SelectedItem).Id, f_notatka.Value)) {
                        MessageBox.Show("Paczka została wycofana do naprawy", "Wycofywanie do naprawy", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.DialogResult = DialogResult.OK;
                    }
                    else {
                        MessageBox.Show("Wystąpił błąd podczas przekazywania pczaki do naprawy. " + wiadomosc, "Błąd wycofywania do naprawy", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                ////////////////////////////////////// Zatwierdź paczkę  //////////////////////////////////////////////
                if (akcja == adBazaProdukcja.Encje.StatusEtykietaPozycjiZlecenia.Sprawdzone) {
                    var ok = false;
                    InsERT.Navireo nav = null;
                    try {
                        try {
                            // The wait form is optional. Any earlier splash screen is closed
                            // first, and a failure to show this one is swallowed so acceptance
                            // still goes ahead.
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) try { DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(); } catch { }
                            Type T = typeof(DevExpress.XtraWaitForm.DemoWaitForm);

                            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, T, false, false);
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Uruchamianie Navireo");
                        }
                        catch { }

                        // Starts a Navireo session for the label's source warehouse as the chosen
                        // user's linked account. The session is then handed to the acceptance
                        // routine.
                        if (Sfera.UruchomNavireo(out wiadomosc, out nav, zawieszka.MagazynZrodlowy_Id, ((adBazaProdukcja.Encje.Uzytkownik)this.f_user.ValueControl.SelectedItem).UzytkownikGT, true)) {
                            try {
                                // The splash is closed before any MessageBox in every branch, so
                                // it cannot hide or block the message.
                                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) try { DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(); } catch { }
                            }
                            catch { }

                            // Acceptance runs inside the open Navireo session. ok records success
                            // for the OK handling after the finally block.
                            if (Kolektory.Kolektory_KontrolaJakosciAkceptuj(Program.BazaProdukcji, nav, out wiadomosc, ean.Kod, ((adBazaProdukcja.Encje.Uzytkownik)this.f_user.ValueControl.SelectedItem).Id)) {
                                ok = true;
                            }
                            else {
                                ok = false;
                                MessageBox.Show("Wystąpił błąd podczas akceptacji paczki. " + wiadomosc, "Błąd akeptacji paczki", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else {
                            try {
                                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) try { DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(); } catch { }
                            }
                            catch { }
                            ok = false;
                            MessageBox.Show("Wystąpił błąd podczas łączenia się z Navireo. " + wiadomosc, "Błąd łączenia z Navireo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                    catch (Exception ex) {
                        try {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) try { DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(); } catch { }
                        }
                        catch { }
                        ok = false;
                        MessageBox.Show("Wystąpił błąd nieokreślony błąd. " + ex.Message, "Nieokreślony błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally {
                        if (nav != null) {
                            // The session is closed whether acceptance succeeded, failed or threw
                            // an exception. It is skipped only when UruchomNavireo never produced
                            // one.
                            Sfera.ZamknijNavireo(nav);
                        }
                    }

                    // The success message and closing the form happen only after the Navireo
                    // session is closed.
                    if (ok) {
                        MessageBox.Show("Paczka została zaakceptowana", "Akceptacja paczki", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.DialogResult = DialogResult.OK;
                    }
                    
                }

                if (akcja == adBazaProdukcja.Encje.StatusEtykietaPozycjiZlecenia.OdstawionePrzezWozek) {
                    
                    var ok = false;
                    InsERT.Navireo nav = null;
                    try {
                        adBazaProdukcja.Encje.LokalizacjaWMS miejsce = null;
                        // A target location is looked up only when the label's WMS status is
                        // Aktywny. Otherwise miejsce stays null.
                        if (ean.WMS.WMS_Status == adBazaProdukcja.Encje.StatusWMS.Aktywny) {
                            adBazaProdukcja.Encje.LokalizacjaWMS[] lok = null;
                            // Loads locations of kind PodElementy in hall Cyvavo_H4S; the next
                            // line narrows them by warehouse.
                            adBazaProdukcja.Encje.LokalizacjaWMS.Wczytaj_WgHalaRodzaj(out lok, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Produkcja.IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_H4S, adBazaProdukcja.Encje.RodzajLokalizacjiWMS.PodElementy, null);
                            // && binds tighter than ||, so this keeps two alternatives: a Cel of 0
                            // keeps locations whose Magazyn1_Id is Cyvavo_MagazynWyrobowH45, and a
                            // positive Cel keeps those in Cyvavo_MagazynOdprawH45. A negative Cel
                            // keeps nothing.
                            lok = lok.Where(x => ean.EtykietaPozycjiZlecenia.Cel == 0 && x.Magazyn1_Id == Produkcja.IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_MagazynWyrobowH45 || ean.EtykietaPozycjiZlecenia.Cel > 0 && x.Magazyn1_Id == Produkcja.IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_MagazynOdprawH45).ToArray();
                            // Takes the first matching location, or null when none match. A null
                            // location is passed below as Id 0.
                            miejsce = lok.FirstOrDefault();
                        }

                        // Moves the package to the chosen location, or passes 0 when no location
                        // was found, attributing the move to the selected warehouse user.
                        if (Kolektory.Kolektory_OdstawPalete(Program.BazaProdukcji, out wiadomosc, ean.Kod, ((adBazaProdukcja.Encje.Uzytkownik)this.f_user.ValueControl.SelectedItem).Id, miejsce == null ? 0 : miejsce.Id)) {
                            ok = true;
                        }
                        else {
                            ok = false;
                            MessageBox.Show("Wystąpił błąd podczas przenoszenia paczki. " + wiadomosc, "Błąd przenoszenia paczki", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            
                        }

                    }
                    catch (Exception ex) {
                        ok = false;
                        MessageBox.Show("Wystąpił błąd nieokreślony błąd. " + ex.Message, "Nieokreślony błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally {
                        if (nav != null) {
                            Sfera.ZamknijNavireo(nav);
                        }
                    }

                    if (ok) {
                        MessageBox.Show("Paczka została przeniesiona na magazyn docelony", "Przenoszenie paczki", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.DialogResult = DialogResult.OK;
                    }

                    
                }

                

            }
            finally {
                
                this.f_ok.Enabled = true;
            }

        }

        

        /// <summary>
        /// Assigning DialogResult on a modal form closes it, and PopUp returns Cancel.
        /// </summary>
        private void f_anuluj_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }

        private void F_AkcjaZawieszki_Shown(object sender, EventArgs e) {
            // Focuses the user list once the form appears, so the person can be picked straight
            // from the keyboard.
            this.f_user.ValueControl.Focus();
        }
    }
}
