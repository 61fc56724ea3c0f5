/*
 * Drives InsERT Sfera COM automation for Subiekt GT and Navireo: it starts and logs in a session
 * from a SQL connection string and an ERP user, runs single operations on goods and documents, and
 * closes and releases COM objects. Each operation takes a Subiekt or a Navireo handle, gets the
 * matching manager from it, works on one object, and in its finally block closes and releases that
 * object and manager through ZwolnijObiektCOM. Before an edit or informator window opens,
 * PokazOkno starts a background thread that finds the Sfera process's window by title and raises
 * it as topmost. Errors go back as Polish text in an out string, and printing and document editing
 * also show them in a message box. The only shared state is watekOkna.
 */
using adWspolne;
using tordeTo.Encje;
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Threading;

namespace MontazystaZalneTec
{
    /// <summary>
    /// Static helpers built on InsERT COM objects, which the caller creates through UruchomSfere or
    /// UruchomNavireo and must later pass to ZamknijSfere or ZamknijNavireo.
    /// </summary>
    public static class SferaCore
    {

        /// <summary>
        /// Holds only the most recently started window-raising thread; each PokazOkno call
        /// overwrites it, and nothing joins or stops it.
        /// </summary>
        static Thread watekOkna;

        /// <summary>
        /// Uruchamia Subiekta GT
        /// </summary>
        /// <param name="cs">connection string</param>
        /// <param name="user">User</param>
        /// <param name="rezerwujLicencje">Powoduje chwilowe uruchomienie nowego wątka z Subiektem w tle w celu rezerwacji nowej licencji. Przydatne jeśli licencje na modułach liczone są na stanowisko z Subiektem</param>
        public static bool UruchomSfere(out string err, out InsERT.GT gt, out InsERT.Subiekt subiekt, int id_magazynu, string cs, tordeTo.Encje.IUzytkownikERP user, bool rezerwujLicencje = true)
        {
            // Out parameters are cleared first so the catch block can tell which COM objects were
            // already created and must be released.
            gt = null;
            subiekt = null;
            try
            {
                gt = new InsERT.GT();
                // Parsing the connection string here means a malformed string throws into the
                // catch, giving false and a message instead of an exception.
                SqlConnectionStringBuilder scsb_cs = new SqlConnectionStringBuilder(cs);
                gt.Serwer = scsb_cs.DataSource;
                gt.Baza = scsb_cs.InitialCatalog;
                // Integrated Security in the connection string selects Windows authentication,
                // otherwise SQL authentication; the user ID and password are copied in both cases.
                if (scsb_cs.IntegratedSecurity)
                    gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
                else
                    gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaSQL;
                gt.Uzytkownik = scsb_cs.UserID;
                gt.UzytkownikHaslo = scsb_cs.Password;
                gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
                // The operator name is "surname first-name", trimmed, so a user with surname "A"
                // and an empty first name logs in as "A" with no trailing space.
                string operator_ = $"{user.Nazwisko} {user.Imie}".Trim();
                gt.Operator = operator_;
                // The stored password is passed on as it is; UruchomNavireo instead decodes it
                // with TryDecodeGT first.
                string operator_haslo = user.Haslo;
                gt.OperatorHaslo = operator_haslo;
                // The returned object is cast to Subiekt; if the cast or the start fails, the
                // catch releases gt and returns false.
                subiekt = (InsERT.Subiekt)gt.Uruchom(2, 6);
                err = "";
                if (rezerwujLicencje)
                {
                    // Retry budget for the licence loop: a retry first decrements, so 20 allows at
                    // most 19 restarts (20→19 … 1→0 breaks), about 57 s of 3 s sleeps in the worst
                    // case.
                    int ilosc_prob = 20;
                    // False on entry, so the first pass probes the session that was just started
                    // without restarting it.
                    bool wydluz_licencje = false;
                    do
                    {
                        if (wydluz_licencje == true)
                        {
                            // Breaking here leaves the last started Subiekt in place and still
                            // returns true, even if that session never passed the probe.
                            ilosc_prob--; if (ilosc_prob == 0)
                                break;
                            Thread.Sleep(3000);
                            if (subiekt != null)
                            {
                                // The old session is ended and released before Uruchom is called
                                // again, so at most one extra Subiekt process from this call is
                                // alive at a time.
                                subiekt.Zakoncz();
                                SferaCore.ZwolnijObiektCOM(subiekt);
                                subiekt = null;
                            }
                            subiekt = (InsERT.Subiekt)gt.Uruchom(2, 6);
                        }

                        InsERT.Towar towar_obj = null;
                        InsERT.TowaryManager towary_obj = null;
                        try
                        {
                            // Reading goods with ID 0 is only a probe: the loaded object is thrown
                            // away in finally, and what matters is whether the call raises the COM
                            // error checked below.
                            towary_obj = subiekt.TowaryManager;
                            towar_obj = towary_obj.WczytajTowar(0);
                            wydluz_licencje = false;
                        }
                        catch (COMException ce)
                        {
                            // Only this one COM error code starts another restart; any other COM
                            // error ends the loop and startup still counts as successful, and
                            // non-COM exceptions pass through finally to the outer catch and
                            // return false.
                            if (ce.ErrorCode == -2147216706)
                                wydluz_licencje = true;
                            else
                                wydluz_licencje = false;
                        }
                        finally
                        {
                            if (towar_obj != null)
                            {
                                // Closing can itself fail on a half-loaded object, so the error is
                                // swallowed to make sure the release below still runs.
                                try { towar_obj.Zamknij(); } catch { }
                                SferaCore.ZwolnijObiektCOM(towar_obj);
                                towar_obj = null;
                            }
                            if (towary_obj != null)
                            {
                                SferaCore.ZwolnijObiektCOM(towary_obj);
                                towary_obj = null;
                            }
                        }
                    } while (wydluz_licencje == true);
                }

                // -1 means keep the session's default warehouse; any other value is set as the
                // current warehouse ID.
                if (id_magazynu != -1)
                    subiekt.MagazynId = id_magazynu;
                return true;
            }
            catch (Exception ex)
            {
                // TranslateCOMException maps known Sfera HRESULTs to Polish text and returns
                // ex.Message otherwise; the length check keeps err from ending up empty.
                err = TranslateCOMException(ex);
                if (err.Length == 0)
                    err = ex.Message;
                // On failure both out parameters end up null and their COM objects are ended and
                // released, so the caller gets nothing it must close.
                if (subiekt != null)
                {
                    subiekt.Zakoncz();
                    SferaCore.ZwolnijObiektCOM(subiekt);
                    subiekt = null;
                }
                if (gt != null)
                {
                    SferaCore.ZwolnijObiektCOM(gt);
                    gt = null;
                }
                return false;
            }
        }



        /// <summary>
        /// Logs into Navireo with the same connection-string mapping as UruchomSfere, identifying
        /// the operator by user.Id and a decoded password; it returns false with a message if
        /// decoding or login fails.
        /// </summary>
        public static bool UruchomNavireo(out string err, out InsERT.Navireo navireo, int id_magazynu, string cs, tordeTo.Encje.IUzytkownikERP user)
        {
            try
            {
                navireo = new InsERT.Navireo();
                SqlConnectionStringBuilder scsb_cs = new SqlConnectionStringBuilder(cs);
                string op_haslo_deszyfr;
                // The stored operator password must decode; if it doesn't, the call returns false
                // before any login attempt and navireo is null.
                if (!user.Haslo.TryDecodeGT(out op_haslo_deszyfr))
                {
                    err = "Problem dekodowania hasła";
                    navireo = null;
                    return false;
                }
                // Server, authentication, SQL login and database come from the connection string,
                // the operator is identified by user.Id, and the decoded password goes last.
                navireo.Zaloguj(scsb_cs.DataSource, scsb_cs.IntegratedSecurity == true ? InsERT.AutentykacjaEnum.gtaAutentykacjaWindows : InsERT.AutentykacjaEnum.gtaAutentykacjaSQL, scsb_cs.UserID, scsb_cs.Password, scsb_cs.InitialCatalog, "", "", InsERT.AutentykacjaEnum.gtaAutentykacjaSQL, user.Id, op_haslo_deszyfr);
                err = String.Empty;
                // Same -1 sentinel as in UruchomSfere: leave the warehouse unchanged.
                if (id_magazynu != -1)
                    navireo.MagazynId = id_magazynu;
                return true;
            }
            catch (Exception ex)
            {
                err = TranslateCOMException(ex);
                if (err.Length == 0)
                    err = ex.Message;
                navireo = null;
                return false;
            }
        }

        /// <summary>
        /// Ends the Subiekt session and then releases the GT object; either argument may be null,
        /// and any COM error on the way is swallowed so closing never throws.
        /// </summary>
        public static void ZamknijSfere(InsERT.GT gt, InsERT.Subiekt subiekt)
        {
            try
            {
                if (subiekt != null)
                {
                    subiekt.Zakoncz();
                    SferaCore.ZwolnijObiektCOM(subiekt);
                    // Assigning null here affects only the local parameter; the caller's variable
                    // still holds the released object.
                    subiekt = null;
                }
                if (gt != null)
                {
                    SferaCore.ZwolnijObiektCOM(gt);
                    gt = null;
                }
            }
            catch { }
        }

        /// <summary>
        /// Ends and releases a Navireo session; null is allowed, and errors are swallowed so
        /// shutdown never throws.
        /// </summary>
        public static void ZamknijNavireo(InsERT.Navireo navireo)
        {
            try
            {
                if (navireo != null)
                {
                    navireo.Zakoncz();
                    SferaCore.ZwolnijObiektCOM(navireo);
                    navireo = null;
                }
            }
            catch { }
        }

        /// <summary>
        /// Extension that cuts a string to at most max_dlugosc characters, e.g. "abcdef" with 3
        /// gives "abc" and "ab" comes back as it is; a null string throws on Length.
        /// </summary>
        public static String DotnijString(this String dane, Int32 max_dlugosc)
        {
            if (dane.Length > max_dlugosc)
                return dane.Substring(0, max_dlugosc);
            return dane;
        }

        #region Pokazywanie okno
        /// <summary>
        /// Win32 user32 imports used by PokazOknoWatek and GetProcessWindows to list, read, raise
        /// and restyle top-level windows of the Sfera process.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr FindWindowEx(IntPtr parentWindow, IntPtr previousChildWindow, string windowClass, string windowTitle);

        [DllImport("user32.dll")]
        static extern IntPtr GetWindowThreadProcessId(IntPtr window, out int process);

        [DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, uint nCmdShow);

        [DllImport("user32.dll")]
        public static extern Boolean EnableWindow(IntPtr hWnd, Boolean bEnable);

        [DllImport("user32.dll")]
        public static extern IntPtr SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int Y, int cx, int cy, int wFlags);

        [DllImport("User32.dll", EntryPoint = "GetWindowLong")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("User32.dll", EntryPoint = "SetWindowLong")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, Int32 dwNewLong);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern IntPtr GetDlgItem(IntPtr hDlg, int nIDDlgItem);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowTextLength(IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        /// <summary>
        /// Starts a background thread that raises the Sfera window whose title contains nazwaOkna
        /// or nazwaOkna2; it does something only when exactly one of navireo and subiekt is
        /// non-null, and it returns at once.
        /// </summary>
        public static void PokazOkno(InsERT.Navireo navireo, InsERT.Subiekt subiekt, String nazwaOkna, String nazwaOkna2, bool blokadaMag = false)
        {
            try
            {
                if (navireo != null && subiekt == null)
                {
                    watekOkna = new Thread(PokazOknoWatek);
                    // The thread receives the process ID of the Sfera process, the flag for
                    // disabling a menu control, and the two title fragments, packed in one Tuple
                    // because Thread.Start passes a single object.
                    watekOkna.Start(new Tuple<Int32, bool, string, string>(navireo.IdentyfikatorProcesu, blokadaMag, nazwaOkna, nazwaOkna2));
                }
                if (navireo == null && subiekt != null)
                {
                    watekOkna = new Thread(PokazOknoWatek);
                    watekOkna.Start(new Tuple<Int32, bool, string, string>(subiekt.IdentyfikatorProcesu, blokadaMag, nazwaOkna, nazwaOkna2));
                }
            }
            catch { }
        }

        /// <summary>
        /// Thread body that searches the windows of the given process twice (after about 200 ms and
        /// again about 1.1 s later) so that windows opening late are also raised; every failure is
        /// swallowed so the thread can't crash the process.
        /// </summary>
        private static void PokazOknoWatek(Object par)
        {
            try
            {
                Tuple<Int32, bool, string, string> par_t = (Tuple<int, bool, string, string>)par;
                System.Threading.Thread.Sleep(100);
                // Process.GetProcessById throws when no such process exists, and the outer catch
                // then ends this pass quietly.
                Process proc = Process.GetProcessById(par_t.Item1);
                if (proc != null)
                {
                    System.Threading.Thread.Sleep(100);
                    IntPtr oknoGlowne = proc.MainWindowHandle;
                    // Top-level windows owned by the Sfera process, found by PID; the main window
                    // handle read above plays no part in the match.
                    IntPtr[] windows = GetProcessWindows(par_t.Item1);
                    foreach (IntPtr item in windows)
                    {
                        String title;
                        try
                        {
                            // The buffer is twice the reported title length, which leaves room for
                            // the title plus its terminator; an empty title gives "" and the
                            // window is skipped.
                            int dlugoscBufora = GetWindowTextLength(item) * 2;
                            StringBuilder bufor = new StringBuilder(dlugoscBufora);
                            GetWindowText(item, bufor, bufor.Capacity);
                            title = bufor.ToString();
                        }
                        catch { title = ""; }
                        try
                        {
                            // Skips untitled windows, IME and DDE helper windows, the GDI+ helper
                            // window and titles containing " na serwerze ". An empty first
                            // fragment accepts any remaining title, while an empty second fragment
                            // matches nothing; matching is case-insensitive, so "towar" fits
                            // "Towar - edycja".
                            if (title.Length > 0 && title != "MSCTFIME UI" && title != "Default IME" && !title.Contains(" na serwerze ") && title != "GDI+ Window (Navireo.exe)" && title != "DDE Server Window" && (((par_t.Item3.ToLower().Trim() == "" ? true : title.ToLower().Contains(par_t.Item3.ToLower().Trim())) || (par_t.Item4.ToLower().Trim() == "" ? false : title.ToLower().Contains(par_t.Item4.ToLower().Trim())))))
                            {
                                SetForegroundWindow(item);

                                // -1 is HWND_TOPMOST, and SWP_NOSIZE | SWP_NOMOVE (0x0002 |
                                // 0x0001) keep the window's size and position, so it only changes
                                // Z-order.
                                SetWindowPos(item, -1, 0, 0, 0, 0, 0x0002 | 0x0001);
                                // -20 is GWL_EXSTYLE; OR-ing WS_EX_APPWINDOW (0x00040000) gives
                                // the window its own taskbar button while keeping its other
                                // extended styles.
                                SetWindowLong(item, -20, GetWindowLong(item, -20) | 0x00040000);
                                // -16 is GWL_STYLE; OR-ing WS_MINIMIZEBOX (0x00020000) adds a
                                // minimize button while keeping the existing styles.
                                SetWindowLong(item, -16, GetWindowLong(item, -16) | 0x00020000);
                                // When the flag is set, the control 10163 inside child 10229 is
                                // disabled; a missing control makes GetDlgItem return zero and the
                                // step is skipped.
                                if (par_t.Item2)
                                {
                                    IntPtr window_content = GetDlgItem(item, 10229);
                                    if (window_content != System.IntPtr.Zero)
                                    {
                                        IntPtr window_menu = GetDlgItem(window_content, 10163);
                                        if (window_menu != System.IntPtr.Zero)
                                        {
                                            EnableWindow(window_menu, false);
                                        }
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
                else
                    System.Threading.Thread.Sleep(2000);
            }
            catch { }
            // Second pass, identical to the first but after a further 1 s wait; a failure or empty
            // result in the first pass does not stop this one.
            try
            {
                Tuple<Int32, bool, string, string> par_t = (Tuple<int, bool, string, string>)par;
                System.Threading.Thread.Sleep(1000);
                Process proc = Process.GetProcessById(par_t.Item1);
                if (proc != null)
                {
                    System.Threading.Thread.Sleep(100);
                    IntPtr oknoGlowne = proc.MainWindowHandle;
                    IntPtr[] windows = GetProcessWindows(par_t.Item1);
                    foreach (IntPtr item in windows)
                    {
                        String title;
                        try
                        {
                            int dlugoscBufora = GetWindowTextLength(item) * 2;
                            StringBuilder bufor = new StringBuilder(dlugoscBufora);
                            GetWindowText(item, bufor, bufor.Capacity);
                            title = bufor.ToString();
                        }
                        catch { title = ""; }
                        try
                        {
                            if (title.Length > 0 && title != "MSCTFIME UI" && title != "Default IME" && !title.Contains(" na serwerze ") && title != "GDI+ Window (Navireo.exe)" && title != "DDE Server Window" && (((par_t.Item3.ToLower().Trim() == "" ? true : title.ToLower().Contains(par_t.Item3.ToLower().Trim())) || (par_t.Item4.ToLower().Trim() == "" ? false : title.ToLower().Contains(par_t.Item4.ToLower().Trim())))))
                            {
                                SetForegroundWindow(item);

                                SetWindowPos(item, -1, 0, 0, 0, 0, 0x0002 | 0x0001);
                                SetWindowLong(item, -20, GetWindowLong(item, -20) | 0x00040000);
                                SetWindowLong(item, -16, GetWindowLong(item, -16) | 0x00020000);
                                if (par_t.Item2)
                                {
                                    IntPtr window_content = GetDlgItem(item, 10229);
                                    if (window_content != System.IntPtr.Zero)
                                    {
                                        IntPtr window_menu = GetDlgItem(window_content, 10163);
                                        if (window_menu != System.IntPtr.Zero)
                                        {
                                            EnableWindow(window_menu, false);
                                        }
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Lists every top-level window whose owning process ID equals the given PID by walking the
        /// desktop's children with FindWindowEx until it returns zero.
        /// </summary>
        private static IntPtr[] GetProcessWindows(int process)
        {
            try
            {
                // Fixed room for 256 handles; a 257th match throws IndexOutOfRange, which the
                // catch turns into an empty array, so nothing gets raised.
                IntPtr[] apWindows = new IntPtr[256];
                int _itr = 0;
                IntPtr _hwnd = IntPtr.Zero;

                do
                {
                    // Passing the previous handle as the child-after argument moves one step
                    // through the top-level windows; the walk starts from IntPtr.Zero.
                    _hwnd = FindWindowEx(IntPtr.Zero, _hwnd, null, null);

                    int processIDTemp = 0;
                    GetWindowThreadProcessId(_hwnd, out processIDTemp);
                    if (processIDTemp == process)
                        apWindows[_itr++] = _hwnd;
                } while (_hwnd != IntPtr.Zero);
                // Cuts the array down to the matches actually found, e.g. 3 matches give a
                // 3-element array.
                Array.Resize(ref apWindows, _itr);

                return apWindows;
            }
            catch
            {
                return new IntPtr[0];
            }
        }

        #endregion

        /// <summary>
        /// Zwalnia obiekt COM Sfery (Marshal.ReleaseComObject). Obiekt, który nie jest obiektem COM, nie ma czego
        /// zwalniać i zostaje bez zmian, tak jak obiekty Sfery zastępczej (stubs/InsERT).
        /// </summary>
        public static int ZwolnijObiektCOM(object o)
        {
            // Returns the reference count left after releasing a COM object, or 0 for a plain .NET
            // object; callers check for null before calling.
            return Marshal.IsComObject(o) ? Marshal.ReleaseComObject(o) : 0;
        }

        /// <summary>
        /// Turns a Sfera COMException into a Polish message by matching its HRESULT; unknown codes
        /// and non-COM exceptions fall back to ex.Message.
        /// </summary>
        public static String TranslateCOMException(Exception ex)
        {
            if (ex is COMException)
            {
                String msg = "";
                // ErrorCode is a signed int, so it is cast to uint to compare against the
                // hexadecimal HRESULT literals, which are above int.MaxValue.
                uint value = (uint)(ex as COMException).ErrorCode;
                switch (value)
                {
                    case 0x80040F00:
                        msg = "Nieprawidłowa wersja serwera.";
                        break;
                    case 0x80040F01:
                        msg = "Nie znaleziono skryptu schematu.";
                        break;
                    case 0x80040F02:
                        msg = "Nie znaleziono skryptu relacji.";
                        break;
                    case 0x80040F03:
                        msg = "Plik .mdf już isnieje.";
                        break;
                    case 0x80040F04:
                        msg = "Plik .ldf już istnieje.";
                        break;
                    case 0x80040F05:
                        msg = "Nie można odnaleźć pliku .mdf.";
                        break;
                    case 0x80040F06:
                        msg = "Nie można odnaleźć pliku .ldf.";
                        break;
                    case 0x80040F07:
                        msg = "Błąd połączenia. Program zakończy działanie.";
                        break;
                    case 0x80040F08:
                        msg = "Program nie został zarejestrowany w podmiocie. Należy go zarejestrować podając licencję.";
                        break;
                    case 0x80040F09:
                        msg = "Ta wersja programu nie może zostać zarejestrowana w podmiocie.";
                        break;
                    case 0x80040F0A:
                        msg = "Licencja została już wykorzystana do tworzenia podmiotu! Należy podać inną licencję.";
                        break;
                    case 0x80040F0B:
                        msg = "Nie można odczytać informacji o licencji. Informacje są nieprawidłowe.";
                        break;
                    case 0x80040F0C:
                        msg = "Wpisany kod jest niepoprawny.";
                        break;
                    case 0x80040F0D:
                        msg = "Data instalacji jest niezgodna z ustawieniami systemowymi. Może to spowodować nieprawidłowe działanie programu. Skoryguj datę systemową i spróbuj ponownie.";
                        break;
                    case 0x80040F0E:
                        msg = "Program nie obsługuje podmiotu.";
                        break;
                    case 0x80040F0F:
                        msg = "Kod rozszerzający został już wykorzystany.";
                        break;
                    case 0x80040F10:
                        msg = "Nie ma drukarki w systemie.";
                        break;
                    case 0x80040F11:
                        msg = "Nie wybrano żadnej drukarki.";
                        break;
                    case 0x80041116:
                        msg = "Błąd pobrania numeru konta ojca.";
                        break;
                    case 0x80041119:
                        msg = "Brak konta w planie kont.";
                        break;
                    case 0x80041323:
                        msg = "Brak wersji deklaracji na dany okres.";
                        break;
                    case 0x80040F98:
                        msg = "Data spoza wybranego okresu obrachunkowego.";
                        break;
                    case 0x80040F99:
                        msg = "Data jest sprzed daty blokady.";
                        break;
                    case 0x8004132F:
                        msg = "Deklaracja została ponownie naliczona.";
                        break;
                    case 0x80040FE8:
                        msg = "Nie można odczytać danych kontrahenta.";
                        break;
                    default:
                        msg = ex.Message;
                        break;
                }
                return msg;
            }
            else
                return ex.Message;
        }

        /// <summary>
        /// Loads a document by ID and deletes it through the Navireo or Subiekt manager; it returns
        /// false with empty err when both sessions are null.
        /// </summary>
        public static bool UsunDokument(out String err, Int32 idDokumentu, InsERT.Navireo navireo, InsERT.Subiekt subiekt)
        {
            InsERT.SuDokumentyManager suDokumentyManager = null;
            InsERT.SuDokument suDokument = null;
            try
            {
                if (subiekt == null && navireo == null)
                {
                    err = "";
                    return false;
                }
                if (subiekt != null)
                {
                    suDokumentyManager = subiekt.SuDokumentyManager;
                }
                // When both sessions are given, Navireo's manager replaces the one taken from
                // Subiekt; the same order holds in every operation below.
                if (navireo != null)
                {
                    suDokumentyManager = navireo.SuDokumentyManager;
                }
                suDokument = suDokumentyManager.WczytajDokument(idDokumentu);
                // Any COM error from loading or deleting lands in the catch, and the loaded
                // document is still closed and released in finally.
                suDokument.Usun(false);
                err = "";
                return true;
            }
            catch (Exception ex)
            {
                err = TranslateCOMException(ex);
                if (err.Length == 0)
                    err = ex.Message;
                return false;
            }
            finally
            {
                // Runs on success and on failure; closing is wrapped in try because the document
                // may already be closed or only partly loaded.
                if (suDokument != null)
                {
                    try
                    {
                        suDokument.Zamknij();
                    }
                    catch { }
                    SferaCore.ZwolnijObiektCOM(suDokument);
                    suDokument = null;
                }
                if (suDokumentyManager != null)
                {
                    SferaCore.ZwolnijObiektCOM(suDokumentyManager);
                    suDokumentyManager = null;
                }
            }
        }

        /// <summary>
        /// Loads goods by ID and opens their edit window in Sfera, raising it through PokazOkno; it
        /// returns false with empty err when both sessions are null.
        /// </summary>
        public static bool EdytujTowar(out String err, Int32 idTowaru, InsERT.Navireo navireo, InsERT.Subiekt subiekt)
        {
            InsERT.TowaryManager towaryManager = null;
            InsERT.Towar towar = null;
            try
            {
                if (subiekt == null && navireo == null)
                {
                    err = "";
                    return false;
                }
                if (subiekt != null)
                {
                    towaryManager = subiekt.TowaryManager;
                }
                if (navireo != null)
                {
                    towaryManager = navireo.TowaryManager;
                }
                towar = towaryManager.WczytajTowar(idTowaru);
                if (towar != null)
                {
                    // The raising thread is started before Wyswietl, and its 100 ms waits give the
                    // "Towar" window time to appear before the search.
                    PokazOkno(navireo, subiekt, "Towar", "");
                    towar.Wyswietl(false);
                    // The goods are closed here and again in finally; the second close is wrapped
                    // in try so it can't replace the result with an error.
                    towar.Zamknij();
                }
                else
                {
                    err = "Błąd wczytywania towaru.";
                    return false;
                }
                err = "";
                return true;
            }
            catch (Exception ex)
            {
                err = TranslateCOMException(ex);
                if (err.Length == 0)
                    err = ex.Message;
                return false;
            }
            finally
            {
                if (towar != null)
                {
                    try
                    {
                        towar.Zamknij();
                    }
                    catch { }
                    SferaCore.ZwolnijObiektCOM(towar);
                    towar = null;
                }
                if (towaryManager != null)
                {
                    SferaCore.ZwolnijObiektCOM(towaryManager);
                    towaryManager = null;
                }
            }
        }

        /// <summary>
        /// Creates a new item of the chosen kind through TowaryManager and opens its edit window; a
        /// kind with no matching branch leaves towar null and returns "Błąd zakładania towaru.".
        /// </summary>
        public static bool DodajTowar(out String err, RodzajTowaruERP rodzaj, InsERT.Navireo navireo, InsERT.Subiekt subiekt)
        {
            InsERT.TowaryManager towaryManager = null;
            InsERT.Towar towar = null;
            try
            {
                if (subiekt == null && navireo == null)
                {
                    err = "";
                    return false;
                }
                if (subiekt != null)
                {
                    towaryManager = subiekt.TowaryManager;
                }
                if (navireo != null)
                {
                    towaryManager = navireo.TowaryManager;
                }
                // Exactly one of these branches matches a given rodzaj, since each compares with a
                // different enum value.
                if (rodzaj == RodzajTowaruERP.Komplet) towar = towaryManager.DodajKomplet();
                if (rodzaj == RodzajTowaruERP.Towar) towar = towaryManager.DodajTowar();
                if (rodzaj == RodzajTowaruERP.Usluga) towar = towaryManager.DodajUsluge();
                if (rodzaj == RodzajTowaruERP.Opakowanie) towar = towaryManager.DodajOpakowanie();
                if (rodzaj == RodzajTowaruERP.Oplata) towar = towaryManager.DodajOplate();
                if (towar != null)
                {
                    PokazOkno(navireo, subiekt, "Towar", "");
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
            catch (Exception ex)
            {
                err = TranslateCOMException(ex);
                if (err.Length == 0)
                    err = ex.Message;
                return false;
            }
            finally
            {
                if (towar != null)
                {
                    try
                    {
                        towar.Zamknij();
                    }
                    catch { }
                    SferaCore.ZwolnijObiektCOM(towar);
                    towar = null;
                }
                if (towaryManager != null)
                {
                    SferaCore.ZwolnijObiektCOM(towaryManager);
                    towaryManager = null;
                }
            }
        }

        /// <summary>
        /// Loads goods by ID and shows their informator window, raising the window whose title
        /// contains "Informator"; the flow and cleanup match EdytujTowar.
        /// </summary>
        public static bool InformatorNaTowarze(out String err, Int32 idTowaru, InsERT.Navireo navireo, InsERT.Subiekt subiekt)
        {
            InsERT.TowaryManager towaryManager = null;
            InsERT.Towar towar = null;
            try
            {
                if (subiekt == null && navireo == null)
                {
                    err = "";
                    return false;
                }
                if (subiekt != null)
                {
                    towaryManager = subiekt.TowaryManager;
                }
                if (navireo != null)
                {
                    towaryManager = navireo.TowaryManager;
                }
                towar = towaryManager.WczytajTowar(idTowaru);
                if (towar != null)
                {
                    // Title fragment "Informator" picks out the informator window among the
                    // process's windows.
                    PokazOkno(navireo, subiekt, "Informator", "");
                    towar.WyswietlInformatorOTowarze();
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
            catch (Exception ex)
            {
                err = TranslateCOMException(ex);
                if (err.Length == 0)
                    err = ex.Message;
                return false;
            }
            finally
            {
                if (towar != null)
                {
                    try
                    {
                        towar.Zamknij();
                    }
                    catch { }
                    SferaCore.ZwolnijObiektCOM(towar);
                    towar = null;
                }
                if (towaryManager != null)
                {
                    SferaCore.ZwolnijObiektCOM(towaryManager);
                    towaryManager = null;
                }
            }
        }

        /// <summary>
        /// Loads a document by ID and prints it; failures are returned in err and also shown in a
        /// message box, so this must run where the UI is available.
        /// </summary>
        public static bool WydrukujDokument(out String err, Int32 idDokumentu, InsERT.Navireo navireo, InsERT.Subiekt subiekt)
        {
            InsERT.SuDokumentyManager suDokumentyManager = null;
            InsERT.SuDokument suDokument = null;
            try
            {
                // err is set at the start so every return path, including the early false, leaves
                // it assigned.
                err = "";
                if (subiekt == null && navireo == null)
                {
                    err = "";
                    return false;
                }
                if (subiekt != null)
                {
                    suDokumentyManager = subiekt.SuDokumentyManager;
                }
                if (navireo != null)
                {
                    suDokumentyManager = navireo.SuDokumentyManager;
                }
                // Uses the general Wczytaj call and casts its result to SuDokument; a document of
                // another type fails the cast and is reported through the catch.
                suDokument = (InsERT.SuDokument)suDokumentyManager.Wczytaj(idDokumentu);
                suDokument.Drukuj(true);
                suDokument.Zamknij();
                return true;
            }
            catch (Exception ex)
            {
                err = TranslateCOMException(ex);
                if (err.Length == 0)
                    err = ex.Message;
                System.Windows.Forms.MessageBox.Show(err);
                return false;
            }
            finally
            {
                if (suDokument != null)
                {
                    try
                    {
                        suDokument.Zamknij();
                    }
                    catch { }
                    SferaCore.ZwolnijObiektCOM(suDokument);
                    suDokument = null;
                }
                if (suDokumentyManager != null)
                {
                    SferaCore.ZwolnijObiektCOM(suDokumentyManager);
                    suDokumentyManager = null;
                }
            }
        }

        /// <summary>
        /// Loads a document by ID and opens its edit window, raising the window whose title
        /// contains the document's own title; errors also pop up in a message box.
        /// </summary>
        public static bool EdytujDokument(out String err, Int32 idDokumentu, InsERT.Navireo navireo, InsERT.Subiekt subiekt)
        {
            // Always true here; success returns it and every failure path returns false directly.
            Boolean res = true;
            InsERT.SuDokumentyManager suDokumentyManager = null;
            InsERT.SuDokument suDokument = null;
            try
            {
                if (subiekt == null && navireo == null)
                {
                    err = "";
                    return false;
                }
                if (subiekt != null)
                {
                    suDokumentyManager = subiekt.SuDokumentyManager;
                }
                if (navireo != null)
                {
                    suDokumentyManager = navireo.SuDokumentyManager;
                }
                suDokument = (InsERT.SuDokument)suDokumentyManager.Wczytaj(idDokumentu);
                if (suDokument != null)
                {
                    // The document's title is the search fragment, so the raising thread finds a
                    // window titled with that title (case-insensitive) rather than a fixed text.
                    PokazOkno(navireo, subiekt, suDokument.Tytul.ToString(), "");
                    suDokument.Wyswietl(false);
                    suDokument.Zamknij();
                }
                else
                {
                    err = "Błąd tworzenia dokumentu";
                    return false;
                }
                err = "";
                return res;
            }
            catch (Exception ex)
            {
                err = TranslateCOMException(ex);
                if (err.Length == 0)
                    err = ex.Message;
                System.Windows.Forms.MessageBox.Show(err);
                return false;
            }
            finally
            {
                // Same cleanup as the other operations: close inside try, then release the
                // document and the manager even when an error occurred.
                if (suDokument != null)
                {
                    try
                    {
                        suDokument.Zamknij();
                    }
                    catch { }
                    SferaCore.ZwolnijObiektCOM(suDokument);
                    suDokument = null;
                }
                if (suDokumentyManager != null)
                {
                    SferaCore.ZwolnijObiektCOM(suDokumentyManager);
                    suDokumentyManager = null;
                }
            }
        }
    }
}
