/*
 * Lets the user create, clone or inspect product cards and write net prices in whichever ERP
 * `Ustawienia.Handler.RodzajERP` selects. Subiekt GT and Navireo are driven in-process through
 * COM; Nexo (only in adding and the informator) is driven by an external helper process whose
 * output lines are read back. Each COM method follows the same sequence: reject unsupported ERP
 * kinds, show a DevExpress wait form, start a session with `UruchomSfere` or `UruchomNavireo`,
 * take its `TowaryManager`, do the work, then in `finally` release COM objects with
 * `ZwolnijObiektCOM`, close the session and hide the wait form. Exceptions are turned into `err`
 * through `TranslateCOMException`, falling back to the exception message. The last method only
 * retries another overload for a few known transient messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using InsERT;
using adKontrolki;
using adKontrolki.Okna;
using GTA = InsERT;
using tordeTo;

namespace Produkcja.SferaSubiekt
{
    public static partial class Sfera
    {
        /// <summary>
        /// Creates an empty card of the requested kind and opens the ERP editor on it; returns true
        /// once the editor call returns, or once the Nexo helper's output ends without an ERROR
        /// line. For Nexo the whole job is handed to `ProdukcjaNX.SferaNX.DodajTowar`, and `rodzaj`
        /// is not among the arguments passed there.
        /// </summary>
        public static bool DodajTowar(out string err, tordeTo.Encje.RodzajTowaruERP rodzaj, Form okno)
        {
            // Declared outside the try so the finally block can release whatever was obtained
            // before a failure; each stays null if its step was never reached.
            InsERT.GT gt = null;
            InsERT.Subiekt subiekt = null;
            InsERT.Navireo nav = null;
            InsERT.TowaryManager TowaryManager = null;
            InsERT.Towar towar = null;

            try
            {
                // Any other ERP kind returns "Brak ERP" before a wait form or session exists;
                // finally then finds nothing to release, because it closes sessions only for
                // SubiektGT and Navireo.
                if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT && Ustawienia.Handler.RodzajERP != RodzajERP.Nexo)
                {
                    err = "Brak ERP";

                    return false;
                }

                // The wait form is cosmetic, so any exception while showing or captioning it is
                // swallowed and the ERP work still goes ahead.
                try
                {
                    var type = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, type, false, false);
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");

                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Sfery Nexo");
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                }
                catch { }

                // RodzajERP holds one value, so exactly one of the three start branches runs. On a
                // failed start the partly created objects are closed here and the detail from
                // UruchomSfere is kept after the prefix; the finally block also calls ZamknijSfere
                // with the same references.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {
                    if (!UruchomSfere(out err, out gt, out subiekt, -1, null, true))
                    {
                        ZamknijSfere(gt, subiekt);
                        err = "Błąd uruchamiania Subiekta GT. " + err;
                        return false;
                    }

                    // The manager comes from the Subiekt root object and is released in finally
                    // before the session is closed.
                    TowaryManager = subiekt.TowaryManager;
                }
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                {
                    // Navireo needs a cast to the _Navireo interface to reach its TowaryManager;
                    // `subiekt` stays null on this path, and `nav` stays null on the Subiekt path.
                    if (!UruchomNavireo(out err, out nav, -1, null, false))
                    {
                        ZamknijNavireo(nav);
                        err = "Błąd uruchamiania Navireo. " + err;
                        return false;
                    }

                    TowaryManager = ((InsERT._Navireo)nav).TowaryManager;
                }
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
                {
                    // The Nexo path uses no COM objects; it loads the warehouse connection from
                    // the production database only to hand its connection string to the helper.
                    adBazaProdukcja.Encje.Polaczenie tmpConn = null;

                    if (!adBazaProdukcja.Encje.Polaczenie.Wczytaj(out tmpConn, Program.BazaProdukcji, adBazaProdukcja.Encje.RodzajPolaczenia.Magazyn, false))
                    {
                        // If the connection cannot be loaded, err is a fixed marker text and no
                        // helper is started.
                        err =
                            " PobierzPolaczenie() ";
                        return false;
                    }

                    // The factory returns a process object, or null with err filled in, from the
                    // connection string, version, user GUID and plain password; `using` disposes
                    // the process object once reading is over.
                    using (var process = ProdukcjaNX.SferaNX.DodajTowar(out err, tmpConn.ConnectionString, Ustawienia.Handler.Wersja, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT.GUID, Ustawienia.Handler.WybranyUżytkownik.HasloJawne))
                    {
                        if (process == null)
                        {
                            err = "Błąd uruchamiania Sfery Nexo. " + err;
                            return false;
                        }

                        // Standard output is read line by line until it closes. Only lines
                        // starting with "ERROR " or "INFO " mean anything; every other line is
                        // skipped.
                        process.Start();
                        while (!process.StandardOutput.EndOfStream)
                        {
                            string l = process.StandardOutput.ReadLine();

                            if (l == null)
                                continue;

                            // An ERROR line ends the method with false. With a parent form, the
                            // wait form is closed and the text after the 6-character prefix is
                            // shown in a message box; err keeps whatever the factory call left in
                            // it.
                            if (l.StartsWith("ERROR "))
                            {
                                if (okno != null)
                                {
                                    try
                                    {
                                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                                    }
                                    catch { }

                                    MessageBox.Show(l.Substring(6));
                                }

                                return false;
                            }

                            // An INFO line's text after the 5-character prefix becomes the wait
                            // form caption, with three ASCII phrases swapped for forms with Polish
                            // letters; for example "INFO Logowanie uzytkownika" shows "Logowanie
                            // użytkownika". Captions change only when a parent form was given.
                            if (l.StartsWith("INFO "))
                            {
                                if (okno != null)
                                {
                                    try
                                    {
                                        string komunikat = l.Substring(5);
                                        komunikat = komunikat.Replace("Ustalanie polaczenia z baza Subiekta", "Ustalanie połączenia");
                                        komunikat = komunikat.Replace("Laczenie z baza Subiekta", "Łączenie z bazą Nexo");
                                        komunikat = komunikat.Replace("Logowanie uzytkownika", "Logowanie użytkownika");

                                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption(komunikat);
                                    }
                                    catch { }
                                }

                                // On this exact line the thread sleeps 3 seconds and then hides
                                // the wait form; the read loop blocks meanwhile. This runs whether
                                // or not a parent form was given.
                                if (l == "INFO Otwieranie interfejsu")
                                {
                                    try
                                    {
                                        System.Threading.Thread.Sleep(3000);

                                        try
                                        {
                                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                                        }
                                        catch { }
                                    }
                                    catch { }
                                }
                            }
                        }

                        // After output ends the method waits up to 10 000 ms for exit and returns
                        // true whatever the exit code, and also when the timeout passes first.
                        process.WaitForExit(10 * 1000);
                        return true;
                    }
                }

                // Kind mapping for the COM path; a `rodzaj` matching none of the five values
                // leaves `towar` null, which leads to the "Błąd zakładania towaru." result below.
                if (rodzaj == global::tordeTo.Encje.RodzajTowaruERP.Komplet)
                    towar = TowaryManager.DodajKomplet();
                if (rodzaj == tordeTo.Encje.RodzajTowaruERP.Towar)
                    towar = TowaryManager.DodajTowar();
                if (rodzaj == tordeTo.Encje.RodzajTowaruERP.Usluga)
                    towar = TowaryManager.DodajUsluge();
                if (rodzaj == tordeTo.Encje.RodzajTowaruERP.Opakowanie)
                    towar = TowaryManager.DodajOpakowanie();
                if (rodzaj == tordeTo.Encje.RodzajTowaruERP.Oplata)
                    towar = TowaryManager.DodajOplate();

                // The wait form is hidden before the ERP editor window is brought up.
                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch { }

                if (towar != null)
                {
                    // PokazOkno gets both session references, one of them null depending on the
                    // ERP. Zamknij is called here after the editor returns and again, inside a
                    // try, in finally.
                    PokazOkno(nav, subiekt, "Towar", "", false);

                    towar.Wyswietl(false);
                    towar.Zamknij();
                }
                else
                {
                    err = "Błąd zakładania towaru.";
                    return false;
                }

                err = "";
                return true;
            }
            catch (Exception ee)
            {
                // A COM error translated to an empty string falls back to the raw exception
                // message, so err is not empty on this path.
                err = TranslateCOMException(ee);

                if (err.Length == 0)
                    err = ee.Message;

                return false;
            }
            finally
            {
                // Runs on every return, including the early ones: card first, then manager, then
                // the session for the current ERP kind, then the wait form.
                if (towar != null)
                {
                    try
                    {
                        towar.Zamknij();
                    }
                    catch { }

                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(towar);
                    towar = null;
                }

                if (TowaryManager != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(TowaryManager);
                    TowaryManager = null;
                }

                // Only the two COM kinds have a session to close; the Nexo path leaves gt, subiekt
                // and nav null.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                    ZamknijSfere(gt, subiekt);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                    ZamknijNavireo(nav);

                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch { }
            }
        }

        /// <summary>
        /// Creates a new card and copies the field groups that `hh` marks true from `towar`. Keys 1
        /// to 21 are read with the indexer, so every key must be present; a missing key throws and
        /// ends in the outer catch. Returns true with `twId` set only when the new card reports a
        /// nonzero Identyfikator after the editor. Nexo is rejected as "Brak ERP".
        /// </summary>
        public static bool KlonujTowar(out string err, out int twId, tordeTo.Encje.ITowarERP towar, Dictionary<int, bool> hh, Form okno)
        {
            InsERT.GT gt = null;
            InsERT.Subiekt subiekt = null;
            InsERT.Navireo nav = null;
            InsERT.TowaryManager TowaryManager = null;
            InsERT.Towar towarNew = null;
            // The units collection is kept in its own variable so finally can release it
            // separately from the card.
            InsERT.TwMiary miary = null;

            try
            {
                if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT)
                {
                    err = "Brak ERP";
                    twId = 0;
                    return false;
                }

                try
                {
                    var type = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, type, false, false);
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");

                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                }
                catch { }

                // On a failed start err is overwritten with a fixed text, so the detail from
                // UruchomSfere is not passed on here, unlike in DodajTowar.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {
                    if (!UruchomSfere(out err, out gt, out subiekt, -1, null, true))
                    {
                        ZamknijSfere(gt, subiekt);
                        err = "Błąd uruchamiania Subiekta GT.";
                        twId = 0;
                        return false;
                    }
                    TowaryManager = subiekt.TowaryManager;
                }
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                {
                    if (!UruchomNavireo(out err, out nav, -1, null, false))
                    {
                        ZamknijNavireo(nav);
                        err = "Błąd uruchamiania Navireo.";
                        twId = 0;
                        return false;
                    }
                    TowaryManager = ((InsERT._Navireo)nav).TowaryManager;
                }

                // The wait form is hidden before the kind dialog or the editor can appear.
                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch { }

                // Key 1 true keeps the source card's kind. False asks the user to pick one of the
                // five kinds instead.
                if (hh[1] == true)
                {
                    if (towar.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Towar)
                        towarNew = TowaryManager.DodajTowar();
                    if (towar.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Usluga)
                        towarNew = TowaryManager.DodajUsluge();
                    if (towar.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Opakowanie)
                        towarNew = TowaryManager.DodajOpakowanie();
                    if (towar.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Komplet)
                        towarNew = TowaryManager.DodajKomplet();
                    if (towar.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Oplata)
                        towarNew = TowaryManager.DodajOplate();
                }
                else
                {
                    // Cancelling the dialog or leaving it without a value returns "Przerwano
                    // zakładanie kartoteki." with twId 0; otherwise ResultValue is cast back to
                    // the kind enum.
                    adInputListBox iLBox = new adInputListBox();
                    if (iLBox.ShowDialog("Rodzaj kartoteki", "Wybierz rodzaj kartoteki", new object[] { tordeTo.Encje.RodzajTowaruERP.Towar, tordeTo.Encje.RodzajTowaruERP.Usluga, tordeTo.Encje.RodzajTowaruERP.Oplata, tordeTo.Encje.RodzajTowaruERP.Opakowanie, tordeTo.Encje.RodzajTowaruERP.Komplet }, "(wybierz rodzaj)") == DialogResult.OK && iLBox.ResultValue != null)
                    {
                        if ((tordeTo.Encje.RodzajTowaruERP)iLBox.ResultValue == tordeTo.Encje.RodzajTowaruERP.Towar)
                            towarNew = TowaryManager.DodajTowar();
                        if ((tordeTo.Encje.RodzajTowaruERP)iLBox.ResultValue == tordeTo.Encje.RodzajTowaruERP.Usluga)
                            towarNew = TowaryManager.DodajUsluge();
                        if ((tordeTo.Encje.RodzajTowaruERP)iLBox.ResultValue == tordeTo.Encje.RodzajTowaruERP.Opakowanie)
                            towarNew = TowaryManager.DodajOpakowanie();
                        if ((tordeTo.Encje.RodzajTowaruERP)iLBox.ResultValue == tordeTo.Encje.RodzajTowaruERP.Komplet)
                            towarNew = TowaryManager.DodajKomplet();
                        if ((tordeTo.Encje.RodzajTowaruERP)iLBox.ResultValue == tordeTo.Encje.RodzajTowaruERP.Oplata)
                            towarNew = TowaryManager.DodajOplate();
                    }
                    else
                    {
                        err = "Przerwano zakładanie kartoteki.";
                        twId = 0;
                        return false;
                    }
                }


                // Each remaining key copies one group of fields onto the new card. Group and
                // supplier (keys 4 and 18) are copied by their _Id values only when the source's
                // reference object is non-null.
                if (hh[2] == true)
                    towarNew.Symbol = towar.Symbol;
                if (hh[3] == true)
                    towarNew.Nazwa = towar.Nazwa;
                if (hh[4] == true)
                    if (towar.GrupaTowaru != null)
                        towarNew.GrupaId = towar.GrupaTowaru_Id;
                // Each feature is added by its CechaTowaru_Id; the Count() check only skips the
                // loop when there are none.
                if (hh[5] == true)
                    if (towar.Cechy.Count() > 0)
                        foreach (var c in towar.Cechy)
                            towarNew.Cechy.Dodaj(c.CechaTowaru_Id);
                if (hh[6] == true)
                {
                    // Components are copied, each with its quantity, only when the new card is a
                    // kit, checked against the new card's COM kind. So key 6 has no effect when
                    // the dialog picked another kind.
                    if (towarNew.Rodzaj == Rodzaj.Komplet)
                    {
                        foreach (var c in towar.Skladniki)
                        {
                            InsERT.TwSkladnik e = (InsERT.TwSkladnik)towarNew.Skladniki.Dodaj(c.SkladnikKompletu_Id);
                            e.Ilosc = c.Ilosc;
                        }
                    }
                }
                if (hh[7] == true)
                    towarNew.Opis = towar.Opis;
                // The base unit is set only when the source unit is non-blank, and it is stored
                // trimmed; for example " szt " becomes "szt".
                if (hh[8] == true)
                {
                    miary = towarNew.Miary;
                    if (towar.Jm.Trim().Length > 0)
                        miary.Podstawowa = towar.Jm.Trim();
                }
                if (hh[9] == true)
                    towarNew.PKWiU = towar.PKWiU;
                // VAT rates are copied by the Id of the source's sales and purchase VAT objects.
                if (hh[10] == true)
                    towarNew.SprzedazVatId = towar.VatSp.Id;
                if (hh[11] == true)
                    towarNew.ZakupVatId = towar.VatZak.Id;
                if (hh[12] == true)
                    towarNew.SWW = towar.SWW;
                // A PLU of 0 is treated as unset and not copied.
                if (hh[13] == true)
                    if (towar.PLU != 0)
                        towarNew.PLU = towar.PLU;
                // Barcode failures get their own "Kody kreskowe: " prefix and return false with
                // twId 0. The primary code is set only when non-blank, and each non-blank extra
                // code is added; finally then closes and releases the new card.
                if (hh[14] == true)
                {
                    try
                    {
                        InsERT.TwKodyKreskowe kodyN = towarNew.KodyKreskowe;
                        if (towar.PodstKodKresk.Trim().Length > 0)
                            kodyN.Podstawowy = towar.PodstKodKresk;

                        foreach (var k in towar.KodyKreskowe)
                            if (k.Kod.Trim().Length > 0)
                                kodyN.Dodaj(k.Kod);
                    }
                    catch (Exception ee)
                    {
                        err = TranslateCOMException(ee);

                        if (err.Length == 0)
                            err = ee.Message;

                        err = "Kody kreskowe: " + err;

                        twId = 0;
                        return false;
                    }
                }
                if (hh[15] == true)
                    towarNew.NazwaDlaUF = towar.NazwaNaUrzadzeniu;
                if (hh[16] == true)
                    towarNew.Uwagi = towar.Uwagi;
                // Each of Pole1 to Pole8 is copied only when non-blank, so blank source fields
                // leave the new card's values as they are.
                if (hh[17] == true)
                {
                    if (towar.Pole1.Trim().Length > 0)
                        towarNew.Pole1 = towar.Pole1;
                    if (towar.Pole2.Trim().Length > 0)
                        towarNew.Pole2 = towar.Pole2;
                    if (towar.Pole3.Trim().Length > 0)
                        towarNew.Pole3 = towar.Pole3;
                    if (towar.Pole4.Trim().Length > 0)
                        towarNew.Pole4 = towar.Pole4;
                    if (towar.Pole5.Trim().Length > 0)
                        towarNew.Pole5 = towar.Pole5;
                    if (towar.Pole6.Trim().Length > 0)
                        towarNew.Pole6 = towar.Pole6;
                    if (towar.Pole7.Trim().Length > 0)
                        towarNew.Pole7 = towar.Pole7;
                    if (towar.Pole8.Trim().Length > 0)
                        towarNew.Pole8 = towar.Pole8;
                }
                if (hh[18] == true)
                {
                    if (towar.PodstDostawca != null)
                        towarNew.DostawcaId = towar.PodstDostawca_Id;
                }
                if (hh[19] == true)
                    towarNew.SymbolUDostawcy = towar.SymbolUDostawcy;

                if (hh[20] == true)
                    towarNew.CzasDostawy = towar.CzasDostawy;
                if (hh[21] == true)
                    towarNew.StanMin = towar.StanMin;

                // Reached with a null card only when no kind branch matched, which fails with
                // "Błąd zakładania kartoteki.".
                if (towarNew != null)
                {
                    PokazOkno(nav, subiekt, "Towar", "", false);

                    towarNew.Wyswietl(false);
                }
                else
                {
                    err = "Błąd zakładania kartoteki.";
                    twId = 0;
                    return false;
                }

                // The id is read after the editor returns; if reading it throws, the id stays 0. A
                // zero id returns false with an empty err instead of an error text.
                int IdTow = 0;
                try
                {
                    IdTow = (int)towarNew.Identyfikator;
                }
                catch { }

                towarNew.Zamknij();
                if (IdTow != 0)
                {
                    err = "";
                    twId = IdTow;
                    return true;
                }
                else
                {
                    err = "";
                    twId = 0;
                    return false;
                }
            }
            catch (Exception ee)
            {
                err = TranslateCOMException(ee);

                if (err.Length == 0)
                    err = ee.Message;

                twId = 0;
                return false;
            }
            finally
            {
                // Releases in reverse order of acquisition: units, card, manager, session, wait
                // form.
                if (miary != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(miary);
                    miary = null;
                }

                if (towarNew != null)
                {
                    try
                    {
                        towarNew.Zamknij();
                    }
                    catch { }

                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(towarNew);
                    towarNew = null;
                }

                if (TowaryManager != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(TowaryManager);
                    TowaryManager = null;
                }

                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                    ZamknijSfere(gt, subiekt);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                    ZamknijNavireo(nav);

                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens the ERP's information view for the existing card `id_towaru`. Nexo goes through
        /// `SferaNX.InformatorTowaru` with the same output-line handling as adding a card; the COM
        /// kinds load the card by id and show the view.
        /// </summary>
        public static bool InformatorNaTowarze(out string err, int id_towaru, Form okno)
        {
            InsERT.GT gt = null;
            InsERT.Subiekt subiekt = null;
            InsERT.Navireo nav = null;
            InsERT.TowaryManager TowaryManager = null;
            InsERT.Towar towarNew = null;

            try
            {
                // Other ERP kinds return "Brak ERP" before any wait form or session is started.
                if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT && Ustawienia.Handler.RodzajERP != RodzajERP.Nexo)
                {
                    err = "Brak ERP";

                    return false;
                }

                try
                {
                    var type = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, type, false, false);
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");

                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Sfery Nexo");
                }
                catch { }

                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {
                    // As in cloning, a failed start replaces err with a fixed message.
                    if (!UruchomSfere(out err, out gt, out subiekt, -1, null, true))
                    {
                        ZamknijSfere(gt, subiekt);
                        err = "Błąd uruchamiania Subiekta GT.";
                        return false;
                    }

                    TowaryManager = subiekt.TowaryManager;
                }
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                {
                    if (!UruchomNavireo(out err, out nav, -1, null, false))
                    {
                        ZamknijNavireo(nav);
                        err = "Błąd uruchamiania Navireo.";
                        return false;
                    }

                    TowaryManager = ((InsERT._Navireo)nav).TowaryManager;
                }
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
                {
                    adBazaProdukcja.Encje.Polaczenie tmpConn = null;

                    // The Nexo branch needs only the warehouse connection string, and it fails
                    // with a fixed marker text if it cannot be loaded.
                    if (!adBazaProdukcja.Encje.Polaczenie.Wczytaj(out tmpConn, Program.BazaProdukcji, adBazaProdukcja.Encje.RodzajPolaczenia.Magazyn, false))
                    {
                        err =
                            " PobierzPolaczenie() ";
                        return false;
                    }

                    // Same factory contract as adding a card, with the card id passed as the last
                    // argument; null means the helper could not be prepared.
                    using (var process = ProdukcjaNX.SferaNX.InformatorTowaru(out err, tmpConn.ConnectionString, Ustawienia.Handler.Wersja, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT.GUID, Ustawienia.Handler.WybranyUżytkownik.HasloJawne, id_towaru))
                    {
                        if (process == null)
                        {
                            err = "Błąd uruchamiania Sfery Nexo. " + err;
                            return false;
                        }

                        process.Start();
                        while (!process.StandardOutput.EndOfStream)
                        {
                            string l = process.StandardOutput.ReadLine();

                            if (l == null)
                                continue;

                            // ERROR ends with false and, with a parent form, shows the text after
                            // the prefix; INFO lines update the caption, and "INFO Otwieranie
                            // interfejsu" hides the wait form after a 3-second pause.
                            if (l.StartsWith("ERROR "))
                            {
                                if (okno != null)
                                {
                                    try
                                    {
                                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                                    }
                                    catch { }

                                    MessageBox.Show(l.Substring(6));
                                }

                                return false;
                            }

                            if (l.StartsWith("INFO "))
                            {
                                if (okno != null)
                                {
                                    try
                                    {
                                        string komunikat = l.Substring(5);
                                        komunikat = komunikat.Replace("Ustalanie polaczenia z baza Subiekta", "Ustalanie połączenia");
                                        komunikat = komunikat.Replace("Laczenie z baza Subiekta", "Łączenie z bazą Nexo");
                                        komunikat = komunikat.Replace("Logowanie uzytkownika", "Logowanie użytkownika");

                                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption(komunikat);
                                    }
                                    catch { }
                                }

                                if (l == "INFO Otwieranie interfejsu")
                                {
                                    try
                                    {
                                        System.Threading.Thread.Sleep(3000);

                                        try
                                        {
                                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                                        }
                                        catch { }
                                    }
                                    catch { }
                                }
                            }
                        }

                        // True is returned once output ends, after at most a 10-second wait for
                        // exit, whatever the exit code.
                        process.WaitForExit(10 * 1000);
                        return true;
                    }
                }

                // Loads the existing card by id; an exception from the load goes to the outer
                // catch.
                towarNew = TowaryManager.WczytajTowar(id_towaru);

                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch { }

                if (towarNew != null)
                {
                    // The ERP window is brought up with the "Informator" mode before the view
                    // opens; the card is closed here and again in finally.
                    PokazOkno(nav, subiekt, "Informator", "", false);

                    towarNew.WyswietlInformatorOTowarze();
                    towarNew.Zamknij();

                }
                else
                {
                    err = "Błąd zakładania towaru.";
                    return false;
                }

                err = "";
                return true;
            }
            catch (Exception ee)
            {
                err = TranslateCOMException(ee);

                if (err.Length == 0)
                    err = ee.Message;

                return false;
            }
            finally
            {
                // Same release order as the other methods: card, manager, session, wait form.
                if (towarNew != null)
                {
                    try
                    {
                        towarNew.Zamknij();
                    }
                    catch { }

                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(towarNew);
                    towarNew = null;
                }

                if (TowaryManager != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(TowaryManager);
                    TowaryManager = null;
                }

                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                    ZamknijSfere(gt, subiekt);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                    ZamknijNavireo(nav);

                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch { }
            }

        }

        /// <summary>
        /// For each price-list position, loads the card `Id_tw`, sets the net price at level
        /// `poziom.Id` to the chosen calculator's price and saves the card. Each item has only a
        /// finally, so an exception ends the whole loop: earlier items stay saved and later ones
        /// are not touched. An empty array returns true with no ERP writes after the session
        /// starts. Nexo is rejected.
        /// </summary>
        public static bool UstawCeneWGT(out string err, Form okno, adBazaProdukcja.Encje.PozycjaCennika[] pozycje, tordeTo.Encje.IPoziomCenyERP poziom)
        {
            InsERT.GT gt = null;
            InsERT.Subiekt subiekt = null;
            InsERT.Navireo nav = null;
            InsERT.TowaryManager TowaryManager = null;
            InsERT.Towar towarNew = null;

            try
            {
                if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT)
                {
                    err = "Brak ERP";

                    return false;
                }

                try
                {
                    var type = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, type, false, false);
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");

                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");
                }
                catch { }

                // Pumps pending window messages on the UI thread so the caption set above can
                // repaint before the blocking session start.
                Application.DoEvents();

                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {
                    if (!UruchomSfere(out err, out gt, out subiekt, -1, null, true))
                    {
                        ZamknijSfere(gt, subiekt);
                        err = "Błąd uruchamiania Subiekta GT.";
                        return false;
                    }

                    TowaryManager = subiekt.TowaryManager;
                }
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                {
                    if (!UruchomNavireo(out err, out nav, -1, null, false))
                    {
                        ZamknijNavireo(nav);
                        err = "Błąd uruchamiania Navireo.";
                        return false;
                    }

                    TowaryManager = ((InsERT._Navireo)nav).TowaryManager;
                }

                // The wait form now shows the price-upload phase for the loop below.
                try
                {
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Wgrywanie cen towarów");
                }
                catch { }

                Application.DoEvents();

                // Each item owns its own card, price collection and price, and releases them in
                // its finally before the next item. So at most one product's price objects are
                // alive at a time.
                foreach (var p in pozycje)
                {
                    InsERT.Towar towar = null;
                    InsERT.TwCeny ceny = null;
                    InsERT.TwCena cena = null;

                    try
                    {
                        towar = TowaryManager.WczytajTowar(p.Id_tw);
                        ceny = towar.Ceny;
                        cena = (InsERT.TwCena)ceny.Wczytaj(poziom.Id);

                        // The calculator is picked by the position's own index; for example
                        // WybranyKalkulator 2 writes Kalkulatory[2].Cena as the net price.
                        cena.Netto = p.Kalkulatory[p.WybranyKalkulator].Cena;

                        // The card is saved before it is closed; Zamknij runs once here and again,
                        // wrapped in a try, in the item's finally.
                        towar.Zapisz();

                        towar.Zamknij();
                    }
                    finally
                    {
                        // Released from the innermost object outward: price, then price
                        // collection, then card.
                        if (cena != null)
                        {
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(cena);
                            cena = null;
                        }

                        if (ceny != null)
                        {
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(ceny);
                            ceny = null;
                        }

                        if (towar != null)
                        {
                            try
                            {
                                towar.Zamknij();
                            }
                            catch { }

                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(towar);
                            towar = null;
                        }
                    }
                }

                err = "";
                return true;
            }
            catch (Exception ee)
            {
                err = TranslateCOMException(ee);

                if (err.Length == 0)
                    err = ee.Message;

                return false;
            }
            finally
            {
                if (towarNew != null)
                {
                    try
                    {
                        towarNew.Zamknij();
                    }
                    catch { }

                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(towarNew);
                    towarNew = null;
                }

                if (TowaryManager != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(TowaryManager);
                    TowaryManager = null;
                }

                // Before the session is closed, the caption switches to a closing message for the
                // current ERP, and DoEvents lets it show during the close.
                try
                {
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Zamykanie Subiekta GT");
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Zamykanie Navireo");
                }
                catch { }

                Application.DoEvents();

                //Zamykanie.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                    ZamknijSfere(gt, subiekt);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                    ZamknijNavireo(nav);

                // The wait form is hidden last, after the session is closed.
                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch { }
            }
        }

        /// <summary>
        /// Retries the overload that also reports the exception, up to 5 attempts in all. It
        /// retries only when that exception's lowercased message contains "unknown error" or
        /// "należy ponowić próbę"; any other failure, including false with no exception, returns
        /// false at once with that attempt's err.
        /// </summary>
        public static bool WystawMMRuchuMagazynowego
            (out string err, Form okno, adBazaProdukcja.Encje.RuchMagazynowy ruch,
            bool wyswietl, bool kodyDostaw, string kodUniwersalny, adBazaProdukcja.BazaProdukcji bazaPGT, tordeTo.IBazaERP bazaGT, InsERT.Navireo _navireo = null, string dodatwkowaUwaga = "")
        {
            err = "";
            // Attempt numbers n = 0..4; any success returns true immediately.
            for (int n = 0; n < 5; n++)
            {
                Exception ex;

                if (WystawMMRuchuMagazynowego(out ex, out err, okno, ruch, wyswietl, kodyDostaw, kodUniwersalny, bazaPGT, bazaGT, _navireo, dodatwkowaUwaga))
                {
                    return true;
                }
                else
                {
                    // The back-off grows linearly as 500 × (n + 1) ms, so the waits are 500, 1000,
                    // 1500, 2000 and 2500 ms. The last wait happens after the fifth failure, just
                    // before the loop ends.
                    if(ex != null && ex.Message.ToLower().Contains("unknown error"))
                        System.Threading.Thread.Sleep(500 * (n + 1));
                    else if(ex != null && ex.Message.ToLower().Contains("należy ponowić próbę"))
                        System.Threading.Thread.Sleep(500 * (n + 1));
                    else
                        return false;
                }
            }

            // Reached only after five retryable failures; err holds the message from the last
            // attempt.
            return false;
        }
    }
}
