/*
 * Builds the main form's side menu and links each menu button to a tab page of xtraTabControl1.
 * DodajPozycjeWMenu records the requested kind in DostepneMenu, adds a button to menuPrzyciskow1
 * if none with the same caption exists yet, and enables the matching tab page. Each button's click
 * handler selects its page, clears the highlight on every button, and then marks the clicked
 * PozycjaMenu as chosen. The button caption is the duplicate key, so a page's Text has to be final
 * before its button is added.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adKontrolki;
using adWspolne;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraScheduler;
using ExcelDataReader;
using NexoSfera;
using Produkcja.Interfejs.Kierownictwo;
using Produkcja.Interfejs.Kierownictwo.Asortyment;
using Produkcja.Interfejs.Kontrolki;

namespace Produkcja.Interfejs.Kierownictwo
{
    public partial class F_Glowne : Form
    {



        /// <summary>
        /// Can be called repeatedly for the same kind without creating duplicates. The kind list is
        /// checked by value, and buttons are checked by caption. The page is enabled even when a
        /// configuration flag suppresses its button.
        /// </summary>
        public void DodajPozycjeWMenu(RodzajPozycjiWMenu rodzaj)
        {

            // DostepneMenu holds each kind at most once, no matter how many times the same kind is
            // added.
            if (!DostepneMenu.Any(x => x == rodzaj)) DostepneMenu.Add(rodzaj);

            switch (rodzaj)
            {
                // The kind is recorded in DostepneMenu, but no button is added here and f_Pod
                // keeps its current PageEnabled state.
                case RodzajPozycjiWMenu.PodgladFirmy:
                    break;

                case RodzajPozycjiWMenu.OProgramie:
                    // A button is added only if no existing button has this caption. A second call
                    // skips the add but still enables f_Opr.
                    if (menuPrzyciskow1.przyciski.Count(p => p.Text == f_Opr.Text) == 0) menuPrzyciskow1.DodajPrzycisk(f_Opr.Text, Properties.Resources.M_Info, Properties.Resources.M_Info_H, menu_OProgramie);
                    f_Opr.PageEnabled = true;
                    break;

                case RodzajPozycjiWMenu.Raporty:
                    if (menuPrzyciskow1.przyciski.Count(p => p.Text == f_Ra.Text) == 0) menuPrzyciskow1.DodajPrzycisk(f_Ra.Text, Properties.Resources.M_Raporty, Properties.Resources.M_RaportyH, menu_Raporty);
                    f_Ra.PageEnabled = true;
                    break;

                // The enum member is spelled Uztykownicy while the page and handler are named
                // Uzytkownicy; the code pairs them as written.
                case RodzajPozycjiWMenu.Uztykownicy:
                    if (menuPrzyciskow1.przyciski.Count(p => p.Text == f_Uz.Text) == 0) menuPrzyciskow1.DodajPrzycisk(f_Uz.Text, Properties.Resources.M_Uzytkownicy, Properties.Resources.M_UzytkownicyH, menu_Uzytkownicy);
                    f_Uz.PageEnabled = true;
                    break;

                case RodzajPozycjiWMenu.Pracownicy:
                    if (menuPrzyciskow1.przyciski.Count(p => p.Text == f_Pr.Text) == 0) menuPrzyciskow1.DodajPrzycisk(f_Pr.Text, Properties.Resources.M_Pracownicy, Properties.Resources.M_PracownicyH, menu_Pracownicy);
                    f_Pr.PageEnabled = true;
                    break;

                case RodzajPozycjiWMenu.Stanowiska:
                    if (menuPrzyciskow1.przyciski.Count(p => p.Text == f_St.Text) == 0) menuPrzyciskow1.DodajPrzycisk(f_St.Text, Properties.Resources.M_Stanowiska, Properties.Resources.M_StanowiskaH, menu_Stanowiska);
                    f_St.PageEnabled = true;
                    break;

                case RodzajPozycjiWMenu.StacjeRobocze:
                    if (menuPrzyciskow1.przyciski.Count(p => p.Text == f_Sr.Text) == 0) menuPrzyciskow1.DodajPrzycisk(f_Sr.Text, Properties.Resources.M_StacjeRobocze, Properties.Resources.M_StacjeRoboczeH, menu_StacjeRobocze);
                    f_Sr.PageEnabled = true;
                    break;

                case RodzajPozycjiWMenu.NormyProdukcji:
                    if (menuPrzyciskow1.przyciski.Count(p => p.Text == f_Np.Text) == 0) menuPrzyciskow1.DodajPrzycisk(f_Np.Text, Properties.Resources.M_NormyProdukcji, Properties.Resources.M_NormyProdukcjiH, menu_NormyProdukcji);
                    f_Np.PageEnabled = true;
                    break;

                case RodzajPozycjiWMenu.ZleceniaProdukcji:
                    if (menuPrzyciskow1.przyciski.Count(p => p.Text == f_Zp.Text) == 0) menuPrzyciskow1.DodajPrzycisk(f_Zp.Text, Properties.Resources.M_ZleceniaProdukcji, Properties.Resources.M_ZleceniaProdukcjiH, menu_ZlecenieProdukcji);
                    f_Zp.PageEnabled = true;
                    break;



                case RodzajPozycjiWMenu.Harmonogram:
                    // The duplicate check and the button use a literal caption instead of
                    // f_Ha30.Text, so renaming the page does not change this button's caption.
                    if (menuPrzyciskow1.przyciski.Count(p => p.Text == "Harmonogram produkcji") == 0) menuPrzyciskow1.DodajPrzycisk("Harmonogram produkcji", Properties.Resources.M_Harmonogram, Properties.Resources.M_HarmonogramH, menu_Harmonogram);
                    f_Ha30.PageEnabled = true;
                    break;

                // The button opens f_Ap through menu_WynykiProdukcji.
                case RodzajPozycjiWMenu.WynikiProdukcji:
                    if (menuPrzyciskow1.przyciski.Count(p => p.Text == f_Ap.Text) == 0) menuPrzyciskow1.DodajPrzycisk(f_Ap.Text, Properties.Resources.M_AkceptacjaProdukcji, Properties.Resources.M_AkceptacjaProdukcjiH, menu_WynykiProdukcji);
                    f_Ap.PageEnabled = true;
                    break;

                case RodzajPozycjiWMenu.Asortyment:

                    // The page is renamed before the duplicate check. Both the new button and the
                    // check then use the WMS caption. With ModulWMS on, a second call finds
                    // "Asortyment i magazyn" and skips the add.
                    if (Ustawienia.Handler.ParametryZaopatrzenie.ModulWMS)
                    {
                        f_Aso.Text = "Asortyment i magazyn";
                    };

                  

                    if (menuPrzyciskow1.przyciski.Count(p => p.Text == f_Aso.Text) == 0) menuPrzyciskow1.DodajPrzycisk(f_Aso.Text, Properties.Resources.M_Asortyment, Properties.Resources.M_AsortymentH, menu_Asortyment);
                    f_Aso.PageEnabled = true;
                    // The group box inside z_Asortyment1 gets the same caption so it matches the
                    // renamed tab.
                    if (Ustawienia.Handler.ParametryZaopatrzenie.ModulWMS)
                    {
                        z_Asortyment1.groupControl12.Text = "Asortyment i magazyn";
                    }
                    break;

                case RodzajPozycjiWMenu.Cenniki:
                    // With UkryjMenuCenniki set, no button is added, yet f_Cen is still enabled on
                    // the next line.
                    if (menuPrzyciskow1.przyciski.Count(p => p.Text == f_Cen.Text) == 0 && !Ustawienia.Handler.ParametryOgolne.UkryjMenuCenniki) menuPrzyciskow1.DodajPrzycisk(f_Cen.Text, Properties.Resources.M_Cenniki, Properties.Resources.M_CennikiH, menu_Cenniki);
                    f_Cen.PageEnabled = true;
                    break;

                case RodzajPozycjiWMenu.Administracja:
                    if (menuPrzyciskow1.przyciski.Count(p => p.Text == f_Adm.Text) == 0) menuPrzyciskow1.DodajPrzycisk(f_Adm.Text, Properties.Resources.M_Parametry, Properties.Resources.M_Parametry_H, menu_Admnistracja);
                    f_Adm.PageEnabled = true;
                    break;

                case RodzajPozycjiWMenu.EwidencjaCzasuPracy:
                    // UkryjMenuECP hides only the button; f_ECP is enabled regardless.
                    if (menuPrzyciskow1.przyciski.Count(p => p.Text == f_ECP.Text) == 0 && !Ustawienia.Handler.ParametryOgolne.UkryjMenuECP) menuPrzyciskow1.DodajPrzycisk(f_ECP.Text, Properties.Resources.M_EwidencjaCzasow, Properties.Resources.M_EwidencjaCzasowH, menu_EwidencjaCzasow);
                    f_ECP.PageEnabled = true;
                    break;
                case RodzajPozycjiWMenu.PrzygotowanieProdukcji:
                    // UkryjMenuPrzygotowania works the same way: it blocks only the button, and
                    // f_PrPr is still enabled.
                    if (menuPrzyciskow1.przyciski.Count(p => p.Text == f_PrPr.Text) == 0 && !Ustawienia.Handler.ParametryOgolne.UkryjMenuPrzygotowania) menuPrzyciskow1.DodajPrzycisk(f_PrPr.Text, Properties.Resources.M_PrzygotowanieProdukcji, Properties.Resources.M_PrzygotowanieProdukcjiH, menu_PrzygotowaniaProdukcji);
                    f_PrPr.PageEnabled = true;
                    break;
                case RodzajPozycjiWMenu.BibliotekaDokumentow:
                    // The condition reduces to "not hidden, or service mode on". With
                    // UkryjMenuZalaczniki true and TrybSerwisowy false, no button is added. With
                    // both true, the button appears.
                    if (menuPrzyciskow1.przyciski.Count(p => p.Text == f_BiDo.Text) == 0 && (!Ustawienia.Handler.ParametryOgolne.UkryjMenuZalaczniki 
                        || 
                        (Ustawienia.Handler.ParametryOgolne.UkryjMenuZalaczniki && Ustawienia.Handler.TrybSerwisowy))) menuPrzyciskow1.DodajPrzycisk(f_BiDo.Text, Properties.Resources.M_BibliotekaPlikow, Properties.Resources.M_BibliotekaPlikowH, menu_BibliotekaDokumentow);
                    f_BiDo.PageEnabled = true;
                    break;
                // Any other kind is only recorded in DostepneMenu above.
                default:
                    break;
            }
        }




        #region Metody Menu

        /// <summary>
        /// Every handler expects arg1 to be the clicked PozycjaMenu. Any other sender makes the
        /// cast throw InvalidCastException. All highlights are cleared first, so after the click
        /// only this button shows as chosen.
        /// </summary>
        private void menu_Admnistracja(object arg1, EventArgs arg2)
        {
            xtraTabControl1.SelectedTabPage = f_Adm;

            menuPrzyciskow1.OdznaczWszystkie();
            ((PozycjaMenu)arg1).Wybrany = true;
        }

        /// <summary>
        /// Same pattern as the other handlers: select f_Opr, clear all highlights, then mark the
        /// sender.
        /// </summary>
        private void menu_OProgramie(object arg1, EventArgs arg2)
        {
            xtraTabControl1.SelectedTabPage = f_Opr;
            menuPrzyciskow1.OdznaczWszystkie();
            ((PozycjaMenu)arg1).Wybrany = true;
        }

        /// <summary>
        /// Not attached to a button by DodajPozycjeWMenu. When it is called, the sender still has
        /// to be a PozycjaMenu.
        /// </summary>
        private void menu_PodgladFirmy(object arg1, EventArgs arg2)
        {
            xtraTabControl1.SelectedTabPage = f_Pod;
            menuPrzyciskow1.OdznaczWszystkie();
            ((PozycjaMenu)arg1).Wybrany = true;
        }

        /// <summary>
        /// This is the only handler that checks its event arguments.
        /// </summary>
        private void menu_Cenniki(object arg1, EventArgs arg2)
        {
            xtraTabControl1.SelectedTabPage = f_Cen;
            menuPrzyciskow1.OdznaczWszystkie();
            // If arg2 is null, the page switches and every highlight is cleared, but no button is
            // marked. arg1 is not cast in that case, so it may be null.
            if (arg2 != null) ((PozycjaMenu)arg1).Wybrany = true;
        }
        /// <summary>
        /// f_Aso may carry the WMS caption set in DodajPozycjeWMenu; selection does not depend on
        /// it.
        /// </summary>
        private void menu_Asortyment(object arg1, EventArgs arg2)
        {
            xtraTabControl1.SelectedTabPage = f_Aso;
            menuPrzyciskow1.OdznaczWszystkie();
            ((PozycjaMenu)arg1).Wybrany = true;
        }


        /// <summary>
        /// The handler name keeps its spelling as registered in DodajPozycjeWMenu and opens f_Ap.
        /// </summary>
        private void menu_WynykiProdukcji(object arg1, EventArgs arg2)
        {
            xtraTabControl1.SelectedTabPage = f_Ap;
            menuPrzyciskow1.OdznaczWszystkie();
            ((PozycjaMenu)arg1).Wybrany = true;
        }
        /// <summary>
        /// Opens f_Ha30, the page enabled for the Harmonogram kind.
        /// </summary>
        private void menu_Harmonogram(object arg1, EventArgs arg2)
        {
            xtraTabControl1.SelectedTabPage = f_Ha30;

            menuPrzyciskow1.OdznaczWszystkie();
            ((PozycjaMenu)arg1).Wybrany = true;
        }

        /// <summary>
        /// Opens f_Zp, registered under the ZleceniaProdukcji kind.
        /// </summary>
        private void menu_ZlecenieProdukcji(object arg1, EventArgs arg2)
        {
            xtraTabControl1.SelectedTabPage = f_Zp;
            menuPrzyciskow1.OdznaczWszystkie();

            ((PozycjaMenu)arg1).Wybrany = true;
        }

        /// <summary>
        /// Opens f_Np and moves the highlight to the sender.
        /// </summary>
        private void menu_NormyProdukcji(object arg1, EventArgs arg2)
        {
            xtraTabControl1.SelectedTabPage = f_Np;
            menuPrzyciskow1.OdznaczWszystkie();
            ((PozycjaMenu)arg1).Wybrany = true;
        }

        /// <summary>
        /// Opens f_Sr and moves the highlight to the sender.
        /// </summary>
        private void menu_StacjeRobocze(object arg1, EventArgs arg2)
        {
            xtraTabControl1.SelectedTabPage = f_Sr;
            menuPrzyciskow1.OdznaczWszystkie();

            ((PozycjaMenu)arg1).Wybrany = true;
        }

        /// <summary>
        /// Opens f_St and moves the highlight to the sender.
        /// </summary>
        private void menu_Stanowiska(object arg1, EventArgs arg2)
        {
            xtraTabControl1.SelectedTabPage = f_St;
            menuPrzyciskow1.OdznaczWszystkie();
            ((PozycjaMenu)arg1).Wybrany = true;
        }

        /// <summary>
        /// Opens f_Pr and moves the highlight to the sender.
        /// </summary>
        private void menu_Pracownicy(object arg1, EventArgs arg2)
        {
            xtraTabControl1.SelectedTabPage = f_Pr;
            menuPrzyciskow1.OdznaczWszystkie();

            ((PozycjaMenu)arg1).Wybrany = true;
        }



        /// <summary>
        /// Opens f_Uz, registered under the Uztykownicy kind.
        /// </summary>
        private void menu_Uzytkownicy(object arg1, EventArgs arg2)
        {
            xtraTabControl1.SelectedTabPage = f_Uz;
            menuPrzyciskow1.OdznaczWszystkie();

            ((PozycjaMenu)arg1).Wybrany = true;
        }

        /// <summary>
        /// Opens f_Ra and moves the highlight to the sender.
        /// </summary>
        private void menu_Raporty(object arg1, EventArgs arg2)
        {
            xtraTabControl1.SelectedTabPage = f_Ra;
            menuPrzyciskow1.OdznaczWszystkie();

            ((PozycjaMenu)arg1).Wybrany = true;
        }

        /// <summary>
        /// Can run only if the ECP button was added, which means UkryjMenuECP was off when the menu
        /// was built.
        /// </summary>
        private void menu_EwidencjaCzasow(object arg1, EventArgs arg2)
        {
            xtraTabControl1.SelectedTabPage = f_ECP;
            menuPrzyciskow1.OdznaczWszystkie();

            ((PozycjaMenu)arg1).Wybrany = true;
        }

        /// <summary>
        /// Can run only if the button was added, which means UkryjMenuPrzygotowania was off or the
        /// button existed already.
        /// </summary>
        private void menu_PrzygotowaniaProdukcji(object arg1, EventArgs arg2)
        {
            xtraTabControl1.SelectedTabPage = f_PrPr;
            menuPrzyciskow1.OdznaczWszystkie();

            ((PozycjaMenu)arg1).Wybrany = true;
        }

        /// <summary>
        /// The button behind this handler exists only if the attachments menu was not hidden, or if
        /// service mode was on when the menu was built.
        /// </summary>
        private void menu_BibliotekaDokumentow(object arg1, EventArgs arg2)
        {
            xtraTabControl1.SelectedTabPage = f_BiDo;
            menuPrzyciskow1.OdznaczWszystkie();
            ((PozycjaMenu)arg1).Wybrany = true;
        }



        #endregion Metody Menu


    }
}
