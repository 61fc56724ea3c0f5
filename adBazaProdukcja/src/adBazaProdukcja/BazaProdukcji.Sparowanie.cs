using MontazystaZalneTec;
using tordeTo.Encje;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using adBazaProdukcja.Encje;
using adWspolne;
using tordeTo;
using System.Windows.Forms;
using adKontrolki;
using adKontrolkiADVv2;
using soldeRio;
using dordaVio;

namespace adBazaProdukcja
{
	public partial class BazaProdukcji
	{
		/// <summary>
		/// Expects ten.Produkcja to be set, and sparowany (plus ratowy in installment mode) to be
		/// non-null. oryginalnaIlosc is compared with the produced quantity to decide whether ten
		/// fell short of or overran its planned share. cechaMasowaId and masoweNeutalne are only
		/// passed through to AktualizujStatus. Fields are stored piecemeal through ZapiszTylkoIlosc
		/// and ZapiszTylkoSparowany, so sparowany's in-memory quantity can change some steps before
		/// it is stored.
		/// </summary>
		private void ObsluzSparowanie(bool naRaty, Przydział ten, Przydział sparowany, Przydział ratowy, Produkcja produkcja, decimal oryginalnaIlosc, int cechaMasowaId, bool masoweNeutalne)
		{
			if (naRaty)
			{
				// Production fell short of the original quantity: no stock or quantity moves, only
				// the pairing passes from ten to ratowy, with each side's link stored separately.
				if (ten.Produkcja.Ilosc < oryginalnaIlosc)
				{
					ten.Sparowany = null;
					ratowy.Sparowany = sparowany;
					sparowany.Sparowany = ratowy;
					ten.ZapiszTylkoSparowany();
					ratowy.ZapiszTylkoSparowany();
					sparowany.ZapiszTylkoSparowany();
				}
				else
				{
					// Production met or exceeded the original quantity. ten now carries the
					// produced amount, and the excess over oryginalnaIlosc is later subtracted
					// from sparowany.
					ten.Ilosc = ten.Produkcja.Ilosc;
					ten.ZapiszTylkoIlosc();
					// Stock can only be moved when sparowany already has movements, because both
					// new documents take their creator and acceptor from sparowany's first
					// movement.
					if (sparowany.RuchyMagazynowe.Count > 0)
					{
						RuchMagazynowy RuMaTmpWp = sparowany.RuchyMagazynowe[0];
						// Receipt back from production on sparowany, which gives stock up. It is
						// created already accepted so that the accepted-only sums below, and in
						// later calls, count it.
						RuchMagazynowy RuMaPrzPrzesunSparow = new RuchMagazynowy(this, BazaMagazyn, BazaKadry)
						{
							Id = 0,
							Buffor = null,
							Akceptowal = RuMaTmpWp.Utowrzyl,
							DataAkceptacji = CzasSerwera(false),
							DataUtworzenia = CzasSerwera(false),
							Id_Dok_MM = 0,
							PozycjeRuchuMagazynowego = new List<PozycjaRuchuMagazynowego>(),
							Pracownik = sparowany.StanowiskoPracownika.Pracownik,
							Przydzial = sparowany,
							Rodzaj = RodzajRuchuMagazynowego.PrzyjęcieZProdukcji,
							Status = StatusRuchuMagazynowego.Zaakceptowane,
							Utowrzyl = RuMaTmpWp.Utowrzyl,
							Uwagi = "(przesunięcie na przydział sparowany - " + ten.Wspolrzedne + ")",
							RuchyEtykietWMS = new List<RuchEtykietyWMS>()
						};
						// Matching issue to production on ten, which takes the same stock. Both
						// documents always receive identical lines.
						RuchMagazynowy RuMaPrzPrzesun = new RuchMagazynowy(this, BazaMagazyn, BazaKadry)
						{
							Id = 0,
							Buffor = null,
							Akceptowal = RuMaTmpWp.Utowrzyl,
							DataAkceptacji = CzasSerwera(false),
							DataUtworzenia = CzasSerwera(false),
							Id_Dok_MM = 0,
							PozycjeRuchuMagazynowego = new List<PozycjaRuchuMagazynowego>(),
							Pracownik = produkcja.Pracownik,
							Przydzial = ten,
							Rodzaj = RodzajRuchuMagazynowego.WydanieNaProdukcję,
							Status = StatusRuchuMagazynowego.Zaakceptowane,
							Utowrzyl = RuMaTmpWp.Utowrzyl,
							Uwagi = "(przesunięcie z przydziału sparowanego - " + sparowany.Wspolrzedne + ")",
							RuchyEtykietWMS = new List<RuchEtykietyWMS>()
						};
						// Components of the ordered product under ten's production norm. The loop
						// works per component id (SkladnikKompletu_Id).
						ISkladnikERP[] Skladniki = BazaSubiektExt.Skladniki(ten.PozycjaZlecenia.TowarGT, ten.NormaProdukcji, ten.Buffor);
						for (int i = 0; i < Skladniki.Length; i++)
						{
							ISkladnikERP skl = Skladniki[i];
							// Quantity of this component that ten needs. When the norm corrects
							// only components, it is the recorded raw-material plus
							// damaged-element waste for the component. Otherwise it is the
							// unit-converted bill of materials for ten.Ilosc plus damaged-element
							// waste. Example: ten.Ilosc 10, skl.Ilosc 2, both PrzelicznikJm 1 and
							// damaged waste 3 give 10*2/1*1+3 = 23.
							decimal OdrzutyBezPomiaru = (ten.NormaProdukcji != null && (ten.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || ten.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale))
								? produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.Surowiec && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc) + produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
								: ten.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm + produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc);
							
							// An assignment's net holding of this component is its accepted issues
							// (normal and excess) minus its accepted receipts. The same pair of
							// sums is then taken for sparowany.
							decimal iloscWydana = ten.RuchyMagazynowe.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję)
								&& r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc);
							decimal iloscPrzyjeta = ten.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji
								&& r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc);
							decimal iloscWydanaSparow = sparowany.RuchyMagazynowe.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję)
								&& r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc);
							decimal iloscPrzyjetaSparow = sparowany.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji
								&& r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc);

							// Stock moves only when ten holds less than it needs and sparowany
							// holds some. The amount is ten's shortfall capped by sparowany's net.
							// Example: need 23, ten net 15 and sparowany net 5 give min(8, 5) = 5.
							if (OdrzutyBezPomiaru > iloscWydana - iloscPrzyjeta && iloscWydanaSparow - iloscPrzyjetaSparow > 0)
							{
								RuMaPrzPrzesunSparow.PozycjeRuchuMagazynowego.Add(new PozycjaRuchuMagazynowego(this, BazaMagazyn, BazaKadry)
								{
									Id = 0,
									Buffor = null,
									Id_tw = skl.SkladnikKompletu_Id,
									Ilosc = Math.Min(OdrzutyBezPomiaru - (iloscWydana - iloscPrzyjeta), iloscWydanaSparow - iloscPrzyjetaSparow),
									RuchMagazynowy = RuMaPrzPrzesunSparow,
									Id_twZamiennik = null
								});
								RuMaPrzPrzesun.PozycjeRuchuMagazynowego.Add(new PozycjaRuchuMagazynowego(this, BazaMagazyn, BazaKadry)
								{
									Id = 0,
									Buffor = null,
									Id_tw = skl.SkladnikKompletu_Id,
									Ilosc = Math.Min(OdrzutyBezPomiaru - (iloscWydana - iloscPrzyjeta), iloscWydanaSparow - iloscPrzyjetaSparow),
									RuchMagazynowy = RuMaPrzPrzesun,
									Id_twZamiennik = null
								});
							}
						}
						// Documents without any lines are not saved at all.
						if (RuMaPrzPrzesunSparow.PozycjeRuchuMagazynowego.Count > 0)
						{
							// The issue on ten is saved only if the receipt on sparowany saved
							// first. On success both documents are appended to the in-memory
							// lists, so the net sums computed further on in this call include this
							// transfer.
							if (RuMaPrzPrzesunSparow.Zapisz(this, true) && RuMaPrzPrzesun.Zapisz(this, true))
							{
								sparowany.RuchyMagazynowe.Add(RuMaPrzPrzesunSparow);
								ten.RuchyMagazynowe.Add(RuMaPrzPrzesun);
							}
							else
							{
								// A save failure becomes a general-error service log entry marked
								// for sending and tagged with ten's Id; the quantity and pairing
								// steps still run afterwards.
								new LogSerwisowy(this, BazaMagazyn, BazaKadry)
								{
									Id = 0,
									Data = CzasSerwera(false),
									Nazwa = "ObsluzSparowanie",
									Opis = "error 002 " + ten.Id.ToString(),
									Rodzaj = RodzajLoguSerwisowego.BladOgolny,
									Serwisant = null,
									Status = StatusLoguSerwisowego.DoWyslania
								}.Zapisz(this);
							}
						}
					}
					// sparowany gives up planned quantity equal to ten's overrun. Example:
					// original 10, produced 13, so sparowany goes from 9 to 6.
					sparowany.Ilosc -= ten.Produkcja.Ilosc - oryginalnaIlosc;
					sparowany.ZapiszTylkoIlosc();
					// With at least 2 left, sparowany is split and half goes to a new assignment
					// that takes over the pairing. With less, ratowy takes the pairing, as in the
					// shortfall case.
					if (sparowany.Ilosc >= 2)
					{
						// The default position is ten's. If the workstation has a minimum number,
						// the new assignment is placed one below that minimum instead.
						int numerPorzadkowy = ten.NumerPorzadkowy;
						int n;
						if (Przydział.Wczytaj_MinNumerWgStanowiskoPracownika(out n, this, BazaMagazyn, BazaKadry, ten.StanowiskoPracownika.Id))
						{
							numerPorzadkowy = n - 1;
						}
						// The new assignment sits on ten's workstation and order position and
						// copies ten's settings. Its quantity is half of sparowany's remainder
						// rounded down: 7 gives 3.
						Przydział PrzydzialRozliczenieRat = new Przydział(this, BazaMagazyn, BazaKadry)
						{
							Id = 0,
							Akordowy = ten.Akordowy,
							Anulowane = ten.Anulowane,
							AutoPauza = false,
							Bloczki = new List<Bloczek>(),
							Brygadzista = ten.Brygadzista,
							Czas_z_reki = ten.Czas_z_reki,
							DataStartu = CzasSerwera(false),
							DodatkoweInfo = ten.DodatkoweInfo,
							FlagaUwonienia = ten.FlagaUwonienia,
							Ilosc = Math.Floor(sparowany.Ilosc / 2),
							NormaProdukcji = ten.NormaProdukcji,
							NumerPorzadkowy = numerPorzadkowy,
							PozycjaZlecenia = ten.PozycjaZlecenia,
							Produkcja = null,
							RodzajPrzygotowania_z_reki = ten.RodzajPrzygotowania_z_reki,
							RuchyMagazynowe = new List<RuchMagazynowy>(),
							StanowiskoPracownika = ten.StanowiskoPracownika
						};
						// Preparation is needed when a norm or a manual preparation kind is set
						// and the norm, if present, does not say NieWymaga. In that case the
						// assignment starts in the preparation status (akord or not); otherwise it
						// starts as Zakończone.
						PrzydzialRozliczenieRat.StatusPrzydzialu = ((ten.NormaProdukcji != null || ten.RodzajPrzygotowania_z_reki != RodzajPrzygotowania.NieWymaga) && (ten.NormaProdukcji == null || ten.NormaProdukcji.RodzajPrzygotowania != RodzajPrzygotowania.NieWymaga))
							? ((ten.Akordowy) ? StatusPrzydzialu.Akord_DoPrzygotowania : StatusPrzydzialu.DoPrzygotowania)
							: ((ten.Akordowy) ? StatusPrzydzialu.Zakończone : StatusPrzydzialu.Zakończone);
						PrzydzialRozliczenieRat.WydanoJuzWszystkieElementy = false;
						PrzydzialRozliczenieRat.FlagaWlasna = ten.FlagaWlasna;
						PrzydzialRozliczenieRat.FlagaWlasnaUwaga = ten.FlagaWlasnaUwaga;
						// Links the new assignment to ten as its parent.
						PrzydzialRozliczenieRat.NadPrzydzial = ten;
						PrzydzialRozliczenieRat.TerminZP = ten.TerminZP;
						PrzydzialRozliczenieRat.SzacowanaDataOd = null;
						PrzydzialRozliczenieRat.SzacowanaDataDo = null;
						PrzydzialRozliczenieRat.ModyfikatorSkladnikowPrzydzialu = ten.ModyfikatorSkladnikowPrzydzialu;
						PrzydzialRozliczenieRat.Pomiary = new List<Pomiar>();
						// The assignment date comes from the local clock, while DataStartu uses
						// server time.
						PrzydzialRozliczenieRat.DataPrzydzielenia = DateTime.Now;
						Przydział RatyPrzydzial = PrzydzialRozliczenieRat;
						// If saving the new assignment fails, only a log entry is written.
						// sparowany keeps its full remainder and the pairing stays as it was.
						if (!RatyPrzydzial.Zapisz(this, true))
						{
							new LogSerwisowy(this, BazaMagazyn, BazaKadry)
							{
								Id = 0,
								Data = CzasSerwera(false),
								Nazwa = "ObsluzSparowanie",
								Opis = "error 222 " + ten.Id.ToString(),
								Rodzaj = RodzajLoguSerwisowego.BladOgolny,
								Serwisant = null,
								Status = StatusLoguSerwisowego.DoWyslania
							}.Zapisz(this);
						}
						else
						{
							// Only after a successful save is the split quantity taken off
							// sparowany in memory (7 leaves 4). The value is stored further down.
							sparowany.Ilosc -= RatyPrzydzial.Ilosc;
							if (sparowany.RuchyMagazynowe.Count > 0)
							{
								RuchMagazynowy TemRuchMagSpPrzesun = sparowany.RuchyMagazynowe[0];
								// The same two-document transfer, now from sparowany to the new
								// assignment.
								RuchMagazynowy RuMaPrzPrzesunSparow = new RuchMagazynowy(this, BazaMagazyn, BazaKadry)
								{
									Id = 0,
									Buffor = null,
									Akceptowal = TemRuchMagSpPrzesun.Utowrzyl,
									DataAkceptacji = CzasSerwera(false),
									DataUtworzenia = CzasSerwera(false),
									Id_Dok_MM = 0,
									PozycjeRuchuMagazynowego = new List<PozycjaRuchuMagazynowego>(),
									Pracownik = sparowany.StanowiskoPracownika.Pracownik,
									Przydzial = sparowany,
									Rodzaj = RodzajRuchuMagazynowego.PrzyjęcieZProdukcji,
									Status = StatusRuchuMagazynowego.Zaakceptowane,
									Utowrzyl = TemRuchMagSpPrzesun.Utowrzyl,
									Uwagi = "(przesunięcie na przydział różnicowy - " + RatyPrzydzial.Wspolrzedne + ")",
									RuchyEtykietWMS = new List<RuchEtykietyWMS>()
								};
								RuchMagazynowy RuMaPrzPrzesun = new RuchMagazynowy(this, BazaMagazyn, BazaKadry)
								{
									Id = 0,
									Buffor = null,
									Akceptowal = TemRuchMagSpPrzesun.Utowrzyl,
									DataAkceptacji = CzasSerwera(false),
									DataUtworzenia = CzasSerwera(false),
									Id_Dok_MM = 0,
									PozycjeRuchuMagazynowego = new List<PozycjaRuchuMagazynowego>(),
									Pracownik = produkcja.Pracownik,
									Przydzial = RatyPrzydzial,
									Rodzaj = RodzajRuchuMagazynowego.WydanieNaProdukcję,
									Status = StatusRuchuMagazynowego.Zaakceptowane,
									Utowrzyl = TemRuchMagSpPrzesun.Utowrzyl,
									Uwagi = "(przesunięcie z przydziału sparowanego - " + sparowany.Wspolrzedne + ")",
									RuchyEtykietWMS = new List<RuchEtykietyWMS>()
								};
								ISkladnikERP[] Skladniki = BazaSubiektExt.Skladniki(ten.PozycjaZlecenia.TowarGT, ten.NormaProdukcji, ten.Buffor);
								for (int i = 0; i < Skladniki.Length; i++)
								{
									ISkladnikERP skl = Skladniki[i];
									// Need of the new assignment, computed like ten's but from its
									// own norm and quantity.
									decimal OdrzutyBezPomiaru = (RatyPrzydzial.NormaProdukcji != null && (RatyPrzydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || RatyPrzydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale))
										? produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.Surowiec && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc) + produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
										: RatyPrzydzial.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm + produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc);
									// Need of sparowany at its reduced quantity. Whatever it holds
									// above this counts as surplus.
									decimal OdrzutyBezPomiarSparowany = (sparowany.NormaProdukcji != null && (sparowany.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || sparowany.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale))
										? produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.Surowiec && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc) + produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
										: sparowany.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm + produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc);
									// sparowany's movement list already includes any receipt
									// appended earlier in this call, so stock passed to ten is not
									// counted again.
									decimal iloscWydanaSparow = sparowany.RuchyMagazynowe.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję)
										&& r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc);
									decimal iloscPrzyjetaSparow = sparowany.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji
										&& r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc);

									// When the new assignment needs any of this component,
									// sparowany's whole surplus moves to it; the amount is not
									// limited to the new assignment's own need. Example: sparowany
									// net 20 and its need 12 move 8.
									if (OdrzutyBezPomiaru > 0 && iloscWydanaSparow - iloscPrzyjetaSparow > 0 && OdrzutyBezPomiarSparowany < iloscWydanaSparow - iloscPrzyjetaSparow)
									{
										RuMaPrzPrzesunSparow.PozycjeRuchuMagazynowego.Add(new PozycjaRuchuMagazynowego(this, BazaMagazyn, BazaKadry)
										{
											Id = 0,
											Buffor = null,
											Id_tw = skl.SkladnikKompletu_Id,
											Ilosc = iloscWydanaSparow - iloscPrzyjetaSparow - OdrzutyBezPomiarSparowany,
											RuchMagazynowy = RuMaPrzPrzesunSparow,
											Id_twZamiennik = null
										});
										RuMaPrzPrzesun.PozycjeRuchuMagazynowego.Add(new PozycjaRuchuMagazynowego(this, BazaMagazyn, BazaKadry)
										{
											Id = 0,
											Buffor = null,
											Id_tw = skl.SkladnikKompletu_Id,
											Ilosc = iloscWydanaSparow - iloscPrzyjetaSparow - OdrzutyBezPomiarSparowany,
											RuchMagazynowy = RuMaPrzPrzesun,
											Id_twZamiennik = null
										});
									}
								}
								if (RuMaPrzPrzesunSparow.PozycjeRuchuMagazynowego.Count > 0)
								{
									// On success the documents join the in-memory lists of
									// sparowany and of the new assignment.
									if (RuMaPrzPrzesunSparow.Zapisz(this, true) && RuMaPrzPrzesun.Zapisz(this, true))
									{
										sparowany.RuchyMagazynowe.Add(RuMaPrzPrzesunSparow);
										RatyPrzydzial.RuchyMagazynowe.Add(RuMaPrzPrzesun);
									}
									else
									{
										new LogSerwisowy(this, BazaMagazyn, BazaKadry)
										{
											Id = 0,
											Data = CzasSerwera(false),
											Nazwa = "ObsluzSparowanie",
											Opis = "error 202 " + ten.Id.ToString(),
											Rodzaj = RodzajLoguSerwisowego.BladOgolny,
											Serwisant = null,
											Status = StatusLoguSerwisowego.DoWyslania
										}.Zapisz(this);
									}
								}
							}
							// True when the effective preparation kind is Wymaga, WymagaBezMM,
							// WymagaProste or WymagaProsteBezMM. The effective kind is the norm's
							// if there is one, otherwise the manual one. The same test recurs
							// further down.
							if ((sparowany.NormaProdukcji == null && sparowany.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) ||
							(sparowany.NormaProdukcji == null && sparowany.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) ||
							(sparowany.NormaProdukcji != null && sparowany.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga) ||
							(sparowany.NormaProdukcji != null && sparowany.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM) ||
							(sparowany.NormaProdukcji == null && sparowany.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) ||
							(sparowany.NormaProdukcji == null && sparowany.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM) ||
							(sparowany.NormaProdukcji != null && sparowany.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste) ||
							(sparowany.NormaProdukcji != null && sparowany.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM))
							{
								// The reduced quantity is stored before statuses are recalculated.
								// The two AktualizujStatus calls differ only in their second flag.
								sparowany.ZapiszTylkoIlosc();
								sparowany.AktualizujStatus(true, true, cechaMasowaId, masoweNeutalne);
								RatyPrzydzial.AktualizujStatus(true, false, cechaMasowaId, masoweNeutalne);
							}
							else
							{
								sparowany.ZapiszTylkoIlosc();
							}
							// The pairing passes from ten to the new assignment, and each side's
							// link is stored.
							ten.Sparowany = null;
							RatyPrzydzial.Sparowany = sparowany;
							sparowany.Sparowany = RatyPrzydzial;
							ten.ZapiszTylkoSparowany();
							RatyPrzydzial.ZapiszTylkoSparowany();
							sparowany.ZapiszTylkoSparowany();
						}
					}
					else
					{
						// Fewer than 2 left on sparowany: there is no split, and ratowy takes over
						// the pairing.
						ten.Sparowany = null;
						ratowy.Sparowany = sparowany;
						sparowany.Sparowany = ratowy;
						ten.ZapiszTylkoSparowany();
						ratowy.ZapiszTylkoSparowany();
						sparowany.ZapiszTylkoSparowany();
					}
				}
			}
			else
			{
				// Without installments the pair is dissolved first. Then ten's quantity is brought
				// to what was produced and the difference is settled with sparowany. If the two
				// are already equal, nothing more happens.
				ten.Sparowany = null;
				sparowany.Sparowany = null;
				ten.ZapiszTylkoSparowany();
				sparowany.ZapiszTylkoSparowany();
				if (ten.Ilosc != ten.Produkcja.Ilosc)
				{
					// ten produced less than planned, so the unproduced rest returns to sparowany.
					// Example: ten 10 and produced 7, so sparowany goes from 5 to 8.
					if (ten.Ilosc > ten.Produkcja.Ilosc)
					{
						sparowany.Ilosc += ten.Ilosc - ten.Produkcja.Ilosc;
						sparowany.ZapiszTylkoIlosc();
						ten.Ilosc = ten.Produkcja.Ilosc;
						ten.ZapiszTylkoIlosc();
						// Stock flows the other way here: a receipt on ten and an issue on
						// sparowany, with creator and acceptor taken from ten's first movement.
						if (ten.RuchyMagazynowe.Count > 0)
						{
							RuchMagazynowy TemRuchMag = ten.RuchyMagazynowe[0];
							RuchMagazynowy RuMaPrzPrzesun = new RuchMagazynowy(this, BazaMagazyn, BazaKadry)
							{
								Id = 0,
								Buffor = null,
								Akceptowal = TemRuchMag.Utowrzyl,
								DataAkceptacji = CzasSerwera(false),
								DataUtworzenia = CzasSerwera(false),
								Id_Dok_MM = 0,
								PozycjeRuchuMagazynowego = new List<PozycjaRuchuMagazynowego>(),
								Pracownik = produkcja.Pracownik,
								Przydzial = ten,
								Rodzaj = RodzajRuchuMagazynowego.PrzyjęcieZProdukcji,
								Status = StatusRuchuMagazynowego.Zaakceptowane,
								Utowrzyl = TemRuchMag.Utowrzyl,
								Uwagi = "(przesunięcie na przydział sparowany - " + sparowany.Wspolrzedne + ")",
								RuchyEtykietWMS = new List<RuchEtykietyWMS>()
							};
							RuchMagazynowy RuMaPrzPrzesunSparow = new RuchMagazynowy(this, BazaMagazyn, BazaKadry)
							{
								Id = 0,
								Buffor = null,
								Akceptowal = TemRuchMag.Utowrzyl,
								DataAkceptacji = CzasSerwera(false),
								DataUtworzenia = CzasSerwera(false),
								Id_Dok_MM = 0,
								PozycjeRuchuMagazynowego = new List<PozycjaRuchuMagazynowego>(),
								Pracownik = sparowany.StanowiskoPracownika.Pracownik,
								Przydzial = sparowany,
								Rodzaj = RodzajRuchuMagazynowego.WydanieNaProdukcję,
								Status = StatusRuchuMagazynowego.Zaakceptowane,
								Utowrzyl = TemRuchMag.Utowrzyl,
								Uwagi = "(przesunięcie z przydziału sparowanego - " + ten.Wspolrzedne + ")",
								RuchyEtykietWMS = new List<RuchEtykietyWMS>()
							};
							ISkladnikERP[] Skladniki = BazaSubiektExt.Skladniki(ten.PozycjaZlecenia.TowarGT, ten.NormaProdukcji, ten.Buffor);
							for (int i = 0; i < Skladniki.Length; i++)
							{
								ISkladnikERP skl = Skladniki[i];
								// ten's need at its reduced quantity, computed as in the
								// installment branch.
								decimal OdrzutyBezPomiaru = (ten.NormaProdukcji != null && (ten.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || ten.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale))
									? produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.Surowiec && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc) + produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
									: ten.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm + produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc);

								// Both sums are taken over ten's own movements, giving ten's net
								// holding of the component.
								decimal iloscWydanaSparow = ten.RuchyMagazynowe.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję)
									&& r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc);
								decimal iloscPrzyjetaSparow = ten.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji
									&& r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc);

								// ten hands over everything it holds above its need. Example: net
								// 30 and need 18 move 12.
								if (OdrzutyBezPomiaru < iloscWydanaSparow - iloscPrzyjetaSparow)
								{
									RuMaPrzPrzesun.PozycjeRuchuMagazynowego.Add(new PozycjaRuchuMagazynowego(this, BazaMagazyn, BazaKadry)
									{
										Id = 0,
										Buffor = null,
										Id_tw = skl.SkladnikKompletu_Id,
										Ilosc = iloscWydanaSparow - iloscPrzyjetaSparow - OdrzutyBezPomiaru,
										RuchMagazynowy = RuMaPrzPrzesun,
										Id_twZamiennik = null
									});
									RuMaPrzPrzesunSparow.PozycjeRuchuMagazynowego.Add(new PozycjaRuchuMagazynowego(this, BazaMagazyn, BazaKadry)
									{
										Id = 0,
										Buffor = null,
										Id_tw = skl.SkladnikKompletu_Id,
										Ilosc = iloscWydanaSparow - iloscPrzyjetaSparow - OdrzutyBezPomiaru,
										RuchMagazynowy = RuMaPrzPrzesunSparow,
										Id_twZamiennik = null
									});
								}
							}
							// Both documents are saved, the second only if the first succeeds.
							// Neither is appended to the in-memory lists here.
							if (RuMaPrzPrzesun.PozycjeRuchuMagazynowego.Count > 0)
							{
								if (RuMaPrzPrzesun.Zapisz(this, true) && RuMaPrzPrzesunSparow.Zapisz(this, true))
								{
								}
								else
								{
									new LogSerwisowy(this, BazaMagazyn, BazaKadry)
								   {
									   Id = 0,
									   Data = CzasSerwera(false),
									   Nazwa = "ObsluzSparowanie",
									   Opis = "error 001 " + ten.Id.ToString(),
									   Rodzaj = RodzajLoguSerwisowego.BladOgolny,
									   Serwisant = null,
									   Status = StatusLoguSerwisowego.DoWyslania
								   }.Zapisz(this);
								}
							}
						}
						// sparowany's status is recalculated when it needs preparation. Its
						// enlarged quantity was already stored above.
						if ((sparowany.NormaProdukcji == null && sparowany.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) ||
							(sparowany.NormaProdukcji == null && sparowany.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) ||
							(sparowany.NormaProdukcji != null && sparowany.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga) ||
							(sparowany.NormaProdukcji != null && sparowany.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM) ||
							(sparowany.NormaProdukcji == null && sparowany.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) ||
							(sparowany.NormaProdukcji == null && sparowany.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM) ||
							(sparowany.NormaProdukcji != null && sparowany.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste) ||
							(sparowany.NormaProdukcji != null && sparowany.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM))
						{
							sparowany.AktualizujStatus(true, false, cechaMasowaId, masoweNeutalne);
						}
					}
					// Overproduction on ten, so the excess is taken from sparowany. The block
					// above ends by setting ten.Ilosc to the produced amount, so it does not lead
					// into this one.
					if (ten.Ilosc < ten.Produkcja.Ilosc)
					{
						// Example: ten 10 and produced 13, so sparowany goes from 5 to 2.
						// sparowany's new quantity is stored only further down.
						sparowany.Ilosc -= ten.Produkcja.Ilosc - ten.Ilosc;
						ten.Ilosc = ten.Produkcja.Ilosc;
						ten.ZapiszTylkoIlosc();
						// Stock moves from sparowany to ten under the same shortfall rule as the
						// installment branch.
						if (sparowany.RuchyMagazynowe.Count > 0)
						{
							RuchMagazynowy TemRuchMagSpPrzesun = sparowany.RuchyMagazynowe[0];
							RuchMagazynowy RuMaPrzPrzesunSparow = new RuchMagazynowy(this, BazaMagazyn, BazaKadry)
							{
								Id = 0,
								Buffor = null,
								Akceptowal = TemRuchMagSpPrzesun.Utowrzyl,
								DataAkceptacji = CzasSerwera(false),
								DataUtworzenia = CzasSerwera(false),
								Id_Dok_MM = 0,
								PozycjeRuchuMagazynowego = new List<PozycjaRuchuMagazynowego>(),
								Pracownik = sparowany.StanowiskoPracownika.Pracownik,
								Przydzial = sparowany,
								Rodzaj = RodzajRuchuMagazynowego.PrzyjęcieZProdukcji,
								Status = StatusRuchuMagazynowego.Zaakceptowane,
								Utowrzyl = TemRuchMagSpPrzesun.Utowrzyl,
								Uwagi = "(przesunięcie na przydział sparowany - " + ten.Wspolrzedne + ")",
								RuchyEtykietWMS = new List<RuchEtykietyWMS>()
							};
							RuchMagazynowy RuMaPrzPrzesun = new RuchMagazynowy(this, BazaMagazyn, BazaKadry)
							{
								Id = 0,
								Buffor = null,
								Akceptowal = TemRuchMagSpPrzesun.Utowrzyl,
								DataAkceptacji = CzasSerwera(false),
								DataUtworzenia = CzasSerwera(false),
								Id_Dok_MM = 0,
								PozycjeRuchuMagazynowego = new List<PozycjaRuchuMagazynowego>(),
								Pracownik = produkcja.Pracownik,
								Przydzial = ten,
								Rodzaj = RodzajRuchuMagazynowego.WydanieNaProdukcję,
								Status = StatusRuchuMagazynowego.Zaakceptowane,
								Utowrzyl = TemRuchMagSpPrzesun.Utowrzyl,
								Uwagi = "(przesunięcie z przydziału sparowanego - " + sparowany.Wspolrzedne + ")",
								RuchyEtykietWMS = new List<RuchEtykietyWMS>()
							};
							ISkladnikERP[] Skladniki = BazaSubiektExt.Skladniki(ten.PozycjaZlecenia.TowarGT, ten.NormaProdukcji, ten.Buffor);
							for (int i = 0; i < Skladniki.Length; i++)
							{
								ISkladnikERP skl = Skladniki[i];
								decimal OdrzutyBezPomiaru = (ten.NormaProdukcji != null && (ten.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || ten.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale))
									? produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.Surowiec && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc) + produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
									: ten.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm + produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc);

								decimal iloscWydana = ten.RuchyMagazynowe.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję)
									&& r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc);
								decimal iloscPrzyjeta = ten.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji
									&& r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc);
								decimal iloscWydanaSparow = sparowany.RuchyMagazynowe.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję)
									&& r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc);
								decimal iloscPrzyjetaSparow = sparowany.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji
									&& r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc);

								// ten's shortfall capped by sparowany's net. Example: need 12, ten
								// net 10 and sparowany net 4 give min(2, 4) = 2.
								if (OdrzutyBezPomiaru > iloscWydana - iloscPrzyjeta && iloscWydanaSparow - iloscPrzyjetaSparow > 0)
								{
									RuMaPrzPrzesunSparow.PozycjeRuchuMagazynowego.Add(new PozycjaRuchuMagazynowego(this, BazaMagazyn, BazaKadry)
									{
										Id = 0,
										Buffor = null,
										Id_tw = skl.SkladnikKompletu_Id,
										Ilosc = Math.Min(OdrzutyBezPomiaru - (iloscWydana - iloscPrzyjeta), iloscWydanaSparow - iloscPrzyjetaSparow),
										RuchMagazynowy = RuMaPrzPrzesunSparow,
										Id_twZamiennik = null
									});
									RuMaPrzPrzesun.PozycjeRuchuMagazynowego.Add(new PozycjaRuchuMagazynowego(this, BazaMagazyn, BazaKadry)
									{
										Id = 0,
										Buffor = null,
										Id_tw = skl.SkladnikKompletu_Id,
										Ilosc = Math.Min(OdrzutyBezPomiaru - (iloscWydana - iloscPrzyjeta), iloscWydanaSparow - iloscPrzyjetaSparow),
										RuchMagazynowy = RuMaPrzPrzesun,
										Id_twZamiennik = null
									});
								}
							}
							if (RuMaPrzPrzesunSparow.PozycjeRuchuMagazynowego.Count > 0)
							{
								if (RuMaPrzPrzesunSparow.Zapisz(this, true) && RuMaPrzPrzesun.Zapisz(this, true))
								{
									// Only ten's in-memory list receives the new issue.
									ten.RuchyMagazynowe.Add(RuMaPrzPrzesun);
								}
								else
								{
									new LogSerwisowy(this, BazaMagazyn, BazaKadry)
									{
										Id = 0,
										Data = CzasSerwera(false),
										Nazwa = "ObsluzSparowanie",
										Opis = "error 002 " + ten.Id.ToString(),
										Rodzaj = RodzajLoguSerwisowego.BladOgolny,
										Serwisant = null,
										Status = StatusLoguSerwisowego.DoWyslania
									}.Zapisz(this);
								}
							}
						}
						// The overrun used up sparowany entirely, or more. Its quantity is clamped
						// to zero and stored, its status is recalculated if it needs preparation,
						// and it is then withdrawn.
						if (sparowany.Ilosc <= 0)
						{
							sparowany.Ilosc = 0;
							sparowany.ZapiszTylkoIlosc();
							if ((sparowany.NormaProdukcji == null && sparowany.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) ||
									(sparowany.NormaProdukcji == null && sparowany.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) ||
									(sparowany.NormaProdukcji != null && sparowany.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga) ||
									(sparowany.NormaProdukcji != null && sparowany.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM) ||
									(sparowany.NormaProdukcji == null && sparowany.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) ||
									(sparowany.NormaProdukcji == null && sparowany.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM) ||
									(sparowany.NormaProdukcji != null && sparowany.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste) ||
									(sparowany.NormaProdukcji != null && sparowany.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM))
							{
								sparowany.AktualizujStatus(true, true, cechaMasowaId, masoweNeutalne);
							}
							// The error message returned by the withdrawal is not examined.
							ZabierzPrzydzialSila(out string errorMessage, sparowany.Id);
						}
						else
						{
							// sparowany still has quantity left: store it, and recalculate its
							// status if it needs preparation.
							if ((sparowany.NormaProdukcji == null && sparowany.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) ||
									(sparowany.NormaProdukcji == null && sparowany.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) ||
									(sparowany.NormaProdukcji != null && sparowany.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga) ||
									(sparowany.NormaProdukcji != null && sparowany.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM) ||
									(sparowany.NormaProdukcji == null && sparowany.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) ||
									(sparowany.NormaProdukcji == null && sparowany.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM) ||
									(sparowany.NormaProdukcji != null && sparowany.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste) ||
									(sparowany.NormaProdukcji != null && sparowany.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM))
							{
								sparowany.ZapiszTylkoIlosc();
								sparowany.AktualizujStatus(true, true, cechaMasowaId, masoweNeutalne);
							}
							else sparowany.ZapiszTylkoIlosc();
						}
					}
				}
			}
		}
	}
}
