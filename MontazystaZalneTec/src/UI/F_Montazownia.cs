/*
 * Shows MontazGT records in a read-only grid, optionally limited to one komplet and filtered by a
 * date filter, and opens F_Demontaz for a chosen row. Both PopUp overloads fill bazaMGT, navireo
 * and komplet before the first load, because the load handler reads them. The row's MontazGT
 * object rides along in hidden column 0, and the click handlers read it back from there. After
 * each F_Demontaz session the list is reloaded so the quantities reflect the change.
 */
using DevExpress.XtraGrid.Columns;
using MontazystaZalneTec.Baza;
using MontazystaZalneTec.Baza.Encje;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MontazystaZalneTec.UI
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public partial class F_Montazownia : Form
	{
		InsERT.Navireo navireo;
		BazaMGT bazaMGT;
		/// <summary>
		/// When null, the load passes no komplet id, so records are not restricted to one komplet.
		/// </summary>
		tordeTo.Encje.ITowarERP komplet;

		public F_Montazownia()
		{
			InitializeComponent();
		}

		public static DialogResult PopUp(BazaMGT _bazaMGT, InsERT.Navireo _navireo)
		{
			using (F_Montazownia f = new F_Montazownia())
			{
				f.bazaMGT = _bazaMGT;
				f.navireo = _navireo;

				f.komplet = null;

				f.adGridSchemeAdv1_ZaladujListe(null, null);

				return f.ShowDialog();
			}
		}

		/// <summary>
		/// Loads the komplet by id first. If that leaves komplet null, the load runs with no id and
		/// the title ends after the colon.
		/// </summary>
		public static DialogResult PopUp(BazaMGT _bazaMGT, InsERT.Navireo _navireo, Int32 idKompletu)
		{
			using (F_Montazownia f = new F_Montazownia())
			{
				f.bazaMGT = _bazaMGT;
				f.navireo = _navireo;

				String bladOdczytu;
				_bazaMGT.BazaGT.Towary.PobierzTowar(out f.komplet, out bladOdczytu, idKompletu);

				f.adGridSchemeAdv1_ZaladujListe(null, null);

				f.Text = "Historia montaży kompletu: " + (f.komplet != null ? (f.komplet.Symbol + "; " + f.komplet.Nazwa) : "");
				return f.ShowDialog();
			}
		}

		/// <summary>
		/// Also wired to the grid's ZaladujListe event, and called directly with null arguments
		/// from both PopUp overloads.
		/// </summary>
		void adGridSchemeAdv1_ZaladujListe(object sender, EventArgs e)
		{
			// Runs only on first load: the date filter starts at the current day, and that choice becomes
			// its default.
			if (adGridSchemeAdv1.FiltryWczytane == false)
			{
				adGridSchemeAdv1.FiltrDaty1.Visible = true;
				adGridSchemeAdv1.FiltrDaty1.UstawWartosc(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.BiezacyDzien, true);
				adGridSchemeAdv1.FiltrDaty1.OpcjaDomyslna = adGridSchemeAdv1.FiltrDaty1.WybranaOpcja;
				adGridSchemeAdv1.FiltryWczytane = true;
			}

			// The layout is saved before columns are cleared and restored at the end, even when
			// reading fails, so user column settings survive a reload.
			adGridSchemeAdv1.ZalpamietajUklad();

			MontazGT[] wynik;
			if (MontazGT.Wczytaj_WgKompletuUtworzono(out wynik, bazaMGT.BazaGT, (komplet != null ? komplet.Id : (int?)null), adGridSchemeAdv1.FiltrDaty1))
			{
				DataTable dane = new DataTable();
				dane.Columns.Add("MontazGT", typeof(MontazGT));
				dane.Columns.Add("Symbol", typeof(String));
				dane.Columns.Add("Nazwa", typeof(String));
				dane.Columns.Add("Data montażu", typeof(DateTime));
				dane.Columns.Add("Ilość zmontowana", typeof(decimal));
				dane.Columns.Add("Jm", typeof(String));
				dane.Columns.Add("Użytkownik", typeof(String));
				dane.Columns.Add("RW", typeof(String));
				dane.Columns.Add("PW", typeof(String));
				dane.Columns.Add("Pochodzenie", typeof(String));
				dane.Columns.Add("Uwagi", typeof(String));
				dane.Columns.Add("Ilość zdemontowana", typeof(decimal));
				dane.Columns.Add("Rozdysponowane", typeof(decimal));
				dane.Columns.Add("Pozostała ilość", typeof(decimal));

				// Rows are added in DataWykonania order. Both quantities are divided by the
				// komplet's PrzelicznikJm to match the Jm shown: for example, 12 with a factor of
				// 6 shows as 2. Rozdysponowane and Pozostała ilość are added as they are.
				foreach (MontazGT m in wynik.OrderBy(m => m.DataWykonania))
					dane.Rows.Add(
						m,
						m.Komplet_Symbol,
						m.Komplet_Nazwa + (m.Komplet_KodDostawy == "" ? "" : " [" + m.Komplet_KodDostawy + "]"),
						m.DataWykonania,
						m.IloscZmontowana / (m.Komplet != null ? m.Komplet.PrzelicznikJm : 1),
						m.Komplet == null ? "-" : m.Komplet.Jm,
						m.Uzytkownik_NazwiskoImie,
						m.DokumentRW_NrPelny,
						m.DokumentPW_NrPelny,
						m.Pochodzenie.ToString(),
						m.Uwagi,
						m.Ilosc_JuzZdemontowano / (m.Komplet != null ? m.Komplet.PrzelicznikJm : 1),
						m.Ilosc_Rozdysponowana,
						m.Ilosc_PozostaloWMagazynie
						);

				// The indices below follow the DataTable column order. 0 is the hidden MontazGT, 3
				// is the date, 4, 11, 12 and 13 are decimals, and 1, 7 and 8 are Symbol, RW and
				// PW, the same fields the Ctrl double-click handles.
				adGridSchemeAdv1.GridControl.BeginUpdate();

				adGridSchemeAdv1.GridView.Columns.Clear();
				adGridSchemeAdv1.GridControl.DataSource = null;

				adGridSchemeAdv1.GridControl.DataSource = dane;

				adGridSchemeAdv1.UkryjCalkowicieKolumny(0);

				adGridSchemeAdv1.UstawTypDatyCzasu(3);
				adGridSchemeAdv1.UstawTypDecimal(4, 11, 12, 13);

				adGridSchemeAdv1.WylaczFiltry(new[] { 3 }, adGridSchemeAdv1.FiltrDaty1);

				adGridSchemeAdv1.PodlinkujKolumny(1, 7, 8);

				adGridSchemeAdv1.GridControl.EndUpdate();
			}

			adGridSchemeAdv1.PrzywrocUklad();
		}

		/// <summary>
		/// Only double-clicks act. A Ctrl double-click on Symbol, RW or PW opens a preview and
		/// returns without reloading; any other double-click opens F_Demontaz and then reloads. Any
		/// exception ends the handler with no message.
		/// </summary>
		void adGridSchemeAdv1_GridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
		{
			try
			{
				if (e.Clicks == 2)
				{
					System.Data.DataRowView drw = (System.Data.DataRowView)adGridSchemeAdv1.GridView.GetRow(e.RowHandle);
					MontazGT dr = (MontazGT)drw.Row.ItemArray[0];

					if ((ModifierKeys & Keys.Control) == Keys.Control)
					{
						if (e.Column.FieldName == "Symbol")
						{
							adKontrolkiADVv2.adPodgladTowaru.PopUp(dr.Komplet_Id, bazaMGT.BazaGT.BazaSQL, bazaMGT.BazaGT);
							return;
						}

						if (e.Column.FieldName == "RW")
						{
							if (dr.DokumentRW != null)
								adKontrolkiADVv2.adPodgladDokumentu.PopUp(dr.DokumentRW_Id, "Dokument: " + dr.DokumentRW_NrPelny, bazaMGT.BazaGT.BazaSQL);
							return;
						}

						if (e.Column.FieldName == "PW")
						{
							if (dr.DokumentPW != null)
								adKontrolkiADVv2.adPodgladDokumentu.PopUp(dr.DokumentPW_Id, "Dokument: " + dr.DokumentPW_NrPelny, bazaMGT.BazaGT.BazaSQL);
							return;
						}
					}

					// Reopens the dialog for as long as it returns Retry.
					DialogResult res = DialogResult.Cancel;
					do
						res = F_Demontaz.PopUp(bazaMGT, navireo, dr);
					while (res == DialogResult.Retry);

					adGridSchemeAdv1_ZaladujListe(sender, e);
				}
			}
			catch { }
		}

		private void f_demontuj_Click(object sender, EventArgs e)
		{
			try
			{
				System.Data.DataRowView drw = null;

				// With MultiSelect on, only the first selected row is used; with no selection
				// nothing happens.
				if (adGridSchemeAdv1.GridView.SelectedRowsCount > 0)
					drw = (System.Data.DataRowView)adGridSchemeAdv1.GridView.GetRow(adGridSchemeAdv1.GridView.GetSelectedRows()[0]);

				if (drw != null)
				{
					MontazGT dr = (MontazGT)drw.Row.ItemArray[0];

					DialogResult res = DialogResult.Cancel;
					do
						res = F_Demontaz.PopUp(bazaMGT, navireo, dr);
					while (res == DialogResult.Retry);

					adGridSchemeAdv1_ZaladujListe(sender, e);
				}
			}
			catch { }
		}
	}
}
