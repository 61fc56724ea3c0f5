/*
 * Checks that SferaNX writes an RW document for a production's rejects into the ERP database
 * behind SerwerNexo, and that InformatorTowaru builds a process that runs. The constructor
 * connects the BazaSubiektaNX field and opens a handle with SferaNX.UchwytNX, and Dispose closes
 * it with ZamknijSfere, so every test runs between one open and one close of that handle. The RW
 * tests build a Produkcja with its Przydział and rejects in memory only. They call
 * WystawRWNaOdrzuty, then read the new document and its positions back through the same
 * connection's managers and compare them.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using dordaVio;
using ProdukcjaNX;
using tordeTo.Encje;
using Xunit;

namespace Produkcja.Tests
{
    /// <summary>
    /// ProdukcjaNX's SferaNX on the nexo database of the SQL Server stand-in: documents go in through the nexo Sfera
    /// (SferaProxy on the stand-in) and are read back through dordaVio's managers.
    /// </summary>
    public class SferaNXTests : IClassFixture<SerwerNexo>, IDisposable
    {
        readonly SerwerNexo serwer;
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own connection, opened
        /// in the constructor; only the SerwerNexo fixture is shared across the class.
        /// </summary>
        readonly BazaSubiektaNX nexo = new BazaSubiektaNX();

        public SferaNXTests(SerwerNexo serwer)
        {
            this.serwer = serwer;
            // Both calls report failure as false with the reason in err, which becomes the
            // assertion message.
            Assert.True(nexo.PolaczZBazaSubiekta(serwer.Polaczenie(SerwerNexo.Baza), out string err), err);
            // The server is addressed as host,port on the loopback interface with the fixture's
            // port, and the operator string is parsed into a Guid.
            Assert.True(SferaNX.UchwytNX(out err, "127.0.0.1," + serwer.Port, SerwerNexo.Baza, false, "sa", "sa", new Guid(SerwerNexo.Operator), ""), err);
        }

        /// <summary>
        /// Closes the handle the constructor opened; xUnit calls this after each test.
        /// </summary>
        public void Dispose() => SferaNX.ZamknijSfere();

        [Fact]
        public void RW_na_odrzuty_osobnym_dokumentem_jest_w_nexo()
        {
            // Gives the database a fresh name per test; both ERP arguments are the same
            // connection, as in every entity built below.
            var bp = new BazaProdukcji(Guid.NewGuid().ToString(), nexo, nexo);
            Assert.True(nexo.Towary.PobierzTowar(out ITowarERP blat, out string err, 1), err);
            Assert.True(nexo.Towary.PobierzTowar(out ITowarERP noga, out err, 2), err);
            var przydzial = new Przydział(bp, nexo, nexo) { Id = 7, StanowiskoPracownika = new Stanowisko(bp, nexo, nexo) { Id = 3, Nazwa = "Piła" } };
            // These coordinates become part of the RW notes; the expected text below follows them
            // with Prac and the station's Nazwa.
            przydzial.UstawWspolrzedne("Z1//Poz 1//Prz 1//");
            var produkcja = new adBazaProdukcja.Encje.Produkcja(bp, nexo, nexo)
            {
                Przydzial = przydzial,
                OdrzutyProdukcji = new List<OdrzutProdukcji>
                {
                    new OdrzutProdukcji(bp, nexo, nexo) { TowarGT = blat, Ilosc = 2, Uwagi = "Pęknięty blat", RodzajOdrzutu = RodzajOdrzutu.ElementUszkodzony },
                    new OdrzutProdukcji(bp, nexo, nexo) { TowarGT = noga, Ilosc = 4, Uwagi = "", RodzajOdrzutu = RodzajOdrzutu.Surowiec },
                },
            };

            // Returns true on success and records the new document's id on
            // produkcja.Id_Dok_RW_odrzuty, which the asserts below read.
            Assert.True(SferaNX.WystawRWNaOdrzuty(produkcja, false, 1, false, katRWo: 1));

            Assert.True(produkcja.Id_Dok_RW_odrzuty > 0);
            Assert.True(nexo.Dokumenty.PobierzDokument(out IDokumentERP rw, out err, produkcja.Id_Dok_RW_odrzuty), err);
            Assert.Equal("RW", rw.TypDokumentuNX);
            Assert.Equal(1, rw.Magazyn_Id);
            // The expected notes are a fixed prefix, then the coordinates, then Prac and the
            // station name Piła.
            Assert.Equal("Produkcja - elementy zniszczone: Z1//Poz 1//Prz 1//Prac Piła", rw.Uwagi);
            Assert.True(nexo.PozycjeDokumentu.PobierzPozycjeDokumentu(out IPozycjaDokumentuERP[] pozycje, out err, rw), err);
            // Only the reject meant for a separate document is on it, not the raw-material one.
            var pozycja = Assert.Single(pozycje);
            // Product 1 is blat, fetched above; the quantity 2 and the description come from its
            // reject's Ilosc and Uwagi.
            Assert.Equal(1, pozycja.Towar_Id);
            Assert.Equal(2m, pozycja.Ilosc);
            Assert.Equal("Pęknięty blat", pozycja.Opis);
        }

        [Fact]
        public void RW_na_odrzuty_pomija_odrzut_bez_towaru_w_nexo()
        {
            var bp = new BazaProdukcji(Guid.NewGuid().ToString(), nexo, nexo);
            Assert.True(nexo.Towary.PobierzTowar(out ITowarERP blat, out string err, 1), err);
            var przydzial = new Przydział(bp, nexo, nexo) { Id = 8, StanowiskoPracownika = new Stanowisko(bp, nexo, nexo) { Id = 3, Nazwa = "Piła" } };
            przydzial.UstawWspolrzedne("Z1//Poz 1//Prz 2//");
            var produkcja = new adBazaProdukcja.Encje.Produkcja(bp, nexo, nexo)
            {
                Przydzial = przydzial,
                OdrzutyProdukcji = new List<OdrzutProdukcji>
                {
                    new OdrzutProdukcji(bp, nexo, nexo) { Id_tw = 0, Ilosc = 1, Uwagi = "Bez towaru", RodzajOdrzutu = RodzajOdrzutu.ElementUszkodzony },
                    new OdrzutProdukcji(bp, nexo, nexo) { TowarGT = blat, Ilosc = 3, Uwagi = "Pęknięty blat", RodzajOdrzutu = RodzajOdrzutu.ElementUszkodzony },
                },
            };

            Assert.True(SferaNX.WystawRWNaOdrzuty(produkcja, false, 1, false));

            Assert.True(nexo.Dokumenty.PobierzDokument(out IDokumentERP rw, out err, produkcja.Id_Dok_RW_odrzuty), err);
            Assert.True(nexo.PozycjeDokumentu.PobierzPozycjeDokumentu(out IPozycjaDokumentuERP[] pozycje, out err, rw), err);
            // Leaves only the 3-piece reject of product 1 on the document.
            var pozycja = Assert.Single(pozycje);
            Assert.Equal(1, pozycja.Towar_Id);
            Assert.Equal(3m, pozycja.Ilosc);
        }

        [Fact]
        public void InformatorTowaru_uruchamia_zbudowany_NexoShow()
        {
            // Receives a process that has not been started yet, or null with the reason in err.
            using (var proces = SferaNX.InformatorTowaru(out string err, serwer.Polaczenie(SerwerNexo.Baza), "1.49.04", SerwerNexo.Operator, "", 1))
            {
                Assert.True(proces != null, err);
                proces.Start();
                // Reads standard output to the end before WaitForExit, which keeps a full output
                // pipe from stalling the child process; the text then serves as the failure
                // message.
                string wynik = proces.StandardOutput.ReadToEnd();
                Assert.True(proces.WaitForExit(60000), wynik);

                Assert.Contains("INFO   symbol: BLAT-01", wynik);
                Assert.EndsWith("INFO Koniec", wynik.TrimEnd());
            }
        }
    }
}
