/*
 * Closes a WMS inventory count: it loads the inventory and the accepting user, checks the counted
 * positions, turns differences against book stock into shortfall and surplus lists, issues stock
 * documents for them through WystawInwentaryzacje, and then rewrites WMS records and location
 * entries to match what was scanned. Control moves in two stages: first the inventory is marked
 * Wykonana and saved, and only when that save succeeds (wyst) are locations and WMS items changed.
 * The inventory kind (Rodzaj) chooses both how differences are computed and which WMS updates run.
 * Each failure path returns false with a one-message err array, except a failed Kontrola, whose
 * own err is passed through. All database access goes through the shared Program.BazaProdukcji,
 * BazaMagazyn and BazaKadry connections.
 */
namespace Produkcja.SferaSubiekt
{
    using adWspolne;
    using NexoSfera;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    public static partial class Sfera
    {
        /// <summary>
        /// Returns true with an empty err when the inventory was saved as done. okno, wyswietlaj
        /// and the acceptor's UzytkownikGT are forwarded to WystawInwentaryzacje. With
        /// wystawDokumenty false, no documents are issued, but the inventory is still completed and
        /// the WMS updates still run. pozycje are the scanned positions: their Ean13 labels, and
        /// for Produktu and Zaginione also their Ean13_2 labels, drive both stages.
        /// </summary>
        public static bool WMSInwentaryzajca_Zakoncz(out string[] err, Form okno, int inwenturaId, adBazaProdukcja.Encje.PozycjaInwentaryzacji[] pozycje, int userId, string uwagi, bool wyswietlaj = false, bool wystawDokumenty = true)
        {
            adBazaProdukcja.Encje.Inwentaryzacja inw;
            // The inventory must load first because its Rodzaj, TowarGT and LokalizacjaWMS steer
            // everything below; a load failure gets its own message in the last else branch.
            if (adBazaProdukcja.Encje.Inwentaryzacja.Wczytaj(out inw, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, inwenturaId))
            {
                // Kontrola validates pozycje against this inventory and fills err itself, so its
                // failure branch returns false without overwriting err.
                if (Program.BazaProdukcji.WMSInwentaryzajca_Kontrola(out err, inwenturaId, pozycje))
                {
                    adBazaProdukcja.Encje.Uzytkownik inwenturzysta;
                    // A successful load can still yield a null user, so both conditions are
                    // required before the activity and module checks.
                    if (adBazaProdukcja.Encje.Uzytkownik.Wczytaj(out inwenturzysta, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, userId) && inwenturzysta != null)
                    {
                        if (inwenturzysta.Aktywny)
                        {
                            // Only an active user with the Magazynier module may accept the
                            // inventory; each refusal has its own message in the matching else
                            // branch.
                            if (inwenturzysta.MaModul(adBazaProdukcja.Encje.RodzajModulu.Magazynier))
                            {
                                // pods collects shortfalls: warehouse id, product, the missing
                                // quantity (always positive) and a label code, which stays empty
                                // for per-warehouse differences.
                                List<Tuple2<int, tordeTo.Encje.ITowarERP, decimal, string>> pods = new List<Tuple2<int, tordeTo.Encje.ITowarERP, decimal, string>>();
                                // poss collects surpluses in the same shape, holding the excess
                                // quantity instead.
                                List<Tuple2<int, tordeTo.Encje.ITowarERP, decimal, string>> poss = new List<Tuple2<int, tordeTo.Encje.ITowarERP, decimal, string>>();
                                // Rodzaj selects one branch. For Lokalizacji no difference lists
                                // are built here, so both lists stay empty and the no-document
                                // path below is taken.
                                if (inw.Rodzaj == adBazaProdukcja.Encje.RodzajInwentaryzacji.Masowa)
                                {
                                    // For Masowa, scanned positions are grouped by the warehouse
                                    // of the location read from their Ean13 label, so one
                                    // difference is computed per warehouse.
                                    var poMag = from x in pozycje
                                                group x by x.Ean13.LokalizacjaWMS.Magazyn1_Id into numGroup
                                                select numGroup;

                                    foreach (var item in poMag)
                                    {
                                        // Counted quantity for the warehouse is the sum of Ilosc
                                        // over all positions in the group, so several scans of the
                                        // same product add up.
                                        decimal pozJedn = item.Sum(x => x.Ilosc);
                                        // Book stock is the sum of the product's StanyMagazynowe
                                        // rows with the same Magazyn_Id; a warehouse with no rows
                                        // gives 0, and the whole count becomes a surplus.
                                        decimal stanJedn = inw.TowarGT.StanyMagazynowe.Where(x => x.Magazyn_Id == item.Key).Sum(x => x.Stan);
                                        // Example: a count of 12 against stock 10 puts 2 into
                                        // poss, and a count of 8 against 10 puts 2 into pods.
                                        // Equal values add nothing, so an exact count issues no
                                        // document for that warehouse.
                                        if (pozJedn > stanJedn)
                                        {
                                            poss.Add(new Tuple2<int, tordeTo.Encje.ITowarERP, decimal, string>(item.Key, inw.TowarGT, pozJedn - stanJedn, ""));
                                        }
                                        if (pozJedn < stanJedn)
                                        {
                                            pods.Add(new Tuple2<int, tordeTo.Encje.ITowarERP, decimal, string>(item.Key, inw.TowarGT, stanJedn - pozJedn, ""));
                                        }
                                    }
                                }
                                else if (inw.Rodzaj == adBazaProdukcja.Encje.RodzajInwentaryzacji.Lokalizacji)
                                {
                                }
                                else if (inw.Rodzaj == adBazaProdukcja.Encje.RodzajInwentaryzacji.Zaginione)
                                {
                                    //inwentaryzacja zaginionych = wszystkie produkty nie zeskanowane
                                    foreach(var item in inw.LokalizacjaWMS.Elementy.Where(x=>!pozycje.Any(q=>q.Ean13.Kod == adBazaProdukcja.EAN13Etykiety.EAN13EtykietyWMS(x).Kod)))
                                    {
                                        // For Zaginione, each element of the inventoried location
                                        // whose label code is not among the scans becomes a
                                        // shortfall in its own warehouse. The quantity is the
                                        // remaining quantity, or the initial quantity when no
                                        // remaining value is recorded, and the label code fills
                                        // the fourth slot.
                                        pods.Add(new Tuple2<int, tordeTo.Encje.ITowarERP, decimal, string>(item.WMS_Magazyn_Id, item.WMS_Towar, item.WMS_IloscPozostala ?? item.WMS_IloscPoczatkowa, adBazaProdukcja.EAN13Etykiety.EAN13EtykietyWMS(item).Kod));
                                    }
                                }
                                else if (inw.Rodzaj == adBazaProdukcja.Encje.RodzajInwentaryzacji.Produktu)
                                {
                                    // Produktu repeats the Masowa calculation, but groups by the
                                    // warehouse of the Ean13_2 label's location rather than the
                                    // Ean13 one.
                                    var poMag = from x in pozycje
                                                group x by x.Ean13_2.LokalizacjaWMS.Magazyn1_Id into numGroup
                                                select numGroup;

                                    foreach (var item in poMag)
                                    {
                                        // Same rule as the Masowa branch: counted total above
                                        // stock is a surplus, below stock a shortfall, and equal
                                        // gives no entry.
                                        decimal pozJedn = item.Sum(x => x.Ilosc);
                                        decimal stanJedn = inw.TowarGT.StanyMagazynowe.Where(x => x.Magazyn_Id == item.Key).Sum(x => x.Stan);
                                        if (pozJedn > stanJedn)
                                        {
                                            poss.Add(new Tuple2<int, tordeTo.Encje.ITowarERP, decimal, string>(item.Key, inw.TowarGT, pozJedn - stanJedn, ""));
                                        }
                                        if (pozJedn < stanJedn)
                                        {
                                            pods.Add(new Tuple2<int, tordeTo.Encje.ITowarERP, decimal, string>(item.Key, inw.TowarGT, stanJedn - pozJedn, ""));
                                        }
                                    }
                                }

                                // wyst becomes true only after the inventory itself is saved; the
                                // whole WMS stage below is gated on it.
                                bool wyst = false;
                                // Documents are issued only when at least one difference exists
                                // and the caller allows it; otherwise the inventory is completed
                                // without linked documents.
                                if ((pods.Count > 0 || poss.Count > 0) && wystawDokumenty)
                                {
                                    // Shortfalls go in the first array and surpluses in the
                                    // second, both titled with the inventory number. podId and
                                    // posId come back as (id, number) pairs of the issued
                                    // documents.
                                    if (WystawInwentaryzacje(out string komunikat, out var podId, out var posId, okno, pods.ToArray(), "Pod inwentaryzację: " + inw.NrPelny, poss.ToArray(), "Pod inwentaryzację: " + inw.NrPelny, wyswietlaj, inwenturzysta.UzytkownikGT, true))
                                    {
                                        // The inventory offers three slots per direction, so at
                                        // most the first three returned documents are recorded; an
                                        // empty array leaves the RW slots as they were.
                                        if (podId.Length > 0)
                                        {
                                            inw.RW1_Id = podId[0].Item1;
                                            inw.RW1_nrPelny = podId[0].Item2;
                                        }
                                        if (podId.Length > 1)
                                        {
                                            inw.RW2_Id = podId[1].Item1;
                                            inw.RW2_nrPelny = podId[1].Item2;
                                        }
                                        if (podId.Length > 2)
                                        {
                                            inw.RW3_Id = podId[2].Item1;
                                            inw.RW3_nrPelny = podId[2].Item2;
                                        }

                                        // Surplus documents fill the PW slots in the same way the
                                        // shortfall documents fill the RW slots.
                                        if (posId.Length > 0)
                                        {
                                            inw.PW1_Id = posId[0].Item1;
                                            inw.PW1_nrPelny = posId[0].Item2;
                                        }
                                        if (posId.Length > 1)
                                        {
                                            inw.PW2_Id = posId[1].Item1;
                                            inw.PW2_nrPelny = posId[1].Item2;
                                        }
                                        if (posId.Length > 2)
                                        {
                                            inw.PW3_Id = posId[2].Item1;
                                            inw.PW3_nrPelny = posId[2].Item2;
                                        }
                                        // Completion data is set only after documents were issued,
                                        // so a failed issue leaves the inventory status unchanged.
                                        inw.Status = adBazaProdukcja.Encje.StatusInwtaryzacji.Wykonana;
                                        inw.Akceptujacy = inwenturzysta;
                                        inw.DataAkceptacji = DateTime.Now;
                                        inw.Uwagi = uwagi.NaString();
                                        // A failed save returns false here, after
                                        // WystawInwentaryzacje has already run, and the WMS stage
                                        // is skipped.
                                        if (inw.Zapisz())
                                        {
                                            wyst = true;
                                        }
                                        else
                                        {
                                            err = new string[] { "Błąd zapisu do bazy danych" };
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        // A failed issue returns before any inventory or WMS
                                        // change is made.
                                        err = new string[] { "Błąd wystawiania dokumentów" };
                                        return false;
                                    }
                                }
                                else
                                {
                                    // Path with no differences or with wystawDokumenty false: the
                                    // inventory gets the completion fields and is saved without
                                    // document links.
                                    inw.Status = adBazaProdukcja.Encje.StatusInwtaryzacji.Wykonana;
                                    inw.Akceptujacy = inwenturzysta;
                                    inw.DataAkceptacji = DateTime.Now;
                                    if (inw.Zapisz())
                                    {
                                        wyst = true;
                                    }
                                    else
                                    {
                                        err = new string[] { "Błąd zapisu do bazy danych" };
                                        return false;
                                    }
                                }

                                // The WMS stage runs only after the inventory is saved. Its
                                // individual saves do not change the return value.
                                if (wyst)
                                {
                                    // A Podejrzana inventoried location is cleared back to NONE
                                    // once its inventory is done; a null LokalizacjaWMS skips this
                                    // step.
                                    if (inw.LokalizacjaWMS != null && inw.LokalizacjaWMS.StatusEx == adBazaProdukcja.Encje.StatusExLokalizacjiWMS.Podejrzana)//wczytalem wiec jest razem definiowana
                                    {
                                        inw.LokalizacjaWMS.StatusEx = adBazaProdukcja.Encje.StatusExLokalizacjiWMS.NONE;
                                        inw.LokalizacjaWMS.Zapisz();
                                    }

                                    // Masowa: the bulk-element lists of the locations are brought
                                    // in line with the scans, first flagging entries no longer
                                    // seen, then adding newly seen ones.
                                    if (inw.Rodzaj == adBazaProdukcja.Encje.RodzajInwentaryzacji.Masowa)
                                    {
                                        //usuwanie towarow masowych ne wystepujacych - kasuje jesli nie ma towwytystepowania
                                        var poMag = from x in pozycje
                                                    group x by x.Ean13.LokalizacjaWMS.Magazyn1_Id into numGroup
                                                    select numGroup;

                                        adBazaProdukcja.Encje.LokalizacjaWMS[] l = null;
                                        // Groups are rebuilt the same way as in the difference
                                        // step, so the same warehouses are visited.
                                        foreach (var item in poMag)
                                        {
                                            // For each warehouse that had scans, all locations
                                            // holding this bulk product in that warehouse are
                                            // loaded. Each one that no scanned Ean13 label points
                                            // to is handled in the loop below.
                                            adBazaProdukcja.Encje.LokalizacjaWMS.Wczytaj_WgTowarMasowyMagazyn(out l, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, inw.Towar_Id, item.Key);
                                            foreach (var lok in l.Where(l2 => !item.Any(p => p.Ean13.LokalizacjaWMS.Id == l2.Id)))
                                            {
                                                // Only this product's element is flagged
                                                // DoUsuniecia; other products' elements on the same
                                                // location stay as they are.
                                                lok.ElementyMasowe.First(x => x.Towar_Id == inw.Towar_Id).DoUsuniecia = true;
                                                lok.Zapisz(Program.BazaProdukcji, true);
                                            }
                                        }
                                        //dodawanie nowych obiektow
                                        foreach (var item in pozycje)
                                        {
                                            // Each scanned location that does not yet list this
                                            // product gets a new Masowy element with Id 0 and the
                                            // inventory's product; the Any check skips locations
                                            // that already list it.
                                            if (!item.Ean13.LokalizacjaWMS.ElementyMasowe.Any(x => x.Towar_Id == inw.Towar_Id))
                                            {
                                                item.Ean13.LokalizacjaWMS.ElementyMasowe.Add(new adBazaProdukcja.Encje.LokalizacjaWMSElement(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                                {
                                                    Id = 0,
                                                    Buffor = null,
                                                    DoUsuniecia = false,
                                                    LokalizacjaWMS = item.Ean13.LokalizacjaWMS,
                                                    Rodzaj = adBazaProdukcja.Encje.RodzajElementuLokalizacjiWMS.Masowy,
                                                    TowarGT = inw.TowarGT
                                                });

                                                // The location is saved right after each addition,
                                                // using the same Zapisz(BazaProdukcji, true) call as
                                                // for the flagged locations above.
                                                item.Ean13.LokalizacjaWMS.Zapisz(Program.BazaProdukcji, true);
                                            }
                                        }
                                    }
                                    // Lokalizacji: unscanned items leave the inventoried location
                                    // for the hall's Zaginelo location, and scanned items are
                                    // rebooked into the inventoried location.
                                    if (inw.Rodzaj == adBazaProdukcja.Encje.RodzajInwentaryzacji.Lokalizacji)
                                    {
                                        adBazaProdukcja.Encje.LokalizacjaWMS[] lokInw = null;
                                        // The target is the first location of kind Zaginelo in the
                                        // same hall as the inventoried one.
                                        adBazaProdukcja.Encje.LokalizacjaWMS.Wczytaj_WgHalaRodzaj(out lokInw, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, inw.LokalizacjaWMS.Hala_Id, adBazaProdukcja.Encje.RodzajLokalizacjiWMS.Zaginelo, null);
                                        adBazaProdukcja.Encje.LokalizacjaWMS lokInwentura = lokInw.FirstOrDefault();
                                        // If the hall has no such location, unscanned items stay
                                        // where they are, but scanned items are still processed
                                        // below.
                                        if (lokInwentura != null)
                                        {
                                            // An item counts as scanned when its EAN13EtykietyWMS
                                            // code equals any position's Ean13 code. Every element
                                            // is compared against all positions.
                                            foreach (var item in inw.LokalizacjaWMS.Elementy.Where(x => !pozycje.Any(q => q.Ean13.Kod == adBazaProdukcja.EAN13Etykiety.EAN13EtykietyWMS(x).Kod)))
                                            {
                                                //przenoszenie do lokalizacji zaginionych
                                                item.WMS_DataStatusu = DateTime.Now;
                                                // The item takes the Zaginelo location's warehouse
                                                // along with the location, and stays Aktywny rather
                                                // than being retired.
                                                item.WMS_LokalizacjaWMS = lokInwentura;
                                                item.WMS_Magazyn = lokInwentura.Magazyn1;
                                                item.WMS_Status = adBazaProdukcja.Encje.StatusWMS.Aktywny;
                                                item.ZapiszTylkoDaneWMS();
                                                // Each move writes a WMS service log. Opis joins the
                                                // object kind, object id and acting userId, so kind
                                                // K, object 15 and user 7 give "K - 15 - 7".
                                                var log = new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);
                                                log.Id = 0;
                                                // The log time comes from the server clock, while
                                                // WMS_DataStatusu above uses the local DateTime.Now.
                                                log.Data = Program.BazaProdukcji.CzasSerwera(false);
                                                log.Nazwa = "Inwentura-Lokalizacji " + inw.NrPelny + " -> (zaginęło)";
                                                log.Opis = item.WMS_RodzajObiektu.ToString() + " - " + item.WMS_IdObiektu.ToString() + " - " + userId.ToString();
                                                log.Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS;
                                                log.Serwisant = null;
                                                log.Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.Brak;
                                                log.Zapisz(Program.BazaProdukcji, false);
                                            }
                                        }

                                        foreach (var item in pozycje)
                                        {
                                            // Positions without a label or without a linked WMS
                                            // record are skipped entirely, with no update and no
                                            // log.
                                            if (item.Ean13 != null && item.Ean13.WMS != null)
                                            {
                                                // An item found here but booked in another location
                                                // marks that booked location Podejrzana. The inner
                                                // check avoids a save when the location already has
                                                // that status.
                                                if (item.Ean13.WMS.WMS_LokalizacjaWMS != null && item.Ean13.WMS.WMS_LokalizacjaWMS_Id != inw.LokalizacjaWMS_Id)
                                                {
                                                    if (item.Ean13.WMS.WMS_LokalizacjaWMS.StatusEx != adBazaProdukcja.Encje.StatusExLokalizacjiWMS.Podejrzana)
                                                    {
                                                        item.Ean13.WMS.WMS_LokalizacjaWMS.StatusEx = adBazaProdukcja.Encje.StatusExLokalizacjiWMS.Podejrzana;
                                                        item.Ean13.WMS.WMS_LokalizacjaWMS.Zapisz();
                                                    }
                                                }

                                                item.Ean13.WMS.WMS_DataStatusu = DateTime.Now;
                                                // The counted quantity replaces the remaining
                                                // quantity, and the item is rebooked into the
                                                // inventoried location and its warehouse.
                                                item.Ean13.WMS.WMS_IloscPozostala = item.Ilosc;
                                                item.Ean13.WMS.WMS_LokalizacjaWMS = inw.LokalizacjaWMS;
                                                item.Ean13.WMS.WMS_Magazyn = inw.LokalizacjaWMS.Magazyn1;
                                                item.Ean13.WMS.WMS_Status = adBazaProdukcja.Encje.StatusWMS.Aktywny;
                                                item.Ean13.WMS.ZapiszTylkoDaneWMS();
                                                var log = new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);
                                                log.Id = 0;
                                                log.Data = Program.BazaProdukcji.CzasSerwera(false);
                                                // The log name carries the inventory number and the
                                                // "przeniesiono" suffix, distinguishing moves of
                                                // scanned items from the "zaginęło" entries above.
                                                log.Nazwa = "Inwentura-Lokalizacji " + inw.NrPelny + " -> (przeniesiono)";
                                                log.Opis = item.Ean13.WMS.WMS_RodzajObiektu.ToString() + " - " + item.Ean13.WMS.WMS_IdObiektu.ToString() + " - " + userId.ToString();
                                                log.Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS;
                                                log.Serwisant = null;
                                                log.Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.Brak;
                                                log.Zapisz(Program.BazaProdukcji, false);
                                            }
                                        }
                                    }
                                    // Zaginione: items of the inventoried location that were not
                                    // found are set to Uszkodzony, and found ones are moved to
                                    // wherever their second label points.
                                    if (inw.Rodzaj == adBazaProdukcja.Encje.RodzajInwentaryzacji.Zaginione)
                                    {
                                        foreach (var item in inw.LokalizacjaWMS.Elementy.Where(x => !pozycje.Any(q => q.Ean13.Kod == adBazaProdukcja.EAN13Etykiety.EAN13EtykietyWMS(x).Kod)))
                                        {
                                            item.WMS_DataStatusu = DateTime.Now;
                                            // Unlike the Lokalizacji case, unscanned items are not
                                            // relocated; they only get the Uszkodzony status and a
                                            // "usunięto" log.
                                            item.WMS_Status = adBazaProdukcja.Encje.StatusWMS.Uszkodzony;
                                            item.ZapiszTylkoDaneWMS();
                                            var log = new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);
                                            log.Id = 0;
                                            log.Data = Program.BazaProdukcji.CzasSerwera(false);
                                            log.Nazwa = "Inwentura-Zaginęło " + inw.NrPelny + " -> (usunięto)";
                                            log.Opis = item.WMS_RodzajObiektu.ToString() + " - " + item.WMS_IdObiektu.ToString() + " - " + userId.ToString();
                                            log.Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS;
                                            log.Serwisant = null;
                                            log.Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.Brak;
                                            log.Zapisz(Program.BazaProdukcji, false);
                                        }

                                        foreach (var item in pozycje)
                                        {
                                            if (item.Ean13 != null && item.Ean13.WMS != null)
                                            {
                                                // Same Podejrzana marking as in the Lokalizacji
                                                // case, for items booked in a location other than
                                                // the inventoried one.
                                                if (item.Ean13.WMS.WMS_LokalizacjaWMS != null && item.Ean13.WMS.WMS_LokalizacjaWMS_Id != inw.LokalizacjaWMS_Id)
                                                {
                                                    if (item.Ean13.WMS.WMS_LokalizacjaWMS.StatusEx != adBazaProdukcja.Encje.StatusExLokalizacjiWMS.Podejrzana)
                                                    {
                                                        item.Ean13.WMS.WMS_LokalizacjaWMS.StatusEx = adBazaProdukcja.Encje.StatusExLokalizacjiWMS.Podejrzana;
                                                        item.Ean13.WMS.WMS_LokalizacjaWMS.Zapisz();
                                                    }
                                                }
                                                item.Ean13.WMS.WMS_DataStatusu = DateTime.Now;
                                                item.Ean13.WMS.WMS_IloscPozostala = item.Ilosc;
                                                // The destination is the location of the position's
                                                // Ean13_2 label, not the inventoried location, so
                                                // each found item can be placed separately.
                                                item.Ean13.WMS.WMS_LokalizacjaWMS = item.Ean13_2.LokalizacjaWMS;
                                                item.Ean13.WMS.WMS_Magazyn = item.Ean13_2.LokalizacjaWMS.Magazyn1;
                                                item.Ean13.WMS.WMS_Status = adBazaProdukcja.Encje.StatusWMS.Aktywny;
                                                item.Ean13.WMS.ZapiszTylkoDaneWMS();
                                                var log = new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);
                                                log.Id = 0;
                                                log.Data = Program.BazaProdukcji.CzasSerwera(false);
                                                log.Nazwa = "Inwentura-Zaginęło " + inw.NrPelny + " -> (przeniesiono)";
                                                log.Opis = item.Ean13.WMS.WMS_RodzajObiektu.ToString() + " - " + item.Ean13.WMS.WMS_IdObiektu.ToString() + " - " + userId.ToString();
                                                log.Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS;
                                                log.Serwisant = null;
                                                log.Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.Brak;
                                                log.Zapisz(Program.BazaProdukcji, false);
                                            }
                                        }
                                    }
                                    // Produktu: works over all active WMS records of the product
                                    // rather than over a single location.
                                    if (inw.Rodzaj == adBazaProdukcja.Encje.RodzajInwentaryzacji.Produktu)
                                    {
                                        adBazaProdukcja.Encje.WMS[] wmsy = null;
                                        // Loads every active WMS record of inv.Towar_Id; any
                                        // record whose label code matches no scanned Ean13 code is
                                        // set to Uszkodzony and logged.
                                        adBazaProdukcja.Encje.WMS.Wczytaj_WszystkieAktywneTw(out wmsy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, inw.Towar_Id, null);
                                        foreach (var item in wmsy.Where(x => !pozycje.Any(q => q.Ean13.Kod == adBazaProdukcja.EAN13Etykiety.EAN13EtykietyWMS(x).Kod)))
                                        {
                                            item.WMS_DataStatusu = DateTime.Now;
                                            item.WMS_Status = adBazaProdukcja.Encje.StatusWMS.Uszkodzony;
                                            item.ZapiszTylkoDaneWMS();
                                            var log = new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);
                                            log.Id = 0;
                                            log.Data = Program.BazaProdukcji.CzasSerwera(false);
                                            log.Nazwa = "Inwentura-Produktu " + inw.NrPelny + " -> (usunięto)";
                                            log.Opis = item.WMS_RodzajObiektu.ToString() + " - " + item.WMS_IdObiektu.ToString() + " - " + userId.ToString();
                                            log.Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS;
                                            log.Serwisant = null;
                                            log.Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.Brak;
                                            log.Zapisz(Program.BazaProdukcji, false);
                                        }

                                        // Scanned items are rebooked to their Ean13_2 location
                                        // with the counted quantity. Here the previous location is
                                        // not marked Podejrzana.
                                        foreach (var item in pozycje)
                                        {
                                            if (item.Ean13 != null && item.Ean13.WMS != null)
                                            {
                                                item.Ean13.WMS.WMS_DataStatusu = DateTime.Now;
                                                item.Ean13.WMS.WMS_IloscPozostala = item.Ilosc;
                                                item.Ean13.WMS.WMS_LokalizacjaWMS = item.Ean13_2.LokalizacjaWMS;
                                                item.Ean13.WMS.WMS_Magazyn = item.Ean13_2.LokalizacjaWMS.Magazyn1;
                                                item.Ean13.WMS.WMS_Status = adBazaProdukcja.Encje.StatusWMS.Aktywny;
                                                item.Ean13.WMS.ZapiszTylkoDaneWMS();
                                                var log = new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);
                                                log.Id = 0;
                                                log.Data = Program.BazaProdukcji.CzasSerwera(false);
                                                log.Nazwa = "Inwentura-Produktu " + inw.NrPelny + " -> (przeniesiono)";
                                                log.Opis = item.Ean13.WMS.WMS_RodzajObiektu.ToString() + " - " + item.Ean13.WMS.WMS_IdObiektu.ToString() + " - " + userId.ToString();
                                                log.Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS;
                                                log.Serwisant = null;
                                                log.Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.Brak;
                                                log.Zapisz(Program.BazaProdukcji, false);
                                            }
                                        }
                                    }
                                }
                            }
                            else { err = new string[] { "Użytkownik nie posiada dostępu do modułu Magazyniera" }; return false; }
                        }
                        else { err = new string[] { "Użytkownik nie jest aktywny" }; return false; }
                    }
                    else { err = new string[] { "Błąd wczytywania danych o użytkowniku" }; return false; }
                }
                else { return false; }
            }
            else { err = new string[] { "Błąd wczytywania danych o inwentaryzacji" }; return false; }

            // Reached only after the inventory was saved, since every failure path returns
            // earlier. Success ends with an empty, non-null err array.
            err = new string[] { };
            return true;
        }
    }
}
