/*
 * Fills the detail panel of the form with one production assignment: its order item, norm times,
 * piecework mode, quantity, hall, start and stop, and custom flag. It also builds the list for the
 * station picker. For every single station and every station pair, the method temporarily rewrites
 * the assignment's station, and for pairs halves its quantity, then calls UstalPrzewidywaneCzasy.
 * After each call it reads prz.Bloczki and generatorBloczkow.PrzyblizoneCzasy, so each entry
 * reflects that trial station. Station and quantity are then restored and estimates recomputed
 * before the remaining fields read the assignment. The method relies on the form's stanowiska,
 * pary, przydzialy, flagi and generatorBloczkow collections.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using adWspolne;
using System.Data;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
	public partial class F_NowePrzydzialy : Form
	{
        private void PokazPrzydzial(Przydział prz)
        {
            // While editWgore is set the method returns at once and leaves every field as it was.
            if (editWgore)
                return;
            
            // The assignment being shown is kept on the Tag of f_przydzial.
            f_przydzial.Tag = prz;

            f_symbol.Value = prz.PozycjaZlecenia.Symbol;
            // The delivery code is appended in brackets only when it is not an empty string, e.g.
            // Nazwa "Wał" with KodDostawy "A7" shows "Wał [A7]".
            f_nazwa.Value = prz.PozycjaZlecenia.Nazwa + (prz.PozycjaZlecenia.KodDostawy == ""?"":" [" + prz.PozycjaZlecenia.KodDostawy + "]");

            // Without this licence the checkbox is only locked and is not loaded from the
            // assignment.
            if(!Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.Produk_FlagaUwolnieniaPrzydzialu])
            {
                f_uwolniony.ReadOnly = true;
            }
            else
            {
                f_uwolniony.Value = prz.FlagaUwonienia == FlagaUwonieniaPrzydzialu.UwolnionyZKolejki;
            }

            if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoKolejkowe)
            {
                f_akordowy.ReadOnly = true;
                f_akordowy.Enabled = false;
                f_akordowy.Value = false;
            }
            else if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe)
            {
                f_akordowy.ReadOnly = true;
                f_akordowy.Enabled = false;
                f_akordowy.Value = true;
            }

            // The value always comes from the assignment; the two mode branches above only decide
            // whether the user may change it.
            f_akordowy.Value=prz.Akordowy;
            f_uwaga.Value = prz.PozycjaZlecenia.Info;
            // With a norm this shows the time for one piece without preparation and cleanup;
            // without a norm it shows the manually entered per-piece time with a "Czas z ręki"
            // prefix.
            f_norma.Value = prz.NormaProdukcji != null ? prz.NormaProdukcji.CzasPotrzebnySekundNaSztBezSzykowaniaISzprzatania(1, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss() : string.Format("Czas z ręki: {0}", prz.PozycjaZlecenia.CzasJednejSztukiSekundy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());
            f_wariant.Value = prz.NormaProdukcji != null ? prz.NormaProdukcji.ToString() : "-";
            if (prz.NormaProdukcji != null)
            {
                // Preparation and cleanup times are read as minutes, e.g. 90 becomes 01:30:00.
                f_szykowanie.Value = TimeSpan.FromMinutes((double)prz.NormaProdukcji.CzasSzykowania).ToString(@"hh\:mm\:ss");
                f_szprzatanie.Value = TimeSpan.FromMinutes((double)prz.NormaProdukcji.CzasSprzatania).ToString(@"hh\:mm\:ss");
            }

            // The loops below overwrite the assignment's station, so the original is saved here
            // and restored after them.
            Stanowisko old_stanowisko =  prz.StanowiskoPracownika;

            List<PracownikDoWyboru> stanowiskaDoWyboru=new List<PracownikDoWyboru>();

            foreach (Stanowisko st in stanowiska)
            {            
                prz.StanowiskoPracownika = st;

                UstalPrzewidywaneCzasy();

                // Load from piecework assignments that come before prz in przydzialy and sit on
                // this station, directly or as the paired partner; station Id 0 gets 0. Paired
                // assignments count half their quantity. Single throws unless prz appears exactly
                // once in przydzialy. Example: earlier entries of 3600 s and a pair of 10 pieces
                // at 60 s per piece give 3600 + 5·60 = 3900.
                decimal obciazenie = st.Id == 0 ? 0 : przydzialy.Where(p => p.Item2.Akordowy && przydzialy.IndexOf(p) < przydzialy.IndexOf(przydzialy.Single(q => q.Item2 == prz)) &&
                                                                            (p.Item2.StanowiskoPracownika_Id == st.Id || (p.Item2.Sparowany != null && p.Item2.Sparowany.StanowiskoPracownika_Id == st.Id))).
                                                                     Sum(p => p.Item2.Sparowany == null ? (p.Item2.NormaProdukcji != null ? p.Item2.NormaProdukcji.CzasPotrzebnySekundNaSzt(p.Item2.Ilosc, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) : p.Item2.PozycjaZlecenia.CzasJednejSztukiSekundy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) * p.Item2.Ilosc) :
                                                                                                      (p.Item2.NormaProdukcji != null ? p.Item2.NormaProdukcji.CzasPotrzebnySekundNaSzt(p.Item2.Ilosc / 2, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) : p.Item2.PozycjaZlecenia.CzasJednejSztukiSekundy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) * (p.Item2.Ilosc / 2)));

                

                // _DataZakonczenia holds the earliest block start, or the server time when no
                // blocks were produced. _CzasLaczny scales Item3 of the station's first rough-time
                // entry by 60 divided by the norm resolution and adds the load; it stays null when
                // the station has no entry. Example: Item3 120 with resolution 60 gives 120 plus
                // 3900, so 4020.
                stanowiskaDoWyboru.Add(new PracownikDoWyboru
                {
                    _Stanowisko = st,
                    _DataZakonczenia = prz.Bloczki.Count() > 0 ? (DateTime?)prz.Bloczki.Min(b => b.Data_Od) : Program.BazaProdukcji.CzasSerwera(),
                    _CzasLaczny = generatorBloczkow.PrzyblizoneCzasy.Count(c => c.Item1 == st.Id) == 0 ? null : (generatorBloczkow.PrzyblizoneCzasy.First(c => c.Item1 == st.Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji + obciazenie).HHmmss()
                });
            }

            // Each station of a pair is estimated for half the quantity, using decimal division,
            // so 7 becomes 3.5; the original is restored after the loop.
            decimal iloscOld=prz.Ilosc;
            prz.Ilosc /= 2;
            
            // Each pair is estimated twice, once per station. The entry keeps the earlier of the
            // two starts, and its total is the sum of both stations' scaled rough times. A station
            // without an entry adds 0, and no load from other assignments is included.
            foreach(ParaStanowisk ps in pary)
            {
                prz.StanowiskoPracownika = ps.Stanowisko1;

                UstalPrzewidywaneCzasy();

                DateTime czas1 = prz.Bloczki.Count() > 0 ? prz.Bloczki.Min(b => b.Data_Od) : Program.BazaProdukcji.CzasSerwera();

                prz.StanowiskoPracownika = ps.Stanowisko2;

                UstalPrzewidywaneCzasy();

                DateTime czas2 = prz.Bloczki.Count() > 0 ? prz.Bloczki.Min(b => b.Data_Od) : Program.BazaProdukcji.CzasSerwera();

                stanowiskaDoWyboru.Add(new PracownikDoWyboru
                {                    
                    _ParaStanowisk = ps,
                    _DataZakonczenia = czas1 < czas2 ? czas1 : czas2,
                    _CzasLaczny = ((decimal)(generatorBloczkow.PrzyblizoneCzasy.Count(c => c.Item1 == ps.Stanowisko1.Id) == 0 ? 0 : 
                                             (generatorBloczkow.PrzyblizoneCzasy.First(c => c.Item1 == ps.Stanowisko1.Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji)) + 
                                             (generatorBloczkow.PrzyblizoneCzasy.Count(c => c.Item1 == ps.Stanowisko2.Id) == 0 ? 0 : 
                                              (generatorBloczkow.PrzyblizoneCzasy.First(c => c.Item1 == ps.Stanowisko2.Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji))).HHmmss()
                });               
            }

            // Quantity and station must both be restored before the recomputation, so that the
            // blocks read further down belong to the assignment's real station.
            prz.Ilosc = iloscOld;            
            prz.StanowiskoPracownika = old_stanowisko;
            UstalPrzewidywaneCzasy();

            // Queued assignments show the estimated start, piecework ones the rough total
            // time. Single stations are listed before pairs, then sorted by employee or by station
            // name according to the user's setting.
            if(!prz.Akordowy)
            {
                f_pracownik2.WstawTabele<PracownikDoWyboru>("_StanowiskoPracownik", "Id", stanowiskaDoWyboru.OrderByDescending(p=>p._Stanowisko != null).ThenBy(p => Ustawienia.Handler.ParametryIndywidualne.SortowanieHarmonogramu(Ustawienia.Handler.WybranyUżytkownik) == UstawieniaProdukcja.SortowanieHarmonogramu.NazwiskoImie ? p._Pracownik : p._StanowiskoNazwa).ToArray(),
                                               "_StanowiskoNazwa", "Stanowisko", "_Pracownik", "Pracownik", "_UwagaPracownika","Uwaga","_DataZakonczenia2","Czas rozpoczęcia");
            }
            else
            {
                f_pracownik2.WstawTabele<PracownikDoWyboru>("_StanowiskoPracownik", "Id", stanowiskaDoWyboru.OrderByDescending(p => p._Stanowisko != null).ThenBy(p => Ustawienia.Handler.ParametryIndywidualne.SortowanieHarmonogramu(Ustawienia.Handler.WybranyUżytkownik) == UstawieniaProdukcja.SortowanieHarmonogramu.NazwiskoImie ? p._Pracownik : p._StanowiskoNazwa).ToArray(),
                                               "_StanowiskoNazwa", "Stanowisko", "_Pracownik", "Pracownik", "_UwagaPracownika","Uwaga","_CzasLaczny","Czas około");
            }

            // The popup is widened to 1.5 times the editor width and keeps its height, e.g. 200 px
            // becomes 300 px.
            f_pracownik2.ValueControl.Properties.PopupFormSize = new Size((int)(f_pracownik2.ValueControl.Width * 1.5), f_pracownik2.ValueControl.Properties.PopupFormSize.Height);

            // An unpaired assignment preselects the single-station entry with its station Id; if
            // no entry matches, the picker is cleared.
            if(prz.Sparowany == null)
            {
                if (stanowiskaDoWyboru.SingleOrDefault(p => p._Stanowisko != null && p._Stanowisko.Id == prz.StanowiskoPracownika_Id) != null) f_pracownik2.ValueControl.EditValue = (stanowiskaDoWyboru.SingleOrDefault(p => p._Stanowisko != null && p._Stanowisko.Id == prz.StanowiskoPracownika_Id).Id);
                else f_pracownik2.ValueControl.EditValue = null;
            }
            else
            {
                // A paired assignment matches only a pair whose Stanowisko1 is its own station and
                // whose Stanowisko2 is the partner's station; a pair stored the other way round
                // clears the picker.
                if(stanowiskaDoWyboru.SingleOrDefault(p=>p._ParaStanowisk != null && p._ParaStanowisk.Stanowisko1_Id == prz.StanowiskoPracownika_Id && p._ParaStanowisk.Stanowisko2_Id == prz.Sparowany.StanowiskoPracownika_Id) != null)  f_pracownik2.ValueControl.EditValue = (stanowiskaDoWyboru.SingleOrDefault(p=>p._ParaStanowisk != null && p._ParaStanowisk.Stanowisko1_Id == prz.StanowiskoPracownika_Id && p._ParaStanowisk.Stanowisko2_Id == prz.Sparowany.StanowiskoPracownika_Id).Id);                
                else f_pracownik2.ValueControl.EditValue = null;
            }


            // Maximum is the ordered quantity minus the quantities of all assignments of the item
            // not in ZakonczonyAnulowany status, e.g. 100 ordered with 30 and 20 assigned gives
            // 50.
            f_ilosc.ValueControl.Maximum = prz.PozycjaZlecenia.Ilosc_Zlecenia - prz.PozycjaZlecenia.Przydziały.Where(p => p.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany).Sum(p => p.Ilosc);
            f_ilosc.Value = prz.Ilosc;

            // Hall and storekeepers are filled only when a station is set.
            if ((prz.StanowiskoPracownika != null))
            {
                f_hala.Value = prz.Hala.Nazwa;
                // Only hall staff with the Magazynier module are listed, joined with "; ".
                f_magazynierzy.Value = string.Join("; ", prz.Hala.Magazynierzy.Where(m => m.MaModul(RodzajModulu.Magazynier)).Select(m => m.ToString()));
            }

            // The preparation type comes from the norm when there is one, otherwise from the
            // manually set type.
            f_rodzaj.Value = prz.NormaProdukcji != null ? ExRodzajPrzygotowania.GetNapis(prz.NormaProdukcji.RodzajPrzygotowania) : ExRodzajPrzygotowania.GetNapis(prz.RodzajPrzygotowania_z_reki);

            // Start and stop are shown only for queued work; piecework shows "-" for both.
            if (!f_akordowy.Value)
            {
                // Without blocks, a station whose role is not Pracownik shows "-". A Pracownik
                // station, or no station at all, shows the error text.
                if (prz.Sparowany == null)
                {
                    f_start.Value = prz.Bloczki.Count() > 0 ? prz.Bloczki.OrderBy(b => b.Data_Od).Select(b => b.Data_Od).FirstOrDefault().ToString(@"dd.MM.yyyy HH\:mm\:ss") : (prz.StanowiskoPracownika != null && prz.StanowiskoPracownika.Rola != Rola.Pracownik ? "-" : "(błąd wyznaczania)");
                    f_stop.Value = prz.Bloczki.Count() > 0 ? prz.Bloczki.OrderBy(b => b.Data_Do).Select(b => b.Data_Do).LastOrDefault().ToString(@"dd.MM.yyyy HH\:mm\:ss") : (prz.StanowiskoPracownika != null && prz.StanowiskoPracownika.Rola != Rola.Pracownik ? "-" : "(błąd wyznaczania)");
                }
                else
                {
                    f_start.Value = prz.Bloczki.Count() > 0 ? prz.Bloczki.OrderBy(b => b.Data_Od).Select(b => b.Data_Od).FirstOrDefault().ToString(@"dd.MM.yyyy HH\:mm\:ss") : "(błąd wyznaczania)";
                    // For a pair, start is the earlier first block of the two assignments, and the
                    // partner's blocks are used when prz has none.
                    if (prz.Sparowany.Bloczki.Count() > 0 && (prz.Bloczki.Count() == 0 || prz.Bloczki.OrderBy(b => b.Data_Od).Select(b => b.Data_Od).FirstOrDefault() > prz.Sparowany.Bloczki.OrderBy(b => b.Data_Od).Select(b => b.Data_Od).FirstOrDefault()))
                        f_start.Value = prz.Sparowany.Bloczki.OrderBy(b => b.Data_Od).Select(b => b.Data_Od).FirstOrDefault().ToString(@"dd.MM.yyyy HH\:mm\:ss");

                    f_stop.Value = prz.Bloczki.Count() > 0 ? prz.Bloczki.OrderBy(b => b.Data_Do).Select(b => b.Data_Do).LastOrDefault().ToString(@"dd.MM.yyyy HH\:mm\:ss") : "(błąd wyznaczania)";
                    // Stop is likewise the later last block end of the two assignments.
                    if (prz.Sparowany.Bloczki.Count() > 0 && (prz.Bloczki.Count() == 0 || prz.Bloczki.OrderBy(b => b.Data_Do).Select(b => b.Data_Do).LastOrDefault() < prz.Sparowany.Bloczki.OrderBy(b => b.Data_Do).Select(b => b.Data_Do).LastOrDefault()))
                        f_stop.Value = prz.Sparowany.Bloczki.OrderBy(b => b.Data_Do).Select(b => b.Data_Do).LastOrDefault().ToString(@"dd.MM.yyyy HH\:mm\:ss");
                }
            }
            else
            {
                f_start.Value = "-";
                f_stop.Value = "-";
            }

            // Work time covers the full quantity for a single assignment and half for a paired
            // one, e.g. 10 pieces at 60 s give 600 s alone and 300 s paired.
            if (prz.Sparowany == null) f_praca.Value = prz.NormaProdukcji != null ? prz.NormaProdukcji.CzasPotrzebnySekundNaSzt(prz.Ilosc, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss() : (prz.PozycjaZlecenia.CzasJednejSztukiSekundy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) * prz.Ilosc).HHmmss();
            else f_praca.Value = prz.NormaProdukcji != null ? prz.NormaProdukcji.CzasPotrzebnySekundNaSzt(prz.Ilosc / 2, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss() : (prz.PozycjaZlecenia.CzasJednejSztukiSekundy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) * (prz.Ilosc / 2)).HHmmss();

            f_dodatkoweUwagi.Value = prz.DodatkoweInfo;

            if(flagi.Count(f=>f.Aktywna) > 0)
            {
                // The combo is disabled while its items are rebuilt and enabled again once the
                // selection is set.
                f_flaga.Enabled = false;
                f_flaga.ValueControl.Items.Clear();
                f_flaga.Visible = true;
                // "(brak)" at index 0 stays selected when the assignment's flag matches no active
                // flag.
                f_flaga.ValueControl.Items.Add("(brak)");                        
                f_flaga.ValueControl.SelectedIndex = 0;

                foreach(FlagaWlasna fw in flagi.Where(f=>f.Aktywna).OrderBy(f=>f.Opis))
                {
                    f_flaga.ValueControl.Items.Add(fw);

                    if(fw.Id == prz.FlagaWlasna_Id)
                    {
                        // The flag just added is the last item, so its index is Count - 1.
                        f_flaga.ValueControl.SelectedIndex = f_flaga.ValueControl.Items.Count - 1;
                        f_uwagaFlagi.Value = prz.FlagaWlasnaUwaga.NaString();
                    }
                }
                
                // The flag note is shown whether or not a matching flag was found.
                f_uwagaFlagi.Value = prz.FlagaWlasnaUwaga.NaString();
                f_flaga.Enabled = true;                
            }
            else
            {
                // With no active flags both flag fields are hidden and the additional notes field
                // spans six columns.
                f_flaga.Visible=false;
                f_uwagaFlagi.Visible=false;
                tableLayoutPanel4.SetColumnSpan(f_dodatkoweUwagi,6);
            }            
        }
    }
}
