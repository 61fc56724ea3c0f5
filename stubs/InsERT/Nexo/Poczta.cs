// Stand-in for the nexo host's API (InsERT.Moria.KlientPoczty): the mail client. Accounts come
// from ModelDanychContainer.KontaPocztowe; a message "sent" through an account's outbox is written
// as an .eml file to the folder named by NEXO_POCZTA (default: nexo-poczta in the temp folder),
// since no mail server is reached from here. Not the host itself.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Mox.ObiektyBiznesowe;

namespace InsERT.Moria.ModelDanych
{
    public class KontoPocztowe : Encja
    {
        public string Adres { get; set; }
        public string NazwaWyswietlana { get; set; }
        public bool Aktywne { get; set; }
    }

    public enum RodzajAdresata : byte
    {
        AdresatNormalny = 0,
        DoWiadomosci = 1,
        UkrytyDoWiadomosci = 2
    }

    public class AdresatWiadomosciPocztowej
    {
        public string Adres { get; set; }
        public byte Rodzaj { get; set; }
    }

    /// <summary>Treść wiadomości: tekst spakowany GZip (UTF-8).</summary>
    public class TrescWiadomosci
    {
        public bool HTML { get; set; }
        public byte[] Tekst { get; set; }
    }

    public class WiadomoscPocztowa : Encja
    {
        public string Temat { get; set; }
        public TrescWiadomosci Tresc { get; set; } = new TrescWiadomosci();
        public KontoPocztowe Konto { get; set; }
        public string NadawcaAdres { get; set; }
        public string NadawcaNazwa { get; set; }
        public ICollection<AdresatWiadomosciPocztowej> Adresaci { get; } = new List<AdresatWiadomosciPocztowej>();
        internal readonly List<Tuple<string, byte[]>> Zalaczniki = new List<Tuple<string, byte[]>>();
    }

    public class SzablonWiadomosciPocztowej : Encja
    {
        public string Nazwa { get; set; }
        public string Temat { get; set; }
        public TrescWiadomosci Tresc { get; set; } = new TrescWiadomosci();
    }

    public class FolderPocztowy : Encja
    {
        public string Nazwa { get; set; }
        public KontoPocztowe Konto { get; set; }
    }

    /// <summary>Wiadomość umieszczona w folderze konta (np. w skrzynce nadawczej).</summary>
    public class WiadomoscWFolderze : Encja
    {
        public WiadomoscPocztowa Wiadomosc { get; set; }
        public FolderPocztowy Folder { get; set; }
    }
}

namespace InsERT.Moria.KlientPoczty
{
    public interface IKontaPocztoweDane : IDane<KontoPocztowe> { }
    public interface IKontaPocztowe : IObiektyBiznesowe<KontoPocztowe, IKontaPocztoweDane> { }
    public interface ISzablonyWiadomosciPocztowychDane : IDane<SzablonWiadomosciPocztowej> { }
    public interface ISzablonyWiadomosciPocztowych : IObiektyBiznesowe<SzablonWiadomosciPocztowej, ISzablonyWiadomosciPocztowychDane> { }

    public interface IFolderyPocztoweDane
    {
        FolderPocztowy SkrzynkaNadawcza(int kontoId);
    }

    public interface IFolderyPocztowe
    {
        IFolderyPocztoweDane Dane { get; }
    }

    public interface IWiadomoscPocztowa : IObiektBiznesowy
    {
        WiadomoscPocztowa Dane { get; }
        void DodajZalacznik(byte[] dane, string nazwa);
    }

    public interface IWiadomoscWFolderze : IObiektBiznesowy
    {
        WiadomoscWFolderze Dane { get; }
        void WyslijWiadomosc();
    }

    public interface IWiadomosciPocztowe
    {
        IWiadomoscPocztowa Utworz();
        IWiadomoscWFolderze UtworzNowaWiadomosc(KontoPocztowe konto);
    }

    internal sealed class KontaPocztowe : DaneEncji<KontoPocztowe>, IKontaPocztowe, IKontaPocztoweDane
    {
        public KontaPocztowe(Kontekst k) : base(k) { }
        public IKontaPocztoweDane Dane => this;
    }

    /// <summary>Szablony z tabeli SzablonyWiadomosciPocztowych, gdy baza ją ma (bez niej lista jest pusta).</summary>
    internal sealed class SzablonyWiadomosciPocztowych : ISzablonyWiadomosciPocztowych, ISzablonyWiadomosciPocztowychDane
    {
        private readonly Kontekst kontekst;
        public SzablonyWiadomosciPocztowych(Kontekst k) { kontekst = k; }
        public ISzablonyWiadomosciPocztowychDane Dane => this;

        public IQueryable<SzablonWiadomosciPocztowej> Wszystkie(params string[] dolaczane)
        {
            try
            {
                return kontekst.Baza.Tabela("SzablonyWiadomosciPocztowych").Rows.Cast<System.Data.DataRow>().Select(r => new SzablonWiadomosciPocztowej
                {
                    Id = r.Int("Id"), Nazwa = r.Str("Nazwa"), Temat = r.Str("Temat"),
                    Tresc = new TrescWiadomosci { HTML = r.Bool("TrescHTML"), Tekst = r.Ma("Tresc") ? (byte[])r["Tresc"] : null }
                }).ToList().AsQueryable();
            }
            catch (SqlException)
            {
                return Enumerable.Empty<SzablonWiadomosciPocztowej>().AsQueryable();
            }
        }
    }

    internal sealed class FolderyPocztowe : IFolderyPocztowe, IFolderyPocztoweDane
    {
        private readonly Kontekst kontekst;
        public FolderyPocztowe(Kontekst k) { kontekst = k; }
        public IFolderyPocztoweDane Dane => this;
        /// <summary>
        /// No folder is read here: each call builds a new folder with a fixed name, whose Id is the
        /// account Id and whose Konto comes from Kontekst.Znajdz.
        /// </summary>
        public FolderPocztowy SkrzynkaNadawcza(int kontoId) => new FolderPocztowy { Id = kontoId, Nazwa = "Skrzynka nadawcza", Konto = kontekst.Znajdz<KontoPocztowe>(kontoId) };
    }

    internal sealed class WiadomosciPocztowe : IWiadomosciPocztowe
    {
        public IWiadomoscPocztowa Utworz() => new ObiektWiadomosci();
        /// <summary>
        /// The konto argument is ignored in this stub. The returned object starts with neither
        /// Wiadomosc nor Folder set, so the caller must assign both before Zapisz; otherwise Zapisz
        /// records an error and returns false.
        /// </summary>
        public IWiadomoscWFolderze UtworzNowaWiadomosc(KontoPocztowe konto) => new ObiektWiadomosciWFolderze();

        private sealed class ObiektWiadomosci : IWiadomoscPocztowa
        {
            public WiadomoscPocztowa Dane { get; } = new WiadomoscPocztowa();
            public void DodajZalacznik(byte[] dane, string nazwa) => Dane.Zalaczniki.Add(Tuple.Create(nazwa, dane));

            public bool Zapisz()
            {
                Dane.CzyscBledy();
                if (Dane.Konto == null) Dane.BladPola("Konto", "Nie wskazano konta pocztowego.");
                if (Dane.Adresaci.Count == 0) Dane.BladPola("Adresaci", "Wiadomość nie ma adresatów.");
                return !Dane.MemberErrors.Any();
            }

            /// <summary>
            /// In this stub Usun changes nothing and always returns false.
            /// </summary>
            public bool Usun() => false;
            public void Dispose() { }
        }

        /// <summary>Wysłanie zapisuje wiadomość jako plik .eml w folderze skrzynki nadawczej konta.</summary>
        private sealed class ObiektWiadomosciWFolderze : IWiadomoscWFolderze
        {
            private bool wyslij;
            public WiadomoscWFolderze Dane { get; } = new WiadomoscWFolderze();
            public void WyslijWiadomosc() => wyslij = true;

            public bool Zapisz()
            {
                Dane.CzyscBledy();
                var w = Dane.Wiadomosc;
                if (w == null || Dane.Folder == null) { Dane.Blad("Brak wiadomości lub folderu."); return false; }
                // Without an earlier WyslijWiadomosc call, Zapisz returns true but writes nothing,
                // so in this stub the message is neither kept nor sent.
                if (!wyslij) return true;
                var katalog = Environment.GetEnvironmentVariable("NEXO_POCZTA");
                if (string.IsNullOrEmpty(katalog)) katalog = Path.Combine(Path.GetTempPath(), "nexo-poczta");
                Directory.CreateDirectory(katalog);
                var granica = "----=" + Guid.NewGuid().ToString("N");
                var sb = new StringBuilder();
                sb.AppendLine("From: " + w.NadawcaNazwa + " <" + w.NadawcaAdres + ">");
                sb.AppendLine("To: " + string.Join(", ", w.Adresaci.Where(a => a.Rodzaj == (byte)RodzajAdresata.AdresatNormalny).Select(a => a.Adres)));
                var dw = w.Adresaci.Where(a => a.Rodzaj == (byte)RodzajAdresata.DoWiadomosci).Select(a => a.Adres).ToList();
                if (dw.Count > 0) sb.AppendLine("Cc: " + string.Join(", ", dw));
                sb.AppendLine("Subject: =?utf-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes(w.Temat ?? "")) + "?=");
                sb.AppendLine("Date: " + DateTime.Now.ToString("r"));
                sb.AppendLine("MIME-Version: 1.0");
                sb.AppendLine("Content-Type: multipart/mixed; boundary=\"" + granica + "\"");
                sb.AppendLine();
                sb.AppendLine("--" + granica);
                sb.AppendLine("Content-Type: " + (w.Tresc.HTML ? "text/html" : "text/plain") + "; charset=utf-8");
                sb.AppendLine("Content-Transfer-Encoding: base64");
                sb.AppendLine();
                sb.AppendLine(Convert.ToBase64String(Encoding.UTF8.GetBytes(Rozpakuj(w.Tresc.Tekst)), Base64FormattingOptions.InsertLineBreaks));
                foreach (var z in w.Zalaczniki)
                {
                    sb.AppendLine("--" + granica);
                    sb.AppendLine("Content-Type: application/octet-stream; name=\"" + z.Item1 + "\"");
                    sb.AppendLine("Content-Disposition: attachment; filename=\"" + z.Item1 + "\"");
                    sb.AppendLine("Content-Transfer-Encoding: base64");
                    sb.AppendLine();
                    sb.AppendLine(Convert.ToBase64String(z.Item2 ?? new byte[0], Base64FormattingOptions.InsertLineBreaks));
                }
                sb.AppendLine("--" + granica + "--");
                var plik = Path.Combine(katalog, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".eml");
                File.WriteAllText(plik, sb.ToString());
                Console.WriteLine("nexo (stand-in): wiadomość z konta " + w.NadawcaAdres + " zapisana w " + plik);
                return true;
            }

            private static string Rozpakuj(byte[] tekst)
            {
                if (tekst == null || tekst.Length == 0) return "";
                using (var gz = new GZipStream(new MemoryStream(tekst), CompressionMode.Decompress))
                using (var r = new StreamReader(gz, Encoding.UTF8)) return r.ReadToEnd();
            }

            /// <summary>
            /// As with the message object, Usun here changes nothing and always returns false.
            /// </summary>
            public bool Usun() => false;
            public void Dispose() { }
        }
    }
}
