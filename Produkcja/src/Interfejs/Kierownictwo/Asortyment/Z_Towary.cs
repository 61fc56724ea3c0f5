/*
 * Hosts a product grid and configures its toolbar from licence and user settings held in
 * Ustawienia.Handler. Towary_Przygotuj creates the shared _Buffor from the three Program databases
 * and enables printing and norm cloning according to licences. It then either disables the
 * add/edit and information buttons or attaches popup menus to them and to the assemble button. The
 * menu handlers take the selected grid row as ITowarERP and open a popup window for its Id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using tordeTo.Encje;
using tordeTo;
using DevExpress.XtraBars.Navigation;
using Produkcja.Properties;
using DevExpress.XtraEditors;
using Microsoft.CSharp.RuntimeBinder;
using System.Drawing.Imaging;
using Produkcja.Interfejs.Kierownictwo.NormyProdukcji;
using IOa = System.Drawing;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using Idx = System.Int32;
using Qty = System.Decimal;
using Val = System.Decimal;
using Txt = System.String;
using Html = System.String;
using Color = System.Drawing.Color;
using adKontrolki.GridScheme;
using System.Data.SqlClient;
using adKontrolki;
using DevExpress.Utils.Menu;

namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    public partial class Z_Towary : UserControl
    {
        int[] ids = null;
        /// <summary>
        /// Stays null until Towary_Przygotuj runs, and is replaced by a new instance on each call.
        /// </summary>
        _Buffor buffor;
        ITowarParametrERP tp;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel13;
        private TableLayoutPanel tableLayoutPanel14;
        private adKontrolkiADVv2.adGridSchemeAdv adGridScheme1;
        private SimpleButton f_drukuj;
        private Panel panel1;
        private SimpleButton f_klonujNorme;
        private adDropDownButton f_dodajEdytuj;
        private adDropDownButton f_informator2;
        private adDropDownButton f_zmontuj;

        public Z_Towary()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Role and modules are read from Ustawienia.Handler rather than from the parameters.
        /// Controls are only switched on here, never switched back off, so a repeat call cannot
        /// undo an earlier enable.
        /// </summary>
        public void Towary_Przygotuj(Rola rola, Dictionary<RodzajModulu, bool> moduly)
        {
             buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            // Printing needs both a non-demo licence and the FiszkaTechnologiczna licence; if
            // either is missing the button keeps its designer state.
            if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != adLicencja.RodzajPosiadanejLicencji.LicencjaDemo &&  Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.FiszkaTechnologiczna])
                f_drukuj.Enabled = true;

            if (Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.KlonowanieNorm])
                f_klonujNorme.Visible = true;

            // Only a manager whose access level is below full loses both buttons. Any other role,
            // or a manager with full access, gets the menus, including the assemble menu.
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik && Ustawienia.Handler.ParametryIndywidualne.DostepDoMenuAsortymentow(Ustawienia.Handler.WybranyUżytkownik) != UstawieniaProdukcja.DostepDoMenuAsortymentow.PelnyDostep)
            {
                f_informator2.Enabled = false;
                f_dodajEdytuj.Enabled = false;
            }
            else
            {

                // The null check builds each menu only once, so a later call does not duplicate
                // items, but the menu also keeps the items chosen on the first call even if
                // settings change.
                if (f_dodajEdytuj.DropDownControl is null)
                {
                    DXPopupMenu m = new DXPopupMenu();
                    m.Items.Add(new DXMenuItem("&Dodaj", f_dodaj_Click, Resources.Add24));
                    m.Items.Add(new DXMenuItem("&Klonuj towar/komplet", f_klonuj_Click, Resources.appbar_page_copy));
                    // The item that replaces products with a kit is left out when the ERP is Nexo.
                    if (Ustawienia.Handler.RodzajERP != RodzajERP.Nexo)
                        m.Items.Add(new DXMenuItem("&Zamień towar/y na komplet", f_zamien_Click, Resources.Business_Package_icon1));
                    // The norm-template item requires both the Technolog module and SzablonyNorm
                    // to be enabled.
                    if (Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Technolog) && Ustawienia.Handler.ParametryTechnolog.SzablonyNorm)
                        m.Items.Add(new DXMenuItem("&Nanieś szablon Normy produkcji", f_naniesNorme_Click, Resources.hub32));
                    f_dodajEdytuj.DropDownControl = m;
                }

                if (f_informator2.DropDownControl is null)
                {
                    DXPopupMenu m1 = new DXPopupMenu();
                    m1.Items.Add(new DXMenuItem("&Gdzie jest składnikiem", f_skladnikiem_Click, Resources.zaleznosci32));
                    m1.Items.Add(new DXMenuItem("&Drzewo kompletu", f_drzewo_Click, Resources.zaleznosci32));
                    // The three reservation items appear only when RezerwacjaZaopatrzenia is
                    // nonzero.
                    if (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != 0)
                    {
                        m1.Items.Add(new DXMenuItem("&Zdejmij rezerwacje asortymentu", f_rezerwacje_Click, Resources.broken_link_cross2));
                        m1.Items.Add(new DXMenuItem("&Odśwież rezerwacje asortymentu", f_odswiezRezerwacje_Click, Resources.add_link));
                        m1.Items.Add(new DXMenuItem("&Odśwież rezerwacje całego asortymentu produkcyjnego", f_odswiezRezerwacje2_Click, Resources.add_link));
                    }
                    f_informator2.DropDownControl = m1;
                }

                if (f_zmontuj.DropDownControl is null)
                {
                    DXPopupMenu m51 = new DXPopupMenu();
                    m51.Items.Add(new DXMenuItem("&Montuj kaskadowo", f_zmontujKaskadowo_Click, Resources.drill));
                    f_zmontuj.DropDownControl = m51;
                }
            }
        }
        /// <summary>
        /// Does nothing when no row is selected. Any exception, including one raised inside the
        /// popup, is swallowed without notice to the user.
        /// </summary>
        private void f_skladnikiem_Click(object sender, EventArgs e)
        {
            try
            {
                if (adGridScheme1.WybranyWiersz<ITowarERP>() != null)
                    F_JestSkladnikiem.PopUp(adGridScheme1.WybranyWiersz<ITowarERP>().Id);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Works the same way as f_skladnikiem_Click, but opens the kit tree for the selected Id.
        /// </summary>
        private void f_drzewo_Click(object sender, EventArgs e)
        {
            try
            {
                if (adGridScheme1.WybranyWiersz<ITowarERP>() != null)
                    F_DrzewoKompletu.PopUp(adGridScheme1.WybranyWiersz<ITowarERP>().Id);
            }
            catch
            {
            }


        }
    }
}
