/*
 * Shows a modal list of the components a produced set is short of, and tells the caller through a
 * DialogResult whether production may go on. Each of the three static PopUp overloads first lets
 * Rozwiazania.WP_PrzedBrakami settle the result. If it does not, the overload fills the name and
 * quantity labels, runs a stock check that yields BrakiSurowcow entries, and returns OK at once
 * when nothing is short. Otherwise it adds one grid row per component, then either returns Cancel
 * without showing the form or shows it. The button handlers turn the user's choice into the
 * result, and opcjaIgnorowania picks OK or Yes for the continue button. The assignment and
 * production-run overloads use their entities' own stock check; the bare-product overload uses
 * SprawdzStanyMagazynoweKompletacji and DodajBrakSurowcowy below.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adWspolne;

using Produkcja.IndywidualneRozwiazania;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using tordeTo;
using tordeTo.Encje;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    public partial class F_Braki2 : Form
    {
        /// <summary>
        /// Only builds the controls; the PopUp overloads fill the labels and grid after
        /// construction, so the form is not meant to be shown straight from here.
        /// </summary>
        public F_Braki2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks component stock for one assignment (Przydział) and returns Abort, OK or the
        /// dialog's own result; OK means production may go on.
        /// </summary>
        public static DialogResult PopUp(Przydział _przydzial)
        {
            // Receives the out flag from the WP_PrzedBrakami hook; it is read only when the hook
            // returns true.
            bool brak;
            // A null assignment is rejected with Abort before any hook or form is involved.
            if (_przydzial is null)
                return DialogResult.Abort;
            // When the hook returns true it has decided the outcome: brak set gives Abort,
            // otherwise OK, and no form is created.
            if (Rozwiazania.WP_PrzedBrakami(out brak, _przydzial))
                return brak ? DialogResult.Abort : DialogResult.OK;
            // The using block disposes the form on every path, including the early OK returns that
            // never show it.
            using (F_Braki2 f = new F_Braki2())
            {
                // The delivery code is appended in square brackets only when it is non-empty, e.g.
                // "Name [K1]".
                f.f_nazwa.Text = _przydzial.PozycjaZlecenia.TowarGT.Nazwa + (_przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + _przydzial.PozycjaZlecenia.KodDostawy + "]");
                // Quantity is shown to three decimals, followed by the base unit when
                // PrzelicznikJm is 1 and by the conversion unit otherwise.
                f.f_ilosc.Text = string.Format("{0:# ##0.000}", _przydzial.Ilosc) + " " + (_przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? _przydzial.PozycjaZlecenia.TowarGT.Jm : _przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);

                // The preparation kind comes from the production norm when there is one and from
                // the manually set RodzajPrzygotowania_z_reki when there is not; the block runs
                // for any of the four Wymaga variants.
                if (_przydzial.NormaProdukcji != null && _przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga || _przydzial.NormaProdukcji == null && _przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga ||
                    _przydzial.NormaProdukcji != null && _przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM || _przydzial.NormaProdukcji == null && _przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM ||
                    _przydzial.NormaProdukcji != null && _przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste || _przydzial.NormaProdukcji == null && _przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste ||
                    _przydzial.NormaProdukcji != null && _przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM || _przydzial.NormaProdukcji == null && _przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)
                {
                    // With every element already issued, the check is skipped and OK is returned,
                    // unless bulk elements are enabled with a non-zero feature id and at least one
                    // component carries that feature and suits the worker's station.
                    if (_przydzial.WydanoJuzWszystkieElementy)
                    {
                        // The empty statement in the true branch just falls through to the stock
                        // check; only the else branch returns early.
                        if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe && Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId != 0 && BazaSubiektExt.Skladniki(_przydzial.PozycjaZlecenia.TowarGT, _przydzial.PozycjaZlecenia.NormaProdukcji, _przydzial.Buffor).Where(s => s.SkladnikKompletu.Cechy.Count(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) > 0 && _przydzial.StanowiskoPracownika.CzyPasujeMUElementMasowy(s.SkladnikKompletu_Id, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne)).Count() > 0)
                            ;
                        else
                            return DialogResult.OK;
                    }
                    // A partly issued warehouse release switches the group to the blue colour set
                    // and retitles it, so the user can tell this case from the default orange
                    // shortage view.
                    if (_przydzial.WydanoJuzWszystkieElementy == false)
                    {
                        f.adGrupa1.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
                        f.adGrupa1.Text = "Wydanie magazynowe przygotowane częściowo";
                    }
                }
                // Starts empty so the row loop has something valid to iterate even if the check
                // below does not fill it.
                BrakiSurowcow[] wyniki = new BrakiSurowcow[0];
                if (_przydzial.NormaProdukcji != null && _przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga || _przydzial.NormaProdukcji == null && _przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga ||
                    _przydzial.NormaProdukcji != null && _przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM || _przydzial.NormaProdukcji == null && _przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM ||
                    _przydzial.NormaProdukcji != null && _przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste || _przydzial.NormaProdukcji == null && _przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste ||
                    _przydzial.NormaProdukcji != null && _przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM || _przydzial.NormaProdukcji == null && _przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)
                {

                    // For the Wymaga kinds the production-side magazine of the hall is checked;
                    // the pallet flag is true only for the two pallet correction kinds of the
                    // norm, and only planned or post-assembly pallet releases of the production
                    // run are passed as discards.
                    if (_przydzial.SprawdzStanyMagazynoweAkceptacji(_przydzial.PozycjaZlecenia.Hala.MagazynWProdukcji_Id, 0, _przydzial.Ilosc, false, false,
                        _przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletami || _przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv),
                        true, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0, (Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowa || Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowaAdv) ? Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId : 0, Ustawienia.Handler.ParametryMontazysta.KodyDostaw, Ustawienia.Handler.ParametryMontazysta.KodUniwersalny, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne,
                        null, null, (_przydzial.Produkcja == null ? new OdrzutProdukcji[0] : _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyZaplanowany || o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyPoMontazu).ToArray()), out wyniki, Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych
                        ))
                        return DialogResult.OK;
                }
                else
                {
                    // Any other preparation kind checks the hall's input magazine instead, with
                    // the same arguments otherwise.
                    if (_przydzial.SprawdzStanyMagazynoweAkceptacji(_przydzial.PozycjaZlecenia.Hala.MagazynWejscia_Id, 0, _przydzial.Ilosc, false, false,
                        _przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletami || _przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv),
                        true, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0, (Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowa || Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowaAdv) ? Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId : 0, Ustawienia.Handler.ParametryMontazysta.KodyDostaw, Ustawienia.Handler.ParametryMontazysta.KodUniwersalny, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne,
                        null, null, (_przydzial.Produkcja == null ? new OdrzutProdukcji[0] : _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyZaplanowany || o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyPoMontazu).ToArray()), out wyniki, Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych
                        ))
                        return DialogResult.OK;
                }
                // Each entry becomes one row; the hidden first column holds the BrakiSurowcow
                // object itself so later code can reach it from the row.
                foreach (BrakiSurowcow b in wyniki)
                {
                    // Values follow the designer's column order Column1..Column6, Column8,
                    // Column7; the last cell is the missing amount, e.g. need 20 and stock 15 give
                    // 5, while stock 25 gives 0 rather than -5.
                    f.f_towary.Rows.Add(new object[] { b, b.Towar.Symbol, 
                            b.Towar.Nazwa + (b.KodDostawy.NaString() == "" ? "" : " [" + b.KodDostawy.NaString() + "]"), 
                            string.Format("{0:# ##0.000}", b.WkomplecieSzt), 
                            b.Towar.PrzelicznikJm == 1 ? b.Towar.Jm : b.Towar.JmPrzelicznika,
                            string.Format("{0:# ##0.000}", b.PotrzebaSzt), 
                            string.Format("{0:# ##0.000}", b.NaStanieSzt), 
                            string.Format("{0:# ##0.000}", Math.Max(0, b.PotrzebaSzt - b.NaStanieSzt)) 
                    }
                    );
                    // The colour is set on the row just added, which is always the last one
                    // because the grid does not allow user-added rows.
                    if (Math.Max(0, b.PotrzebaSzt - b.NaStanieSzt) > 0)
                        f.f_towary.Rows[f.f_towary.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Pink;
                    else
                        f.f_towary.Rows[f.f_towary.Rows.Count - 1].DefaultCellStyle.BackColor = Color.LightGreen;
                }
                // Here the continue button yields OK and Anuluj yields Cancel, since
                // opcjaIgnorowania is left false.
                return f.ShowDialog();
            }
        }

        /// <summary>
        /// Checks stock for a production run against a caller-chosen magazine, with the caller
        /// deciding which discards, raw materials, pallets and assembly are counted.
        /// </summary>
        public static DialogResult PopUp(adBazaProdukcja.Encje.Produkcja _produkcja, int idMagazynu, bool liczOdrzuty, bool liczSurowceNieKomplet, bool liczPaletyNieKomplet, bool liczMontaz, OdrzutProdukcji[] odrzuty, OdrzutProdukcji[] surowce, OdrzutProdukcji[] palety, bool pokazOkno, Form okno, IUzytkownikERP user)
        {
            bool brak;
            if (_produkcja is null)
                return DialogResult.Abort;
            // Every parameter is forwarded to the hook, so an individual solution can reach the
            // same outcome without the form.
            if (Rozwiazania.WP_PrzedBrakami(out brak, _produkcja, idMagazynu, liczOdrzuty, liczSurowceNieKomplet, liczPaletyNieKomplet, liczMontaz, odrzuty, surowce, palety, pokazOkno, okno, user))
                return brak ? DialogResult.Abort : DialogResult.OK;
            using (F_Braki2 f = new F_Braki2())
            {
                // The set name and delivery code come from the run's assignment, not from the run
                // itself.
                f.f_nazwa.Text = _produkcja.Przydzial.PozycjaZlecenia.TowarGT.Nazwa + (_produkcja.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + _produkcja.Przydzial.PozycjaZlecenia.KodDostawy + "]");
                // Unlike the assignment overload, no unit follows the quantity here.
                f.f_ilosc.Text = string.Format("{0:# ##0.000}", _produkcja.Ilosc);

                // Same preparation-kind test as in the assignment overload, read through the run's
                // Przydzial.
                if (_produkcja.Przydzial.NormaProdukcji != null && _produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga || _produkcja.Przydzial.NormaProdukcji == null && _produkcja.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga ||
                    _produkcja.Przydzial.NormaProdukcji != null && _produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM || _produkcja.Przydzial.NormaProdukcji == null && _produkcja.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM ||
                    _produkcja.Przydzial.NormaProdukcji != null && _produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste || _produkcja.Przydzial.NormaProdukcji == null && _produkcja.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste ||
                    _produkcja.Przydzial.NormaProdukcji != null && _produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM || _produkcja.Przydzial.NormaProdukcji == null && _produkcja.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)
                {
                    if (_produkcja.Przydzial.WydanoJuzWszystkieElementy)
                    {
                        // The components are read with the run's Buffor, not the assignment's, so
                        // the bulk-element test sees the run's own state.
                        if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe && Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId != 0 && BazaSubiektExt.Skladniki(_produkcja.Przydzial.PozycjaZlecenia.TowarGT, _produkcja.Przydzial.PozycjaZlecenia.NormaProdukcji, _produkcja.Buffor).Where(s => s.SkladnikKompletu.Cechy.Count(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) > 0 && _produkcja.Przydzial.StanowiskoPracownika.CzyPasujeMUElementMasowy(s.SkladnikKompletu_Id, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne)).Count() > 0)
                            ;
                        else
                            return DialogResult.OK;
                    }
                    if (_produkcja.Przydzial.WydanoJuzWszystkieElementy == false)
                    {
                        f.adGrupa1.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
                        f.adGrupa1.Text = "Wydanie magazynowe przygotowane częściowo";
                    }
                }

                // Filled by the out parameter of the check below.
                BrakiSurowcow[] wyniki = new BrakiSurowcow[0];
                // The caller's flags and discard, raw-material and pallet arrays go straight into
                // the assignment's stock check; true means nothing is short and OK is returned.
                if (_produkcja.Przydzial.SprawdzStanyMagazynoweAkceptacji(idMagazynu, 0, _produkcja.Ilosc, liczOdrzuty, liczSurowceNieKomplet, liczPaletyNieKomplet, liczMontaz,
                    Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0, (Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowa || Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowaAdv) ? Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId : 0, Ustawienia.Handler.ParametryMontazysta.KodyDostaw, Ustawienia.Handler.ParametryMontazysta.KodUniwersalny, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne,
                    odrzuty, surowce, palety, out wyniki, Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych
                    ))
                    return DialogResult.OK;
                foreach (BrakiSurowcow b in wyniki)
                {
                    f.f_towary.Rows.Add(new object[] { b, b.Towar.Symbol, 
                            b.Towar.Nazwa + (b.KodDostawy.NaString() == "" ? "" : " [" + b.KodDostawy.NaString() + "]"), 
                            string.Format("{0:# ##0.000}", b.WkomplecieSzt), 
                            b.Towar.PrzelicznikJm == 1 ? b.Towar.Jm : b.Towar.JmPrzelicznika,
                            string.Format("{0:# ##0.000}", b.PotrzebaSzt), 
                            string.Format("{0:# ##0.000}", b.NaStanieSzt), 
                            string.Format("{0:# ##0.000}", Math.Max(0, b.PotrzebaSzt - b.NaStanieSzt)) 
                    }
                    );
                    if (Math.Max(0, b.PotrzebaSzt - b.NaStanieSzt) > 0)
                        f.f_towary.Rows[f.f_towary.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Pink;
                    else
                        f.f_towary.Rows[f.f_towary.Rows.Count - 1].DefaultCellStyle.BackColor = Color.LightGreen;
                }

                // With pokazOkno false the caller gets Cancel, treating shortages as a refusal
                // without user interaction.
                if (pokazOkno == false)
                    return DialogResult.Cancel;
                else
                {
                    // The continue button stays only when there is no norm, or its correction kind
                    // is Brak, TylkoSkladniki or TylkoSkladnikiStale; for any other correction
                    // kind the user cannot override the shortage.
                    if (!(_produkcja.Przydzial.NormaProdukcji != null && _produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow != RodzajKorygowania.Brak && _produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow != RodzajKorygowania.TylkoSkladniki) || _produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale)
                        ;
                    else
                    {
                        // Hiding the continue button leaves Anuluj as the only way out, so this
                        // path can only end in Cancel.
                        f.f_ok2.Visible = false;
                        // Centres the remaining button using the form width, which Minimum and
                        // MaximumSize fix at 1000: (1000 - 142) / 2 = 429.
                        f.f_anuluj.Location = new Point((f.Width - f.f_anuluj.Width) / 2, f.f_anuluj.Top);
                        // Only the caption changes; the click handler still sets Cancel.
                        f.f_anuluj.Text = "OK";
                    }
                    // Returns OK from continue or Cancel from Anuluj or from closing the window.
                    return f.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Checks whether a given quantity of a product can be assembled from its components in one
        /// magazine, using this form's own stock calculation.
        /// </summary>
        public static DialogResult PopUp(ITowarERP towar, NormaProdukcji norma, int idMagazynu, decimal ilosc, string kodDostawy, bool pokazOkno)
        {
            // The null check here comes before brak is declared, unlike the other overloads; the
            // outcome is the same Abort.
            if (towar is null)
                return DialogResult.Abort;
            bool brak;
            if (Rozwiazania.WP_PrzedBrakami(out brak, towar, norma, idMagazynu, ilosc, kodDostawy, pokazOkno))
                return brak ? DialogResult.Abort : DialogResult.OK;
            using (F_Braki2 f = new F_Braki2())
            {
                // Here the delivery code is the caller's parameter, not one read from an order
                // line.
                f.f_nazwa.Text = towar.Nazwa + (kodDostawy == "" ? "" : " [" + kodDostawy + "]");
                f.f_ilosc.Text = string.Format("{0:# ##0.000}", ilosc);

                BrakiSurowcow[] wyniki = new BrakiSurowcow[0];
                // True means no component's need exceeds its stock, and OK is returned without
                // building rows.
                if (SprawdzStanyMagazynoweKompletacji(towar, norma,
                    idMagazynu, ilosc, kodDostawy,
                    Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0, Ustawienia.Handler.ParametryMontazysta.KodyDostaw, Ustawienia.Handler.ParametryMontazysta.KodUniwersalny,
                    out wyniki))
                {
                    return DialogResult.OK;
                }
                foreach (BrakiSurowcow b in wyniki)
                {
                    f.f_towary.Rows.Add(new object[] { b, b.Towar.Symbol, 
                            b.Towar.Nazwa + (b.KodDostawy.NaString() == "" ? "" : " [" + b.KodDostawy.NaString() + "]"), 
                            string.Format("{0:# ##0.000}", b.WkomplecieSzt), b.Towar.PrzelicznikJm == 1 ? b.Towar.Jm : b.Towar.JmPrzelicznika,
                            string.Format("{0:# ##0.000}", b.PotrzebaSzt), 
                            string.Format("{0:# ##0.000}", b.NaStanieSzt), 
                            string.Format("{0:# ##0.000}", Math.Max(0, b.PotrzebaSzt - b.NaStanieSzt)) 
                    }
                    );
                    if (Math.Max(0, b.PotrzebaSzt - b.NaStanieSzt) > 0)
                        f.f_towary.Rows[f.f_towary.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Pink;
                    else
                        f.f_towary.Rows[f.f_towary.Rows.Count - 1].DefaultCellStyle.BackColor = Color.LightGreen;
                }
                // Set before the pokazOkno test so that, once shown, the continue button reports
                // Yes instead of OK; this lets the caller tell an override from a clean check.
                f.opcjaIgnorowania = true;
                // Same silent Cancel as in the production-run overload when the caller does not
                // want the window.
                if (pokazOkno == false)
                    return DialogResult.Cancel;

                return f.ShowDialog();
            }

        }

        /// <summary>
        /// Read only by f_ok2_Click; false by default, so only the bare-product PopUp switches the
        /// continue result to Yes.
        /// </summary>
        private bool opcjaIgnorowania = false;
        /// <summary>
        /// Setting DialogResult on a modally shown form closes it, so no explicit Close call is
        /// needed.
        /// </summary>
        private void f_anuluj_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Continue despite shortages: OK for the assignment and production-run overloads, Yes for
        /// the bare-product overload.
        /// </summary>
        private void f_ok2_Click(object sender, EventArgs e)
        {
            if (opcjaIgnorowania == false)
                this.DialogResult = DialogResult.OK;
            else
                this.DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// Builds one BrakiSurowcow entry per component of the product, adds up the need for
        /// iloscSprawdzana sets, and returns true when no need exceeds stock; the entries are
        /// always handed back through wyniki.
        /// </summary>
        private static bool SprawdzStanyMagazynoweKompletacji(ITowarERP towar, NormaProdukcji norma, int idMagazynu, decimal iloscSprawdzana, string kodDostawy, int cechaMasowaId, bool kodyDostaw, string kodUniwersalny, out BrakiSurowcow[] wyniki)
        {
            // Resets the product's stock, delivery-code stock and component properties to null
            // before any component is read.
            towar.StanyMagazynowe = null; towar.StanyMagazynoweKodowDostaw = null; towar.Skladniki = null;
            List<BrakiSurowcow> braki = new List<BrakiSurowcow>();
            // First pass creates an entry for each counted component, with its per-set amount
            // converted through both products' unit factors.
            foreach (ISkladnikERP skl in BazaSubiektExt.Skladniki(towar, norma, norma == null ? null : norma.Buffor))
            {
                // Components without a linked product or with a zero amount are skipped in both
                // passes.
                if (skl.SkladnikKompletu == null || skl.Ilosc == 0)
                    continue;
                else if (skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar || skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Usluga || skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet)
                {
                    if (skl.SkladnikKompletu == null || skl.Ilosc == 0)
                        continue;

                    // Per-set amount example: skl.Ilosc 2, product PrzelicznikJm 1 and component
                    // PrzelicznikJm 1 give 2 * 1 / 1 * 1 = 2.
                    DodajBrakSurowcowy(braki, cechaMasowaId, idMagazynu, kodyDostaw, skl.SkladnikKompletu, kodDostawy,
                        (1m * skl.Ilosc / towar.PrzelicznikJm) * skl.SkladnikKompletu.PrzelicznikJm, kodUniwersalny);
                }
            }
            // Second pass walks the component list again, this time adding each component's need
            // to its entry.
            ISkladnikERP[] skladniki = BazaSubiektExt.Skladniki(towar, norma, norma == null ? null : norma.Buffor);
            for (int i = 0; i < skladniki.Length; i++)
            {
                ISkladnikERP skl = skladniki[i];
                if (skl.SkladnikKompletu == null || skl.Ilosc == 0)
                    continue;
                if (skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar || skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Usluga || skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet)
                {
                    if (skl.SkladnikKompletu == null || skl.Ilosc == 0)
                        continue;

                    // DodajBrakSurowcowy adds nothing when an entry already exists, so here it
                    // only ensures the lookup below finds one.
                    DodajBrakSurowcowy(braki, cechaMasowaId, idMagazynu, kodyDostaw, skl.SkladnikKompletu, kodDostawy,
                        (1m * skl.Ilosc / towar.PrzelicznikJm) * skl.SkladnikKompletu.PrzelicznikJm, kodUniwersalny);

                    // The lookup key matches the one DodajBrakSurowcowy used; a component listed
                    // twice, e.g. with 2 and 3 per set for 10 sets, reaches one entry with need 20
                    // + 30 = 50.
                    if (skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar && kodyDostaw)
                        braki.SingleOrDefault(b => b.Towar.Id == skl.SkladnikKompletu_Id && b.KodDostawy == kodDostawy).PotrzebaSzt += iloscSprawdzana * skl.Ilosc / (towar.PrzelicznikJm) * skl.SkladnikKompletu.PrzelicznikJm;
                    else
                        braki.SingleOrDefault(b => b.Towar.Id == skl.SkladnikKompletu_Id).PotrzebaSzt += iloscSprawdzana * skl.Ilosc / (towar.PrzelicznikJm) * skl.SkladnikKompletu.PrzelicznikJm;
                }
            }

            // Entries with no need are dropped, so a check of zero sets returns an empty list and
            // true.
            braki = braki.Where(b => b.PotrzebaSzt > 0).ToList();
            wyniki = braki.ToArray();
            // Example: need 50 against stock 40 counts as one shortage and returns false, while
            // need 50 against stock 50 passes.
            if (braki.Count(b => b.PotrzebaSzt > b.NaStanieSzt) == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Adds a component entry to braki if none exists yet and fills its stock from the
        /// component's delivery-code stock in idMagazynu, scaled by its unit factor and never below
        /// zero.
        /// </summary>
        private static void DodajBrakSurowcowy(List<BrakiSurowcow> braki, int cechaMasowaId, int idMagazynu, bool kodyDostaw, ITowarERP tw, string kodDostawy, decimal wKomplecieSzt, string kodUniwerslany)
        {
            // Marks the entry as a bulk element when a non-zero bulk feature id is set and the
            // component carries that feature.
            bool jestMasa = false;
            if (cechaMasowaId != 0 && tw.Cechy.Count(c => c.CechaTowaru_Id == cechaMasowaId) > 0)
                jestMasa = true;
            // Goods are tracked per delivery code only when delivery codes are enabled; services,
            // sets and disabled codes fall to the Id-only branch.
            if (tw.Rodzaj == RodzajTowaruERP.Towar && kodyDostaw)
            {
                // The key is the product Id plus delivery code, so the same product under another
                // code would get its own entry.
                if (braki.Count(b => b.Towar.Id == tw.Id && b.KodDostawy == kodDostawy) == 0)
                {
                    // Need and stock start at zero; stock is set on the next line and need is
                    // added by the caller.
                    braki.Add(new BrakiSurowcow(tw, kodDostawy, jestMasa, wKomplecieSzt, 0, 0, 0));
                    // Stock counts the requested code plus the universal code, e.g. 4 under the
                    // code and 3 under the universal code give 7, times a unit factor of 1; other
                    // codes are ignored and a negative sum becomes 0.
                    braki.First(b => b.Towar.Id == tw.Id && b.KodDostawy == kodDostawy).NaStanieSzt = Math.Max(0, tw.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == idMagazynu && (s.KodDostawy == kodDostawy || s.KodDostawy == kodUniwerslany)).Sum(s => s.Stan) * tw.PrzelicznikJm);
                }
            }
            else
            {
                if (braki.Count(b => b.Towar.Id == tw.Id) == 0)
                {
                    braki.Add(new BrakiSurowcow(tw, "", jestMasa, wKomplecieSzt, 0, 0, 0));
                    // Entries here are keyed by Id only and carry an empty code, and stock counts
                    // every delivery code in idMagazynu.
                    braki.First(b => b.Towar.Id == tw.Id).NaStanieSzt = Math.Max(0, tw.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == idMagazynu).Sum(s => s.Stan) * tw.PrzelicznikJm);
                }
            }
        }
    }
}
