/*
 * A four-digit PIN pad that logs a worker onto a station, with a second slider page where a
 * manager or foreman signs in for the worker by password, pin or RFID badge. Digits come from the
 * on-screen tiles, from key presses on the control, or from the hidden adTextBox1; all of them go
 * through AddZnak into ciąg, and Loguj compares ciąg with pin. Both Loguj and OKOK first take the
 * station lock through ZalozBlokadeStanowiskaPracownika and then hand control back to
 * z_pracownik.PokazPracownika. Load can also fill the side list f_pracownicy, either with shift
 * workers or with team members whose choice replaces pin. UstawWszystko must run after the
 * two-argument constructor, because it builds the login tiles and the userzy list that the RFID
 * timer searches.
 */
using adKontrolki;
using adWspolne;
using DevExpress.XtraEditors;
using System;
using System.Linq;
using System.Windows.Forms;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.Properties;
using Produkcja;
using Produkcja.UstawieniaProdukcja;
using Encje = adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Pracownicza
    {
    public partial class C_PinPad : UserControl
        {
        /// <summary>
        /// Owner that supplies Stanowisko, f_pracownik.pracownik, zakladka, KontrolaZmian and
        /// PokazPracownika. The parameterless constructor leaves it null; Load checks for that and
        /// skips its setup, but UstawWszystko, Loguj, OKOK and the list handlers all dereference
        /// it.
        /// </summary>
        public Z_Pracownik z_pracownik;
        /// <summary>
        /// User chosen on the second page, set either by tapping a tile in UserClick or by an RFID
        /// match in timer1_Tick. OKOK checks the text in f_haslo against this user's password, pin
        /// and RFID.
        /// </summary>
        Encje.Uzytkownik wybrany;
        /// <summary>
        /// Code that Loguj compares with the typed ciąg. PracownikZespoluClik replaces it with the
        /// PIN of the team member picked from f_pracownicy.
        /// </summary>
        public string pin;
        /// <summary>
        /// Users that UstawWszystko shows as tiles. timer1_Tick searches this list for a matching
        /// RFID, so it only finds anyone once UstawWszystko has filled it.
        /// </summary>
        private System.Collections.Generic.List<Encje.Uzytkownik> userzy;
        /// <summary>
        /// Used when no worker context exists; z_pracownik and pin stay null, so only the layout is
        /// usable.
        /// </summary>
        public C_PinPad()
            {
            InitializeComponent();
            // ciąg starts empty rather than null, so AddZnak and OdswiezLabel can read its Length.
            ciąg = "";            
            }
        /// <summary>
        /// Normal entry point: stores the owner and the expected PIN, and empties the password box
        /// of the login page.
        /// </summary>
        public C_PinPad(Z_Pracownik _z_pracownik, string _pin)
            {
            InitializeComponent();
            z_pracownik = _z_pracownik;
            ciąg = "";
            pin = _pin;
            f_haslo.Text = "";
            }

        /// <summary>
        /// Fills the login page with one tile per user of the station's grandparent and parent.
        /// Tile and font sizes shrink as the count grows. For example, 1 + 2 = 3 users passes the
        /// first test only, giving ItemSize 135 and font 18, while 5 users pass both tests and end
        /// at 105 and 15. With two or fewer users the designer's 140 and font 20 stay.
        /// </summary>
        public void UstawWszystko()
            {
            // Font size written into the tile's text markup by WstawUsera.
            int size = 20;
            int ilosc = z_pracownik.Stanowisko.Ojciec.Ojciec.Uzytkownicy.Count() + z_pracownik.Stanowisko.Ojciec.Uzytkownicy.Count();
            if (ilosc > 2)
                {
                tileControl8.ItemSize = 135;
                size = 18;
                }
            // Runs after the first test, so it overrides that test's values for counts above four.
            if (ilosc > 4)
                {
                tileControl8.ItemSize = 105;
                size = 15;
                }

            // A new list is built here, and it keeps the same order as the tiles.
            userzy = new System.Collections.Generic.List<Encje.Uzytkownik>();

            // Grandparent users are added first, so their tiles come before the parent's users.
            foreach (var user in z_pracownik.Stanowisko.Ojciec.Ojciec.Uzytkownicy)
                {
                userzy.Add(user);
                WstawUsera(user, size);
                }
            foreach (var user in z_pracownik.Stanowisko.Ojciec.Uzytkownicy)
                {
                userzy.Add(user);
                WstawUsera(user, size);
                }

            // A global setting turns off the on-screen keyboard for both the hidden digit box and
            // the password box.
            if (Ustawienia.Handler.ParametryOgolne.WylaczKlawiatureEkranowa)
                {
                adTextBox1.Ekranowa = false;
                f_haslo.Ekranowa = false;
                }
            }

        /// <summary>
        /// Adds one wide tile to tileGroup18 and puts the user in its Tag, which UserClick reads
        /// back. Kierownik tiles get a dark-to-bright red gradient and Brygadzista tiles a green
        /// one. No branch sets colours for other roles, while UseBackColor is still switched on.
        /// </summary>
        private void WstawUsera(Encje.Uzytkownik user, int czcionka)
            {
            TileItemElement element10 = new TileItemElement();
            TileItem tileItem18 = new TileItem();
            this.tileGroup18.Items.Add(tileItem18);
            this.tileGroup18.Name = "tileGroup18";
            this.tileGroup18.Text = null;
            if (user.Rola == Encje.Rola.Kierownik)
                {
                tileItem18.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(64, 0, 0);
                tileItem18.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(192, 0, 0);
                }
            if (user.Rola == Encje.Rola.Brygadzista)
                {
                tileItem18.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
                tileItem18.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(0, 192, 0);
                }
            tileItem18.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            tileItem18.AppearanceItem.Normal.Options.UseBackColor = true;
            element10.Image = Properties.Resources.administrator2;
            element10.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
            element10.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            // With czcionka 18 this yields "<size=18>" + Imie + "<br>" + Nazwisko + "</size>", so
            // first name and surname sit on two lines at that size.
            element10.Text = "<size=" + czcionka + ">" + user.Imie + "<br>" + user.Nazwisko + "</size>";
            element10.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileItem18.Elements.Add(element10);
            tileItem18.IsLarge = true;
            // All user tiles share this name; the handlers tell them apart only by Tag.
            tileItem18.Name = "f_kierownik";
            // Every tile wires both events. Only one of them acts, depending on TrybTabletuSR, so
            // each tap takes effect once.
            tileItem18.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.User_ItemPress);
            tileItem18.ItemClick += User_ItemClick;
            tileItem18.Tag = user;
            }

        /// <summary>
        /// Acts on press when tablet mode is off and ignores disabled tiles. User_ItemClick covers
        /// tablet mode.
        /// </summary>
        private void User_ItemPress(object sender, TileItemEventArgs e)
            {
            if (!((TileItem)sender).Enabled)
                return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                UserClick(sender, e);
            }

        private void User_ItemClick(object sender, TileItemEventArgs e)
            {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                UserClick(sender, e);
            }

        /// <summary>
        /// Selecting a user enables f_haslo and f_OKOK, which the designer starts disabled. It
        /// shows the user's ToString in f_wybrany_kierownik and clears any earlier input. The Focus
        /// call raises f_haslo_Enter, which starts the RFID timer when ObslugaRFID is set.
        /// </summary>
        private void UserClick(object sender, TileItemEventArgs e)
            {
            if (((TileItem)sender).Tag != null && ((TileItem)sender).Tag is Encje.Uzytkownik)
                {
                wybrany = (Encje.Uzytkownik)((TileItem)sender).Tag;
                f_haslo.Enabled = true;
                f_OKOK.Enabled = true;
                f_wybrany_kierownik.Text = wybrany.ToString();
                f_haslo.Text = "";
                f_haslo.Focus();
                }
            }

        /// <summary>
        /// Appends one digit while fewer than four are stored, then tries to log in once four are
        /// present. Example: ciąg "123" plus '4' gives "1234", the label becomes four stars, and
        /// Loguj runs. A fifth digit is not appended, but Loguj is called again. This happens when
        /// Loguj returned through KontrolaZmian without clearing ciąg.
        /// </summary>
        void AddZnak(char znak)
            {
            if (ciąg.Length < 4)
                {
                ciąg += znak.ToString();
                OdswiezLabel();
                }
            // Lets the label repaint with the last star before Loguj may block on the database or
            // open a dialog.
            Application.DoEvents();
            if (ciąg.Length == 4)
                {
                Loguj();
                }            
            }
        /// <summary>
        /// Rebuilds the masked display from ciąg's length. It starts with a space, then adds "* "
        /// per typed digit and "_ " per empty slot. Example: two digits give " * * _ _ ".
        /// </summary>
        private void OdswiezLabel()
            {
            string _ciąg = " ";
            for (int i = 0; i < ciąg.Length; i++)
                {
                _ciąg += "* ";
                }
            for (int i = ciąg.Length; i < 4; i++)
                {
                _ciąg += "_ ";
                }
            f_gora.Text = _ciąg;
            }
        /// <summary>
        /// Public so callers can reset the entry. It clears all digits at once; there is no
        /// single-digit delete.
        /// </summary>
        public void CL()
            {
            ciąg = "";
            OdswiezLabel();
            }

        /// <summary>
        /// Keyboard input on the control itself. The top-row and numpad digits both map to AddZnak,
        /// and Back and Escape both clear the whole entry. Return calls Loguj even with fewer than
        /// four digits, so a short entry only succeeds if it equals pin.
        /// </summary>
        private void C_PinPad_KeyDown(object sender, KeyEventArgs e)
            {
            switch (e.KeyCode)
                {
                case Keys.D1:
                case Keys.NumPad1:
                    {
                    AddZnak('1');
                    e.Handled = true;
                    break;
                    }
                case Keys.D2:
                case Keys.NumPad2:
                    {
                    AddZnak('2');
                    e.Handled = true;
                    break;
                    }
                case Keys.D3:
                case Keys.NumPad3:
                    {
                    AddZnak('3');
                    e.Handled = true;
                    break;
                    }
                case Keys.D4:
                case Keys.NumPad4:
                    {
                    AddZnak('4');
                    e.Handled = true;
                    break;
                    }
                case Keys.D5:
                case Keys.NumPad5:
                    {
                    AddZnak('5');
                    e.Handled = true;
                    break;
                    }
                case Keys.D6:
                case Keys.NumPad6:
                    {
                    AddZnak('6');
                    e.Handled = true;
                    break;
                    }
                case Keys.D7:
                case Keys.NumPad7:
                    {
                    AddZnak('7');
                    e.Handled = true;
                    break;
                    }
                case Keys.D8:
                case Keys.NumPad8:
                    {
                    AddZnak('8');
                    e.Handled = true;
                    break;
                    }
                case Keys.D9:
                case Keys.NumPad9:
                    {
                    AddZnak('9');
                    e.Handled = true;
                    break;
                    }
                case Keys.D0:
                case Keys.NumPad0:
                    {
                    AddZnak('0');
                    e.Handled = true;
                    break;
                    }
                case Keys.Back:
                case Keys.Escape:
                    {
                    CL();
                    e.Handled = true;
                    break;
                    }
                case Keys.Return:
                    {
                    Loguj();
                    e.Handled = true;
                    break;
                    }
                }
            }

        /// <summary>
        /// Digit tiles follow one pattern: tileItem1 to tileItem9 send their digit and tileItem11
        /// sends zero. In each pair the Press handler acts when TrybTabletuSR is off, and the Click
        /// handler acts when it is on.
        /// </summary>
        private void tileItem1_ItemPress(object sender, TileItemEventArgs e)
            {
            // A disabled tile is ignored on press, and UstawPracownikaZespolu disables the whole
            // keypad while no team member is chosen.
            if (!tileItem1.Enabled)
                return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                AddZnak('1');
            }

        private void tileItem1_ItemClick(object sender, TileItemEventArgs e)
            {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                AddZnak('1');
            }

        private void tileItem2_ItemPress(object sender, TileItemEventArgs e)
            {
            if (!tileItem2.Enabled)
                return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                AddZnak('2');
            }

        private void tileItem2_ItemClick(object sender, TileItemEventArgs e)
            {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                AddZnak('2');
            }

        private void tileItem3_ItemPress(object sender, TileItemEventArgs e)
            {
            if (!tileItem3.Enabled)
                return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                AddZnak('3');
            }

        private void tileItem3_ItemClick(object sender, TileItemEventArgs e)
            {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                AddZnak('3');
            }

        private void tileItem4_ItemPress(object sender, TileItemEventArgs e)
            {
            if (!tileItem4.Enabled)
                return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                AddZnak('4');
            }

        private void tileItem4_ItemClick(object sender, TileItemEventArgs e)
            {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                AddZnak('4');
            }

        private void tileItem5_ItemPress(object sender, TileItemEventArgs e)
            {
            if (!tileItem5.Enabled)
                return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                AddZnak('5');
            }

        private void tileItem5_ItemClick(object sender, TileItemEventArgs e)
            {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                AddZnak('5');
            }

        private void tileItem6_ItemPress(object sender, TileItemEventArgs e)
            {
            if (!tileItem6.Enabled)
                return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                AddZnak('6');
            }

        private void tileItem6_ItemClick(object sender, TileItemEventArgs e)
            {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                AddZnak('6');
            }

        private void tileItem7_ItemPress(object sender, TileItemEventArgs e)
            {
            if (!tileItem7.Enabled)
                return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                AddZnak('7');
            }

        private void tileItem7_ItemClick(object sender, TileItemEventArgs e)
            {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                AddZnak('7');
            }

        private void tileItem8_ItemPress(object sender, TileItemEventArgs e)
            {
            if (!tileItem8.Enabled)
                return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                AddZnak('8');
            }

        private void tileItem8_ItemClick(object sender, TileItemEventArgs e)
            {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                AddZnak('8');
            }

        private void tileItem9_ItemPress(object sender, TileItemEventArgs e)
            {
            if (!tileItem9.Enabled)
                return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                AddZnak('9');
            }

        private void tileItem9_ItemClick(object sender, TileItemEventArgs e)
            {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                AddZnak('9');
            }

        /// <summary>
        /// tileItem11 is the "0" tile in the bottom row, between CL and OK.
        /// </summary>
        private void tileItem11_ItemPress(object sender, TileItemEventArgs e)
            {
            if (!tileItem11.Enabled)
                return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                AddZnak('0');
            }

        private void tileItem11_ItemClick(object sender, TileItemEventArgs e)
            {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                AddZnak('0');
            }

        /// <summary>
        /// tileItem10 is the CL tile and clears the whole entry.
        /// </summary>
        private void tileItem10_ItemPress(object sender, TileItemEventArgs e)
            {
            if (!tileItem10.Enabled)
                return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                CL();
            }

        private void tileItem10_ItemClick(object sender, TileItemEventArgs e)
            {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                CL();
            }

        /// <summary>
        /// tileItem12 is the OK tile; it submits whatever has been typed, as Return does.
        /// </summary>
        private void tileItem12_ItemPress(object sender, TileItemEventArgs e)
            {
            if (!tileItem12.Enabled)
                return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Loguj();
            }

        private void tileItem12_ItemClick(object sender, TileItemEventArgs e)
            {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Loguj();
            }
        /// <summary>
        /// Checks in this order: KontrolaZmian must pass, then the station lock must be taken, then
        /// the PIN is compared. A failed lock shows the message when it is not blank and clears the
        /// entry. bezPin lets callers skip the comparison. A wrong PIN just clears the entry with
        /// no message. On success the on-screen keyboard is hidden before PokazPracownika takes
        /// over.
        /// </summary>
        public void Loguj(bool bezPin = false)
            {
            if (!z_pracownik.KontrolaZmian())
                return;
            string komunikat;
            // The lock is requested before the PIN is checked, so it is requested even for an
            // entry that then turns out wrong.
            if (!Program.BazaProdukcji.ZalozBlokadeStanowiskaPracownika(z_pracownik.Stanowisko, z_pracownik.f_pracownik.pracownik, out komunikat))
                {
                if (komunikat.NaString().Trim().Length > 0)
                    adKontrolki.adMsgBox.PopUpUwaga("Blokada stanowiska", komunikat, "");
                CL();
                }
            else
                {
                if (bezPin || (ciąg == pin))
                    {
                    adKontrolki.adKlawiaturaEkranowa.Ukryj();
                    // For shared stations the tab title names the station owner and the worker who
                    // logged in. Example: station "S1", owner id "A", worker id "B" gives "S1 - A
                    // (B)".
                    if(z_pracownik.Stanowisko.Tryb==Encje.TrybStanowiska.Wspoldzielone)
                        z_pracownik.zakladka.Text = z_pracownik.Stanowisko.Nazwa + " - " + z_pracownik.Stanowisko.Pracownik.Identyfikator + " (" + z_pracownik.f_pracownik.pracownik.Identyfikator + ")";
                    z_pracownik.PokazPracownika(bezPin, false, null);
                    }
                else
                    {
                    ciąg = "";
                    OdswiezLabel();
                    }
                }
            }

        /// <summary>
        /// tileItem13 slides to the login page and clears the password box. Only with RFID support
        /// is the box enabled and focused at once, which starts the badge timer. Otherwise it stays
        /// disabled until a user tile is chosen. Load disables this tile under a DEMO licence.
        /// </summary>
        private void tileItem13_ItemPress(object sender, TileItemEventArgs e)
            {
            if (!tileItem13.Enabled)
                return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                {
                adSliderPanel1.SlideTo(1);
                f_haslo.Text = "";
                if (Ustawienia.Handler.ParametryOgolne.ObslugaRFID)
                    {
                    f_haslo.Enabled = true;
                    f_haslo.Focus();
                    }
                }
            }

        private void tileItem13_ItemClick(object sender, TileItemEventArgs e)
            {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                {
                adSliderPanel1.SlideTo(1);
                f_haslo.Text = "";
                if (Ustawienia.Handler.ParametryOgolne.ObslugaRFID)
                    {
                    f_haslo.Enabled = true;
                    f_haslo.Focus();
                    }
                }
            }

        /// <summary>
        /// tileItem14 returns to the PIN page. It disables f_haslo first, so the password box needs
        /// a new user choice or the RFID path before it takes input again.
        /// </summary>
        private void tileItem14_ItemPress(object sender, TileItemEventArgs e)
            {
            if (!tileItem14.Enabled)
                return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                {
                f_haslo.Enabled = false;
                adSliderPanel1.SlideTo(0);
                }
            }

        private void tileItem14_ItemClick(object sender, TileItemEventArgs e)
            {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                {
                f_haslo.Enabled = false;
                adSliderPanel1.SlideTo(0);
                }
            }

        /// <summary>
        /// The OK tile of the login page, which the designer starts disabled until UserClick
        /// enables it.
        /// </summary>
        private void f_OKOK_ItemPress(object sender, TileItemEventArgs e)
            {
            if (!f_OKOK.Enabled)
                return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                OKOK();
            }

        private void f_OKOK_ItemClick_1(object sender, TileItemEventArgs e)
            {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                OKOK();
            }

        /// <summary>
        /// Takes the station lock first, then validates the chosen user. The input is accepted if
        /// it is the password by CzyHasloPoprawne, equals a non-empty Pin, or equals a non-empty
        /// RFID after trimming both sides. On success it clears the box, slides back to page 0 and
        /// calls PokazPracownika with the approving user. If no user is chosen or the box is empty,
        /// nothing further happens after the lock call.
        /// </summary>
        private void OKOK()
            {
            string komunikat;
            if (!Program.BazaProdukcji.ZalozBlokadeStanowiskaPracownika(z_pracownik.Stanowisko, z_pracownik.f_pracownik.pracownik, out komunikat))
                {
                if(komunikat.NaString().Trim().Length>0)
                    adKontrolki.adMsgBox.PopUpUwaga("Blokada stanowiska", komunikat, "");
                }
            else
                {
                if (wybrany != null && f_haslo.Text!="")
                    {
                    // The RFID comparison trims both sides, because the value can come from a
                    // reader through timer1_Tick; the Pin comparison is exact.
                    if (wybrany.CzyHasloPoprawne(f_haslo.Text) || (wybrany.Pin.Length > 0 && f_haslo.Text == wybrany.Pin) || (wybrany.RFID.Length>0 && f_haslo.Text.Trim() == wybrany.RFID.Trim()))
                        {
                        f_haslo.Text = "";
                        adSliderPanel1.SlideTo(0);
                        if (z_pracownik.Stanowisko.Tryb == Encje.TrybStanowiska.Wspoldzielone)
                            z_pracownik.zakladka.Text = z_pracownik.Stanowisko.Nazwa + " - " + z_pracownik.Stanowisko.Pracownik.Identyfikator + " (" + z_pracownik.f_pracownik.pracownik.Identyfikator + ")";
                        z_pracownik.PokazPracownika(false, true, wybrany);
                        }
                    else
                        {
                        adKontrolki.adMsgBox.PopUpZakaz("Błąd logowania", "Błędne hasło lub pin. Spróbuj ponownie.", "");
                        f_haslo.Text = "";
                        f_haslo.Focus();
                        }
                    }
                }
            }

        /// <summary>
        /// Return in the password box submits through the same path as the OK tile.
        /// </summary>
        private void f_haslo_KeyDown(object sender, KeyEventArgs e)
            {
            if (e.KeyCode == Keys.Return)
                {
                OKOK();
                }
            }

        /// <summary>
        /// adTextBox1 sits in the zero-height last row of tableLayoutPanel1. Clicking the masked
        /// display moves focus there, so a keyboard or the on-screen keyboard can feed digits to
        /// AddZnak.
        /// </summary>
        private void f_gora_Click(object sender, EventArgs e)
            {
            adTextBox1.Focus();
            }

        /// <summary>
        /// Mirrors C_PinPad_KeyDown for the hidden box. Only Return is marked handled, so the other
        /// keys still reach the box itself.
        /// </summary>
        private void adTextBox1_KeyDown(object sender, KeyEventArgs e)
            {
            switch (e.KeyCode)
                {
                case Keys.D1:
                case Keys.NumPad1:
                    {
                    AddZnak('1');
                    break;
                    }
                case Keys.D2:
                case Keys.NumPad2:
                    {
                    AddZnak('2');
                    break;
                    }
                case Keys.D3:
                case Keys.NumPad3:
                    {
                    AddZnak('3');
                    break;
                    }
                case Keys.D4:
                case Keys.NumPad4:
                    {
                    AddZnak('4');
                    break;
                    }
                case Keys.D5:
                case Keys.NumPad5:
                    {
                    AddZnak('5');
                    break;
                    }
                case Keys.D6:
                case Keys.NumPad6:
                    {
                    AddZnak('6');
                    break;
                    }
                case Keys.D7:
                case Keys.NumPad7:
                    {
                    AddZnak('7');
                    break;
                    }
                case Keys.D8:
                case Keys.NumPad8:
                    {
                    AddZnak('8');
                    break;
                    }
                case Keys.D9:
                case Keys.NumPad9:
                    {
                    AddZnak('9');
                    break;
                    }
                case Keys.D0:
                case Keys.NumPad0:
                    {
                    AddZnak('0');
                    break;
                    }
                case Keys.Back:
                case Keys.Escape:
                    {
                    CL();
                    break;
                    }
                case Keys.Return:
                    {
                    Loguj();
                    e.Handled = true;
                    break;
                    }
                }
            }

        /// <summary>
        /// Skips everything when z_pracownik is null. A DEMO licence disables and greys the tile
        /// that opens the manager login. With Zmianowki set on a station in mode NONE, the side
        /// list shows the worker of each shift. A shared station shows the team list instead.
        /// </summary>
        private void C_PinPad_Load(object sender, EventArgs e)
            {
            if (z_pracownik != null)
                {
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.DEMO)
                    {
                    tileItem13.Enabled = false;
                    tileItem13.AppearanceItem.Normal.BackColor = Kolorystyka.KolorCiemny(KolorystykaMenu.Wyszarzony);
                    tileItem13.AppearanceItem.Normal.BackColor2 = Kolorystyka.KolorJasny(KolorystykaMenu.Wyszarzony);
                    }
                if (Ustawienia.Handler.ParametryOgolne.Zmianowki)
                    {
                    if (z_pracownik != null && z_pracownik.Stanowisko != null && z_pracownik.Stanowisko.Tryb == Encje.TrybStanowiska.NONE)
                        {
                        var stanowisko = z_pracownik.Stanowisko;
                        // Groups[0] is tileGroup16; clearing it removes the designer's two
                        // placeholder tiles.
                        f_pracownicy.Groups[0].Items.Clear();
                        if (stanowisko != null)
                            {
                            // Only shifts with an assigned worker get a tile. Example: IloscZmian
                            // 3 with shift 1 empty gives tiles for shifts 0 and 2, each paired
                            // with Zmiany at the same index.
                            for(int i = 0; i<Ustawienia.Handler.ParametryOgolne.IloscZmian; i++)
                                {
                                if (stanowisko.PracownikZmiany(i) != null)
                                    {
                                    WstawPracownika(stanowisko.PracownikZmiany(i), Ustawienia.Handler.ParametryOgolne.Zmiany[i]);
                                    }
                                }
                            }
                        f_pracownicy.Visible = true;
                        }
                    }
                if (z_pracownik != null && z_pracownik.Stanowisko != null && z_pracownik.Stanowisko.Tryb == Encje.TrybStanowiska.Wspoldzielone)
                    {
                    UstawZespol();
                    }
                }
            }


        /// <summary>
        /// Builds or repaints the team list for a shared station. The full rebuild clears the list
        /// and locks the keypad. For a Normalny worker it adds a chooser tile, the current worker
        /// shown as selected, and at most two recent colleagues. Otherwise it adds the selected
        /// chooser tile and at most three colleagues, with the keypad still locked. With
        /// tylkoPodswietl true it only recolours the tiles and re-enables the keypad.
        /// </summary>
        private void UstawZespol(bool tylkoPodswietl = false)
            {
            if (!tylkoPodswietl)
                {
                Encje.Stanowisko stanowisko = z_pracownik.Stanowisko;
                f_pracownicy.Groups[0].Items.Clear();
                UstawPracownikaZespolu(null);
                Encje.Stanowisko[] stanowiska;
                // If loading the stations fails, the list stays empty and its visibility is
                // unchanged.
                if (Encje.Stanowisko.Wczytaj_Wszystkie(out stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null))
                    {
                    int ile = 2;
                    if (z_pracownik.f_pracownik.pracownik.Rodzaj == Encje.RodzajPracownika.Normalny)
                        {
                        WstawWspolpracownika(null, false);
                        WstawWspolpracownika(z_pracownik.f_pracownik.pracownik, true);
                        UstawPracownikaZespolu(z_pracownik.f_pracownik.pracownik);
                        }
                    else
                        {
                        ile = 3;
                        WstawWspolpracownika(null, true);
                        }

                    // Candidates are workers logged on this station within eight hours before
                    // server time who are active, Normalny and not the current worker.
                    foreach (var pra in z_pracownik.Stanowisko.OstatnioZalogowaniPracownicy(Program.BazaProdukcji.CzasSerwera().AddHours(-8)).Where(p => p.Aktywny && p.Rodzaj == Encje.RodzajPracownika.Normalny && !(p.Id == z_pracownik.f_pracownik.pracownik.Id)))
                        {
                        // A count of zero means none of the four worker slots on any station holds
                        // this worker.
                        if (stanowiska.Count(s => s.Pracownik10_Id == pra.Id || s.Pracownik20_Id == pra.Id || s.Pracownik30_Id == pra.Id || s.Pracownik40_Id == pra.Id) == 0)
                            {
                            WstawWspolpracownika(pra, false);
                            // Decrements before comparing, so with ile = 2 the second added
                            // colleague stops the loop.
                            if (--ile == 0)
                                break;
                            }
                        }                    
                    f_pracownicy.Visible = true;
                    }
                }
            else
                {
                // Re-enables the keypad, because a team member has just been picked.
                UstawPracownikaZespolu(z_pracownik.f_pracownik.pracownik);
                foreach (TileItem ti in f_pracownicy.Groups[0].Items)
                    {
                    if (ti.Tag != null && ti.Tag is Encje.Pracownik && ((Encje.Pracownik)ti.Tag).Id == z_pracownik.f_pracownik.pracownik.Id)
                        {
                        // Each tile is reset to the base orange before it is lightened or
                        // darkened, so repeated highlighting does not keep shifting the colours.
                        ti.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(192, 64, 0);
                        ti.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(255, 128, 0);
                        ti.AppearanceItem.Normal.BackColor = Produkcja.Interfejs.Kontrolki.Kolorystyka.RozjasnijKolor(ti.AppearanceItem.Normal.BackColor, 64);
                        ti.AppearanceItem.Normal.BackColor2 = Produkcja.Interfejs.Kontrolki.Kolorystyka.RozjasnijKolor(ti.AppearanceItem.Normal.BackColor2, 64);
                        }
                    else
                        {
                        ti.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(192, 64, 0);
                        ti.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(255, 128, 0);
                        ti.AppearanceItem.Normal.BackColor = Produkcja.Interfejs.Kontrolki.Kolorystyka.PrzyciemnijKolor(ti.AppearanceItem.Normal.BackColor, 32);
                        ti.AppearanceItem.Normal.BackColor2 = Produkcja.Interfejs.Kontrolki.Kolorystyka.PrzyciemnijKolor(ti.AppearanceItem.Normal.BackColor2, 32);
                        }
                        
                    }
                }

            }
        /// <summary>
        /// A null worker disables the masked display and all five keypad tile controls, including
        /// the manager-login tile. Any worker enables them again.
        /// </summary>
        private void UstawPracownikaZespolu(Encje.Pracownik pracownik)
            {
            if (pracownik == null)
                {
                f_gora.Enabled = false;
                tileControl1.Enabled = false;
                tileControl2.Enabled = false;
                tileControl3.Enabled = false;
                tileControl4.Enabled = false;
                tileControl5.Enabled = false;
                }
            else
                {
                f_gora.Enabled = true;
                tileControl1.Enabled = true;
                tileControl2.Enabled = true;
                tileControl3.Enabled = true;
                tileControl4.Enabled = true;
                tileControl5.Enabled = true;
                }
            }
        
        /// <summary>
        /// Adds a team tile whose Tag is the worker, or null for the chooser tile that opens the
        /// selection dialog. The selected tile is lightened by 64 and becomes SelectedItem; the
        /// others are darkened by 32.
        /// </summary>
        private TileItem WstawWspolpracownika(Encje.Pracownik pracownik, bool wybrany)
            {
            TileItem t = new TileItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Glowne));
            this.f_pracownicy.Groups[0].Items.Add(t);
            t.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(192, 64, 0);
            t.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(255, 128, 0);
            t.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            t.AppearanceItem.Normal.Options.UseBackColor = true;
            TileItemElement element14 = new TileItemElement();
            element14.Image = Produkcja.Properties.Resources.workerR;
            element14.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
            element14.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            // The null-worker tile is labelled as a chooser prompt instead of a name.
            if (pracownik == null)
                element14.Text = "<size=13><br><br>(wybór pracownika)</size>";
            else
                element14.Text = "<size=13><br><br>" + NazwaPracownika(pracownik) + "</size>";
            element14.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;
            if (wybrany)
                {
                t.AppearanceItem.Normal.BackColor = Produkcja.Interfejs.Kontrolki.Kolorystyka.RozjasnijKolor(t.AppearanceItem.Normal.BackColor, 64);
                t.AppearanceItem.Normal.BackColor2 = Produkcja.Interfejs.Kontrolki.Kolorystyka.RozjasnijKolor(t.AppearanceItem.Normal.BackColor2, 64);
                }
            else
                {
                t.AppearanceItem.Normal.BackColor = Produkcja.Interfejs.Kontrolki.Kolorystyka.PrzyciemnijKolor(t.AppearanceItem.Normal.BackColor, 32);
                t.AppearanceItem.Normal.BackColor2 = Produkcja.Interfejs.Kontrolki.Kolorystyka.PrzyciemnijKolor(t.AppearanceItem.Normal.BackColor2, 32);
                }
            t.Elements.Add(element14);
            t.IsLarge = true;
            t.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(Pracownik_ItemClick);
            t.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(Pracownik_ItemPress);
            t.Tag = pracownik;
            if (wybrany)
                f_pracownicy.SelectedItem=t;
            return t;
            }

        /// <summary>
        /// Adds a shift tile that shows the shift's number, name and hours above the worker's name.
        /// zmiana.Id is shown plus one, so Id 0 appears as "Zmiana 1.". The current shift is
        /// lightened. The Tag pairs the worker with the shift, and PracownikClik unpacks that pair.
        /// </summary>
        private TileItem WstawPracownika(Encje.Pracownik pracownik, Encje.Zmiana zmiana)
            {
            TileItem t = new TileItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Glowne));
            this.f_pracownicy.Groups[0].Items.Add(t);
            t.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(192, 64, 0);
            t.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(255, 128, 0);
            t.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            t.AppearanceItem.Normal.Options.UseBackColor = true;
            TileItemElement element14 = new TileItemElement();
            element14.Image = Produkcja.Properties.Resources.workerR;
            element14.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
            element14.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            element14.Text = "<size=14>Zmiana " + (zmiana.Id + 1).ToString() + ". " + zmiana.Nazwa + ":<br></size><size=11>(" + zmiana.GodzOd.HHmm() + " - " + zmiana.GodzDo.HHmm() + ")<br></size><br><size=13>" + NazwaPracownika(pracownik) + "</size>";
            element14.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;
            if (z_pracownik.Stanowisko.AktualnaZmiana == zmiana.Id)
                {
                t.AppearanceItem.Normal.BackColor = Produkcja.Interfejs.Kontrolki.Kolorystyka.RozjasnijKolor(t.AppearanceItem.Normal.BackColor, 64);
                t.AppearanceItem.Normal.BackColor2 = Produkcja.Interfejs.Kontrolki.Kolorystyka.RozjasnijKolor(t.AppearanceItem.Normal.BackColor2, 64);
                }
            else
                {
                t.AppearanceItem.Normal.BackColor = Produkcja.Interfejs.Kontrolki.Kolorystyka.PrzyciemnijKolor(t.AppearanceItem.Normal.BackColor, 32);
                t.AppearanceItem.Normal.BackColor2 = Produkcja.Interfejs.Kontrolki.Kolorystyka.PrzyciemnijKolor(t.AppearanceItem.Normal.BackColor2, 32);
                }
            t.Elements.Add(element14);
            t.IsLarge = true;
            t.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(Pracownik_ItemClick);
            t.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(Pracownik_ItemPress);
            t.Tag = new Tuple2<Encje.Pracownik, Encje.Zmiana>(pracownik, zmiana);
            return t;
            }

        /// <summary>
        /// Routes by station mode. NONE tiles carry a worker-and-shift pair for PracownikClik.
        /// Shared-station tiles carry a worker or null for PracownikZespoluClik. Load builds each
        /// kind only for its own mode, so the Tag types match.
        /// </summary>
        private void Pracownik_ItemPress(object sender, TileItemEventArgs e)
            {
            if (!((TileItem)sender).Enabled)
                return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR && z_pracownik.Stanowisko.Tryb == Encje.TrybStanowiska.NONE)
                PracownikClik(sender, e);
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR && z_pracownik.Stanowisko.Tryb == Encje.TrybStanowiska.Wspoldzielone)
                PracownikZespoluClik(sender, e);
            }
        private void Pracownik_ItemClick(object sender, TileItemEventArgs e)
            {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR && z_pracownik.Stanowisko.Tryb == Encje.TrybStanowiska.NONE)
                PracownikClik(sender, e);
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR && z_pracownik.Stanowisko.Tryb == Encje.TrybStanowiska.Wspoldzielone)
                PracownikZespoluClik(sender, e);
            }
        /// <summary>
        /// Tapping the current shift does nothing. For another shift the user confirms the
        /// handover, passes F_Poswiadczenie, and OddajStanowisko runs with the configured shifts.
        /// On success the station is reloaded, the main form resets it, and this control disposes
        /// itself. On failure a message appears and the station is reloaded without disposing.
        /// </summary>
        private void PracownikClik(object sender, TileItemEventArgs e)
            {
            Encje.Pracownik pracownik = ((Tuple2<Encje.Pracownik, Encje.Zmiana>)((TileItem)sender).Tag).Item1;
            Encje.Zmiana zmiana = ((Tuple2<Encje.Pracownik, Encje.Zmiana>)((TileItem)sender).Tag).Item2;
            if (zmiana.Id != z_pracownik.Stanowisko.AktualnaZmiana)
                {
                if (adKontrolki.adMsgBox.PopUpPytTC("Przekazanie Stanowiska", "Przekazać Stanowisko: " + z_pracownik.Stanowisko.Nazwa + " Pracownikowi: " + pracownik.ToString() + "?",
                    "Pracownik kończący swoją zmianę powinien przekazać Stanowisko Pracownikowi kolejnej zmiany.", "Przekaż", "Anuluj") == DialogResult.Yes)
                    {
                    using (var fpos = new F_Poswiadczenie())
                        {
                        if (fpos.ShowDialog(z_pracownik.Stanowisko) == DialogResult.OK)
                            {
                            string komunikat;
                            if (Program.BazaProdukcji.OddajStanowisko(out komunikat, z_pracownik.Stanowisko.Id, Ustawienia.Handler.ParametryOgolne.IloscZmian, Ustawienia.Handler.ParametryOgolne.Zmiany))
                                {
                                Encje.Stanowisko stanowisko2;
                                if (Encje.Stanowisko.Wczytaj(out stanowisko2, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, z_pracownik.Stanowisko.Id, false))
                                    {
                                    ((F_Glowne)this.FindForm()).ZresetujStanowisko(stanowisko2);
                                    // Disposes only after ZresetujStanowisko has received the
                                    // reloaded station.
                                    Dispose();
                                    }
                                }
                            else
                                {
                                adKontrolki.adMsgBox.PopUpZakaz("Przekazywanie Stanowiska", "Nie można Przekazać tego Stanowiska: " + komunikat, "Nie można przekazać Stanowiska innemu Pracownikowi, jeśli na danym Stanowisku są aktywne Przydziały produkcji.");
                                Encje.Stanowisko stanowisko2;
                                if (Encje.Stanowisko.Wczytaj(out stanowisko2, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, z_pracownik.Stanowisko.Id, false))
                                    {
                                    ((F_Glowne)this.FindForm()).ZresetujStanowisko(stanowisko2);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        /// <summary>
        /// The chooser tile opens a dialog, and a confirmed result becomes the current worker with
        /// a full rebuild. A worker tile switches the current worker and only repaints. Both paths
        /// replace pin and clear ciąg, so digits typed for the previous worker are never checked
        /// against the new PIN.
        /// </summary>
        private void PracownikZespoluClik(object sender, TileItemEventArgs e)
            {
            if (((TileItem)sender).Tag == null)
                {
                using (var fw = new F_Wybor())
                    {
                    if (fw.PopUp_WyborPracownikaZespolu(z_pracownik.Stanowisko) == DialogResult.OK && fw.ResultPracownik != null)
                        {
                        z_pracownik.f_pracownik.pracownik = fw.ResultPracownik;
                        pin = z_pracownik.f_pracownik.pracownik.PIN;
                        UstawZespol();
                        CL();
                        }
                    }
                }
            else
                {
                if (((TileItem)sender).Tag is Encje.Pracownik)
                    {
                    z_pracownik.f_pracownik.pracownik = (Encje.Pracownik)((TileItem)sender).Tag;
                    pin = z_pracownik.f_pracownik.pracownik.PIN;
                    UstawZespol(true);
                    CL();
                    }
                }
            }

        /// <summary>
        /// Disables the whole control and pumps messages so it shows as greyed before the station
        /// is reloaded and handed to the main form.
        /// </summary>
        private void f_odswiez_ItemPress(object sender, TileItemEventArgs e)
            {
            if (!f_odswiez.Enabled)
                return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                {
                this.Enabled = false;
                Application.DoEvents();
                Encje.Stanowisko stanowisko2;
                if (Encje.Stanowisko.Wczytaj(out stanowisko2, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, z_pracownik.Stanowisko.Id, false))
                    {
                    ((F_Glowne)this.FindForm()).ZresetujStanowisko(stanowisko2);
                    }
                }
            }

        private void f_odswiez_ItemClick(object sender, TileItemEventArgs e)
            {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                {
                this.Enabled = false;
                Application.DoEvents();
                Encje.Stanowisko stanowisko2;
                if (Encje.Stanowisko.Wczytaj(out stanowisko2, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, z_pracownik.Stanowisko.Id, false))
                    {
                    ((F_Glowne)this.FindForm()).ZresetujStanowisko(stanowisko2);
                    }
                }
            }

        /// <summary>
        /// Closes this station's tab through the main form. The press path checks FindForm and
        /// z_pracownik for null, while the click path calls through directly.
        /// </summary>
        private void f_zamknij_ItemPress(object sender, TileItemEventArgs e)
            {
            if (!f_zamknij.Enabled)
                return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                {
                this.Enabled = false;
                Application.DoEvents();
                if (this.FindForm() != null && z_pracownik != null)
                    ((F_Glowne)this.FindForm()).ZamknijZakladke(z_pracownik.Stanowisko);
                }
            }

        private void f_zamknij_ItemClick(object sender, TileItemEventArgs e)
            {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                {
                this.Enabled = false;
                Application.DoEvents();
                ((F_Glowne)this.FindForm()).ZamknijZakladke(z_pracownik.Stanowisko);
                }
            }

        /// <summary>
        /// Digits typed so far, from zero to four characters. AddZnak, OdswiezLabel, CL and Loguj
        /// share it, and it is emptied whenever pin changes.
        /// </summary>
        private string ciąg;

        /// <summary>
        /// Formats a worker's tile name by the configured tile style, with Identyfikator as the
        /// fallback. In INazwisko and NImie the Inicjal result is joined to the other name with no
        /// separator.
        /// </summary>
        private string NazwaPracownika(Encje.Pracownik pracownik)
            {
            if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow == RodzajeKafelkowPracownikow.Identyfikator)
                return pracownik.Identyfikator;
            else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow == RodzajeKafelkowPracownikow.ImieNazwisko)
                return pracownik.Imie + " " + pracownik.Nazwisko;
            else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow == RodzajeKafelkowPracownikow.INazwisko)
                return pracownik.Imie.Inicjal() + pracownik.Nazwisko;
            else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow == RodzajeKafelkowPracownikow.ImieN)
                return pracownik.Imie + " " + pracownik.Nazwisko.Inicjal();
            else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow == RodzajeKafelkowPracownikow.NazwiskoImie)
                return pracownik.Nazwisko + " " + pracownik.Imie;
            else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow == RodzajeKafelkowPracownikow.NImie)
                return pracownik.Nazwisko.Inicjal() + pracownik.Imie;
            else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow == RodzajeKafelkowPracownikow.NazwiskoI)
                return pracownik.Nazwisko + " " + pracownik.Imie.Inicjal();
            else
                return pracownik.Identyfikator;
            }

        /// <summary>
        /// The badge timer runs only while the password box has focus and RFID support is on.
        /// f_haslo_Leave stops it. No Interval is set, so the Windows Forms default of 100 ms
        /// applies.
        /// </summary>
        private void f_haslo_Enter(object sender, EventArgs e)
            {
            if(Ustawienia.Handler.ParametryOgolne.ObslugaRFID)
                timer1.Enabled = true;
            }

        private void f_haslo_Leave(object sender, EventArgs e)
            {
            timer1.Enabled = false;
            }

        /// <summary>
        /// Polls the main form's rfid value. When it matches a user's RFID, that user becomes
        /// wybrany, the value goes into f_haslo, and OKOK logs in through the RFID branch. Any
        /// exception, for example an unfilled userzy or a different parent form, is swallowed, and
        /// the next tick tries again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
            {
            try
                {
                var rfid = ((F_Glowne)this.FindForm()).rfid;
                // Checks that a match exists before First, so First does not throw for an unknown
                // badge.
                if (rfid.Trim() != "" && userzy.Any(x => x.RFID == rfid.Trim()))
                    {
                    wybrany = userzy.First(x => x.RFID.Trim() != "" && x.RFID == rfid.Trim());
                    f_haslo.Text = rfid.Trim();
                    OKOK();
                    }
                }
            catch
                {
                
                }
            }
        }
    }
