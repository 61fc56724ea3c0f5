/*
 * Checks ERP documents against stock and production data and drives the dialogs that either
 * realize a document straight from stock or link its lines to production orders. Both methods act
 * only when Rozwiazania.OBECNY_NIP equals NIP_Cyvavo. They also only consider documents that are
 * not Zamówienie_zrealizowane, belong to warehouse Cyvavo_MagazynOdprawH45 and have at least one
 * line with positive IloscMagazynowa. ZKGotoweBezProdukcji filters the list by stock and
 * attachment data, then passes the first match to F_RealizacjaZL and the Sfera realization call.
 * PropozycjaPodpiecia computes quantities for its first document, lets the user edit them in
 * F_CyvavoPodpinanieZL, revalidates and writes the links, looping back when data went stale;
 * failures are saved as LogSerwisowy entries.
 */
using tordeTo.Encje;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.IndywidualneRozwiazania.Cyvavo
{
    public static partial class RI_ZP
    {
        /// <summary>
        /// Returns true when the caller should act on the out values: a realized document, or a
        /// user cancel flagged by anulowano. Returns false when nothing qualified, the dialog
        /// answered Yes, or the installation is not the matching NIP. zrealizowany is non-null only
        /// when the Sfera call succeeded.
        /// </summary>
        public static bool ZKGotoweBezProdukcji(out IDokumentERP zrealizowany, out bool anulowano, List<tordeTo.Encje.IDokumentERP> dokZK, System.Windows.Forms.Form okno)
        {
            // Every other installation gets false with neutral outputs, so the method is a no-op
            // outside this one NIP.
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                // Collects the documents that passed every check; only its first entry is later
                // shown to the user.
                List<tordeTo.Encje.IDokumentERP> l = new List<tordeTo.Encje.IDokumentERP>();
                foreach (var d in dokZK)
                {
                    // Same three-part eligibility filter as in PropozycjaPodpiecia: not yet
                    // realized, in Cyvavo_MagazynOdprawH45, and holding at least one line with a
                    // positive quantity.
                    if (d.StatusDokumentuGT != StatusDokumentuGT.Zamówienie_zrealizowane && d.Magazyn_Id == Cyvavo_MagazynOdprawH45 && d.PozycjeDokumentu.Count(x => x.IloscMagazynowa > 0) > 0)
                    {
                        d.PozycjeDokumentu = null;
                        ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] pp;
                        // Attachment rows are fetched by the ids of the positive-quantity lines. A
                        // failed fetch or a null array sends the document to the log branch
                        // instead of the candidate list.
                        if (CyvavoBazaGTExt.PobierzPozycjeZLwgIdPozycjiDokZL(Program.BazaMagazyn, out pp, d.PozycjeDokumentu.Where(x => x.IloscMagazynowa > 0).Select(x => x.Id).ToArray()) && pp != null)
                        {
                            // Sprawdzanie czy wszystkie wyroby zapisane w zleceniu logistycznym są dostępne na stanie
                            bool sprawdzonoPozycje = false;
                            // ok starts true and is cleared by the first line that is unusual or
                            // short of stock. The loop then breaks, so later lines are not
                            // examined.
                            bool ok = true;

                            // Przechodzenie po wszystkich pozycjach dokumentu ZL
                            foreach (var poz in d.PozycjeDokumentu.Where(x => x.IloscMagazynowa > 0))
                            {
                                // Sprawdzanie czy pozycja nie jest oznaczona w załącznikach ZL jako nietypowa
                                if (pp.Count(x => x.ZleceniePozycjaId == poz.Id && x.Towar == poz.Towar.Kod) == 0 || !pp.First(x => x.ZleceniePozycjaId == poz.Id && x.Towar == poz.Towar.Kod).Nietypowa)
                                {
                                    // Records that at least one line reached the stock check; the
                                    // test after the loop relies on it.
                                    sprawdzonoPozycje = true;
                                    // Sprawdzanie czy jest wystarczająca ilość na magazynie
                                    if (d.PozycjeDokumentu.Where(x => x.Towar.Kod == poz.Towar.Kod).Sum(x => x.IloscMagazynowa) > poz.Towar.StanyMagazynowe.Where(x => x.Magazyn_Id == d.Magazyn_Id).Sum(x => x.StanMagazynowy))
                                    {
                                        ok = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    ok = false;
                                    break;
                                }
                            }

                            // A document whose lines were all skipped never sets sprawdzonoPozycje. It is
                            // rejected so that it is not offered as ready with nothing to ship.
                            if (!sprawdzonoPozycje) ok = false;
                            // Only documents whose every positive line passed both checks become
                            // candidates.
                            if (ok) l.Add(d);
                        }
                        else
                        {
                            // An unreadable attachment leaves the document out and records "error
                            // 111" with its id for sending. The loop then continues with the next
                            // document.
                            adBazaProdukcja.Encje.LogSerwisowy log = new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, Data = Program.BazaProdukcji.CzasSerwera(), Nazwa = "ZKGotoweBezProdukcji", Opis = "error 111 " + d.Id.ToString(), Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.RozwiazanieIndywidualne, Serwisant = null, Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania };
                            log.Zapisz(Program.BazaProdukcji);
                        }
                    }
                }

                // With several candidates only the first is offered; the others are not shown in
                // this call.
                if (l.Count > 0)
                {
                    using (F_RealizacjaZL f = new F_RealizacjaZL())
                    {
                        // The dialog result picks the outcome: OK tries realization, Yes reports
                        // nothing done, and anything else counts as a cancel.
                        DialogResult dr = f.ShowDialog(l.First());
                        if (dr == DialogResult.OK)
                        {
                            string b;
                            // Realizes f.dokZL, the document returned by the dialog, under the
                            // current user, honoring the test-mode setting.
                            if (Produkcja.SferaSubiekt.Sfera.Cyvavo_ZrealizujZLbezProdukcji(out b, okno, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT, f.dokZL, Ustawienia.Handler.ParametryOgolne.TrybTestowania, true))
                            {
                                zrealizowany = f.dokZL;
                                anulowano = false;
                                return true;
                            }
                            else
                            {
                                // A failed realization still returns true, but with zrealizowany
                                // null, so the caller sees a handled case with no document.
                                zrealizowany = null;
                                anulowano = false;
                                return true;
                            }
                        }
                        else if (dr == DialogResult.Yes)
                        {
                            // Yes returns false with no cancel flag, the same outputs as when no
                            // document qualified.
                            zrealizowany = null;
                            anulowano = false;
                            return false;
                        }
                        else
                        {
                            // Any result other than OK or Yes, such as closing the window, sets
                            // anulowano.
                            zrealizowany = null;
                            anulowano = true;
                            return true;
                        }
                    }
                }
                else
                {
                    // No document passed the checks, so no dialog is shown.
                    zrealizowany = null;
                    anulowano = false;
                    return false;
                }
            }
            else
            {
                zrealizowany = null;
                anulowano = false;
                return false;
            }
        }



        /// <summary>
        /// Works only on dokZK.First(); an empty list makes First throw InvalidOperationException.
        /// A true result means the out values carry a decision: przerwij to stop,
        /// powiazano/powiazanoCalkowicie with powiazania for links made or proposed. A false result
        /// means no proposal was found or the NIP does not match.
        /// </summary>
        public static bool PropozycjaPodpiecia(List<tordeTo.Encje.IDokumentERP> dokZK, System.Windows.Forms.Form okno, out bool przerwij, out bool powiazano, out bool powiazanoCalkowicie, out adWspolne.Tuple2<tordeTo.Encje.IPozycjaDokumentuERP, adBazaProdukcja.Encje.Zlecenie, decimal, decimal>[] powiazania)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {

                // Oczekiwanie
                try
                {
                    // Any splash already visible is closed before this method shows its own.
                    // Errors from the splash manager are swallowed so that the search still runs.
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch
                { }
                try
                {
                    // The wait form is owned by okno and stays open during the database work. It
                    // is not shown again when the loop repeats.
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, typeof(DevExpress.XtraWaitForm.DemoWaitForm), false, false);
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Wyszukiwanie podpięć");
                }
                catch
                { }

                tordeTo.Encje.IDokumentERP dokument = dokZK.First();
                bool powtorzac;
                // Repeats the whole search and dialog with fresh data whenever the user asks for
                // Retry or the validation finds that states changed in the meantime.
                do
                {
                    powtorzac = false;
                    if (dokument.StatusDokumentuGT != StatusDokumentuGT.Zamówienie_zrealizowane && dokument.Magazyn_Id == Cyvavo_MagazynOdprawH45 && dokument.PozycjeDokumentu.Count(x => x.IloscMagazynowa > 0) > 0)
                    {
                        List<adWspolne.Tuple2<tordeTo.Encje.IPozycjaDokumentuERP, adBazaProdukcja.Encje.Zlecenie, decimal, decimal>> wyniki = new List<adWspolne.Tuple2<tordeTo.Encje.IPozycjaDokumentuERP, adBazaProdukcja.Encje.Zlecenie, decimal, decimal>>();

                        // Pobieraie przypisanych wyrobów do dokumentu ZL
                        ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] pp;
                        // Unlike ZKGotoweBezProdukcji, attachment rows are loaded for the whole
                        // document by its id. Failure aborts the process rather than skipping.
                        if (!CyvavoBazaGTExt.PobierzPozycjeZL(Program.BazaMagazyn, out pp, dokument.Id) || pp == null)
                        {
                            MessageBox.Show("Wystapił problem z wczytywaniem danych o dokumencie ZL", "Błąd wczytywania danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            adBazaProdukcja.Encje.LogSerwisowy log = new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, Data = Program.BazaProdukcji.CzasSerwera(), Nazwa = "PropozycjaPodpiecia", Opis = "error 011 " + dokument.Id.ToString(), Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.RozwiazanieIndywidualne, Serwisant = null, Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania };
                            log.Zapisz(Program.BazaProdukcji);
                            // Clears BoolTag on every line of the document before leaving, as the
                            // Cancel and No exits also do, so no line stays marked.
                            foreach (tordeTo.Encje.IPozycjaDokumentuERP poz in dokument.PozycjeDokumentu) poz.BoolTag = false;

                            przerwij = true;
                            powiazano = false;
                            powiazanoCalkowicie = false;
                            powiazania = null;
                            return true;
                        }


                        // Pobieranie wszystkich zleceń produkcyjnych zawierających wyrób ze ZL
                        adBazaProdukcja.Encje.Zlecenie[] zlecenia = null;
                        // Loads active production orders matching the positive-quantity line ids.
                        // If loading fails or returns none, wyniki stays empty, the loop ends and
                        // the method returns false.
                        if (adBazaProdukcja.Encje.Zlecenie.Wczytaj_WgAktywneZWyrobami(ref zlecenia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, dokument.PozycjeDokumentu.Where(x => x.IloscMagazynowa > 0).Select(x => x.Id).ToArray(), null) && zlecenia.Count() > 0)
                        {
                            // Dla każdej pozycji z dokumentu ZL
                            foreach (tordeTo.Encje.IPozycjaDokumentuERP poz in dokument.PozycjeDokumentu.Where(x => x.IloscMagazynowa > 0))
                            {
                                // Jeżeli pozycja pochodzi z załącznika i jest nietypowa - pomijam
                                if (pp != null && (pp == null || pp.Count(x => x.ZleceniePozycjaId == poz.Id && x.Towar == poz.Towar.Kod) == 0) || (pp != null && pp.Count(x => x.ZleceniePozycjaId == poz.Id && x.Towar == poz.Towar.Kod) > 0 && !pp.First(x => x.ZleceniePozycjaId == poz.Id && x.Towar == poz.Towar.Kod).Nietypowa))
                                {
                                    // Przechodze przez wszystkie zlecenia produkcyjne
                                    foreach (adBazaProdukcja.Encje.Zlecenie zle in zlecenia)
                                    {
                                        // Quantity of this product ordered across the production
                                        // order's positions.
                                        var ilZlecenia = zle.Pozycje.Where(x => x.Wyrob.Kod == poz.Towar.Kod).Sum(x => x.Ilosc);
                                        // Sum of IloscMagazynowa for this product on the order's
                                        // linked ZK documents named "ZL".
                                        var ilScanowan = zle.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK].Where(x => x.Nazwa == "ZL").SelectMany(x => x.PozycjeDokumentu).Where(x => x.Towar.Kod == poz.Towar.Kod).Sum(x => x.IloscMagazynowa);
                                        // Pallet elements are summed over the whole production
                                        // order, regardless of product.
                                        var ilPalet = zle.Elementy.Where(x => x.Rodzaj == adBazaProdukcja.Encje.RodzajElementu.Paleta).Sum(x => x.Ilosc);
                                        var ilEtykiet = zle.Pozycje.Where(x => x.Wyrob.Kod == poz.Towar.Kod).SelectMany(x => x.Etykiety).Sum(x => x.Ilosc);

                                        // Example: ordered 100, ZL quantity 20, pallets 30 and
                                        // labels 40 give 100 + 20 - 30 - 40 = 50.
                                        decimal maxMozliwosci = ilZlecenia + ilScanowan - ilPalet - ilEtykiet;

                                        // Ordered quantity minus labelled quantity; with the
                                        // numbers above this is 100 - 40 = 60.
                                        decimal ilDostepna = zle.Pozycje.Where(x => x.Wyrob.Kod == poz.Towar.Kod).Sum(x => x.Ilosc) - ilEtykiet; ;
                                        // The smaller value wins, 50 in the example. Zero or
                                        // negative results add no proposal for this order.
                                        decimal ilDoPodpiecia = System.Math.Min(maxMozliwosci, ilDostepna);
                                        if (ilDoPodpiecia > 0)
                                        {
                                            // Keeps one proposal per line and production order
                                            // pair. The last two tuple items both start at the
                                            // computed quantity.
                                            if (wyniki.Count(x => x.Item1.Id == poz.Id && x.Item2.Id == zle.Id) == 0)
                                                wyniki.Add(new adWspolne.Tuple2<tordeTo.Encje.IPozycjaDokumentuERP, adBazaProdukcja.Encje.Zlecenie, decimal, decimal>(poz, zle, ilDoPodpiecia, ilDoPodpiecia));
                                        }
                                    }
                                }
                            }

                            // Sprawdzanie czy dla dokumentu ZL znaleziono jakiekolwiek podpięcia
                            if (wyniki.Count(x => x != null) > 0)
                            {
                                // Zamykanie
                                try
                                {
                                    // The wait form is closed before the modal dialog so it does
                                    // not stay over it.
                                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                                }
                                catch
                                { }
                                using (F_CyvavoPodpinanieZL f = new F_CyvavoPodpinanieZL())
                                {
                                    // The user edits the proposals. The result decides the path:
                                    // Retry repeats, Cancel aborts, No declines, OK writes the
                                    // links, and Yes returns them without writing.
                                    DialogResult dr = f.PopUp(dokument, wyniki, pp);
                                    if (dr == DialogResult.Retry)
                                    {
                                        powtorzac = true;
                                    }
                                    else if (dr == DialogResult.Cancel)
                                    {
                                        // Cancel stops the whole process (przerwij true) and
                                        // returns no links.
                                        foreach (tordeTo.Encje.IPozycjaDokumentuERP poz in dokument.PozycjeDokumentu) poz.BoolTag = false;
                                        przerwij = true;
                                        powiazano = false;
                                        powiazanoCalkowicie = false;
                                        powiazania = null;
                                        return true;
                                    }
                                    else if (dr == DialogResult.No)
                                    {
                                        // No declines linking but lets the caller continue,
                                        // because przerwij is false.
                                        foreach (tordeTo.Encje.IPozycjaDokumentuERP poz in dokument.PozycjeDokumentu) poz.BoolTag = false;

                                        przerwij = false;
                                        powiazano = false;
                                        powiazanoCalkowicie = false;
                                        powiazania = null;
                                        return true;
                                    }
                                    else if (dr == DialogResult.OK)
                                    {

                                        bool ok_zl;
                                        // The first check covers the chosen production orders.
                                        // Both a failed check and a negative ok_zl lead to the
                                        // same warning and a repeat of the search.
                                        if (WalidacjaPodpiec(out ok_zl, f.Wynik.ToArray()))
                                        {
                                            if (ok_zl)
                                            {
                                                bool ok_zp;
                                                // The second check covers stock in f.Zapasy. A
                                                // failure or a negative result again forces a fresh
                                                // search, because the chosen quantities may no
                                                // longer exist.
                                                if (WalidacjaPodMM(out ok_zp, f.Zapasy.ToArray()))
                                                {
                                                    if (ok_zp)
                                                    {
                                                        // On success all four out values come directly from
                                                        // the Sfera linking call, which receives both the
                                                        // chosen links and the stock choices.
                                                        if (Produkcja.SferaSubiekt.Sfera.Cyvavo_PowiazZLbezProdukcji(out przerwij, out powiazano, out powiazanoCalkowicie, out powiazania, okno, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT, dokument, Ustawienia.Handler.ParametryOgolne.TrybTestowania, true, f.Wynik.ToArray(), f.Zapasy.ToArray()))
                                                        {
                                                            return true;
                                                        }
                                                        else
                                                        {
                                                            MessageBox.Show("Wystąpił błąd podczas powiązywania Zlecenia logistycznego", "Błąd powiązywania", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            // The linking failure is logged as "error 001" with
                                                            // the document id, then the process is stopped with
                                                            // przerwij.
                                                            adBazaProdukcja.Encje.LogSerwisowy log = new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, Data = Program.BazaProdukcji.CzasSerwera(), Nazwa = "PropozycjaPodpiecia", Opis = "error 001 " + dokument.Id.ToString(), Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.RozwiazanieIndywidualne, Serwisant = null, Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania };
                                                            log.Zapisz(Program.BazaProdukcji);
                                                            przerwij = true;
                                                            powiazano = false;
                                                            powiazanoCalkowicie = false;
                                                            powiazania = null;
                                                            return true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show("Stan magazynowy wybranych wyrobów uległ zmianie. Należy określić powiązania na nowo.", "Dezaktualizacja stanów", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                        powtorzac = true;
                                                    }
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Stan magazynowy wybranych wyrobów uległ zmianie. Należy określić powiązania na nowo.", "Dezaktualizacja stanów", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    powtorzac = true;
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("Status Zleceń produkcyjnych wybranych powiązań uległ zmianie. Należy określić powiązania na nowo.", "Dezaktualizacja powiązań", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                powtorzac = true;
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Status Zleceń produkcyjnych wybranych powiązań uległ zmianie. Należy określić powiązania na nowo.", "Dezaktualizacja powiązań", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            powtorzac = true;
                                        }
                                    }
                                    else if (dr == DialogResult.Yes && f.Wynik.Count() > 0)
                                    {
                                        // Yes returns the edited proposals without writing them,
                                        // marking them linked but not completely. With an empty
                                        // Wynik this branch is skipped, the loop ends and the
                                        // method returns false.
                                        powiazania = f.Wynik.ToArray();
                                        przerwij = false;
                                        powiazano = true;
                                        powiazanoCalkowicie = false;
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                } while (powtorzac);

                // Zamykanie
                try
                {
                    // Closes the wait form on every path that leaves the loop without returning,
                    // such as no orders found or no proposals.
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch
                { }
            }


            // Reached when the NIP differs, or when the loop ended without a decision: no orders,
            // no proposals, or an unhandled dialog result.
            przerwij = false;
            powiazano = false;
            powiazanoCalkowicie = false;
            powiazania = null;
            return false;


        }

    }

}
