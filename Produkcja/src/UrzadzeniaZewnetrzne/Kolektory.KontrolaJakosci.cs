/*
 * Handles quality-control scans of Zawieszka labels from collectors: one method sends a label back
 * for repair, and two methods accept it and move its quantity with a transfer (MM) document. Each
 * method decodes the barcode into EAN13Etykiety, lets only the Zawieszka kind through, loads the
 * user and then the label, and requires the label status to be CzekaNaKontroleJakosci or
 * CofnieteDoNaprawy. Acceptance also checks stock in the source warehouse, calls acceptance logic,
 * issues the transfer through WystawMM and stores the document id and number on the label.
 * Kolektory_KontrolaJakosciAkceptuj hands the whole call to Kolektory_KontrolaJakosciAkceptuj2
 * when the AkceptujPoNowemu setting is on; that variant adds a feature and role gate, a dry-run
 * acceptance, per-position saves and an optional WMS location update. Every method returns a bool
 * with a Polish message in err, writes a LogSerwisowy entry on most failures, and turns exceptions
 * into a generic error.
 */
using System;
using System.Linq;
using adWspolne;

namespace Produkcja.UrzadzeniaZewnetrzne
{
    public static partial class Kolektory
    {
        /// <summary>
        /// Marks a scanned Zawieszka label as returned for repair and records the user from userId,
        /// the server time and notatka. It returns true with an empty err only after the label is
        /// saved; every other outcome returns false with a Polish message in err. It does not check
        /// stock, touch any document or change WMS data.
        /// </summary>
        public static bool Kolektory_KontrolaJakosciCofnij(adBazaProdukcja.BazaProdukcji bazaPGT, out string err
          , string kodKreskowy
          , int userId
          , string notatka
          )
        {
            // Any exception from decoding, loading or saving reaches the catch below, which turns
            // it into a generic message and a log entry, so callers get no exception from the body
            // of the try.
            try
            {
                // The barcode is decoded against bazaPGT. An unrecognised code leaves Rodzaj at
                // its enum default, and the next check treats that as a bad barcode. No log entry
                // is written for this case, for a wrong label kind or for a wrong status.
                var ean = new adBazaProdukcja.EAN13Etykiety(kodKreskowy, bazaPGT);
                if (ean.Rodzaj == default(adBazaProdukcja.RodzajEtykiety))
                {
                    err = "Błędny kod kreskowy";
                    return false;
                }
                // Only Zawieszka labels go on. Every branch inside that case ends in a return, so
                // control never passes from it to the default case.
                switch (ean.Rodzaj)
                {
                    case adBazaProdukcja.RodzajEtykiety.Zawieszka:
                        {
                            adBazaProdukcja.Encje.Uzytkownik user;
                            // The user is loaded before the label, so an unknown userId is
                            // reported as a user error even when the barcode points to no label. A
                            // false result and a null user both count as failure.
                            if (adBazaProdukcja.Encje.Uzytkownik.Wczytaj(out user, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, userId, false) && user != null)
                                {
                                    adBazaProdukcja.Encje.EtykietaPozycjiZlecenia etp;
                                    // The label id comes from the decoded barcode. A false result
                                    // and a null label both take the not-found branch with log
                                    // code 002.
                                    if (adBazaProdukcja.Encje.EtykietaPozycjiZlecenia.Wczytaj(out etp, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, ean.Zawieszka_IdEtykiety.NaInt(), false) && etp != null) {
                                        // Both waiting labels and labels already returned are
                                        // allowed, so scanning a returned label again succeeds and
                                        // overwrites the earlier Cofajacy, date and note. Any
                                        // other status, including the one set by acceptance, is
                                        // refused without a log entry.
                                        if (etp.Status == adBazaProdukcja.Encje.StatusEtykietaPozycjiZlecenia.CzekaNaKontroleJakosci || 
                                            etp.Status == adBazaProdukcja.Encje.StatusEtykietaPozycjiZlecenia.CofnieteDoNaprawy
                                            ) {
                                            // These four fields are set only in memory. If the
                                            // save below fails, the stored label keeps its earlier
                                            // state.
                                            etp.Status = adBazaProdukcja.Encje.StatusEtykietaPozycjiZlecenia.CofnieteDoNaprawy;
                                            etp.Cofajacy = user;
                                            // The date comes from CzasSerwera on the production
                                            // database, not from the local clock.
                                            etp.DataCofniecia = bazaPGT.CzasSerwera(false);
                                            etp.NotatkaCofniecia = notatka;

                                            if (etp.Zapisz(bazaPGT, false)) {
                                                err = "";
                                                return true;
                                            }
                                            else
                                            {
                                                // Each failure log holds the method name in Nazwa
                                                // and a code in Opis, followed by the scanned
                                                // barcode. In this method 001 is a failed save, 002
                                                // a missing label, 003 a failed user load and 000 an
                                                // exception.
                                                err = "Błąd zapisu danych o zawieszce.";
                                                var logS = new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null)
                                                {
                                                    Id = 0,
                                                    Data = bazaPGT.CzasSerwera(false),
                                                    Nazwa = "Kolektory_KontrolaJakosciCofnij",
                                                    Opis = "error 001 " + kodKreskowy.ToString(),
                                                    Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS,
                                                    Serwisant = null,
                                                    Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania,
                                                };
                                                // The result of saving the log entry is ignored, and
                                                // the method returns false whether or not the log
                                                // was written.
                                                logS.Zapisz(bazaPGT, false);
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            err = "Zawieszka minęła już kontrolę jakości.";
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        err = "Nie odnaleziono Zawieszki";
                                        var logS = new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null)
                                        {
                                            Id = 0,
                                            Data = bazaPGT.CzasSerwera(false),
                                            Nazwa = "Kolektory_KontrolaJakosciCofnij",
                                            Opis = "error 002 " + kodKreskowy.ToString(),
                                            Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS,
                                            Serwisant = null,
                                            Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania,
                                        };
                                        logS.Zapisz(bazaPGT, false);
                                        return false;
                                    }
                                }
                                else
                                {
                                    err = "Błąd wczytywania danych o użytkowniku.";
                                    var logS = new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null)
                                    {
                                        Id = 0,
                                        Data = bazaPGT.CzasSerwera(false),
                                        Nazwa = "Kolektory_KontrolaJakosciCofnij",
                                        Opis = "error 003 " + kodKreskowy.ToString(),
                                        Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS,
                                        Serwisant = null,
                                        Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania,
                                    };
                                    logS.Zapisz(bazaPGT, false);
                                    return false;
                                }
                            }
                    // Reached for every recognised label kind other than Zawieszka.
                    default:
                        {
                            err = "Kontrolę jakości można przeprowadzić tylko na zawieszkach.";
                            return false;
                        }
                }
            }
            catch(System.Exception err1)
            {
                // The exception message goes only into the log Opis after code 000. The caller
                // gets the generic text.
                err = "Nieokreślony błąd";
            
                var logS = new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null)
                {
                    Id = 0,
                    Data = bazaPGT.CzasSerwera(false),
                    Nazwa = "Kolektory_KontrolaJakosciCofnij",
                    Opis = "error 000 " + kodKreskowy.ToString() + " " + err1.Message,
                    Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS,
                    Serwisant = null,
                    Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania,
                };
                logS.Zapisz(bazaPGT, false);
                return false;
            }
        }
        /// <summary>
        /// Accepts a scanned Zawieszka after quality control and moves its quantity out of the
        /// source warehouse with a transfer document. The label is saved in steps: first with
        /// Sprawdzone before acceptance, again with its earlier status if acceptance or the
        /// transfer fails, and finally with the document id and number once the transfer succeeds.
        /// It returns true with an empty err only when that last save succeeds.
        /// </summary>
        public static bool Kolektory_KontrolaJakosciAkceptuj(adBazaProdukcja.BazaProdukcji bazaPGT, InsERT.Navireo navireo, out string err
          , string kodKreskowy
          , int userId
          )
        {
            // When the AkceptujPoNowemu setting is on, Kolektory_KontrolaJakosciAkceptuj2 handles
            // the whole call, including err, and nothing below runs.
            if (Ustawienia.Handler.ParametryOgolne.AkceptujPoNowemu ) return Kolektory_KontrolaJakosciAkceptuj2(bazaPGT, navireo, out err, kodKreskowy, userId);
            
            try
            {
                var ean = new adBazaProdukcja.EAN13Etykiety(kodKreskowy, bazaPGT);
                if (ean.Rodzaj == default(adBazaProdukcja.RodzajEtykiety))
                {
                    err = "Błędny kod kreskowy";
                    return false;
                }
                switch (ean.Rodzaj)
                {
                    case adBazaProdukcja.RodzajEtykiety.Zawieszka:
                        {
                            adBazaProdukcja.Encje.Uzytkownik user;
                            // As in the other methods, the user is loaded first, and a failure is
                            // logged with code 003.
                            if (adBazaProdukcja.Encje.Uzytkownik.Wczytaj(out user, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, userId, false) && user != null)
                            {
                                adBazaProdukcja.Encje.EtykietaPozycjiZlecenia etp;
                                if (adBazaProdukcja.Encje.EtykietaPozycjiZlecenia.Wczytaj(out etp, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, ean.Zawieszka_IdEtykiety.NaInt(), false) && etp != null)
                                {
                                    // Labels waiting for inspection and labels returned for repair
                                    // can both be accepted, so a returned label needs no separate
                                    // step before acceptance.
                                    if (etp.Status == adBazaProdukcja.Encje.StatusEtykietaPozycjiZlecenia.CzekaNaKontroleJakosci ||
                                        etp.Status == adBazaProdukcja.Encje.StatusEtykietaPozycjiZlecenia.CofnieteDoNaprawy
                                        )
                                    {
                                        // Stock is the sum of Stan over every stock row of the
                                        // product in the label's source warehouse, compared with
                                        // the label quantity. For example, rows of 3 and 2 against
                                        // an Ilosc of 4 give 5 >= 4 and pass, but against an Ilosc
                                        // of 6 they fail. With no rows the sum is 0, so only a
                                        // quantity of 0 or less passes.
                                        if (etp.TowarGT.StanyMagazynowe.Where(s => s.Magazyn_Id == etp.MagazynZrodlowy_Id).Sum(s => s.Stan) >= etp.Ilosc
                                            )
                                        {
                                            // The earlier status is kept so the failure branches
                                            // below can write it back.
                                            var status = etp.Status;
                                            etp.Status = adBazaProdukcja.Encje.StatusEtykietaPozycjiZlecenia.Sprawdzone;
                                            etp.Sprawdzajacy = user;
                                            etp.DataSprawdzenia = bazaPGT.CzasSerwera(false);

                                            // The label is saved as Zweryfikowana before
                                            // acceptance and before the transfer document are
                                            // attempted. When either fails, the label is saved
                                            // back with its earlier status, so it can be scanned
                                            // again.
                                            if (etp.Zapisz(bazaPGT, false))
                                            {
                                                // Acceptance runs after the label has been saved as
                                                // Sprawdzone, so it sees the new status and checker.
                                                // On failure the earlier status is saved back, and
                                                // the result of that save is not checked.
                                                if (!IndywidualneRozwiazania.Cyvavo.RI_Zawieszki.AkceptujZawieszke(etp, bazaPGT))
                                                {
                                                    etp.Status = status;
                                                    etp.Zapisz(bazaPGT, false);
                                                    err = "Błąd akceptacji zawieszki";
                                                    var logS = new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null)
                                                    {
                                                        Id = 0,
                                                        Data = bazaPGT.CzasSerwera(false),
                                                        Nazwa = "AkceptujZawieszke",
                                                        Opis = "error 001 " + kodKreskowy.ToString(),
                                                        Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS,
                                                        Serwisant = null,
                                                        Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania,
                                                    };
                                                    logS.Zapisz(bazaPGT, false);
                                                    return false;
                                                }


                                                int idMM;
                                                string nrMM;
                                                // WystawMM issues a transfer of the label's product
                                                // and quantity as a single line from the source
                                                // warehouse. The target is Cyvavo_MagazynWyrobowH45
                                                // when Cel is 0 or less and Cyvavo_MagazynOdprawH45
                                                // otherwise. The description names the label by
                                                // NumerPelny followed by MWG, or by MWZ with
                                                // NrPelnyCel. Every branch below overwrites the err
                                                // that WystawMM returns.
                                                if (Produkcja.SferaSubiekt.Sfera.WystawMM(out err, out idMM, out nrMM, null, user.UzytkownikGT, 
                                                        new Tuple<tordeTo.Encje.ITowarERP, decimal>[] 
                                                        {
                                                            new Tuple<tordeTo.Encje.ITowarERP, decimal>(etp.TowarGT, etp.Ilosc) 
                                                        }, etp.MagazynZrodlowy_Id,
                                                        etp.Cel <= 0 ? IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_MagazynWyrobowH45 : IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_MagazynOdprawH45, 
                                                        "Przesunięcie palety: " + etp.NumerPelny + (etp.Cel <= 0 ? " - na magazyn MWG" : " - na magazyn MWZ dla: " + etp.NrPelnyCel), false, true, navireo, 0)
                                                    )
                                                {
                                                    // Storing the document id and number links the label
                                                    // to the transfer. This is the last save of the
                                                    // label on the success path.
                                                    etp.DokumentMM_Id = idMM;
                                                    etp.NrPelnyMM = nrMM;
                                                    if (etp.Zapisz(bazaPGT, false))
                                                    {
                                                        err = "";
                                                        return true;
                                                    }
                                                    else
                                                    {
                                                        
                                                        // If the label cannot record the document, the new
                                                        // transfer is deleted through navireo. This log
                                                        // entry uses the same Nazwa and code 001 as the
                                                        // acceptance failure above.
                                                        Produkcja.SferaSubiekt.Sfera.UsunDokument(navireo, idMM, true);
                                                        err = "Błąd zapisu danych o zawieszce.";
                                                        var logS = new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null)
                                                        {
                                                            Id = 0,
                                                            Data = bazaPGT.CzasSerwera(false),
                                                            Nazwa = "AkceptujZawieszke",
                                                            Opis = "error 001 " + kodKreskowy.ToString(),
                                                            Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS,
                                                            Serwisant = null,
                                                            Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania,
                                                        };
                                                        logS.Zapisz(bazaPGT, false);
                                                        return false;
                                                    }
                                                }
                                                else
                                                {
                                                    // A failed transfer puts the earlier status back,
                                                    // and the result of that save is not checked.
                                                    etp.Status = status;
                                                    etp.Zapisz(bazaPGT, false);
                                                    err = "Błąd wystawiania dokumentu MM";
                                                    var logS = new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null)
                                                    {
                                                        Id = 0,
                                                        Data = bazaPGT.CzasSerwera(false),
                                                        Nazwa = "AkceptujZawieszke",
                                                        Opis = "error 002 " + kodKreskowy.ToString(),
                                                        Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS,
                                                        Serwisant = null,
                                                        Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania,
                                                    };
                                                    logS.Zapisz(bazaPGT, false);
                                                    return false;
                                                }
                                            }
                                            else
                                            {
                                                // If the first save fails, neither acceptance nor
                                                // the transfer has run yet, so the method only logs
                                                // the error.
                                                err = "Błąd zapisu danych o zawieszce.";
                                                var logS = new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null)
                                                {
                                                    Id = 0,
                                                    Data = bazaPGT.CzasSerwera(false),
                                                    Nazwa = "Kolektory_KontrolaJakosciAkceptuj",
                                                    Opis = "error 001 " + kodKreskowy.ToString(),
                                                    Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS,
                                                    Serwisant = null,
                                                    Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania,
                                                };
                                                logS.Zapisz(bazaPGT, false);
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            // The warehouse is looked up only to name it in the
                                            // message. Its own err is replaced on the next line,
                                            // and a warehouse that is not found shows as a dash.
                                            // The result reads, for example, "Brak towaru:
                                            // <product> na magazynie <symbol>-<name>".
                                            tordeTo.Encje.IMagazynERP mag;
                                            Program.BazaMagazyn.Magazyny.PobierzMagazyn(out mag, out err, etp.MagazynZrodlowy_Id);
                                            err = "Brak towaru: " + etp.TowarGT.Nazwa + " na magazynie " + (mag == null ? "-" : mag.Symbol + "-" + mag.Nazwa);
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        // Labels in any other status, such as Sprawdzone, are
                                        // refused without a log entry.
                                        err = "Zawieszka minęła już kontrolę jakości.";
                                        return false;
                                    }
                                }
                                else
                                {
                                    // This method logs 002 for a missing label, 003 for a failed
                                    // user load, 000 for an exception and 001 for a failed first
                                    // save, all under its own name. The acceptance and transfer
                                    // branches log under the name AkceptujZawieszke instead.
                                    err = "Nie odnaleziono Zawieszki";
                                    var logS = new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null)
                                    {
                                        Id = 0,
                                        Data = bazaPGT.CzasSerwera(false),
                                        Nazwa = "Kolektory_KontrolaJakosciAkceptuj",
                                        Opis = "error 002 " + kodKreskowy.ToString(),
                                        Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS,
                                        Serwisant = null,
                                        Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania,
                                    };
                                    logS.Zapisz(bazaPGT, false);
                                    return false;
                                }
                            }
                            else
                            {
                                err = "Błąd wczytywania danych o użytkowniku.";
                                var logS = new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null)
                                {
                                    Id = 0,
                                    Data = bazaPGT.CzasSerwera(false),
                                    Nazwa = "Kolektory_KontrolaJakosciAkceptuj",
                                    Opis = "error 003 " + kodKreskowy.ToString(),
                                    Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS,
                                    Serwisant = null,
                                    Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania,
                                };
                                logS.Zapisz(bazaPGT, false);
                                return false;
                            }
                        }
                    default:
                        {
                            err = "Kontrolę jakości można przeprowadzić tylko na zawieszkach.";
                            return false;
                        }
                }
            }
            catch (System.Exception err1)
            {
                // The catch only sets err and writes a log entry. It writes nothing to the label
                // and deletes no document.
                err = "Nieokreślony błąd";

                var logS = new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null)
                {
                    Id = 0,
                    Data = bazaPGT.CzasSerwera(false),
                    Nazwa = "Kolektory_KontrolaJakosciAkceptuj",
                    Opis = "error 000 " + kodKreskowy.ToString() + " " + err1.Message,
                    Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS,
                    Serwisant = null,
                    Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania,
                };
                logS.Zapisz(bazaPGT, false);
                return false;
            }
        }

        /// <summary>
        /// Accepts a Zawieszka under stricter rules. A product with the
        /// Cyvavo_CechaAkceptacjaKierownika feature needs a user in one of three roles, acceptance
        /// is first computed as a dry run, and the label is not written until the transfer document
        /// exists. After that, the dry-run positions are saved one by one, the WMS data may move to
        /// a location in the target warehouse, and the label is saved once with all its changes.
        /// </summary>
        public static bool Kolektory_KontrolaJakosciAkceptuj2 (adBazaProdukcja.BazaProdukcji bazaPGT, InsERT.Navireo navireo
                , out string err
                , string kodKreskowy
                , int userId
                )
        {

            try
            {
                var ean = new adBazaProdukcja.EAN13Etykiety(kodKreskowy, bazaPGT);
                if (ean.Rodzaj == default(adBazaProdukcja.RodzajEtykiety))
                {
                    err = "Błędny kod kreskowy";
                    return false;
                }
                switch (ean.Rodzaj)
                {
                    case adBazaProdukcja.RodzajEtykiety.Zawieszka:
                        {
                            // Filled only when the WMS module is on.
                            adBazaProdukcja.Encje.LokalizacjaWMS[] lokalizacjeWMS = default;

                            adBazaProdukcja.Encje.Uzytkownik user;
                            // As in the other methods, the user is loaded before the label, and a
                            // failure is logged with code 003.
                            if (adBazaProdukcja.Encje.Uzytkownik.Wczytaj(out user
                                                    , bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, userId, false)
                                && user != null)
                            {
                                adBazaProdukcja.Encje.EtykietaPozycjiZlecenia etp;
                                if (adBazaProdukcja.Encje.EtykietaPozycjiZlecenia.Wczytaj(out etp, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, ean.Zawieszka_IdEtykiety.NaInt(), false)
                                    && etp != null)
                                {
                                    if (etp.Status == adBazaProdukcja.Encje.StatusEtykietaPozycjiZlecenia.CzekaNaKontroleJakosci ||
                                        etp.Status == adBazaProdukcja.Encje.StatusEtykietaPozycjiZlecenia.CofnieteDoNaprawy
                                        )
                                    {

                                        // The condition reduces to this: the product lacks the
                                        // feature, or the user's role is Kierownik, Pracownik or
                                        // Serwisant. Any other role is refused only for products
                                        // that carry the feature. The feature is found by
                                        // CechaTowaru_Id among the product's Cechy.
                                        if ( !etp.TowarGT.Cechy
                                                .Any(c => c.CechaTowaru_Id == IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_CechaAkceptacjaKierownika ) || 
                                        (
                                          etp.TowarGT.Cechy
                                                  .Any(c => c.CechaTowaru_Id == IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_CechaAkceptacjaKierownika ) &&
                                          (  user.Rola == adBazaProdukcja.Encje.Rola.Kierownik || user.Rola == adBazaProdukcja.Encje.Rola.Pracownik ||
                                            user.Rola == adBazaProdukcja.Encje.Rola.Serwisant
                                          )
                                        ))
                                        {

                                            // Same stock rule as in
                                            // Kolektory_KontrolaJakosciAkceptuj: the sum of stock
                                            // in the source warehouse must reach Ilosc, and with
                                            // no stock rows only a quantity of 0 or less passes.
                                            if (etp.TowarGT.StanyMagazynowe.Where(s => s.Magazyn_Id == etp.MagazynZrodlowy_Id).Sum(s => s.Stan) >= etp.Ilosc
                                               )
                                            {
                                                // The dry run returns its positions in posLS. A
                                                // false result or a null list stops here, and
                                                // because the label has not been changed yet,
                                                // nothing needs to be restored.
                                                if (!IndywidualneRozwiazania.Cyvavo.RI_Zawieszki.AkceptujZawieszkeNaSucho(etp, out var posLS, bazaPGT)
                                                    || posLS == null
                                                    )
                                                {

                                                    err = "Błąd akceptacji zawieszki";
                                                    var logS = new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null)
                                                    {
                                                        Id = 0,
                                                        Data = bazaPGT.CzasSerwera(false),
                                                        Nazwa = "AkceptujZawieszke2",
                                                        Opis = "error 001 " + kodKreskowy.ToString(),
                                                        Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS,
                                                        Serwisant = null,
                                                        Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania,
                                                    };
                                                    logS.Zapisz(bazaPGT, false);
                                                    return false;
                                                }


                                                int idMM;
                                                string nrMM;
                                                // Same transfer as in the older method: one line
                                                // with the label's product and quantity, and a
                                                // target chosen by whether Cel is 0 or less.
                                                if (Produkcja.SferaSubiekt.Sfera.WystawMM(out err, out idMM, out nrMM, null, user.UzytkownikGT,
                                                        new Tuple<tordeTo.Encje.ITowarERP, decimal>[]
                                                        {
                                                            new Tuple<tordeTo.Encje.ITowarERP, decimal>(etp.TowarGT, etp.Ilosc)
                                                        }, etp.MagazynZrodlowy_Id,

                                                        etp.Cel <= 0 ? IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_MagazynWyrobowH45 : IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_MagazynOdprawH45,

                                                        "Przesunięcie palety: " + etp.NumerPelny + (etp.Cel <= 0 ? " - na magazyn MWG" : " - na magazyn MWZ dla: " + etp.NrPelnyCel), false, true, navireo, 0)
                                                    )
                                                {
                                                    // Status, checker and time are set only after the
                                                    // transfer exists. They reach the database with the
                                                    // single label save further down.
                                                    etp.DokumentMM_Id = idMM;
                                                    etp.NrPelnyMM = nrMM;
                                                    etp.Status = adBazaProdukcja.Encje.StatusEtykietaPozycjiZlecenia.Sprawdzone;
                                                    etp.Sprawdzajacy = user;
                                                    etp.DataSprawdzenia = bazaPGT.CzasSerwera(false);

                                                    // Each position from the dry run is written
                                                    // separately. The first one that fails stops the
                                                    // loop, deletes the new transfer document and ends
                                                    // the acceptance with false.
                                                    foreach(var pLS in posLS)
                                                    {
                                                        // Positions saved before the failing one stay saved;
                                                        // only the transfer document is removed.
                                                        if (!IndywidualneRozwiazania.Cyvavo.CyvavoBazaGTExt.PozycjaZLZapiszTylkoGotoweStatusZablokowano(pLS))
                                                        {
                                                            Produkcja.SferaSubiekt.Sfera.UsunDokument(navireo, idMM, true);
                                                            err = "Błąd zapisu na pozycji ZL";
                                                            var logS = new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null)
                                                            {
                                                                Id = 0,
                                                                Data = bazaPGT.CzasSerwera(false),
                                                                Nazwa = "Kolektory_KontrolaJakosciAkceptuj2",
                                                                Opis = "error 1002 " + kodKreskowy.ToString(),
                                                                Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS,
                                                                Serwisant = null,
                                                                Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania,
                                                            };
                                                            logS.Zapisz(bazaPGT, false);

                                                            return false;
                                                        }

                                                    }


                                                    // WMS data is updated only when the ModulWMS setting
                                                    // is on. Otherwise the label keeps its current WMS
                                                    // location and status.
                                                    if (Ustawienia.Handler.ParametryZaopatrzenie.ModulWMS)
                                                    {
                                                        // Locations of kind PodElementy in hall Cyvavo_H4S
                                                        // are read through the Program-level databases, not
                                                        // through bazaPGT. The array is then replaced by its
                                                        // filtered copy.
                                                        adBazaProdukcja.Encje.LokalizacjaWMS.Wczytaj_WgHalaRodzaj(out lokalizacjeWMS
                                                                        , Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry
                                                                        , IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_H4S
                                                                        , adBazaProdukcja.Encje.RodzajLokalizacjiWMS.PodElementy
                                                                        , null);
                                                        // A Cel of exactly 0 keeps locations whose
                                                        // Magazyn1_Id is Cyvavo_MagazynWyrobowH45, and a
                                                        // positive Cel keeps those of
                                                        // Cyvavo_MagazynOdprawH45. A negative Cel matches
                                                        // neither, so the list is empty and the WMS block is
                                                        // skipped.
                                                        lokalizacjeWMS = lokalizacjeWMS.Where(x => (etp.Cel == 0 && x.Magazyn1_Id == IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_MagazynWyrobowH45)
                                                                        || (etp.Cel > 0 && x.Magazyn1_Id == IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_MagazynOdprawH45)
                                                                ).ToArray();
                                                        // With no matching location, the label's WMS fields
                                                        // stay unchanged and no move log is written.
                                                        if (lokalizacjeWMS.Any())
                                                        {
                                                            // The current location is kept before it is
                                                            // replaced, for activation and for the move log.
                                                            var lok = etp.WMS_LokalizacjaWMS;

                                                            // Only a label not yet in the Aktywny WMS state is
                                                            // activated at its current location, or at the new
                                                            // one when it has none. This comes before the move
                                                            // so the move starts from an accepted state. The
                                                            // final save writes the whole label, so a successful
                                                            // activation is carried over to it.
                                                            if (etp.WMS_Status != adBazaProdukcja.Encje.StatusWMS.Aktywny
                                                                && Program.BazaProdukcji.WMSAktywujEtykiete(out string err2, kodKreskowy, null, (lok ?? lokalizacjeWMS.First()).Id, userId, Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId ))
                                                            {
                                                                // Activation sets the remaining quantity back to the
                                                                // initial one and clears the sub-assignment. These
                                                                // fields stay as they were when the label was
                                                                // already Aktywny or when activation returned false.
                                                                etp.WMS_Status = adBazaProdukcja.Encje.StatusWMS.Aktywny;
                                                                etp.WMS_IloscPozostala = etp.WMS_IloscPoczatkowa;
                                                                etp.WMS_PodPrzydzial = null;
                                                            }
                                                            // The status date and the new location are set
                                                            // whether or not activation ran. The label always
                                                            // goes to the first matching location, and the date
                                                            // comes from DateTime.Now rather than the server.
                                                            etp.WMS_DataStatusu = System.DateTime.Now;
                                                            etp.WMS_LokalizacjaWMS = lokalizacjeWMS.First();
                                                            etp.WMS_Magazyn = lokalizacjeWMS.First().Magazyn1;
                                                            // The move log lists the object kind, the object id
                                                            // and userId, then the old location symbol or a
                                                            // dash, an arrow and the new symbol. Nothing
                                                            // separates userId from the old symbol, so userId 12
                                                            // with old A1 and new B2 gives "12A1->B2", and with
                                                            // no old location it gives "12-->B2".
                                                            var logS = new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                                            {
                                                                Id = 0,
                                                                Data = Program.BazaProdukcji.CzasSerwera(false),
                                                                Nazwa = "Kolektory_KontrolaJakosciAkceptuj2",
                                                                Opis = etp.WMS_RodzajObiektu.ToString() + " - " + etp.WMS_IdObiektu.ToString() + " - " +
                                                                    userId.ToString() + (lok?.Symbol ?? "-") + "->" + etp.WMS_LokalizacjaWMS.Symbol,
                                                                Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS,
                                                                Serwisant = null,
                                                                Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania
                                                            };
                                                            logS.Zapisz(Program.BazaProdukcji, false);

                                                        }
                                                    }

                                                    // One save writes the status, checker, transfer link
                                                    // and WMS changes together. err is not reset on
                                                    // success, so it holds whatever WystawMM left in it.
                                                    if (etp.Zapisz(bazaPGT, false))
                                                    {
                                                        return true;
                                                    }
                                                    else
                                                    {
                                                        // No label points to the new transfer document,
                                                        // so it is deleted.
                                                        Produkcja.SferaSubiekt.Sfera.UsunDokument(navireo, idMM, true);
                                                        // This failure is logged as code 1003.
                                                        err = "Błąd zapisu danych na etykiecie";
                                                        var logS = new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null)
                                                        {
                                                            Id = 0,
                                                            Data = bazaPGT.CzasSerwera(false),
                                                            Nazwa = "Kolektory_KontrolaJakosciAkceptuj2",
                                                            Opis = "error 1003 " + kodKreskowy.ToString(),
                                                            Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS,
                                                            Serwisant = null,
                                                            Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania,
                                                        };
                                                        logS.Zapisz(bazaPGT, false);
                                                        return false;
                                                    }
                                                }
                                                else
                                                {
                                                    // The message from WystawMM is kept after the dash,
                                                    // unlike in the older method, which replaces it.
                                                    err = "Błąd wystawiania dokumentu MM " + "-" + err;
                                                    var logS = new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null)
                                                    {
                                                        Id = 0,
                                                        Data = bazaPGT.CzasSerwera(false),
                                                        Nazwa = "Kolektory_KontrolaJakosciAkceptuj2",
                                                        Opis = "error 002 " + kodKreskowy.ToString(),
                                                        Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS,
                                                        Serwisant = null,
                                                        Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania,
                                                    };
                                                    logS.Zapisz(bazaPGT, false);
                                                    return false;
                                                }
                                            }
                                            else
                                            {
                                                // Same message as in the older method when stock is
                                                // short. The err from the warehouse lookup is
                                                // replaced.
                                                tordeTo.Encje.IMagazynERP mag;
                                                Program.BazaMagazyn.Magazyny.PobierzMagazyn(out mag, out err, etp.MagazynZrodlowy_Id);
                                                err = "Brak towaru: " + etp.TowarGT.Nazwa + " na magazynie " + (mag == null ? "-" : mag.Symbol + "-" + mag.Nazwa);
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            // Reached when the product has the feature and the
                                            // user's role is not one of the three allowed.
                                            err = "Zawieszka może zostać zaakceptowana tylko przez Kierownika.";
                                            return false;
                                        }

                                    }
                                    else
                                    {
                                        err = "Zawieszka minęła już kontrolę jakości.";
                                        return false;
                                    }
                                }
                                else
                                {
                                    // Some codes here differ from the other methods: 002B for a
                                    // missing label, 1002 for a failed position save and 1003 for
                                    // a failed label save. 001, 002, 003 and 000 keep the meanings
                                    // used for acceptance, the transfer, the user and exceptions.
                                    err = "Nie odnaleziono Zawieszki";
                                    var logS = new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null)
                                    {
                                        Id = 0,
                                        Data = bazaPGT.CzasSerwera(false),
                                        Nazwa = "Kolektory_KontrolaJakosciAkceptuj2",
                                        Opis = "error 002B " + kodKreskowy.ToString(),
                                        Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS,
                                        Serwisant = null,
                                        Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania,
                                    };
                                    logS.Zapisz(bazaPGT, false);
                                    return false;
                                }
                            }
                            else
                            {
                                err = "Błąd wczytywania danych o użytkowniku.";
                                var logS = new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null)
                                {
                                    Id = 0,
                                    Data = bazaPGT.CzasSerwera(false),
                                    Nazwa = "Kolektory_KontrolaJakosciAkceptuj2",
                                    Opis = "error 003 " + kodKreskowy.ToString(),
                                    Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS,
                                    Serwisant = null,
                                    Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania,
                                };
                                logS.Zapisz(bazaPGT, false);
                                return false;
                            }
                        }
                    default:
                        {
                            // Reached for every recognised label kind other than Zawieszka. No log
                            // entry is written.
                            err = "Kontrolę jakości można przeprowadzić tylko na zawieszkach.";
                            return false;
                        }
                }
            }
            catch (System.Exception err1)
            {
                // The catch only sets err and writes a log entry. It deletes no transfer document
                // and does not undo position saves that already happened.
                err = "Nieokreślony błąd";

                var logS = new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null)
                {
                    Id = 0,
                    Data = bazaPGT.CzasSerwera(false),
                    Nazwa = "Kolektory_KontrolaJakosciAkceptuj2",
                    Opis = "error 000 " + kodKreskowy.ToString() + " " + err1.Message,
                    Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.WMS,
                    Serwisant = null,
                    Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania,
                };
                logS.Zapisz(bazaPGT, false);
                return false;
            }


        }
    }
}
