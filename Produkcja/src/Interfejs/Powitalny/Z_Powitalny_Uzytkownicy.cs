/*
 * Shows a grid of large tiles, one per person, for picking a user, and reports the pick through an
 * event. A caller loads either the users of a role (ZaladujUzytkownikow) or the users holding a
 * module (ZaladujModularzy). Each loader fetches from the production database, clears the single
 * tile group and builds one tile per entry; the service-technician role takes its own path and
 * builds tiles from active technician records. Each tile keeps its user in Tag, and a click stores
 * that user in WybranyUzytkownik before raising WybranoUzytkownika. The second control here holds
 * only a back tile that raises Wstecz.
 */
using DevExpress.XtraEditors;
using Produkcja.Interfejs.Kontrolki;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Powitalny
{
    public partial class Z_Powitalny_Uzytkownicy : UserControl
    {
        /// <summary>
        /// The user behind the last clicked tile; it stays null until a tile is clicked and keeps
        /// its value across reloads.
        /// </summary>
        public adBazaProdukcja.Encje.Uzytkownik WybranyUzytkownik;

        /// <summary>
        /// Raised after WybranyUzytkownik has been set, with the clicked tile as sender, so
        /// handlers can read the selection at once.
        /// </summary>
        public event EventHandler WybranoUzytkownika;

        #region KONSTRUKTOR        

        public Z_Powitalny_Uzytkownicy()
        {
            // Builds the layout holding the tile group, which at first contains only a hidden
            // placeholder tile; the first successful load clears it.
            InitializeComponent();
        }
        #endregion

        #region PRZYGOTOWANIE DANYCH

        /// <summary>
        /// Technicians and every other role go down separate branches. If a fetch fails, the tile
        /// group is not cleared and the tiles from the previous load stay on screen.
        /// </summary>
        public void ZaladujUzytkownikow(adBazaProdukcja.Encje.Rola rola)
        {
            if (rola != adBazaProdukcja.Encje.Rola.Serwisant)
            {
                adBazaProdukcja.Encje.Uzytkownik[] wszyscyPracownicy;
                if (Program.BazaProdukcji.PobierzUżytkowników(out wszyscyPracownicy, rola))
                {
                    // Passes the default module, so tiles for roles that are coloured by module
                    // get the colours of that default value.
                    PrzygotujEkranUzytkownikow(wszyscyPracownicy, default(adBazaProdukcja.Encje.RodzajModulu));
                }
            }
            if (rola == adBazaProdukcja.Encje.Rola.Serwisant)
            {
                adBazaProdukcja.Encje.Serwisant[] serwisi;
                if (adBazaProdukcja.Encje.Serwisant.Wczytaj_Wszystkie(out serwisi, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                {
                    // Inactive technicians are dropped. An empty result still clears the group and
                    // leaves it empty.
                    PrzygotujEkranSerwisantow(serwisi.Where(s => s.Aktywny).ToArray());
                }
            }
        }
        public void ZaladujModularzy(adBazaProdukcja.Encje.RodzajModulu modul)
        {
            adBazaProdukcja.Encje.Uzytkownik[] wszyscyPracownicy;
            // Reads all users regardless of role, then keeps those holding the given module.
            if (Program.BazaProdukcji.PobierzUżytkownikówWszystkich(out wszyscyPracownicy))
            {
                //pomijaj użytkownika admina
                wszyscyPracownicy = wszyscyPracownicy.Where(u => u.Id != 0 && u.MaModul(modul)).ToArray();

                // The module is passed through so that tiles for roles without their own colour
                // scheme take the module's colours.
                PrzygotujEkranUzytkownikow(wszyscyPracownicy, modul);
            }
        }
        private void PrzygotujEkranUzytkownikow(adBazaProdukcja.Encje.Uzytkownik[] użytkownicy, adBazaProdukcja.Encje.RodzajModulu modul)
        {
            // Clearing first makes repeated loads replace the tiles rather than add to them.
            this.tileGroup5.Items.Clear();

            foreach (adBazaProdukcja.Encje.Uzytkownik uzytkownik in użytkownicy)
                WstawUzytkownika(uzytkownik, modul);
        }
        /// <summary>
        /// Adds the tile to the group first, then sets its colours, image, text, click handler and
        /// Tag.
        /// </summary>
        private void WstawUzytkownika(adBazaProdukcja.Encje.Uzytkownik user, adBazaProdukcja.Encje.RodzajModulu modul)
        {
            TileItem element1 = new TileItem();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Powitalny.F_Powitalny2));
            this.tileGroup5.Items.Add(element1);
            // These four roles are coloured by role; any other role (for example a foreman) gets
            // the colour of the module passed in.
            if (user.Rola == adBazaProdukcja.Encje.Rola.Pracownik || user.Rola == adBazaProdukcja.Encje.Rola.Analityk || user.Rola == adBazaProdukcja.Encje.Rola.Kierownik || user.Rola == adBazaProdukcja.Encje.Rola.Szef)
            {
                element1.AppearanceItem.Normal.BackColor = Produkcja.Interfejs.Kontrolki.Kolorystyka.KolorCiemny(Kontrolki.Kolorystyka.RolaNaKolorystyke(user.Rola));
                element1.AppearanceItem.Normal.BackColor2 = Produkcja.Interfejs.Kontrolki.Kolorystyka.KolorJasny(Kontrolki.Kolorystyka.RolaNaKolorystyke(user.Rola));
            }
            else
            {
                element1.AppearanceItem.Normal.BackColor = Produkcja.Interfejs.Kontrolki.Kolorystyka.KolorCiemny(Kontrolki.Kolorystyka.ModulNaKolorystyke(modul));
                element1.AppearanceItem.Normal.BackColor2 = Produkcja.Interfejs.Kontrolki.Kolorystyka.KolorJasny(Kontrolki.Kolorystyka.ModulNaKolorystyke(modul));
            }

            element1.AppearanceItem.Normal.GradientMode = LinearGradientMode.ForwardDiagonal;
            element1.AppearanceItem.Normal.Options.UseBackColor = true;
            DevExpress.XtraEditors.TileItemElement element2 = new DevExpress.XtraEditors.TileItemElement();
            // The checks are independent ifs; a role matched by none of them leaves the tile with
            // no image.
            if (user.Rola == adBazaProdukcja.Encje.Rola.Pracownik)
                element2.Image = global::Produkcja.Properties.Resources.businessman;
            if (user.Rola == adBazaProdukcja.Encje.Rola.Szef)
                element2.Image = global::Produkcja.Properties.Resources.administrator2;
            if (user.Rola == adBazaProdukcja.Encje.Rola.Kierownik)
                element2.Image = global::Produkcja.Properties.Resources.manager;
            if (user.Rola == adBazaProdukcja.Encje.Rola.Analityk)
                element2.Image = global::Produkcja.Properties.Resources.guest;
            if (user.Rola == adBazaProdukcja.Encje.Rola.Brygadzista || user.Rola == adBazaProdukcja.Encje.Rola.Brygadzista)
                element2.Image = global::Produkcja.Properties.Resources.collaborator;
            if (user.Rola == adBazaProdukcja.Encje.Rola.Serwisant)
                element2.Image = global::Produkcja.Properties.Resources.serwisant4;

            element2.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
            element2.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            // The text uses the tile's HTML-like markup: first and last name on two lines at size
            // 17.
            element2.Text = "<size=17>" + user.Imie + "<br>" + user.Nazwisko + "</size>";

            // Only bosses and analysts get an extra line naming their positions, loaded per user,
            // so each such tile costs one more database read.
            if (user.Rola == adBazaProdukcja.Encje.Rola.Szef || user.Rola == adBazaProdukcja.Encje.Rola.Analityk)
            {
                adBazaProdukcja.Encje.Stanowisko[] stanowiskaUzytkownika;

                // A failed read and an empty list both end in the "[--]" placeholder.
                if (adBazaProdukcja.Encje.Stanowisko.Wczytaj_WgIdUzytkownika(out stanowiskaUzytkownika, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, user.Id) && stanowiskaUzytkownika.Count() > 0)
                {
                    // Font size shrinks as the list grows: one position at 13, two at 11, three or
                    // more at 10. For positions A and B the line becomes "<br><size=11>[A,
                    // B]</size>".
                    if (stanowiskaUzytkownika.Count() == 1)
                        element2.Text += "<br><size=13>[" + string.Join(", ", stanowiskaUzytkownika.Select(s => s.Nazwa)) + "]</size>";
                    if (stanowiskaUzytkownika.Count() == 2)
                        element2.Text += "<br><size=11>[" + string.Join(", ", stanowiskaUzytkownika.Select(s => s.Nazwa)) + "]</size>";
                    if (stanowiskaUzytkownika.Count() > 2)
                        element2.Text += "<br><size=10>[" + string.Join(", ", stanowiskaUzytkownika.Select(s => s.Nazwa)) + "]</size>";
                }
                else
                    element2.Text += "<br><size=13>[--]</size>";
            }

            element2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            element1.Elements.Add(element2);
            element1.IsLarge = true;
            // Every tile, technician tiles included, shares this one handler.
            element1.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.Uzytkownik_ItemClick);
            // The handler reads the user back from Tag, so Tag must hold an Uzytkownik.
            element1.Tag = user;
        }
        private void Uzytkownik_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // The cast assumes the sender is a tile built here; the designer's placeholder tile
            // has no such Tag and no handler.
            WybranyUzytkownik = (adBazaProdukcja.Encje.Uzytkownik)((TileItem)sender).Tag;
            if (WybranoUzytkownika != null) WybranoUzytkownika(sender, e);
        }

        private void PrzygotujEkranSerwisantow(adBazaProdukcja.Encje.Serwisant[] serwisanci)
        {
            // Same clear-then-fill order as for users, so technician tiles replace any user tiles.
            this.tileGroup5.Items.Clear();

            foreach (adBazaProdukcja.Encje.Serwisant serwisant in serwisanci)
                WstawSerwisanta(serwisant);
        }
        /// <summary>
        /// Technician tiles always use the technician role's colours and image, whatever module is
        /// active.
        /// </summary>
        private void WstawSerwisanta(adBazaProdukcja.Encje.Serwisant serwisant)
        {
            TileItem element1 = new TileItem();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Powitalny.F_Powitalny2));
            this.tileGroup5.Items.Add(element1);
            element1.AppearanceItem.Normal.BackColor = Produkcja.Interfejs.Kontrolki.Kolorystyka.KolorCiemny(Kontrolki.Kolorystyka.RolaNaKolorystyke(adBazaProdukcja.Encje.Rola.Serwisant));
            element1.AppearanceItem.Normal.BackColor2 = Produkcja.Interfejs.Kontrolki.Kolorystyka.KolorJasny(Kontrolki.Kolorystyka.RolaNaKolorystyke(adBazaProdukcja.Encje.Rola.Serwisant));

            element1.AppearanceItem.Normal.GradientMode = LinearGradientMode.ForwardDiagonal;
            element1.AppearanceItem.Normal.Options.UseBackColor = true;
            DevExpress.XtraEditors.TileItemElement element2 = new DevExpress.XtraEditors.TileItemElement();
            element2.Image = global::Produkcja.Properties.Resources.serwisant4;

            element2.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
            element2.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            // Below the name, a smaller size-12 block shows the company and a phone number
            // prefixed with "tel. ".
            element2.Text = "<size=17>" + serwisant.Imie + "<br>" + serwisant.Nazwisko + "</size><br>" + "<size=12>" + serwisant.Firma + "<br>tel. " + serwisant.Telefon + "</size>";

            element2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            element1.Elements.Add(element2);
            element1.IsLarge = true;
            element1.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.Uzytkownik_ItemClick);
            // Stores the user linked to the technician, not the technician record, so the click
            // handler and its listeners see an ordinary user.
            element1.Tag = serwisant.Uzytkownik;
        }

        #endregion
    }

    public partial class Z_Powitalny_Uzytkownicy_Przyciski : UserControl
    {
        /// <summary>
        /// Raised from the back tile's click, as wired in the designer.
        /// </summary>
        public event EventHandler Wstecz;

        public Z_Powitalny_Uzytkownicy_Przyciski()
        {
            // Builds one tile control holding only the back tile, whose click is wired to the
            // handler below.
            InitializeComponent();
        }

        #region PRZYCISKI PRZYCISKI 

        private void f_powrot_menu_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // Passes the tile and its click arguments on unchanged; with no subscriber the click
            // does nothing.
            if (Wstecz != null) Wstecz(sender, e);
        }

        #endregion
    }
}
