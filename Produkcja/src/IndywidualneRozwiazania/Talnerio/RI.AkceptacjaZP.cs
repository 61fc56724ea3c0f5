/*
 * Runs extra steps when a production order is accepted, but only when the current NIP equals
 * Rozwiazania.NIP_Talnerio. It first re-checks warehouse stock for attached positions and finished
 * goods, then issues an MM transfer for the attached positions. Next it walks the order's ZK
 * documents by due date, sharing the finished-goods pool among their radiator positions and
 * passing each share to Talnerio_ZrealizujZKprzyAkceptacjiZP. Finally it flags documents and adds
 * attached-position elements to linked orders. New documents are recorded in the order's document
 * map and saved as they appear, and a failed ZK call deletes the MM documents made so far.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adWspolne;
using DevExpress.XtraSplashScreen;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Produkcja.IndywidualneRozwiazania.Talnerio
{
    public partial class RI
    {
        /// <summary>
        /// The return value and ok mean different things: the return says whether this rule
        /// applied, and ok says whether acceptance succeeded. Every path under the NIP check
        /// returns true, failures included (with ok false). powiazania may be null; Item4 is the
        /// quantity linked to order Item2, and only entries with Item4 above zero are used.
        /// </summary>
        public static bool PrzyAkceptacjiZP(out bool ok, Zlecenie zlecenie, System.Windows.Forms.Form okno, Tuple2<tordeTo.Encje.IPozycjaDokumentuERP, adBazaProdukcja.Encje.Zlecenie, decimal, decimal>[] powiazania)
        {
            // All work happens inside this branch; for any other NIP the method returns false, so
            // the caller can tell the rule did not apply.
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                try
                {
                    try
                    {
                        // Closes any wait form still open before ShowForm opens a new one.
                        // Exceptions from the splash manager are swallowed, so a wait-form problem
                        // never stops acceptance.
                        if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                    }
                    catch { }
                    // The wait form is owned by the given window and stays up until one of the
                    // explicit CloseForm calls below.
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, typeof(DevExpress.XtraWaitForm.DemoWaitForm), false, false);
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Trwa rozdysponowywanie wyników");
                }
                catch { }
                foreach (var ele in zlecenie.Elementy.Where(e => e.Rodzaj == RodzajElementu.PodpietaPozycja && e.TowarGT != null))
                {
                    // The stock list is cleared and read straight back, so the check relies on the
                    // property to supply current stock rather than a value held from earlier.
                    ele.TowarGT.StanyMagazynoweKodowDostaw = null;
                    // Stock counts when its delivery code equals the element's trimmed code, or
                    // the universal code if one is set, and only in warehouses listed for attached
                    // positions. Example: the element needs 10, code X has 6 and the universal
                    // code has 5, so the sum is 11 and the check passes; without a universal code,
                    // 6 < 10 fails.
                    if (ele.TowarGT.StanyMagazynoweKodowDostaw.Where(d => (d.KodDostawy == ele.KodDostawy.Trim() || (Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != "" && d.KodDostawy == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny)) && zlecenie.MagazynyKreatora[(int)RodzajElementu.PodpietaPozycja].Contains(d.Magazyn_Id)).Sum(s => s.Stan) < ele.Ilosc)
                    {
                        try
                        {
                            try
                            {
                                // The wait form is closed before the message box so the warning is
                                // not hidden behind it.
                                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                            }
                            catch { }
                        }
                        catch { }
                        System.Windows.Forms.MessageBox.Show("Stan magazynowy kompletu: " + ele.TowarGT.Nazwa + " uległ zmianie i nie można go zarezerwować.", "Brak kompletu na magazynie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        ok = false;
                        // Returns true with ok false: the rule handled acceptance but refused it.
                        // No document has been written at this point.
                        return true;
                    }
                }
                foreach (var ele in zlecenie.Elementy.Where(e => e.Rodzaj == RodzajElementu.WyrobyNaStanie && e.TowarGT != null))
                {
                    ele.TowarGT.StanyMagazynoweKodowDostaw = null;
                    // Finished goods are checked against the first warehouse list (index 0) and
                    // accept only the exact trimmed delivery code, with no universal code.
                    if (ele.TowarGT.StanyMagazynoweKodowDostaw.Where(d => d.KodDostawy == ele.KodDostawy.Trim() && zlecenie.MagazynyKreatora[0].Contains(d.Magazyn_Id)).Sum(s => s.Stan) < ele.Ilosc)
                    {
                        try
                        {
                            try
                            {
                                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                            }
                            catch { }
                        }
                        catch { }
                        System.Windows.Forms.MessageBox.Show("Stan magazynowy wyrobu gotowego: " + ele.TowarGT.Nazwa + " uległ zmianie i nie można go zarezerwować.", "Brak wyrobu na magazynie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        ok = false;
                        return true;
                    }
                }

                // Each tuple holds the goods, quantity and delivery code of one attached position
                // and feeds the MM transfer below.
                var zleKPOMM = new List<Tuple<ITowarERP, decimal, string>>();
                foreach (var el in zlecenie.Elementy.Where(e => e.Rodzaj == RodzajElementu.PodpietaPozycja && e.TowarGT != null))
                    zleKPOMM.Add(new Tuple<ITowarERP, decimal, string>(el.TowarGT, el.Ilosc, el.KodDostawy));


                // Stays 0 when there are no attached positions, which lets the rollback below skip
                // deleting this transfer.
                int mmId = 0;
                if (zleKPOMM.Count() > 0)
                {
                    string numer2;
                    string pelnyNr2;
                    // Moves the attached positions from the first warehouse listed for them into
                    // the input warehouse of the hall of the order's first position.
                    if (!Produkcja.SferaSubiekt.Sfera.Talnerio_WystawMMZKodamiDostaw(out numer2,out mmId, out pelnyNr2, okno, Produkcja.Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT, zleKPOMM.ToArray(), zlecenie.MagazynyKreatora[(int)RodzajElementu.PodpietaPozycja][0], zlecenie.Pozycje[0].Hala.MagazynWejscia_Id, 0, "", "Rezerwacja produkcji dla: " + zlecenie.Nazwa, Produkcja.Ustawienia.Handler.ParametryOgolne.TrybTestowania, Produkcja.Ustawienia.Handler.ParametryMontazysta.KodUniwersalny))
                    {
                        ok = false;
                        return true;
                    }

                    // The MM list is created on first use so this transfer has a list to go into.
                    if (!zlecenie.Dokumenty.ContainsKey(TypDokumentuGT.MM))
                        zlecenie.Dokumenty.Add(TypDokumentuGT.MM, new List<ZlecenieDokument>());
                    zlecenie.Dokumenty[TypDokumentuGT.MM].Add(new ZlecenieDokument(Produkcja.Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Buffor = null,
                        Dokument_Id = mmId,
                        DoUsuniecia = false,
                        Id = 0,
                        NrPelny = pelnyNr2,
                        Typ = TypDokumentuGT.MM,
                        Zlecenie = zlecenie
                    });
                    // Saved at once, so the transfer is linked to the order even if a later step
                    // fails.
                    zlecenie.ZapiszTylkoDokumenty(Produkcja.Program.BazaProdukcji);
                }

                // Pool of finished goods, matched by goods id and delivery code. The ZK loop
                // lowers these Ilosc values as it allocates, so documents handled earlier get
                // stock first.
                var zleElKPO = new List<Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob>();
                foreach (var el in zlecenie.Elementy.Where(e => e.Rodzaj == RodzajElementu.WyrobyNaStanie))
                {
                    zleElKPO.Add(new Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob()
                    {
                        Towar = el.TowarGT,
                        Ilosc = el.Ilosc,
                        KodDostawy = el.KodDostawy
                    });
                }
                // Ensures the MM list exists even when no transfer was made above, since documents
                // from the ZK loop are added to it.
                if (!zlecenie.Dokumenty.ContainsKey(TypDokumentuGT.MM))
                    zlecenie.Dokumenty.Add(TypDokumentuGT.MM, new List<ZlecenieDokument>());
                // Ids of MM documents returned by the ZK call, kept so they can be deleted if a
                // later ZK document fails.
                var resultsGrzejnik = new List<int>();
                // Only ZK documents with a loaded document outside the MG and DOD warehouses take
                // part here. They are ordered by due date, or by issue date when none is set, then
                // by id, and this order decides which document gets limited stock.
                foreach (var dok in zlecenie.Dokumenty[TypDokumentuGT.ZK]
                    .Where(d => d.DokumentGT != null && d.DokumentGT.Magazyn_Id != TalnerioMagMG && d.DokumentGT.Magazyn_Id != TalnerioMagDOD)
                    .OrderBy(d => d.DokumentGT.TerminRealizacji != null ? d.DokumentGT.TerminRealizacji : d.DokumentGT.DataWyst).ThenBy(d => d.DokumentGT.Id)
                    .Select(d => d.DokumentGT))
                {
                    // surowce collects what this document takes from the pool, per goods and
                    // delivery code. wszystkieGrzejnikiCale stays true only if every radiator
                    // position is fully covered.
                    var surowce = new List<Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob>();
                    bool wszystkieGrzejnikiCale = true;
                    foreach (var poz in dok.PozycjeDokumentu)
                    {
                        // Only goods positions in the radiator group take part; other positions
                        // get no allocation and do not affect the flag.
                        if (poz.RodzajTowaru == RodzajTowaruERP.Towar && poz.Towar != null && poz.Towar.GrupaTowaru_Id == TalnerioGrupaGrzejniki)
                        {
                            // A position's delivery code is read from its trimmed description, and
                            // the pool must hold exactly one matching entry. No match, or several,
                            // marks the document as not fully covered.
                            if (zleElKPO.Where(s => s.Towar.Id == poz.Towar_Id && s.KodDostawy == poz.Opis.Trim()).Count() == 1)
                            {
                                if (zleElKPO.Single(s => s.Towar.Id == poz.Towar_Id && s.KodDostawy == poz.Opis.Trim()).Ilosc > 0)
                                {
                                    // Full cover takes the position's whole quantity. Example:
                                    // pool 5 and position 3 give surowce 3, and the pool drops to
                                    // 2.
                                    if (zleElKPO.Single(s => s.Towar.Id == poz.Towar_Id && s.KodDostawy == poz.Opis.Trim()).Ilosc >= poz.IloscMagazynowa)
                                    {
                                        // Positions with the same goods and code are merged into
                                        // one entry by adding their quantities.
                                        if (surowce.Where(m => m.Towar.Id == poz.Towar_Id && m.KodDostawy == poz.Opis.Trim()).Count() == 0)
                                            surowce.Add(new Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob()
                                            {
                                                Towar = poz.Towar,
                                                KodDostawy = poz.Opis.Trim(),
                                                Ilosc = poz.IloscMagazynowa
                                            });
                                        else surowce.Single(z => z.Towar.Id == poz.Towar_Id && z.KodDostawy == poz.Opis.Trim()).Ilosc += poz.IloscMagazynowa;
                                        zleElKPO.Single(s => s.Towar.Id == poz.Towar_Id && s.KodDostawy == poz.Opis.Trim()).Ilosc -= poz.IloscMagazynowa;
                                    }
                                    else
                                    {
                                        // Partial cover gives what is left and zeroes the pool
                                        // entry. Example: pool 2 and position 4 give surowce 2,
                                        // the pool becomes 0 and the document is not fully
                                        // covered. A later document then finds 0 and gets nothing.
                                        if (surowce.Where(m => m.Towar.Id == poz.Towar_Id && m.KodDostawy == poz.Opis.Trim()).Count() == 0)
                                            surowce.Add(new Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob()
                                            {
                                                Towar = poz.Towar,
                                                KodDostawy = poz.Opis.Trim(),
                                                Ilosc = zleElKPO.Single(s => s.Towar.Id == poz.Towar_Id && s.KodDostawy == poz.Opis.Trim()).Ilosc
                                            });
                                        else surowce.Single(z => z.Towar.Id == poz.Towar_Id && z.KodDostawy == poz.Opis.Trim()).Ilosc += zleElKPO.Single(s => s.Towar.Id == poz.Towar_Id && s.KodDostawy == poz.Opis.Trim()).Ilosc;
                                        zleElKPO.Single(s => s.Towar.Id == poz.Towar_Id && s.KodDostawy == poz.Opis.Trim()).Ilosc = 0;
                                        wszystkieGrzejnikiCale = false;
                                    }
                                }
                                else wszystkieGrzejnikiCale = false;
                            }
                            else wszystkieGrzejnikiCale = false;
                        }
                    }
                    // Only a document that took something from the pool goes to the ZK call; a
                    // document that took nothing is flagged instead through UstawFlagiDzieciom.
                    if (surowce.Count() > 0)
                    {
                        string numer2, pelnyNrGrz, pelnyNrWzr;
                        int grzId, wzrId;
                        // Passes the linked orders that have a positive quantity, or an empty
                        // array when powiazania is null, together with this document's share and
                        // the full-cover flag.
                        if (!Produkcja.SferaSubiekt.Sfera.Talnerio_ZrealizujZKprzyAkceptacjiZP(out numer2, out pelnyNrGrz, out grzId, out pelnyNrWzr, out wzrId, okno, Produkcja.Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT, dok, zlecenie, powiazania == null ? new Zlecenie[0] : powiazania.Where(p => p.Item4 > 0).Select(p => p.Item2).ToArray(), surowce.ToArray(), wszystkieGrzejnikiCale, Produkcja.Ustawienia.Handler.ParametryOgolne.TrybTestowania))
                        {
                            // On failure, deletes the attached-position transfer and every MM
                            // document made for earlier ZK documents. It also drops them from the
                            // order's MM list, then reports failure.
                            if (mmId != 0)
                            {
                                Produkcja.SferaSubiekt.Sfera.UsunDokument(mmId, true);
                                zlecenie.Dokumenty[TypDokumentuGT.MM].RemoveAll(d => d.Dokument_Id == mmId);
                            }
                            foreach (var mmGrzid in resultsGrzejnik)
                            {
                                Produkcja.SferaSubiekt.Sfera.UsunDokument(mmGrzid, true);
                                zlecenie.Dokumenty[TypDokumentuGT.MM].RemoveAll(d => d.Dokument_Id == mmGrzid);
                            }
                            ok = false;
                            return true;
                        }
                        else
                        {
                            // An id of 0 means that document was not made, so only non-zero ids
                            // are recorded and tracked for rollback.
                            if (grzId != 0)
                            {
                                resultsGrzejnik.Add(grzId);
                                zlecenie.Dokumenty[TypDokumentuGT.MM].Add(new ZlecenieDokument(Produkcja.Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                {
                                    Buffor = null,
                                    Dokument_Id = grzId,
                                    DoUsuniecia = false,
                                    Id = 0,
                                    NrPelny = pelnyNrGrz,
                                    Typ = TypDokumentuGT.MM,
                                    Zlecenie = zlecenie
                                });
                            }
                            if (wzrId != 0)
                            {
                                resultsGrzejnik.Add(wzrId);
                                zlecenie.Dokumenty[TypDokumentuGT.MM].Add(new ZlecenieDokument(Produkcja.Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                {
                                    Buffor = null,
                                    Dokument_Id = wzrId,
                                    DoUsuniecia = false,
                                    Id = 0,
                                    NrPelny = pelnyNrWzr,
                                    Typ = TypDokumentuGT.MM,
                                    Zlecenie = zlecenie
                                });
                            }
                            // Saved after each successful ZK document rather than once at the end.
                            zlecenie.ZapiszTylkoDokumenty(Produkcja.Program.BazaProdukcji);
                        }
                    }
                    else
                    {
                        //Oflaguj całe dokumenty możliwe do oflagowania...
                        UstawFlagiDzieciom(true, zlecenie.Nazwa + (powiazania == null ? "" : ", " + string.Join(", ", powiazania.Where(p => p.Item4 > 0).OrderBy(p => p.Item2.Id).Select(p => p.Item2.Nazwa).Distinct())), dok, TalnerioFlagaZK_Wprodukcji, TalnerioFlagaZK_WprodukcjiNr, "Realizowane na " + zlecenie.Nazwa + (powiazania == null ? "" : ", " + string.Join(", ", powiazania.Where(p => p.Item4 > 0).OrderBy(p => p.Item2.Id).Select(p => p.Item2.Nazwa).Distinct())), "(brak)", Produkcja.Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT);
                    }
                }
                // ZK documents in the MG or DOD warehouses get no allocation and are only flagged.
                // The flag text is the order name followed by the distinct names of linked orders
                // with a positive quantity, sorted by id, for example "Z1, Z4, Z7".
                foreach (var dok in zlecenie.Dokumenty[TypDokumentuGT.ZK]
                    .Where(d => d.DokumentGT != null && (d.DokumentGT.Magazyn_Id == TalnerioMagMG || d.DokumentGT.Magazyn_Id == TalnerioMagDOD))
                    .Select(d => d.DokumentGT))
                {
                    UstawFlagiDzieciom(true, zlecenie.Nazwa + (powiazania == null ? "" : ", " + string.Join(", ", powiazania.Where(p => p.Item4 > 0).OrderBy(p => p.Item2.Id).Select(p => p.Item2.Nazwa).Distinct())), dok, TalnerioFlagaZK_Wprodukcji, TalnerioFlagaZK_WprodukcjiNr, "Realizowane na " + zlecenie.Nazwa + (powiazania == null ? "" : ", " + string.Join(", ", powiazania.Where(p => p.Item4 > 0).OrderBy(p => p.Item2.Id).Select(p => p.Item2.Nazwa).Distinct())), "(brak)", Produkcja.Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT);
                }
                if (powiazania != null)
                {
                    // Each positive link becomes an attached-position element of order Item2. It
                    // takes its quantity from Item4, and its goods and trimmed delivery code from
                    // the document position Item1.
                    foreach (var p in powiazania.Where(p => p.Item4 > 0))
                    {
                        p.Item2.Elementy.Add(new ZlecenieElement(Produkcja.Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                        {
                            Id = 0,
                            DoUsuniecia = false,
                            Buffor = null,
                            Ilosc = p.Item4,
                            KodDostawy = p.Item1.Opis.Trim(),
                            PozycjaDokGT = p.Item1,
                            Rodzaj = RodzajElementu.PodpietaPozycja,
                            TowarGT = p.Item1.Towar,
                            Zlecenie = p.Item2,
                            Zrealizowano = 0
                        });
                        // Saved per linked order; the first save that fails ends the run with ok
                        // false.
                        if (!p.Item2.ZapiszTylkoElementy(Produkcja.Program.BazaProdukcji))
                        {
                            ok = false;
                            return true;
                        }
                    }
                }
                try
                {
                    try{
                        // Closes the wait form on success; ok true then tells the caller that
                        // acceptance went through.
                        if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                catch { }
                }catch { }
                ok = true;
                return true;
            }
            else
            {
                // For another NIP, false tells the caller this rule did not apply.
                ok = false;
                return false;
            }
        }
    }
}
