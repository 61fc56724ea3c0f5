/*
 * Holds order-flag and custom-field constants, plus two static steps for linking sales-order
 * positions to existing production orders. WeryfikujPodpiecia recomputes the free quantity of each
 * linked product from freshly loaded active orders and rejects any link that asks for more.
 * AkceptujPodpieciaBezProdukcji either realizes the sales order through Sfera for uncovered
 * quantities or only flags it, then saves one linked element per link and rolls back on a failed
 * save. Both report success through ok.
 */
using adWspolne;
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraWaitForm;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using Produkcja.SferaSubiekt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.IndywidualneRozwiazania.Talnerio
{
	public partial class RI
	{
		public static int TalnerioGrupaGrzejniki = 2;
		public static int TalnerioGrupaPolprodukty = 10;
		public static int TalnerioMagDOD = 6;
		public static int TalnerioMagMG = 17;
		/// <summary>
		/// Each flag name is paired with the number below it, and the two are passed together, as
		/// in the call that flags the sales order as in production.
		/// </summary>
		public static string TalnerioFlagaZK_Wprodukcji = "W produkcji";
		public static string TalnerioFlagaZK_ZrealizowaneCzesciowo = "Zrealizowano częściowo";
		public static string TalnerioFlagaZK_ZrealizowanoCalkowicie = "Zrealizowano całkowicie";
		public static int TalnerioFlagaZK_WprodukcjiNr = 6;
		public static int TalnerioFlagaZK_ZrealizowaneCzesciowoNr = 4;
		public static int TalnerioFlagaZK_ZrealizowanoCalkowicieNr = 3;
		public static string PoleWlasneZKoZP = "Zlecenie produkcyjne";
		public static string PoleWlasneZKoMM = "Automatyczne MM";
		public static string PoleWlasneZKoMM2 = "Automatyczne MM c.d.";
		public static string PoleWlasneZKoMM3 = "Automatyczne MM c.d.2";
		public static int TalnerioMagM3 = 3;
		public static int CechaM3 = 16;

		/// <summary>
		/// Returns false, with ok false, when the current tax number is not the Talnerio one.
		/// Otherwise it returns true and sets ok false at the first position whose free quantity is
		/// below the link's requested quantity (Item4).
		/// </summary>
		public static bool WeryfikujPodpiecia(out bool ok, Tuple2<IPozycjaDokumentuERP, Zlecenie, decimal, decimal>[] podpiecia)
		{
			if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
			{
				Zlecenie[] wszystkieZr;
				Zlecenie.Wczytaj_WgAktywne(out wszystkieZr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
				foreach (var pod in podpiecia)
				{
					// Single throws when the linked order is not among the active ones.
					var zle = wszystkieZr.Single(z => z.Id == pod.Item2.Id);
					foreach (var poz in pod.Item2.Pozycje.Where(p => p.rodzaj != RodzajElementu.PodpietaPozycja))
					{
						var pz = zle.Pozycje.Single(p => p.pozycjaIdent == poz.pozycjaIdent);
						// The free quantity starts at the ordered amount minus goods received on
						// PZ documents with a nonzero value. The unit factor multiplies only the
						// summed document quantity.
						decimal dost_calk = pz.Ilosc_Zlecenia
							- zle.Dokumenty[TypDokumentuGT.PZ]
								.Where(d => d.LacznaWartosc != 0m)
								.SelectMany(d => d.Pozycje)
								.Where(p => p.Towar.TwrId == pz.TowarGT.TwrId)
								.Sum(p => p.Ilosc) * pz.TowarGT.PrzelicznikJm;
						// MM receipt movements of the same product add back, and MM issue
						// positions subtract.
						dost_calk += zle.Dokumenty[TypDokumentuGT.MM]
							.Where(d => d.RodzajDokumentuMMint == (int)RodzajDokMagRuchuERP.Przychod)
							.SelectMany(d => d.Pozycje)
							.Where(p => p.Towar.TwrId == pz.TowarGT.TwrId)
							.SelectMany(p => p.Ruchy)
							.Where(r => r.Towar.TwrId == pz.TowarGT.TwrId)
							.Sum(r => r.Ilosc) * pz.TowarGT.PrzelicznikJm;
						dost_calk -= zle.Dokumenty[TypDokumentuGT.MM]
							.Where(d => d.RodzajDokumentuMMint == (int)RodzajDokMagRuchuERP.Rozchod)
							.SelectMany(d => d.Pozycje)
							.Where(p => p.Towar.TwrId == pz.TowarGT.TwrId)
							.Sum(p => p.Ilosc) * pz.TowarGT.PrzelicznikJm;
						zle.Elementy = null;
						// Realized linked elements with this product and delivery code across all
						// active orders are added, then this order's own realized elements with
						// that code are subtracted.
						var elementy = wszystkieZr.SelectMany(z => z.Elementy).ToArray();
						elementy = elementy.Where(e => e.Rodzaj == RodzajElementu.PodpietaPozycja).ToArray();
						elementy = elementy.Where(e => e.TowarGT.TwrId == pz.TowarGT.TwrId).ToArray();
						elementy = elementy.Where(e => e.KodDostawy == poz.KodDostawy).ToArray();
						dost_calk += elementy.Sum(e => e.Zrealizowano);
						dost_calk -= zle.Elementy.Where(e => e.KodDostawy == poz.KodDostawy).Sum(e => e.Zrealizowano);

						// Example: ordered 100, PZ 30, MM receipts 10, MM issues 5, other linked
						// 20 and own realized 15 give 80, so a link of 90 fails.
						if (dost_calk < pod.Item4)
						{
							ok = false;
							return true;
						}
					}
				}
				ok = true;
				return true;
			}
			else
			{
				ok = false;
				return false;
			}
		}
		/// <summary>
		/// Always returns true. ok is false when realizing the sales order or saving any link
		/// fails.
		/// </summary>
		public static bool AkceptujPodpieciaBezProdukcji(out bool ok, Tuple2<IPozycjaDokumentuERP, Zlecenie, decimal, decimal>[] podpiecia, IDokumentERP zk, Tuple<IPozycjaDokumentuERP, decimal>[] pozBrakuje, Form okno)
		{
			var utworzoneDZ = new List<KreatorZasob>();
			var dodaneElementy = new List<ZlecenieElement>();

			try
			{
				// Wait-form errors are swallowed so that the acceptance still runs without a
				// splash manager.
				try { if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm(); } catch { }
				SplashScreenManager.ShowForm(okno, typeof(DemoWaitForm), false, false);
				SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
				SplashScreenManager.Default.SetWaitFormDescription("Trwa rozdysponowywanie wyników");
			}
			catch { }

			foreach (var poz in pozBrakuje)
			{
				// A position gets a resource entry for the remainder only when its warehouse
				// quantity exceeds the linked amount, e.g. 12 ordered with 8 linked gives 4. The
				// trimmed description also serves as the delivery code.
				if (poz.Item1.IloscMagazynowa - poz.Item2 > 0m)
				{
					utworzoneDZ.Add(new KreatorZasob
					{
						Ilosc = poz.Item1.IloscMagazynowa - poz.Item2,
						KodDostawy = poz.Item1.Opis.Trim(),
						OpisPozycji = poz.Item1.Opis.Trim(),
						Towar = poz.Item1.Towar,
					});
				}
			}

			int newZkId = -1;
			int newMmId = -1;
			if (utworzoneDZ.Count > 0)
			{
				string tn, mn, newMmNr;
				// Only links with a positive quantity pass their orders on. The out ids of the new
				// documents are kept for the rollback below.
				if (!Sfera.Talnerio_ZrealizujZKprzyAkceptacjiPodpiec(out tn, out mn, out newZkId, out newMmNr, out newMmId, okno, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT, zk, podpiecia.Where(p => p.Item4 > 0m).Select(p => p.Item2).ToArray(), utworzoneDZ.ToArray(), Ustawienia.Handler.ParametryOgolne.TrybTestowania) == false)
				{
					ok = false;
					return true;
				}
			}
			else
			{
				// With nothing left to produce, the sales order is only flagged as in production,
				// listing each distinct linked order name with ZP shown as ZP*.
				Produkcja.IndywidualneRozwiazania.Talnerio.RI.UstawFlagiDzieciom(
					true,
					string.Join(", ", podpiecia.Where(p => p.Item4 > 0m).Select(z => z.Item2.Nazwa.Replace("ZP", "ZP*")).Distinct())
					,
					zk, RI.TalnerioFlagaZK_Wprodukcji, RI.TalnerioFlagaZK_WprodukcjiNr, "W produkcji, bez nowego ZP, powiązując: " + string.Join(", ", podpiecia.Where(p => p.Item4 > 0m).Select(z => z.Item2.Nazwa.Replace("ZP", "ZP*")).Distinct()), "",
					Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT);
			}

			foreach (var pod in podpiecia.Where(p => p.Item4 > 0m))
			{
				// Each positive link becomes a new linked element (Id 0) on its order, and only
				// the order's elements are saved.
				pod.Item2.Elementy.Add(new ZlecenieElement(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
				{
					Id = 0x0,
					DoUsuniecia = false,
					Buffor = null,
					Ilosc = pod.Item4,
					KodDostawy = pod.Item1.Opis.Trim(),
					PozycjaDokGT = pod.Item1,
					Rodzaj = RodzajElementu.PodpietaPozycja,
					TowarGT = pod.Item1.Towar,
					Zlecenie = pod.Item2,
					Zrealizowano = 0m,
				});
				dodaneElementy.Add(pod.Item2.Elementy.Last());
				if (!pod.Item2.ZapiszTylkoElementy(Program.BazaProdukcji))
				{
					// Removes the links added above, including those already saved to earlier
					// orders, and the documents created above when a link cannot be saved.
					dodaneElementy.ForEach(e => e.DoUsuniecia = true);
					foreach (var z in dodaneElementy.Select(e => e.Zlecenie).Distinct()) z.ZapiszTylkoElementy(Program.BazaProdukcji);
					// The ids stay -1 when no documents were created, so nothing is deleted in
					// that case.
					if (newZkId > 0) Sfera.UsunDokument(newZkId, true);
					if (newMmId > 0) Sfera.UsunDokument(newMmId, true);
					ok = false;
					return true;
				}
			}

			try { if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm(); } catch { }

			ok = true;
			return true;
		}
	}
}
