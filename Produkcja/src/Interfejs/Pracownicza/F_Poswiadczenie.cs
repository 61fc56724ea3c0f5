/*
 * A modal dialog in which a supervisor or foreman confirms a decision on behalf of a worker.
 * ShowDialog fills a tile group with the users of the station's parent and grandparent. Clicking a
 * tile stores that user in WybranyPoswiadzcajacy and enables the password box and the OK tile.
 * OKOK then accepts the user's password or PIN and closes the dialog with OK. When RFID handling
 * is on, a timer polls the card reader and closes with OK as soon as a card matches one of the
 * listed users, with no password needed.
 */
using adKontrolki;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors.Repository;

namespace Produkcja.Interfejs.Pracownicza
{
    public partial class F_Poswiadczenie : Form
    {
        /// <summary>
        /// Candidate users, in the same order as their tiles; filled by ShowDialog and searched by
        /// f_rfid_Tick.
        /// </summary>
        List<Uzytkownik> userzy;
        public F_Poswiadczenie()
        {
            InitializeComponent();
        }
        public DialogResult ShowDialog(Stanowisko stanowisko)
        {
            if (Ustawienia.Handler.ParametryOgolne.WylaczKlawiatureEkranowa == true)
            {
                f_haslo.Ekranowa = false;
            }
            f_haslo.Text = "";
            f_haslo.EkranowaTrybTabletu = Ustawienia.Handler.ParametryOgolne.TrybTabletuSR;
            int czcionka = 20;
            // Tile size and font shrink with the combined user count: 0–2 users keep the
            // designer's 160 and 20, 3–4 give 145 and 18, and 5 or more pass both checks and end
            // at 115 and 15.
            if (stanowisko.Ojciec.Ojciec.Uzytkownicy.Count() + stanowisko.Ojciec.Uzytkownicy.Count() > 2)
            {
                tileControl8.ItemSize = 145;
                czcionka = 18;
            }
            if (stanowisko.Ojciec.Ojciec.Uzytkownicy.Count() + stanowisko.Ojciec.Uzytkownicy.Count() > 4)
            {
                tileControl8.ItemSize = 115;
                czcionka = 15;
            }
            // Grandparent users are added before parent users, so on a duplicate RFID the
            // grandparent-level user is the one picked.
            userzy = new List<Uzytkownik>();
            foreach (var item in stanowisko.Ojciec.Ojciec.Uzytkownicy)
            {
                userzy.Add(item);
                WstawUsera(item, czcionka);
            }
            foreach (var item in stanowisko.Ojciec.Uzytkownicy)
            {
                userzy.Add(item);
                WstawUsera(item, czcionka);
            }
            // The timer is started only after userzy is built, because its tick handler reads that
            // list.
            if(Ustawienia.Handler.ParametryOgolne.ObslugaRFID == true)
            {
                f_rfid.Enabled = true;
            }
            return base.ShowDialog();
        }
        private void WstawUsera(Uzytkownik user, int czcionka)
        {
            var element = new TileItemElement();
            var tileItem = new TileItem();
            tileGroup18.Items.Add(tileItem);
            this.tileGroup18.Name = "tileGroup18";
            this.tileGroup18.Text = null;
            // A user with neither role gets no explicit colours.
            if (user.Rola == Rola.Kierownik)
            {
                tileItem.AppearanceItem.Normal.BackColor = Color.FromArgb(64, 0, 0);
                tileItem.AppearanceItem.Normal.BackColor2 = Color.FromArgb(192, 0, 0);

            }
            if (user.Rola == Rola.Brygadzista)
            {
                tileItem.AppearanceItem.Normal.BackColor = Color.FromArgb(0, 64, 0);
                tileItem.AppearanceItem.Normal.BackColor2 = Color.FromArgb(0, 192, 0);

            }
            tileItem.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            tileItem.AppearanceItem.Normal.Options.UseBackColor = true;
            element.Image = Properties.Resources.administrator2;
            element.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
            element.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            // Uses the tile's size markup; for example, czcionka 18 gives
            // "<size=18>Imie<br>Nazwisko</size>".
            element.Text = "<size="+ czcionka.ToString()+">" + user.Imie +
                "<br>" + user.Nazwisko + "</size>";
            element.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileItem.Elements.Add(element);
            tileItem.IsLarge = true;
            tileItem.Name = "f_kierownik";
            // User tiles react only to ItemClick, unlike the OK and Cancel tiles, which split
            // Click and Press by tablet mode.
            tileItem.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.User_ItemPress);
            tileItem.Tag = user;
        }
        private void User_ItemPress(object sender, TileItemEventArgs e)
        {
            if (((TileItem)sender).Enabled == false) return;
            if (((TileItem)sender).Tag != null && (((TileItem)sender).Tag is Uzytkownik))
            {
                // The password box is cleared so that text typed for a previously chosen user is
                // not checked against the new one.
                WybranyPoswiadzcajacy = (Uzytkownik)((TileItem)sender).Tag;
                f_haslo.Enabled = true;
                f_OKOK.Enabled = true;
                f_wybrany_kierownik.Text = WybranyPoswiadzcajacy.ToString();
                f_haslo.Text = "";
                f_haslo.Focus();
            }
        }

        /// <summary>
        /// Set as soon as a tile is chosen, before any password check, so it can be non-null after
        /// a Cancel; only DialogResult.OK means it was confirmed.
        /// </summary>
        public Uzytkownik WybranyPoswiadzcajacy { get; private set; }

        private void f_OKOK_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // In tablet mode OK fires on click, otherwise on press (see below), so each touch or
            // click runs OKOK only once.
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) OKOK();
        }

        private void f_OKOK_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (!f_OKOK.Enabled) return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) OKOK();
        }
        private void OKOK()
        {
            // An empty password does nothing and shows no message.
            if (WybranyPoswiadzcajacy != null & f_haslo.Text != "")
            {
                // Accepted if the password check passes, or if the user has a non-empty PIN that
                // equals the typed text exactly.
                if (WybranyPoswiadzcajacy.CzyHasloPoprawne(f_haslo.Text) || (WybranyPoswiadzcajacy.Pin.Length > 0 && f_haslo.Text == WybranyPoswiadzcajacy.Pin))
                {
                    f_haslo.Text = "";
                    // Setting DialogResult on a modal form closes it.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    adKontrolki.adMsgBox.PopUpZakaz("Błąd logowania", "Błędne hasło lub PIN", "Podano błędne hasło lub pin. Spróbuj ponownie.", "OK");
                    f_haslo.Text = "";
                    f_haslo.Focus();
                }
            }
        }

        /// <summary>
        /// Enter runs the same check as the OK tile, in either tablet mode.
        /// </summary>
        private void f_haslo_KeyDown(object sender, KeyEventArgs e)
        {
            //Enter
            if (e.KeyCode == Keys.Return)
            {
                OKOK();
            }
        }

        private void F_Poswiadczenie_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Hides the on-screen keyboard however the dialog ends.
            adKlawiaturaEkranowa.Ukryj();
        }

        private void F_Poswiadczenie_Load(object sender, EventArgs e)
        {
            // Keeps the horizontal position from CenterParent but moves the form to the top of the
            // screen.
            this.Location = new Point(this.Location.X, 0);
        }

        private void tileItem1_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void tileItem1_ItemPress(object sender, TileItemEventArgs e)
        {
            if (!tileItem1.Enabled) return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void f_rfid_Tick(object sender, EventArgs e)
        {
            try
            {
                // The read value is trimmed before comparison, and users whose RFID is blank are
                // excluded from matching.
                string apdu = bravaFen.RFIDmonitor.Handler.GetAPDU();
                if (apdu.Trim() != "")
                {
                    if (userzy.Any(x => x.RFID == apdu.Trim() && x.RFID.Trim() != ""))
                    {
                        WybranyPoswiadzcajacy = userzy.First(x => x.RFID == apdu.Trim());
                    
                        // A matching card confirms the user without a password.
                        this.DialogResult = DialogResult.OK;

                    }
                }
            }
            catch { }
        }

    }
}
