/*
 * Builds a one-station bulk stock movement for a hall, in one of two directions. An issue
 * (RuchNaStanowisko) moves goods from the hall's MagazynWejscia warehouse to its MagazynWProdukcji
 * warehouse. A return (RuchZeStanowiska) moves them the other way. PopUp checks rights, resolves
 * the hall, sets up headers for the chosen direction, builds an in-memory movement with proposed
 * positions, fills the form and shows it modally. Each grid row keeps its PozycjaRuchuNaStanowisko
 * object in cell 0, while quantities are edited only in the grid until Walidacja copies them into
 * the positions. Saving issues an MM document through Sfera and then records the movement; if
 * recording fails, the MM document is deleted again.
 */
using adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolki.Okna;
using adWspolne;
using Produkcja.Interfejs.Kierownictwo.Admnistracja;
using Produkcja.SferaSubiekt;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji
{
	public partial class F_RuchNaStanowisko : Form
	{
		/// <summary>
		/// Hall whose two warehouses are the source and target and whose stations fill the combo;
		/// PopUp sets it before UzupelnijPola runs, and every stock formula reads it.
		/// </summary>
		private Hala hala = null;
		/// <summary>
		/// Movement being edited; its PozycjeRuchuNaStanowisko list is the model that the grid rows
		/// mirror, with the same object references in cell 0.
		/// </summary>
		private RuchNaStanowisko ruch = null;

		public F_RuchNaStanowisko()
		{
			InitializeComponent();
		}

		/// <summary>
		/// rodzaj picks the direction; stanowisko_Id 0 means no preselected station; each elementy
		/// tuple is goods id, delivery code and quantity, where quantity 0 asks for a computed
		/// proposal. Returns Abort without the Technolog module, Cancel when hall choice is dropped
		/// or the station is in another hall, otherwise the dialog's own result.
		/// </summary>
		public static DialogResult PopUp(RodzajRuchNaStanowisko rodzaj, int stanowisko_Id = 0, Tuple2<int, string, decimal>[] elementy = null)
		{
			using (F_RuchNaStanowisko f = new F_RuchNaStanowisko())
			{
				// The early returns sit inside the using block, so the unshown form is still
				// disposed.
				if (!Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Technolog)) return DialogResult.Abort;

				Stanowisko stanowisko = null;
				// Without an id the station stays null and is chosen later in the combo.
				if (stanowisko_Id != 0) Stanowisko.Wczytaj(out stanowisko, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, stanowisko_Id, false);

				// With hall limits in force the user's own hall is used; otherwise the preselected
				// station's parent hall, or a hall the user picks from all halls sorted by Symbol.
				if (!Ustawienia.Handler.ParametryZaopatrzenie.ZniesOgraniczeniaHal) f.hala = Ustawienia.Handler.WybranyUżytkownik.Hala;
				else
				{
					if (stanowisko != null)
						f.hala = stanowisko.Ojciec.Hala;
					else
					{
						Hala.Wczytaj_Wszystkie(out Hala[] wszystkieHale, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

						using (adInputListBox<Hala> inp = new adInputListBox<Hala>())
						{
							// Closing the picker or choosing nothing returns Cancel before the
							// form is shown.
							if (inp.ShowDialog("Wybór hali", "Wybierz halę:", wszystkieHale.OrderBy(h => h.Symbol).ToArray(), "") == DialogResult.OK && inp.ResultValue != null)
							{
								f.hala = inp.ResultValue;
							}
							else
								return DialogResult.Cancel;
						}
					}
				}

				// Issue direction: the stock column header names the source warehouse,
				// MagazynWejscia.
				if (rodzaj == RodzajRuchNaStanowisko.RuchNaStanowisko)
				{
					f.Text = "Wydanie masowe na Stanowisko";
					f.Column16.HeaderText = "Stan na Stanowisku | Stan na " + f.hala.MagazynWejscia.Symbol;
					if (Ustawienia.Handler.ParametryZaopatrzenie.PokazujMasy)
					{
						f.Column19.HeaderText = "Brakuje | Brakuje kg";
					}
				}

				// Return direction: the header names MagazynWProdukcji, the shortage column
				// becomes surplus, and f_dopelnij is hidden since its formula is the
				// issue-direction proposal.
				if (rodzaj == RodzajRuchNaStanowisko.RuchZeStanowiska)
				{
					f.Text = "Przyjęcie masowe ze Stanowisk1";
					f.adGrupa1.Text = "Przyjęcie ze Stanowiska";
					f.Column16.HeaderText = "Stan na Stanowisku | Stan na " + f.hala.MagazynWProdukcji.Symbol;
					if (Ustawienia.Handler.ParametryZaopatrzenie.PokazujMasy)
						f.Column19.HeaderText = "Nadmiar | Nadmiar kg";
					else
						f.Column19.HeaderText = "Nadmiar";
					f.f_dopelnij.Visible = false;
					f.f_ZapiszIWydaj.Text = "Zapisz i przyjmij";
				}

				// The delivery code column is shown only when the KodyDostaw parameter is on.
				if (!Ustawienia.Handler.ParametryMontazysta.KodyDostaw) f.Column23.Visible = false;

				// With hall limits in force, a preselected station from another hall ends the call
				// with a warning and Cancel.
				if (!Ustawienia.Handler.ParametryZaopatrzenie.ZniesOgraniczeniaHal)
					if (stanowisko != null)
						if (Ustawienia.Handler.WybranyUżytkownik.Hala_Id != stanowisko.Ojciec.Hala_Id)
						{
							MessageBox.Show("Nie masz uprawnień do wydawania elementów na to Stanowisko Pracownika", "Brak uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							stanowisko = null;
							return DialogResult.Cancel;
						}

				// A new unsaved movement: Id 0, status TylkoZapisane, both dates from server time,
				// and the worker taken from the preselected station or null.
				f.ruch = new RuchNaStanowisko(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
				{
					Id = 0,
					Buffor = null,
					Rodzaj = rodzaj,
					Akceptowal = null,
					DataAkceptacji = Program.BazaProdukcji.CzasSerwera(),
					Utowrzyl = Ustawienia.Handler.WybranyUżytkownik,
					DataUtworzenia = Program.BazaProdukcji.CzasSerwera(),
					DokumentGT = null,
					Montaz = null,
					NrPelny = "",
					PozycjeRuchuNaStanowisko = new System.Collections.Generic.List<PozycjaRuchuNaStanowisko>(),
					PracownikStanowiska = stanowisko == null ? null : stanowisko.Pracownik,
					Produkcja = null,
					Status = StatusRuchuNaStanowisko.TylkoZapisane,
					Stanowisko = stanowisko,
					Uwagi = ""
				};

				// Goods ids already present are skipped, so for duplicate ids only the first tuple
				// counts.
				if (elementy != null)
					foreach (var el in elementy)
					{
						if (f.ruch.PozycjeRuchuNaStanowisko.Count(p => p.Id_tw == el.Item1) == 0)
						{
							Program.BazaMagazyn.Towary.PobierzTowar(out var tw, out var jmjmp, el.Item1);
							// A position is added when a quantity is given or the proposal is
							// positive. Proposal = min(stock in MagazynWejscia, max(0, station
							// maximum − station stock)); e.g. warehouse 50, maximum 30, station 12
							// gives min(50, 18) = 18. A given quantity is capped at warehouse
							// stock: 80 with stock 50 gives 50.
							if (el.Item3 > 0 || Math.Min(tw.StanyMagazynowe.Where(s => s.Magazyn_Id == f.hala.MagazynWejscia_Id).Sum(s => s.Stan)
								, Math.Max(0, tw.StanMaksymalnyStanowiska - (f.ruch.Stanowisko == null ? 0 : f.ruch.Stanowisko.StanyMagazynowe.Where(s => s.Id_tw == tw.Id).Sum(s => s.Ilosc)))) > 0)
							{
								f.ruch.PozycjeRuchuNaStanowisko.Add(new PozycjaRuchuNaStanowisko(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
								{
									Id = 0,
									Buffor = null,
									Id_tw = el.Item1,
									Ilosc = el.Item3 == 0 ? Math.Min(tw.StanyMagazynowe.Where(s => s.Magazyn_Id == f.hala.MagazynWejscia_Id).Sum(s => s.Stan)
															, Math.Max(0, tw.StanMaksymalnyStanowiska - (f.ruch.Stanowisko == null ? 0 : f.ruch.Stanowisko.StanyMagazynowe.Where(s => s.Id_tw == tw.Id).Sum(s => s.Ilosc))))
															: Math.Min(tw.StanyMagazynowe.Where(s => s.Magazyn_Id == f.hala.MagazynWejscia_Id).Sum(s => s.Stan), el.Item3),
									KodDostawy = el.Item2,
									RuchNaStanowisko = f.ruch,
									TowarGT = tw
								});
							}
						}
					}

				// Needs both hala and ruch set, hence after they are built.
				f.UzupelnijPola();

				// Blocks until the form closes; the save handler sets OK on success.
				return f.ShowDialog();
			}
		}

		/// <summary>
		/// Fills the station combo, the read-only header fields and one grid row per position, then
		/// locks editing for users without office access to issues.
		/// </summary>
		private void UzupelnijPola()
		{
			Stanowisko.Wczytaj_Wszystkie(out Stanowisko[] wszystkieStanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

			// While disabled, f_stanowiska_ValueControl_SelectedIndexChanged ignores index
			// changes, so filling the list neither resets ruch.Stanowisko nor rebuilds the grid.
			f_stanowiska.Enabled = false;
			f_stanowiska.ValueControl.Items.Clear();
			// Index 0 is the placeholder that the change handler maps to no station.
			f_stanowiska.ValueControl.Items.Add("(wybierz)");
			f_stanowiska.ValueControl.SelectedIndex = 0;
			// Only active worker-role stations of this hall, ordered by name.
			foreach (Stanowisko s in wszystkieStanowiska.Where(s => s.Rola == Rola.Pracownik && s.Aktywne && s.Ojciec.Hala_Id == hala.Id).OrderBy(st => st.Nazwa))
			{
				f_stanowiska.ValueControl.Items.Add(new ItemObject<Stanowisko>(s, s.ToString()));
				// Count − 1 is the index of the item just added, so the matching station ends up
				// selected.
				if (ruch.Stanowisko != null && s.Id == ruch.Stanowisko.Id) f_stanowiska.ValueControl.SelectedIndex = f_stanowiska.ValueControl.Items.Count - 1;
			}
			f_stanowiska.Enabled = true;

			// Null references show as "-" in the read-only fields.
			f_pracownik.Value = ruch.PracownikStanowiska == null ? "-" : ruch.PracownikStanowiska.ToString();

			f_rodzaj.Value = ExRodzajRuchNaStanowisko.GetNapis(ruch.Rodzaj);
			f_dataUtworzenia.Value = ruch.DataUtworzenia;
			f_utworzyl.Value = ruch.Utowrzyl.ToString();
			f_status.Value = ruch.Status.ToString();
			f_dataAkceptacji.Value = ruch.DataAkceptacji;
			f_akceptowal.Value = ruch.Akceptowal == null ? "-" : ruch.Akceptowal.ToString();
			f_dokument.Value = ruch.NrPelny;

			f_montaz.Value = ruch.Montaz == null ? "-" : ruch.Montaz.ToString();
			f_wp.Value = ruch.Produkcja == null ? "-" : ruch.Produkcja.ToString();

			f_uwagi.Value = ruch.Uwagi;

			foreach (PozycjaRuchuNaStanowisko poz in ruch.PozycjeRuchuNaStanowisko)
			{
				WstawPozycje(poz);
			}

			// With BrakDostepu the form can still be viewed, but every action button and the grid
			// are locked.
			if (Ustawienia.Handler.ParametryIndywidualne.DostepDoWydanZpoziomuBiura(Ustawienia.Handler.WybranyUżytkownik) == Produkcja.UstawieniaProdukcja.DostepDoWydanZpoziomuBiura.BrakDostepu)
			{
				f_dodajPozycje.Enabled = false;
				f_usunPozycje.Enabled = false;
				f_dopelnij.Enabled = false;

				f_anuluj.Enabled = false;
				f_tylkoZapisz.Enabled = false;
				f_ZapiszIWydaj.Enabled = false;

				f_masowe.ReadOnly = true;
			}
		}

		/// <summary>
		/// Appends one row in designer column order: position object, symbol | name, station stock
		/// | warehouse stock, unit, min | max, shortage or surplus, "-" button, quantity, "+"
		/// button, mass, delivery code. Any other rodzaj value adds no row.
		/// </summary>
		private void WstawPozycje(PozycjaRuchuNaStanowisko poz)
		{
			if (ruch.Rodzaj == RodzajRuchNaStanowisko.RuchNaStanowisko)
			{
				// Shortage = max(0, station maximum − station stock); e.g. maximum 30 and station
				// 12 give 18, and with PokazujMasy and Masa 0.5 the kg part is 9. The unit is Jm
				// when PrzelicznikJm is 1, else JmPrzelicznika.
				f_masowe.Rows.Add(new object[] {
				poz,
				poz.TowarGT.Symbol + " | " + poz.TowarGT.Nazwa,
				string.Format("{0:# ##0.000}", ruch.Stanowisko == null ? 0 : ruch.Stanowisko.StanyMagazynowe.Where(s => s.Id_tw == poz.Id_tw).Sum(s => s.Ilosc)) + " | "
												+ string.Format("{0:# ##0.000}", poz.TowarGT.StanyMagazynowe.Where(s => s.Magazyn_Id == hala.MagazynWejscia_Id).Sum(s => s.Stan)),
				poz.TowarGT.PrzelicznikJm == 1 ? poz.TowarGT.Jm : poz.TowarGT.JmPrzelicznika,
				string.Format("{0:# ##0.000}", poz.TowarGT.StanMinimalnyStanowiska) + " | " + string.Format("{0:# ##0.000}", poz.TowarGT.StanMaksymalnyStanowiska),

				!Ustawienia.Handler.ParametryZaopatrzenie.PokazujMasy ? string.Format("{0:# ##0.000}", Math.Max(0, poz.TowarGT.StanMaksymalnyStanowiska - (ruch.Stanowisko == null ? 0 : ruch.Stanowisko.StanyMagazynowe.Where(s => s.Id_tw == poz.Id_tw).Sum(s => s.Ilosc))))
				: string.Format("{0:# ##0.000}", Math.Max(0, poz.TowarGT.StanMaksymalnyStanowiska - (ruch.Stanowisko == null ? 0 : ruch.Stanowisko.StanyMagazynowe.Where(s => s.Id_tw == poz.Id_tw).Sum(s => s.Ilosc))))
										+ " | " + string.Format("{0:# ##0.000}", Math.Max(0, poz.TowarGT.StanMaksymalnyStanowiska - (ruch.Stanowisko == null ? 0 : ruch.Stanowisko.StanyMagazynowe.Where(s => s.Id_tw == poz.Id_tw).Sum(s => s.Ilosc))) * poz.TowarGT.Masa),

				"-", poz.Ilosc, "+", poz.Ilosc * poz.TowarGT.Masa,
				poz.KodDostawy
			});
			}

			// Surplus = max(0, station stock − station maximum); e.g. station 40, maximum 30 gives
			// 10. The warehouse stock shown is MagazynWProdukcji.
			if (ruch.Rodzaj == RodzajRuchNaStanowisko.RuchZeStanowiska)
			{
				f_masowe.Rows.Add(new object[] {
				poz,
				poz.TowarGT.Symbol + " | " + poz.TowarGT.Nazwa,
				string.Format("{0:# ##0.000}", ruch.Stanowisko == null ? 0 : ruch.Stanowisko.StanyMagazynowe.Where(s => s.Id_tw == poz.Id_tw).Sum(s => s.Ilosc)) + " | "
												+ string.Format("{0:# ##0.000}", poz.TowarGT.StanyMagazynowe.Where(s => s.Magazyn_Id == hala.MagazynWProdukcji_Id).Sum(s => s.Stan)),
				poz.TowarGT.PrzelicznikJm == 1 ? poz.TowarGT.Jm : poz.TowarGT.JmPrzelicznika,
				string.Format("{0:# ##0.000}", poz.TowarGT.StanMinimalnyStanowiska) + " | " + string.Format("{0:# ##0.000}", poz.TowarGT.StanMaksymalnyStanowiska),

				!Ustawienia.Handler.ParametryZaopatrzenie.PokazujMasy ? string.Format("{0:# ##0.000}", Math.Max(0, ((ruch.Stanowisko == null ? 0 : ruch.Stanowisko.StanyMagazynowe.Where(s => s.Id_tw == poz.Id_tw).Sum(s => s.Ilosc)) - poz.TowarGT.StanMaksymalnyStanowiska)))
				: string.Format("{0:# ##0.000}", Math.Max(0, ((ruch.Stanowisko == null ? 0 : ruch.Stanowisko.StanyMagazynowe.Where(s => s.Id_tw == poz.Id_tw).Sum(s => s.Ilosc)) - poz.TowarGT.StanMaksymalnyStanowiska)))
										+ " | " + string.Format("{0:# ##0.000}", Math.Max(0, ((ruch.Stanowisko == null ? 0 : ruch.Stanowisko.StanyMagazynowe.Where(s => s.Id_tw == poz.Id_tw).Sum(s => s.Ilosc)) - poz.TowarGT.StanMaksymalnyStanowiska)) * poz.TowarGT.Masa),

				"-", poz.Ilosc, "+", poz.Ilosc * poz.TowarGT.Masa,
				poz.KodDostawy
			});
			}
		}

		/// <summary>
		/// Opens the goods picker for raw materials with the current (id, delivery code) pairs,
		/// then adds a position and row for each picked item whose id is not yet listed.
		/// </summary>
		private void f_dodajPozycje_Click(object sender, EventArgs e)
		{
			using (adKontrolkiADVv2.adWybierzTowary f = new adKontrolkiADVv2.adWybierzTowary())
				if (f.PopUp(tordeTo.Encje.RodzajTowaruERP.Surowiec, 0, false, true, true, false, ruch.PozycjeRuchuNaStanowisko.Select(p => new Tuple2<int, string>(p.Id_tw, p.KodDostawy)).ToArray(), null, false, Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId, 0) == DialogResult.OK)
				{
					foreach (var tw in f.Value_Towary)
					{
						if (ruch.PozycjeRuchuNaStanowisko.Count(p => p.Id_tw == tw.Id) == 0)
						{
							if (ruch.Rodzaj == RodzajRuchNaStanowisko.RuchNaStanowisko)
							{
								// Issue: the initial quantity is the same proposal PopUp uses, and
								// the delivery code starts empty.
								PozycjaRuchuNaStanowisko pozycja = new PozycjaRuchuNaStanowisko(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
								{
									Id = 0,
									Buffor = null,
									Id_tw = tw.Id,
									Ilosc = Math.Min(tw.StanyMagazynowe.Where(s => s.Magazyn_Id == hala.MagazynWejscia_Id).Sum(s => s.Stan)
										, Math.Max(0, tw.StanMaksymalnyStanowiska - (ruch.Stanowisko == null ? 0 : ruch.Stanowisko.StanyMagazynowe.Where(s => s.Id_tw == tw.Id).Sum(s => s.Ilosc)))),
									KodDostawy = "",
									RuchNaStanowisko = ruch,
									TowarGT = tw
								};
								ruch.PozycjeRuchuNaStanowisko.Add(pozycja);

								WstawPozycje(pozycja);
							}

							if (ruch.Rodzaj == RodzajRuchNaStanowisko.RuchZeStanowiska)
							{
								// Return: the initial quantity is the surplus over the station
								// maximum, e.g. 40 − 30 = 10, or 0 without a station; Walidacja
								// checks it against stock later.
								PozycjaRuchuNaStanowisko pozycja = new PozycjaRuchuNaStanowisko(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
								{
									Id = 0,
									Buffor = null,
									Id_tw = tw.Id,
									Ilosc = Math.Max(0, (ruch.Stanowisko == null ? 0 : ruch.Stanowisko.StanyMagazynowe.Where(s => s.Id_tw == tw.Id).Sum(s => s.Ilosc))
											- tw.StanMaksymalnyStanowiska),
									KodDostawy = "",
									RuchNaStanowisko = ruch,
									TowarGT = tw
								};
								ruch.PozycjeRuchuNaStanowisko.Add(pozycja);

								WstawPozycje(pozycja);
							}
						}
					}
				}
		}

		/// <summary>
		/// Removes only the row owning SelectedCells[0], plus its position, found by the same
		/// reference held in cell 0.
		/// </summary>
		private void f_usunPozycje_Click(object sender, EventArgs e)
		{
			if (f_masowe.SelectedCells.Count > 0)
			{
				if (f_masowe.SelectedCells[0].OwningRow.Cells[0].Value is PozycjaRuchuNaStanowisko)
				{
					ruch.PozycjeRuchuNaStanowisko.Remove((PozycjaRuchuNaStanowisko)f_masowe.SelectedCells[0].OwningRow.Cells[0].Value);
					f_masowe.Rows.Remove(f_masowe.SelectedCells[0].OwningRow);
				}
			}
		}

		/// <summary>
		/// The "-" and "+" buttons change the quantity cell by 1, with the minus clamped at 0. The
		/// new value fires f_masowe_CellValueChanged, which reformats it and recalculates mass. The
		/// position's Ilosc is untouched until Walidacja.
		/// </summary>
		private void f_masowe_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && e.ColumnIndex == Column20.Index)
			{
				f_masowe.Rows[e.RowIndex].Cells[Column21.Index].Value = Math.Max(0, f_masowe.Rows[e.RowIndex].Cells[Column21.Index].Value.NaDecimal() - 1);
			}
			if (e.RowIndex >= 0 && e.ColumnIndex == Column22.Index)
			{
				f_masowe.Rows[e.RowIndex].Cells[Column21.Index].Value = f_masowe.Rows[e.RowIndex].Cells[Column21.Index].Value.NaDecimal() + 1;
			}
		}

		/// <summary>
		/// Overwrites every row's quantity, and the position's Ilosc, with the issue proposal
		/// min(input warehouse stock, max(0, maximum − station stock)), discarding manual edits.
		/// </summary>
		private void f_dopelnij_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in f_masowe.Rows)
			{
				if (row.Cells[0].Value is PozycjaRuchuNaStanowisko)
				{
					((PozycjaRuchuNaStanowisko)row.Cells[0].Value).Ilosc =
						Math.Min(((PozycjaRuchuNaStanowisko)row.Cells[0].Value).TowarGT.StanyMagazynowe.Where(s => s.Magazyn_Id == hala.MagazynWejscia_Id).Sum(s => s.Stan)
						, Math.Max(0, ((PozycjaRuchuNaStanowisko)row.Cells[0].Value).TowarGT.StanMaksymalnyStanowiska
									- (ruch.Stanowisko == null ? 0 : ruch.Stanowisko.StanyMagazynowe.Where(s => s.Id_tw == ((PozycjaRuchuNaStanowisko)row.Cells[0].Value).TowarGT.Id).Sum(s => s.Ilosc))));

					row.Cells[Column21.Index].Value = ((PozycjaRuchuNaStanowisko)row.Cells[0].Value).Ilosc;

				}
			}
		}

		private void f_stanowiska_Load(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Acts only on user changes, since UzupelnijPola disables the control while filling. Stock
		/// columns depend on the station, so all rows are rebuilt from each position's Ilosc;
		/// quantities typed only in the grid are replaced by those values.
		/// </summary>
		private void f_stanowiska_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (f_stanowiska.Enabled)
			{
				if (f_stanowiska.ValueControl.SelectedIndex == 0) ruch.Stanowisko = null; else ruch.Stanowisko = ((ItemObject<Stanowisko>)f_stanowiska.ValueControl.SelectedItem).Item;

				f_masowe.Rows.Clear();
				foreach (PozycjaRuchuNaStanowisko poz in ruch.PozycjeRuchuNaStanowisko)
				{
					WstawPozycje(poz);
				}
			}
		}

		/// <summary>
		/// The button stays disabled while this runs and the finally block re-enables it. Walidacja
		/// comes first, then the permission dialog unless IgnorujUprawnienia, then a confirmation
		/// where only Yes continues. The MM document is issued, then the movement is recorded.
		/// </summary>
		private void f_ZapiszIWydaj_Click(object sender, EventArgs e)
		{
			try
			{
				f_ZapiszIWydaj.Enabled = false;
				if (Walidacja())
				{
					if (!Ustawienia.Handler.ParametryZaopatrzenie.IgnorujUprawnienia)
						if (F_BrakUprawnienGT.PopUp(Ustawienia.Handler.WybranyUżytkownik, Ustawienia.Handler.ParametryOgolne.Uprawnienia_Magazynier, new int[] { hala.MagazynWejscia_Id, hala.MagazynWProdukcji_Id }) != DialogResult.OK)
						{
							// Processes pending window messages before the message box is shown.
							Application.DoEvents();
							MessageBox.Show("Wydanie przerwane", "Wydanie przerwane", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return;
						}

					if (ruch.Rodzaj == RodzajRuchNaStanowisko.RuchNaStanowisko)
					{
						// Walidacja has already ensured ruch.Stanowisko is not null.
						if (MessageBox.Show("Wydać elementy na Stanowisko: " + ruch.Stanowisko.ToString() + "?",
							"Wydanie elementów", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)
							== DialogResult.Yes)
						{
							// Each position becomes a (goods, Ilosc) pair, using the quantities
							// Walidacja copied from the grid, moved from MagazynWejscia to
							// MagazynWProdukcji.
							if (Sfera.WystawMM(out string Komunikat, out int Dokument_Id, out string NrPelny, this, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT,
								ruch.PozycjeRuchuNaStanowisko.Select(p => new Tuple<tordeTo.Encje.ITowarERP, decimal>(p.TowarGT, p.Ilosc)).ToArray(),
									hala.MagazynWejscia_Id, hala.MagazynWProdukcji_Id, "Wydanie elementów na Stanowisko: " + ruch.Stanowisko.ToString(),
									Ustawienia.Handler.ParametryZaopatrzenie.PokazujMM, Ustawienia.Handler.ParametryZaopatrzenie.IgnorujUprawnienia
									, null
									))
							{
								// If recording fails, the just-issued MM document is deleted and
								// the movement's document link cleared, so no MM is left without a
								// movement; the form stays open.
								if (!ruch.WstawRuchNaStanowisko(Ustawienia.Handler.WybranyUżytkownik, Dokument_Id, NrPelny))
								{
									Sfera.UsunDokument(Dokument_Id, Ustawienia.Handler.ParametryZaopatrzenie.IgnorujUprawnienia);

									ruch.Dokument_Id = 0;
									ruch.NrPelny = "";

									MessageBox.Show("Wystąpił błąd podczas zapisu ruchu elementów na stanowisko", "Błąd zapisu", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
								else
								{
									// Skipped when reservations are off. The first flag is true
									// for TylkoKomplety or KompletySurowce, the second for
									// TylkoSurowce or KompletySurowce, and the bulk feature id is
									// 0 when ElementyMasowe is off.
									if (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak)
										Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(0, null, ruch.PozycjeRuchuNaStanowisko.Select(x => x.Id_tw).ToArray()
										, Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce
										, Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce, false
										, !Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? 0 : Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne, false, Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych
										);
									MessageBox.Show("Elementy wydane", "Wydanie elementów", MessageBoxButtons.OK, MessageBoxIcon.Information);
									// Setting DialogResult closes the modal form, so PopUp returns
									// OK.
									DialogResult = DialogResult.OK;
								}
							}
							else
							{
								MessageBox.Show("Wystąpił problem podczas wystawiania dokumentu MM. Błąd: " + Komunikat, "Błąd tworzenia MM", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
					}

					// Return mirrors the issue path with the two warehouses swapped and
					// WstawRuchZeStanowiska recording the movement.
					if (ruch.Rodzaj == RodzajRuchNaStanowisko.RuchZeStanowiska)
					{
						if (MessageBox.Show("Przyjąć elementy ze Stanowiska: " + ruch.Stanowisko.ToString() + "?",
							"Przyjęcie elementów", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)
							== DialogResult.Yes)
						{
							if (Sfera.WystawMM(out string Komunikat, out int Dokument_Id, out string NrPelny, this, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT,
								ruch.PozycjeRuchuNaStanowisko.Select(p => new Tuple<tordeTo.Encje.ITowarERP, decimal>(p.TowarGT, p.Ilosc)).ToArray(),
									hala.MagazynWProdukcji_Id, hala.MagazynWejscia_Id, "Przyjęcie elementów ze Stanowiska: " + ruch.Stanowisko.ToString(),
									Ustawienia.Handler.ParametryZaopatrzenie.PokazujMM, Ustawienia.Handler.ParametryZaopatrzenie.IgnorujUprawnienia
									, null
									))
							{
								if (!ruch.WstawRuchZeStanowiska(Ustawienia.Handler.WybranyUżytkownik, Dokument_Id, NrPelny))
								{
									// Same rollback as the issue path: delete the MM document and
									// clear the link.
									Sfera.UsunDokument(Dokument_Id, Ustawienia.Handler.ParametryZaopatrzenie.IgnorujUprawnienia);

									ruch.Dokument_Id = 0;
									ruch.NrPelny = "";

									MessageBox.Show("Wystąpił błąd podczas zapisu ruchu elementów ze stanowiska", "Błąd zapisu", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
								else
								{
									if (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak)
										Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(0, null, ruch.PozycjeRuchuNaStanowisko.Select(x => x.Id_tw).ToArray()
										, Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce
										, Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce, false
										, !Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? 0 : Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne, false, Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych
										);
									MessageBox.Show("Elementy przyjęte", "Przyjęcie elementów", MessageBoxButtons.OK, MessageBoxIcon.Information);
									DialogResult = DialogResult.OK;
								}
							}
							else
							{
								MessageBox.Show("Wystąpił problem podczas wystawiania dokumentu MM. Błąd: " + Komunikat, "Błąd tworzenia MM", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
					}
				}
			}
			finally
			{
				f_ZapiszIWydaj.Enabled = true;
			}
		}

		/// <summary>
		/// Keeps the quantity and mass cells formatted with "# ##0.000" and linked by mass =
		/// quantity × Masa. Each write fires this handler again; the text comparisons end the chain
		/// once a cell already holds its formatted value. Cell 0 must hold a position.
		/// </summary>
		private void f_masowe_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && e.ColumnIndex == Column21.Index)
			{
				// Quantity edit: e.g. quantity 4 with Masa 2.5 sets mass to 10. Text that does not
				// parse sets both cells to 0.
				if (decimal.TryParse(f_masowe.Rows[e.RowIndex].Cells[Column21.Index].Value.NaString(), out var ic))
				{
					if (f_masowe.Rows[e.RowIndex].Cells[Column21.Index].Value.NaString() != string.Format("{0:# ##0.000}", ic))
					{
						f_masowe.Rows[e.RowIndex].Cells[Column21.Index].Value = string.Format("{0:# ##0.000}", ic);
					}
					if (f_masowe.Rows[e.RowIndex].Cells[Column1.Index].Value.NaString() != string.Format("{0:# ##0.000}", ic * ((PozycjaRuchuNaStanowisko)f_masowe.Rows[e.RowIndex].Cells[0].Value).TowarGT.Masa))
					{
						f_masowe.Rows[e.RowIndex].Cells[Column1.Index].Value = string.Format("{0:# ##0.000}", ic * ((PozycjaRuchuNaStanowisko)f_masowe.Rows[e.RowIndex].Cells[0].Value).TowarGT.Masa);
					}
				}
				else
				{
					f_masowe.Rows[e.RowIndex].Cells[Column21.Index].Value = string.Format("{0:# ##0.000}", 0);
					f_masowe.Rows[e.RowIndex].Cells[Column1.Index].Value = string.Format("{0:# ##0.000}", 0);
				}
			}

			if (e.RowIndex >= 0 && e.ColumnIndex == Column1.Index)
			{
				// Mass edit: when the text differs from its formatted form, quantity = mass /
				// Masa; e.g. 10 / 2.5 = 4, whose own change then rewrites the mass. Masa 0 gives
				// quantity 0.
				if (decimal.TryParse(f_masowe.Rows[e.RowIndex].Cells[Column1.Index].Value.NaString(), out var ic))
				{
					if (f_masowe.Rows[e.RowIndex].Cells[Column1.Index].Value.NaString() != string.Format("{0:# ##0.000}", ic))
					{
						if (((PozycjaRuchuNaStanowisko)f_masowe.Rows[e.RowIndex].Cells[0].Value).TowarGT.Masa > 0)
							f_masowe.Rows[e.RowIndex].Cells[Column21.Index].Value = string.Format("{0:# ##0.000}", ic / ((PozycjaRuchuNaStanowisko)f_masowe.Rows[e.RowIndex].Cells[0].Value).TowarGT.Masa);
						else
							f_masowe.Rows[e.RowIndex].Cells[Column21.Index].Value = string.Format("{0:# ##0.000}", 0);
					}
				}
				else
				{
					f_masowe.Rows[e.RowIndex].Cells[Column21.Index].Value = string.Format("{0:# ##0.000}", 0);
					f_masowe.Rows[e.RowIndex].Cells[Column1.Index].Value = string.Format("{0:# ##0.000}", 0);
				}
			}
		}

		/// <summary>
		/// Returns false at the first blocking problem. It also copies each row's quantity into the
		/// position's Ilosc, so it must run before WystawMM. Order: station chosen, at least one
		/// position, bulk-fit confirmations, quantity checks, combined error message, min/max
		/// confirmation.
		/// </summary>
		private bool Walidacja()
		{
			// Clears the earlier error mark so a fixed station no longer shows as invalid.
			f_stanowiska.Error = false;

			#region Stanowisko i pozycje

			if (ruch.Stanowisko == null)
			{
				f_stanowiska.Error = true;
				MessageBox.Show("Nie wybrano Stanowiska pracownika", "Brak Stanowiska", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				f_stanowiska.Focus();
				return false;
			}

			if (ruch.PozycjeRuchuNaStanowisko.Count <= 0)
			{
				MessageBox.Show("Nie wybrano żadnej pozycji z elementem", "Brak pozycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			foreach (DataGridViewRow r in f_masowe.Rows)
			{
				PozycjaRuchuNaStanowisko poz = (PozycjaRuchuNaStanowisko)r.Cells[0].Value;
				// A positive quantity of an item that does not fit the station requires a Yes;
				// anything else aborts.
				if (r.Cells[Column21.Index].Value.NaDecimal() > 0 && !ruch.Stanowisko.CzyPasujeMUElementMasowy(poz.Id_tw, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
				{
					if (MessageBox.Show("Wybrany element masowy: " + poz.TowarGT.Nazwa + " - jest niezalecany dla tego stanowiska pracownika. Należy potwierdzić decyzję."
						, "Niezalecany element masowy", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return false;
				}
			}

			#endregion

			#region Walidacja ilosci

			// stanNiedostatečny stays true only when no row has a hard error; przekroczonoStan is
			// a soft warning the user may accept.
			bool przekroczonoStan = false;
			bool stanNiedostatečny = true;

			if (ruch.Rodzaj == RodzajRuchNaStanowisko.RuchNaStanowisko)
			{
				foreach (DataGridViewRow r in f_masowe.Rows)
				{
					PozycjaRuchuNaStanowisko poz = (PozycjaRuchuNaStanowisko)r.Cells[0].Value;
					poz.Ilosc = r.Cells[Column21.Index].Value.NaDecimal();
					// Cleared on each run so rows fixed since the last attempt lose their mark.
					r.Cells[Column21.Index].ErrorText = "";

					if (poz.Ilosc <= 0)
					{
						stanNiedostatečny = false;
						r.Cells[Column21.Index].ErrorText = "Błędna ilość";
					}

					// Soft: station stock plus quantity above the maximum, e.g. 12 + 20 > 30.
					if (ruch.Stanowisko.StanyMagazynowe.Where(s => s.Id_tw == poz.Id_tw).Sum(s => s.Ilosc) + poz.Ilosc > poz.TowarGT.StanMaksymalnyStanowiska)
					{
						przekroczonoStan = true;
					}

					// Hard: more than the input warehouse holds.
					if (poz.Ilosc > poz.TowarGT.StanyMagazynowe.Where(s => s.Magazyn_Id == hala.MagazynWejscia_Id).Sum(s => s.Stan))
					{
						stanNiedostatečny = false;
						r.Cells[Column21.Index].ErrorText = "Brak takiej ilości towaru na magazynie";
					}
				}
			}

			if (ruch.Rodzaj == RodzajRuchNaStanowisko.RuchZeStanowiska)
			{
				foreach (DataGridViewRow r in f_masowe.Rows)
				{
					PozycjaRuchuNaStanowisko poz = (PozycjaRuchuNaStanowisko)r.Cells[0].Value;
					poz.Ilosc = r.Cells[Column21.Index].Value.NaDecimal();
					r.Cells[Column21.Index].ErrorText = "";

					if (poz.Ilosc <= 0)
					{
						stanNiedostatečny = false;
						r.Cells[Column21.Index].ErrorText = "Błędna ilość";
					}

					// Soft: the station would drop below its minimum, e.g. 12 − 10 = 2 < 5.
					if (ruch.Stanowisko.StanyMagazynowe.Where(s => s.Id_tw == poz.Id_tw).Sum(s => s.Ilosc) - poz.Ilosc < poz.TowarGT.StanMinimalnyStanowiska)
					{
						przekroczonoStan = true;
					}

					// Hard: a return may not exceed the in-production warehouse stock nor the
					// station stock. When both fail, the later error text is the one shown.
					if (poz.Ilosc > poz.TowarGT.StanyMagazynowe.Where(s => s.Magazyn_Id == hala.MagazynWProdukcji_Id).Sum(s => s.Stan))
					{
						stanNiedostatečny = false;
						r.Cells[Column21.Index].ErrorText = "Brak takiej ilości towaru na magazynie";
					}

					if (poz.Ilosc > ruch.Stanowisko.StanyMagazynowe.Where(s => s.Id_tw == poz.Id_tw).Sum(s => s.Ilosc))
					{
						stanNiedostatečny = false;
						r.Cells[Column21.Index].ErrorText = "Brak takiej ilości towaru na magazynie stanowiska";
					}
				}
			}

			// One message covers all hard errors; each affected row keeps its ErrorText mark.
			if (!stanNiedostatečny)
			{
				MessageBox.Show("Niektore pozycje uzupełnione są błędnie", "Błędne dane pozycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			// The question matches the direction; any answer but Yes stops the save.
			if (przekroczonoStan)
			{
				if (ruch.Rodzaj == RodzajRuchNaStanowisko.RuchNaStanowisko)
					if (MessageBox.Show("Niektóre wybrane elementy po wydaniu przekroczą stan maksymalny, kontynuować?", "Przekroczenie stanów maksymalnych", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
						return false;
				if (ruch.Rodzaj == RodzajRuchNaStanowisko.RuchZeStanowiska)
					if (MessageBox.Show("Niektóre wybrane elementy po przyjęciu spadną poniżej stanu minimalnego, kontynuować?", "Przekroczenie stanów minimalnych", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
						return false;
			}

			#endregion

			return true;
		}
	}
}
