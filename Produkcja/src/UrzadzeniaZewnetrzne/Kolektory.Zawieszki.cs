/*
 * Handles handheld-collector scans of label barcodes: moving a Zawieszka label through its
 * transport statuses and recording that a label was printed. Each method decodes the scanned
 * string with EAN13Etykiety, checks the label kind, loads the needed entities from bazaPGT,
 * changes fields and saves. Only a true from the save gives success. The transport status goes
 * Sprawdzone, then PodniesionePrzezWozek, then OdstawionePrzezWozek, then Wyslane, and the pick-up
 * step may be skipped. Failures return false with a Polish message in err. Load and save failures
 * and exceptions also write a LogSerwisowy entry, while rejected barcodes and wrong statuses do
 * not.
 */
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adWspolne;
using System;

namespace Produkcja.UrzadzeniaZewnetrzne
{
    using Encje = adBazaProdukcja.Encje;

    public static partial class Kolektory
    {
        /// <summary>
        /// Marks a scanned Zawieszka as picked up by the forklift operator identified by userId.
        /// The label must currently be Sprawdzone or already PodniesionePrzezWozek. Returns true
        /// with an empty err only after the label save succeeds.
        /// </summary>
        public static bool Kolektory_PodniesPalete(adBazaProdukcja.BazaProdukcji bazaPGT, out string err, string kodKreskowy, int userId)
        {
            // Any exception thrown inside this block, including one from a log write in a failure
            // branch, ends in the catch below as error 000.
            try
            {
                // The decoded Rodzaj drives every branch that follows. NONE means the string was
                // not recognised as any label kind.
                EAN13Etykiety kod = new EAN13Etykiety(kodKreskowy, bazaPGT);
                if (kod.Rodzaj != RodzajEtykiety.NONE)
                {
                    // Sticker kinds are valid barcodes but are rejected here, because only a
                    // Zawieszka carries a transport status.
                    if (kod.Rodzaj == RodzajEtykiety.Zawieszka)
                    {
                        // The user is loaded before the label, so a bad userId fails as error 003
                        // even when the barcode is fine. A false result and a null entity are
                        // treated the same.
                        if (Encje.Uzytkownik.Wczytaj(out Encje.Uzytkownik uzytkownik, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, userId, false) && uzytkownik != null)
                        {
                            // The label id comes from the decoded barcode's Zawieszka_IdEtykiety
                            // via NaInt(). A missing row or a null result both fall to error 002.
                            if (Encje.EtykietaPozycjiZlecenia.Wczytaj(out Encje.EtykietaPozycjiZlecenia etykietaPozycjiZlecenia, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, kod.Zawieszka_IdEtykiety.NaInt(), false) && etykietaPozycjiZlecenia != null)
                            {
                                // PodniesionePrzezWozek is accepted as well, so a repeated pick-up
                                // scan succeeds. It overwrites the operator and pick-up time with
                                // the latest scan.
                                if (etykietaPozycjiZlecenia.Status == StatusEtykietaPozycjiZlecenia.Sprawdzone || etykietaPozycjiZlecenia.Status == StatusEtykietaPozycjiZlecenia.PodniesionePrzezWozek)
                                {
                                    etykietaPozycjiZlecenia.Status = StatusEtykietaPozycjiZlecenia.PodniesionePrzezWozek;
                                    etykietaPozycjiZlecenia.OperatorWozka = uzytkownik;
                                    // Timestamps come from bazaPGT.CzasSerwera(), so all
                                    // collectors record the same clock regardless of device time.
                                    etykietaPozycjiZlecenia.DataPoniesienia = bazaPGT.CzasSerwera();
                                    // Nothing before this line is persisted. If the save returns
                                    // false, the in-memory changes are simply dropped with the
                                    // entity.
                                    if (etykietaPozycjiZlecenia.Zapisz(bazaPGT))
                                    {
                                        err = "";
                                        return true;
                                    }
                                    else
                                    {
                                        err = "Błąd zapisu danych o zawieszce.";
                                        // The log entry's own save result is ignored, so a failed
                                        // log write does not change the false returned to the
                                        // caller.
                                        new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_PodniesPalete", Opis = $"error 001 {kodKreskowy}", Rodzaj = Encje.RodzajLoguSerwisowego.BladOgolny, Status = Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                                        return false;
                                    }
                                }
                                else
                                {
                                    // Any other status, for example OdstawionePrzezWozek or
                                    // Wyslane, is rejected without a log entry.
                                    err = "Zawieszka minęła już transport.";
                                    return false;
                                }
                            }
                            else
                            {
                                err = "Nie odnaleziono Zawieszki";
                                new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_PodniesPalete", Opis = $"error 002 {kodKreskowy}", Rodzaj = Encje.RodzajLoguSerwisowego.BladOgolny, Status = Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                                return false;
                            }
                        }
                        else
                        {
                            err = "Błąd wczytywania danych o użytkowniku.";
                            new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_PodniesPalete", Opis = $"error 003 {kodKreskowy}", Rodzaj = Encje.RodzajLoguSerwisowego.BladOgolny, Status = Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                            return false;
                        }
                    }
                    else
                    {
                        err = "Przewozić paletę można tylko dla zawieszek.";
                        return false;
                    }
                }
                else
                {
                    // An unrecognised barcode is reported without writing a service log.
                    err = "Błędny kod kreskowy";
                    return false;
                }
            }
            catch (Exception e1)
            {
                err = "Nieokreślony błąd";
                // This log write sits outside the try. If it throws, the exception leaves the
                // method instead of returning false.
                new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_PodniesPalete", Opis = $"error 000 {kodKreskowy} {e1.Message}", Rodzaj = Encje.RodzajLoguSerwisowego.BladOgolny, Status = Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                return false;
            }
        }
        /// <summary>
        /// Marks a scanned Zawieszka as set down by the operator and, when nowaLokalizacjaId is
        /// non-zero, moves it to that warehouse location. All changes are written by a single label
        /// save.
        /// </summary>
        public static bool Kolektory_OdstawPalete(adBazaProdukcja.BazaProdukcji bazaPGT, out string err, string kodKreskowy, int userId, int nowaLokalizacjaId=0)
        {
            try
            {
                EAN13Etykiety kod = new EAN13Etykiety(kodKreskowy, bazaPGT);
                if (kod.Rodzaj != RodzajEtykiety.NONE)
                {
                    if (kod.Rodzaj == RodzajEtykiety.Zawieszka)
                    {
                        if (Encje.Uzytkownik.Wczytaj(out Encje.Uzytkownik uzytkownik, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, userId, false) && uzytkownik != null)
                        {
                            if (Encje.EtykietaPozycjiZlecenia.Wczytaj(out Encje.EtykietaPozycjiZlecenia etykietaPozycjiZlecenia, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, kod.Zawieszka_IdEtykiety.NaInt(), false) && etykietaPozycjiZlecenia != null)
                            {
                                // The same two statuses as for pick-up are accepted, so a label
                                // can go straight from Sprawdzone to set down without a separate
                                // pick-up scan.
                                if (etykietaPozycjiZlecenia.Status == StatusEtykietaPozycjiZlecenia.Sprawdzone || etykietaPozycjiZlecenia.Status == StatusEtykietaPozycjiZlecenia.PodniesionePrzezWozek)
                                {
                                    // When pick-up was skipped, the pick-up time is filled in now,
                                    // so both DataPoniesienia and DataOdlozenia end up set. A
                                    // label already picked up keeps its earlier pick-up time.
                                    if (etykietaPozycjiZlecenia.Status == StatusEtykietaPozycjiZlecenia.Sprawdzone)
                                        etykietaPozycjiZlecenia.DataPoniesienia = bazaPGT.CzasSerwera();
                                    etykietaPozycjiZlecenia.Status = StatusEtykietaPozycjiZlecenia.OdstawionePrzezWozek;
                                    etykietaPozycjiZlecenia.OperatorWozka = uzytkownik;
                                    // The operator is overwritten with the set-down user, who may
                                    // differ from the one who picked the label up.
                                    etykietaPozycjiZlecenia.DataOdlozenia = bazaPGT.CzasSerwera();

                                    #region zmiana lokalizacji
                                    // The default of 0 means no location change. Only the status,
                                    // operator and dates are updated then.
                                    if (nowaLokalizacjaId != 0)
                                    {
                                        // The target location is loaded through the static Program
                                        // databases rather than bazaPGT, so this lookup and the
                                        // move log below can hit a different connection from the
                                        // label save. An id that loads nothing leaves the
                                        // location fields unchanged and the set-down still
                                        // proceeds.
                                        LokalizacjaWMS.Wczytaj(out LokalizacjaWMS nowaLokalizacja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, nowaLokalizacjaId, false);
                                        if (nowaLokalizacja != null)
                                        {
                                            // The previous location is kept only for the log text.
                                            // It may be null, in which case the log shows "-" in
                                            // its place.
                                            LokalizacjaWMS lokalizacja = etykietaPozycjiZlecenia.WMS_LokalizacjaWMS;
                                            etykietaPozycjiZlecenia.WMS_Status = StatusWMS.Aktywny;
                                            // The remaining quantity is reset to the initial one.
                                            // For example, initial 40 and remaining 12 become
                                            // remaining 40.
                                            etykietaPozycjiZlecenia.WMS_IloscPozostala = etykietaPozycjiZlecenia.WMS_IloscPoczatkowa;
                                            // This status date uses the local machine clock,
                                            // unlike the server-time stamps used for the transport
                                            // dates.
                                            etykietaPozycjiZlecenia.WMS_DataStatusu = DateTime.Now;
                                            etykietaPozycjiZlecenia.WMS_LokalizacjaWMS = nowaLokalizacja;
                                            // The warehouse is taken from the new location's
                                            // Magazyn1, so location and warehouse stay consistent
                                            // on the label.
                                            etykietaPozycjiZlecenia.WMS_Magazyn = nowaLokalizacja.Magazyn1;

                                            // This info entry is written before the label is saved,
                                            // so a move can appear in the service log even
                                            // when that save fails.
                                            new Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Data = Program.BazaProdukcji.CzasSerwera(), Nazwa = "Kolektory_OdstawPalete", Opis = $"{etykietaPozycjiZlecenia.WMS_RodzajObiektu} - {etykietaPozycjiZlecenia.WMS_IdObiektu} - {userId}{lokalizacja?.Symbol??"-"}->{etykietaPozycjiZlecenia.WMS_LokalizacjaWMS.Symbol}", Rodzaj = Encje.RodzajLoguSerwisowego.WMS, Status = Encje.StatusLoguSerwisowego.Brak }.Zapisz(Program.BazaProdukcji);
                                        }
                                    }
                                    #endregion

                                    // This one save persists the status, operator, dates and any
                                    // WMS location fields together.
                                    if (etykietaPozycjiZlecenia.Zapisz(bazaPGT))
                                    {
                                        err = "";
                                        return true;
                                    }
                                    else
                                    {
                                        err = "Błąd zapisu danych o zawieszce.";
                                        new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_PodniesPalete", Opis = $"error 001 {kodKreskowy}", Rodzaj = Encje.RodzajLoguSerwisowego.BladOgolny, Status = Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                                        return false;
                                    }
                                }
                                else
                                {
                                    // OdstawionePrzezWozek is not accepted, so a second set-down
                                    // scan of the same label fails here, as does a scan after
                                    // dispatch.
                                    err = "Zawieszka minęła już transport.";
                                    return false;
                                }
                            }
                            else
                            {
                                err = "Nie odnaleziono Zawieszki";
                                // In this method a missing label is logged as error 003 and a
                                // failed user load as error 004. These codes differ from the
                                // pick-up method.
                                new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_OdstawPalete", Opis = $"error 003 {kodKreskowy}", Rodzaj = Encje.RodzajLoguSerwisowego.BladOgolny, Status = Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                                return false;
                            }
                        }
                        else
                        {
                            err = "Błąd wczytywania danych o użytkowniku.";
                            new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_OdstawPalete", Opis = $"error 004 {kodKreskowy}", Rodzaj = Encje.RodzajLoguSerwisowego.BladOgolny, Status = Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                            return false;
                        }
                    }
                    else
                    {
                        err = "Przewozić paletę można tylko dla zawieszek.";
                        return false;
                    }
                }
                else
                {
                    err = "Błędny kod kreskowy";
                    return false;
                }
            }
            catch (Exception e1)
            {
                err = "Nieokreślony błąd";
                new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_OdstawPalete", Opis = $"error 000 {kodKreskowy} {e1.Message}", Rodzaj = Encje.RodzajLoguSerwisowego.BladOgolny, Status = Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                return false;
            }
        }

        /// <summary>
        /// Marks a set-down Zawieszka as Wyslane. No user is involved, so neither an operator nor a
        /// date is recorded.
        /// </summary>
        public static bool Kolektory_OznaczJakoOdprawione(adBazaProdukcja.BazaProdukcji bazaPGT, out string err, string kodKreskowy)
        {
            try
            {
                EAN13Etykiety kod = new EAN13Etykiety(kodKreskowy, bazaPGT);
                if (kod.Rodzaj != RodzajEtykiety.NONE)
                {
                    if (kod.Rodzaj == RodzajEtykiety.Zawieszka)
                    {
                        if (Encje.EtykietaPozycjiZlecenia.Wczytaj(out Encje.EtykietaPozycjiZlecenia etykietaPozycjiZlecenia, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, kod.Zawieszka_IdEtykiety.NaInt(), false) && etykietaPozycjiZlecenia != null)
                        {
                            // Only OdstawionePrzezWozek qualifies. A label that was picked up but
                            // not yet set down is rejected, as is one already Wyslane.
                            if (etykietaPozycjiZlecenia.Status == StatusEtykietaPozycjiZlecenia.OdstawionePrzezWozek)
                            {
                                etykietaPozycjiZlecenia.Status = StatusEtykietaPozycjiZlecenia.Wyslane;
                                if (etykietaPozycjiZlecenia.Zapisz(bazaPGT))
                                {
                                    err = "";
                                    return true;
                                }
                                else
                                {
                                    err = "Błąd zapisu danych o zawieszce.";
                                    new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_OznaczJakoOdprawione", Opis = $"error 001 {kodKreskowy}", Rodzaj = Encje.RodzajLoguSerwisowego.BladOgolny, Status = Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                                    return false;
                                }
                            }
                            else
                            {
                                // A wrong status is reported to the scanner without a service log
                                // entry.
                                err = "Zawieszka ma zły status.";
                                return false;
                            }
                        }
                        else
                        {
                            err = "Nie odnaleziono Zawieszki";
                            new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_OznaczJakoOdprawione", Opis = $"error 002 {kodKreskowy}", Rodzaj = Encje.RodzajLoguSerwisowego.BladOgolny, Status = Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                            return false;
                        }
                    }
                    else
                    {
                        err = "Odprawić można tylko zawieszki.";
                        return false;
                    }
                }
                else
                {
                    err = "Błędny kod kreskowy";
                    return false;
                }
            }
            catch (Exception e1)
            {
                err = "Nieokreślony błąd";
                // As in the other methods, this catch-block log write is not itself guarded.
                new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_OznaczJakoOdprawione", Opis = $"error 000 {kodKreskowy} {e1.Message}", Rodzaj = Encje.RodzajLoguSerwisowego.BladOgolny, Status = Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                return false;
            }
        }

        /// <summary>
        /// Records a scanned sticker or hanging label as printed at the given workstation together
        /// with the printed quantities. Null quantities are replaced as described in the body.
        /// </summary>
        public static bool Kolektory_DrukujEtykiete(adBazaProdukcja.BazaProdukcji bazaPGT, out string err, string kodKreskowy, 
                                                    int stacjaId, decimal? innaIlosc = null, decimal? drugaIlosc = null)
        {
            try
            {
                EAN13Etykiety kod = new EAN13Etykiety(kodKreskowy, bazaPGT);
                if (kod.Rodzaj != RodzajEtykiety.NONE)
                {
                    // The workstation is loaded before the label kind is checked. An unknown
                    // stacjaId therefore fails as error 005 for any valid barcode.
                    if (Encje.StacjaRobocza.Wczytaj(out Encje.StacjaRobocza stacja, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, stacjaId, false) && stacja != null)
                    {
                        // A NaklejkaProsta barcode refers to a production result, loaded by the
                        // decoded Naklejka_IdWynikuProdukcji.
                        if (kod.Rodzaj == RodzajEtykiety.NaklejkaProsta)
                        {
                            if (Encje.Produkcja.Wczytaj(out Encje.Produkcja Produkcja, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, kod.Naklejka_IdWynikuProdukcji.NaInt(), false) && Produkcja != null)
                            {
                                // The current print flag is not checked. Reprinting succeeds and
                                // overwrites the print date and workstation.
                                Produkcja.FlagaDrukowania = FlagaDrukowania.Wydrukowano;
                                Produkcja.DataWydruku = bazaPGT.CzasSerwera();
                                Produkcja.StacjaRoboczaWydruku = stacja;

                                // For a sticker, a missing quantity is stored as 0. For a hanging
                                // label, a missing first quantity falls back to the label's
                                // own Ilosc instead.
                                Produkcja.IloscNaWydruku = innaIlosc ?? 0;
                                // A missing second quantity becomes 0 in both branches.
                                Produkcja.IloscNaWydruku2 = drugaIlosc ?? 0;

                                // This save takes no database argument, unlike the hanging-label
                                // save. It is meant to write only the print flag, station
                                // and quantities.
                                if (Produkcja.ZapiszTylkoFlagaDrukowaniaIStacjaIlosc())
                                {
                                    err = "";
                                    return true;
                                }
                                else
                                {
                                    err = "Błąd zapisu danych o naklejce.";
                                    new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_DrukujEtykiete", Opis = $"error 001 {kodKreskowy}", Rodzaj = Encje.RodzajLoguSerwisowego.BladOgolny, Status = Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                                    return false;
                                }
                            }
                            else
                            {
                                err = "Nie odnaleziono Wyniku produkcji";
                                new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_DrukujEtykiete", Opis = $"error 002 {kodKreskowy}", Rodzaj = Encje.RodzajLoguSerwisowego.BladOgolny, Status = Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                                return false;
                            }
                        }
                        else if (kod.Rodzaj == RodzajEtykiety.Zawieszka)
                        {
                            // The label's transport status is not checked, so printing is recorded
                            // at any stage of transport.
                            if (Encje.EtykietaPozycjiZlecenia.Wczytaj(out Encje.EtykietaPozycjiZlecenia etykietaPozycjiZlecenia, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, kod.Zawieszka_IdEtykiety.NaInt(), false) && etykietaPozycjiZlecenia != null)
                            {
                                etykietaPozycjiZlecenia.FlagaDrukowania = FlagaDrukowaniaEtykiety.Wydrukowano;
                                etykietaPozycjiZlecenia.DataWydruku = bazaPGT.CzasSerwera();
                                etykietaPozycjiZlecenia.StacjaRoboczaWydruku = stacja;
                                // Example: a label with Ilosc 25 scanned with innaIlosc null
                                // stores 25. With innaIlosc 30 it stores 30. In both cases a null
                                // drugaIlosc stores 0.
                                etykietaPozycjiZlecenia.IloscNaWydruku = innaIlosc ?? etykietaPozycjiZlecenia.Ilosc;
                                etykietaPozycjiZlecenia.IloscNaWydruku2 = drugaIlosc ?? 0;

                                // This save receives bazaPGT and, by its name, writes the print
                                // fields only, leaving the transport status untouched.
                                if (etykietaPozycjiZlecenia.ZapiszTylkoFlagaDrukowaniaIStacjaIlosc(bazaPGT))
                                {
                                    err = "";
                                    return true;
                                }
                                else
                                {
                                    err = "Błąd zapisu danych o zawieszce.";
                                    new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_DrukujEtykiete", Opis = $"error 003 {kodKreskowy}", Rodzaj = Encje.RodzajLoguSerwisowego.BladOgolny, Status = Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                                    return false;
                                }
                            }
                            else
                            {
                                err = "Nie odnaleziono Zawieszki";
                                new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_DrukujEtykiete", Opis = $"error 004 {kodKreskowy}", Rodzaj = Encje.RodzajLoguSerwisowego.BladOgolny, Status = Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                                return false;
                            }
                        }
                        else
                        {
                            // Any other recognised kind gets the same message as an unreadable
                            // barcode and writes no log.
                            err = "Błędny kod kreskowy";
                            return false;
                        }
                    }
                    else
                    {
                        err = "Błąd wczytywania danych o stacji roboczej.";
                        // Station load failures are logged as error 005. The other codes are 001
                        // and 002 for stickers and 003 and 004 for Zawieszka labels.
                        new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_DrukujEtykiete", Opis = $"error 005 {kodKreskowy}", Rodzaj = Encje.RodzajLoguSerwisowego.BladOgolny, Status = Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                        return false;
                    }
                }
                else
                {
                    err = "Błędny kod kreskowy";
                    return false;
                }
            }
            catch (Exception e1)
            {
                err = "Nieokreślony błąd";
                // Any exception, including one from entity loading or from a failure-branch log
                // write, is reported as error 000 with its message.
                new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_DrukujEtykiete", Opis = $"error 000 {kodKreskowy} {e1.Message}", Rodzaj = Encje.RodzajLoguSerwisowego.BladOgolny, Status = Encje.StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                return false;
            }
        }

    }
}
