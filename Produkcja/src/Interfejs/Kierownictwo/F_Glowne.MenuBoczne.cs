/*
 * Builds the main form's side menu and header for the logged-in user. It first sets the licence
 * badge text and colour and the version label, and starts the timers of the side and button menus.
 * It then picks one colour palette and applies it to the menus, the top bar, the bottom panel and
 * the lock and re-login buttons. Next it fills the name labels, shrinking their font when the text
 * is too wide. Finally it adds menu items through DodajPozycjeWMenu: first per role, then per
 * granted module, then Administracja for selected roles.
 */
using tordeTo;
using adBazaProdukcja.Encje;
using adKontrolki;
using adLicencja;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.UstawieniaProdukcja;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.VisualStyles;
using DevExpress.XtraReports.UI;
using tordeTo.Encje;

namespace Produkcja.Interfejs.Kierownictwo
{
    /// <summary>
    /// Formularz główny
    /// </summary>
    public partial class F_Glowne : Form
    {
        /// <summary>
        /// Wykonuje operację przygotowania menu bocznego
        /// </summary>
        private void PrzygotujMenuBoczne()
        {
            //przygotowuje licencje
            f_menu_licencja.Text = Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Lite ? "Lite" : "";
            // The first assignment gives "Lite" for Lite and an empty string for every other kind;
            // this check runs afterwards and overrides it for Demo. Any other licence kind
            // therefore leaves the badge empty.
            if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Demo)
                f_menu_licencja.Text= "Demo";
            //ustawia kolory
            f_menu_licencja.ForeColor = Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Lite ? Color.LimeGreen : Color.Crimson;
            // The colour follows the same two-step pattern: LimeGreen for Lite, Crimson for
            // everything else, then DeepSkyBlue replaces Crimson for Demo. A licence that is
            // neither Lite nor Demo ends up with empty badge text and a Crimson colour.
            if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Demo)
                f_menu_licencja.ForeColor = Color.DeepSkyBlue;
            //wersja
            f_menu_wersja.Text = Ustawienia.Handler.Wersja;
            //menu przyciskow
            menuBoczne1.timer.Enabled = true;
            // Both menu controls run their own timers, and these start only here. Without these
            // lines the side menu and the button menu stay in whatever timer state the designer
            // left them in.
            menuPrzyciskow1.timer.Enabled = true;
            // The side menu is sized to the tab control's height as it is at this call, so a later
            // resize of the tab control does not carry over from this line.
            menuBoczne1.Height = f_glowne_tab.Height;

            // This test uses aktualnaRola, while the name labels and the menu items below test
            // WybranyUżytkownik.Rola. For these five roles the palette comes from the role. Any
            // other role, such as Serwisant or Pracownik, gets the palette of the user's default
            // module.
            if (aktualnaRola == Rola.Kierownik || aktualnaRola == Rola.Brygadzista || aktualnaRola == Rola.Szef || aktualnaRola == Rola.Technolog_OLD_OLD || aktualnaRola == Rola.Analityk)
                menuBoczne1.Kolorystyka = Kolorystyka.RolaNaKolorystyke(aktualnaRola);
            else
                menuBoczne1.Kolorystyka = Kolorystyka.ModulNaKolorystyke(Ustawienia.Handler.WybranyUżytkownik.DomyslnyModul);

            // Everything below reads the palette back from menuBoczne1, so it must run after the
            // palette is chosen above. Otherwise the bars and buttons would keep the side menu's
            // previous palette.
            menuPrzyciskow1.KolorystykaMenu = menuBoczne1.Kolorystyka;
            // The top bar and the bottom panel each get a gradient. It runs from the palette's
            // dark shade in BackColor to its light shade in BackColor2.
            m_pasek.Appearance.BackColor = Kolorystyka.KolorCiemny(menuBoczne1.Kolorystyka);
            m_pasek.Appearance.BackColor2 = Kolorystyka.KolorJasny(menuBoczne1.Kolorystyka);
            m_panelDolny.Appearance.BackColor = Kolorystyka.KolorCiemny(menuBoczne1.Kolorystyka);
            m_panelDolny.Appearance.BackColor2 = Kolorystyka.KolorJasny(menuBoczne1.Kolorystyka);
            f_zablokuj.KolorystykaMenu = menuBoczne1.Kolorystyka;
            f_przeloguj.KolorystykaMenu = menuBoczne1.Kolorystyka;
            f_imie_pion.Text = Ustawienia.Handler.WybranyUżytkownik.Imie;
            // Only Kierownik and Brygadzista get their workstation names appended to the surname.
            // If WybranyUzytkownikStanowisko is null, an empty array stands in, so the text ends
            // with " []" instead of throwing. For stations named A and B, the label reads
            // "Nazwisko [A, B]".
            f_nazwisko_pion.Text = Ustawienia.Handler.WybranyUżytkownik.Nazwisko + ((Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik || Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista) ? " [" + string.Join(", ", (Ustawienia.Handler.WybranyUzytkownikStanowisko ?? new Stanowisko[0]).Select(s => s.Nazwa)) + "]" : "");
            // The horizontal labels get the same text as the vertical ones; the surname expression
            // is built a second time here.
            f_imie_poziom.Text = Ustawienia.Handler.WybranyUżytkownik.Imie;
            f_nazwisko_poziom.Text = Ustawienia.Handler.WybranyUżytkownik.Nazwisko + ((Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik || Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista) ? " [" + string.Join(", ", (Ustawienia.Handler.WybranyUzytkownikStanowisko ?? new Stanowisko[0]).Select(s => s.Nazwa)) + "]" : "");

            // Only the horizontal labels are measured, against 120 pixels, but all four labels get
            // the new font. A long station list in the surname is a typical way to cross the
            // limit.
            if (f_imie_poziom.Size.Width > 120 || f_nazwisko_poziom.Size.Width > 120)
            {
                // Each new Font takes only the family and a size of 12. Any bold or other style
                // the label had is therefore not carried over.
                f_imie_pion.Font = new Font(f_imie_pion.Font.FontFamily, 12);
                f_nazwisko_pion.Font = new Font(f_nazwisko_pion.Font.FontFamily, 12);
                f_imie_poziom.Font = new Font(f_imie_poziom.Font.FontFamily, 12);
                f_nazwisko_poziom.Font = new Font(f_nazwisko_poziom.Font.FontFamily, 12);
            }

           
            //jeśli zalogowany użytkownik dyspozytor to ustaw menu odpowiednio
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Szef)
            {
                // At most one of the role blocks below runs, because each one tests a single Rola
                // value. Within a block, items are requested in the order written. Items without a
                // condition here are added for this role under any licence.
                DodajPozycjeWMenu(RodzajPozycjiWMenu.OProgramie);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Raporty);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Stanowiska);
               
                DodajPozycjeWMenu(RodzajPozycjiWMenu.ZleceniaProdukcji);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Harmonogram);
                // Licensed extras need two things: a licence other than Lite, and the matching
                // flag set in Licencje. Demo passes the first check, so it depends only on the
                // flag.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.PlanowanieProdukcji]) DodajPozycjeWMenu(RodzajPozycjiWMenu.PrzygotowanieProdukcji);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.WynikiProdukcji);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Asortyment);
                // Time recording also needs the user's individual ECP access to be something other
                // than BrakDostepu. With the licence but no personal access, the item is left out.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.EwidencjaCzasuPracy])
                    if (Ustawienia.Handler.ParametryIndywidualne.DostepDoECP(Ustawienia.Handler.WybranyUżytkownik) != DostepDoECP.BrakDostepu) DodajPozycjeWMenu(RodzajPozycjiWMenu.EwidencjaCzasuPracy);
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.NormyProdukcji]) DodajPozycjeWMenu(RodzajPozycjiWMenu.NormyProdukcji);
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Cenniki]) DodajPozycjeWMenu(RodzajPozycjiWMenu.Cenniki);
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.BibliotekaDokumentow]) DodajPozycjeWMenu(RodzajPozycjiWMenu.BibliotekaDokumentow);
            }

            // This block requests the same items, in the same order and under the same conditions,
            // as the Szef block above.
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Technolog_OLD_OLD)
            {
                DodajPozycjeWMenu(RodzajPozycjiWMenu.OProgramie);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Raporty);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Stanowiska);

                DodajPozycjeWMenu(RodzajPozycjiWMenu.ZleceniaProdukcji);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Harmonogram);
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.PlanowanieProdukcji]) DodajPozycjeWMenu(RodzajPozycjiWMenu.PrzygotowanieProdukcji);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.WynikiProdukcji);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Asortyment);
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.EwidencjaCzasuPracy])
                    if (Ustawienia.Handler.ParametryIndywidualne.DostepDoECP(Ustawienia.Handler.WybranyUżytkownik) != DostepDoECP.BrakDostepu) DodajPozycjeWMenu(RodzajPozycjiWMenu.EwidencjaCzasuPracy);
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.NormyProdukcji]) DodajPozycjeWMenu(RodzajPozycjiWMenu.NormyProdukcji);
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Cenniki]) DodajPozycjeWMenu(RodzajPozycjiWMenu.Cenniki);
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.BibliotekaDokumentow]) DodajPozycjeWMenu(RodzajPozycjiWMenu.BibliotekaDokumentow);
            }

            //jeśli zalogowany użytkownik mistrzowski to ustaw menu odpowiednio
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik)
            {
                // Compared with Szef, Kierownik also gets Pracownicy and StacjeRobocze but never
                // Cenniki, even when that licence flag is set.
                DodajPozycjeWMenu(RodzajPozycjiWMenu.OProgramie);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Raporty);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Stanowiska);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Pracownicy);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.StacjeRobocze);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.ZleceniaProdukcji);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Harmonogram);
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.PlanowanieProdukcji]) DodajPozycjeWMenu(RodzajPozycjiWMenu.PrzygotowanieProdukcji);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.WynikiProdukcji);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Asortyment);
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.EwidencjaCzasuPracy])
                    if (Ustawienia.Handler.ParametryIndywidualne.DostepDoECP(Ustawienia.Handler.WybranyUżytkownik) != DostepDoECP.BrakDostepu) DodajPozycjeWMenu(RodzajPozycjiWMenu.EwidencjaCzasuPracy);
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.NormyProdukcji]) DodajPozycjeWMenu(RodzajPozycjiWMenu.NormyProdukcji);
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.BibliotekaDokumentow]) DodajPozycjeWMenu(RodzajPozycjiWMenu.BibliotekaDokumentow);
            }

            //jeśli zalogowany użytkownik brygadzista to ustaw menu odpowiednio
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista)
            {
                // Several Brygadzista items depend on per-user parameters rather than being fixed.
                // This role block never adds NormyProdukcji or Cenniki.
                DodajPozycjeWMenu(RodzajPozycjiWMenu.OProgramie);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Raporty);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Stanowiska);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Pracownicy);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.StacjeRobocze);
                // Production orders appear only if the user's individual access is not
                // BrakDostepu; unlike the other roles, no licence is involved.
                if (Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(Ustawienia.Handler.WybranyUżytkownik) != DostepDoZlecenProdukcji.BrakDostepu) DodajPozycjeWMenu(RodzajPozycjiWMenu.ZleceniaProdukcji);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Harmonogram);
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.PlanowanieProdukcji]) DodajPozycjeWMenu(RodzajPozycjiWMenu.PrzygotowanieProdukcji);
                // Production results need two things: the general switch allowing brigade leaders
                // access to results, and the user's own access. If the general switch is off,
                // personal access alone is not enough.
                if (Ustawienia.Handler.ParametryOgolne.DostepBrygadzistowDoWynikowProdukcji && Ustawienia.Handler.ParametryIndywidualne.DostepDoWynikowProdukcji(Ustawienia.Handler.WybranyUżytkownik) != DostepDoWynikowProdukcji.BrakDostepu) DodajPozycjeWMenu(RodzajPozycjiWMenu.WynikiProdukcji);
                if (Ustawienia.Handler.ParametryIndywidualne.DostepDoMenuAsortymentow(Ustawienia.Handler.WybranyUżytkownik) != DostepDoMenuAsortymentow.BrakDostepu) DodajPozycjeWMenu(RodzajPozycjiWMenu.Asortyment);
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.EwidencjaCzasuPracy])
                    if (Ustawienia.Handler.ParametryIndywidualne.DostepDoECP(Ustawienia.Handler.WybranyUżytkownik) != DostepDoECP.BrakDostepu) DodajPozycjeWMenu(RodzajPozycjiWMenu.EwidencjaCzasuPracy);
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.BibliotekaDokumentow]) DodajPozycjeWMenu(RodzajPozycjiWMenu.BibliotekaDokumentow);
            }

            //jeśli zalogowany użytkownik księgowość to ustaw menu odpowiednio
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Analityk)
            {
                DodajPozycjeWMenu(RodzajPozycjiWMenu.OProgramie);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Raporty);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Stanowiska);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.ZleceniaProdukcji);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Harmonogram);
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.PlanowanieProdukcji]) DodajPozycjeWMenu(RodzajPozycjiWMenu.PrzygotowanieProdukcji);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.WynikiProdukcji);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Asortyment);
                // Unlike the other roles, Analityk gets time recording from the licence checks
                // alone, without the individual DostepDoECP test.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.EwidencjaCzasuPracy]) DodajPozycjeWMenu(RodzajPozycjiWMenu.EwidencjaCzasuPracy);
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.NormyProdukcji]) DodajPozycjeWMenu(RodzajPozycjiWMenu.NormyProdukcji);
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Cenniki]) DodajPozycjeWMenu(RodzajPozycjiWMenu.Cenniki);
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.BibliotekaDokumentow]) DodajPozycjeWMenu(RodzajPozycjiWMenu.BibliotekaDokumentow);
            }

            //jeśli zalogowany użytkownik serwisant to ustaw menu odpowiednio
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Serwisant)
            {
                // Serwisant gets only the about item from its role. It can still gain module items
                // below and Administracja at the end.
                DodajPozycjeWMenu(RodzajPozycjiWMenu.OProgramie);
            }

            //jeśli zalogowany użytkownik kierownik magazynu to ustaw menu odpowiednio
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Pracownik)
            {
                // Pracownik has no fixed items. With a Lite licence or no personal ECP access,
                // this role adds nothing.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.EwidencjaCzasuPracy])
                    if (Ustawienia.Handler.ParametryIndywidualne.DostepDoECP(Ustawienia.Handler.WybranyUżytkownik) != DostepDoECP.BrakDostepu) DodajPozycjeWMenu(RodzajPozycjiWMenu.EwidencjaCzasuPracy);
            }

           

            //jeśli nie ma licencji na moduły a mają pozwolenie na moduły uaktywnia odpowiednie menu
            if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Technolog))
            {
                // The module blocks run for every role after the role blocks, so they can request
                // an item that was already requested. One example is Raporty for a Szef whose user
                // has the Technolog module. They check only that the licence is not Lite, not the
                // module flags in Licencje.
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Raporty);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.NormyProdukcji);
            }

            // Asortyment is granted for the Technolog module under any licence, Lite included.
            if (Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Technolog))
            {
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Asortyment);
            }

            // This second Technolog block requests Raporty again and adds PrzygotowanieProdukcji.
            // It does so without the PlanowanieProdukcji flag that the role blocks require.
            if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Technolog))
            {
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Raporty);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Harmonogram);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.PrzygotowanieProdukcji);
            }
            // With a Handlowiec module and a non-Lite licence, Cenniki appears even for roles
            // whose blocks never add it, such as Kierownik.
            if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Handlowiec))
            {
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Raporty);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Cenniki);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.WynikiProdukcji);
            }
            // With a Logistyk module, ZleceniaProdukcji is added without the individual access
            // test used for Brygadzista.
            if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Lite && Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Logistyk))
            {
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Raporty);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Harmonogram);
                DodajPozycjeWMenu(RodzajPozycjiWMenu.ZleceniaProdukcji);

            }
            // Administration is added last, after the module items, and only for these five roles;
            // BrygadzistaSekcyjny, Ksiegowosc's peers aside, and KierownikMagazynu never get it.
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Szef || Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Technolog_OLD_OLD || Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik || Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Analityk || Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Serwisant)
            {
                // The user's role decides this item, not aktualnaRola. Brygadzista and Pracownik
                // do not get it whatever modules they hold.
                DodajPozycjeWMenu(RodzajPozycjiWMenu.Administracja);
            }
        }
    }
}
