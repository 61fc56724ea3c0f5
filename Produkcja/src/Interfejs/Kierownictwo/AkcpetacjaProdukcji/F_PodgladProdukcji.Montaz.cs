/*
 * Books a finished production run as an assembly in the connected ERP and, on success, stores the
 * created assembly on the production entity. Montuj chooses the back end in order: a non-null
 * Navireo session, then a Subiekt GT session, then the shared nexo proxy when the configured ERP
 * kind is Nexo. Inside each back end it makes the same four-way choice from the production norm.
 * The options are a whole-batch call with corrective outputs, a pallet-based call with delivery
 * codes, a call driven by the norm's template components, or a plain proportional call. Settings
 * are read from Ustawienia.Handler and the warehouse database from Program.BazaMagazyn. The
 * boolean result and err report the outcome, and produkcja.Montaz changes only when the chosen
 * call succeeds.
 */
#region
using InsERT;
using ProdukcjaNX;
using System;
using System.Linq;
#endregion

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
	public partial class F_PodgladProdukcji : System.Windows.Forms.Form
	{
		//Metoda wykonująca montowanie produkcji
		private static bool Montuj(out string err, Subiekt subiekt, Navireo navireo, int id_magazyn, int id_magazyn2, adBazaProdukcja.Encje.Produkcja produkcja, tordeTo.Encje.IUzytkownikERP user, bool pokazOkna, bool pokazujBledy, bool ignorujUprawnienia, bool bezRW, bool bezPW, int katRW, int katPW, int defRW, int defPW, adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, int>[] uslugiPracyRodzaj)
		{
			// montaz receives the assembly created by whichever Montazysta call runs. It is copied
			// to produkcja.Montaz only when that call returns true, so a failed attempt leaves any
			// earlier value on the production untouched. Every ERP call below fills err and montaz
			// through out parameters, which is how this method assigns its own out err on each
			// path.
			MontazystaZalneTec.Baza.Encje.MontazGT montaz;
			// res holds the outcome of the one branch taken and is returned unchanged at the end.
			// The flags pokazOkna, ignorujUprawnienia, bezRW and bezPW, the category and default
			// ids, and uslugiPracyRodzaj are not read here; they are passed straight through to
			// the chosen call.
			bool res;
			// A Navireo session takes precedence: when both sessions are passed, subiekt is
			// ignored. The three back-end blocks run in parallel and differ only in the NV_, GT_
			// or NX_ method prefix, the session object and the caption of the error box. A change
			// to one block therefore normally needs the same change in the other two.
			if (navireo != null)
			{
				// powiazanyKomSzacowane holds the product-linked set used for a test norm.
				// powiazanyKomUszkodzone is reassigned once per damaged-element reject while its
				// corrective outputs are built.
				adBazaProdukcja.Encje.PowiazanyKompletNormy powiazanyKomSzacowane, powiazanyKomUszkodzone;
				// The whole-batch path requires a norm, plus one of the following. Either the
				// correction mode is TylkoSkladniki or TylkoSkladnikiStale, or the mode is Brak
				// and there is something to correct. For a test norm that means at least one Wyrob
				// linked set with a TowarGT; for a non-test norm, at least one ElementUszkodzony
				// reject with a TowarGT and a quantity above zero. A Brak norm with nothing to
				// correct, a pallet norm, or no norm at all goes to the else branch. The null test
				// comes first, so no member of a missing norm is read.
				if (produkcja.Przydzial.NormaProdukcji != null && ((produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.Brak && ((produkcja.Przydzial.NormaProdukcji.Testowy && produkcja.Przydzial.NormaProdukcji.PowiazaneKomplety.Count(x => x.RodzajPowiazania == adBazaProdukcja.Encje.RodzajPowiazania.Wyrob && x.TowarGT != null) > 0) || (!produkcja.Przydzial.NormaProdukcji.Testowy && produkcja.OdrzutyProdukcji.Count(x => x.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.ElementUszkodzony && x.TowarGT != null && x.Ilosc > 0m) > 0))) || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.TylkoSkladnikiStale || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.TylkoSkladniki))
				{
					// korWyj lists the outputs of the run as (product, quantity in product units,
					// delivery code, weight). It stays null unless one of the two ifs below fills
					// it, and in that case the call receives null. The ifs test Testowy and its
					// negation, so at most one of them runs and neither overwrites the other's
					// list.
					System.Collections.Generic.List<adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>> korWyj = null;
					// A test norm splits the output between the finished product and one estimated
					// linked product. This also happens under the TylkoSkladniki modes, as long as
					// such a linked set exists.
					if (produkcja.Przydzial.NormaProdukcji.Testowy && produkcja.Przydzial.NormaProdukcji.PowiazaneKomplety.Count(x => x.RodzajPowiazania == adBazaProdukcja.Encje.RodzajPowiazania.Wyrob && x.TowarGT != null) > 0)
					{
						// First cannot throw here because the same predicate was just counted
						// above zero. When several linked sets match, only the first in the
						// collection is used.
						powiazanyKomSzacowane = produkcja.Przydzial.NormaProdukcji.PowiazaneKomplety.First(x => x.RodzajPowiazania == adBazaProdukcja.Encje.RodzajPowiazania.Wyrob && x.TowarGT != null);
						korWyj = new System.Collections.Generic.List<adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>>();
						// The main product goes first with weight 100. Its quantity is divided by
						// PrzelicznikJm: 120 base units with a converter of 12 give 10. The order
						// line's delivery code is attached only when the KodyDostaw setting is on;
						// otherwise null is passed. A converter of zero makes this decimal
						// division throw DivideByZeroException.
						korWyj.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>(produkcja.TowarGT, produkcja.Ilosc / produkcja.TowarGT.PrzelicznikJm, Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, 100));
						// The linked product receives the run's damaged quantity, converted with
						// the linked product's own converter. It carries the norm's
						// WartoscPowiazania as its weight next to the 100 of the main product.
						// Example: IloscUszkodzonych 24 with a converter of 12 gives 2 units.
						korWyj.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>(powiazanyKomSzacowane.TowarGT, produkcja.IloscUszkodzonych / powiazanyKomSzacowane.TowarGT.PrzelicznikJm, Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, powiazanyKomSzacowane.WartoscPowiazania));
					}
					// For a non-test norm the outputs come from the recorded damaged-element
					// rejects, not from the norm's estimate, so the list can hold several linked
					// products.
					if (!produkcja.Przydzial.NormaProdukcji.Testowy && produkcja.OdrzutyProdukcji.Count(x => x.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.ElementUszkodzony && x.TowarGT != null && x.Ilosc > 0m) > 0)
					{
						// A fresh list is created here. This branch excludes the test branch
						// above, so nothing built there is discarded.
						korWyj = new System.Collections.Generic.List<adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>>();
						korWyj.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>(produkcja.TowarGT, produkcja.Ilosc / produkcja.TowarGT.PrzelicznikJm, Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, 100));
						// Only rejects of kind ElementUszkodzony with a product and a positive
						// quantity are visited. This matches the predicate that admitted the
						// branch, so the loop runs at least once.
						foreach (adBazaProdukcja.Encje.OdrzutProdukcji odrz in produkcja.OdrzutyProdukcji.Where(x => x.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.ElementUszkodzony && x.TowarGT != null && x.Ilosc > 0m))
						{
							// A reject is matched to a Wyrob link whose Towar_Id equals the
							// reject's Id_tw. FirstOrDefault yields null when the norm has no link
							// for that product.
							powiazanyKomUszkodzone = produkcja.Przydzial.NormaProdukcji.PowiazaneKomplety.FirstOrDefault(x => x.RodzajPowiazania == adBazaProdukcja.Encje.RodzajPowiazania.Wyrob && x.Towar_Id == odrz.Id_tw);
							// A reject without a matching linked set is skipped, so korWyj may end
							// up holding only the main product. Each matched reject adds its own
							// entry, so two rejects of the same product give two entries with the
							// same weight rather than one summed line.
							if (powiazanyKomUszkodzone != null)
								korWyj.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>(powiazanyKomUszkodzone.TowarGT, odrz.Ilosc / powiazanyKomUszkodzone.TowarGT.PrzelicznikJm, Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, powiazanyKomUszkodzone.WartoscPowiazania));
						}
					}
					// The component list depends on the correction mode. Under TylkoSkladniki or
					// TylkoSkladnikiStale the issued components are the recorded Surowiec rejects
					// with a positive quantity, passed without unit conversion. Otherwise each
					// norm component is scaled as its quantity times the output in product units
					// times its own converter. Example: Ilosc 120, converter 12, 2 per unit,
					// component converter 1 gives 2 * 10 * 1 = 20. For a test norm with corrective
					// outputs the base is Ilosc plus IloscUszkodzonych, so 24 damaged raises it to
					// 2 * 12 = 24.
					if (MontazystaZalneTec.Montazysta.NV_MontujProporcjonalnieCalosciowo(out err, out montaz, navireo, Program.BazaMagazyn, user,
							MontazystaZalneTec.Baza.Encje.PochodzenieMontazu.Produkcja, produkcja.Przydzial.ToString(), produkcja.TowarGT,
							(produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.TylkoSkladniki || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.TylkoSkladnikiStale)
								? produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.Surowiec && o.Ilosc > 0m).Select(s => new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal>(s.TowarGT, s.Ilosc)).ToArray()
								: adBazaProdukcja.BazaSubiektExt.Skladniki(produkcja.TowarGT, produkcja.Przydzial.NormaProdukcji, null).Select(s => new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal>(s.SkladnikKompletu, (s.Ilosc * (korWyj != null && produkcja.Przydzial.NormaProdukcji.Testowy ? produkcja.Ilosc + produkcja.IloscUszkodzonych : produkcja.Ilosc) / produkcja.TowarGT.PrzelicznikJm) * s.SkladnikKompletu.PrzelicznikJm)).ToArray(),
							produkcja.Ilosc / produkcja.TowarGT.PrzelicznikJm,
							Ustawienia.Handler.ParametryMontazysta.DoliczUslugi, Ustawienia.Handler.ParametryMontazysta.PoziomCen, (uint)Ustawienia.Handler.ParametryMontazysta.PoziomCenUsluga, id_magazyn,
							Ustawienia.Handler.ParametryMontazysta.UwagaRW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, Ustawienia.Handler.ParametryMontazysta.KodUniwersalny, id_magazyn2,
							Ustawienia.Handler.ParametryMontazysta.UwagaPW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null,
							pokazOkna, ignorujUprawnienia, bezRW, bezPW, katRW, katPW, defRW, defPW, uslugiPracyRodzaj, korWyj == null ? null : korWyj.ToArray()))
					{
						// Only a successful call writes the new assembly onto the production
						// entity; nothing here saves the entity.
						produkcja.Montaz = montaz;
						res = true;
					}
					else
					{
						// With pokazujBledy false the failure is silent and the caller must read
						// err. MessageBox.Show is modal, so with pokazujBledy true the method
						// returns only after the user closes the box.
						if (pokazujBledy) System.Windows.Forms.MessageBox.Show("Montowanie nieudane: " + err, "Błąd Navireo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						res = false;
					}
				}
				else
				{
					// The two pallet correction modes select pallet production. Any other mode, or
					// a missing norm, goes on to the template or plain proportional call.
					if (produkcja.Przydzial.NormaProdukcji != null && (produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletami || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletamiAdv))
					{
						// This is the id of the feature that marks a product as pallet material.
						// Norm components carrying it are left out of the additions below, but
						// services pass regardless of the feature.
						int cechaPaletowaId = Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId;
						// dodSkl gathers additional components as (product, quantity, delivery
						// code). It starts with the recorded pallet issues and then adds norm
						// components for the whole run or for each pallet, depending on the mode.
						System.Collections.Generic.List<adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>> dodSkl = new System.Collections.Generic.List<adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>>();
						// A reject counts only when it has no pallet or its pallet's status is not
						// Usunieta, and only for the kinds RozchodPaletyZaplanowany and
						// RozchodPaletyPoMontazu. Each one keeps its own quantity and delivery
						// code, with no unit conversion and regardless of the KodyDostaw setting.
						foreach (adBazaProdukcja.Encje.OdrzutProdukcji odrz in produkcja.OdrzutyProdukcji.Where(o => o.Paleta == null || (o.Paleta != null && o.Paleta.Status != adBazaProdukcja.Encje.StatusPalety.Usunieta)).Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RozchodPaletyZaplanowany || o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RozchodPaletyPoMontazu))
						{
							dodSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>(odrz.TowarGT, odrz.Ilosc, odrz.KodDostawy));
						}
						// ProdukcjaPaletami scales one norm for the whole run, reading its
						// components together with the assignment's Buffor.
						if (produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletami)
						{
							// A component passes the filter if it lacks the pallet feature or is a
							// service. The kind tests below are separate ifs on distinct kinds, so
							// each component adds at most one entry. A kind other than Opakowanie,
							// Komplet, Towar or Usluga adds nothing.
							foreach (tordeTo.Encje.ISkladnikERP sz in adBazaProdukcja.BazaSubiektExt.Skladniki(produkcja.TowarGT, produkcja.Przydzial.NormaProdukcji, produkcja.Przydzial.Buffor).Where(s => !s.SkladnikKompletu.Cechy.Any(c => c.CechaTowaru_Id == cechaPaletowaId) || s.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Usluga))
							{
								// Packaging and sets get no delivery code. Quantity is Ilosc times
								// the per-unit amount, brought to product units and then into the
								// component's unit: 120 * 0.5 / 12 * 1 = 5.
								if (sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Opakowanie || sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Komplet)
									dodSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>(sz.SkladnikKompletu, produkcja.Ilosc * sz.Ilosc / produkcja.TowarGT.PrzelicznikJm * sz.SkladnikKompletu.PrzelicznikJm, null));
								// Goods are the only norm components here that carry the order
								// line's delivery code, and only when KodyDostaw is on.
								if (sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Towar)
									dodSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>(sz.SkladnikKompletu, produkcja.Ilosc * sz.Ilosc / produkcja.TowarGT.PrzelicznikJm * sz.SkladnikKompletu.PrzelicznikJm, Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null));
								// Services are added only when DoliczUslugi is set. The same
								// setting is also passed to the ERP call below.
								if (sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Usluga && Ustawienia.Handler.ParametryMontazysta.DoliczUslugi)
									dodSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>(sz.SkladnikKompletu, produkcja.Ilosc * sz.Ilosc / produkcja.TowarGT.PrzelicznikJm * sz.SkladnikKompletu.PrzelicznikJm, null));
							}
						}
						// ProdukcjaPaletamiAdv scales each pallet's own norm by that pallet's
						// quantity, so pallets of one run can draw on different norms. The two
						// mode tests exclude each other, so only one of these blocks runs.
						if (produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletamiAdv)
						{
							// Entries are appended per pallet without merging, so a component used
							// on three pallets appears three times in dodSkl.
							foreach (var paleta in produkcja.Palety)
							{
								// Components come from the pallet's NormaProdukcjiPalety and
								// Buffor and pass through the same pallet-feature filter as in the
								// whole-run mode.
								foreach (var sz in adBazaProdukcja.BazaSubiektExt.Skladniki(paleta.TowarGT, paleta.NormaProdukcjiPalety, paleta.Buffor).Where(s => !s.SkladnikKompletu.Cechy.Any(c => c.CechaTowaru_Id == cechaPaletowaId) || s.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Usluga))
								{
									// The rules match the whole-run mode but scale by the pallet.
									// A pallet of 48 units with converter 12 and 1.5 per unit
									// gives 48 * 1.5 / 12 = 6, times the component's converter.
									if (sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Opakowanie || sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Komplet)
										dodSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>(sz.SkladnikKompletu, paleta.Ilosc * sz.Ilosc / paleta.TowarGT.PrzelicznikJm * sz.SkladnikKompletu.PrzelicznikJm, null));
									// The delivery code here still comes from the order line, not
									// from the pallet's own KodDostawy.
									if (sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Towar)
										dodSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>(sz.SkladnikKompletu, paleta.Ilosc * sz.Ilosc / paleta.TowarGT.PrzelicznikJm * sz.SkladnikKompletu.PrzelicznikJm, Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null));
									// Services on a pallet's norm are likewise added only with
									// DoliczUslugi.
									if (sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Usluga && Ustawienia.Handler.ParametryMontazysta.DoliczUslugi)
										dodSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>(sz.SkladnikKompletu, paleta.Ilosc * sz.Ilosc / paleta.TowarGT.PrzelicznikJm * sz.SkladnikKompletu.PrzelicznikJm, null));
								}
							}
						}
						// konSkl lists the finished outputs as (product, quantity, delivery code,
						// weight), one entry per pallet, and forms the output side of the call
						// below.
						System.Collections.Generic.List<adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>> konSkl = new System.Collections.Generic.List<adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>>();
						// Every entry of Palety is taken. Each pallet's quantity is passed without
						// unit conversion, and its own delivery code is used whatever KodyDostaw
						// says.
						foreach (var paleta in produkcja.Palety)
						{
							// WagaKosztuPalety fills the fourth element, the same position where
							// the whole-batch path puts 100 and WartoscPowiazania.
							konSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>(paleta.TowarGT, paleta.Ilosc, paleta.KodDostawy, paleta.WagaKosztuPalety));
						}
						// The product quantity is still the whole run divided by the product's
						// converter, while konSkl and dodSkl carry the pallet detail. The boolean
						// after bezPW is true only for ProdukcjaPaletamiAdv. It is the one
						// argument that differs between the two pallet modes.
						if (MontazystaZalneTec.Montazysta.NV_MontujProporcjonalnieCalosciowoZkodami(out err, out montaz, navireo, Program.BazaMagazyn, user,
							MontazystaZalneTec.Baza.Encje.PochodzenieMontazu.Produkcja, produkcja.Przydzial.ToString(),
							konSkl.ToArray(), dodSkl.ToArray(),
							produkcja.TowarGT, produkcja.Ilosc / produkcja.TowarGT.PrzelicznikJm,
							Ustawienia.Handler.ParametryMontazysta.DoliczUslugi, Ustawienia.Handler.ParametryMontazysta.PoziomCen, (uint)Ustawienia.Handler.ParametryMontazysta.PoziomCenUsluga, id_magazyn,
							Ustawienia.Handler.ParametryMontazysta.UwagaRW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, Ustawienia.Handler.ParametryMontazysta.KodUniwersalny, id_magazyn2,
							Ustawienia.Handler.ParametryMontazysta.UwagaPW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null,
							pokazOkna, ignorujUprawnienia, bezRW, bezPW, produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletamiAdv, katRW, katPW, defRW, defPW, uslugiPracyRodzaj))
						{
							// A successful pallet-based booking is stored on the production just
							// as in the other paths.
							produkcja.Montaz = montaz;
							res = true;
						}
						else
						{
							// A failure is reported with the same Navireo caption as in the
							// whole-batch path.
							if (pokazujBledy) System.Windows.Forms.MessageBox.Show("Montowanie nieudane: " + err, "Błąd Navireo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							res = false;
						}
					}
					else
					{
						// A norm flagged SkladnikiWlasne uses the template components returned by
						// SkladnikiWzorzec instead of lists built here. Without a norm this test
						// fails and the plain call is used.
						if (produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.SkladnikiWlasne)
						{
							// The template variant receives the product, the template and the
							// output in product units. It gets no corrective outputs and no extra
							// component list.
							if (MontazystaZalneTec.Montazysta.NV_MontujProporcjonalnieWgWzorca(out err, out montaz, navireo, Program.BazaMagazyn, user,
							MontazystaZalneTec.Baza.Encje.PochodzenieMontazu.Produkcja, produkcja.Przydzial.ToString(),
							produkcja.TowarGT, adBazaProdukcja.BazaSubiektExt.SkladnikiWzorzec(produkcja.TowarGT, produkcja.Przydzial.NormaProdukcji), produkcja.Ilosc / produkcja.TowarGT.PrzelicznikJm,
							Ustawienia.Handler.ParametryMontazysta.DoliczUslugi, Ustawienia.Handler.ParametryMontazysta.PoziomCen, (uint)Ustawienia.Handler.ParametryMontazysta.PoziomCenUsluga, id_magazyn,
							Ustawienia.Handler.ParametryMontazysta.UwagaRW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, Ustawienia.Handler.ParametryMontazysta.KodUniwersalny, id_magazyn2,
							Ustawienia.Handler.ParametryMontazysta.UwagaPW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null,
							  pokazOkna, ignorujUprawnienia, bezRW, bezPW, katRW, katPW, defRW, defPW, uslugiPracyRodzaj))
							{
								// On success the template-based assembly becomes the production's
								// assembly.
								produkcja.Montaz = montaz;
								res = true;
							}
							else
							{
								// On failure err holds the reason from the template call, and the
								// box shows it when pokazujBledy is set.
								if (pokazujBledy) System.Windows.Forms.MessageBox.Show("Montowanie nieudane: " + err, "Błąd Navireo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
								res = false;
							}
						}
						else
						{
							// The plain proportional call receives no component list from this
							// method, only the product and its quantity in product units. The
							// literal false after ignorujUprawnienia is an argument of this
							// variant only and is false on every path here.
							if (MontazystaZalneTec.Montazysta.NV_MontujProporcjonalnie(out err, out montaz, navireo, Program.BazaMagazyn, user,
							MontazystaZalneTec.Baza.Encje.PochodzenieMontazu.Produkcja, produkcja.Przydzial.ToString(),
							produkcja.TowarGT, produkcja.Ilosc / produkcja.TowarGT.PrzelicznikJm,
							Ustawienia.Handler.ParametryMontazysta.DoliczUslugi, Ustawienia.Handler.ParametryMontazysta.PoziomCen, (uint)Ustawienia.Handler.ParametryMontazysta.PoziomCenUsluga, id_magazyn,
							Ustawienia.Handler.ParametryMontazysta.UwagaRW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, Ustawienia.Handler.ParametryMontazysta.KodUniwersalny, id_magazyn2,
							Ustawienia.Handler.ParametryMontazysta.UwagaPW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null,
							pokazOkna, ignorujUprawnienia, false, bezRW, bezPW, katRW, katPW, defRW, defPW, uslugiPracyRodzaj))
							{
								// The plain path stores its assembly in the same way as the
								// others.
								produkcja.Montaz = montaz;
								res = true;
							}
							else
							{
								// This is the last Navireo branch; each of its four calls reports
								// failure identically.
								if (pokazujBledy) System.Windows.Forms.MessageBox.Show("Montowanie nieudane: " + err, "Błąd Navireo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
								res = false;
							}
						}
					}
				}
			}
			else if (subiekt != null)
			{
				// The Subiekt GT block repeats the Navireo logic step for step with GT_ calls and
				// the subiekt session. Its variables are local to this block.
				adBazaProdukcja.Encje.PowiazanyKompletNormy powiazanyKomSzacowane, powiazanyKomUszkodzone;
				// The admission rule is the same as for Navireo. A norm must exist, and either the
				// mode is a TylkoSkladniki variant or, under Brak, there is a linked estimate for
				// a test norm or a damaged-element reject for a non-test norm.
				if (produkcja.Przydzial.NormaProdukcji != null && ((produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.Brak && ((produkcja.Przydzial.NormaProdukcji.Testowy && produkcja.Przydzial.NormaProdukcji.PowiazaneKomplety.Count(x => x.RodzajPowiazania == adBazaProdukcja.Encje.RodzajPowiazania.Wyrob && x.TowarGT != null) > 0) || (!produkcja.Przydzial.NormaProdukcji.Testowy && produkcja.OdrzutyProdukcji.Count(x => x.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.ElementUszkodzony && x.TowarGT != null && x.Ilosc > 0m) > 0))) || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.TylkoSkladnikiStale || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.TylkoSkladniki))
				{
					// Left null, this tells the GT call below that there are no corrective
					// outputs.
					System.Collections.Generic.List<adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>> korWyj = null;
					// Only a test norm with a Wyrob link that has a product enters here.
					if (produkcja.Przydzial.NormaProdukcji.Testowy && produkcja.Przydzial.NormaProdukcji.PowiazaneKomplety.Count(x => x.RodzajPowiazania == adBazaProdukcja.Encje.RodzajPowiazania.Wyrob && x.TowarGT != null) > 0)
					{
						// The count above guarantees a match, and only the first matching link is
						// used.
						powiazanyKomSzacowane = produkcja.Przydzial.NormaProdukcji.PowiazaneKomplety.First(x => x.RodzajPowiazania == adBazaProdukcja.Encje.RodzajPowiazania.Wyrob && x.TowarGT != null);
						korWyj = new System.Collections.Generic.List<adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>>();
						// Example: Ilosc 60 with converter 6 gives a main output of 10 at weight
						// 100.
						korWyj.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>(produkcja.TowarGT, produkcja.Ilosc / produkcja.TowarGT.PrzelicznikJm, Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, 100));
						// The estimated linked product gets IloscUszkodzonych in its own unit,
						// weighted by WartoscPowiazania.
						korWyj.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>(powiazanyKomSzacowane.TowarGT, produkcja.IloscUszkodzonych / powiazanyKomSzacowane.TowarGT.PrzelicznikJm, Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, powiazanyKomSzacowane.WartoscPowiazania));
					}
					// A non-test norm takes its extra outputs from the damaged-element rejects
					// instead.
					if (!produkcja.Przydzial.NormaProdukcji.Testowy && produkcja.OdrzutyProdukcji.Count(x => x.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.ElementUszkodzony && x.TowarGT != null && x.Ilosc > 0m) > 0)
					{
						korWyj = new System.Collections.Generic.List<adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>>();
						korWyj.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>(produkcja.TowarGT, produkcja.Ilosc / produkcja.TowarGT.PrzelicznikJm, Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, 100));
						// The loop visits the same rejects that the admission test counted.
						foreach (adBazaProdukcja.Encje.OdrzutProdukcji odrz in produkcja.OdrzutyProdukcji.Where(x => x.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.ElementUszkodzony && x.TowarGT != null && x.Ilosc > 0m))
						{
							// Matching is by Towar_Id against the reject's Id_tw, and the result
							// is null when no link exists.
							powiazanyKomUszkodzone = produkcja.Przydzial.NormaProdukcji.PowiazaneKomplety.FirstOrDefault(x => x.RodzajPowiazania == adBazaProdukcja.Encje.RodzajPowiazania.Wyrob && x.Towar_Id == odrz.Id_tw);
							// Rejects without a link add nothing, so the list may keep only the
							// main product.
							if (powiazanyKomUszkodzone != null)
								korWyj.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>(powiazanyKomUszkodzone.TowarGT, odrz.Ilosc / powiazanyKomUszkodzone.TowarGT.PrzelicznikJm, Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, powiazanyKomUszkodzone.WartoscPowiazania));
						}
					}
					// Component quantities use the same formula as the Navireo call. With 3 per
					// unit, 10 product units and a component converter of 1, the call receives 30.
					if (MontazystaZalneTec.Montazysta.GT_MontujProporcjonalnieCalosciowo(out err, out montaz, subiekt, Program.BazaMagazyn, user,
						MontazystaZalneTec.Baza.Encje.PochodzenieMontazu.Produkcja, produkcja.Przydzial.ToString(),
						produkcja.TowarGT,
						(produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.TylkoSkladniki || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.TylkoSkladnikiStale)
							? produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.Surowiec && o.Ilosc > 0m).Select(s => new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal>(s.TowarGT, s.Ilosc)).ToArray()
							: adBazaProdukcja.BazaSubiektExt.Skladniki(produkcja.TowarGT, produkcja.Przydzial.NormaProdukcji, null).Select(s => new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal>(s.SkladnikKompletu, (s.Ilosc * (korWyj != null && produkcja.Przydzial.NormaProdukcji.Testowy ? produkcja.Ilosc + produkcja.IloscUszkodzonych : produkcja.Ilosc) / produkcja.TowarGT.PrzelicznikJm) * s.SkladnikKompletu.PrzelicznikJm)).ToArray(),
						produkcja.Ilosc / produkcja.TowarGT.PrzelicznikJm,
						Ustawienia.Handler.ParametryMontazysta.DoliczUslugi, Ustawienia.Handler.ParametryMontazysta.PoziomCen, (uint)Ustawienia.Handler.ParametryMontazysta.PoziomCenUsluga, id_magazyn,
						Ustawienia.Handler.ParametryMontazysta.UwagaRW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, Ustawienia.Handler.ParametryMontazysta.KodUniwersalny, id_magazyn2,
						Ustawienia.Handler.ParametryMontazysta.UwagaPW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null,
						pokazOkna, ignorujUprawnienia, bezRW, bezPW, katRW, katPW, defRW, defPW, uslugiPracyRodzaj, korWyj == null ? null : korWyj.ToArray()))
					{
						// On success the GT assembly is stored on the production.
						produkcja.Montaz = montaz;
						res = true;
					}
					else
					{
						// The caption names Subiekt GT so the user can tell which back end failed.
						if (pokazujBledy) System.Windows.Forms.MessageBox.Show("Montowanie nieudane: " + err, "Błąd Subiekta GT", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						res = false;
					}
				}
				else
				{
					// The pallet modes select the pallet path for Subiekt GT, as they do for
					// Navireo.
					if (produkcja.Przydzial.NormaProdukcji != null && (produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletami || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletamiAdv))
					{
						// The pallet feature id excludes marked non-service components from the
						// norm additions.
						int cechaPaletowaId = Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId;
						System.Collections.Generic.List<adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>> dodSkl = new System.Collections.Generic.List<adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>>();
						// Pallet issues on deleted pallets are dropped, while issues with no
						// pallet are kept.
						foreach (adBazaProdukcja.Encje.OdrzutProdukcji odrz in produkcja.OdrzutyProdukcji.Where(o => o.Paleta == null || (o.Paleta != null && o.Paleta.Status != adBazaProdukcja.Encje.StatusPalety.Usunieta)).Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RozchodPaletyZaplanowany || o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RozchodPaletyPoMontazu))
						{
							// Recorded issues keep their own quantity and delivery code.
							dodSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>(odrz.TowarGT, odrz.Ilosc, odrz.KodDostawy));
						}
						// In the whole-run pallet mode one norm is scaled by Ilosc.
						if (produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletami)
						{
							// The norm is read with the assignment's Buffor, and the same
							// pallet-feature filter applies.
							foreach (tordeTo.Encje.ISkladnikERP sz in adBazaProdukcja.BazaSubiektExt.Skladniki(produkcja.TowarGT, produkcja.Przydzial.NormaProdukcji, produkcja.Przydzial.Buffor).Where(s => !s.SkladnikKompletu.Cechy.Any(c => c.CechaTowaru_Id == cechaPaletowaId) || s.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Usluga))
							{
								// Packaging and sets are added without a delivery code.
								if (sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Opakowanie || sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Komplet)
									dodSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>(sz.SkladnikKompletu, produkcja.Ilosc * sz.Ilosc / produkcja.TowarGT.PrzelicznikJm * sz.SkladnikKompletu.PrzelicznikJm, null));
								// Goods get the order line's delivery code only when KodyDostaw is
								// on.
								if (sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Towar)
									dodSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>(sz.SkladnikKompletu, produkcja.Ilosc * sz.Ilosc / produkcja.TowarGT.PrzelicznikJm * sz.SkladnikKompletu.PrzelicznikJm, Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null));
								// Services need DoliczUslugi to be added.
								if (sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Usluga && Ustawienia.Handler.ParametryMontazysta.DoliczUslugi)
									dodSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>(sz.SkladnikKompletu, produkcja.Ilosc * sz.Ilosc / produkcja.TowarGT.PrzelicznikJm * sz.SkladnikKompletu.PrzelicznikJm, null));
							}
						}
						// In the advanced mode each pallet's norm is scaled by that pallet's
						// quantity.
						if (produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletamiAdv)
						{
							// Pallets are visited in collection order, and their entries are
							// appended without merging.
							foreach (var paleta in produkcja.Palety)
							{
								// Each pallet's norm and buffer supply its components.
								foreach (var sz in adBazaProdukcja.BazaSubiektExt.Skladniki(paleta.TowarGT, paleta.NormaProdukcjiPalety, paleta.Buffor).Where(s => !s.SkladnikKompletu.Cechy.Any(c => c.CechaTowaru_Id == cechaPaletowaId) || s.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Usluga))
								{
									// Example: 24 units on a pallet with converter 12 and 1 per
									// unit give 2 packaging units when its converter is 1.
									if (sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Opakowanie || sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Komplet)
										dodSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>(sz.SkladnikKompletu, paleta.Ilosc * sz.Ilosc / paleta.TowarGT.PrzelicznikJm * sz.SkladnikKompletu.PrzelicznikJm, null));
									// Per-pallet goods still take the order line's delivery code,
									// not the pallet's.
									if (sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Towar)
										dodSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>(sz.SkladnikKompletu, paleta.Ilosc * sz.Ilosc / paleta.TowarGT.PrzelicznikJm * sz.SkladnikKompletu.PrzelicznikJm, Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null));
									// Per-pallet services also depend on DoliczUslugi.
									if (sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Usluga && Ustawienia.Handler.ParametryMontazysta.DoliczUslugi)
										dodSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>(sz.SkladnikKompletu, paleta.Ilosc * sz.Ilosc / paleta.TowarGT.PrzelicznikJm * sz.SkladnikKompletu.PrzelicznikJm, null));
								}
							}
						}
						// konSkl holds one output entry per pallet.
						System.Collections.Generic.List<adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>> konSkl = new System.Collections.Generic.List<adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>>();
						foreach (var paleta in produkcja.Palety)
						{
							// Each pallet contributes its product, quantity, delivery code and
							// WagaKosztuPalety.
							konSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>(paleta.TowarGT, paleta.Ilosc, paleta.KodDostawy, paleta.WagaKosztuPalety));
						}
						// The GT pallet call receives the same arguments as the Navireo one,
						// including the flag that is true only for ProdukcjaPaletamiAdv.
						if (MontazystaZalneTec.Montazysta.GT_MontujProporcjonalnieCalosciowoZkodami(out err, out montaz, subiekt, Program.BazaMagazyn, user,
						MontazystaZalneTec.Baza.Encje.PochodzenieMontazu.Produkcja, produkcja.Przydzial.ToString(),
						konSkl.ToArray(), dodSkl.ToArray(),
						produkcja.TowarGT, produkcja.Ilosc / produkcja.TowarGT.PrzelicznikJm,
						Ustawienia.Handler.ParametryMontazysta.DoliczUslugi, Ustawienia.Handler.ParametryMontazysta.PoziomCen, (uint)Ustawienia.Handler.ParametryMontazysta.PoziomCenUsluga, id_magazyn,
						Ustawienia.Handler.ParametryMontazysta.UwagaRW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, Ustawienia.Handler.ParametryMontazysta.KodUniwersalny, id_magazyn2,
						Ustawienia.Handler.ParametryMontazysta.UwagaPW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null,
						pokazOkna, ignorujUprawnienia, bezRW, bezPW, produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletamiAdv, katRW, katPW, defRW, defPW, uslugiPracyRodzaj))
						{
							// On success the pallet-based GT assembly is stored.
							produkcja.Montaz = montaz;
							res = true;
						}
						else
						{
							// A GT pallet failure shows err under the Subiekt GT caption.
							if (pokazujBledy) System.Windows.Forms.MessageBox.Show("Montowanie nieudane: " + err, "Błąd Subiekta GT", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							res = false;
						}
					}
					else
					{
						// A SkladnikiWlasne norm switches to the template variant, and a missing
						// norm falls to the plain call.
						if (produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.SkladnikiWlasne)
						{
							// SkladnikiWzorzec supplies the norm's own components for the GT
							// template call.
							if (MontazystaZalneTec.Montazysta.GT_MontujProporcjonalnieWgWzorca(out err, out montaz, subiekt, Program.BazaMagazyn, user,
							MontazystaZalneTec.Baza.Encje.PochodzenieMontazu.Produkcja, produkcja.Przydzial.ToString(),
							produkcja.TowarGT, adBazaProdukcja.BazaSubiektExt.SkladnikiWzorzec(produkcja.TowarGT, produkcja.Przydzial.NormaProdukcji), produkcja.Ilosc / produkcja.TowarGT.PrzelicznikJm,
							Ustawienia.Handler.ParametryMontazysta.DoliczUslugi, Ustawienia.Handler.ParametryMontazysta.PoziomCen, (uint)Ustawienia.Handler.ParametryMontazysta.PoziomCenUsluga, id_magazyn,
							Ustawienia.Handler.ParametryMontazysta.UwagaRW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, Ustawienia.Handler.ParametryMontazysta.KodUniwersalny, id_magazyn2,
							Ustawienia.Handler.ParametryMontazysta.UwagaPW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null,
							  pokazOkna, ignorujUprawnienia, bezRW, bezPW, katRW, katPW, defRW, defPW, uslugiPracyRodzaj))
							{
								// On success the GT template assembly is stored.
								produkcja.Montaz = montaz;
								res = true;
							}
							else
							{
								// A failed GT template call is reported like the others.
								if (pokazujBledy) System.Windows.Forms.MessageBox.Show("Montowanie nieudane: " + err, "Błąd Subiekta GT", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
								res = false;
							}
						}
						else
						{
							// The plain GT call also passes the extra literal false after
							// ignorujUprawnienia.
							if (MontazystaZalneTec.Montazysta.GT_MontujProporcjonalnie(out err, out montaz, subiekt, Program.BazaMagazyn, user,
							MontazystaZalneTec.Baza.Encje.PochodzenieMontazu.Produkcja, produkcja.Przydzial.ToString(),
							produkcja.TowarGT, produkcja.Ilosc / produkcja.TowarGT.PrzelicznikJm,
							Ustawienia.Handler.ParametryMontazysta.DoliczUslugi, Ustawienia.Handler.ParametryMontazysta.PoziomCen, (uint)Ustawienia.Handler.ParametryMontazysta.PoziomCenUsluga, id_magazyn,
							Ustawienia.Handler.ParametryMontazysta.UwagaRW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, Ustawienia.Handler.ParametryMontazysta.KodUniwersalny, id_magazyn2,
							Ustawienia.Handler.ParametryMontazysta.UwagaPW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null,
							pokazOkna, ignorujUprawnienia, false, bezRW, bezPW, katRW, katPW, defRW, defPW, uslugiPracyRodzaj))
							{
								// On success the plain GT assembly is stored.
								produkcja.Montaz = montaz;
								res = true;
							}
							else
							{
								// This ends the Subiekt GT branches; each assigns res before
								// leaving.
								if (pokazujBledy) System.Windows.Forms.MessageBox.Show("Montowanie nieudane: " + err, "Błąd Subiekta GT", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
								res = false;
							}
						}
					}
				}
			}
			else if (navireo == null && subiekt == null && Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
			{
				// This block runs only when no session was passed and the configured ERP kind is
				// Nexo. Its calls use the shared SferaNX.proxy rather than a parameter, so that
				// proxy is what the NX_ calls work against.
				adBazaProdukcja.Encje.PowiazanyKompletNormy powiazanyKomSzacowane, powiazanyKomUszkodzone;
				// The same admission rule chooses the whole-batch path for nexo.
				if (produkcja.Przydzial.NormaProdukcji != null && ((produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.Brak && ((produkcja.Przydzial.NormaProdukcji.Testowy && produkcja.Przydzial.NormaProdukcji.PowiazaneKomplety.Count(x => x.RodzajPowiazania == adBazaProdukcja.Encje.RodzajPowiazania.Wyrob && x.TowarGT != null) > 0) || (!produkcja.Przydzial.NormaProdukcji.Testowy && produkcja.OdrzutyProdukcji.Count(x => x.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.ElementUszkodzony && x.TowarGT != null && x.Ilosc > 0m) > 0))) || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.TylkoSkladnikiStale || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.TylkoSkladniki))
				{
					// korWyj stays null when there is nothing to correct.
					System.Collections.Generic.List<adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>> korWyj = null;
					// A test norm with a Wyrob link adds one estimated output.
					if (produkcja.Przydzial.NormaProdukcji.Testowy && produkcja.Przydzial.NormaProdukcji.PowiazaneKomplety.Count(x => x.RodzajPowiazania == adBazaProdukcja.Encje.RodzajPowiazania.Wyrob && x.TowarGT != null) > 0)
					{
						// The prior count guarantees that First finds the link.
						powiazanyKomSzacowane = produkcja.Przydzial.NormaProdukcji.PowiazaneKomplety.First(x => x.RodzajPowiazania == adBazaProdukcja.Encje.RodzajPowiazania.Wyrob && x.TowarGT != null);
						korWyj = new System.Collections.Generic.List<adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>>();
						// The main output goes first at weight 100, in product units.
						korWyj.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>(produkcja.TowarGT, produkcja.Ilosc / produkcja.TowarGT.PrzelicznikJm, Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, 100));
						// The damaged quantity goes to the linked product at WartoscPowiazania.
						korWyj.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>(powiazanyKomSzacowane.TowarGT, produkcja.IloscUszkodzonych / powiazanyKomSzacowane.TowarGT.PrzelicznikJm, Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, powiazanyKomSzacowane.WartoscPowiazania));
					}
					// A non-test norm builds its outputs from the damaged-element rejects.
					if (!produkcja.Przydzial.NormaProdukcji.Testowy && produkcja.OdrzutyProdukcji.Count(x => x.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.ElementUszkodzony && x.TowarGT != null && x.Ilosc > 0m) > 0)
					{
						korWyj = new System.Collections.Generic.List<adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>>();
						korWyj.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>(produkcja.TowarGT, produkcja.Ilosc / produkcja.TowarGT.PrzelicznikJm, Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, 100));
						// Each qualifying reject is tried against the norm's links.
						foreach (adBazaProdukcja.Encje.OdrzutProdukcji odrz in produkcja.OdrzutyProdukcji.Where(x => x.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.ElementUszkodzony && x.TowarGT != null && x.Ilosc > 0m))
						{
							// The link is looked up by the reject's product id.
							powiazanyKomUszkodzone = produkcja.Przydzial.NormaProdukcji.PowiazaneKomplety.FirstOrDefault(x => x.RodzajPowiazania == adBazaProdukcja.Encje.RodzajPowiazania.Wyrob && x.Towar_Id == odrz.Id_tw);
							// Unmatched rejects are skipped.
							if (powiazanyKomUszkodzone != null)
								korWyj.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>(powiazanyKomUszkodzone.TowarGT, odrz.Ilosc / powiazanyKomUszkodzone.TowarGT.PrzelicznikJm, Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, powiazanyKomUszkodzone.WartoscPowiazania));
						}
					}
					// The NX whole-batch call gets the same component and output lists as the
					// other back ends. It uses Surowiec rejects under the TylkoSkladniki modes and
					// scaled norm components otherwise.
					if (MontazystaZalneTec.Montazysta.NX_MontujProporcjonalnieCalosciowo(out err, out montaz, SferaNX.proxy, Program.BazaMagazyn, user,
							MontazystaZalneTec.Baza.Encje.PochodzenieMontazu.Produkcja, produkcja.Przydzial.ToString(), produkcja.TowarGT,
							(produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.TylkoSkladniki || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.TylkoSkladnikiStale)
								? produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.Surowiec && o.Ilosc > 0m).Select(s => new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal>(s.TowarGT, s.Ilosc)).ToArray()
								: adBazaProdukcja.BazaSubiektExt.Skladniki(produkcja.TowarGT, produkcja.Przydzial.NormaProdukcji, null).Select(s => new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal>(s.SkladnikKompletu, (s.Ilosc * (korWyj != null && produkcja.Przydzial.NormaProdukcji.Testowy ? produkcja.Ilosc + produkcja.IloscUszkodzonych : produkcja.Ilosc) / produkcja.TowarGT.PrzelicznikJm) * s.SkladnikKompletu.PrzelicznikJm)).ToArray(),
							produkcja.Ilosc / produkcja.TowarGT.PrzelicznikJm,
							Ustawienia.Handler.ParametryMontazysta.DoliczUslugi, Ustawienia.Handler.ParametryMontazysta.PoziomCen, (uint)Ustawienia.Handler.ParametryMontazysta.PoziomCenUsluga, id_magazyn,
							Ustawienia.Handler.ParametryMontazysta.UwagaRW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, Ustawienia.Handler.ParametryMontazysta.KodUniwersalny, id_magazyn2,
							Ustawienia.Handler.ParametryMontazysta.UwagaPW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null,
							 pokazOkna, ignorujUprawnienia, bezRW, bezPW, katRW, katPW, defRW, defPW, uslugiPracyRodzaj, korWyj == null ? null : korWyj.ToArray()))
					{
						// On success the nexo assembly is stored.
						produkcja.Montaz = montaz;
						res = true;
					}
					else
					{
						// The caption names Subiekt NEXO.
						if (pokazujBledy) System.Windows.Forms.MessageBox.Show("Montowanie nieudane: " + err, "Błąd Subiekta NEXO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						res = false;
					}
				}
				else
				{
					// The pallet modes select the nexo pallet path.
					if (produkcja.Przydzial.NormaProdukcji != null && (produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletami || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletamiAdv))
					{
						// Pallet-marked components other than services are left out of the norm
						// additions.
						int cechaPaletowaId = Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId;
						System.Collections.Generic.List<adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>> dodSkl = new System.Collections.Generic.List<adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>>();
						// Pallet issues on deleted pallets are excluded from dodSkl.
						foreach (adBazaProdukcja.Encje.OdrzutProdukcji odrz in produkcja.OdrzutyProdukcji.Where(o => o.Paleta == null || (o.Paleta != null && o.Paleta.Status != adBazaProdukcja.Encje.StatusPalety.Usunieta)).Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RozchodPaletyZaplanowany || o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RozchodPaletyPoMontazu))
						{
							// Issues are added unconverted with their own delivery codes.
							dodSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>(odrz.TowarGT, odrz.Ilosc, odrz.KodDostawy));
						}
						// In the whole-run mode one norm is scaled by the run's quantity.
						if (produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletami)
						{
							// The assignment's Buffor is passed when reading norm components.
							foreach (tordeTo.Encje.ISkladnikERP sz in adBazaProdukcja.BazaSubiektExt.Skladniki(produkcja.TowarGT, produkcja.Przydzial.NormaProdukcji, produkcja.Przydzial.Buffor).Where(s => !s.SkladnikKompletu.Cechy.Any(c => c.CechaTowaru_Id == cechaPaletowaId) || s.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Usluga))
							{
								// Packaging and sets carry no code.
								if (sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Opakowanie || sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Komplet)
									dodSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>(sz.SkladnikKompletu, produkcja.Ilosc * sz.Ilosc / produkcja.TowarGT.PrzelicznikJm * sz.SkladnikKompletu.PrzelicznikJm, null));
								// Goods carry the order line's code when KodyDostaw is on.
								if (sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Towar)
									dodSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>(sz.SkladnikKompletu, produkcja.Ilosc * sz.Ilosc / produkcja.TowarGT.PrzelicznikJm * sz.SkladnikKompletu.PrzelicznikJm, Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null));
								// Services are added only when DoliczUslugi is on.
								if (sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Usluga && Ustawienia.Handler.ParametryMontazysta.DoliczUslugi)
									dodSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>(sz.SkladnikKompletu, produkcja.Ilosc * sz.Ilosc / produkcja.TowarGT.PrzelicznikJm * sz.SkladnikKompletu.PrzelicznikJm, null));
							}
						}
						// In the advanced mode each pallet is scaled by its own norm.
						if (produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletamiAdv)
						{
							// Entries are appended per pallet and are not merged.
							foreach (var paleta in produkcja.Palety)
							{
								// Each pallet's NormaProdukcjiPalety and Buffor provide its
								// components.
								foreach (var sz in adBazaProdukcja.BazaSubiektExt.Skladniki(paleta.TowarGT, paleta.NormaProdukcjiPalety, paleta.Buffor).Where(s => !s.SkladnikKompletu.Cechy.Any(c => c.CechaTowaru_Id == cechaPaletowaId) || s.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Usluga))
								{
									// Packaging for a pallet is scaled by that pallet's quantity.
									if (sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Opakowanie || sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Komplet)
										dodSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>(sz.SkladnikKompletu, paleta.Ilosc * sz.Ilosc / paleta.TowarGT.PrzelicznikJm * sz.SkladnikKompletu.PrzelicznikJm, null));
									// Goods use the order line's delivery code when enabled.
									if (sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Towar)
										dodSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>(sz.SkladnikKompletu, paleta.Ilosc * sz.Ilosc / paleta.TowarGT.PrzelicznikJm * sz.SkladnikKompletu.PrzelicznikJm, Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null));
									// Services again depend on DoliczUslugi.
									if (sz.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Usluga && Ustawienia.Handler.ParametryMontazysta.DoliczUslugi)
										dodSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string>(sz.SkladnikKompletu, paleta.Ilosc * sz.Ilosc / paleta.TowarGT.PrzelicznikJm * sz.SkladnikKompletu.PrzelicznikJm, null));
								}
							}
						}
						// One output entry is built per pallet for the nexo call.
						System.Collections.Generic.List<adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>> konSkl = new System.Collections.Generic.List<adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>>();
						foreach (var paleta in produkcja.Palety)
						{
							// Each pallet's weight fills the fourth element of its entry.
							konSkl.Add(new adWspolne.Tuple2<tordeTo.Encje.ITowarERP, decimal, string, decimal>(paleta.TowarGT, paleta.Ilosc, paleta.KodDostawy, paleta.WagaKosztuPalety));
						}
						// The boolean after bezPW again marks ProdukcjaPaletamiAdv.
						if (MontazystaZalneTec.Montazysta.NX_MontujProporcjonalnieCalosciowoZkodami(out err, out montaz, SferaNX.proxy, Program.BazaMagazyn, user,
						MontazystaZalneTec.Baza.Encje.PochodzenieMontazu.Produkcja, produkcja.Przydzial.ToString(),
						konSkl.ToArray(), dodSkl.ToArray(),
						produkcja.TowarGT, produkcja.Ilosc / produkcja.TowarGT.PrzelicznikJm,
						Ustawienia.Handler.ParametryMontazysta.DoliczUslugi, Ustawienia.Handler.ParametryMontazysta.PoziomCen, (uint)Ustawienia.Handler.ParametryMontazysta.PoziomCenUsluga, id_magazyn,
						Ustawienia.Handler.ParametryMontazysta.UwagaRW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, Ustawienia.Handler.ParametryMontazysta.KodUniwersalny, id_magazyn2,
						Ustawienia.Handler.ParametryMontazysta.UwagaPW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null,
						pokazOkna, ignorujUprawnienia, bezRW, bezPW, produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletamiAdv, katRW, katPW, defRW, defPW, uslugiPracyRodzaj))
						{
							// On success the nexo pallet assembly is stored.
							produkcja.Montaz = montaz;
							res = true;
						}
						else
						{
							// A nexo pallet failure is shown when pokazujBledy is set.
							if (pokazujBledy) System.Windows.Forms.MessageBox.Show("Montowanie nieudane: " + err, "Błąd Subiekta NEXO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							res = false;
						}
					}
					else
					{
						// A SkladnikiWlasne norm uses template components, and no norm means the
						// plain call.
						if (produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.SkladnikiWlasne)
						{
							// The nexo template call receives SkladnikiWzorzec output and the run
							// in product units.
							if (MontazystaZalneTec.Montazysta.NX_MontujProporcjonalnieWgWzorca(out err, out montaz, SferaNX.proxy, Program.BazaMagazyn, user,
							MontazystaZalneTec.Baza.Encje.PochodzenieMontazu.Produkcja, produkcja.Przydzial.ToString(),
							produkcja.TowarGT, adBazaProdukcja.BazaSubiektExt.SkladnikiWzorzec(produkcja.TowarGT, produkcja.Przydzial.NormaProdukcji), produkcja.Ilosc / produkcja.TowarGT.PrzelicznikJm,
							Ustawienia.Handler.ParametryMontazysta.DoliczUslugi, Ustawienia.Handler.ParametryMontazysta.PoziomCen, (uint)Ustawienia.Handler.ParametryMontazysta.PoziomCenUsluga, id_magazyn,
							Ustawienia.Handler.ParametryMontazysta.UwagaRW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, Ustawienia.Handler.ParametryMontazysta.KodUniwersalny, id_magazyn2,
							Ustawienia.Handler.ParametryMontazysta.UwagaPW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null,
							 pokazOkna, ignorujUprawnienia, bezRW, bezPW, katRW, katPW, defRW, defPW, uslugiPracyRodzaj))
							{
								// On success the nexo template assembly is stored.
								produkcja.Montaz = montaz;
								res = true;
							}
							else
							{
								// A template failure leaves produkcja.Montaz unchanged.
								if (pokazujBledy) System.Windows.Forms.MessageBox.Show("Montowanie nieudane: " + err, "Błąd Subiekta NEXO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
								res = false;
							}
						}
						else
						{
							// The plain nexo call passes false as its extra argument, like the
							// other plain calls.
							if (MontazystaZalneTec.Montazysta.NX_MontujProporcjonalnie(out err, out montaz, SferaNX.proxy, Program.BazaMagazyn, user,
							MontazystaZalneTec.Baza.Encje.PochodzenieMontazu.Produkcja, produkcja.Przydzial.ToString(),
							produkcja.TowarGT, produkcja.Ilosc / produkcja.TowarGT.PrzelicznikJm,
							Ustawienia.Handler.ParametryMontazysta.DoliczUslugi, Ustawienia.Handler.ParametryMontazysta.PoziomCen, (uint)Ustawienia.Handler.ParametryMontazysta.PoziomCenUsluga, id_magazyn,
							Ustawienia.Handler.ParametryMontazysta.UwagaRW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null, Ustawienia.Handler.ParametryMontazysta.KodUniwersalny, id_magazyn2,
							Ustawienia.Handler.ParametryMontazysta.UwagaPW(produkcja), Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? produkcja.Przydzial.PozycjaZlecenia.KodDostawy : null,
							pokazOkna, ignorujUprawnienia, false, bezRW, bezPW, katRW, katPW, defRW, defPW, uslugiPracyRodzaj))
							{
								// On success the plain nexo assembly is stored.
								produkcja.Montaz = montaz;
								res = true;
							}
							else
							{
								// This is the last nexo failure report.
								if (pokazujBledy) System.Windows.Forms.MessageBox.Show("Montowanie nieudane: " + err, "Błąd Subiekta NEXO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
								res = false;
							}
						}
					}
				}
			}
			else
			{
				// No session was passed and the configured ERP is not Nexo, so nothing is booked.
				if (pokazujBledy) System.Windows.Forms.MessageBox.Show("Brak ERP", "Brak ERP", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				// err is set whether or not the box is shown, so a false result always comes with
				// a reason.
				err = "Brak ERP";
				res = false;
			}

			// Every branch above assigns res, so the method returns the outcome of the one call it
			// made, or false when no ERP is available.
			return res;
		}
	}
	
}
