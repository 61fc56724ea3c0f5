/*
 * Saves the edits made on the production preview form. It checks the dates and asks for
 * confirmation, then copies quantities and notes into the production record. When the record is
 * marked modified, it rebuilds the reject list from the grids, applies the dates for piecework
 * assignments and updates the cost rows in place. Old removable rejects are deleted through
 * OdrzutProdukcji.Usun before the list is replaced. The record and the assignment's start date are
 * then saved, and DialogResult becomes OK only if both saves succeed. Two handlers close the form
 * with Abort or OK, and a helper shows a document as HTML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using adBazaProdukcja.Encje;
using adKontrolki.Layout;
using adWspolne;
using tordeTo.Encje;
using Produkcja.Interfejs.Kierownictwo;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
	public partial class F_PodgladProdukcji : Form
	{
		private void f_zapisz_Click(Object sender, EventArgs e)
		{
			// Both error flags are cleared first so a marking left by an earlier failed check does
			// not stay visible after a valid attempt.
			f_dataRozpoczecia2.Error = false;
			f_dataZakonczenia2.Error = false;
			// Checked before the confirmation prompt, using the date pickers when they will be
			// applied, otherwise the dates currently stored on the job.
			if ((produkcja.Modyfikowana && produkcja.Przydzial.Akordowy) ? f_dataZakonczenia2.Value < f_dataRozpoczecia2.Value : produkcja.DataFinalizacji < produkcja.Przydzial.DataStartu)
			{
				MessageBox.Show("Data rozpoczęcia nie może być wcześniejsza niż data zakończenia zadania.", "Błędne czasy pracy", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				f_dataRozpoczecia2.Error = true;
				f_dataZakonczenia2.Error = true;
				return;
			}
			if (MessageBox.Show("Dane poprawne?", "Zpisz produkcji", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}

			produkcja.Ilosc = f_kompletow.Value;
			produkcja.IloscUszkodzonych = f_kompletow2.Value;
			produkcja.Uwagi = f_uwagipracownika2.Value;
			// Stays null when the record is not modified, which skips the whole reject-list
			// rebuild further down.
			OdrzutProdukcji[] nowe_odrzuty = null;
			if (produkcja.Modyfikowana)
			{
				List<OdrzutProdukcji> odrzuty = new List<OdrzutProdukcji>(); ;
				foreach (DataGridViewRow r in f_odrzuty.Rows)
				{
					// A damaged-element row is kept only with a positive quantity or a non-empty
					// note; for example, quantity 0 with an empty note is dropped. Raw-material
					// rows below are added without this filter.
					if (Convert.ToDecimal(r.Cells[3].Value) > 0 || r.Cells[5].Value.NaString().Length > 0)
					{
						odrzuty.Add(new OdrzutProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Id_tw = ((ITowarERP)r.Cells[0].Value).Id, Ilosc = Convert.ToDecimal(r.Cells[3].Value), Uwagi = r.Cells[5].Value.NaString(), RodzajOdrzutu = RodzajOdrzutu.ElementUszkodzony, KodDostawy = "", Paleta = null, Raportujacy = null, DataUtworzenia = null, DokumentGT = null, DokumentNrPelny = "" });
					}
				}
				foreach (DataGridViewRow r in f_surowce.Rows)
				{
					odrzuty.Add(new OdrzutProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Id_tw = ((ITowarERP)r.Cells[0].Value).Id, Ilosc = Convert.ToDecimal(r.Cells[3].Value), Uwagi = r.Cells[5].Value.NaString(), RodzajOdrzutu = RodzajOdrzutu.Surowiec, KodDostawy = "", Paleta = null, Raportujacy = null, DataUtworzenia = null, DokumentGT = null, DokumentNrPelny = "" });
				}
				// Finished-product rows carry existing reject objects that are edited in place
				// rather than added to the new list.
				foreach (DataGridViewRow r in f_wyroby.Rows)
				{
					OdrzutProdukcji or = (OdrzutProdukcji)r.Cells[0].Value;
					or.Ilosc = Convert.ToDecimal(r.Cells[3].Value);
					or.Uwagi = r.Cells[5].Value.NaString();
				}

				nowe_odrzuty = odrzuty.ToArray();
				// Dates are applied only for piecework assignments, the same condition that
				// selected the picker values in the check at the top.
				if (produkcja.Przydzial.Akordowy)
				{
					produkcja.Przydzial.DataStartu = f_dataRozpoczecia2.Value;
					produkcja.DataFinalizacji = f_dataZakonczenia2.Value;
				}

				// Cost rows also carry existing objects that are edited in place; column positions
				// come from the designer columns rather than fixed indexes.
				foreach (DataGridViewRow r in f_koszty.Rows)
				{
					DaneKosztuProdukcji po = (DaneKosztuProdukcji)r.Cells[0].Value;
					po.Wartosc = r.Cells[dataGridViewTextBoxColumn10.Index].Value.NaDecimal();
					po.Uwagi = r.Cells[dataGridViewTextBoxColumn12.Index].Value.NaString();
				}
			}
			if (nowe_odrzuty != null)
			{
				// Each reject not of the three kept kinds is deleted; if any deletion fails the
				// method returns without saving, so earlier deletions stand while the in-memory
				// list is still the old one.
				foreach (OdrzutProdukcji po in produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu != RodzajOdrzutu.RozchodPaletyZaplanowany && o.RodzajOdrzutu != RodzajOdrzutu.RozchodPaletyPoMontazu && o.RodzajOdrzutu != RodzajOdrzutu.WyrobDodatkowy))
				{
					if (!OdrzutProdukcji.Usun(Program.BazaProdukcji, po.Id))
					{
						return;
					}
				}
				var stare_ni_usuwalne = produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyZaplanowany || o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyPoMontazu || o.RodzajOdrzutu == RodzajOdrzutu.WyrobDodatkowy).ToArray();
				produkcja.OdrzutyProdukcji = new List<OdrzutProdukcji>();
				produkcja.OdrzutyProdukcji.AddRange(nowe_odrzuty);
				// The new list holds the rebuilt rejects first, followed by the pallet-usage and
				// extra-product entries carried over unchanged.
				produkcja.OdrzutyProdukcji.AddRange(stare_ni_usuwalne);
			}
			// Because of short-circuit evaluation, the start-date save runs only after the record
			// save succeeds.
			if (produkcja.Zapisz(Program.BazaProdukcji, true) && produkcja.Przydzial.ZapiszTylkoDataStartuPomiary(Program.BazaProdukcji))
			{
				MessageBox.Show("Produkcja zapisana", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Information);
				DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show("Błąd zapisu produkcji", "Akceptacja produkcji", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void c_Demontaz1_ZwrocAbort(Object sender, EventArgs e)
		{
			DialogResult = DialogResult.Abort;
		}

		private void c_Demontaz1_ZwrocOK(Object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The HTML renderer is chosen by ERP kind; a null result leaves the preview control as it
		/// was.
		/// </summary>
		private void PookazDokument(Int32 id_dok)
		{
			if (Ustawienia.Handler.RodzajERP != RodzajERP.Nexo)
			{
				String html = adKontrolkiADVv2.adPodgladDokumentu.KodHtml(id_dok, Program.BazaMagazyn.BazaSQL, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
				if (html != null)
				{
					f_podglad.DocumentText = html;
					f_podglad.Show();
				}
			}
			else
			{
				String html = adKontrolkiADVv2.adPodgladDokumentu.KodHtmlNX(id_dok, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
				if (html != null)
				{
					f_podglad.DocumentText = html;
					f_podglad.Show();
				}
			}
		}
	}
}
