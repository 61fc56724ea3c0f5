/*
 * Checks stock for the components of a kit about to be produced and, when some are short, shows
 * them in a modal grid and returns the user's choice as a DialogResult. Each of the three PopUp
 * overloads fills the name and quantity labels, asks a stock check for shortage rows and returns
 * OK without showing the window when the check passes. The check is
 * SprawdzStanyMagazynoweAkceptacji of an assignment, or the local
 * SprawdzStanyMagazynoweKompletacji for a bare product and norm, which builds its rows through
 * DodajBrakSurowcowy. Rows show stock in two warehouses and the missing amount, coloured pink or
 * green. The opcjaIgnorowania field, set only by the third overload, decides whether the continue
 * button answers OK or Yes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja;
using adWspolne;
using tordeTo;
using adBaza;
using adBazaProdukcja.Encje;
using System.Drawing;
using zKolory = adKontrolki.ZestawKolorow;



namespace Produkcja.IndywidualneRozwiazania.Talnerio
{
    public partial class F_BrakiTalnerio : Form
    {
        public F_BrakiTalnerio()
        {
            InitializeComponent();            
        }


        /// <summary>
        /// Checks one assignment. Returns Abort for null, OK when nothing needs confirming, and
        /// otherwise the result of the modal dialog: OK from the continue button, Cancel from the
        /// cancel button.
        /// </summary>
        public static DialogResult PopUp(adBazaProdukcja.Encje.Przydział _przydzial)
        {
            // A null assignment gets Abort before any window is created.
            if (_przydzial == null) { return DialogResult.Abort; }

            // The using block disposes the form once ShowDialog or an early return leaves it.
            using (F_BrakiTalnerio _okno = new F_BrakiTalnerio())
            {
                // The delivery code is appended in brackets only when it is not an empty string,
                // so a product with code K1 reads "name [K1]" and one with "" reads just "name".
                _okno.f_nazwa.Text = _przydzial.PozycjaZlecenia.TowarGT.Nazwa + (_przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " ["+ _przydzial.PozycjaZlecenia.KodDostawy+"]");
                // The quantity gets three decimals, and the unit is Jm when the product's
                // conversion factor is exactly 1, otherwise JmPrzelicznika.
                _okno.f_ilosc.Text = string.Format("{0:# ##0.000}",_przydzial.Ilosc) + " " + 
                    (_przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? _przydzial.PozycjaZlecenia.TowarGT.Jm : _przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);

                // True for the four preparation kinds Wymaga, WymagaBezMM, WymagaProste and
                // WymagaProsteBezMM. The kind is taken from the production norm when one is set,
                // and from RodzajPrzygotowania_z_reki only when the norm is null.
                if(((_przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.Wymaga || _przydzial.NormaProdukcji.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaBezMM)) ||
                    (_przydzial.NormaProdukcji == null && _przydzial.RodzajPrzygotowania_z_reki == adBazaProdukcja.Encje.RodzajPrzygotowania.Wymaga) ||
                    (_przydzial.NormaProdukcji == null && _przydzial.RodzajPrzygotowania_z_reki == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaBezMM) ||
                    (_przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaProste || _przydzial.NormaProdukcji.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaProsteBezMM)) ||
                    (_przydzial.NormaProdukcji == null && _przydzial.RodzajPrzygotowania_z_reki == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaProste) ||
                    (_przydzial.NormaProdukcji == null && _przydzial.RodzajPrzygotowania_z_reki == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaProsteBezMM)))
                {
                    // When everything has already been issued, the check is skipped with OK unless
                    // mass elements still matter. That needs the mass-element option on, a
                    // non-zero mass feature id, and at least one kit component carrying that
                    // feature that the worker's station accepts. Only then does the code fall
                    // through to the stock check.
                    if (_przydzial.WydanoJuzWszystkieElementy)
                    {
                        if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe &&
                            Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId != 0 &&
                            BazaSubiektExt.Skladniki(_przydzial.PozycjaZlecenia.TowarGT, _przydzial.PozycjaZlecenia.NormaProdukcji, _przydzial.Buffor)
                                .Count(s => s.SkladnikKompletu.Cechy.Count(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) > 0 &&
                                            _przydzial.StanowiskoPracownika.CzyPasujeMUElementMasowy(s.SkladnikKompletu_Id, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne)) > 0) { }
                        else
                        {
                            return DialogResult.OK;
                        }
                    }
                    // Reached with true only when not everything has been issued. The header then
                    // gets the alternate colour and the "partially prepared" caption, and the
                    // shortage check still runs.
                    if (!_przydzial.WydanoJuzWszystkieElementy)
                    {
                        _okno.adGrupa1.CaptionKolor = zKolory.RYO;
                        _okno.adGrupa1.Text = "Wydanie magazynowe przygotowane częściowo";
                    }                    
                }

                // Starts as an empty array, although the out parameter of the stock check replaces
                // it before the loop reads it.
                BrakiSurowcow[] braki = new BrakiSurowcow[0];

                // For supplier-prepared kinds stock is checked in the hall's production warehouse
                // (MagazynWProdukcji_Id). All other kinds use its input warehouse
                // (MagazynWejscia_Id). The second warehouse is RI.TalnerioMagM3 in both cases, and
                // its stock fills the "Na stanie M3" column.
                if(((_przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.Wymaga || _przydzial.NormaProdukcji.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaBezMM)) ||
                    (_przydzial.NormaProdukcji == null && _przydzial.RodzajPrzygotowania_z_reki == adBazaProdukcja.Encje.RodzajPrzygotowania.Wymaga) ||
                    (_przydzial.NormaProdukcji == null && _przydzial.RodzajPrzygotowania_z_reki == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaBezMM) ||
                    (_przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaProste || _przydzial.NormaProdukcji.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaProsteBezMM)) ||
                    (_przydzial.NormaProdukcji == null && _przydzial.RodzajPrzygotowania_z_reki == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaProste) ||
                    (_przydzial.NormaProdukcji == null && _przydzial.RodzajPrzygotowania_z_reki == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaProsteBezMM)))
                {
                    // The flags for rejects and non-kit raw materials are false here. The pallet
                    // flag is true only when the norm corrects components by pallet production.
                    // The mass feature id becomes 0 when mass elements are off, and the pallet
                    // feature id becomes 0 when neither pallet mode is on. Only planned and
                    // post-assembly pallet issues of the production are passed, or an empty array
                    // without production. A true result means nothing is short, and OK returns
                    // without showing the window.
                    if (_przydzial.SprawdzStanyMagazynoweAkceptacji(_przydzial.PozycjaZlecenia.Hala.MagazynWProdukcji_Id,
                                                                                RI.TalnerioMagM3,
                                                                                _przydzial.Ilosc,
                                                                                false,
                                                                                false,
                                                                                (_przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletami || _przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv)),
                                                                                true,
                                                                                !Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? 0 : Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId,
                                                                                !(Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowa || Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowaAdv) ? 0 : Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId,
                                                                                Ustawienia.Handler.ParametryMontazysta.KodyDostaw,
                                                                                Ustawienia.Handler.ParametryMontazysta.KodUniwersalny,
                                                                                Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne,
                                                                                null,
                                                                                null,
                                                                                _przydzial.Produkcja == null ? new OdrzutProdukcji[0] : _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyZaplanowany || o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyPoMontazu).ToArray(),
                                                                                out braki,
                                                                                false) == true) { return DialogResult.OK; }
                }
                else
                {
                    if (_przydzial.SprawdzStanyMagazynoweAkceptacji(_przydzial.PozycjaZlecenia.Hala.MagazynWejscia_Id,
                                                                                RI.TalnerioMagM3,
                                                                                _przydzial.Ilosc,
                                                                                false,
                                                                                false,
                                                                                (_przydzial.NormaProdukcji != null && (_przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletami || _przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv)),
                                                                                true,
                                                                                !Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? 0 : Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId,
                                                                                !(Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowa || Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowaAdv) ? 0 : Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId,
                                                                                Ustawienia.Handler.ParametryMontazysta.KodyDostaw,
                                                                                Ustawienia.Handler.ParametryMontazysta.KodUniwersalny,
                                                                                Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne,
                                                                                null,
                                                                                null,
                                                                                _przydzial.Produkcja == null ? new OdrzutProdukcji[0] : _przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyZaplanowany || o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyPoMontazu).ToArray(),
                                                                                out braki,
                                                                                false) == true) { return DialogResult.OK; }
                }

                // One grid row per shortage entry. The hidden first column holds the BrakiSurowcow
                // object itself, and the following cells are formatted text in column order.
                foreach (BrakiSurowcow bs in braki)
                {                                        
                    // The last cell is the missing amount, need minus the combined stock of both
                    // warehouses, floored at zero. Need 10 with stocks 4 and 3 shows 3.000, while
                    // need 10 with stocks 8 and 4 gives -2 and shows 0.000.
                    _okno.f_towary.Rows.Add(bs, bs.Towar.Symbol, (bs.Towar.Nazwa + (bs.KodDostawy.NaString() == "" ? "" : " [" + bs.KodDostawy.NaString() + "]")), string.Format("{0:# ##0.000}", bs.WkomplecieSzt),
                                        bs.Towar.PrzelicznikJm == 1 ? bs.Towar.Jm : bs.Towar.JmPrzelicznika, string.Format("{0:# ##0.000}", bs.PotrzebaSzt), string.Format("{0:# ##0.000}", bs.NaStanieSzt), string.Format("{0:# ##0.000}", bs.NaStanieSzt_2), string.Format("{0:# ##0.000}", Math.Max(0, bs.PotrzebaSzt - (bs.NaStanieSzt + bs.NaStanieSzt_2))));
                    // The same difference picks the colour of the row just added. Any positive
                    // shortfall turns it pink, and a component fully covered by the two warehouses
                    // together turns it green.
                    if (Math.Max(0, bs.PotrzebaSzt - (bs.NaStanieSzt + bs.NaStanieSzt_2)) > 0) (_okno.f_towary.Rows[_okno.f_towary.Rows.Count - 1]).DefaultCellStyle.BackColor = Color.Pink;
                    else (_okno.f_towary.Rows[_okno.f_towary.Rows.Count - 1]).DefaultCellStyle.BackColor = Color.LightGreen;
                }

                // Only this path shows the window, with the continue button visible, so the user
                // can return OK and proceed despite the shortage.
                return _okno.ShowDialog();
            }
        }

        /// <summary>
        /// Checks an existing production against a caller-chosen warehouse. The caller also
        /// supplies which rejects, raw materials, pallets and assembly to count, with the matching
        /// arrays. The window is informational: the continue button is hidden and the only button
        /// returns Cancel.
        /// </summary>
        public static DialogResult PopUp(adBazaProdukcja.Encje.Produkcja _produkcja, int idMagazynu, bool liczOdrzuty, bool liczSurowceNieKomplet, bool liczPaletyNieKomplet, bool liczMontaz,
            OdrzutProdukcji [] odrzuty, OdrzutProdukcji [] surowce, OdrzutProdukcji [] palety, bool pokazOkno)
        {
            // A null production gets Abort, and no window is created.
            if (_produkcja == null) { return DialogResult.Abort; }

            using (F_BrakiTalnerio _okno = new F_BrakiTalnerio())
            {
                _okno.f_nazwa.Text = _produkcja.Przydzial.PozycjaZlecenia.TowarGT.Nazwa + (_produkcja.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + _produkcja.Przydzial.PozycjaZlecenia.KodDostawy + "]");
                // Unlike the assignment overload, the quantity is shown without a unit.
                _okno.f_ilosc.Text = string.Format("{0:# ##0.000}",_produkcja.Ilosc);

                // Same preparation-kind test as the assignment overload, applied to the
                // production's assignment.
                if (((_produkcja.Przydzial.NormaProdukcji != null && (_produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.Wymaga || _produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaBezMM)) ||
                    (_produkcja.Przydzial.NormaProdukcji == null && _produkcja.Przydzial.RodzajPrzygotowania_z_reki == adBazaProdukcja.Encje.RodzajPrzygotowania.Wymaga) ||
                    (_produkcja.Przydzial.NormaProdukcji == null && _produkcja.Przydzial.RodzajPrzygotowania_z_reki == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaBezMM) ||
                    (_produkcja.Przydzial.NormaProdukcji != null && (_produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaProste || _produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaProsteBezMM)) ||
                    (_produkcja.Przydzial.NormaProdukcji == null && _produkcja.Przydzial.RodzajPrzygotowania_z_reki == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaProste) ||
                    (_produkcja.Przydzial.NormaProdukcji == null && _produkcja.Przydzial.RodzajPrzygotowania_z_reki == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaProsteBezMM)))
                {
                    // Same early OK as the assignment overload: it is skipped only when mass
                    // elements apply to a component the station accepts.
                    if (_produkcja.Przydzial.WydanoJuzWszystkieElementy)
                    {
                        if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe &&
                            Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId != 0 &&
                            BazaSubiektExt.Skladniki(_produkcja.Przydzial.PozycjaZlecenia.TowarGT, _produkcja.Przydzial.PozycjaZlecenia.NormaProdukcji, _produkcja.Buffor)
                                .Count(s => s.SkladnikKompletu.Cechy.Count(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) > 0 &&
                                            _produkcja.Przydzial.StanowiskoPracownika.CzyPasujeMUElementMasowy(s.SkladnikKompletu_Id, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne)) > 0) { }
                        else
                        {
                            return DialogResult.OK;
                        }
                    }
                    // Marks the header as partially prepared only while not everything has been
                    // issued.
                    if (!_produkcja.Przydzial.WydanoJuzWszystkieElementy)
                    {
                        _okno.adGrupa1.CaptionKolor = zKolory.RYO;
                        _okno.adGrupa1.Text = "Wydanie magazynowe przygotowane częściowo";
                    }
                }
                
                BrakiSurowcow[] braki = new BrakiSurowcow[0];

                // All counting flags and the three reject arrays come from the caller unchanged.
                // As in the assignment overload, the mass and pallet feature ids are zeroed when
                // their options are off.
                if (_produkcja.Przydzial.SprawdzStanyMagazynoweAkceptacji(idMagazynu,
                                                                                RI.TalnerioMagM3,
                                                                                _produkcja.Ilosc,
                                                                                liczOdrzuty,
                                                                                liczSurowceNieKomplet,
                                                                                liczPaletyNieKomplet,
                                                                                liczMontaz,
                                                                                !Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? 0 : Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId,
                                                                                !(Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowa || Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowaAdv) ? 0 : Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId,
                                                                                Ustawienia.Handler.ParametryMontazysta.KodyDostaw,
                                                                                Ustawienia.Handler.ParametryMontazysta.KodUniwersalny,
                                                                                Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne,
                                                                                odrzuty,
                                                                                surowce,
                                                                                palety,
                                                                                out braki,
                                                                                false) == true) { return DialogResult.OK; }
                

                // Fills the grid the same way as the assignment overload: the missing amount is
                // floored at zero, and rows are pink when short, green otherwise.
                foreach (BrakiSurowcow bs in braki)
                {
                    string nazwa = bs.Towar.Nazwa + (bs.KodDostawy.NaString() == "" ? "" : " [" + bs.KodDostawy.NaString() + "]");
                    _okno.f_towary.Rows.Add(bs, bs.Towar.Symbol, nazwa, string.Format("{0:# ##0.000}", bs.WkomplecieSzt),
                                        bs.Towar.PrzelicznikJm == 1 ? bs.Towar.Jm : bs.Towar.JmPrzelicznika, string.Format("{0:# ##0.000}", bs.PotrzebaSzt), string.Format("{0:# ##0.000}", bs.NaStanieSzt), string.Format("{0:# ##0.000}", bs.NaStanieSzt_2), string.Format("{0:# ##0.000}", Math.Max(0, bs.PotrzebaSzt - (bs.NaStanieSzt + bs.NaStanieSzt_2))));
                    if (Math.Max(0, bs.PotrzebaSzt - (bs.NaStanieSzt + bs.NaStanieSzt_2)) > 0) (_okno.f_towary.Rows[_okno.f_towary.Rows.Count - 1]).DefaultCellStyle.BackColor = Color.Pink;
                    else (_okno.f_towary.Rows[_okno.f_towary.Rows.Count - 1]).DefaultCellStyle.BackColor = Color.LightGreen;
                    
                }

                // The window only reports the shortage, so the continue button is hidden.
                _okno.f_ok2.Visible = false;
                // Centres the remaining button horizontally. With the fixed window width of 1000
                // and a button width of 142 it lands at x = 429, keeping its vertical position.
                _okno.f_anuluj.Location= new Point((_okno.Width-_okno.f_anuluj.Width)/2, _okno.f_anuluj.Top);
                // The button is relabelled, but its handler still sets Cancel.
                _okno.f_anuluj.Text = "OK";


                // With pokazOkno false the grid is filled but never shown, and Cancel is returned
                // so the caller still learns that something is short.
                if (pokazOkno) return _okno.ShowDialog();
                return DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Checks a product and optional norm directly, without an assignment, for the given
        /// quantity and delivery code. It returns Abort for a null product and OK when nothing is
        /// short. Otherwise it returns Yes when the user chooses to continue, Cancel when the user
        /// cancels, or Cancel without a window when pokazOkno is false.
        /// </summary>
        public static DialogResult PopUp(tordeTo.Encje.ITowarERP towar, adBazaProdukcja.Encje.NormaProdukcji norma, int idMagazynu, decimal ilosc, string kodDostawy, bool pokazOkno)
        {
            if (towar == null)
            { 
                return DialogResult.Abort; 
            }

            using (F_BrakiTalnerio _okno = new F_BrakiTalnerio())
            {
                // Name and delivery code come from the parameters, with the code in brackets only
                // when it is non-empty.
                _okno.f_nazwa.Text = towar.Nazwa + (kodDostawy == "" ? "" : " [" + kodDostawy + "]");
                _okno.f_ilosc.Text = string.Format("{0:# ##0.000}",ilosc);

                BrakiSurowcow[] braki = new BrakiSurowcow[0];

                // Uses the local completion check below. The mass feature id is 0 when mass
                // elements are switched off, which turns off mass detection in DodajBrakSurowcowy.
                if (SprawdzStanyMagazynoweKompletacji(towar, norma, idMagazynu, RI.TalnerioMagM3, ilosc, kodDostawy, !Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? 0 : Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId,
                    Ustawienia.Handler.ParametryMontazysta.KodyDostaw, Ustawienia.Handler.ParametryMontazysta.KodUniwersalny, out braki))
                {
                    // Nothing is short, so the window is disposed unseen.
                    return DialogResult.OK;
                }

                // Same row layout and colouring as the other overloads.
                foreach (BrakiSurowcow bs in braki)
                {
                    string nazwa = bs.Towar.Nazwa + (bs.KodDostawy.NaString() == "" ? "" : " [" + bs.KodDostawy.NaString() + "]");
                    _okno.f_towary.Rows.Add(bs, bs.Towar.Symbol, nazwa, string.Format("{0:# ##0.000}", bs.WkomplecieSzt),
                                        bs.Towar.PrzelicznikJm == 1 ? bs.Towar.Jm : bs.Towar.JmPrzelicznika, string.Format("{0:# ##0.000}", bs.PotrzebaSzt), string.Format("{0:# ##0.000}", bs.NaStanieSzt), string.Format("{0:# ##0.000}", bs.NaStanieSzt_2), string.Format("{0:# ##0.000}", Math.Max(0, bs.PotrzebaSzt - (bs.NaStanieSzt + bs.NaStanieSzt_2))));
                    if (Math.Max(0, bs.PotrzebaSzt - (bs.NaStanieSzt + bs.NaStanieSzt_2)) > 0) (_okno.f_towary.Rows[_okno.f_towary.Rows.Count - 1]).DefaultCellStyle.BackColor = Color.Pink;
                    else (_okno.f_towary.Rows[_okno.f_towary.Rows.Count - 1]).DefaultCellStyle.BackColor = Color.LightGreen;
                }

                // Makes the continue button answer Yes instead of OK. A caller can then tell a
                // confirmed override from the early OK returned when stock is sufficient.
                _okno.opcjaIgnorowania = true;

                // Without pokazOkno the rows are built but only Cancel is returned.
                if (pokazOkno) return _okno.ShowDialog();
                return DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Read by f_ok2_Click. It stays false except in the product-and-norm overload.
        /// </summary>
        private bool opcjaIgnorowania = false;

        /// <summary>
        /// Setting DialogResult on a modal form closes it and makes ShowDialog return Cancel.
        /// </summary>
        private void f_anuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Closes the dialog with OK, or Yes when the form was opened by the overload that sets
        /// opcjaIgnorowania.
        /// </summary>
        private void f_ok2_Click(object sender, EventArgs e)
        {
            if(!opcjaIgnorowania)
                DialogResult = DialogResult.OK;
            else
                DialogResult = DialogResult.Yes;
        }


        /// <summary>
        /// Builds one shortage row per distinct component and sums each row's need for
        /// iloscSprawdzana kits. Returns true when every row's need is covered by the two
        /// warehouses combined. The rows always come back through wyniki, even when the result is
        /// true.
        /// </summary>
        private static bool SprawdzStanyMagazynoweKompletacji(tordeTo.Encje.ITowarERP towar, NormaProdukcji norma, int idMagazynu, int idMagazynu2, decimal iloscSprawdzana, String kodDostawy,
                                            int cechaMasowaId, bool kodyDostaw, String kodUniwersalny, out BrakiSurowcow[] wyniki)
        {
            // The product's cached stock, delivery-code stock and component list are cleared
            // before the components and their stock are read below.
            towar.StanyMagazynowe = null;
            towar.StanyMagazynoweKodowDostaw = null;
            towar.Skladniki = null;

            List<BrakiSurowcow> braki = new List<BrakiSurowcow>();

            // First pass: creates the rows, one per component, with their stock figures.
            // Components with no linked product or with zero quantity are skipped.
            foreach (tordeTo.Encje.ISkladnikERP skl in BazaSubiektExt.Skladniki(towar, norma, norma == null ? null : norma.Buffor))
            {
                if (skl.SkladnikKompletu == null || skl.Ilosc == 0)
                    continue;

                // Only the Towar, Surowiec and Usluga kinds become rows. Any other component kind
                // is ignored in both passes.
                if (skl.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Towar ||
                    skl.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Surowiec ||
                    skl.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Usluga)
                {
                    if (skl.SkladnikKompletu == null || skl.Ilosc == 0)
                        continue;

                    // Per-kit quantity in the component's units is its quantity divided by the
                    // kit's conversion factor and multiplied by the component's. For example, 2
                    // with factors 1 and 1 gives 2.
                    DodajBrakSurowcowy(braki, cechaMasowaId, idMagazynu, idMagazynu2, kodyDostaw, skl.SkladnikKompletu, kodDostawy, 1 * skl.Ilosc / towar.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm, kodUniwersalny);
                }
            }

            // Second pass over the same component list. DodajBrakSurowcowy adds nothing for rows
            // that already exist, and each occurrence of a component adds its need to the matching
            // row.
            foreach (tordeTo.Encje.ISkladnikERP skl in BazaSubiektExt.Skladniki(towar, norma, norma == null ? null : norma.Buffor))
            {
                if (skl.SkladnikKompletu == null || skl.Ilosc == 0)
                    continue;

                if (skl.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Towar ||
                    skl.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Surowiec ||
                    skl.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Usluga)
                {
                    if (skl.SkladnikKompletu == null || skl.Ilosc == 0)
                        continue;

                    // For a component listed twice, with 2 and 3 per kit and iloscSprawdzana 4,
                    // the row's need grows by 8 and then 12, for 20.
                    DodajBrakSurowcowy(braki, cechaMasowaId, idMagazynu, idMagazynu2, kodyDostaw, skl.SkladnikKompletu, kodDostawy, 1 * skl.Ilosc / towar.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm, kodUniwersalny);

                    //sumowanie potrzeb dla towarów sumujących się (hanele, nakretki) lub umów dostaw kodowych
                    if (skl.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Towar && kodyDostaw)
                        braki.SingleOrDefault(b => b.Towar.Id == skl.SkladnikKompletu_Id && b.KodDostawy ==kodDostawy).PotrzebaSzt += iloscSprawdzana * skl.Ilosc / towar.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm;
                    else
                        braki.SingleOrDefault(b => b.Towar.Id == skl.SkladnikKompletu_Id).PotrzebaSzt += iloscSprawdzana * skl.Ilosc / towar.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm;
                }
            }

            // Rows whose summed need is not positive are dropped before the result is returned.
            braki = braki.Where(b => b.PotrzebaSzt > 0).ToList();

            wyniki = braki.ToArray();

            // True only when no remaining row needs more than its stock in both warehouses
            // together, so a need of 10 against 6 plus 4 still passes.
            if (braki.Count(b => b.PotrzebaSzt > b.NaStanieSzt + b.NaStanieSzt_2) == 0)
                return true;
            return false;
        }

        /// <summary>
        /// Adds a row for a component unless one already exists for the same key. The key is
        /// product Id plus delivery code for Towar items when delivery codes are on, and Id alone
        /// otherwise. Both stock figures are filled only when the row is created.
        /// </summary>
        private static void DodajBrakSurowcowy(List<BrakiSurowcow> braki, int cechaMasowaId, int idMagazynu, int idMagazynu2, bool kodyDostaw,
                                                tordeTo.Encje.ITowarERP tw, string kodDostawy, decimal wKomplecieSzt, string kodUniwerslany)
        {
            // The component counts as mass when the mass feature id is non-zero and the component
            // carries that feature. A zero id therefore always yields false.
            bool masowy = false;
            if (cechaMasowaId != 0 && tw.Cechy.Count(c => c.CechaTowaru_Id == cechaMasowaId) > 0)
                masowy = true;

            // Delivery-code keying applies only to Towar items when delivery codes are enabled.
            // Raw materials and services are always keyed by Id.
            if (tw.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Towar && kodyDostaw)
            {
                // A second call with the same Id and code adds nothing, which keeps one row per
                // key across both passes.
                if (braki.Count(b => (b.Towar.Id == tw.Id) && b.KodDostawy == kodDostawy) == 0)
                {
                    braki.Add(new BrakiSurowcow(tw, kodDostawy, masowy, wKomplecieSzt, 0, 0, 0));

                    // Stock in the first warehouse counts the kit's own delivery code plus the
                    // universal code, summed, converted with the component's factor and floored at
                    // zero. Entries of 5 and -2 with factor 1 give 3, and a sum of -4 gives 0.
                    braki.First(b => (b.Towar.Id == tw.Id) && b.KodDostawy == kodDostawy).NaStanieSzt = Math.Max(0, tw.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == idMagazynu
                        && (s.KodDostawy == kodDostawy || s.KodDostawy == kodUniwerslany)).Sum(s => s.Stan) * tw.PrzelicznikJm);

                    braki.First(b => (b.Towar.Id == tw.Id) && b.KodDostawy == kodDostawy).NaStanieSzt_2 = Math.Max(0, tw.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == idMagazynu2
                        && (s.KodDostawy == kodDostawy || s.KodDostawy == kodUniwerslany)).Sum(s => s.Stan) * tw.PrzelicznikJm);
                }
            }
            else
            {
                // Id-only keying: the first occurrence of a component creates its row, with an
                // empty delivery code.
                if (braki.Count(b=> (b.Towar.Id == tw.Id)) == 0)
                {
                    braki.Add(new BrakiSurowcow(tw, "", masowy, wKomplecieSzt, 0, 0, 0));

                    // Rows keyed by Id alone take their stock from all delivery-code entries
                    // of the warehouse, whatever their code.
                    braki.First(b => (b.Towar.Id == tw.Id)).NaStanieSzt = Math.Max(0, tw.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == idMagazynu
                        ).Sum(s => s.Stan) * tw.PrzelicznikJm);
                    
                    // Same all-codes sum for the second warehouse, feeding the "Na stanie M3"
                    // column, and likewise floored at zero.
                    braki.First(b => (b.Towar.Id == tw.Id)).NaStanieSzt_2 = Math.Max(0, tw.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == idMagazynu2
                        ).Sum(s => s.Stan) * tw.PrzelicznikJm);
                    
                }

            }
        }
    }
}
