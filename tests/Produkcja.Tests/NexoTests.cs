/*
 * Builds the nexo ERP database from its schema and seed scripts and runs two groups of tests
 * against it. NexoShowTests starts bin/NexoShow.exe as an external process and reads its text
 * output: INFO lines ending in "INFO Koniec" on success, or an ERROR line last on failure.
 * BazaSubiektaNXTests connects a BazaSubiektaNX before every test and reads goods, stock,
 * contractors, bank accounts, operators and an order's preview through it. Each class gets its own
 * SerwerNexo through IClassFixture, but the database is shared by all tests of that class, so rows
 * a test inserts stay there for the class's later tests.
 */
using System;
using System.Diagnostics;
using System.IO;
using dordaVio;
using tordeTo.Encje;
using Xunit;

namespace Produkcja.Tests
{
    /// <summary>The nexo database of the SQL Server stand-in (erp/Nexo.*), one per test class.</summary>
    public class SerwerNexo : SerwerSql
    {
        /// <summary>
        /// Used both to name the database in the base constructor's spec and to build connection
        /// strings, so the two always refer to the same database.
        /// </summary>
        public const string Baza = "Nexo_Firma";
        /// <summary>
        /// The GUID the tests expect for the seed's operator 1, and the one NexoShow is told to log
        /// in as.
        /// </summary>
        public const string Operator = "3C9A1E52-7B4D-4F08-A6E1-2D5B8C0F9A17";

        /// <summary>
        /// The spec gives the database name before "=" and the comma-separated scripts that build
        /// it.
        /// </summary>
        public SerwerNexo() : base(Baza + "=stubs/SqlServer/erp/Nexo.schema.sql,stubs/SqlServer/erp/Nexo.seed.sql") { }
    }

    public class NexoShowTests : IClassFixture<SerwerNexo>
    {
        readonly SerwerNexo serwer;
        public NexoShowTests(SerwerNexo serwer) { this.serwer = serwer; }

        /// <summary>Runs bin/NexoShow.exe the way ProdukcjaNX's SferaNX prepares it (quoted values, output read back).</summary>
        string NexoShow(string operacja, int twId)
        {
            // Every value is quoted, so spaces in the connection string stay inside a single
            // argument.
            var p = Process.Start(new ProcessStartInfo
            {
                FileName = Path.Combine(SerwerSql.Repo, "bin", "NexoShow.exe"),
                Arguments = $"{operacja} {twId} /CS \"{serwer.Polaczenie(SerwerNexo.Baza)}\" /GUID \"{SerwerNexo.Operator}\" /PASS \"\"",
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true,
            });
            // Standard output is read to its end before waiting, so the child cannot block on a
            // full output pipe while the test waits for it to exit.
            string wynik = p.StandardOutput.ReadToEnd();
            // The program gets at most 60 seconds; the output it printed becomes the failure
            // message.
            Assert.True(p.WaitForExit(60000), wynik);
            return wynik;
        }

        [Fact]
        public void InfoTw_wypisuje_towar_ze_stanem()
        {
            string wynik = NexoShow("/InfoTw", 1);

            // Goods 1 of the seed, with 40 units in magazyn MAG.
            Assert.Contains("INFO   symbol: BLAT-01", wynik);
            Assert.Contains("INFO   nazwa: Blat dębowy 120x60", wynik);
            Assert.Contains("INFO   stan w magazynie MAG: 40", wynik);
            // TrimEnd strips the trailing newline, so the last line itself must be "INFO Koniec".
            Assert.EndsWith("INFO Koniec", wynik.TrimEnd());
        }

        [Fact]
        public void InfoTw_nieznanego_towaru_konczy_sie_bledem()
        {
            // Id 999 is not in the seed; the trimmed output is split into lines so that the last
            // one can be checked.
            string[] wiersze = NexoShow("/InfoTw", 999).TrimEnd().Split('\n');

            // Failure is shown by an ERROR line as the last line, with no closing INFO line before
            // it.
            Assert.StartsWith("ERROR ", wiersze[wiersze.Length - 1]);
            Assert.DoesNotContain("INFO Koniec", wiersze);
        }
    }

    /// <summary>BazaSubiektaNX's managers on the nexo database, joined the way Program.BazaMagazyn does it.</summary>
    public class BazaSubiektaNXTests : IClassFixture<SerwerNexo>
    {
        /// <summary>
        /// xUnit makes a new test-class instance for every test, so each test gets a new connection
        /// to the class's shared database.
        /// </summary>
        readonly BazaSubiektaNX baza = new BazaSubiektaNX();

        public BazaSubiektaNXTests(SerwerNexo serwer)
        {
            // The error text becomes the failure message if the connection fails.
            Assert.True(baza.PolaczZBazaSubiekta(serwer.Polaczenie(SerwerNexo.Baza), out string err, true, false), err);
        }

        [Fact]
        public void Towar_ze_stanem_kodem_dostawy_i_stawka_vat()
        {
            // The connection recognises the database as nexo.
            Assert.Equal(RodzajBazyERP.SubiektNexo, baza.RodzajERP);
            Assert.True(baza.Towary.PobierzTowar(out ITowarERP towar, out string err, 1), err);
            Assert.Equal("BLAT-01", towar.Symbol);
            Assert.Equal(23m, towar.VatSp.Stawka);

            Assert.True(baza.StanyMagazynowe.PobierzStanyMagazynowe(out IStanMagazynowyERP[] stany, out err, towar), err);
            // Assert.Single both requires exactly one stock row and returns it, so its quantity
            // can be checked.
            Assert.Equal(40m, Assert.Single(stany).Stan);
            Assert.True(baza.StanyMagazynoweKoduDostawy.PobierzStanyMagazynoweKoduDostawy(out IStanMagazynowyKoduDostawyERP[] kody, out err, towar), err);
            var kod = Assert.Single(kody);
            // The single delivery code holds the goods' whole stock of 40.
            Assert.Equal("D/2024/01", kod.KodDostawy);
            Assert.Equal(40m, kod.Stan);
        }

        [Fact]
        public void Kontrahent_firma()
        {
            Assert.True(baza.Kontrahenci.PobierzKontrahenta(out IKontrahentERP kontrahent, out string err, 1), err);
            Assert.Equal("MEBLEX", kontrahent.Symbol);
            Assert.Equal("123456785", kontrahent.Regon);
            Assert.False(kontrahent.Osoba);
        }

        [Fact]
        public void Rachunki_bankowe_kontrahenta()
        {
            // Two accounts are added, one owned by contractor 1 and one by owner 3; only the first
            // may come back for contractor 1, and it carries its owner as
            // WlascicielPodstawowego_Id.
            baza.BazaSQL.Zapytanie(@"INSERT INTO KodySWIFT (Id, NazwaBanku) VALUES (1, N'Bank Próbny')
                INSERT INTO CentraGromadzeniaFinansow_RachunekBankowy (Id, KodSWIFTId, NumerBezSeparatorow, Opis, Waluta_Id, Wlasciciel_Id, WlascicielPodstawowego_Id)
                    VALUES (1, 1, N'61109010140000071219812874', N'Główny', 1, 1, 1), (2, 1, N'27114020040000300201355387', N'Tartak', 1, 3, 3)");
            Assert.True(baza.RachunkiBankowe.PobierzRachunkiBankowe(out IRachunekBankowyERP[] rachunki, out string err, 1, TypObiektuRachunkuBankowegoERP.Kontrahent), err);
            var rachunek = Assert.Single(rachunki);
            Assert.Equal("61109010140000071219812874", rachunek.Numer);
            Assert.Equal("Bank Próbny", rachunek.Bank);
            Assert.True(rachunek.Podstawowy);
        }

        [Fact]
        public void Operator_z_guidem()
        {
            Assert.True(baza.Uzytkownicy.PobierzUzytkownika(out IUzytkownikERP uzytkownik, out string err, 1), err);
            // Both sides are compared as Guid values, so letter case and format of the returned
            // string do not matter.
            Assert.Equal(new Guid(SerwerNexo.Operator), Guid.Parse(uzytkownik.GUID));
        }

        [Fact]
        public void Podglad_zamowienia_podaje_sume_platnosci_gotowka()
        {
            // Two payments of form 1 on document 1 add up to 1000 + 1211.54 = 2211.54, the same as
            // the document amount each row carries.
            foreach (var kwota in new[] { 1000m, 1211.54m })
                baza.BazaSQL.Zapytanie("INSERT INTO PlatnosciDokumentow (DokumentId, FormaPlatnosci_Id, KwotaDokumentu, KwotaPlatnosci, TerminDni) VALUES (1, 1, 2211.54, @kwota, 0)",
                    new System.Data.SqlClient.SqlParameter("@kwota", kwota));
            // The stylesheet writes text only, the cash payment's amount; it is passed
            // base64-encoded as KodHtmlNX's last argument.
            const string xslt = "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:output method=\"text\"/>"
                + "<xsl:template match=\"/\"><xsl:value-of select=\"//PlatnoscGotowkowa/Kwota\"/></xsl:template></xsl:stylesheet>";
            string html = adKontrolkiADVv2.adPodgladDokumentu.KodHtmlNX(1, baza.BazaSQL, baza, null, Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(xslt)));
            // The stylesheet writes no markup, so the body element around 2211.5400 (four
            // decimals) comes from KodHtmlNX.
            Assert.Contains("<body>2211.5400</body>", html);
        }

        [Fact]
        public void Uklad_zamowienia_z_pozycja_bez_towaru()
        {
            baza.BazaSQL.Zapytanie("INSERT INTO PozycjeDokumentu (Id, Dokument_Id, LP, AsortymentAktualnyId, Ilosc, Opis) VALUES (4, 1, 2, NULL, 1, N'Transport')");
            Assert.True(new adKontrolkiADVv2.HtmlNX.Managery.MojDokumentyNXMgr(baza).PobierzDokument(out var dokument, out string err, 1), err);
            Assert.True(new adKontrolkiADVv2.HtmlNX.ZKKonwerter().ZKDoXMLfast(dokument, out var xml));
            // A line without goods takes its XML goods name from its description.
            Assert.Equal("Transport", xml.SelectSingleNode("//Pozycja[@Ident='4']/Towar/Nazwa").InnerText);
        }

        [Fact]
        public void Nieznany_towar_to_blad()
        {
            // Unknown goods give false, a null object, and an error text that names the id.
            Assert.False(baza.Towary.PobierzTowar(out ITowarERP towar, out string err, 999));
            Assert.Null(towar);
            Assert.Contains("999", err);
        }
    }
}
