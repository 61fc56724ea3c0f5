/*
 * Adds to the Z_Towary control a per-item assortment menu and the click handlers behind its grid
 * actions. ZarzadzajAsortymentem loads an ERP item and its current production recipes. It builds
 * the actions allowed by the user's role and modules, shows them in a list dialog and runs the one
 * picked. The handlers take the rows selected in adGridScheme1 and do one of three things: sync
 * reservations to the ERP through Program.BazaProdukcji, open an assembly window, or convert items
 * to kits. After the work, most handlers reload the grid with adGridScheme1_ZaladujListe.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Produkcja.UstawieniaProdukcja;
using adKontrolki.GridScheme;
using adKontrolki.Okna;
using adBazaProdukcja.Encje;
using adWspolne;
using adBaza;
using zenmeLor;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using soldeRio;
using tordeTo.Encje;
using MontazystaZalneTec;
using adKontrolkiADVv2;
using Produkcja.SferaSubiekt;

namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    public partial class Z_Towary : UserControl
    {
		/// <summary>
		/// Static, so other windows can call it with just an item id; f is used only through
		/// FindForm, as the owner of the stock-card editor. It returns false without any message
		/// when the item or its recipes fail to load, or when either comes back null.
		/// </summary>
		public static bool ZarzadzajAsortymentem(int towarId, Form f)
		{
			if (Program.BazaMagazyn.Towary.PobierzTowar(out var handlerTw, out var _, towarId) && handlerTw != null && NormaProdukcji.Wczytaj_WgIdTwAktualna(out var ns, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, towarId, tylkoAktywne: false) && ns != null)
			{
				List<Tuple2<string, int, object>> items = new List<Tuple2<string, int, object>>();
				// Only a Kierownik whose assortment-menu access is anything other than PelnyDostep
				// loses the stock-card entry; every other role and access level keeps it.
				if (!(Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik && Ustawienia.Handler.ParametryIndywidualne.DostepDoMenuAsortymentow(Ustawienia.Handler.WybranyUżytkownik) != DostepDoMenuAsortymentow.PelnyDostep))
				{
					items.Add(new Tuple2<string, int, object>("Edytuj kartotekę towarową", 1, handlerTw));
				}
				// One entry per recipe variant, in variant-number order. Users with the Technolog
				// module see edit wording and others see show wording, but both use action 2 and
				// open the same recipe window.
				foreach (NormaProdukcji n in ns.OrderBy((NormaProdukcji n) => n.WariantNumer))
				{
					if (Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Technolog))
					{
						items.Add(new Tuple2<string, int, object>("Edytuj normę produkcji - " + n.WariantNumer + ". " + n.WariantNazwa, 2, n));
					}
					else
					{
						items.Add(new Tuple2<string, int, object>("Pokaż normę produkcji - " + n.WariantNumer + ". " + n.WariantNazwa, 2, n));
					}
				}
				// Offered only for a kit with no recipes at all, and only to Technolog users; an
				// item that already has a variant gets no add entry.
				if (handlerTw.Rodzaj == RodzajTowaruERP.Komplet && ns.Count() == 0 && Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Technolog))
				{
					items.Add(new Tuple2<string, int, object>("Dodaj normę produkcji", 3, handlerTw));
				}
				// Update-request entries are added per variant, but only for kits; other item
				// kinds get none even when they have recipes.
				foreach (NormaProdukcji n2 in ns.OrderBy((NormaProdukcji n) => n.WariantNumer))
				{
					if (handlerTw.Rodzaj == RodzajTowaruERP.Komplet)
					{
						items.Add(new Tuple2<string, int, object>("Wyślij prośbę o aktualizację normy produkcji  - " + n2.WariantNumer + ". " + n2.WariantNazwa, 4, n2));
					}
				}
				// Every kit gets the new-recipe request, whether or not it already has variants.
				if (handlerTw.Rodzaj == RodzajTowaruERP.Komplet)
				{
					items.Add(new Tuple2<string, int, object>("Wyślij prośbę o nową normę produkcji", 5, handlerTw));
				}
				// Same condition as the add entry above, so entries 3 and 6 are always offered
				// together.
				if (handlerTw.Rodzaj == RodzajTowaruERP.Komplet && ns.Count() == 0 && Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Technolog))
				{
					items.Add(new Tuple2<string, int, object>("Nanieś normy produkcji", 6, handlerTw));
				}
				// The int in each entry selects the action below: 1 stock card, 2 open recipe, 3
				// new recipe, 4 update request, 5 new-recipe request, 6 take recipes from another
				// kit. The returned bool is true only for actions 1, 2, 3 and an action 6 that
				// completed or saved at least one recipe.
				using (adInputListBox<Tuple2<string, int, object>> fg = new adInputListBox<Tuple2<string, int, object>>())
				{
					// A cancelled dialog or an empty choice returns false. Item3 holds what the
					// chosen action needs: the ITowarERP for actions 1, 3, 5 and 6, and the
					// NormaProdukcji for actions 2 and 4.
					if (fg.ShowDialog("Zarządzanie asortymentem", "Zarządzaj " + handlerTw.Symbol + " - " + handlerTw.Nazwa + ":", items.ToArray(), "(wybierz)", null) == DialogResult.OK && fg.ResultValue != null)
					{
						if (fg.ResultValue.Item2 == 1)
						{
							// The editor's outcome is discarded; opening it is enough to return
							// true.
							Sfera.EdytujTowar(out var _, ((ITowarERP)fg.ResultValue.Item3).Id, f.FindForm());
							return true;
						}
						if (fg.ResultValue.Item2 == 2)
						{
							// A recipe id with item id 0 opens that existing recipe; action 3
							// below swaps them, so recipe id 0 with an item id opens a new recipe
							// for the item.
							F_NormaProdukcji.PopUp(((NormaProdukcji)fg.ResultValue.Item3).Id, 0);
							return true;
						}
						if (fg.ResultValue.Item2 == 3)
						{
							F_NormaProdukcji.PopUp(0, ((ITowarERP)fg.ResultValue.Item3).Id);
							return true;
						}
						if (fg.ResultValue.Item2 == 4)
						{
							using (adInputTextBox fg2 = new adInputTextBox())
							{
								// Cancelling the note dialog sends nothing; either way the method
								// ends with false.
								if (fg2.ShowDialog("Prośba o aktualizację normy dla kompletu: " + handlerTw.Symbol + ", " + handlerTw.Nazwa, "Notatka dla technologa:") == DialogResult.OK)
								{
									// Id 0 makes this a new request record. Here Id_Tw stays 0,
									// and the item is identified by its name and symbol plus the
									// attached recipe.
									ProsbaONorme pRO2 = new ProsbaONorme(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
									{
										Id = 0,
										Id_Tw = 0,
										Nazwa = handlerTw.Nazwa,
										Symbol = handlerTw.Symbol,
										Kierownik = Ustawienia.Handler.WybranyUżytkownik,
										RodzajProsby = RodzajProsby.Aktualizacja,
										Data = Ustawienia.Handler.CzasNow,
										NormaProdukcji = (NormaProdukcji)fg.ResultValue.Item3,
										Notka = fg2.ResultValue
									};
									if (pRO2.Zapisz(Program.BazaProdukcji))
									{
										MessageBox.Show("Wysłano prośbę do technologa", "Prośba o normę", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									}
									else
									{
										MessageBox.Show("Błąd wysyłania prośby do technologa", "Prośba o normę", MessageBoxButtons.OK, MessageBoxIcon.Hand);
									}
								}
								// Requests return false whether they were sent, failed or were
								// cancelled.
								return false;
							}
						}
						if (fg.ResultValue.Item2 == 5)
						{
							using (adInputTextBox fg3 = new adInputTextBox())
							{
								if (fg3.ShowDialog("Prośba o utworzenie normy dla kompletu: " + handlerTw.Symbol + ", " + handlerTw.Nazwa, "Notatka dla technologa:") == DialogResult.OK)
								{
									// Unlike the update request, this carries the item id and no
									// recipe.
									ProsbaONorme pRO = new ProsbaONorme(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
									{
										Id = 0,
										Id_Tw = handlerTw.Id,
										Nazwa = handlerTw.Nazwa,
										Symbol = handlerTw.Symbol,
										Kierownik = Ustawienia.Handler.WybranyUżytkownik,
										RodzajProsby = RodzajProsby.Utworzenie,
										Data = Ustawienia.Handler.CzasNow,
										NormaProdukcji = null,
										Notka = fg3.ResultValue
									};
									if (pRO.Zapisz(Program.BazaProdukcji))
									{
										MessageBox.Show("Wysłano prośbę do technologa", "Prośba o normę", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									}
									else
									{
										MessageBox.Show("Błąd wysyłania prośby do technologa", "Prośba o normę", MessageBoxButtons.OK, MessageBoxIcon.Hand);
									}
								}
								return false;
							}
						}
						if (fg.ResultValue.Item2 == 6)
						{
							MessageBox.Show("Wybierz komplet źródłowy dla skopiownaia Norm produkcji", "Przenoszenie Norm produkcji", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							using (adWybierzTowar fg4 = new adWybierzTowar())
							{
								// The picker lists kits only; closing it or picking nothing
								// returns false, with no copying.
								if (fg4.PopUp(RodzajTowaruERP.Komplet, 0, true) == DialogResult.OK && fg4.Value_Towar != null)
								{
									// Each current variant of the source kit, erased ones
									// included, is re-keyed to this item, stamped with the server
									// time and saved through ZapiszNorme. Variants are saved in
									// variant-number order. A failed save stops the copying;
									// variants saved before it stay and still count as a change.
									bool naniesiono = false;
									// The source kit is loaded the same way as the menu's own
									// recipes, so the copied set matches what its menu would list.
									if (NormaProdukcji.Wczytaj_WgIdTwAktualna(out NormaProdukcji[] ns2, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, fg4.Value_Towar.Id, tylkoAktywne: false))
									{
										foreach (NormaProdukcji n3 in ns2.OrderBy((NormaProdukcji x) => x.WariantNumer))
										{
											n3.DataUtworzenia = Program.BazaProdukcji.CzasSerwera();
											// The loaded recipe objects are changed in place
											// before saving; only the creation time and the item's
											// id, symbol and name are overwritten.
											n3.Id_Tw = handlerTw.Id;
											n3.Symbol = handlerTw.Symbol;
											n3.Nazwa = handlerTw.Nazwa;
											if (!Program.BazaProdukcji.ZapiszNorme(n3, Ustawienia.Handler.WybranyUżytkownik))
											{
												MessageBox.Show("Błąd zapisu danych do bazy", "Przenoszenie Norm produkcji", MessageBoxButtons.OK, MessageBoxIcon.Error);
												return naniesiono;
											}
											naniesiono = true;
										}
									}
									else
									{
										// A failed source load returns false before anything has
										// been saved.
										MessageBox.Show("Błąd wczytywania danych z bazy", "Przenoszenie Norm produkcji", MessageBoxButtons.OK, MessageBoxIcon.Error);
										return false;
									}
									// The confirmation is shown also when the source kit has no
									// recipes.
									MessageBox.Show("Normy zostały naniesione", "Przenoszenie Norm produkcji", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									return true;
								}
								return false;
							}
						}
						return false;
					}
					return false;
				}
			}
			return false;
		}

		/// <summary>
		/// Temporarily releases reservations on the selected items by syncing them to the ERP. It
		/// passes the same settings-derived arguments as f_odswiezRezerwacje_Click; only the
		/// seventh argument differs, true here.
		/// </summary>
		private void f_rezerwacje_Click(object sender, EventArgs e)
		{
			try
			{
				ITowarERP[] wieszaki = this.adGridScheme1.WybraneWiersze<ITowarERP>();
				// At most 30 items are listed in the question, but every selected id is still
				// sent.
				if (wieszaki != null && wieszaki.Count() > 0 && MessageBox.Show("Zdjąć chwilowo rezerwacje na:" + Environment.NewLine + string.Join(Environment.NewLine, wieszaki.Select((ITowarERP x) => "•" + x.Symbol + "-" + x.Nazwa).Take(30).ToArray()) + "?", "Zdejmowanie rezerwacji", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// The kit flag is true for TylkoKomplety or KompletySurowce, and the
					// raw-material flag for TylkoSurowce or KompletySurowce. With KompletySurowce
					// both are true. CechaMasowaId is passed only when ElementyMasowe is on;
					// otherwise 0.
					Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(0, null, wieszaki.Select((ITowarERP x) => x.Id).ToArray(),
						Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.KompletySurowce,
						Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.KompletySurowce,
						false,
						Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0,
						Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne,
						true,
						Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);
					// Reload so the grid shows the reservation state after the sync.
					this.adGridScheme1_ZaladujListe(null, null);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Refreshes reservations on the selected items. Unlike the release handler, the question
		/// lists every selected item.
		/// </summary>
		private void f_odswiezRezerwacje_Click(object sender, EventArgs e)
		{
			try
			{
				ITowarERP[] hakiWieszakowe = this.adGridScheme1.WybraneWiersze<ITowarERP>();
				if (hakiWieszakowe != null && hakiWieszakowe.Count() > 0 && MessageBox.Show("Odświeżyć rezerwacje na:" + Environment.NewLine + string.Join(Environment.NewLine, hakiWieszakowe.Select((ITowarERP x) => "•" + x.Symbol + "-" + x.Nazwa).ToArray()) + "?", "Odświeżanie rezerwacji", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(0, null, hakiWieszakowe.Select((ITowarERP x) => x.Id).ToArray(),
						Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.KompletySurowce,
						Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.KompletySurowce,
						false,
						Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0,
						Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne,
						false,
						Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);
					this.adGridScheme1_ZaladujListe(null, null);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Refreshes reservations for all production-related items at once. This handler has no
		/// try/catch, so errors from the load or the sync reach the caller. The fourth argument is
		/// true here and false in the two selection-based handlers.
		/// </summary>
		private void f_odswiezRezerwacje2_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Odświeżyć rezerwacje całego asortymentu okołoprodukcyjnego? (może to potrwać kilka minut)", "Odświeżanie rezerwacji całego asortymentu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Which item ids are collected depends on whether the ERP kind is Nexo; the call's
				// return value is not checked before idTw is used.
				Program.BazaProdukcji.WszystkieIdTowarowOkoloProdukcyjnych(out var idTw, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo);
				Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(0, null, idTw,
					Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.KompletySurowce,
					Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.KompletySurowce,
					true,
					Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0,
					Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne,
					false,
					Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);
				this.adGridScheme1_ZaladujListe(null, null);
			}
		}

		/// <summary>
		/// Opens the assembly window for the first selected row, reading the item from column 0 of
		/// the underlying DataRow.
		/// </summary>
		private void f_zmontuj_Click(object sender, EventArgs e)
		{
			try
			{
				DataRowView dataRow = null;
				if (this.adGridScheme1.GridView.SelectedRowsCount > 0)
				{
					// Only the first selected row counts, even when several are selected.
					dataRow = (DataRowView)this.adGridScheme1.GridView.GetRow(this.adGridScheme1.GridView.GetSelectedRows()[0]);
					ITowarERP t = (ITowarERP)dataRow.Row.ItemArray[0];
					F_Montaz.PopUp(t);
					this.adGridScheme1_ZaladujListe(null, null);
					return;
				}
			}
			catch
			{
			}
			// Reached when nothing is selected or reading the row throws; the window then opens
			// with no item chosen.
			F_Montaz.PopUp(null);
			this.adGridScheme1_ZaladujListe(null, null);
		}

		/// <summary>
		/// Opens cascading assembly for the first selected row with the user's UzytkownikGT. With
		/// no selection, or when reading the row throws, nothing opens and the grid is not
		/// reloaded.
		/// </summary>
		private void f_zmontujKaskadowo_Click(object sender, EventArgs e)
		{
			try
			{
				DataRowView dataRow = null;
				if (this.adGridScheme1.GridView.SelectedRowsCount > 0)
				{
					dataRow = (DataRowView)this.adGridScheme1.GridView.GetRow(this.adGridScheme1.GridView.GetSelectedRows()[0]);
					ITowarERP t = (ITowarERP)dataRow.Row.ItemArray[0];
					F_Kaskadowy.PopUp(t, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT);
					this.adGridScheme1_ZaladujListe(null, null);
					return;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Converts each selected stock card into a kit through Montazysta.ZamienTowarNaKomplet.
		/// </summary>
		private void f_zamien_Click(object sender, EventArgs e)
		{
			try
			{
				ITowarERP[] wybraneWiersze = this.adGridScheme1.WybraneWiersze<ITowarERP>();
				// Only Yes proceeds; No and Cancel both skip the conversion.
				if (wybraneWiersze != null && wybraneWiersze.Count() > 0 && MessageBox.Show("Zamienić wybrane kartoteki towarów na komplety?", "Zamień towar na komplet", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					foreach (ITowarERP t in wybraneWiersze)
					{
						string blad;
						// Each item is converted on its own; a failure shows the returned error
						// for that item and the loop goes on with the rest.
						if (!Montazysta.ZamienTowarNaKomplet(out blad, t.Id, Program.BazaMagazyn))
						{
							MessageBox.Show("Błąd zamiany towaru " + t.Symbol + "-" + t.Nazwa + " w komplet. " + blad, "Błąd zamiany towaru na komplet", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
				}
				// The grid reloads even when the user declined or nothing was selected.
				this.adGridScheme1_ZaladujListe(null, null);
			}
			catch
			{
			}
		}
    }
}
