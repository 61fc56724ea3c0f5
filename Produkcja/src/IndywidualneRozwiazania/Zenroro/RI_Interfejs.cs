/*
 * Applies customer-specific user-interface tweaks, but only when the current tax identifier in
 * Rozwiazania.OBECNY_NIP equals Rozwiazania.NIP_Zenroro. Each static method returns true when it
 * applied its changes and false otherwise, so the caller can tell whether the custom path ran. One
 * method rearranges the employee panel's table layout. The other presets defaults on a production
 * norm form and then shows a reminder dialog.
 */
using Produkcja.Interfejs.Kierownictwo;
using Produkcja.Interfejs.Pracownicza;
using System.Windows.Forms;
using adBazaProdukcja.Encje;

namespace Produkcja.IndywidualneRozwiazania.Zenroro
{
	public class RI_Interfejs
	{
		public static bool C_Pracownik_UkladInterfejsu(C_Pracownik c_Pracownik)
		{
			// For any other identifier, the layout is left untouched and false is returned.
			if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Zenroro)
			{
				// Hiding these two controls frees their cells, so the finished-product control can
				// take column 0, row 0, spanning two rows.
				c_Pracownik.c_SRnorma1.Visible = false;
				c_Pracownik.c_SRsurowce1.Visible = false;

				c_Pracownik.tableLayoutPanel2.SetColumn(c_Pracownik.c_SRwyrobGotowy1, 0);
				c_Pracownik.tableLayoutPanel2.SetRow(c_Pracownik.c_SRwyrobGotowy1, 0);
				c_Pracownik.tableLayoutPanel2.SetRowSpan(c_Pracownik.c_SRwyrobGotowy1, 2);
				c_Pracownik.tableLayoutPanel2.SetRowSpan(c_Pracownik.c_SRdodatkoweInfo1, 1);
				
				c_Pracownik.tableLayoutPanel2.SetColumn(c_Pracownik.c_SRdodatkoweInfo1, 1);
				c_Pracownik.tableLayoutPanel2.SetRow(c_Pracownik.c_SRdodatkoweInfo1, 1);
				
				c_Pracownik.tableLayoutPanel2.SetRow(c_Pracownik.c_SRprzyciski1, 1);

				// The pallet control fills the lower area: it spans three columns and starts at
				// row 2, spanning four rows.
				c_Pracownik.tableLayoutPanel2.SetColumnSpan(c_Pracownik.c_SRpalety1, 3);
				c_Pracownik.tableLayoutPanel2.SetRow(c_Pracownik.c_SRpalety1, 2);
				c_Pracownik.tableLayoutPanel2.SetRowSpan(c_Pracownik.c_SRpalety1, 4);

				c_Pracownik.tableLayoutPanel2.RowStyles[1].Height = 40f;

				return true;
			}
			return false;
		}

		// Ustawienia domyślne parametrów listy produkcyjnej przy pojawieniu nowej normy
		public static bool F_NormaProdukcji_PoWybraniuNowejNormy(F_NormaProdukcji f_NormaProdukcji)
		{
			if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Zenroro)
			{
				// Selects the first combo item whose text matches the label for
				// RodzajKorygowania.Brak. If no item matches, the current selection stays
				// unchanged.
				foreach (var item in ((ComboBox)f_NormaProdukcji.f_korygowanieSkladnikow.ValueControl).Items)
				{
					if (item.ToString() == ExRodzajPrzygotowania.GetNapis(RodzajKorygowania.Brak))
					{
						((ComboBox)f_NormaProdukcji.f_korygowanieSkladnikow.ValueControl).SelectedItem = item;
						break;
					}
				}

				// The two list controls set after these flags are selected by position, so the
				// entries chosen depend on the order of their items.
				f_NormaProdukcji.f_alternatywneSkladniki.Value = true;
				f_NormaProdukcji.f_montazBezRW.Value = true;
				f_NormaProdukcji.f_montazBezPW.Value = true;
				f_NormaProdukcji.f_montazBezRWodrzutow.Value = true;
				((ListControl)(f_NormaProdukcji.f_rodzajPrzydzielania.ValueControl)).SelectedIndex = 3;
				((ListControl)(f_NormaProdukcji.f_autoPrzydzielanie.ValueControl)).SelectedIndex = 2;
				f_NormaProdukcji.f_akordowy2.Value = true;

				// The modal dialog appears only after every default is set, and lists what the
				// user must still fill in.
				MessageBox.Show("Ustawiono domyślne wartości parametrów. \n\nNależy określić jeszcze: \n1) Czasy pracy \n2) Składniki \n3) Brygady \n4) Sposoby pakowania \n5) Załączniki", "Dane domyślne", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

				return true;
			}
			return false;
		}
	}
}
