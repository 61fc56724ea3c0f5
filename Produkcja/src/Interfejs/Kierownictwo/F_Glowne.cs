/*
 * Declares the main window's state and child controls: a DevExpress tab control with many
 * XtraTabPage fields, one control field per module, a side menu and button menu, name labels in
 * horizontal and vertical form, a lock panel with password boxes, and two WinForms timers. The
 * constructor calls InitializeComponent, turns on double buffering and stamps ostatniaAktywnosc
 * with the current time. The role, available modules and closing or relogging flags start in fixed
 * defaults (Rola.BezRoli, Uzytkownik.DostepneModulyEmpty(), false) until other members of the form
 * change them.
 */
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Produkcja.Interfejs.Kierownictwo.Admnistracja;
using Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji;
using Produkcja.Interfejs.Kierownictwo.Asortyment;
using Produkcja.Interfejs.Kierownictwo.BilbliotekaPlikow;
using Produkcja.Interfejs.Kierownictwo.Cenniki;
using Produkcja.Interfejs.Kierownictwo.EwidencjaCzasu;
using Produkcja.Interfejs.Kierownictwo.Harmonogram30;
using Produkcja.Interfejs.Kierownictwo.NormyProdukcji;
using Produkcja.Interfejs.Kierownictwo.OProgramie;
using Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji;
using Produkcja.Interfejs.Kierownictwo.Pracownicy;
using Produkcja.Interfejs.Kierownictwo.Raporty;
using Produkcja.Interfejs.Kierownictwo.Stanowiska;
using Produkcja.Interfejs.Kierownictwo.StacjeRobocze;
using Produkcja.Interfejs.Kierownictwo.Uzytkownicy;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo {
    public partial class F_Glowne : Form {

        /// <summary>
        /// InitializeComponent runs first, and then double buffering is switched on so the form
        /// paints through an off-screen buffer, which reduces flicker when many controls redraw
        /// together.
        /// </summary>
        public F_Glowne() {
            InitializeComponent();
            DoubleBuffered = true;
            // The field initializer has already set this value before the constructor body starts,
            // so this second assignment moves the stamp to the moment InitializeComponent has
            // finished building the controls.
            this.ostatniaAktywnosc = DateTime.Now;
        }
        /// <summary>
        /// The setter is public, so code outside the form can place or replace a Paleta here; as an
        /// auto-property of reference type it holds null until something is assigned.
        /// </summary>
        public Paleta SchowekPalety { get; set; }
        /// <summary>
        /// Starts true and, unlike the flags below, is private, so only members of this form can
        /// turn it off.
        /// </summary>
        private bool pokazOkienkaPowitalne = true;
        /// <summary>
        /// Starts at Rola.BezRoli, so the form holds no role until one is assigned.
        /// </summary>
        private Rola aktualnaRola = Rola.BezRoli;
        /// <summary>
        /// The field initializer runs once for each form instance, so every new window begins with
        /// whatever Uzytkownik.DostepneModulyEmpty() returns, keyed by RodzajModulu.
        /// </summary>
        private Dictionary<RodzajModulu, bool> dostepneModuly = Uzytkownik.DostepneModulyEmpty();
        /// <summary>
        /// Public, like zamykanie on the next line, so code outside the form can read or set it;
        /// both start false.
        /// </summary>
        public Boolean wymusZamkniecie = false;
        public Boolean zamykanie = false;
        /// <summary>
        /// Has no initializer, so it starts at the default false for bool.
        /// </summary>
        private bool przelogowywanie;
        /// <summary>
        /// This initial value is overwritten in the constructor once the controls exist.
        /// </summary>
        private DateTime ostatniaAktywnosc = DateTime.Now;
        /// <summary>
        /// A plain int that starts at 0.
        /// </summary>
        int licznik = 0;
        /// <summary>
        /// Declared uint, so it holds 0 to 4294967295 and can never be negative; C# arithmetic is
        /// unchecked by default, so adding 1 at the maximum would wrap it to 0.
        /// </summary>
        uint idleTime = 0;

        /// <summary>
        /// Starts null and, like the control fields below, stays unset until something assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel f_glowne_tab;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage f_Zp;
        private DevExpress.XtraTab.XtraTabPage f_Uz;
        private DevExpress.XtraTab.XtraTabPage f_Pr;
        private DevExpress.XtraTab.XtraTabPage f_St;
        private DevExpress.XtraTab.XtraTabPage f_Sr;
        private DevExpress.XtraTab.XtraTabPage f_Np;
        private DevExpress.XtraTab.XtraTabPage f_Ra;
        private Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji.Z_ZleceniaProdukcji z_ZleceniaProdukcji1;
        private Produkcja.Interfejs.Kierownictwo.Raporty.Z_Raporty z_Raporty1;
        private Produkcja.Interfejs.Kierownictwo.Uzytkownicy.Z_Uzytkownicy z_Uzytkownicy1;
        private Produkcja.Interfejs.Kierownictwo.Pracownicy.Z_Pracownicy z_Pracownicy1;
        private Produkcja.Interfejs.Kierownictwo.Stanowiska.Z_Stanowiska z_Stanowiska1;
        private Produkcja.Interfejs.Kierownictwo.StacjeRobocze.Z_StacjeRobocze z_StacjeRobocze1;
        private Produkcja.Interfejs.Kontrolki.MenuBoczne menuBoczne1;
        private DevExpress.XtraEditors.PanelControl m_pasek;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Produkcja.Interfejs.Kontrolki.MenuPrzyciskow menuPrzyciskow1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PanelControl m_panelDolny;
        private DevExpress.XtraEditors.LabelControl f_nazwisko_poziom;
        private DevExpress.XtraEditors.LabelControl f_imie_poziom;
        private adKontrolki.adOrientedTextLabel f_nazwisko_pion;
        private adKontrolki.adOrientedTextLabel f_imie_pion;
        private Produkcja.Interfejs.Kontrolki.PozycjaMenu f_zablokuj;
        private Produkcja.Interfejs.Kontrolki.PozycjaMenu f_przeloguj;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl f_menu_wersja_napis;
        private System.Windows.Forms.PictureBox f_menu_logo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TextBox f_haslo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        /// <summary>
        /// The lock panel, with the password box f_haslo and textBox1, is declared separately from
        /// the tab control, so it can be shown or hidden apart from the module pages.
        /// </summary>
        private System.Windows.Forms.Panel f_panel_blokady;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TextBox textBox1;
        private Produkcja.Interfejs.Kontrolki.BlokadaEkranu blokada1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraTab.XtraTabPage f_Ap;
        private Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji.Z_AkceptacjaProdukcji z_AkceptacjaProdukcji1;
        private DevExpress.XtraTab.XtraTabPage f_Aso;
        /// <summary>
        /// Uses the adLabel type from adKontrolki.GridScheme, unlike the DevExpress LabelControl
        /// used for the other captions.
        /// </summary>
        private adKontrolki.GridScheme.adLabel f_dane_polaczenia;
        private DevExpress.XtraEditors.PanelControl f_tlo;
        private DevExpress.XtraTab.XtraTabPage f_Cen;
        private Produkcja.Interfejs.Kierownictwo.Cenniki.Z_Cenniki z_Cenniki1;
        private DevExpress.XtraEditors.LabelControl f_menu_licencja;
        private DevExpress.XtraEditors.LabelControl f_menu_wersja;
        private DevExpress.XtraTab.XtraTabPage f_Adm;
        private Produkcja.Interfejs.Kierownictwo.Admnistracja.Z_Administracja z_Administracja1;
        private DevExpress.XtraTab.XtraTabPage f_Pod;
        private Produkcja.Interfejs.Kierownictwo.Dashboard.Z_PodgladFirmy z_PodgladFirmy1;
        private DevExpress.XtraTab.XtraTabPage f_Opr;
        private Produkcja.Interfejs.Kierownictwo.OProgramie.Z_OProgramie z_OProgramie1;
        /// <summary>
        /// One of the form's two WinForms timers, the other being timer1 at the end; a
        /// System.Windows.Forms.Timer raises its Tick on the UI thread, so its handlers can touch
        /// these controls directly.
        /// </summary>
        private System.Windows.Forms.Timer f_stoper1s;
        private System.Windows.Forms.PictureBox m_skrot;
        private DevExpress.XtraTab.XtraTabPage f_ECP;
        private Produkcja.Interfejs.Kierownictwo.EwidencjaCzasu.Z_EwidencjaCzasu z_EwidencjaCzasu1;
        private DevExpress.XtraTab.XtraTabPage f_PrPr;
        private Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji.Z_PrzygotowaniaProdukcji z_PrzygotowaniaProdukcji1;
        private DevExpress.XtraTab.XtraTabPage f_BiDo;
        private Produkcja.Interfejs.Kierownictwo.BilbliotekaPlikow.Z_BibliotekaPlikow z_BibliotekaPlikow1;
        private System.Windows.Forms.PictureBox m_pin;
        private System.Windows.Forms.PictureBox f_pin;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraTab.XtraTabPage f_Ha30;
        /// <summary>
        /// This is the only module control field declared public, so code outside the form can
        /// reach the Z_Harmonogram30 instance directly.
        /// </summary>
        public Produkcja.Interfejs.Kierownictwo.Harmonogram30.Z_Harmonogram30 z_Harmonogram301;
        private Produkcja.Interfejs.Kierownictwo.NormyProdukcji.Z_NormyProdukcji z_NormyProdukcji1;
        private Produkcja.Interfejs.Kierownictwo.Asortyment.Z_Asortyment z_Asortyment1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Timer timer1;
    }
}
