/*
 * Keeps an application's settings in an XML file under the common application data folder, writes
 * text log files next to it, and can regenerate COM interop assemblies in the working directory.
 * Each registered IKonfiguracja serializes itself to one child element under the root "Ustawienia"
 * on save and reads that element back on load. The settings path is built in the constructor and
 * rebuilt by UstawPlikKonfiguracji, while the log methods recompute the folder on every call.
 * KontrolaInteropow asks SciezkaIWersjaNavireo for a library folder and version, then rebuilds any
 * interop assembly that is missing or has a different file version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Diagnostics;
using System.Threading;
using Microsoft.Win32;

namespace zenmeLor
{
    /// <summary>
    /// Subclasses supply the application name, settings file name and configuration sections
    /// through the constructor; WczytajUstawienia is virtual so they can extend loading.
    /// </summary>
    public abstract class AbsUstawienia
    {
        /// <summary>
        /// Bare settings file name; it also serves as the prefix of the log file names.
        /// </summary>
        protected string plikKonfiguracjaNazwa;
        public bool TrybDebugowania { get; private set; }
        public string NazwaAplikacji { get; private set; }
        public string Wersja { get; private set; }
        /// <summary>
        /// When true, each log entry that passes the filter raises WysylanieBledu right after it is
        /// written.
        /// </summary>
        public bool WysylajOdRazuBledy { get; set; }
        /// <summary>
        /// Raised with a null sender and null arguments, so handlers get no details about the
        /// entry.
        /// </summary>
        public event EventHandler WysylanieBledu;
        /// <summary>
        /// Sections saved and loaded, in list order; their root names should be unique, since
        /// loading ignores any name shared by several sections.
        /// </summary>
        public List<IKonfiguracja> Konfiguracje { get; private set; }
        /// <summary>
        /// Full path used by save and load, kept in step with plikKonfiguracjaNazwa.
        /// </summary>
        protected string plikKonfiguracyjnySciezka;

        /// <summary>
        /// Creates the application folder up front, so a later save only has to write the file.
        /// </summary>
        public AbsUstawienia(string _NazwaAplikacji, string _plikKonfiguracjaNazwa, bool _TrybDebugowania, string _Wersja, IKonfiguracja[] _konfiguracje = null)
        {
            NazwaAplikacji = _NazwaAplikacji;
            plikKonfiguracjaNazwa = _plikKonfiguracjaNazwa;
            TrybDebugowania = _TrybDebugowania;
            Wersja = _Wersja;
            // The folder is CommonApplicationData, then a fixed vendor folder, then the
            // application name, shared by all users of the machine.
            string sciezka = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Syvazo Sp. z o.o."), _NazwaAplikacji);
            if (!Directory.Exists(sciezka))
                Directory.CreateDirectory(sciezka);
            plikKonfiguracyjnySciezka = Path.Combine(sciezka, plikKonfiguracjaNazwa);
            Konfiguracje = new List<IKonfiguracja>();
            // A null array leaves the list empty; sections can still be added later through
            // Konfiguracje.
            if (_konfiguracje != null)
                Konfiguracje.AddRange(_konfiguracje);
        }

        /// <summary>
        /// Changes only the file used from now on; nothing is loaded or saved here, and the folder
        /// is not created again.
        /// </summary>
        public void UstawPlikKonfiguracji(string _plikKonfiguracjaNazwa)
        {
            plikKonfiguracjaNazwa = _plikKonfiguracjaNazwa;

            string sciezka = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Syvazo Sp. z o.o."), NazwaAplikacji);
            plikKonfiguracyjnySciezka = Path.Combine(sciezka, plikKonfiguracjaNazwa);
        }

        /// <summary>
        /// Returns false on any exception, including one thrown by a section's Serializuj, and in
        /// that case the file is not written.
        /// </summary>
        public bool ZapiszUstawienia()
        {
            try
            {
                XDocument dokument = new XDocument();
                XElement korzen = new XElement("Ustawienia");
                dokument.Add(korzen);
                // Sections are written in list order, one child element each.
                foreach (var konfiguracja in Konfiguracje)
                {
                    korzen.Add(konfiguracja.Serializuj());
                }
                // Overwrites any existing file at the current path.
                dokument.Save(plikKonfiguracyjnySciezka);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false when the file is missing, cannot be parsed, or lacks the "Ustawienia"
        /// root, because a null root throws and the catch turns that into false.
        /// </summary>
        public virtual bool WczytajUstawienia()
        {
            try
            {
                if (File.Exists(plikKonfiguracyjnySciezka))
                {
                    XDocument dokument = XDocument.Load(plikKonfiguracyjnySciezka);
                    var korzen = dokument.Element("Ustawienia");
                    foreach (var ele in korzen.Nodes())
                    {
                        // Text and comment nodes under the root are skipped.
                        if (ele is XElement)
                        {
                            // An element is applied only when exactly one section has that root
                            // name; with no match or with several matches the element is ignored.
                            if (Konfiguracje.Count(k => k.NazwaKorzenia == (ele as XElement).Name) == 1)
                            {
                                // The first section whose Deserializuj returns false stops the
                                // load with false; sections read before it keep the values they
                                // already took.
                                if (!Konfiguracje.Single(k => k.NazwaKorzenia == (ele as XElement).Name).Deserializuj(ele as XElement))
                                    return false;
                            }
                        }
                    }
                    // True even when no element matched any section.
                    return true;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Appends an entry of the form "machine, version, date:", a line break, the text and a
        /// line break; any failure, such as a null log or Wersja, is swallowed and nothing is
        /// written.
        /// </summary>
        public void ZrzucLog(DateTime data, string log, DateTime? plikNazwa = null)
        {
            try
            {
                string sciezka = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Syvazo Sp. z o.o."), NazwaAplikacji);
                if (!Directory.Exists(sciezka))
                    Directory.CreateDirectory(sciezka);
                // Entries containing any of four fixed substrings are dropped without writing and
                // without raising the event.
                if (!log.Contains("PCSC.Extensions.CardErrorExt.Throw(SCardError sc)") && !log.Contains("Nazwa obiektu: 'F_Uruchamianie'.") && !log.Contains("Wystąpił błąd podczas wywoływania metody. Wątek docelowy już nie istnieje.") && !log.Contains("_Syvazo_Monter_Montaze"))
                {
                    // With no plikNazwa the file is the settings name plus "_log.txt"; otherwise
                    // the day-month-year of plikNazwa, with dashes, goes between the name and
                    // "_log.txt" with no separator, giving one file per day.
                    File.AppendAllText(Path.Combine(sciezka, plikNazwa == null ? plikKonfiguracjaNazwa + "_log.txt" : (plikKonfiguracjaNazwa + plikNazwa.Value.ToString("dd-MM-yyyy") + "_log.txt")), Environment.MachineName + ", " + Wersja.ToString() + ", " + data.ToString() + ": " + Environment.NewLine + log + Environment.NewLine);
                    // Handlers run on the calling thread, after the text is already on disk.
                    if (WysylajOdRazuBledy && WysylanieBledu != null)
                    {
                        WysylanieBledu(null, null);
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Uses the same folder, filter and event as ZrzucLog, but writes one "date: text" line
        /// without machine name or version, always to the undated log file.
        /// </summary>
        public void ZrzucLogLine(DateTime data, string log)
        {
            try
            {
                string sciezka = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Syvazo Sp. z o.o."), NazwaAplikacji);
                if (!Directory.Exists(sciezka))
                    Directory.CreateDirectory(sciezka);
                if (!log.Contains("PCSC.Extensions.CardErrorExt.Throw(SCardError sc)") && !log.Contains("Nazwa obiektu: 'F_Uruchamianie'.") && !log.Contains("Wystąpił błąd podczas wywoływania metody. Wątek docelowy już nie istnieje.") && !log.Contains("_Syvazo_Monter_Montaze"))
                {
                    File.AppendAllText(Path.Combine(sciezka, plikKonfiguracjaNazwa + "_log.txt"), data.ToString() + ": " + log + Environment.NewLine);
                    if (WysylajOdRazuBledy && WysylanieBledu != null)
                    {
                        WysylanieBledu(null, null);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Blocks the caller, since each of the three assemblies can wait up to about ten seconds,
        /// and it swallows every exception, so the caller gets no result.
        /// </summary>
        public void KontrolaInteropow()
        {
            try
            {
                string sciezkaNavireo;
                string wersja;
                // All file names are relative, so they resolve against the current working
                // directory; nothing happens unless the importer executable is there and the
                // registry lookup succeeds.
                if (File.Exists("TlbImp2.exe") && SciezkaIWersjaNavireo(out sciezkaNavireo, out wersja))
                {
                    // The first assembly is rebuilt when it is missing or when its file version
                    // differs from the version read from the registered library.
                    if (!File.Exists("Interop.DbManLib.dll") || (File.Exists("Interop.DbManLib.dll") && FileVersionInfo.GetVersionInfo("Interop.DbManLib.dll").FileVersion != wersja))
                    {
                        try
                        {
                            // The current copy is moved to a backup name by copy and delete, so
                            // the importer writes a new file and the old one can be restored.
                            if (File.Exists("Interop.DbManLib.dll"))
                            {
                                if (File.Exists("Interop.DbManLib2.dll"))
                                {
                                    File.Delete("Interop.DbManLib2.dll");
                                }
                                File.Copy("Interop.DbManLib.dll", "Interop.DbManLib2.dll");
                                File.Delete("Interop.DbManLib.dll");
                            }
                            if (!File.Exists("Interop.DbManLib.dll"))
                            {
                                // The event only signals that the process was started; the
                                // importer's exit is never awaited.
                                AutoResetEvent zd = new AutoResetEvent(false);
                                string par = "\"" + sciezkaNavireo + "DbMan.dll\" /asmversion:" + wersja + " /machine:x86 /NAMESPACE:DbManLib /out:Interop.DbManLib.dll";
                                // The process is started from a new thread set to STA, and the
                                // caller waits at most five seconds for that thread to start it.
                                Thread zwatek = new Thread(delegate ()
                                {
                                    ProcessStartInfo info = new ProcessStartInfo("TlbImp2.exe", par);
                                    info.UseShellExecute = false;
                                    info.CreateNoWindow = true;
                                    Process.Start(info);
                                    zd.Set();
                                });
                                zwatek.SetApartmentState(ApartmentState.STA);
                                zwatek.Start();
                                zd.WaitOne(5 * 1000);
                            }
                        }
                        catch
                        {

                        }
                        finally
                        {
                            // Waits one second, then four more if the output is still absent, and
                            // restores the backup only if the importer produced nothing by then.
                            Thread.Sleep(1 * 1000);
                            if (!File.Exists("Interop.DbManLib.dll"))
                            {
                                Thread.Sleep(4 * 1000);
                                if (!File.Exists("Interop.DbManLib.dll") && File.Exists("Interop.DbManLib2.dll"))
                                {
                                    File.Copy("Interop.DbManLib2.dll", "Interop.DbManLib.dll");
                                    File.Delete("Interop.DbManLib2.dll");
                                }
                            }
                            // When a new file exists, the backup is deleted so that only one copy
                            // remains.
                            if (File.Exists("Interop.DbManLib.dll") && File.Exists("Interop.DbManLib2.dll"))
                                File.Delete("Interop.DbManLib2.dll");
                        }
                    }
                    // The second assembly follows the same steps, comparing against the file
                    // version of GTA64.dll in the library folder.
                    if (!File.Exists("Interop.InsERT.dll") || (File.Exists("Interop.InsERT.dll") && FileVersionInfo.GetVersionInfo("Interop.InsERT.dll").FileVersion != FileVersionInfo.GetVersionInfo(sciezkaNavireo + "GTA64.dll").FileVersion))
                    {
                        try
                        {
                            if (File.Exists("Interop.InsERT.dll"))
                            {
                                if (File.Exists("Interop.InsERT2.dll"))
                                {
                                    File.Delete("Interop.InsERT2.dll");
                                }
                                File.Copy("Interop.InsERT.dll", "Interop.InsERT2.dll");
                                File.Delete("Interop.InsERT.dll");
                            }
                            if (!File.Exists("Interop.InsERT.dll"))
                            {
                                // The imported assembly's version is set to that same GTA64.dll
                                // file version.
                                string par = "\"" + sciezkaNavireo + "GTA64.dll\" /asmversion:" + FileVersionInfo.GetVersionInfo(sciezkaNavireo + "GTA64.dll").FileVersion + " /machine:x86 /NAMESPACE:InsERT /out:Interop.InsERT.dll";
                                AutoResetEvent zd = new AutoResetEvent(false);
                                Thread zwatek = new Thread(delegate ()
                                {
                                    ProcessStartInfo info = new ProcessStartInfo("TlbImp2.exe", par);
                                    info.UseShellExecute = false;
                                    info.CreateNoWindow = true;
                                    Process.Start(info);
                                    zd.Set();
                                });
                                zwatek.SetApartmentState(ApartmentState.STA);
                                zwatek.Start();
                                zd.WaitOne(5 * 1000);
                            }
                        }
                        catch
                        {

                        }
                        finally
                        {
                            Thread.Sleep(1 * 1000);
                            if (!File.Exists("Interop.InsERT.dll"))
                            {
                                Thread.Sleep(4 * 1000);
                                if (!File.Exists("Interop.InsERT.dll") && File.Exists("Interop.InsERT2.dll"))
                                {
                                    File.Copy("Interop.InsERT2.dll", "Interop.InsERT.dll");
                                    File.Delete("Interop.InsERT2.dll");
                                }
                            }
                            if (File.Exists("Interop.InsERT.dll") && File.Exists("Interop.InsERT2.dll"))
                                File.Delete("Interop.InsERT2.dll");
                        }
                    }
                    // The third assembly is built from the same source under another output name,
                    // and its backup uses the "44" suffix.
                    if (!File.Exists("Interop.InsERT4.dll") || (File.Exists("Interop.InsERT4.dll") && FileVersionInfo.GetVersionInfo("Interop.InsERT4.dll").FileVersion != FileVersionInfo.GetVersionInfo(sciezkaNavireo + "GTA64.dll").FileVersion))
                    {
                        try
                        {
                            if (File.Exists("Interop.InsERT4.dll"))
                            {
                                if (File.Exists("Interop.InsERT44.dll"))
                                {
                                    File.Delete("Interop.InsERT44.dll");
                                }
                                File.Copy("Interop.InsERT4.dll", "Interop.InsERT44.dll");
                                File.Delete("Interop.InsERT4.dll");
                            }
                            if (!File.Exists("Interop.InsERT4.dll"))
                            {
                                // Passes the same namespace as the second assembly, so the two
                                // outputs differ only in file name.
                                string par = "\"" + sciezkaNavireo + "GTA64.dll\" /asmversion:" + FileVersionInfo.GetVersionInfo(sciezkaNavireo + "GTA64.dll").FileVersion + " /machine:x86 /NAMESPACE:InsERT /out:Interop.InsERT4.dll";
                                AutoResetEvent zd = new AutoResetEvent(false);
                                Thread zwatek = new Thread(delegate ()
                                {
                                    ProcessStartInfo info = new ProcessStartInfo("TlbImp2.exe", par);
                                    info.UseShellExecute = false;
                                    info.CreateNoWindow = true;
                                    Process.Start(info);
                                    zd.Set();
                                });
                                zwatek.SetApartmentState(ApartmentState.STA);
                                zwatek.Start();
                                zd.WaitOne(5 * 1000);
                            }
                        }
                        catch
                        {

                        }
                        finally
                        {
                            Thread.Sleep(1 * 1000);
                            if (!File.Exists("Interop.InsERT4.dll"))
                            {
                                Thread.Sleep(4 * 1000);
                                if (!File.Exists("Interop.InsERT4.dll") && File.Exists("Interop.InsERT44.dll"))
                                {
                                    File.Copy("Interop.InsERT44.dll", "Interop.InsERT4.dll");
                                    File.Delete("Interop.InsERT44.dll");
                                }
                            }
                            if (File.Exists("Interop.InsERT4.dll") && File.Exists("Interop.InsERT44.dll"))
                                File.Delete("Interop.InsERT44.dll");
                        }
                    }
                }
                else
                {

                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Returns false, with both outputs set to empty strings, when the registry value is
        /// missing, names a file that does not exist, or any exception is thrown.
        /// </summary>
        public bool SciezkaIWersjaNavireo(out string sciezka, out string wersja)
        {
            try
            {

                // Reads the default value of the win32 entry of a fixed registered type library,
                // which holds the full path of its DLL.
                string sciezkaDll = Registry.GetValue(@"HKEY_CLASSES_ROOT\TypeLib\{BBD20353-66E2-4374-BC2C-965595B235A0}\1.0\0\win32", "", null) as string;
                if (sciezkaDll != null && File.Exists(sciezkaDll))
                {
                    // Drops the last nine characters of the path; KontrolaInteropow appends file
                    // names straight onto the result with no separator.
                    sciezka = sciezkaDll.Substring(0, sciezkaDll.Length - 9);
                    // The version comes from the file's version resource and is used as the target
                    // version of the first interop assembly.
                    wersja = FileVersionInfo.GetVersionInfo(sciezkaDll).FileVersion;
                    return true;
                }
                else
                {
                    sciezka = "";
                    wersja = "";
                    return false;
                }
            }
            catch
            {
                sciezka = "";
                wersja = "";
                return false;
            }
        }

    }

    /// <summary>
    /// A section of the settings file, matched to its XML element by root name.
    /// </summary>
    public interface IKonfiguracja
    {
        /// <summary>
        /// Must equal the name of the element that Serializuj returns, otherwise WczytajUstawienia
        /// never hands the saved element back.
        /// </summary>
        string NazwaKorzenia { get; }
        XElement Serializuj();
        /// <summary>
        /// Returning false makes WczytajUstawienia stop and report failure.
        /// </summary>
        bool Deserializuj(XElement node);
    }
}
