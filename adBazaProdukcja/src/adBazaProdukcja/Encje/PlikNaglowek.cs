/*
 * Represents one stored file record from the _produkcjaGT_PlikNaglowek table and moves it between
 * the database, the local disk and the Windows shell. The static Wczytaj methods run a SELECT and
 * turn each row into an object through EncjaZRow; Zapisz inserts or updates the whole row, while
 * the two ZapiszTylko methods update a single column. The file body is a separate PlikBinaria
 * record, loaded lazily on first access either from the database or from the shared _Buffor when
 * one was given. Drukuj, Pobierz, Otworz and PobierzZawartosc choose their source the same way:
 * the network path when LokalizacjaSieciowa is set, otherwise the stored bytes, copied to a reused
 * file in an application-data folder when Buforowanie is set. Drukuj, Pobierz and Otworz then save
 * OstatnioOtwierany as the server time. GetDescription reads the Windows registry to describe a
 * file extension.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using adBaza;
using adWspolne;
using adKontrolki;
using adKontrolki.GridScheme;
using tordeTo;
using DevExpress.XtraEditors;
using Microsoft.Win32;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Entity for one file header row; it keeps the three database handles it was built with so
    /// that lazy loads and saves need no extra arguments.
    /// </summary>
    public class PlikNaglowek
    {
        /// <summary>
        /// Connections used for lazy loading of Binaria and UtworzonyPrzez and as the default
        /// target of every save; the two ERP handles are only passed on to Uzytkownik.Wczytaj.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;

        /// <summary>
        /// Cache for the lazily loaded binary record; it stays null until Binaria is first read
        /// with a nonzero Binaria_Id, or until the setter assigns it.
        /// </summary>
        private PlikBinaria binaria;
        /// <summary>
        /// Cache for the lazily loaded creator; filled on first read of UtworzonyPrzez.
        /// </summary>
        private Uzytkownik utworzonyPrzez;
        /// <summary>
        /// Holds the password exactly as stored in the Haslo column, in encoded form; EncjaZRow
        /// fills it directly and both SQL statements in Zapisz write it back unchanged, so only the
        /// Haslo property encodes or decodes.
        /// </summary>
        private string hasloEncode;

        /// <summary>
        /// cala baza przechowywana wew klasy nie bedzie robilo sobie drugiej w funcjach statycznych
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// The buffer is optional; when it is null every lazy lookup goes to bazaProdukcji instead.
        /// Objects created by EncjaZRow are built through this constructor without a buffer.
        /// </summary>
        public PlikNaglowek(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            this.Buffor = _buffor;

            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        /// <summary>
        /// Zero means the row has not been inserted yet; Zapisz uses this to choose between INSERT
        /// and UPDATE.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Key of the linked binary record, zero when there is none. It is set only by EncjaZRow or
        /// by the Binaria setter, so it stays in step with the cached object.
        /// </summary>
        public int Binaria_Id { get; private set; }
        /// <summary>
        /// Lazily resolved binary content. With Binaria_Id 0 it returns null without any lookup;
        /// otherwise the first read loads the record and later reads return the cached one.
        /// </summary>
        public PlikBinaria Binaria
        {
            get
            {
                if (binaria == null)
                {
                    if (Binaria_Id == 0) return null;
                    else
                    {
                        if (binaria == null)
                        {
                            // Without a shared buffer the record is read straight from the
                            // database; if that load fails binaria stays null and null is
                            // returned, so the next read tries again.
                            if (Buffor == null) PlikBinaria.Wczytaj(out binaria, bazaProdukcji, Binaria_Id, false);
                            else binaria = Buffor.GetPlikBinaria(Binaria_Id);
                        }

                        return binaria;
                    }
                }
                else return binaria;
            }
            set
            {
                // Assigning null clears both the object and its key, so a later Zapisz writes NULL
                // to Binaria_Id; assigning an unsaved record gives key 0 until it is saved.
                binaria = value;
                Binaria_Id = value == null ? 0 : value.Id;
            }
        }
        public DateTime DataUtworzenia { get; set; }
        /// <summary>
        /// Key of the creating user, zero when unknown; kept in step with UtworzonyPrzez by its
        /// setter.
        /// </summary>
        public int UtworzonyPrzez_Id { get; private set; }
        /// <summary>
        /// Same lazy pattern as Binaria: key 0 gives null, otherwise the user is loaded once from
        /// the buffer or from the database and cached.
        /// </summary>
        public Uzytkownik UtworzonyPrzez
        {
            get
            {
                if (UtworzonyPrzez_Id == 0) return null;
                else
                {
                    if (utworzonyPrzez == null)
                    {
                        if (Buffor == null) Uzytkownik.Wczytaj(out utworzonyPrzez, bazaProdukcji, bazaMagazyn, bazaKadry, UtworzonyPrzez_Id, false);
                        else utworzonyPrzez = Buffor.GetUzytkownik(UtworzonyPrzez_Id);
                    }
                    
                    return utworzonyPrzez;
                }
            }
            set
            {
                utworzonyPrzez = value;
                UtworzonyPrzez_Id = value == null ? 0 : value.Id;
            }
        }
        public string OryginalnaNazwa { get; set; }
        public RodzajPliku Rodzaj { get; set; }
        /// <summary>
        /// Exposes the plain password. An empty stored value stays empty in both directions instead
        /// of going through the codec; a stored value that fails to decode is read as null.
        /// </summary>
        public string Haslo
        {
            get
            {
                if (hasloEncode == "") return "";
                else
                {
                    string tmp;
                    if (hasloEncode.TryDecode(out tmp)) return tmp;
                    else return null;
                }
            }
            set
            {
                // An empty string is stored as is, so an empty password and a password that
                // encodes to something are told apart by the empty stored text.
                if (value == "") hasloEncode = "";
                else
                {
                string tmp;
                // The result of TryEncode is not checked; whatever it leaves in tmp becomes the
                // stored value.
                value.TryEncode(out tmp);
                hasloEncode = tmp;
                }
            }
        }
        /// <summary>
        /// Size in kilobytes as saved with the record; nothing in this class computes it.
        /// </summary>
        public decimal WielkoscKB { get; set; }
        public DateTime OstatnioOtwierany { get; set; }
        /// <summary>
        /// When true the file lives at SciezkaSieciowa and the binary record is not used by the
        /// open, print, download and read methods.
        /// </summary>
        public bool LokalizacjaSieciowa { get; set; }
        public string SciezkaSieciowa { get; set; }
        /// <summary>
        /// Optional expiry date; NULL in the database. Wczytaj_WgUzytkownikaUtworzone compares it
        /// with server time to find expired files.
        /// </summary>
        public DateTime? TerminWaznosci { get; set; }

        /// <summary>
        /// Builds a label from the last dot-separated part of the name, e.g. "plan.v2.pdf" gives
        /// "pdf - " followed by the registry description for ".pdf"; a null name or a name with no
        /// dot gives "(nieznany)".
        /// </summary>
        public string OpisRozrzerzenia
        {
            get
            {
                return OryginalnaNazwa != null && OryginalnaNazwa.Contains(".") ?
                    OryginalnaNazwa.Split(new char[] { '.' }).Last() + " - " + GetDescription("." + OryginalnaNazwa.Split(new char[] { '.' }).Last()) : "(nieznany)";
            }
        }
        /// <summary>
        /// Static form of OpisRozrzerzenia for a name that is not held in an object; the same rules
        /// and results apply.
        /// </summary>
        public static string GetOpisRozszerzenia(string oryginalnaNazwa)
        {
            return oryginalnaNazwa != null && oryginalnaNazwa.Contains(".") ?
                    oryginalnaNazwa.Split(new char[] { '.' }).Last() + " - " + GetDescription("." + oryginalnaNazwa.Split(new char[] { '.' }).Last()) : "(nieznany)";
        }
        /// <summary>
        /// Looks up a readable description of an extension in HKEY_CLASSES_ROOT, first under
        /// "&lt;ext&gt;file" and then under each ProgID listed in ".&lt;ext&gt;\OpenWithProgids".
        /// Returns the first non-empty default value, "" when nothing is found, and "(nieznany)"
        /// when any step throws, including a null ext.
        /// </summary>
        public static string GetDescription(string ext)
        {
            // Normalizuj rozszerzenie
            try
            {
                // Strips one leading dot so both ".docx" and "docx" become "docx"; a lone "." is
                // kept, which then gives ".file" and "..".
                if (ext.StartsWith(".") && ext.Length > 1) ext = ext.Substring(1);

                // 1. Ustandaryzowane "xxxfile" np. "docxfile"
                string tmp = ReadDefaultValue(ext + "file");
                // For "docx" this tries the key "docxfile" first; only if its default value is
                // missing or empty does the search go on to the OpenWithProgids list.
                if (!string.IsNullOrEmpty(tmp))
                    return tmp;

                // 2. Odczyt OpenWithProgids
                using (RegistryKey extKey = Registry.ClassesRoot.OpenSubKey("." + ext, false))
                {
                    // An extension with no key of its own has no ProgID list to search, so the
                    // result is an empty description rather than an error.
                    if (extKey == null) return "";

                    using (RegistryKey withProgIds = extKey.OpenSubKey("OpenWithProgids"))
                    {
                        if (withProgIds == null) return "";
                        // The ProgIDs are stored as value names of OpenWithProgids, not as
                        // subkeys, which is why value names are read here.
                        string[] names = withProgIds.GetValueNames();
                        if (names == null || names.Length == 0) return "";
                        // ProgIDs are tried in the order the registry returns them and the first
                        // one with a non-empty default value wins.
                        foreach (string appName in names)
                        {
                            tmp = ReadDefaultValue(appName);
                            if (!string.IsNullOrEmpty(tmp)) return tmp;
                        }
                    }
                }
                return "";
            }
            catch { return "(nieznany)"; }
        }
        /// <summary>
        /// Returns the unnamed default value of a HKEY_CLASSES_ROOT subkey as a string; a missing
        /// key or a value that is not a string gives null. The key is opened read-only and closed
        /// by the using block.
        /// </summary>
        public static string ReadDefaultValue(string regKey)
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(regKey, false))
            {
                if (key != null)
                {
                    return key.GetValue("") as string;
                }
            }
            return null;
        }

        /// <summary>
        /// When true the stored bytes are written to a per-user application-data file named after
        /// Id and that copy is reused on later calls; when false each print or open writes a fresh
        /// temporary file. Ignored when LokalizacjaSieciowa is true.
        /// </summary>
        public bool Buforowanie { get; set; }

        /// <summary>
        /// Sends the file to the default printer through its associated application and returns
        /// true, or false when any step throws.
        /// </summary>
        public bool Drukuj()
        {
            try
            {
                if (LokalizacjaSieciowa)
                {
                    SendToPrinter(SciezkaSieciowa);
                    OstatnioOtwierany = bazaProdukcji.CzasSerwera(false);
                    ZapiszTylkoOstatnioOtwierany(bazaProdukcji);
                }
                else
                {
                    if (!Buforowanie)
                    {
                        // GetTempFileName creates an empty file and returns its path; appending
                        // "_" and the original name gives a second path such as
                        // "tmpAB12.tmp_rysunek.dwg", which keeps the real extension so the shell
                        // can find the right application for the print verb.
                        string temp = System.IO.Path.GetTempFileName() + "_" + OryginalnaNazwa;
                        // Reading Binaria here may trigger the lazy database load of the content.
                        File.WriteAllBytes(temp, Binaria.Zawartosc);
                        SendToPrinter(temp);
                        OstatnioOtwierany = bazaProdukcji.CzasSerwera(false);
                        ZapiszTylkoOstatnioOtwierany(bazaProdukcji);
                    }
                    else
                    {
                        // buforowanie do %appdata%
                        string pathBufor = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Rewelia sp. z o.o\Produkcja GT";
                        if (!Directory.Exists(pathBufor)) Directory.CreateDirectory(pathBufor);

                        // Cache name is the record Id plus the extension of the original name: Id
                        // 42 with "rysunek.dwg" gives "42.dwg", and a name without a dot gives
                        // just "42". Because the name depends only on Id, each record has one
                        // cache file.
                        string fileBufor = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Rewelia sp. z o.o\Produkcja GT" + @"\" + Id.ToString() + (OryginalnaNazwa.Contains(".") ? "." + OryginalnaNazwa.Split(new char[] { '.' }).Last() : "");
                        // An existing cache file is reused without comparing it to the stored
                        // bytes; only a missing one is written from Binaria.
                        if (!File.Exists(fileBufor)) File.WriteAllBytes(fileBufor, Binaria.Zawartosc);

                        SendToPrinter(fileBufor);

                        OstatnioOtwierany = bazaProdukcji.CzasSerwera(false);
                        ZapiszTylkoOstatnioOtwierany(bazaProdukcji);
                    }
                }
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Asks the user for a destination through a save dialog and copies the file there from the
        /// network path, from the stored bytes, or through the application-data cache. Returns
        /// false when any step throws.
        /// </summary>
        public bool Pobierz()
        {
            try
            {
                SaveFileDialog save = new SaveFileDialog();
                save.FileName = OryginalnaNazwa;
                if (save.ShowDialog() == DialogResult.OK)
                {
                    if (save.FileName.Length > 0)
                    {
                        if (LokalizacjaSieciowa)
                        {
                            // Overwrites an existing file at the chosen destination, as the other
                            // branches also do.
                            File.Copy(SciezkaSieciowa, save.FileName, true);
                        }
                        else
                        {
                            if (!Buforowanie)
                            {
                                // Without caching the bytes go straight to the chosen destination;
                                // no temporary file is involved.
                                File.WriteAllBytes(save.FileName, Binaria.Zawartosc);
                            }
                            else
                            {
                                // buforowanie do %appdata%
                                string pathBufor = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Rewelia sp. z o.o\Produkcja GT";
                                if (!Directory.Exists(pathBufor)) Directory.CreateDirectory(pathBufor);

                                string fileBufor = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Rewelia sp. z o.o\Produkcja GT" + @"\" + Id.ToString() + (OryginalnaNazwa.Contains(".") ? "." + OryginalnaNazwa.Split(new char[] { '.' }).Last() : "");
                                // Like the other actions, download creates the cache file first
                                // when it is absent and then copies from the cache.
                                if (!File.Exists(fileBufor)) File.WriteAllBytes(fileBufor, Binaria.Zawartosc);
                                File.Copy(fileBufor, save.FileName, true);
                            }
                        }

                    }
                }
                // These two lines run after the dialog block, so the last-opened time is recorded
                // whether or not the user confirmed the dialog.
                OstatnioOtwierany = bazaProdukcji.CzasSerwera(false);
                ZapiszTylkoOstatnioOtwierany(bazaProdukcji);

                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Reads the file as text using UTF-8.
        /// </summary>
        public string PobierzZawartosc()
        {
            return PobierzZawartosc(UTF8Encoding.UTF8);
        }
        /// <summary>
        /// Returns the whole file as text, or null when any step throws. For the network path and
        /// the cache file a null enc lets File.ReadAllText detect the encoding; the uncached branch
        /// decodes the stored bytes directly with enc. Unlike the other actions it does not update
        /// OstatnioOtwierany.
        /// </summary>
        public string PobierzZawartosc(Encoding enc)
        {
            try
            {
                if (LokalizacjaSieciowa)
                {
                    return enc == null ? File.ReadAllText(SciezkaSieciowa) : File.ReadAllText(SciezkaSieciowa, enc);
                }
                
                // Without caching the text is decoded in memory and nothing is written to disk.
                if (!Buforowanie) return enc.GetString(Binaria.Zawartosc);
                
                // buforowanie do %appdata%
                string pathBufor = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Rewelia sp. z o.o\Produkcja GT";
                if (!Directory.Exists(pathBufor)) Directory.CreateDirectory(pathBufor);

                string fileBufor = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Rewelia sp. z o.o\Produkcja GT" + @"\" + Id.ToString() + (OryginalnaNazwa.Contains(".") ? "." + OryginalnaNazwa.Split(new char[] { '.' }).Last() : "");
                if (!File.Exists(fileBufor)) File.WriteAllBytes(fileBufor, Binaria.Zawartosc);
                
                return enc == null ? File.ReadAllText(fileBufor) : File.ReadAllText(fileBufor, enc);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Opens the file with its associated application, passing argument on the command line,
        /// and returns true, or false when any step throws.
        /// </summary>
        public bool Otworz(string argument = "")
        {
            try
            {
                if (LokalizacjaSieciowa)
                {
                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.FileName = SciezkaSieciowa;
                    // An empty argument, the default, starts the program with no extra arguments.
                    startInfo.Arguments = argument;

                    Process proces = new Process();
                    proces.StartInfo = startInfo;

                    // Process.Start with only a file name uses the shell to find the application
                    // that opens that file type.
                    proces.Start();
                }
                else
                {
                    if (!Buforowanie)
                    {
                        // Same temporary-name scheme as in Drukuj, so the extension of
                        // OryginalnaNazwa decides which program the shell starts.
                        string temp = System.IO.Path.GetTempFileName() + "_" + OryginalnaNazwa;
                        File.WriteAllBytes(temp, Binaria.Zawartosc);

                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        startInfo.FileName = temp;
                        startInfo.Arguments = argument;

                        Process proces = new Process();
                        proces.StartInfo = startInfo;

                        proces.Start();
                    }
                    else
                    {
                        // buforowanie do %appdata%
                        string pathBufor = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Rewelia sp. z o.o\Produkcja GT";
                        if (!Directory.Exists(pathBufor)) Directory.CreateDirectory(pathBufor);

                        string fileBufor = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Rewelia sp. z o.o\Produkcja GT" + @"\" + Id.ToString() + (OryginalnaNazwa.Contains(".") ? "." + OryginalnaNazwa.Split(new char[] { '.' }).Last() : "");
                        // The reused cache copy is the file the started program opens; an existing
                        // one is not rewritten.
                        if (!File.Exists(fileBufor)) File.WriteAllBytes(fileBufor, Binaria.Zawartosc);

                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        startInfo.FileName = fileBufor;
                        startInfo.Arguments = argument;

                        Process proces = new Process();
                        proces.StartInfo = startInfo;

                        proces.Start();
                    }
                }
                // The timestamp comes from the database server, not the local clock, so readings
                // stay comparable across workstations.
                OstatnioOtwierany = bazaProdukcji.CzasSerwera(false);
                ZapiszTylkoOstatnioOtwierany(bazaProdukcji);

                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Returns a FileInfo for a file on disk: the network path, or otherwise the
        /// application-data cache copy, created from Binaria if missing. Buforowanie is not checked
        /// here, so a non-network record always gets a cache copy. Returns null when any step
        /// throws.
        /// </summary>
        public FileInfo GetFile()
        {
            try
            {
                if (LokalizacjaSieciowa)
                {
                    FileInfo f = new FileInfo(SciezkaSieciowa);
                    return f;
                }
                else
                {
                    // buforowanie do %appdata%
                    string pathBufor = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Rewelia sp. z o.o\Produkcja GT";
                    if (!Directory.Exists(pathBufor)) Directory.CreateDirectory(pathBufor);

                    string fileBufor = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Rewelia sp. z o.o\Produkcja GT" + @"\" + Id.ToString() + (OryginalnaNazwa.Contains(".") ? "." + OryginalnaNazwa.Split(new char[] { '.' }).Last() : "");
                    if (!File.Exists(fileBufor)) File.WriteAllBytes(fileBufor, Binaria.Zawartosc);

                    FileInfo f = new FileInfo(fileBufor);
                    return f;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the shell print verb, so printing is done by the application registered for the
        /// file type; the window is requested hidden, though that application may still show its
        /// own.
        /// </summary>
        private void SendToPrinter(string file)
        {
            ProcessStartInfo info = new ProcessStartInfo();
            info.Verb = "print";
            info.FileName = file;
            info.CreateNoWindow = true;
            info.WindowStyle = ProcessWindowStyle.Hidden;

            Process p = new Process();
            p.StartInfo = info;
            p.Start();
        }

        /// <summary>
        /// Builds an entity from one row, reading each column as prefix plus column name, so the
        /// same mapping serves rows from a query whose columns carry a prefix. Binaria_Id and
        /// UtworzonyPrzez_Id are set as keys only, leaving the related objects to lazy loading, and
        /// the password is copied into hasloEncode so it is not encoded a second time.
        /// </summary>
        private static PlikNaglowek EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            return
                new PlikNaglowek(bazaProdukcji, bazaMagazyn, bazaKadry)
                {
                    Id = (dr[prefix + "Id"]).NaInt2(),
                    Binaria_Id = (dr[prefix + "Binaria_Id"]).NaInt2(),
                    DataUtworzenia = (dr[prefix + "DataUtworzenia"]).NaDate2(),
                    UtworzonyPrzez_Id = (dr[prefix + "UtworzonyPrzez_Id"]).NaInt2(),
                    OryginalnaNazwa = (dr[prefix + "OryginalnaNazwa"]).NaString2(),
                    Rodzaj = (RodzajPliku)(dr[prefix + "Rodzaj"]).NaInt2(),
                    hasloEncode = (dr[prefix + "Haslo"]).NaString2(),
                    WielkoscKB = (dr[prefix + "WielkoscKB"]).NaDecimal2(),
                    OstatnioOtwierany = (dr[prefix + "OstatnioOtwierany"]).NaDate2(),
                    LokalizacjaSieciowa = (dr[prefix + "LokalizacjaSieciowa"]).NaBoolean2(),
                    SciezkaSieciowa = (dr[prefix + "SciezkaSieciowa"]).NaString2(),
                    Buforowanie = (dr[prefix + "Buforowanie"]).NaBoolean2(),
                    TerminWaznosci = (dr[prefix + "TerminWaznosci"]).NaDateN2()
                };
        }

        /// <summary>
        /// Inserts the row when Id is 0 and updates it otherwise, using _bazaProdukcji when given
        /// and the instance connection when not. Returns false on a failed transaction or any
        /// exception. With zapis_kaskadowy the binary record is saved again after the header, and
        /// its result becomes the result.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            if (Id == 0)
            {
                try
                {
                    // A new binary record is saved before the header so that it has an Id to put
                    // into Binaria_Id; if that save fails nothing is inserted.
                    if (Binaria != null && Binaria.Id == 0) { if (!Binaria.Zapisz(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, true)) return false; }

                    Odpowiedz odp = new Odpowiedz();
                    // Reading Binaria and UtworzonyPrzez to build the parameters may load them
                    // lazily; a key whose object cannot be loaded is then written as NULL.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[]{
                        new Zapytanie(@"INSERT INTO _produkcjaGT_PlikNaglowek (
                                  Binaria_Id
                                  ,DataUtworzenia
                                  ,UtworzonyPrzez_Id
                                  ,OryginalnaNazwa
                                  ,Rodzaj
                                  ,Haslo
                                  ,WielkoscKB
                                  ,OstatnioOtwierany
                                  ,LokalizacjaSieciowa
                                  ,SciezkaSieciowa
                                  ,Buforowanie
                                  ,TerminWaznosci
                            ) VALUES (
                                  @Binaria_Id
                                  ,@DataUtworzenia
                                  ,@UtworzonyPrzez_Id
                                  ,@OryginalnaNazwa
                                  ,@Rodzaj
                                  ,@Haslo
                                  ,@WielkoscKB
                                  ,@OstatnioOtwierany
                                  ,@LokalizacjaSieciowa
                                  ,@SciezkaSieciowa
                                  ,@Buforowanie
                                  ,@TerminWaznosci
                            )",
                        new SqlParameter[]{    
                            new SqlParameter("@Binaria_Id", Binaria == null ? DBNull.Value : (object)Binaria.Id),
                            new SqlParameter("@DataUtworzenia", DataUtworzenia),
                            new SqlParameter("@UtworzonyPrzez_Id", UtworzonyPrzez == null ? DBNull.Value : (object)UtworzonyPrzez.Id),
                            new SqlParameter("@OryginalnaNazwa", OryginalnaNazwa),
                            new SqlParameter("@Rodzaj", (int)Rodzaj),
                            new SqlParameter("@Haslo", (object)hasloEncode ?? DBNull.Value),
                            new SqlParameter("@WielkoscKB", WielkoscKB),
                            new SqlParameter("@OstatnioOtwierany", OstatnioOtwierany),
                            new SqlParameter("@LokalizacjaSieciowa", LokalizacjaSieciowa),
                            new SqlParameter("@SciezkaSieciowa", (object)SciezkaSieciowa ?? DBNull.Value),
                            new SqlParameter("@Buforowanie", Buforowanie),
                            new SqlParameter("@TerminWaznosci", !TerminWaznosci.HasValue ? DBNull.Value : (object)TerminWaznosci)
                        }, false, true)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // After a successful insert the new key is taken from the response object,
                        // so later calls to Zapisz run the UPDATE branch.
                        Id = odp.id;

                        if (zapis_kaskadowy && Binaria != null) { if (Binaria.Zapisz(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, true)) return true; else return false; }
                        return true;
                    }
                    return false;
                }
                catch { return false; }
            }
            else
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // Rewrites every column of the existing row, so any field changed in memory
                    // since loading is saved.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[]{
                        new Zapytanie(@"UPDATE _produkcjaGT_PlikNaglowek 
                                SET Binaria_Id = @Binaria_Id
                                    ,DataUtworzenia = @DataUtworzenia
                                    ,UtworzonyPrzez_Id = @UtworzonyPrzez_Id
                                    ,OryginalnaNazwa = @OryginalnaNazwa
                                    ,Rodzaj = @Rodzaj
                                    ,Haslo = @Haslo
                                    ,WielkoscKB = @WielkoscKB
                                    ,OstatnioOtwierany = @OstatnioOtwierany
                                    ,LokalizacjaSieciowa = @LokalizacjaSieciowa
                                    ,SciezkaSieciowa = @SciezkaSieciowa
                                    ,Buforowanie = @Buforowanie
                                    ,TerminWaznosci = @TerminWaznosci
                                WHERE Id = @Id",
                        new SqlParameter[]{    
                            new SqlParameter("@Id", Id),
                            new SqlParameter("@Binaria_Id", Binaria == null ? DBNull.Value : (object)Binaria.Id),
                            new SqlParameter("@DataUtworzenia", DataUtworzenia),
                            new SqlParameter("@UtworzonyPrzez_Id", UtworzonyPrzez == null ? DBNull.Value : (object)UtworzonyPrzez.Id),
                            new SqlParameter("@OryginalnaNazwa", OryginalnaNazwa),
                            new SqlParameter("@Rodzaj", (int)Rodzaj),
                            new SqlParameter("@Haslo", (object)hasloEncode ?? DBNull.Value),
                            new SqlParameter("@WielkoscKB", WielkoscKB),
                            new SqlParameter("@OstatnioOtwierany", OstatnioOtwierany),
                            new SqlParameter("@LokalizacjaSieciowa", LokalizacjaSieciowa),
                            new SqlParameter("@SciezkaSieciowa", (object)SciezkaSieciowa ?? DBNull.Value),
                            new SqlParameter("@Buforowanie", Buforowanie),
                            new SqlParameter("@TerminWaznosci", !TerminWaznosci.HasValue ? DBNull.Value : (object)TerminWaznosci)
                        }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        if (zapis_kaskadowy && Binaria != null) { if (Binaria.Zapisz(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, true)) return true; else return false; }
                        return true;
                    }
                    return false;
                }
                catch { return false; }
            }
        }

        /// <summary>
        /// Writes only the OstatnioOtwierany column for this Id, leaving every other column as it
        /// is in the database; used after printing, downloading and opening. Returns false on a
        /// failed transaction or any exception.
        /// </summary>
        public bool ZapiszTylkoOstatnioOtwierany(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();
                if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[]{
                        new Zapytanie(@"UPDATE _produkcjaGT_PlikNaglowek 
                                SET OstatnioOtwierany =  @OstatnioOtwierany
                                WHERE Id = @Id",
                        new SqlParameter[]{    
                            new SqlParameter("@Id", Id),
                            new SqlParameter("@OstatnioOtwierany", OstatnioOtwierany)
                        }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                {
                    return true;
                }
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Writes only the Buforowanie column for this Id, so the caching choice can be saved
        /// without rewriting the rest of the row. Returns false on a failed transaction or any
        /// exception.
        /// </summary>
        public bool ZapiszTylkoBuforowanie(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();
                if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[]{
                        new Zapytanie(@"UPDATE _produkcjaGT_PlikNaglowek 
                                SET Buforowanie =  @Buforowanie
                                WHERE Id = @Id",
                        new SqlParameter[]{    
                            new SqlParameter("@Id", Id),
                            new SqlParameter("@Buforowanie", Buforowanie)
                        }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                {
                    return true;
                }
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Loads one record by key. Succeeds only when exactly one row comes back; no row, a null
        /// table or an exception all give false with encja null. The wczytywanie_kaskadowe flag is
        /// not used in the body.
        /// </summary>
        public static bool Wczytaj(out PlikNaglowek encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PlikNaglowek
                        WHERE Id = @id", new SqlParameter[]{
                        new SqlParameter("@id", id)}, 10))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            // The loaded object has no buffer, so its Binaria and UtworzonyPrzez
                            // are read from the database when first used.
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                            return true;
                        }
                        else
                        {
                            encja = null;
                            return false;
                        }
                    }
                    else
                    {
                        encja = null;
                        return false;
                    }
                }
            }
            catch { encja = null; return false; }
        }
        /// <summary>
        /// Loads every row of the table in the order the server returns them. An empty table gives
        /// true with an empty array; a null table or an exception gives false with null.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out PlikNaglowek[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PlikNaglowek", (SqlParameter[])null, 10))
                {
                    if (dt != null)
                    {
                        List<PlikNaglowek> tmpEncje = new List<PlikNaglowek>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            PlikNaglowek tmpEncja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            tmpEncje.Add(tmpEncja);
                        }

                        encje = tmpEncje.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch { encje = null; return false; }
        }

        /// <summary>
        /// Loads records matching three optional filters joined with AND: creator, creation date
        /// range and expiry state. Each unused filter is replaced by " 1=1 " so the joined WHERE
        /// clause stays valid; both fixed parameters are always sent even when their condition is
        /// not used.
        /// </summary>
        public static bool Wczytaj_WgUzytkownikaUtworzone(out PlikNaglowek[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Uzytkownik uzytkownik, adFiltrDaty filtr_utworzono, bool? przterminowane)
        {
            try
            {
                string warUzytkownik = "";
                // A null user means no filter on the creator.
                if (uzytkownik == null) warUzytkownik = " 1=1 ";
                else warUzytkownik = " (UtworzonyPrzez_Id = @UtworzonyPrzez_Id) ";

                string warTermin = "";
                // przterminowane null means no expiry filter; true keeps rows that expired before
                // the current server time, and false keeps rows expiring at or after it. In SQL a
                // NULL TerminWaznosci fails both comparisons, so records without an expiry date
                // appear only when the filter is null.
                if (przterminowane == null) warTermin = " 1=1 ";
                if (przterminowane == true) warTermin = " (TerminWaznosci < @Termin) ";
                if (przterminowane == false) warTermin = " (TerminWaznosci >= @Termin) ";

                SqlParameter[] paramsDateUtworzono;
                // The date filter object supplies both the SQL fragment for DataUtworzenia and its
                // own parameters, which are passed to the query as a second parameter array.
                string warDataUtworzona = filtr_utworzono.WarunekSQLZakresieDat(out paramsDateUtworzono, "DataUtworzenia", "");

                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT *
                    FROM _produkcjaGT_PlikNaglowek
                    WHERE " + warUzytkownik + @" 
                        AND " + warDataUtworzona + @" AND " + warTermin, new SqlParameter[] {
                            new SqlParameter("@UtworzonyPrzez_Id", uzytkownik == null ? 0 : uzytkownik.Id),
                            new SqlParameter("@Termin", bazaProdukcji.CzasSerwera(false))
                        }, paramsDateUtworzono, 5))
                {
                    if (dt != null)
                    {
                        List<PlikNaglowek> tmpEncje = new List<PlikNaglowek>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            PlikNaglowek tmpEncja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            tmpEncje.Add(tmpEncja);
                        }

                        encje = tmpEncje.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch { encje = null; return false; }
        }

        /// <summary>
        /// Loads every record whose OryginalnaNazwa equals nazwa exactly, as compared by the
        /// database; several records may share a name, so an array is returned, empty when none
        /// match.
        /// </summary>
        public static bool Wczytaj_WgNazwa(out PlikNaglowek[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string nazwa)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT *
                    FROM _produkcjaGT_PlikNaglowek
                    WHERE OryginalnaNazwa = @OryginalnaNazwa", new SqlParameter[]{
                        new SqlParameter("@OryginalnaNazwa", nazwa)
                    }, 10))
                {
                    if (dt != null)
                    {
                        List<PlikNaglowek> tmpEncje = new List<PlikNaglowek>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            PlikNaglowek tmpEncja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            tmpEncje.Add(tmpEncja);
                        }

                        encje = tmpEncje.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch { encje = null; return false; }
        }

        /// <summary>
        /// Deletes the header row and its binary row in one transaction through the given
        /// connection, not the instance one. The result is the outcome of that transaction.
        /// </summary>
        public bool Usun(BazaProdukcji bazaProdukcji)
        {
            Zapytanie zap1 = new Zapytanie(@"DELETE FROM _produkcjaGT_PlikBinaria WHERE Id = @id", new SqlParameter("@id", Binaria_Id), false, false);
            Zapytanie zap2 = new Zapytanie(@"DELETE FROM _produkcjaGT_PlikNaglowek WHERE Id = @id", new SqlParameter("@id", Id), false, false);

            Odpowiedz odp = new Odpowiedz();
            // The header is deleted before the binary row because the header's Binaria_Id has a
            // foreign key to the binary table; removing the binary row first would break that
            // constraint while the header still points to it.
            if (bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap2, zap1 }, System.Data.IsolationLevel.Serializable, "usunPlik", odp))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Creates the _produkcjaGT_PlikNaglowek table with an identity key and two foreign keys,
        /// Binaria_Id to _produkcjaGT_PlikBinaria and UtworzonyPrzez_Id to _produkcjaGT_Uzytkownik,
        /// so both of those tables must already exist. Returns false if the transaction fails or
        /// throws, for example when the table is already there.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();
                if (SQL.Transakcja(new Zapytanie[]{
                    new Zapytanie(
                        @"CREATE TABLE [dbo].[_produkcjaGT_PlikNaglowek](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Binaria_Id] [int] NULL,
                            [DataUtworzenia] [datetime] NOT NULL,
                            [UtworzonyPrzez_Id] [int] NULL,
	                        [OryginalnaNazwa] [nvarchar](max) NULL,
	                        [Rodzaj] [int] NOT NULL,
	                        [Haslo] [nvarchar](max) NULL,
	                        [WielkoscKB] [decimal](16, 4) NOT NULL,
	                        [OstatnioOtwierany] [datetime] NOT NULL,
                            CONSTRAINT [PK_dbo._produkcjaGT_PlikNaglowek] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_PlikNaglowek]  WITH CHECK ADD  CONSTRAINT [FK_dbo._produkcjaGT_PlikBinaria.Binaria_Binaria_Id] FOREIGN KEY([Binaria_Id])
                        REFERENCES [dbo].[_produkcjaGT_PlikBinaria] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_PlikNaglowek] CHECK CONSTRAINT [FK_dbo._produkcjaGT_PlikBinaria.Binaria_Binaria_Id]


                        ALTER TABLE [dbo].[_produkcjaGT_PlikNaglowek]  WITH CHECK ADD  CONSTRAINT [FK_dbo._produkcjaGT_PlikBinaria.Użytkownik_UtworzonyPrzez_Id] FOREIGN KEY([UtworzonyPrzez_Id])
                        REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_PlikNaglowek] CHECK CONSTRAINT [FK_dbo._produkcjaGT_PlikBinaria.Użytkownik_UtworzonyPrzez_Id]
                        ", new SqlParameter[0], false, false)
                    }, IsolationLevel.Serializable, "Produkcja", odp))
                {
                    return true;
                }
                else
                    return false;
            }
            catch { return false; }
        }
    }
}
