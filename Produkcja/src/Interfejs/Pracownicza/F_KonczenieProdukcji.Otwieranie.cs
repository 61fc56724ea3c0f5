/*
 * Sets up and shows the modal window in which a worker finishes a production assignment, and
 * returns its dialog result. The assignment is loaded first and its piecework flag and status
 * decide whether the window may open at all. The form is then filled from the product and its
 * components, which come either from the norm or from the warehouse database. Quantity limits are
 * worked out from the component amounts on hand and, for cascade orders, from how much of the
 * other order positions is already finished, and the quantity editor is clamped to them. Tabs and
 * controls are then hidden or shown from settings, licence and norm type, and the form is shown
 * with ShowDialog and disposed afterwards.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using tordeTo.Encje;
using soldeRio;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using adLicencja;
using Produkcja.IndywidualneRozwiazania;
using Produkcja.Interfejs.Kontrolki;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;

namespace Produkcja.Interfejs.Pracownicza
{
    public partial class F_KonczenieProdukcji : Form
    {
        /// <summary>
        /// Opens the modal window for closing one assignment. ilosc is the planned quantity and
        /// also sets the editor's bounds. Returns Abort when the assignment or its product cannot be
        /// loaded or its status does not allow finishing; otherwise returns the dialog's result.
        /// </summary>
        public static DialogResult PopUP(int id_tw, decimal ilosc, Stanowisko _stanowisko, int id_przydzialu, Size parentFormSize, Pracownik _pracownik)
        {
            Przydział wczytanyPrzydzial;

            // The assignment is read through the production, warehouse and staff databases. On
            // failure an error box is shown and Abort is returned before any form exists, so there
            // is nothing to dispose.
            if (Przydział.Wczytaj(out wczytanyPrzydzial, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, id_przydzialu) == false)
            {
                adKontrolki.adMsgBox.PopUpError("Błąd bazy Produkcji", "Błąd wczytywania przydziału", "", "OK");
                return DialogResult.Abort;
            }

            // Sprawdzenie dla akordowych
            if (wczytanyPrzydzial.Akordowy && !(
                   wczytanyPrzydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku ||
                   wczytanyPrzydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku ||
                   wczytanyPrzydzial.StatusPrzydzialu == StatusPrzydzialu.Spauzowane))
            {
                // A piecework assignment goes on only when its status is Akord_W_toku or
                // Spauzowane. Any other status returns Abort with no message to the user.
                return DialogResult.Abort;
            }

            // Sprawdzenie dla nieakordowych
            if (!wczytanyPrzydzial.Akordowy && wczytanyPrzydzial.StatusPrzydzialu != StatusPrzydzialu.Spauzowane)
            {
                // A non-piecework assignment can only be finished while it is paused (Spauzowane).
                // Otherwise Abort is returned without a message.
                return DialogResult.Abort;
            }

            // The form is created before the try block so that the finally clause disposes it on
            // every later exit, including the Abort returns and any exception thrown while it is
            // set up.
            F_KonczenieProdukcji formularz = new F_KonczenieProdukcji();

            try
            {
                // If either parent dimension is under its threshold, the form gets a fixed
                // 1024x720 size. For example, a 1366x720 parent fails the height test and gets the
                // smaller form.
                if (parentFormSize.Width < 1280 || parentFormSize.Height < 768)
                {
                    formularz.Size = new Size(1024, 720);
                }

                // With id_tw equal to -100 and a norm present, the product is taken from the norm,
                // so the database lookup below is skipped. Without a norm, komplet stays null and
                // the lookup runs with -100.
                if (id_tw == -100 && wczytanyPrzydzial.NormaProdukcji != null)
                {
                    formularz.komplet = wczytanyPrzydzial.NormaProdukcji.TowarGT;
                }

                string tekstBledu;
                // If the product can be neither taken from the norm nor loaded, the load error is
                // shown and the window is not opened.
                if (formularz.komplet != null || Program.BazaMagazyn.Towary.PobierzTowar(out formularz.komplet, out tekstBledu, id_tw))
                {
                    // The caption is "symbol - name". The delivery code is added in square
                    // brackets only when it is not an empty string.
                    formularz.f_komplet.Text = formularz.komplet.Symbol + " - " + formularz.komplet.Nazwa +
                        (wczytanyPrzydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + wczytanyPrzydzial.PozycjaZlecenia.KodDostawy + "]");

                    if (wczytanyPrzydzial.FlagaWlasna != null)
                    {
                        formularz.f_komplet.Appearance.Image = Kolorystyka.ZwrocBitmapeFlagi(wczytanyPrzydzial.FlagaWlasna);
                    }

                    // The planned quantity is the first value in the editor. The component and
                    // dependency limits further down may lower it, and the pallet step may replace
                    // it.
                    formularz.f_kompletow.Value = ilosc;
                    formularz.stanowisko = _stanowisko;
                    formularz.przydzial = wczytanyPrzydzial;
                    formularz.pracownik = _pracownik;

                    // For a paired assignment the group header names the partner and its
                    // workstation. A label shows the sum of both assignments' quantities with
                    // three decimals.
                    if (formularz.przydzial.Sparowany != null)
                    {
                        formularz.groupControl4.Text += " sparowany z: " + formularz.przydzial.Sparowany.ToString() + " - " + formularz.przydzial.Sparowany.StanowiskoPracownika.ToString();
                        formularz.f_lacznie.Text = "(łącznie: " + String.Format("{0:# ##0.000}", formularz.przydzial.Ilosc + formularz.przydzial.Sparowany.Ilosc) + ")";
                        formularz.f_lacznie.Visible = true;
                    }

                    // For piecework in progress, the workstation's machine state at the server's
                    // current time is stored on the assignment.
                    if (formularz.przydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku || formularz.przydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku)
                    {
                        formularz.przydzial.StanMaszynyPrzyStarcie = _stanowisko.StanMaszyny(Program.BazaProdukcji.CzasSerwera());
                    }

                    // One row per product component goes into the rejects grid. Each row holds the
                    // component object, its name, a "-" cell, a quantity text, a "+" cell, the
                    // unit and an empty cell. The unit is Jm when the conversion factor is 1 and
                    // the converted unit otherwise.
                    foreach (var skorygowanySkladnik in BazaSubiektExt.Skladniki(formularz.komplet, formularz.przydzial.NormaProdukcji, formularz.przydzial.Buffor).Select(skl => skl.SkladnikKompletu))
                    {
                        // Goods-type components get the delivery-code suffix only when delivery
                        // codes are turned on in the assembler settings. All other components fall
                        // to the plain-name branch below.
                        if (skorygowanySkladnik.Rodzaj == RodzajTowaruERP.Towar && Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
                        {
                            // When the preparation kind is one of the four Wymaga variants, the
                            // starting quantity is summed for this component. The kind comes from
                            // the norm, or from the manual value when there is no norm. The sum
                            // covers all positions of every warehouse movement that holds at least
                            // one position with Przeznaczenie 4. Any other kind starts the row at
                            // 0.
                            if (formularz.przydzial.NormaProdukcji != null && (formularz.przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                               formularz.przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                               formularz.przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                               formularz.przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) ||
                                formularz.przydzial.NormaProdukcji == null && (formularz.przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga ||
                                                                                formularz.przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM ||
                                                                                formularz.przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste ||
                                                                                formularz.przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM
                               ))
                                formularz.f_odrzuty.Rows.Add(skorygowanySkladnik, skorygowanySkladnik.Nazwa + (
                                    wczytanyPrzydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + wczytanyPrzydzial.PozycjaZlecenia.KodDostawy + "]"),
                                    "-", String.Format("{0:# ##0.000}", wczytanyPrzydzial.RuchyMagazynowe.Where(r => r.PozycjeRuchuMagazynowego.Any(o => o.Przeznaczenie == 4)).SelectMany(r => r.PozycjeRuchuMagazynowego).Where(poz => poz.IdTowaru == skorygowanySkladnik.Id).Sum(poz => poz.Ilosc)), "+",
                                    skorygowanySkladnik.PrzelicznikJm == 1 ? skorygowanySkladnik.Jm : skorygowanySkladnik.JmPrzelicznika, "");
                            else
                                formularz.f_odrzuty.Rows.Add(skorygowanySkladnik, skorygowanySkladnik.Nazwa + (
                                    wczytanyPrzydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + wczytanyPrzydzial.PozycjaZlecenia.KodDostawy + "]"),
                                    "-", String.Format("{0:# ##0.000}", 0), "+",
                                    skorygowanySkladnik.PrzelicznikJm == 1 ? skorygowanySkladnik.Jm : skorygowanySkladnik.JmPrzelicznika, "");
                        }
                        else
                        {
                            // Same choice of starting quantity as above, but the name is shown
                            // without the delivery code.
                            if (formularz.przydzial.NormaProdukcji != null && (formularz.przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                                formularz.przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                                formularz.przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                                formularz.przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) ||
                                formularz.przydzial.NormaProdukcji == null && (formularz.przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga ||
                                                                               formularz.przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM ||
                                                                               formularz.przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste ||
                                                                               formularz.przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM
                            ))
                                formularz.f_odrzuty.Rows.Add(skorygowanySkladnik, skorygowanySkladnik.Nazwa,
                                    "-", String.Format("{0:# ##0.000}", wczytanyPrzydzial.RuchyMagazynowe.Where(r => r.PozycjeRuchuMagazynowego.Any(o => o.Przeznaczenie == 4)).SelectMany(r => r.PozycjeRuchuMagazynowego).Where(poz => poz.IdTowaru == skorygowanySkladnik.Id).Sum(poz => poz.Ilosc)), "+",
                                    skorygowanySkladnik.PrzelicznikJm == 1 ? skorygowanySkladnik.Jm : skorygowanySkladnik.JmPrzelicznika, "");
                            else
                                formularz.f_odrzuty.Rows.Add(skorygowanySkladnik, skorygowanySkladnik.Nazwa,
                                    "-", String.Format("{0:# ##0.000}", 0), "+",
                                        skorygowanySkladnik.PrzelicznikJm == 1 ? skorygowanySkladnik.Jm : skorygowanySkladnik.JmPrzelicznika, "");
                        }
                    }

                    // The extra by-products tab is used only for a non-test norm with correction
                    // kind TylkoSkladniki or TylkoSkladnikiStale. Each linked set that has a
                    // product gets a row starting at 0. With no such linked set, or for any other
                    // norm, the tab is hidden and disabled.
                    if (formularz.przydzial.NormaProdukcji != null && formularz.przydzial.NormaProdukcji.Testowy == false &&
                       (formularz.przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki ||
                        formularz.przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale ||
                        formularz.przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale))
                    {
                        if (formularz.przydzial.NormaProdukcji.PowiazaneKomplety.Count(r => r.TowarGT != null) > 0)
                        {
                            foreach (PowiazanyKompletNormy wydr in formularz.przydzial.NormaProdukcji.PowiazaneKomplety.Where(r => r.TowarGT != null))
                            {
                                formularz.f_dodatkoweWydroby.Rows.Add(wydr, wydr.TowarGT.Nazwa, "-",
                                    String.Format("{0:# ##0.000}", 0), "+", wydr.TowarGT.PrzelicznikJm == 1 ? wydr.TowarGT.Jm : wydr.TowarGT.JmPrzelicznika, "");
                            }
                        }
                        else
                        {
                            formularz.xtraTabPage8.PageEnabled = false;
                            formularz.xtraTabPage8.PageVisible = false;
                        }
                    }
                    else
                    {
                        formularz.xtraTabPage8.PageEnabled = false;
                        formularz.xtraTabPage8.PageVisible = false;
                    }

                    // Non-piecework assignments use page 1 and piecework ones use page 2, and the
                    // other page is disabled. The tab headers are hidden below, so the worker
                    // cannot switch pages.
                    if (wczytanyPrzydzial.Akordowy == false)
                    {
                        formularz.xtraTabControl1.SelectedTabPage = formularz.xtraTabPage1;
                        formularz.xtraTabPage2.PageEnabled = false;
                    }
                    else
                    {
                        formularz.xtraTabControl1.SelectedTabPage = formularz.xtraTabPage2;
                        formularz.xtraTabPage1.PageEnabled = false;

                        // When the setting for editing times on the finishing window is Brak, both
                        // time-edit buttons are disabled.
                        if (Ustawienia.Handler.ParametryOgolne.EdycjaCzasowNaWP == UstawieniaProdukcja.EdycjaCzasowNaWP.Brak)
                        {
                            formularz.f_edytujDS.Enabled = false;
                            formularz.f_edytujDZ.Enabled = false;
                        }
                    }

                    formularz.xtraTabControl1.ShowTabHeader = DefaultBoolean.False;

                    // For component-only corrections the quantity editors are locked with minimum
                    // and maximum at 0 and the +/- buttons are hidden. The actual quantity comes
                    // from the pallets further down.
                    if (formularz.przydzial.NormaProdukcji != null && (formularz.przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki ||
                        formularz.przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale))
                    {
                        formularz.f_kompletow.Enabled = false;
                        formularz.f_kompletow.Properties.MaxValue = 0;
                        formularz.f_kompletow2.Properties.MaxValue = 0;
                        formularz.f_kompletow.Properties.MinValue = 0;
                        formularz.f_kompletow2.Properties.MinValue = 0;
                        formularz.f_kompletow_plus.Visible = false;
                        formularz.f_kompletow_minus.Visible = false;
                    }
                    else
                    {
                        // Quantity control sets the bounds from the planned amount. DokladnieTyle
                        // and NieWiecejNiz cap it at planned plus the partner's quantity, and
                        // DokladnieTyle and TyleLubWiecej set the floor at the planned amount
                        // only. Example: planned 10, partner 5, DokladnieTyle gives a range of 10
                        // to 15.
                        if (Ustawienia.Handler.ParametryOgolne.KontrolaIlosciNaWP == UstawieniaProdukcja.KontrolaIlosciNaWP.DokladnieTyle || Ustawienia.Handler.ParametryOgolne.KontrolaIlosciNaWP == UstawieniaProdukcja.KontrolaIlosciNaWP.NieWiecejNiz)
                        {
                            formularz.f_kompletow.Properties.MaxValue = ilosc + (formularz.przydzial.Sparowany == null ? 0 : formularz.przydzial.Sparowany.Ilosc);
                            formularz.f_kompletow2.Properties.MaxValue = ilosc + (formularz.przydzial.Sparowany == null ? 0 : formularz.przydzial.Sparowany.Ilosc);
                            Application.DoEvents();
                        }

                        if (Ustawienia.Handler.ParametryOgolne.KontrolaIlosciNaWP == UstawieniaProdukcja.KontrolaIlosciNaWP.DokladnieTyle || Ustawienia.Handler.ParametryOgolne.KontrolaIlosciNaWP == UstawieniaProdukcja.KontrolaIlosciNaWP.TyleLubWiecej)
                        {
                            formularz.f_kompletow.Properties.MinValue = ilosc;
                            formularz.f_kompletow2.Properties.MinValue = ilosc;
                        }
                    }

                    // These flags record which limits were actually worked out. The raising step
                    // for TylkoSkladnikiStale uses them to pick which limit to apply.
                    bool kontrolowane_zaleznosci_elementy = false;
                    bool kontrolowane_elementy = false;

                    // Component-only corrections hide both limit displays. For other norms the
                    // limits are worked out only when OgraniczIlosciNaWP is on; otherwise they are
                    // hidden in the final else.
                    if (formularz.przydzial.NormaProdukcji != null && (formularz.przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki ||
                        formularz.przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale))
                    {
                        formularz.f_elementow.Visible = false;
                        formularz.f_zaleznosci.Visible = false;
                        formularz.tableLayoutPanel7.Visible = false;
                    }
                    else
                    {
                        if (Ustawienia.Handler.ParametryOgolne.OgraniczIlosciNaWP)
                        {
                            // The preparation kind chooses where available component amounts come
                            // from. The four Wymaga kinds use warehouse movements or mass-element
                            // demand, and all other kinds use the station's stock demand balances.
                            if (formularz.przydzial.NormaProdukcji != null && (formularz.przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                               formularz.przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                               formularz.przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                               formularz.przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) ||
                               formularz.przydzial.NormaProdukcji == null && (formularz.przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga ||
                                                                              formularz.przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM ||
                                                                              formularz.przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste ||
                                                                              formularz.przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)
                            )
                            {
                                // The limit starts at planned plus partner quantity, and each
                                // component can only lower it. For TylkoSkladnikiStale norms it is
                                // multiplied by 1000 when any order position's product has Metka
                                // 23.
                                decimal buforOgraniczenia = ilosc + (formularz.przydzial.Sparowany == null ? 0 : formularz.przydzial.Sparowany.Ilosc);
                                if (formularz.przydzial.NormaProdukcji != null && formularz.przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale && formularz.przydzial.PozycjaZlecenia.Zlecenie.Pozycje.Count(r => r.TowarGT != null && r.TowarGT.BD != null && r.TowarGT.BD.Metka == 23) > 0) buforOgraniczenia *= 1000;

                                // For each component, the number of sets its available amount
                                // covers is worked out, and the limit becomes the smallest of
                                // these values.
                                foreach (var subKorygowany_elementy in BazaSubiektExt.Skladniki(formularz.komplet, formularz.przydzial.NormaProdukcji, formularz.przydzial.Buffor))
                                {
                                    decimal stanZapotrzebowania = 0;
                                    // The mass-element source is used when mass elements are on,
                                    // the mass feature id is non-zero, the component has that
                                    // feature and the workstation matches it. It sums
                                    // ZapotrzebowanieWylicz minus ZapotrzebowanieWylicz_salda over
                                    // the station's stock rows for this component, then multiplies
                                    // by the component's conversion factor.
                                    if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe && Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId != 0 && subKorygowany_elementy.SkladnikKompletu.Cechy.Count(r => r.IdCechy == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) > 0 && formularz.przydzial.StanowiskoPracownika.CzyPasujeMUElementMasowy(subKorygowany_elementy.SkladnikKompletu_Id, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
                                        stanZapotrzebowania = formularz.przydzial.StanowiskoPracownika.StanyMagazynowe.Where(r => r.SubiektTowarId == subKorygowany_elementy.SkladnikKompletu_Id).Sum(r => r.ZapotrzebowanieWylicz - r.ZapotrzebowanieWylicz_salda) * subKorygowany_elementy.SkladnikKompletu.PrzelicznikJm;
                                    else
                                        stanZapotrzebowania = (formularz.przydzial.RuchyMagazynowe.Where(r => r.TypRuchuMagazynowego == 4).SelectMany(r => r.PozycjeRuchuMagazynowego).Where(poz => poz.Przeznaczenie == 1 && poz.IdTowaru == subKorygowany_elementy.SkladnikKompletu_Id).Sum(poz => poz.Ilosc) +
                                            formularz.przydzial.RuchyMagazynowe.Where(r => r.TypRuchuMagazynowego == 3).SelectMany(r => r.PozycjeRuchuMagazynowego).Where(poz => poz.Przeznaczenie == 1 && poz.IdTowaru == subKorygowany_elementy.SkladnikKompletu_Id).Sum(poz => poz.Ilosc) -
                                            formularz.przydzial.RuchyMagazynowe.Where(r => r.TypRuchuMagazynowego == 3 || r.TypRuchuMagazynowego == 4).SelectMany(r => r.PozycjeRuchuMagazynowego).Where(poz => poz.Przeznaczenie == 4 && poz.IdTowaru == subKorygowany_elementy.SkladnikKompletu_Id).Sum(poz => poz.Ilosc));

                                    // Sets covered = available / (per-set quantity / set factor *
                                    // component factor). Example: 22 available, 2 per set, both
                                    // factors 1, gives 11 sets. A component with quantity zero or
                                    // below yields the current limit, so it never lowers it and is
                                    // never divided by.
                                    decimal CzyUdalosieWydacIlosc_element = subKorygowany_elementy.Ilosc <= 0 ? buforOgraniczenia : stanZapotrzebowania / ((subKorygowany_elementy.Ilosc / subKorygowany_elementy.Komplet.PrzelicznikJm) * subKorygowany_elementy.SkladnikKompletu.PrzelicznikJm);
                                    // The per-component value goes through this hook, and the
                                    // value it returns is the one compared against the limit.
                                    CzyUdalosieWydacIlosc_element = Rozwiazania.F_KonczenieProdukcji_WystarczyNa(CzyUdalosieWydacIlosc_element, subKorygowany_elementy, formularz.przydzial);
                                    // Keeps the minimum. Example: start 15, components giving 11
                                    // and 8, final limit 8.
                                    if (CzyUdalosieWydacIlosc_element < buforOgraniczenia)
                                        buforOgraniczenia = CzyUdalosieWydacIlosc_element;
                                }

                                // The limit is rounded to three decimals. A value under the
                                // planned amount sets the display's error flag, but that alone
                                // does not lower the quantity.
                                formularz.f_elementow.Value = Math.Round(buforOgraniczenia, 3);
                                kontrolowane_elementy = true;
                                if (formularz.f_elementow.Value < ilosc) formularz.f_elementow.Error = true;
                                // tylko w przypadku korekty ustalana jest automatycznie ilosc ale tylko zmniejszone o to czy wystarcza skladnikow
                                if (formularz.f_elementow.Value < formularz.f_kompletow.Value)
                                {
                                    Application.DoEvents();

                                    // When the limit is under the current quantity, the editor is
                                    // lowered to the limit. Its maximums are lowered too, except
                                    // for TylkoSkladnikiStale, where the old maximum stays so that
                                    // the raising step can still apply.
                                    formularz.f_kompletow.Value = formularz.f_elementow.Value;
                                    if (formularz.przydzial.NormaProdukcji == null || formularz.przydzial.NormaProdukcji.KorygowanieSkladnikow != RodzajKorygowania.TylkoSkladnikiStale)
                                    {
                                        formularz.f_kompletow.Properties.MaxValue = formularz.f_elementow.Value;
                                        formularz.f_kompletow2.Properties.MaxValue = formularz.f_elementow.Value;
                                    }

                                    Application.DoEvents();
                                }
                            }
                            else
                            {
                                // Station-stock path: the same start value and the same
                                // minimum-of-components rule, with amounts taken from the worker's
                                // station balances.
                                decimal buforOgraniczenia = ilosc + (formularz.przydzial.Sparowany == null ? 0 : formularz.przydzial.Sparowany.Ilosc);
                                if (formularz.przydzial.NormaProdukcji != null && formularz.przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale && formularz.przydzial.PozycjaZlecenia.Zlecenie.Pozycje.Count(r => r.TowarGT != null && r.TowarGT.BD != null && r.TowarGT.BD.Metka == 23) > 0) buforOgraniczenia *= 1000;

                                foreach (var subKorygowany_elementy in BazaSubiektExt.Skladniki(formularz.komplet, formularz.przydzial.NormaProdukcji, formularz.przydzial.Buffor))
                                {
                                    // For goods with delivery codes on, the per-delivery-code
                                    // stock rows of the worker's station are summed. The
                                    // difference of the two demand fields is multiplied by the
                                    // component's conversion factor.
                                    if (subKorygowany_elementy.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar && Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
                                    {
                                        decimal stanZapotrzebowania = subKorygowany_elementy.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(r => r.StanowiskoLNID == formularz.przydzial.StanowiskoPracownika.GetPracowniczaLNID).Sum(r => r.ZapotrzebowanieWylicz - r.ZapotrzebowanieWylicz_salda) * subKorygowany_elementy.SkladnikKompletu.PrzelicznikJm;

                                        // Same sets-covered formula as above. Quantity zero or
                                        // below keeps the current limit.
                                        decimal CzyUdalosieWydacIlosc_element = subKorygowany_elementy.Ilosc <= 0 ? buforOgraniczenia : stanZapotrzebowania / ((subKorygowany_elementy.Ilosc / subKorygowany_elementy.Komplet.PrzelicznikJm) * subKorygowany_elementy.SkladnikKompletu.PrzelicznikJm);

                                        CzyUdalosieWydacIlosc_element = Rozwiazania.F_KonczenieProdukcji_WystarczyNa(CzyUdalosieWydacIlosc_element, subKorygowany_elementy, formularz.przydzial);

                                        if (CzyUdalosieWydacIlosc_element < buforOgraniczenia)
                                            buforOgraniczenia = CzyUdalosieWydacIlosc_element;
                                    }
                                    else
                                    {
                                        // Only raw material, set and goods components are counted
                                        // here. Components of any other kind never lower the
                                        // limit.
                                        if (subKorygowany_elementy.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Surowiec || subKorygowany_elementy.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet || subKorygowany_elementy.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar)
                                        {
                                            // Plain stock rows for the worker's station are summed
                                            // as demand minus balanced demand, then converted by
                                            // the component's factor.
                                            decimal stanZapotrzebowania = subKorygowany_elementy.SkladnikKompletu.StanyMagazynowe.Where(r => r.StanowiskoLNID == formularz.przydzial.StanowiskoPracownika.GetPracowniczaLNID).Sum(r => r.ZapotrzebowanieWylicz - r.ZapotrzebowanieWylicz_salda) * subKorygowany_elementy.SkladnikKompletu.PrzelicznikJm;

                                            decimal CzyUdalosieWydacIlosc_element = subKorygowany_elementy.Ilosc <= 0 ? buforOgraniczenia : stanZapotrzebowania / ((subKorygowany_elementy.Ilosc / subKorygowany_elementy.Komplet.PrzelicznikJm) * subKorygowany_elementy.SkladnikKompletu.PrzelicznikJm);

                                            CzyUdalosieWydacIlosc_element = Rozwiazania.F_KonczenieProdukcji_WystarczyNa(CzyUdalosieWydacIlosc_element, subKorygowany_elementy, formularz.przydzial);

                                            if (CzyUdalosieWydacIlosc_element < buforOgraniczenia)
                                                buforOgraniczenia = CzyUdalosieWydacIlosc_element;
                                        }
                                    }
                                }

                                // Rounded to three decimals and flagged as an error when under the
                                // planned amount, the same as the movement-based path.
                                formularz.f_elementow.Value = Math.Round(buforOgraniczenia, 3);

                                kontrolowane_elementy = true;
                                if (formularz.f_elementow.Value < ilosc) formularz.f_elementow.Error = true;
                                // tylko w przypadku korekty ustalana jest automatycznie ilosc ale tylko zmniejszone o to czy wystarcza skladnikow
                                if (formularz.f_elementow.Value < formularz.f_kompletow.Value)
                                {
                                    Application.DoEvents();

                                    // The quantity is lowered to the limit. The maximums are
                                    // lowered except for TylkoSkladnikiStale, matching the other
                                    // path.
                                    formularz.f_kompletow.Value = formularz.f_elementow.Value;
                                    if (formularz.przydzial.NormaProdukcji == null || formularz.przydzial.NormaProdukcji.KorygowanieSkladnikow != RodzajKorygowania.TylkoSkladnikiStale)
                                    {
                                        formularz.f_kompletow.Properties.MaxValue = formularz.f_elementow.Value;
                                        formularz.f_kompletow2.Properties.MaxValue = formularz.f_elementow.Value;
                                    }

                                    Application.DoEvents();
                                }
                            }

                            // zaleznosci
                            if (formularz.przydzial.PozycjaZlecenia.Zlecenie.Tryb == TrybZlecenia.Kaskadowy)
                            {
                                // The dependency limit is used only when at least one order
                                // position with a product already has assignments. Otherwise the
                                // display is hidden.
                                if (formularz.przydzial.PozycjaZlecenia.Zlecenie.Pozycje.Where(r => r.TowarGT != null).Count(r => r.Przydziały.Count > 0) > 0)
                                {
                                    // Starts from planned plus partner quantity, with the same
                                    // 1000 multiplier for TylkoSkladnikiStale when a position's
                                    // product has Metka 23.
                                    decimal buforOgraniczenia = ilosc + (formularz.przydzial.Sparowany == null ? 0 : formularz.przydzial.Sparowany.Ilosc);
                                    if (formularz.przydzial.NormaProdukcji != null && formularz.przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale && formularz.przydzial.PozycjaZlecenia.Zlecenie.Pozycje.Count(r => r.TowarGT != null && r.TowarGT.BD != null && r.TowarGT.BD.Metka == 23) > 0) buforOgraniczenia *= 1000;

                                    // Each other position of the same order that has a product and
                                    // assignments is checked. If it is a component of this set,
                                    // the position limits how many more sets can be finished.
                                    foreach (PozycjaZlecenia zalez_poz in formularz.przydzial.PozycjaZlecenia.Zlecenie.Pozycje.Where(r => r != formularz.przydzial.PozycjaZlecenia && r.TowarGT != null && r.Przydziały.Count > 0))
                                    {
                                        // The null-conditional returns null when the position's
                                        // product is not a component, and null > 0 is false, so
                                        // that position is skipped. SingleOrDefault throws if two
                                        // components have the same product id.
                                        if (BazaSubiektExt.Skladniki(formularz.komplet, formularz.przydzial.NormaProdukcji, formularz.przydzial.Buffor).SingleOrDefault(r => r.SkladnikKompletuID == zalez_poz.TowarID)?.Ilosc > 0)
                                        {
                                            // Sums the quantities of the dependent position's
                                            // assignments with status Zakończone.
                                            decimal przydzialFinishElement_stan = zalez_poz.Przydziały.Where(p => p.StatusPrzydzialu == StatusPrzydzialu.Zakończone || p.StatusPrzydzialu == StatusPrzydzialu.Zakończone || p.StatusPrzydzialu == StatusPrzydzialu.Zakończone).Sum(p => p.Ilosc);
                                            // The finished element quantity is converted to sets,
                                            // in the same way as the component formula. Example:
                                            // 30 finished elements, 2 per set, both factors 1,
                                            // gives 15 sets.
                                            decimal przydzialFinishElement_stan_relative = przydzialFinishElement_stan / ((BazaSubiektExt.Skladniki(formularz.komplet, formularz.przydzial.NormaProdukcji, formularz.przydzial.Buffor).SingleOrDefault(r => r.SkladnikKompletuID == zalez_poz.TowarID).Ilosc <= 0 ? 1 : BazaSubiektExt.Skladniki(formularz.komplet, formularz.przydzial.NormaProdukcji, formularz.przydzial.Buffor).SingleOrDefault(r => r.SkladnikKompletuID == zalez_poz.TowarID).Ilosc / formularz.komplet.PrzelicznikJm * BazaSubiektExt.Skladniki(formularz.komplet, formularz.przydzial.NormaProdukcji, formularz.przydzial.Buffor).SingleOrDefault(r => r.SkladnikKompletuID == zalez_poz.TowarID).SkladnikKompletu.PrzelicznikJm));
                                            // Sums the finished assignment quantities of this
                                            // assignment's own order position.
                                            decimal przydzialFinishKomplet_stan = formularz.przydzial.PozycjaZlecenia.Zlecenie.Pozycje.Where(r => r == formularz.przydzial.PozycjaZlecenia).SelectMany(r => r.Przydziały).Where(p => p.StatusPrzydzialu == StatusPrzydzialu.Zakończone || p.StatusPrzydzialu == StatusPrzydzialu.Zakończone || p.StatusPrzydzialu == StatusPrzydzialu.Zakończone).Sum(p => p.Ilosc);

                                            // Sets still covered = element sets minus sets already
                                            // finished, clamped at 0. Example: 15 - 10 = 5, so the
                                            // limit falls to 5 if it was higher.
                                            decimal Tp = przydzialFinishElement_stan_relative - przydzialFinishKomplet_stan;
                                            if (Tp < 0) Tp = 0;
                                            if (Tp < buforOgraniczenia) buforOgraniczenia = Tp;
                                        }
                                    }

                                    // The rounded limit is then passed with the planned quantity
                                    // and the set into WP_Zaleznosci, and its result becomes the
                                    // displayed dependency limit.
                                    formularz.f_zaleznosci.Value = Math.Round(buforOgraniczenia, 3);
                                    formularz.f_zaleznosci.Value = Rozwiazania.WP_Zaleznosci(formularz.f_zaleznosci.Value, formularz.przydzial, ilosc, formularz.komplet);

                                    kontrolowane_zaleznosci_elementy = true;
                                    if (formularz.f_zaleznosci.Value < ilosc) formularz.f_zaleznosci.Error = true;
                                    // tylko w przypadku korekty ustalana jest automatycznie ilosc ale tylko zmniejszone o to czy wystarcza na element
                                    if (formularz.f_zaleznosci.Value < formularz.f_kompletow.Value)
                                    {
                                        Application.DoEvents();

                                        formularz.f_kompletow.Value = formularz.f_zaleznosci.Value;
                                        if (formularz.przydzial.NormaProdukcji == null || formularz.przydzial.NormaProdukcji.KorygowanieSkladnikow != RodzajKorygowania.TylkoSkladnikiStale)
                                        {
                                            formularz.f_kompletow.Properties.MaxValue = formularz.f_zaleznosci.Value;
                                            formularz.f_kompletow2.Properties.MaxValue = formularz.f_zaleznosci.Value;
                                        }

                                        Application.DoEvents();
                                    }
                                }
                                else
                                {
                                    formularz.f_zaleznosci.Visible = false;
                                }
                            }
                            else
                            {
                                formularz.f_zaleznosci.Visible = false;
                            }
                        }
                        else
                        {
                            // With limits turned off, both limit displays and their panel are
                            // hidden.
                            formularz.f_elementow.Visible = false;
                            formularz.f_zaleznosci.Visible = false;
                            formularz.tableLayoutPanel7.Visible = false;
                        }
                    }

                    // korekta - w przypadku ograniczenia do sur i zal tylko podwyższamy
                    if (formularz.przydzial.NormaProdukcji != null && formularz.przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale && (Ustawienia.Handler.ParametryOgolne.KontrolaIlosciNaWP == UstawieniaProdukcja.KontrolaIlosciNaWP.TyleLubWiecej || Ustawienia.Handler.ParametryOgolne.KontrolaIlosciNaWP == UstawieniaProdukcja.KontrolaIlosciNaWP.TyleLubWiecej))
                    {
                        // The raise target is the smaller of the two limits when both were worked
                        // out, or the one that was. With neither it stays 0 and no raise happens.
                        // Example: elements 12, dependencies 9, current 8, max 15, so the quantity
                        // becomes 9.
                        decimal buforPodwyzszanie = 0;
                        if (kontrolowane_elementy && kontrolowane_zaleznosci_elementy)
                            buforPodwyzszanie = Math.Min(formularz.f_elementow.Value, formularz.f_zaleznosci.Value);
                        else
                        {
                            if (kontrolowane_elementy && !kontrolowane_zaleznosci_elementy)
                                buforPodwyzszanie = formularz.f_elementow.Value;
                            if (!kontrolowane_elementy && kontrolowane_zaleznosci_elementy)
                                buforPodwyzszanie = formularz.f_zaleznosci.Value;
                        }

                        // The quantity is raised only when the target is above the current value
                        // and within the editor's maximum.
                        if (buforPodwyzszanie > formularz.f_kompletow.Value && buforPodwyzszanie <= formularz.f_kompletow.Properties.MaxValue)
                        {
                            Application.DoEvents();
                            formularz.f_kompletow.Value = buforPodwyzszanie;
                            Application.DoEvents();
                        }
                    }

                    // For a test norm the second quantity editor is shown: the first counts failed
                    // items and the second passed ones, with labels from the technologist
                    // settings. The first editor's +/- buttons turn green.
                    if (formularz.przydzial.NormaProdukcji != null && formularz.przydzial.NormaProdukcji.Testowy == true)
                    {
                        formularz.f_testNapis.Visible = true;
                        formularz.f_testNapis.Text = Ustawienia.Handler.ParametryTechnolog.NapisNiezdaloTestu + ":";

                        formularz.f_kompletow2_minus.Visible = true;
                        formularz.f_kompletow2.Visible = true;
                        formularz.f_kompletow2_plus.Visible = true;
                        formularz.f_testNapis2.Visible = true;
                        formularz.f_testNapis2.Text = Ustawienia.Handler.ParametryTechnolog.NapisZdaloTest + ":";

                        formularz.f_kompletow_minus.BackColor = System.Drawing.Color.Green;
                        formularz.f_kompletow_plus.BackColor = System.Drawing.Color.Green;
                    }


                    // Norm times and the materials list are worked out only after the quantity has
                    // reached its final value from the limit steps above.
                    formularz.ObliczCzasyNorm();

                    formularz.ListaSurowcow(true);
                }
                else
                {
                    // The product could be taken neither from the norm nor from the database. The
                    // warehouse error text is shown and Abort is returned, and the finally clause
                    // still disposes the form.
                    adKontrolki.adMsgBox.PopUpError("Błąd bazy Magazynu", "Błąd wczytywania towaru", tekstBledu, "OK");
                    return DialogResult.Abort;
                }

                // The damaged-elements group and its tab are hidden for the PelnaE licence, or
                // when damaged-element handling is off.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.PelnaE || !Ustawienia.Handler.ParametryOgolne.ZarzadzanieElementamiUszkodzonymi)
                {
                    formularz.f_grupaOdrzuty.Visible = false;
                    formularz.xtraTabPage4.PageVisible = false;
                    formularz.xtraTabPage4.PageEnabled = false;
                }

                // dodano z powodu pojawiania sie element tylko tych wybrakowanych
                if (formularz.przydzial.NormaProdukcji == null || formularz.przydzial.NormaProdukcji.KorygowanieSkladnikow != RodzajKorygowania.TylkoSkladnikiStale && formularz.przydzial.NormaProdukcji.KorygowanieSkladnikow != RodzajKorygowania.TylkoSkladnikiStale)
                {
                    formularz.f_grupaElementy.Visible = false;
                    formularz.xtraTabPage3.PageVisible = false;
                    formularz.xtraTabPage3.PageEnabled = false;
                }

                // For component-only corrections the damaged tabs are hidden and the pallet
                // control loads the assignment. The quantity becomes the sum of the pallet
                // quantities and replaces any earlier value. For other norms the pallet tab is
                // hidden.
                if (formularz.przydzial.NormaProdukcji != null && (formularz.przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki ||
                        formularz.przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale))
                {
                    formularz.f_grupaElementy.Visible = false;
                    formularz.xtraTabPage3.PageVisible = false;
                    formularz.xtraTabPage3.PageEnabled = false;


                    formularz.f_grupaOdrzuty.Visible = false;
                    formularz.xtraTabPage4.PageVisible = false;
                    formularz.xtraTabPage4.PageEnabled = false;

                    formularz.c_SRpalety1.PokazPrzydzial(formularz.stanowisko, formularz.przydzial, Ustawienia.Handler.WybranaStacja, formularz.pracownik);
                    formularz.f_kompletow.Value = formularz.przydzial.Palety.Sum(r => r.Ilosc);
                }
                else
                {
                    formularz.c_SRpalety1.Visible = false;
                    formularz.xtraTabPage6.PageVisible = false;
                    formularz.xtraTabPage6.PageEnabled = false;
                }

                // The automatic acceptance checkbox and its info are shown only when automatic
                // acceptance is turned on.
                if (!Ustawienia.Handler.ParametryMontazysta.AutomatycznaAkceptacjaWP)
                {
                    formularz.f_aa.Visible = false;
                    formularz.f_aa_info.Visible = false;
                }

                // Label printing needs all of these: a licence other than PelnaE, the file library
                // module, a printing setting other than BrakObslugi, a non-blank label printer on
                // the station, and a norm that is not a component-only correction.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.PelnaE && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.ModulAdBibliotekaPlikow] && Ustawienia.Handler.ParametryBibliotekiPlikow.DrukowanieEtykietWP != UstawieniaProdukcja.DrukowanieEtykiet.BrakObslugi && Ustawienia.Handler.WybranaStacja.DrukarkaEtykiet.Trim().Length > 0 && (formularz.przydzial.NormaProdukcji == null || formularz.przydzial.NormaProdukcji.KorygowanieSkladnikow != RodzajKorygowania.TylkoSkladniki && formularz.przydzial.NormaProdukcji.KorygowanieSkladnikow != RodzajKorygowania.TylkoSkladnikiStale))
                {
                    formularz.f_drukEtykiety.Visible = true;
                    formularz.f_wydrukujEtykieteInfo.Visible = true;

                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukowanieEtykietWP == UstawieniaProdukcja.DrukowanieEtykiet.DomyslnieTak) formularz.f_drukEtykiety.Checked = true;

                    // A product with the "do not print" feature (id above 0) starts unchecked,
                    // whatever the default, and the box stays enabled so the worker can still tick
                    // it.
                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.CechaNieDrukujEtykiety > 0 && formularz.komplet.Cechy.Any(r => r.IdCechy == Ustawienia.Handler.ParametryBibliotekiPlikow.CechaNieDrukujEtykiety))
                    {
                        formularz.f_drukEtykiety.Checked = false;
                        formularz.f_drukEtykiety.Enabled = true;
                    }
                }

                formularz.f_ok.Enabled = true;

                // The instalment button is shown only for paired assignments whose combined
                // quantity exceeds the entered one by at least 2. Example: 10 + 5 = 15 with 12
                // entered gives 3, shown; with 14 entered it gives 1, hidden.
                if (formularz.przydzial.Sparowany == null) formularz.f_okRata.Visible = false;
                else
                {
                    if ((formularz.przydzial.Ilosc + formularz.przydzial.Sparowany.Ilosc) > formularz.f_kompletow.Value)
                    {
                        if ((formularz.przydzial.Ilosc + formularz.przydzial.Sparowany.Ilosc) - formularz.f_kompletow.Value >= 2)
                        {
                            formularz.f_okRata.Visible = true;
                        }
                        else
                        {
                            formularz.f_okRata.Visible = false;
                        }
                    }
                    else
                    {
                        formularz.f_okRata.Visible = false;
                    }
                }

                // Display, edit and mask formats show three decimals followed by the unit. The
                // converted unit is used unless the product's conversion factor is 1.
                formularz.f_kompletow.Properties.DisplayFormat.FormatString = "0.000 " + (formularz.komplet.PrzelicznikJm == 1 ? formularz.komplet.Jm : formularz.komplet.JmPrzelicznika);
                formularz.f_kompletow2.Properties.DisplayFormat.FormatString = "0.000 " + (formularz.komplet.PrzelicznikJm == 1 ? formularz.komplet.Jm : formularz.komplet.JmPrzelicznika);
                formularz.f_kompletow.Properties.EditFormat.FormatString = "0.000 " + (formularz.komplet.PrzelicznikJm == 1 ? formularz.komplet.Jm : formularz.komplet.JmPrzelicznika);
                formularz.f_kompletow2.Properties.EditFormat.FormatString = "0.000 " + (formularz.komplet.PrzelicznikJm == 1 ? formularz.komplet.Jm : formularz.komplet.JmPrzelicznika);
                formularz.f_kompletow.Properties.Mask.EditMask = "##########0.000 " + (formularz.komplet.PrzelicznikJm == 1 ? formularz.komplet.Jm : formularz.komplet.JmPrzelicznika);
                formularz.f_kompletow2.Properties.Mask.EditMask = "##########0.000 " + (formularz.komplet.PrzelicznikJm == 1 ? formularz.komplet.Jm : formularz.komplet.JmPrzelicznika);

                // The change handler is called directly with null arguments so that the displays
                // depending on the quantity match its final value. This relies on the bounds and
                // formats above already being set.
                formularz.f_kompletow_ValueChanged(null, null);

                // This hook gets the fully configured form, the assignment and the planned
                // quantity, and runs before the increment, costs, custom fields and tab-visibility
                // steps that follow.
                Rozwiazania.OknoFinalizacjiProdukcji(formularz, formularz.przydzial, ilosc);

                // Both quantity editors step by the increment taken from the general settings.
                formularz.f_kompletow.Properties.Increment = Ustawienia.Handler.ParametryOgolne.SkokNaWP;
                formularz.f_kompletow2.Properties.Increment = Ustawienia.Handler.ParametryOgolne.SkokNaWP;

                formularz.ListaKosztow();

                formularz.c_SRpalety1.Resizem();

                // The custom-fields tab is shown only when the assignment object type has at least
                // one visible custom field. The fields are loaded into a new field set with
                // Obiekt_Id 0.
                if (Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(adBazaProdukcja.Encje.TypObiektuEncji.PrzydzialProdukcji).Pola.Count(r => r.Widoczne) > 0)
                {
                    formularz.polaWlasne = new PolaWlasneObiektu(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    formularz.polaWlasne.Obiekt_Id = 0;
                    formularz.polaWlasne.TypObiektu = adBazaProdukcja.Encje.TypObiektuEncji.PrzydzialProdukcji;

                    formularz.c_PolaWlasne1.ZaladujPolaWalsne(Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(adBazaProdukcja.Encje.TypObiektuEncji.PrzydzialProdukcji), formularz.przydzial, formularz.polaWlasne, null, false);
                    formularz.xtraTabPage9.PageEnabled = true;
                    formularz.xtraTabPage9.PageVisible = true;
                }
                else
                {
                    formularz.xtraTabPage9.PageEnabled = false;
                    formularz.xtraTabPage9.PageVisible = false;
                }


                // The second tab control is hidden when none of its pages is both visible and
                // enabled. Its tab headers are hidden when exactly one such page is left.
                if (formularz.xtraTabControl2.TabPages.Count(r => r.PageVisible == true && r.PageEnabled == true) == 0) formularz.xtraTabControl2.Visible = false;
                if (formularz.xtraTabControl2.TabPages.Count(r => r.PageVisible == true && r.PageEnabled == true) == 1) formularz.xtraTabControl2.ShowTabHeader = DefaultBoolean.False;

                // The dialog result is returned here, and the form is disposed by the finally
                // clause after the dialog closes.
                return formularz.ShowDialog();
            }
            finally
            {
                // Runs on every exit from the try block, including the Abort after a product load
                // error and any exception during setup.
                formularz?.Dispose();
            }
        }
    }
}
