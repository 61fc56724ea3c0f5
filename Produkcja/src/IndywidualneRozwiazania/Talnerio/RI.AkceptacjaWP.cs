/*
 * Distributes the finished radiators and semi-products of a production order when the order is
 * accepted, and runs only when the current tax number matches the one configured for this
 * solution. It first totals what the order produced and has not yet moved. It then hands that
 * stock out in a fixed order: attached positions due before the order's Termin, then customer
 * orders (ZK) by due date, then attached positions due later. Whatever is left is moved out with
 * MM documents. Each ZK gets a realization flag and comment through OdswiezFlagiDzieciom, chosen
 * from how much was covered and from the order elements linked to it. The two balance lists are
 * shared by all steps: the ZK step lowers them as it allocates, and later steps work only with
 * what is left. A failed ERP call ends the run with ok and the result both false, and documents
 * saved earlier in the run are not undone.
 */
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraWaitForm;
using Produkcja.Interfejs.Kierownictwo;
using Produkcja.SferaSubiekt;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.IndywidualneRozwiazania.Talnerio
{
    public partial class RI
    {
        /// <summary>
        /// ok and the return value are set to the same value on every path. okno may be null, in
        /// which case no wait form is shown. The order needs at least one position, because the
        /// hall of Pozycje[0] is used for every document issued here.
        /// </summary>
        public static bool PrzyAkceptacjiWP(out bool ok, Zlecenie zlecenie, Form okno)
        {
            // Every path inside this branch ends in a return, so the bare block at the end runs
            // only when the tax numbers differ.
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                try
                {
                    if (okno != null)
                    {
                        // Closes any splash or wait form that is already visible before ShowForm
                        // opens a new one. Errors here, and in the whole display step, are
                        // swallowed, so a UI problem never blocks the distribution.
                        try { if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm(); }
                        catch { }
                        // Shows the wait form owned by okno, with no fade in or fade out, and sets
                        // its caption and description.
                        SplashScreenManager.ShowForm(okno, typeof(DemoWaitForm), false, false);
                        SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                        SplashScreenManager.Default.SetWaitFormDescription("Trwa rozdysponowywanie wyników");
                    }
                }
                catch { }

                // Loads the ERP user for the configured AwpKonto account. That user is passed to
                // every document-issuing and flag call below. If loading fails, the method stops
                // before reading or writing any order data, and messageAwp is not used.
                if (!Program.BazaMagazyn.Uzytkownicy.PobierzUzytkownika(out tordeTo.Encje.IUzytkownikERP uzytkownikAwp, out string messageAwp, Ustawienia.Handler.ParametryMontazysta.AwpKonto))
                {
                    ok = false;
                    return false;
                }


                // Running balances keyed by goods Id plus delivery code: one list for
                // semi-products and one for finished radiators. Each key has at most one entry,
                // which the Count-then-Single pattern below relies on.
                var grzejnikiPolprodukty = new List<Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob>();
                var grzejnikiProduktyKoncowe = new List<Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob>();

                // Sums the production quantity of assignments still queued or in progress
                // (W_kolejce, W_tolku), for positions whose goods are in the radiator group or the
                // semi-product group. Example: assignments of 5 and 3 for the same goods and
                // delivery code give one entry with Ilosc 8.
                foreach (var pz in zlecenie.Pozycje.Where(p => p.TowarGT != null && (p.TowarGT.GrupaTowaru_Id == TalnerioGrupaGrzejniki || p.TowarGT.GrupaTowaru_Id == TalnerioGrupaPolprodukty)))
                    foreach (var przydzial in pz.Przydziały)
                        if (przydzial.Produkcja != null && (przydzial.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || przydzial.StatusPrzydzialu == StatusPrzydzialu.W_tolku))
                        {
                            if (pz.TowarGT.GrupaTowaru_Id == TalnerioGrupaGrzejniki)
                            {
                                // The first time a key appears a new entry is added, and after
                                // that the quantity is added to the existing entry. Single cannot
                                // throw here, because the Add branch keeps keys unique.
                                if (grzejnikiProduktyKoncowe.Count(g => g.Towar.Id == pz.TowarGT.Id && g.KodDostawy == pz.KodDostawy) == 0)
                                    grzejnikiProduktyKoncowe.Add(new Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob { Towar = pz.TowarGT, KodDostawy = pz.KodDostawy, Ilosc = przydzial.Produkcja.Ilosc });
                                else grzejnikiProduktyKoncowe.Single(g => g.Towar.Id == pz.TowarGT.Id && g.KodDostawy == pz.KodDostawy).Ilosc += przydzial.Produkcja.Ilosc;
                            }
                            if (pz.TowarGT.GrupaTowaru_Id == TalnerioGrupaPolprodukty)
                            {
                                // Same aggregation for semi-products, kept in a separate list so
                                // they can be moved out separately at the end.
                                if (grzejnikiPolprodukty.Count(g => g.Towar.Id == pz.TowarGT.Id && g.KodDostawy == pz.KodDostawy) == 0)
                                    grzejnikiPolprodukty.Add(new Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob { Towar = pz.TowarGT, KodDostawy = pz.KodDostawy, Ilosc = przydzial.Produkcja.Ilosc });
                                else grzejnikiPolprodukty.Single(g => g.Towar.Id == pz.TowarGT.Id && g.KodDostawy == pz.KodDostawy).Ilosc += przydzial.Produkcja.Ilosc;
                            }

                        }
                // Subtracts quantities already moved on this order's MM documents whose warehouse
                // is the entry warehouse of the first position's hall, leaving produced minus
                // moved. A movement is matched by the serial number of the position that started
                // its series, compared with the delivery code. Example: 8 produced and 3 moved
                // earlier leaves 5.
                foreach (tordeTo.Encje.IDokumentERP WM in zlecenie.Dokumenty[TypDokumentuGT.MM].Where(d => d.DokumentGT != null && d.DokumentGT.Magazyn_Id == zlecenie.Pozycje[0].Hala.MagazynWejscia_Id).Select(d => d.DokumentGT))
                    foreach (var poz in WM.PozycjeDokumentu)
                        foreach (var mr in poz.DokMagRuchy)
                        {
                            if (poz.Towar.GrupaTowaru_Id == TalnerioGrupaGrzejniki)
                            {
                                // Movements with no matching entry are skipped. A balance can drop
                                // below zero if more was moved than counted as produced, and the
                                // ZK and final MM steps below use only positive balances.
                                if (grzejnikiProduktyKoncowe.Count(g => g.Towar.Id == poz.Towar.Id && g.KodDostawy == mr.PoczatekSerii.PozycjaDokumentu.NumerSeryjny) == 1)
                                    grzejnikiProduktyKoncowe.Single(g => g.Towar.Id == poz.Towar.Id && g.KodDostawy == mr.PoczatekSerii.PozycjaDokumentu.NumerSeryjny).Ilosc -= mr.Ilosc;
                            }
                            // Same subtraction for semi-product movements, matched the same way.
                            if (poz.Towar.GrupaTowaru_Id == TalnerioGrupaPolprodukty)
                            {
                                if (grzejnikiPolprodukty.Count(g => g.Towar.Id == poz.Towar.Id && g.KodDostawy == mr.PoczatekSerii.PozycjaDokumentu.NumerSeryjny) == 1)
                                    grzejnikiPolprodukty.Single(g => g.Towar.Id == poz.Towar.Id && g.KodDostawy == mr.PoczatekSerii.PozycjaDokumentu.NumerSeryjny).Ilosc -= mr.Ilosc;
                            }
                        }
                // First pass over attached positions: only those whose sales deadline is before
                // the order's Termin, so they are served before any ZK. The array holds the same
                // entry objects as the balance list. Attached elements with no deadline are left
                // out of both passes.
                if (zlecenie.Elementy.Count(e => e.Rodzaj == RodzajElementu.PodpietaPozycja && e.PozycjaDokGT != null && e.PozycjaDokGT.Handlowy.TerminRealizacji.HasValue && e.PozycjaDokGT.Handlowy.TerminRealizacji.Value < zlecenie.Termin) > 0)
                    RozdysponujPodpiecia(grzejnikiProduktyKoncowe.Where(g => g.Towar.GrupaTowaru_Id == TalnerioGrupaGrzejniki).ToArray(), zlecenie.Elementy.Where(e => e.Rodzaj == RodzajElementu.PodpietaPozycja && e.PozycjaDokGT != null && e.PozycjaDokGT.Handlowy.TerminRealizacji.HasValue && e.PozycjaDokGT.Handlowy.TerminRealizacji.Value < zlecenie.Termin).ToArray(), zlecenie.Pozycje[0].Hala, okno, uzytkownikAwp);
                // Customer orders are served earliest first, by realization deadline or, when that
                // is missing, by issue date, with Id breaking ties. Each order takes from the
                // shared radiator balance, so later orders get only what is left.
                foreach (tordeTo.Encje.IDokumentERP ZK in zlecenie.Dokumenty[TypDokumentuGT.ZK].Where(d => d.DokumentGT != null).Select(d => d.DokumentGT).OrderBy(d => d.TerminRealizacji != null ? d.TerminRealizacji.Value : d.DataWyst).ThenBy(d => d.Id))
                {
                    // Outstanding quantity of this ZK per radiator goods and trimmed description.
                    // The description acts as the delivery code, so it must match the delivery
                    // codes of the balance entries.
                    List<Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob> rezerwacjeZK = new List<Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob>();

                    foreach (tordeTo.Encje.IPozycjaDokumentuERP poz in ZK.PozycjeDokumentu.Where(p => p.Towar != null && p.Towar.GrupaTowaru_Id == TalnerioGrupaGrzejniki))
                        if (rezerwacjeZK.Count(g => g.Towar.Id == poz.Towar.Id && g.KodDostawy == poz.Opis.Trim()) == 0)
                            rezerwacjeZK.Add(new Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob { Towar = poz.Towar, KodDostawy = poz.Opis.Trim(), Ilosc = poz.IloscMagazynowa });
                        else rezerwacjeZK.Single(g => g.Towar.Id == poz.Towar.Id && g.KodDostawy == poz.Opis.Trim()).Ilosc += poz.IloscMagazynowa;
                    // Cleared so that the read on the next line goes through the property getter
                    // again instead of reusing a list held on the document.
                    ZK.PodDokumenty = null;
                    // Subtracts what was already moved to this ZK's warehouse on MM documents
                    // linked to this ZK, so rezerwacjeZK holds only what still has to be
                    // delivered. Example: 10 ordered and 4 moved leaves 6.
                    foreach (tordeTo.Encje.IDokumentERP WM in ZK.PodDokumenty.Where(d => d.TypDokumentuGT == TypDokumentuGT.MM && d.Odbiorca_Id == ZK.Magazyn_Id && d.DoDokument_Id == ZK.Id))
                    {
                        foreach (var poz in WM.PozycjeDokumentu.Where(p => p.Towar != null && p.Towar.GrupaTowaru_Id == TalnerioGrupaGrzejniki))
                            foreach (var mr in poz.DokMagRuchy)
                            {
                                if (rezerwacjeZK.Count(g => g.Towar.Id == poz.Towar.Id && g.KodDostawy == mr.PoczatekSerii.PozycjaDokumentu.NumerSeryjny) == 1)
                                    rezerwacjeZK.Single(g => g.Towar.Id == poz.Towar.Id && g.KodDostawy == mr.PoczatekSerii.PozycjaDokumentu.NumerSeryjny).Ilosc -= mr.Ilosc;
                            }
                    }
                    //Nowe rozdysponowanie w oparciu o ilość na ZK
                    if (rezerwacjeZK.Where(p => p.Ilosc > 0).Count() == 0)
                    {
                        // Loads the order elements that reference this ZK's positions, from any
                        // production order, and keeps only attached positions.
                        ZlecenieElement[] elementyZK = null;
                        ZlecenieElement.Wczytaj_WgIdsPozycjiDokGT(out elementyZK, ZK.PozycjeDokumentu.Select(p => p.Id).ToArray(), Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                        elementyZK = elementyZK.Where(z => z.Rodzaj == RodzajElementu.PodpietaPozycja).ToArray();
                        // With no attached elements, the ZK is flagged fully realized and only
                        // this order is named.
                        if (elementyZK.Count() == 0)
                        {
                            OdswiezFlagiDzieciom(zK: true, ZK, zlecenie.Nazwa, flagaZK: TalnerioFlagaZK_ZrealizowanoCalkowicie, flagaZKnr: TalnerioFlagaZK_ZrealizowanoCalkowicieNr, komentarz: $"Zrealizowane całkowicie na {zlecenie.Nazwa} przy pomocy: ", uzytkownikERP: uzytkownikAwp);
                        }
                        else
                        {
                            // The ZK is fully realized only when every attached element has
                            // Zrealizowano of at least Ilosc; otherwise it is partial. Other
                            // orders are listed by name, sorted by element Id and deduplicated,
                            // with "ZP" turned into "ZP*". In the fully-realized comment, only
                            // elements that have already realized something are listed.
                            if (elementyZK.Count(z => z.Ilosc > z.Zrealizowano) == 0)
                                OdswiezFlagiDzieciom(zK: true, ZK, $"{zlecenie.Nazwa}, {string.Join(", ", elementyZK.OrderBy(z => z.Id).Select(z => z.Zlecenie.Nazwa.Replace("ZP", "ZP*")).Distinct())}", flagaZK: TalnerioFlagaZK_ZrealizowanoCalkowicie, flagaZKnr: TalnerioFlagaZK_ZrealizowanoCalkowicieNr, komentarz: $"Zrealizowane całkowicie na {zlecenie.Nazwa}, {string.Join(", ", elementyZK.Where(z => z.Zrealizowano > 0).OrderBy(z => z.Id).Select(z => z.Zlecenie.Nazwa.Replace("ZP", "ZP*")).Distinct())}, przy pomocy: ", uzytkownikERP: uzytkownikAwp);
                            else
                                OdswiezFlagiDzieciom(zK: true, ZK, $"{zlecenie.Nazwa}, {string.Join(", ", elementyZK.OrderBy(z => z.Id).Select(z => z.Zlecenie.Nazwa.Replace("ZP", "ZP*")).Distinct())}", flagaZK: TalnerioFlagaZK_ZrealizowaneCzesciowo, flagaZKnr: TalnerioFlagaZK_ZrealizowaneCzesciowoNr, komentarz: $"Częściowo zrealizowane na {zlecenie.Nazwa}, {string.Join(", ", elementyZK.Where(z => z.Zrealizowano > 0).OrderBy(z => z.Id).Select(z => z.Zlecenie.Nazwa.Replace("ZP", "ZP*")).Distinct())} przy pomocy: ", uzytkownikERP: uzytkownikAwp);
                        }
                    }
                    else
                    {
                        // Stays true unless a reservation for goods of kind Usluga cannot be fully
                        // covered. After the MM is issued it decides between the full flag and the
                        // partial flag.
                        bool waznyZK = true;
                        List<Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob> magazynowanieOkresloneRezerwacji = new List<Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob>();
                        // Walks only reservations that still have a positive quantity and takes
                        // stock for each one from the shared balance.
                        foreach (Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob rezerwacja in rezerwacjeZK.Where(p => p.Ilosc > 0)) // Czyli ile magazynować
                        {
                            // Only an entry with the same goods and delivery code and a positive
                            // quantity can cover the reservation.
                            if (grzejnikiProduktyKoncowe.Count(g => g.Towar.Id == rezerwacja.Towar.Id && g.KodDostawy == rezerwacja.KodDostawy && g.Ilosc > 0) == 1)
                            {
                                var wejscieDostepne = grzejnikiProduktyKoncowe.Single(g => g.Towar.Id == rezerwacja.Towar.Id && g.KodDostawy == rezerwacja.KodDostawy && g.Ilosc > 0);
                                // Covers the whole reservation when enough is left; otherwise
                                // takes everything left and sets the entry to zero. Example: 5
                                // available and 3 reserved allocates 3 and leaves 2; 2 available
                                // and 3 reserved allocates 2 and leaves 0. wejscieDostepne is the
                                // list entry itself, so later ZKs and the final MM step see the
                                // reduced balance.
                                if (wejscieDostepne.Ilosc >= rezerwacja.Ilosc)
                                {
                                    magazynowanieOkresloneRezerwacji.Add(new Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob { Towar = wejscieDostepne.Towar, KodDostawy = wejscieDostepne.KodDostawy, Ilosc = rezerwacja.Ilosc });
                                    wejscieDostepne.Ilosc -= rezerwacja.Ilosc;
                                }
                                else
                                {
                                    magazynowanieOkresloneRezerwacji.Add(new Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob { Towar = wejscieDostepne.Towar, KodDostawy = wejscieDostepne.KodDostawy, Ilosc = wejscieDostepne.Ilosc });
                                    wejscieDostepne.Ilosc = 0;
                                    if (rezerwacja.Towar.Rodzaj == RodzajTowaruERP.Usluga) waznyZK = false;
                                }
                            }
                            else
                            {
                                // No stock at all for this reservation, so a service line leaves
                                // the ZK not fully covered.
                                if (rezerwacja.Towar.Rodzaj == RodzajTowaruERP.Usluga) waznyZK = false;
                            }
                        }

                        // Nothing could be allocated to this ZK. Its flag then depends on whether
                        // one of this order's MM documents was already sent to it.
                        if (magazynowanieOkresloneRezerwacji.Count == 0)
                        {
                            //Sprawdź czy mamy WM
                            if (zlecenie.Dokumenty[TypDokumentuGT.MM].Count(d => d.DokumentGT != null && d.DokumentGT.Odbiorca_Id == ZK.Magazyn_Id && d.DokumentGT.DoDokument_Id == ZK.Id) == 0)
                            {
                                // No MM has gone to this ZK yet. It is flagged in production,
                                // unless some attached element has already realized a quantity,
                                // which makes it partial.
                                ZlecenieElement[] elementyZK = null;
                                ZlecenieElement.Wczytaj_WgIdsPozycjiDokGT(out elementyZK, ZK.PozycjeDokumentu.Select(p => p.Id).ToArray(), Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                                elementyZK = elementyZK.Where(z => z.Rodzaj == RodzajElementu.PodpietaPozycja).ToArray();
                                if (elementyZK.Count() == 0)
                                {
                                    OdswiezFlagiDzieciom(zK: true, ZK, zlecenie.Nazwa, flagaZK: TalnerioFlagaZK_Wprodukcji, flagaZKnr: TalnerioFlagaZK_WprodukcjiNr, komentarz: $"Realizowane na {zlecenie.Nazwa}", uzytkownikERP: uzytkownikAwp);
                                }
                                else
                                {
                                    // The comment lists only the orders whose elements have
                                    // realized something, while the second argument names every
                                    // linked order.
                                    if (elementyZK.Count(z => z.Zrealizowano > 0) > 0)
                                        OdswiezFlagiDzieciom(zK: true, ZK, $"{zlecenie.Nazwa}, {string.Join(", ", elementyZK.OrderBy(z => z.Id).Select(z => z.Zlecenie.Nazwa.Replace("ZP", "ZP*")).Distinct())}", flagaZK: TalnerioFlagaZK_ZrealizowaneCzesciowo, flagaZKnr: TalnerioFlagaZK_ZrealizowaneCzesciowoNr, komentarz: $"Częściowo zrealizowane na {zlecenie.Nazwa}, {string.Join(", ", elementyZK.Where(z => z.Zrealizowano > 0).OrderBy(z => z.Id).Select(z => z.Zlecenie.Nazwa.Replace("ZP", "ZP*")).Distinct())} przy pomocy: ", uzytkownikERP: uzytkownikAwp);
                                    else
                                        OdswiezFlagiDzieciom(zK: true, ZK, $"{zlecenie.Nazwa}, {string.Join(", ", elementyZK.OrderBy(z => z.Id).Select(z => z.Zlecenie.Nazwa.Replace("ZP", "ZP*")).Distinct())}", flagaZK: TalnerioFlagaZK_Wprodukcji, flagaZKnr: TalnerioFlagaZK_WprodukcjiNr, komentarz: $"Realizowane na {zlecenie.Nazwa}, {string.Join(", ", elementyZK.Where(z => z.Zrealizowano > 0).OrderBy(z => z.Id).Select(z => z.Zlecenie.Nazwa.Replace("ZP", "ZP*")).Distinct())}", uzytkownikERP: uzytkownikAwp);
                                }
                            }
                            else
                            {
                                // An MM from this order already went to this ZK, so it counts as
                                // partly served whatever the attached elements show.
                                ZlecenieElement[] elementyZK = null;
                                ZlecenieElement.Wczytaj_WgIdsPozycjiDokGT(out elementyZK, ZK.PozycjeDokumentu.Select(p => p.Id).ToArray(), Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                                elementyZK = elementyZK.Where(z => z.Rodzaj == RodzajElementu.PodpietaPozycja).ToArray();
                                if (elementyZK.Count() == 0)
                                {
                                    OdswiezFlagiDzieciom(zK: true, ZK, zlecenie.Nazwa, flagaZK: TalnerioFlagaZK_ZrealizowaneCzesciowo, flagaZKnr: TalnerioFlagaZK_ZrealizowaneCzesciowoNr, komentarz: $"Częściowo zrealizowane na {zlecenie.Nazwa} przy pomocy: ", uzytkownikERP: uzytkownikAwp);
                                }
                                else
                                    OdswiezFlagiDzieciom(zK: true, ZK, $"{zlecenie.Nazwa}, {string.Join(", ", elementyZK.OrderBy(z => z.Id).Select(z => z.Zlecenie.Nazwa.Replace("ZP", "ZP*")).Distinct())}", flagaZK: TalnerioFlagaZK_ZrealizowaneCzesciowo, flagaZKnr: TalnerioFlagaZK_ZrealizowaneCzesciowoNr, komentarz: $"Częściowo zrealizowane na {zlecenie.Nazwa}, {string.Join(", ", elementyZK.OrderBy(z => z.Id).Select(z => z.Zlecenie.Nazwa.Replace("ZP", "ZP*")).Distinct())} przy pomocy: ", uzytkownikERP: uzytkownikAwp);
                            }
                        }
                        else
                        {
                            // Issues one MM that moves the allocated quantities from the first
                            // position's hall to this ZK. The test-mode setting is passed through
                            // unchanged.
                            if (SferaSubiekt.Sfera.Talnerio_RozdysponujWyrobyNaZK(out string msg, out string nrWM, out int idWM, okno, uzytkownikAwp, ZK, zlecenie.Pozycje[0].Hala, magazynowanieOkresloneRezerwacji.ToArray(), Ustawienia.Handler.ParametryOgolne.TrybTestowania))
                            {
                                // Records the new MM on the order as a new document (Id 0) and
                                // saves only the order's document list.
                                zlecenie.Dokumenty[TypDokumentuGT.MM].Add(new ZlecenieDokument(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Buffor = null, Dokument_Id = idWM, DoUsuniecia = false, Id = 0, NrPelny = nrWM, Typ = TypDokumentuGT.MM, Zlecenie = zlecenie });
                                zlecenie.ZapiszTylkoDokumenty(Program.BazaProdukcji);
                                // Full or partial is decided the same way as when nothing was
                                // outstanding, except that the comment lists every linked order.
                                if (waznyZK)
                                {
                                    ZlecenieElement[] elementyZK = null;
                                    ZlecenieElement.Wczytaj_WgIdsPozycjiDokGT(out elementyZK, ZK.PozycjeDokumentu.Select(p => p.Id).ToArray(), Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                                    elementyZK = elementyZK.Where(z => z.Rodzaj == RodzajElementu.PodpietaPozycja).ToArray();
                                    if (elementyZK.Count() == 0)
                                    {
                                        OdswiezFlagiDzieciom(zK: true, ZK, zlecenie.Nazwa, flagaZK: TalnerioFlagaZK_ZrealizowanoCalkowicie, flagaZKnr: TalnerioFlagaZK_ZrealizowanoCalkowicieNr, komentarz: $"Zrealizowane całkowicie na {zlecenie.Nazwa} przy pomocy: ", uzytkownikERP: uzytkownikAwp);
                                    }
                                    else
                                    {
                                        if (elementyZK.Count(z => z.Ilosc > z.Zrealizowano) == 0)
                                            OdswiezFlagiDzieciom(zK: true, ZK, $"{zlecenie.Nazwa}, {string.Join(", ", elementyZK.OrderBy(z => z.Id).Select(z => z.Zlecenie.Nazwa.Replace("ZP", "ZP*")).Distinct())}", flagaZK: TalnerioFlagaZK_ZrealizowanoCalkowicie, flagaZKnr: TalnerioFlagaZK_ZrealizowanoCalkowicieNr, komentarz: $"Zrealizowane całkowicie na {zlecenie.Nazwa}, {string.Join(", ", elementyZK.OrderBy(z => z.Id).Select(z => z.Zlecenie.Nazwa.Replace("ZP", "ZP*")).Distinct())}, przy pomocy: ", uzytkownikERP: uzytkownikAwp);
                                        else
                                            OdswiezFlagiDzieciom(zK: true, ZK, $"{zlecenie.Nazwa}, {string.Join(", ", elementyZK.OrderBy(z => z.Id).Select(z => z.Zlecenie.Nazwa.Replace("ZP", "ZP*")).Distinct())}", flagaZK: TalnerioFlagaZK_ZrealizowaneCzesciowo, flagaZKnr: TalnerioFlagaZK_ZrealizowaneCzesciowoNr, komentarz: $"Częściowo zrealizowane na {zlecenie.Nazwa}, {string.Join(", ", elementyZK.OrderBy(z => z.Id).Select(z => z.Zlecenie.Nazwa.Replace("ZP", "ZP*")).Distinct())} przy pomocy: ", uzytkownikERP: uzytkownikAwp);
                                    }
                                }
                                else
                                {
                                    // A service line was not fully covered, so the ZK is flagged
                                    // partial however the attached elements stand.
                                    ZlecenieElement[] elementyZK = null;
                                    ZlecenieElement.Wczytaj_WgIdsPozycjiDokGT(out elementyZK, ZK.PozycjeDokumentu.Select(p => p.Id).ToArray(), Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                                    elementyZK = elementyZK.Where(z => z.Rodzaj == RodzajElementu.PodpietaPozycja).ToArray();
                                    if (elementyZK.Count() == 0)
                                    {
                                        OdswiezFlagiDzieciom(zK: true, ZK, zlecenie.Nazwa, flagaZK: TalnerioFlagaZK_ZrealizowaneCzesciowo, flagaZKnr: TalnerioFlagaZK_ZrealizowaneCzesciowoNr, komentarz: $"Częściowo zrealizowane na {zlecenie.Nazwa} przy pomocy: ", uzytkownikERP: uzytkownikAwp);
                                    }
                                    else
                                    {
                                        OdswiezFlagiDzieciom(zK: true, ZK, $"{zlecenie.Nazwa}, {string.Join(", ", elementyZK.OrderBy(z => z.Id).Select(z => z.Zlecenie.Nazwa.Replace("ZP", "ZP*")).Distinct())}", flagaZK: TalnerioFlagaZK_ZrealizowaneCzesciowo, flagaZKnr: TalnerioFlagaZK_ZrealizowaneCzesciowoNr, komentarz: $"Częściowo zrealizowane na {zlecenie.Nazwa}, {string.Join(", ", elementyZK.OrderBy(z => z.Id).Select(z => z.Zlecenie.Nazwa.Replace("ZP", "ZP*")).Distinct())} przy pomocy: ", uzytkownikERP: uzytkownikAwp);
                                    }
                                }
                            }
                            else
                            {
                                // A failed MM stops the whole run. Flags and documents already
                                // written for earlier ZKs stay as they are.
                                ok = false;
                                return false;
                            }
                        }
                    }
                }
                // Second pass over attached positions: those due on or after Termin, served from
                // whatever the customer orders left.
                if (zlecenie.Elementy.Count(e => e.Rodzaj == RodzajElementu.PodpietaPozycja && e.PozycjaDokGT != null && e.PozycjaDokGT.Handlowy.TerminRealizacji.HasValue && e.PozycjaDokGT.Handlowy.TerminRealizacji.Value >= zlecenie.Termin) > 0)
                    RozdysponujPodpiecia(grzejnikiProduktyKoncowe.Where(g => g.Towar.GrupaTowaru_Id == TalnerioGrupaGrzejniki).ToArray(), zlecenie.Elementy.Where(e => e.Rodzaj == RodzajElementu.PodpietaPozycja && e.PozycjaDokGT != null && e.PozycjaDokGT.Handlowy.TerminRealizacji.HasValue && e.PozycjaDokGT.Handlowy.TerminRealizacji.Value >= zlecenie.Termin).ToArray(), zlecenie.Pozycje[0].Hala, okno, uzytkownikAwp);
                // Any positive radiator balance left after all allocations is moved out with MM
                // documents when the order is completed.
                if (grzejnikiProduktyKoncowe.Where(g => g.Towar.GrupaTowaru_Id == TalnerioGrupaGrzejniki && g.Ilosc > 0).Count() > 0)
                {
                    // The call can produce up to two MM documents. Each is recorded only when its
                    // returned id is nonzero, and the document list is then saved once.
                    if (!SferaSubiekt.Sfera.Talnerio_WystawMMprzyZakanczaniuZP(out string msg, out string nrWMid, out int idWMid, out string nrWMp, out int idWMp, okno, uzytkownikAwp, zlecenie, zlecenie.Pozycje[0].Hala, grzejnikiProduktyKoncowe.Where(g => g.Towar.GrupaTowaru_Id == TalnerioGrupaGrzejniki && g.Ilosc > 0).ToArray(), Ustawienia.Handler.ParametryOgolne.TrybTestowania))
                    {
                        ok = false;
                        return false;
                    }
                    if (idWMid != 0) zlecenie.Dokumenty[TypDokumentuGT.MM].Add(new ZlecenieDokument(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Buffor = null, Dokument_Id = idWMid, DoUsuniecia = false, Id = 0, NrPelny = nrWMid, Typ = TypDokumentuGT.MM, Zlecenie = zlecenie });
                    if (idWMp != 0) zlecenie.Dokumenty[TypDokumentuGT.MM].Add(new ZlecenieDokument(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Buffor = null, Dokument_Id = idWMp, DoUsuniecia = false, Id = 0, NrPelny = nrWMp, Typ = TypDokumentuGT.MM, Zlecenie = zlecenie });
                    zlecenie.ZapiszTylkoDokumenty(Program.BazaProdukcji);
                }
                // A semi-product is moved out only when its balance is positive and no position of
                // this order lists it as a component, as returned by Skladniki for that position's
                // goods, norm and buffer. Example: semi-product X with 4 left is moved only if no
                // position's component list contains X's Id.
                if (grzejnikiPolprodukty.Where(g => g.Towar.GrupaTowaru_Id == TalnerioGrupaPolprodukty && zlecenie.Pozycje.Where(p => p.TowarGT != null).Count(p => adBazaProdukcja.BazaSubiektExt.Skladniki(p.TowarGT, p.NormaProdukcji, p.Buffor).Count(s => s.SkladnikKompletu_Id == g.Towar.Id) > 0) == 0 && g.Ilosc > 0).Count() > 0)
                {
                    if (!SferaSubiekt.Sfera.Talnerio_WystawMMprzyZakanczaniuZP(out string msg, out string nrWMid, out int idWMid, out string nrWMp, out int idWMp, okno, uzytkownikAwp, zlecenie, zlecenie.Pozycje[0].Hala, grzejnikiPolprodukty.Where(g => g.Towar.GrupaTowaru_Id == TalnerioGrupaPolprodukty && zlecenie.Pozycje.Where(p => p.TowarGT != null).Count(p => adBazaProdukcja.BazaSubiektExt.Skladniki(p.TowarGT, p.NormaProdukcji, p.Buffor).Count(s => s.SkladnikKompletu_Id == g.Towar.Id) > 0) == 0 && g.Ilosc > 0).ToArray(), Ustawienia.Handler.ParametryOgolne.TrybTestowania))
                    {
                        ok = false;
                        return false;
                    }
                    // Same recording rule as for radiators: only nonzero ids are added before the
                    // single save.
                    if (idWMid != 0) zlecenie.Dokumenty[TypDokumentuGT.MM].Add(new ZlecenieDokument(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Buffor = null, Dokument_Id = idWMid, DoUsuniecia = false, Id = 0, NrPelny = nrWMid, Typ = TypDokumentuGT.MM, Zlecenie = zlecenie });
                    if (idWMp != 0) zlecenie.Dokumenty[TypDokumentuGT.MM].Add(new ZlecenieDokument(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Buffor = null, Dokument_Id = idWMp, DoUsuniecia = false, Id = 0, NrPelny = nrWMp, Typ = TypDokumentuGT.MM, Zlecenie = zlecenie });
                    zlecenie.ZapiszTylkoDokumenty(Program.BazaProdukcji);
                }
                // ok is set before PrzyZakanczaniuZP runs, and true is returned whatever that call
                // reports; its zdjęcieWstrzymania output is not used.
                ok = true;
                PrzyZakanczaniuZP(out bool zdjęcieWstrzymania, zlecenie: zlecenie, okno: okno);
                return true;
            }
            {
                // Reached only when the tax number check fails, because the branch above returns
                // on every path.
                ok = false;
                return false;
            }
        }
    }
}
