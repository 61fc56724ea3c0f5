/*
 * Opens a modal dialog for editing a production norm of a goods item, or a norm template. The
 * static PopUp overloads build the form, fill its choice lists and print template lists, and load
 * or create the NormaProdukcji held in Norma. They then show, hide or lock controls and tabs based
 * on settings, licences and the current user's modules, show the dialog, and return its result;
 * the form is disposed afterwards. For a goods item, the int overload calls ZaladujNormy and then
 * builds the kit tree with PokazTowar, focusing its first node so the tabs show that node's norm.
 * Any load failure returns DialogResult.Abort without showing the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using tordeTo.Encje;
using soldeRio.Encje;
using adLicencja;
using adWspolne;
using DevExpress.XtraEditors.Repository;
using adKontrolki;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList;
using Microsoft.Web.WebView2.Core;
using Produkcja.IndywidualneRozwiazania;
using DrukowanieEtykietWP = Produkcja.UstawieniaProdukcja.DrukowanieEtykiet; // the name this form gives the setting's type

namespace Produkcja.Interfejs.Kierownictwo
{
	public partial class F_NormaProdukcji : Form
	{
		/// <summary>The norm being edited (a copy of the stored one, or a new or template norm).</summary>
		public NormaProdukcji Norma;
		/// <summary>The norm edited for each goods item of the kit tree, by the item's id.</summary>
		public Dictionary<int, NormaProdukcji> TwId_na_Norma = new Dictionary<int, NormaProdukcji>();
		/// <summary>The goods item chosen in the kit tree, whose norm the tabs show.</summary>
		public ITowarERP Wybrany;
		/// <summary>
		/// Set by both PopUp overloads when there is no current user or the user lacks the
		/// Technolog module.
		/// </summary>
		bool tylko_podglad;
		/// <summary>
		/// True when a norm template is edited instead of a goods item's norm; for it the int
		/// overload skips the goods lookup, the kit tree and the old-norm list.
		/// </summary>
		bool szablon;
		/// <summary>
		/// When true, the int overload disables the kit tree and shows only Panel2 of the split
		/// container.
		/// </summary>
		bool jedenPoziom;
		/// <summary>
		/// The _id given to the int overload once that norm has loaded; it stays 0 for new norms.
		/// </summary>
		int id_normy_oryginal;
		/// <summary>The variant chosen for all sub-kits in the variant dialog; 0 while none is chosen.</summary>
		int domyslnyWariantLadowania;
		int licznikWykrywaniaPetli;
		int limitLicznika = 100;
		bool wykrytoPetle;

		/// <summary>
		/// Only creates the designer's controls; the static PopUp overloads fill the lists and the
		/// norm after this.
		/// </summary>
		public F_NormaProdukcji()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Opens an empty norm: with _szablon a new template, otherwise a new norm whose kit is picked
		/// first with "Wybierz komplet".
		/// </summary>
		public static DialogResult PopUp(bool _szablon)
		{
			// The using block disposes the form once ShowDialog returns, so callers receive only
			// the dialog result.
			using (var f = new F_NormaProdukcji())
			{
				f.szablon = _szablon;
				// A missing current user counts the same as a user without the Technolog module.
				if (Ustawienia.Handler.WybranyUżytkownik is null || !Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Technolog))
					f.tylko_podglad = true;
				// The new norm starts with Id 0 and empty lists. Both dates are set to the current
				// time from settings, with variant 1 named Podstawowy, cost weight 100, multiplier
				// 1.0 and one label. Id_Tw is not assigned here.
				f.Norma = new NormaProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
				{
					Id = 0,
					Aktualna = false,
					DataUtworzenia = Ustawienia.Handler.CzasNow,
					DataDeaktywacji = Ustawienia.Handler.CzasNow,
					PozycjeNormy = new List<PozycjaNormy>(),
					PakowaniaWyrobu = new List<PakowanieWyrobu>(),
					SkladnikiNormy = new List<SkladnikNormy>(),
					KosztyNormy = new List<KosztNormy>(),
					PowiazaneKomplety = new List<PowiazanyKompletNormy>(),
					Użytkownik = Ustawienia.Handler.WybranyUżytkownik,
					Aktywna = true,
					WariantNumer = 1,
					WariantNazwa = "Podstawowy",
					Symbol = "",
					Nazwa = "",
					WagaKosztu = 100,
					MnoznikUslugi = 1.0M,
					IloscEtykiet = 1,
					ParametrPomiaru = ""
				};
				// Both label template lists are filled whether or not a template is being created.
				WypelnijWzoryWydrukow(f);
				// A template is marked as changed (Zmiany) from the start and its details area is
				// enabled at once. For an ordinary new norm, xtraTabPage3 stays hidden.
				if (_szablon)
				{
					f.Norma.Zmiany = true;
					f.UstawWWszystkoPodSzablony();
					f.f_szczegoly.Enabled = true;
				}
				else
					f.xtraTabPage3.PageVisible = false;
				return f.ShowDialog();
			}
		}

		/// <summary>The print template lists of the norm's page, each with "(domyslny)" first.</summary>
		static void WypelnijWzoryWydrukow(F_NormaProdukcji f)
		{
			((ComboBox)f.f_wzorWP.ValueControl).Items.Add(new Tuple2<string, WzorWydruku>("(domyslny)", null));
			// Each list is filled by its own call to Wczytaj_Wszystkie. If that call fails, the
			// list keeps only the "(domyslny)" entry, whose template is null; otherwise only
			// templates of the matching TypObiektu are added, sorted by name and shown through
			// ToString.
			if (WzorWydruku.Wczytaj_Wszystkie(out var wzory, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
				foreach (var wzor in wzory.Where(w => w.TypObiektu == TypObiektu.NormaProdukcji).OrderBy(w => w.Nazwa))
				{
					((ComboBox)f.f_wzorWP.ValueControl).Items.Add(new Tuple2<string, WzorWydruku>(wzor.ToString(), wzor));
				}

			((ComboBox)f.f_wzorPalety.ValueControl).Items.Add(new Tuple2<string, WzorWydruku>("(domyslny)", null));
			// Reuses wzory from the first load but reloads it, this time keeping templates of
			// TypObiektu.Paleta for the pallet label list.
			if (WzorWydruku.Wczytaj_Wszystkie(out wzory, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
				foreach (var wzor in wzory.Where(w => w.TypObiektu == TypObiektu.Paleta).OrderBy(w => w.Nazwa))
				{
					((ComboBox)f.f_wzorPalety.ValueControl).Items.Add(new Tuple2<string, WzorWydruku>(wzor.ToString(), wzor));
				}
		}

		/// <summary>
		/// With _id_tw equal to 0, loads norm _id and returns Abort if that fails. With any other
		/// _id_tw, _id is not used and a new norm is built for that goods item. _jedenPoziom limits
		/// the view to one norm without the kit tree.
		/// </summary>
		public static DialogResult PopUp(int _id, int _id_tw = 0, bool _szablon = false, bool _jedenPoziom = false)
		{
			using (var f = new F_NormaProdukcji())
			{
				f.szablon = _szablon;
				f.jedenPoziom = _jedenPoziom;
				// A missing user also forces preview mode here and in the lock-downs below.
				if (Ustawienia.Handler.WybranyUżytkownik is null || !Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Technolog))
					f.tylko_podglad = true;

				// At a component precision of 4 the quantity column shows four decimals (N4); any
				// other value keeps the designer's format.
				if (Ustawienia.Handler.ParametryTechnolog.PrecyzjaSkladnikow == 4)
					f.dataGridViewTextBoxColumn3.DefaultCellStyle.Format = "N4";

				((ComboBox)f.f_rodzaj2.ValueControl).Items.Add(ExRodzajPrzygotowania.GetNapis(RodzajPrzygotowania.Wymaga));
				// Beyond the Wymaga entry added first, each enabled preparation setting appends
				// its text in this fixed order, and SelectedIndex 0 then selects the first entry.
				if (Ustawienia.Handler.ParametryZaopatrzenie.PrzygotowanieSzczegolowe)
					((ComboBox)f.f_rodzaj2.ValueControl).Items.Add(ExRodzajPrzygotowania.GetNapis(RodzajPrzygotowania.Wymaga));
				if (Ustawienia.Handler.ParametryZaopatrzenie.PrzygotowanieProste)
					((ComboBox)f.f_rodzaj2.ValueControl).Items.Add(ExRodzajPrzygotowania.GetNapis(RodzajPrzygotowania.WymagaProste));
				if (Ustawienia.Handler.ParametryZaopatrzenie.PrzygotowanieSzczegoloweBezMM)
					((ComboBox)f.f_rodzaj2.ValueControl).Items.Add(ExRodzajPrzygotowania.GetNapis(RodzajPrzygotowania.WymagaBezMM));
				if (Ustawienia.Handler.ParametryZaopatrzenie.PrzygotowanieProsteBezMM)
					((ComboBox)f.f_rodzaj2.ValueControl).Items.Add(ExRodzajPrzygotowania.GetNapis(RodzajPrzygotowania.WymagaProsteBezMM));
				((ComboBox)f.f_rodzaj2.ValueControl).SelectedIndex = 0;

				((ComboBox)f.f_autoPrzydzielanie.ValueControl).Items.Add(new Tuple2<string, RodzajAutoPrzydzielania>(ExRodzajPrzygotowania.GetNapis(RodzajAutoPrzydzielania.Domyslnie), RodzajAutoPrzydzielania.Domyslnie));
				((ComboBox)f.f_autoPrzydzielanie.ValueControl).Items.Add(new Tuple2<string, RodzajAutoPrzydzielania>(ExRodzajPrzygotowania.GetNapis(RodzajAutoPrzydzielania.JezeliOperatorJestEksperymentalny), RodzajAutoPrzydzielania.JezeliOperatorJestEksperymentalny));
				((ComboBox)f.f_autoPrzydzielanie.ValueControl).Items.Add(new Tuple2<string, RodzajAutoPrzydzielania>(ExRodzajPrzygotowania.GetNapis(RodzajAutoPrzydzielania.JezeliOperatorJestEksperymentalny_WPowiazanymKontekscie), RodzajAutoPrzydzielania.JezeliOperatorJestEksperymentalny_WPowiazanymKontekscie));
				((ComboBox)f.f_autoPrzydzielanie.ValueControl).Items.Add(new Tuple2<string, RodzajAutoPrzydzielania>(ExRodzajPrzygotowania.GetNapis(RodzajAutoPrzydzielania.Makulatura), RodzajAutoPrzydzielania.Makulatura));
				((ComboBox)f.f_autoPrzydzielanie.ValueControl).SelectedIndex = 0;

				((ComboBox)f.f_rodzajPrzydzielania.ValueControl).Items.Add(ExRodzajPrzygotowania.GetNapis(TrybAutoPrzydzielania.Domyslnie));
				((ComboBox)f.f_rodzajPrzydzielania.ValueControl).Items.Add(ExRodzajPrzygotowania.GetNapis(TrybAutoPrzydzielania.Ktem16mm));
				((ComboBox)f.f_rodzajPrzydzielania.ValueControl).Items.Add(ExRodzajPrzygotowania.GetNapis(TrybAutoPrzydzielania.NajwiekszyKtem));
				((ComboBox)f.f_rodzajPrzydzielania.ValueControl).Items.Add(ExRodzajPrzygotowania.GetNapis(TrybAutoPrzydzielania.Plasko));
				((ComboBox)f.f_rodzajPrzydzielania.ValueControl).Items.Add(ExRodzajPrzygotowania.GetNapis(TrybAutoPrzydzielania.Zakatny));
				((ComboBox)f.f_rodzajPrzydzielania.ValueControl).SelectedIndex = 0;

				((ComboBox)f.f_ZPc.ValueControl).Items.Add(ExRodzajPrzygotowania.GetNapis(RejestracjaFaktow.Brak));
				((ComboBox)f.f_ZPc.ValueControl).Items.Add(ExRodzajPrzygotowania.GetNapis(RejestracjaFaktow.Poswiadczenie));
				((ComboBox)f.f_ZPc.ValueControl).Items.Add(ExRodzajPrzygotowania.GetNapis(RejestracjaFaktow.BezOgraniczen));
				((ComboBox)f.f_ZPc.ValueControl).Items.Add(ExRodzajPrzygotowania.GetNapis(RejestracjaFaktow.BezOgraniczenPlusPoswiadczenieInneStanowiska));
				((ComboBox)f.f_ZPc.ValueControl).Items.Add(ExRodzajPrzygotowania.GetNapis(RejestracjaFaktow.BezOgraniczenPlusInneStanowiska));
				((ComboBox)f.f_ZPc.ValueControl).SelectedIndex = 0;

				// The label template lists are filled before any norm is loaded.
				WypelnijWzoryWydrukow(f);

				// Load an existing norm; every path inside this branch returns, whether it
				// succeeds or fails.
				if (_id_tw == 0)
				{
					// Exactly one load runs: without _szablon the first operand calls
					// PobierzKopieNormyProdukcji and the second is false, while with _szablon the
					// first is false and NormaProdukcji.Wczytaj loads the template. A false result
					// aborts.
					if ((_szablon ? false : Program.BazaProdukcji.PobierzKopieNormyProdukcji(out f.Norma, 0, _id, true)) || (_szablon ? NormaProdukcji.Wczytaj(out f.Norma, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, _id, false) : false))
					{
						// Kept only when a stored norm or template was actually loaded.
						f.id_normy_oryginal = _id;

						// Hidden while the norms and tree load, and shown again at the end once
						// they succeed.
						f.xtraTabPage3.PageVisible = false;

						// A template has no goods item, so the lookup is skipped and to stays
						// null. Every later use of to is guarded by _szablon or szablon, which
						// hold the same value.
						ITowarERP to = null;
						string err;
						if (_szablon || (Program.BazaMagazyn.Towary.PobierzTowar(out to, out err, f.Norma.Id_Tw)))
						{
							// For a template, the symbol box is blank, the name box shows the
							// norm's Nazwa and the description box its Symbol. For a goods norm
							// all three come from the goods item, whose symbol and name also
							// overwrite the norm's own.
							f.f_symbol2.Value = _szablon ? ("") : to.Symbol;
							if (!_szablon)
							{
								f.Norma.Symbol = to.Symbol;
								f.Norma.Nazwa = to.Nazwa;
							}
							f.f_nazwa2.Value = _szablon ? f.Norma.Nazwa : to.Nazwa;
							f.f_opis2.Value = _szablon ? f.Norma.Symbol : to.Opis;

							// A loaded norm keeps its kit, so choosing another kit is disabled and
							// the details area is enabled.
							f.f_wybierz.Enabled = false;
							f.f_szczegoly.Enabled = true;

							// A template passes a blank TowarGT with Id 0 to ZaladujNormy; a false
							// result aborts before the dialog shows.
							if (!f.ZaladujNormy(_szablon ? new TowarGT(Program.BazaMagazyn, 0, 0, 0, 0) { Id = 0 } : to, true))
								return DialogResult.Abort;

							if (!f.szablon)
							{
								// Rebuilds and expands the kit tree from the goods item, then
								// focuses its root. The focus handler is called directly with null
								// arguments so the tabs show the root's norm before the dialog
								// opens.
								f.f_tree.Nodes.Clear();
								f.PokazTowar(to, f.f_tree, null, true);
								f.f_tree.ExpandAll();
								if (f.f_tree.Nodes.Count > 0)
								{
									f.f_tree.FocusedNode = f.f_tree.Nodes.FirstNode;
									f.f_tree_FocusedNodeChanged(null, null);
								}
							}

							f.xtraTabPage3.PageVisible = true;

							// The list of earlier norms is loaded and enabled only for a goods
							// item, using its id.
							f.f_stareNormy2.Enabled = false;
							if (!f.szablon)
							{
								f.WczytajStareNormy2(to.Id);

								f.f_stareNormy2.Enabled = true;
							}

							// Without the Technolog module, every editing control, including save,
							// is made read-only or disabled.
							if (Ustawienia.Handler.WybranyUżytkownik is null || !Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Technolog))
							{
								f.f_wariant2.ReadOnly = true;
								f.f_wariant2.ReadOnly = true;

								f.f_rodzaj2.ReadOnly = true;
								f.f_rodzajPrzydzielania.ReadOnly = true;
								f.f_wzorWP.ReadOnly = true;
								f.f_wzorPalety.ReadOnly = true;
								f.f_autoPrzydzielanie.ReadOnly = true;
								f.f_ZPc.ReadOnly = true;

								f.f_zwolniony2.ReadOnly = true;
								f.f_testowy2.ReadOnly = true;

								f.f_stanMaszyny.ReadOnly = true;
								f.f_dodatkoweUwagi.ReadOnly = true;

								f.f_korygowanieSkladnikow.ReadOnly = true;
								f.f_kategoriaPW.ReadOnly = true;
								f.f_kategoriaRW.ReadOnly = true;
								f.f_kategoriaRWo.ReadOnly = true;
								f.f_definiowalnyPW.ReadOnly = true;
								f.f_definiowalnyRW.ReadOnly = true;
								f.f_definiowalnyRWo.ReadOnly = true;
								f.f_rodzinaWyrobu.ReadOnly = true;
								f.f_wartoscWyrobu.ReadOnly = true;
								f.f_uslugaMnoznik.ReadOnly = true;
								f.f_alternatywneSkladniki.ReadOnly = true;

								f.f_skladniki.Enabled = false;
								f.f_addSkladnik.Enabled = false;
								f.f_subSkladnik.Enabled = false;
								f.f_rozbijKomplet.Enabled = false;
								f.f_rozbijKomplety.Enabled = false;
								f.f_addPowiazany.Enabled = false;
								f.f_delPowiazane.Enabled = false;

								f.f_domyslnaBrygada.ReadOnly = true;
								f.f_zawezBrygady.ReadOnly = true;
								f.f_brygady.Enabled = false;
								f.f_akordowy2.ReadOnly = true;

								f.f_montazBezRW.Enabled = false;
								f.f_montazBezPW.Enabled = false;
								f.f_montazBezRWodrzutow.Enabled = false;
								f.f_czasSprzatanie.Enabled = false;
								f.f_czasSzykowanie.Enabled = false;

								f.f_add.Enabled = false;
								f.f_del.Enabled = false;
								f.f_up.Enabled = false;
								f.f_down.Enabled = false;
								f.f_zapisz.Enabled = false;

								f.f_powiazane.Enabled = false;
								f.f_powiazane2.Enabled = false;
								f.f_addPowiazany.Enabled = false;
								f.f_delPowiazane.Enabled = false;

								f.f_addWyrob.Enabled = false;
								f.f_delWyrob.Enabled = false;

								f.f_kartaParametr1.ReadOnly = true;
								f.f_polaPomiaru.Enabled = false;
							}

							f.Text = "Norma produkcji";
							// The time column header carries the integer value of the norm
							// resolution setting; for example, a value of 60 gives "Czas dla 60
							// Jm".
							f.Column3.HeaderText = "Czas " + "dla " + ((int)Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).ToString() + " Jm";

							// Choices tied to an unowned licence are hidden rather than disabled.
							if (!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.ZaopatzeniePoSchemacieEksperymentalnym])
							{
								f.f_rodzaj2.Visible = false;
								f.f_rodzaj2.Visible = false;
							}
							if (!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.KalkulatorBRZ])
							{
								f.f_zwolniony2.Visible = false;
							}

							// Piecework assignment is hidden when assignments are queue-only.
							if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoKolejkowe)
							{
								f.f_akordowy2.Visible = false;
							}

							if (!Ustawienia.Handler.ParametryTechnolog.OpcjaKorygowaniaNormyProdukcji)
								f.Column15.Visible = false;

							// Both assignment lists are hidden when automatic assignment is
							// switched off in the staff settings.
							if (Ustawienia.Handler.ParametryKadr.AutoPrzydzielanie == UstawieniaProdukcja.ParametryKadr.AutomatycznePrzydzielanie.Wylaczone)
							{
								f.f_rodzajPrzydzielania.Visible = false;
								f.f_autoPrzydzielanie.Visible = false;
							}

							if (Ustawienia.Handler.ParametryTechnolog.OkresowoscZPc != UstawieniaProdukcja.OkresowoscZPc.Wylaczone)
							{
								f.f_ZPc.Visible = true;
							}

							// The goods label template is shown whenever label printing is
							// supported. The pallet template, whose caption uses the configured
							// lower-case pallet name, is shown only when the norm corrects
							// TylkoSkladniki or TylkoSkladnikiStale.
							if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukowanieEtykietWP != DrukowanieEtykietWP.BrakObslugi)
							{
								f.f_wzorWP.Visible = true;

								f.f_wzorPalety.Caption = "Wzór wydruku etykiety " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo1Palety.ToLower() + ":";

								if (f.Norma != null && (f.Norma.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || f.Norma.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale))
								{
									f.f_wzorPalety.Visible = true;
								}
								else
									f.f_wzorPalety.Visible = false;
							}

							// The costs and measurement-card tabs are both disabled and hidden
							// when their features are off.
							if (!Ustawienia.Handler.ParametryMontazysta.KosztyProdukcji)
							{
								f.xtraTabPage9.PageEnabled = false;
								f.xtraTabPage9.PageVisible = false;
							}

							if (!Ustawienia.Handler.ParametryTechnolog.KartyPomiarowe)
							{
								f.xtraTabPage10.PageEnabled = false;
								f.xtraTabPage10.PageVisible = false;
							}

							// The delete button appears when deleting is allowed by settings or
							// the current user has the Szef role.
							if (Ustawienia.Handler.ParametryTechnolog.OpcjaUsunieciaNormyProdukcji || ((Ustawienia.Handler.WybranyUżytkownik != null) && (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Szef)))
								f.f_usunNorme.Visible = true;

							// For a template this runs after all the settings-based visibility
							// above, so its changes are the last ones applied.
							if (_szablon)
								f.UstawWWszystkoPodSzablony();

							// With one level, the disabled tree is also hidden by showing only
							// Panel2.
							if (_jedenPoziom)
							{
								f.f_tree.Enabled = false;
								f.splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel2;
							}

							return f.ShowDialog();
						}
						else
						{
							// Reached only for a goods norm whose goods item could not be read;
							// err carries the reason from PobierzTowar.
							MessageBox.Show("Błąd Wczytywania towaru. err=" + err, "Błąd bazy", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return DialogResult.Abort;
						}

					}
					else
						return DialogResult.Abort;
				}



				// Reached only with a non-zero _id_tw, because the branch above always returns.
				// The new norm has explicit defaults for every setting the form edits, with _id_tw
				// as its goods item and no extra changes for _szablon.
				f.Norma = new NormaProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
				{
					Id = 0,
					Id_Tw = _id_tw,
					Aktualna = false,
					DataUtworzenia = Ustawienia.Handler.CzasNow,
					DataDeaktywacji = Ustawienia.Handler.CzasNow,
					PozycjeNormy = new List<PozycjaNormy>(),
					PakowaniaWyrobu = new List<PakowanieWyrobu>(),
					SkladnikiNormy = new List<SkladnikNormy>(),
					KosztyNormy = new List<KosztNormy>(),
					PowiazaneKomplety = new List<PowiazanyKompletNormy>(),
					Użytkownik = Ustawienia.Handler.WybranyUżytkownik,
					CzasSzykowania = 0,
					CzasSprzatania = 0,
					Aktywna = true,
					WariantNumer = 1,
					WariantNazwa = "Podstawowy",
					RodzajPrzygotowania = RodzajPrzygotowania.Wymaga,
					BezRW = false,
					BezPW = false,
					BezRWodpadow = false,
					AutoPrzydzielanie = RodzajAutoPrzydzielania.Domyslnie,
					TrybPrzydzielania = TrybAutoPrzydzielania.Domyslnie,
					WzorWydruku = null,
					WzorWydrukuPalet = null,
					KategoriaDokPW = 0,
					KategoriaDokRW = 0,
					KategoriaDokRWo = 0,
					DokumentDefiniowalnyPW = 0,
					DokumentDefiniowalnyRW = 0,
					DokumentDefiniowalnyRWo = 0,
					RejestracjaFaktow = RejestracjaFaktow.Brak,
					WagaKosztu = 100,
					RodzinaWyrobu = null,
					Usluga = null,
					MnoznikUslugi = 1.0M,
					IloscEtykiet = 1,
					TrybFaktow = TrybFaktow.DoZlecenCyklicznych,
					TrybPomiarow = TrybPomiarow.BRAK,
					KartaPomiarowa = null,
					ParametrPomiaru = "",
					MagazynPW_Id = 0,
					KorygowanieSkladnikowEx = RodzajKorygowaniaEx.NONE
				};
				f.jedenPoziom = _jedenPoziom;
				// The tab is hidden here and, unlike the loading path, is not shown again in this
				// method.
				f.xtraTabPage3.PageVisible = false;
				ITowarERP t;
				string errt;
				// The goods item must exist; otherwise the database error is shown and the dialog
				// is not opened.
				if (Program.BazaMagazyn.Towary.PobierzTowar(out t, out errt, f.Norma.Id_Tw))
				{
					f.f_symbol2.Value = t.Symbol;
					f.Norma.Symbol = t.Symbol;
					f.Norma.Nazwa = t.Nazwa;
					f.f_nazwa2.Value = t.Nazwa;
					f.f_opis2.Value = t.Opis;

					f.f_wybierz.Enabled = false;
					f.f_szczegoly.Enabled = true;

					// ZaladujNormy receives the goods item just read, and a false result aborts.
					if (!f.ZaladujNormy(t, true))
						return DialogResult.Abort;

					// The same tree setup as for a loaded norm, ending with the root focused and
					// its norm shown in the tabs.
					f.f_tree.Nodes.Clear();
					f.PokazTowar(t, f.f_tree, null, true);
					f.f_tree.ExpandAll();
					if (f.f_tree.Nodes.Count > 0)
					{
						f.f_tree.FocusedNode = f.f_tree.Nodes.FirstNode;
						f.f_tree_FocusedNodeChanged(null, null);
					}

					// The same lock-down as for a loaded norm, applied to the new norm.
					if (Ustawienia.Handler.WybranyUżytkownik is null || !Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Technolog))
					{
						f.f_add.Enabled = false;
						f.f_del.Enabled = false;
						f.f_up.Enabled = false;
						f.f_down.Enabled = false;
						f.f_zapisz.Enabled = false;

						f.f_czasSprzatanie.Enabled = false;
						f.f_czasSzykowanie.Enabled = false;

						f.f_rodzaj2.ReadOnly = true;
						f.f_rodzajPrzydzielania.ReadOnly = true;
						f.f_wzorWP.ReadOnly = true;
						f.f_wzorPalety.ReadOnly = true;
						f.f_autoPrzydzielanie.ReadOnly = true;
						f.f_ZPc.ReadOnly = true;

						f.f_zwolniony2.ReadOnly = true;
						f.f_testowy2.ReadOnly = true;

						f.f_stanMaszyny.ReadOnly = true;
						f.f_dodatkoweUwagi.ReadOnly = true;

						f.f_korygowanieSkladnikow.ReadOnly = true;
						f.f_kategoriaPW.ReadOnly = true;
						f.f_kategoriaRW.ReadOnly = true;
						f.f_kategoriaRWo.ReadOnly = true;
						f.f_definiowalnyPW.ReadOnly = true;
						f.f_definiowalnyRW.ReadOnly = true;
						f.f_definiowalnyRWo.ReadOnly = true;
						f.f_rodzinaWyrobu.ReadOnly = true;
						f.f_wartoscWyrobu.ReadOnly = true;
						f.f_uslugaMnoznik.ReadOnly = true;
						f.f_alternatywneSkladniki.ReadOnly = true;

						f.f_skladniki.Enabled = false;
						f.f_addSkladnik.Enabled = false;
						f.f_subSkladnik.Enabled = false;
						f.f_rozbijKomplet.Enabled = false;
						f.f_rozbijKomplety.Enabled = false;
						f.f_addPowiazany.Enabled = false;
						f.f_delPowiazane.Enabled = false;

						f.f_domyslnaBrygada.ReadOnly = true;
						f.f_zawezBrygady.ReadOnly = true;
						f.f_brygady.Enabled = false;
						f.f_akordowy2.ReadOnly = true;

						f.f_montazBezRW.Enabled = false;
						f.f_montazBezPW.Enabled = false;
						f.f_montazBezRWodrzutow.Enabled = false;

						f.f_wariant2.ReadOnly = true;
						f.f_wariant2.ReadOnly = true;

						f.f_powiazane.Enabled = false;
						f.f_powiazane2.Enabled = false;
						f.f_addPowiazany.Enabled = false;
						f.f_delPowiazane.Enabled = false;

						f.f_addWyrob.Enabled = false;
						f.f_delWyrob.Enabled = false;

						f.f_kartaParametr1.ReadOnly = true;
						f.f_polaPomiaru.Enabled = false;
					}

					f.Text = "Norma produkcji";
					// The header carries the same resolution value as in the loading path.
					f.Column3.HeaderText = "Czas " + "dla " + ((int)Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).ToString() + " Jm";

					if (!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.ZaopatzeniePoSchemacieEksperymentalnym])
					{
						f.f_rodzaj2.Visible = false;
					}

					if (!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.KalkulatorBRZ])
					{
						f.f_zwolniony2.Visible = false;
					}

					if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoKolejkowe)
						f.f_akordowy2.Visible = false;

					if (!Ustawienia.Handler.ParametryTechnolog.OpcjaKorygowaniaNormyProdukcji)
						f.Column15.Visible = false;

					if (Ustawienia.Handler.ParametryKadr.AutoPrzydzielanie == UstawieniaProdukcja.ParametryKadr.AutomatycznePrzydzielanie.Wylaczone)
					{
						f.f_rodzajPrzydzielania.Visible = false;
						f.f_autoPrzydzielanie.Visible = false;
					}

					if (Ustawienia.Handler.ParametryTechnolog.OkresowoscZPc != UstawieniaProdukcja.OkresowoscZPc.Wylaczone)
					{
						f.f_ZPc.Visible = true;
					}

					// The hook for a newly chosen norm runs after the settings-based visibility
					// and before the label checks, which read the norm as the hook leaves it.
					Rozwiazania.F_NormaProdukcji_PoWybraniuNowejNormy(f);

					// The pallet template is shown by the same TylkoSkladniki or
					// TylkoSkladnikiStale rule, without changing its caption.
					if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukowanieEtykietWP != DrukowanieEtykietWP.BrakObslugi)
					{
						f.f_wzorWP.Visible = true;

						if (f.Norma != null && (f.Norma.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || f.Norma.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale))
						{
							f.f_wzorPalety.Visible = true;
						}
						else
							f.f_wzorPalety.Visible = false;
					}

					// As in the loading path, tabs for disabled features are both disabled and
					// hidden.
					if (!Ustawienia.Handler.ParametryMontazysta.KosztyProdukcji)
					{
						f.xtraTabPage9.PageEnabled = false;
						f.xtraTabPage9.PageVisible = false;
					}

					if (!Ustawienia.Handler.ParametryTechnolog.KartyPomiarowe)
					{
						f.xtraTabPage10.PageEnabled = false;
						f.xtraTabPage10.PageVisible = false;
					}

					if (Ustawienia.Handler.ParametryTechnolog.OpcjaUsunieciaNormyProdukcji || ((Ustawienia.Handler.WybranyUżytkownik != null) && (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Szef)))
						f.f_usunNorme.Visible = true;

					// With one level, only the norm panel is shown for the new norm.
					if (_jedenPoziom)
					{
						f.f_tree.Enabled = false;
						f.splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel2;
					}

					return f.ShowDialog();
				}
				else
				{
					// The goods item given by _id_tw could not be read, so the new norm is dropped
					// and the dialog returns Abort.
					MessageBox.Show("Błąd Wczytywania towaru. err=" + errt, "Błąd bazy", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return DialogResult.Abort;
				}
			}
		}
	}
}
