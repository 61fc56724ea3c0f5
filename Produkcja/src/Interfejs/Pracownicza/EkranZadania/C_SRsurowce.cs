/*
 * Shows, on a touch screen, the components needed for one production assignment at a workstation,
 * using a DevExpress grid and four scroll tiles. PokazSurowce picks one of two eight-column
 * layouts from the assignment and its norm. It fills a DataTable with per-set and total quantities
 * and, for the last two columns, either pallet scan and reservation sums taken from rejects or
 * issued and prepared sums taken from stock movements. It then binds the table and formats columns
 * by index. The workstation it stores is read by RowCellStyle, which colours bulk and pallet rows
 * and caches the bulk result per product. Every tile or grid touch raises Dotknieto.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using adBazaProdukcja;
using adBazaProdukcja.Encje;
using tordeTo.Encje;
using adKontrolki;


namespace Produkcja.Interfejs.Pracownicza.EkranZadania
{
    /// <summary>
    /// Touch panel listing the components of an assigned task, with four tiles that scroll the
    /// grid. Every touch raises Dotknieto.
    /// </summary>
    public class C_SRsurowce : UserControl
    {
        /// <summary>
        /// Last workstation passed to PokazSurowce. RowCellStyle colours nothing while it is null,
        /// and the next PokazSurowce call compares its Id with the new one to decide whether the
        /// bulk cache must be cleared.
        /// </summary>
        private Stanowisko stanowisko;
        /// <summary>
        /// Built from the three Program databases on the first PokazSurowce call. It is then passed
        /// to every norm lookup and to BazaSubiektExt.Skladniki, so those calls share one instance
        /// for the life of the control.
        /// </summary>
        private _Buffor buffor = null;

        /// <summary>
        /// Backing field for Przewijaki. The constructor writes it directly, so the designer layout
        /// with visible tiles stays untouched.
        /// </summary>
        private bool przewijaki;
        /// <summary>
        /// Writing the property always reapplies both the tile visibility and the row height, even
        /// when the value does not change.
        /// </summary>
        public bool Przewijaki
        {
            get { return przewijaki; }
            // Hiding the tiles also collapses the second layout row to zero. Showing them restores
            // 40, the designer's row height and tile ItemSize.
            set
            {
                przewijaki = value;
                if (!value)
                {
                    adTileControl1.Visible = false;
                    // RowStyles[1] is the Absolute-sized row that holds adTileControl1. With
                    // height 0, the grid's 100 percent row takes all of the space.
                    tableLayoutPanel1.RowStyles[1].Height = 0;
                }
                else
                {
                    adTileControl1.Visible = true;
                    tableLayoutPanel1.RowStyles[1].Height = 40;
                }
            }
        }

        /// <summary>
        /// Caches, per product id, whether the product is a bulk item that matches the current
        /// workstation. Filled lazily by RowCellStyle.
        /// </summary>
        private Dictionary<int, bool> twMasowy = new Dictionary<int, bool>();

        /// <summary>
        /// Raised on every touch of the grid or a scroll tile, after any scrolling.
        /// </summary>
        public event EventHandler Dotknieto;

        /// <summary>
        /// InitializeComponent has to run first, because it creates f_surowce_view, which the next
        /// lines use.
        /// </summary>
        public C_SRsurowce()
        {
            InitializeComponent();
            // Assigning the field rather than the property skips the setter, so the row height and
            // tile visibility set in InitializeComponent are left as they are.
            this.przewijaki = true;
            // The vertical scrollbar stays visible so the list can also be dragged by touch.
            f_surowce_view.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
        }

        /// <summary>
        /// Rebuilds the component list for an assignment at a workstation. A null assignment shows
        /// an empty list. Any failure while building is swallowed and leaves the grid as it was.
        /// </summary>
        public void PokazSurowce(Stanowisko _stanowisko, Przydział _przydzial)
        {
            // The buffer is created once on first use and reused for later calls.
            if (buffor == null)
                buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

            // The norm is looked up by id through the buffer. It stays null when there is no
            // assignment.
            NormaProdukcji norma = (_przydzial == null) ? null : buffor.GetNormaProdukcji(_przydzial.NormaProdukcji_Id);

            // twMasowy results depend on the workstation, so they are dropped only when switching
            // between two different workstations. Passing a null workstation keeps the cached
            // entries.
            if (stanowisko != null &&
                _stanowisko != null &&
                stanowisko.Id != _stanowisko.Id)
            {
                // The clear happens before stanowisko is overwritten, because the comparison needs
                // the old workstation's Id.
                twMasowy.Clear();
            }

            // This has to be stored before the DataSource is assigned further down, because
            // rebinding repaints the grid and RowCellStyle reads this field for each cell.
            stanowisko = _stanowisko;
            // The plan-and-scan layout (Zeskanowano, Zarezerwowano) is used when there is no
            // assignment, when the norm's preparation kind is z_gory, or, with no norm, when the
            // assignment's manual kind is z_gory. Every other case gets the issued-and-prepared
            // layout in the else branch. A null assignment always lands here and yields an empty
            // table with these columns.
            if (_przydzial == null || (norma == null && _przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.NieWymaga) || (norma != null && norma.RodzajPrzygotowania == RodzajPrzygotowania.NieWymaga))
            {
                // The first layout is chosen by RodzajPrzygotowania.NieWymaga on the norm, or on
                // the assignment's manual kind when there is no norm. The empty catch below means
                // that a failure during building, before the DataSource assignment, leaves the
                // previous rows and caption on screen.
                try
                {
                    // The whole table is built in memory and only bound once it is complete, so
                    // the grid never shows a half-filled list.
                    DataTable pozycje_surowce = new DataTable();
                    // Column indexes are fixed by this order: 0 product object, 1 Symbol, 2 Nazwa,
                    // 3 per set, 4 total, 5 unit, 6 Zeskanowano, 7 Zarezerwowano.
                    pozycje_surowce.Columns.Add("Id", typeof(ITowarERP));
                    pozycje_surowce.Columns.Add("Symbol", typeof(string));
                    pozycje_surowce.Columns.Add("Nazwa", typeof(string));
                    pozycje_surowce.Columns.Add("W komplecie", typeof(decimal));
                    pozycje_surowce.Columns.Add("W sumie", typeof(decimal));
                    pozycje_surowce.Columns.Add("Jm", typeof(string));
                    pozycje_surowce.Columns.Add("Zeskanowano", typeof(decimal));
                    pozycje_surowce.Columns.Add("Zarezerwowano", typeof(decimal));

                    // With a null assignment the table stays empty. The column setup below still
                    // runs on it, and the caption is set to Niebieski.
                    if (_przydzial != null)
                    {
                        // nt receives a second output from PobierzTowar. This method does not read
                        // it.
                        ITowarERP towar = null; string nt;
                        // With IdTw_Sub equal to -100 and a norm on the assignment, the product
                        // comes from the norm. Otherwise it is looked up in the warehouse. If
                        // neither yields a product, no rows are added but the grid is still
                        // rebound and formatted.
                        if (_przydzial.PozycjaZlecenia.IdTw_Sub == -100 && _przydzial.NormaProdukcji != null)
                            towar = _przydzial.NormaProdukcji.TowarGT;
                        // Because of the short-circuit, PobierzTowar is only called when the norm
                        // supplied no product. Its out parameter then overwrites towar, and its
                        // bool result decides whether any rows are built.
                        if (towar != null || Program.BazaMagazyn.Towary.PobierzTowar(out towar, out nt, _przydzial.PozycjaZlecenia.IdTw_Sub))
                        {
                            // The Zeskanowano and Zarezerwowano values are filled only for these
                            // two correction modes. Other modes pass null. The column setup
                            // further down tests the same condition to decide whether those
                            // columns are shown.
                            if (norma != null && (norma.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletami || norma.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv))
                            {
                                // Each returned ISkladnikERP pairs one component
                                // (SkladnikKompletu) with its set (Komplet) and an amount Ilosc.
                                // The three together drive every quantity column below.
                                var skladniki = BazaSubiektExt.Skladniki(towar, norma, buffor);
                                // One row is added per component, in the order Skladniki returns
                                // them.
                                for (int x = 0; x < skladniki.Length; x++)
                                {
                                    // In this mode a component falls into one of three cases: it
                                    // has the pallet feature, it is a Towar with delivery codes
                                    // enabled, or neither.
                                    ISkladnikERP kom = skladniki[x];

                                    // Components with the pallet feature get scanned and reserved
                                    // sums from the assignment's rejects. Other components in this
                                    // mode get null there.
                                    if (kom.SkladnikKompletu.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId))
                                    {
                                        // Filled by the loader below with the current norms of
                                        // this single component.
                                        NormaProdukcji[] wszystkieRodziny;
                                        // The id array holds only this component's id, so the
                                        // norms found relate to it alone.
                                        NormaProdukcji.Wczytaj_WgIdsTwAktualna(out wszystkieRodziny, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, new int[] { kom.SkladnikKompletu_Id }, true);
                                        // Only norms that belong to a product family are kept.
                                        // With none left, the sums use this component's own id.
                                        NormaProdukcji[] rodziny = wszystkieRodziny.Where(n => n.RodzinaWyrobu != null).ToArray();

                                        // On an array, Count() equals Length. Zero means none of
                                        // the component's current norms has a RodzinaWyrobu.
                                        if (rodziny.Count() == 0)
                                        {
                                            // Per set is Ilosc / set PrzelicznikJm * component
                                            // PrzelicznikJm. Total also multiplies by the
                                            // assignment quantity. For example, 6 / 2 * 1 = 3 per
                                            // set, and for 10 sets 30 in total. The unit shown is
                                            // Jm when the component factor is 1, otherwise
                                            // JmPrzelicznika.
                                            pozycje_surowce.Rows.Add(
                                                kom.SkladnikKompletu,
                                                kom.SkladnikKompletu.Symbol, kom.SkladnikKompletu.Nazwa,
                                                kom.Ilosc / kom.Komplet.PrzelicznikJm * kom.SkladnikKompletu.PrzelicznikJm,
                                                kom.Ilosc / kom.Komplet.PrzelicznikJm * _przydzial.Ilosc * kom.SkladnikKompletu.PrzelicznikJm,
                                                (kom.SkladnikKompletu.PrzelicznikJm == 1) ? kom.SkladnikKompletu.Jm : kom.SkladnikKompletu.JmPrzelicznika,
                                                _przydzial.OdrzutyProdukcji.Where(o => (o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyZaplanowany || o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyPoMontazu) && o.Id_tw == kom.SkladnikKompletu_Id && ((o.Paleta != null && o.Paleta.Status == StatusPalety.Usunieta) == false || o.Paleta.PozycjaDokumentu != null)).Sum(o => o.Ilosc),
                                                _przydzial.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RezerwacjaPalety && o.Id_tw == kom.SkladnikKompletu_Id && ((o.Paleta != null && o.Paleta.Status == StatusPalety.Usunieta) == false || o.Paleta.PozycjaDokumentu != null)).Sum(o => o.Ilosc)
                                                );
                                        }
                                        else
                                        {
                                            // When the pallet component has norms with a product
                                            // family, the name lists the family names. The scanned
                                            // and reserved sums then count rejects of every
                                            // product whose current norm belongs to those
                                            // families, not only this component.
                                            int[] rodzinyIn = rodziny.Select(n => n.RodzinaWyrobu_Id).ToArray();

                                            // Passed by ref as null and filled by the loader with
                                            // the current norms of every product whose family is
                                            // in rodzinyIn.
                                            NormaProdukcji[] nn2 = null;
                                            // The Id_Tw values of these norms become the set of
                                            // product ids whose rejects are summed in columns 6
                                            // and 7 below.
                                            NormaProdukcji.Wczytaj_WgAktualnaRodziny(ref nn2, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, true, rodzinyIn, null);


                                            // For example, a component named Panel with norms in
                                            // families A and B is shown as "Panel (A, B)". Each
                                            // reject is counted unless its pallet exists, has
                                            // status Usunieta and has no PozycjaDokumentu; a
                                            // reject with no pallet is always counted.
                                            pozycje_surowce.Rows.Add(
                                                kom.SkladnikKompletu,
                                                kom.SkladnikKompletu.Symbol,
                                                kom.SkladnikKompletu.Nazwa + " (" + String.Join(", ", rodziny.Select(n => n.RodzinaWyrobu.Nazwa)) + ")",
                                                kom.Ilosc / kom.Komplet.PrzelicznikJm * kom.SkladnikKompletu.PrzelicznikJm,
                                                kom.Ilosc / kom.Komplet.PrzelicznikJm * _przydzial.Ilosc * kom.SkladnikKompletu.PrzelicznikJm,
                                                (kom.SkladnikKompletu.PrzelicznikJm == 1) ? kom.SkladnikKompletu.Jm : kom.SkladnikKompletu.JmPrzelicznika,
                                                _przydzial.OdrzutyProdukcji.Where(o => (o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyZaplanowany || o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyPoMontazu) && nn2.Select(n => n.Id_Tw).Contains(o.Id_tw) && ((o.Paleta != null && o.Paleta.Status == StatusPalety.Usunieta) == false || o.Paleta.PozycjaDokumentu != null)).Sum(o => o.Ilosc),
                                                _przydzial.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RezerwacjaPalety && nn2.Select(n => n.Id_Tw).Contains(o.Id_tw) && ((o.Paleta != null && o.Paleta.Status == StatusPalety.Usunieta) == false || o.Paleta.PozycjaDokumentu != null)).Sum(o => o.Ilosc)
                                                );
                                        }
                                    }
                                    else
                                    {
                                        // Delivery-code components get the assignment's delivery
                                        // code appended in brackets when that setting is on. An
                                        // empty code adds nothing.
                                        if (kom.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar && Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
                                        {
                                            // For example, a name Panel with delivery code K1
                                            // becomes "Panel [K1]". Only seven values are given
                                            // for eight columns, so Zarezerwowano is left empty,
                                            // and Zeskanowano gets the explicit null.
                                            pozycje_surowce.Rows.Add(
                                            kom.SkladnikKompletu,
                                            kom.SkladnikKompletu.Symbol,
                                            kom.SkladnikKompletu.Nazwa + ((_przydzial.PozycjaZlecenia.KodDostawy == "") ? "" : (" [" + _przydzial.PozycjaZlecenia.KodDostawy + "]")),
                                            kom.Ilosc / kom.Komplet.PrzelicznikJm * kom.SkladnikKompletu.PrzelicznikJm,
                                            kom.Ilosc / kom.Komplet.PrzelicznikJm * _przydzial.Ilosc * kom.SkladnikKompletu.PrzelicznikJm,
                                            (kom.SkladnikKompletu.PrzelicznikJm == 1) ? kom.SkladnikKompletu.Jm : kom.SkladnikKompletu.JmPrzelicznika,
                                            null);
                                        }
                                        else
                                        {
                                            // Rows for components with neither the pallet feature
                                            // nor the delivery-code case. Both scan columns stay
                                            // empty, although this correction mode shows column 6
                                            // in the grid.
                                            pozycje_surowce.Rows.Add(
                                            kom.SkladnikKompletu,
                                            kom.SkladnikKompletu.Symbol, kom.SkladnikKompletu.Nazwa,
                                            kom.Ilosc / kom.Komplet.PrzelicznikJm * kom.SkladnikKompletu.PrzelicznikJm,
                                            kom.Ilosc / kom.Komplet.PrzelicznikJm * _przydzial.Ilosc * kom.SkladnikKompletu.PrzelicznikJm,
                                            (kom.SkladnikKompletu.PrzelicznikJm == 1) ? kom.SkladnikKompletu.Jm : kom.SkladnikKompletu.JmPrzelicznika,
                                            null);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Outside the two correction modes only plan quantities are shown.
                                // The last two columns stay null.
                                ISkladnikERP[] skladniki = BazaSubiektExt.Skladniki(towar, norma, buffor);
                                // Same per-component quantity and unit rules as the loop above,
                                // without any pallet handling.
                                foreach (ISkladnikERP kom in skladniki)
                                {
                                    // Delivery codes are appended only to components of kind
                                    // Towar, and only while the KodyDostaw setting is on.
                                    if (kom.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar && Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
                                    {
                                        pozycje_surowce.Rows.Add(
                                        kom.SkladnikKompletu,
                                        kom.SkladnikKompletu.Symbol,
                                        kom.SkladnikKompletu.Nazwa + ((_przydzial.PozycjaZlecenia.KodDostawy == "") ? "" : (" [" + _przydzial.PozycjaZlecenia.KodDostawy + "]")),
                                        kom.Ilosc / kom.Komplet.PrzelicznikJm * kom.SkladnikKompletu.PrzelicznikJm,
                                        kom.Ilosc / kom.Komplet.PrzelicznikJm * _przydzial.Ilosc * kom.SkladnikKompletu.PrzelicznikJm,
                                        (kom.SkladnikKompletu.PrzelicznikJm == 1) ? kom.SkladnikKompletu.Jm : kom.SkladnikKompletu.JmPrzelicznika,
                                        null);
                                    }
                                    else
                                    {
                                        pozycje_surowce.Rows.Add(
                                        kom.SkladnikKompletu,
                                        kom.SkladnikKompletu.Symbol, kom.SkladnikKompletu.Nazwa,
                                        kom.Ilosc / kom.Komplet.PrzelicznikJm * kom.SkladnikKompletu.PrzelicznikJm,
                                        kom.Ilosc / kom.Komplet.PrzelicznikJm * _przydzial.Ilosc * kom.SkladnikKompletu.PrzelicznikJm,
                                        (kom.SkladnikKompletu.PrzelicznikJm == 1) ? kom.SkladnikKompletu.Jm : kom.SkladnikKompletu.JmPrzelicznika,
                                        null);
                                    }

                                }
                            }
                        }
                    }

                    // Columns are cleared and the source reset before rebinding so the grid
                    // rebuilds its columns from the new table. The two layouts use different
                    // column names. Columns are addressed by index from here on, so the order of
                    // Columns.Add above must not change.
                    f_surowce.BeginUpdate();
                    f_surowce_view.Columns.Clear();
                    f_surowce.DataSource = null;
                    f_surowce.DataSource = pozycje_surowce;

                    // New memo editors are created on each call because Columns.Clear above drops
                    // the columns they were attached to.
                    DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit ri1, ri2;
                    ri1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                    ri2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                    // Memo editors let Symbol and Name wrap onto several lines, together with
                    // RowAutoHeight.
                    f_surowce.RepositoryItems.Add(ri1);
                    f_surowce.RepositoryItems.Add(ri2);

                    // Index 1 is Symbol and index 2 is Nazwa, which are the only text columns that
                    // wrap.
                    f_surowce_view.Columns[1].ColumnEdit = ri1;
                    f_surowce_view.Columns[2].ColumnEdit = ri2;
                    f_surowce_view.OptionsView.RowAutoHeight = true;

                    // Column 0 holds the ITowarERP object. It is hidden but read back by
                    // RowCellStyle through ItemArray[0].
                    f_surowce_view.Columns[0].Visible = false;
                    f_surowce_view.Columns[3].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                    // Only a precision setting of exactly 4 shows four decimals per set. Every
                    // other value, and the total column, uses three.
                    if (Ustawienia.Handler.ParametryTechnolog.PrecyzjaSkladnikow == 4)
                        f_surowce_view.Columns[3].DisplayFormat.FormatString = "{0:# ##0.0000}";
                    else
                        f_surowce_view.Columns[3].DisplayFormat.FormatString = "{0:# ##0.000}";
                    f_surowce_view.Columns[4].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                    f_surowce_view.Columns[4].DisplayFormat.FormatString = "{0:# ##0.000}";
                    // Widths are in pixels. The unit column is kept narrow because it holds a
                    // short unit name.
                    f_surowce_view.Columns[3].Width = 60;
                    f_surowce_view.Columns[4].Width = 60;
                    f_surowce_view.Columns[5].Width = 30;

                    // Must match the correction-mode test used when filling rows, so columns 6 and
                    // 7 appear only when they carry values.
                    if (_przydzial != null && norma != null && (norma.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletami || norma.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv))
                    {
                        // This branch is reached only in the two pallet correction modes, where
                        // column 6 holds the scanned sums.
                        f_surowce_view.Columns[6].Width = 60;
                        f_surowce_view.Columns[6].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                        f_surowce_view.Columns[6].DisplayFormat.FormatString = "{0:# ##0.000}";

                        // Without pallet reservation the Zarezerwowano column is hidden, even
                        // though its values are filled.
                        if (Ustawienia.Handler.ParametryTechnolog.RezerwacjaPalet)
                        {
                            f_surowce_view.Columns[7].Width = 60;
                            f_surowce_view.Columns[7].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                            f_surowce_view.Columns[7].DisplayFormat.FormatString = "{0:# ##0.000}";
                        }
                        else
                        {
                            // Column 7 keeps its values in the table, so setting RezerwacjaPalet
                            // again shows them on the next rebuild.
                            f_surowce_view.Columns[7].Visible = false;
                        }
                    }
                    else
                    {
                        // This covers a null assignment, a null norm and every other correction
                        // mode.
                        f_surowce_view.Columns[6].Visible = false;
                        f_surowce_view.Columns[7].Visible = false;
                    }

                    f_surowce_view.Columns[1].AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    f_surowce_view.Columns[2].AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    f_surowce_view.OptionsView.RowAutoHeight = true;

                    // Closes the BeginUpdate above, so all column changes are shown in a single
                    // repaint.
                    f_surowce.EndUpdate();

                    // In this layout the caption is always Niebieski, whatever the row contents.
                    f_surowce_grupa.CaptionKolor = ZestawKolorow.Niebieski;
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    // Second layout: column 6 is the net quantity already issued and column 7 the
                    // quantity prepared but not yet accepted.
                    DataTable pozycje_surowce = new DataTable();
                    // Column 0 is named Skladnik here and Id in the other layout. Later code
                    // addresses it only by index, so the name does not matter there.
                    pozycje_surowce.Columns.Add("Skladnik", typeof(ITowarERP));
                    pozycje_surowce.Columns.Add("Symbol", typeof(string));
                    pozycje_surowce.Columns.Add("Nazwa", typeof(string));
                    pozycje_surowce.Columns.Add("W komplecie", typeof(decimal));
                    pozycje_surowce.Columns.Add("W sumie", typeof(decimal));
                    pozycje_surowce.Columns.Add("Jm", typeof(string));
                    pozycje_surowce.Columns.Add("Już wydano", typeof(decimal));
                    pozycje_surowce.Columns.Add("Przygotowano", typeof(decimal));

                    // This branch is only reached with an assignment, because a null one is sent
                    // to the first layout.
                    if (_przydzial != null)
                    {
                        string nt;
                        ITowarERP towar = null;
                        if (_przydzial.PozycjaZlecenia.IdTw_Sub == -100 && _przydzial.NormaProdukcji != null)
                            towar = _przydzial.NormaProdukcji.TowarGT;
                        if (towar != null || Program.BazaMagazyn.Towary.PobierzTowar(out towar, out nt, _przydzial.PozycjaZlecenia.IdTw_Sub))
                        {
                            // Unlike the first layout, correction modes are not checked here, and
                            // every component gets both movement columns.
                            ISkladnikERP[] skladniki = BazaSubiektExt.Skladniki(towar, norma, buffor);
                            for (int x = 0; x < skladniki.Length; x++)
                            {
                                ISkladnikERP kom = skladniki[x];
                                        // Column 6 normally holds the accepted WydanieNaProdukcję
                                        // and przesuniecieMiedzyMagazynami quantities minus the
                                        // accepted PrzyjęcieZProdukcji quantities, for example 10
                                        // + 5 - 3 = 12. Only for a bulk-feature component that
                                        // matches this workstation does it become the workstation
                                        // stock of that component with the assignment's delivery
                                        // code. Column 7 sums only TylkoZapisane issue and
                                        // transfer positions.
                                        if (kom.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar && Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
                                        {
                                            pozycje_surowce.Rows.Add(
                                                kom.SkladnikKompletu,
                                                kom.SkladnikKompletu.Symbol,
                                                kom.SkladnikKompletu.Nazwa + ((_przydzial.PozycjaZlecenia.KodDostawy == "") ? "" : (" [" + _przydzial.PozycjaZlecenia.KodDostawy + "]")),
                                                kom.Ilosc / kom.Komplet.PrzelicznikJm * kom.SkladnikKompletu.PrzelicznikJm,
                                                kom.Ilosc / kom.Komplet.PrzelicznikJm * _przydzial.Ilosc * kom.SkladnikKompletu.PrzelicznikJm,
                                                (kom.SkladnikKompletu.PrzelicznikJm == 1) ? kom.SkladnikKompletu.Jm : kom.SkladnikKompletu.JmPrzelicznika,
                                                    (!Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe || Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId == 0 ||
                                                    kom.SkladnikKompletu.Cechy.Count(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) <= 0 || !_stanowisko.CzyPasujeMUElementMasowy(kom.SkladnikKompletu_Id, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne)) ?
                                                    _przydzial.RuchyMagazynowe
                                                    .Where(
                                                    r => 
                                                    r.Status == StatusRuchuMagazynowego.Zaakceptowane &&
                                                        (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.przesuniecieMiedzyMagazynami))
                                                    .SelectMany(r => r.PozycjeRuchuMagazynowego)
                                                    .Where(p => p.Id_tw == kom.SkladnikKompletu_Id).Sum(p => p.Ilosc)
                                                    -
                                                    _przydzial.RuchyMagazynowe
                                                    .Where(
                                                    r =>
                                                    r.Status == StatusRuchuMagazynowego.Zaakceptowane &&
                                                        r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji)
                                                    .SelectMany(r => r.PozycjeRuchuMagazynowego)
                                                    .Where(p => p.Id_tw == kom.SkladnikKompletu_Id).Sum(p => p.Ilosc)
                                                    : _stanowisko.StanyMagazynowe.Where(s => s.Id_tw == kom.SkladnikKompletu_Id && s.KodDostawy == _przydzial.PozycjaZlecenia.KodDostawy).Sum(s => s.Ilosc),
                                                _przydzial.RuchyMagazynowe
                                                  .Where(r => r.Status == StatusRuchuMagazynowego.TylkoZapisane &&
                                                      (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.przesuniecieMiedzyMagazynami))
                                                  .SelectMany(r => r.PozycjeRuchuMagazynowego)
                                                  .Where(p => p.Id_tw == kom.SkladnikKompletu_Id).Sum(p => p.Ilosc)
                                                );
                                        }
                                        else
                                        {
                                            // Same rules as the delivery-code row, except that the
                                            // workstation stock for bulk items is summed over
                                            // every delivery code of the component.
                                            pozycje_surowce.Rows.Add(
                                    kom.SkladnikKompletu,
                                    kom.SkladnikKompletu.Symbol, kom.SkladnikKompletu.Nazwa,
                                    kom.Ilosc / kom.Komplet.PrzelicznikJm * kom.SkladnikKompletu.PrzelicznikJm,
                                    kom.Ilosc / kom.Komplet.PrzelicznikJm * _przydzial.Ilosc * kom.SkladnikKompletu.PrzelicznikJm,
                                    (kom.SkladnikKompletu.PrzelicznikJm == 1) ? kom.SkladnikKompletu.Jm : kom.SkladnikKompletu.JmPrzelicznika,
                                                            (!Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe || Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId == 0 ||
                                                            kom.SkladnikKompletu.Cechy.Count(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) <= 0 || !_stanowisko.CzyPasujeMUElementMasowy(kom.SkladnikKompletu_Id, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne)) ?
                                                            _przydzial.RuchyMagazynowe
                                                            .Where(
                                                            r =>
                                                            r.Status == StatusRuchuMagazynowego.Zaakceptowane &&
                                                                (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.przesuniecieMiedzyMagazynami))
                                                            .SelectMany(r => r.PozycjeRuchuMagazynowego)
                                                            .Where(p => p.Id_tw == kom.SkladnikKompletu_Id).Sum(p => p.Ilosc)
                                                            -
                                                            _przydzial.RuchyMagazynowe
                                                            .Where(
                                                            r =>
                                                            r.Status == StatusRuchuMagazynowego.Zaakceptowane &&
                                                                r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji)
                                                            .SelectMany(r => r.PozycjeRuchuMagazynowego)
                                                            .Where(p => p.Id_tw == kom.SkladnikKompletu_Id).Sum(p => p.Ilosc)
                                                            : _stanowisko.StanyMagazynowe.Where(s => s.Id_tw == kom.SkladnikKompletu_Id).Sum(s => s.Ilosc),
                                    _przydzial.RuchyMagazynowe
                                      .Where(r => r.Status == StatusRuchuMagazynowego.TylkoZapisane &&
                                          (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.przesuniecieMiedzyMagazynami))
                                      .SelectMany(r => r.PozycjeRuchuMagazynowego)
                                      .Where(p => p.Id_tw == kom.SkladnikKompletu_Id).Sum(p => p.Ilosc)
                                    );
                                        }
                            }
                        }
                    }

                    // The rebinding steps match those of the first layout: clear the columns,
                    // reset the source, then bind the new table.
                    f_surowce.BeginUpdate();
                    f_surowce_view.Columns.Clear();
                    f_surowce.DataSource = null;
                    f_surowce.DataSource = pozycje_surowce;

                    DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit ri1, ri2;
                    ri1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                    ri2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                    f_surowce.RepositoryItems.Add(ri1);
                    f_surowce.RepositoryItems.Add(ri2);

                    f_surowce_view.Columns[1].ColumnEdit = ri1;
                    f_surowce_view.Columns[2].ColumnEdit = ri2;
                    f_surowce_view.OptionsView.RowAutoHeight = true;

                    f_surowce_view.Columns[0].Visible = false;
                    f_surowce_view.Columns[3].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                    if (Ustawienia.Handler.ParametryTechnolog.PrecyzjaSkladnikow == 4)
                        f_surowce_view.Columns[3].DisplayFormat.FormatString = "{0:# ##0.0000}";
                    else
                        f_surowce_view.Columns[3].DisplayFormat.FormatString = "{0:# ##0.000}";
                    f_surowce_view.Columns[4].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                    f_surowce_view.Columns[4].DisplayFormat.FormatString = "{0:# ##0.000}";
                    // Unlike the first layout, columns 6 and 7 are always visible here and
                    // formatted with three decimals.
                    f_surowce_view.Columns[6].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                    f_surowce_view.Columns[6].DisplayFormat.FormatString = "{0:# ##0.000}";
                    f_surowce_view.Columns[7].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                    f_surowce_view.Columns[7].DisplayFormat.FormatString = "{0:# ##0.000}";
                    f_surowce_view.Columns[3].Width = 60;
                    f_surowce_view.Columns[4].Width = 60;
                    f_surowce_view.Columns[5].Width = 30;
                    f_surowce_view.Columns[6].Width = 60;
                    f_surowce_view.Columns[7].Width = 60;

                    f_surowce_view.Columns[1].AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    f_surowce_view.Columns[2].AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    f_surowce_view.OptionsView.RowAutoHeight = true;

                    // The caption colour is chosen after EndUpdate, from
                    // WydanoJuzWszystkieElementy: Pomaranczowy while that flag is false, Niebieski
                    // once it is true.
                    f_surowce.EndUpdate();
                    // A red-style caption marks an assignment with elements still to issue. The
                    // plan-and-scan layout always uses Color2.
                    if (!_przydzial.WydanoJuzWszystkieElementy)
                        f_surowce_grupa.CaptionKolor = ZestawKolorow.Pomaranczowy;
                    else
                        f_surowce_grupa.CaptionKolor = ZestawKolorow.Niebieski;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// In tablet mode the tiles act on ItemClick. Otherwise the matching ItemPress handler
        /// acts, so each touch scrolls once.
        /// </summary>
        private void VV_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // Reading the setting on each click means that a change to TrybTabletuSR takes effect
            // without rebuilding the control.
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
            {
                // Setting the top row to the row count scrolls to the end of the list.
                f_surowce_view.TopRowIndex = f_surowce_view.RowCount;
                // The tile event's own sender and arguments are passed on unchanged. The null
                // check skips raising when nothing is subscribed.
                if (Dotknieto != null)
                    Dotknieto(sender, e);
            }
        }

        /// <summary>
        /// The non-tablet twin of VV_ItemClick. Both are wired to VV, and the mode test makes
        /// exactly one of them act.
        /// </summary>
        private void VV_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // Press fires even for a disabled tile, so the handler checks Enabled first.
            if (!VV.Enabled) return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
            {
                // Same jump to the end as the tablet handler.
                f_surowce_view.TopRowIndex = f_surowce_view.RowCount;
                if (Dotknieto != null)
                    Dotknieto(sender, e);
            }
        }

        /// <summary>
        /// Tablet-mode handler for V.
        /// </summary>
        private void V_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
            {
                // Scrolls down two rows, capped at the last row. For example, top 5 with 6 rows
                // gives 7, capped to 5.
                int w = f_surowce_view.TopRowIndex + 2;
                // RowCount - 1 is the index of the last row, so the top row can move at most onto
                // it.
                if (w > f_surowce_view.RowCount - 1)
                    w = f_surowce_view.RowCount - 1;

                f_surowce_view.TopRowIndex = w;
                if (Dotknieto != null)
                    Dotknieto(sender, e);
            }
        }

        /// <summary>
        /// Non-tablet twin of V_ItemClick, guarded by the tile's Enabled state.
        /// </summary>
        private void V_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (!V.Enabled) return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
            {
                // Same two-row step and cap as in V_ItemClick.
                int w = f_surowce_view.TopRowIndex + 2;
                if (w > f_surowce_view.RowCount - 1)
                    w = f_surowce_view.RowCount - 1;

                f_surowce_view.TopRowIndex = w;
                if (Dotknieto != null)
                    Dotknieto(sender, e);
            }
        }

        /// <summary>
        /// Tablet-mode handler for X. For example, top 1 gives -1, which is raised to 0.
        /// </summary>
        private void X_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
            {
                // Scrolls up two rows, never above the first row.
                int w = f_surowce_view.TopRowIndex - 2;
                // The lower bound 0 is the first row, so near the top a step shorter than two rows
                // is taken.
                if (w < 0)
                    w = 0;
                f_surowce_view.TopRowIndex = w;
                if (Dotknieto != null)
                    Dotknieto(sender, e);
            }
        }

        /// <summary>
        /// Non-tablet twin of X_ItemClick.
        /// </summary>
        private void X_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (!X.Enabled) return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
            {
                int w = f_surowce_view.TopRowIndex - 2;
                if (w < 0)
                    w = 0;
                f_surowce_view.TopRowIndex = w;
                if (Dotknieto != null)
                    Dotknieto(sender, e);
            }
        }

        /// <summary>
        /// Tablet-mode handler for XX.
        /// </summary>
        private void XX_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
            {
                // Jumps back to the first row.
                f_surowce_view.TopRowIndex = 0;
                if (Dotknieto != null)
                    Dotknieto(sender, e);
            }
        }

        /// <summary>
        /// Non-tablet twin of XX_ItemClick.
        /// </summary>
        private void XX_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (!XX.Enabled) return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
            {
                f_surowce_view.TopRowIndex = 0;
                if (Dotknieto != null)
                    Dotknieto(sender, e);
            }
        }

        /// <summary>
        /// Touching the grid itself also reports a touch to the host.
        /// </summary>
        private void f_surowce_Click(object sender, EventArgs e)
        {
            // Raised with the grid control as sender, with no scrolling.
            if (Dotknieto != null)
                Dotknieto(sender, e);
        }

        /// <summary>
        /// Colours bulk items DeepSkyBlue and pallet items Khaki. The pallet check runs second, so
        /// Khaki wins when a product has both features. Nothing is coloured without a workstation.
        /// Any exception leaves the cell's default appearance.
        /// </summary>
        private void f_surowce_view_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // The empty catch covers, for example, a cast failure in the lines below.
            try
            {
                // The workstation is stored by PokazSurowce, so rows bound before the first call
                // with a workstation stay uncoloured.
                if (stanowisko != null)
                {
                    // Bulk colouring needs the ElementyMasowe setting to be on and a nonzero bulk
                    // feature id. Otherwise only the pallet check below runs.
                    if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe && Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId != 0)
                    {
                        // Because the grid is bound to a DataTable, GetRow returns a DataRowView,
                        // whose Row gives access to the hidden column 0.
                        DataRowView row = (DataRowView)f_surowce_view.GetRow(e.RowHandle);
                        ITowarERP towar = (ITowarERP)row.Row.ItemArray[0];

                        // The event fires for every cell, so the bulk result is cached per product
                        // id. The entry stays until the workstation changes.
                        if (!twMasowy.ContainsKey(towar.Id))
                        {
                            // A product counts as bulk only if it carries the bulk feature and the
                            // workstation accepts it through CzyPasujeMUElementMasowy. The result
                            // is stored either way, so each product is checked once per
                            // workstation.
                            if (towar.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) && stanowisko.CzyPasujeMUElementMasowy(towar.Id, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
                                twMasowy.Add(towar.Id, true);
                            else
                                twMasowy.Add(towar.Id, false);
                        }

                        // Rows whose cached value is false keep the default appearance, unless the
                        // pallet check below applies.
                        if (twMasowy[towar.Id])
                        {
                            e.Appearance.BackColor = Color.DeepSkyBlue;
                            e.Appearance.BackColor2 = Color.DeepSkyBlue;
                        }
                    }
                    // This test uses the global pallet production settings, not the norm's
                    // correction mode, so Khaki can appear in either layout.
                    if ((Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowa || Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowaAdv) && Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId != 0)
                    {
                        // The row is read again here because the bulk block above may have been
                        // skipped.
                        DataRowView row = (DataRowView)f_surowce_view.GetRow(e.RowHandle);
                        if (((ITowarERP)row.Row.ItemArray[0]).Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId))
                        {
                            e.Appearance.BackColor = Color.Khaki;
                            e.Appearance.BackColor2 = Color.Khaki;
                        }
                    }
                }
            }
            catch
            {

            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container when called with disposing true, then lets the base
        /// class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the caption group fills the control and holds a two-row table. The
        /// grid sits in the 100 percent row and the tile strip in the 40-pixel row. The read-only,
        /// non-customisable grid view gets the RowCellStyle handler. Each of the four tiles is
        /// wired to both its ItemClick and ItemPress handler.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement2 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement3 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement4 = new DevExpress.XtraEditors.TileItemElement();
            this.f_surowce_grupa = new adKontrolki.adGrupa();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.f_surowce = new DevExpress.XtraGrid.GridControl();
            this.f_surowce_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.adTileControl1 = new adKontrolki.adTileControl();
            this.tileGroup1 = new DevExpress.XtraEditors.TileGroup();
            this.VV = new DevExpress.XtraEditors.TileItem();
            this.V = new DevExpress.XtraEditors.TileItem();
            this.X = new DevExpress.XtraEditors.TileItem();
            this.XX = new DevExpress.XtraEditors.TileItem();
            ((System.ComponentModel.ISupportInitialize)(this.f_surowce_grupa)).BeginInit();
            this.f_surowce_grupa.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_surowce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_surowce_view)).BeginInit();
            this.SuspendLayout();
            // 
            // f_surowce_grupa
            // 
            this.f_surowce_grupa.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.f_surowce_grupa.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_surowce_grupa.Appearance.Options.UseBackColor = true;
            this.f_surowce_grupa.Appearance.Options.UseFont = true;
            this.f_surowce_grupa.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.f_surowce_grupa.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(0, 192, 0);
            this.f_surowce_grupa.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_surowce_grupa.AppearanceCaption.Options.UseBackColor = true;
            this.f_surowce_grupa.AppearanceCaption.Options.UseFont = true;
            this.f_surowce_grupa.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.f_surowce_grupa.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.f_surowce_grupa.Controls.Add(this.tableLayoutPanel1);
            this.f_surowce_grupa.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_surowce_grupa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_surowce_grupa.HasloWiki = "";
            this.f_surowce_grupa.Location = new System.Drawing.Point(0, 0);
            this.f_surowce_grupa.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_surowce_grupa.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_surowce_grupa.Name = "f_surowce_grupa";
            this.f_surowce_grupa.Size = new System.Drawing.Size(497, 580);
            this.f_surowce_grupa.TabIndex = 1;
            this.f_surowce_grupa.Text = "Surowce";
            this.f_surowce_grupa.Zwiniety = false;
            this.f_surowce_grupa.ZwinOdwrotneIkony = false;
            this.f_surowce_grupa.ZwinRozwin = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.f_surowce, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.adTileControl1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(493, 554);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // f_surowce
            // 
            this.f_surowce.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_surowce.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_surowce.Location = new System.Drawing.Point(1, 1);
            this.f_surowce.LookAndFeel.SkinName = "Office 2010 Silver";
            this.f_surowce.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_surowce.MainView = this.f_surowce_view;
            this.f_surowce.Margin = new System.Windows.Forms.Padding(1);
            this.f_surowce.Name = "f_surowce";
            this.f_surowce.Size = new System.Drawing.Size(491, 512);
            this.f_surowce.TabIndex = 0;
            this.f_surowce.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.f_surowce_view});
            this.f_surowce.Click += new System.EventHandler(this.f_surowce_Click);
            // 
            // f_surowce_view
            // 
            this.f_surowce_view.GridControl = this.f_surowce;
            this.f_surowce_view.Name = "f_surowce_view";
            this.f_surowce_view.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.f_surowce_view.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.f_surowce_view.OptionsBehavior.Editable = false;
            this.f_surowce_view.OptionsCustomization.AllowColumnMoving = false;
            this.f_surowce_view.OptionsCustomization.AllowFilter = false;
            this.f_surowce_view.OptionsCustomization.AllowGroup = false;
            this.f_surowce_view.OptionsCustomization.AllowQuickHideColumns = false;
            this.f_surowce_view.OptionsFind.AllowFindPanel = false;
            this.f_surowce_view.OptionsSelection.MultiSelect = true;
            this.f_surowce_view.OptionsView.ShowGroupPanel = false;
            this.f_surowce_view.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.f_surowce_view_RowCellStyle);
            // 
            // adTileControl1
            // 
            this.adTileControl1.AllowDrag = false;
            this.adTileControl1.BackColor = System.Drawing.Color.White;
            this.adTileControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adTileControl1.Groups.Add(this.tileGroup1);
            this.adTileControl1.ItemPadding = new System.Windows.Forms.Padding(12, 4, 12, 8);
            this.adTileControl1.ItemSize = 40;
            this.adTileControl1.Location = new System.Drawing.Point(0, 514);
            this.adTileControl1.Margin = new System.Windows.Forms.Padding(0);
            this.adTileControl1.Name = "adTileControl1";
            this.adTileControl1.Padding = new System.Windows.Forms.Padding(0);
            this.adTileControl1.Size = new System.Drawing.Size(493, 40);
            this.adTileControl1.TabIndex = 1;
            this.adTileControl1.Text = "adTileControl1";
            // 
            // tileGroup1
            // 
            this.tileGroup1.Items.Add(this.VV);
            this.tileGroup1.Items.Add(this.V);
            this.tileGroup1.Items.Add(this.X);
            this.tileGroup1.Items.Add(this.XX);
            this.tileGroup1.Name = "tileGroup1";
            this.tileGroup1.Text = "tileGroup1";
            // 
            // VV
            // 
            this.VV.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.VV.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.VV.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.VV.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement1.Image = global::Produkcja.Properties.Resources.VV;
            tileItemElement1.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement1.Text = "";
            this.VV.Elements.Add(tileItemElement1);
            this.VV.IsLarge = true;
            this.VV.Name = "VV";
            this.VV.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.VV_ItemClick);
            this.VV.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.VV_ItemPress);
            // 
            // V
            // 
            this.V.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.V.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.V.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.V.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement2.Image = global::Produkcja.Properties.Resources.V;
            tileItemElement2.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement2.Text = "";
            this.V.Elements.Add(tileItemElement2);
            this.V.IsLarge = true;
            this.V.Name = "V";
            this.V.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.V_ItemClick);
            this.V.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.V_ItemPress);
            // 
            // X
            // 
            this.X.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.X.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.X.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.X.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement3.Image = global::Produkcja.Properties.Resources.X;
            tileItemElement3.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement3.Text = "";
            this.X.Elements.Add(tileItemElement3);
            this.X.IsLarge = true;
            this.X.Name = "X";
            this.X.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.X_ItemClick);
            this.X.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.X_ItemPress);
            // 
            // XX
            // 
            this.XX.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.XX.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.XX.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.XX.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement4.Image = global::Produkcja.Properties.Resources.XX;
            tileItemElement4.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement4.Text = "";
            this.XX.Elements.Add(tileItemElement4);
            this.XX.IsLarge = true;
            this.XX.Name = "XX";
            this.XX.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.XX_ItemClick);
            this.XX.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.XX_ItemPress);
            // 
            // C_SRsurowce
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.f_surowce_grupa);
            this.Name = "C_SRsurowce";
            this.Size = new System.Drawing.Size(497, 580);
            ((System.ComponentModel.ISupportInitialize)(this.f_surowce_grupa)).EndInit();
            this.f_surowce_grupa.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_surowce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_surowce_view)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Caption group around the grid. PokazSurowce sets its CaptionKolor on each rebuild.
        /// </summary>
        private adKontrolki.adGrupa f_surowce_grupa;
        private DevExpress.XtraGrid.GridControl f_surowce;
        /// <summary>
        /// The view whose Columns are cleared and rebuilt on each PokazSurowce call, and whose
        /// TopRowIndex the tiles move.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView f_surowce_view;
        /// <summary>
        /// Two rows: row 0 for the grid and row 1 for the tile strip. The height of row 1 is
        /// changed by Przewijaki.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Tile strip shown or hidden by Przewijaki.
        /// </summary>
        private adKontrolki.adTileControl adTileControl1;
        private DevExpress.XtraEditors.TileGroup tileGroup1;
        /// <summary>
        /// VV jumps to the end of the list.
        /// </summary>
        private DevExpress.XtraEditors.TileItem VV;
        /// <summary>
        /// V moves the top row down by two.
        /// </summary>
        private DevExpress.XtraEditors.TileItem V;
        /// <summary>
        /// X moves the top row up by two.
        /// </summary>
        private DevExpress.XtraEditors.TileItem X;
        /// <summary>
        /// XX returns to the first row.
        /// </summary>
        private DevExpress.XtraEditors.TileItem XX;
    }
}
