/*
 * Static helpers for handheld collector clients. They place and release time-limited locks on one
 * or two assignments, or on one or two workstations, for a user given by id, and they release all
 * of a user's session locks. They also issue an inter-warehouse transfer document for a single
 * item, list the halls, and start an inventory. Each method reports its outcome as a bool, with a
 * message in the out parameter err. Most failures and every caught exception write a LogSerwisowy
 * entry of kind WMS, carrying an error code and the ids involved. Locks placed by
 * Kolektory_ZalozBlokade are released by Kolektory_ZdejmijBlokade with the same ids and the same
 * choice of assignment or workstation, or all together by
 * Kolektory_ZdejmijWszystkieBlokadyUzytkownikaSesji.
 */
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using bravaFen;
using adWspolne;
using InsERT;
using NexoSfera;
using Produkcja.SferaSubiekt;
using System;
using System.Linq;
using Rozwiazania=Produkcja.IndywidualneRozwiazania.Rozwiazania;

namespace Produkcja.UrzadzeniaZewnetrzne
{
    public static partial class Kolektory
    {
        #region --blokady--
        /// <summary>
        /// Locks either one assignment (przydzialId, optionally also przydzial2Id) or one
        /// workstation (stanowiskoId, optionally also stanowisko2Id) for the user magazynierId.
        /// minut is passed through to Blokada.ZalozBlokade for every lock placed. Returns true only
        /// when every requested lock was placed. If the second lock cannot be placed, the first is
        /// released again, so a false result leaves no lock from this call. When another holder
        /// blocks the request, juzIstniejaca receives that holder's lock; otherwise it is null.
        /// </summary>
        public static bool Kolektory_ZalozBlokade(BazaProdukcji bazaPGT,
            out string err,
            out Blokada juzIstniejaca,
            Int32 magazynierId,
            Int32? przydzialId = null,
            Int32? stanowiskoId = null,
            Int32? przydzial2Id = null,
            Int32? stanowisko2Id = null,
            Int32 minut = 10)
        {
            try
            {
                // Exactly one of przydzialId and stanowiskoId must be set, so both null and both
                // set are rejected as error 001. The second ids are not checked here: przydzial2Id
                // is read only in the assignment branch, stanowisko2Id only in the workstation
                // branch, and a second id of the other kind is silently ignored.
                if ((przydzialId == null && stanowiskoId == null) ||
                    (przydzialId != null && stanowiskoId != null))
                {
                    err = "Podano błędne parametry";
                    juzIstniejaca = null;
                    // Every failure log in this method has the same shape. Opis holds the error
                    // code, the user id and both primary ids, Rodzaj is WMS and Status is
                    // DoWyslania. Only the code and, in the catch block, the exception message
                    // differ.
                    LogSerwisowy log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry);
                    log.Id = 0;
                    log.Data = bazaPGT.CzasSerwera();
                    log.Nazwa = nameof(Kolektory_ZalozBlokade);
                    log.Opis = "error 001 " + magazynierId + " " + przydzialId.NaInt().NaString() + " " + stanowiskoId.NaInt().NaString();
                    log.Rodzaj = RodzajLoguSerwisowego.WMS;
                    log.Serwisant = null;
                    log.Status = StatusLoguSerwisowego.DoWyslania;
                    log.Zapisz(bazaPGT);

                    return false;
                }

                Uzytkownik u;
                // Both the load call and a non-null user are required; if either fails, no lock is
                // attempted and error 004 is logged.
                if (Uzytkownik.Wczytaj(out u, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, magazynierId) && u != null)
                {
                    // The validation above guarantees that exactly one primary id is set, so
                    // stanowiskoId.Value in the else branch cannot be read from a null.
                    if (przydzialId != null)
                    {
                        Przydział przydział; Przydział przydział2;
                        przydział = null; przydział2 = null;
                        // The first reading of the assignments, with their places. The second
                        // assignment is loaded only when przydzial2Id is set; because of the
                        // short-circuit, przydział2 stays null otherwise, and the queue check
                        // below never reads it in that case.
                        if (Przydział.Wczytaj_ZMiejscem(out przydział, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, przydzialId.Value) && przydział != null &&
                            (przydzial2Id == null || 
                            (przydzial2Id != null && Przydział.Wczytaj_ZMiejscem(out przydział2, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, przydzial2Id.Value) && przydział2 != null)))
                        {
                            // Blocks the calling thread for half a second on every assignment lock
                            // attempt, before the same assignments are read again. Both readings
                            // are used by the queue-position rule below.
                            System.Threading.Thread.Sleep(500);
                            Przydział przydział1b; Przydział przydział2b;
                            przydział1b = null; przydział2b = null;
                            // The second reading uses the same ids and the same short-circuit as
                            // the first. A failure here returns the same message as a failure in
                            // the first reading, and neither is logged.
                            if (Przydział.Wczytaj_ZMiejscem(out przydział1b, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, przydzialId.Value) && przydział1b != null &&
                                (przydzial2Id == null ||
                                (przydzial2Id != null && Przydział.Wczytaj_ZMiejscem(out przydział2b, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, przydzial2Id.Value) && przydział2b != null)))
                            {
                                // The queue-position rule applies only for the installation whose
                                // NIP equals NIP_Cyvavo. Elsewhere the first operand is true and
                                // every assignment may be locked. For that installation, each
                                // loaded assignment must be at position 1 or 2 in both readings;
                                // for example, a reading of 2 and then 3 is refused.
                                if (Rozwiazania.OBECNY_NIP != Rozwiazania.NIP_Cyvavo || ((przydział.NumerWkolejce <= 2) && (przydział1b.NumerWkolejce <= 2) && (przydzial2Id == null ||
                                    (przydzial2Id != null && (przydział2.NumerWkolejce <= 2) && (przydział2b.NumerWkolejce <= 2)))))
                                {
                                    // existsAndIsBusy and blokada are filled by
                                    // Blokada.ZalozBlokade and are read only when that call
                                    // returns true.
                                    Boolean existsAndIsBusy; Blokada blokada;
                                    // Only the first assignment is locked here. The second one, if
                                    // any, is locked only after this lock has succeeded.
                                    if (Blokada.ZalozBlokade(out existsAndIsBusy, out blokada, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Przydzial, przydzialId.Value, u, minut))
                                    {
                                        // A true existsAndIsBusy is treated as "the lock is now
                                        // held by this user". A false value is treated as "another
                                        // holder has it", and that holder's lock is returned to
                                        // the caller.
                                        if (existsAndIsBusy == true)
                                        {
                                            // With a single assignment, the successful first lock
                                            // completes the call.
                                            if (przydzial2Id == null)
                                            {
                                                err = "";
                                                juzIstniejaca = null;
                                                return true;
                                            }
                                            else
                                            {
                                                Boolean existsAndIsBusy2; Blokada blokada2;
                                                // The second assignment is locked with the same user
                                                // and the same duration as the first.
                                                if (Blokada.ZalozBlokade(out existsAndIsBusy2, out blokada2, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Przydzial, przydzial2Id.Value, u, minut))
                                                {
                                                    // The second assignment belongs to someone else. The
                                                    // first lock, already placed, is released so that
                                                    // the user does not keep half of the pair, and the
                                                    // conflicting lock blokada2 is reported.
                                                    if (existsAndIsBusy2 == false)
                                                    {
                                                        Blokada.ZdejmijBlokade(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Przydzial, przydzialId.Value, u);
                                                        err = "Przydział ten jest zablokowany.";
                                                        juzIstniejaca = blokada2;
                                                        return false;
                                                    }
                                                    else
                                                    {
                                                        err = "";
                                                        juzIstniejaca = null;
                                                        return true;
                                                    }
                                                }
                                                else
                                                {
                                                    // Placing the second lock failed outright. The first
                                                    // lock is released, and the failure is logged with
                                                    // code 002, the same code used when the first lock
                                                    // fails. In the log, the two cases can be told apart
                                                    // only by context.
                                                    Blokada.ZdejmijBlokade(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Przydzial, przydzialId.Value, u);
                                                    err = "Błąd zakłądania blokady.";
                                                    juzIstniejaca = null;
                                                    LogSerwisowy log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry);
                                                    log.Id = 0;
                                                    log.Data = bazaPGT.CzasSerwera();
                                                    log.Nazwa = nameof(Kolektory_ZalozBlokade);
                                                    log.Opis = "error 002 " + magazynierId + " " + przydzialId.NaInt().NaString() + " " + stanowiskoId.NaInt().NaString();
                                                    log.Rodzaj = RodzajLoguSerwisowego.WMS;
                                                    log.Serwisant = null;
                                                    log.Status = StatusLoguSerwisowego.DoWyslania;
                                                    log.Zapisz(bazaPGT);

                                                    return false;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The first assignment is held by someone else.
                                            // Nothing was placed, so nothing is released, and the
                                            // second assignment is never tried.
                                            err = "Przydział ten jest zablokowany.";
                                            juzIstniejaca = blokada;
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        // The lock call for the first assignment returned false.
                                        // No lock from this call exists, so there is nothing to
                                        // undo before logging error 002.
                                        err = "Błąd zakłądania blokady.";
                                        juzIstniejaca = null;
                                        LogSerwisowy log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry);
                                        log.Id = 0;
                                        log.Data = bazaPGT.CzasSerwera();
                                        log.Nazwa = nameof(Kolektory_ZalozBlokade);
                                        log.Opis = "error 002 " + magazynierId + " " + przydzialId.NaInt().NaString() + " " + stanowiskoId.NaInt().NaString();
                                        log.Rodzaj = RodzajLoguSerwisowego.WMS;
                                        log.Serwisant = null;
                                        log.Status = StatusLoguSerwisowego.DoWyslania;
                                        log.Zapisz(bazaPGT);

                                        return false;
                                    }
                                }
                                else
                                {
                                    // This message is reached only on the NIP_Cyvavo installation,
                                    // when either reading puts an assignment at position 3 or
                                    // later.
                                    err = "Przydział ten znajduje się na 3. lub kolejnym miejscu w kolejce.";
                                    juzIstniejaca = null;
                                    return false;
                                }
                            }
                            else
                            {
                                // The second reading, taken after the pause, could not load one of
                                // the assignments. No lock has been attempted yet.
                                err = "Błąd wczytywania danych o Przydziale.";
                                juzIstniejaca = null;
                                return false;
                            }
                        }
                        else
                        {
                            // The first reading could not load the assignment or the second
                            // assignment. The pause and the second reading are skipped.
                            err = "Błąd wczytywania danych o Przydziale.";
                            juzIstniejaca = null;
                            return false;
                        }
                    }
                    else
                    {
                        // The workstation branch has no pause, no second reading and no
                        // queue-position rule. It goes straight to locking with
                        // TypObiektu.Pracownika_Konsola, using the same sequence as the assignment
                        // branch: first lock, then an optional second lock, with the first
                        // released when the second one fails.
                        Boolean existsAndIsBusy; Blokada blokada;
                        if (Blokada.ZalozBlokade(out existsAndIsBusy, out blokada, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Pracownika_Konsola, stanowiskoId.Value, u, minut))
                        {
                            if (existsAndIsBusy == true)
                            {
                                // With a single workstation, the successful first lock completes
                                // the call.
                                if (stanowisko2Id == null)
                                {
                                    err = "";
                                    juzIstniejaca = null;
                                    return true;
                                }
                                else
                                {
                                    Boolean existsAndIsBusy2; Blokada blokada2;
                                    if (Blokada.ZalozBlokade(out existsAndIsBusy2, out blokada2, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Pracownika_Konsola, stanowisko2Id.Value, u, minut))
                                    {
                                        // As in the assignment branch, the first workstation lock
                                        // is released when the second workstation is held by
                                        // someone else, and the method returns false.
                                        if (existsAndIsBusy2 == true)
                                        {
                                            err = "";
                                            juzIstniejaca = null;
                                            return true;
                                        }
                                        else
                                        {
                                            Blokada.ZdejmijBlokade(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Pracownika_Konsola, stanowiskoId.Value, u);
                                            err = "Przydział ten jest zablokowany.";
                                            juzIstniejaca = blokada2;
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        // A failed second workstation lock releases the first
                                        // one as well, as in the assignment branch.
                                        Blokada.ZdejmijBlokade(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Pracownika_Konsola, stanowiskoId.Value, u);
                                        // The failure is logged with code 003, the same code as
                                        // the failure of the first workstation lock below.
                                        err = "Błąd zakłądania blokady.";
                                        juzIstniejaca = null;
                                        LogSerwisowy log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry);
                                        log.Id = 0;
                                        log.Data = bazaPGT.CzasSerwera();
                                        log.Nazwa = nameof(Kolektory_ZalozBlokade);
                                        log.Opis = "error 003 " + magazynierId + " " + przydzialId.NaInt().NaString() + " " + stanowiskoId.NaInt().NaString();
                                        log.Rodzaj = RodzajLoguSerwisowego.WMS;
                                        log.Serwisant = null;
                                        log.Status = StatusLoguSerwisowego.DoWyslania;
                                        log.Zapisz(bazaPGT);

                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                // The first workstation is held by someone else. Its lock is
                                // returned, and the second workstation is not tried.
                                err = "Przydział ten jest zablokowany.";
                                juzIstniejaca = blokada;
                                return false;
                            }
                        }
                        else
                        {
                            // The lock call for the first workstation returned false, so nothing
                            // is undone. Error 003 marks lock failures in the workstation branch,
                            // as 002 does in the assignment branch.
                            err = "Błąd zakłądania blokady.";
                            juzIstniejaca = null;
                            LogSerwisowy log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry);
                            log.Id = 0;
                            log.Data = bazaPGT.CzasSerwera();
                            log.Nazwa = nameof(Kolektory_ZalozBlokade);
                            log.Opis = "error 003 " + magazynierId + " " + przydzialId.NaInt().NaString() + " " + stanowiskoId.NaInt().NaString();
                            log.Rodzaj = RodzajLoguSerwisowego.WMS;
                            log.Serwisant = null;
                            log.Status = StatusLoguSerwisowego.DoWyslania;
                            log.Zapisz(bazaPGT);

                            return false;
                        }
                    }
                }
                else
                {
                    // The user could not be loaded or came back null. Code 004 is used only for
                    // this case within this method.
                    err = "Błąd wczytywania danych o użytkowniku.";
                    juzIstniejaca = null;
                    LogSerwisowy log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry);
                    log.Id = 0;
                    log.Data = bazaPGT.CzasSerwera();
                    log.Nazwa = nameof(Kolektory_ZalozBlokade);
                    log.Opis = "error 004 " + magazynierId + " " + przydzialId.NaInt().NaString() + " " + stanowiskoId.NaInt().NaString();
                    log.Rodzaj = RodzajLoguSerwisowego.WMS;
                    log.Serwisant = null;
                    log.Status = StatusLoguSerwisowego.DoWyslania;
                    log.Zapisz(bazaPGT);

                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception ends here with code 000 and the exception message in the log.
                // Locks already placed by this call before the exception are not released in this
                // block.
                err = "Nieokreślony błąd";
                juzIstniejaca = null;
                LogSerwisowy log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry);
                log.Id = 0;
                log.Data = bazaPGT.CzasSerwera();
                log.Nazwa = nameof(Kolektory_ZalozBlokade);
                log.Opis = "error 000 " + magazynierId + " " + przydzialId.NaInt().NaString() + " " + stanowiskoId.NaInt().NaString() + " " + ex.Message;
                log.Rodzaj = RodzajLoguSerwisowego.WMS;
                log.Serwisant = null;
                log.Status = StatusLoguSerwisowego.DoWyslania;
                log.Zapisz(bazaPGT);

                return false;
            }
        }
        /// <summary>
        /// Releases the locks placed by Kolektory_ZalozBlokade with the same arguments, for the
        /// user magazynierId. When the user loads, err is empty and the result is that of
        /// Blokada.ZdejmijBlokade. A false release result therefore still comes with an empty
        /// message and is not logged here.
        /// </summary>
        public static bool Kolektory_ZdejmijBlokade(BazaProdukcji bazaPGT,
            out string err,
            Int32 magazynierId,
            Int32? przydzialId = null,
            Int32? stanowiskoId = null,
            Int32? przydzial2Id = null,
            Int32? stanowisko2Id = null)
        {
            try
            {
                // The same rule as when locking: exactly one of przydzialId and stanowiskoId must
                // be given, and a second id of the other kind is ignored.
                if ((przydzialId == null && stanowiskoId == null) ||
                    (przydzialId != null && stanowiskoId != null))
                {
                    err = "Podano błędne parametry";
                    LogSerwisowy log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry);
                    log.Id = 0;
                    log.Data = bazaPGT.CzasSerwera();
                    log.Nazwa = nameof(Kolektory_ZdejmijBlokade);
                    log.Opis = "error 001 " + magazynierId + " " + przydzialId.NaInt().NaString() + " " + stanowiskoId.NaInt().NaString();
                    log.Rodzaj = RodzajLoguSerwisowego.WMS;
                    log.Serwisant = null;
                    log.Status = StatusLoguSerwisowego.DoWyslania;
                    log.Zapisz(bazaPGT);
                    return false;
                }

                Uzytkownik u;
                if (Uzytkownik.Wczytaj(out u, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, magazynierId) && u != null)
                {
                    if (przydzialId != null)
                    {
                        // With no second assignment, only the first lock is released.
                        if (przydzial2Id == null)
                        {
                            err = "";
                            return Blokada.ZdejmijBlokade(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Przydzial, przydzialId.Value, u);
                        }
                        else
                        {
                            err = "";
                            // Because of the short-circuit, the second assignment is released only
                            // if releasing the first returned true. If the first release fails,
                            // the second lock stays in place and the method returns false.
                            return
                                Blokada.ZdejmijBlokade(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Przydzial, przydzialId.Value, u) &&
                                Blokada.ZdejmijBlokade(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Przydzial, przydzial2Id.Value, u);
                        }
                    }
                    else
                    {
                        if (stanowisko2Id == null)
                        {
                            err = "";
                            // The workstation release uses TypObiektu.Pracownika_Konsola, the same
                            // type used when the lock was placed, so the two calls match.
                            return Blokada.ZdejmijBlokade(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Pracownika_Konsola, stanowiskoId.Value, u);
                        }
                        else
                        {
                            err = "";
                            // As in the assignment branch, the second workstation is released only
                            // when the first release returned true.
                            return
                                Blokada.ZdejmijBlokade(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Pracownika_Konsola, stanowiskoId.Value, u) &&
                                Blokada.ZdejmijBlokade(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Pracownika_Konsola, stanowisko2Id.Value, u);
                        }
                    }
                }
                else
                {
                    // Here code 002 means that the user failed to load, while in
                    // Kolektory_ZalozBlokade it means that a lock failed. The log's Nazwa field
                    // tells the two apart.
                    err = "Błąd wczytywania danych o użytkowniku.";
                    LogSerwisowy log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry);
                    log.Id = 0;
                    log.Data = bazaPGT.CzasSerwera();
                    log.Nazwa = nameof(Kolektory_ZdejmijBlokade);
                    log.Opis = "error 002 " + magazynierId + " " + przydzialId.NaInt().NaString() + " " + stanowiskoId.NaInt().NaString();
                    log.Rodzaj = RodzajLoguSerwisowego.WMS;
                    log.Serwisant = null;
                    log.Status = StatusLoguSerwisowego.DoWyslania;
                    log.Zapisz(bazaPGT);

                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with code 000 and the exception message, and err gets the
                // generic message.
                err = "Nieokreślony błąd";
                LogSerwisowy log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry);
                log.Id = 0;
                log.Data = bazaPGT.CzasSerwera();
                log.Nazwa = nameof(Kolektory_ZdejmijBlokade);
                log.Opis = "error 000 " + magazynierId + " " + przydzialId.NaInt().NaString() + " " + stanowiskoId.NaInt().NaString() + " " + ex.Message;
                log.Rodzaj = RodzajLoguSerwisowego.WMS;
                log.Serwisant = null;
                log.Status = StatusLoguSerwisowego.DoWyslania;
                log.Zapisz(bazaPGT);

                return false;
            }
        }
        /// <summary>
        /// Releases every lock of the user magazynierId in one call to
        /// Blokada.ZdejmijWszystkieBlokadyUzytkownikaSesji. Only a failed user load or an exception
        /// is logged. A false result from the release call returns with an empty err.
        /// </summary>
        public static bool Kolektory_ZdejmijWszystkieBlokadyUzytkownikaSesji(BazaProdukcji bazaPGT, out string err, Int32 magazynierId)
        {
            try
            {
                Uzytkownik u;
                if (Uzytkownik.Wczytaj(out u, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, magazynierId) && u != null)
                {
                    err = "";
                    return Blokada.ZdejmijWszystkieBlokadyUzytkownikaSesji(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, u);
                }
                else
                {
                    err = "Błąd wczytywania danych o użytkowniku.";
                    LogSerwisowy log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry);
                    log.Id = 0;
                    log.Data = bazaPGT.CzasSerwera();
                    log.Nazwa = nameof(Kolektory_ZdejmijWszystkieBlokadyUzytkownikaSesji);
                    log.Opis = "error 001 " + magazynierId;
                    log.Rodzaj = RodzajLoguSerwisowego.WMS;
                    log.Serwisant = null;
                    log.Status = StatusLoguSerwisowego.DoWyslania;
                    log.Zapisz(bazaPGT);

                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "Nieokreślony błąd";
                LogSerwisowy log = new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry);
                log.Id = 0;
                log.Data = bazaPGT.CzasSerwera();
                log.Nazwa = nameof(Kolektory_ZdejmijWszystkieBlokadyUzytkownikaSesji);
                log.Opis = "error 000 " + magazynierId + " " + ex.Message;
                log.Rodzaj = RodzajLoguSerwisowego.WMS;
                log.Serwisant = null;
                log.Status = StatusLoguSerwisowego.DoWyslania;
                log.Zapisz(bazaPGT);

                return false;
            }
        }
        #endregion

        /// <summary>
        /// Issues one MM document through Sfera.WystawMM, moving ilosc of item towarId between the
        /// two warehouses RI_ZP.Cyvavo_MagazynZapasowH4 and RI_ZP.Cyvavo_MagazynZapasowH5. The user
        /// is loaded first, then the item, and the document is issued as the user's u.UzytkownikGT.
        /// The description is built from a fixed prefix followed by uwaga, so with the default
        /// uwaga it ends after the prefix.
        /// </summary>
        public static bool Kolektory_PrzezniesMiedzymagazynami(BazaProdukcji bazaPGT, Navireo navireo, out string err, Int32 towarId, decimal ilosc, KierunekMM kierunek, Int32 userId, string uwaga = "")
        {
            try
            {
                Uzytkownik u;
                if (Uzytkownik.Wczytaj(out u, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, userId) && u != null)
                {
                    ITowarERP t; string error;
                    // The item is read from the warehouse database. The out message error from
                    // PobierzTowar is not passed on to err or to the log.
                    if (bazaPGT.BazaMagazyn.Towary.PobierzTowar(out t, out error, towarId) && t != null)
                    {
                        Int32 id; string nr;
                        // The document always holds exactly one line, made of the item and ilosc.
                        // For kierunek zMZ4naMZ5 the two warehouse arguments are passed as H4 then
                        // H5; for every other KierunekMM value they are swapped. WystawMM writes
                        // its own message into err, and that message is reused below.
                        if (Sfera.WystawMM(out err, out id, out nr, null, u.UzytkownikGT,
                            new Tuple<ITowarERP, decimal>[] { new Tuple<ITowarERP, decimal>(t, ilosc) },
                            (kierunek == KierunekMM.zMZ4naMZ5) ? IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_MagazynZapasowH4 : IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_MagazynZapasowH5,
                            (kierunek == KierunekMM.zMZ4naMZ5) ? IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_MagazynZapasowH5 : IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_MagazynZapasowH4,
                            "Przesunięcie półproduktów na inną halę: " + uwaga, false,
                            true, navireo))
                        {
                            err = "";
                            return true;
                        }
                        else
                        {
                            // The message from WystawMM is kept behind a prefix. This is the only
                            // log in the file written with Status Brak instead of DoWyslania.
                            err = "Błąd wystawiania dokumentu MM: " + err;
                            new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                            {
                                Id = 0,
                                Data = bazaPGT.CzasSerwera(),
                                Nazwa = nameof(Kolektory_PrzezniesMiedzymagazynami),
                                Opis = "error 006a " + userId + " " + towarId.NaString(),
                                Rodzaj = RodzajLoguSerwisowego.WMS,
                                Serwisant = null,
                                Status = StatusLoguSerwisowego.Brak
                            }.Zapisz(bazaPGT);

                            return false;
                        }
                    }
                    else
                    {
                        // The item could not be loaded or came back null. Code 006b separates this
                        // case from a failure to issue the document (006a).
                        err = "Błąd wczytywania danych o towarze.";
                        new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                        {
                            Id = 0,
                            Data = bazaPGT.CzasSerwera(),
                            Nazwa = nameof(Kolektory_PrzezniesMiedzymagazynami),
                            Opis = "error 006b " + userId + " " + towarId.NaString(),
                            Rodzaj = RodzajLoguSerwisowego.WMS,
                            Serwisant = null,
                            Status = StatusLoguSerwisowego.DoWyslania
                        }.Zapisz(bazaPGT);

                        return false;
                    }
                }
                else
                {
                    // The user could not be loaded, so neither the item lookup nor the document is
                    // attempted.
                    err = "Błąd wczytywania danych o użytkowniku.";
                    new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                    {
                        Id = 0,
                        Data = bazaPGT.CzasSerwera(),
                        Nazwa = nameof(Kolektory_PrzezniesMiedzymagazynami),
                        Opis = "error 007 " + userId + " " + towarId.NaString(),
                        Rodzaj = RodzajLoguSerwisowego.WMS,
                        Serwisant = null,
                        Status = StatusLoguSerwisowego.DoWyslania
                    }.Zapisz(bazaPGT);

                    return false;
                }
            }
            catch (Exception e)
            {
                // On an exception, only the generic message reaches err, and e.Message goes to the
                // log.
                err = "Nieokreślony błąd";
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Id = 0,
                    Data = bazaPGT.CzasSerwera(),
                    Nazwa = nameof(Kolektory_PrzezniesMiedzymagazynami),
                    Opis = "error 000 " + userId + " " + towarId.NaInt().NaString() + " " + e.Message,
                    Rodzaj = RodzajLoguSerwisowego.WMS,
                    Serwisant = null,
                    Status = StatusLoguSerwisowego.DoWyslania
                }.Zapisz(bazaPGT);

                return false;
            }
        }



        /// <summary>
        /// Returns all halls as a new array, built by ToArray over the loaded array. The halls are
        /// read through the Program.BazaProdukcji, Program.BazaMagazyn and Program.BazaKadry
        /// databases rather than through bazaPGT; bazaPGT is used only to write the exception log.
        /// </summary>
        public static bool Kolektory_HaleWfirmie(BazaProdukcji bazaPGT, out string err, out Hala[] hale)
        {
            try
            {
                Hala[] wszystkieHale;
                // A false result or a null array is reported to the caller without a log entry.
                // Only exceptions are logged.
                if (Hala.Wczytaj_Wszystkie(out wszystkieHale, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) && wszystkieHale != null)
                {
                    err = "";
                    hale = wszystkieHale.ToArray();
                    return true;
                }
                else
                {
                    err = "Błąd wczytywania danych o halach";
                    hale = null;
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "Nieokreślony błąd";
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Id = 0,
                    Data = bazaPGT.CzasSerwera(),
                    Nazwa = nameof(Kolektory_HaleWfirmie),
                    Opis = "error 000 " + ex.Message,
                    Rodzaj = RodzajLoguSerwisowego.WMS,
                    Serwisant = null,
                    Status = StatusLoguSerwisowego.DoWyslania
                }.Zapisz(bazaPGT);

                hale = null;
                return false;
            }
        }





        /// <summary>
        /// Delegates to bazaPGT.WMSInwentaryzajca_Start, which fills err and nowainwenturaId both
        /// when it succeeds and when it returns false. On a false result only code 001 with
        /// magazynierId is logged, and the ids of the location and the item are not recorded.
        /// </summary>
        public static bool Kolektory_WMSInwentaryzajca_Start(BazaProdukcji bazaPGT, out string err, out Int32 nowainwenturaId, RodzajInwentaryzacji rodzaj, Int32 magazynierId, Int32 lokalizacjaId, Int32 towarId, Int32 halaId)
        {
            try
            {
                if (bazaPGT.WMSInwentaryzajca_Start(out err, out nowainwenturaId, rodzaj, magazynierId, lokalizacjaId, towarId))
                {
                    return true;
                }
                else
                {
                    new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                    {
                        Id = 0,
                        Data = bazaPGT.CzasSerwera(),
                        Nazwa = nameof(Kolektory_WMSInwentaryzajca_Start),
                        Opis = "error 001 " + magazynierId,
                        Rodzaj = RodzajLoguSerwisowego.WMS,
                        Serwisant = null,
                        Status = StatusLoguSerwisowego.DoWyslania
                    }.Zapisz(bazaPGT);

                    return false;
                }
            }
            catch (Exception ex)
            {
                // Both out parameters must be assigned on the exception path: err gets the generic
                // message and nowainwenturaId gets 0.
                err = "Nieokreślony błąd";
                nowainwenturaId = 0;
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Id = 0,
                    Data = bazaPGT.CzasSerwera(),
                    Nazwa = nameof(Kolektory_WMSInwentaryzajca_Start),
                    Opis = "error 000 " + magazynierId + " " + ex.Message,
                    Rodzaj = RodzajLoguSerwisowego.WMS,
                    Serwisant = null,
                    Status = StatusLoguSerwisowego.DoWyslania
                }.Zapisz(bazaPGT);

                return false;
            }
        }
    }
}
