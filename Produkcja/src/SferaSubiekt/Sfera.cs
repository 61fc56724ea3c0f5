/*
 * Creates inter-warehouse transfer (MM) documents in Subiekt GT or Navireo through the InsERT
 * Sfera COM objects, and writes flags and custom-field values onto ERP documents. Each transfer
 * method follows the same path. It checks Ustawienia.Handler.RodzajERP, shows a DevExpress wait
 * form, opens an ERP session, builds the document and assigns stock per delivery using
 * dispositions from Program.BazaMagazyn, then saves the document or shows it to the user and links
 * it to a source document. Its finally block releases every COM object it obtained and closes the
 * session and the wait form on every exit path, including early returns. The user32 imports give
 * the partial class direct access to native windows.
 */
using System;
using System.Linq;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using InsERT;
using adWspolne;
using tordeTo.Encje;
using DevExpress.XtraWaitForm;
using DevExpress.XtraSplashScreen;
using adBazaProdukcja.Encje;


namespace Produkcja.SferaSubiekt
{
    public static partial class Sfera
    {
        private static Thread watekOkna;


        #region Importy Windowsowych funkcji

        /// <summary>
        /// Brings a native window to the foreground by handle; returns false when Windows refuses
        /// the switch.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Searches child windows of parentWindow, starting after previousChildWindow, by class and
        /// title; IntPtr.Zero for the parent searches top-level windows.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindowEx(IntPtr parentWindow, IntPtr previousChildWindow, string windowClass, string windowTitle);

        /// <summary>
        /// The returned IntPtr is the id of the thread that created the window, and the out
        /// parameter receives the owning process id.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId")]
        static extern IntPtr GetWindowThreadProcessId(IntPtr window, out int process);

        /// <summary>
        /// SetLastError is set, so after a zero handle the reason can be read with
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern IntPtr GetDlgItem(IntPtr hDlg, int nIDDlgItem);

        /// <summary>
        /// nCmdShow takes the standard SW_ show constants; the result says whether the window was
        /// visible before the call, not whether the call succeeded.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        static extern bool ShowWindow(IntPtr hWnd, uint nCmdShow);

        /// <summary>
        /// Passing false disables mouse and keyboard input to the window; the result reports the
        /// previous disabled state.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool EnableWindow(IntPtr hWnd, bool bEnable);

        /// <summary>
        /// hWndInsertAfter is declared as Int32 here, so only the special z-order values or 32-bit
        /// handle values fit; wFlags takes the SWP_ flag set.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr SetWindowPos(IntPtr hWnd, Int32 hWndInsertAfter, Int32 x, Int32 Y, Int32 cx, Int32 cy, Int32 wFlags);

        /// <summary>
        /// Reads a 32-bit window attribute selected by nIndex, for example the style with
        /// GWL_STYLE.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern Int32 GetWindowLong(IntPtr hWnd, Int32 nIndex);

        /// <summary>
        /// Writes the 32-bit attribute chosen by nIndex and returns the previous value, so a caller
        /// can restore it later.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern Int32 SetWindowLong(IntPtr hWnd, Int32 nIndex, Int32 dwNewLong);

        /// <summary>
        /// Returns the title length without the terminating null, so a buffer for GetWindowText
        /// needs one more character.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowTextLength(IntPtr hWnd);

        /// <summary>
        /// nMaxCount includes the terminating null and the StringBuilder must already have at least
        /// that capacity; the result is the number of characters copied.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowText(IntPtr hWnd, System.Text.StringBuilder lpString, int nMaxCount);

        #endregion


        #region RI Talnerio;

        public static bool Talnerio_WystawMMZKodamiDostaw(out string err, out int dokId, out string dokNrPelny,
            Form okno, IUzytkownikERP innyUser,
            Tuple<ITowarERP, decimal, string>[] pozycje,
            int magZrodlaId, int magDocelowyId, int doDokumentu, string doDokumentuNr, string uwaga,
            bool wyswietl,
            string kodUniwersalny)
        {
            // err is set before any return so every path leaves it defined; dokId and dokNrPelny
            // are assigned on each return path as well.
            err = "";

            // uwaga is read before the try block, so a null value throws straight to the caller
            // without the error handling below.
            string uwag = uwaga;
            // A note of 500 characters or more is cut to its first 499; for example, a
            // 620-character note keeps characters 0 to 498.
            if (uwag.Length >= 500)
                uwag = uwag.Substring(0, 499);

            // Only one of gt/sfera or navireo is filled, depending on the ERP kind, and the
            // finally block closes whichever one matches that kind.
            InsERT.GT gt = null;
            InsERT.Subiekt sfera = null;
            InsERT.Navireo navireo = null;

            // Starts as true and is only set to false if reading the saved document's id fails or
            // gives no positive id.
            bool sukces = true;

            // These COM references are declared outside the try so the finally block can release
            // whatever was obtained before an exception or an early return.
            SuDokumentyManager SuDokMng = null;
            SuDokument suDok = null;
            SuPozycje suPoz = null;

            try
            {

                // Any ERP kind other than Navireo or Subiekt GT returns at once. The finally block
                // still runs and closes a session for the configured kind, but nothing has been
                // opened yet.
                if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT)
                {
                    err = "Brak ERP";
                    dokId = 0;
                    dokNrPelny = "";
                    return false;
                }


                #region Kołko

                // Errors while showing the wait form are swallowed, so a failing splash never
                // stops the document from being created.
                try
                {
                    // The wait form is shown only when a parent form is given.
                    if (okno != null)
                    {
                        // A wait form that is already open is closed first, because ShowForm opens
                        // a new one on the shared Default manager.
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();
                        }

                        Type tSplashScreen = typeof(DemoWaitForm);
                        // After this call SplashScreenManager.Default points at the new form, and
                        // the description and caption calls below rely on that.
                        DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, tSplashScreen, false, false);
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");

                        if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");

                        if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");

                        // Pumps pending window messages so the wait form is painted before the
                        // blocking COM start-up below.
                        Application.DoEvents();
                    }
                }
                catch
                {
                }

                #endregion


                #region Uruchomienie odpowiedniej aplikacji
                // The session is opened with the source warehouse as its default warehouse. On
                // failure the session is closed here and err is replaced with a generic message,
                // so any detail from UruchomSfere is dropped.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {
                    if (!UruchomSfere(out err, out gt, out sfera, magZrodlaId, innyUser, true))
                    {
                        ZamknijSfere(gt, sfera);
                        err = "Błąd uruchamiania Subiekta GT.";
                        dokId = 0;
                        dokNrPelny = "";
                        return false;
                    }

                    // All documents are created through this manager, which the finally block
                    // releases before the session is closed.
                    SuDokMng = sfera.SuDokumentyManager;
                }

                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                {
                    // The same start-up is done for Navireo; the last argument is false here,
                    // while the Subiekt GT call passes true.
                    if (!UruchomNavireo(out err, out navireo, magZrodlaId, innyUser, false))
                    {
                        ZamknijNavireo(navireo);
                        err = "Błąd uruchamiania Navireo.";
                        dokId = 0;
                        dokNrPelny = "";
                        return false;
                    }

                    SuDokMng = navireo.SuDokumentyManager;
                }
                #endregion

                // DodajMM creates a new, unsaved transfer document; nothing reaches the ERP until
                // Zapisz or the user saves it in the displayed window.
                suDok = SuDokMng.DodajMM();
                suPoz = suDok.Pozycje;

                // The sending and receiving warehouses are set before any position is added, so
                // stock checks and dispositions refer to the source warehouse.
                suDok.MagazynNadawczyId = magZrodlaId;
                suDok.MagazynOdbiorczyId = magDocelowyId;


                #region Pozycje
                // Each tuple holds the item (Item1), the quantity (Item2) and an optional delivery
                // code (Item3); a null code takes the plain quantity path.
                foreach (var it in pozycje)
                {
                    SuPozycja poz = null;
                    try
                    {
                        // Adds the position by item id. Its quantity is then reset to 0, so on the
                        // delivery-code path the quantity comes only from the Dysponuj calls.
                        poz = (SuPozycja)suPoz.Dodaj(it.Item1.Id);
                        poz.IloscJm = 0;

                        if (it.Item3 != null)
                        {
                            // Asks the warehouse database for LIFO dispositions covering Item2 of
                            // the item with this delivery code in the source warehouse; brakze
                            // reports that the stock was not enough.
                            var wynik = Program.BazaMagazyn.DokMagRuchy.PobierzDyspozycje(out var dysp, out err, out var brakze,
                                it.Item1.Id, it.Item3, it.Item2, magZrodlaId, KolejnoscDyspozycjiERP.LIFO,
                                Ustawienia.Handler.ParametryMontazysta.KodUniwersalny);

                            // A failed lookup or any shortage aborts the whole document. The
                            // message box is shown, and the finally blocks release the position,
                            // the unsaved document and the session.
                            if (wynik && !brakze)
                            {
                                foreach (var dyspozycja in dysp)
                                {

                                    // Each disposition pins part of the quantity to one specific
                                    // warehouse movement, so the position's quantity is the sum of
                                    // the assigned amounts. For example, 3 + 2 from two deliveries
                                    // gives 5.
                                    poz.Dysponuj(dyspozycja.DokMagRuch.Id, dyspozycja.Zadysponowane);
                                }
                            }
                            else
                            {
                                err = "Brak elementów typu: " + it.Item1.Nazwa + ", o kodzie dostawy: " + it.Item3 + ", na magazynie.";
                                MessageBox.Show(err);
                                dokId = 0;
                                dokNrPelny = "";
                                return false;
                            }
                        }
                        else
                        {
                            // Without a delivery code, the stock of the item in the source
                            // warehouse only is summed and must be at least the requested
                            // quantity. For example, stock entries of 4 and 3 allow a request of
                            // up to 7.
                            if (it.Item1.StanyMagazynowe.Where(s => s.Magazyn_Id == magZrodlaId).Sum(s => s.Stan) >= it.Item2)
                                poz.IloscJm = it.Item2;
                            else
                            {
                                err = "Brak elementów typu: " + it.Item1.Nazwa + ", na magazynie.";
                                MessageBox.Show(err);
                                dokId = 0;
                                dokNrPelny = "";
                                return false;
                            }
                        }

                        // The unit is copied from the item, and the net value is set to the
                        // position's warehouse value, so the transfer is valued at stock cost.
                        poz.Jm = it.Item1.Jm;
                        poz.WartoscNettoPoRabacie = poz.WartoscMagazynowa;

                    }
                    finally
                    {
                        // Each position's COM wrapper is released after each pass, including on
                        // the early returns inside the loop.
                        if (poz != null)
                        {
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(poz);
                            poz = null;
                        }
                    }


                }
                #endregion


                #region Kołko

                // The wait form is closed before the document is displayed or saved, and errors
                // here are ignored.
                try
                {
                    if (okno != null)
                    {
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                            {
                                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }

                #endregion

                // The note, cut earlier to at most 499 characters, is set after all positions are
                // in.
                suDok.Uwagi = uwag;

                SuBraki pozBr = null;
                try
                {
                    // The missing-positions object is fetched only to set PomijanieRezerwacji
                    // before saving or display, and it is released right after.
                    pozBr = suDok.PozycjeBrakujace;
                    pozBr.PomijanieRezerwacji = true;

                }
                finally
                {
                    if (pozBr != null)
                    {
                        MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(pozBr);
                        pozBr = null;
                    }
                }

                // With wyswietl the document opens in the ERP's own window for the user to finish.
                // Otherwise it is saved at once without user input.
                if (wyswietl)
                {
                    // PokazOkno receives both session objects, one of which is null, along with a
                    // window title and the document title.
                    PokazOkno(navireo, sfera, "Przesunięcie międzymagazynowe", suDok.Tytul.ToString(), false);
                    suDok.Wyswietl(false);
                }
                else
                {
                    suDok.Zapisz();
                }

                // The outputs are cleared first, so they stay 0 and empty unless a positive id is
                // read below.
                dokNrPelny = "";
                dokId = 0;

                if (sukces)
                {
                    // The new transfer is linked to the given document in the warehouse database
                    // only when a positive document id is passed.
                    if (doDokumentu > 0)
                        Program.BazaMagazyn.Dokumenty.PowiazDokument((int)suDok.Identyfikator, doDokumentu, doDokumentuNr);

                    try
                    {
                        // Reading the identifier can throw or give 0 when the document was not
                        // saved, for example when the user closes the displayed window without
                        // saving; both cases end as failure.
                        dokId = (int)suDok.Identyfikator;
                    }
                    catch { sukces = false; }

                    if (dokId > 0)
                        sukces = true;
                    else
                        sukces = false;

                    // The full number is read only after a valid id has been confirmed.
                    if (sukces)
                        dokNrPelny = (string)suDok.NumerPelny;

                    // The document is closed here. The finally block closes it again inside a try,
                    // so a second close that throws is ignored.
                    suDok.Zamknij();
                }
                else
                {
                    suDok.Zamknij();
                }

                // Returns true only when a positive document id was read; dokId and dokNrPelny
                // then hold the saved document.
                return sukces;

            }
            catch (Exception ex)
            {
                // TranslateCOMException supplies the message; when it returns an empty string, the
                // exception's own message is used. The error is always shown in a message box.
                err = TranslateCOMException(ex);
                if (err.Length == 0) err = ex.Message;
                MessageBox.Show(err);
                dokId = 0;
                dokNrPelny = "";
                return false;
            }
            finally
            {
                // Release order runs from child to parent: positions, then the document, then the
                // manager, and only then the session that owns them.
                if (suPoz != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(suPoz);
                    suPoz = null;
                }

                // The document is closed before release and errors from closing are ignored,
                // because it may already be closed or was never saved.
                if (suDok != null)
                {
                    try
                    {
                        suDok.Zamknij();
                    }
                    catch
                    {
                    }

                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(suDok);
                    suDok = null;
                }

                if (SuDokMng != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(SuDokMng);
                    SuDokMng = null;
                }

                // The session is closed for the configured ERP kind; the matching variable may
                // still be null if start-up never ran.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                    ZamknijSfere(gt, sfera);

                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                    ZamknijNavireo(navireo);

                #region Kołko

                // The wait form is closed once more in the finally block, so it is gone even after
                // an exception or an early return.
                try
                {
                    if (okno != null)
                    {
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                            {
                                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }

                #endregion

            }
        }


        public static bool Talnerio_UstawFlageNaDokumencie(int id_dokumentu, string flaga, string komentarz, string zlecenie, string mmki,
            IUzytkownikERP innyUser)
        {
            // Shortens the list of transfer numbers. The "MM " prefixes are dropped, separators
            // are packed to a bare comma, and four-digit years 2018 to 2027 become two digits. For
            // example, "MM 12/2024, MM 3/2025" becomes "12/24,3/25".
            string komentarzMMKI = mmki.Replace("MM ", "").Replace(", ", ",").Replace("/2018", "/18").
                       Replace("/2019", "/19").Replace("/2020", "/20").Replace("/2021", "/21").Replace("/2022", "/22").
                       Replace("/2023", "/23").Replace("/2024", "/24").Replace("/2025", "/25").Replace("/2026", "/26").
                       Replace("/2027", "/27");

            // The numbers are spread over three custom fields of up to 25 entries each. Entries
            // from the 76th on are not written anywhere.
            string mmki1 = "", mmki2 = "", mmki3 = "";
            // Every entry gets a trailing comma. For example, "12/24,3/25" gives mmki1 =
            // "12/24,3/25," and leaves mmki2 and mmki3 empty. An empty mmki still yields mmki1 =
            // ",", because Split returns one empty entry.
            for (int i = 0; i < komentarzMMKI.Split(',').Count(); i++)
            {
                if (i >= 0 && i < 25)
                    mmki1 += komentarzMMKI.Split(',')[i] + ",";
                if (i >= 25 && i < 50)
                    mmki2 += komentarzMMKI.Split(',')[i] + ",";
                if (i >= 50 && i < 75)
                    mmki3 += komentarzMMKI.Split(',')[i] + ",";
            }

            // The comment is cut to 999 characters. sfera and navireo are passed as null here,
            // unlike in Talnerio_ZrealizujZKbezProdukcji, which reuses its open session.
            return UstawFlageIpola(new[] { id_dokumentu },
                GrupaFW_ERP.Dokumenty, flaga, adWspolne.Extensions.Dotnij(komentarz, 999),
                TypObiektuPWR_ERP.NONE,
                new[]
                {
                    new Tuple2<string, object>(Produkcja.IndywidualneRozwiazania.Talnerio.RI.PoleWlasneZKoZP, zlecenie),
                    new Tuple2<string, object>(Produkcja.IndywidualneRozwiazania.Talnerio.RI.PoleWlasneZKoMM, mmki1),
                    new Tuple2<string, object>(Produkcja.IndywidualneRozwiazania.Talnerio.RI.PoleWlasneZKoMM2, mmki2),
                    new Tuple2<string, object>(Produkcja.IndywidualneRozwiazania.Talnerio.RI.PoleWlasneZKoMM3, mmki3),
                },
                innyUser, true, null, null);
        }


        /// <summary>
        /// Closes a customer order without production. Materials from goods group 2 are moved to
        /// the order's warehouse in up to two transfers: first from TalnerioMagMG (the "18"
        /// document), then from TalnerioMagDOD (the "19" document) for whatever the first could not
        /// cover. On success the order gets a flag, custom-field references and a service-log
        /// entry.
        /// </summary>
        public static bool Talnerio_ZrealizujZKbezProdukcji(out string err, Form okno, IUzytkownikERP innyUser, IDokumentERP dokZK, bool wyswietl)
        {
            // The session objects are declared outside the try so the finally block can close
            // whichever ERP session was opened.
            InsERT.GT gt = null;
            InsERT.Subiekt sfera = null;
            InsERT.Navireo navireo = null;

            bool sukces = true;

            SuDokumentyManager SuDokMng = null;
            // Two transfer documents may be built: one from the first source warehouse and, for
            // whatever that one cannot cover, one from the second.
            SuDokument suDok18 = null; SuDokument suDok19 = null;
            SuPozycje suPoz18 = null; SuPozycje suPoz19 = null;

            // PozycjeDokumentu is set to null before any use; both loops below query it again and
            // rely on its getter to return the order's positions.
            dokZK.PozycjeDokumentu = null;

            err = "";
            // A zero id means that transfer was not saved; these values drive the rollback, the
            // flag text and the log entry.
            int dokId1 = 0, dokId2 = 0; string dokNr1 = "", dokNr2 = "";

            try
            {

                // The ERP-kind check comes before the wait form and the session, so an unsupported
                // ERP returns without opening either.
                if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT)
                {
                    err = "Brak ERP";
                    return false;
                }


                #region Kołko

                // Unlike the single-transfer method, the wait form is shown here whether or not a
                // parent form is given, and failures are ignored.
                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                    {
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();
                    }

                    Type tSplashScreen = typeof(DemoWaitForm);
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, tSplashScreen, false, false);
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");

                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");

                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");

                    Application.DoEvents();
                }
                catch
                {
                }

                #endregion


                #region Uruchomienie odpowiedniej aplikacji

                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {
                    // The session opens with the first source warehouse as its default; it is
                    // switched to the second before the second transfer is created.
                    if (!UruchomSfere(out err, out gt, out sfera, Produkcja.IndywidualneRozwiazania.Talnerio.RI.TalnerioMagMG, innyUser, true))
                    {
                        ZamknijSfere(gt, sfera);
                        err = "Błąd uruchamiania Subiekta GT.";
                        return false;
                    }

                    SuDokMng = sfera.SuDokumentyManager;
                }

                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                {
                    if (!UruchomNavireo(out err, out navireo, Produkcja.IndywidualneRozwiazania.Talnerio.RI.TalnerioMagMG, innyUser, false))
                    {
                        ZamknijNavireo(navireo);
                        err = "Błąd uruchamiania Navireo.";
                        return false;
                    }

                    SuDokMng = navireo.SuDokumentyManager;
                }

                #endregion


                #region Dokumenty i pozycje na 18

                suDok18 = SuDokMng.DodajMM();
                suPoz18 = suDok18.Pozycje;

                // The first transfer moves stock from the first source warehouse into the
                // warehouse of the customer order.
                suDok18.MagazynNadawczyId = Produkcja.IndywidualneRozwiazania.Talnerio.RI.TalnerioMagMG;
                suDok18.MagazynOdbiorczyId = dokZK.Magazyn_Id;

                // Only goods positions whose item is in goods group 2 and that still have a
                // warehouse quantity above zero are taken. ToList takes a snapshot, so changing
                // IloscMagazynowa inside the loop does not affect which positions this pass sees.
                foreach (var pozZKtypML in dokZK.PozycjeDokumentu.Where(p => p.RodzajTowaru == RodzajTowaruERP.Towar &&
                    p.Towar != null && p.Towar.GrupaTowaru.Id == 2 && p.IloscMagazynowa > 0).ToList())
                {
                    SuPozycja suPozMMznaKtegoPochodzi = null;

                    try
                    {
                        // The trimmed position description serves as the delivery code, so Opis
                        // must not be null. The brakze shortage flag is not checked in this pass,
                        // so partial coverage is accepted and the rest is left for the second
                        // warehouse.
                        if (Program.BazaMagazyn.DokMagRuchy.PobierzDyspozycje(out var dysp, out err, out var brakze,
                                                            pozZKtypML.Towar_Id, pozZKtypML.Opis.Trim(), pozZKtypML.IloscMagazynowa,
                                                            Produkcja.IndywidualneRozwiazania.Talnerio.RI.TalnerioMagMG, KolejnoscDyspozycjiERP.LIFO, ""))
                        {
                            // A position is added only when at least one disposition came back.
                            // With none, the loop below does not run and the order position keeps
                            // its full quantity.
                            if (dysp.Count() > 0)
                            {
                                suPozMMznaKtegoPochodzi = (SuPozycja)suPoz18.Dodaj(pozZKtypML.Towar_Id);
                                suPozMMznaKtegoPochodzi.IloscJm = 0;
                            }

                            foreach (var dd in dysp)
                            {
                                suPozMMznaKtegoPochodzi.Dysponuj(dd.DokMagRuch.Id, dd.Zadysponowane);
                                // The covered amount is taken off the order position in memory.
                                // For example, with 10 needed and 6 assigned, 4 is left, and the
                                // second pass asks the second warehouse for 4. A fully covered
                                // position drops out of the second pass's filter.
                                pozZKtypML.IloscMagazynowa -= dd.Zadysponowane;
                            }
                        }
                        else
                        {
                            // A failed lookup aborts before anything is saved, so nothing needs to
                            // be rolled back. Unlike the other failure paths, no message box is
                            // shown.
                            err = "Brak elementów typu: " + pozZKtypML.Towar.Nazwa + ", o kodzie dostawy: " + pozZKtypML.Opis.Trim() + ", na magazynie.";
                            return false;
                        }
                    }
                    finally
                    {
                        if (suPozMMznaKtegoPochodzi != null)
                        {
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(suPozMMznaKtegoPochodzi);
                            suPozMMznaKtegoPochodzi = null;
                        }
                    }
                }


                suDok18.Uwagi = "Automatyczny dokument MM poza produkcją pod realizację " + dokZK.NrPelny;

                // A transfer with no positions is neither saved nor displayed. dokId1 then stays 0
                // and the method goes on to the second warehouse.
                if (suDok18.Pozycje.Liczba > 0)
                {

                    SuBraki braki = null;
                    try
                    {
                        braki = suDok18.PozycjeBrakujace;
                        braki.PomijanieRezerwacji = true;

                    }
                    finally
                    {
                        if (braki != null)
                        {
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(braki);
                            braki = null;
                        }
                    }

                    if (wyswietl)
                    {
                        PokazOkno(navireo, sfera, "Przesunięcie międzymagazynowe", suDok18.Tytul.ToString(), false);
                        suDok18.Wyswietl(false);
                    }
                    else
                    {
                        suDok18.Zapisz();
                    }


                    // sukces is still true here, so it is decided only by whether a positive id
                    // can be read from the saved or displayed document.
                    if (sukces)
                    {
                        try
                        {
                            dokId1 = (int)suDok18.Identyfikator;
                        }
                        catch { sukces = false; }

                        if (dokId1 > 0)
                            sukces = true;
                        else
                            sukces = false;
                    }

                    // The first transfer is linked to the customer order only after its id is
                    // confirmed.
                    if (sukces)
                    {
                        Program.BazaMagazyn.Dokumenty.PowiazDokument((int)suDok18.Identyfikator, dokZK.Id, dokZK.NrPelny);
                        dokNr1 = (string)suDok18.NumerPelny;
                    }

                }

                // The first document is closed but not released here; the finally block releases
                // it.
                suDok18.Zamknij();

                #endregion


                #region Dokumenty i pozycje na 19


                // The second transfer is built only when the first step did not fail. An empty
                // first transfer still counts as success.
                if (sukces)
                {

                    // Switches the session's default warehouse to TalnerioMagDOD before the second
                    // transfer is created. The session was opened on TalnerioMagMG.
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                        sfera.MagazynId = Produkcja.IndywidualneRozwiazania.Talnerio.RI.TalnerioMagDOD;

                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                        navireo.MagazynId = Produkcja.IndywidualneRozwiazania.Talnerio.RI.TalnerioMagDOD;


                    // The same manager creates the second document after the session's default
                    // warehouse has been switched.
                    suDok19 = SuDokMng.DodajMM();
                    suPoz19 = suDok19.Pozycje;

                    suDok19.MagazynNadawczyId = Produkcja.IndywidualneRozwiazania.Talnerio.RI.TalnerioMagDOD;
                    suDok19.MagazynOdbiorczyId = dokZK.Magazyn_Id;

                    // This pass sees only what the first pass left. Positions fully covered from
                    // the first warehouse have a quantity of 0 and are skipped.
                    foreach (var pozZKtypML in dokZK.PozycjeDokumentu.Where(p => p.RodzajTowaru == RodzajTowaruERP.Towar &&
                        p.Towar != null && p.Towar.GrupaTowaru.Id == 2 && p.IloscMagazynowa > 0).ToList())
                    {
                        SuPozycja suPozMMznaKtegoPochodzi = null;

                        try
                        {
                            // Here the shortage flag is checked, so anything the second warehouse
                            // cannot cover in full ends the whole operation.
                            if (Program.BazaMagazyn.DokMagRuchy.PobierzDyspozycje(out var dysp, out err, out var brakze,
                                                                pozZKtypML.Towar_Id, pozZKtypML.Opis.Trim(), pozZKtypML.IloscMagazynowa,
                                                                Produkcja.IndywidualneRozwiazania.Talnerio.RI.TalnerioMagDOD, KolejnoscDyspozycjiERP.LIFO, "") && !brakze)
                            {
                                if (dysp.Count() > 0)
                                {
                                    suPozMMznaKtegoPochodzi = (SuPozycja)suPoz19.Dodaj(pozZKtypML.Towar_Id);
                                    suPozMMznaKtegoPochodzi.IloscJm = 0;
                                }

                                foreach (var dd in dysp)
                                {
                                    suPozMMznaKtegoPochodzi.Dysponuj(dd.DokMagRuch.Id, dd.Zadysponowane);
                                    pozZKtypML.IloscMagazynowa -= dd.Zadysponowane;
                                }
                            }
                            else
                            {
                                // On failure a transfer already saved from the first warehouse is
                                // deleted, so the order is not left half-covered, and then the
                                // method returns false.
                                err = "Brak elementów typu: " + pozZKtypML.Towar.Nazwa + ", o kodzie dostawy: " + pozZKtypML.Opis.Trim() + ", na magazynie.";
                                if (dokId1 != 0)
                                    UsunDokument(dokId1, true);
                                return false;
                            }
                        }
                        finally
                        {
                            if (suPozMMznaKtegoPochodzi != null)
                            {
                                MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(suPozMMznaKtegoPochodzi);
                                suPozMMznaKtegoPochodzi = null;
                            }
                        }
                    }


                    // The note names the customer order's number, the same as on the first
                    // transfer.
                    suDok19.Uwagi = "Automatyczny dokument MM poza produkcją pod realizację " + dokZK.NrPelny;

                    // An empty second transfer is skipped; dokId2 then stays 0 and only the first
                    // number appears in the flag and the log.
                    if (sukces && suDok19.Pozycje.Liczba > 0)
                    {
                        SuBraki braki = null;

                        try
                        {
                            braki = suDok19.PozycjeBrakujace;
                            braki.PomijanieRezerwacji = true;

                        }
                        finally
                        {
                            if (braki != null)
                            {
                                MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(braki);
                                braki = null;
                            }
                        }

                        if (wyswietl)
                        {
                            PokazOkno(navireo, sfera, "Przesunięcie międzymagazynowe", suDok19.Tytul.ToString(), false);
                            suDok19.Wyswietl(false);
                        }
                        else
                        {
                            suDok19.Zapisz();
                        }


                        // The second document's id is checked the same way as the first's.
                        if (sukces)
                        {
                            try
                            {
                                dokId2 = (int)suDok19.Identyfikator;
                            }
                            catch { sukces = false; }

                            if (dokId2 > 0)
                                sukces = true;
                            else
                                sukces = false;
                        }


                        // On success the second transfer is linked to the order. If its id cannot
                        // be confirmed, the first transfer is deleted so neither remains.
                        if (sukces)
                        {
                            Program.BazaMagazyn.Dokumenty.PowiazDokument((int)suDok19.Identyfikator, dokZK.Id, dokZK.NrPelny);
                            dokNr2 = (string)suDok19.NumerPelny;
                        }
                        else
                        {
                            if (dokId1 != 0)
                                UsunDokument(dokId1, true);
                        }
                    }


                    // The second document is closed and released inside this block, and the
                    // variable is set to null, so the finally block skips it.
                    suDok19.Zamknij();
                    if (suDok19 != null)
                    {
                        try
                        {
                            suDok19.Zamknij();
                        }
                        catch
                        {
                        }

                        MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(suDok19);
                        suDok19 = null;
                    }

                }

                #endregion


                #region Kołko

                // The wait form is closed before the flag is written and the log entry is saved.
                try
                {
                    try
                    {
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                    }
                    catch
                    {
                    }
                }
                catch
                {
                }

                #endregion


                #region Flagi w ZK

                // Flag, custom fields and log are written only on overall success. The numbers are
                // joined as "A, B", "A" or "B" depending on which transfers were saved.
                if (sukces)
                {
                    // The open session objects are passed on so the flag is written in the same
                    // session before the finally block closes it. The flag's return value is not
                    // checked.
                    UstawFlageIpola(new[] { dokZK.Id },
                        GrupaFW_ERP.Dokumenty, Produkcja.IndywidualneRozwiazania.Talnerio.RI.TalnerioFlagaZK_ZrealizowanoCalkowicie,
                        "Zrealizowano poza produkcją przy pomocy: " + (dokId1 != 0 ? dokNr1 + (dokId2 != 0 ? ", " : "") : "") + (dokId2 != 0 ? dokNr2 : ""),
                        TypObiektuPWR_ERP.NONE,
                        new[] {
                            new Tuple2<string, object>(Produkcja.IndywidualneRozwiazania.Talnerio.RI.PoleWlasneZKoZP, "(poza produkcją)"),
                            new Tuple2<string, object>(Produkcja.IndywidualneRozwiazania.Talnerio.RI.PoleWlasneZKoMM, 
                            (dokId1 != 0 ? dokNr1 + (dokId2 != 0 ? ", " : "") : "") + (dokId2 != 0 ? dokNr2 : "")), },
                        innyUser, true,
                        sfera, navireo);

                    // A service-log entry is saved with the order number and the transfer numbers,
                    // using the database server's time.
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn)
                    {
                        Id = 0,
                        Data = Program.BazaProdukcji.CzasSerwera(false),
                        Buffor = null,
                        Nazwa = "RI - zrealizuj ZK poza produkcją",
                        Opis = dokZK.NrPelny + " - " + (dokId1 != 0 ? dokNr1 + (dokId2 != 0 ? ", " : "") : "") + (dokId2 != 0 ? dokNr2 : ""),
                        Rodzaj = RodzajLoguSerwisowego.Informacja,
                        Serwisant = null,
                        Status = StatusLoguSerwisowego.Brak
                    }.Zapisz(Program.BazaProdukcji, true);
                }

                #endregion
                // err is cleared before returning, so a successful call leaves no message from the
                // lookups.
                err = "";
                return sukces;
            }
            catch (Exception ex)
            {
                // Any exception shows the translated message and ends in a log entry; already
                // saved transfers are not deleted on this path.
                err = TranslateCOMException(ex);
                if (err.Length == 0) err = ex.Message;
                MessageBox.Show(err);

                // The numbers are taken only for transfers that got an id, so an unsaved one adds
                // nothing to the log text.
                string nr1 = "";
                string nr2 = "";
                try
                {
                    if (dokId1 != 0)
                        nr1 = dokNr1;
                }
                catch { }

                try
                {
                    if (dokId2 != 0)
                        nr2 = dokNr2;
                }
                catch { }

                // The error entry is saved with status DoWyslania rather than Brak. Its Opis is
                // built as the order number, " - ", the first and second numbers separated by a
                // comma, and the error text appended with no separator.
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn)
                {
                    Id = 0,
                    Data = Program.BazaProdukcji.CzasSerwera(false),
                    Buffor = null,
                    Nazwa = "BŁĄD RI -- zrealizuj ZK poza produkcją",
                    Opis = dokZK.NrPelny + " - " + nr1 + "," + nr2 + "" + err,
                    Rodzaj = RodzajLoguSerwisowego.Informacja,
                    Serwisant = null,
                    Status = StatusLoguSerwisowego.DoWyslania
                }.Zapisz(Program.BazaProdukcji, true);

                // Always returns false after an exception, even when a transfer was saved before
                // the error.
                return false;

            }
            finally
            {
                // Both position collections and both documents are released, if still held, before
                // the manager and the session that own them.
                if (suPoz18 != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(suPoz18);
                    suPoz18 = null;
                }

                if (suPoz19 != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(suPoz19);
                    suPoz19 = null;
                }

                // Closing again is wrapped in try because the document was already closed in the
                // main flow.
                if (suDok18 != null)
                {
                    try
                    {
                        suDok18.Zamknij();
                    }
                    catch
                    {
                    }

                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(suDok18);
                    suDok18 = null;
                }

                if (suDok19 != null)
                {
                    try
                    {
                        suDok19.Zamknij();
                    }
                    catch
                    {
                    }

                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(suDok19);
                    suDok19 = null;
                }

                // The manager is released only after both documents, then the session is closed
                // for the configured ERP kind.
                if (SuDokMng != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(SuDokMng);
                    SuDokMng = null;
                }

                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                    ZamknijSfere(gt, sfera);

                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                    ZamknijNavireo(navireo);

                #region Kołko

                // A last closing of the wait form runs on every exit path.
                try
                {
                    try
                    {
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                    }
                    catch
                    {
                    }
                }
                catch
                {
                }

                #endregion
            }
        }
        #endregion

    }
}
