/*
 * Shows the warehouse movements of one production allocation (przydzial) as tabs and updates the
 * allocation's status after an issue is added or edited. f_dodajWydanie_Click drives the flow: it
 * opens F_PrzygotowanieProdukcjiRuch for a new issue, or for the first issue that is only saved,
 * then updates the in-memory przydzial.RuchyMagazynowe list. It then recomputes status through
 * AktualizujStatus or ZmienStatusNaGotowe and keeps the tabs in step through WstawZalkadke,
 * OdswiezZalkadke and UsunZakladke. Each tab holds its RuchMagazynowy in Tag and is found again by
 * Id. When the order is being withdrawn and the allocation is cancelled, the handler also tries to
 * settle the allocation and sync reservations to the ERP.
 */
using Produkcja.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using adBazaProdukcja;
using adBazaProdukcja.Encje;

using tordeTo.Encje;

using System.Data;

using adKontrolki.Okna;
using DevExpress.XtraTab;

namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji
{
    public partial class F_PrzygotowanieProdukcji : Form
    {
        /// <summary>
        /// Clamps ilosc into the range min to max, checking min first, so Zakres(12, 0, 10) gives
        /// 10 and Zakres(-3, 0, 10) gives 0.
        /// </summary>
        decimal Zakres(decimal ilosc, decimal min, decimal max)
        {
            if (ilosc < min)
                return min;
            else if (ilosc > max)
                return max;
            else
                return ilosc;
        }

        /// <summary>
        /// Adds one tab to f_ruchy for a movement. The tab hosts an L_RuchMagazynowy view filling
        /// the page, and the movement itself is stored in Tag so the other tab methods can find it
        /// by Id.
        /// </summary>
        void WstawZalkadke(int numer, RuchMagazynowy ruch)
        {
            var ruchTag = new L_RuchMagazynowy(ruch);

            var nowaZakladka = new XtraTabPage();
            // The page is added to the tab control before the view is placed on it and before it
            // is sized.
            f_ruchy.TabPages.Add(nowaZakladka);
            nowaZakladka.Controls.Add(ruchTag);

            nowaZakladka.Size = new Size(1080, 418);
            nowaZakladka.Tag = ruch;
            // Only the three production movement kinds get a label; for any other kind Text stays
            // empty apart from a possible asterisk.
            if (ruch.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję)
                nowaZakladka.Text = "Wydanie " + numer.ToString() + ".";
            if (ruch.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję)
                nowaZakladka.Text = "Wydanie nadmiarowe " + numer.ToString() + ".";
            if (ruch.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji)
                nowaZakladka.Text = "Przyjęcie " + numer.ToString() + ".";
            // A trailing " *" marks a movement that is only saved and not yet accepted;
            // OdswiezZalkadke removes it once the movement is accepted.
            if(ruch.Status == StatusRuchuMagazynowego.TylkoZapisane)
                nowaZakladka.Text += " *";

            ruchTag.Dock = DockStyle.Fill;
            ruchTag.Location = new System.Drawing.Point(0, 0);
            ruchTag.Size = new System.Drawing.Size(1080, 418);

            nowaZakladka.Image = Properties.Resources.M_Asortyment_MD;
            nowaZakladka.ImagePadding = new Padding(-5, 0, 0, 0);
        }
        /// <summary>
        /// Refreshes every tab whose Tag is a movement with the same Id as ruch. The status check
        /// and the view refresh both use the object stored in Tag, not the ruch argument.
        /// </summary>
        void OdswiezZalkadke(RuchMagazynowy ruch)
        {
            foreach (XtraTabPage z in f_ruchy.TabPages)
            if (z.Tag is RuchMagazynowy && ((RuchMagazynowy)z.Tag).Id == ruch.Id)
                foreach (Control c in z.Controls)
                    if (c is L_RuchMagazynowy)
                    {
                        // Only the Zaakceptowane status removes the " *" marker; any other status
                        // leaves the title as it is.
                        if (((RuchMagazynowy)z.Tag).Status == StatusRuchuMagazynowego.Zaakceptowane)
                            z.Text = z.Text.Replace(" *","");
                        ((L_RuchMagazynowy)c).OdswiezDane((RuchMagazynowy)z.Tag);
                    }
        }
        /// <summary>
        /// Removes the first tab whose movement has the same Id as ruch.
        /// </summary>
        void UsunZakladke(RuchMagazynowy ruch)
        {
            foreach (XtraTabPage z in f_ruchy.TabPages)
                if (z.Tag is RuchMagazynowy && (z.Tag as RuchMagazynowy).Id == ruch.Id)
                {
                    f_ruchy.TabPages.Remove(z);
                    // The loop stops right after the removal, because it is iterating over the
                    // same TabPages collection it just changed.
                    break;
                }
        }

        /// <summary>
        /// Decides whether an allocation that is still queued has been fully supplied, then stores
        /// only its status and the all-issued flag. It does nothing for any status other than
        /// W_kolejce or Akord_W_kolejce.
        /// </summary>
        void ZmienStatusNaGotowe()
        {
            if (przydzial.StatusPrzydzialu == StatusPrzydzialu.W_kolejce ||
                przydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce)
            {
                // blokuj starts true and stays true unless some component is found short. It also
                // stays true if the product cannot be loaded, because the loop then never runs.
                bool blokuj = true;
                ITowarERP tw = null;
                string komunikat;
                // When IdTw_Sub equals -100 and a norm exists, the product comes from the norm's
                // TowarGT. Short-circuit evaluation then skips the warehouse lookup by IdTw_Sub.
                if (przydzial.PozycjaZlecenia.IdTw_Sub == -100 && przydzial.NormaProdukcji != null)
                    tw = przydzial.NormaProdukcji.TowarGT;
                if (tw != null || Program.BazaMagazyn.Towary.PobierzTowar(out tw, out komunikat, przydzial.PozycjaZlecenia.IdTw_Sub))
                {
                    // Checks each physical component, skipping services, fees and entries without
                    // a component. The amount needed is the quantity (from Produkcja if it exists,
                    // else from the allocation) times skl.Ilosc, divided by the kit unit factor
                    // and multiplied by the component unit factor, plus the damaged-element scrap
                    // quantity. Scrap counts only when exactly one such record exists. That total
                    // is compared with accepted issues minus accepted returns plus accepted excess
                    // issues. Example: 10 × 2 / 1 × 1 + 1 scrap = 21, against 25 issued − 5
                    // returned + 0 = 20, so the component is short.
                    foreach (var skl in BazaSubiektExt.SkladnikiPlus(tw, przydzial.NormaProdukcji, przydzial.Buffor).Where(x => x.SkladnikKompletu != null && x.SkladnikKompletu.Rodzaj != RodzajTowaruERP.Usluga && x.SkladnikKompletu.Rodzaj != RodzajTowaruERP.Oplata))
                        if (((przydzial.Produkcja == null ? przydzial.Ilosc : przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm + 
                            (przydzial.Produkcja == null || przydzial.Produkcja.OdrzutyProdukcji.Count(o=>o.RodzajOdrzutu== RodzajOdrzutu.ElementUszkodzony && o.Id_tw== skl.SkladnikKompletu_Id)!=1 ? 
                                        0 : przydzial.Produkcja.OdrzutyProdukcji.Single(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc))>
                            przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                                .SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc) - 
                            przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                                .SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc) + 
                            przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                                .SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc) )
                        {
                            // A single short component is enough to mark the preparation as
                            // partial, so the search stops here.
                            blokuj = false;
                            break;
                        }
                }

                // Nothing is short: the status is set to the queued status that fits the Akordowy
                // flag, and the allocation is flagged as fully issued.
                if (blokuj)
                {
                    if (!przydzial.Akordowy)
                        przydzial.StatusPrzydzialu = StatusPrzydzialu.W_kolejce;
                    else
                        przydzial.StatusPrzydzialu = StatusPrzydzialu.Akord_W_kolejce;
                    przydzial.WydanoJuzWszystkieElementy = true;
                }
                else
                {
                    // Something is short: the allocation becomes partially prepared, in its
                    // Akordowy or normal form, and the all-issued flag is cleared.
                    if (!przydzial.Akordowy)
                        przydzial.StatusPrzydzialu = StatusPrzydzialu.PrzygotowaneCzesciowo;
                    else
                        przydzial.StatusPrzydzialu = StatusPrzydzialu.Akord_PrzygotowaneCzesciowo;
                    przydzial.WydanoJuzWszystkieElementy = false;
                }
                // Only the status and the issued flag are saved, not the rest of the allocation.
                przydzial.ZapiszTylkoStatusiWydano(Program.BazaProdukcji);
            }
        }

        /// <summary>
        /// Recomputes the status on a copy of the allocation read fresh from the database, then
        /// copies only the status and the all-issued flag into the form's przydzial. If loading
        /// fails, the form's values stay unchanged.
        /// </summary>
        private void AktualizujStatus(bool powrot = false)
        {
            Przydział przydział;
            if (adBazaProdukcja.Encje.Przydział.Wczytaj(out przydział, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, przydzial.Id, false))
            {
                // The mass-element feature id is passed as 0 when mass elements are turned off in
                // settings; powrot is passed through unchanged.
                przydział.AktualizujStatus(false, powrot, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne);
                przydzial.StatusPrzydzialu = przydział.StatusPrzydzialu;
                przydzial.WydanoJuzWszystkieElementy = przydział.WydanoJuzWszystkieElementy;
            }
        }

        /// <summary>
        /// Handles adding an issue to production. At most one saved-only issue is edited at a time:
        /// if one exists, the dialog reopens it instead of creating a new one. The dialog is
        /// disposed when the using block ends.
        /// </summary>
        private void f_dodajWydanie_Click(object sender, EventArgs e)
        {
            using (var ruch = new F_PrzygotowanieProdukcjiRuch())
            {
                if (przydzial.RuchyMagazynowe.Count(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.TylkoZapisane) == 0)
                {

                    // A null movement asks the dialog to create a new issue.
                    DialogResult wynik = ruch.ShowDialog(przydzial, null, RodzajRuchuMagazynowego.WydanieNaProdukcję);
                    if (wynik == DialogResult.OK)
                    {
                        // The new movement is added to the list before any status work, so the
                        // recalculation and the tab numbering below see it.
                        przydzial.RuchyMagazynowe.Add(ruch.Ruch);
                        // A full status recalculation runs only for an accepted movement, and only
                        // while the allocation is not yet marked as fully issued.
                        if (ruch.Ruch.Status == StatusRuchuMagazynowego.Zaakceptowane && !przydzial.WydanoJuzWszystkieElementy)
                        {
                            AktualizujStatus();
                        }
                        // The user is asked whether the preparation is enough to start work only
                        // if the allocation is not cancelled, the movement is accepted and the
                        // allocation is still queued. The question is skipped when the
                        // NiePytajOczesciowe setting is on.
                        if (!przydzial.Anulowane && ruch.Ruch.Status == StatusRuchuMagazynowego.Zaakceptowane &&
                            (przydzial.StatusPrzydzialu == StatusPrzydzialu.W_kolejce ||
                            przydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce))
                        {
                            if (!Ustawienia.Handler.ParametryZaopatrzenie.NiePytajOczesciowe)
                            {
                                if (MessageBox.Show("Czy przygotowanie jest wystarczające aby Pracownik mógł zacząć pracę?", "Zmiana statusu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    ZmienStatusNaGotowe();
                                }
                            }
                        }
                        // The tab number is one more than the count of same-kind movements with a
                        // lower Id. Example: existing issues with Ids 5 and 8 and a new one with
                        // Id 12 give "Wydanie 3.". The new movement itself is excluded by the
                        // strict < comparison.
                        WstawZalkadke(przydzial.RuchyMagazynowe.Count(r => r.Rodzaj == ruch.Ruch.Rodzaj && r.Id < ruch.Ruch.Id) + 1, ruch.Ruch);
                        PokazPodsumowanie(true);
                        UstawPrzyciski();
                        // For an order being withdrawn with this allocation cancelled, issuing may
                        // let the cancellation be settled.
                        if (przydzial.PozycjaZlecenia.Zlecenie.StatusZlecenia == StatusZlecenia.Wycofywane && przydzial.Anulowane && przydzial.StatusPrzydzialu != StatusPrzydzialu.Zakończone)
                        {
                            // This call may move the allocation to Zakończone; the branch below
                            // reads the status it leaves behind.
                            Program.BazaProdukcji.AnulujPrzydzialWymagajacyPrzygotowania(przydzial, Ustawienia.Handler.WybranyUżytkownik, Program.BazaMagazyn);
                            if (przydzial.StatusPrzydzialu == StatusPrzydzialu.Zakończone)
                            {
                                MessageBox.Show("Ten Przydział produkcji właśnie został anulowany i rozliczony", "Przedział anulowany", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Program.BazaProdukcji.CzyZamowienieAnulowaneCalkowicie(przydzial.PozycjaZlecenia.Zlecenie_Id);
                                // Reservations are synced unless the reservation mode is Brak.
                                // Kits are included for TylkoKomplety or KompletySurowce, and raw
                                // materials for TylkoSurowce or KompletySurowce.
                                if(Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak)
                                    Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(przydzial.PozycjaZlecenia.Zlecenie_Id, new int[] { przydzial.PozycjaZlecenia_Id }, null,
                                        Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce,
                                        Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce, false,
                                        Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne, false,
                                        Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych
                                    );
                                Produkcja.SferaSubiekt.Sfera.ZmienionoStatusZP(przydzial.PozycjaZlecenia.Zlecenie_Id);

                                // Sets this form's own DialogResult, which closes it when it was
                                // opened with ShowDialog.
                                DialogResult = DialogResult.OK;
                            }
                            else
                                MessageBox.Show("Ten Przydział produkcji jest anulowany przez Kierownika. Należy przyjąć na magazyn wszystkie wydane wcześniej składniki tak by wyzerować wszystkie wydania.", "Przedział anulowany", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    // Even when the dialog is not confirmed, a movement that already received a
                    // database Id is kept and shown as a tab.
                    if (wynik != DialogResult.OK)
                    {
                        if (ruch.Ruch != null && ruch.Ruch.Id != 0)
                        {
                            przydzial.RuchyMagazynowe.Add(ruch.Ruch);
                            WstawZalkadke(przydzial.RuchyMagazynowe.Count(r => r.Rodzaj == ruch.Ruch.Rodzaj && r.Id < ruch.Ruch.Id) + 1, ruch.Ruch);
                            PokazPodsumowanie(true);
                            UstawPrzyciski();
                        }
                    }
                }
                else
                {
                    // Reopens the first saved-only issue; the branch condition guarantees that
                    // First finds one.
                    DialogResult wynik = ruch.ShowDialog(przydzial, przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.TylkoZapisane).First(), RodzajRuchuMagazynowego.WydanieNaProdukcję);
                    // The edited movement is already in the list, so it is not added again; the
                    // rest repeats the status and cancellation steps of the new-issue branch.
                    if (wynik == DialogResult.OK)
                    {
                        if (ruch.Ruch.Status == StatusRuchuMagazynowego.Zaakceptowane && !przydzial.WydanoJuzWszystkieElementy)
                        {
                            AktualizujStatus();
                        }
                        if (!przydzial.Anulowane && ruch.Ruch.Status == StatusRuchuMagazynowego.Zaakceptowane &&
                            (przydzial.StatusPrzydzialu == StatusPrzydzialu.W_kolejce ||
                            przydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce))
                        {
                            if (!Ustawienia.Handler.ParametryZaopatrzenie.NiePytajOczesciowe)
                            {
                                if (MessageBox.Show("Czy przygotowanie jest wystarczające aby Pracownik mógł zacząć pracę?", "Zmiana statusu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    ZmienStatusNaGotowe();
                                }
                            }
                        }
                        if (przydzial.PozycjaZlecenia.Zlecenie.StatusZlecenia == StatusZlecenia.Wycofywane && przydzial.Anulowane && przydzial.StatusPrzydzialu != StatusPrzydzialu.Zakończone)
                        {
                            Program.BazaProdukcji.AnulujPrzydzialWymagajacyPrzygotowania(przydzial, Ustawienia.Handler.WybranyUżytkownik, Program.BazaMagazyn);
                            if (przydzial.StatusPrzydzialu == StatusPrzydzialu.Zakończone)
                            {
                                MessageBox.Show("Ten Przydział produkcji właśnie został anulowany i rozliczony", "Przedział anulowany", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Program.BazaProdukcji.CzyZamowienieAnulowaneCalkowicie(przydzial.PozycjaZlecenia.Zlecenie_Id);
                                if (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak)
                                    Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(przydzial.PozycjaZlecenia.Zlecenie_Id, new int[] { przydzial.PozycjaZlecenia_Id }, null,
                                        Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce,
                                        Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce, false,
                                        Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne, false,
                                        Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych
                                    );
                                Produkcja.SferaSubiekt.Sfera.ZmienionoStatusZP(przydzial.PozycjaZlecenia.Zlecenie_Id);
                                DialogResult = DialogResult.OK;
                            }
                            else
                                MessageBox.Show("Ten Przydział produkcji jest anulowany przez Kierownika. Należy przyjąć na magazyn wszystkie wydane wcześniej składniki tak by wyzerować wszystkie wydania.", "Przedział anulowany", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    // Ignore from the dialog removes the movement from both the list and the tabs,
                    // matched by Id.
                    if (wynik == DialogResult.Ignore)
                    {
                        przydzial.RuchyMagazynowe.RemoveAll(r => r.Id == ruch.Ruch.Id);
                        UsunZakladke(ruch.Ruch);
                        PokazPodsumowanie(true);
                        UstawPrzyciski();
                    }
                    else
                    {
                        // Every other result, OK included, refreshes the existing tab, which also
                        // drops the " *" marker once the movement is accepted.
                        OdswiezZalkadke(ruch.Ruch);
                        PokazPodsumowanie(true);
                        UstawPrzyciski();
                    }
                }
            }
        }
    }
}
