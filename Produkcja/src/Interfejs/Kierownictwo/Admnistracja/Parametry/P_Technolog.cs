/*
 * Loads the technologist parameters from Ustawienia.Handler.ParametryTechnolog into the panel's
 * checkboxes, combos and text boxes in Przygotuj, then writes each control's value straight back
 * to that same object from its change handler as the user edits. Combo handlers save only while
 * their combo is Enabled, and Przygotuj disables each combo while filling it, so selecting the
 * stored value does not write back. Checkbox and text handlers have no guard. The combos stay
 * empty until Przygotuj runs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using zenmeLor;
using DevExpress.XtraBars;
using adKontrolki;
using Produkcja.Interfejs;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
	public partial class P_Technolog : UserControl
	{
		public P_Technolog()
		{
			InitializeComponent();
		}
		public void Przygotuj()
		{
            // Disabled first so the SelectedIndexChanged raised by the assignment below skips
            // saving. Item order must match the enum: a stored value of 1 selects "Ostrzegaj o
            // braku Normy produkcji". A value outside 0–2 makes the SelectedIndex setter throw
            // ArgumentOutOfRangeException.
            f_produkcjaWgNP.Enabled = false;
			f_produkcjaWgNP.Items.Clear();
			f_produkcjaWgNP.Items.Add("Dowolnie");
			f_produkcjaWgNP.Items.Add("Ostrzegaj o braku Normy produkcji");
			f_produkcjaWgNP.Items.Add("Zakaz produkcji bez Normy produkcji");
			f_produkcjaWgNP.SelectedIndex = (int)Ustawienia.Handler.ParametryTechnolog.ProdukcjaWedlugNorm;
			// Re-enabled so later user picks are saved, unless the role check below disables it
			// again.
			f_produkcjaWgNP.Enabled = true;

			// Only Szef and Technolog_OLD_OLD may change these. For other roles the disabled
			// combo also keeps its handler from saving.
			if (Ustawienia.Handler.WybranyUżytkownik.Rola != Rola.Szef && Ustawienia.Handler.WybranyUżytkownik.Rola != Rola.Technolog_OLD_OLD)
			{
				f_warianty.Enabled = false;
				f_zReki.Enabled = false;
                f_deaktywacja.Enabled = false;
				f_produkcjaWgNP.Enabled = false;
			}
			// Setting Checked raises CheckedChanged only when the value differs. The handler then
			// writes back the value just read, so no guard is needed here.
			f_warianty.Checked = Ustawienia.Handler.ParametryTechnolog.WariantyNaNormachProducji;
			f_zReki.Checked = Ustawienia.Handler.ParametryTechnolog.OpcjaPowrotuDoProdukcjiZReki;
			f_deaktywacja.Checked = Ustawienia.Handler.ParametryTechnolog.OpcjaDeaktywacjiNormyProdukcji;
            f_usuniecie.Checked = Ustawienia.Handler.ParametryTechnolog.OpcjaUsunieciaNormyProdukcji;
			f_korygowanie.Checked = Ustawienia.Handler.ParametryTechnolog.OpcjaKorygowaniaNormyProdukcji;

			f_produkcjaPaletowa.Checked = Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowa;
			f_produkcjaPaletowaAdv.Checked = Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowaAdv;
			f_rezerwacjaPalet.Checked = Ustawienia.Handler.ParametryTechnolog.RezerwacjaPalet;
			f_sledzenieSerii.Checked = Ustawienia.Handler.ParametryTechnolog.SledzenieSerii;

			ICechaTowaruERP[] cechy;
			string projectGuid;
			// Fills cechy with the item features that are offered as choices for the pallet
			// feature below.
			Program.BazaMagazyn.CechyTowaru.PobierzCechyTowarow(out cechy, out projectGuid);

			// Same fill pattern as the combo above. Index 0 is the "(wybierz)" placeholder, and
			// the features sorted by Nazwa follow from index 1. If no Id matches the stored
			// CechaPaletowaId (for example 0), nothing is selected. If the stored Id belongs to
			// the third feature by name, the selection becomes index 3.
			f_cechaPaletowa.Enabled = false;
			f_cechaPaletowa.Items.Clear();
			f_cechaPaletowa.Items.Add("(wybierz)");
			foreach (ICechaTowaruERP c in cechy.OrderBy(c => c.Nazwa))
			{
				f_cechaPaletowa.Items.Add(c);
				if (c.Id == Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId)
					f_cechaPaletowa.SelectedIndex = f_cechaPaletowa.Items.Count - 1;
			}
			// The feature choice only applies when either pallet mode is on. Because the handler
			// checks Enabled, this also decides whether picks are saved.
			f_cechaPaletowa.Enabled = f_produkcjaPaletowa.Checked || f_produkcjaPaletowaAdv.Checked;

			// The six items map by index to OkresowoscZPc values 0–5.
			f_ZPc.Enabled = false;
			f_ZPc.Items.Clear();
			f_ZPc.Items.Add("(wyłączone)");
			f_ZPc.Items.Add("Jedno ZPc na Rok");
			f_ZPc.Items.Add("Jedno ZPc na Kwartał");
			f_ZPc.Items.Add("Jedno ZPc na Miesiąc");
			f_ZPc.Items.Add("Jedno ZPc na Tydzień");
			f_ZPc.Items.Add("Jedno ZPc na Dzień");
			f_ZPc.SelectedIndex = (int)Ustawienia.Handler.ParametryTechnolog.OkresowoscZPc;
			f_ZPc.Enabled = true;

			// The five items map by index to ZPcStanowisk values 0–4.
			f_ZPcStanowisk.Enabled = false;
			f_ZPcStanowisk.Items.Clear();
			f_ZPcStanowisk.Items.Add("(brak dostępu)");
			f_ZPcStanowisk.Items.Add("Wymagane poświadczenie zawsze");
			f_ZPcStanowisk.Items.Add("Bez ograniczeń");
			f_ZPcStanowisk.Items.Add("Bez ograniczeń oraz za poświadczeniem na inne Stanowiska");
			f_ZPcStanowisk.Items.Add("Bez ograniczeń oraz na inne Stanowiska");
			f_ZPcStanowisk.SelectedIndex = (int)Ustawienia.Handler.ParametryTechnolog.ZPcStanowisk;
			f_ZPcStanowisk.Enabled = true;

			// Setting Text raises TextChanged, which stores the same string back.
			f_zdalo.Text = Ustawienia.Handler.ParametryTechnolog.NapisZdaloTest;
			f_nieZdalo.Text = Ustawienia.Handler.ParametryTechnolog.NapisNiezdaloTestu;
		}

		private void f_warianty_CheckedChanged(object sender, EventArgs e)
		{
			Ustawienia.Handler.ParametryTechnolog.WariantyNaNormachProducji = f_warianty.Checked;
		}

		private void f_zReki_CheckedChanged(object sender, EventArgs e)
		{
			Ustawienia.Handler.ParametryTechnolog.OpcjaPowrotuDoProdukcjiZReki = f_zReki.Checked;
		}

		private void f_deaktywacja_CheckedChanged(object sender, EventArgs e)
		{
			Ustawienia.Handler.ParametryTechnolog.OpcjaDeaktywacjiNormyProdukcji = f_deaktywacja.Checked;
		}

		private void f_produkcjaWgNP_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skips the save while Przygotuj is filling the list or when the user's role has
			// disabled the combo.
			if (f_produkcjaWgNP.Enabled)
			{
				Ustawienia.Handler.ParametryTechnolog.ProdukcjaWedlugNorm = (UstawieniaProdukcja.ProdukcjaWedlugNorm)f_produkcjaWgNP.SelectedIndex;
			}
		}

		private void f_korygowanie_CheckedChanged(object sender, EventArgs e)
		{
			Ustawienia.Handler.ParametryTechnolog.OpcjaKorygowaniaNormyProdukcji = f_korygowanie.Checked;
		}

		private void f_produkcjaPaletowa_CheckedChanged(object sender, EventArgs e)
		{
			Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowa = f_produkcjaPaletowa.Checked;
			// Shared with the advanced checkbox. Unchecking both disables the feature combo, which
			// stops further saves but leaves the stored CechaPaletowaId unchanged.
			f_cechaPaletowa.Enabled = f_produkcjaPaletowa.Checked || f_produkcjaPaletowaAdv.Checked;
		}

		private void f_cechaPaletowa_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (f_cechaPaletowa.Enabled)
			{
				// Both the placeholder at index 0 and no selection (-1) fall to the else branch
				// and store 0.
				if (f_cechaPaletowa.SelectedIndex > 0)
				{
					// Items from index 1 on are the ICechaTowaruERP objects added in Przygotuj, so
					// this cast holds for them.
					Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId = ((ICechaTowaruERP)f_cechaPaletowa.SelectedItem).Id;
				}
				else
				{
					Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId = 0;
				}
			}
		}

		private void f_produkcjaPaletowaAdv_CheckedChanged(object sender, EventArgs e)
		{
			Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowaAdv = f_produkcjaPaletowaAdv.Checked;
			f_cechaPaletowa.Enabled = f_produkcjaPaletowa.Checked || f_produkcjaPaletowaAdv.Checked;
		}

		private void f_ZPc_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (f_ZPc.Enabled)
			{
				// The enum cast relies on the item order set in Przygotuj.
				Ustawienia.Handler.ParametryTechnolog.OkresowoscZPc = (UstawieniaProdukcja.OkresowoscZPc)f_ZPc.SelectedIndex;
			}
		}

		private void f_ZPcStanowisk_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (f_ZPcStanowisk.Enabled)
			{
				Ustawienia.Handler.ParametryTechnolog.ZPcStanowisk = (UstawieniaProdukcja.ZPcStanowisk)f_ZPcStanowisk.SelectedIndex;
			}
		}

		private void f_rezerwacjaPalet_CheckedChanged(object sender, EventArgs e)
		{
			Ustawienia.Handler.ParametryTechnolog.RezerwacjaPalet = f_rezerwacjaPalet.Checked;
		}

		private void f_sledzenieSerii_CheckedChanged(object sender, EventArgs e)
		{
			Ustawienia.Handler.ParametryTechnolog.SledzenieSerii = f_sledzenieSerii.Checked;
		}

		private void f_usuniecie_CheckedChanged(object sender, EventArgs e)
		{
			Ustawienia.Handler.ParametryTechnolog.OpcjaUsunieciaNormyProdukcji = f_usuniecie.Checked;
		}

		private void f_zdalo_TextChanged(object sender, EventArgs e)
		{
			// Saves after every keystroke, not just when editing ends.
			Ustawienia.Handler.ParametryTechnolog.NapisZdaloTest = f_zdalo.Text;
		}

		private void f_nieZdalo_TextChanged(object sender, EventArgs e)
		{
			Ustawienia.Handler.ParametryTechnolog.NapisNiezdaloTestu = f_nieZdalo.Text;
		}
	}
}
