/*
 * Runs the quantity step of the order wizard. Each row of the f_ilosciPozycji grid holds an ERP
 * document position in its first cell, plus editable columns for quantities, description, serial
 * number and a checkbox. Cell edits are normalized and copied into that position object. Column5
 * and Column9 are kept linked through Column7 and Column14, and most edits end in
 * PrzeliczIloscPozycjiZK. The Next handlers move adSliderPanel1 on; one of them first locks the
 * selected documents, copies the grid into the positions and builds RozbitaLista, and another
 * button adds picked products as new positions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using adWspolne;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
	public partial class F_KreatorZlecen : Form
	{
		private void f_ilosciPozycji_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Header-row events (RowIndex -1) carry no position and are ignored.
			if (e.RowIndex != -1)
			{
				if (e.ColumnIndex == this.Column5.Index)
				{
					// Writing the cell raises this handler again; WprowadzDecimal returns at once
					// for a value that is already decimal, so that nested call ends quickly.
					WprowadzDecimal(f_ilosciPozycji, e, 0, 3); // Wpisz poprawny decimal.
					// The "0.000" string re-enters this branch, where WprowadzDecimal parses it to
					// 0.
					if (f_ilosciPozycji.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.NaDecimal() < 0) f_ilosciPozycji.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0.000";

					((tordeTo.Encje.IPozycjaDokumentuERP)f_ilosciPozycji.Rows[e.RowIndex].Cells[0].Value).Ilosc = f_ilosciPozycji.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.NaDecimal();
					((tordeTo.Encje.IPozycjaDokumentuERP)f_ilosciPozycji.Rows[e.RowIndex].Cells[0].Value).IloscMagazynowa = f_ilosciPozycji.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.NaDecimal() / ((tordeTo.Encje.IPozycjaDokumentuERP)f_ilosciPozycji.Rows[e.RowIndex].Cells[0].Value).Towar.PrzelicznikJm;

					// Column9 is Column5 minus Column7 minus Column14, for example 10 - 3 - 2 = 5.
					// A negative result is written as is, and the Column9 branch then clamps it to
					// zero and may raise Column5: with Column5 4, Column7 3 and Column14 2,
					// Column9 becomes -1, then 0, and Column5 is rewritten as 3 + 0 + 2 = 5.
					f_ilosciPozycji.Rows[e.RowIndex].Cells[Column9.Index].Value = f_ilosciPozycji.Rows[e.RowIndex].Cells[Column5.Index].Value.NaDecimal() - f_ilosciPozycji.Rows[e.RowIndex].Cells[Column7.Index].Value.NaDecimal() - f_ilosciPozycji.Rows[e.RowIndex].Cells[Column14.Index].Value.NaDecimal();

					// While trwaPrzeliczanie is set, a bulk recalculation is filling the cells, so
					// the recalculation is not restarted for each cell.
					if (!trwaPrzeliczanie) PrzeliczIloscPozycjiZK();
				}
				if (e.ColumnIndex == this.Column9.Index)
				{
					WprowadzDecimal(f_ilosciPozycji, e, 0, 3); // Wpisz poprawny decimal.
					if (f_ilosciPozycji.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.NaDecimal() < 0) f_ilosciPozycji.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0.000";
					// Column5 is rebuilt from the parts only when Column9 is positive or Column5
					// exceeds Column7. So a Column9 of zero leaves a Column5 that is not above
					// Column7 as it is.
					// Written only when the sum differs: Mono raises CellValueChanged for an equal value too, and the
					// Column5 branch writes Column9 back, so an unchanged write would loop without end.
					if ((f_ilosciPozycji.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.NaDecimal() > 0 || f_ilosciPozycji.Rows[e.RowIndex].Cells[Column5.Index].Value.NaDecimal() > f_ilosciPozycji.Rows[e.RowIndex].Cells[Column7.Index].Value.NaDecimal())
						&& f_ilosciPozycji.Rows[e.RowIndex].Cells[Column5.Index].Value.NaDecimal() != f_ilosciPozycji.Rows[e.RowIndex].Cells[Column7.Index].Value.NaDecimal() + f_ilosciPozycji.Rows[e.RowIndex].Cells[Column9.Index].Value.NaDecimal() + f_ilosciPozycji.Rows[e.RowIndex].Cells[Column14.Index].Value.NaDecimal())
					{
						f_ilosciPozycji.Rows[e.RowIndex].Cells[Column5.Index].Value = f_ilosciPozycji.Rows[e.RowIndex].Cells[Column7.Index].Value.NaDecimal() + f_ilosciPozycji.Rows[e.RowIndex].Cells[Column9.Index].Value.NaDecimal() + f_ilosciPozycji.Rows[e.RowIndex].Cells[Column14.Index].Value.NaDecimal();
					}

					if (!trwaPrzeliczanie) PrzeliczIloscPozycjiZK();
				}
				// The description is stored as plain text with no length limit.
				if (e.ColumnIndex == this.Column8.Index)
				{
					((tordeTo.Encje.IPozycjaDokumentuERP)f_ilosciPozycji.Rows[e.RowIndex].Cells[0].Value).Opis = f_ilosciPozycji.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.NaString();
				}
				if (e.ColumnIndex == Column10.Index)
				{
					((tordeTo.Encje.IPozycjaDokumentuERP)f_ilosciPozycji.Rows[e.RowIndex].Cells[0].Value).NumerSeryjny = f_ilosciPozycji.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.NaString().Trim().Dotnij(40);
					// The cell is written back only when trimming or Dotnij changed the text; that
					// write re-enters this branch, the values then match, and the chain stops.
					if (f_ilosciPozycji.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.NaString() != ((tordeTo.Encje.IPozycjaDokumentuERP)f_ilosciPozycji.Rows[e.RowIndex].Cells[0].Value).NumerSeryjny)
						f_ilosciPozycji.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ((tordeTo.Encje.IPozycjaDokumentuERP)f_ilosciPozycji.Rows[e.RowIndex].Cells[0].Value).NumerSeryjny;

					f_panelKodyDostaw.Visible = false;
					if (!trwaPrzeliczanie) PrzeliczIloscPozycjiZK();
				}

				// The position stores the inverse of the checkbox, and the recalculation runs even
				// while trwaPrzeliczanie is set.
				if (e.ColumnIndex == this.Column12.Index)
				{
					((tordeTo.Encje.IPozycjaDokumentuERP)f_ilosciPozycji.Rows[e.RowIndex].Cells[0].Value).BoolTag = !f_ilosciPozycji.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.NaBoolean();
					PrzeliczIloscPozycjiZK();
				}

			}
		}
		/// <summary>
		/// Turns whatever text the cell holds into a decimal rounded by the format string, falling
		/// back to domyslna and a beep when the text cannot be read.
		/// </summary>
		private void WprowadzDecimal(DataGridView v, DataGridViewCellEventArgs e, decimal domyslna, int po_przecinku = 2)
		{
			string format = "{0:# ##0.00}";
			// Only 3 selects three decimals; every other value, 0 included, uses the two-decimal
			// format.
			if (po_przecinku == 3) format = "{0:# ##0.000}";

			if (e.RowIndex == -1) return;
			// Values already stored as decimal are left alone, which ends the re-entry caused by
			// this method's own writes.
			if (v.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.GetType() == typeof(decimal)) return;
			decimal a;
			try
			{
				if (v.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.NaString().Length > 0)
				{
					if (decimal.TryParse(v.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.NaString(), out a))
					{
						// With po_przecinku 0 the two-decimal result is cast to int, which
						// truncates: 2.7 becomes 2.
						if (po_przecinku == 0) v.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (int)Convert.ToDecimal(string.Format(format, a));
						else v.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Convert.ToDecimal(string.Format(format, a));
					}
					else
					{
						// A second attempt uses the text with stray characters removed; the beep
						// tells the user the entry was altered.
						if (decimal.TryParse(OczyscDecimala(v.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.NaString()), out a))
						{
							if (po_przecinku == 0) v.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (int)Convert.ToDecimal(string.Format(format, a));
							else v.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Convert.ToDecimal(string.Format(format, a));
							System.Media.SystemSounds.Beep.Play();
						}
						else
						{
							System.Media.SystemSounds.Beep.Play();
							if (po_przecinku == 0) v.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (int)Convert.ToDecimal(string.Format(format, domyslna));
							else v.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Convert.ToDecimal(string.Format(format, domyslna));

						}
					}
				}
				else
				{
					// An empty cell gets the default value.
					System.Media.SystemSounds.Beep.Play();
					if (po_przecinku == 0) v.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (int)Convert.ToDecimal(string.Format(format, domyslna));
					else v.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Convert.ToDecimal(string.Format(format, domyslna));
				}
			}
			catch
			{
				// Any exception, including a formatted value that Convert.ToDecimal cannot read
				// back, also ends in the default.
				System.Media.SystemSounds.Beep.Play();
				if (po_przecinku == 0) v.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (int)Convert.ToDecimal(string.Format(format, domyslna));
				else v.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Convert.ToDecimal(string.Format(format, domyslna));
			}
			finally
			{
				if (decimal.TryParse(v.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.NaString(), out a))
				{
				}
			}

		}
		/// <summary>
		/// Keeps only digits and the first decimal comma, with dots first turned into commas. For
		/// example, "1.234,5" becomes "1,234,5" and then "1,2345". A minus sign is dropped, so "-3"
		/// yields "3".
		/// </summary>
		private string OczyscDecimala(string nazwa)
		{
			List<char> znaki = new List<char> { '1', '2', '3', '4', '5', '6', '7', '8', '9', '0', ',' };
			string doZwracania = "";
			nazwa = nazwa.Replace(".", ",");
			for (int i = 0; i < nazwa.Length; i++)
			{
				if (znaki.Contains(nazwa[i])) doZwracania += nazwa[i];
				// The comma is removed from the allowed set only after the first one has been
				// kept, so every later comma is skipped.
				if (nazwa[i] == ',') znaki.Remove(',');
			}
			return doZwracania;
		}

		/// <summary>
		/// Leaves the quantity step for the warehouse step; the slide is skipped when
		/// WylaczPrzewijanie is set, but the groups and f_z3 switch anyway.
		/// </summary>
		private void simpleButton4_Click(object sender, EventArgs e) // Dalej
		{
			f_panelKodyDostaw.Visible = false;
			f_grupa_IlosciZlecen.Enabled = false;
			if (!adSliderPanel1.WylaczPrzewijanie) adSliderPanel1.SlideTo(2);
			f_grupa_magazyny.Enabled = true;
			f_z3.Checked = true;
		}

		private void simpleButton3_Click(object sender, EventArgs e) // Dalej
		{
			f_panelKodyDostaw.Visible = false;
			bool stop;
			// Each selected ZK gets a lock through ZalozBlokade; the stop and blokada results are
			// not checked here, and stop is overwritten below.
			adBazaProdukcja.Encje.Blokada blokada;
			// Blokujemy wszystkie ZP:
			if (wybraneZK != null)
				foreach (tordeTo.Encje.IDokumentERP zk in wybraneZK)
					adBazaProdukcja.Encje.Blokada.ZalozBlokade(out stop, out blokada, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, adBazaProdukcja.Encje.TypObiektu.ZlecenieProdukcji, zk.Id, Ustawienia.Handler.WybranyUżytkownik, 15);

			// Copies the grid into every position: Column5 goes to DecimalTag, Column7 to
			// DecimalTag2, and Column9 replaces Ilosc and the warehouse quantity. PrzelicznikJm
			// must be nonzero, because decimal division by zero throws.
			foreach (DataGridViewRow w in f_ilosciPozycji.Rows)
			{
				((tordeTo.Encje.IPozycjaDokumentuERP)w.Cells[0].Value).DecimalTag = w.Cells[Column5.Index].Value.NaDecimal();
				((tordeTo.Encje.IPozycjaDokumentuERP)w.Cells[0].Value).Ilosc = w.Cells[Column9.Index].Value.NaDecimal();
				((tordeTo.Encje.IPozycjaDokumentuERP)w.Cells[0].Value).DecimalTag2 = w.Cells[Column7.Index].Value.NaDecimal();
				((tordeTo.Encje.IPozycjaDokumentuERP)w.Cells[0].Value).IloscMagazynowa = w.Cells[Column9.Index].Value.NaDecimal() / ((tordeTo.Encje.IPozycjaDokumentuERP)w.Cells[0].Value).Towar.PrzelicznikJm;
			}

			// The wizard stays on this step only when the check returns true and leaves stop
			// false.
			if (Produkcja.IndywidualneRozwiazania.Rozwiazania.KreatorZP_KontrolaPozycji(out stop, this) && !stop) return;
			f_grupa_IlosciZlecen.Enabled = false;
			adSliderPanel1.SlideTo(4);
			f_grupa_rozbite.Enabled = true;
			f_z5.Checked = true;
			RozbitaLista();

		}

		/// <summary>
		/// Adds products picked in a dialog as new positions and then refreshes the grid.
		/// </summary>
		private void simpleButton9_Click(object sender, EventArgs e) // Dodaj pozycje
		{
			f_panelKodyDostaw.Visible = false;
			// The dialog receives the product id and serial number of each position already
			// chosen.
			using (adKontrolkiADVv2.adWybierzTowary f = new adKontrolkiADVv2.adWybierzTowary())
				if (f.PopUp(tordeTo.Encje.RodzajTowaruERP.Dowolny, 0, true, false, false, false, wybranePozycje.Select(p => new adWspolne.Tuple2<int, string>(p.Towar_Id, p.NumerSeryjny)).ToArray(), null, false, 0, Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) == DialogResult.OK)
				{
					foreach (tordeTo.Encje.ITowarERP t in f.Value_Towary)
					{
						// Each new position starts with quantity 1 and empty text fields. It is
						// handed to KreatorZP_NowaPozycjaZreki before being added to
						// wybranePozycje.
						tordeTo.Encje.IPozycjaDokumentuERP po = Program.BazaMagazyn.PozycjeDokumentu.NowaPozycja(0, 0, 0, t.Id, 0, 0, 0);
						po.Ilosc = 1;
						po.IloscMagazynowa = 1 / po.Towar.PrzelicznikJm;
						po.Opis = "";
						po.NumerSeryjny = "";
						Produkcja.IndywidualneRozwiazania.Rozwiazania.KreatorZP_NowaPozycjaZreki(this, po);
						wybranePozycje.Add(po);
					}
					IloscPozycjiZK();
				}
		}
	}
}
