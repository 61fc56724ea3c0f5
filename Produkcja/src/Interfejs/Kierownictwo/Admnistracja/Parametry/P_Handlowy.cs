/*
 * Shows the commercial-module wizard options as eight check boxes bound to
 * Ustawienia.Handler.ParametryHandlowiec. Przygotuj copies each stored flag into its box. Each
 * CheckedChanged handler writes its box's state straight back to the same flag. The control keeps
 * no copy of its own, so every click changes the shared settings at once. Przygotuj must run after
 * the constructor, because the boxes exist only once InitializeComponent has run.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Views.Tree;
using adKontrolki;
using adBazaProdukcja.Encje;
using DevExpress.XtraGrid.Columns;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
	public partial class P_Handlowy : UserControl
	{
		public P_Handlowy()
		{
			InitializeComponent();
		}

		public void Przygotuj()
		{
			// Roles other than Szef and Kierownik can see the crew and norm options but
			// cannot change them. The boxes still show the saved values.
			if (Ustawienia.Handler.WybranyUżytkownik.Rola != Rola.Szef && Ustawienia.Handler.WybranyUżytkownik.Rola != Rola.Kierownik)
			{
				f_kreatorBrygada.Enabled = false;
				f_kreatorNorma.Enabled = false;
			}

			// Setting Checked raises CheckedChanged only when the value changes from the designer
			// default of false. For example, a stored true fires the handler, which writes that
			// same true back, so loading leaves every flag as it was.
			f_kreatorBrygada.Checked = Ustawienia.Handler.ParametryHandlowiec.KreatorBrygady;
			f_kreatorNorma.Checked = Ustawienia.Handler.ParametryHandlowiec.KreatorNormy;
			f_kreatorStanyPP.Checked = Ustawienia.Handler.ParametryHandlowiec.StanPPzProdukcja;
			f_korzystajZmagazynu.Checked = Ustawienia.Handler.ParametryHandlowiec.KreatorNieKorzystajZMagazynu;
			f_nieScalaj.Checked = Ustawienia.Handler.ParametryHandlowiec.KreatorNieScalajPozycji;
			f_zarzadzanieWyrobem.Checked = Ustawienia.Handler.ParametryHandlowiec.KreatorZarzadzanieWyrobem;
			f_vendero.Checked = Ustawienia.Handler.ParametryHandlowiec.KreatorVendero;
			f_odznaczajPozycje.Checked = Ustawienia.Handler.ParametryHandlowiec.KreatorOdznaczajJuzProdukowane;
		}

		void f_kreatorBrygada_CheckedChanged(object sender, EventArgs e)
        {
			// The change is written to the settings object right away, and this control offers no
			// undo.
			Ustawienia.Handler.ParametryHandlowiec.KreatorBrygady = f_kreatorBrygada.Checked;
		}

		void f_kreatorNorma_CheckedChanged(object sender, EventArgs e)
		{
			Ustawienia.Handler.ParametryHandlowiec.KreatorNormy = f_kreatorNorma.Checked;
		}

		void f_kreatorStanyPP_CheckedChanged(object sender, EventArgs e)
		{
			Ustawienia.Handler.ParametryHandlowiec.StanPPzProdukcja = f_kreatorStanyPP.Checked;
		}
		void f_korzystajZmagazynu_CheckedChanged(object sender, EventArgs e)
		{
			// The box's state is stored as KreatorNieKorzystajZMagazynu without inversion, so a
			// checked box sets that flag to true.
			Ustawienia.Handler.ParametryHandlowiec.KreatorNieKorzystajZMagazynu = f_korzystajZmagazynu.Checked;
		}
		void f_nieScalaj_CheckedChanged(object sender, EventArgs e)
		{
			Ustawienia.Handler.ParametryHandlowiec.KreatorNieScalajPozycji = f_nieScalaj.Checked;
		}
		void f_zarzadzanieWyrobem_CheckedChanged(object sender, EventArgs e)
		{
			Ustawienia.Handler.ParametryHandlowiec.KreatorZarzadzanieWyrobem = f_zarzadzanieWyrobem.Checked;
		}
		void f_vendero_CheckedChanged(object sender, EventArgs e)
		{
			Ustawienia.Handler.ParametryHandlowiec.KreatorVendero = f_vendero.Checked;
		}
		void f_odznaczajPozycje_CheckedChanged(object sender, EventArgs e)
		{
			Ustawienia.Handler.ParametryHandlowiec.KreatorOdznaczajJuzProdukowane = f_odznaczajPozycje.Checked;
		}
	}
}
