/*
 * Sets up the production schedule tab, a WinForms UserControl built on DevExpress tree lists, tabs
 * and custom filter controls. The constructor only builds the designer controls. The tab's data
 * setup starts when the host calls Przygotuj, which forwards to Harmonogram_Przygotuj.
 * Harmonogram_PrzygotujInitialize creates the block generator, resets the refresh countdown and
 * passes the assignment scale to the assignment tree. It then fills each filter with its options
 * and restores the user's saved choices from ParametryIndywidualne. The brigade filter lists only
 * the workstations and halls the current user may see. Setting _TrybNavireo to true hides the
 * editing and refresh controls for a read-only layout.
 */
using System;
using adKontrolki;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraScheduler;
using DevExpress.XtraTreeList.Nodes;
using adWspolne;
using adKontrolkiADVv2;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kontrolki;
using adKontrolki.GridScheme;
using adBazaProdukcja;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList.Events;
using DevExpress.XtraTreeList.Columns;
using Produkcja.UstawieniaProdukcja;
using Microsoft.Web.WebView2.WinForms;
using DevExpress.XtraPrinting.BarCode.Native;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class Z_Harmonogram30 : UserControl, IZakladkaNV
    {
        #region Właściwości
        /// <summary>
        /// A setter with true hides the button panel, editing buttons and group caption. A setter
        /// with false only records the flag, so controls hidden by an earlier true stay hidden.
        /// </summary>
        public bool _TrybNavireo
        {
            get => _trybNavireo;
            set
            {
                if (value)
                {
                    tableLayoutPanel5.Visible = false;
                    // Sets row 1 of the outer layout, which holds the hidden panel, to zero height
                    // alongside hiding the panel.
                    tableLayoutPanel2.RowStyles[1].Height = 0f;
                    f_edytuj.Visible = false;
                    F_Delete.Visible = false;
                    f_Uwolnij.Visible = false;
                    f_zaleznosciPrzydzialu.Visible = false;
                    f_zamowSurowce.Visible = false;
                    f_rozwin.Visible = false;
                    f_odswiezWszystko.Visible = false;
                    adGrupa1.ShowCaption = false;
                }
                // The flag is stored after the controls are changed, so the getter reflects the
                // last value set whether or not anything was hidden.
                _trybNavireo = value;
            }
        }
        public string Caption => "Harmonogram produkcji";
        #endregion

        #region Pola
        Rola rola;
        private bool _trybNavireo = false;
        private bool gotowe = false;
        /// <summary>
        /// Public flag that outside code can set, presumably to request a reload; this part never
        /// reads it.
        /// </summary>
        public bool WymusOdswiezenie = false;
        /// <summary>
        /// Copied from the general parameters during initialization and pushed into f_przydzialy,
        /// so both hold the same scale.
        /// </summary>
        int skalaPrzydzialow = 0;
        public GeneratorBloczkow generatorBloczkow;
        /// <summary>
        /// Only the maximum has an initializer; the countdown itself stays 0 until
        /// Harmonogram_PrzygotujInitialize copies the maximum of 30 into it.
        /// </summary>
        int czas_do_odswiezenia, czas_do_odswiezenia_max = 30;
        private bool pokazRozbieznosci = false;
        Dictionary<int, int> FlagaIdFlagaIndex;
        #endregion

        #region Kontrolki
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private adGrupa adGrupa1;
        private SplitContainer splitContainer1;
        private TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private TableLayoutPanel tableLayoutPanel3;
        private PrzydzialyTreeList f_przydzialy;
        private TableLayoutPanel tableLayoutPanel5;
        private SimpleButton f_przydziel;
        private TableLayoutPanel tableLayoutPanel4;
        private SimpleButton f_rozwin;
        private SimpleButton f_odswiezWszystko;
        private adGrupa adGrupa2;
        private adGrupa adGrupa3;
        private TableLayoutPanel tableLayoutPanel6;
        private adFiltr f_filtrStatus;
        private adFiltr f_filtrGrupa;
        private TreeListColumn treeListColumn6;
        private TreeListColumn treeListColumn7;
        private TreeListColumn treeListColumn8;
        private TreeListColumn treeListColumn9;
        private TreeListColumn treeListColumn10;
        private TreeListColumn treeListColumn11;
        private TreeListColumn treeListColumn12;
        private TreeListColumn treeListColumn13;
        private TreeListColumn treeListColumn14;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private RepositoryItemProgressBar repositoryItemProgressBar1;
        private TreeListColumn treeListColumn16;
        private SimpleButton f_XX;
        private SimpleButton F_Delete;
        private SimpleButton f_VV;
        private SimpleButton f_Uwolnij;
        private SimpleButton f_V;
        private SimpleButton f_X;
        private TableLayoutPanel tableLayoutPanel7;
        private ZleceniaTreeList f_zlecenia2;
        private TreeListColumn treeListColumn17;
        private TreeListColumn treeListColumn18;
        private TreeListColumn treeListColumn19;
        private TreeListColumn treeListColumn20;
        private TreeListColumn treeListColumn21;
        private TreeListColumn treeListColumn22;
        private adFiltr adFiltr1;
        private adFiltr f_filtrTermin;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private TableLayoutPanel tableLayoutPanel8;
        private adFiltr f_filtrZK;
        private adFiltr f_filtrZP;
        private ZleceniaTreeList f_zlecenia3;
        private TreeListColumn treeListColumn23;
        private TreeListColumn treeListColumn24;
        private TreeListColumn treeListColumn25;
        private TreeListColumn treeListColumn26;
        private TreeListColumn treeListColumn27;
        private TreeListColumn treeListColumn28;
        private SimpleButton f_edytuj;
        private RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private RepositoryItemMemoEdit repositoryItemMemoEdit3;
        private SimpleButton f_odswiezLewa;
        private ImageList imageList1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private TreeListColumn treeListColumn29;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private System.Windows.Forms.Timer timer_1s;
        private ImageList imageList2;
        private DevExpress.Utils.ToolTipController toolTipController2;
        private SimpleButton f_zaleznosciPozycji;
        private SimpleButton f_zaleznosciPrzydzialu;
        private TableLayoutPanel f_tabMinimalizacji;
        private PictureBox f_minimalizuj;
        private PictureBox f_odminimalizuj;
        private ImageList imageList3;
        private SimpleButton f_zamowSurowce;
        private adFiltr f_sortHarm;
        private TreeListColumn treeListColumn30;
        private SimpleButton f_rozbieznosciTerminow;
        private SimpleButton f_posortujWgTerminu;
        public SimpleButton f_anulujPozycję;
        private TableLayoutPanel tableLayoutPanel9;
        private adFiltr f_filtrBrygady;
        private adFiltr f_filtrDoTerminu;
        private ZleceniaTreeList f_zlecenia;
        private TreeListColumn treeListColumn1;
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private TreeListColumn treeListColumn2;
        private TreeListColumn treeListColumn3;
        private TreeListColumn treeListColumn4;
        private TreeListColumn treeListColumn5;
        private TreeListColumn treeListColumn15;
        private SimpleButton f_posortujWybraneTowarem;
        private TreeListColumn treeListColumn31;
        private System.Windows.Forms.Timer timer1;
        private adCheckEdit f_filtrUkryj;
        private adFiltr f_filtrKH;
        #endregion

        /// <summary>
        /// Only builds the designer-generated controls. No filters, settings or data are loaded
        /// until Przygotuj runs.
        /// </summary>
        public Z_Harmonogram30()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Entry point the host calls with the user's role and module map; it passes both straight
        /// on unchanged.
        /// </summary>
        public void Przygotuj(Rola rola, Dictionary<RodzajModulu, bool> moduly)
        {
            Harmonogram_Przygotuj(rola, moduly);
        }

        public void Harmonogram_PrzygotujInitialize(Rola _rola, Dictionary<RodzajModulu, bool> moduly)
        {
            // The ?[0] gives the generator null when the user has no workstation array, but an
            // empty array still throws IndexOutOfRangeException.
            generatorBloczkow = new GeneratorBloczkow(Ustawienia.Handler.WybranyUzytkownikStanowisko?[0]);
            // Restarts the refresh countdown at its 30 maximum.
            czas_do_odswiezenia = czas_do_odswiezenia_max;
            skalaPrzydzialow = Ustawienia.Handler.ParametryOgolne.SkalaPrzydzialow;
            f_przydzialy.SkalaPrzydzialow = skalaPrzydzialow;
            // Fills the goods-group filter and selects the group saved for the current user.
            KontrolkiADVv2.ZaladujFiltrGrupTowarow(f_filtrGrupa, Ustawienia.Handler.ParametryIndywidualne.HarmonogramPozycjeGrupa(Ustawienia.Handler.WybranyUżytkownik));
            #region filtry
            #region status przydzielania + termin
            // Each adFiltr follows the same pattern: NapisDefault and WartoscDefault describe the
            // "any" entry, DodajOpcje adds the choices, and UstawWartoscEquals restores the user's
            // saved value.
            f_filtrStatus.NapisDefault = "(dowolnym)";
            f_filtrStatus.WartoscDefault = StatusPrzydzielania.NONE;
            f_filtrStatus.DodajOpcje(new FiltrOpcja("Nic nie przydzielono", StatusPrzydzielania.NiePrzydzielonoNic));
            f_filtrStatus.DodajOpcje(new FiltrOpcja("Do przydzielenia", StatusPrzydzielania.PozostaloDoPrzydzielenia));
            f_filtrStatus.DodajOpcje(new FiltrOpcja("Do przydzielenia i dopuszczone", StatusPrzydzielania.PozostaloDoPrzydzieleniaTylkoDopuszczone));
            f_filtrStatus.DodajOpcje(new FiltrOpcja("Przydzielono całość", StatusPrzydzielania.PrzydzielonoWszystko));
            f_filtrStatus.UstawWartoscEquals(Ustawienia.Handler.ParametryIndywidualne.HarmonogramPozycjeStatusPrzydzielania(Ustawienia.Handler.WybranyUżytkownik), true);
            f_filtrDoTerminu.NapisDefault = "(dowolny)";
            f_filtrDoTerminu.WartoscDefault = NaTermin.NONE;
            f_filtrDoTerminu.DodajOpcje(new FiltrOpcja("Do dzisiaj", NaTermin.Dzisiaj));
            f_filtrDoTerminu.DodajOpcje(new FiltrOpcja("Do jutra", NaTermin.NaJutro));
            f_filtrDoTerminu.DodajOpcje(new FiltrOpcja("Za 2 dni", NaTermin.Za2Dni));
            f_filtrDoTerminu.DodajOpcje(new FiltrOpcja("Za 3 dni", NaTermin.Za3Dni));
            f_filtrDoTerminu.DodajOpcje(new FiltrOpcja("Za 4 dni", NaTermin.Za4Dni));
            f_filtrDoTerminu.DodajOpcje(new FiltrOpcja("Za 5 dni", NaTermin.Za5Dni));
            f_filtrDoTerminu.DodajOpcje(new FiltrOpcja("Za 6 dni", NaTermin.Za6Dni));
            f_filtrDoTerminu.DodajOpcje(new FiltrOpcja("Za tydzień", NaTermin.ZaTydzien));
            f_filtrDoTerminu.DodajOpcje(new FiltrOpcja("Do daty", NaTermin.DoDaty));
            // Tag holds midnight seven days after the server's current date, using server time
            // rather than the local clock. For example, a server time of Tuesday 14:30 gives the
            // next Tuesday at 00:00.
            f_filtrDoTerminu.Tag = Program.BazaProdukcji.CzasSerwera().Date.AddDays(7);
            f_filtrDoTerminu.UstawWartoscEquals(Ustawienia.Handler.ParametryIndywidualne.HarmonogramPozycjeNaTermin(Ustawienia.Handler.WybranyUżytkownik), true);
            #endregion
            #region status terminu
            // The saved value is applied while the checkbox is disabled. It is then enabled again,
            // so it ends up enabled whatever its designer state was.
            f_filtrUkryj.Enabled = false;
            f_filtrUkryj.Checked = Ustawienia.Handler.ParametryIndywidualne.HarmonogramUkryjZakonczone(Ustawienia.Handler.WybranyUżytkownik);
            f_filtrUkryj.Enabled = true;

            f_filtrTermin.NapisDefault = "(dowolny)";
            f_filtrTermin.WartoscDefault = StatusTerminu.NONE;
            f_filtrTermin.DodajOpcje(new FiltrOpcja("W terminie", StatusTerminu.WTerminie));
            f_filtrTermin.DodajOpcje(new FiltrOpcja("Jutrzejszy termin", StatusTerminu.BliskiePrzeterminowania));
            f_filtrTermin.DodajOpcje(new FiltrOpcja("Przeterminowane", StatusTerminu.Przeterminowane));
            f_filtrTermin.UstawWartoscEquals(Ustawienia.Handler.ParametryIndywidualne.HarmonogramStatusTerminu(Ustawienia.Handler.WybranyUżytkownik), true);
            #endregion
            #region sortowanie
            // Collapses the first column of f_tabMinimalizacji to a fixed width of zero.
            f_tabMinimalizacji.ColumnStyles[0].SizeType = SizeType.Absolute;
            f_tabMinimalizacji.ColumnStyles[0].Width = 0f;
            // The default entry is sorting by name, labelled "Imię nazwisko", and stations are the
            // only other option.
            f_sortHarm.WartoscDefault = SortowanieHarmonogramu.NazwiskoImie;
            f_sortHarm.NapisDefault = "Imię nazwisko";
            f_sortHarm.DodajOpcje(new FiltrOpcja("Stanowiska", SortowanieHarmonogramu.NazwaStanowiska));
            f_sortHarm.UstawWartoscEquals(Ustawienia.Handler.ParametryIndywidualne.SortowanieHarmonogramu(Ustawienia.Handler.WybranyUżytkownik), true);
            #endregion
            #region brygady/hale/stanowiska
            // Loads every workstation using the production, warehouse and HR databases.
            Stanowisko.Wczytaj_Wszystkie(out Stanowisko[] stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            // Only active workstations with the worker role remain, before any user-specific
            // narrowing.
            stanowiska = stanowiska.Where(s => s.Rola == Rola.Pracownik && s.Aktywne).ToArray();
            // A worker with the warehouse module sees only workstations in their own hall, unless
            // the warehouse parameters lift that limit. In that case the else branch keeps the
            // list as it is.
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Pracownik && Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Magazynier))
            {
                if (!Ustawienia.Handler.ParametryZaopatrzenie.ZniesOgraniczeniaHal)
                    stanowiska = stanowiska.Where(s => s.Hala_Id == Ustawienia.Handler.WybranyUżytkownik.Hala_Id).ToArray();
                else
                    stanowiska = stanowiska.ToArray();
            }
            // Any worker, including one already narrowed by hall above, is narrowed again. Unless
            // access is per station, they keep the workstations that share the parent of their
            // first assigned workstation. With per-station access, they keep those that
            // WybranyUzytkownikStanowiska accepts by Id.
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Pracownik)
            {
                if (Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) != DostepDoHarmonogramow.PoStanowiskach)
                    stanowiska = stanowiska.Where(s => s.Ojciec_Id == Ustawienia.Handler.WybranyUzytkownikStanowisko[0].Ojciec_Id).ToArray();
                else
                    stanowiska = stanowiska.Where(s => Ustawienia.Handler.WybranyUzytkownikStanowiska(s.Id)).ToArray();
            }
            // With zero or one workstation left there is nothing to choose, so the brigade filter
            // is hidden.
            f_filtrBrygady.Visible = stanowiska.Count() > 1;
            f_filtrBrygady.NapisDefault = "(wszystkie)";
            f_filtrBrygady.WartoscDefault = null;
            // The saved value encodes two kinds of choice: a positive number is a workstation Id,
            // and a negated number is a hall Id. For example, a saved 12 selects workstation 12,
            // while a saved -3 selects hall 3.
            int brygadaFiltra = Ustawienia.Handler.ParametryIndywidualne.BrygadaHarmonogramu(Ustawienia.Handler.WybranyUżytkownik);
            // Workstation options appear in alphabetical order of their display text. The saved
            // one is selected as soon as its option is added.
            foreach (Stanowisko s in stanowiska.OrderBy(s => s.ToString()))
            {
                f_filtrBrygady.DodajOpcje(new FiltrOpcja(s.ToString(), s));
                if (s.Id == brygadaFiltra)
                    f_filtrBrygady.UstawWartosc(s);
            }
            // Halls come only from the workstations left after role filtering, one option per hall
            // Id in order of first appearance. A hall with no visible workstation gets no option,
            // and a workstation without a hall adds none.
            var hale = stanowiska.Select(x => x.Hala).Where(x => x != null).DistinctBy(x => x.Id);
            foreach (Hala h in hale)
            {
                // Hall options are added after all workstation options, with the "Cała hala: "
                // prefix, and they are not sorted.
                f_filtrBrygady.DodajOpcje(new FiltrOpcja("Cała hala: " + h.ToString(), h));
                // The saved value is negated to compare with the hall Id. A saved -3 matches the
                // hall whose Id is 3.
                if (h.Id == -brygadaFiltra)
                    f_filtrBrygady.UstawWartosc(h);
            }
            #endregion
            #region Numery ewidencyjne
            // The ZP and ZK number filters, and the KH filter below, only get their "any" entry
            // here. No options are added to them in this method, and both default to null.
            f_filtrZP.NapisDefault = "(dowolne)";
            f_filtrZP.WartoscDefault = null;
            f_filtrZK.NapisDefault = "(dowolne)";
            f_filtrZK.WartoscDefault = null;
            #endregion
            #region KH
            // KH gets the "(dowolny)" label and a null default, so without a choice it applies no
            // restriction.
            f_filtrKH.NapisDefault = "(dowolny)";
            f_filtrKH.WartoscDefault = null;
            #endregion
            #endregion
        }
    }
}
