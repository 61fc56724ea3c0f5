/*
 * Builds a stock report that a grid scheme refreshes through ZaladujListe. Each refresh clears the
 * shared buffer and sets up the filter options on the first run only. It then fetches items with
 * stock, active or to-accept production orders and open supplier orders, loading the buffer in
 * dependency order. For each item it computes production demand, incoming production and projected
 * stock, and adds a row to a DataTable that is rebound to the grid. A custom-draw handler lays out
 * the multi-entry order columns, a click handler opens previews, and the order button turns the
 * table into replenishment proposals.
 */
using tordeTo.Encje;
using tordeTo.Managery;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolki.GridScheme;
using adKontrolkiADVv2;
using adWspolne;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Produkcja.Interfejs.Kierownictwo.Asortyment;
using Produkcja.IndywidualneRozwiazania;
using Cyvavo = Produkcja.IndywidualneRozwiazania.Cyvavo;
using Produkcja.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{

	/// <summary>
	/// Stock report for production planning: warehouse stock, production still to come, production
	/// demand, projected stock against min/max, open supplier orders and main supplier, plus a
	/// button that proposes replenishment quantities.
	/// </summary>
	public class R_RaportZapasowOLD:
		UserControl
	{
		/// <summary>
		/// Icon, title, description and help key of the report, held as public static values so
		/// they can be read without creating the control.
		/// </summary>
		public static Image Obrazek = Resources.combo1;
		public static string Naglowek = "Raport aktualnych zapasów";
		public static string Opis = "Zestawienie aktualych zapasów w obrębie systemu";
		public static string HasloPomocy = "Raport_zapasow";
		/// <summary>
		/// Cache shared by every query in the refresh: items, orders, positions, assignments,
		/// productions, norms and suppliers are loaded into it in stages and read back through
		/// GetTowarGT and GetKontrahentGT.
		/// </summary>
		_Buffor buffor;
		List<Tuple2<ITowarERP, string, decimal>> naZK;
		/// <summary>
		/// Grid with built-in filter bars Filtr1–Filtr10. Only Filtr1–Filtr6 are filled and read
		/// here, and its ZaladujListe event drives the whole refresh.
		/// </summary>
		private adGridSchemeAdv adGridScheme1;
		private TableLayoutPanel tableLayoutPanel1;
		/// <summary>
		/// Button that opens the replenishment form, hidden together with its layout row for users
		/// without the production module.
		/// </summary>
		private DevExpress.XtraEditors.SimpleButton f_dalej;
		private IContainer components = null;

        /// <summary>
        /// Controls are built first, then the buffer over the three program databases. No data is
        /// read until the grid raises ZaladujListe.
        /// </summary>
        public R_RaportZapasowOLD()
		{
			InitializeComponent();
			buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
		}

		/// <summary>
		/// Rebuilds the whole table on every refresh. Buffers are loaded before the objects that
		/// read through them, so the order of the Zaladuj calls below matters.
		/// </summary>
		public void adGridScheme1_ZaladujListe(object sender, EventArgs e)
		{
			// bl is the error-text out parameter of each data-access call. Only the boolean
			// results of the group and feature calls are tested.
			Zlecenie[] zlec = null;
			List<int> idTows;
			string bl;
			DataTable dt;
			int[] idd;
			ITowarERP[] tys;
			IDokumentERP[] dok;
			Stanowisko[] stnw;
			IGrupaTowaruERP[] grp;
			ICechaTowaruERP[] chry;
			IMagazynERP[] mags;

			// Cleared on every refresh so cached items, orders and stocks from the previous run
			// are not reused.
			buffor.WyczyscBufory();
			// Filter options are built only on the first load. FiltryWczytane is set at the end of
			// this block, so later refreshes keep the user's choices.
			if (!adGridScheme1.FiltryWczytane)
			{
				// Without the production module the order button is hidden and its layout row
				// collapsed to zero height.
				if (!Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Technolog))
				{
					f_dalej.Visible = false;
					tableLayoutPanel1.RowStyles[1].Height = 0;
				}

				// Overrides the designer's "(dowolnego)" label. WartoscDefault matches the
				// fallback kind used when the item query is built below.
				adGridScheme1.Filtr1.NapisDefault = "(dowolny)";
				adGridScheme1.Filtr1.WartoscDefault = RodzajTowaruERP.TowarLUBKompletLUBopakowanie;
				adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("towar lub komplet", RodzajTowaruERP.TowarLUBKomplet, false));
				adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("towar", RodzajTowaruERP.Towar, false));
				adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("usługa", RodzajTowaruERP.Usluga, false));
				adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("opakowanie", RodzajTowaruERP.Opakowanie, false));
				adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("komplet", RodzajTowaruERP.Komplet, false));
				adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("surowiec", RodzajTowaruERP.Surowiec, false));
				adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("komplet najwyższego poziomu", RodzajTowaruERP.KompletNajwyzszegoPoziomu, false));
				adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("komplet najniższego poziomu", RodzajTowaruERP.KompletNajnizszegoPoziomu, false));
				// Top-level kits are preselected, so a first load lists only those unless the user
				// changes the kind.
				adGridScheme1.Filtr1.UstawWartoscEquals(RodzajTowaruERP.KompletNajwyzszegoPoziomu, true);
				// Taken after UstawWartoscEquals, so the preselected option becomes the one to
				// reset to.
				adGridScheme1.Filtr1.OpcjaDomyslna = adGridScheme1.Filtr1.WybranaOpcja;

				// Groups are listed only when the call succeeds. Otherwise Filtr2 keeps just its
				// default "(dowolnej)".
				if(Program.BazaMagazyn.GrupyTowarow.PobierzGrupyTowarow(out grp, out bl))
				{
					adGridScheme1.Filtr2.NapisDefault = "(dowolnej)";
					adGridScheme1.Filtr2.WartoscDefault = null;
					// Sorted by name. The option text comes from ToString and the value is the
					// group object, which is cast back when the item query is built.
					foreach (IGrupaTowaruERP g in grp.OrderBy(g => g.Nazwa))
					{
						FiltrOpcja opcja2 = new FiltrOpcja(g.ToString(), g, false);
						adGridScheme1.Filtr2.DodajOpcje(opcja2);
					}
				}

				// As with groups, a failed call leaves Filtr3 with only its default.
				if(Program.BazaMagazyn.CechyTowaru.PobierzCechyTowarow(out chry, out bl))
				{
					adGridScheme1.Filtr3.NapisDefault = "(dowolną)";
					adGridScheme1.Filtr3.WartoscDefault = null;
					// Up to 10 features are listed flat. Above that they are grouped by the first
					// word of the name.
					if (chry.Count() <= 10)
					{
						foreach (ICechaTowaruERP c in chry.OrderBy(c => c.Nazwa))
						{
							FiltrOpcja opcja3 = new FiltrOpcja(c.ToString(), c, false);
							// The third argument is true only for the feature whose id equals the
							// configured CechaMasowaId.
							adGridScheme1.Filtr3.DodajOpcje(opcja3, false, c.Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId);
						}
						adGridScheme1.Filtr3.OpcjaDomyslna = adGridScheme1.Filtr3.WybranaOpcja;
					}
					else
					{
						// Counts top-level options added in this loop, so DodajPodOpcje targets
						// the header just added. It must be incremented after every DodajOpcje
						// call here.
						var indx = 0;
						// Grouping key is the text before the first space, and groups are sorted
						// by it. Example: "Kolor biały", "Kolor czarny" and "Szkło" give a header
						// "Kolor" with two sub-options and a flat "Szkło". A name without a space
						// is its own key.
						foreach(var ct in chry.GroupBy(c => c.Nazwa.Split(' ')[0])
							.Select(c => new Tuple2<string, ICechaTowaruERP[]>(c.Key, c.ToArray()))
							.OrderBy(x => x.Item1))
							{
							if (ct.Item2.Count() == 1)
							{
								// A group of one is added flat under the feature's full name, not
								// under the shortened key.
								FiltrOpcja opcja3 = new FiltrOpcja(ct.Item2[0].Nazwa, ct.Item2[0], false);
								adGridScheme1.Filtr3.DodajOpcje(opcja3, false, ct.Item2[0].Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId);
								indx++;
							}
							else
							{
								// A header for a group of two or more features carries a null
								// value, so choosing it does not filter by feature.
								adGridScheme1.Filtr3.DodajOpcje(new FiltrOpcja(ct.Item1, null), false);
								indx++;
								foreach(var wchr in ct.Item2.OrderBy(x => x.Nazwa))
								{
									FiltrOpcja opcja3 = new FiltrOpcja(wchr.Nazwa, wchr, false);
									// Sub-options are sorted by name and attached to the header at
									// position indx.
									adGridScheme1.Filtr3.DodajPodOpcje(indx, opcja3, wchr.Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId);
								}
							}
						}
						adGridScheme1.Filtr3.OpcjaDomyslna = adGridScheme1.Filtr3.WybranaOpcja;
					}
				}

				// Replaces the designer's "(dowolnym)" label. With no warehouse chosen, mag stays
				// null and every stock and order figure is summed over all warehouses.
				adGridScheme1.Filtr4.NapisDefault = "(suma)";
				adGridScheme1.Filtr4.WartoscDefault = null;
				// The result of this call is not tested. Every warehouse returned becomes an
				// option.
				Program.BazaMagazyn.Magazyny.PobierzMagazyny(out mags, out bl);
				// For every other NIP the warehouse filter is multi-select with MultiWyborOdwroc
				// set, and its options are cleared before the warehouses are added.
				if (Rozwiazania.OBECNY_NIP != Rozwiazania.NIP_Cyvavo)
				{
					adGridScheme1.Filtr4.MultiWybor = true;
					adGridScheme1.Filtr4.MultiWyborOdwroc = true;
					adGridScheme1.Filtr4.WyczyscOpcje();
				}
				// Options show "symbol - name" and are sorted by symbol. The value is the
				// warehouse object.
				foreach (IMagazynERP magazyn in mags.OrderBy(m => m.Symbol))
					adGridScheme1.Filtr4.DodajOpcje(new FiltrOpcja(magazyn.Symbol + " - " + magazyn.Nazwa, magazyn, false));
				// Combined warehouse options exist only in single-select mode. Their value is an
				// array, which is handled when the filter is read.
				if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
				{
					// Each combined option holds the warehouses from mags whose ids match the
					// configured constants. An id absent from mags just leaves the array shorter.
					adGridScheme1.Filtr4.DodajOpcje(new FiltrOpcja("MZ4 + MZ5", mags.Where(m => m.Id == Cyvavo.RI_ZP.Cyvavo_MagazynZapasowH4 || m.Id == Cyvavo.RI_ZP.Cyvavo_MagazynZapasowH5).ToArray()));
					adGridScheme1.Filtr4.DodajOpcje(new FiltrOpcja("MP4 + MP5", mags.Where(m => m.Id == Cyvavo.RI_ZP.Cyvavo_MagazynProdukcjaH4 || m.Id == Cyvavo.RI_ZP.Cyvavo_MagazynProdukcjaH5).ToArray()));
					adGridScheme1.Filtr4.DodajOpcje(new FiltrOpcja("MWG + MP4 + MP5", mags.Where(m => m.Id == Cyvavo.RI_ZP.Cyvavo_MagazynWyrobowH45 || m.Id == Cyvavo.RI_ZP.Cyvavo_MagazynProdukcjaH4 || m.Id == Cyvavo.RI_ZP.Cyvavo_MagazynProdukcjaH5).ToArray()));
				}
				adGridScheme1.Filtr4.OpcjaDomyslna = adGridScheme1.Filtr4.WybranaOpcja;

				adGridScheme1.Filtr5.NapisDefault = "(dowolnymi)";
				adGridScheme1.Filtr5.WartoscDefault = null;
				// Codes 0–4 compare projected stock and 11–14 compare warehouse stock against min
				// or max.
				adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("stan wyliczony poniżej zera", 0, false));
				adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("stan wyliczony poniżej minimum", 1, false));
				adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("stan wyliczony poniżej maksimum", 2, false));
				adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("stan wyliczony powyżej minimum", 3, false));
				adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("stan wyliczony powyżej maksimum", 4, false));
				adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("stan magazynowy poniżej minimum", 11, false));
				adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("stan magazynowy poniżej maksimum", 12, false));
				adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("stan magazynowy powyżej minimum", 13, false));
				adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("stan magazynowy powyżej maksimum", 14, false));
				// The option values 0–4 and 11–14 are the codes tested in the row filter further
				// down, and must stay in step with it.
				adGridScheme1.Filtr5.UstawWartoscEquals(1, true);
				// Code 1 (projected stock below minimum) becomes the reset option.
				adGridScheme1.Filtr5.OpcjaDomyslna = adGridScheme1.Filtr5.WybranaOpcja;

				adGridScheme1.Filtr6.NapisDefault = "(dowolne)";
				adGridScheme1.Filtr6.WartoscDefault = null;
				// Codes: 0 drops blocked items, 1 limits to production-related ids, 2 does both.
				adGridScheme1.Filtr6.DodajOpcje(new FiltrOpcja("tylko aktywne", 0, false));
				adGridScheme1.Filtr6.DodajOpcje(new FiltrOpcja("okołoprodukcyjne", 1, false));
				adGridScheme1.Filtr6.DodajOpcje(new FiltrOpcja("okołoprodukcyjne aktywne", 2, false));
				// Code 1 is preselected, so a first load lists production-related items, blocked
				// ones included.
				adGridScheme1.Filtr6.UstawWartoscEquals(1, true);
				adGridScheme1.Filtr6.OpcjaDomyslna = adGridScheme1.Filtr6.WybranaOpcja;
				
				// Set last, so a failure earlier in this block leaves the flag false and the
				// options are built again on the next refresh.
				adGridScheme1.FiltryWczytane = true;
			}
			// Saves the current column layout. It is restored by PrzywrocUklad after the columns
			// are rebuilt.
			adGridScheme1.ZalpamietajUklad();

			// Nineteen columns, indexes 0–18. The grid setup below refers to them by index and
			// f_dalej_Click reads index 0, "Stan wyliczony" and "Suma zamówień", so reordering or
			// renaming columns must be carried into both places.
			dt = new DataTable();
			dt.Columns.Add("TowarGT", typeof(ITowarERP));
			dt.Columns.Add("Rodzaj zapasu", typeof(string));
			dt.Columns.Add("Symbol zapasu", typeof(string));
			dt.Columns.Add("Nazwa zapasu", typeof(string));
			dt.Columns.Add("Opis zapasu", typeof(string));
			dt.Columns.Add("Grupa zapasu", typeof(string));
			dt.Columns.Add("Cechy zapasu", typeof(string));
			dt.Columns.Add("Stan magazynowy", typeof(decimal));
			dt.Columns.Add("Jm", typeof(string));
			dt.Columns.Add("Zlecony na", typeof(string));
			dt.Columns.Add("Ilość produkowana", typeof(decimal));
			dt.Columns.Add("Potrzeba do produkcji", typeof(decimal));
			dt.Columns.Add("Potrzebny na", typeof(string));
			dt.Columns.Add("Stan wyliczony", typeof(decimal));
			dt.Columns.Add("Stan minimalny", typeof(decimal));
			dt.Columns.Add("Stan maksymalny", typeof(decimal));
			dt.Columns.Add("Zlecenia do dostawców", typeof(string));
			dt.Columns.Add("Dostawca", typeof(string));
			dt.Columns.Add("Suma zamówień", typeof(decimal));

			idd = null;
			// Options 1 and 2 restrict the item list to production-related ids. For the other
			// options idd stays null.
			if (adGridScheme1.Filtr6.WybranaOpcja != null && ((int?)adGridScheme1.Filtr6.WybranaOpcja.Wartosc == 1 || (int?)adGridScheme1.Filtr6.WybranaOpcja.Wartosc == 2))
			{
				// Called only for codes 1 and 2, passing whether the configured ERP kind is Nexo.
				Program.BazaProdukcji.WszystkieIdTowarowOkoloProdukcyjnych(out idd, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo);
			}

			// Unset filters fall back to the combined goods/kit/packaging kind and to null group
			// and feature. A Filtr3 group header also passes null because its value is null.
			Program.BazaMagazyn.Towary.PobierzTowaryZeStanami(out tys, out bl, idd,
									adGridScheme1.Filtr1.WybranaOpcja != null && adGridScheme1.Filtr1.WybranaOpcja.Wartosc != null ? ((RodzajTowaruERP)adGridScheme1.Filtr1.WybranaOpcja.Wartosc) : RodzajTowaruERP.TowarLUBKompletLUBopakowanie,
									adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null ? ((IGrupaTowaruERP)adGridScheme1.Filtr2.WybranaOpcja.Wartosc) : null,
									adGridScheme1.Filtr3.WybranaOpcja != null && adGridScheme1.Filtr3.WybranaOpcja.Wartosc != null ? ((ICechaTowaruERP)adGridScheme1.Filtr3.WybranaOpcja.Wartosc) : null);

			// Options 0 and 2 drop blocked items.
			if (adGridScheme1.Filtr6.WybranaOpcja != null && ((int?)adGridScheme1.Filtr6.WybranaOpcja.Wartosc == 0 || (int?)adGridScheme1.Filtr6.WybranaOpcja.Wartosc == 2))
			{
				// Applied after the query, so blocked items are fetched and then discarded.
				tys = tys.Where(x => !x.Zablokowany).ToArray();
			}

			// Must run before GetTowarGT is used for these items.
			buffor.ZaladujTowaryGTplus(tys.Select(q => q.Id).ToArray());

            // Read once here and reused by every warehouse test below. Stock, demand, incoming
            // production and supplier orders all use the same selection.
            IMagazynERP[] mag = null;
            if (!(adGridScheme1.Filtr4.WybranaOpcja == null || adGridScheme1.Filtr4.WybranaOpcja.Wartosc == null))
            {
                if (!adGridScheme1.Filtr4.MultiWybor)
                {
                    // A single-select option holds either one warehouse or an array from the
                    // combined options. A null mag means no warehouse restriction anywhere below.
                    if (adGridScheme1.Filtr4.WybranaOpcja.Wartosc is IMagazynERP) mag = new[] { (IMagazynERP)adGridScheme1.Filtr4.WybranaOpcja.Wartosc };
                    // The combined options store an array, so both the single-warehouse and the
                    // array case set mag.
                    if (adGridScheme1.Filtr4.WybranaOpcja.Wartosc is IMagazynERP[]) mag = (IMagazynERP[])adGridScheme1.Filtr4.WybranaOpcja.Wartosc;
                }
                else
                {
                    // In multi-select mode only single-warehouse options exist, so each chosen
                    // value casts to IMagazynERP.
                    mag = adGridScheme1.Filtr4.WybraneOpcje.Select(x => (IMagazynERP)x.Wartosc).ToArray();
                }
            }            
            // The order objects read through the buffer passed in, which already holds this
            // refresh's items.
            Zlecenie.Wczytaj_WgAktywneLubDoAkceptacji(out zlec, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor);
            // Positions must be in the buffer before Pozycje is read on the next line.
            buffor.ZaladujPozycjaZleceniaWgZlecen(zlec.Select(z => z.Id).ToArray());
            // An order is kept if any position's hall takes from or delivers to a selected
            // warehouse.
            zlec = zlec.Where(z => z.Pozycje.Where(p => (mag == null || (mag != null && (mag.Count(m => m.Id == p.Hala.MagazynWejscia_Id) > 0 || mag.Count(m => m.Id == p.Hala.MagazynWyjscia_Id) > 0)))).Count() > 0).ToArray();
			
			// Each load uses ids gathered from the previous one: positions give assignments,
			// assignments give Produkcja_Id, and positions give product items and norms.
			// Reordering these calls leaves the later collections unfilled.
			buffor.ZaladujPrzydzialyWgPozycjaZlecenia(zlec.SelectMany(z => z.Pozycje).Select(p => p.Id).ToArray());
			buffor.ZaladujProdukcje(zlec.SelectMany(z => z.Pozycje).SelectMany(p => p.Przydziały).Select(p => p.Produkcja_Id).ToArray());
			// Product items of the positions are added so GetTowarGT(poz.IdTw_Sub) in the item
			// loop can find them.
			buffor.ZaladujTowaryGTplus(zlec.SelectMany(z => z.Pozycje).Select(p => p.IdTw_Sub).ToArray());
			// Norms must be loaded before Skladniki reads the position's NormaProdukcji.
			buffor.ZaladujNormyProdukcjiPlus(zlec.SelectMany(z => z.Pozycje).Select(p => p.NormaProdukcji_Id).ToArray());

			// Open supplier orders (ZD documents with an unfulfilled status), issued from the date
			// one year before server time and limited to the selected warehouse ids, or unlimited
			// when mag is null.
			Program.BazaMagazyn.Dokumenty.PobierzDokumentyTypuMagazynuStatusemOdDatyWystWrazZpozycjami(out dok, out bl,
				TypDokumentuGT.ZD, StatusDokumentuGT.Zamówienie_nie_zrealizowane, Program.BazaProdukcji.CzasSerwera().AddYears(-1).Date, mag == null ? null : mag.Select(m => m.Id).ToArray());
			// The query uses server time. This second pass keeps only documents issued strictly
			// after the same day one year ago by the client's date.
			dok = dok.Where(d => d.DataWyst > DateTime.Today.AddYears(-1)).ToArray();
			// Default suppliers feed the "Dostawca" column. A supplier not found there shows
			// "(brak)".
			buffor.ZaladujKontrahentGT(tys.Select(q => q.PodstDostawca_Id).ToArray());

			// Workstations are loaded once per refresh. Their StanyMagazynowe are reduced below
			// while items are processed, so stock used by one assignment is not available to later
			// ones.
			Stanowisko.Wczytaj_Wszystkie(out stnw, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);
			// Each item is matched against every position of every kept order, so work grows with
			// items times positions.
			foreach (var tw in tys)
			{
				// Demand for this item in its own unit. It fills "Potrzeba do produkcji" and is
				// subtracted in stanMag.
				decimal suma = 0;
				// Positions that need this item. Their order names fill "Potrzebny na".
				List<PozycjaZlecenia> poleceniaTow = new List<PozycjaZlecenia>();

				foreach (var poz in zlec.SelectMany(z => z.Pozycje))
				{
					// norma is the position's product item from the buffer. Its PrzelicznikJm
					// converts the ordered quantity. A position whose product is not buffered adds
					// nothing.
					var norma = buffor.GetTowarGT(poz.IdTw_Sub);
					if (norma == null) continue;
					// Demand counts only where the hall's input warehouse is selected. Incoming
					// production in stanMag uses the output warehouse instead.
					if ((mag == null) || (mag != null && mag.Count(m => m.Id == poz.Hala.MagazynWejscia_Id) > 0))
					{
						// Only components of the position's norm that are this item contribute.
						foreach (var skladnik in BazaSubiektExt.Skladniki(norma, poz.NormaProdukcji, buffor).Where(s => s.SkladnikKompletu_Id == tw.Id))
						{
							// A cancelled position adds no unassigned remainder, but its live
							// assignments below still count.
							if (!poz.Anulowana)
							{
								// Unassigned part of the position, converted to the item's unit.
								// Example: ordered 100, assigned 40, norm factor 2, component 3,
								// item factor 1 gives 60 / 2 * 3 = 90. A negative remainder still
								// lowers suma, but the position is not listed.
								decimal wartosc = (poz.Ilosc_Zlecenia - poz.Przypisano) / norma.PrzelicznikJm * skladnik.Ilosc * tw.PrzelicznikJm;
								// A position can add here and again through its live assignments
								// in the loop below.
								suma += wartosc;
								// Only a positive remainder lists the position. An assignment
								// below can still list it.
								if (wartosc > 0)
									poleceniaTow.Add(poz);
							}

							// Only assignments not cancelled-pending, and either without
							// production or with production still planned.
							foreach (var prz in poz.Przydziały.Where(p => p.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany).Where(p => p.Produkcja == null || p.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji))
							{
								// Same conversion as the remainder. Example: assigned 40, norm
								// factor 2, component 3, item factor 1 gives 40 / 2 * 3 = 60.
								decimal iloscPrzypisana = prz.Ilosc / norma.PrzelicznikJm * skladnik.Ilosc * tw.PrzelicznikJm;
								// The Id check keeps a position that was already listed from being
								// added twice.
								if (iloscPrzypisana > 0 && !poleceniaTow.Any(q => q.Id == poz.Id))
									poleceniaTow.Add(poz);

								// Stays 0 for norms of other preparation kinds, so the whole
								// converted assignment counts as demand.
								decimal pobraneMagazynowo = 0;
								// For preparation kinds R, RP, W and P, stock already taken for
								// this item is netted against the assigned need: picks plus
								// realization transfers minus put-backs.
								if (poz.NormaProdukcji != null && (poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga || poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM || poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste || poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM))
								{
									// Example: picks 12 plus transfers 3 minus put-backs 5 gives
									// 10 already taken.
									pobraneMagazynowo = prz.RuchyMagazynowe
										.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.przesuniecieMiedzyMagazynami)
										.SelectMany(p => p.PozycjeRuchuMagazynowego)
										.Where(p => p.Id_tw == tw.Id)
										.Sum(p => p.Ilosc);
									pobraneMagazynowo -= prz.RuchyMagazynowe
										.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji)
										.SelectMany(p => p.PozycjeRuchuMagazynowego)
										.Where(p => p.Id_tw == tw.Id)
										.Sum(p => p.Ilosc);										
								}
								// For items with the mass feature, at a workstation that matches
								// the element, the workstation's own stock covers the need first.
								// Every assignment's workstation id must match exactly one loaded
								// workstation, or Single throws.
								if (tw.Cechy.Count(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) > 0 &&
									stnw.Single(s => s.Id == prz.StanowiskoPracownika_Id).CzyPasujeMUElementMasowy(tw.Id, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
								{
									// The workstation has a stock row for this item. Otherwise the
									// plain remainder is added.
									if (stnw.Single(s => s.Id == prz.StanowiskoPracownika_Id).StanyMagazynowe.Count(s => s.Id_tw == tw.Id) > 0)
									{
										// This is the object held in stnw, so changing its Ilosc
										// affects later assignments in the same refresh.
										StanMagazynowyStanowiska sms = stnw.Single(s => s.Id == prz.StanowiskoPracownika_Id).StanyMagazynowe.First(s => s.Id_tw == tw.Id);
										// When taken stock already covers the assignment, the else
										// branch adds Max(0, negative) = 0 and the station's stock
										// is left as it was.
										if (iloscPrzypisana - pobraneMagazynowo > 0)
										{
											// Example: assigned 10, taken 4, station holds 8: need
											// 6 fits, so the station drops to 2 and nothing is
											// added. If the station held 5, then 10 − (4 + 5) = 1
											// is added and the station is zeroed.
											if (iloscPrzypisana - pobraneMagazynowo <= sms.Ilosc)
											{
												sms.Ilosc -= (iloscPrzypisana - pobraneMagazynowo);
												suma += 0;
											}
											else
											{
												suma += Math.Max(0, iloscPrzypisana - (pobraneMagazynowo + sms.Ilosc));
												sms.Ilosc = 0;
											}
										}
										else
											suma += Math.Max(0, iloscPrzypisana - pobraneMagazynowo);
									}
									else
										suma += Math.Max(0, iloscPrzypisana - pobraneMagazynowo);
								}
								else
									suma += Math.Max(0, iloscPrzypisana - pobraneMagazynowo);
							}


						}
					}
				}

				// Projected stock = stock in selected warehouses + production still to come for
				// this item − demand. A cancelled position contributes only its live assignments.
				// Otherwise it contributes the ordered quantity minus finished-awaiting-acceptance
				// amounts in running production. Each position is clamped at 0. Example: 50 + (30
				// − 10) − 45 = 25.
				decimal stanMag = buffor.GetTowarGT(tw.Id).StanyMagazynowe.Where(m => mag == null || mag.Count(o => o.Id == m.Magazyn_Id) > 0).Sum(s => s.Stan) * tw.PrzelicznikJm +
					zlec.SelectMany(z => z.Pozycje).Where(p => p.IdTw_Sub == tw.Id).Where(p => mag == null || (mag != null && mag.Count(o => o.Id == p.Hala.MagazynWyjscia_Id) > 0)).Sum(p => Math.Max(0, p.Anulowana ? p.Przydziały.Where(r => r.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany && (r.Produkcja == null || r.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji)).Sum(r => r.Ilosc) : p.Ilosc_Zlecenia - p.Przydziały.Where(r => (r.StatusPrzydzialu == StatusPrzydzialu.Zakończone || r.StatusPrzydzialu == StatusPrzydzialu.ZakonczonyAnulowany) && r.Produkcja != null && r.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji).Sum(r => r.Ilosc))) - suma;

				// Codes 0–4 test projected stock and 11–14 test raw warehouse stock. A min or max
				// of 0 counts as unset, so the item is skipped for those codes.
				if (adGridScheme1.Filtr5.WybranaOpcja != null && (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 0 && stanMag >= 0) continue;
				// Example with min 10: stanMag 7 keeps the item under code 1 and stanMag 12 skips
				// it. With min 0 the item is skipped whatever its stock.
				if (adGridScheme1.Filtr5.WybranaOpcja != null && (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 1 && (tw.StanMin == 0 || stanMag >= tw.StanMin)) continue;
				if (adGridScheme1.Filtr5.WybranaOpcja != null && (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 2 && (tw.StanMaks == 0 || stanMag >= tw.StanMaks)) continue;
				if (adGridScheme1.Filtr5.WybranaOpcja != null && (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 3 && (tw.StanMin == 0 || stanMag <= tw.StanMin)) continue;
				if (adGridScheme1.Filtr5.WybranaOpcja != null && (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 4 && (tw.StanMaks == 0 || stanMag <= tw.StanMaks)) continue;
				// Codes 11–14 recompute raw stock in the selected warehouses, the same expression
				// as the "Stan magazynowy" column.
				if (adGridScheme1.Filtr5.WybranaOpcja != null && (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 11 && (tw.StanMin == 0 || buffor.GetTowarGT(tw.Id).StanyMagazynowe.Where(m => mag == null || mag.Count(o => o.Id == m.Magazyn_Id) > 0).Sum(s => s.Stan) * tw.PrzelicznikJm >= tw.StanMin)) continue;
				if (adGridScheme1.Filtr5.WybranaOpcja != null && (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 12 && (tw.StanMaks == 0 || buffor.GetTowarGT(tw.Id).StanyMagazynowe.Where(m => mag == null || mag.Count(o => o.Id == m.Magazyn_Id) > 0).Sum(s => s.Stan) * tw.PrzelicznikJm >= tw.StanMaks)) continue;
				if (adGridScheme1.Filtr5.WybranaOpcja != null && (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 13 && (tw.StanMin == 0 || buffor.GetTowarGT(tw.Id).StanyMagazynowe.Where(m => mag == null || mag.Count(o => o.Id == m.Magazyn_Id) > 0).Sum(s => s.Stan) * tw.PrzelicznikJm <= tw.StanMin)) continue;
				if (adGridScheme1.Filtr5.WybranaOpcja != null && (int?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == 14 && (tw.StanMaks == 0 || buffor.GetTowarGT(tw.Id).StanyMagazynowe.Where(m => mag == null || mag.Count(o => o.Id == m.Magazyn_Id) > 0).Sum(s => s.Stan) * tw.PrzelicznikJm <= tw.StanMaks)) continue;

				// Supplier order lines for this item across all kept documents. They feed both
				// "Zlecenia do dostawców" and "Suma zamówień".
				var zleceniaZap = dok.SelectMany(z => z.PozycjeDokumentu).Where(p => p.Towar_Id == tw.Id).ToArray();

				// Values follow the column order declared above. "Zlecony na" and "Zlecenia do
				// dostawców" are built as "name | qty | date" entries joined by newline and ';',
				// the layout CustomDrawCell splits. The produced-quantity value repeats the
				// incoming term of stanMag and must stay in step with it.
				dt.Rows.Add
					(
						tw,
						ExRodzajTowaruERP.GetNapis(tw.Rodzaj),
						tw.Symbol,
						tw.Nazwa,
						tw.Opis,
						(buffor.GetTowarGT(tw.Id).GrupaTowaru == null ? "-" : tw.GrupaTowaru.Nazwa),
						string.Join(", ", tw.Cechy.Select(c => c.CechaTowaru.Nazwa).ToArray()),
						buffor.GetTowarGT(tw.Id).StanyMagazynowe.Where(m => mag == null || mag.Count(o => o.Id == m.Magazyn_Id) > 0).Sum(s => s.Stan) * tw.PrzelicznikJm,
						tw.PrzelicznikJm == 1 ? tw.Jm : tw.JmPrzelicznika,
						(zlec.Count() == 0 ? "" : string.Join(Environment.NewLine + ";", zlec.SelectMany(z => z.Pozycje).Where(p => p.IdTw_Sub == tw.Id && !p.Anulowana).GroupBy(p => p.Zlecenie_Id).Select(p => p.First().Zlecenie.Nazwa + " | " + string.Format("{0:# ##0.000}", p.Sum(a => a.Ilosc_Zlecenia * tw.PrzelicznikJm)) + " | " + p.First().Zlecenie.Termin.DataPL()).ToArray())),
						zlec.SelectMany(z => z.Pozycje).Where(p => p.IdTw_Sub == tw.Id).Where(p => (mag == null || (mag != null && mag.Count(o => o.Id == p.Hala.MagazynWyjscia_Id) > 0))).Sum(p => Math.Max(0, p.Anulowana ? p.Przydziały.Where(r => r.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany && (r.Produkcja == null || r.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji)).Sum(r => r.Ilosc) : p.Ilosc_Zlecenia - p.Przydziały.Where(r => (r.StatusPrzydzialu == StatusPrzydzialu.Zakończone || r.StatusPrzydzialu == StatusPrzydzialu.ZakonczonyAnulowany) && r.Produkcja != null && r.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji).Sum(r => r.Ilosc))),
						suma,
						poleceniaTow.Count() == 0 ? "" : string.Join(Environment.NewLine,
							poleceniaTow.Select(p => p.Zlecenie).Where(p => p.StatusZlecenia == StatusZlecenia.Aktywne || p.StatusZlecenia == StatusZlecenia.TylkoZapisane).Select(p => p.Nazwa).Distinct().OrderBy(x => x)),
						stanMag,
						tw.StanMin,
						tw.StanMaks,
						zleceniaZap.Count() == 0 ? "" : string.Join(Environment.NewLine + ";", zleceniaZap.GroupBy(p => p.Handlowy_Id).Select(p => p.First().Handlowy.NrPelny + " | " + string.Format("{0:# ##0.000}", p.Sum(a => a.IloscMagazynowa * tw.PrzelicznikJm)) + " | " + (p.First().Handlowy.TerminRealizacji.HasValue ? p.First().Handlowy.TerminRealizacji.Value.DataPL() : "")).ToArray()),
						buffor.GetKontrahentGT(tw.PodstDostawca_Id) == null ? "(brak)" : buffor.GetKontrahentGT(tw.PodstDostawca_Id).AdresSiedziby.Nazwa,
						zleceniaZap.Count() == 0 ? 0 : (zleceniaZap.Sum(a => a.IloscMagazynowa * tw.PrzelicznikJm))
					);
			}

			// Batches the column rebuild so the grid redraws once at EndUpdate.
			adGridScheme1.GridControl.BeginUpdate();
			// Columns are dropped and rebuilt from the new table, which is why the layout is saved
			// before and restored after.
			adGridScheme1.GridView.Columns.Clear();
			// Setting null first clears the previous table before the new one is bound and its
			// columns are generated.
			adGridScheme1.GridControl.DataSource = null;
			// When no item passes the filters, dt is bound with its columns and no rows.
			adGridScheme1.GridControl.DataSource = dt;
			// Indexes are positions in dt. Column 0 holds the item object and is hidden outside
			// service mode; the click handler and the order button still read it.
			if (!Ustawienia.Handler.TrybSerwisowy) adGridScheme1.UkryjCalkowicieKolumny(0);
			// Pairs columns 1, 5, 6, 7 and 13 (kind, group, features, warehouse stock, projected
			// stock) with Filtr1–Filtr5 in order.
			adGridScheme1.WylaczFiltry(new int[] { 1, 5, 6, 7, 13 }, new adFiltr[] { adGridScheme1.Filtr1, adGridScheme1.Filtr2, adGridScheme1.Filtr3, adGridScheme1.Filtr4, adGridScheme1.Filtr5 });
			// Indexes 2 and 17 are "Symbol zapasu" and "Dostawca", the two fields the click
			// handler reacts to.
			adGridScheme1.PodlinkujKolumny(2, 17);
			// These are the decimal columns: warehouse stock, produced quantity, demand, projected
			// stock, min, max and order total.
			adGridScheme1.UstawTypDecimal(7, 10, 11, 13, 14, 15, 18);
			// These are the three multi-line text columns: "Zlecony na", "Potrzebny na" and
			// "Zlecenia do dostawców".
			adGridScheme1.UstawTypTekstowy(9, 12, 16);
			adGridScheme1.GridControl.EndUpdate();
			// Restores the layout saved by ZalpamietajUklad at the start of the refresh.
			adGridScheme1.PrzywrocUklad();
		}


		/// <summary>
		/// Ctrl + double-click on the symbol opens the item preview. On the supplier it opens the
		/// supplier preview, when the item has one. Exceptions are swallowed.
		/// </summary>
		private void adGridScheme1_GridView_RowCellClick(object sender, RowCellClickEventArgs e)
		{
			// A failed cast or missing row on an odd row handle falls into the empty catch.
			try
			{
				if (e.Clicks == 2)
				{
					// ItemArray[0] is the hidden TowarGT column holding the item object.
					var row = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);
					if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
					{
						if (e.Column.FieldName == "Symbol zapasu")
						{
							adPodgladTowaru.PopUp(((ITowarERP)row.Row.ItemArray[0]).Id, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
							return;
						}
						else if (e.Column.FieldName == "Dostawca")
						{
							var towar = ((ITowarERP)row.Row.ItemArray[0]);
							// The supplier preview opens by PodstDostawca_Id, with a title built
							// from the item's symbol.
							if (towar.PodstDostawca != null)
							{
								adPodgladKontrahenta.PopUp(towar.PodstDostawca_Id, "Podstawowy dostawca dla: " + towar.Symbol, Program.BazaMagazyn.BazaSQL);
							}
							return;
						}
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Draws each "name | qty | date" entry on its own line, split across 40/30/30 % of the
		/// width. Example: 200 px gives 80, 60 and 60. Entries without exactly three parts are
		/// skipped but still take a line slot, because length counts all of them.
		/// </summary>
		private void adGridScheme1_GridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			// The three shares add up to 1, so the name, quantity and date parts fill the cell
			// width.
			decimal roz1 = 0.40M;
			decimal roz2 = 0.30M;
			decimal roz3 = 0.30M;
			// Empty text falls through to the grid's own drawing.
			if ((e.Column.FieldName == "Zlecony na" || e.Column.FieldName == "Zlecenia do dostawców") && e.DisplayText.Length > 0)
			{
				int i = 0;
				// Example: height 60 with three entries gives 20 px per line, and entry i starts
				// at Y + 20·i.
				int length = e.DisplayText.Split(';').Count();
				// Rows are joined with newline plus ';', so each split part ends in a newline that
				// Trim removes before drawing.
				var wiersz = e.DisplayText.Split(';').Select(s => s.Trim());
				foreach (var w in wiersz)
				{
					// A name containing '|' gives more than three parts, so that entry is not
					// drawn.
					if (w.Split('|').Count() == 3)
					{
						// Name left-aligned in the first 40 %. The quantity and date that follow
						// are right-aligned.
						e.Graphics.DrawString(w.Split('|')[0], e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), new RectangleF(e.Bounds.X, e.Bounds.Y + (float)e.Bounds.Height / length * i, (int)(e.Bounds.Width * roz1), (float)e.Bounds.Height / length), new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center });
						e.Graphics.DrawString(w.Split('|')[1], e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), new RectangleF(e.Bounds.X + (int)(e.Bounds.Width * roz1), e.Bounds.Y + (float)e.Bounds.Height / length * i, (int)(e.Bounds.Width * roz2), (float)e.Bounds.Height / length), new StringFormat() { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center });
						e.Graphics.DrawString(w.Split('|')[2], e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), new RectangleF(e.Bounds.X + (int)(e.Bounds.Width * (roz1 + roz2)), e.Bounds.Y + (float)e.Bounds.Height / length * i, (int)(e.Bounds.Width * roz3), (float)e.Bounds.Height / length), new StringFormat() { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center });
						i++;
					}
				}
				// Separators at 40 % and 70 % of the width, drawn across the full cell height.
				e.Graphics.DrawLine(Pens.LightGray, new Point(e.Bounds.X + (int)(e.Bounds.Width * roz1), e.Bounds.Y), new Point(e.Bounds.X + (int)(e.Bounds.Width * roz1), e.Bounds.Y + e.Bounds.Height));
				e.Graphics.DrawLine(Pens.LightGray, new Point(e.Bounds.X + (int)(e.Bounds.Width * (roz1 + roz2)), e.Bounds.Y), new Point(e.Bounds.X + (int)(e.Bounds.Width * (roz1 + roz2)), e.Bounds.Y + e.Bounds.Height));
				// Stops the grid from also drawing the raw joined text.
				e.Handled = true;
			}
		}

		/// <summary>
		/// Works on every row of the table, not just the rows visible after grid filtering. Each
		/// item is reloaded, so kind, block flag and min/max are current values.
		/// </summary>
		private void f_dalej_Click(object sender, EventArgs e)
		{
			// DataSource is null before the first refresh, and then nothing happens.
			var dt = (DataTable)adGridScheme1.GridControl.DataSource;
			if (dt == null) return;
			List<Tuple2<ITowarERP, decimal>> naZapas = new List<Tuple2<ITowarERP, decimal>>();
			foreach (DataRow r in dt.Rows)
			{
				ITowarERP tow = null;
				string bl;
				decimal zap, zam;
				// The item is reloaded by the id in hidden column 0, so the rules below use
				// current data rather than the row's snapshot.
				Program.BazaMagazyn.Towary.PobierzTowar(out tow, out bl, ((ITowarERP)r[0]).Id);
				// Values are read by column name and must match the names set in the refresh
				// handler.
				zap = (decimal)r["Stan wyliczony"];
				zam = (decimal)r["Suma zamówień"];
				// Open supplier order quantities are added to projected stock before the quantity rules
				// below.
				zap += zam;
				// Only goods and packaging that are not blocked are proposed. Kits, raw materials
				// and services never are.
				if ((tow.Rodzaj == RodzajTowaruERP.Towar || tow.Rodzaj == RodzajTowaruERP.Opakowanie) && !tow.Zablokowany)
				{
					// Below zero: cover the deficit plus max, else plus min, else just the
					// deficit. Example: −5 with max 20 gives 25.
					if (zap < 0)
					{
						if (tow.StanMaks > 0)
						{
							// Example: zap −5, max 20 gives 25.
							naZapas.Add(new Tuple2<ITowarERP, decimal>(tow, -zap + tow.StanMaks));
						}
						else
						{
							if (tow.StanMin > 0)
							{
								// Example: zap −5, no max, min 8 gives 13.
								naZapas.Add(new Tuple2<ITowarERP, decimal>(tow, -zap + tow.StanMin));
							}
							else
							{
								// With neither limit set, just the deficit is proposed. Example:
								// −5 gives 5.
								naZapas.Add(new Tuple2<ITowarERP, decimal>(tow, -zap));
							}
						}
					}
					else
					{
						// Below a set min: fill up to max if set, else to min. Example: 3 with min
						// 10 and no max gives 7.
						if (tow.StanMin > 0 && tow.StanMin > zap)
						{
							if (tow.StanMaks > 0)
							{
								// Example: zap 3, min 10, max 20 gives 17.
								naZapas.Add(new Tuple2<ITowarERP, decimal>(tow, tow.StanMaks - zap));
							}
							else
							{
								naZapas.Add(new Tuple2<ITowarERP, decimal>(tow, tow.StanMin - zap));
							}
						}
					}
				}
			}
			// Opens the ordering form even when naZapas is empty.
			F_ZamowZapasy.PopUp(naZapas.ToArray());
		}

		/// <summary>
		/// Disposes components only when disposing from code and the container exists, then lets
		/// the base class release the rest.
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
		/// Designer layout: the grid fills the first row of a two-row table and the order button
		/// sits in the fixed 55 px second row. Filtr7–Filtr10 and the date filters are hidden. The
		/// grid is read-only with multi-select, and the refresh, click and custom-draw handlers are
		/// wired here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(R_RaportZapasow));
			this.adGridScheme1 = new adKontrolkiADVv2.adGridSchemeAdv();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.f_dalej = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// adGridScheme1
			// 
			this.adGridScheme1.BackColor = System.Drawing.Color.White;
			this.adGridScheme1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.adGridScheme1.DodatkoweFiltry = true;
			// 
			// adFiltr1
			// 
			this.adGridScheme1.Filtr1.adGridView = this.adGridScheme1.GridControl;
			this.adGridScheme1.Filtr1.BackColor = System.Drawing.Color.White;
			this.adGridScheme1.Filtr1.Location = new System.Drawing.Point(0, 3);
			this.adGridScheme1.Filtr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.adGridScheme1.Filtr1.MultiWybor = false;
			this.adGridScheme1.Filtr1.MultiWyborOdwroc = false;
			this.adGridScheme1.Filtr1.Name = "adFiltr1";
			this.adGridScheme1.Filtr1.Napis = "rodzaju:";
			this.adGridScheme1.Filtr1.NapisDefault = "(dowolnego)";
			this.adGridScheme1.Filtr1.NapisWartości = "(dowolnego)";
			this.adGridScheme1.Filtr1.Size = new System.Drawing.Size(131, 14);
			this.adGridScheme1.Filtr1.TabIndex = 0;
			this.adGridScheme1.Filtr1.WartoscDefault = null;
			// 
			// adFiltr10
			// 
			this.adGridScheme1.Filtr10.adGridView = this.adGridScheme1.GridControl;
			this.adGridScheme1.Filtr10.Location = new System.Drawing.Point(199, 3);
			this.adGridScheme1.Filtr10.MultiWybor = false;
			this.adGridScheme1.Filtr10.MultiWyborOdwroc = false;
			this.adGridScheme1.Filtr10.Name = "adFiltr10";
			this.adGridScheme1.Filtr10.Napis = "filtr10";
			this.adGridScheme1.Filtr10.NapisDefault = "(dowolna)";
			this.adGridScheme1.Filtr10.NapisWartości = "(dowolna)";
			this.adGridScheme1.Filtr10.Size = new System.Drawing.Size(55, 7);
			this.adGridScheme1.Filtr10.TabIndex = 10;
			this.adGridScheme1.Filtr10.Visible = false;
			this.adGridScheme1.Filtr10.WartoscDefault = null;
			// 
			// adFiltr2
			// 
			this.adGridScheme1.Filtr2.adGridView = this.adGridScheme1.GridControl;
			this.adGridScheme1.Filtr2.BackColor = System.Drawing.Color.White;
			this.adGridScheme1.Filtr2.Location = new System.Drawing.Point(131, 3);
			this.adGridScheme1.Filtr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.adGridScheme1.Filtr2.MultiWybor = false;
			this.adGridScheme1.Filtr2.MultiWyborOdwroc = false;
			this.adGridScheme1.Filtr2.Name = "adFiltr2";
			this.adGridScheme1.Filtr2.Napis = ", z grupy:";
			this.adGridScheme1.Filtr2.NapisDefault = "(dowolnej)";
			this.adGridScheme1.Filtr2.NapisWartości = "(dowolnej)";
			this.adGridScheme1.Filtr2.Size = new System.Drawing.Size(129, 14);
			this.adGridScheme1.Filtr2.TabIndex = 1;
			this.adGridScheme1.Filtr2.WartoscDefault = null;
			// 
			// adFiltr3
			// 
			this.adGridScheme1.Filtr3.adGridView = this.adGridScheme1.GridControl;
			this.adGridScheme1.Filtr3.BackColor = System.Drawing.Color.White;
			this.adGridScheme1.Filtr3.Location = new System.Drawing.Point(260, 3);
			this.adGridScheme1.Filtr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.adGridScheme1.Filtr3.MultiWybor = false;
			this.adGridScheme1.Filtr3.MultiWyborOdwroc = false;
			this.adGridScheme1.Filtr3.Name = "adFiltr3";
			this.adGridScheme1.Filtr3.Napis = ", z cechą:";
			this.adGridScheme1.Filtr3.NapisDefault = "(dowolną)";
			this.adGridScheme1.Filtr3.NapisWartości = "(dowolną)";
			this.adGridScheme1.Filtr3.Size = new System.Drawing.Size(126, 14);
			this.adGridScheme1.Filtr3.TabIndex = 1;
			this.adGridScheme1.Filtr3.WartoscDefault = null;
			// 
			// adFiltr4
			// 
			this.adGridScheme1.Filtr4.adGridView = this.adGridScheme1.GridControl;
			this.adGridScheme1.Filtr4.BackColor = System.Drawing.Color.White;
			this.adGridScheme1.Filtr4.Location = new System.Drawing.Point(386, 3);
			this.adGridScheme1.Filtr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.adGridScheme1.Filtr4.MultiWybor = false;
			this.adGridScheme1.Filtr4.MultiWyborOdwroc = false;
			this.adGridScheme1.Filtr4.Name = "adFiltr4";
			this.adGridScheme1.Filtr4.Napis = ", na magazynie:";
			this.adGridScheme1.Filtr4.NapisDefault = "(dowolnym)";
			this.adGridScheme1.Filtr4.NapisWartości = "(dowolnym)";
			this.adGridScheme1.Filtr4.Size = new System.Drawing.Size(165, 14);
			this.adGridScheme1.Filtr4.TabIndex = 1;
			this.adGridScheme1.Filtr4.WartoscDefault = null;
			// 
			// adFiltr5
			// 
			this.adGridScheme1.Filtr5.adGridView = this.adGridScheme1.GridControl;
			this.adGridScheme1.Filtr5.BackColor = System.Drawing.Color.White;
			this.adGridScheme1.Filtr5.Location = new System.Drawing.Point(551, 3);
			this.adGridScheme1.Filtr5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.adGridScheme1.Filtr5.MultiWybor = false;
			this.adGridScheme1.Filtr5.MultiWyborOdwroc = false;
			this.adGridScheme1.Filtr5.Name = "adFiltr5";
			this.adGridScheme1.Filtr5.Napis = ", ze stanami:";
			this.adGridScheme1.Filtr5.NapisDefault = "(dowolnymi)";
			this.adGridScheme1.Filtr5.NapisWartości = "(dowolnymi)";
			this.adGridScheme1.Filtr5.Size = new System.Drawing.Size(152, 14);
			this.adGridScheme1.Filtr5.TabIndex = 1;
			this.adGridScheme1.Filtr5.WartoscDefault = null;
			// 
			// adFiltr6
			// 
			this.adGridScheme1.Filtr6.adGridView = this.adGridScheme1.GridControl;
			this.adGridScheme1.Filtr6.Location = new System.Drawing.Point(3, 3);
			this.adGridScheme1.Filtr6.MultiWybor = false;
			this.adGridScheme1.Filtr6.MultiWyborOdwroc = false;
			this.adGridScheme1.Filtr6.Name = "adFiltr6";
			this.adGridScheme1.Filtr6.Napis = "kartoteki:";
			this.adGridScheme1.Filtr6.NapisDefault = "(dowolne)";
			this.adGridScheme1.Filtr6.NapisWartości = "(dowolne)";
			this.adGridScheme1.Filtr6.Size = new System.Drawing.Size(125, 1);
			this.adGridScheme1.Filtr6.TabIndex = 6;
			this.adGridScheme1.Filtr6.WartoscDefault = null;
			// 
			// adFiltr7
			// 
			this.adGridScheme1.Filtr7.adGridView = this.adGridScheme1.GridControl;
			this.adGridScheme1.Filtr7.Location = new System.Drawing.Point(76, 3);
			this.adGridScheme1.Filtr7.MultiWybor = false;
			this.adGridScheme1.Filtr7.MultiWyborOdwroc = false;
			this.adGridScheme1.Filtr7.Name = "adFiltr7";
			this.adGridScheme1.Filtr7.Napis = "filtr7";
			this.adGridScheme1.Filtr7.NapisDefault = "(dowolna)";
			this.adGridScheme1.Filtr7.NapisWartości = "(dowolna)";
			this.adGridScheme1.Filtr7.Size = new System.Drawing.Size(49, 1);
			this.adGridScheme1.Filtr7.TabIndex = 7;
			this.adGridScheme1.Filtr7.Visible = false;
			this.adGridScheme1.Filtr7.WartoscDefault = null;
			// 
			// adFiltr8
			// 
			this.adGridScheme1.Filtr8.adGridView = this.adGridScheme1.GridControl;
			this.adGridScheme1.Filtr8.Location = new System.Drawing.Point(125, 3);
			this.adGridScheme1.Filtr8.MultiWybor = false;
			this.adGridScheme1.Filtr8.MultiWyborOdwroc = false;
			this.adGridScheme1.Filtr8.Name = "adFiltr8";
			this.adGridScheme1.Filtr8.Napis = "filtr8";
			this.adGridScheme1.Filtr8.NapisDefault = "(dowolna)";
			this.adGridScheme1.Filtr8.NapisWartości = "(dowolna)";
			this.adGridScheme1.Filtr8.Size = new System.Drawing.Size(49, 1);
			this.adGridScheme1.Filtr8.TabIndex = 8;
			this.adGridScheme1.Filtr8.Visible = false;
			this.adGridScheme1.Filtr8.WartoscDefault = null;
			// 
			// adFiltr9
			// 
			this.adGridScheme1.Filtr9.adGridView = this.adGridScheme1.GridControl;
			this.adGridScheme1.Filtr9.Location = new System.Drawing.Point(174, 3);
			this.adGridScheme1.Filtr9.MultiWybor = false;
			this.adGridScheme1.Filtr9.MultiWyborOdwroc = false;
			this.adGridScheme1.Filtr9.Name = "adFiltr9";
			this.adGridScheme1.Filtr9.Napis = "filtr9";
			this.adGridScheme1.Filtr9.NapisDefault = "(dowolna)";
			this.adGridScheme1.Filtr9.NapisWartości = "(dowolna)";
			this.adGridScheme1.Filtr9.Size = new System.Drawing.Size(49, 1);
			this.adGridScheme1.Filtr9.TabIndex = 9;
			this.adGridScheme1.Filtr9.Visible = false;
			this.adGridScheme1.Filtr9.WartoscDefault = null;
			// 
			// adFiltrDaty1
			// 
			this.adGridScheme1.FiltrDaty1.adGridView = this.adGridScheme1.GridControl;
			this.adGridScheme1.FiltrDaty1.BackColor = System.Drawing.Color.White;
			this.adGridScheme1.FiltrDaty1.BezDowolna = false;
			this.adGridScheme1.FiltrDaty1.Location = new System.Drawing.Point(0, 3);
			this.adGridScheme1.FiltrDaty1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.adGridScheme1.FiltrDaty1.MultiWybor = false;
			this.adGridScheme1.FiltrDaty1.MultiWyborOdwroc = false;
			this.adGridScheme1.FiltrDaty1.Name = "adFiltrDaty1";
			this.adGridScheme1.FiltrDaty1.Napis = ", z okresu:";
			this.adGridScheme1.FiltrDaty1.NapisDefault = "(dowolny)";
			this.adGridScheme1.FiltrDaty1.NapisWartości = "(dowolny)";
			this.adGridScheme1.FiltrDaty1.PrzyszleDaty = false;
			this.adGridScheme1.FiltrDaty1.Size = new System.Drawing.Size(78, 14);
			this.adGridScheme1.FiltrDaty1.TabIndex = 0;
			this.adGridScheme1.FiltrDaty1.Visible = false;
			this.adGridScheme1.FiltrDaty1.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
			// 
			// adFiltrDaty2
			// 
			this.adGridScheme1.FiltrDaty2.adGridView = this.adGridScheme1.GridControl;
			this.adGridScheme1.FiltrDaty2.BackColor = System.Drawing.Color.White;
			this.adGridScheme1.FiltrDaty2.BezDowolna = false;
			this.adGridScheme1.FiltrDaty2.Location = new System.Drawing.Point(78, 3);
			this.adGridScheme1.FiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.adGridScheme1.FiltrDaty2.MultiWybor = false;
			this.adGridScheme1.FiltrDaty2.MultiWyborOdwroc = false;
			this.adGridScheme1.FiltrDaty2.Name = "adFiltrDaty2";
			this.adGridScheme1.FiltrDaty2.Napis = ", z okresu:";
			this.adGridScheme1.FiltrDaty2.NapisDefault = "(dowolny)";
			this.adGridScheme1.FiltrDaty2.NapisWartości = "(dowolny)";
			this.adGridScheme1.FiltrDaty2.PrzyszleDaty = false;
			this.adGridScheme1.FiltrDaty2.Size = new System.Drawing.Size(78, 14);
			this.adGridScheme1.FiltrDaty2.TabIndex = 0;
			this.adGridScheme1.FiltrDaty2.Visible = false;
			this.adGridScheme1.FiltrDaty2.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
			// 
			// adFiltrDaty3
			// 
			this.adGridScheme1.FiltrDaty3.adGridView = this.adGridScheme1.GridControl;
			this.adGridScheme1.FiltrDaty3.BackColor = System.Drawing.Color.White;
			this.adGridScheme1.FiltrDaty3.BezDowolna = false;
			this.adGridScheme1.FiltrDaty3.Location = new System.Drawing.Point(156, 3);
			this.adGridScheme1.FiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.adGridScheme1.FiltrDaty3.MultiWybor = false;
			this.adGridScheme1.FiltrDaty3.MultiWyborOdwroc = false;
			this.adGridScheme1.FiltrDaty3.Name = "adFiltrDaty3";
			this.adGridScheme1.FiltrDaty3.Napis = ", z okresu:";
			this.adGridScheme1.FiltrDaty3.NapisDefault = "(dowolny)";
			this.adGridScheme1.FiltrDaty3.NapisWartości = "(dowolny)";
			this.adGridScheme1.FiltrDaty3.PrzyszleDaty = false;
			this.adGridScheme1.FiltrDaty3.Size = new System.Drawing.Size(78, 14);
			this.adGridScheme1.FiltrDaty3.TabIndex = 0;
			this.adGridScheme1.FiltrDaty3.Visible = false;
			this.adGridScheme1.FiltrDaty3.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
			// 
			// adFiltrDaty4
			// 
			this.adGridScheme1.FiltrDaty4.adGridView = this.adGridScheme1.GridControl;
			this.adGridScheme1.FiltrDaty4.BezDowolna = false;
			this.adGridScheme1.FiltrDaty4.Location = new System.Drawing.Point(237, 3);
			this.adGridScheme1.FiltrDaty4.MultiWybor = false;
			this.adGridScheme1.FiltrDaty4.MultiWyborOdwroc = false;
			this.adGridScheme1.FiltrDaty4.Name = "adFiltrDaty4";
			this.adGridScheme1.FiltrDaty4.Napis = ", z okresu:";
			this.adGridScheme1.FiltrDaty4.NapisDefault = "(dowolny)";
			this.adGridScheme1.FiltrDaty4.NapisWartości = "(dowolny)";
			this.adGridScheme1.FiltrDaty4.PrzyszleDaty = false;
			this.adGridScheme1.FiltrDaty4.Size = new System.Drawing.Size(78, 8);
			this.adGridScheme1.FiltrDaty4.TabIndex = 14;
			this.adGridScheme1.FiltrDaty4.Visible = false;
			this.adGridScheme1.FiltrDaty4.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
			// 
			// adFiltrDaty5
			// 
			this.adGridScheme1.FiltrDaty5.adGridView = this.adGridScheme1.GridControl;
			this.adGridScheme1.FiltrDaty5.BezDowolna = false;
			this.adGridScheme1.FiltrDaty5.Location = new System.Drawing.Point(315, 3);
			this.adGridScheme1.FiltrDaty5.MultiWybor = false;
			this.adGridScheme1.FiltrDaty5.MultiWyborOdwroc = false;
			this.adGridScheme1.FiltrDaty5.Name = "adFiltrDaty5";
			this.adGridScheme1.FiltrDaty5.Napis = ", z okresu:";
			this.adGridScheme1.FiltrDaty5.NapisDefault = "(dowolny)";
			this.adGridScheme1.FiltrDaty5.NapisWartości = "(dowolny)";
			this.adGridScheme1.FiltrDaty5.PrzyszleDaty = false;
			this.adGridScheme1.FiltrDaty5.Size = new System.Drawing.Size(78, 14);
			this.adGridScheme1.FiltrDaty5.TabIndex = 15;
			this.adGridScheme1.FiltrDaty5.Visible = false;
			this.adGridScheme1.FiltrDaty5.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
			this.adGridScheme1.FiltryWczytane = false;
			// 
			// adGridButton1
			// 
			this.adGridScheme1.GridButton.FlatAppearance.BorderSize = 0;
			this.adGridScheme1.GridButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.adGridScheme1.GridButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adGridScheme1.GridButton.ForeColor = System.Drawing.SystemColors.Control;
			this.adGridScheme1.GridButton.GridControl = this.adGridScheme1.GridControl;
			this.adGridScheme1.GridButton.Image = ((System.Drawing.Image)(resources.GetObject("adGridScheme1.GridButton.Image")));
			this.adGridScheme1.GridButton.Location = new System.Drawing.Point(3, 3);
			this.adGridScheme1.GridButton.Name = "adGridButton1";
			this.adGridScheme1.GridButton.Size = new System.Drawing.Size(42, 33);
			this.adGridScheme1.GridButton.TabIndex = 0;
			this.adGridScheme1.GridButton.Text = " ";
			this.adGridScheme1.GridButton.UseVisualStyleBackColor = true;
			// 
			// gridView2
			// 
			this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
			this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
			this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
			this.adGridScheme1.GridView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
			this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
			this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
			this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
			this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
			this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
			this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
			this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
			this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
			this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
			this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
			this.adGridScheme1.GridView.Appearance.Empty.BackColor = System.Drawing.Color.White;
			this.adGridScheme1.GridView.Appearance.Empty.Options.UseBackColor = true;
			this.adGridScheme1.GridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.adGridScheme1.GridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(250, 250, 250);
			this.adGridScheme1.GridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
			this.adGridScheme1.GridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseBackColor = true;
			this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseForeColor = true;
			this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
			this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
			this.adGridScheme1.GridView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
			this.adGridScheme1.GridView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
			this.adGridScheme1.GridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
			this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
			this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
			this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
			this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
			this.adGridScheme1.GridView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
			this.adGridScheme1.GridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseBackColor = true;
			this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseForeColor = true;
			this.adGridScheme1.GridView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
			this.adGridScheme1.GridView.Appearance.FixedLine.Options.UseBackColor = true;
			this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(199, 224, 250);
			this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(199, 224, 250);
			this.adGridScheme1.GridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseBackColor = true;
			this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseForeColor = true;
			this.adGridScheme1.GridView.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
			this.adGridScheme1.GridView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(0, 255, 0);
			this.adGridScheme1.GridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
			this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBackColor = true;
			this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBorderColor = true;
			this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseForeColor = true;
			this.adGridScheme1.GridView.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
			this.adGridScheme1.GridView.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(157, 185, 200);
			this.adGridScheme1.GridView.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
			this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBackColor = true;
			this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBorderColor = true;
			this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseForeColor = true;
			this.adGridScheme1.GridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(167, 195, 210);
			this.adGridScheme1.GridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(167, 195, 210);
			this.adGridScheme1.GridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
			this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBackColor = true;
			this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBorderColor = true;
			this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseForeColor = true;
			this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
			this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
			this.adGridScheme1.GridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.adGridScheme1.GridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
			this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseBackColor = true;
			this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseFont = true;
			this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseForeColor = true;
			this.adGridScheme1.GridView.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(199, 224, 250);
			this.adGridScheme1.GridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
			this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseBackColor = true;
			this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseForeColor = true;
			this.adGridScheme1.GridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.adGridScheme1.GridView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.adGridScheme1.GridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
			this.adGridScheme1.GridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
			this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBackColor = true;
			this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
			this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseFont = true;
			this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseForeColor = true;
			this.adGridScheme1.GridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.adGridScheme1.GridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
			this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.adGridScheme1.GridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
			this.adGridScheme1.GridView.Appearance.HorzLine.Options.UseBackColor = true;
			this.adGridScheme1.GridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
			this.adGridScheme1.GridView.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
			this.adGridScheme1.GridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
			this.adGridScheme1.GridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
			this.adGridScheme1.GridView.Appearance.OddRow.Options.UseBackColor = true;
			this.adGridScheme1.GridView.Appearance.OddRow.Options.UseForeColor = true;
			this.adGridScheme1.GridView.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(217, 245, 255);
			this.adGridScheme1.GridView.Appearance.Preview.BackColor2 = System.Drawing.Color.White;
			this.adGridScheme1.GridView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(85, 128, 151);
			this.adGridScheme1.GridView.Appearance.Preview.Options.UseBackColor = true;
			this.adGridScheme1.GridView.Appearance.Preview.Options.UseForeColor = true;
			this.adGridScheme1.GridView.Appearance.Row.BackColor = System.Drawing.Color.White;
			this.adGridScheme1.GridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
			this.adGridScheme1.GridView.Appearance.Row.Options.UseBackColor = true;
			this.adGridScheme1.GridView.Appearance.Row.Options.UseForeColor = true;
			this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
			this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(177, 205, 220);
			this.adGridScheme1.GridView.Appearance.RowSeparator.Options.UseBackColor = true;
			this.adGridScheme1.GridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(204, 229, 255);
			this.adGridScheme1.GridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
			this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseBackColor = true;
			this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseForeColor = true;
			this.adGridScheme1.GridView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
			this.adGridScheme1.GridView.Appearance.VertLine.Options.UseBackColor = true;
			this.adGridScheme1.GridView.GridControl = this.adGridScheme1.GridControl;
			this.adGridScheme1.GridView.Name = "gridView2";
			this.adGridScheme1.GridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			this.adGridScheme1.GridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
			this.adGridScheme1.GridView.OptionsBehavior.Editable = false;
			this.adGridScheme1.GridView.OptionsBehavior.ReadOnly = true;
			this.adGridScheme1.GridView.OptionsCustomization.AllowQuickHideColumns = false;
			this.adGridScheme1.GridView.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
			this.adGridScheme1.GridView.OptionsSelection.MultiSelect = true;
			this.adGridScheme1.GridView.OptionsView.EnableAppearanceEvenRow = true;
			this.adGridScheme1.GridView.OptionsView.EnableAppearanceOddRow = true;
			this.adGridScheme1.GridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.adGridScheme1.GridView.OptionsView.ShowFooter = true;
			this.adGridScheme1.GridView.OptionsView.ShowGroupPanel = false;
			this.adGridScheme1.GridView.PaintStyleName = "Skin";
			this.adGridScheme1.GridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.adGridScheme1_GridView_RowCellClick);
			this.adGridScheme1.GridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.adGridScheme1_GridView_CustomDrawCell);
			this.adGridScheme1.HasloWiki = null;
			this.adGridScheme1.Licznik = true;
			this.adGridScheme1.Location = new System.Drawing.Point(3, 3);
			this.adGridScheme1.Name = "adGridScheme1";
			this.adGridScheme1.NapisFiltrów = "Zapasy";
			// 
			// adSave1
			// 
			this.adGridScheme1.Save.Grid = null;
			this.adGridScheme1.Save.Location = new System.Drawing.Point(0, 0);
			this.adGridScheme1.Save.Margin = new System.Windows.Forms.Padding(0);
			this.adGridScheme1.Save.Name = "adSave1";
			this.adGridScheme1.Save.Size = new System.Drawing.Size(24, 25);
			this.adGridScheme1.Save.TabIndex = 4;
			this.adGridScheme1.Size = new System.Drawing.Size(994, 539);
			this.adGridScheme1.SufixUkladu = "";
			this.adGridScheme1.TabIndex = 4;
			this.adGridScheme1.UkryjBelke = false;
			this.adGridScheme1.ZamienFiltry = false;
			this.adGridScheme1.ZapisFiltrow = true;
			this.adGridScheme1.ZaladujListe += new System.EventHandler(this.adGridScheme1_ZaladujListe);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.f_dalej, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.adGridScheme1, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(1000, 600);
			this.tableLayoutPanel1.TabIndex = 5;
			// 
			// f_dalej
			// 
			this.f_dalej.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_dalej.Appearance.Options.UseFont = true;
			this.f_dalej.Dock = System.Windows.Forms.DockStyle.Right;
			this.f_dalej.Image = global::Produkcja.Properties.Resources.truck;
			this.f_dalej.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.f_dalej.Location = new System.Drawing.Point(773, 548);
			this.f_dalej.Name = "f_dalej";
			this.f_dalej.Size = new System.Drawing.Size(224, 49);
			this.f_dalej.TabIndex = 5;
			this.f_dalej.Text = "&Zamów zapasy";
			this.f_dalej.Click += new System.EventHandler(this.f_dalej_Click);
			// 
			// R_RaportZapasowOLD
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "R_RaportZapasow";
			this.Size = new System.Drawing.Size(1000, 600);
			((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}


	}
}
