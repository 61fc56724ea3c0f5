/*
 * Sends an e-mail through the proxy context and builds helper processes that open item dialogs in
 * an external executable. WyslijEmaila runs its whole body inside proxy.Uruchom, so the static
 * proxy field must be set before it is called. The message body is kept as GZip-compressed UTF-8,
 * so placeholder substitution means decompressing, replacing and compressing again. DodajTowar,
 * EdytujTowar and InformatorTowaru make sure a per-database, per-version copy of the helper
 * exists, then return a configured but unstarted Process. Arguments are escaped by CytujArgument,
 * and UruchomPrzezMono rewrites the start info outside Windows.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adWspolne;
using InsERT.Moria.ModelDanych;
using NexoSfera;

namespace ProdukcjaNX
{
    public static partial class SferaNX
    {
        #region E-mail
        /// <summary>
        /// Returns true with empty err on success. On failure inside the proxy it returns false
        /// with err set to "FALSE", and on an exception outside the proxy it returns false with err
        /// set to the exception message.
        /// </summary>
        public static bool WyslijEmaila(out string err, string[] emaile, string temat, string tresc, Tuple<string, byte[]>[] zalaczniki, string nrOryginalu, string nrDokumentu)
        {
            try
            {
                // The lambda reads the method's arguments only through cx.Var, taken from the
                // anonymous object passed as the second argument, so any new input must be added
                // there as well.
                var proc = proxy.Uruchom(cx =>
                {
                    try
                    {
                        var kp = cx.PodajObiektTypu<InsERT.Moria.KlientPoczty.IKontaPocztowe>();
                        // The preferred account is an active one whose address contains a fixed
                        // substring; otherwise it is the first account of any kind. If there are
                        // no accounts, konto stays null and the sender lines below throw, which
                        // ends in the catch as a failure.
                        var konto = kp.Dane.Wszystkie().Where(x => x.Aktywne == true && x.Adres.Contains("orders@sklep.example")).FirstOrDefault();
                        if (konto == null)
                            konto = kp.Dane.Wszystkie().FirstOrDefault();

                        using (var wiad = cx.PodajObiektTypu<InsERT.Moria.KlientPoczty.IWiadomosciPocztowe>().Utworz())
                        {

                            var szablony = cx.PodajObiektTypu<InsERT.Moria.KlientPoczty.ISzablonyWiadomosciPocztowych>().Dane.Wszystkie();

                            // The template name is matched after trimming and upper-casing, so
                            // differences in case or surrounding spaces still find it.
                            var szablon = szablony.Where(x => x.Nazwa.ToUpper().Trim() == "Delivery Confirmation".ToUpper().Trim()).FirstOrDefault();

                            // A found template replaces both the temat and tresc arguments, whose
                            // values are then ignored. Its body is copied as stored, already
                            // compressed.
                            if (szablon != null)
                            {
                                wiad.Dane.Temat = szablon.Temat;
                                wiad.Dane.Tresc.HTML = true;
                                wiad.Dane.Tresc.Tekst = szablon.Tresc.Tekst;
                            }
                            else
                            {
                                wiad.Dane.Temat = cx.Var(a => a.temat);	// temat wiadomości
                                var tekst = cx.Var(a => a.tresc);   // tekst wiadomości
                                wiad.Dane.Tresc.HTML = true;

                                // The body is stored compressed. The GZip stream must be disposed
                                // before ToArray so its trailing block is flushed into
                                // compressedStream.
                                using (var compressedStream = new MemoryStream())
                                {
                                    using (var originalStream = new MemoryStream(Encoding.UTF8.GetBytes(tekst)))
                                    using (var gzipStream = new System.IO.Compression.GZipStream(compressedStream, System.IO.Compression.CompressionMode.Compress))
                                        originalStream.CopyTo(gzipStream);
                                    var bajty = compressedStream.ToArray();
                                    wiad.Dane.Tresc.Tekst = bajty;
                                }

                            }

                            var nrOryginalu_ = cx.Var(a => a.nrOryginalu);
                            var nrDokumentu_ = cx.Var(a => a.nrDokumentu);


                            // Placeholders are replaced in both the template text and the caller's
                            // text, so the caller may use the same tokens.
                            wiad.Dane.Temat = wiad.Dane.Temat.Replace("%%numer oryginalu%%", nrOryginalu_);
                            wiad.Dane.Temat = wiad.Dane.Temat.Replace("%%numer dokumentu%%", nrDokumentu_);
                            var trescWiad = "";
                            // The body is decompressed here so the placeholders can be replaced in
                            // readable text. This assumes both branches above left valid GZip
                            // data.
                            using (var stream = new MemoryStream(wiad.Dane.Tresc.Tekst))
                            using (var gzipStream = new System.IO.Compression.GZipStream(stream, System.IO.Compression.CompressionMode.Decompress))
                            using (var output = new MemoryStream())
                            {
                                gzipStream.CopyTo(output);
                                trescWiad = Encoding.UTF8.GetString(output.ToArray());
                            }
                            trescWiad = trescWiad.Replace("%%numer oryginalu%%", nrOryginalu_);
                            trescWiad = trescWiad.Replace("%%numer dokumentu%%", nrDokumentu_);

                            using (var compressedStream = new MemoryStream())
                            {
                                using (var originalStream = new MemoryStream(Encoding.UTF8.GetBytes(trescWiad)))
                                using (var gzipStream = new System.IO.Compression.GZipStream(compressedStream, System.IO.Compression.CompressionMode.Compress))
                                    originalStream.CopyTo(gzipStream);
                                var bajty = compressedStream.ToArray();
                                wiad.Dane.Tresc.Tekst = bajty;
                            }

                            wiad.Dane.Konto = konto;// Konto pocztowe

                            wiad.Dane.NadawcaAdres = konto.Adres;// Adres e-mail nadawcy

                            wiad.Dane.NadawcaNazwa = konto.NazwaWyswietlana;// Nazwa wyświetlana nadawcy

                            var zalaczniki_ = cx.Var(a => a.zalaczniki);

                            // A null or empty attachment array adds nothing. Each tuple is passed
                            // to DodajZalacznik as (Item2, Item1), the reverse of its field order.
                            if (zalaczniki_ != null && zalaczniki_.Count() > 0)
                            {
                                foreach (var zal in zalaczniki_)
                                {
                                    wiad.DodajZalacznik(zal.Item2, zal.Item1);
                                }
                            }

                            var emaile_ = cx.Var(a => a.emaile);

                            // Every address becomes a normal recipient. A null array throws here
                            // and is reported as a failure by the catch below.
                            foreach (var email in emaile_) // Kolekcja adresów
                            {
                                var adresat = new AdresatWiadomosciPocztowej();
                                adresat.Adres = email;// Adres e-mail adresata
                                adresat.Rodzaj = (byte)RodzajAdresata.AdresatNormalny;// Normalny adresat

                                wiad.Dane.Adresaci.Add(adresat);
                            }

                            // The message is saved first. Only then is a separate sending object
                            // created that points at it and at the account's outbox.
                            if (!wiad.Zapisz())
                                return cx.CreateFailure("Błąd wysyłania wiadomości");

                            using (var ts = cx.PodajObiektTypu<InsERT.Moria.KlientPoczty.IWiadomosciPocztowe>().UtworzNowaWiadomosc(konto))
                            {
                                var folder = cx.PodajObiektTypu<InsERT.Moria.KlientPoczty.IFolderyPocztowe>().Dane.SkrzynkaNadawcza(konto.Id);// Skrzynka nadawcza

                                ts.Dane.Wiadomosc = wiad.Dane;

                                ts.Dane.Folder = folder;// Folder wiadomości

                                // Sending is requested before the sending object is saved, and
                                // only a successful save counts as success.
                                ts.WyslijWiadomosc();

                                if (ts.Zapisz())
                                    return cx.CreateSuccess();
                                else
                                    return cx.CreateFailure("Błąd wysyłania wiadomości");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        return cx.CreateFailure<Tuple2<int>>(new Tuple2<int>(0), ex.Message);
                    }

                }, () => new { zalaczniki, emaile, temat, nrOryginalu, nrDokumentu, tresc });

                // Only the success flag is read, so the failure text produced inside the lambda
                // does not reach err.
                if (proc.IsSuccess)
                {
                    err = "";
                    return true;
                }
                else
                {
                    err = "FALSE";
                    return false;
                }
            }
            catch (Exception x)
            {
                err = x.Message;
                return false;
            }
        }



        /// <summary>
        /// Kompresja treści wiadomości przed zapisem w baziee
        /// </summary>
        private static Byte[] SpakujTrescWiadomosci(String trescWiadomosci)
        {
            // Used to GZip a string in the same format as the inline body compression above.
            // ToArray is called only after the inner GZip stream has been disposed, so the output
            // is complete.
            using (var compressedStream = new MemoryStream())
            {
                using (var originalStream = new MemoryStream(Encoding.UTF8.GetBytes(trescWiadomosci)))
                using (var gzipStream = new System.IO.Compression.GZipStream(compressedStream, System.IO.Compression.CompressionMode.Compress))
                    originalStream.CopyTo(gzipStream);

                return compressedStream.ToArray();
            }
        }

        #endregion



        /// <summary>
        /// Shared by every call to WyslijEmaila. While it is null, the call throws inside the outer
        /// try and returns false.
        /// </summary>
        public static SferaProxy proxy = null;



        /// <summary>
        /// Escapes a value as one quoted Windows command-line argument. A run of backslashes is
        /// copied as is, unless it comes before a quote, where it is doubled and one more is added.
        /// Trailing backslashes are doubled before the closing quote. Example: a\"b becomes
        /// "a\\\"b", C:\dir\ becomes "C:\dir\\", and null becomes "".
        /// </summary>
        private static String CytujArgument(String wartosc)
        {
            var sb = new StringBuilder("\"");
            int ukosniki = 0;
            foreach (char c in wartosc ?? "")
            {
                if (c == '\\')
                {
                    ukosniki++;
                    continue;
                }
                sb.Append('\\', c == '"' ? ukosniki * 2 + 1 : ukosniki);
                sb.Append(c);
                ukosniki = 0;
            }
            sb.Append('\\', ukosniki * 2);
            return sb.Append('"').ToString();
        }

        /// <summary>
        /// Outside Windows the helper runs under Mono: the built NexoShow.exe beside this assembly
        /// is started as "mono NexoShow.exe ..." in that folder, where its libraries are, instead
        /// of the per-database copy.
        /// </summary>
        private static void UruchomPrzezMono(ProcessStartInfo startInfo)
        {
            // On Windows the start info is left unchanged.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                return;
            String binDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // This must run after Arguments is set, because it puts the quoted helper path in
            // front of the existing arguments.
            startInfo.Arguments = CytujArgument(Path.Combine(binDir, "NexoShow.exe")) + " " + startInfo.Arguments;
            startInfo.FileName = "mono";
            startInfo.WorkingDirectory = binDir;
        }



        /// <summary>
        /// The caller must start the returned process. Because standard output is redirected, the
        /// caller should read it to avoid blocking the helper. Returns null with err set if
        /// building the start info throws.
        /// </summary>
        public static Process DodajTowar(out String err, String cs, String wersja, String userGuid, String haslo)
        {
            try
            {
                SqlConnectionStringBuilder csBuilder = new SqlConnectionStringBuilder(cs);

                // The folder is named after the connection string's Initial Catalog, so each
                // database gets its own copy of the helper, for example
                // ...\NexoDeployments\Firma1.
                String nexoDeplDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Syvazo Sp. z o.o.", "NexoDeployments", csBuilder.InitialCatalog);
                try
                {
                    String binDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    // The copy is named with wersja, so a new version gets a new file and an
                    // existing one is never overwritten. Copy errors are ignored, so a missing
                    // file only shows up when the process is started.
                    if (!File.Exists(nexoDeplDir + "\\NexoShow" + wersja + ".exe"))
                        File.Copy(Path.Combine(binDir, "NexoShow.exe"), nexoDeplDir + "\\NexoShow" + wersja + ".exe");
                }
                catch (Exception)
                {
                }

                Process process = new Process();
                process.StartInfo = new ProcessStartInfo()
                {
                    FileName = nexoDeplDir + "\\NexoShow" + wersja + ".exe",
                    Arguments = String.Join(" ", new String[] { "/DodajTw", "/CS", CytujArgument(cs.Replace(";Application Name=\"Produkcja GT\"", "")), "/GUID", CytujArgument(userGuid), "/PASS", CytujArgument(haslo) }),
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true,
                    WorkingDirectory = nexoDeplDir,
                };
                UruchomPrzezMono(process.StartInfo);

                err = "";
                return process;
            }
            catch (Exception x)
            {
                err = x.Message;
                return null;
            }
        }

        /// <summary>
        /// Same steps as DodajTowar, but the helper gets /EdytujTw followed by the item id.
        /// </summary>
        public static Process EdytujTowar(out String err, String cs, String wersja, String userGuid, String haslo, Int32 twId)
        {
            try
            {
                SqlConnectionStringBuilder csBuilder = new SqlConnectionStringBuilder(cs);

                String nexoDeplDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Syvazo Sp. z o.o.", "NexoDeployments", csBuilder.InitialCatalog);
                try
                {
                    String binDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    if (!File.Exists(nexoDeplDir + "\\NexoShow" + wersja + ".exe"))
                        File.Copy(Path.Combine(binDir, "NexoShow.exe"), nexoDeplDir + "\\NexoShow" + wersja + ".exe");
                }
                catch (Exception)
                {
                }

                Process process = new Process();
                process.StartInfo = new ProcessStartInfo()
                {
                    FileName = nexoDeplDir + "\\NexoShow" + wersja + ".exe",
                    Arguments = String.Join(" ", new String[] { "/EdytujTw", twId.ToString(), "/CS", CytujArgument(cs.Replace(";Application Name=\"Produkcja GT\"", "")), "/GUID", CytujArgument(userGuid), "/PASS", CytujArgument(haslo) }),
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true,
                    WorkingDirectory = nexoDeplDir,
                };
                UruchomPrzezMono(process.StartInfo);

                err = "";
                return process;
            }
            catch (Exception x)
            {
                err = x.Message;
                return null;
            }
        }

        /// <summary>
        /// Same steps as DodajTowar, but the helper gets /InfoTw followed by the item id.
        /// </summary>
        public static Process InformatorTowaru(out String err, String cs, String wersja, String userGuid, String haslo, Int32 twId)
        {
            try
            {
                SqlConnectionStringBuilder csBuilder = new SqlConnectionStringBuilder(cs);

                String nexoDeplDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Syvazo Sp. z o.o.", "NexoDeployments", csBuilder.InitialCatalog);
                try
                {
                    String binDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    if (!File.Exists(nexoDeplDir + "\\NexoShow" + wersja + ".exe"))
                        File.Copy(Path.Combine(binDir, "NexoShow.exe"), nexoDeplDir + "\\NexoShow" + wersja + ".exe");
                }
                catch (Exception)
                {
                }

                Process process = new Process();
                process.StartInfo = new ProcessStartInfo()
                {
                    FileName = nexoDeplDir + "\\NexoShow" + wersja + ".exe",
                    Arguments = String.Join(" ", new String[] { "/InfoTw", twId.ToString(), "/CS", CytujArgument(cs.Replace(";Application Name=\"Produkcja GT\"", "")), "/GUID", CytujArgument(userGuid), "/PASS", CytujArgument(haslo) }),
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true,
                    WorkingDirectory = nexoDeplDir,
                };
                UruchomPrzezMono(process.StartInfo);

                err = "";
                return process;
            }
            catch (Exception x)
            {
                err = x.Message;
                return null;
            }
        }


        private static Guid aktualnyUser = Guid.Empty;
        private static String aktualneHaslo = "";
        private static Boolean zalogowano = false;
        private static Boolean zaladowanoUI = false;

    }
}
