using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using tordeTo.Encje;
using adWspolne;

namespace Produkcja.IndywidualneRozwiazania.Talnerio
{
    public partial class RI
    {
        public static bool PropozycjaPodpiecia(List<IDokumentERP> dokZK, Form okno, out bool przerwij, out bool powiazano, out bool powiazanoCalkowicie, out Tuple2<IPozycjaDokumentuERP, Zlecenie, decimal, decimal>[] powiazania)
        {
            // aktywne zlecenia z pozycją o tym samym towarze, o tym samym koncie podsumowania użytkownika i o tej samej serii 
            Zlecenie[] zleceniaDoPowiązania = null;

            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                try
                {
                    try
                    {
                        // Any splash left open by the caller is closed first, so only one wait
                        // form is shown. Failures of the splash screen are ignored, so they never
                        // stop the linking.
                        try { if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(); }  catch {}

                        DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, typeof(DevExpress.XtraWaitForm.DemoWaitForm), false, false); // ustawiam też form parent aby splashScreen nie chowało się pod innymi dostępnymi na ekranie oknami
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać..."); // w takiej kolejności aby opis się pojawiał a nie tak aby się tylko opis zmieniał a tytuł był generyczy
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Wyszukiwanie podpięć");
                    }
                    catch { }

                    // Only the first document is examined. An empty list throws here and ends in
                    // the outer catch.
                    IDokumentERP dokument = dokZK.First();

                    // Only runs for a document that is not printed, not issued from the main or
                    // additional warehouse, with no value in Flaga01, and with at least one
                    // radiator product line.
                    if (dokument.StatusDokumentuGT != StatusDokumentuGT.Wydrukowany && dokument.Magazyn_Id != TalnerioMagMG && dokument.Magazyn_Id != TalnerioMagDOD && (dokument.PolaRozszerzone == null || !dokument.PolaRozszerzone.Flaga01.HasValue) && dokument.PozycjeDokumentu.Count(p => p.RodzajTowaru == RodzajTowaruERP.Komplet && p.Towar != null && p.Towar.GrupaTowaru.Id == TalnerioGrupaGrzejniki) > 0)
                    {
                        // zliczenie min wymagań partii dla każdego towaru z pozycji aby potem odfiltrować zlecenia zbyt małe
                        List<Tuple<IPozycjaDokumentuERP, decimal>> minWymaganePartie = new List<Tuple<IPozycjaDokumentuERP, decimal>>();
                        foreach (IPozycjaDokumentuERP poz in dokument.PozycjeDokumentu.Where(p => p.RodzajTowaru == RodzajTowaruERP.Komplet && p.Towar != null && p.Towar.GrupaTowaru_Id == TalnerioGrupaGrzejniki))
                        {
                            // Only stock on the main and additional warehouses counts, matched by
                            // the batch code held in the line description after trimming. The
                            // shortfall computed below is ordered quantity minus that stock, e.g.
                            // 12 ordered and 5 in stock gives 7.
                            if (poz.Towar.StanyMagazynoweKodowDostaw.Where(s => (s.Magazyn_Id == TalnerioMagMG || s.Magazyn_Id == TalnerioMagDOD) && s.KodDostawy == poz.Opis.Trim()).Sum(s => s.Stan) < poz.IloscMagazynowa)
                            {
                                // oznacza że stan magazynowy tej partii nie pokrywa pozycji
                                minWymaganePartie.Add(new Tuple<IPozycjaDokumentuERP, decimal>(poz, poz.IloscMagazynowa - poz.Towar.StanyMagazynoweKodowDostaw.Where(s => (s.Magazyn_Id == TalnerioMagMG || s.Magazyn_Id == TalnerioMagDOD) && s.KodDostawy == poz.Opis.Trim()).Sum(s => s.Stan)));
                            }
                            else
                            {
                                // oznacza że wszystko jest na magazynie i nie potrzeba realizacji z zleceń
                                minWymaganePartie.Add(new Tuple<IPozycjaDokumentuERP, decimal>(poz, 0));
                            }
                        }

                        // Production orders are only searched when at least one line has a
                        // positive shortfall. Lines with zero are kept in the list because the
                        // acceptance step receives the whole list.
                        if (minWymaganePartie.Count(p => p.Item2 > 0) > 0)
                        {
                            // The loop repeats the whole search, including reloading orders, when
                            // the user chooses Retry or verification finds that the links have
                            // changed.
                            bool ponow; // jeżeli przed zalukiem odnotowano zmianę w podpięciach to je ponawiam
                            do
                            {
                                // tutaj same powiązania

                                List<Tuple2<IPozycjaDokumentuERP, Zlecenie, decimal, decimal>> powiazaniaLista = new List<Tuple2<IPozycjaDokumentuERP, Zlecenie, decimal, decimal>>();
                                ponow = false;

                                // wczytuje tylko takie zlecenia które mogą wesprzeć minimalnie wymagane partie o wielkościach wskazanych na pozycjach
                                Zlecenie.Wczytaj_WgAktywneZPozycjami(ref zleceniaDoPowiązania, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, minWymaganePartie.Where(p => p.Item2 > 0).ToArray(), null);

                                foreach (Tuple<IPozycjaDokumentuERP, decimal> poz in minWymaganePartie.Where(p => p.Item2 > 0))
                                {
                                    decimal przypisano = 0;

                                    // Orders are visited by ascending due date so earlier
                                    // production covers the requirement before later production.
                                    foreach (Zlecenie zle in zleceniaDoPowiązania.OrderBy(z => z.Termin))
                                    {
                                        // Stops once the requirement is covered. Orders after that
                                        // point are not listed, not even as zero-quantity entries.
                                        if (przypisano >= poz.Item2) break;

                                        foreach (PozycjaZlecenia pz in zle.Pozycje.Where(p => p.IdTw_Sub == poz.Item1.Towar_Id && p.KodDostawy == poz.Item1.Opis.Trim()))
                                        {
                                            // Surplus of this production-order line for the batch:
                                            // ordered quantity minus what production documents
                                            // already recorded, converted with the product's unit
                                            // factor. Example: ordered 10, produced 4 with factor
                                            // 1 gives 6 before the moves below.
                                            decimal nadmiar = pz.Ilosc_Zlecenia - zle.Dokumenty[TypDokumentuGT.MM].Where(d => d.DokumentGT != null).SelectMany(d => d.DokumentGT.PozycjeDokumentu).Where(p => p.Towar_Id == pz.IdTw_Sub && p.Opis.Trim() == pz.KodDostawy).Sum(p => p.IloscMagazynowa) * pz.TowarGT.PrzelicznikJm; // ilość fizycznie wyprodukowana powiązana z tym zleceniem
                                            // Adds back quantity moved onto the main or additional
                                            // warehouse for this batch, matched through the series
                                            // start of each stock movement rather than the line
                                            // description.
                                            nadmiar += zle.Dokumenty[TypDokumentuGT.MM].Where(d => d.DokumentGT != null && (d.DokumentGT.Magazyn_Id == TalnerioMagMG || d.DokumentGT.Magazyn_Id == TalnerioMagDOD)).SelectMany(d => d.DokumentGT.PozycjeDokumentu).Where(p => p.Towar_Id == pz.IdTw_Sub).SelectMany(p => p.DokMagRuchy).Where(p => p.PoczatekSerii.PozycjaDokumentu.NumerSeryjny.Trim() == pz.KodDostawy).Sum(p => p.Ilosc) * pz.TowarGT.PrzelicznikJm; // ilość przesunięta na dostępny mag z produkcji na magazyn główny/dodatkowy z podpiętym zleceniem
                                            // Subtracts quantity moved from the hall's input
                                            // warehouse toward the main warehouse for this batch,
                                            // so a transfer in one direction is not counted twice.
                                            nadmiar -= zle.Dokumenty[TypDokumentuGT.MM].Where(d => d.DokumentGT != null && d.DokumentGT.Magazyn_Id == pz.Hala.MagazynWejscia_Id && d.DokumentGT.Odbiorca_Id == TalnerioMagMG).SelectMany(d => d.DokumentGT.PozycjeDokumentu).Where(p => p.Towar_Id == pz.IdTw_Sub && p.NumerSeryjny.Trim() == pz.KodDostawy).Sum(p => p.IloscMagazynowa) * pz.TowarGT.PrzelicznikJm; // ilość przesunięta na dostępu mag z głównego/dodatkowego na hale z pominięciem odwrotności tego przesunięcia

                                            // konieczne dodanie też zapisów dla podpięć które zostały wygenerowane dla tego zlecenia w tej wielkości
                                            ZlecenieElement[] elementy = zleceniaDoPowiązania.SelectMany(x => x.Elementy).ToArray();
                                            elementy = elementy.Where(x => x.Rodzaj == RodzajElementu.PodpietaPozycja && x.PozycjaDokGT != null).ToArray();
                                            elementy = elementy.Where(x => x.Towar_Id == pz.IdTw_Sub && x.KodDostawy == pz.KodDostawy).ToArray();
                                            elementy = elementy.Where(x => zle.Dokumenty[TypDokumentuGT.MM].Where(d => d.DokumentGT != null).Any(q => q.Dokument_Id == x.PozycjaDokGT.Handlowy_Id)).ToArray();
                                            nadmiar += elementy.Sum(x => x.Ilosc);
                                            // Removes what this order has already handed out as
                                            // product-card elements for the same product and
                                            // batch; what remains may be zero or negative, and
                                            // then nothing is proposed.
                                            nadmiar -= zle.Elementy.Where(x => x.Rodzaj == RodzajElementu.PodpietaPozycja && x.Towar_Id == pz.IdTw_Sub && x.KodDostawy == pz.KodDostawy).Sum(x => x.Ilosc);
                                            // Also removes what earlier lines of this customer order
                                            // already take from this order for the same product and batch.
                                            nadmiar -= powiazaniaLista.Where(x => x.Item2 == zle && x.Item1.Towar_Id == pz.IdTw_Sub && x.Item1.Opis.Trim() == pz.KodDostawy).Sum(x => x.Item4);

                                            if (nadmiar > 0)
                                            {
                                                // An order due after the customer order's completion
                                                // date is still listed, but with an assigned
                                                // quantity of zero. TerminRealizacji must have a
                                                // value here or Value throws, which the outer catch
                                                // turns into a message box.
                                                if (zle.Termin <= dokument.TerminRealizacji.Value)
                                                {
                                                    // fragment istotnej części listy

                                                    // wystarczająca ilość  
                                                    if (nadmiar >= poz.Item2 - przypisano)
                                                    {
                                                        // oznaczam całość (tyle co pozycja wymaga)
                                                        powiazaniaLista.Add(new Tuple2<IPozycjaDokumentuERP, Zlecenie, decimal, decimal>(poz.Item1, zle, nadmiar, poz.Item2 - przypisano));
                                                        // Assigns exactly the missing remainder and stops
                                                        // scanning this order's lines. The outer loop stops
                                                        // too on its next check, because przypisano now
                                                        // equals the requirement.
                                                        przypisano += poz.Item2 - przypisano;
                                                        break;
                                                    }
                                                    // niewystarczająca ilość (weź część
                                                    else
                                                    {
                                                        // oznaczam tylko część (tyle ile jest powiązanego)
                                                        powiazaniaLista.Add(new Tuple2<IPozycjaDokumentuERP, Zlecenie, decimal, decimal>(poz.Item1, zle, nadmiar, nadmiar));
                                                        // Partial cover: takes the whole surplus and
                                                        // continues with later orders, which are sorted by
                                                        // due date, so the earliest orders are used first.
                                                        przypisano += nadmiar;
                                                    }
                                                }
                                                else
                                                {
                                                    powiazaniaLista.Add(new Tuple2<IPozycjaDokumentuERP, Zlecenie, decimal, decimal>(poz.Item1, zle, nadmiar, 0));
                                                }
                                                // 0 (zero) oznacza że partia jest ze zlecenia które nie obejmuje terminu realizacji
                                            }
                                        }
                                    }
                                }

                                // zamknięcie splashScreen z listy
                                try { if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(); } catch { }

                                // If nothing was found, the loop ends without asking the user and
                                // the method falls through to return false.
                                if (powiazaniaLista.Count > 0)
                                {
                                    using (F_TalnerioPodpinanieZK f = new F_TalnerioPodpinanieZK())
                                    {
                                        DialogResult wynik = f.PopUp(dokument, powiazaniaLista.ToArray());

                                        // jeżeli jest Retry
                                        if (wynik == DialogResult.Retry)
                                        {
                                            ponow = true;
                                        }

                                        // jeżeli jest Cancel
                                        if (wynik == DialogResult.Cancel)
                                        {
                                            // chcę przerwać zapisy i standardową pętle podpinania
                                            przerwij = true;
                                            powiazano = false;
                                            powiazanoCalkowicie = false;
                                            powiazania = null;
                                            // Cancel stops both saving and the caller's standard
                                            // linking loop.
                                            return true;
                                        }

                                        // jeżeli jest No
                                        if (wynik == DialogResult.No)
                                        {
                                            // chcę przerwać wszystkie operacje z powiązaniami (także tymi wykonanymi poza tym okienkiem)
                                            przerwij = false;
                                            powiazano = false;
                                            powiazanoCalkowicie = false;
                                            powiazania = null;
                                            // No returns true without stopping, so the caller
                                            // continues but treats nothing as linked.
                                            return true;
                                        }

                                        // jeżeli jest OK
                                        if (wynik == DialogResult.OK)
                                        {
                                            // przechodzę do realizacji powiązań i przerywam standardową pętle podpinania
                                            // przed wykonaniem realizacji powiązań sprawdzić jeszcze raz czy nie zmieniło się coś w podpięciach i powiązaniach (tj. czy partie zleceń nie są mniejsze niż przypisywanie)

                                            // weryfikacja czy zgodność wymagań z rzeczywistym stanem
                                            bool aktualneZwymaganiami;
                                            // Links are checked again against current data before
                                            // they are saved, because other users may have
                                            // consumed the surplus while the dialog was open.
                                            if (WeryfikujPodpiecia(out aktualneZwymaganiami, powiazaniaLista.ToArray()) && aktualneZwymaganiami)
                                            {
                                                // weryfikacja co do wymagań co to powiązań
                                                bool poprawnePowiazania;
                                                // Both the call result and the out flag must be
                                                // true. Any failure aborts the whole operation with
                                                // przerwij set.
                                                if (AkceptujPodpieciaBezProdukcji(out poprawnePowiazania, powiazaniaLista.ToArray(), dokument, minWymaganePartie.ToArray(), okno) && poprawnePowiazania)
                                                {
                                                    MessageBox.Show(dokument.NrPelny + " zostało powiązane bez tworzenia nowego ZP.", "Powiązanie ZK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    przerwij = false;
                                                    powiazano = true;
                                                    powiazanoCalkowicie = true;
                                                    powiazania = null;
                                                    return true;
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Wystąpił błąd odczas powiązywania ZK", "Błąd powiązywania ZK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    przerwij = true;
                                                    powiazano = false;
                                                    powiazanoCalkowicie = false;
                                                    powiazania = null;
                                                    return true; // oznacza przerwanie całej operacji i zamknięcie okna na błędzie
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("Status powiązań uległ zmianie i należy wygenerować je jeszcze raz.", "Odśwież powiązania", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                ponow = true;
                                                // The continue goes to the while condition, and
                                                // ponow is true, so the search starts again.
                                                continue; // od nowa
                                            }
                                        }

                                        // jeżeli jest Yes
                                        if (wynik == DialogResult.Yes)
                                        {
                                            // chcę pominąć przypinanie bez tworzenia ZP (realizacja bez dostępnego w całości materiału) i ruszam ręcznie
                                            powiazania = powiazaniaLista.ToArray();
                                            przerwij = false;
                                            powiazano = true;
                                            powiazanoCalkowicie = false;
                                            return true;
                                        }
                                    }
                                }
                            }
                            while (ponow);
                        }
                        else
                        {
                            // zamknięcie splashScreen przed zwróceniem informacji z metody
                            try { if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(); } catch { }
                        }
                    }
                    else
                    {
                        // zamknięcie splashScreen przed zwróceniem informacji z metody
                        try { if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(); } catch { }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is only shown, and the method then returns false with all
                    // outputs cleared, as if no linking was attempted. The splash may stay open in
                    // that case.
                    MessageBox.Show(ex.Message);
                }
            }

            // Reached when the company does not match, the document does not qualify, nothing is
            // short or nothing was found. False means the caller continues its standard flow.
            przerwij = false;
            powiazano = false;
            powiazanoCalkowicie = false;
            powiazania = null;
            return false;
        }
    }
}
