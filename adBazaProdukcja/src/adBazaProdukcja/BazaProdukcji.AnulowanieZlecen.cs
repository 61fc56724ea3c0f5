/*
 * Adds production-order positions and assignments, cancels whole orders or single positions, and
 * checks whether an order is fully completed. DodajPozycjeDoZPc maps a date to a period start with
 * PodajDateZPc and reuses or creates the order for that period and station. It then builds a
 * position and one assignment and saves the order, the position and the assignment in that order.
 * AnulujZlecenie walks the order's positions twice: first it cancels assignments that have not
 * started, then it flags running ones and raises notifications. It delegates assignments that need
 * preparation to AnulujPrzydzialWymagajacyPrzygotowania, which works under a lock. Once no live
 * positions remain it marks the order Wycofywane; otherwise it calls
 * CzyZamowienieZrealizowaneCalkowicie, which sets Zakonczone when every position is covered or
 * cancelled and all its assignments are finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tordeTo;
using System.Data.SqlClient;
using System.Data;
using adBazaProdukcja.Encje;
using adWspolne;

namespace adBazaProdukcja
{
    public partial class BazaProdukcji
    {
        #region Tworzenie pozycji zlecenia ZPc

        /// <summary>
        /// Maps a date to the start of the period selected by rodzajZPc, so all work in one period
        /// lands on one order. 1 gives the year start, 2 the quarter start, 3 the month start, 4
        /// the start of the week via StartOfWeek with Monday, and 5 the date with its time cut off.
        /// Any other value gives null, which callers treat as failure.
        /// </summary>
        private DateTime? PodajDateZPc(DateTime data, int rodzajZPc)
        {
            if (rodzajZPc <= 0 || rodzajZPc >= 6)
                return null;
            else if (rodzajZPc == 1)
            {
                return new DateTime(data.Year, 1, 1);
            }
            else if (rodzajZPc == 2)
            {
                // Integer division picks the quarter's first month: month 8 gives ((8-1)/3)*3+1 =
                // 2*3+1 = 7, and month 3 gives (2/3)*3+1 = 1.
                return new DateTime(data.Year, (((data.Month - 1) / 3) * 3) + 1, 1);
            }
            else if (rodzajZPc == 3)
            {
                return new DateTime(data.Year, data.Month, 1);
            }
            else if (rodzajZPc == 4)
            {
                return data.StartOfWeek(DayOfWeek.Monday);
            }
            else if (rodzajZPc == 5)
            {
                return new DateTime(data.Year, data.Month, data.Day);
            }
            else
                return null;
        }
        /// <summary>
        /// Returns true with the new assignment in przydzial only if every step succeeds; each
        /// failure path returns false with przydzial null. There is no try/catch, so exceptions
        /// from loading, indexing or saving reach the caller. A failure after the order or position
        /// has been saved does not undo that save within this method.
        /// </summary>
        public bool DodajPozycjeDoZPc(out adBazaProdukcja.Encje.Przydział przydzial, DateTime data, int rodzajZPc, bool MontazystaKodyDostaw, Stanowisko stanowiskoPr, Stanowisko stanowiskoBr, Stanowisko stanowiskoKr, Uzytkownik poswiadczajacy, NormaProdukcji norma, decimal ilosc, string kodDostawy, string uwaga, bool uwolniony, bool akordowy)
        {
            Encje._Buffor fakeBuffor = new Encje._Buffor(this, this.BazaMagazyn, this.BazaKadry);
            Zlecenie zl = null;
            PozycjaZlecenia po = null;
            Przydział pr = null;
            // The time of day is dropped before mapping, so kind 5 and the order lookup both use
            // midnight of the given day.
            DateTime? d = PodajDateZPc(data.Date, rodzajZPc);
            if (d == null)
            {
                przydzial = null;
                return false;
            }
            Zlecenie[] zlecenia;
            // Looks up existing orders for the period start and the Kr station's Id. A false
            // result ends the method without creating anything.
            if (Zlecenie.Wczytaj_WgZPcZdnia(out zlecenia, this, BazaMagazyn, BazaKadry, d.Value, stanowiskoKr.Id, null))
            {
                if (zlecenia != null)
                {
                    if (zlecenia.Count() > 0)
                    {
                        // When several orders exist for the same period and station, the one with
                        // the highest Id is reused. It is set back to Aktywne and its deadline
                        // moves to the day after data, even if it was in another status before.
                        zl = zlecenia.OrderBy(z => z.Id).Last();
                        zl.StatusZlecenia = StatusZlecenia.Aktywne;
                        zl.Termin = data.AddDays(1);
                    }
                    else
                    {
                        zl = new Zlecenie(this, BazaMagazyn, BazaKadry, null);
                        zl.Id = 0;
                        zl.Info = "Zlecenie automatyczne";
                        zl.Nazwa = "";
                        zl.Kontrahent = null;
                        zl.StatusZlecenia = StatusZlecenia.Aktywne;
                        zl.Termin = data.AddDays(1);
                        zl.Tryb = TrybZlecenia.Prosty;
                        // The first user of the Kr station becomes creator, updater and acceptor.
                        // The station must have at least one user, or the indexer throws here.
                        zl.Użytkownik = stanowiskoKr.Uzytkownicy[0];
                        zl.DataUtworzenia = (DateTime)d;
                        zl.Stanowisko = stanowiskoKr;
                        zl.Aktualizujacy = stanowiskoKr.Uzytkownicy[0];
                        zl.DataAktualizacji = data;
                        zl.StanowiskoAktualizujacy = stanowiskoKr;
                        zl.Akceptujacy = stanowiskoKr.Uzytkownicy[0];
                        zl.DataAkceptacji = data;
                        zl.StanowiskoAkceptujacy = stanowiskoKr;
                        zl.Anulujacy = null;
                        // DataAnulowania is filled with data even though the order is active and
                        // has no cancelling user. Only Anulujacy and StanowiskoAnulujacy are left
                        // null.
                        zl.DataAnulowania = data;
                        zl.StanowiskoAnulujacy = null; ;
                        zl.Dokumenty = new Dictionary<tordeTo.Encje.TypDokumentuGT, List<ZlecenieDokument>>();
                        zl.Pozycje = new List<PozycjaZlecenia>();
                        zl.Elementy = new List<ZlecenieElement>();
                        // Three empty inner arrays are set so that the creator-warehouse lists are
                        // never null for a fresh order.
                        zl.MagazynyKreatora = new int[][] { new int[] { }, new int[] { }, new int[] { } };
                        zl.FlagaWlasna = null;
                        zl.FlagaWlasnaUwaga = "";
                        zl.PrzyczynaAnulowania = "";
                        zl.Buffor = null;
                    }
                    // The position is built from the norm's product and the Br station's hall.
                    // When MontazystaKodyDostaw is true, the in-production quantity counts only
                    // stock with the given delivery code; otherwise it counts all stock of the
                    // product. norma must be non-null here, since norma.TowarGT is read before
                    // anything else.
                    po = PozycjaZlecenia.KompletNaPozycje(norma.TowarGT, stanowiskoBr.Hala, norma, false, (!MontazystaKodyDostaw ? fakeBuffor.GetIloscWProdukcjiTw(norma.TowarGT.Id) : fakeBuffor.GetIloscWProdukcjiZKodemDostawyTw(norma.TowarGT.Id, kodDostawy)), this, BazaMagazyn, BazaKadry);
                    po.NormaProdukcji = norma;
                    po.Stanowisko = stanowiskoBr;
                    po.Ilosc_Zlecenia = ilosc;
                    po.Info = uwaga;
                    po.KodDostawy = kodDostawy;
                    po.Zlecenie = zl;
                    po.DoPozycjaDokumentu = null;
                    po.NadPozycjaZlecenia = null;
                    po.DomyslnieUwolniony = uwolniony;
                    // DomyslnieAkord comes from the norm, while the akordowy argument drives the
                    // assignment's own status and Akordowy flag below.
                    po.DomyslnieAkord = norma.DomyslnieAkord;
                    // Preparation is needed when the kind is one of the four Wymaga variants. The
                    // kind is read from the norm when one is set, and otherwise from the
                    // position's manual kind.
                    bool wymagaPrzygotowania = po.NormaProdukcji != null ?
                                                (po.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                                                    po.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                                                    po.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                                                    po.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) :
                                                (po.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga ||
                                                    po.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM ||
                                                    po.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste ||
                                                    po.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM);
                    // The status is chosen from two flags. akordowy true with preparation needed
                    // gives Akord_DoPrzygotowania, and without preparation gives Akord_W_kolejce.
                    // akordowy false gives DoPrzygotowania or W_kolejce in the same way. The
                    // assignment takes its quantity and hall from the position, so it covers the
                    // whole position quantity.
                    pr = new adBazaProdukcja.Encje.Przydział(this, BazaMagazyn, BazaKadry, null)
                    {
                        Id = 0,
                        PozycjaZlecenia = po,
                        StatusPrzydzialu = akordowy ? 
                                           (wymagaPrzygotowania ?
                                            StatusPrzydzialu.Akord_DoPrzygotowania : StatusPrzydzialu.Akord_W_kolejce) : 
                                           (wymagaPrzygotowania ?
                                            StatusPrzydzialu.DoPrzygotowania : StatusPrzydzialu.W_kolejce),
                        StanowiskoPracownika = stanowiskoPr,
                        Bloczki = new List<Bloczek>(),
                        Ilosc = po.Ilosc_Zlecenia,
                        Hala = po.Hala,
                        TerminZP = po.TerminRealizacji(),
                        DodatkoweInfo = uwaga,
                        Brygadzista = poswiadczajacy == null ? stanowiskoBr.Uzytkownicy[0] : poswiadczajacy,
                        FlagaWlasna = null,
                        FlagaWlasnaUwaga = "",
                        FlagaUwonienia = (uwolniony ? FlagaUwonieniaPrzydzialu.UwolnionyZKolejki : FlagaUwonieniaPrzydzialu.NormalnyTryb),
                        Akordowy = akordowy,
                        Anulowane = false,
                        AutoPauza = false,
                        Produkcja = null,
                        NormaProdukcji = po.NormaProdukcji,
                        Czas_z_reki = 0,
                        RodzajPrzygotowania_z_reki = RodzajPrzygotowania.NieWymaga,
                        WydanoJuzWszystkieElementy = false,
                        Sparowany = null,
                        SzacowanaDataOd = null,
                        SzacowanaDataDo = null,
                        ModyfikatorSkladnikowPrzydzialu = po.ModyfikatorSkladnikow,
                        Pomiary = new List<Pomiar>(),
                        DataPrzydzielenia = DateTime.Now
                    };
                    zl.Pozycje.Add(po);
                    // Only a newly built order needs a number. If the numbering source fails, the
                    // method exits before anything has been written.
                    if (zl.Id == 0)
                    {
                        string numer;
                        if (this.PobierzNumeratorZPc(out numer, rodzajZPc, data))
                            zl.Nazwa = numer;
                        else
                        {
                            przydzial = null;
                            return false;
                        }
                    }
                    // The order is saved first, then the position, and the assignment is inserted
                    // last. Each step runs only if the previous one returned true.
                    if (zl.Zapisz(this,true))
                        if (po.Zapisz(this, true))
                        {
                            // The assignment is linked both ways to the already saved position
                            // before it is inserted.
                            po.Przydziały.Add(pr);
                            pr.PozycjaZlecenia = po;
                            if (this.WstawNowyPrzydzial(pr, true, false, false, true))
                            {
                                przydzial = pr;
                                return true;
                            }
                            else
                            {
                                przydzial = null;
                                return false;
                            }
                        }
                        else
                        {
                            przydzial = null;
                            return false;
                        }
                    else
                    {
                        przydzial = null;
                        return false;
                    }
                }
                else
                {
                    // The lookup succeeded but returned a null array. This is treated like a
                    // failed lookup.
                    przydzial = null;
                    return false;
                }
            }
            else
            {
                przydzial = null;
                return false;
            }
        }
        #endregion
        #region Anulowanie Zleceń

        /// <summary>
        /// anulowane reports whether the order ended fully cancelled, as judged by
        /// CzyZamowienieAnulowaneCalkowicie. It stays false when only some positions were
        /// cancelled. With id_pozycji null every position is processed; otherwise only the position
        /// with that Id is. Any exception is caught and gives false, but changes already saved
        /// before the failure stay.
        /// </summary>
        public bool AnulujZlecenie(out bool anulowane, int id_zlecenia, int? id_pozycji, Uzytkownik anulujacy, Stanowisko stanowiskoAnulujacy, IBazaERP bazaMagazynowa)
        {
            try
            {
                anulowane = false;
                Zlecenie zl;
                // The order is loaded with the flag true, unlike the completion check below, which
                // passes false.
                if (Zlecenie.Wczytaj(out zl, this, BazaMagazyn, BazaKadry, id_zlecenia, true))
                {
                    // Only active orders, or orders already being withdrawn, can be cancelled, so
                    // repeating the call on a Wycofywane order processes its positions again. Any
                    // other status returns false with no change.
                    if (zl.StatusZlecenia == StatusZlecenia.Aktywne ||
                        zl.StatusZlecenia == StatusZlecenia.Wycofywane)
                    {
                        foreach (adBazaProdukcja.Encje.PozycjaZlecenia poz in zl.Pozycje)
                        {
                            if ((id_pozycji == null) ||
                                (id_pozycji != null && poz.Id == id_pozycji))
                            {
                                // First pass: assignments whose norm or manual kind requires
                                // preparation and that have not started are handed to
                                // AnulujPrzydzialWymagajacyPrzygotowania. Not started means
                                // waiting for or partly in preparation, or queued, in normal or
                                // piece-rate mode. If that method returns false, processing stops
                                // with false.
                                foreach (adBazaProdukcja.Encje.Przydział prz in poz.Przydziały.Where(p => p.NormaProdukcji != null && p.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                                                                                                        p.NormaProdukcji != null && p.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                                                                                                        p.NormaProdukcji == null && p.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga ||
                                                                                                        p.NormaProdukcji == null && p.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM ||
                                                                                                        p.NormaProdukcji != null && p.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                                                                                                        p.NormaProdukcji != null && p.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM ||
                                                                                                        p.NormaProdukcji == null && p.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste ||
                                                                                                        p.NormaProdukcji == null && p.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)
                                                                                            .Where(p => p.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania ||
                                                                                                        p.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo ||
                                                                                                        p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce ||
                                                                                                        p.StatusPrzydzialu == StatusPrzydzialu.Akord_DoPrzygotowania ||
                                                                                                        p.StatusPrzydzialu == StatusPrzydzialu.Akord_PrzygotowaneCzesciowo ||
                                                                                                        p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce))
                                {
                                    if (!this.AnulujPrzydzialWymagajacyPrzygotowania(prz, anulujacy, bazaMagazynowa))
                                        return false;
                                }
                                // Assignments that need no preparation are cancelled here only
                                // while still queued. They are also skipped when they have any
                                // active pallet.
                                foreach (Przydział prz in poz.Przydziały.Where(p => p.NormaProdukcji == null && p.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.NieWymaga ||
                                                        p.NormaProdukcji != null && p.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.NieWymaga)
                                                        .Where(p => p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce ||
                                                                    p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce))
                                {
                                    if (prz.Palety.Count(x => x.Status == StatusPalety.Aktywna) == 0)
                                    {
                                        // The status and cancel flag are saved first. After that,
                                        // rejects and pallets are deleted one by one, and the
                                        // results of those deletions are not checked.
                                        prz.StatusPrzydzialu = StatusPrzydzialu.ZakonczonyAnulowany;
                                        prz.Anulowane = true;
                                        if (!prz.ZapiszTylkoStatusiAnulowane(this))
                                            return false;

                                        foreach (OdrzutProdukcji odr in prz.OdrzutyProdukcji)
                                            OdrzutProdukcji.Usun(this, odr.Id);
                                        prz.OdrzutyProdukcji = null;
                                        foreach (adBazaProdukcja.Encje.Paleta pal in prz.Palety)
                                            adBazaProdukcja.Encje.Paleta.Usun(this, BazaMagazyn, BazaKadry, pal.Id);
                                        prz.Palety = null;
                                        // A paired assignment is unpaired on both sides, and each
                                        // side is saved. This keeps the other assignment from
                                        // pointing back at a cancelled one.
                                        if (prz.Sparowany != null)
                                        {
                                            prz.Sparowany.Sparowany = null;
                                            prz.Sparowany.ZapiszTylkoSparowany(null);
                                            prz.Sparowany = null;
                                            prz.ZapiszTylkoSparowany(null);
                                        }
                                    }
                                }
                            }
                        }
                        // Second pass over the same positions. It handles assignments that are
                        // paused or in progress, which the first pass left alone.
                        foreach (adBazaProdukcja.Encje.PozycjaZlecenia poz in zl.Pozycje)
                        {
                            if ((id_pozycji == null) ||
                                (id_pozycji != null && poz.Id == id_pozycji))
                            {
                                foreach (Przydział prz in poz.Przydziały.Where(p => p.StatusPrzydzialu == StatusPrzydzialu.Spauzowane ||
                                                                                    p.StatusPrzydzialu == StatusPrzydzialu.W_tolku ||
                                                                                    p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku))
                                {
                                    // Running assignments are not stopped here. Their cancel flag
                                    // is set on the loaded object, and an active notification tied
                                    // to the assignment is saved with the server time.
                                    prz.Anulowane = true;
                                    Powiadomienie pow = new Powiadomienie(this, BazaMagazyn, BazaKadry, null)
                                    {
                                        Id = 0,
                                        Przydzial = prz,
                                        Data = CzasSerwera(false),
                                        Flaga = FlagaPowiadomienia.Aktywne
                                    };
                                    if (!pow.Zapisz(this, true))
                                        return false;
                                }
                                // Each selected position is marked cancelled even if some of its
                                // assignments could only be flagged rather than ended.
                                poz.Anulowana = true;
                                if (!poz.ZapiszTylkoAnulowana(this))
                                    return false;
                            }
                        }
                        // Cancelling the whole order moves it to Wycofywane with the cancelling
                        // user, station and server time. It does not go straight to a final
                        // status.
                        if (id_pozycji == null)
                        {
                            zl.StatusZlecenia = StatusZlecenia.Wycofywane;
                            zl.Anulujacy = anulujacy;
                            zl.StanowiskoAnulujacy = stanowiskoAnulujacy;
                            zl.DataAnulowania = CzasSerwera(false);
                            if (!zl.Zapisz(this, false))
                                return false;
                            anulowane = CzyZamowienieAnulowaneCalkowicie(id_zlecenia);
                        }
                        else
                        {
                            // For a single position, the order is withdrawn only when no position
                            // is left uncancelled. For example, with three positions of which two
                            // were cancelled earlier, cancelling the third triggers the
                            // withdrawal.
                            if (zl.Pozycje.Count(p => p.Anulowana == false) == 0)
                            {
                                zl.StatusZlecenia = StatusZlecenia.Wycofywane;
                                zl.Anulujacy = anulujacy;
                                zl.StanowiskoAnulujacy = stanowiskoAnulujacy;
                                zl.DataAnulowania = CzasSerwera(false);
                                if (!zl.Zapisz(this, false))
                                    return false;
                                anulowane = CzyZamowienieAnulowaneCalkowicie(id_zlecenia);
                            }
                            else
                            {
                                // Some positions remain live, so the order may now count as
                                // completed instead. The boolean result is not used, and the
                                // method still returns true.
                                this.CzyZamowienieZrealizowaneCalkowicie(id_zlecenia);
                            }
                        }
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                anulowane = false;
                return false;
            }
        }
        /// <summary>
        /// Returns true when the lock call fails or reports that no new lock was created. In those
        /// cases the assignment is left untouched, and the caller's loop goes on. Returns false
        /// only when saving fails after the lock was taken, and the lock is released on that path
        /// too.
        /// </summary>
        public bool AnulujPrzydzialWymagajacyPrzygotowania(Przydział prz, Uzytkownik anulujacy, IBazaERP bazaMagazynowa)
        {
            bool utworzonaBlokada = false;
            Blokada blokada;
            // Takes a lock on the assignment for the cancelling user, passing 60 as the lock
            // call's last argument.
            if (Blokada.ZalozBlokade(out utworzonaBlokada, out blokada, this, bazaMagazynowa, this.BazaKadry, TypObiektu.Przydzial, prz.Id, anulujacy, 60))
            {
                if (utworzonaBlokada)
                {
                    // With no stock movements at all, nothing was issued, so the assignment can be
                    // ended as cancelled outright.
                    if (prz.RuchyMagazynowe.Count == 0)
                    {
                        prz.StatusPrzydzialu = StatusPrzydzialu.ZakonczonyAnulowany;
                        prz.Anulowane = true;
                        if (!prz.ZapiszTylkoStatusiAnulowane(this))
                        {
                            Blokada.ZdejmijBlokade(this, this.BazaMagazyn, this.BazaKadry, TypObiektu.Przydzial, prz.Id, anulujacy);
                            return false;
                        }
                    }
                    else
                    {
                        bool anulowac = true;
                        string numerTw;
                        tordeTo.Encje.ITowarERP towarERP;
                        // If the product cannot be found, the component check is skipped and
                        // anulowac stays true, so the assignment is fully cancelled.
                        if (BazaMagazyn.Towary.PobierzTowar(out towarERP, out numerTw, prz.PozycjaZlecenia.IdTw_Sub))
                        {
                            tordeTo.Encje.ISkladnikERP[] sklads = BazaSubiektExt.Skladniki(towarERP, prz.NormaProdukcji, prz.Buffor);
                            for (int i = 0; i < sklads.Length; i++)
                            {
                                var skl = sklads[i];
                                // For each component of the kit, the quantity from accepted issues
                                // to production is compared with the quantity from accepted
                                // receipts from production. Issues include excess issues. For
                                // example, 10 issued plus 2 excess issued, against 12 received
                                // back, balances. 12 against 9 does not.
                                if (prz.RuchyMagazynowe.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję ||
                                                                   r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję) &&
                                                                   r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                                                            .SelectMany(p => p.PozycjeRuchuMagazynowego)
                                                      .Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
                                                      .Sum(p => p.Ilosc) !=
                                    prz.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji &&
                                                                   r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                                                            .SelectMany(p => p.PozycjeRuchuMagazynowego)
                                                      .Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
                                                      .Sum(p => p.Ilosc))
                                {
                                    // One unbalanced component is enough to stop checking the
                                    // rest.
                                    anulowac = false;
                                    break;
                                }
                            }
                        }
                        // When every component balances, the material has come back, so the
                        // assignment is ended as cancelled.
                        if (anulowac)
                        {
                            prz.StatusPrzydzialu = StatusPrzydzialu.ZakonczonyAnulowany;
                            prz.Anulowane = true;
                            if (!prz.ZapiszTylkoStatusiAnulowane(this))
                            {
                                Blokada.ZdejmijBlokade(this, this.BazaMagazyn, this.BazaKadry, TypObiektu.Przydzial, prz.Id, anulujacy);
                                return false;
                            }
                        }
                        else
                        {
                            // When some material is still outstanding, only the cancel flag is set
                            // and the status stays unchanged. The assignment stays in its current
                            // state until the stock movements settle.
                            prz.Anulowane = true;
                            if (!prz.ZapiszTylkoAnulowane(this))
                            {
                                Blokada.ZdejmijBlokade(this, this.BazaMagazyn, this.BazaKadry, TypObiektu.Przydzial, prz.Id, anulujacy);
                                return false;
                            }
                        }
                    }
                    // The lock is released on the success path as well.
                    Blokada.ZdejmijBlokade(this, bazaMagazynowa, this.BazaKadry, TypObiektu.Przydzial, prz.Id, anulujacy);
                    return true;
                }
                else
                    return true;
            }
            else
                return true;
        }
        #endregion
        #region Weryfikacja wykonania całego ZPc
        /// <summary>
        /// Sets the order to Zakonczone and returns true only for an active order in which every
        /// position passes the check. A position passes when it is cancelled, or when its ordered
        /// quantity is covered by the assignments that are not deleted. Every one of its
        /// assignments must also be finished, cancelled-finished or deleted. Errors, including
        /// exceptions, give false.
        /// </summary>
        public bool CzyZamowienieZrealizowaneCalkowicie(int id_zlecenia)
        {
            try
            {
                Zlecenie zam;
                if (Zlecenie.Wczytaj(out zam, this, BazaMagazyn, BazaKadry, id_zlecenia, false))
                {
                    // Orders in any other status, such as Wycofywane, are never moved to
                    // Zakonczone here.
                    if (zam.StatusZlecenia == StatusZlecenia.Aktywne)
                    {
                        foreach (adBazaProdukcja.Encje.PozycjaZlecenia pp in zam.Pozycje)
                        {
                            // Deleted assignments do not count toward coverage. For example, an
                            // ordered quantity of 10 with assignments of 6 and 4, plus a deleted
                            // one of 3, sums to 10, and 10 <= 10 passes. Without the 4 it sums to
                            // 6 and the check fails.
                            if (pp.Ilosc_Zlecenia <= pp.Przydziały.Where(p => p.StatusPrzydzialu != StatusPrzydzialu.Usuniety)
                                                                  .Sum(x => x.Ilosc) ||
                                pp.Anulowana)
                            {
                                // A position with no assignments passes this count as 0 == 0, so
                                // it only blocks completion through the quantity check above.
                                if (pp.Przydziały.Where(p => p.StatusPrzydzialu == StatusPrzydzialu.Zakończone ||
                                                             p.StatusPrzydzialu == StatusPrzydzialu.ZakonczonyAnulowany ||
                                                             p.StatusPrzydzialu == StatusPrzydzialu.Usuniety)
                                                 .Count() == pp.Przydziały.Count) { } //wszystkie przydziały dla pozycji zakończone
                                else
                                    return false;
                            }
                            else
                                return false;
                        }
                        // Reaching this line means no position failed. An order with no positions
                        // is therefore also marked completed.
                        zam.StatusZlecenia = StatusZlecenia.Zakonczone;
                        if (zam.Zapisz(this, false))
                            return true;
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
