using tordeTo.Encje;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji
{
    /// <summary>
    /// Okno przygotowania produkcji (edytowania przydzial).
    /// </summary>
	public partial class F_PrzygotowanieProdukcjiRuch : Form
	{
        /// <summary>
        /// Prepares and shows the window for one allocation and one movement kind: RW for an issue,
        /// RWN for an extra issue, PW for a return. When _ruch is null, a new movement in state
        /// Przygotowany is built for the allocation. Layout, column visibility and grid rows all
        /// depend on the kind and on how the allocation is prepared. The return value is the result
        /// of the modal dialog.
        /// </summary>
        public DialogResult ShowDialog(Przydział _przydzial, RuchMagazynowy _ruch, RodzajRuchuMagazynowego rodzaj)
        {
            // Stays null unless the norm supplies the product below. Otherwise it is filled by the
            // warehouse lookup, and a failed lookup leaves the component grid unfilled.
            ITowarERP mainTW = null;
            // Everything up to the notes and the custom hook runs inside this try. The finally
            // block then closes the wait form even if loading throws. In that case the exception
            // still propagates and the dialog is never shown.
            try
            {
            // Problems with the wait form are swallowed, so loading goes on without it.
            try
            {
                // A wait form still visible from an earlier step is closed first, so only one is
                // open when this one is shown.
                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null &&
                (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch { }
                // The wait form is tied to this form and stays up while the grid is built. It is
                // closed only in the finally block.
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, typeof(DevExpress.XtraWaitForm.DemoWaitForm), false, false);
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Trwa wczytywanie przydziału");
            }
            catch { }

            // Receives the lookup error text. Its value is not used further here.
            string blad;

            // Both fields are set before any layout code runs, because everything below reads
            // Ruch.Przydzial and przydzial.
            przydzial = _przydzial;
            Ruch = _ruch;

			// A null movement means a new one is being prepared. There is no stored movement yet,
			// so cancelling it is disabled.
			if (Ruch == null)
			{
				f_anuluj.Enabled = false;

				// The new movement starts in state Przygotowany with no positions, no WMS label
				// movements, empty notes, and the current user as creator. Its allocation is the
				// one passed in, so Ruch.Przydzial is never null afterwards.
				Ruch = new RuchMagazynowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
				{
					Id = 0,
					Akceptowal = null,
					DataAkceptacji = Ustawienia.Handler.CzasNow,
					DataUtworzenia = Ustawienia.Handler.CzasNow,
					Id_Dok_MM = 0,
					PozycjeRuchuMagazynowego = new List<PozycjaRuchuMagazynowego>(),
					Pracownik = null,
					Przydzial = _przydzial,
					Rodzaj = rodzaj,
					Status = StatusRuchuMagazynowego.TylkoZapisane,
					Utowrzyl = Ustawienia.Handler.WybranyUżytkownik,
					Uwagi = "",
                    RuchyEtykietWMS = new List<RuchEtykietyWMS>()
                };
			}

			// The kit-count row is hidden by default. Only the plan-based RW and PW branches show
			// it again and restore the row height to 27.
			f_iloscKompletow.Visible = false;		//ustawienie widoczności dla kompletów		
			f_juzPrzygotowano.Visible = false;
			f_terazPrzygotowano.Visible = false;
			tableLayoutPanel1.RowStyles[1].Height = 0;

			//ustawienie widoczności kolumn
			if (!Ustawienia.Handler.ParametryZaopatrzenie.PokazujMasy)
			{
				// Both mass columns are hidden when the settings turn masses off. The mass values
				// are still computed for the rows.
				Column19.Visible = false;
				Column20.Visible = false;
			}

			//jeżeli wydanie na produkcję
			if (rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję)
			{
				// The caption shows the order position name. The delivery code is appended in
				// brackets only when it is not empty.
				this.Text = "Wydanie na produkcję";
				adGrupa1.Text = "Wydanie na produkcję dla: " + Ruch.Przydzial.PozycjaZlecenia.Nazwa + (Ruch.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + Ruch.Przydzial.PozycjaZlecenia.KodDostawy + "]");
				f_ZapiszIWydaj.Text = "Zapisz i wydaj";
				f_anuluj.Text = "Anuluj to wydanie";
				Column13.Visible = false;

				Column17.Visible = true;
				// Once production exists for the allocation, this column shows consumption.
				if (Ruch.Przydzial.Produkcja != null) Column7.HeaderText = "Zużyto";

				// The preparation type comes from the norm when there is one, and from the
				// manually set type otherwise. Both plan-based types get the kit-driven layout.
				if ((Ruch.Przydzial.NormaProdukcji == null && Ruch.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM) ||
					(Ruch.Przydzial.NormaProdukcji == null && Ruch.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) ||
                    (Ruch.Przydzial.NormaProdukcji != null && Ruch.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) ||
				    (Ruch.Przydzial.NormaProdukcji != null && Ruch.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste))
				{
					// In plan-based mode the quantity and mass entry columns are read-only. The
					// amount is driven by the kit count instead of per-row input.
					Column13.Visible = false;
					Column3.Visible = false;
					Column5.Visible = false;
					Column9.Visible = false;
					Column4.ReadOnly = true;
					Column20.ReadOnly = true;

					f_iloscKompletow.Visible = true;		//ustawienie widoczności dla kompletów		
					f_juzPrzygotowano.Visible = true;
					f_terazPrzygotowano.Visible = true;
					tableLayoutPanel1.RowStyles[1].Height = 27;

					// The kit count for an issue is the allocation quantity, not the produced
					// quantity.
					f_iloscKompletow.Value = Ruch.Przydzial.Ilosc;

					// One reference component stands in for the whole kit. It is the first
					// component that is not a service, has a kind, does not carry the mass
					// feature, and matches the workstation rule. Kit counts are derived from this
					// component's issued quantities.
					var skladnik = adBazaProdukcja.BazaSubiektExt.Skladniki(Ruch.Przydzial.PozycjaZlecenia.TowarGT, Ruch.Przydzial.NormaProdukcji, Ruch.Buffor)
						.Where(x => x.SkladnikKompletu != null && x.SkladnikKompletu.Rodzaj != RodzajTowaruERP.Usluga && x.SkladnikKompletu.Rodzaj != RodzajTowaruERP.Oplata)
						.Where(x => !x.SkladnikKompletu.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) &&
							przydzial.StanowiskoPracownika.CzyPasujeMUElementMasowy(x.SkladnikKompletu_Id, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
						.FirstOrDefault();
					// With no reference component there is no per-kit quantity to divide by, so
					// all kit counters fall back to zero.
					if (skladnik != null)
					{
						// Accepted RW quantity of the reference component, converted to kits. It
						// is divided by the per-kit quantity in component units. Example: 2 per
						// kit, kit conversion 1, component conversion 1, 10 issued → 5 kits
						// already prepared.
						f_juzPrzygotowano.Value = (przydzial.RuchyMagazynowe
							.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego)
							.Where(p => p.Id_tw == skladnik.SkladnikKompletu_Id)
							.Sum(p => p.Ilosc) /
							(skladnik.Ilosc / skladnik.Komplet.PrzelicznikJm * skladnik.SkladnikKompletu.PrzelicznikJm));

						// Accepted PW returns of the reference component, converted to kits the
						// same way.
						f_juzWrocilo.Value = (przydzial.RuchyMagazynowe
							.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego)
							.Where(p => p.Id_tw == skladnik.SkladnikKompletu_Id)
							.Sum(p => p.Ilosc) /
							(skladnik.Ilosc / skladnik.Komplet.PrzelicznikJm * skladnik.SkladnikKompletu.PrzelicznikJm));

						((NumericUpDown)f_terazPrzygotowano.ValueControl).Maximum = f_iloscKompletow.Value - f_juzPrzygotowano.Value + f_juzWrocilo.Value;

						// Quantity already held in prepared but not accepted RW movements, as
						// kits. Accepted issues are counted separately above. The upper limit was
						// set on the line before, so this value is checked against it. Example for
						// the limit: 20 kits, 12 prepared, 2 returned → at most 10 kits now.
						f_terazPrzygotowano.Value = (przydzial.RuchyMagazynowe
							.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.TylkoZapisane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego)
							.Where(p => p.Id_tw == skladnik.SkladnikKompletu_Id)
							.Sum(p => p.Ilosc) /
							(skladnik.Ilosc / skladnik.Komplet.PrzelicznikJm * skladnik.SkladnikKompletu.PrzelicznikJm));
					}
					else
					{
						// A maximum of 0 keeps the user from entering any kit count.
						f_juzPrzygotowano.Value = 0;
						f_juzWrocilo.Value = 0;
						f_terazPrzygotowano.Value = 0;
						((NumericUpDown)f_terazPrzygotowano.ValueControl).Maximum = 0;
					}
				}
				else
				{
					// With WMS turned on, issues go through scanning. Manual entry is locked: no
					// "complete" option, no quantity or mass entry, and no stock column for the
					// production warehouse.
					if (Ustawienia.Handler.ParametryZaopatrzenie.ModulWMS)
					{
						f_skanowanie.Visible = true;
						f_bezSkanowania.Visible = true;
						// Only the manager, foreman and technician roles may issue without
						// scanning.
						if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik || Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista || Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik)
						{
							f_bezSkanowania.Enabled = true;
						}
						f_calkowicie.Enabled = false;
						Column13.Visible = false;
						Column3.Visible = false;
						Column5.Visible = false;
						Column9.Visible = false;
						Column4.ReadOnly = true;
						Column20.ReadOnly = true;
						// The relaxed WMS mode restores manual entry, and with it the "complete"
						// option. Issuing without scanning is turned off again for every role,
						// even if the role check above enabled it.
						if (Ustawienia.Handler.ParametryZaopatrzenie.ModulWMSrozszczelniony)
						{
							f_calkowicie.Enabled = true;
							Column13.Visible = true;
							Column3.Visible = true;
							Column5.Visible = true;
							Column9.Visible = true;
							Column4.ReadOnly = false;
							Column20.ReadOnly = false;
							f_bezSkanowania.Enabled = false;
						}
					}
				}
			}

			//jeżeli wydanie nadmiarowe na produkcję
			if (rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję)
			{
				// An extra issue keeps the regular issue layout. It never gets the kit-driven
				// mode, whatever the preparation type.
				this.Text = "Wydanie nadmiarowe na produkcję";
				adGrupa1.Text = "Wydanie nadmiarowe na produkcję dla: " + Ruch.Przydzial.PozycjaZlecenia.Nazwa + (Ruch.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + Ruch.Przydzial.PozycjaZlecenia.KodDostawy + "]");
				f_ZapiszIWydaj.Text = "Zapisz i wydaj";
				f_anuluj.Text = "Anuluj to wyd. nadmiarowe";
				Column13.Visible = false;

				Column17.Visible = true;
				if (Ruch.Przydzial.Produkcja != null) Column7.HeaderText = "Zużyto";
			}

			//jeżeli przyjęcie z produkcji
			if (rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji)
			{
				// For a return, the headers change to what was issued, what was already taken back
				// and what should come back.
				this.Text = "Przyjęcie z produkcji";
				adGrupa1.Text = "Przyjęcie z produkcji dla: " + Ruch.Przydzial.PozycjaZlecenia.Nazwa + (Ruch.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + Ruch.Przydzial.PozycjaZlecenia.KodDostawy + "]");
				f_ZapiszIWydaj.Text = "Zapisz i przyjmij";
				f_anuluj.Text = "Anuluj to przyjęcie";
				Column6.HeaderText = "W sumie zużyto";
				Column6.HeaderText = "Wydano w sumie";
				Column15.HeaderText = "Już przyjęto";
				Column8.HeaderText = "Powinno wrócić";
				Column19.HeaderText = "Powinno wrócić kg";
				if (Ruch.Przydzial.Produkcja != null) Column7.HeaderText = "Zużyto";
				// This column is shown only for returns, and is hidden again in plan-based mode.
				Column16.Visible = true;

				// Same plan-based test as for the issue. It decides whether returns are entered as
				// kits.
				if ((Ruch.Przydzial.NormaProdukcji == null && Ruch.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM) ||
					(Ruch.Przydzial.NormaProdukcji == null && Ruch.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) ||
						(Ruch.Przydzial.NormaProdukcji != null && Ruch.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) || 
						(Ruch.Przydzial.NormaProdukcji != null && Ruch.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste))
				{
					Column16.Visible = false;
					Column3.Visible = false;
					Column5.Visible = false;
					Column9.Visible = false;
					Column4.ReadOnly = true;
					Column20.ReadOnly = true;

					f_iloscKompletow.Visible = true;		//ustawienie widoczności dla kompletów		
					f_juzPrzygotowano.Visible = true;
					f_terazPrzygotowano.Visible = true;
					tableLayoutPanel1.RowStyles[1].Height = 27;

					var skladnik = adBazaProdukcja.BazaSubiektExt.Skladniki(Ruch.Przydzial.PozycjaZlecenia.TowarGT, Ruch.Przydzial.NormaProdukcji, Ruch.Buffor)
						.Where(x => x.SkladnikKompletu != null && x.SkladnikKompletu.Rodzaj != RodzajTowaruERP.Usluga && x.SkladnikKompletu.Rodzaj != RodzajTowaruERP.Oplata)
						.Where(x => !x.SkladnikKompletu.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) &&
							przydzial.StanowiskoPracownika.CzyPasujeMUElementMasowy(x.SkladnikKompletu_Id, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
						.FirstOrDefault();
					if (skladnik != null)
					{
						// Once production exists, returns are measured against the produced
						// quantity, not the allocated one.
						f_iloscKompletow.Value = przydzial.Produkcja == null ? przydzial.Ilosc : przydzial.Produkcja.Ilosc;

						f_juzPrzygotowano.Value = (przydzial.RuchyMagazynowe
							.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego)
							.Where(p => p.Id_tw == skladnik.SkladnikKompletu_Id)
							.Sum(p => p.Ilosc) /
							(skladnik.Ilosc / skladnik.Komplet.PrzelicznikJm * skladnik.SkladnikKompletu.PrzelicznikJm));
						f_juzWrocilo.Value = (przydzial.RuchyMagazynowe
							.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego)
							.Where(p => p.Id_tw == skladnik.SkladnikKompletu_Id)
							.Sum(p => p.Ilosc) /
							(skladnik.Ilosc / skladnik.Komplet.PrzelicznikJm * skladnik.SkladnikKompletu.PrzelicznikJm));
						((NumericUpDown)f_terazPrzygotowano.ValueControl).Maximum = f_juzPrzygotowano.Value - f_juzWrocilo.Value;
						f_terazPrzygotowano.Caption = "Teraz zwrócono:";
						// Quantity already held in prepared but not accepted PW movements, as
						// kits.
						f_terazPrzygotowano.Value = (przydzial.RuchyMagazynowe
							.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.TylkoZapisane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego)
							.Where(p => p.Id_tw == skladnik.SkladnikKompletu_Id)
							.Sum(p => p.Ilosc) /
							(skladnik.Ilosc / skladnik.Komplet.PrzelicznikJm * skladnik.SkladnikKompletu.PrzelicznikJm));
					}
					else
					{
						// Without a reference component all counters are zero, and no return can
						// be entered in kits.
						f_iloscKompletow.Value = 0;
						f_juzPrzygotowano.Value = 0;
						f_juzWrocilo.Value = 0;
						f_terazPrzygotowano.Value = 0;
						((NumericUpDown)f_terazPrzygotowano.ValueControl).Maximum = 0;
						f_terazPrzygotowano.Caption = "Teraz zwrócono:";
					}
				}
			}

			// Stock column headers carry the warehouse symbols of the hall. The auxiliary
			// warehouse column is hidden when the hall has no auxiliary warehouse.
			Column12.HeaderText = "W magazynie " + _przydzial.Hala.MagazynWejscia.Symbol;
			Column13.HeaderText = "W magazynie " + _przydzial.Hala.MagazynWProdukcji.Symbol;
            if (_przydzial.Hala.MagazynPomocniczy != null) Column18.HeaderText = "W magazynie " + _przydzial.Hala.MagazynPomocniczy.Symbol; else Column18.Visible = false;

			// When IdTw_Sub is -100 and a norm exists, the product is taken from the norm and the
			// warehouse lookup is skipped.
			if (_przydzial.PozycjaZlecenia.IdTw_Sub == -100 && _przydzial.NormaProdukcji != null) mainTW = _przydzial.NormaProdukcji.TowarGT;

			// The || short-circuits, so the lookup runs only when the norm gave no product. If the
			// lookup fails, the grid is not cleared or filled.
			if (mainTW != null || Program.BazaMagazyn.Towary.PobierzTowar(out mainTW, out blad, _przydzial.PozycjaZlecenia.IdTw_Sub))
			{
				// The grid is rebuilt from scratch, so its rows are always in step with the
				// current component list.
				f_elementy.Rows.Clear();
				// SkladnikiPlus is used here, while the reference component above comes from
				// Skladniki. Rows are sorted by component name. Services and components without a
				// kind never get a row.
				foreach (ISkladnikERP skl in adBazaProdukcja.BazaSubiektExt.SkladnikiPlus(mainTW, _przydzial.NormaProdukcji, _przydzial.Buffor).Where(x => x.SkladnikKompletu != null && x.SkladnikKompletu.Rodzaj != RodzajTowaruERP.Usluga && x.SkladnikKompletu.Rodzaj != RodzajTowaruERP.Oplata).OrderBy(x => x.SkladnikKompletu.Nazwa))
				{
					//jeżeli element masowy i taka cecha istnieje, i wybór stanowiskowy tego jeszcze ze składnikiem pasuje TO POMIŃ NIE PRZYGOTOWUJ TEGO
					if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe &&
						Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId != 0 &&
						skl.SkladnikKompletu.Cechy.Count(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) > 0 &&
						przydzial.StanowiskoPracownika.CzyPasujeMUElementMasowy(skl.SkladnikKompletu_Id, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
					{
						// A skipped component has no row, so none of the colouring or RWN checks
						// below apply to it.
						continue;
					}

                    // Extra issues use the same row layout as regular issues.
                    if (rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję)
					{
						// Components delivered under delivery codes show stock only for the
						// order's delivery code, or for the universal code when one is set. An
						// empty universal code never matches.
						if (skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar && Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
						{
							// Required quantity for the row: when the norm corrects components by
							// percentage or universally and production exists, it is the sum of
							// Braki rejects for this component. Otherwise it is kits × per-kit
							// quantity ÷ kit conversion × component conversion. Example: 50 kits ×
							// 3 ÷ 1 × 1 = 150. The remaining quantity adds the single ZwrotNaStan
							// reject, taken only when exactly one such record exists. It then
							// subtracts accepted RW, adds accepted PW and subtracts accepted RWN.
							// That result goes to Zakres together with 0 and required plus
							// ZwrotNaStan. The entered quantity is taken only when the movement
							// has exactly one position for the component, and is 0 otherwise.
							f_elementy.Rows.Add(
								new object[]
								{
									skl,
									skl.SkladnikKompletu.Symbol,
									skl.SkladnikKompletu.Nazwa + (Ruch.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + Ruch.Przydzial.PozycjaZlecenia.KodDostawy + "]"),
									string.Join(", ", skl.SkladnikKompletu.Cechy.Select(x => x.CechaTowaru.Nazwa).OrderBy(x=>x).ToArray()),
									(_przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || _przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale) && _przydzial.Produkcja != null
                                        ? _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
                                        : (_przydzial.Produkcja == null ? _przydzial.Ilosc : _przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm),
									0,
									skl.SkladnikKompletu.PrzelicznikJm == 1 ? skl.SkladnikKompletu.Jm : skl.SkladnikKompletu.JmPrzelicznika,
									przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc),
									przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc),
									przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc),
									Zakres(
									(_przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || _przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale) && _przydzial.Produkcja != null
                                        ? _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
                                        : (_przydzial.Produkcja == null ? _przydzial.Ilosc : _przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm) +
									(przydzial.Produkcja != null && przydzial.Produkcja.OdrzutyProdukcji.Count(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id) == 1
                                        ? przydzial.Produkcja.OdrzutyProdukcji.Single(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0) -
									przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc) +
									przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc) -
									przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc),
									0,
									(_przydzial.Produkcja == null ? _przydzial.Ilosc : _przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm +
									(przydzial.Produkcja != null && przydzial.Produkcja.OdrzutyProdukcji.Count(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id) == 1
                                        ? przydzial.Produkcja.OdrzutyProdukcji.Single(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0)),
									Zakres(
									(_przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || _przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale) && _przydzial.Produkcja != null
                                        ? _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
                                        : (_przydzial.Produkcja == null ? _przydzial.Ilosc : _przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm) +
									(przydzial.Produkcja != null && przydzial.Produkcja.OdrzutyProdukcji.Count(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id) == 1
                                        ? przydzial.Produkcja.OdrzutyProdukcji.Single(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0) -
									przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc) +
									przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc) -
									przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc),
									0,
									(_przydzial.Produkcja == null ? _przydzial.Ilosc : _przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm +
									(przydzial.Produkcja != null && przydzial.Produkcja.OdrzutyProdukcji.Count(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id) == 1
                                        ? przydzial.Produkcja.OdrzutyProdukcji.Single(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0)) * skl.SkladnikKompletu.Masa,
								      (_przydzial.Hala.MagazynPomocniczy == null ? 0 : skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == _przydzial.Hala.MagazynPomocniczy_Id && (s.KodDostawy == Ruch.Przydzial.PozycjaZlecenia.KodDostawy || (Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != "" && s.KodDostawy == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny))).Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm),
								      skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == _przydzial.Hala.MagazynWejscia_Id && (s.KodDostawy == Ruch.Przydzial.PozycjaZlecenia.KodDostawy || (Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != "" && s.KodDostawy == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny))).Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm,
                                      skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == _przydzial.Hala.MagazynWProdukcji_Id && (s.KodDostawy == Ruch.Przydzial.PozycjaZlecenia.KodDostawy || (Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != "" && s.KodDostawy == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny))).Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm,
								      skl.SkladnikKompletu.Uwagi,
								      "-",
								      Ruch.PozycjeRuchuMagazynowego.Count(p => p.Id_tw == skl.SkladnikKompletu_Id) == 1 ?
									 Ruch.PozycjeRuchuMagazynowego.Single(p => p.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0,
                                        "+",
                                        (Ruch.PozycjeRuchuMagazynowego.Count(p => p.Id_tw == skl.SkladnikKompletu_Id) == 1 ?
                                        Ruch.PozycjeRuchuMagazynowego.Single(p => p.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0) * skl.SkladnikKompletu.Masa,
									"max"
								});
						}
						else
						{
							// Same row as the delivery-code case, except that stock is summed over
							// all stock records of each warehouse, with no delivery code filter.
							f_elementy.Rows.Add(
								new object[]
								{
									skl,
									skl.SkladnikKompletu.Symbol,
									skl.SkladnikKompletu.Nazwa,
									string.Join(", ", skl.SkladnikKompletu.Cechy.Select(x => x.CechaTowaru.Nazwa).OrderBy(x=>x).ToArray()),
									(_przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || _przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale) && _przydzial.Produkcja != null
                                        ? _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
                                        : (_przydzial.Produkcja == null ? _przydzial.Ilosc : _przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm),
									0,
									skl.SkladnikKompletu.PrzelicznikJm == 1 ? skl.SkladnikKompletu.Jm : skl.SkladnikKompletu.JmPrzelicznika,
									przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc),
									przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc),
									przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc),
									Zakres(
									(_przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || _przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale) && _przydzial.Produkcja != null
                                        ? _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
                                        : (_przydzial.Produkcja == null ? _przydzial.Ilosc : _przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm) +
									(przydzial.Produkcja != null && przydzial.Produkcja.OdrzutyProdukcji.Count(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id) == 1
                                        ? przydzial.Produkcja.OdrzutyProdukcji.Single(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0) -
									przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc) +
									przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc) -
									przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc),
									0,
									(_przydzial.Produkcja == null ? _przydzial.Ilosc : _przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm +
									(przydzial.Produkcja != null && przydzial.Produkcja.OdrzutyProdukcji.Count(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id) == 1
                                        ? przydzial.Produkcja.OdrzutyProdukcji.Single(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0)),
									Zakres(
									(_przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || _przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale) && _przydzial.Produkcja != null
                                        ? _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
                                        : (_przydzial.Produkcja == null ? _przydzial.Ilosc : _przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm) +
									(przydzial.Produkcja != null && przydzial.Produkcja.OdrzutyProdukcji.Count(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id) == 1
                                        ? przydzial.Produkcja.OdrzutyProdukcji.Single(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0) -
									przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc) +
									przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc) -
									przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc),
									0,
									(_przydzial.Produkcja == null ? _przydzial.Ilosc : _przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm +
									(przydzial.Produkcja != null && przydzial.Produkcja.OdrzutyProdukcji.Count(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id) == 1
                                        ? przydzial.Produkcja.OdrzutyProdukcji.Single(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0)) * skl.SkladnikKompletu.Masa,
								      (_przydzial.Hala.MagazynPomocniczy == null ? 0 : skl.SkladnikKompletu.StanyMagazynowe.Where(st => st.Magazyn_Id == _przydzial.Hala.MagazynPomocniczy_Id).Sum(st => st.Stan) * skl.SkladnikKompletu.PrzelicznikJm),
								      skl.SkladnikKompletu.StanyMagazynowe.Where(st => st.Magazyn_Id == _przydzial.Hala.MagazynWejscia_Id).Sum(st => st.Stan) * skl.SkladnikKompletu.PrzelicznikJm,
                                      skl.SkladnikKompletu.StanyMagazynowe.Where(st => st.Magazyn_Id == _przydzial.Hala.MagazynWProdukcji_Id).Sum(st => st.Stan) * skl.SkladnikKompletu.PrzelicznikJm,
                                      skl.SkladnikKompletu.Uwagi,
								      "-",
								      Ruch.PozycjeRuchuMagazynowego.Count(p => p.Id_tw == skl.SkladnikKompletu_Id) == 1 ?
									 Ruch.PozycjeRuchuMagazynowego.Single(p => p.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0,
                                        "+",
                                        (Ruch.PozycjeRuchuMagazynowego.Count(p => p.Id_tw == skl.SkladnikKompletu_Id) == 1 ?
                                        Ruch.PozycjeRuchuMagazynowego.Single(p => p.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0) * skl.SkladnikKompletu.Masa,
									"max"
								});
						}

						// The colour is based on the net issue: accepted RW minus accepted PW. RWN
						// is not counted. Example: required 150, issued 160, returned 10 → 150 −
						// 150 = 0 → green.
						var wymaganaIlosc = przydzial.NormaProdukcji != null && (przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale) && przydzial.Produkcja != null
                                ? przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
                                : (przydzial.Produkcja == null ? przydzial.Ilosc : przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm;
					    var wydano = przydzial.RuchyMagazynowe
					        .Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
					        .SelectMany(p => p.PozycjeRuchuMagazynowego)
					        .Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
					        .Sum(p => p.Ilosc);
					    var zwrocono = przydzial.RuchyMagazynowe
					        .Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
					        .SelectMany(p => p.PozycjeRuchuMagazynowego)
					        .Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
					        .Sum(p => p.Ilosc);
						// Green means the need is covered. Otherwise the remaining need (required
						// minus accepted RW, returns ignored) is compared with stock in the entry
						// warehouse only. Within that stock the row is yellow, above it pink.
						if (wymaganaIlosc - (wydano - zwrocono) <= 0)
							f_elementy.Rows[f_elementy.Rows.Count - 1].DefaultCellStyle.BackColor = Color.LightGreen;
						else
						{
							// Only the entry warehouse counts for the colour. The auxiliary and
							// production warehouses shown in the row are ignored.
							int magId = _przydzial.Hala.MagazynWejscia_Id;
							if (skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar && Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
							{
								if ((_przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || _przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale) && _przydzial.Produkcja != null
                                    ? _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
                                    : (_przydzial.Produkcja == null ? _przydzial.Ilosc : _przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm) -
								_przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc)
									<= skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == magId && (s.KodDostawy == Ruch.Przydzial.PozycjaZlecenia.KodDostawy || (Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != "" && s.KodDostawy == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny))).Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)
									f_elementy.Rows[f_elementy.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(255, 245, 240, 195);
								else
									f_elementy.Rows[f_elementy.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(255, 245, 182, 193);
							}
							else
							{
								if ((_przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || _przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale) && _przydzial.Produkcja != null
                                    ? _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
                                    : (_przydzial.Produkcja == null ? _przydzial.Ilosc : _przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm) -
								_przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc)
									<= skl.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == magId).Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)
									f_elementy.Rows[f_elementy.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(255, 245, 240, 195);
								else
									f_elementy.Rows[f_elementy.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(255, 245, 182, 193);
							}
						}

						// An extra issue is allowed only for components whose required quantity
						// has been fully issued by RW.
						if (rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję)
						{
							if ((_przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || _przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale) && _przydzial.Produkcja != null
                                    ? _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
                                    : (_przydzial.Produkcja == null ? _przydzial.Ilosc : _przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm) >
								_przydzial.RuchyMagazynowe
								.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
								.SelectMany(p => p.PozycjeRuchuMagazynowego)
								.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
								.Sum(p => p.Ilosc))
							{
								// Rows still short on the regular issue are greyed out and
								// read-only. An existing position for the component is set to 0,
								// so the extra issue cannot carry it.
								f_elementy.Rows[f_elementy.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.DarkGray;
								f_elementy.Rows[f_elementy.Rows.Count - 1].ReadOnly = true;
								if (Ruch.PozycjeRuchuMagazynowego.Count(p => p.Id_tw == skl.SkladnikKompletu_Id) == 1) Ruch.PozycjeRuchuMagazynowego.Single(p => p.Id_tw == skl.SkladnikKompletu_Id).Ilosc = 0;
								// The cell is written as a formatted string to match how the entry
								// column shows numbers.
								f_elementy.Rows[f_elementy.Rows.Count - 1].Cells[Column4.Index].Value = string.Format("{0:# ##0.000}", 0);
							}
						}
					}

					// A return counts RW and RWN together as issued.
					if (rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji)
					{
						if (skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar && Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
						{
							// Expected return = max(0, issued − accepted PW − (required + all
							// ZwrotNaStan rejects)). Example: 170 − 0 − (150 + 5) = 15. Unlike the
							// issue rows, ZwrotNaStan is summed over all records here. The column
							// next to required shows "-" until production exists.
							f_elementy.Rows.Add(new object[]
								{
									skl,
									skl.SkladnikKompletu.Symbol,
									skl.SkladnikKompletu.Nazwa + (Ruch.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + Ruch.Przydzial.PozycjaZlecenia.KodDostawy + "]"),
									string.Join(", ", skl.SkladnikKompletu.Cechy.Select(x => x.CechaTowaru.Nazwa).OrderBy(x=>x).ToArray()),
									(_przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || _przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale) && _przydzial.Produkcja != null
                                        ? _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
                                        : (_przydzial.Produkcja == null ? _przydzial.Ilosc : _przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm),
									(_przydzial.Produkcja == null ? "-" : string.Format("{0:# ##0.000}", _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc))),
									skl.SkladnikKompletu.PrzelicznikJm == 1 ? skl.SkladnikKompletu.Jm : skl.SkladnikKompletu.JmPrzelicznika,
									przydzial.RuchyMagazynowe
									.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję) && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc),
									przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc),
									666,
									Math.Max(0,
									przydzial.RuchyMagazynowe
									.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję) && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc) -
									przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc) - (
									(_przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || _przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale) && _przydzial.Produkcja != null
                                        ? _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
                                        : (_przydzial.Produkcja == null ? _przydzial.Ilosc : _przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm) +
									(_przydzial.Produkcja == null ? 0 :
                                        _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)))),
									Math.Max(0,
									przydzial.RuchyMagazynowe
									.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję) && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc) -
									przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc) - (
									(_przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || _przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale) && _przydzial.Produkcja != null
                                        ? _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
                                        : (_przydzial.Produkcja == null ? _przydzial.Ilosc : _przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm) +
									(_przydzial.Produkcja == null ? 0 :
                                        _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)))) * skl.SkladnikKompletu.Masa,
								      (_przydzial.Hala.MagazynPomocniczy == null ? 0 : skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == _przydzial.Hala.MagazynPomocniczy_Id && (s.KodDostawy == Ruch.Przydzial.PozycjaZlecenia.KodDostawy || (Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != "" && s.KodDostawy == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny))).Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm),
								      skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == _przydzial.Hala.MagazynWejscia_Id && (s.KodDostawy == Ruch.Przydzial.PozycjaZlecenia.KodDostawy || (Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != "" && s.KodDostawy == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny))).Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm,
                                      skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == _przydzial.Hala.MagazynWProdukcji_Id && (s.KodDostawy == Ruch.Przydzial.PozycjaZlecenia.KodDostawy || (Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != "" && s.KodDostawy == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny))).Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm,
                                      skl.SkladnikKompletu.Uwagi,
								      "-",
								      Ruch.PozycjeRuchuMagazynowego.Count(p => p.Id_tw == skl.SkladnikKompletu_Id) == 1 ?
										 Ruch.PozycjeRuchuMagazynowego.Single(p => p.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0,
                                        "+",
                                        (Ruch.PozycjeRuchuMagazynowego.Count(p => p.Id_tw == skl.SkladnikKompletu_Id) == 1 ?
                                        Ruch.PozycjeRuchuMagazynowego.Single(p => p.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0) * skl.SkladnikKompletu.Masa,
									"max"
							});
						}
						else
						{
							// Same as the delivery-code return row, but stock is summed over all
							// records of each warehouse.
							f_elementy.Rows.Add(
								new object[]
								{
										skl,
										skl.SkladnikKompletu.Symbol,
										skl.SkladnikKompletu.Nazwa,
										string.Join(", ", skl.SkladnikKompletu.Cechy.Select(x => x.CechaTowaru.Nazwa).OrderBy(x=>x).ToArray()),
										(_przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || _przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale) && _przydzial.Produkcja != null
                                            ? _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
                                            : (_przydzial.Produkcja == null ? _przydzial.Ilosc : _przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm),
										(_przydzial.Produkcja == null ? "-" : string.Format("{0:# ##0.000}", _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc))),
										skl.SkladnikKompletu.PrzelicznikJm == 1 ? skl.SkladnikKompletu.Jm : skl.SkladnikKompletu.JmPrzelicznika,
										przydzial.RuchyMagazynowe
										.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję) && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
										.SelectMany(p => p.PozycjeRuchuMagazynowego)
										.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
										.Sum(p => p.Ilosc),
										przydzial.RuchyMagazynowe
										.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
										.SelectMany(p => p.PozycjeRuchuMagazynowego)
										.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
										.Sum(p => p.Ilosc),
										666,
										Math.Max(0,
										przydzial.RuchyMagazynowe
										.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję) && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
										.SelectMany(p => p.PozycjeRuchuMagazynowego)
										.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
										.Sum(p => p.Ilosc) -
										przydzial.RuchyMagazynowe
										.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
										.SelectMany(p => p.PozycjeRuchuMagazynowego)
										.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
										.Sum(p => p.Ilosc) - (
										(_przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || _przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale) && _przydzial.Produkcja != null
                                            ? _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
                                            : (_przydzial.Produkcja == null ? _przydzial.Ilosc : _przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm) +
										(_przydzial.Produkcja == null ? 0 :
                                            _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)))),
										Math.Max(0,
										przydzial.RuchyMagazynowe
										.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję) && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
										.SelectMany(p => p.PozycjeRuchuMagazynowego)
										.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
										.Sum(p => p.Ilosc) -
										przydzial.RuchyMagazynowe
										.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
										.SelectMany(p => p.PozycjeRuchuMagazynowego)
										.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
										.Sum(p => p.Ilosc) - (
										(_przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || _przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale) && _przydzial.Produkcja != null
                                            ? _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
                                            : (_przydzial.Produkcja == null ? _przydzial.Ilosc : _przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm) +
										(_przydzial.Produkcja == null ? 0 :
                                            _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)))) * skl.SkladnikKompletu.Masa,
								      (_przydzial.Hala.MagazynPomocniczy == null ? 0 : skl.SkladnikKompletu.StanyMagazynowe.Where(st => st.Magazyn_Id == _przydzial.Hala.MagazynPomocniczy_Id).Sum(st => st.Stan) * skl.SkladnikKompletu.PrzelicznikJm),
								      skl.SkladnikKompletu.StanyMagazynowe.Where(st => st.Magazyn_Id == _przydzial.Hala.MagazynWejscia_Id).Sum(st => st.Stan) * skl.SkladnikKompletu.PrzelicznikJm,
                                      skl.SkladnikKompletu.StanyMagazynowe.Where(st => st.Magazyn_Id == _przydzial.Hala.MagazynWProdukcji_Id).Sum(st => st.Stan) * skl.SkladnikKompletu.PrzelicznikJm,
                                            skl.SkladnikKompletu.Uwagi,
								      "-",
								      Ruch.PozycjeRuchuMagazynowego.Count(p => p.Id_tw == skl.SkladnikKompletu_Id) == 1 ?
									 Ruch.PozycjeRuchuMagazynowego.Single(p => p.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0,
                                        "+",
                                        (Ruch.PozycjeRuchuMagazynowego.Count(p => p.Id_tw == skl.SkladnikKompletu_Id) == 1 ?
                                        Ruch.PozycjeRuchuMagazynowego.Single(p => p.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0) * skl.SkladnikKompletu.Masa,
									"max"
							});
						}
						// Return rows are coloured by exactly the same rule as issue rows: net
						// accepted RW minus PW against the requirement, then entry warehouse
						// stock.
						var wymaganaIlosc = przydzial.NormaProdukcji != null && (przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale) && przydzial.Produkcja != null
                                ? przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
                                : (przydzial.Produkcja == null ? przydzial.Ilosc : przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm;
					    var wydano = przydzial.RuchyMagazynowe
					        .Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
					        .SelectMany(p => p.PozycjeRuchuMagazynowego)
					        .Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
					        .Sum(p => p.Ilosc);
					    var zwrocono = przydzial.RuchyMagazynowe
					        .Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
					        .SelectMany(p => p.PozycjeRuchuMagazynowego)
					        .Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
					        .Sum(p => p.Ilosc);
						// Green when net issue already covers the requirement. Example: required
						// 40, issued 45, returned 5 → 0 → green.
						if (wymaganaIlosc - (wydano - zwrocono) <= 0)
							f_elementy.Rows[f_elementy.Rows.Count - 1].DefaultCellStyle.BackColor = Color.LightGreen;
						else
						{
							int magId = _przydzial.Hala.MagazynWejscia_Id;
							if (skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar && Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
							{
								if ((_przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || _przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale) && _przydzial.Produkcja != null
                                    ? _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
                                    : (_przydzial.Produkcja == null ? _przydzial.Ilosc : _przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm) -
								_przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc)
									<= skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == magId && (s.KodDostawy == Ruch.Przydzial.PozycjaZlecenia.KodDostawy || (Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != "" && s.KodDostawy == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny))).Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)
									f_elementy.Rows[f_elementy.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(255, 245, 240, 195);
								else
									f_elementy.Rows[f_elementy.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(255, 245, 182, 193);
							}
							else
							{
								if ((_przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || _przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale) && _przydzial.Produkcja != null
                                    ? _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
                                    : (_przydzial.Produkcja == null ? _przydzial.Ilosc : _przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm) -
								_przydzial.RuchyMagazynowe
									.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
									.SelectMany(p => p.PozycjeRuchuMagazynowego)
									.Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
									.Sum(p => p.Ilosc)
									<= skl.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == magId).Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)
									f_elementy.Rows[f_elementy.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(255, 245, 240, 195);
								else
									f_elementy.Rows[f_elementy.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(255, 245, 182, 193);
							}
						}
					}
				}
			}


            // The notes are loaded from the movement, and for a new movement they are empty.
            f_uwagi.Text = Ruch.Uwagi;

            // The custom hook runs last, after the layout and the grid are complete, so it can
            // change anything set above. It receives the original _ruch, which may be null, not
            // the movement built here.
            Produkcja.IndywidualneRozwiazania.Rozwiazania.OknoPrzygotowanieProdukcjiRuch(this, _przydzial, mainTW, _ruch, rodzaj);
            }
            finally
            {
            // The wait form is closed before the modal dialog opens, even when loading fails.
            try
            {
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null &&
            (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
            }
            catch { }
            }
            // The dialog is shown only when loading finished without an exception.
            DialogResult answer = base.ShowDialog();
            return answer;
        }
	}
}
