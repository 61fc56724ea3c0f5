/*
 * Part of the main manager form that fits the window to the signed-in user's role and keeps a
 * handful of form events routed to one shared call. UstawWygladPodRole resets the available-menu
 * list, puts the user's name in the title, prepares the side menu and paints the background and
 * tab control from the side menu's colour scheme. It then picks a starting section for the role by
 * calling that section's menu handler with the matching button, and prepares the section's
 * control. For workers, the enabled modules decide the section instead. Last, it tints the
 * shortcut and pin controls with a blend of the role's colours.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using adKontrolki;
using Produkcja.Interfejs.Kierownictwo.NormyProdukcji;
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using Produkcja.Interfejs.Kierownictwo.Raporty;
using Produkcja.Interfejs.Kierownictwo.Cenniki;
using Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji;
using Produkcja.Interfejs.Kierownictwo.Admnistracja;
using DevExpress.XtraEditors.Drawing;
using DevExpress.Utils;
using soldeRio;
using MontazystaZalneTec;
using zenmeLor;
using Produkcja.Interfejs.Kierownictwo.Harmonogram30;
using adLicencja;

namespace Produkcja.Interfejs.Kierownictwo
{
    public partial class F_Glowne : Form
    {
        #region SledzenieRuchuMyszki
        /// <summary>
        /// Resize, closing, key press and mouse move all forward to RuchMaFormatce with no logic of
        /// their own, so any of these form events leads to the same call.
        /// </summary>
        private void F_Glowne_Resize1(object sender, EventArgs e)
        {
            RuchMaFormatce();
        }
        private void F_Glowne_FormClosed1(object sender, FormClosedEventArgs e)
        {
            RuchMaFormatce();
        }
        private void F_Glowne_KeyDown(object sender, KeyEventArgs e)
        {
            RuchMaFormatce();
        }
        private void F_Glowne_MouseMove(object sender, MouseEventArgs e)
        {
            RuchMaFormatce();
        }
        #endregion


        /// <summary>
        /// Only this class can set it, and each call to UstawWygladPodRole replaces it with a new
        /// empty list.
        /// </summary>
        public List<RodzajPozycjiWMenu> DostepneMenu { get; private set; }

        /// <summary>
        /// The role checks are separate ifs, but rola holds one value, so at most one role branch
        /// runs. For Pracownik, several module branches can run in a row, in the order Technolog,
        /// Magazynier, Handlowiec, Logistyk.
        /// </summary>
        private void UstawWygladPodRole(Rola rola, Dictionary<RodzajModulu, bool> moduly)
        {
            DostepneMenu = new List<RodzajPozycjiWMenu>();
            Text = "Produkcja GT - " + Ustawienia.Handler.WybranyUżytkownik.Imie + " " + Ustawienia.Handler.WybranyUżytkownik.Nazwisko;
            // This must run before the colour lines below, which read menuBoczne1.Kolorystyka.
            PrzygotujMenuBoczne();

            // The dark and light shades of the side menu's scheme form a two-colour background,
            // and the tab control below gets the same pair.
            f_tlo.Appearance.BackColor = Kolorystyka.KolorCiemny(menuBoczne1.Kolorystyka);
            f_tlo.Appearance.BackColor2 = Kolorystyka.KolorJasny(menuBoczne1.Kolorystyka);
            xtraTabControl1.Appearance.BackColor = Kolorystyka.KolorCiemny(menuBoczne1.Kolorystyka);
            xtraTabControl1.Appearance.BackColor2 = Kolorystyka.KolorJasny(menuBoczne1.Kolorystyka);

            if (rola == Rola.Technolog_OLD_OLD)
            {
                // The button is found by its caption matching the section's label text.
                // SingleOrDefault passes null when no button matches and throws if two buttons
                // share the caption.
                menu_ZlecenieProdukcji(menuPrzyciskow1.przyciski.SingleOrDefault(p => p.Text == f_Zp.Text), null);
                z_ZleceniaProdukcji1.ZleceniaProdukcji_Przygotuj(rola, moduly);
                // With a demonstration licence, m_skrot and m_pin are left at whatever visibility
                // they already had; every role branch repeats this check.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj!=RodzajPosiadanejLicencji.LicencjaDemonstracyjna)
                {
                    m_skrot.Visible = true;
                    m_pin.Visible = true;
                }
                
            }
            if (rola == Rola.Brygadzista)
            {
                // This lookup uses a fixed caption rather than a control's Text, so renaming that
                // button makes the lookup return null.
                menu_Harmonogram(menuPrzyciskow1.przyciski.SingleOrDefault(p => p.Text == "Harmonogram produkcji"), null);
                z_Harmonogram301.Harmonogram_Przygotuj(rola, moduly);
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.LicencjaDemonstracyjna)
                {
                    m_skrot.Visible = true;
                    m_pin.Visible = true;
                }
            }
            if (rola == Rola.Analityk)
            {
                menu_Raporty(menuPrzyciskow1.przyciski.SingleOrDefault(p => p.Text == f_Ra.Text), null);
                z_Raporty1.Raporty_Przygotuj(rola, moduly);
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.LicencjaDemonstracyjna)
                {
                    m_skrot.Visible = true;
                    m_pin.Visible = true;
                }
            }
            if (rola == Rola.Kierownik)
            {
                // Kierownik starts in the same reports section as Analityk.
                menu_Raporty(menuPrzyciskow1.przyciski.SingleOrDefault(p => p.Text == f_Ra.Text), null);
                z_Raporty1.Raporty_Przygotuj(rola, moduly);
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.LicencjaDemonstracyjna)
                {
                    m_skrot.Visible = true;
                    m_pin.Visible = true;
                }
            }
            if (rola == Rola.Pracownik)
            {
                // The dictionary indexer throws KeyNotFoundException if moduly lacks this key. For
                // a worker, moduly must contain the Technolog, Magazynier, Handlowiec and Logistyk
                // keys.
                if (moduly[RodzajModulu.Technolog])
                {
                    menu_NormyProdukcji(menuPrzyciskow1.przyciski.SingleOrDefault(p => p.Text == f_Np.Text), null);
                    z_NormyProdukcji1.ProsbyONormy_Przygotuj(rola, moduly);
                    if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.LicencjaDemonstracyjna)
                    {
                        m_skrot.Visible = true;
                        m_pin.Visible = true;
                    }

                }
                if (moduly[RodzajModulu.Magazynier])
                {
                    menu_Harmonogram(menuPrzyciskow1.przyciski.SingleOrDefault(p => p.Text == "Harmonogram produkcji"), null);
                    z_Harmonogram301.Harmonogram_Przygotuj(rola, moduly);
                    if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.LicencjaDemonstracyjna)
                    {
                        m_skrot.Visible = true;
                        m_pin.Visible = true;
                    }
                }

                if (moduly[RodzajModulu.Handlowiec])
                {

                    // With UkryjMenuCenniki set, a Handlowiec starts in production results (f_Ap)
                    // instead of price lists.
                    if (!Ustawienia.Handler.ParametryOgolne.UkryjMenuCenniki)
                    {
                        menu_Cenniki(menuPrzyciskow1.przyciski.SingleOrDefault(p => p.Text == f_Cen.Text), null);
                        z_Cenniki1.Cenniki_Przygotuj(rola, moduly);
                    }
                    else
                    {
                        menu_WynykiProdukcji(menuPrzyciskow1.przyciski.SingleOrDefault(p => p.Text == f_Ap.Text), null);
                        z_AkceptacjaProdukcji1.WynikiProdukcji_Przygotuj(rola, moduly);
                    }

                    if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.LicencjaDemonstracyjna)
                    {
                        m_skrot.Visible = true;
                        m_pin.Visible = true;
                    }
                }
                if (moduly[RodzajModulu.Logistyk])
                {
                    menu_ZlecenieProdukcji(menuPrzyciskow1.przyciski.SingleOrDefault(p => p.Text == f_Zp.Text), null);
                    z_ZleceniaProdukcji1.ZleceniaProdukcji_Przygotuj(rola, moduly);
                    if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.LicencjaDemonstracyjna)
                    {
                        m_skrot.Visible = true;
                        m_pin.Visible = true;
                    }
                }
            }
            if (rola == Rola.Szef)
            {
                menu_Admnistracja(menuPrzyciskow1.przyciski.SingleOrDefault(p => p.Text == f_Adm.Text), null);
                z_Administracja1.Administracja_Przygotuj(rola, moduly);
                // Unlike the other roles, Szef with a full licence gets the shortcut and pin
                // controls hidden.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.LicencjaDemonstracyjna)
                {
                    m_skrot.Visible = false;
                    m_pin.Visible = false;
                }
            }
            // A service technician starts in the administration, where the service tools are.
            if (rola == Rola.Serwisant)
            {
                menu_Admnistracja(menuPrzyciskow1.przyciski.SingleOrDefault(p => p.Text == f_Adm.Text), null);
                z_Administracja1.Administracja_Przygotuj(rola, moduly);
            }
            // Each channel is (dark + 2 × light) / 3 with integer division, a shade two-thirds of
            // the way from dark to light. For example, dark R 30 and light R 210 give (30 + 420) /
            // 3 = 150. The result stays within 0–255 because it is a weighted average of two
            // channels. This uses the role's own scheme through RolaNaKolorystyke, not
            // menuBoczne1's.
            m_skrot.BackColor = Color.FromArgb(((Kolorystyka.KolorCiemny(Kolorystyka.RolaNaKolorystyke(rola)).R + 2 * Kolorystyka.KolorJasny(Kolorystyka.RolaNaKolorystyke(rola)).R)) / 3,
                ((Kolorystyka.KolorCiemny(Kolorystyka.RolaNaKolorystyke(rola)).G + 2 * Kolorystyka.KolorJasny(Kolorystyka.RolaNaKolorystyke(rola)).G)) / 3,
                ((Kolorystyka.KolorCiemny(Kolorystyka.RolaNaKolorystyke(rola)).B + 2 * Kolorystyka.KolorJasny(Kolorystyka.RolaNaKolorystyke(rola)).B)) / 3);
            // m_pin gets the same blended colour as m_skrot.
            m_pin.BackColor = Color.FromArgb(((Kolorystyka.KolorCiemny(Kolorystyka.RolaNaKolorystyke(rola)).R + 2 * Kolorystyka.KolorJasny(Kolorystyka.RolaNaKolorystyke(rola)).R)) / 3,
    ((Kolorystyka.KolorCiemny(Kolorystyka.RolaNaKolorystyke(rola)).G + 2 * Kolorystyka.KolorJasny(Kolorystyka.RolaNaKolorystyke(rola)).G)) / 3,
    ((Kolorystyka.KolorCiemny(Kolorystyka.RolaNaKolorystyke(rola)).B + 2 * Kolorystyka.KolorJasny(Kolorystyka.RolaNaKolorystyke(rola)).B)) / 3);
        }
    }
}
