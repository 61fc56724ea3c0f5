/*
 * A WinForms report control that lists stock movement positions on workstation stores, one grid
 * row per position. The grid scheme raises ZaladujListe, and that handler does all the loading. It
 * clears the shared buffer and builds the filter options on the first load only. Then it queries
 * positions by workstation, movement kind and period, bulk-loads related data into the buffer,
 * fills a DataTable and binds it. The entity kept in hidden column 0 lets a Ctrl+double-click on a
 * linked cell open a document, product or production preview.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using tordeTo;
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki.GridScheme;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji;

#endregion

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
  public class R_RaportHistoriaMagazynuStanowiska : UserControl
  {
    public R_RaportHistoriaMagazynuStanowiska()
    {
      InitializeComponent();

      // Created once per control and reused by every reload. It reads from the same three
      // program-wide databases that the loading calls receive.
      buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
    }

    /// <summary>
    /// Handles ZaladujListe, which InitializeComponent subscribes. Every later step reads the
    /// filters set up in the first-load block, and the final binding relies on the DataTable column
    /// order built here.
    /// </summary>
    public void adGridScheme1_ZaladujListe(object sender, EventArgs e)
    {
      // Buffers are cleared on every reload so the rows reflect the current state rather than the
      // previous load.
      buffor.WyczyscBufory(false);

      // Filter options are built only once. Later reloads keep whatever the user has selected.
      if(!adGridScheme1.FiltryWczytane)
      {
        // If loading the workstations fails, Filtr1 gets no options. The rest of the setup still
        // runs and FiltryWczytane still becomes true, so the workstation list is not tried again
        // on later reloads.
        if(Stanowisko.Wczytaj_Wszystkie(out Stanowisko[] stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null))
        {
          adGridScheme1.Filtr1.NapisDefault = "(dowolnego)";
          adGridScheme1.Filtr1.WartoscDefault = null;
          // Only workstations with Rola.Pracownik are offered, sorted by Nazwa. Each option stores
          // the Stanowisko object itself, which is cast back when the positions are queried.
          foreach(Stanowisko stanowisko in stanowiska.Where(s => s.Rola == Rola.Pracownik).OrderBy(p => p.Nazwa))
            adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja(stanowisko.ToString(), stanowisko), false, false);
        }

        adGridScheme1.Filtr2.NapisDefault = "(dowolnego)";
        adGridScheme1.Filtr2.WartoscDefault = null;
        // Each option stores the enum value itself. The default option's value is null, so
        // choosing it passes no movement kind to the loader.
        adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja(ExRodzajRuchNaStanowisko.GetNapis(RodzajRuchNaStanowisko.RuchZeStanowiska), RodzajRuchNaStanowisko.RuchZeStanowiska), false);
        adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja(ExRodzajRuchNaStanowisko.GetNapis(RodzajRuchNaStanowisko.RuchNaStanowisko), RodzajRuchNaStanowisko.RuchNaStanowisko), false);
        adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja(ExRodzajRuchNaStanowisko.GetNapis(RodzajRuchNaStanowisko.RozchodzWewnetrzny), RodzajRuchNaStanowisko.RozchodzWewnetrzny), false);
        // The current selection is captured as the default only after all options exist, so
        // resetting the filter returns here.
        adGridScheme1.Filtr2.OpcjaDomyslna = adGridScheme1.Filtr2.WybranaOpcja;

        // The designer hides FiltrDaty2 and FiltrDaty3, so this is the only period filter shown.
        adGridScheme1.FiltrDaty1.Visible = true;
        // The period starts at the current week. That becomes the default at the next line.
        adGridScheme1.FiltrDaty1.UstawWartosc(adFiltrDaty.adRodzajDaty.BiezacyTydzien, true);
        adGridScheme1.FiltrDaty1.OpcjaDomyslna = adGridScheme1.FiltrDaty1.WybranaOpcja;

        // Set last, so the whole block above runs only on the first load of this control.
        adGridScheme1.FiltryWczytane = true;
      }

      // The layout is saved here because Columns.Clear below discards it. It is restored only
      // after a successful load.
      adGridScheme1.ZalpamietajUklad();

      // Column order is a contract. The index-based calls below (0 hidden, 1 date, 3/4 filters,
      // 8/10/19 links, 15-17 decimals) and ItemArray[0] in the click handler all depend on it.
      DataTable dane = new DataTable();
      // Typed as the entity class rather than a string, so each row carries the position object
      // that the click handler reads back.
      dane.Columns.Add("Pozycja", typeof(PozycjaRuchuNaStanowisko));
      dane.Columns.Add("Data akceptacji", typeof(DateTime));
      dane.Columns.Add("Akceptujący", typeof(string));
      dane.Columns.Add("Rodzaj", typeof(string));
      dane.Columns.Add("Stanowisko", typeof(string));
      dane.Columns.Add("Pracownik", typeof(string));
      dane.Columns.Add("Magazyn źródłowy", typeof(string));
      dane.Columns.Add("Magazyn docelowy", typeof(string));
      dane.Columns.Add("Dokument", typeof(string));
      dane.Columns.Add("Uwagi", typeof(string));
      dane.Columns.Add("Symbol wyrobu", typeof(string));
      dane.Columns.Add("Nazwa wyrobu", typeof(string));
      dane.Columns.Add("Kody kreskowe", typeof(string));
      dane.Columns.Add("Kod dostawy", typeof(string));
      dane.Columns.Add("Grupa wyrobu", typeof(string));
      dane.Columns.Add("Stan przed", typeof(decimal));
      dane.Columns.Add("Ilość", typeof(decimal));
      dane.Columns.Add("Stan po", typeof(decimal));
      dane.Columns.Add("Jm", typeof(string));
      dane.Columns.Add("Produkcja", typeof(string));

      // With no option selected, or the default chosen, the ?. operators pass null for workstation
      // and kind. The date filter control is passed whole rather than as a value.
      PozycjaRuchuNaStanowisko[] pozycjeRuchu = null;
      // When loading fails, the grid and its previous rows stay as they were.
      if(PozycjaRuchuNaStanowisko.Wczytaj_WgStanowiskoRodzajData(out pozycjeRuchu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor, (Stanowisko)adGridScheme1.Filtr1.WybranaOpcja?.Wartosc, (RodzajRuchNaStanowisko?)adGridScheme1.Filtr2.WybranaOpcja?.Wartosc, adGridScheme1.FiltrDaty1))
      {
        // The related data is bulk-loaded before the row loop so each row is read from the buffer.
        // RuchNaStanowisko must be loaded first, because the later selectors read it.
        // ZaladujProdukcje must precede ZaladujPrzydzialy, which skips rows without a Produkcja.
        buffor.ZaladujRuchNaStanowisko(pozycjeRuchu.Select(s => s.RuchNaStanowisko_Id).ToArray());
        // Every selector after the first reads through RuchNaStanowisko, which the previous call
        // has just loaded.
        buffor.ZaladujUzytkownik(pozycjeRuchu.Select(p => p.RuchNaStanowisko.Akceptowal_Id).ToArray());
        buffor.ZaladujDokumentyGT(pozycjeRuchu.Select(p => p.RuchNaStanowisko.Dokument_Id).ToArray());
        // Id_tw feeds both the goods load and the barcode load, because TowarGT and
        // PodajWszystkieKodyTowaru in the row loop both read from the buffer.
        buffor.ZaladujTowaryGT(pozycjeRuchu.Select(s => s.Id_tw).ToArray());
        buffor.ZaladujProdukcje(pozycjeRuchu.Select(p => p.RuchNaStanowisko.Produkcja_Id).ToArray());
        buffor.ZaladujPrzydzialy(pozycjeRuchu.Where(p => p.RuchNaStanowisko.Produkcja != null).Select(p => p.RuchNaStanowisko.Produkcja.Przydzial_Id).ToArray());
        buffor.ZaladujKodyKreskoweWgTowarow(pozycjeRuchu.Select(s => s.Id_tw).ToArray());

        // Rows are added in ascending acceptance date. LINQ OrderBy is stable, so positions with
        // equal dates keep the loader's order. A restored layout may still re-sort the grid.
        foreach(PozycjaRuchuNaStanowisko pozycja in pozycjeRuchu.OrderBy(p => p.RuchNaStanowisko.DataAkceptacji))
        {
          // Magazyn_Id is shown as the source warehouse and Odbiorca_Id as the destination. Both
          // are looked up in the buffer through the document.
          IDokumentERP dokument = buffor.GetDokumentGT(pozycja.RuchNaStanowisko.Dokument_Id);
          // With no document, both warehouse cells show "-".
          IMagazynERP magazynZrodlowy = dokument == null ? null : buffor.GetMagazynGT(dokument.Magazyn_Id);
          // A product with no barcodes gives an empty string from String.Join, so that cell is
          // blank rather than "-".
          IMagazynERP magazynDocelowy = dokument == null ? null : buffor.GetMagazynGT(dokument.Odbiorca_Id);
          // Stan po is derived rather than loaded. A receipt adds the quantity, e.g. 5 + 8 = 13.
          // Any other kind subtracts it, clamped at zero, e.g. 5 - 8 gives 0. The unit shown is
          // the base Jm when PrzelicznikJm is 1, otherwise JmPrzelicznika.
          dane.Rows.Add
            (
              pozycja,
              pozycja.RuchNaStanowisko.DataAkceptacji,
              pozycja.RuchNaStanowisko.Akceptowal == null ? "-" : pozycja.RuchNaStanowisko.Akceptowal + "",
              ExRodzajRuchNaStanowisko.GetNapis(pozycja.RuchNaStanowisko.Rodzaj),
              pozycja.RuchNaStanowisko.Stanowisko == null ? "-" : pozycja.RuchNaStanowisko.Stanowisko.Nazwa,
              pozycja.RuchNaStanowisko.PracownikStanowiska == null ? "-" : pozycja.RuchNaStanowisko.PracownikStanowiska + "",
              magazynZrodlowy != null ? magazynZrodlowy.Symbol + " " + magazynZrodlowy.Nazwa : "-",
              dokument != null && magazynDocelowy != null ? magazynDocelowy.Symbol + " " + magazynDocelowy.Nazwa : "-",
              dokument != null ? dokument.NrPelny : "-",
              pozycja.RuchNaStanowisko.Uwagi,
              pozycja.TowarGT.Symbol,
              pozycja.TowarGT.Nazwa,
              String.Join("; ", buffor.PodajWszystkieKodyTowaru(pozycja.TowarGT).ToList()),
              pozycja.KodDostawy,
              pozycja.TowarGT.GrupaTowaru == null ? "-" : pozycja.TowarGT.GrupaTowaru.Nazwa,
              pozycja.StanPrzed,
              pozycja.Ilosc,
              pozycja.RuchNaStanowisko.Rodzaj == RodzajRuchNaStanowisko.RuchZeStanowiska ? pozycja.StanPrzed + pozycja.Ilosc : Math.Max(0m, pozycja.StanPrzed - pozycja.Ilosc),
              pozycja.TowarGT.PrzelicznikJm == 1 ? pozycja.TowarGT.Jm : pozycja.TowarGT.JmPrzelicznika,
              pozycja.RuchNaStanowisko.Produkcja != null ? pozycja.RuchNaStanowisko.Produkcja.Przydzial + "" : "-"
            );
        }

        // BeginUpdate and EndUpdate bracket the clear and rebind so the grid repaints once. With
        // the columns cleared, the view rebuilds them from the new table, so grid column indexes
        // match DataTable column indexes.
        adGridScheme1.GridControl.BeginUpdate();
        adGridScheme1.GridView.Columns.Clear();
        adGridScheme1.GridControl.DataSource = null;
        adGridScheme1.GridControl.DataSource = dane;

        // Column 0 holds the entity object for the click handler. It is visible only in service
        // mode.
        if(!Ustawienia.Handler.TrybSerwisowy)
          adGridScheme1.UkryjCalkowicieKolumny(0);

        // Grid columns 1, 3 and 4 are tied to the date, movement-type and workstation filters
        // respectively.
        adGridScheme1.WylaczFiltry(new[] { 1, 3, 4 }, new adFiltr[] { adGridScheme1.FiltrDaty1, adGridScheme1.Filtr2, adGridScheme1.Filtr1 });
        // These are Dokument, Symbol wyrobu and Produkcja, the columns the click handler opens
        // previews for.
        adGridScheme1.PodlinkujKolumny(8, 10, 19);
        // Indexes 15 to 17 are Stan przed, Ilość and Stan po. Index 1 is Data akceptacji.
        adGridScheme1.UstawTypDecimal(15, 16, 17);
        adGridScheme1.UstawTypDatyCzasu(1);
        adGridScheme1.GridControl.EndUpdate();

        // Runs after EndUpdate, so the layout saved before Columns.Clear is applied to the freshly
        // created columns.
        adGridScheme1.PrzywrocUklad();
      }
    }

    /// <summary>
    /// A Ctrl+double-click opens a preview chosen by the column's FieldName. These names must match
    /// the DataTable column names. Any exception is swallowed, so a failed preview has no visible
    /// effect.
    /// </summary>
    private void adGridScheme1_GridView_RowCellClick(object sender, RowCellClickEventArgs e)
    {
      try
      {
        // Only double-clicks count, and the Ctrl key is read from Control.ModifierKeys when the
        // handler runs.
        if(e.Clicks == 2)
        {
          // GetRow yields a DataRowView because the grid is bound to the DataTable. ItemArray[0]
          // is the Pozycja entity even when that column is hidden.
          DataRowView dataRowView = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);
          if((Control.ModifierKeys & Keys.Control) == Keys.Control)
          {
            if(e.Column.FieldName == "Dokument")
            {
              // The preview opens only when DokumentGT is set. It is passed Dokument_Id, the same
              // key used to fill the Dokument cell.
              PozycjaRuchuNaStanowisko pozycja = (PozycjaRuchuNaStanowisko)dataRowView.Row.ItemArray[0];
              // The Nexo database is passed only when the ERP is Nexo. Otherwise null is passed.
              if(pozycja.RuchNaStanowisko.DokumentGT != null)
                adKontrolkiADVv2.adPodgladDokumentu.PopUp(pozycja.RuchNaStanowisko.Dokument_Id, "Dokument ruchu", Program.BazaMagazyn.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
              // Each branch returns, and a cell in any other column does nothing.
              return;
            }
            if(e.Column.FieldName == "Symbol wyrobu")
            {
              PozycjaRuchuNaStanowisko pozycja = (PozycjaRuchuNaStanowisko)dataRowView.Row.ItemArray[0];
              // Opens by Id_tw, the key the buffer used to load TowarGT for this row.
              adKontrolkiADVv2.adPodgladTowaru.PopUp(pozycja.Id_tw, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
              return;
            }
            if(e.Column.FieldName == "Produkcja")
            {
              PozycjaRuchuNaStanowisko pozycja = (PozycjaRuchuNaStanowisko)dataRowView.Row.ItemArray[0];
              // Rows without a production order have nothing to preview.
              if(pozycja.RuchNaStanowisko.Produkcja != null)
                F_PodgladProdukcji.PopUp(pozycja.RuchNaStanowisko.Produkcja_Id);
              return;
            }
          }
        }
      }
      catch { }
    }

    /// <summary>
    /// Subscribed in InitializeComponent. The body is empty, so cells are drawn only with the
    /// appearance settings configured there.
    /// </summary>
    private void adGridScheme1_GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
    }

    #region Dispose

    /// <summary>
    /// Disposes the designer component container when it exists. Child controls such as the grid
    /// scheme are disposed by base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    #endregion

    #region Kod generowany przez Projektanta składników

    /// <summary>
    /// Builds the single grid scheme docked to fill the control. Filtr3, Filtr4, Filtr5, FiltrDaty2
    /// and FiltrDaty3 are hidden. The view is read-only, with adding and deleting rows disabled,
    /// multi-select on, the find panel always shown and a footer. It also subscribes RowCellClick,
    /// CustomDrawCell and ZaladujListe to this class.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(R_RaportHistoriaMagazynuStanowiska));
      this.adGridScheme1 = new adKontrolkiADVv2.adGridSchemeAdv();
      ((ISupportInitialize)((adGridScheme)(this.adGridScheme1)).GridView).BeginInit();
      this.SuspendLayout();
      // 
      // adGridScheme1
      // 
      ((Control)(this.adGridScheme1)).BackColor = Color.White;
      ((Control)(this.adGridScheme1)).Dock = DockStyle.Fill;
      this.adGridScheme1.Filtr1.adGridView = this.adGridScheme1.GridControl;
      ((Control)(this.adGridScheme1.Filtr1)).BackColor = Color.White;
      ((Control)(this.adGridScheme1.Filtr1)).Location = new Point(0, 3);
      ((Control)(this.adGridScheme1.Filtr1)).Margin = new Padding(0, 3, 0, 3);
      ((Control)(this.adGridScheme1.Filtr1)).Name = "adFiltr1";
      this.adGridScheme1.Filtr1.Napis = "stanowiska:";
      this.adGridScheme1.Filtr1.NapisDefault = "(dowolnego)";
      this.adGridScheme1.Filtr1.NapisWartości = "(dowolnego)";
      ((Control)(this.adGridScheme1.Filtr1)).Size = new Size(148, 14);
      ((Control)(this.adGridScheme1.Filtr1)).TabIndex = 0;
      this.adGridScheme1.Filtr1.WartoscDefault = null;
      this.adGridScheme1.Filtr2.adGridView = this.adGridScheme1.GridControl;
      ((Control)(this.adGridScheme1.Filtr2)).BackColor = Color.White;
      ((Control)(this.adGridScheme1.Filtr2)).Location = new Point(148, 3);
      ((Control)(this.adGridScheme1.Filtr2)).Margin = new Padding(0, 3, 0, 3);
      ((Control)(this.adGridScheme1.Filtr2)).Name = "adFiltr2";
      this.adGridScheme1.Filtr2.Napis = ", rodzaju:";
      this.adGridScheme1.Filtr2.NapisDefault = "(dowolnej)";
      this.adGridScheme1.Filtr2.NapisWartości = "(dowolnej)";
      ((Control)(this.adGridScheme1.Filtr2)).Size = new Size(129, 14);
      ((Control)(this.adGridScheme1.Filtr2)).TabIndex = 1;
      this.adGridScheme1.Filtr2.WartoscDefault = null;
      this.adGridScheme1.Filtr3.adGridView = this.adGridScheme1.GridControl;
      ((Control)(this.adGridScheme1.Filtr3)).BackColor = Color.White;
      ((Control)(this.adGridScheme1.Filtr3)).Location = new Point(158, 3);
      ((Control)(this.adGridScheme1.Filtr3)).Margin = new Padding(0, 3, 0, 3);
      ((Control)(this.adGridScheme1.Filtr3)).Name = "adFiltr3";
      this.adGridScheme1.Filtr3.Napis = ", z kodem dostaw:";
      this.adGridScheme1.Filtr3.NapisDefault = "(dowolnym)";
      this.adGridScheme1.Filtr3.NapisWartości = "(dowolnym)";
      ((Control)(this.adGridScheme1.Filtr3)).Size = new Size(115, 14);
      ((Control)(this.adGridScheme1.Filtr3)).TabIndex = 1;
      ((Control)(this.adGridScheme1.Filtr3)).Visible = false;
      this.adGridScheme1.Filtr3.WartoscDefault = null;
      this.adGridScheme1.Filtr4.adGridView = this.adGridScheme1.GridControl;
      ((Control)(this.adGridScheme1.Filtr4)).BackColor = Color.White;
      ((Control)(this.adGridScheme1.Filtr4)).Location = new Point(273, 3);
      ((Control)(this.adGridScheme1.Filtr4)).Margin = new Padding(0, 3, 0, 3);
      ((Control)(this.adGridScheme1.Filtr4)).Name = "adFiltr4";
      this.adGridScheme1.Filtr4.Napis = "filtr4";
      this.adGridScheme1.Filtr4.NapisDefault = "(dowolna)";
      this.adGridScheme1.Filtr4.NapisWartości = "(dowolna)";
      ((Control)(this.adGridScheme1.Filtr4)).Size = new Size(49, 14);
      ((Control)(this.adGridScheme1.Filtr4)).TabIndex = 1;
      ((Control)(this.adGridScheme1.Filtr4)).Visible = false;
      this.adGridScheme1.Filtr4.WartoscDefault = null;
      this.adGridScheme1.Filtr5.adGridView = this.adGridScheme1.GridControl;
      ((Control)(this.adGridScheme1.Filtr5)).BackColor = Color.White;
      ((Control)(this.adGridScheme1.Filtr5)).Location = new Point(322, 3);
      ((Control)(this.adGridScheme1.Filtr5)).Margin = new Padding(0, 3, 0, 3);
      ((Control)(this.adGridScheme1.Filtr5)).Name = "adFiltr5";
      this.adGridScheme1.Filtr5.Napis = "filtr5";
      this.adGridScheme1.Filtr5.NapisDefault = "(dowolna)";
      this.adGridScheme1.Filtr5.NapisWartości = "(dowolna)";
      ((Control)(this.adGridScheme1.Filtr5)).Size = new Size(49, 14);
      ((Control)(this.adGridScheme1.Filtr5)).TabIndex = 1;
      ((Control)(this.adGridScheme1.Filtr5)).Visible = false;
      this.adGridScheme1.Filtr5.WartoscDefault = null;
      this.adGridScheme1.FiltrDaty1.adGridView = this.adGridScheme1.GridControl;
      ((Control)(this.adGridScheme1.FiltrDaty1)).BackColor = Color.White;
      ((Control)(this.adGridScheme1.FiltrDaty1)).Location = new Point(0, 3);
      ((Control)(this.adGridScheme1.FiltrDaty1)).Margin = new Padding(0, 3, 0, 3);
      ((Control)(this.adGridScheme1.FiltrDaty1)).Name = "adFiltrDaty1";
      this.adGridScheme1.FiltrDaty1.Napis = "z okresu:";
      this.adGridScheme1.FiltrDaty1.NapisDefault = "(dowolny)";
      this.adGridScheme1.FiltrDaty1.NapisWartości = "(dowolny)";
      ((Control)(this.adGridScheme1.FiltrDaty1)).Size = new Size(123, 14);
      ((Control)(this.adGridScheme1.FiltrDaty1)).TabIndex = 0;
      this.adGridScheme1.FiltrDaty1.WartoscDefault = adFiltrDaty.adRodzajDaty.Dowolny;
      this.adGridScheme1.FiltrDaty2.adGridView = this.adGridScheme1.GridControl;
      ((Control)(this.adGridScheme1.FiltrDaty2)).BackColor = Color.White;
      ((Control)(this.adGridScheme1.FiltrDaty2)).Location = new Point(71, 3);
      ((Control)(this.adGridScheme1.FiltrDaty2)).Margin = new Padding(0, 3, 0, 3);
      ((Control)(this.adGridScheme1.FiltrDaty2)).Name = "adFiltrDaty2";
      this.adGridScheme1.FiltrDaty2.Napis = ", z okresu:";
      this.adGridScheme1.FiltrDaty2.NapisDefault = "(dowolny)";
      this.adGridScheme1.FiltrDaty2.NapisWartości = "(dowolny)";
      ((Control)(this.adGridScheme1.FiltrDaty2)).Size = new Size(78, 14);
      ((Control)(this.adGridScheme1.FiltrDaty2)).TabIndex = 0;
      ((Control)(this.adGridScheme1.FiltrDaty2)).Visible = false;
      this.adGridScheme1.FiltrDaty2.WartoscDefault = adFiltrDaty.adRodzajDaty.Dowolny;
      this.adGridScheme1.FiltrDaty3.adGridView = this.adGridScheme1.GridControl;
      ((Control)(this.adGridScheme1.FiltrDaty3)).BackColor = Color.White;
      ((Control)(this.adGridScheme1.FiltrDaty3)).Location = new Point(149, 3);
      ((Control)(this.adGridScheme1.FiltrDaty3)).Margin = new Padding(0, 3, 0, 3);
      ((Control)(this.adGridScheme1.FiltrDaty3)).Name = "adFiltrDaty3";
      this.adGridScheme1.FiltrDaty3.Napis = ", z okresu:";
      this.adGridScheme1.FiltrDaty3.NapisDefault = "(dowolny)";
      this.adGridScheme1.FiltrDaty3.NapisWartości = "(dowolny)";
      ((Control)(this.adGridScheme1.FiltrDaty3)).Size = new Size(78, 14);
      ((Control)(this.adGridScheme1.FiltrDaty3)).TabIndex = 0;
      ((Control)(this.adGridScheme1.FiltrDaty3)).Visible = false;
      this.adGridScheme1.FiltrDaty3.WartoscDefault = adFiltrDaty.adRodzajDaty.Dowolny;
      this.adGridScheme1.FiltryWczytane = false;
      this.adGridScheme1.GridButton.FlatAppearance.BorderSize = 0;
      this.adGridScheme1.GridButton.FlatStyle = FlatStyle.Flat;
      ((Control)(this.adGridScheme1.GridButton)).Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
      ((Control)(this.adGridScheme1.GridButton)).ForeColor = SystemColors.Control;
      this.adGridScheme1.GridButton.GridControl = this.adGridScheme1.GridControl;
      this.adGridScheme1.GridButton.Image = ((Image)(resources.GetObject("adGridScheme1.GridButton.Image")));
      ((Control)(this.adGridScheme1.GridButton)).Location = new Point(3, 3);
      ((Control)(this.adGridScheme1.GridButton)).Name = "adGridButton1";
      ((Control)(this.adGridScheme1.GridButton)).Size = new Size(42, 33);
      ((Control)(this.adGridScheme1.GridButton)).TabIndex = 0;
      ((Control)(this.adGridScheme1.GridButton)).Text = " ";
      this.adGridScheme1.GridButton.UseVisualStyleBackColor = true;
      this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor2 = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
      this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BorderColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
      this.adGridScheme1.GridView.Appearance.ColumnFilterButton.ForeColor = Color.Gray;
      this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
      this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
      this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
      this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor2 = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
      this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BorderColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
      this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.ForeColor = Color.Blue;
      this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
      this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
      this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
      this.adGridScheme1.GridView.Appearance.Empty.BackColor = Color.White;
      this.adGridScheme1.GridView.Appearance.Empty.Options.UseBackColor = true;
      this.adGridScheme1.GridView.Appearance.EvenRow.BackColor = Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
      this.adGridScheme1.GridView.Appearance.EvenRow.BackColor2 = Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
      this.adGridScheme1.GridView.Appearance.EvenRow.ForeColor = Color.Black;
      this.adGridScheme1.GridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
      this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseBackColor = true;
      this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseForeColor = true;
      this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor2 = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
      this.adGridScheme1.GridView.Appearance.FilterCloseButton.BorderColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
      this.adGridScheme1.GridView.Appearance.FilterCloseButton.ForeColor = Color.Black;
      this.adGridScheme1.GridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
      this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
      this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
      this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
      this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor2 = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
      this.adGridScheme1.GridView.Appearance.FilterPanel.ForeColor = Color.White;
      this.adGridScheme1.GridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
      this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseBackColor = true;
      this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseForeColor = true;
      this.adGridScheme1.GridView.Appearance.FixedLine.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.adGridScheme1.GridView.Appearance.FixedLine.Options.UseBackColor = true;
      this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor = Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
      this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor2 = Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
      this.adGridScheme1.GridView.Appearance.FocusedRow.ForeColor = Color.Black;
      this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseBackColor = true;
      this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseForeColor = true;
      this.adGridScheme1.GridView.Appearance.FooterPanel.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.adGridScheme1.GridView.Appearance.FooterPanel.BorderColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
      this.adGridScheme1.GridView.Appearance.FooterPanel.ForeColor = Color.Black;
      this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBackColor = true;
      this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBorderColor = true;
      this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseForeColor = true;
      this.adGridScheme1.GridView.Appearance.GroupButton.BackColor = Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
      this.adGridScheme1.GridView.Appearance.GroupButton.BorderColor = Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
      this.adGridScheme1.GridView.Appearance.GroupButton.ForeColor = Color.Black;
      this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBackColor = true;
      this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBorderColor = true;
      this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseForeColor = true;
      this.adGridScheme1.GridView.Appearance.GroupFooter.BackColor = Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
      this.adGridScheme1.GridView.Appearance.GroupFooter.BorderColor = Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
      this.adGridScheme1.GridView.Appearance.GroupFooter.ForeColor = Color.Black;
      this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBackColor = true;
      this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBorderColor = true;
      this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseForeColor = true;
      this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor = Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
      this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor2 = Color.White;
      this.adGridScheme1.GridView.Appearance.GroupPanel.Font = new Font("Tahoma", 8F, FontStyle.Bold);
      this.adGridScheme1.GridView.Appearance.GroupPanel.ForeColor = Color.Black;
      this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseBackColor = true;
      this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseFont = true;
      this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseForeColor = true;
      this.adGridScheme1.GridView.Appearance.GroupRow.BackColor = Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
      this.adGridScheme1.GridView.Appearance.GroupRow.ForeColor = Color.Black;
      this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseBackColor = true;
      this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseForeColor = true;
      this.adGridScheme1.GridView.Appearance.HeaderPanel.BackColor = Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
      this.adGridScheme1.GridView.Appearance.HeaderPanel.BorderColor = Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
      this.adGridScheme1.GridView.Appearance.HeaderPanel.Font = new Font("Tahoma", 8F);
      this.adGridScheme1.GridView.Appearance.HeaderPanel.ForeColor = Color.Black;
      this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBackColor = true;
      this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
      this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseFont = true;
      this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseForeColor = true;
      this.adGridScheme1.GridView.Appearance.HideSelectionRow.BackColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.adGridScheme1.GridView.Appearance.HideSelectionRow.ForeColor = Color.Black;
      this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
      this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
      this.adGridScheme1.GridView.Appearance.HorzLine.BackColor = Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
      this.adGridScheme1.GridView.Appearance.HorzLine.Options.UseBackColor = true;
      this.adGridScheme1.GridView.Appearance.OddRow.BackColor = Color.White;
      this.adGridScheme1.GridView.Appearance.OddRow.BackColor2 = Color.White;
      this.adGridScheme1.GridView.Appearance.OddRow.ForeColor = Color.Black;
      this.adGridScheme1.GridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
      this.adGridScheme1.GridView.Appearance.OddRow.Options.UseBackColor = true;
      this.adGridScheme1.GridView.Appearance.OddRow.Options.UseForeColor = true;
      this.adGridScheme1.GridView.Appearance.Preview.BackColor = Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
      this.adGridScheme1.GridView.Appearance.Preview.BackColor2 = Color.White;
      this.adGridScheme1.GridView.Appearance.Preview.ForeColor = Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(128)))), ((int)(((byte)(151)))));
      this.adGridScheme1.GridView.Appearance.Preview.Options.UseBackColor = true;
      this.adGridScheme1.GridView.Appearance.Preview.Options.UseForeColor = true;
      this.adGridScheme1.GridView.Appearance.Row.BackColor = Color.White;
      this.adGridScheme1.GridView.Appearance.Row.ForeColor = Color.Black;
      this.adGridScheme1.GridView.Appearance.Row.Options.UseBackColor = true;
      this.adGridScheme1.GridView.Appearance.Row.Options.UseForeColor = true;
      this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor = Color.White;
      this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor2 = Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(205)))), ((int)(((byte)(220)))));
      this.adGridScheme1.GridView.Appearance.RowSeparator.Options.UseBackColor = true;
      this.adGridScheme1.GridView.Appearance.SelectedRow.BackColor = Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
      this.adGridScheme1.GridView.Appearance.SelectedRow.ForeColor = Color.Black;
      this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseBackColor = true;
      this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseForeColor = true;
      this.adGridScheme1.GridView.Appearance.VertLine.BackColor = Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
      this.adGridScheme1.GridView.Appearance.VertLine.Options.UseBackColor = true;
      ((BaseView)(this.adGridScheme1.GridView)).GridControl = this.adGridScheme1.GridControl;
      ((BaseView)(this.adGridScheme1.GridView)).Name = "gridView2";
      this.adGridScheme1.GridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
      this.adGridScheme1.GridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
      this.adGridScheme1.GridView.OptionsBehavior.Editable = false;
      this.adGridScheme1.GridView.OptionsBehavior.ReadOnly = true;
      this.adGridScheme1.GridView.OptionsCustomization.AllowQuickHideColumns = false;
      this.adGridScheme1.GridView.OptionsFind.FindMode = FindMode.Always;
      this.adGridScheme1.GridView.OptionsSelection.MultiSelect = true;
      this.adGridScheme1.GridView.OptionsView.EnableAppearanceEvenRow = true;
      this.adGridScheme1.GridView.OptionsView.EnableAppearanceOddRow = true;
      this.adGridScheme1.GridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
      this.adGridScheme1.GridView.OptionsView.ShowFooter = true;
      this.adGridScheme1.GridView.OptionsView.ShowGroupPanel = false;
      ((BaseView)(this.adGridScheme1.GridView)).PaintStyleName = "Skin";
      this.adGridScheme1.GridView.RowCellClick += new RowCellClickEventHandler(this.adGridScheme1_GridView_RowCellClick);
      this.adGridScheme1.GridView.CustomDrawCell += new RowCellCustomDrawEventHandler(this.adGridScheme1_GridView_CustomDrawCell);
      this.adGridScheme1.HasloWiki = null;
      this.adGridScheme1.Licznik = true;
      ((Control)(this.adGridScheme1)).Location = new Point(0, 0);
      ((Control)(this.adGridScheme1)).Name = "adGridScheme1";
      this.adGridScheme1.NapisFiltrów = "Ruchy magazynowe";
      this.adGridScheme1.Save.Grid = null;
      ((Control)(this.adGridScheme1.Save)).Location = new Point(0, 0);
      ((Control)(this.adGridScheme1.Save)).Margin = new Padding(0);
      ((Control)(this.adGridScheme1.Save)).Name = "adSave1";
      ((Control)(this.adGridScheme1.Save)).Size = new Size(24, 25);
      ((Control)(this.adGridScheme1.Save)).TabIndex = 4;
      ((Control)(this.adGridScheme1)).Size = new Size(1000, 600);
      this.adGridScheme1.SufixUkladu = "";
      adGridScheme1.TabIndex = 4;
      this.adGridScheme1.ZamienFiltry = false;
      this.adGridScheme1.ZapisFiltrow = true;
      this.adGridScheme1.ZaladujListe += new EventHandler(this.adGridScheme1_ZaladujListe);
      // 
      // R_RaportHistoriaMagazynuStanowiska
      // 
      this.AutoScaleMode = AutoScaleMode.None;
      this.Controls.Add(this.adGridScheme1);
      this.Name = "R_RaportHistoriaMagazynuStanowiska";
      this.Size = new Size(1000, 600);
      ((ISupportInitialize)(this.adGridScheme1.GridView)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// Public static, so the report's image, title, description and help key can be read without
    /// creating the control.
    /// </summary>
    public static Image Obrazek = Properties.Resources.combo1;
    public static string Naglowek = "Raport historii stanów magazynowych Stanowisk";
    public static string Opis = "Zestawienie wydań i przyjęć elementów na magazyny Stanowisk";
    public static string HasloPomocy = "Raport_stanów_magazynowych_Stanowisk";
    /// <summary>
    /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
    /// </summary>
    private IContainer components = null;
    /// <summary>
    /// Shared by every reload. It is cleared at the start of each load and refilled before the row
    /// loop reads from it.
    /// </summary>
    private _Buffor buffor;
    private adKontrolkiADVv2.adGridSchemeAdv adGridScheme1;
  }
}
